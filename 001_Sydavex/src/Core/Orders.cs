using System.Text.Json;
using System.Text.Json.Serialization;

namespace Sydavex.Core;

/// <summary>One added option (a modifier). <c>Price</c> here is what the option adds to the line.
/// Name and price are snapshots from the catalog at the time of selection.</summary>
public sealed class LineOption
{
    /// <summary>
    /// Catalog id of the option; only the sorted ids, not names or prices, decide whether two lines
    /// merge.
    /// </summary>
    public int ItemId { get; set; }
    public string Group { get; set; } = "";
    public string Name { get; set; } = "";
    public long Price { get; set; }
}

/// <summary>One row of an order: a menu product (or, with no ProductId, a cashier-typed line).
/// Name/UnitPrice are snapshots — changing the menu later never rewrites a sold ticket.</summary>
public sealed class OrderLineItem
{
    /// <summary>
    /// Each option's Price is added into OptionsPrice when picked; changing this list alone leaves
    /// LineTotal unchanged until OptionsPrice is recomputed.
    /// </summary>
    public System.Collections.Generic.List<LineOption> Options { get; set; } = new();

    public int? ProductId { get; set; }
    public string Name { get; set; } = "";
    public int Qty { get; set; } = 1;
    /// <summary>Sum of <see cref="Options"/>.Price — stored so every total reduces to sums of stored numbers.</summary>
    public long OptionsPrice { get; set; }
    public string? Note { get; set; }

    [JsonIgnore]
    public long LineTotal => (UnitPrice + OptionsPrice) * Qty;

    /// <summary>Receipt text: the option names, not their ids.</summary>
    [JsonIgnore]
    public string OptionsText => string.Join("، ", Options.Select(o => o.Name));

    /// <summary>Two lines merge only if the dish, extras and note all agree.</summary>
    public bool SameAs(OrderLineItem o) =>
        ProductId == o.ProductId && Note == o.Note && OptionsKey == o.OptionsKey;

    /// <summary>The option ids, sorted, so the order in which they were picked doesn't matter.</summary>
    [JsonIgnore]
    private string OptionsKey => string.Join(",", Options.Select(x => x.ItemId).Order());

    /// <summary>
    /// Price of one unit before options. With UnitPrice 120, OptionsPrice 30 and Qty 2, LineTotal
    /// is 300.
    /// </summary>
    public long UnitPrice { get; set; }

    /// <summary>Stable identity of "the same thing": product, options and note.</summary>
    [JsonIgnore]
    public string Key => $"{ProductId}|{OptionsKey}|{Note}";
}

/// <summary>One payment. Cash is just another method — no split state machine, the sum of these
/// against <see cref="PosOrder.Total"/> is the whole reconciliation.</summary>
public sealed class OrderPayment
{
    /// <summary>
    /// Stamp of the payment; null is allowed.
    /// </summary>
    public string? At { get; set; }
    public long Amount { get; set; }
    public string Method { get; set; } = "cash";
    /// <summary>Gateway reference, if any.</summary>
    public string? Ref { get; set; }
}

/// <summary>Local order header + lines + payments, stored as one JSON column locally.
/// Every MONEY number is stamped on it at write time.</summary>
public sealed class PosOrder
{
    public string? CustomerName { get; set; }

    /// <summary>
    /// Generated once per order and used as the key in pos_orders and the outbox, so a save after a
    /// load updates the same row instead of adding one.
    /// </summary>
    public string Uuid { get; set; } = Guid.NewGuid().ToString();
    [JsonIgnore]
    public long Subtotal => Items.Sum(i => i.LineTotal);

    [JsonIgnore]
    public long Paid => Payments.Sum(p => p.Amount);

    /// <summary>Unpaid balance for the open tab; clamps at 0 so overpayment doesn't show negative.</summary>
    [JsonIgnore]
    public long Remaining => Math.Max(0, Total - Paid);

    /// <summary>
    /// A settled order counts as closed even while Status still reads something else; Save stores
    /// it as "delivered" unless it was canceled.
    /// </summary>
    [JsonIgnore]
    public bool IsClosed => Status is "delivered" or "canceled" || Settled;

    /// <summary>Item count for the packaging fee — quantities, not distinct lines.</summary>
    [JsonIgnore]
    public int ItemsCount => Items.Sum(i => i.Qty);

    /// <summary><c>pos</c> cashier · <c>kiosk</c> self-service tablet · <c>online</c> web cart.</summary>
    public string Channel { get; set; } = "pos";
    public string Type { get; set; } = "dine_in";
    public string Status { get; set; } = "confirmed";
    public List<OrderLineItem> Items { get; set; } = new();
    /// <summary>Bumped on every save.</summary>
    public int Rev { get; set; }
    public int? TableId { get; set; }
    public string? TableName { get; set; }
    public int? Guests { get; set; }
    public int? TicketNo { get; set; }
    public List<OrderPayment> Payments { get; set; } = new();
    /// <summary>
    /// Zero-padded stamp, so the text sorts by time; Since and the created_at ordering rely on
    /// that.
    /// </summary>
    public string CreatedAt { get; set; } = Fmt.Stamp(AppClock.Now);
    public string? CustomerPhone { get; set; }
    public string? AddressText { get; set; }
    public int? ZoneId { get; set; }
    /// <summary>discount applied to the SUBTOTAL (what the customer actually owes on the food)</summary>
    public long Discount { get; set; }
    /// <summary>The cashback credit's code while that credit is the order's discount; null for a
    /// percent or a typed discount.</summary>
    public string? DiscountCode { get; set; }
    /// <summary>A percent rather than a number typed in this moment: the amount is computed from
    /// the CURRENT subtotal on every recalc (see <see cref="Pricing.Apply"/>), so adding or removing a
    /// line after applying a percent keeps it exact instead of freezing the entry-time amount. Codes
    /// and manual typed amounts leave this zero; both are snapshots, exactly as it always was.</summary>
    public int DiscountPercent { get; set; }
    /// <summary>
    /// Output of Pricing.Apply; it is overwritten on each recalc, so the amount the cashier typed
    /// belongs in ManualDelivery with DeliveryManual set.
    /// </summary>
    public long Delivery { get; set; }
    /// <summary>The cashier typed this delivery figure (no zone fits, the rates are wrong, a deal) —
    /// an override, not a snapshot that should silently vanish: it survives every line edit until
    /// somebody picks a zone or clears it.</summary>
    public bool DeliveryManual { get; set; }
    public long Packaging { get; set; }
    /// <summary>
    /// Only read when DeliveryManual is true; negative values become zero.
    /// </summary>
    public long ManualDelivery { get; set; }
    /// <summary>Snapshot from a route estimator; when set it takes precedence over the zone fee.</summary>
    public long RouteDelivery { get; set; }
    public string? RouteInfo { get; set; }
    public long Tax { get; set; }
    public bool Settled { get; set; }
    /// <summary>Which lines already went to kitchen, with the quantity at that moment.</summary>
    public Dictionary<string, int> KitchenPrinted { get; set; } = new();
    public long Service { get; set; }
    /// <summary>
    /// Stamped by Pricing.Apply and copied into the pos_orders total column on save; reading it
    /// before Apply gives the last stored figure.
    /// </summary>
    public long Total { get; set; }
    /// <summary>Shift this sale counts toward.</summary>
    public string? ShiftUuid { get; set; }
    public string? Note { get; set; }
    public string? CancelReason { get; set; }
    public string? Code { get; set; }
    public string? ZoneName { get; set; }
    public bool? EnglishReceipt { get; set; }
}

/// <summary>Flat local store over <c>pos_orders</c> + <c>outbox</c>. The local order in SQLite is
/// the source of truth — the sync engine only *uploads* what's here.</summary>
public static class PosStore
{
    /// <summary>Live screens refresh from this.</summary>
    public static event Action? Changed;

    /// <summary>
    /// Writes the order and its outbox row in one transaction, so an order is never stored without
    /// being queued for upload or the reverse.
    /// </summary>
    public static void Save(PosOrder o)
    {
        // Read before the write so Stock.Apply can compare old and new lines; a new order gives
        // null here.
        var before = Get(o.Uuid);
        // Rev rises before serializing so the stored JSON and the outbox rev carry the same
        // number.
        o.Rev++;
        var json = JsonSerializer.Serialize(o, AppJson.Default.PosOrder);
        using (var conn = LocalDb.Open())
        using (var tx = conn.BeginTransaction())
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = "INSERT INTO pos_orders (uuid, json, status, table_id, total, created_at, updated_at)\n" +
                    "VALUES ($u, $j, $s, $t, $tot, $c, $now)\n" +
                    "ON CONFLICT(uuid) DO UPDATE SET json = $j, status = $s, table_id = $t, total = $tot, updated_at = $now";
                cmd.Parameters.AddWithValue("$u", o.Uuid);
                cmd.Parameters.AddWithValue("$j", json);
                // The status column drives the open-order queries, so a settled order leaves the
                // open lists while a canceled one stays canceled.
                cmd.Parameters.AddWithValue("$s", o.Settled && o.Status != "canceled" ? "delivered" : o.Status);
                cmd.Parameters.AddWithValue("$t", (object?)o.TableId ?? DBNull.Value);
                cmd.Parameters.AddWithValue("$tot", o.Total);
                // Only the insert branch writes created_at; the conflict update leaves the first
                // stamp in place.
                cmd.Parameters.AddWithValue("$c", o.CreatedAt);
                cmd.Parameters.AddWithValue("$now", Fmt.Server(AppClock.Now));
                cmd.ExecuteNonQuery();
            }
            using (var cmd = conn.CreateCommand())
            {
                cmd.Transaction = tx;
                // Resets synced_at: editing an order puts it back on the wire.
                cmd.CommandText = "INSERT INTO outbox (uuid, kind, rev, json, created_at) VALUES ($u, 'order', $r, $j, $t)\n" +
                    "ON CONFLICT(uuid) DO UPDATE SET rev = $r, json = $j, synced_at = NULL, attempts = 0, last_error = NULL";
                cmd.Parameters.AddWithValue("$u", o.Uuid);
                cmd.Parameters.AddWithValue("$r", o.Rev);
                cmd.Parameters.AddWithValue("$j", json);
                cmd.Parameters.AddWithValue("$t", Fmt.Server(AppClock.Now));
                cmd.ExecuteNonQuery();
            }
            tx.Commit();
        }
        // Runs after the commit, so stock moves only for an order that was really stored.
        Stock.Apply(before, o);
        Changed?.Invoke();
        SyncService.Kick();
    }

    public static PosOrder? Get(string uuid) =>
        Query("SELECT json FROM pos_orders WHERE uuid = $p", uuid).FirstOrDefault();

    /// <summary>A table holds ONE open order: returning to it resumes the open ticket + tab instead of
    /// opening a second one. SQL-side filter so this is a single-row read.</summary>
    public static PosOrder? OpenForTable(int tableId) =>
        Query("SELECT json FROM pos_orders WHERE table_id = $p AND status NOT IN ('delivered','canceled') ORDER BY created_at DESC LIMIT 1", tableId).FirstOrDefault();

    /// <summary>Everything not closed, oldest first.</summary>
    public static List<PosOrder> Open() =>
        Query("SELECT json FROM pos_orders WHERE status NOT IN ('delivered','canceled') ORDER BY created_at", null);

    /// <summary>Local orders since a cutoff — created_at is a zero-padded stamp so it orders textually;
    /// no status filter, canceled and open-tab orders are included too.</summary>
    public static List<PosOrder> Since(DateTime from) =>
        Query("SELECT json FROM pos_orders WHERE created_at >= $p ORDER BY created_at DESC", Fmt.Stamp(from));

    /// <summary>The server's code once it handed one back, otherwise the locally stored one.</summary>
    public static string ServerCode(PosOrder o) => o.Code ?? LocalDb.ServerCode(o.Uuid);

    private static List<PosOrder> Query(string sql, object? p)
    {
        var list = new List<PosOrder>();
        using var conn = LocalDb.Open();
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        // A null parameter is skipped; queries without $p pass null.
        if (p != null) cmd.Parameters.AddWithValue("$p", p);
        using var r = cmd.ExecuteReader();
        while (r.Read())
        {
            try
            {
                // A row that fails to parse is logged and dropped, so one bad row does not hide
                // the others.
                if (JsonSerializer.Deserialize(r.GetString(0), AppJson.Default.PosOrder) is { } o) list.Add(o);
            }
            // Continue with the good rows.
            catch (JsonException ex) { Log.Write("bad local order: " + ex.Message); }
        }
        return list;
    }

    /// <summary>
    /// Read-then-write with no transaction around it; two callers at the same moment could get the
    /// same number.
    /// </summary>
    public static int NextTicket()
    {
        // Per-day counter.
        var key = "ticket:" + AppClock.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        // A missing or unreadable counter begins the day at 1.
        var n = int.TryParse(LocalDb.Get(key), out var v) ? v + 1 : 1;
        LocalDb.Set(key, n.ToString(System.Globalization.CultureInfo.InvariantCulture));
        return n;
    }
}
