using System.Text.Json;
using System.Text.Json.Nodes;

namespace Sydavex.Core;

/// <summary>One cash session.</summary>
public sealed class PosShift
{
    public string? AdminName { get; set; }
    public string? ClosedAt { get; set; }
    /// <summary>What was in the drawer when we opened.</summary>
    public long OpeningCash { get; set; }
    public string Uuid { get; set; } = Guid.NewGuid().ToString();
    public long? CountedCash { get; set; }
    public string OpenedAt { get; set; } = Fmt.Stamp(AppClock.Now);
    public string? Note { get; set; }
}

/// <summary>The active shift persists locally (survives a restart) and mirrors to the outbox.</summary>
public static class ShiftStore
{
    public static PosShift? Current
    {
        get
        {
            // Close writes the literal "null", so both that and an empty value mean no open shift.
            var raw = LocalDb.Get("shift");
            if (string.IsNullOrEmpty(raw) || raw == "null") return null;
            // Unreadable JSON also reads as no open shift instead of throwing.
            try { return JsonSerializer.Deserialize(raw, AppJson.Default.PosShift); }
            catch (JsonException) { return null; }
        }
    }

    public static PosShift Open(long openingCash)
    {
        // Opening replaces any shift still stored under "shift".
        var s = new PosShift { OpeningCash = openingCash, AdminName = Session.UserName };
        LocalDb.Set("shift", JsonSerializer.Serialize(s, AppJson.Default.PosShift));
        Push(s);
        return s;
    }

    public static void Close(PosShift s, long counted, string? note)
    {
        // Stamped before Push so the uploaded copy holds the closing data.
        s.ClosedAt = Fmt.Stamp(AppClock.Now);
        s.CountedCash = counted;
        s.Note = note;
        Push(s);
        LocalDb.Set("shift", "null");
        // Keep the closed shift so the Z report works now AND after a restart.
        LocalDb.Set("last_shift", JsonSerializer.Serialize(s, AppJson.Default.PosShift));
    }

    /// <summary>Returns (cash, card, other, orders) over the shift's non-canceled orders.</summary>
    public static (long Cash, long Card, long Other, int Orders) Totals(PosShift s)
    {
        // Card and card_reader count as card; every other method counts as other. Canceled orders
        // and orders of other shifts are left out.
        long cash = 0, card = 0, other = 0; int n = 0;
        // 1-minute buffer before the opening; ShiftUuid disambiguates anyway.
        foreach (var o in PosStore.Since(Fmt.ParseServer(s.OpenedAt).AddMinutes(-1)))
        {
            if (o.ShiftUuid != s.Uuid || o.Status == "canceled") continue;
            n++;
            foreach (var p in o.Payments)
                switch (p.Method)
                {
                    case "cash": cash += p.Amount; break;
                    case "card" or "card_reader": card += p.Amount; break;
                    default: other += p.Amount; break;
                }
        }
        return (cash, card, other, n);
    }

    private static void Push(PosShift s)
    {
        // The rev follows the shift's life, not the clock: the close always outranks the open,
        // even when the clock steps back in between.
        LocalDb.Enqueue(s.Uuid, "shift", s.ClosedAt == null ? 1 : 2, JsonSerializer.Serialize(s, AppJson.Default.PosShift));
        SyncService.Kick();
    }
}

/// <summary>Order totals: discount, tax, service, packaging and delivery. Lines are never rounded
/// one by one; each charge is rounded once.</summary>
public static class Pricing
{
    public static void Apply(PosOrder o)
    {
        // Every charge is rebuilt from the current catalog rates, so the rates in force at the
        // recalc apply, not those at entry.
        var r = Catalog.Current.Pricing;
        var sub = o.Subtotal;
        if (o.DiscountPercent > 0)
            o.Discount = Round((decimal)sub * Math.Min(100, o.DiscountPercent) / 100);
        // Clamped so a fixed or code discount never drops below zero or above the subtotal.
        o.Discount = Math.Clamp(o.Discount, 0, sub);
        var taxable = sub - o.Discount;
        // Tax and service are both taken on the discounted amount, not on each other. With taxable
        // 800 and 9% tax, Tax is 72.
        o.Tax = Round((decimal)taxable * r.TaxPercent / 100);
        o.Service = r.ServiceOn?.Contains(o.Type) == true ? Round((decimal)taxable * r.ServicePercent / 100) : 0;
        // "item" bills every unit; otherwise one fee per order.
        o.Packaging = 0;
        if (r.PackagingFee > 0 && o.Items.Count > 0 && r.PackagingOn?.Contains(o.Type) == true)
            o.Packaging = r.PackagingMode == "item" ? r.PackagingFee * o.ItemsCount : r.PackagingFee;
        // Non-delivery orders always carry zero delivery, even if a figure was stored earlier.
        if (o.Type != "delivery") o.Delivery = 0;
        else if (o.DeliveryManual)
            o.Delivery = Math.Max(0, o.ManualDelivery);
        else
        {
            var z = Catalog.Current.Zones.FirstOrDefault(x => x.Id == o.ZoneId);
            // A route estimate overrides the zone's fee.
            var fee = o.RouteDelivery > 0 ? o.RouteDelivery : z?.Fee ?? 0;
            // The minimum fee applies once a zone, an address or any fee is present, so an address
            // with no zone still pays at least the minimum.
            if (fee > 0 || z != null || !string.IsNullOrWhiteSpace(o.AddressText))
                fee = Math.Max(r.DeliveryMinFee, fee);
            // Free delivery is judged on the discounted amount, not the subtotal.
            o.Delivery = z is { FreeOver: > 0 } && taxable >= z.FreeOver ? 0 : fee;
            o.ZoneName = z?.Name;
        }
        // Recomputed from its parts every time, never added onto itself.
        o.Total = taxable + o.Tax + o.Service + o.Packaging + o.Delivery;
    }

    /// <summary>
    /// Midpoint values round away from zero, so 12.5 becomes 13.
    /// </summary>
    private static long Round(decimal v) => (long)Math.Round(v, MidpointRounding.AwayFromZero);
}
