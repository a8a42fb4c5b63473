using System.Runtime.Loader;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using Sydavex.Core;
using Sydavex.Core.Telephony;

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

    [Fact]
    public async Task Sale_IsPricedQueuedAndPushedToTheServer()
    {
        using var server = new Server { Menu = Menu };
        Assert.True(await Catalog.Refresh());
        var o = Sell("pickup", paid: true, Line(1, 2, 11));
        // 2 × (100000 + 10000) = 220000, tax 19800, service 22000, packaging 2 × 5000.
        Assert.Equal((19_800, 22_000, 10_000, 271_800), (o.Tax, o.Service, o.Packaging, o.Total));
        Assert.Equal("delivered", o.Status);
        await Until(() => LocalDb.ServerCode(o.Uuid) != null);
        var sent = server.Seen.Where(r => r.Path == "/pos/sync").SelectMany(r => J.Arr(r.Body, "orders")).Last(x => J.S(x, "uuid") == o.Uuid);
        Assert.Equal(271_800, J.L(sent, "total"));
        Assert.Equal("S-" + o.Uuid[..4], PosStore.ServerCode(o));
    }

    [Fact]
    public async Task Shift_OpensAndCloses_EvenWhenTheClockStepsBack()
    {
        // A menu with no pricing rules: no lists of types that pay service or packaging.
        using var server = new Server();
        Assert.True(await Catalog.Refresh());
        var shift = ShiftStore.Open(50_000);
        Assert.Equal(shift.Uuid, ShiftStore.Current?.Uuid);
        Sell("dine_in", paid: true, new OrderLineItem { Name = "Bread", UnitPrice = 30_000 });
        Assert.Equal((30_000L, 0L, 0L, 1), ShiftStore.Totals(shift));
        // The server's clock is an hour behind this PC's, so the till's clock steps back.
        AppClock.Sync(new ServerClock { ServerMs = DateTimeOffset.UtcNow.AddHours(-1).ToUnixTimeMilliseconds() }, TimeSpan.Zero);
        ShiftStore.Close(shift, 80_000, "counted");
        Assert.Null(ShiftStore.Current);
        await Until(() => server.Seen.Any(r => r.Path == "/pos/sync"
            && J.Arr(r.Body, "shifts").Any(x => J.S(x, "uuid") == shift.Uuid && J.L(x, "counted_cash") == 80_000)));
    }

    [Fact]
    public async Task Receipt_ListsTheSalesLines()
    {
        using (new Server { Menu = Menu }) Assert.True(await Catalog.Refresh());
        var o = Priced("pickup", Line(1, 2, 11), Line(2, 1));
        var r = ReceiptData.From(o);
        Assert.Equal(["کباب", "چای"], r.Lines.Select(l => l.Name));
        Assert.Equal((2, "نان اضافه", 220_000L), (r.Lines[0].Qty, r.Lines[0].Options, r.Lines[0].Total));
        Assert.Equal((240_000, o.Total, 12), (r.Subtotal, r.Total, r.PrepMinutes));
        Assert.Equal(o.Uuid[..8].ToUpperInvariant(), r.Code);
    }

    [Fact]
    public async Task Stock_IsChargedBySaleAndReturnedByCancel()
    {
        using (new Server { Menu = Menu }) Assert.True(await Catalog.Refresh());
        LocalSettings.Current.ServerUrl = Server.Gone();
        var o = Sell("dine_in", paid: false, Line(3, 1));
        // The set draws two teas: three left, so one more set.
        Assert.Equal((3, 3, 1), (Stock.Item(2)!.Left, Catalog.Product(2)!.StockLeft, Catalog.Product(3)!.StockLeft));
        o.Status = "canceled";
        PosStore.Save(o);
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
        Session.SignOut();
        Assert.False(OfflineLogin.TrySignIn("09120000000", "pass-9999", "pos"));
        Assert.False(Session.SignedIn);
        Assert.True(OfflineLogin.TrySignIn("09120000000", "pass-1234", "pos"));
        Assert.Equal(("tok-1", "Sara"), (LocalSettings.Current.Token, Session.UserName));
    }

    [Fact]
    public void Licence_WithoutAValidSignature_IsRefused()
    {
        var s = LocalSettings.Current;
        (s.LicensePayload, s.LicenseSignature, s.TenantPayload, s.TenantSignature) = (null, null, null, null);
        Assert.Equal(LicenseState.Missing, LicenseGuard.Check());
        var payload = new LicensePayload { Hw = HardwareId.ServerHash(), ExpiresAt = DateTimeOffset.UtcNow.AddYears(1).ToUnixTimeSeconds(), Features = ["table_vision"] };
        LicenseGuard.Accept(new SignedLicense
        {
            Payload = Convert.ToBase64String(JsonSerializer.SerializeToUtf8Bytes(payload, AppJson.Default.LicensePayload)),
            Signature = Convert.ToBase64String(RandomNumberGenerator.GetBytes(256)),
        }, null);
        Assert.Equal(LicenseState.Invalid, LicenseGuard.Check());
        Assert.False(LicenseGuard.Has("table_vision"));
    }

    [Fact]
    public async Task Outbox_KeepsASaleMadeOffline_AcrossARestart()
    {
        LocalSettings.Current.ServerUrl = Server.Gone();
        var o = Sell("dine_in", paid: false, new OrderLineItem { Name = "Water", UnitPrice = 5_000 });
        await Until(() => SyncService.State == ConnState.Offline);
        // A fresh start: the app's assembly loaded anew, with nothing of this run in memory.
        var restart = new AssemblyLoadContext("restart", isCollectible: true);
        var db = restart.LoadFromAssemblyPath(typeof(LocalDb).Assembly.Location).GetType(typeof(LocalDb).FullName!)!;
        var pending = (System.Collections.IEnumerable)db.GetMethod(nameof(LocalDb.Pending))!.Invoke(null, [50])!;
        Assert.Contains(o.Uuid, pending.Cast<object>().Select(i => i.GetType().GetProperty("Uuid")!.GetValue(i)));
        restart.Unload();
        using var server = new Server();
        await Until(() => LocalDb.ServerCode(o.Uuid) != null);
    }

    [Fact]
    public void CallerId_ReportsTheNumberInTheFormCustomersAreSavedUnder()
    {
        LocalSettings.Current.AreaCode = "021";
        CallerId.Simulate("+98 912 123 4567", 2);
        Assert.Equal((2, "09121234567"), (CallerId.Last!.Line, CallerId.Last.Phone));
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

    /// <summary>A line as the POS adds it: the product with the picked options, priced from the catalog.</summary>
    private static OrderLineItem Line(int productId, int qty, params int[] optionIds)
    {
        var p = Catalog.Product(productId)!;
        var options = p.Options.SelectMany(g => g.Items.Where(i => optionIds.Contains(i.Id))
            .Select(i => new LineOption { Group = g.Name, Name = i.Name ?? "", Price = i.Price, ItemId = i.Id })).ToList();
        return new OrderLineItem { ProductId = p.Id, Name = p.Name, UnitPrice = p.Price, Qty = qty, Options = options, OptionsPrice = options.Sum(x => x.Price) };
    }

    private static PosOrder Priced(string type, params OrderLineItem[] lines)
    {
        var o = new PosOrder { Type = type, Items = [.. lines] };
        Pricing.Apply(o);
        return o;
    }

    /// <summary>What the POS does on charging: price, take the money into the open shift, number,
    /// move on the order flow and save (which queues it and kicks the sync).</summary>
    private static PosOrder Sell(string type, bool paid, params OrderLineItem[] lines)
    {
        var o = Priced(type, lines);
        if (paid) o.Payments.Add(new OrderPayment { Method = "cash", Amount = o.Total, At = Fmt.Stamp(AppClock.Now) });
        o.ShiftUuid = ShiftStore.Current?.Uuid;
        o.TicketNo = PosStore.NextTicket();
        OrderFlow.Apply(o);
        PosStore.Save(o);
        return o;
    }

    /// <summary>Waits up to ten seconds for done, nudging the sync meanwhile.</summary>
    private static async Task Until(Func<bool> done)
    {
        for (var i = 0; i < 100 && !done(); i++)
        {
            SyncService.Kick();
            await Task.Delay(100);
        }
        Assert.True(done());
    }
}
