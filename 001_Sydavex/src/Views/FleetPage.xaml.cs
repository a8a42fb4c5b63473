/*
 * Shows a live courier fleet view, with a WebView2 map on the left and a scrolling list of
 * delivery issues and courier cards on the right. When the page loads it starts the WebView2 core,
 * then fetches /couriers/live right away and again every ten seconds. Each fetch loads the map
 * page and runs its fleetInit until that succeeds, passes the whole payload to fleetUpdate, and
 * rebuilds the side list. The flags _webOk and _mapReady guard every script call, so a broken map
 * still leaves the list working.
 */
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using Sydavex.Core;
using Sydavex.Views.Controls;
using Microsoft.Web.WebView2.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;

namespace Sydavex.Views;

public sealed partial class FleetPage : Page
{
    private static readonly string[] States = ["waiting", "loading", "delivering", "returning", "offline"];

    /// <summary>
    /// Set only after the WebView2 core starts. While it is false, LoadMap returns at once and the
    /// map is never used.
    /// </summary>
    private bool _webOk;
    /// <summary>
    /// Becomes true only when fleetInit returns true. After that LoadMap never navigates again, and
    /// the focus clicks and fleetUpdate calls become active.
    /// </summary>
    private bool _mapReady;
    private readonly WebView2 _web = new() { MinHeight = 300 };
    private readonly StackPanel _side = new() { Spacing = 10 };
    private readonly TextBlock _info = new() { TextWrapping = TextWrapping.Wrap };
    private readonly InfoBar _error = new() { Severity = InfoBarSeverity.Error, IsClosable = true };
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(10) };

    public FleetPage()
    {
        InitializeComponent();
        _info.Style = (Style)Application.Current.Resources["CaptionText"];

        var root = new Grid { Padding = new Thickness(20, 8, 20, 20), ColumnSpacing = 16, RowSpacing = 10 };
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(340) });

        var bar = new StackPanel { Spacing = 4 };
        bar.Children.Add(new TextBlock { Text = Loc.T("nav.fleet"), Style = (Style)Application.Current.Resources["H1Text"] });
        bar.Children.Add(_info);
        bar.Children.Add(_error);
        Grid.SetColumnSpan(bar, 2);
        root.Children.Add(bar);

        // The WebView2 map lives inside a rounded glass card — it is the
        // same surface as the rest of the console, and the chrome around it
        // must round with it rather than meeting it in a hard corner.
        var mapCard = new GlassCard { Padding = new Thickness(6), Content = _web };
        Grid.SetRow(mapCard, 1); root.Children.Add(mapCard);
        var sideScroll = new ScrollViewer { Content = _side };
        Grid.SetRow(sideScroll, 1); Grid.SetColumn(sideScroll, 1);
        root.Children.Add(sideScroll);
        Content = root;

        // The side column is 28% of the page width, clamped to the range 260–380. For example,
        // 1000 px gives 280, 800 px gives 224 and is raised to 260, and 1600 px gives 448 and is
        // cut to 380. This replaces the starting width of 340.
        SizeChanged += (_, e) => root.ColumnDefinitions[1].Width =
            new GridLength(Math.Clamp(e.NewSize.Width * 0.28, 260, 380));
        _timer.Tick += async (_, _) => await Refresh();
        // InitMap runs first so that _webOk is set before the first Refresh. The timer starts only
        // after that first refresh has finished.
        Loaded += async (_, _) => { await InitMap(); await Refresh(); _timer.Start(); };
        Unloaded += (_, _) => _timer.Stop();
    }

    /// <summary>
    /// If startup fails, the error is logged and shown in the error bar. _webOk stays false, so
    /// later refreshes skip the map but still fill the side list.
    /// </summary>
    private async Task InitMap()
    {
        try
        {
            await _web.EnsureCoreWebView2Async();
            _webOk = true;
        }
        catch (Exception ex)
        {
            Log.Write($"fleet map: {ex.Message}");
            _error.Message = Loc.T("fleet.map_failed");
            _error.IsOpen = true;
        }
    }

    private async Task LoadMap()
    {
        // Called on every refresh, so a failed navigation or a false result from fleetInit is
        // retried on the next tick.
        if (!_webOk || _mapReady) return;
        try
        {
            // Pushed into the page because the browser cannot translate it.
            var labels = new JsonObject
            {
                ["shop"] = Loc.T("fleet.shop"),
                ["seen"] = Loc.T("fleet.seen"),
                ["waiting"] = Loc.T("fleet.state.waiting"),
                ["loading"] = Loc.T("fleet.state.loading"),
                ["delivering"] = Loc.T("fleet.state.delivering"),
                ["returning"] = Loc.T("fleet.state.returning"),
                ["offline"] = Loc.T("fleet.state.offline"),
            }.ToJsonString();
            // Completes with the navigation's success flag. TrySetResult ignores any later
            // completion events instead of throwing.
            var tcs = new TaskCompletionSource<bool>();
            TypedEventHandler<CoreWebView2, CoreWebView2NavigationCompletedEventArgs> onDone =
                (_, e) => tcs.TrySetResult(e.IsSuccess);
            _web.CoreWebView2.NavigationCompleted += onDone;
            _web.CoreWebView2.Navigate(
                $"{LocalSettings.Current.BaseUrl.TrimEnd('/')}/assets/console/fleet-map.html?v={AppInfo.Version}");
            // Waits at most ten seconds. If the delay wins, the task is still pending and the
            // check below skips init until the next refresh.
            await Task.WhenAny(tcs.Task, Task.Delay(10000));
            // The handler is removed so that later navigations cannot complete this completion
            // source after it is out of use.
            _web.CoreWebView2.NavigationCompleted -= onDone;
            if (tcs.Task.IsCompletedSuccessfully && tcs.Task.Result)
            {
                var ok = await _web.ExecuteScriptAsync(
                    $"window.fleetInit ? window.fleetInit({labels}) : false");
                // ExecuteScriptAsync returns the result as JSON, so a boolean true comes back as
                // the text "true". A result of false or null, or a missing fleetInit, leaves the
                // map not ready.
                _mapReady = ok == "true";
            }
        }
        catch (Exception ex) { Log.Write($"fleet map: {ex.Message}"); }
    }

    private async Task Refresh()
    {
        JsonObject data;
        try
        {
            // Only ApiException and OfflineException are caught. They show the message and return
            // early, so the previous list and map stay on screen.
            data = await Api.Raw(HttpMethod.Get, "/couriers/live");
        }
        catch (Exception ex) when (ex is ApiException or OfflineException)
        {
            _error.Message = ex.Message;
            _error.IsOpen = true;
            return;
        }

        // The map is loaded only after a successful fetch, so it is not set up while the API is
        // failing.
        await LoadMap();
        if (_mapReady)
        {
            // The payload goes into the script as a JSON literal. The && guard turns a missing
            // fleetUpdate into a no-op.
            try { await _web.ExecuteScriptAsync($"window.fleetUpdate && window.fleetUpdate({data.ToJsonString()})"); }
            catch (Exception ex) { Log.Write($"fleet script: {ex.Message}"); }
        }

        var couriers = J.Arr(data, "couriers");
        var online = couriers.Count(c => J.B(c, "online"));
        // Shows the count of couriers whose online flag is set and the server's waiting count.
        // When the shop has no lat, a no-shop note is added.
        _info.Text = Loc.T("fleet.summary", online, J.I(data, "waiting")) +
                     (data["shop"]?["lat"] is null ? "  ·  " + Loc.T("fleet.no_shop") : "");

        // The list is rebuilt from scratch each time: issue cards first, then one card per
        // courier.
        _side.Children.Clear();
        foreach (var i in J.Arr(data, "issues"))
        {
            var stack = new StackPanel { Spacing = 2 };
            stack.Children.Add(new TextBlock
            {
                Text = $"{J.S(i, "code")}  ·  {J.S(i, "customer_name")}",
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            });
            stack.Children.Add(new TextBlock
            {
                Text = $"{Loc.T("fleet.issue")}: {J.S(i, "delivery_issue")}",
                Foreground = Res.Get("BadBrush"), TextWrapping = TextWrapping.Wrap,
            });
            _side.Children.Add(new Border
            {
                Child = stack, Padding = new Thickness(12, 10, 12, 10),
                CornerRadius = new CornerRadius(14), Background = Res.Get("BadSoftBrush"),
            });
        }

        // The empty caption depends only on couriers, so issue cards can still appear above it.
        if (couriers.Count == 0) _side.Children.Add(Dialogs.Caption(Loc.T("fleet.none")));
        foreach (var c in couriers)
        {
            // An offline courier is shown as offline whatever state the server still reports.
            var state = J.B(c, "online") ? J.S(c, "state") : "offline";
            var stack = new StackPanel { Spacing = 3 };

            var head = new Grid();
            head.Children.Add(new TextBlock
            {
                Text = J.S(c, "name"), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            });
            // The colour is OkBrush for waiting, Ink3Brush for offline, and WarnBrush for any
            // other state. The label key is built from the raw state, so an unknown state gives a
            // key such as fleet.state.<value>.
            head.Children.Add(new TextBlock
            {
                Text = Loc.T("fleet.state." + state), HorizontalAlignment = HorizontalAlignment.Right,
                Foreground = Res.Get(state == "waiting" ? "OkBrush" : state == "offline" ? "Ink3Brush" : "WarnBrush"),
                FontSize = 12,
            });
            stack.Children.Add(head);

            // Each order line shows the code and status label, plus the address when it is not
            // empty.
            foreach (var o in J.Arr(c, "orders"))
                stack.Children.Add(new TextBlock
                {
                    Text = $"{J.S(o, "code")}  ·  {J.S(o, "status_label")}" +
                           (J.S(o, "address").Length > 0 ? $"  ·  {J.S(o, "address")}" : ""),
                    Style = (Style)Application.Current.Resources["CaptionText"],
                    TextWrapping = TextWrapping.Wrap,
                });
            var phone = J.S(c, "phone");
            if (phone.Length > 0)
                stack.Children.Add(new TextBlock
                {
                    Text = phone, FlowDirection = FlowDirection.LeftToRight,
                    HorizontalAlignment = HorizontalAlignment.Left, FontSize = 12,
                });

            var card = new Button
            {
                Content = stack, HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Padding = new Thickness(12, 10, 12, 10), CornerRadius = new CornerRadius(14),
                Background = Res.Get("ShellBrush"), BorderBrush = Res.Get("HairlineBrush"),
            };
            // A card gets a focus action only when both lat and lng are present. ToJsonString
            // writes them into the script as literals. Clicks do nothing until the map is ready.
            if (c["lat"] is { } lat && c["lng"] is { } lng)
            {
                var js = $"window.fleetFocus && window.fleetFocus({lat.ToJsonString()}, {lng.ToJsonString()})";
                card.Click += async (_, _) =>
                    { if (_mapReady) await _web.ExecuteScriptAsync(js); };
            }
            _side.Children.Add(card);
        }
    }
}
