/*
 * Sets up the main window with a tall custom title bar, sizes and centres it on screen, and
 * decides which page the user sees first from the stored settings, the session and the license
 * state. Route chooses that first page, and StartApp starts the background services and then opens
 * either kiosk mode or the shell. While kiosk mode is on, the _kioskLocked flag cancels every
 * close request. ShowLocked and SignOut stop services before they navigate. When the language
 * changes, the chrome is rebuilt and the current page is loaded again.
 */
using System;
using System.IO;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Sydavex.Core;
using Sydavex.Views;

namespace Sydavex;

public sealed partial class MainWindow : Window
{
    /// <summary>
    /// _kioskLocked is read by the Closing handler. _visionHooked makes sure the input hooks are
    /// added only once, even if StartApp runs more than once.
    /// </summary>
    bool _kioskLocked, _visionHooked;

    public MainWindow()
    {
        InitializeComponent();
        ExtendsContentIntoTitleBar = true;
        SetTitleBar(TitleBar);

        AppWindow.TitleBar.PreferredHeightOption = TitleBarHeightOption.Tall;
        AppWindow.SetIcon(Path.Combine(AppContext.BaseDirectory, "Assets", "AppIcon.ico"));

        if (AppWindow.Presenter is OverlappedPresenter presenter)
        {
            presenter.PreferredMinimumWidth = 1100;
            presenter.PreferredMinimumHeight = 700;
        }

        PlaceOnScreen();
        Root.SizeChanged += (_, e) => PlaceGlows(e.NewSize.Width, e.NewSize.Height);
        if (Performance.LowGraphics) Ambient.Visibility = Visibility.Collapsed;
        // While kiosk mode is on, the close request is cancelled, so the full-screen window cannot
        // be closed.
        AppWindow.Closing += (_, e) => e.Cancel = _kioskLocked;
        Closed += (_, _) =>
        {
            CustomerDisplay.Stop();
            Core.Telephony.CallerId.Stop();
            Support.Stop();
        };
        Support.Recover();
        Loc.Changed += Reload;
        SyncService.CatalogChanged += () => Catalog.Refresh();
        // The lock page is queued on the window's dispatcher, so it is shown on the UI thread.
        Api.Unauthorized += _ => DispatcherQueue.TryEnqueue(() => ShowLocked("revoked"));
        // SyncService raises Revoked on the UI thread already.
        SyncService.Revoked += () => ShowLocked("revoked");
        ApplyChrome();
    }

    public void Route()
    {
        Session.LoadCached();
        // An empty base URL means no server has been set up yet.
        if (LocalSettings.Current.BaseUrl == "") { Go(typeof(WelcomePage)); return; }
        if (!Session.SignedIn) { Go(typeof(LoginPage)); return; }
        switch (LicenseGuard.Check())
        {
            case LicenseState.Valid:   StartApp(); break;
            case LicenseState.Expired: ShowLocked("expired"); break;
            case LicenseState.Invalid: ShowLocked("invalid"); break;
            default:                   Go(typeof(PendingPage)); break;
        }
    }

    public void StartApp()
    {
        SyncService.Start(DispatcherQueue);
        Core.Payments.CardTerminals.Start(DispatcherQueue);
        Session.RefreshProfile();
        // Kiosk sessions return here, so caller ID, phone lines, the customer display and the
        // vision bridge are never started for them.
        if (Session.Kind == "kiosk") { EnterKiosk(); return; }
        Core.Telephony.CallerId.Start(DispatcherQueue);
        Core.Telephony.PhoneLines.Start();
        Go(typeof(ShellPage));
        CustomerDisplay.Start();
        VisionBridge.Start(DispatcherQueue);
        if (!_visionHooked)
        {
            _visionHooked = true;
            // Passing true also catches events that a control has already handled, so every press
            // or key counts as activity.
            Root.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler((_, _) => VisionBridge.Touch()), true);
            Root.AddHandler(UIElement.KeyDownEvent, new KeyEventHandler((_, _) => VisionBridge.Touch()), true);
        }
    }

    public void EnterKiosk()
    {
        _kioskLocked = true;
        AppWindow.SetPresenter(AppWindowPresenterKind.FullScreen);
        TitleContent.Visibility = Visibility.Collapsed;
        // Row 0 holds the title bar. A height of 0 hides it, and LeaveKiosk sets it back to 44.
        Root.RowDefinitions[0].Height = new GridLength(0);
        Go(typeof(KioskPage));
    }

    public void LeaveKiosk(Type? page, object? parameter)
    {
        _kioskLocked = false;
        AppWindow.SetPresenter(AppWindowPresenterKind.Overlapped);
        TitleContent.Visibility = Visibility.Visible;
        Root.RowDefinitions[0].Height = new GridLength(44);
        if (page != null) Go(page, parameter);
    }

    public void ShowLocked(string reason)
    {
        SyncService.Stop();
        CustomerDisplay.Stop();
        VisionBridge.Stop();
        Go(typeof(LockedPage), reason);
    }

    public void SignOut()
    {
        SyncService.Stop();
        CustomerDisplay.Stop();
        VisionBridge.Stop();
        Core.Telephony.CallerId.Stop();
        Session.SignOut();
        Go(typeof(LoginPage));
    }

    public void Go(Type page, object? parameter = null)
    {
        RootFrame.Navigate(page, parameter, new DrillInNavigationTransitionInfo());
        // Clearing the back stack leaves the new page as the only entry, so there is no way to go
        // back to an earlier screen.
        RootFrame.BackStack.Clear();
    }

    public ElementTheme Theme => Root.ActualTheme;

    public void SetTheme(string theme)
    {
        LocalSettings.Current.Theme = theme;
        LocalSettings.Current.Save();
        ApplyChrome();
        CustomerDisplay.Refresh();
    }

    void Reload()
    {
        ApplyChrome();
        CustomerDisplay.Refresh();
        var current = RootFrame.CurrentSourcePageType;
        if (current != null)
        {
            // Loading the same page type again rebuilds it with the new strings and flow
            // direction. The page gets a null parameter, so any parameter it had before is lost.
            RootFrame.Navigate(current, null, new SuppressNavigationTransitionInfo());
            RootFrame.BackStack.Clear();
        }
    }

    void ApplyChrome()
    {
        Root.FlowDirection = Loc.Flow;
        Root.RequestedTheme = LocalSettings.Current.Theme switch
        {
            "light" => ElementTheme.Light,
            "dark"  => ElementTheme.Dark,
            _       => ElementTheme.Default,
        };
        TitleText.Text = $"{Loc.T("app.name")}  ·  {Loc.T("app.product")}";
        Title = Loc.T("app.name");

        // The inset is in physical pixels and is divided by the scale to get layout units. For
        // example, an inset of 150 at scale 1.5 gives a left margin of 16 + 100 = 116.
        double inset = Loc.IsRtl ? AppWindow.TitleBar.RightInset : AppWindow.TitleBar.LeftInset;
        double scale = Content.XamlRoot?.RasterizationScale ?? 1;
        TitleContent.Margin = new Thickness(16 + (inset / scale), 0, 16, 0);

        // ActualTheme is used because a Default theme setting follows the system theme.
        bool dark = Root.ActualTheme == ElementTheme.Dark;
        AppWindow.TitleBar.ButtonForegroundColor = dark ? Colors.White : Colors.Black;
        AppWindow.TitleBar.ButtonBackgroundColor = Colors.Transparent;
        AppWindow.TitleBar.ButtonInactiveBackgroundColor = Colors.Transparent;
    }

    void PlaceOnScreen()
    {
        var work = DisplayArea.GetFromWindowId(AppWindow.Id, DisplayAreaFallback.Primary).WorkArea;
        // A DPI of 96 means 100% scaling, so 144 gives a factor of 1.5.
        double dpi = GetDpiForWindow(WinRT.Interop.WindowNative.GetWindowHandle(this)) / 96.0;
        if (dpi <= 0) dpi = 1;
        // At a factor of 1.5 the window would want 2160 by 1350. On a 1920 by 1040 work area it is
        // capped at 1804 by 977 and placed 58 and 31 pixels in from the work area's edges.
        int width  = Math.Min((int)(1440 * dpi), (int)(work.Width * 0.94));
        int height = Math.Min((int)(900 * dpi),  (int)(work.Height * 0.94));
        AppWindow.MoveAndResize(new Windows.Graphics.RectInt32(
            work.X + (work.Width - width) / 2,
            work.Y + (work.Height - height) / 2,
            width, height));
    }

    void PlaceGlows(double w, double h)
    {
        // Glow2 is kept 620 from the right edge and 560 from the bottom edge as the root is
        // resized.
        Canvas.SetLeft(Glow2, w - 620);
        Canvas.SetTop (Glow2, h - 560);
    }

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern uint GetDpiForWindow(IntPtr hwnd);
}
