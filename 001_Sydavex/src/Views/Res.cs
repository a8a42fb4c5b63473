using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Sydavex.Views;

/// <summary>
/// Brushes drawn from a specific theme's resource dictionary. The brush is
/// looked up in the theme dictionaries of the app's merged dictionaries, for
/// the window's current theme unless one is given; gray when none matches.
/// </summary>
public static class Res
{
    /// <summary>
    /// Falls back to the dark theme when there is no main window, so the lookup still resolves
    /// before startup completes.
    /// </summary>
    public static Brush Get(string key) => Brush(key, App.Main?.Theme ?? ElementTheme.Dark);

    public static Brush Brush(string key, ElementTheme theme)
    {
        string name = theme == ElementTheme.Light ? "Light" : "Dark";
        // Only theme dictionaries inside merged dictionaries are searched; a brush defined at the
        // top level of the application resources is never found.
        foreach (ResourceDictionary dict in Application.Current.Resources.MergedDictionaries)
        {
            if (dict.ThemeDictionaries.TryGetValue(name, out object? t)
                && t is ResourceDictionary td
                && td.TryGetValue(key, out object? v)
                && v is Brush b)
                return b;
        }
        // A fresh gray brush is returned on every miss, so a missing key stays visible rather than
        // throwing.
        return new SolidColorBrush(Colors.Gray);
    }
}
