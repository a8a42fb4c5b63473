namespace Sydavex.Core;

/// <summary>One rule for how orders move from new to delivered.</summary>
public static class OrderFlow
{
    /// <summary>Pager means the guest fetches the order at the counter when its number is
    /// called, so a paid order is only marked settled, not delivered.</summary>
    public static bool Pager => Catalog.Current.Flow.Pager;
    /// <summary>
    /// Any payment setting other than "prepay" counts as paying after the meal.
    /// </summary>
    public static bool Prepay => Catalog.Current.Flow.Payment == "prepay";

    /// <summary>The worker is preparing the order, so it leaves confirmed. Once it is
    /// paid and has something in it, it is done.</summary>
    public static void Apply(PosOrder o)
    {
        // Finished orders stay as they are, so calling this again never reopens them.
        if (o.Status == "delivered" || o.Status == "canceled")
            return;

        if (o.Status == "confirmed")
            o.Status = "preparing";
        // Delivery orders and empty or unpaid orders stop at preparing; only a paid counter or
        // table order goes further.
        if (o.Type == "delivery" || o.Items.Count == 0 || o.Remaining > 0)
            return;
        // With a pager the status stays as it is and only the settled flag is set.
        if (Pager)
            o.Settled = true;
        else
            o.Status = "delivered";
    }

    /// <summary>An order is ready when its slowest item is, because the food goes out
    /// together. Unknown items take no time rather than throwing.</summary>
    public static int PrepMinutes(IEnumerable<int?> productIds) =>
        productIds.Select(id => id is int v ? Catalog.Product(v)?.Prep ?? 0 : 0).DefaultIfEmpty(0).Max();
}
