using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace Sydavex.Core;

/// <summary>What a licence grants, as the server signed it (the base64 of this JSON).</summary>
public sealed class LicensePayload
{
    /// <summary>The computer it was issued for, as HardwareId.ServerHash gives it.</summary>
    public string Hw { get; set; } = "";
    public long ExpiresAt { get; set; }
    public List<string> Features { get; set; } = new();
    /// <summary>Each bought feature's own deadline in Unix seconds; none means no deadline.</summary>
    public Dictionary<string, long> FeatureExpiry { get; set; } = new();
}

/// <summary>
/// The vendor-signed map of a tenant: which server issues its licences and with which key, until
/// when, and for how many devices (0 = no limit).
/// </summary>
public sealed class TenantCert
{
    public string Name { get; set; } = "";
    public string Server { get; set; } = "";
    public string ServerKey { get; set; } = "";
    public long ExpiresAt { get; set; }
    public int MaxDevices { get; set; }
}

/// <summary>
/// The licence check, offline as well as online. The server issues an RSA-signed licence bound
/// to this computer; it is stored verbatim in the settings and checked against the public keys
/// bundled with the app (license_public.pem, or vendor_public.pem for a tenant map that names
/// its own licence server). SelriDex's License.cs verifies the same settings the same way.
/// Without a bundled key no licence is ever valid.
/// </summary>
public static class LicenseGuard
{
    /// <summary>A bought feature keeps working this long past its own deadline.</summary>
    public const int GraceDays = 7;

    /// <summary>How far the clock may lag the latest time seen before the licence is refused.</summary>
    private const long RollbackSeconds = 86400;

    public static LicenseState Check() => Read(out _, out _);

    /// <summary>The tenant this terminal is licensed under, once its licence checks out.</summary>
    public static TenantCert? Tenant => Read(out _, out var t) is LicenseState.Valid or LicenseState.Expired ? t : null;

    /// <summary>Whether a valid licence includes the feature, within its deadline and grace.</summary>
    public static bool Has(string feature)
    {
        if (Read(out var p, out _) != LicenseState.Valid || !p!.Features.Contains(feature)) return false;
        var til = p.FeatureExpiry.GetValueOrDefault(feature);
        return til <= 0 || DateTimeOffset.UtcNow.ToUnixTimeSeconds() <= til + GraceDays * 86400L;
    }

    /// <summary>The feature's own deadline in Unix seconds; 0 for none or without a valid licence.</summary>
    public static long FeatureUntil(string feature) =>
        Read(out var p, out _) == LicenseState.Valid ? p!.FeatureExpiry.GetValueOrDefault(feature) : 0;

    /// <summary>
    /// Takes what the server sent with a profile or heartbeat: the licence, stored as issued when
    /// it is new, and the server's time, which raises the latest time seen. The offline sign-in
    /// cache then gets the fresh licence too.
    /// </summary>
    public static void Accept(SignedLicense? license, string? serverTime)
    {
        var s = LocalSettings.Current;
        bool changed = false;
        if (DateTimeOffset.TryParse(serverTime, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var t)
            && t.ToUnixTimeSeconds() > s.MaxSeenUnix)
        {
            s.MaxSeenUnix = t.ToUnixTimeSeconds();
            changed = true;
        }
        if (license is { Payload.Length: > 0, Signature.Length: > 0 }
            && (license.Payload != s.LicensePayload || license.Signature != s.LicenseSignature
                || license.TenantPayload != s.TenantPayload || license.TenantSignature != s.TenantSignature))
        {
            s.LicensePayload = license.Payload;
            s.LicenseSignature = license.Signature;
            s.TenantPayload = license.TenantPayload;
            s.TenantSignature = license.TenantSignature;
            changed = true;
        }
        if (changed) s.Save();
        OfflineLogin.Refresh();
    }

    private static LicenseState Read(out LicensePayload? payload, out TenantCert? tenant)
    {
        payload = null;
        var s = LocalSettings.Current;
        tenant = null;
        if (string.IsNullOrEmpty(s.LicensePayload) || string.IsNullOrEmpty(s.LicenseSignature)) return LicenseState.Missing;
        using var signer = Signer(s.TenantPayload, s.TenantSignature, s.BaseUrl, out tenant);
        if (signer is null || !Verify(signer, s.LicensePayload, s.LicenseSignature)) return LicenseState.Invalid;
        payload = Decode(s.LicensePayload, AppJson.Default.LicensePayload);
        // A licence copied from another computer carries that computer's hash.
        if (payload is null || payload.Hw != HardwareId.ServerHash()) return LicenseState.Invalid;
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // A clock turned back to stretch the licence.
        if (s.MaxSeenUnix > 0 && now < s.MaxSeenUnix - RollbackSeconds) return LicenseState.Invalid;
        if (now > payload.ExpiresAt || (tenant is not null && now > tenant.ExpiresAt)) return LicenseState.Expired;
        // The latest time seen is written down hourly, not on every check.
        if (now > s.MaxSeenUnix + 3600) { s.MaxSeenUnix = now; s.Save(); }
        return LicenseState.Valid;
    }

    // Without a tenant map the bundled licence key signs the licence. Otherwise the vendor-signed
    // map names the licence server and its key, and the server in the settings must be that one.
    private static RSA? Signer(string? tenantPayload, string? tenantSignature, string serverUrl, out TenantCert? tenant)
    {
        tenant = null;
        if (string.IsNullOrEmpty(tenantPayload) || string.IsNullOrEmpty(tenantSignature)) return Key("license_public.pem");
        using var vendor = Key("vendor_public.pem");
        if (vendor is null || !Verify(vendor, tenantPayload, tenantSignature)) return null;
        var t = Decode(tenantPayload, AppJson.Default.TenantCert);
        if (t is null || !SameHost(t.Server, serverUrl)) return null;
        var rsa = RSA.Create();
        try { rsa.ImportFromPem(t.ServerKey); }
        catch (Exception e) when (e is ArgumentException or CryptographicException) { rsa.Dispose(); return null; }
        tenant = t;
        return rsa;
    }

    // Host and port must match; scheme and path don't matter.
    private static bool SameHost(string a, string b) =>
        Uri.TryCreate(a, UriKind.Absolute, out var ua) && Uri.TryCreate(b, UriKind.Absolute, out var ub)
        && string.Equals(ua.Host, ub.Host, StringComparison.OrdinalIgnoreCase) && ua.Port == ub.Port;

    // The signature covers the base64 text as stored, not the decoded bytes.
    private static bool Verify(RSA key, string payload, string signature)
    {
        try
        {
            return key.VerifyData(Encoding.ASCII.GetBytes(payload), Convert.FromBase64String(signature),
                HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }
        catch (Exception e) when (e is FormatException or CryptographicException) { return false; }
    }

    private static T? Decode<T>(string base64, JsonTypeInfo<T> info) where T : class
    {
        try { return JsonSerializer.Deserialize(Convert.FromBase64String(base64), info); }
        catch (Exception e) when (e is FormatException or JsonException) { return null; }
    }

    // The bundled public keys are embedded resources of this assembly.
    private static RSA? Key(string resource)
    {
        using var stream = typeof(LicenseGuard).Assembly.GetManifestResourceStream(resource);
        if (stream is null) return null;
        using var reader = new StreamReader(stream);
        var rsa = RSA.Create();
        rsa.ImportFromPem(reader.ReadToEnd());
        return rsa;
    }
}
