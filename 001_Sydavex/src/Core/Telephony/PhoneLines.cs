namespace Sydavex.Core.Telephony;

/// <summary>
/// The shop's phone lines as this till shows them: how many, their names (LocalSettings) and which
/// one has a caller waiting. Everything here runs on the UI thread: the rings arrive through
/// CallerId.Ringing, which is raised there.
/// </summary>
public static class PhoneLines
{
    // A caller-ID unit reports the ring, never the hang-up, so a ring nobody took is dropped after
    // this long.
    private static readonly TimeSpan RingFor = TimeSpan.FromSeconds(45);
    private static List<PhoneLine> _lines = [];
    private static bool _started;

    /// <summary>Raised after the lines or their rings change.</summary>
    public static event Action? Changed;

    public static IReadOnlyList<PhoneLine> All => _lines;

    public static int Count => Math.Clamp(LocalSettings.Current.PhoneLines, 1, 9);

    /// <summary>False when the assistant voice answers the phone, so the till leaves calls alone.</summary>
    public static bool OperatorAnswers => LocalSettings.Current.CallAnswer != "assistant";

    /// <summary>The saved name of a line, or "Line n" when none was given.</summary>
    public static string NameOf(int line)
    {
        var names = LocalSettings.Current.PhoneLineNames;
        return line >= 1 && line <= names.Count && !string.IsNullOrWhiteSpace(names[line - 1])
            ? names[line - 1].Trim()
            : Loc.T("lines.default", Fmt.Number(line));
    }

    /// <summary>Safe to call again: the caller-ID event is hooked only once.</summary>
    public static void Start()
    {
        if (!_started)
        {
            _started = true;
            CallerId.Ringing += OnRinging;
        }
        Reload();
    }

    /// <summary>Rebuilds the lines from the settings; a line that still exists keeps its ring.</summary>
    public static void Reload()
    {
        var old = _lines;
        _lines = [.. Enumerable.Range(1, Count).Select(n => new PhoneLine
        {
            Number = n,
            Name = NameOf(n),
            Call = old.FirstOrDefault(l => l.Number == n)?.Call,
        })];
        Changed?.Invoke();
    }

    /// <summary>The call was taken: its line stops ringing.</summary>
    public static void Answered(IncomingCall call)
    {
        var changed = false;
        foreach (var l in _lines.Where(l => l.Call == call))
        {
            l.Call = null;
            changed = true;
        }
        if (changed) Changed?.Invoke();
    }

    /// <summary>Drops rings older than RingFor; true when any line changed.</summary>
    public static bool Expire()
    {
        var now = AppClock.Now;
        var changed = false;
        foreach (var l in _lines.Where(l => l.Call is { } c && now - c.At >= RingFor))
        {
            l.Call = null;
            changed = true;
        }
        if (changed) Changed?.Invoke();
        return changed;
    }

    private static void OnRinging(IncomingCall call)
    {
        // A line the unit has but the settings don't count still rings in the call bar, only
        // without a chip of its own.
        if (!OperatorAnswers || _lines.FirstOrDefault(l => l.Number == call.Line) is not { } line) return;
        line.Call = call;
        Changed?.Invoke();
    }
}
