using Microsoft.UI.Windowing;
using Sydavex.Views;

namespace Sydavex.Core;

// The customer-facing window on a second monitor, showing the basket and a thank-you.
public static class CustomerDisplay
{
    private static Microsoft.UI.Xaml.Window? _window;
    private static CustomerDisplayPage? _page;

    public static bool IsOpen => _window != null;

    public static int MonitorCount
    {
        get { try { return DisplayArea.FindAll().Count; } catch { return 1; } }
    }

    public static void Start()
    {
        // Kiosks never get the second window, and turning the setting off closes one already open.
        if (!LocalSettings.Current.CustomerDisplay || Session.Kind == "kiosk") { Stop(); return; }
        if (_window != null) return;
        var area = Secondary();
        // With a single monitor nothing opens and IsOpen stays false.
        if (area == null) return;
        try
        {
            _page = new CustomerDisplayPage();
            _window = new Microsoft.UI.Xaml.Window
            {
                Title = Loc.T("display.title"),
                Content = _page,
            };
            // Kept out of Alt+Tab and the taskbar so staff cannot switch to it by mistake.
            _window.AppWindow.IsShownInSwitchers = false;
            // Placed on the chosen monitor first, so full screen takes that monitor.
            var b = area.OuterBounds;
            _window.AppWindow.MoveAndResize(new Windows.Graphics.RectInt32(
                b.X + 40, b.Y + 40, Math.Max(800, b.Width - 80), Math.Max(600, b.Height - 80)));
            _window.AppWindow.SetPresenter(AppWindowPresenterKind.FullScreen);
            // Closing the window by other means clears state so Start can open it again.
            _window.Closed += (_, _) => { _window = null; _page = null; };
            _window.Activate();
            // Hand the foreground back to the main window.
            App.Main?.Activate();
            Log.Write("customer display on " + b.Width + "x" + b.Height);
        }
        catch (Exception ex) { Log.Write("customer display: " + ex.Message); _window = null; _page = null; }
    }

    public static void Stop()
    {
        var w = _window;
        // Cleared before Close so the Closed handler and any reentrant Start see the display as
        // already gone.
        _window = null; _page = null;
        try { w?.Close(); } catch { }
    }

    public static void Show(PosOrder order) => _page?.Show(order);
    public static void ThankYou(long amount) => _page?.ThankYou(amount);

    // Called when the setting flips: a window already open is reopened, or taken
    // back down if the display was turned off.
    public static void Refresh()
    {
        // When nothing is open this does nothing, so switching the setting on does not open a
        // window here; Start must be called for that.
        if (_window == null) return;
        Stop();
        Start();
    }

    // The first monitor that is not the primary one.
    private static DisplayArea? Secondary()
    {
        try
        {
            var all = DisplayArea.FindAll();
            var primary = DisplayArea.Primary;
            for (var i = 0; i < all.Count; i++)
                if (all[i].DisplayId.Value != primary.DisplayId.Value) return all[i];
        }
        catch (Exception ex) { Log.Write("display areas: " + ex.Message); }
        return null;
    }
}
