/*
 * Tests back-office form saving and stock charging against an in-process Server that records each
 * request in Seen and answers through Answer or a fixed Menu. Accepting builds one that answers ok
 * only for one path and null for every other. The stock test loads the catalog first, then saves
 * once with the server URL set to Server.Gone() and once with a server accepting /stock, so it can
 * check that the local counts change only after the server accepts.
 */
using System.Text.Json.Nodes;
using Sydavex.Core;
using Sydavex.Views;

namespace Sydavex.Tests;

/// <summary>The back office's jobs under the screens: a settings field saved, stock charged.</summary>
public class BackOfficeTests
{
    private static Server Accepting(string path) =>
        new() { Answer = p => p == path ? (200, new JsonObject { ["ok"] = true }) : null };

    [Fact]
    public async Task SettingsField_IsSavedAsTheServerStoresIt()
    {
        using var server = Accepting("/settings");
        Assert.True(await Forms.Save("pos", new Field("pager_enabled", "set.pager", FieldKind.Bool), true));
        Assert.True(await Forms.Save("ordering", new Field("packaging_fee", "set.packaging_fee", FieldKind.Money), 25_000L));
        var sent = server.Seen.Where(r => r.Path == "/settings").Select(r => r.Body!.ToJsonString());
        // A Bool field sends true as "1" and a Money field sends the long as its digits, each as a
        // string under the field's key, one request per save.
        Assert.Equal(["""{"pager_enabled":"1"}""", """{"packaging_fee":"25000"}"""], sent);
    }

    [Fact]
    public async Task SettingsField_RequiredAndEmpty_OrRefused_IsNotSaved()
    {
        using var server = new Server { Answer = p => (200, new JsonObject { ["ok"] = false, ["message"] = "Too long" }) };
        string? reason = null;
        // A required field holding only a space is refused before any request is sent, and the
        // reason callback still gets a message.
        Assert.False(await Forms.Save("store", new Field("site_name", "set.site_name", Required: true), " ", m => reason = m));
        Assert.DoesNotContain(server.Seen, r => r.Path == "/settings");
        Assert.NotNull(reason);
        // Here the request is sent but the server answers ok false, so Save returns false and
        // passes on the server's message.
        Assert.False(await Forms.Save("store", new Field("phone", "set.phone"), "021", m => reason = m));
        Assert.Equal("Too long", reason);
    }

    [Fact]
    public async Task StockCharge_SetsTheCounts_AndWhatCanBeMade()
    {
        using (new Server { Menu = Server.Json("""
            { "ok": true, "products": [ { "id": 2, "name": "Tea", "price": 20000 },
                { "id": 3, "name": "Tea set", "price": 35000, "components": [ { "id": 2, "qty": 2 } ] } ],
              "stock": { "items": [ { "id": 2, "name": "Tea", "left": 0 } ] } }
            """) }) Assert.True(await Catalog.Refresh());
        Assert.Equal(["Tea"], StockDialogs.ItemsFor(Catalog.Product(3)!).Select(i => i.Name));

        LocalSettings.Current.ServerUrl = Server.Gone();
        // With no server the save returns a non-null error and the local Tea count stays at 0.
        Assert.NotNull(await StockDialogs.Save(new Dictionary<int, int> { [2] = 7 }));
        Assert.Equal(0, Stock.Item(2)!.Left);

        using var server = Accepting("/stock");
        Assert.Null(await StockDialogs.Save(new Dictionary<int, int> { [2] = 7 }));
        // Once accepted, Tea has 7 left and a Tea set takes 2 Tea, so 7 / 2 gives 3 sets that can
        // be made and the set is available.
        Assert.Equal((7, 3, true), (Stock.Item(2)!.Left, Catalog.Product(3)!.StockLeft, Catalog.Product(3)!.Available));
        Assert.Equal(7, J.I(J.Arr(server.Seen.Single(r => r.Path == "/stock").Body, "items").Single(), "left"));
    }
}
