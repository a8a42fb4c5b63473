/*
 * Works out whether the table_vision feature may run by reading the POS settings.json. It picks a
 * trusted RSA key, either the bundled one or one named by a vendor-signed tenant map, and checks
 * the license signature with it. It then checks the hardware hash, clock rollback, overall expiry,
 * the feature list and the feature's own deadline. Current caches the result for one minute, and
 * Invalidate forces the next read to run Check again.
 */
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Sydavex.Core;

namespace SelriDex.Core;

// The POS is the license authority: it stores the RSA-signed license payload
// in settings. Vision only verifies it here and respects its grace window.
public static class License
{
    public const string Feature = "table_vision";
    public const int GraceDays = 7;
    public const int WarnDays = 7;

    public sealed record LicenseInfo(SubscriptionState State, long ExpiresAt, long GraceUntil, string Reason)
    {
        /// <summary>
        /// Active, Ending and Grace keep vision running. Expired and None stop it.
        /// </summary>
        public bool Works => State is SubscriptionState.Active or SubscriptionState.Ending or SubscriptionState.Grace;
    }

    private static (DateTime, LicenseInfo)? _cache;

    public static LicenseInfo Current
    {
        get
        {
            // A result checked at 10:00:30 is reused for reads up to 10:01:29. The first read
            // after that runs Check again.
            if (_cache is { } c && DateTime.UtcNow - c.Item1 < TimeSpan.FromMinutes(1)) return c.Item2;
            var info = Check();
            _cache = (DateTime.UtcNow, info);
            return info;
        }
    }

    public static void Invalidate() => _cache = null;

    private static LicenseInfo Check()
    {
        var settingsFile = Path.Combine(Paths.PosData, "settings.json");
        JsonObject? s;
        try
        {
            s = File.Exists(settingsFile)
                ? JsonNode.Parse(File.ReadAllText(settingsFile)) as JsonObject
                : null;
        }
        catch
        {
            s = null;
        }
        // A settings file that is missing, unreadable or not a JSON object is reported as no_pos.
        if (s is null) return new(SubscriptionState.None, 0, 0, "no_pos");

        var payloadB64 = Str(s, "license_payload");
        var sigB64 = Str(s, "license_signature");
        if (payloadB64 == "" || sigB64 == "") return new(SubscriptionState.None, 0, 0, "no_license");

        // tenant is set only when the tenant map verified and parsed. It is used below for the
        // tenant's own expiry.
        var signer = TrustedSigner(Str(s, "tenant_payload"), Str(s, "tenant_signature"),
            Str(s, "server_url"), out var tenant);
        if (signer is null || !Verify(signer, payloadB64, sigB64))
            return new(SubscriptionState.None, 0, 0, "invalid");

        JsonObject? p;
        try { p = JsonNode.Parse(Convert.FromBase64String(payloadB64)) as JsonObject; } catch { p = null; }
        // Payload Base64 that fails to decode, or that is not an object, is also reported as
        // other_computer.
        if (p is null || Str(p, "hw") != HardwareId.ServerHash()) return new(SubscriptionState.None, 0, 0, "other_computer");

        var nowS = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var maxSeen = Long(s, "max_seen_unix");
        // This rejects a clock more than one day behind the highest time seen. With
        // max_seen_unix=1,000,000, a now of 913,599 fails and 913,600 passes.
        if (maxSeen > 0 && nowS < maxSeen - 86400) return new(SubscriptionState.None, 0, 0, "clock");
        // Long returns 0 for a missing expires_at, so a payload without one counts as expired.
        if (nowS > Long(p, "expires_at") || (tenant is not null && nowS > Long(tenant, "expires_at")))
            return new(SubscriptionState.Expired, 0, 0, "pos_license");

        var feats = p["features"] as JsonArray;
        // The feature must appear as an exact string in the signed features array.
        if (feats is null || !feats.Any(x => x?.ToString() == Feature))
            return new(SubscriptionState.None, 0, 0, "not_purchased");

        // Per-purchase expiry: the signed feature_expiry map holds this
        // feature's own deadline.
        var fe = p["feature_expiry"] as JsonObject;
        var til = fe is not null ? Long(fe, Feature) : 0;
        if (til <= 0) return new(SubscriptionState.Active, 0, 0, ""); // older POS build
        // With til=T, grace = T + 604,800 seconds, which is seven days.
        var grace = til + GraceDays * 86400L;
        // With til=T: Active up to T-7 days, Ending up to T, Grace up to T+7 days, then Expired.
        var state = nowS <= til - WarnDays * 86400L ? SubscriptionState.Active
            : nowS <= til ? SubscriptionState.Ending
            : nowS <= grace ? SubscriptionState.Grace : SubscriptionState.Expired;
        return new(state, til, grace, "");
    }

    // Without a tenant map the bundled license key signs the license.
    // Otherwise the vendor-signed map names the license server and its
    // public key, and the settings' server_url must match that server.
    private static RSA? TrustedSigner(string tenantPayload, string tenantSignature,
        string serverUrl, out JsonObject? tenant)
    {
        tenant = null;
        // With no tenant map the bundled key is used. The result is null if that resource is
        // absent.
        if (tenantPayload == "" || tenantSignature == "") return LoadKey("license_public.pem");

        var vendor = LoadKey("vendor_public.pem");
        // The vendor signature covers the tenant payload's Base64 text, not its decoded JSON.
        if (vendor is null || !Verify(vendor, tenantPayload, tenantSignature)) return null;

        try
        {
            tenant = JsonNode.Parse(Convert.FromBase64String(tenantPayload)) as JsonObject;
            // Only host and port must match, so the scheme and path of server_url can differ.
            if (tenant is null || !SameHost(Str(tenant, "server"), serverUrl))
            { tenant = null; return null; }
            var rsa = RSA.Create();
            // A malformed server_key makes ImportFromPem throw, and the catch turns that into no
            // signer.
            rsa.ImportFromPem(Str(tenant, "server_key").ToCharArray());
            return rsa;
        }
        catch
        {
            tenant = null;
            return null;
        }
    }

    private static bool SameHost(string a, string b) =>
        Uri.TryCreate(a, UriKind.Absolute, out var ua)
        && Uri.TryCreate(b, UriKind.Absolute, out var ub)
        && string.Equals(ua.Host, ub.Host, StringComparison.OrdinalIgnoreCase)
        && ua.Port == ub.Port;

    private static bool Verify(RSA key, string payload, string signatureB64)
    {
        try
        {
            // Invalid Base64 or a wrong key makes the check return false instead of throwing.
            return key.VerifyData(Encoding.ASCII.GetBytes(payload), Convert.FromBase64String(signatureB64),
                HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }
        catch
        {
            return false;
        }
    }

    private static RSA? LoadKey(string resource)
    {
        var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource);
        if (stream is null) return null;
        using var reader = new StreamReader(stream);
        var rsa = RSA.Create();
        rsa.ImportFromPem((reader.ReadToEnd()).ToCharArray());
        return rsa;
    }

    /// <summary>
    /// A missing key or a JSON null gives "".
    /// </summary>
    private static string Str(JsonObject o, string key) => o[key]?.ToString() ?? "";
    private static long Long(JsonObject o, string key)
    {
        // Accepts a JSON integer or a numeric string. Anything else, including fractions, gives 0.
        if (o[key] is JsonValue v
            && (v.TryGetValue<long>(out var n) || (v.TryGetValue<string>(out var s) && long.TryParse(s, out n))))
            return n;
        return 0;
    }
}
