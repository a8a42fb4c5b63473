/*
 * Builds a sales reports page entirely in code: a header with a busy ring and a CSV export button,
 * a row of range presets with two hidden date pickers for a custom range, and a scrolling body.
 * Picking a preset, or setting both pickers, updates _start and _end and calls Load. Load fetches
 * the summary, products and shifts reports for that range in parallel and hands them to Render,
 * which rebuilds the whole body. A sequence counter lets only the most recent Load change the
 * page. Export saves the last successfully loaded product list to a CSV file the user chooses.
 */
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using Sydavex.Core;
using Sydavex.Views.Controls;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace Sydavex.Views;

public sealed partial class ReportsPage : Page
{
    /// <summary>
    /// Product report from the latest successful load. Export does nothing while this is null,
    /// which is the case until a load succeeds.
    /// </summary>
    private JsonObject? _products;
    /// <summary>
    /// Incremented by every Load. A load whose number is no longer current drops its results and
    /// leaves the busy ring alone.
    /// </summary>
    private int _loadSeq;
    private readonly StackPanel _body = new() { Spacing = 18 };
    private readonly Microsoft.UI.Xaml.Controls.ProgressRing _busy = new() { Width = 28, Height = 28 };
    private readonly InfoBar _bar = new() { IsClosable = true };
    private readonly CalendarDatePicker _from = new(), _to = new();
    /// <summary>
    /// Inclusive date range sent to the server as from and to. Both start at today, matching the
    /// "today" preset that is checked at first.
    /// </summary>
    private DateTime _start = AppClock.Today, _end = AppClock.Today;

    public ReportsPage()
    {
        InitializeComponent();

        // Three rows: the header, the range row, and a star row holding the scroller, so only the
        // report body scrolls.
        var page = new Grid { Padding = new Microsoft.UI.Xaml.Thickness(28, 14, 28, 22), RowSpacing = 14 };
        page.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        page.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        page.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var head = new Grid { ColumnSpacing = 10 };
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        head.Children.Add(new TextBlock { Text = Loc.T("nav.reports"), Style = (Style)Application.Current.Resources["H1Text"] });
        Grid.SetColumn(_busy, 1); head.Children.Add(_busy);
        var export = new Button { Content = Loc.T("report.export"), Style = (Style)Application.Current.Resources["GhostPill"], MinHeight = 44 };
        export.Click += async (_, _) => await Export();
        Grid.SetColumn(export, 2); head.Children.Add(export);
        page.Children.Add(head);

        // range
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10 };
        var seg = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 3 };
        // Each key is both a suffix of a localization key and a case in SetRange's switch.
        foreach (var r in new[] { "today", "yesterday", "week", "month30", "this_month", "custom" })
        {
            var b = new RadioButton { Content = Loc.T("report.range." + r), GroupName = "range", IsChecked = r == "today", MinWidth = 80, Style = (Style)Application.Current.Resources["SegmentPill"] };
            // Click fires on every press, so choosing the preset that is already checked reloads
            // it too.
            b.Click += async (_, _) => await SetRange(r);
            seg.Children.Add(b);
        }
        row.Children.Add(new Microsoft.UI.Xaml.Controls.Border
        {
            Child = seg, CornerRadius = new Microsoft.UI.Xaml.CornerRadius(15), Padding = new Microsoft.UI.Xaml.Thickness(3),
            Background = Res.Get("ShellBrush"), BorderBrush = Res.Get("HairlineBrush"), BorderThickness = new Microsoft.UI.Xaml.Thickness(1),
        });
        foreach (var cal in new[] { _from, _to })
        {
            // The pickers use the Persian calendar when the UI language is "fa". They stay hidden
            // until the custom preset is chosen.
            cal.CalendarIdentifier = Loc.Lang == "fa" ? Windows.Globalization.CalendarIdentifiers.Persian : Windows.Globalization.CalendarIdentifiers.Gregorian;
            cal.Visibility = Visibility.Collapsed;
            cal.CornerRadius = new Microsoft.UI.Xaml.CornerRadius(12);
            // Either picker can raise this, but the range changes only once both have a date.
            // SetRange assigning both dates also lands here, which is how the custom preset
            // triggers a load. Overlapping loads are settled by _loadSeq.
            cal.DateChanged += async (_, _) =>
            {
                if (_from.Date is DateTimeOffset f && _to.Date is DateTimeOffset t)
                {
                    _start = f.Date;
                    _end = t.Date;
                    await Load();
                }
            };
            row.Children.Add(cal);
        }
        Grid.SetRow(row, 1); page.Children.Add(row);

        var scroll = new ScrollViewer { Content = _body };
        Grid.SetRow(scroll, 2); page.Children.Add(scroll);

        Content = page;
        // The first fetch waits for Loaded rather than running in the constructor.
        Loaded += async (_, _) => await Load();
    }

    /// <summary>
    /// Turns a preset into an inclusive range ending today. For example, "week" on the 10th gives
    /// the 4th to the 10th (seven days), and "month30" gives 30 days. Unknown keys fall back to
    /// today only.
    /// </summary>
    private async Task SetRange(string r)
    {
        var today = AppClock.Today;
        var custom = r == "custom";
        _from.Visibility = _to.Visibility = custom ? Visibility.Visible : Visibility.Collapsed;
        (_start, _end) = r switch
        {
            "yesterday" => (today.AddDays(-1), today.AddDays(-1)),
            "week" => (today.AddDays(-6), today),
            "month30" => (today.AddDays(-29), today),
            "this_month" => (MonthStart(today), today),
            "custom" => (_start, _end),
            _ => (today, today),
        };
        // The custom preset keeps the current range and puts it into the pickers instead of
        // calling Load directly.
        if (custom) { _from.Date = new DateTimeOffset(_start); _to.Date = new DateTimeOffset(_end); }
        else await Load();
    }

    /// <summary>
    /// Returns midnight on the first day of the month containing d. Under "fa" this is the first of
    /// the Persian month, still returned as a normal DateTime.
    /// </summary>
    private static DateTime MonthStart(DateTime d)
    {
        if (Loc.Lang != "fa") return new DateTime(d.Year, d.Month, 1);
        var pc = new PersianCalendar();
        return pc.ToDateTime(pc.GetYear(d), pc.GetMonth(d), 1, 0, 0, 0, 0);
    }

    /// <summary>
    /// Uses the invariant culture so the query always has Gregorian yyyy-MM-dd dates with ASCII
    /// digits, whatever the UI culture is.
    /// </summary>
    private Dictionary<string, string> Range() => new()
    {
        ["from"] = _start.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
        ["to"] = _end.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
    };

    private async Task Load()
    {
        // Capture this load's number before any await so it can be compared once the requests
        // finish.
        var seq = ++_loadSeq;
        _busy.IsActive = true;
        try
        {
            // All three requests start before anything is awaited, so they run at the same time.
            // WhenAll throws if any of them fails.
            var summary = Api.Raw(HttpMethod.Get, "/reports/summary", query: Range());
            var products = Api.Raw(HttpMethod.Get, "/reports/products", query: Range());
            var shifts = Api.Raw(HttpMethod.Get, "/shifts", query: Range());
            await Task.WhenAll(summary, products, shifts);
            // A newer Load may have started during the await. In that case these results are stale
            // and are dropped.
            if (seq != _loadSeq) return;
            _products = products.Result;
            Render(summary.Result, products.Result, shifts.Result);
        }
        catch (Exception ex) when (ex is ApiException or OfflineException)
        {
            // Only API and offline errors are handled here. The body is replaced by the one shared
            // InfoBar, which is reopened on each failure.
            if (seq != _loadSeq) return;
            _body.Children.Clear();
            _bar.Severity = InfoBarSeverity.Error;
            _bar.Message = ex.Message;
            _bar.IsOpen = true;
            _body.Children.Add(_bar);
        }
        finally { if (seq == _loadSeq) _busy.IsActive = false; }
    }

    /// <summary>
    /// Clears and rebuilds the body on every call, in this order: KPI cards, daily and hourly
    /// charts, breakdowns, products and categories, then shifts if there are any.
    /// </summary>
    private void Render(JsonObject s, JsonObject p, JsonObject sh)
    {
        _body.Children.Clear();
        // A missing "totals" becomes an empty object, so the cards are still built.
        var totals = s["totals"] as JsonObject ?? [];

        // cards
        var kpis = new Grid { ColumnSpacing = 14 };
        // Each tuple adds one equal-width column. A tone names a brush prefix, and null means
        // InkBrush. Canceled shows a plain zero when there are none; otherwise it shows count and
        // amount in the Warn colour.
        foreach (var (k, v, tone) in new (string, string, string?)[]
        {
            ("report.revenue", Fmt.Money(J.L(totals, "revenue"), true), null),
            ("report.orders", Fmt.Number(J.L(totals, "orders")), null),
            ("report.average", Fmt.Money(J.L(totals, "average"), true), null),
            ("report.items", Fmt.Number(J.L(totals, "items")), null),
            ("report.discount", Fmt.Money(J.L(totals, "discount"), true), null),
            ("report.canceled", J.L(totals, "canceled_count") == 0 ? Fmt.Number(0) : Fmt.Number(J.L(totals, "canceled_count")) + "  /  " + Fmt.Money(J.L(totals, "canceled_amount")), J.L(totals, "canceled_count") > 0 ? "Warn" : null),
        })
        {
            kpis.ColumnDefinitions.Add(new ColumnDefinition());
            var stack = new StackPanel { Spacing = 4 };
            stack.Children.Add(Dialogs.Caption(Loc.T(k)));
            stack.Children.Add(new TextBlock { Text = v, FontWeight = FontWeights.Bold, FontSize = k == "report.revenue" ? 24 : 19, Foreground = Res.Get(tone != null ? tone + "Brush" : "InkBrush"), TextWrapping = TextWrapping.Wrap });
            var c = new GlassCard { Content = stack, Padding = new Microsoft.UI.Xaml.Thickness(18) };
            Grid.SetColumn(c, kpis.ColumnDefinitions.Count - 1);
            kpis.Children.Add(c);
        }
        _body.Children.Add(kpis);

        // daily + hourly
        var split = new Grid { ColumnSpacing = 14 };
        split.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
        split.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
        var daily = J.Arr(s, "daily");
        // Thins the day labels so roughly ten or fewer show. 30 days gives every = 3, so labels
        // appear on bars 0, 3, 6 and so on. Math.Max keeps ranges under ten days at 1 instead of
        // 0, which would break the modulo.
        var every = Math.Max(1, daily.Count / 10);
        split.Children.Add(Card(Loc.T("report.daily"), Charts.Bars(daily.Select((d, i) => (
            i % every == 0 ? Fmt.DayMonth(DateTime.Parse(J.S(d, "date"), CultureInfo.InvariantCulture)) : "",
            (double)J.L(d, "amount"), Fmt.MoneyShort(J.L(d, "amount"))
        )).ToList(), 160)));
        var hourly = J.Arr(s, "hourly");
        // The bar's position in the array is used as its hour label, shown on every third bar.
        // Counts are printed only on bars above zero.
        var hc = Card(Loc.T("report.hourly"), Charts.Bars(hourly.Select((h, i) => (
            i % 3 == 0 ? Fmt.Digits(i.ToString(CultureInfo.InvariantCulture)) : "",
            (double)J.L(h, "count"), J.L(h, "count") > 0 ? Fmt.Number(J.L(h, "count")) : ""
        )).ToList(), 200));
        Grid.SetColumn(hc, 1); split.Children.Add(hc);
        _body.Children.Add(split);

        // breakdowns
        var per = new Grid { ColumnSpacing = 14 };
        for (var i = 0; i < 3; i++) per.ColumnDefinitions.Add(new ColumnDefinition());
        per.Children.Add(Card(Loc.T("report.by_channel"), Charts.Shares(J.Arr(s, "by_channel").Select(c => (Loc.T("channel." + J.S(c, "key")), J.L(c, "amount"), J.I(c, "count"))).ToList(), "dash.orders")));
        var bt = Card(Loc.T("report.by_type"), Charts.Shares(J.Arr(s, "by_type").Select(c => (Loc.T("pos.type." + J.S(c, "key")), J.L(c, "amount"), J.I(c, "count"))).ToList(), "dash.orders"));
        Grid.SetColumn(bt, 1); per.Children.Add(bt);
        // Each key of "received" becomes a slice labelled pay.<key>, with -1 in the count slot.
        // Zero or negative amounts are filtered out.
        var received = (s["received"] as JsonObject ?? []).Select(kv => (Loc.T("pay." + kv.Key), J.L(s["received"], kv.Key), -1)).Where(x => x.Item2 > 0).ToList();
        var br = Card(Loc.T("report.received"), Charts.Shares(received, "dash.orders"));
        Grid.SetColumn(br, 2); per.Children.Add(br);
        _body.Children.Add(per);

        // products + categories
        var prod = new StackPanel { Spacing = 2 };
        prod.Children.Add(TableRow(new[] { Loc.T("review.product"), Loc.T("report.qty"), Loc.T("report.amount"), Loc.T("report.share") }, header: true));
        // The screen table shows at most 60 products, while Export writes all of them.
        foreach (var it in J.Arr(p, "products").Take(60))
            prod.Children.Add(TableRow(new[] { J.S(it, "name"), Fmt.Number(J.L(it, "qty")), Fmt.Money(J.L(it, "amount")), Fmt.Digits(J.S(it, "share")) + "٪" }));
        var split2 = new Grid { ColumnSpacing = 14 };
        split2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
        split2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        split2.Children.Add(Card(Loc.T("report.products"), prod));
        var cats = Card(Loc.T("report.categories"), Charts.Shares(J.Arr(p, "categories").Select(c => (J.S(c, "name"), J.L(c, "amount"), J.I(c, "qty"))).ToList(), "report.qty_unit"));
        Grid.SetColumn(cats, 1); split2.Children.Add(cats);
        _body.Children.Add(split2);

        // shifts
        var shifts = J.Arr(sh, "shifts");
        // The shifts card is left out entirely when the range has no shifts.
        if (shifts.Count > 0)
        {
            var tbl = new StackPanel { Spacing = 2 };
            tbl.Children.Add(TableRow(new[] { Loc.T("report.shift_time"), Loc.T("device.user"), Loc.T("shift.cash"), Loc.T("shift.card"), Loc.T("shift.expected"), Loc.T("shift.counted"), Loc.T("shift.diff") }, header: true));
            foreach (var x in shifts)
            {
                // Read as a raw string so that a missing or empty difference shows a dash rather
                // than a zero amount. Counted cash is handled the same way below.
                var diff = J.S(x["difference"]);
                tbl.Children.Add(TableRow(new[]
                {
                    Fmt.Date(Fmt.ParseServer(J.S(x, "opened_at")), true) + (J.S(x, "closed_at") != "" ? " → " + Fmt.Time(Fmt.ParseServer(J.S(x, "closed_at"))) : ""),
                    J.S(x, "admin_name"),
                    Fmt.Money(J.L(x, "cash_total")),
                    Fmt.Money(J.L(x, "card_total")),
                    Fmt.Money(J.L(x, "expected_cash")),
                    J.S(x, "counted_cash") != "" ? Fmt.Money(J.L(x, "counted_cash")) : "—",
                    diff is not null and not "" ? Fmt.Money(J.L(x, "difference")) : "—",
                }));
            }
            _body.Children.Add(Card(Loc.T("report.shifts"), tbl));
        }
    }

    /// <summary>
    /// Wraps any content in a glass card under an H2 title.
    /// </summary>
    private static GlassCard Card(string title, UIElement content)
    {
        var stack = new StackPanel { Spacing = 14 };
        stack.Children.Add(new TextBlock { Text = title, Style = (Style)Application.Current.Resources["H2Text"] });
        stack.Children.Add(content);
        return new GlassCard { Content = stack, Padding = new Microsoft.UI.Xaml.Thickness(22) };
    }

    /// <summary>
    /// Each row is its own grid. Rows line up only because every row in a table has the same number
    /// of cells and the same star widths, with the first column twice as wide as the others.
    /// </summary>
    private static Grid TableRow(string[] cells, bool header = false)
    {
        var g = new Grid { ColumnSpacing = 10, Padding = new Microsoft.UI.Xaml.Thickness(4, 6, 4, 6), BorderBrush = Res.Get("HairlineBrush"), BorderThickness = new Microsoft.UI.Xaml.Thickness(0, 0, 0, 1) };
        for (var i = 0; i < cells.Length; i++)
        {
            // Header rows use smaller, dimmer text. In data rows the first cell is emphasised.
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = i == 0 ? new GridLength(2, GridUnitType.Star) : new GridLength(1, GridUnitType.Star) });
            var t = new TextBlock
            {
                Text = cells[i], TextTrimming = TextTrimming.CharacterEllipsis,
                FontWeight = header ? FontWeights.SemiBold : i == 0 ? FontWeights.SemiBold : FontWeights.Normal,
                FontSize = header ? 12 : 14,
                Foreground = Res.Get(header ? "Ink3Brush" : i == 0 ? "InkBrush" : "Ink2Brush"),
            };
            Grid.SetColumn(t, i);
            g.Children.Add(t);
        }
        return g;
    }

    private async Task Export()
    {
        // Nothing to export until a load has succeeded.
        if (_products is null) return;
        var picker = new FileSavePicker { SuggestedFileName = $"sales-{_start:yyyy-MM-dd}_{_end:yyyy-MM-dd}" };
        picker.FileTypeChoices.Add("CSV", [".csv"]);
        // In a desktop WinUI app, the picker must be tied to the owning window handle before it is
        // shown.
        WinRT.Interop.InitializeWithWindow.Initialize(picker, WinRT.Interop.WindowNative.GetWindowHandle(App.Main));
        // Cancelling the dialog returns null, so nothing is written.
        if (await picker.PickSaveFileAsync() is not StorageFile file) return;
        var csv = new StringBuilder();
        csv.AppendLine(string.Join(",", Loc.T("review.product"), Loc.T("report.qty"), Loc.T("report.amount"), Loc.T("report.share")));
        foreach (var it in J.Arr(_products, "products"))
            csv.AppendLine(string.Join(",", "\"" + J.S(it, "name").Replace("\"", "\"\"") + "\"", J.L(it, "qty"), J.L(it, "amount"), J.S(it, "share")));
        // Writing a UTF-8 byte-order mark lets spreadsheet software detect the encoding of
        // non-Latin product names.
        await File.WriteAllTextAsync(file.Path, csv.ToString(), new UTF8Encoding(true));
    }
}
