/*
 * Lists orders fetched from "/orders", filtered by a status tab, a channel, a day range and search
 * text, and reloads them every 30 seconds while the page is loaded. When the server is offline,
 * the list falls back to this device's cashier sales, which are shown read-only. Selecting a row
 * builds the detail panel in code from "/orders/{reference}". That panel offers accept,
 * next-status, call-number, courier, item-edit, reprint and cancel actions; most of them finish by
 * calling Load with keepSelection, which re-renders the order held in _selected. Navigation
 * targets stored in OnNavigatedTo are consumed once in the Loaded handler, after the first Load.
 */
using System.Net.Http;
using System.Text.Json.Nodes;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Sydavex.Views;

/// <summary>
/// الطلبات: قائمة مع تفاصيل الطلب: تصفية بالحالة والقناة والنطاق، تفاصيل
/// كاملة مع الخط الزمني، وإجراءات الحالة واستدعاء رقم الطلب.
/// </summary>
public sealed partial class OrdersPage : Page
{
    /// <summary>معامل التنقل: فتح طلب أون لاين برمزه.</summary>
    public sealed record OpenOnline(string Code);

    /// <summary>مسار حالات الطلب بالترتيب.</summary>
    private static readonly string[] Flow = ["paid", "preparing", "ready", "on_the_way", "delivered"];

    /// <summary>
    /// Sent as the "status" query argument; the initial "open" matches the tab that the constructor
    /// checks by default.
    /// </summary>
    private string _status = "open";
    /// <summary>
    /// Row object of the selected order; after a Load with keepSelection, its "id" is used to
    /// re-render the detail panel.
    /// </summary>
    private JsonObject? _selected;
    /// <summary>
    /// Pending navigation targets; the Loaded handler reads each one once and nulls it before
    /// acting.
    /// </summary>
    private int? _openId;
    private string? _openCode;
    /// <summary>
    /// Id of the order most recently rendered by ShowDetail(string), set only after a fetch returns
    /// a non-zero id.
    /// </summary>
    private int _shownId;
    /// <summary>
    /// Filter_Changed ignores events until Load has run once, so filter changes made before the
    /// first load do not start a request of their own.
    /// </summary>
    private bool _ready;
    /// <summary>
    /// Blocks CallNumber from starting a second request while one is in flight; cleared in its
    /// finally block.
    /// </summary>
    private bool _calling;
    /// <summary>
    /// Started on Loaded and stopped on Unloaded; each tick reloads while keeping the selected
    /// order's detail.
    /// </summary>
    private readonly DispatcherTimer _refresh = new() { Interval = TimeSpan.FromSeconds(30) };

    /// <summary>
    /// The filter controls are built here in code, and the first request is left to the Loaded
    /// handler.
    /// </summary>
    public OrdersPage()
    {
        // Named XAML controls only exist after this call, so it must come before the filter setup
        // below.
        InitializeComponent();

        // عمود التفاصيل يتناسب مع العرض بحدّي 360/560.
        SizeChanged += (_, e) => DetailColumn.Width =
            new GridLength(Math.Clamp(e.NewSize.Width * 0.36, 360, 560));

        // تبويبات الحالة.
        foreach (var s in new[] { "open", "done", "canceled", "all" })
        {
            // Tag carries the status key that the Click handler copies into _status; only the
            // "open" tab starts checked.
            var tab = new RadioButton
            {
                Content = Core.Loc.T("orders.filter." + s),
                Tag = s,
                GroupName = "status",
                IsChecked = s == _status,
                MinWidth = 90,
            };
            tab.Style = (Style)Application.Current.Resources["SegmentPill"];
            // Switching tabs reloads without keepSelection; the returned task is discarded.
            tab.Click += (_, _) => { _status = s; _ = Load(); };
            StatusTabs.Children.Add(tab);
        }

        // قناة الطلب.
        foreach (var c in new[] { "", "online", "pos", "phone", "kiosk" })
        {
            // The empty-string entry stands for any channel; its Tag "" is passed unchanged as the
            // "channel" argument.
            ChannelBox.Items.Add(new ComboBoxItem
            {
                Content = c == "" ? Core.Loc.T("orders.channel.any") : Core.Loc.T("channel." + c),
                Tag = c,
            });
        }
        // Starts on the "any channel" entry.
        ChannelBox.SelectedIndex = 0;

        // النطاق الزمني بالأيام.
        foreach (var (key, val) in new[] { ("orders.today", 1), ("orders.week", 7), ("orders.month", 30) })
        {
            // Tag is a day count; Load turns it into from = today + 1 − days, so 7 covers today
            // and the six days before it.
            RangeBox.Items.Add(new ComboBoxItem { Content = Core.Loc.T(key), Tag = val });
        }
        RangeBox.SelectedIndex = 0;    // "اليوم".

        // Async handler; a tick that fires during a slow load can start another Load alongside it.
        _refresh.Tick += async (_, _) => await Load(keepSelection: true);
        Loaded += async (_, _) =>
        {
            // The timer runs only while the page is loaded.
            _refresh.Start();
            // لوحة الاستدعاء في وضع المنادي فقط.
            CallPanel.Visibility = Core.OrderFlow.Pager ? Visibility.Visible : Visibility.Collapsed;
            // In pager mode the number box takes focus so a number can be typed straight away.
            if (Core.OrderFlow.Pager) CallBox.Focus(FocusState.Programmatic);
            // فتح طلب أون لاين برمزه: اختيار قناة "أون لاين" قبل الجلب.
            if (_openCode != null) SelectChannel("online");
            // The list has to be filled first, because OpenByCode looks for the order among the
            // loaded rows.
            await Load();
            // Shows the detail directly without selecting a list row.
            if (_openId is { } id) { _openId = null; await ShowDetail(id); }
            // Cleared before the await so that a later Loaded does not reopen the same order.
            if (_openCode is { } code) { _openCode = null; await OpenByCode(code); }
        };
        // Stops periodic reloads once the page leaves the visual tree.
        Unloaded += (_, _) => _refresh.Stop();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // int id = فتح التفاصيل مباشرة؛ OpenOnline = فتح طلب أون لاين برمزه.
        _openId = e.Parameter is int id && id > 0 ? id : null;
        // Both fields are reassigned on every navigation, so any other parameter type clears both
        // pending targets.
        _openCode = e.Parameter is OpenOnline o && !string.IsNullOrEmpty(o.Code) ? o.Code : null;
    }

    private void SelectChannel(string channel)
    {
        // Linear scan by Tag; if no item matches, the current channel selection is left unchanged.
        for (var i = 0; i < ChannelBox.Items.Count; i++)
            if (ChannelBox.Items[i] is ComboBoxItem { Tag: string t } && t == channel)
            { ChannelBox.SelectedIndex = i; return; }
    }

    private async Task OpenByCode(string code)
    {
        // Selecting a matching row raises List_SelectionChanged, which renders the detail and sets
        // _selected.
        foreach (var item in List.Items)
            if (item is ListViewItem { Tag: JsonObject r } && Core.J.S(r, "code") == code)
            { List.SelectedItem = item; List.ScrollIntoView(item); return; }
        // The order is not in the loaded page, so it is fetched by its code.
        await ShowDetail(code);
        if (_shownId > 0) _selected = new JsonObject { ["id"] = _shownId };
    }

    /// <summary>
    /// Reloads without keepSelection; the task is discarded.
    /// </summary>
    private void Filter_Changed(object sender, SelectionChangedEventArgs e) { if (_ready) _ = Load(); }
    /// <summary>
    /// Only the Enter key triggers a search.
    /// </summary>
    private void SearchBox_KeyUp(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e) { if (e.Key == Windows.System.VirtualKey.Enter) _ = Load(); }
    private async void Refresh_Click(object sender, RoutedEventArgs e) => await Load(keepSelection: true);

    /// <summary>إدخال رقم الطلب ثم Enter يستدعيه.</summary>
    private async void CallBox_KeyUp(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    { if (e.Key == Windows.System.VirtualKey.Enter) await CallNumber(CallBox.Text); }

    /// <summary>
    /// Clicking the button does the same as pressing Enter in the call box.
    /// </summary>
    private async void Call_Click(object sender, RoutedEventArgs e) => await CallNumber(CallBox.Text);

    /// <summary>
    /// وضع الاستدعاء: الرقم يُرسل للخادم ليطابق الطلب، ثم يُنطق من المكوّن
    /// المشترك (<see cref="Core.Announcer.Call"/>) وتُحدَّث القائمة.
    /// </summary>
    private async Task CallNumber(string number)
    {
        // The number is trimmed and passed through Core.Fmt.Latin before it is checked and sent.
        number = Core.Fmt.Latin(number.Trim());
        // An empty number, or a call already in progress, is ignored.
        if (number == "" || _calling) return;
        _calling = true;
        // Cleared before the request so the next number can be typed at once.
        CallBox.Text = "";
        try
        {
            var r = await Core.Api.Raw(HttpMethod.Post, "/orders/call",
                new JsonObject { ["number"] = number });
            // A reply without an "order" object becomes an empty object, so the ticket and title
            // are read from an empty order.
            var ord = r["order"] as JsonObject ?? [];
            var ticket = Core.J.IntOrNull(ord, "ticket_no");
            var title = Core.Invoice.Title(ord);
            // The "again" flag picks the message key for an order that has already been called.
            ShowCall(Core.Loc.T(Core.J.B(r, "again") ? "orders.called_again" : "orders.called", title),
                InfoBarSeverity.Success);
            // The call is announced using the ticket number and the order code.
            Core.Announcer.Call(ticket, Core.J.S(ord, "code"));
            // Reloads so the list and detail show the status that followed the call.
            await Load(keepSelection: true);
        }
        catch (Core.ApiException ex) { ShowCall(ex.Message, InfoBarSeverity.Error); }
        catch (Core.OfflineException ex) { ShowCall(ex.Message, InfoBarSeverity.Error); }
        finally
        {
            // The guard is released and focus returned even when the request fails.
            _calling = false;
            CallBox.Focus(FocusState.Programmatic);
        }
    }

    /// <summary>نتيجة استدعاء الرقم.</summary>
    private void ShowCall(string message, InfoBarSeverity severity)
    {
        CallResult.Message = message;
        CallResult.Severity = severity;
        CallResult.IsOpen = true;
    }

    private async Task Load(bool keepSelection = false)
    {
        // Setting this here is what lets Filter_Changed trigger loads from now on.
        _ready = true;
        Busy.IsActive = true;
        // Falls back to one day when the range box has no selection.
        var days = (RangeBox.SelectedItem as ComboBoxItem)?.Tag as int? ?? 1;
        // Example: with a 30-day range, "from" is today minus 29 days and "to" is today, both
        // formatted as yyyy-MM-dd.
        var args = new Dictionary<string, string?>
        {
            ["status"] = _status,
            ["channel"] = (ChannelBox.SelectedItem as ComboBoxItem)?.Tag as string,
            ["q"] = Core.Fmt.Latin(SearchBox.Text.Trim()),
            ["from"] = Core.AppClock.Today.AddDays(1 - days).ToString("yyyy-MM-dd"),
            ["to"] = Core.AppClock.Today.ToString("yyyy-MM-dd"),
            // حدّ الصفحة 100 طلب.
            ["per_page"] = "100"
        };
        try
        {
            // Query arguments come from the dictionary built above.
            var d = await Core.Api.Raw(HttpMethod.Get, "/orders", null, args);
            // A successful reply hides any offline notice left by an earlier failure.
            OfflineBar.IsOpen = false;
            // Fill clears and rebuilds the list, which drops the ListView selection; _selected is
            // untouched, so the detail can be re-rendered below.
            Fill(Core.J.Arr(d, "orders"));
            // The count and money sum come from the server reply, not from the rows shown.
            SummaryText.Text = Core.Loc.T("orders.count",
                Core.J.I(d, "total"), Core.Fmt.Money(Core.J.L(d, "sum"), symbol: true));
        }
        catch (Core.OfflineException)
        {
            // Offline: the notice is shown and the list is rebuilt from local sales for the same
            // number of days.
            OfflineBar.IsOpen = true;
            FillLocal(days);
        }
        catch (Core.ApiException ex) { Core.Log.Write("orders: " + ex.Message); }
        finally { Busy.IsActive = false; }
        // Runs even after a failed fetch, re-rendering the remembered order by its "id".
        if (keepSelection && _selected is { } o) await ShowDetail(Core.J.I(o, "id"));
    }

    private void Fill(List<JsonObject> orders)
    {
        // Each row keeps its JSON object in Tag; List_SelectionChanged and OpenByCode read it back
        // from there.
        List.Items.Clear();
        foreach (var o in orders)
            List.Items.Add(new ListViewItem
            {
                Content = RowView(o),
                Tag = o,
                Padding = new Thickness(12, 8, 12, 8)
            });
    }

    /// <summary>
    /// بلا اتصال: بيع الكاشير المحلي في النطاق، يُعرض قراءة فقط.
    /// </summary>
    private void FillLocal(int days)
    {
        // Same inclusive start day that Load sends as "from".
        var from = Core.AppClock.Today.AddDays(1 - days);
        var rows = new List<JsonObject>();
        // Each local sale is mapped to the keys RowView reads. "local_uuid" marks the row so
        // List_SelectionChanged renders it from the device, and "code" is empty when there is no
        // server code.
        foreach (var o in Core.PosStore.Since(from))
            rows.Add(new JsonObject
            {
                ["code"] = Core.PosStore.ServerCode(o) ?? "",
                ["invoice"] = Core.Invoice.Of(o),
                ["status"] = o.Status,
                ["channel"] = o.Channel,
                ["type"] = o.Type,
                ["customer"] = o.CustomerName ?? o.TableName,
                ["total"] = o.Total,
                ["created_at"] = o.CreatedAt,
                ["local_uuid"] = o.Uuid,
            });
        Fill(rows);
        // Cleared because there is no server total for local rows.
        SummaryText.Text = "";
    }

    /// <summary>بطاقة الصف: الرقم والزبون والقناة، ثم الحالة والمبلغ في آخر الصف.</summary>
    private static Grid RowView(JsonObject o)
    {
        string Str(string k) => Core.J.S(o, k);

        // Four columns: fixed 96 for the number, star for the customer block, auto for the status
        // chip and fixed 124 for the total.
        var grid = new Grid { ColumnSpacing = 14 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(96) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(124) });

        // رقم الطلب كما يصوغه Core.Invoice.
        var number = new TextBlock
        {
            Text = Core.Invoice.Title(o),
            FontWeight = FontWeights.SemiBold,
            FlowDirection = FlowDirection.LeftToRight,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis
        };
        grid.Children.Add(number);

        var mid = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        // Prefers the customer name, then the table name, then the channel label when both are
        // empty.
        var who = Str("customer") is { Length: > 0 } c ? c
            : Str("table_name") is { Length: > 0 } t ? t : Core.Loc.T("channel." + Str("channel"));
        mid.Children.Add(new TextBlock { Text = who, TextTrimming = TextTrimming.CharacterEllipsis });
        var when = Core.Fmt.ParseServer(Str("created_at"));
        // The time part is left empty when the parsed creation time equals DateTime.MinValue.
        mid.Children.Add(Dialogs.Caption(
            Core.Loc.T("channel." + Str("channel")) + "  ·  " +
            Core.Loc.T("pos.type." + Str("type")) + "  ·  " +
            (when == DateTime.MinValue ? "" : Core.Fmt.Time(when))));
        Grid.SetColumn(mid, 1);
        grid.Children.Add(mid);

        // A row whose "acked" flag is not true is drawn as not yet accepted.
        var chip = StatusChip(Str("status"), unacked: !Core.J.B(o, "acked"));
        Grid.SetColumn(chip, 2);
        grid.Children.Add(chip);

        var total = new TextBlock
        {
            Text = Core.Fmt.Money(Core.J.L(o, "total"), symbol: true),
            FontWeight = FontWeights.SemiBold,
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(total, 3);
        grid.Children.Add(total);
        return grid;
    }

    /// <summary>شارة الحالة بنغمتها المعنوية؛ طلب لم يُقبل بعد يظهر بنغمة التحذير.</summary>
    public static Border StatusChip(string status, bool unacked = false)
    {
        // Example: "paid" and not yet accepted gives "Warn"; "delivered" gives "Ok" whatever the
        // flag; "canceled" or "failed" gives "Bad". The unacked flag only matters for the other
        // statuses.
        var tone = status switch { "canceled" or "failed" => "Bad", "delivered" => "Ok", _ => unacked ? "Warn" : "Brand" };
        // Brush keys are formed from the tone, e.g. "Warn" uses WarnSoftBrush for the background
        // and WarnBrush for the text.
        return new Border
        {
            CornerRadius = new CornerRadius(11),
            Padding = new Thickness(10, 3, 10, 4),
            VerticalAlignment = VerticalAlignment.Center,
            Background = Res.Get(tone == "Brand" ? "BrandSoftBrush" : tone + "SoftBrush"),
            Child = new TextBlock
            {
                Text = Core.Loc.T("status." + status),
                FontSize = 12,
                FontWeight = FontWeights.SemiBold,
                Foreground = Res.Get(tone == "Brand" ? "BrandBrush" : tone + "Brush")
            }
        };
    }

    private async void List_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Ignores a null selection, such as the one left when Fill clears the list.
        if (List.SelectedItem is not ListViewItem { Tag: JsonObject o }) return;
        // Stored before branching so that keepSelection reloads can find this row again.
        _selected = o;
        // طلب محلي بلا قيد سحابي: يُعرض من الجهاز.
        if (Core.J.S(o["local_uuid"]) is { } uuid && Core.PosStore.Get(uuid) is { } local)
        { ShowLocal(local); return; }
        // Server rows are fetched fresh by id instead of being drawn from the row data.
        await ShowDetail(Core.J.I(o, "id"));
    }

    /// <summary>بيع محلي ما زال بلا قيد سحابي: تذكرته من الجهاز، قراءة فقط.</summary>
    private void ShowLocal(Core.PosOrder o)
    {
        // The local view replaces the panel and offers only reprint actions.
        Detail.Children.Clear();
        // Title is the invoice number, else the server code, else empty.
        Detail.Children.Add(new TextBlock
        {
            Text = Core.Invoice.Of(o) ?? Core.PosStore.ServerCode(o) ?? "",
            FlowDirection = FlowDirection.LeftToRight,
            Style = (Style)Application.Current.Resources["H1Text"]
        });
        Detail.Children.Add(StatusChip(o.Status));
        foreach (var line in o.Items)
            Detail.Children.Add(new TextBlock { Text = Core.Fmt.Number(line.Qty) + " × " + line.Name, TextWrapping = TextWrapping.Wrap });
        Detail.Children.Add(new TextBlock { Text = Core.Fmt.Money(o.Total, symbol: true), FontWeight = FontWeights.Bold, FontSize = 18 });
        Detail.Children.Add(Action(Core.Loc.T("pos.reprint"), primary: false, run: async () =>
            await Core.ReceiptPrinter.PrintOrder(Core.ReceiptData.From(o))));
        // The other-language button uses the sale's own English-receipt flag when it has one, else
        // the device setting.
        OtherLanguageReprint(Detail, o.EnglishReceipt ?? Core.LocalSettings.Current.ReceiptEnglish,
            (bool english) => Core.ReceiptData.From(o, english));
    }

    private Task ShowDetail(int id)
    {
        // Zero means no id is known, so no request is made.
        if (id == 0) return Task.CompletedTask;
        // Invariant culture keeps the id free of locale-specific digits or grouping in the URL.
        return ShowDetail(id.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    private async Task ShowDetail(string reference)
    {
        JsonObject res;
        // The reference can be an id or an order code and is escaped as a path segment; on failure
        // the error is logged and the panel keeps its previous content.
        try { res = await Core.Api.Raw(HttpMethod.Get, "/orders/" + Uri.EscapeDataString(reference)); }
        catch (Exception ex) when (ex is Core.ApiException or Core.OfflineException)
        { Core.Log.Write("order " + reference + ": " + ex.Message); return; }
        // A reply without an order, or with id 0, returns before the panel is cleared.
        var o = res["order"] as JsonObject ?? [];
        var id = Core.J.I(o, "id");
        if (id == 0) return;
        // Set before rendering so OpenByCode can read the resolved id afterwards.
        _shownId = id;

        Detail.Children.Clear();

        string Str(string k) => Core.J.S(o, k);
        long Amount(string k) => Core.J.L(o, k);

        // العنوان والحالة.
        var head = new Grid { ColumnSpacing = 10 };
        // The code stretches and the status chip takes only its own width.
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        head.Children.Add(new TextBlock
        {
            // رمز الطلب كما يعيده الخادم.
            Text = Str("code"),
            Style = (Style)Application.Current.Resources["H1Text"],
            FlowDirection = FlowDirection.LeftToRight,
            TextAlignment = Core.Loc.IsRtl ? TextAlignment.Right : TextAlignment.Left,
            TextTrimming = TextTrimming.CharacterEllipsis
        });
        var statusChip = StatusChip(Str("status"), unacked: !Core.J.B(o, "acked"));
        Grid.SetColumn(statusChip, 1);
        head.Children.Add(statusChip);
        Detail.Children.Add(head);

        Detail.Children.Add(Dialogs.Caption(
            Core.Loc.T("channel." + Str("channel")) + "  ·  " +
            Core.Loc.T("pos.type." + Str("type")) + "  ·  " +
            Core.Fmt.Date(Core.Fmt.ParseServer(Str("created_at")), withTime: true)));

        // الزبون والتوصيل والملاحظة.
        if (Str("customer") != "" || Str("phone") != "")
        {
            // The customer section appears only when there is a name or a phone number.
            Detail.Children.Add(Section(Core.Loc.T("orders.customer")));
            Detail.Children.Add(new TextBlock { Text = Str("customer") + (Str("phone") != "" ? "  ·  " + Core.Fmt.Digits(Str("phone")) : ""), TextWrapping = TextWrapping.Wrap });
        }
        if (Str("address") != "")
            Detail.Children.Add(new TextBlock
            {
                // العنوان مع المنطقة بين قوسين إن وُجدت.
                Text = Str("address") + (Str("zone") != "" ? " (" + Str("zone") + ")" : ""),
                TextWrapping = TextWrapping.Wrap,
                Foreground = Res.Get("Ink2Brush")
            });
        // The order note is drawn in the warning brush so it stands out.
        if (Str("note") != "")
            Detail.Children.Add(new TextBlock { Text = Str("note"), TextWrapping = TextWrapping.Wrap, Foreground = Res.Get("WarnBrush"), FontWeight = FontWeights.SemiBold });

        // الأصناف.
        Detail.Children.Add(Section(Core.Loc.T("orders.items")));
        // Line items are read from the top-level "items" of the reply, not from inside "order".
        foreach (var line in Core.J.Arr(res, "items"))
        {
            var row = new Grid();
            var left = new StackPanel();
            // A line with no "qty" is shown as quantity 1.
            left.Children.Add(new TextBlock { Text = Core.Fmt.Number(Core.J.I(line, "qty", 1)) + " × " + Core.J.S(line, "name"), FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
            var opts = Core.J.S(line, "options");
            if (opts is { Length: > 0 }) left.Children.Add(Dialogs.Caption(opts));
            if (Core.J.S(line, "note") is { Length: > 0 } note)
                left.Children.Add(new TextBlock { Text = note, FontSize = 12, Foreground = Res.Get("WarnBrush") });
            row.Children.Add(left);
            // Line totals are shown without the currency symbol; only the grand total carries it.
            row.Children.Add(new TextBlock { Text = Core.Fmt.Money(Core.J.L(line, "line_total"), symbol: false), HorizontalAlignment = HorizontalAlignment.Right });
            Detail.Children.Add(row);
        }

        // الحسابات.
        var totals = new StackPanel { Spacing = 2, Margin = new Thickness(0, 4, 0, 0) };
        // Rows with a value of zero or less are skipped. The discount is shown with a minus sign,
        // so a discount of 500 reads "−" followed by the formatted 500.
        void AddTotal(string key, long v, bool neg = false)
        {
            if (v <= 0) return;
            var r = new Grid();
            r.Children.Add(Dialogs.Caption(Core.Loc.T(key)));
            r.Children.Add(new TextBlock { Text = (neg ? "−" : "") + Core.Fmt.Money(v), HorizontalAlignment = HorizontalAlignment.Right, Foreground = Res.Get("Ink2Brush") });
            totals.Children.Add(r);
        }
        // Order of these calls sets the display order; the total row below is always added.
        AddTotal("pos.subtotal", Amount("subtotal"));
        AddTotal("pos.discount", Amount("discount"), neg: true);
        AddTotal("pos.service", Amount("service"));
        AddTotal("pos.packaging", Amount("packaging"));
        AddTotal("pos.tax", Amount("tax"));
        AddTotal("pos.delivery", Amount("delivery"));
        var tot = new Grid();
        tot.Children.Add(new TextBlock { Text = Core.Loc.T("pos.total"), FontWeight = FontWeights.Bold });
        tot.Children.Add(new TextBlock { Text = Core.Fmt.Money(Amount("total"), symbol: true), FontWeight = FontWeights.Bold, FontSize = 18, HorizontalAlignment = HorizontalAlignment.Right });
        totals.Children.Add(tot);
        Detail.Children.Add(totals);

        // الدفع.
        var payments = Core.J.Arr(res, "payments");
        // The section also appears with no payment rows when the order is marked paid; it then
        // shows the order's payment method with a paid label.
        if (payments.Count > 0 || Str("payment_status") == "paid")
        {
            Detail.Children.Add(Section(Core.Loc.T("orders.payments")));
            foreach (var p in payments)
                Detail.Children.Add(Dialogs.Caption(Core.Loc.T("pay." + Core.J.S(p, "method")) + "  ·  " + Core.Fmt.Money(Core.J.L(p, "amount"), symbol: true) +
                    (Core.J.S(p, "ref") is { Length: > 0 } refr ? "  ·  " + refr : "")));
            if (payments.Count == 0)
                Detail.Children.Add(Dialogs.Caption(Core.Loc.T("pay." + Str("payment_method")) + "  ·  " + Core.Loc.T("receipt.paid")));
        }

        // الإجراءات الفورية. قبول الطلب أولاً إن لم يُقبل بعد.
        var actions = new StackPanel { Spacing = 8, Margin = new Thickness(0, 6, 0, 0) };
        var status = Str("status");
        // When the accept button is added, it is the first action. Its presence makes the Count
        // check below skip the next-status button, so an order must be accepted before it can be
        // advanced.
        if (!Core.J.B(o, "acked") && status is "paid" or "confirmed")
            actions.Children.Add(Action(Core.Loc.T("orders.ack"), primary: true, run: async () =>
            {
                // القبول يزيل الطلب من المعلّقة ويحدّث التنبيه.
                if (!await OrderAlert.Accept(Str("code")))
                {
                    // On failure only a message is shown; nothing is reloaded.
                    await Dialogs.Confirm(XamlRoot, Core.Loc.T("common.error"), Core.Loc.T("orders.ack_failed"), Core.Loc.T("common.ok"));
                    return;
                }
                // Removes the order from the last heartbeat's pending list by code, refreshes the
                // shell alert, triggers a sync and then reloads.
                Core.SyncService.LastHeartbeat?.Pending.RemoveAll(p => p.Code == Str("code"));
                ShellPage.Current?.RefreshAlert();
                Core.SyncService.Kick();
                await Load(keepSelection: true);
            }));

        var delivery = Str("type") == "delivery";
        // A courier can be chosen only for delivery orders that are neither delivered nor
        // canceled.
        var canAssignCourier = delivery && status is not ("delivered" or "canceled");

        // الحالة التالية في المسار؛ "confirmed" يُعامل كمدفوع. في وضع المنادي
        // يتم الانتقال إلى "ready" باستدعاء رقم الطلب.
        var flowIndex = Array.IndexOf(Flow, status == "confirmed" ? "paid" : status);
        // Statuses outside Flow give −1, and "delivered" is last, so neither gets a next button.
        // Example: "confirmed" maps to index 0, so the next status is "preparing".
        if (flowIndex >= 0 && flowIndex < Flow.Length - 1 && actions.Children.Count == 0)
        {
            var nextStatus = Flow[flowIndex + 1];
            // Orders that are not deliveries skip "on_the_way": "ready" advances straight to
            // "delivered".
            if (nextStatus == "on_the_way" && Str("type") != "delivery") nextStatus = "delivered";
            // In pager mode, moving to "ready" is done by calling the order code through
            // CallNumber instead of posting a status change.
            var pager = nextStatus == "ready" && Core.OrderFlow.Pager;
            var act = Action(Core.Loc.T("orders.next", Core.Loc.T("status." + nextStatus)), primary: actions.Children.Count == 0, run: () =>
                pager
                    ? CallNumber(Str("code"))
                    : ChangeStatus(id, nextStatus));
            actions.Children.Add(act);
        }

        // إعادة نداء الطلب الجاهز في وضع المنادي.
        if (status == "ready" && Core.OrderFlow.Pager)
            actions.Children.Add(Action(Core.Loc.T("orders.call_again"), primary: false, run: () => CallNumber(Str("code"))));

        // اختيار المندوب لطلب توصيل لم يُغلق.
        if (canAssignCourier && Core.Catalog.Current.Couriers.Count > 0)
        {
                // Entry 0 is "no courier" with Tag 0; the catalog couriers follow in order.
                var courier = new ComboBox { Header = Core.Loc.T("orders.courier"), HorizontalAlignment = HorizontalAlignment.Stretch };
            courier.CornerRadius = new CornerRadius(12);
            courier.Items.Add(new ComboBoxItem { Content = Core.Loc.T("orders.no_courier"), Tag = 0 });
            foreach (var c in Core.Catalog.Current.Couriers)
                courier.Items.Add(new ComboBoxItem { Content = c.Name, Tag = c.Id });
            var current = Core.J.I(o, "courier_id");
            // FindIndex returns −1 when there is no match, which maps to entry 0; a courier at
            // catalog position 2 maps to entry 3 because of the leading "none" entry.
            courier.SelectedIndex = Math.Max(0, Core.Catalog.Current.Couriers.FindIndex(c => c.Id == current) + 1);
            // Attached after the initial SelectedIndex so that pre-selection does not post. A
            // failed post is only logged, and the box keeps the new choice.
            courier.SelectionChanged += async (_, _) =>
            {
                var val = (courier.SelectedItem as ComboBoxItem)?.Tag is int t ? t : 0;
                try
                {
                    await Core.Api.Raw(HttpMethod.Post, $"/orders/{id}/courier",
                        new JsonObject { ["courier_id"] = val });
                }
                catch (Exception ex) when (ex is Core.ApiException or Core.OfflineException) { Core.Log.Write("courier: " + ex.Message); }
            };
            actions.Children.Add(courier);
        }

        // تعديل الأصناف لطلبات الأون لاين والوكيل النشطة فقط.
        if (Str("channel") is "online" or "agent"
            && status is "paid" or "confirmed" or "preparing")
            actions.Children.Add(Action(Core.Loc.T("orders.edit_items"), primary: false, run: async () =>
                await EditItems(id, Core.J.Arr(res, "items"))));

        // Reprints from the full server reply.
        actions.Children.Add(Action(Core.Loc.T("pos.reprint"), primary: false, run: async () =>
            await Core.ReceiptPrinter.PrintOrder(Core.ReceiptData.From(res))));
        OtherLanguageReprint(actions, Core.LocalSettings.Current.ReceiptEnglish,
            (bool english) => Core.ReceiptData.From(res, english));

        // Cancel is offered only while the order is not in a final status.
        if (status is not ("delivered" or "canceled" or "failed"))
            actions.Children.Add(Action(Core.Loc.T("orders.cancel"), primary: false, danger: true, run: async () =>
            {
                if (!await Dialogs.Confirm(XamlRoot, Core.Loc.T("orders.cancel"), Core.Loc.T("pos.confirm_cancel")))
                    return;
                // A null reply from the prompt is sent as an empty note.
                var reason = await Dialogs.Prompt(XamlRoot, Core.Loc.T("pos.cancel_reason")) ?? "";
                await ChangeStatus(id, "canceled", reason);
            }));

        // Actions are placed after the totals and payments and before the timeline.
        Detail.Children.Add(actions);

        // الخط الزمني.
        Detail.Children.Add(Section(Core.Loc.T("orders.timeline")));
        // Each timeline entry shows its time, the target status label and an optional note.
        foreach (var e in Core.J.Arr(res, "timeline"))
            Detail.Children.Add(Dialogs.Caption(
                Core.Fmt.Time(Core.Fmt.ParseServer(Core.J.S(e, "at"))) + "  ·  " +
                Core.Loc.T("status." + Core.J.S(e, "to")) +
                (Core.J.S(e, "note") is { Length: > 0 } n ? "  ·  " + n : "")));
    }

    /// <summary>
    /// تعديل كميات الأصناف: كل كمية بين صفر وقيمتها الحالية، ويُرسل المتغيّر فقط.
    /// </summary>
    private async Task EditItems(int id, List<JsonObject> items)
    {
        var panel = new StackPanel { Spacing = 10, MinWidth = 340 };
        panel.Children.Add(Dialogs.Caption(Core.Loc.T("orders.edit_items_hint")));
        // The original quantity is kept with each box so that only changed lines are sent.
        var boxes = new List<(int Id, int Original, NumberBox Box)>();
        foreach (var item in items)
        {
            var qty = Core.J.I(item, "qty", 1);
            // Maximum equals the current quantity, so a line can only be reduced, down to zero.
            var box = new NumberBox
            {
                Header = Core.J.S(item, "name") + ((Core.J.S(item, "options") is { Length: > 0 } o) ? " (" + o + ")" : ""),
                Value = qty,
                Minimum = 0,
                Maximum = qty,
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline
            };
            boxes.Add((Core.J.I(item, "id"), qty, box));
            panel.Children.Add(box);
        }
        // The error bar sits inside the dialog so a failed save can be shown without closing it.
        var error = Dialogs.ErrorBar();
        panel.Children.Add(error);

        var dialog = Dialogs.Make(XamlRoot, Core.Loc.T("orders.edit_items"),
            new ScrollViewer { Content = panel, MaxHeight = 480 }, Core.Loc.T("common.save"));
        dialog.PrimaryButtonClick += async (_, e) =>
        {
            var patch = new JsonArray();
            foreach (var (itemId, original, box) in boxes)
            {
                // A cleared box (NaN) counts as unchanged; other values are rounded, so 2.6
                // becomes 3.
                var qty = double.IsNaN(box.Value) ? original : (int)Math.Round(box.Value);
                if (qty == original) continue;
                patch.Add(new JsonObject { ["id"] = itemId, ["qty"] = qty });
            }
            // لا حفظ بلا تغيير.
            if (patch.Count == 0) return;
            // With no changes the handler has already returned, so the dialog closes as Primary
            // and the page reloads. Otherwise the deferral holds the dialog open until the request
            // finishes.
            var deferral = e.GetDeferral();
            try
            {
                var r = await Core.Api.Raw(HttpMethod.Post, $"/orders/{id}/items",
                    new JsonObject { ["items"] = patch });
                // The server's reply message is shown in the page's call result bar.
                CallResult.Message = Core.J.S(r, "message");
                CallResult.Severity = InfoBarSeverity.Success;
                CallResult.IsOpen = true;
            }
            catch (Exception ex) when (ex is Core.ApiException or Core.OfflineException)
            {
                error.Message = ex.Message;
                error.IsOpen = true;
                // Cancel keeps the dialog open with the error showing, and no reload happens.
                e.Cancel = true;
            }
            finally { deferral.Complete(); }
        };
        // Reloads only when the dialog closed through a successful or empty save.
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            await Load(keepSelection: true);
    }

    private async Task ChangeStatus(int id, string status, string note = "")
    {
        try
        {
            // The list is reloaded only after the server accepts the change; errors are shown in a
            // dialog.
            await Core.Api.Raw(HttpMethod.Post, $"/orders/{id}/status",
                new JsonObject { ["status"] = status, ["note"] = note });
            await Load(keepSelection: true);
        }
        catch (Core.ApiException ex) { await Dialogs.Confirm(XamlRoot, Core.Loc.T("common.error"), ex.Message, Core.Loc.T("common.ok")); }
        catch (Core.OfflineException ex) { await Dialogs.Confirm(XamlRoot, Core.Loc.T("common.error"), ex.Message, Core.Loc.T("common.ok")); }
    }

    /// <summary>زر إعادة طباعة الإيصال باللغة الأخرى.</summary>
    private static void OtherLanguageReprint(Panel to, bool englishNow,
        Func<bool, Core.ReceiptData> make)
    {
        // Nothing is added unless the catalog enables English receipts.
        if (!Core.Catalog.EnglishReceipts) return;
        // The button prints in the opposite language: English when the current receipt is not
        // English, otherwise the current UI language.
        var english = !englishNow;
        var label = english
            ? Core.Loc.T("pos.receipt_english")
            : Core.Loc.T("orders.receipt_in", Core.Loc.LanguageName(Core.Loc.Lang));
        to.Children.Add(Action(label, primary: false, run: async () =>
            await Core.ReceiptPrinter.PrintOrder(make(english))));
    }

    /// <summary>عنوان قسم داخل التفاصيل من النمط المشترك.</summary>
    private static TextBlock Section(string text) => new()
    {
        Text = text,
        Style = (Style)Application.Current.Resources["H2Text"],
        FontSize = 14,
        Margin = new Thickness(0, 6, 0, 0)
    };

    /// <summary>زر فعل كامل العرض؛ يعطّل نفسه أثناء التشغيل لمنع النقر المزدوج.</summary>
    private static Button Action(string text, bool primary, Func<Task> run, bool danger = false)
    {
        // Full-width pill button, using the primary or ghost style, at least 44 high.
        var b = new Button { Content = text, Style = (Style)Application.Current.Resources[primary ? "PrimaryPill" : "GhostPill"], HorizontalAlignment = HorizontalAlignment.Stretch, MinHeight = 44 };
        if (danger) b.Foreground = Res.Get("BadBrush");
        b.Click += async (_, _) =>
        {
            // Disabled during the run to block double clicks and re-enabled in the finally block
            // even when the action throws.
            b.IsEnabled = false;
            try { await run(); } finally { b.IsEnabled = true; }
        };
        return b;
    }
}
