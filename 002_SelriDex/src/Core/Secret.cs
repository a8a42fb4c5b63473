/*
 * Protects camera passwords with per-user DPAPI and fixed entropy, stored as Base64 so they fit in
 * JSON. It also makes random URL-safe keys.
 */
using System.Security.Cryptography;
using System.Text;

namespace SelriDex.Core;

public static class Secret
{
    // DPAPI with entropy: only this user on this computer can recover
    // the camera passwords.
    private static readonly byte[] Salt = Encoding.UTF8.GetBytes("selridex");

    public static string Protect(string plain)
    {
        if (plain == "") return "";
        var cipher = ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), Salt, DataProtectionScope.CurrentUser);
        return Convert.ToBase64String(cipher);
    }

    public static string Unprotect(string protectedB64)
    {
        if (protectedB64 == "") return "";
        try
        {
            var plain = ProtectedData.Unprotect(Convert.FromBase64String(protectedB64), Salt, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(plain);
        }
        catch
        {
            // A password protected by another user or computer, or corrupted Base64, comes back
            // empty.
            return "";
        }
    }

    /// <summary>
    /// Replacing '+' and '/' and trimming '=' makes the key safe in URLs and file names.
    /// </summary>
    public static string RandomKey(int bytes = 12) =>
        Convert.ToBase64String(RandomNumberGenerator.GetBytes(bytes))
            .Replace('+', '-').Replace('/', '_').TrimEnd('=');
}
