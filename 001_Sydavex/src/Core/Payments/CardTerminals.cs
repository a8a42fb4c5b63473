using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Microsoft.Win32;

namespace Sydavex.Core.Payments;

/// <summary>
/// Ok only reports approval; Message carries the driver's text or the exception message when the
/// call failed.
/// </summary>
public sealed record TerminalResult(
    bool Ok,            // the bank card approved the sale
    string? Reference,  // RRN / receipt number
    string Message,
    string? Card = null);

/// <summary>
/// Finds card terminals through the driver executables placed in the drivers
/// folder and keeps the active one. The built-in simulator can be offered so
/// the cashier flow can be rehearsed without hardware.
/// </summary>
public static class CardTerminals
{
    /// <summary>
    /// Null until a scan finds at least one terminal; replaced only on the UI thread after a scan
    /// or by Prefer.
    /// </summary>
    public static ICardTerminal? Active { get; private set; }

    /// <summary>
    /// Same list object as the backing field, so callers see its contents change after each
    /// published scan.
    /// </summary>
    public static IReadOnlyList<ICardTerminal> All => Found;

    /// <summary>
    /// Raised on the UI dispatcher thread after a scan publishes, or on the caller's thread from
    /// Prefer.
    /// </summary>
    public static event Action? Changed;

    /// <summary>
    /// Folder scanned for terminal drivers: one subfolder per driver, each
    /// holding its driver.json.
    /// </summary>
    public static string DriversDir => Path.Combine(AppContext.BaseDirectory, "drivers");

    /// <summary>
    /// Holds every loaded card driver, including those whose currencies do not match the active
    /// one.
    /// </summary>
    public static IReadOnlyList<DriverInfo> Drivers { get; private set; } = Array.Empty<DriverInfo>();

    private static readonly List<ICardTerminal> Found = new();
    private static Microsoft.UI.Dispatching.DispatcherQueue? _ui;
    private static Timer? _watch;
    /// <summary>
    /// Compared by the timer against a fresh read; Detect also refreshes it so a scan it triggers
    /// is not repeated.
    /// </summary>
    private static string _portsSignature = "";
    /// <summary>
    /// Zero or one, used as a flag through Interlocked so overlapping triggers collapse into a
    /// single scan.
    /// </summary>
    private static int _detecting;

    /// <summary>
    /// A driver fits the active currency if its manifest lists it; without a
    /// list it is assumed to be a bank's Toman terminal.
    /// </summary>
    public static bool Supports(DriverInfo d)
        => d.Currencies is { Count: > 0 } cs
            ? cs.Contains(Currency.Current.Code, StringComparer.OrdinalIgnoreCase)
            : Currency.Iranian;

    /// <summary>
    /// Calling this again adds another Catalog.Updated handler, but the timer is created only once.
    /// </summary>
    public static void Start(Microsoft.UI.Dispatching.DispatcherQueue ui)
    {
        _ui = ui;
        // Recorded before the first scan so the handler below only re-scans on an actual currency
        // change.
        _currency = Currency.Current.Code;
        _ = Detect();
        Catalog.Updated += () =>
        {
            // Drivers are grouped by currency, so a fetched new money set
            // brings a different set of terminals.
            if (Currency.Current.Code != _currency)
            {
                _currency = Currency.Current.Code;
                _ = Detect();
            }
        };
        // Re-scan when hardware changes, so a terminal plugged in
        // mid-shift is found.
        _watch ??= new Timer(
            _ => { var s = HardwareSignature(); if (s != _portsSignature) { _portsSignature = s; _ = Detect(); } },
            null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));
    }

    public static async Task Detect()
    {
        // A trigger that arrives while a scan runs is dropped rather than queued, so a change
        // during a scan waits for the next timer tick to be seen.
        if (Interlocked.Exchange(ref _detecting, 1) == 1)
        {
            return;   // a detection is already running
        }
        try
        {
        // Taken before scanning so the timer does not fire a second scan for the same change.
        _portsSignature = HardwareSignature();

        var found = new List<ICardTerminal>();
        if (LocalSettings.Current.TerminalSimulator)
        {
            found.Add(new SimulatorTerminal());
        }

        var drivers = LoadDrivers("card");
        Drivers = drivers;
        // All matching drivers are queried in parallel, so a scan takes as long as the slowest
        // driver's detect timeout, 6000 ms by default.
        var scans = drivers.Where(Supports).Select(async d =>
        {
            try
            {
                var reply = await ExternalTerminal.Call(d, "detect", new JsonObject(), TimeSpan.FromMilliseconds(d.DetectTimeoutMs));
                var list = new List<ICardTerminal>();
                foreach (var t in reply["terminals"]?.AsArray() ?? [])
                {
                    // A terminal entry without an id gets an empty port, giving a terminal Id of
                    // "driverId:".
                    var port = J.S(t, "id", "");
                    var name = J.S(t, "name", d.Name);
                    list.Add(new ExternalTerminal(d, port, d.Name + " — " + name));
                }
                return list;
            }
            catch (Exception e)
            {
                Log.Write("driver " + d.Id + " detect: " + e.Message);
                return new List<ICardTerminal>();
            }
        });
        foreach (var part in await Task.WhenAll(scans))
        {
            found.AddRange(part);
        }

        var preferred = LocalSettings.Current.PreferredTerminal;
        // Order of choice: the saved preferred terminal, else the first hardware terminal, else
        // the simulator.
        var active = (found.FirstOrDefault(t => t.Id == preferred) ?? found.FirstOrDefault(t => t is not SimulatorTerminal))
            ?? found.FirstOrDefault();
        // Inside a scan, Found and Active change only here, so UI bindings see them change on the
        // UI thread.
        void Publish()
        {
            Found.Clear();
            Found.AddRange(found);
            if (Active?.Id != active?.Id)
            {
                Log.Write("card terminal: " + (active?.Name ?? "none"));
            }
            Active = active;

            // With several terminals plugged in the first found wins.
            // Remember the choice the first time only, so later scans keep it.
            if (active is not null and not SimulatorTerminal && LocalSettings.Current.PreferredTerminal == "")
            {
                LocalSettings.Current.PreferredTerminal = active.Id;
                LocalSettings.Current.Save();
            }
            Changed?.Invoke();
        }
        // Before Start there is no dispatcher, so the results are published on the calling thread.
        if (_ui is null || _ui.HasThreadAccess)
        {
            Publish();
        }
        else
        {
            // The detecting flag is cleared before this queued publish runs, so a newer scan may
            // publish first.
            _ui.TryEnqueue(() => Publish());
        }
        }
        finally
        {
            Interlocked.Exchange(ref _detecting, 0);
        }
    }

    /// <summary>Makes a terminal the preferred one and activates it when it is present.</summary>
    public static void Prefer(string id)
    {
        LocalSettings.Current.PreferredTerminal = id;
        LocalSettings.Current.Save();
        // An id not among the found terminals is saved but leaves the current terminal active.
        Active = Found.FirstOrDefault(t => t.Id == id) ?? Active;
        Changed?.Invoke();
    }

    /// <summary>
    /// True whenever any terminal, the simulator included, is active.
    /// </summary>
    public static bool IsFixed => Active is not null;

    /// List the driver folders. <paramref name="kind"/> selects which pass
    /// reads them: "card" here, another kind for other device passes, so one
    /// folder scheme serves them all.
    internal static List<DriverInfo> LoadDrivers(string kind = "card")
    {
        var list = new List<DriverInfo>();
        if (!Directory.Exists(DriversDir))
        {
            return list;
        }
        foreach (var dir in Directory.GetDirectories(DriversDir))
        {
            var manifest = Path.Combine(dir, "driver.json");
            if (!File.Exists(manifest))
            {
                continue;
            }
            try
            {
                // A malformed manifest throws here and is logged; the remaining folders are still
                // read.
                var d = JsonSerializer.Deserialize<DriverInfo>(File.ReadAllText(manifest), AppJson.Default.DriverInfo);
                if (d is null || d.Exe == "" || d.Enabled == false
                    || !string.Equals(d.Kind, kind, StringComparison.OrdinalIgnoreCase))
                {
                    continue;   // disabled, something else's concern, or not driver-shaped
                }
                d.Folder = dir;
                // Normalizing before the prefix test stops an Exe like "..\\x.exe" from reaching
                // outside the driver folder.
                var exe = Path.GetFullPath(Path.Combine(dir, d.Exe));
                if (!exe.StartsWith(Path.GetFullPath(dir), StringComparison.OrdinalIgnoreCase) || !File.Exists(exe))
                {
                    Log.Write("driver " + d.Id + ": exe missing or outside its folder");
                    continue;
                }
                d.ExePath = exe;
                list.Add(d);
            }
            catch (Exception e)
            {
                Log.Write("driver manifest " + dir + ": " + e.Message);
            }
        }
        return list;
    }

    private static string _currency = "";

    /// <summary>
    /// Something to look at so the scan notices a plugged-in terminal fast:
    /// the COM port list and the USB device counts are cheap to read, unlike
    /// a full detection pass.
    /// </summary>
    private static string HardwareSignature()
    {
        var sb = new System.Text.StringBuilder();
        try
        {
            // Values under this key are the port names currently present, such as COM3.
            using var serial = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
            foreach (var name in serial?.GetValueNames() ?? [])
            {
                sb.Append(serial.GetValue(name)).Append(';');
            }
            // Each USB device arrival changes the stack's Count value,
            // including the plug-in of a terminal that exposes no COM port.
            using var hub = Registry.LocalMachine.OpenSubKey(
                @"SYSTEM\CurrentControlSet\Services\usbccgp\Enum");
            // A missing key appends nothing, which still yields a stable signature.
            sb.Append('|').Append(hub?.GetValue("Count"));
            using var usbDisk = Registry.LocalMachine.OpenSubKey(
                @"SYSTEM\CurrentControlSet\Services\USBSTOR\Enum");
            sb.Append('|').Append(usbDisk?.GetValue("Count"));
        }
        catch
        {
            // A signature that cannot be read is still a signature.
        }
        return sb.ToString();
    }
}

/// <summary>What a driver declares in its driver.json.</summary>
public sealed class DriverInfo
{
    public string Id { get; set; } = "";
    public string Name { get; set; } = "";
    public string Psp { get; set; } = "";

    /// Which pass reads this folder: "card" for the terminal pass here.
    /// A driver of another kind is never enumerated as a card terminal.
    public string Kind { get; set; } = "card";

    /// <summary>Bank currencies this driver serves ("IRR"/"IRT"). A driver
    /// that lists none is assumed to be a Toman machine.</summary>
    public List<string>? Currencies { get; set; }
    public string Version { get; set; } = "";

    /// The driver executable, relative to its folder.
    public string Exe { get; set; } = "";
    public bool? Enabled { get; set; } = true;
    public int DetectTimeoutMs { get; set; } = 6000;
    public int PurchaseTimeoutMs { get; set; } = 150000;

    [JsonIgnore] public string Folder { get; set; } = "";
    [JsonIgnore] public string ExePath { get; set; } = "";
}

/// A terminal driver: one executable per card-machine family, exposing one
/// terminal per port it found. The app runs it with a command line, sends
/// a JSON request on one stdin line, and reads one JSON reply back on one
/// stdout line.
public sealed class ExternalTerminal(DriverInfo driver, string port, string name) : ICardTerminal
{
    /// <summary>
    /// Unique per driver and port, so the same port under two drivers stays distinct.
    /// </summary>
    public string Id => driver.Id + ":" + port;
    public string Name { get; } = name;
    public string Driver => driver.Id;

    public async Task<TerminalResult> Purchase(long amount, string orderRef, CancellationToken ct)
    {
        try
        {
            var req = new JsonObject
            {
                ["terminal"] = port,
                ["order_ref"] = orderRef,
                ["currency"] = Currency.Current.Code,
                ["decimals"] = Currency.Decimals,
                // Always present, so a driver never has to guess what a bare
                // number meant.
                ["amount"] = amount,
            };
            // For IRR the incoming amount is treated as Rials: 50000 gives amount_toman 5000 and
            // amount_rial 50000. For IRT 5000 gives 5000 and 50000.
            if (Currency.Iranian)
            {
                // Iranian drivers get the sum both in Tomans and in Rials,
                // derived from the current currency setting.
                var rial = Currency.Current.Code == "IRR";
                // Integer division drops a sub-Toman remainder: 12345 Rials becomes 1234 Tomans.
                req["amount_toman"] = rial ? amount / 10 : amount;
                req["amount_rial"] = rial ? amount : amount * 10;
            }
            var reply = await Call(driver, "purchase", req, TimeSpan.FromMilliseconds(driver.PurchaseTimeoutMs), ct);
            return new TerminalResult(
                J.B(reply, "ok"),
                J.S(reply["rrn"]) ?? J.S(reply["reference"]),
                J.S(reply["message"]),
                J.S(reply["card"]));
        }
        catch (Exception e)
        {
            return new TerminalResult(false, null, e.Message);
        }
    }

    /// Run one request/reply exchange with a driver process.
    public static async Task<JsonObject> Call(DriverInfo d, string command, JsonObject request, TimeSpan timeout, CancellationToken ct = default)
    {
        // The command name is the only command-line argument; all other data goes through stdin.
        var psi = new System.Diagnostics.ProcessStartInfo(d.ExePath, command)
        {
            WorkingDirectory = d.Folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
            CreateNoWindow = true,
            StandardOutputEncoding = System.Text.Encoding.UTF8,
            StandardInputEncoding = new System.Text.UTF8Encoding(false),
        };
        using var p = System.Diagnostics.Process.Start(psi) ?? throw new InvalidOperationException("driver did not start");
        // Drain the driver's diagnostic output so a full error pipe cannot block it.
        p.BeginErrorReadLine();
        await p.StandardInput.WriteLineAsync(request.ToJsonString());
        // Closing stdin signals end of request to a driver that reads until EOF.
        p.StandardInput.Close();
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        // The timeout covers both reading the reply and waiting for exit, and the caller's token
        // cancels it too.
        cts.CancelAfter(timeout);
        try
        {
            var line = await p.StandardOutput.ReadLineAsync(cts.Token);
            await p.WaitForExitAsync(cts.Token);
            // No output or a non-object reply becomes an empty object, which callers read as not
            // ok.
            return (JsonNode.Parse(line ?? "{}") as JsonObject) ?? new JsonObject();
        }
        catch (OperationCanceledException)
        {
            // Kills the whole process tree; a kill failure is ignored so the timeout is still
            // reported.
            try { p.Kill(true); } catch { }
            // Cancellation by the caller is also reported as a timeout.
            throw new TimeoutException(command + " timed out");
        }
    }
}

/// <summary>Built-in terminal for rehearsing a sale without hardware.</summary>
public sealed class SimulatorTerminal : ICardTerminal
{
    public string Id => "simulator";
    public string Name => Loc.T("terminal.simulator");
    public string Driver => "simulator";

    public async Task<TerminalResult> Purchase(long amount, string orderRef, CancellationToken ct)
    {
        // Cancelling ct throws here, before any result is produced.
        await Task.Delay(1800, ct);
        // Always approves, with a random reference and masked card number.
        return new TerminalResult(true, "SIM" + Random.Shared.Next(100_000, 999_999), "approved", "6037-99**-****-" + Random.Shared.Next(1000, 9999));
    }
}
