/*
 * Locates ffmpeg once, at first use, looking in the program's own folder first and then in each
 * PATH folder in order.
 */
namespace SelriDex.Cameras;

/// <summary>Where ffmpeg is: next to the program first, else on PATH.</summary>
public static class FFmpeg
{
    private static readonly string Name = OperatingSystem.IsWindows() ? "ffmpeg.exe" : "ffmpeg";

    public static string Exe { get; } = Find();

    public static bool Available => File.Exists(Exe);

    private static string Find()
    {
        var local = Path.Combine(AppContext.BaseDirectory, Name);
        if (File.Exists(local)) return local;
        foreach (var dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries))
        {
            var f = Path.Combine(dir, Name);
            if (File.Exists(f)) return f;
        }
        // When nothing is found, the program-folder path is kept anyway, so Exe is never empty and
        // Available reports false.
        return local;
    }
}
