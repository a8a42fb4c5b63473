namespace Sydavex.Core;

// Where this machine keeps its files: a folder under LocalAppData.
public static class AppPaths
{
    public static string Data { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sydavex");

    /// <summary>
    /// Creates the folder on every call, so callers never need to check for it first.
    /// </summary>
    public static string File(string name)
    {
        Directory.CreateDirectory(Data);
        return Path.Combine(Data, name);
    }
}
