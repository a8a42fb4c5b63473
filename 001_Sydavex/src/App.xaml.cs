using Microsoft.UI.Xaml;
using Sydavex.Core;

namespace Sydavex;

/// <summary>The app: reads this machine's settings, then opens the main window on its first screen.</summary>
public partial class App : Application
{
    /// <summary>The main window, from launch on; pages reach routing, theme and the window handle through it.</summary>
    public static MainWindow? Main { get; private set; }

    public App()
    {
        InitializeComponent();
        // An exception no handler caught is written down before the app goes down with it.
        UnhandledException += (_, e) => Log.Write("unhandled: " + e.Exception);
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        LocalSettings.Load();
        // The graphics mode swaps the acrylic brushes before the first screen draws with them.
        Performance.Apply();
        Main = new MainWindow();
        Main.Activate();
        Main.Route();
    }
}
