namespace Sydavex.Core;

/// <summary>
/// Stock single definition: a product's availability comes from one
/// place, for the POS, the menu, and the website alike. A menu item made of parts
/// has none of its own — it can be made exactly as long as every part can.
/// </summary>
public static class Stock
{
    /// <summary>Whether this user may charge against stock — never on the kiosk,
    /// which serves walk-up customers choosing off the menu.</summary>
    public static bool CanCharge => Session.Can("stock") && Session.Kind != "kiosk";

    /// <summary>
    /// Null StockLeft means untracked, which is never out. A product switched Off counts as neither
    /// out nor low.
    /// </summary>
    public static bool IsOut(Product p) => !p.Off && p.StockLeft == 0;

    public static bool IsLow(Product p) => !p.Off && p.StockLeft is > 0 and int known && known <= Catalog.Current.Stock.Warn;

    public static StockItem? Item(int id) => Catalog.Current.Stock.Items.FirstOrDefault(i => i.Id == id);

    /// <summary>
    /// What one portion of a product needs, as {ingredient id → qty}. A product with
    /// a recipe is made of its ingredients and has no stock of its own; a tracked
    /// product stands for itself; otherwise it needs nothing.
    /// </summary>
    public static Dictionary<int, int> Needs(int productId, int qty)
    {
        var need = new Dictionary<int, int>();
        var p = Catalog.Product(productId);
        if (p?.Components.Count > 0)
        {
            // Components without a stock item are skipped. A product whose only components are
            // untracked therefore needs nothing, and Room returns null for it. Repeated components
            // add up.
            foreach (var c in p.Components.Where(c => Item(c.Id) != null))
                need[c.Id] = need.GetValueOrDefault(c.Id) + c.Qty * qty;
        }
        else if (Item(productId) != null)
            need[productId] = qty;
        return need;
    }

    /// <summary>Totals what a set of order lines will draw down, in ingredient → qty.</summary>
    public static Dictionary<int, int> Usage(IEnumerable<OrderLineItem> items)
    {
        var used = new Dictionary<int, int>();
        foreach (var it in items)
            if (it.ProductId is int pid)
                foreach (var (id, q) in Needs(pid, it.Qty))
                    used[id] = used.GetValueOrDefault(id) + q;
        return used;
    }

    /// <summary>
    /// How many more of a product can be taken right now — null where nothing is
    /// tracked, and 0 when its ingredients are spoken for. <paramref name="cart"/> is
    /// held back from the shelf, while <paramref name="saved"/> is added back: the
    /// order on screen already drew those down once, and counting it twice would
    /// undercount what is on the shelf.
    /// </summary>
    public static int? Room(Product p, IEnumerable<OrderLineItem> cart, IEnumerable<OrderLineItem>? saved)
    {
        var need = Needs(p.Id, 1);
        if (need.Count == 0) return null;
        var used = Usage(cart);
        var counted = saved != null ? Usage(saved) : new Dictionary<int, int>();
        // The tightest ingredient decides. For example, 7 left plus 2 saved minus 3 in the cart is
        // 6; at 2 per portion that allows 3. Clamping before dividing keeps an over-drawn cart at
        // 0.
        return need.Min(kv => Math.Max(0,
            (Item(kv.Key)?.Left ?? 0) + counted.GetValueOrDefault(kv.Key) - used.GetValueOrDefault(kv.Key)) / kv.Value);
    }

    /// <summary>
    /// Draws a change in an order's stock down, and publishes what is left — so the
    /// menu the customer sees is in step with what the kitchen can actually make.
    /// This is what makes an offline sale count: it happens on this device at once,
    /// whereas the server's own recount only reaches the menu once the order syncs.
    /// </summary>
    public static void Apply(PosOrder? before, PosOrder? after)
    {
        if (Catalog.Current.Stock.Items.Count == 0) return;

        // A cancel moves from active to inactive, so its whole usage comes back negative and the
        // stock returns. Reopening the order draws it again.
        var was = Active(before) ? Usage(before!.Items) : new Dictionary<int, int>();
        var now = Active(after) ? Usage(after!.Items) : new Dictionary<int, int>();
        bool moved = false;
        foreach (var id in was.Keys.Union(now.Keys))
        {
            int delta = now.GetValueOrDefault(id) - was.GetValueOrDefault(id);
            if (delta == 0) continue;
            var item = Item(id);
            if (item == null) continue;
            // Stock is clamped at 0, so overselling loses the shortfall. Cancelling afterwards can
            // then push the level above its true value.
            item.Left = Math.Max(0, item.Left - delta);
            moved = true;
        }
        if (moved)
        {
            Recompute();
            Catalog.Changed();
        }
    }

    /// <summary>A canceled order has put its stock back — it drew nothing.</summary>
    static bool Active(PosOrder? o) => o != null && o.Status != "canceled";

    /// <summary>
    /// Re-reads each product's availability off the stock levels, so the menu can be
    /// told inside the second a stock count is keyed, without waiting for the catalog
    /// to come back.
    /// </summary>
    public static void Recompute()
    {
        foreach (var p in Catalog.Current.Products)
        {
            int? left;
            if (p.Components.Count > 0)
            {
                var rooms = p.Components.Where(c => Item(c.Id) != null)
                    .Select(c => Item(c.Id)!.Left / Math.Max(1, c.Qty)).ToList();
                left = rooms.Count > 0 ? rooms.Min() : null;
            }
            else left = Item(p.Id)?.Left;
            p.StockLeft = left;
            // Untracked (null) stays available. Only an exact 0 turns a product off.
            p.Available = !p.Off && left != 0;
        }
    }
}
