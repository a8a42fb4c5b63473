using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.UI.Dispatching;
using Windows.Devices.Enumeration;
using Windows.Devices.SerialCommunication;

namespace Sydavex.Core.Telephony;

/// <summary>
/// The caller-ID unit: a box between the phone lines and a serial (or USB-serial) port that sends
/// a text line when a call rings. The port is LocalSettings.CallerIdSource at CallerIdBaud; each
/// call becomes an IncomingCall raised on the UI thread.
///
/// What is read, one ASCII line per report (CR, LF or CR LF), case and spacing free:
///   NMBR=09121234567              modem style; LINE=2 before it names the line, DATE=/TIME=/NAME=
///                                 are ignored (the PC clock stamps the call)
///   2,09121234567[,more fields]   line, then number; any of , ; tab | separates
///   L2 09121234567                line marked with L or LINE, then the number
///   09121234567                   the number alone: line 1
/// Lines without a number of at least four digits (RING, OK, P for private) are ignored.
/// </summary>
public static class CallerId
{
    private const string PortNameKey = "System.DeviceInterface.Serial.PortName";
    // A unit that repeats the number on every ring reports one call, not one per ring.
    private static readonly TimeSpan Repeat = TimeSpan.FromSeconds(15);
    private static readonly TimeSpan Retry = TimeSpan.FromSeconds(5);

    private static readonly object Gate = new();
    private static DispatcherQueue? _ui;
    private static CancellationTokenSource? _cts;
    private static SerialPort? _port;
    private static bool _running;
    private static string[] _status = ["call.status.off"];
    private static IncomingCall? _lastRaw;

    /// <summary>Raised on the UI thread for every new call.</summary>
    public static event Action<IncomingCall>? Ringing;

    /// <summary>Raised on any thread when Status changes.</summary>
    public static event Action? StatusChanged;

    /// <summary>The latest call, so a page opened after the ring can still take it.</summary>
    public static IncomingCall? Last { get; private set; }

    /// <summary>The port's live state, in the current language.</summary>
    public static string Status
    {
        get
        {
            var s = _status;
            return Loc.T(s[0], s[1..]);
        }
    }

    public static void Start(DispatcherQueue ui)
    {
        _ui = ui;
        _running = true;
        Restart();
    }

    public static void Stop()
    {
        _running = false;
        Close();
        SetStatus(default, "call.status.off");
    }

    /// <summary>Reopens with the current settings; does nothing before Start or after Stop.</summary>
    public static void Restart()
    {
        Close();
        var s = LocalSettings.Current;
        if (!_running || s.CallerIdSource == "")
        {
            SetStatus(default, "call.status.off");
            return;
        }
        var cts = new CancellationTokenSource();
        lock (Gate) _cts = cts;
        _ = Task.Run(() => Listen(s.CallerIdSource, s.CallerIdBaud, cts.Token));
    }

    /// <summary>
    /// The serial ports present, as (tag to save, name to show). A port that Windows knows as a
    /// device is tagged with its device id, which stays the same when a USB adapter comes back
    /// under another COM number; any other port is tagged with its COM name.
    /// </summary>
    public static IEnumerable<(string Tag, string Name)> Sources()
    {
        var found = new List<(string, string)>();
        var named = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        try
        {
            var devices = DeviceInformation.FindAllAsync(SerialDevice.GetDeviceSelector(), [PortNameKey])
                .AsTask().GetAwaiter().GetResult();
            foreach (var d in devices)
            {
                var port = d.Properties.TryGetValue(PortNameKey, out var p) ? p as string : null;
                if (port != null) named.Add(port);
                found.Add((d.Id, port == null ? d.Name : $"{d.Name} ({port})"));
            }
        }
        catch (Exception e) { Log.Write("caller id: device list: " + e.Message); }
        foreach (var name in SerialPort.GetPortNames().Order())
            if (named.Add(name)) found.Add((name, name));
        return found;
    }

    /// <summary>A call as if the unit had reported it (the settings' test call).</summary>
    public static void Simulate(string phone, int line) => Report(line, phone, false);

    private static async Task Listen(string source, int baud, CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            var name = await PortName(source);
            if (name != null) await Read(name, baud, ct);
            // A device id means nothing to a person: the unit is named by the setting's title.
            else SetStatus(ct, "call.status.missing", source.StartsWith(@"\\", StringComparison.Ordinal) ? Loc.T("call.source") : source);
            try { await Task.Delay(Retry, ct); }
            catch (OperationCanceledException) { return; }
        }
    }

    private static async Task Read(string name, int baud, CancellationToken ct)
    {
        try
        {
            using var port = new SerialPort(name, baud) { DtrEnable = true, RtsEnable = true };
            port.Open();
            lock (Gate)
            {
                if (ct.IsCancellationRequested) return;
                _port = port;
            }
            SetStatus(ct, "call.status.listening", name);
            using var reader = new StreamReader(port.BaseStream, Encoding.Latin1);
            int? line = null;
            while (await reader.ReadLineAsync(ct) is { } text)
                if (Parse(text, ref line) is { } found)
                {
                    Report(found.Line, found.Number, true);
                    SetStatus(ct, "call.status.heard", name, Fmt.Time(AppClock.Now));
                }
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (UnauthorizedAccessException) { SetStatus(ct, "call.status.busy", name); }
        catch (Exception e) when (e is IOException or InvalidOperationException or ArgumentException)
        {
            Log.Write($"caller id {name}: {e.Message}");
            SetStatus(ct, "call.status.error", name, e.Message);
        }
        finally
        {
            lock (Gate) if (_port?.PortName == name) _port = null;
        }
    }

    /// <summary>The COM name for a saved source: itself when it is one, else its device's port now.</summary>
    private static async Task<string?> PortName(string source)
    {
        if (!source.StartsWith(@"\\", StringComparison.Ordinal))
            return SerialPort.GetPortNames().Contains(source, StringComparer.OrdinalIgnoreCase) ? source : null;
        try
        {
            var d = await DeviceInformation.CreateFromIdAsync(source, [PortNameKey]);
            return d.Properties.TryGetValue(PortNameKey, out var p) ? p as string : null;
        }
        catch (Exception) { return null; }
    }

    /// <summary>
    /// One line from the unit → (line, number) when it completes a report. `line` carries a LINE=
    /// seen earlier in the same report; DATE= starts a new report.
    /// </summary>
    internal static (int Line, string Number)? Parse(string text, ref int? line)
    {
        text = text.Trim();
        var eq = text.IndexOf('=');
        if (eq > 0)
        {
            var key = text[..eq].Trim().ToUpperInvariant();
            var digits = Digits(text[(eq + 1)..]);
            switch (key)
            {
                case "DATE": line = null; break;
                case "LINE": line = int.TryParse(digits, out var n) && n > 0 ? n : null; break;
                case "NMBR" or "NUMBER" or "CID" when digits.Length >= 4:
                    var lineNo = line ?? 1;
                    line = null;
                    return (lineNo, digits);
            }
            return null;
        }
        var fields = text.Split([',', ';', '\t', '|'], StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
        if (fields.Length > 1)
        {
            var first = Digits(fields[0]);
            var number = fields.Skip(1).Select(Digits).FirstOrDefault(d => d.Length >= 4);
            if (first.Length is 1 or 2 && number != null) return (int.Parse(first), number);
            number = fields.Select(Digits).FirstOrDefault(d => d.Length >= 4);
            return number == null ? null : (1, number);
        }
        // "L2 0912…" or "2 0912…": a short first token is the line, the rest is the number.
        var m = Regex.Match(text, @"^(?:L(?:INE)?\s*)?(\d{1,2})\s+(\D*\d.*)$", RegexOptions.IgnoreCase);
        if (m.Success && int.Parse(m.Groups[1].Value) is > 0 and <= 32 && Digits(m.Groups[2].Value) is { Length: >= 4 } rest)
            return (int.Parse(m.Groups[1].Value), rest);
        var all = Digits(text);
        return all.Length >= 4 ? (1, all) : null;
    }

    private static string Digits(string s)
    {
        var b = new StringBuilder(s.Length);
        foreach (var c in s)
            if (char.IsDigit(c)) b.Append((char)('0' + (int)char.GetNumericValue(c)));
        return b.ToString();
    }

    private static void Report(int line, string number, bool fromUnit)
    {
        var call = new IncomingCall(Math.Max(1, line), Fmt.Phone(number, LocalSettings.Current.AreaCode), AppClock.Now);
        lock (Gate)
        {
            if (fromUnit && _lastRaw is { } prev && prev.Line == call.Line && prev.Phone == call.Phone && call.At - prev.At < Repeat) return;
            _lastRaw = call;
        }
        Log.Write($"caller id: line {call.Line} {call.Phone}");
        void Raise()
        {
            Last = call;
            Ringing?.Invoke(call);
        }
        if (_ui is { HasThreadAccess: false } ui) ui.TryEnqueue(Raise);
        else Raise();
    }

    private static void Close()
    {
        lock (Gate)
        {
            _cts?.Cancel();
            _cts = null;
            // Closing the port ends a read that ignores the cancellation.
            try { _port?.Close(); } catch (IOException) { }
            _port = null;
        }
    }

    /// <summary>A listener that was closed meanwhile (its token cancelled) no longer reports.</summary>
    private static void SetStatus(CancellationToken ct, string key, params string[] args)
    {
        lock (Gate)
        {
            if (ct.IsCancellationRequested) return;
            _status = [key, .. args];
        }
        StatusChanged?.Invoke();
    }
}
