// Stand-in for Windows DPAPI (System.Security.Cryptography.ProtectedData), which has no build for
// other systems. Compiled only on a non-Windows build host, in place of the package. It encrypts
// for real with AES-GCM under a random key kept in a file readable only by the current user, so a
// blob from another user or computer does not decrypt; there is no fixed key in the code.
namespace System.Security.Cryptography;

public enum DataProtectionScope { CurrentUser, LocalMachine }

public static class ProtectedData
{
    private static readonly object Gate = new();
    private static byte[]? _key;

    public static byte[] Protect(byte[] userData, byte[]? optionalEntropy, DataProtectionScope scope)
    {
        var nonce = RandomNumberGenerator.GetBytes(12);
        var cipher = new byte[userData.Length];
        var tag = new byte[16];
        using (var aes = new AesGcm(Key(), 16)) aes.Encrypt(nonce, userData, cipher, tag, optionalEntropy);
        return [.. nonce, .. tag, .. cipher];
    }

    public static byte[] Unprotect(byte[] encryptedData, byte[]? optionalEntropy, DataProtectionScope scope)
    {
        if (encryptedData.Length < 28) throw new CryptographicException("The data is invalid.");
        var plain = new byte[encryptedData.Length - 28];
        using (var aes = new AesGcm(Key(), 16))
            aes.Decrypt(encryptedData.AsSpan(0, 12), encryptedData.AsSpan(28), encryptedData.AsSpan(12, 16), plain, optionalEntropy);
        return plain;
    }

    private static byte[] Key()
    {
        lock (Gate)
        {
            if (_key is not null) return _key;
            var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".dpapi-standin");
            var file = Path.Combine(dir, "user.key");
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(dir);
                if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(dir, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
                var tmp = file + "." + Environment.ProcessId;
                File.WriteAllBytes(tmp, RandomNumberGenerator.GetBytes(32));
                if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(tmp, UnixFileMode.UserRead | UnixFileMode.UserWrite);
                // Two processes starting at once keep whichever key landed first.
                try { File.Move(tmp, file, false); } catch (IOException) { File.Delete(tmp); }
            }
            return _key = File.ReadAllBytes(file);
        }
    }
}
