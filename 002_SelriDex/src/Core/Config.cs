/*
 * Defines the settings saved in config.json: cameras, table zones, timing and payment options, and
 * the chosen detection engine. ConfigStore holds one shared VisionConfig behind Gate. Current
 * loads it on first read and falls back to defaults, which it writes to disk. Update never edits
 * that instance: it changes a JSON copy, writes the copy to disk, swaps it in and then raises
 * Changed.
 */
using SelriDex.Vision;
using System.Text.Json;

namespace SelriDex.Core;

public readonly record struct Pt(double X, double Y);

public sealed class CameraConfig
{
    /// <summary>
    /// The default id comes from RandomKey(4): 4 random bytes give 8 Base64 characters, and
    /// trimming the two '=' pads leaves a 6-character URL-safe id.
    /// </summary>
    public string Id { get; set; } = Secret.RandomKey(4);
    public string Name { get; set; } = "";
    public string Kind { get; set; } = "rtsp";
    public string Url { get; set; } = "";
    public string HiResUrl { get; set; } = "";
    public string Onvif { get; set; } = "";
    public string User { get; set; } = "";
    /// <summary>
    /// Only the DPAPI-protected Base64 form is saved. Password decrypts it on every read and is
    /// excluded from JSON, so plain text never reaches disk. If decryption fails it returns "".
    /// </summary>
    public string PasswordProtected { get; set; } = "";
    [System.Text.Json.Serialization.JsonIgnore]
    public string Password => Secret.Unprotect(PasswordProtected);
    public bool Enabled { get; set; } = true;
}

public sealed class TableZone
{
    public int TableId { get; set; }
    public string CameraId { get; set; } = "";
    public List<Pt> Surface { get; set; } = new();
    public List<Pt> Area { get; set; } = new();
}

public sealed class VisionOptions
{
    public int IntervalSeconds { get; set; } = 3;
    public int BusyIntervalSeconds { get; set; } = 10;
    public int BusyIdleMinutes { get; set; } = 5;
    public int SeatedSeconds { get; set; } = 20;
    public int LeftSeconds { get; set; } = 60;
    public int MissSeconds { get; set; } = 9;
    public bool RequirePayment { get; set; } = true;
    public bool AssumePaidWhenPosOffline { get; set; }
    public bool AutoCleanWhenClear { get; set; }
    public int UnpaidAlertMinutes { get; set; } = 5;
    public int ClearHandsSeconds { get; set; } = 8;
    public string DirtySeatPolicy { get; set; } = "flag";
    public bool ItemLeftAlert { get; set; } = true;
    public int UnknownAfterSeconds { get; set; } = 30;
    public double PersonConfidence { get; set; } = 0.35;
    // Re-check a leaning hand on full-resolution frames before calling it.
    public bool HiResForHands { get; set; } = true;
    // Connected tables are seated as one party: [[1,2],[4,5,6]] (groups of
    // table ids). Anyone seated at any table of a group is somebody there.
    public List<List<int>> Groups { get; set; } = new();
    // Play the waiter sound when a table group pays.
    public bool WaiterSound { get; set; } = true;
}

public sealed class EngineChoice
{
    public string Name { get; set; } = "";
    public double Ms { get; set; }
    public Dictionary<string, double> Results { get; set; } = new();
    public DateTime CheckedAt { get; set; }
}

public sealed class VisionConfig
{
    public int Port { get; set; } = 8787;
    /// <summary>
    /// 12 random bytes encode to exactly 16 Base64 characters with no padding to trim.
    /// </summary>
    public string WaiterKey { get; set; } = Secret.RandomKey(12);
    public string Engine { get; set; } = "auto";
    public List<CameraConfig> Cameras { get; set; } = new();
    public List<TableZone> Zones { get; set; } = new();
    public VisionOptions Options { get; set; } = new();
    public EngineChoice? EngineChoice { get; set; }
    /// <summary>Where ONVIF discovery sends its probe: the WS-Discovery multicast group unless set.</summary>
    public string DiscoveryAddress { get; set; } = "239.255.255.250:3702";
}

public static class ConfigStore
{
    private static readonly object Gate = new();
    private static VisionConfig? _current;
    public static event Action? Changed;

    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web) { WriteIndented = true };

    private static string FilePath => Paths.File("config.json");

    public static VisionConfig Current
    {
        get
        {
            // Load runs inside the lock, so concurrent first readers wait for one load instead of
            // each reading the file.
            lock (Gate) return _current ??= Load();
        }
    }

    private static VisionConfig Load()
    {
        try
        {
            if (File.Exists(FilePath))
            {
                // A file holding the JSON literal null deserializes to null and is overwritten
                // with defaults without a .broken copy.
                var c = JsonSerializer.Deserialize<VisionConfig>(File.ReadAllText(FilePath), Json);
                if (c is not null) return c;
            }
        }
        catch
        {
            // A parse or read failure keeps a copy of the bad file as config.json.broken before
            // the defaults below overwrite it.
            try { File.Copy(FilePath, FilePath + ".broken", true); } catch { }
        }
        var fresh = new VisionConfig();
        Write(fresh);
        return fresh;
    }

    public static void Update(Action<VisionConfig> change)
    {
        lock (Gate)
        {
            // Clone so change-detection in callers sees the old value.
            var clone = JsonSerializer.Deserialize<VisionConfig>(
                JsonSerializer.Serialize(Current, Json), Json)!;
            change(clone);
            Write(clone);
            // The new config is swapped in only after Write succeeds. A failed write throws and
            // the previous config stays current.
            _current = clone;
        }
        // Handlers run on the caller's thread after the lock is released, and each one reads the
        // new config through Current.
        Changed?.Invoke();
    }

    private static void Write(VisionConfig c)
    {
        // Writing to .tmp and then moving it over the file with overwrite keeps readers from
        // seeing a half-written config.json.
        var tmp = FilePath + ".tmp";
        File.WriteAllText(tmp, JsonSerializer.Serialize(c, Json));
        File.Move(tmp, FilePath, true);
    }
}
