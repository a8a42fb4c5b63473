namespace SelriDex.Core;

public static class Paths
{
    /// <summary>
    /// POS data folder; the SYDAVEX_DATA variable overrides the default LocalApplicationData path
    /// when non-empty.
    /// </summary>
    public static string PosData { get; } =
        Environment.GetEnvironmentVariable("SYDAVEX_DATA") is { Length: > 0 } d
            ? d
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sydavex");

    /// <summary>
    /// By default vision data lives inside the POS folder; SELRIDEX_DATA overrides it.
    /// </summary>
    public static string Data { get; } =
        Environment.GetEnvironmentVariable("SELRIDEX_DATA") is { Length: > 0 } d
            ? d
            : Path.Combine(PosData, "vision");

    public static string App { get; } = AppContext.BaseDirectory;

    /// <summary>
    /// Creates the data folder on every call, so callers can write without checking for it first.
    /// </summary>
    public static string File(string name)
    {
        Directory.CreateDirectory(Data);
        return Path.Combine(Data, name);
    }

    public static string Dir(string name)
    {
        var d = Path.Combine(Data, name);
        Directory.CreateDirectory(d);
        return d;
    }
}
