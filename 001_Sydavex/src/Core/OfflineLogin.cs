using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Sydavex.Core;

/// <summary>
/// Lets an approved client resume a previous sign-in when the device has no network,
/// without weakening the approval model. What is stored per phone is the license, the
/// API token, the profile snapshot for rendering and a salted PBKDF2 hash of the password.
/// The password itself never touches disk, and the hash is confirmed against a
/// freshly-derived key before any cached identity is exposed. The cache is encrypted for
/// the current Windows user, so another user on the same machine cannot read it.
/// The stored signed license is kept fresh on every successful online check, which is how
/// approval revocation propagates to a device that never asks the server again.
/// </summary>
public static class OfflineLogin
{
    static readonly byte[] Entropy = "Sydavex.accounts.v1"u8.ToArray();
    const int Iterations = 120_000;
    const int MaxAccounts = 30;

    public sealed class Account
    {
        public string Phone { get; set; } = "";
        public string Kind { get; set; } = "";
        public string Salt { get; set; } = "";
        public string Hash { get; set; } = "";
        public string Token { get; set; } = "";
        public string Profile { get; set; } = "";
        public string LicensePayload { get; set; }
        public string LicenseSignature { get; set; }
        public long SavedUnix { get; set; }
    }

    public static void Remember(string phone, string password, LoginResponse res)
    {
        if (!res.Device.Approved || res.Token == "") return; // server-side licence denials never cache in
        try
        {
            // A fresh 16-byte salt on every remember means the same password yields a different
            // hash each time it is stored.
            var salt = RandomNumberGenerator.GetBytes(16);
            var s = LocalSettings.Current;
            // Dropping any entry for this phone before inserting keeps one entry per phone, newest
            // first, so the cap below evicts the oldest.
            var list = Load().Where(a => a.Phone != phone).ToList();
            list.Insert(0, new Account
            {
                Phone = phone, Kind = s.DeviceKind,
                Salt = Convert.ToBase64String(salt), Hash = Convert.ToBase64String(Derive(password, salt)),
                Token = res.Token, LicensePayload = s.LicensePayload, LicenseSignature = s.LicenseSignature,
                Profile = JsonSerializer.Serialize(res, AppJson.Default.ProfileResponse),
                SavedUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
            });
            Save(list.Take(MaxAccounts).ToList());
        }
        catch (Exception e) { Log.Write("offline login remember: " + e.Message); }
    }

    public static bool TrySignIn(string phone, string password, string kind)
    {
        // Kind must match too, so an account remembered as one device kind is not offered when
        // signing in as another.
        var a = Load().FirstOrDefault(x => x.Phone == phone && x.Kind == kind);
        if (a == null) return false;
        var expected = Convert.FromBase64String(a.Hash);
        var actual = Derive(password, Convert.FromBase64String(a.Salt));
        // A wrong password and a phone with no cached entry both return false, so the caller
        // cannot tell them apart.
        if (!CryptographicOperations.FixedTimeEquals(expected, actual)) return false;
        var s = LocalSettings.Current;
        s.Token = a.Token; s.LicensePayload = a.LicensePayload; s.LicenseSignature = a.LicenseSignature;
        s.LastPhone = phone;
        s.Save();
        LocalDb.Set("profile", a.Profile);
        Session.LoadCached();
        return true;
    }

    /// <summary>Called after every successful online check: re-stash the fresh licence for the
    /// account whose token this session holds, so a later airplane-mode launch enforces the
    /// same expiry/approval decision the last online one made.</summary>
    public static void Refresh()
    {
        var s = LocalSettings.Current;
        var token = s.Token;
        if (token == "" || string.IsNullOrEmpty(s.LicensePayload)) return;
        var list = Load();
        // The token is the only link from the live session to its cached account; if several
        // entries hold the same token, only the first is refreshed.
        var a = list.FirstOrDefault(x => x.Token == token);
        // Skipping when nothing changed avoids re-encrypting and rewriting settings after every
        // online check.
        if (a == null || (a.LicensePayload == s.LicensePayload && a.LicenseSignature == s.LicenseSignature)) return;
        a.LicensePayload = s.LicensePayload;
        a.LicenseSignature = s.LicenseSignature;
        var prof = LocalDb.Get("profile");
        // A profile of four characters or fewer is treated as empty and keeps the cached snapshot.
        if (prof != null && prof.Length > 4) a.Profile = prof;
        a.SavedUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Save(list);
    }

    public static bool Any => Load().Count > 0;

    /// <summary>
    /// A null phone clears every account; otherwise only that phone's entries go.
    /// </summary>
    public static void Forget(string phone = null) =>
        Save(phone == null ? [] : Load().Where(a => a.Phone != phone).ToList());

    /// <summary>
    /// Output is 32 bytes, matching the stored Hash compared in TrySignIn.
    /// </summary>
    static byte[] Derive(string password, byte[] salt) =>
        Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, Iterations, HashAlgorithmName.SHA256, 32);

    static List<Account> Load()
    {
        var blob = LocalSettings.Current.ProtectedAccounts;
        if (string.IsNullOrEmpty(blob)) return [];
        try
        {
            // Decryption is bound to the current Windows user and to Entropy; a blob written under
            // another user or entropy fails here and reads as no accounts rather than throwing.
            var raw = ProtectedData.Unprotect(Convert.FromBase64String(blob), Entropy, DataProtectionScope.CurrentUser);
            return JsonSerializer.Deserialize(raw, OfflineJson.Default.ListAccount) ?? [];
        }
        catch (Exception e) { Log.Write("offline login load: " + e.Message); return []; }
    }

    static void Save(List<Account> list)
    {
        var s = LocalSettings.Current;
        // An empty list stores an empty string, which Load reads back as no accounts without
        // calling Unprotect.
        s.ProtectedAccounts = list.Count == 0 ? "" :
            Convert.ToBase64String(ProtectedData.Protect(
                JsonSerializer.SerializeToUtf8Bytes(list, OfflineJson.Default.ListAccount), Entropy, DataProtectionScope.CurrentUser));
        s.Save();
    }
}
