using System.Diagnostics;
using SelriDex.Vision;

namespace SelriDex.Tests;

/// <summary>
/// Test pictures for the tiny models that make_models.py writes: the model sees a 4x4 grid of
/// cells, and a red cell is a seated person, a green one a cup, a blue one a backpack.
/// </summary>
public static class Pictures
{
    private static readonly Lazy<string> Made = new(() =>
    {
        var dir = Path.Combine(AppContext.BaseDirectory, "models");
        var python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
        using var p = Process.Start(new ProcessStartInfo(python, [Path.Combine(AppContext.BaseDirectory, "make_models.py"), dir])
            { RedirectStandardError = true })!;
        var err = p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new InvalidOperationException("make_models.py: " + err);
        return dir;
    });

    /// <summary>Makes the models beside the program, where PoseModel and ObjectModel load them.</summary>
    public static void Models() => _ = Made.Value;

    public static readonly (byte B, byte G, byte R) Red = (0, 0, 255), Green = (0, 255, 0), Blue = (255, 0, 0);

    /// <summary>A grey scene with a white band on top and the given cells coloured; a cell is a quarter of each side.</summary>
    public static Img Scene(int w, int h, params (int Col, int Row, (byte B, byte G, byte R) Color)[] cells)
    {
        var bgr = new byte[w * h * 3];
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
            {
                var c = y < h / 16 ? ((byte)255, (byte)255, (byte)255) : ((byte)128, (byte)128, (byte)128);
                foreach (var (col, row, color) in cells)
                    if (x * 4 / w == col && y * 4 / h == row) c = color;
                var i = (y * w + x) * 3;
                (bgr[i], bgr[i + 1], bgr[i + 2]) = c;
            }
        return new Img(w, h, bgr);
    }

    public static string Save(Img img, string path)
    {
        File.WriteAllBytes(path, img.Jpeg(95));
        return path;
    }
}
