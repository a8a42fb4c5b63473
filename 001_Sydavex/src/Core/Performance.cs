using Microsoft.UI.Xaml.Media;

namespace Sydavex.Core;

/// <summary>Switches the screens between the full look and a flat fast one.
///
/// Acrylic is the cost here: every frosted panel samples and re-blurs the screen
/// behind it, all the time. On an old GPU that is what makes it laggy. Low mode
/// turns the translucency off by swapping each acrylic brush for its fallback
/// colour.</summary>
public static class Performance
{
    public static bool LowGraphics { get; private set; }

    /// <summary>Total memory available to the runtime, 0 when it cannot be read.</summary>
    public static long MemoryBytes
    {
        get { try { return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes; } catch { return 0; } }
    }

    /// <summary>
    /// Under 6 GiB of memory or at most two cores counts as weak; an unreadable memory size of 0 is
    /// judged on cores alone.
    /// </summary>
    public static bool WeakHardware =>
        (MemoryBytes is > 0 and < 6L * (1L << 30)) || Environment.ProcessorCount <= 2;

    public static void Apply()
    {
        var mode = LocalSettings.Current.GraphicsMode;
        // "low" and "full" force the mode; any other setting follows the hardware check.
        LowGraphics = mode == "low" || (mode != "full" && WeakHardware);
        // Memory is logged in MB, e.g. 8589934592 bytes >> 20 gives 8192.
        Log.Write($"graphics: {(LowGraphics ? "low" : "full")} (mode {mode}, ram {MemoryBytes >> 20} MB, cores {Environment.ProcessorCount})");
        if (!LowGraphics) return;

        // A failure while swapping brushes is only logged, so startup goes on with whatever was
        // already flattened.
        try
        {
            foreach (var md in Microsoft.UI.Xaml.Application.Current.Resources.MergedDictionaries)
                Flatten(md);
        }
        catch (Exception ex) { Log.Write("low graphics: " + ex.Message); }
    }

    static void Flatten(Microsoft.UI.Xaml.ResourceDictionary d)
    {
        foreach (var v in d.ThemeDictionaries.Values)
            if (v is Microsoft.UI.Xaml.ResourceDictionary tr)
                foreach (var k in tr.Keys.ToList())
                    if (tr[k] is AcrylicBrush ab)
                        tr[k] = new SolidColorBrush(ab.FallbackColor);
        // Recursion reaches acrylic brushes in nested merged dictionaries too.
        foreach (Microsoft.UI.Xaml.ResourceDictionary child in d.MergedDictionaries)
            Flatten(child);
    }
}
