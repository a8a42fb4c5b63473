using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Serialization;

namespace Sydavex.Core;

// Per-machine settings (not per account): which server, this till's printer
// and sound. Stored in LocalAppData as JSON; the token is protected with
// Windows DPAPI for the current user.
public sealed class LocalSettings
{
    public string ServerUrl { get; set; } = "";

    // License JSON strings exactly as the server issued them — stored verbatim
    // so offline verification has the server's byte-identical payload.
    public string? LicensePayload { get; set; }
    public string? LicenseSignature { get; set; }
    public string? TenantPayload { get; set; }
    public string? TenantSignature { get; set; }

    // Clock trust: the highest time ever seen, and the signed local−server
    // skew in ms.
    public long MaxSeenUnix { get; set; }
    public long ClockSkewMs { get; set; }
    // The trusted server−local clock difference in ms.
    public long ClockTrustedMs { get; set; }
    // The detected offset from UTC in seconds (null = not detected).
    public int? TimeZoneOffsetSec { get; set; }

    public string RestaurantName { get; set; } = "";
    public string RestaurantSlug { get; set; } = "";
    public string ProtectedAccounts { get; set; } = "";   // saved phone list, DPAPI-protected
    public string ProtectedToken { get; set; } = "";      // DPAPI-protected session token
    public string Language { get; set; } = "fa";
    public string Theme { get; set; } = "dark";

    // This machine's role and display name.
    public string DeviceKind { get; set; } = "pos";
    public string DeviceName { get; set; } = "";

    // Last phone typed on the login screen.
    public string LastPhone { get; set; } = "";

    // The server's IANA time zone name (e.g. "Asia/Tehran").
    public string TimeZone { get; set; } = "";
    public bool ReceiptEnglish { get; set; }
    public bool TerminalSimulator { get; set; }

    // Catalog refresh control: CatalogVersion from the last load; StockSeenDay
    // marks the day the stock was last refreshed.
    public string CatalogVersion { get; set; } = "";
    public string StockSeenDay { get; set; } = "";

    // Printing.
    public string PrinterName { get; set; } = "";
    public int PaperWidthMm { get; set; } = 80;
    public bool PrintKitchenCopy { get; set; } = true;
    public bool AutoPrint { get; set; } = true;

    // Sound.
    public bool SoundEnabled { get; set; } = true;
    public int Volume { get; set; } = 80;

    // Kiosk lock PIN hash.
    public string KioskPinHash { get; set; } = "";

    // The preferred terminal ("" = none).
    public string PreferredTerminal { get; set; } = "";

    // Phone-call notification:
    //   CallerIdSource — the device identity of the caller-ID unit's serial
    //   port ("" = none chosen).
    //   CallerIdBaud — its serial baud rate.
    //   CallAnswer — who answers calls (e.g. "operator").
    //   PhoneLines — the number of phone lines.
    //   PhoneLineNames — the saved line names (position = line).
    //   AreaCode — the area code phones are normalized to.
    public string CallerIdSource { get; set; } = "";
    public int CallerIdBaud { get; set; } = 9600;
    public string CallAnswer { get; set; } = "operator";
    public int PhoneLines { get; set; } = 1;
    public List<string> PhoneLineNames { get; set; } = new();
    public string AreaCode { get; set; } = "";

    // Customer-facing display panel (this till's order total for the customer).
    public bool CustomerDisplay { get; set; } = true;

    // UI graphics: "auto" (by the hardware), "full" (force on), "low" (force off).
    public string GraphicsMode { get; set; } = "auto";

    // ---- persistence ----

    [JsonIgnore]
    private static string FilePath => AppPaths.File("settings.json");

    public static LocalSettings Current { get; private set; } = new();

    /// <summary>
    /// A missing file keeps the current instance. An unreadable or corrupt file is logged and
    /// replaced by defaults, so startup never throws here.
    /// </summary>
    public static void Load()
    {
        try
        {
            if (File.Exists(FilePath))
                Current = System.Text.Json.JsonSerializer.Deserialize<LocalSettings>(
                    File.ReadAllText(FilePath), AppJson.Default.LocalSettings) ?? new LocalSettings();
        }
        catch (Exception ex) { Log.Write("settings load failed: " + ex.Message); Current = new LocalSettings(); }
    }

    /// <summary>
    /// Writes to a temp file and then moves it over the real one, so a crash mid-write leaves the
    /// previous settings intact. Failures are only logged, which means a save can be lost silently.
    /// </summary>
    public void Save()
    {
        try
        {
            var tmp = FilePath + ".tmp";
            File.WriteAllText(tmp, System.Text.Json.JsonSerializer.Serialize(this, AppJson.Default.LocalSettings));
            File.Move(tmp, FilePath, true);
        }
        catch (Exception ex) { Log.Write("settings save failed: " + ex.Message); }
    }

    // ---- token protection (DPAPI, current user) ----

    private static readonly byte[] Entropy = Encoding.UTF8.GetBytes("Sydavex.token.v1");

    [JsonIgnore]
    public string Token
    {
        // An empty value or any decode failure, such as another Windows user or a different
        // machine, yields "" rather than throwing, so callers see that as being logged out.
        get
        {
            if (string.IsNullOrEmpty(ProtectedToken)) return "";
            try
            {
                var raw = ProtectedData.Unprotect(Convert.FromBase64String(ProtectedToken), Entropy, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(raw);
            }
            catch { return ""; }
        }
        set
        {
            // Assigning null or "" clears the stored token instead of encrypting an empty string.
            ProtectedToken = string.IsNullOrEmpty(value) ? "" :
                Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), Entropy, DataProtectionScope.CurrentUser));
        }
    }

    [JsonIgnore]
    public string BaseUrl => (ServerUrl ?? "").Trim().TrimEnd('/');
}
