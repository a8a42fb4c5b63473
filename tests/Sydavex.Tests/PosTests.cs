using System.Runtime.Loader;
using System.Text.Json.Nodes;
using Sydavex.Core;
using Sydavex.Core.Payments;
using Sydavex.ViewModels;

namespace Sydavex.Tests;

/// <summary>The sales screen's jobs through its view model, called the way PosPage calls it.</summary>
public class PosTests
{
    // A pizza in two sizes (variant), with a required crust (option) and up to two extras (add-ons);
    // a drink offered beside it. 10% tax; delivery to the north zone costs 40000.
    private static readonly JsonObject Menu = Server.Json("""
        { "ok": true, "catalog_version": "1", "categories": [ { "id": 1, "name": "Pizza" } ],
          "products": [
            { "id": 10, "category_id": 1, "name": "پیتزا", "price": 200000, "options": [
              { "id": 1, "name": "Size", "kind": "variant", "required": true,
                "items": [ { "id": 101, "name": "Small", "default": true }, { "id": 102, "name": "Large", "price": 80000 } ] },
              { "id": 2, "name": "Crust", "required": true,
                "items": [ { "id": 201, "name": "Thin", "default": true }, { "id": 202, "name": "Stuffed", "price": 30000 } ] },
              { "id": 3, "name": "Extras", "type": "multi", "max": 2, "items": [ { "id": 301, "name": "Cheese", "price": 25000 },
                { "id": 302, "name": "Olives", "price": 15000 }, { "id": 303, "name": "Mushroom", "price": 20000 } ] } ] },
            { "id": 11, "category_id": 1, "name": "نوشابه", "price": 30000, "upsell": true } ],
          "zones": [ { "id": 5, "name": "North", "fee": 40000 } ],
          "pricing": { "tax_percent": 10, "delivery_min_fee": 20000 } }
        """);

    [Fact]
    public async Task Order_WithVariantOptionsAndAddOns_IsPriced()
    {
        using var server = new Server { Menu = Menu };
        var vm = await Till("pickup");
        var pizza = Catalog.Product(10)!;
        // Twice: a large one from the variant picker, then the crust and the extras from the line's bar.
        for (var i = 0; i < 2; i++)
        {
            vm.Add(pizza, [Pick(pizza, 0, 102)], 1, null);
            vm.ToggleOption(pizza.Options[1], pizza.Options[1].Items[1]);
            foreach (var extra in pizza.Options[2].Items) vm.ToggleOption(pizza.Options[2], extra);
        }
        // The third extra is over the group's two; the second pizza merged into the first.
        var line = Assert.Single(vm.Order.Items);
        Assert.Equal((2, 150_000L), (line.Qty, line.OptionsPrice));
        Assert.Equal(["Large", "Stuffed", "Cheese", "Olives"], line.Options.Select(o => o.Name));
        Assert.Equal((700_000L, 70_000L, 770_000L), (vm.Order.Subtotal, vm.Order.Tax, vm.Order.Total));
        Assert.Equal(Fmt.Money(770_000, symbol: true), vm.TotalText);
        Assert.Equal(11, Assert.Single(vm.Upsells).Product.Id);
        // A tile's relative image address is used as given.
        Assert.Equal("uploads/pizza.jpg", Catalog.LocalImage("uploads/pizza.jpg"));
    }

    [Fact]
    public async Task PhoneOrder_TakesTheCustomerAndADeliveryFee()
    {
        using var server = new Server { Menu = Menu };
        var vm = await Till("phone");
        vm.Add(Catalog.Product(11)!, [], 2, null);
        Assert.Equal(Loc.T("pos.need_phone"), vm.Validate());
        // What the customer block writes into the ticket.
        vm.Order.CustomerPhone = Fmt.Phone("912 123 4567", LocalSettings.Current.AreaCode);
        (vm.Order.CustomerName, vm.Order.AddressText, vm.Order.ZoneId) = ("Reza", "Valiasr St, No 12", 5);
        vm.Recalc();
        Assert.Null(vm.Validate());
        Assert.Equal((40_000L, 106_000L), (vm.Order.Delivery, vm.Order.Total));
        vm.SetDeliveryFee(25_000, manual: true);
        var kitchen = Assert.Single(vm.Save());
        Assert.Equal(2, kitchen.Qty);
        var saved = PosStore.Get(vm.Order.Uuid)!;
        Assert.Equal(("delivery", "phone", "preparing", "09121234567"), (saved.Type, saved.Channel, saved.Status, saved.CustomerPhone));
        Assert.Equal((25_000L, 91_000L), (saved.Delivery, saved.Total));
        Assert.StartsWith("T-", Invoice.Of(saved));
        // Lowered and saved, then raised back: the kitchen already made both.
        vm.Change(0, -1);
        vm.Save();
        vm.Change(0, 1);
        Assert.Empty(vm.Save());
    }

    [Fact]
    public async Task Payment_InCashAndOnTheCardTerminalSimulator()
    {
        using var server = new Server { Menu = Menu };
        LocalSettings.Current.TerminalSimulator = true;
        await CardTerminals.Detect();
        var shift = ShiftStore.Open(0);
        var vm = await Till("pickup");
        Assert.Equal(Loc.T("pos.terminal_fixed", CardTerminals.Active!.Name), vm.TerminalText);
        vm.Add(Catalog.Product(10)!, [Pick(Catalog.Product(10)!, 0, 101)], 1, null);
        vm.AddPayments([new OrderPayment { Method = "cash", Amount = 100_000 }]);
        // The rest on the reader, as the card button charges it.
        var due = vm.Order.Remaining;
        var r = await CardTerminals.Active.Purchase(due, vm.Order.Uuid, CancellationToken.None);
        Assert.True(r.Ok);
        vm.AddPayments([new OrderPayment { Method = "card_reader", Amount = due, Ref = r.Reference }]);
        vm.Save();
        Assert.Equal((0L, "delivered"), (vm.Order.Remaining, PosStore.Get(vm.Order.Uuid)!.Status));
        Assert.Equal((100_000L, 120_000L, 0L, 1), ShiftStore.Totals(shift));
        ShiftStore.Close(shift, 100_000, null);
        LocalSettings.Current.TerminalSimulator = false;
    }

    [Fact]
    public async Task Payment_OnATerminalDriverThatLogsToItsErrorStream_IsApproved()
    {
        // The driver writes more diagnostics than a pipe holds before it reads the request.
        var dir = Directory.CreateTempSubdirectory().FullName;
        var exe = Path.Combine(dir, "driver");
        File.WriteAllText(exe, "#!/bin/sh\nhead -c 200000 /dev/zero | tr '\\0' x >&2\nread request\necho '{\"ok\":true,\"rrn\":\"4711\"}'\n");
        File.SetUnixFileMode(exe, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        var driver = new DriverInfo { Id = "bank", Folder = dir, ExePath = exe, PurchaseTimeoutMs = 5000 };
        var r = await new ExternalTerminal(driver, "COM1", "Bank").Purchase(50_000, "order-1", CancellationToken.None);
        Assert.Equal((true, "4711"), (r.Ok, r.Reference));
    }

    [Fact]
    public async Task OrderSentOffline_IsKeptAcrossARestart_AndPushedLater()
    {
        PosViewModel vm;
        using (new Server { Menu = Menu }) vm = await Till("pickup");
        LocalSettings.Current.ServerUrl = Server.Gone();
        vm.Add(Catalog.Product(11)!, [], 3, null);
        vm.Save();
        var uuid = vm.Order.Uuid;
        await Server.Until(() => SyncService.State == ConnState.Offline);
        Assert.Null(LocalDb.ServerCode(uuid));
        // A fresh start: the app's assembly loaded anew, with nothing of this run in memory.
        var restart = new AssemblyLoadContext("restart", isCollectible: true);
        var db = restart.LoadFromAssemblyPath(typeof(LocalDb).Assembly.Location).GetType(typeof(LocalDb).FullName!)!;
        var pending = (System.Collections.IEnumerable)db.GetMethod(nameof(LocalDb.Pending))!.Invoke(null, [50])!;
        Assert.Contains(uuid, pending.Cast<object>().Select(i => i.GetType().GetProperty("Uuid")!.GetValue(i)));
        restart.Unload();
        using var server = new Server { Menu = Menu };
        await Server.Until(() => LocalDb.ServerCode(uuid) != null);
        var sent = server.Seen.Where(r => r.Path == "/pos/sync").SelectMany(r => J.Arr(r.Body, "orders")).Last(o => J.S(o, "uuid") == uuid);
        Assert.Equal(99_000, J.L(sent, "total"));
        Assert.Equal("S-" + uuid[..4], PosStore.ServerCode(vm.Order));
    }

    /// <summary>The page's start: the menu from the server, the view model loaded, the mode picked.</summary>
    internal static async Task<PosViewModel> Till(string mode)
    {
        Assert.True(await Catalog.Refresh());
        var vm = new PosViewModel();
        vm.Init();
        vm.Mode = mode;
        return vm;
    }

    internal static LineOption Pick(Product p, int group, int itemId)
    {
        var g = p.Options[group];
        var it = g.Items.Single(i => i.Id == itemId);
        return new LineOption { Group = g.Name, Name = it.Name ?? "", Price = it.Price, ItemId = it.Id };
    }
}
