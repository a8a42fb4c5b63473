/*
 * Shows a kitchen board that polls the server every 15 seconds and redraws three status columns of
 * order tiles from the reply. Load fetches the board, groups its orders by status and rebuilds the
 * column grid. Tile draws one clickable square whose colors depend on how long the order has
 * waited. ShowOrder opens a single detail dialog and, on confirmation, posts the next status and
 * reloads. The _dialogOpen flag is shared between clicks, and the timer runs only while the page
 * is loaded.
 */
using System.Net.Http;
using System.Text.Json.Nodes;
using Sydavex.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Sydavex.Views;

/// <summary>
/// Kitchen display: three status columns of square tiles; a tile click
/// opens the order and, after confirmation, advances its status.
/// </summary>
public sealed partial class KitchenPage : Page
{
    /// <summary>
    /// TileSize sets both the width and height of each tile; TileGap is reused for the spacing
    /// between tiles and rows and for tile padding.
    /// </summary>
    private const double TileSize = 150, TileGap = 10;

    /// <summary>
    /// Entry order sets the left-to-right column order. Each entry holds the status shown, the
    /// status posted on confirm and the localization key for the dialog's action button. ShowOrder
    /// can still override the next status for a ready delivery.
    /// </summary>
    private static readonly (string Status, string Next, string Action)[] Columns =
    [
        ("preparing", "ready",     "kitchen.ready"),
        ("ready",     "delivered", "kitchen.deliver"),
        ("on_the_way","delivered", "kitchen.deliver"),
    ];

    private readonly Grid _columns = new() { ColumnSpacing = 14 };
    /// <summary>
    /// The bar is not closable, so only a later successful fetch hides it again.
    /// </summary>
    private readonly InfoBar _offline = new() { Severity = InfoBarSeverity.Warning, IsClosable = false, Message = "" };
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(15) };
    /// <summary>
    /// True while a dialog is showing, so clicks on other tiles are ignored until it closes.
    /// </summary>
    private bool _dialogOpen;

    public KitchenPage()
    {
        InitializeComponent();
        var panel = new Grid { Padding = new Thickness(18, TileGap, 18, 18), RowSpacing = TileGap };
        panel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        panel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        panel.Children.Add(_offline);
        Grid.SetRow(_columns, 1);
        panel.Children.Add(_columns);
        Content = panel;

        // Adds one equal-width star column per Columns entry, so adding an entry also adds a
        // layout column.
        foreach (var _ in Columns)
            _columns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // The timer starts on Loaded and stops on Unloaded, so polling runs only while the page is
        // in the tree. Loaded also fetches at once instead of waiting for the first 15-second
        // tick.
        _timer.Tick += async (_, _) => await Load();
        Loaded += async (_, _) => { _timer.Start(); await Load(); };
        Unloaded += (_, _) => _timer.Stop();
    }

    private async Task Load()
    {
        JsonObject board;
        try
        {
            board = await Api.Raw(HttpMethod.Get, "/orders/board");
            // Hides the offline warning left by an earlier failed fetch.
            _offline.IsOpen = false;
        }
        catch (OfflineException ex) { _offline.Message = ex.Message; _offline.IsOpen = true; return; }
        catch (ApiException ex) { Log.Write("kitchen: " + ex.Message); return; }

        // Columns are keyed by their status string, so statuses other than the three in Columns
        // are never shown. If the same status appeared twice in the reply, ToDictionary would
        // throw.
        var byStatus = J.Arr(board, "columns")
            .ToDictionary(c => J.S(c, "status"), c => J.Arr(c, "orders"));
        // Each load discards and rebuilds every column, so all tiles and scroll positions are
        // recreated from the latest board.
        _columns.Children.Clear();
        for (var i = 0; i < Columns.Length; i++)
        {
            var col = Columns[i];
            // A status missing from the reply gives an empty array, so the column shows a count of
            // 0 and the empty caption.
            var orders = byStatus.GetValueOrDefault(col.Status) ?? [];

            var column = new Grid { RowSpacing = TileGap };
            column.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            column.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            var header = new Grid { Padding = new Thickness(14, TileGap, 14, TileGap), CornerRadius = new CornerRadius(14),
                Background = Res.Get("ShellBrush") };
            // The title and the right-aligned count share one grid cell, so they overlay on the
            // same row.
            header.Children.Add(new TextBlock { Text = Loc.T("status." + col.Status), Style = (Style)Application.Current.Resources["H2Text"] });
            header.Children.Add(new TextBlock { Text = Fmt.Number(orders.Count), FontWeight = Microsoft.UI.Text.FontWeights.Bold, FontSize = 18,
                HorizontalAlignment = HorizontalAlignment.Right, Foreground = Res.Get("BrandBrush") });
            column.Children.Add(header);

            UIElement body;
            if (orders.Count == 0) body = Dialogs.Caption(Loc.T("kitchen.empty"));
            else
            {
                var wrap = new Controls.WrapPanel { HorizontalSpacing = TileGap, VerticalSpacing = TileGap };
                foreach (var o in orders) wrap.Children.Add(Tile(o, col.Next, col.Action));
                body = wrap;
            }
            var scroll = new ScrollViewer { Content = body, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            Grid.SetRow(scroll, 1);
            column.Children.Add(scroll);
            Grid.SetColumn(column, i);
            _columns.Children.Add(column);
        }
    }

    private Button Tile(JsonObject o, string next, string actionKey)
    {
        var waiting = J.I(o, "waiting_minutes");
        // For example, 14 minutes keeps the hairline brush with a 1-pixel border and brand-colored
        // title. 15 switches to WarnBrush and 30 to BadBrush, each with a 2-pixel border and a
        // title in the same color.
        var brush = waiting >= 30 ? "BadBrush" : waiting >= 15 ? "WarnBrush" : "HairlineBrush";

        var face = new StackPanel { Spacing = 6, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Stretch };
        face.Children.Add(new TextBlock { Text = Invoice.Title(o), FontWeight = Microsoft.UI.Text.FontWeights.Bold, FontSize = 26,
            FlowDirection = FlowDirection.LeftToRight, HorizontalAlignment = HorizontalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis,
            Foreground = Res.Get(brush == "HairlineBrush" ? "BrandBrush" : brush) });
        face.Children.Add(new TextBlock { Text = Who(o), FontSize = 15, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            HorizontalAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis, MaxLines = 1 });
        // An unparseable created_at comes back as DateTime.MinValue, which blanks the time but
        // keeps the separator.
        var when = Fmt.ParseServer(J.S(o, "created_at"));
        face.Children.Add(new TextBlock { Text = (when == DateTime.MinValue ? "" : Fmt.Time(when)) + "  ·  " + Loc.T("kitchen.waiting", waiting),
            Style = (Style)Application.Current.Resources["CaptionText"], HorizontalAlignment = HorizontalAlignment.Center, MaxLines = 1 });

        var button = new Button
        {
            Content = face, Width = TileSize, Height = TileSize, Padding = new Thickness(TileGap), CornerRadius = new CornerRadius(18),
            HorizontalContentAlignment = HorizontalAlignment.Stretch, VerticalContentAlignment = VerticalAlignment.Center,
            Background = Res.Get("GlassBrush"), BorderBrush = Res.Get(brush), BorderThickness = new Thickness(brush == "HairlineBrush" ? 1 : 2)
        };
        // The click captures this order object and the column's next status and action key as they
        // were when the tile was built.
        button.Click += async (_, _) => await ShowOrder(o, next, actionKey);
        return button;
    }

    /// <summary>
    /// Picks the customer name if present, otherwise the table prefix plus the table name,
    /// otherwise the localized order type.
    /// </summary>
    private static string Who(JsonObject o) =>
        J.S(o, "customer") is { Length: > 0 } customer ? customer
        : J.S(o, "table_name") is { Length: > 0 } table ? $"{Loc.T("pos.table")} {table}"
        : Loc.T("pos.type." + J.S(o, "type"));

    /// <summary>Detail + the action for this column (one dialog).</summary>
    private async Task ShowOrder(JsonObject o, string next, string actionKey)
    {
        // A null XamlRoot means the page is not attached; the dialog is built with that root, so
        // the method returns early instead.
        if (_dialogOpen || XamlRoot is null) return;
        // A ready delivery is sent on its way first.
        if (next == "delivered" && J.S(o, "type") == "delivery" && J.S(o, "status") == "ready")
        {
            // For example, a delivery tile in the ready column posts on_the_way with the send
            // label, while a dine-in order there posts delivered.
            next = "on_the_way";
            actionKey = "kitchen.send";
        }
        var content = new StackPanel { Spacing = 6, MinWidth = 380 };
        var when = Fmt.ParseServer(J.S(o, "created_at"));
        content.Children.Add(new TextBlock { Text = Who(o), FontSize = 18, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        content.Children.Add(Dialogs.Caption($"{Loc.T("pos.type." + J.S(o, "type"))}  ·  " +
            $"{Loc.T("channel." + J.S(o, "channel"))}  ·  {(when == DateTime.MinValue ? "" : Fmt.Time(when))}  ·  " +
            $"{Loc.T("kitchen.waiting", J.I(o, "waiting_minutes"))}  ·  {J.S(o, "code")}"));
        if (J.S(o, "type") == "delivery" && J.S(o, "address") is { Length: > 0 } addr) content.Children.Add(Dialogs.Caption(addr));
        content.Children.Add(new Border { Height = 1, Margin = new Thickness(0, 6, 0, 6), Background = Res.Get("HairlineBrush") });
        foreach (var l in J.Arr(o, "items"))
        {
            // A missing qty is shown as 1.
            content.Children.Add(new TextBlock { Text = $"{Fmt.Number(J.I(l, "qty", 1))} × {J.S(l, "name")}", FontSize = 17,
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.WrapWholeWords });
            if (J.S(l, "options_text") is { Length: > 0 } opts) content.Children.Add(Dialogs.Caption("   " + opts));
            if (J.S(l, "note") is { Length: > 0 } note) content.Children.Add(new TextBlock { Text = "   " + note, Foreground = Res.Get("WarnBrush"),
                FontWeight = Microsoft.UI.Text.FontWeights.Bold, TextWrapping = TextWrapping.WrapWholeWords });
        }
        if (J.S(o, "note") is { Length: > 0 } orderNote)
            content.Children.Add(new TextBlock { Text = orderNote, Foreground = Res.Get("WarnBrush"), FontWeight = Microsoft.UI.Text.FontWeights.Bold,
                TextWrapping = TextWrapping.WrapWholeWords, Margin = new Thickness(0, 6, 0, 0) });

        // The 520 height cap lets a long order scroll inside the dialog rather than growing it.
        var box = new ScrollViewer { Content = content, MaxHeight = 520, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
        var dialog = Dialogs.Make(XamlRoot, Invoice.Title(o), box, Loc.T(actionKey), close: Loc.T("common.close"));
        // The flag is set just before showing and is cleared in finally, so a failed ShowAsync
        // does not block later clicks.
        _dialogOpen = true;
        ContentDialogResult result;
        try { result = await dialog.ShowAsync(); } finally { _dialogOpen = false; }
        // Close or dismiss leaves the status unchanged and skips the reload.
        if (result != ContentDialogResult.Primary) return;
        // API and offline errors are only logged; the reload below still runs, so the board shows
        // whatever status the server now holds.
        try { await Api.Raw(HttpMethod.Post, $"/orders/{J.I(o, "id")}/status", new JsonObject { ["status"] = next }); }
        catch (Exception ex) when (ex is ApiException or OfflineException) { Log.Write($"kitchen status: {ex.Message}"); }
        await Load();
    }
}
