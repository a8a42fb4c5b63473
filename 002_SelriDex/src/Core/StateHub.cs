using System.Text.Json;

namespace SelriDex.Core;

// Latest serialized state, pushed by the vision loop and pollable by any
// number of LAN displays.
public static class StateHub
{
    private static readonly object Gate = new();
    private static string _json = "{\"ok\":true,\"tables\":[],\"cameras\":[]}";
    /// <summary>
    /// Continuations run asynchronously so waking waiters never runs their code inside Set.
    /// </summary>
    private static TaskCompletionSource _changed = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private static string _fingerprint = "";

    public static string Json { get { lock (Gate) return _json; } }

    // "lastCycle" and "daemon" change every cycle and would defeat long-poll
    // comparisons, so exclude them when deciding whether a view changed.
    public static void Set(object state)
    {
        var j = JsonSerializer.Serialize(state, ConfigStore.Json);
        using var doc = JsonDocument.Parse(j);
        var fp = string.Join('|', doc.RootElement.EnumerateObject()
            .Where(p => p.Name is not ("lastCycle" or "daemon")).Select(p => p.Value.GetRawText()));
        TaskCompletionSource? wake = null;
        lock (Gate)
        {
            _json = j;
            // Only a real content change completes the current waiter and arms a fresh one; the
            // JSON itself is still replaced on every call.
            if (fp != _fingerprint)
            {
                _fingerprint = fp;
                wake = _changed;
                _changed = new(TaskCreationOptions.RunContinuationsAsynchronously);
            }
        }
        wake?.TrySetResult();
    }

    /// <summary>
    /// Returns on the next change or after max, whichever comes first; cancellation ends the delay,
    /// and the caller then re-reads Json.
    /// </summary>
    public static async Task Wait(TimeSpan max, CancellationToken ct)
    {
        Task t;
        lock (Gate) t = _changed.Task;
        await Task.WhenAny(t, Task.Delay(max, ct));
    }
}
