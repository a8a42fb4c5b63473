using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using Sydavex.Core;
using Sydavex.Core.Telephony;
using Sydavex.ViewModels;

namespace Sydavex.Tests;

/// <summary>The till's jobs, each through the Core code the screens call.</summary>
public class CoreTests
{
    // Kebab with an extra; tea kept in stock, and a tea set made of two teas. Pickup pays 10%
    // service and 5000 packaging per item, on top of 9% tax.
    private static readonly JsonObject Menu = Server.Json("""
        { "ok": true, "catalog_version": "1",
          "products": [
            { "id": 1, "name": "کباب", "price": 100000, "prep": 12, "options": [ { "id": 5, "name": "Extras", "type": "multi", "max": 2,
                "items": [ { "id": 11, "name": "نان اضافه", "price": 10000 } ] } ] },
            { "id": 2, "name": "چای", "price": 20000 },
            { "id": 3, "name": "Tea set", "price": 35000, "components": [ { "id": 2, "qty": 2 } ] } ],
          "pricing": { "tax_percent": 9, "service_percent": 10, "service_on": ["pickup"],
                       "packaging_fee": 5000, "packaging_mode": "item", "packaging_on": ["pickup"] },
          "stock": { "items": [ { "id": 2, "name": "Tea", "left": 5 } ] } }
        """);

    /// <summary>
    /// The sale is saved before the clock moves, so closing has to cope with a close time earlier
    /// than the open time.
    /// </summary>
    [Fact]
    public async Task Shift_OpensAndCloses_EvenWhenTheClockStepsBack()
    {
        // A menu with no pricing rules: no lists of types that pay service or packaging.
        using var server = new Server { Menu = Server.Json("""{ "ok": true, "products": [ { "id": 4, "name": "Bread", "price": 30000 } ] }""") };
        var shift = ShiftStore.Open(50_000);
        Assert.Equal(shift.Uuid, ShiftStore.Current?.Uuid);
        var vm = await PosTests.Till("pickup");
        vm.Add(Catalog.Product(4)!, [], 1, null);
        vm.AddPayments([new OrderPayment { Method = "cash", Amount = vm.Order.Total }]);
        vm.Save();
        // With no pricing rules, the bread sells at exactly its 30000 price with nothing added.
        Assert.Equal((30_000L, 0L, 0L, 1), ShiftStore.Totals(shift));
        // The server's clock is an hour behind this PC's, so the till's clock steps back.
        AppClock.Sync(new ServerClock { ServerMs = DateTimeOffset.UtcNow.AddHours(-1).ToUnixTimeMilliseconds() }, TimeSpan.Zero);
        ShiftStore.Close(shift, 80_000, "counted");
        Assert.Null(ShiftStore.Current);
        // The close still has to reach the server through /pos/sync, carrying the counted 80000.
        await Server.Until(() => server.Seen.Any(r => r.Path == "/pos/sync"
            && J.Arr(r.Body, "shifts").Any(x => J.S(x, "uuid") == shift.Uuid && J.L(x, "counted_cash") == 80_000)));
    }

    [Fact]
    public async Task Receipt_ListsTheSalesLines()
    {
        PosViewModel vm;
        // The server is only up while the till loads the menu.
        using (new Server { Menu = Menu }) vm = await PosTests.Till("pickup");
        var kebab = Catalog.Product(1)!;
        vm.Add(kebab, [PosTests.Pick(kebab, 0, 11)], 2, null);
        vm.Add(Catalog.Product(2)!, [], 1, null);
        var o = vm.Order;
        // 240000, tax 21600, service 24000, packaging 3 × 5000.
        Assert.Equal((21_600, 24_000, 15_000, 300_600), (o.Tax, o.Service, o.Packaging, o.Total));
        var r = ReceiptData.From(o);
        Assert.Equal(["کباب", "چای"], r.Lines.Select(l => l.Name));
        // 2 × (100000 kebab + 10000 extra bread) = 220000.
        Assert.Equal((2, "نان اضافه", 220_000L), (r.Lines[0].Qty, r.Lines[0].Options, r.Lines[0].Total));
        // The 12 prep minutes come from the kebab, since the tea has no prep.
        Assert.Equal((240_000, o.Total, 12), (r.Subtotal, r.Total, r.PrepMinutes));
        // The receipt code is the first eight characters of the order uuid, upper-cased.
        Assert.Equal(o.Uuid[..8].ToUpperInvariant(), r.Code);
    }

    [Fact]
    public async Task Stock_IsChargedBySaleAndReturnedByCancel()
    {
        PosViewModel vm;
        using (new Server { Menu = Menu }) vm = await PosTests.Till("pickup");
        // The server is unreachable, so stock has to be charged on the till itself.
        LocalSettings.Current.ServerUrl = Server.Gone();
        vm.Add(Catalog.Product(3)!, [], 1, null);
        vm.Save();
        // The set draws two teas: three left, so one more set.
        Assert.Equal((3, 3, 1), (Stock.Item(2)!.Left, Catalog.Product(2)!.StockLeft, Catalog.Product(3)!.StockLeft));
        // Cancelling gives both teas back: 3 + 2 = 5.
        vm.Cancel(null);
        Assert.Equal(5, Stock.Item(2)!.Left);
    }

    [Fact]
    public async Task OfflineSignIn_TakesTheCachedAccount_NotAWrongPassword()
    {
        var login = new JsonObject { ["phone"] = "09120000000", ["password"] = "pass-1234", ["kind"] = "pos" };
        using (new Server())
        {
            var res = await Api.Post("/login", login, AppJson.Default.LoginResponse);
            LocalSettings.Current.Token = res.Token;
            Session.SetProfile(res);
            OfflineLogin.Remember("09120000000", "pass-1234", res);
        }
        // After sign-out, any later sign-in has to come from the cached account.
        Session.SignOut();
        // A wrong password against the cached account is refused and leaves the session signed
        // out.
        Assert.False(OfflineLogin.TrySignIn("09120000000", "pass-9999", "pos"));
        Assert.False(Session.SignedIn);
        Assert.True(OfflineLogin.TrySignIn("09120000000", "pass-1234", "pos"));
        // The token and name are the ones the server returned at the online login.
        Assert.Equal(("tok-1", "Sara"), (LocalSettings.Current.Token, Session.UserName));
    }

    [Fact]
    public void Licence_WithoutAValidSignature_IsRefused()
    {
        var s = LocalSettings.Current;
        (s.LicensePayload, s.LicenseSignature, s.TenantPayload, s.TenantSignature) = (null, null, null, null);
        // With nothing stored the state is Missing, not Invalid.
        Assert.Equal(LicenseState.Missing, LicenseGuard.Check());
        var payload = new LicensePayload { Hw = HardwareId.ServerHash(), ExpiresAt = DateTimeOffset.UtcNow.AddYears(1).ToUnixTimeSeconds(), Features = ["table_vision"] };
        // The payload is well formed, matches this machine and runs a year, but the signature is
        // random bytes.
        LicenseGuard.Accept(new SignedLicense
        {
            Payload = Convert.ToBase64String(JsonSerializer.SerializeToUtf8Bytes(payload, AppJson.Default.LicensePayload)),
            Signature = Convert.ToBase64String(RandomNumberGenerator.GetBytes(256)),
        }, null);
        // A stored licence whose signature fails is Invalid, and its features are not granted.
        Assert.Equal(LicenseState.Invalid, LicenseGuard.Check());
        Assert.False(LicenseGuard.Has("table_vision"));
    }

    [Fact]
    public void CallerId_ReportsTheNumberInTheFormCustomersAreSavedUnder()
    {
        LocalSettings.Current.AreaCode = "021";
        // Spaces are dropped and the +98 prefix becomes a leading 0.
        CallerId.Simulate("+98 912 123 4567", 2);
        Assert.Equal((2, "09121234567"), (CallerId.Last!.Line, CallerId.Last.Phone));
        // A number with no prefix gets the area code 021 in front.
        CallerId.Simulate("88776655", 1);
        Assert.Equal("02188776655", CallerId.Last.Phone);
    }

    [Fact]
    public async Task Unreachable_IsOffline()
    {
        LocalSettings.Current.ServerUrl = Server.Gone();
        var ex = await Assert.ThrowsAsync<OfflineException>(() => Api.Get("/me", AppJson.Default.ProfileResponse));
        Assert.NotEqual("conn.offline", ex.Message);   // the text comes from the string tables
    }

    [Fact]
    public async Task Status401_RaisesUnauthorized()
    {
        using var server = new Server { Answer = _ => (401, new JsonObject { ["ok"] = false, ["code"] = "revoked" }) };
        LocalSettings.Current.Token = "tok-old";
        ApiException? raised = null;
        void On(ApiException e) => raised = e;
        // The handler sits on a static event, so it is removed in finally to keep it out of other
        // tests.
        Api.Unauthorized += On;
        try
        {
            var ex = await Assert.ThrowsAsync<ApiException>(() => Api.Get("/me", AppJson.Default.ProfileResponse));
            Assert.Equal((401, "revoked"), (ex.Status, ex.Code));
            Assert.Equal(401, raised?.Status);
        }
        finally { Api.Unauthorized -= On; }
    }

    [Fact]
    public async Task OkFalse_IsApiException()
    {
        using var server = new Server
        {
            Answer = p => p == "/login" ? (200, new JsonObject { ["ok"] = false, ["code"] = "bad_credentials", ["message"] = "Wrong password" }) : null,
        };
        var ex = await Assert.ThrowsAsync<ApiException>(() => Api.Post("/login", new JsonObject(), AppJson.Default.LoginResponse));
        Assert.Equal((200, "bad_credentials", "Wrong password"), (ex.Status, ex.Code, ex.Message));
    }
}
