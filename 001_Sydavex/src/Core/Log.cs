namespace Sydavex.Core;

// A small rolling diagnostics file, kept per machine and rotated at 1 MB.
public static class Log
{
    private static readonly object Gate = new();

    public static string PathName => AppPaths.File("app.log");

    /// <summary>
    /// Rotation keeps only one previous file. Above 1 MB the current log replaces app.log.old, so
    /// at most about 2 MB stays on disk.
    /// </summary>
    public static void Write(string message)
    {
        try
        {
            // The lock serialises the size check, the move and the append across threads in this
            // process.
            lock (Gate)
            {
                if (File.Exists(PathName) && new FileInfo(PathName).Length > 1024 * 1024)
                    File.Move(PathName, PathName + ".old", true);
                File.AppendAllText(PathName, $"{AppClock.Now:yyyy-MM-dd HH:mm:ss}  {message}{Environment.NewLine}");
            }
        }
        catch { /* the log must not be the thing that fails */ }
    }
}
