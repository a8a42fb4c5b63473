/*
 * Runs a background heartbeat loop against the central server and pushes the local outbox of
 * orders and shifts after each successful heartbeat. Start records the UI dispatcher, cancels any
 * earlier loop and begins a new one, while Kick asks for one extra round. A semaphore lets one
 * round run at a time. Results come out through the static properties and three events, which are
 * raised on the UI thread when a dispatcher is set.
 */
using System.Diagnostics;
using System.Net.Http;
using System.Text.Json.Nodes;
using Microsoft.UI.Dispatching;

namespace Sydavex.Core;

public static class SyncService {
    /// <summary>
    /// RunOnce waits on this with a zero timeout, so a round that overlaps a running one, such as a
    /// Kick during the loop, is skipped rather than queued.
    /// </summary>
    static readonly SemaphoreSlim Gate = new(1, 1);
    static DispatcherQueue? _ui;
    static CancellationTokenSource? _cts;
    public static ConnState State { get; private set; } = ConnState.Unknown;
    public static DateTime LastSync { get; private set; } = DateTime.MinValue;
    public static int QueueCount { get; private set; }
    public static HeartbeatResponse? LastHeartbeat { get; private set; }
    public static event Action? Changed;
    public static event Action? CatalogChanged;
    public static event Action? Revoked;

    public static void Start(DispatcherQueue ui) {
        _ui = ui;
        // The previous token is cancelled before the new one is made, so calling Start twice
        // leaves one loop; the old loop exits when its pending delay or call sees the
        // cancellation.
        Stop();
        _cts = new();
        QueueCount = SafeQueueCount();
        _ = Loop(_cts.Token);
    }

    public static void Stop() {
        _cts?.Cancel();
        _cts = null;
    }

    /// <summary>
    /// This round has no token, so Stop cannot cancel it, and it returns at once if a round is
    /// already running.
    /// </summary>
    public static void Kick() { _ = RunOnce(CancellationToken.None); }

    static async Task Loop(CancellationToken ct) {
        while (!ct.IsCancellationRequested) {
            await RunOnce(ct);
            // Polls every 15 seconds while offline and every 30 otherwise; a cancellation during
            // the wait ends the loop.
            try { await Task.Delay(State == ConnState.Offline ? TimeSpan.FromSeconds(15) : TimeSpan.FromSeconds(30), ct); }
            catch (TaskCanceledException) { break; }
        }
    }

    static async Task RunOnce(CancellationToken ct) {
        // A false result means another round holds the gate.
        if (!await Gate.WaitAsync(0, ct).ConfigureAwait(false)) return;
        try {
            long sent = Stopwatch.GetTimestamp();
            var r = await Api.Post<HeartbeatResponse>("/heartbeat", new JsonObject { ["version"] = AppInfo.Version }, AppJson.Default.HeartbeatResponse, ct);
            // The time measured from just before the request is passed along with the server
            // clock.
            AppClock.Sync(r.Clock, Stopwatch.GetElapsedTime(sent));
            LastHeartbeat = r;
            LicenseGuard.Accept(r.License, r.ServerTime);
            State = ConnState.Online;
            // An empty catalog version from the server is ignored, and the outbox is pushed even
            // when CatalogChanged is raised.
            if (r.CatalogVersion != "" && r.CatalogVersion != LocalSettings.Current.CatalogVersion) Raise(CatalogChanged);
            await PushOutbox(ct);
            // Set only when both the heartbeat and the outbox push succeed.
            LastSync = AppClock.Now;
        } catch (OfflineException) {
            State = ConnState.Offline;
        } catch (ApiException ex) when (ex.Status == 401 || ex.Code == "device_pending") {
            Raise(Revoked);
        } catch (Exception ex) {
            // Any other error is logged and leaves State as it was.
            Log.Write("sync: " + ex.Message);
        } finally {
            // Runs on every outcome; the gate is released before Changed fires, so a handler may
            // Kick a new round.
            QueueCount = SafeQueueCount();
            Gate.Release();
            Raise(Changed);
        }
    }

    static async Task PushOutbox(CancellationToken ct) {
        // One batch per round; an empty batch sends no request.
        var items = LocalDb.Pending(40);
        if (items.Count == 0) return;
        var orders = new JsonArray();
        var shifts = new JsonArray();
        foreach (var it in items) {
            var n = JsonNode.Parse(it.Json);
            // Kind "shift" goes to shifts and every other kind to orders; a payload that parses to
            // JSON null is left out.
            if (n is not null) (it.Kind == "shift" ? shifts : orders).Add(n);
        }
        var r = await Api.Raw(HttpMethod.Post, "/pos/sync", new JsonObject { ["orders"] = orders, ["shifts"] = shifts }, ct: ct);
        // Reply rows are matched to sent items by uuid, and unknown uuids are skipped; an ok row
        // marks the item synced with its rev and returned code, a failed one records its message
        // or "?".
        foreach (var key in new[] { "orders", "shifts" })
            if (r[key] is JsonArray arr)
                foreach (var row in arr) {
                    var uuid = J.S(row, "uuid");
                    var item = items.FirstOrDefault(i => i.Uuid == uuid);
                    if (item == null) continue;
                    if (J.B(row, "ok")) LocalDb.MarkSynced(uuid, item.Rev, J.S(row["code"]));
                    else LocalDb.MarkFailed(uuid, J.S(row, "message", "?"));
                }
    }

    /// <summary>
    /// A failing count read gives 0, so Start and the finally block never throw from here.
    /// </summary>
    static int SafeQueueCount() { try { return LocalDb.PendingCount(); } catch { return 0; } }

    /// <summary>
    /// Handlers run directly when no dispatcher is set or when already on the UI thread, and are
    /// queued onto it otherwise.
    /// </summary>
    static void Raise(Action? handler) {
        if (handler == null) return;
        if (_ui == null || _ui.HasThreadAccess) handler();
        else _ = _ui.TryEnqueue(() => handler());
    }
}
