using System.IO;
using System.Net.Http;
using System.Text.Json.Nodes;
using Microsoft.UI.Dispatching;

namespace Sydavex.Core;

// The table-vision module is a sibling process (bundled with this build, output in vision/)
// that watches the floor cameras. All decisions live in its own agent — this bridge pushes
// the POS state to it and shows what it reports.
public static class VisionBridge {
    public const string Feature = "table_vision";
    /// <summary>
    /// One shared client serves every local call, and the 4-second timeout keeps a hung agent from
    /// stalling a round.
    /// </summary>
    static readonly HttpClient Local = new() { Timeout = TimeSpan.FromSeconds(4) };
    static DispatcherQueue? _ui;
    static CancellationTokenSource? _cts;
    static DateTime _lastTouch = DateTime.MinValue;
    static DateTime _lastStartTry = DateTime.MinValue;
    /// <summary>
    /// A failed fetch keeps both the old list and its time, so the next round tries again.
    /// </summary>
    static DateTime _serverTablesAt = DateTime.MinValue;
    static List<JsonObject> _serverTables = [];
    /// <summary>
    /// Replaced as a whole map on each pull or on license loss; Of returns null for a table the
    /// agent did not report.
    /// </summary>
    static Dictionary<int, JsonObject> _status = [];

    public static JsonObject? State { get; private set; }
    public static event Action? Changed;
    public static event Action<string, string>? Alert; // (title, detail)

    public static bool Licensed => LicenseGuard.Has(Feature);

    static int Port {
        get {
            try {
                var path = Path.Combine(AppPaths.Data, "vision", "config.json");
                if (File.Exists(path))
                    if (JsonNode.Parse(File.ReadAllText(path))?["port"]?.GetValue<int>() is > 0 and var p) return p;
            } catch { /* fall back to default */ }
            return 8787;
        }
    }

    public static string BaseUrl => $"http://127.0.0.1:{Port}";

    public static void Start(DispatcherQueue ui) {
        _ui = ui;
        Stop();
        _cts = new CancellationTokenSource();
        _ = Loop(_cts.Token);
    }

    public static void Stop() {
        _cts?.Cancel();
        _cts = null;
    }

    public static JsonObject? Of(int tableId) => _status.GetValueOrDefault(tableId);

    static async Task Loop(CancellationToken ct) {
        // Starts from the stored mark, so after a restart the agent is asked only for newer
        // events.
        long relayed = ReadRelayMark();
        while (!ct.IsCancellationRequested) {
            // A failure skips the rest of the round and is retried next time; only a cancellation
            // after Stop escapes and ends the loop.
            try {
                // The license is checked every round, so gaining or losing it takes effect within
                // one delay.
                if (Licensed) {
                    EnsureRunning();
                    await PushPos(ct);
                    await PullState(ct);
                    relayed = await Relay(relayed, ct);
                } else if (State != null) {
                    State = null;
                    _status = [];
                    _ui?.TryEnqueue(() => Changed?.Invoke());
                }
            } catch (Exception ex) when (ex is not OperationCanceledException || !ct.IsCancellationRequested) {
                // The agent may still be starting up — retry on the next round.
            }
            // Rounds come every 5 seconds when licensed and every 20 otherwise.
            try { await Task.Delay(TimeSpan.FromSeconds(Licensed ? 5 : 20), ct); } catch (OperationCanceledException) { break; }
        }
    }

    public static string? ExePath() {
        // The environment variable overrides the bundled path only if it names an existing file;
        // null means no executable was found.
        var over = Environment.GetEnvironmentVariable("SELRIDEX_EXE");
        if (!string.IsNullOrEmpty(over) && File.Exists(over)) return over;
        var bundled = Path.Combine(AppContext.BaseDirectory, "vision", "SelriDex.exe");
        return File.Exists(bundled) ? bundled : null;
    }

    static void EnsureRunning() {
        // Allows at most one launch attempt per 30 seconds, and none while a process with that
        // name is running.
        if (AppClock.Now - _lastStartTry < TimeSpan.FromSeconds(30)
            || System.Diagnostics.Process.GetProcessesByName("SelriDex").Length > 0) return;
        // The time is recorded before the lookup, so a missing executable also waits 30 seconds
        // before the next try.
        _lastStartTry = AppClock.Now;
        var exe = ExePath();
        if (exe == null) return;
        try {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(exe) {
                UseShellExecute = false, CreateNoWindow = true, WorkingDirectory = Path.GetDirectoryName(exe),
            });
        } catch { /* best-effort */ }
    }

    // The hall and its tables come from the restaurant's server; the agent also gets what each
    // table still owes for the floor map.
    static async Task PushPos(CancellationToken ct) {
        if (AppClock.Now - _serverTablesAt > TimeSpan.FromSeconds(15)) {
            try { _serverTables = J.Arr(await Api.Raw(HttpMethod.Get, "/tables", ct: ct), "tables"); _serverTablesAt = AppClock.Now; }
            catch (Exception ex) when (ex is OfflineException or ApiException) { /* keep the last list */ }
        }
        var byTable = new Dictionary<int, (long remaining, int count)>();
        foreach (var t in _serverTables) {
            var opens = J.Arr(t, "open_orders");
            // Per open order, total minus paid_amount, floored at 0; orders of 100 paid 40 and 50
            // paid 60 give 60 with count 2.
            if (opens.Count > 0) byTable[J.I(t, "id")] = (opens.Sum(o => Math.Max(0L, J.L(o, "total") - J.L(o, "paid_amount"))), opens.Count);
        }
        // Local open orders are merged in, keeping the larger amount and count per table.
        foreach (var g in PosStore.Open().Where(o => o.TableId is { } && !o.Settled).GroupBy(o => o.TableId!.Value)) {
            // Only unsettled local orders with a table count; a server 60 over 2 orders and a
            // local 80 over 1 order give 80 with count 2, not a sum.
            var remaining = g.Sum(o => o.Remaining);
            byTable[g.Key] = byTable.TryGetValue(g.Key, out var e)
                ? (Math.Max(e.remaining, remaining), Math.Max(e.count, g.Count()))
                : (remaining, g.Count());
        }
        var tables = new JsonArray();
        // Active server tables are sent when the server list is non-empty; otherwise the catalog
        // tables, loaded from cache if empty, are sent without an active filter.
        if (_serverTables.Count > 0) {
            foreach (var t in _serverTables.Where(t => J.B(t, "is_active")))
                tables.Add(new JsonObject {
                    ["id"] = J.I(t, "id"), ["name"] = J.S(t, "name"), ["nameEn"] = J.S(t["name_en"]),
                    ["area"] = J.S(t["area"]), ["seats"] = J.I(t, "seats", 4),
                });
        } else {
            if (Core.Catalog.Current.Tables.Count == 0) Core.Catalog.LoadCached();
            foreach (var t in Core.Catalog.Current.Tables)
                tables.Add(new JsonObject { ["id"] = t.Id, ["name"] = t.Name, ["nameEn"] = t.NameEn, ["area"] = t.Area, ["seats"] = t.Seats });
        }
        var orders = new JsonArray();
        // Balances from byTable are sent even for tables missing from the tables array.
        foreach (var (tid, open) in byTable)
            orders.Add(new JsonObject { ["tableId"] = tid, ["remaining"] = open.remaining, ["count"] = open.count });
        // paymentTiming is "pre" when OrderFlow.Prepay is set and "post" otherwise.
        var body = new JsonObject { ["tables"] = tables, ["orders"] = orders, ["paymentTiming"] = OrderFlow.Prepay ? "pre" : "post" };
        await PostLocal("/api/pos/sync", body, ct);
    }

    static async Task PullState(CancellationToken ct) {
        var state = JsonNode.Parse(await Local.GetStringAsync(BaseUrl + "/api/state", ct)) as JsonObject;
        var map = new Dictionary<int, JsonObject>();
        // Each entry is keyed by its table field, and a later duplicate overwrites an earlier one.
        foreach (var t in J.Arr(state, "tables")) map[J.I(t, "table")] = t;
        // Both values are assigned only after the fetch and parse succeed, so a failed pull keeps
        // the previous ones.
        State = state;
        _status = map;
        _ui?.TryEnqueue(() => Changed?.Invoke());
    }

    // Relays the agent's departure events ("left", "left_unpaid", "left_payment_unknown") as
    // alerts; the stored event id keeps an event from being shown twice.
    static async Task<long> Relay(long last, CancellationToken ct) {
        var body = await Local.GetStringAsync(BaseUrl + "/api/events?since=" + last, ct);
        var events = J.Arr(JsonNode.Parse(body) as JsonObject, "events");
        foreach (var e in events) {
            // Older ids are skipped, and last advances on every newer event, including kinds that
            // are not relayed.
            var id = J.L(e, "id"); if (id <= last) continue;
            last = id;
            var kind = J.S(e, "kind"); if (kind is not ("left" or "left_unpaid" or "left_payment_unknown")) continue;
            // The stored mark is checked too and written before the alert is queued, so an event
            // recorded there is never alerted again.
            var mark = ReadRelayMark();
            if (id <= mark) continue;
            WriteRelayMark(id);
            var ids = new List<JsonNode?>();
            if (e["tables"] is JsonArray many) ids.AddRange(many);
            // Table ids become names with duplicates removed, and a null id is treated as table 0;
            // with no tables array the name list is empty.
            var names = string.Join(", ", ids.Select(x => NameOf((int?)x ?? 0)).Distinct());
            _ui?.TryEnqueue(() => Alert?.Invoke(Loc.T("vision.alert." + kind), Loc.T("vision.table", names)));
        }
        return last;
    }

    static string NameOf(int tableId) {
        var row = _serverTables.FirstOrDefault(t => J.I(t, "id") == tableId);
        if (row != null) return J.S(row, "name");
        // Tries the server list first, then the catalog, then the bare id.
        return Core.Catalog.Current.Tables.FirstOrDefault(t => t.Id == tableId)?.Name ?? tableId.ToString();
    }

    // The agent already counts time spent on a table as activity, but an ordering session on a free
    // table shows nothing in its camera — this marks the floor map "busy" while someone orders.
    static DateTime _relayPausedUntil = DateTime.MinValue;

    public static void Touch() {
        // Busy posts go out at most once per 20 seconds; Done resets _lastTouch, so the next Touch
        // posts right away.
        if (!Licensed || AppClock.Now - _lastTouch < TimeSpan.FromSeconds(20)) return;
        _lastTouch = AppClock.Now;
        _ = SafePost("/api/pos/activity", new JsonObject { ["busy"] = true });
    }

    public static void Done() {
        if (!Licensed) return;
        _lastTouch = DateTime.MinValue;
        _ = SafePost("/api/pos/activity", new JsonObject { ["busy"] = false });
    }

    // The admin's table status confirmation, forwarded to the agent; the state is pulled again on success.
    public static async Task<bool> SetStatus(int tableId, string status) {
        var ok = await SafePost($"/api/tables/{tableId}/status", new JsonObject { ["status"] = status });
        // A failed refresh after a successful post is ignored, and true is still returned.
        if (ok) { try { await PullState(CancellationToken.None); } catch { } }
        return ok;
    }

    // The agent's own browser page (same-origin with its API).
    public static void OpenSetup() {
        EnsureRunning();
        // Opening the URL through the shell uses the default browser; EnsureRunning may launch the
        // agent but does not wait for it.
        try { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(BaseUrl + "/setup.html") { UseShellExecute = true }); }
        catch { /* best-effort */ }
    }

    public static int? DaysLeft() {
        long until = LicenseGuard.FeatureUntil(Feature);
        // Returns null when FeatureUntil is 0 or less, and otherwise whole days rounded down: 1.5
        // days left gives 1, half a day past gives -1.
        return until <= 0 ? null : (int)Math.Floor((until - AppClock.UtcNow.ToUnixTimeSeconds()) / 86400.0);
    }

    static async Task<bool> SafePost(string path, JsonObject body) {
        // Any exception becomes false, including a non-success status from PostLocal.
        try { await PostLocal(path, body, CancellationToken.None); return true; } catch { return false; }
    }

    static async Task PostLocal(string path, JsonObject body, CancellationToken ct) {
        using var content = new StringContent(body.ToJsonString(), System.Text.Encoding.UTF8, "application/json");
        using var r = await Local.PostAsync(BaseUrl + path, content, ct);
        // A non-success status throws here, and SafePost or the loop catches it.
        r.EnsureSuccessStatusCode();
    }

    static string MarkPath => AppPaths.File("vision-relay.txt");
    /// <summary>
    /// A missing, unreadable or non-numeric mark file reads as 0.
    /// </summary>
    static long ReadRelayMark() { try { return File.Exists(MarkPath) && long.TryParse(File.ReadAllText(MarkPath), out var v) ? v : 0; } catch { return 0; } }
    /// <summary>
    /// Write failures are ignored, and the in-memory last still prevents repeats until a restart.
    /// </summary>
    static void WriteRelayMark(long v) { try { File.WriteAllText(MarkPath, v.ToString()); } catch { /* best-effort */ } }
}
