/*
 * Holds the latest table and order snapshot that Update receives. Only the table list is saved to
 * tables.json, and it is reloaded at startup without orders. Payment answers are trusted only
 * while Known, which means within 60 seconds of the last Update. Activity keeps a separate busy
 * window open.
 */
using System.Text.Json;
using SelriDex.Vision;

namespace SelriDex.Core;

public sealed class PosTable
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public int Seats { get; set; } = 4;
    public string? NameEn { get; set; }
    public string? Area { get; set; }
}

public sealed class PosTableOrder
{
    public int TableId { get; set; }
    public long Remaining { get; set; }
    public int Count { get; set; }
}

public sealed class PosSync
{
    public List<PosTable> Tables { get; set; } = new();
    public List<PosTableOrder> Orders { get; set; } = new();
    public string PaymentTiming { get; set; } = "post";
}

// Latest table and order snapshot from the POS; tables are cached on disk.
public static class PosLink
{
    private static readonly object Gate = new();
    /// <summary>
    /// At startup there are cached tables but no orders. _syncAt is MinValue, so Known stays false
    /// until the first Update.
    /// </summary>
    private static PosSync _sync = LoadTables();
    private static DateTime _syncAt = DateTime.MinValue;

    public static DateTime SyncAt => _syncAt;
    public static bool Known => DateTime.Now - _syncAt < TimeSpan.FromSeconds(60);

    /// <summary>
    /// Returns a copy, so callers can enumerate it without holding Gate.
    /// </summary>
    public static List<PosTable> Tables { get { lock (Gate) return _sync.Tables.ToList(); } }

    public static void Update(PosSync s)
    {
        bool tablesChanged;
        lock (Gate)
        {
            // Comparing the serialized lists means a reordered table list also counts as changed.
            tablesChanged = JsonSerializer.Serialize(_sync.Tables) != JsonSerializer.Serialize(s.Tables);
            _sync = s;
            _syncAt = DateTime.Now;
        }
        if (tablesChanged)
        {
            // The file is written outside the lock, and write failures are ignored. The disk copy
            // can then lag behind memory until a later change.
            try { File.WriteAllText(Paths.File("tables.json"), JsonSerializer.Serialize(s.Tables, ConfigStore.Json)); } catch { }
        }
    }

    public static string PaymentTiming => _sync.PaymentTiming;

    // A table group is paid when no order on its tables has anything left to pay.
    public static PayState Pay(IEnumerable<int> tables, VisionOptions o)
    {
        // While the POS is stale, orders are never consulted.
        if (!Known) return o.AssumePaidWhenPosOffline ? PayState.Settled : PayState.Unknown;
        lock (Gate)
        {
            var set = tables.ToHashSet();
            // For tables {1,2}, an order on table 2 with 0 remaining and one on table 3 with 500
            // give Settled. An empty table set is always Settled.
            return _sync.Orders.Any(x => set.Contains(x.TableId) && x.Remaining > 0)
                ? PayState.Unpaid : PayState.Settled;
        }
    }

    public static long Remaining(int table)
    {
        // Returns 0 when the table has no orders.
        lock (Gate) return _sync.Orders.Where(x => x.TableId == table).Sum(x => x.Remaining);
    }

    private static DateTime _busyUntil = DateTime.MinValue;
    public static bool Busy => DateTime.Now < _busyUntil;

    public static void Activity(bool busy, VisionOptions o) =>
        _busyUntil = busy ? DateTime.Now.AddMinutes(Math.Max(1, o.BusyIdleMinutes)) : DateTime.MinValue;

    private static PosSync LoadTables()
    {
        try
        {
            var f = Paths.File("tables.json");
            if (File.Exists(f))
                return new PosSync
                {
                    Tables = JsonSerializer.Deserialize<List<PosTable>>(File.ReadAllText(f), ConfigStore.Json) ?? new()
                };
        }
        catch { }
        return new PosSync();
    }
}
