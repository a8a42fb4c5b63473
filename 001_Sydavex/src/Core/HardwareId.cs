using System.Security.Cryptography;
using System.Text;

namespace Sydavex.Core;

/// <summary>
/// This computer's identity: Get is what the till sends when it signs in, and ServerHash is the
/// form the server signs into a licence, so SelriDex on the same PC can check that a licence was
/// issued for it.
/// </summary>
public static class HardwareId
{
    private static string? _id;

    /// <summary>A stable id for this computer, the same for every user and every start.</summary>
    public static string Get() => _id ??= Hash("sydavex-hw:" + MachineKey());

    public static string ServerHash() => Hash("sydavex-server:" + Get());

    private static string MachineKey()
    {
        try
        {
            if (OperatingSystem.IsWindows())
            {
                using var k = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
                if (k?.GetValue("MachineGuid")?.ToString() is { Length: > 0 } guid) return guid;
            }
            else
            {
                foreach (var f in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                    if (File.Exists(f) && File.ReadAllText(f).Trim() is { Length: > 0 } id) return id;
            }
        }
        catch { }
        // Without a machine id the computer's name still ties the id to this PC.
        return Environment.MachineName;
    }

    private static string Hash(string s) => Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(s)));
}
