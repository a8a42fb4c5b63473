/*
 * Builds the whole settings screen in code: a fixed title and a tab strip above a scrolling body
 * that Render empties and refills each time the section changes. The server-backed sections are
 * Field tables from Sections, drawn by Forms.Build against _values (fetched once from /settings on
 * load) and saved one field at a time through Forms.Save. The hours tab loads and posts its own
 * /hours and /holidays data on each render. The device tab edits LocalSettings.Current and saves
 * on every change. Handlers that device cards attach to static events are collected in
 * _deviceUnhook and detached before the next device render and on unload.
 */
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Sydavex.Core;
using Sydavex.Core.Payments;
using Sydavex.Core.Telephony;
using Sydavex.Views.Controls;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.UI;

namespace Sydavex.Views;

/// <summary>Store settings + hours + holidays + local device settings.</summary>
public sealed partial class SettingsPage : Page
{
    /// <summary>
    /// Returns (stored value, label) pairs for the applies-to choice fields; the stored value is a
    /// comma-joined list of order modes, and the empty string is the "none" option. Being a method,
    /// it calls Loc.T again on every call, so the labels follow the current language.
    /// </summary>
    static (string, string)[] Applies() =>
    [
        ("dine_in", Loc.T("pos.mode.dine_in")),
        ("dine_in,pickup", Loc.T("pos.mode.dine_in") + " + " + Loc.T("pos.mode.pickup")),
        ("pickup,delivery", Loc.T("pos.mode.pickup") + " + " + Loc.T("pos.mode.delivery")),
        ("dine_in,pickup,delivery", Loc.T("set.applies_all")),
        ("", Loc.T("set.applies_none")),
    ];


    /// <summary>
    /// Rebuilt on every call. Its keys must match _section for every tab except "hours" and
    /// "device", because Render indexes it directly and an unknown key would throw
    /// KeyNotFoundException. When Loc.Lang is "en", the store section has one field fewer, because
    /// site_name_en is spread in as an empty array.
    /// </summary>
    Dictionary<string, Field[]> Sections() => new()
    {
        ["store"] =
        [
            new("site_name", "set.site_name", Required: true),
            // The receipt/KDS name in English, asked only when the UI is not English.
            .. Loc.Lang == "en" ? Array.Empty<Field>()
               : [new Field("site_name_en", "set.site_name_en", FieldKind.Latin, Required: true, HintKey: "set.site_name_en_hint")],
            new("phone", "set.phone", FieldKind.Phone),
            new("phone2", "set.phone2", FieldKind.Phone),
            new("province", "set.province"),
            new("city", "set.city"),
            new("address", "set.address", FieldKind.Multiline),
            new("address_en", "set.address_en", FieldKind.Latin, Wide: true),
            new("currency_code", "set.currency_code", FieldKind.Choice,
                [.. Currency.All.Select(c => (c.Code, c.Code + " · " + Currency.Name(c)))],
                HintKey: "set.currency_code_hint"),
            new("currency_label", "set.currency", HintKey: "set.currency_hint"),
        ],
        ["ordering"] =
        [
            new("packaging_fee", "set.packaging_fee", FieldKind.Money),
            new("packaging_mode", "set.packaging_mode", FieldKind.Choice,
                Forms.Choices("set.packaging_mode.", "order", "item")),
            new("tax_percent", "set.tax", FieldKind.Number),
            new("service_percent", "set.service", FieldKind.Number),
            new("base_prep_minutes", "set.prep", FieldKind.Number),
            new("default_delivery_minutes", "set.delivery_minutes", FieldKind.Number),
            new("admin_alert_phone", "set.alert_phone", FieldKind.Phone, HintKey: "set.alert_phone_hint"),
        ],
        ["pos"] =
        [
            new("service_applies_to", "set.service_on", FieldKind.Choice, Applies()),
            new("packaging_applies_to", "set.packaging_on", FieldKind.Choice, Applies()),
            new("receipt_footer", "set.receipt_footer", Wide: true),
            new("receipt_footer_en", "set.receipt_footer_en", FieldKind.Latin, Wide: true),
            new("kiosk_welcome", "set.kiosk_welcome", Wide: true),
            new("kiosk_allow_dine_in", "set.kiosk_dine_in", FieldKind.Bool),
            new("kiosk_allow_pickup", "set.kiosk_pickup", FieldKind.Bool),
            new("kiosk_idle_seconds", "set.kiosk_idle", FieldKind.Number),
            // Where payment happens, the ready-order pager and the stock
            // limits: server settings, hence none in the device panel below.
            new("payment_timing", "set.payment_timing", FieldKind.Choice,
                Forms.Choices("set.payment_timing.", "postpay", "prepay"), HintKey: "set.payment_timing_hint"),
            new("pager_enabled", "set.pager", FieldKind.Bool, HintKey: "set.pager_hint"),
            new("pager_close_minutes", "set.pager_close", FieldKind.Number),
            new("stock_reset", "set.stock_reset", FieldKind.Choice,
                Forms.Choices("set.stock_reset.", "plan", "keep"), HintKey: "set.stock_reset_hint"),
            new("stock_warn", "set.stock_warn", FieldKind.Number, HintKey: "set.stock_warn_hint"),
        ],
        ["courier"] =
        [
            new("courier_radius_m", "set.courier_radius", FieldKind.Number, HintKey: "set.courier_radius_hint"),
            new("courier_min_fee", "set.courier_min_fee", FieldKind.Money, HintKey: "set.courier_min_fee_hint"),
        ],
        ["security"] =
        [
            new("device_approval_required", "set.device_approval", FieldKind.Bool, HintKey: "set.device_approval_hint"),
            new("license_offline_days", "set.license_days", FieldKind.Number, HintKey: "set.license_days_hint"),
            new("require_operator_online", "set.require_online", FieldKind.Bool, HintKey: "set.require_online_hint"),
            new("heartbeat_grace_seconds", "set.grace", FieldKind.Number),
            new("ack_nag_seconds", "set.nag", FieldKind.Number),
        ],
    };

    // "tab:<name>" opens that section; "kiosk" opens the device section
    // with a button back into kiosk mode.
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // "tab:" is four characters, so Substring(4) is the section name. For example, "tab:hours"
        // takes effect only if the hours tab was built, which needs the permission; otherwise the
        // parameter is ignored. _section is assigned directly because setting IsChecked in code
        // does not raise the tab's Click handler, and nothing is drawn until the next Render.
        if (e.Parameter is string p && p.StartsWith("tab:", StringComparison.Ordinal) && _tabs.TryGetValue(p.Substring(4), out var tab))
        {
            _section = p.Substring(4);
            tab.IsChecked = true;
        }
        // "kiosk" forces the device section without consulting _tabs. The resume button goes
        // straight into _root with no row set, so it sits in row 0 beside the title,
        // right-aligned. It is not in _body, so Render never clears it.
        if (e.Parameter as string == "kiosk" && _root != null)
        {
            _section = "device";
            var resume = new Button { Content = Loc.T("kiosk.resume"), Style = (Style)Application.Current.Resources["PrimaryPill"], HorizontalAlignment = HorizontalAlignment.Right };
            resume.Click += (_, _) => App.Main?.EnterKiosk();
            _root.Children.Add(resume);
        }
    }

    /// <summary>
    /// Assigned in the constructor and set as the page Content, replacing whatever
    /// InitializeComponent loaded.
    /// </summary>
    Grid _root;            // sticky header + body, assembled in the constructor
    /// <summary>
    /// Every Render clears it and puts _bar back as the first child, so messages always appear
    /// above the current section.
    /// </summary>
    readonly StackPanel _body = new() { Spacing = 16, MaxWidth = 980 };
    /// <summary>
    /// A single InfoBar shared by every section; each Info call overwrites the previous message and
    /// severity.
    /// </summary>
    readonly InfoBar _bar = new() { IsClosable = true };
    /// <summary>
    /// The server values under "values" from /settings, with SettingDefaults applied. Every
    /// Forms.Build call and the shop location row read this same object. It stays empty when the
    /// fetch fails or the operator lacks "settings".
    /// </summary>
    JsonObject _values = [];
    /// <summary>
    /// Key of the section being shown: one of the Sections keys, "hours" or "device". It defaults
    /// to "store", and the constructor moves it to "device" for operators without "settings".
    /// </summary>
    string _section = "store";
    /// <summary>
    /// Holds only the tabs that passed the permission checks, so OnNavigatedTo can refuse a "tab:"
    /// target the operator cannot see.
    /// </summary>
    readonly Dictionary<string, RadioButton> _tabs = [];
    /// <summary>
    /// Built up with += by Terminals and CallerIdSection, one unsubscription each; invoking it
    /// detaches all of them at once.
    /// </summary>
    Action? _deviceUnhook;   // removes the device section's handlers on static events

    public SettingsPage()
    {
        // The content this loads is replaced by _root at the end of the constructor, so the page
        // layout comes entirely from the code below.
        InitializeComponent();

        // Title + tabs stay fixed; only the forms scroll, so the section
        // tabs never fall off the window.
        _root = new Grid { Padding = new(28, 14, 28, 22), RowSpacing = 14 };
        // Three rows: title, tab strip, and a star row for the body. The star row takes the
        // remaining height, so only it scrolls and the header stays put.
        _root.RowDefinitions.Add(new() { Height = GridLength.Auto });
        _root.RowDefinitions.Add(new() { Height = GridLength.Auto });
        _root.RowDefinitions.Add(new() { Height = new(1, GridUnitType.Star) });
        _root.Children.Add(new TextBlock { Text = Loc.T("nav.settings"), Style = (Style)Application.Current.Resources["H1Text"] });
        // A glass pill holding hairline segments: the whole tab strip floats
        // as one capsule, not loose squares.
        var tabs = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 3 };
        // Sections each need their permission; an operator without
        // settings sees the device tab, and hours if allowed.
        foreach (var name in new[] { "store", "ordering", "pos", "courier", "security", "hours", "device" })
        {
            // Every tab except "device" and "hours" needs "settings", and "hours" also needs
            // "hours"; "device" is always shown. For example, an operator holding only "hours"
            // gets the hours and device tabs.
            if (name is not ("device" or "hours") && !Session.Can("settings")) continue;
            if (name == "hours" && !Session.Can("hours")) continue;
            // At this point _section is still "store", so the store tab, when shown, starts
            // checked.
            var tab = new RadioButton
                { Content = Loc.T("set.tab." + name), GroupName = "tab", MinWidth = 90, Style = (Style)Application.Current.Resources["SegmentPill"],
                  IsChecked = name == _section };
            // Each foreach iteration has its own name variable, so each tab's handler captures its
            // own section. A click discards the current body, including any unsaved edits, and
            // draws the new section.
            tab.Click += async (_, _) => { _section = name; await Render(); };
            tabs.Children.Add(tab);
            _tabs[name] = tab;
        }
        // Without "settings" the default store tab was never built, so the body starts on the
        // device section instead.
        if (!Session.Can("settings")) _section = "device";
        var pill = new Border
        {
            Child = tabs, CornerRadius = new(15), Padding = new(3),
            Background = Res.Get("ShellBrush"), BorderBrush = Res.Get("HairlineBrush"),
            BorderThickness = new(1), HorizontalAlignment = HorizontalAlignment.Left,
        };
        // Scrolls sideways only, with its bar hidden, so on a narrow window the tab capsule can be
        // swiped instead of being clipped.
        var pillScroll = new ScrollViewer
        {
            Content = pill, HorizontalScrollMode = ScrollMode.Enabled,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden,
            VerticalScrollMode = ScrollMode.Disabled,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
        };
        // Row 1 holds the tab strip, under the title in row 0.
        Grid.SetRow(pillScroll, 1);
        _root.Children.Add(pillScroll);
        // The body goes in row 2, the star row, so it alone takes the remaining height.
        var scroll = Controls.Adaptive.PageScroll(_body);
        Grid.SetRow(scroll, 2);
        _root.Children.Add(scroll);
        Content = _root;
        // Runs the collected unsubscriptions and then clears the delegate, so static events no
        // longer reach this page once it is gone.
        Unloaded += (_, _) => { _deviceUnhook?.Invoke(); _deviceUnhook = null; };
        // Data is loaded before the first Render, so the server sections draw from filled values;
        // the device and hours tabs do not depend on _values.
        Loaded += async (_, _) =>
        {
            // Settings are fetched only with the permission; otherwise _values stays empty and the
            // page shows the device section.
            if (Session.Can("settings"))
            {
                try
                {
                    var response = await Api.Raw(HttpMethod.Get, "/settings");
                    // A response without a "values" object yields an empty object rather than
                    // null, so Forms.Build always receives a JsonObject.
                    _values = response["values"] as JsonObject ?? [];
                    SettingDefaults.Apply(_values);
                }
                catch (Exception e) when (e is ApiException or OfflineException)
                {
                    // On an API or offline failure the message shows as a warning and Render still
                    // runs, with _values as it was. Other exception types are not caught here.
                    Info(e.Message, InfoBarSeverity.Warning);
                }
            }
            await Render();
        };
    }

    /// <summary>
    /// Success is the default severity; error and warning callers pass their own.
    /// </summary>
    void Info(string message, InfoBarSeverity severity = InfoBarSeverity.Success)
    {
        _bar.Message = message;
        _bar.Severity = severity;
        _bar.IsOpen = true;
    }

    async Task Render()
    {
        // _bar is put back after the clear because it was among the cleared children.
        _body.Children.Clear();
        _body.Children.Add(_bar);
        // The device and hours tabs have their own renderers and return early; only the Sections
        // keys reach the field table below.
        if (_section == "device") { RenderDevice(); return; }
        if (_section == "hours") { await RenderHours(); return; }
        var fields = Sections()[_section];
        var getters = new List<(Field, Func<JsonNode?>)>();
        var cells = new List<(FrameworkElement, bool)>();
        foreach (var f in fields)
        {
            // Forms.Build returns the control and a getter that reads the control's current value
            // as a JsonNode. The getters are kept in field order and are read only when Save is
            // clicked.
            var (element, get) = Forms.Build(f, _values);
            // The flag travels with each cell to Adaptive.Columns. It is true for Wide and
            // Multiline fields, and also for the courier caption inserted below.
            cells.Add((element, f.Wide || f.Kind == FieldKind.Multiline));
            getters.Add((f, get));
        }
        // The section's fields adapt to the window width: two columns once
        // they fit, one column below.
        if (_section == "courier")
            cells.Insert(0, (Dialogs.Caption(Loc.T("set.courier_pricing_hint")), true));
        // The courier caption was inserted at index 0, so it comes before the fields in the grid.
        var grid = Controls.Adaptive.Columns(cells);
        // Looks up a field's getter by key. If the key is not in this section, FirstOrDefault
        // returns a default tuple whose getter is null, and the result is "". For example, in
        // "ordering", Edited("province") returns "".
        string Edited(string key) => J.S(getters.FirstOrDefault(g => g.Item1.Key == key).Item2?.Invoke()) ?? "";
        // The section form carries its own save button.
        var save = new Button { Content = Loc.T("common.save"), Style = (Style)Application.Current.Resources["PrimaryPill"], HorizontalAlignment = HorizontalAlignment.Left, Margin = new(0, 8, 0, 0) };
        // The click reads every control at that moment, so edits made since the render are what
        // gets saved.
        save.Click += async (_, _) =>
        {
            // Address fields fill the shared Latin address; the site name fills the receipt/KDS
            // English name.
            string factsLatin = string.Join("، ",
                new[] { Edited("province"), Edited("city"), Edited("address") }.Where(x => x.Trim() != ""));
            // The address parts, with blanks dropped, are joined with the Arabic comma: province
            // "A", city "", address "B" gives "A، B". This runs on every section's save, before
            // any field is saved; outside "store" both values come out empty because Edited finds
            // no such fields.
            await LocalizationFacts.Apply("store", [
                ("site_name_en", Edited("site_name")), ("address_en", factsLatin),
            ]);
            // Fields are saved one at a time in declaration order. If Forms.Save returns false,
            // its message is shown as an error and the loop stops: fields before it have already
            // been passed to Forms.Save, later ones are not sent, and AfterSave and the success
            // message are skipped.
            foreach (var (field, get) in getters)
            {
                var node = get();
                // A null node stays null, and a JsonValue gives its underlying value. Anything
                // else is serialized and stripped of outer quotes, so a node that serializes as
                // "\"abc\"" becomes abc.
                var value = node is null ? null : (node is JsonValue jv && jv.TryGetValue<object>(out var o) ? o : node.ToJsonString().Trim('"'));
                if (!await Forms.Save(_section, field, value, m => Info(m, InfoBarSeverity.Error))) return;
            }
            // Reached only when every field saved.
            await LocalizationFacts.AfterSave();
            Info(Loc.T("form.saved"), InfoBarSeverity.Success);
        };
        var panel = new StackPanel { Spacing = 10 };
        // The field grid comes first; in "store" the location row follows it, then the save button
        // last.
        panel.Children.Add(grid);
        // One card, never two: the shop location row sits in this form's card;
        // its map dialog saves the location itself.
        if (_section == "store")
            panel.Children.Add(ShopLocationDialog.Row(_values, () =>
                string.Join("، ", new[] { Edited("province"), Edited("city"), Edited("address") }
                    .Where(x => x.Trim() != "")), Info));
        panel.Children.Add(save);
        // The grid, the optional location row and the save button all sit in one GlassCard.
        _body.Children.Add(new GlassCard { Content = panel, Padding = new(26) });
    }

    /// <summary>
    /// Fetches /hours on every render, so after adding or deleting a holiday the call to Render
    /// redraws both cards from the server.
    /// </summary>
    async Task RenderHours()
    {
        JsonObject data;
        // On failure the warning is shown and the method returns, leaving only _bar in the body.
        try { data = await Api.Raw(HttpMethod.Get, "/hours"); }
        catch (Exception e) when (e is ApiException or OfflineException) { Info(e.Message, InfoBarSeverity.Warning); return; }
        // Both cards below are built from this one response: "schedule" for the shift editor and
        // "holidays" for the list.
        var schedule = data["schedule"];
        var grid = new StackPanel { Spacing = 10 };
        // Pairs each day index with its shift stack; the save handler walks this list instead of
        // searching the visual tree.
        var editors = new List<(int, StackPanel)>();
        // A day holds several shifts (02:00–10:00 and 16:00–23:00), read
        // as a list per day and saved as a list per day index.
        string[] keys = ["sat", "sun", "mon", "tue", "wed", "thu", "fri"];
        // Index 0 is "sat" and index 6 is "fri", following the keys array above, for both reading
        // and saving.
        for (var i = 0; i < 7; i++)
        {
            // The day's position in the week, used to read its shifts from the schedule.
            int index = i;
            var shifts = new StackPanel { Spacing = 6 };
            // The schedule can be an array indexed by position or an object keyed by the index as
            // text. A short array or a missing key gives null and that day starts with no shifts;
            // an array of 5 leaves thu and fri empty.
            var node = schedule is JsonArray arr ? (index < arr.Count ? arr[index] : null) : schedule?[index.ToString()];
            // A day that is not an array, and any entries in it that are not objects, are skipped.
            var day = node is JsonArray jarr ? jarr.OfType<JsonObject>()
                : [];
            // Each time reads open_time and falls back to open and then to "", so both field names
            // are accepted; close reads close_time the same way.
            foreach (var s in day)
                shifts.Children.Add(ShiftRow(J.S(s, "open_time", J.S(s, "open", ""))!, J.S(s, "close_time", J.S(s, "close", ""))!, shifts));
            var extra = new Button { Content = "+", Style = (Style)Application.Current.Resources["IconPill"], VerticalAlignment = VerticalAlignment.Top };
            // Adds a 12:00–23:00 row to this day's stack only; the user edits the times
            // afterwards.
            extra.Click += (_, _) => shifts.Children.Add(ShiftRow("12:00", "23:00", shifts));
            var row = new Grid { ColumnSpacing = 14 };
            // Three columns: a 110-wide day name, a star column for the shifts, and an auto column
            // for the + button.
            row.ColumnDefinitions.Add(new() { Width = new(110) });
            row.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
            row.Children.Add(new TextBlock { Text = Loc.T("day." + keys[i]), FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center });
            Grid.SetColumn(shifts, 1); row.Children.Add(shifts);
            Grid.SetColumn(extra, 2); row.Children.Add(extra);
            grid.Children.Add(row);
            // Only the stack is stored, so rows added or removed after the render are picked up
            // when saving.
            editors.Add((i, shifts));
        }
        var save = new Button { Content = Loc.T("common.save"), Style = (Style)Application.Current.Resources["PrimaryPill"], HorizontalAlignment = HorizontalAlignment.Left };
        save.Click += async (_, _) =>
        {
            // An object keyed by the day index as text, "0" for sat through "6" for fri; a day
            // with no rows is sent as an empty array.
            var shifts = new JsonObject();           // day index → ordered shifts
            // Walks editors in index order, one entry per day, 0 to 6.
            foreach (var (i, stack) in editors)
            {
                var list = new JsonArray();
                // Only Grid children are read. Each ShiftRow holds exactly two TextBoxes, from and
                // then to, so boxes[0] is the open time and boxes[1] the close time.
                foreach (var row in stack.Children.OfType<Grid>())
                {
                    var boxes = row.Children.OfType<TextBox>().ToArray();
                    // Times are trimmed and passed through Fmt.Latin before sending; nothing here
                    // checks their format.
                    list.Add(new JsonObject { ["open"] = Fmt.Latin(boxes[0].Text.Trim()), ["close"] = Fmt.Latin(boxes[1].Text.Trim()) });
                }
                // Each day's array keeps its rows in on-screen order.
                shifts[i.ToString()] = list;
            }
            try
            {
                // All seven days are posted together under "shifts"; a failure shows the error and
                // leaves the editor as it is.
                var response = await Api.Raw(HttpMethod.Post, "/hours", new JsonObject { ["shifts"] = shifts });
                // Shows the server's own "message" when the response has one, otherwise the
                // generic saved text.
                Info(J.S(response, "message", Loc.T("form.saved"))!);
            }
            catch (Exception e) when (e is ApiException or OfflineException)
            {
                Info(e.Message, InfoBarSeverity.Error);
            }
        };
        // The shift editor and its save button go into one card; the holidays get a second card.
        var panel = new StackPanel { Spacing = 14 };
        panel.Children.Add(new TextBlock { Text = Loc.T("set.tab.hours"), Style = (Style)Application.Current.Resources["H2Text"] });
        panel.Children.Add(Dialogs.Caption(Loc.T("set.hours_hint")));
        panel.Children.Add(grid);
        panel.Children.Add(save);
        _body.Children.Add(new GlassCard { Content = panel, Padding = new(26) });

        // Built from the same /hours response as the shifts, so it reflects the state at render
        // time.
        var holidays = new StackPanel { Spacing = 8 };
        holidays.Children.Add(new TextBlock { Text = Loc.T("set.holidays"), Style = (Style)Application.Current.Resources["H2Text"] });
        // Each holiday gets one row: a text line and a delete button on the same grid cell, with
        // the button right-aligned.
        foreach (var holiday in J.Arr(data, "holidays"))
        {
            var row = new Grid();
            // Closed days show the closed label in place of times; otherwise the open–close range
            // is shown through Fmt.Digits.
            row.Children.Add(new TextBlock
            {
                Text = Fmt.Date(DateTime.Parse(J.S(holiday, "date", "")!)) + "  ·  " + J.S(holiday, "title", "—")
                    + "  ·  " + (J.B(holiday, "is_closed") ? Loc.T("set.closed_day") : Fmt.Digits(J.S(holiday, "open_time", "") + "–" + J.S(holiday, "close_time", "")))
            });
            var delete = new Button { Content = Loc.T("common.delete"), Style = (Style)Application.Current.Resources["GhostPill"], HorizontalAlignment = HorizontalAlignment.Right, MinHeight = 32 };
            // The id from the holiday node goes into the path, and the body is an empty object. On
            // success the whole tab re-renders from the server.
            delete.Click += async (_, _) =>
            {
                try { await Api.Raw(HttpMethod.Post, $"/holidays/{J.I(holiday, "id")}/delete", new JsonObject()); await Render(); }
                catch (Exception e) when (e is ApiException or OfflineException) { Info(e.Message, InfoBarSeverity.Error); }
            };
            row.Children.Add(delete);
            holidays.Children.Add(row);
        }
        // The add button closes the holidays card, below the existing holidays.
        var add = (new Button { Content = Loc.T("set.add_holiday"), Style = (Style)Application.Current.Resources["GhostPill"], HorizontalAlignment = HorizontalAlignment.Left });
        add.Click += async (_, _) =>
        {
            // The dialog starts with is_closed set to 1. A null result means it was dismissed;
            // otherwise the returned object is posted as it is, then the tab re-renders.
            var r = await Forms.Show(XamlRoot, Loc.T("set.add_holiday"),
                [
                    new Field("date", "set.holiday_date", FieldKind.Date, Required: true),
                    new Field("title", "set.holiday_title"),
                    new Field("is_closed", "set.closed_day", FieldKind.Bool),
                    new Field("open_time", "set.open_time"),
                    new Field("close_time", "set.close_time"),
                ],
                new JsonObject { ["is_closed"] = 1 });
            if (r is null) return;
            try { await Api.Raw(HttpMethod.Post, "/holidays", r); await Render(); }
            catch (Exception e) when (e is ApiException or OfflineException) { Info(e.Message, InfoBarSeverity.Error); }
        };
        holidays.Children.Add(add);
        _body.Children.Add(new GlassCard { Content = holidays, Padding = new(26) });
    }

    // One shift: open–close (+ delete), user-editable times.
    static Grid ShiftRow(string open, string close, StackPanel parent)
    {
        // Four columns: a 110-wide open box, the dash, a 110-wide close box, and the remove
        // button.
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new() { Width = new(110) });
        row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new() { Width = new(110) });
        row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
        // Left-to-right is forced on both boxes so times read the same whatever the page's flow
        // direction.
        var from = new TextBox { Text = open, FlowDirection = FlowDirection.LeftToRight, TextAlignment = TextAlignment.Center };
        var to = new TextBox { Text = close, FlowDirection = FlowDirection.LeftToRight, TextAlignment = TextAlignment.Center };
        var dash = new TextBlock { Text = "—", VerticalAlignment = VerticalAlignment.Center };
        var remove = new Button { Content = new FontIcon { Glyph = "\uE711", FontSize = 12, FontFamily = (Microsoft.UI.Xaml.Media.FontFamily)Application.Current.Resources["IconFont"] }, Style = (Style)Application.Current.Resources["IconPill"] };
        // Removing the row from its day's stack also drops it from the next save, because save
        // reads the stack's children.
        remove.Click += (_, _) => parent.Children.Remove(row);
        row.Children.Add(from);
        Grid.SetColumn(dash, 1); row.Children.Add(dash);
        Grid.SetColumn(to, 2); row.Children.Add(to);
        Grid.SetColumn(remove, 3); row.Children.Add(remove);
        return row;
    }

    /// <summary>
    /// Writes straight to LocalSettings.Current and saves on each change; only the kiosk PIN has
    /// its own save button.
    /// </summary>
    void RenderDevice()
    {
        // The previous render's handlers on static events are removed first, the current ones on
        // unload.
        _deviceUnhook?.Invoke(); _deviceUnhook = null;
        // Every control below captures this same instance, which LocalToggle also saves through
        // LocalSettings.Current.
        var settings = LocalSettings.Current;
        var printer = new ComboBox { Header = Loc.T("set.printer"), HorizontalAlignment = HorizontalAlignment.Stretch };
        // Placeholder as the first EMPTY-TAGGED entry: the backing-store
        // rule below matches on Tag, and ComboBox.PlaceholderText renders
        // as its own item, so "None" was counted as the chosen printer and
        // looked checked next to the 80 mm pick.
        printer.Items.Add(new ComboBoxItem { Content = Loc.T("set.printer_default"), Tag = "" });
        // One entry is added per name from ReceiptPrinter.Printers, each tagged with that name,
        // after the empty-tagged default.
        foreach (var name in ReceiptPrinter.Printers())
            printer.Items.Add(new ComboBoxItem { Content = name, Tag = name });
        // FindIndex returns -1 when the saved printer is no longer installed, and Math.Max turns
        // that into 0, the default entry. An empty PrinterName matches the "" tag directly.
        printer.SelectedIndex = Math.Max(0, printer.Items.OfType<ComboBoxItem>().ToList().FindIndex(i => (string?)i.Tag == settings.PrinterName));
        // Attached after SelectedIndex is set, so the initial selection does not trigger a save.
        printer.SelectionChanged += (_, _) =>
        {
            settings.PrinterName = ((printer.SelectedItem as ComboBoxItem)?.Tag as string) ?? "";
            settings.Save();
        };
        var paper = new ComboBox { Header = Loc.T("set.paper"), HorizontalAlignment = HorizontalAlignment.Stretch };
        paper.Items.Add(new ComboBoxItem { Content = Fmt.Digits("80") + " mm", Tag = 80 });
        paper.Items.Add(new ComboBoxItem { Content = Fmt.Digits("58") + " mm", Tag = 58 });
        // Any stored width other than 58 shows the 80 mm entry.
        paper.SelectedIndex = settings.PaperWidthMm == 58 ? 1 : 0;
        // The tag is a boxed int that `as int?` unboxes; a missing item falls back to 80.
        paper.SelectionChanged += (_, _) => { settings.PaperWidthMm = ((paper.SelectedItem as ComboBoxItem)?.Tag as int?) ?? 80; settings.Save(); };
        // Each LocalToggle writes its property through the setter and saves immediately.
        var auto = LocalToggle("set.auto_print", settings.AutoPrint, v => settings.AutoPrint = v);
        var kitchen = LocalToggle("set.kitchen_copy", settings.PrintKitchenCopy, v => settings.PrintKitchenCopy = v);
        var test = new Button { Content = Loc.T("set.test_print"), Style = (Style)Application.Current.Resources["GhostPill"] };
        test.Click += async (_, _) =>
        {
            // A fixed sample through the normal path, so spooler, paper and
            // the rasterizer can be checked without ringing up a real order.
            var sample = new ReceiptData
            {
                Code = "TEST-0001", Ticket = 7, Type = "dine_in", Table = "3", English = Catalog.EnglishReceipts && settings.ReceiptEnglish,
                Lines = [new() { Name = Loc.T("set.sample_item"), Qty = 2, Options = Loc.T("set.sample_option"), Total = 1_480_000 }],
                Subtotal = 1_480_000, Total = 1_480_000, Paid = 1_480_000, PayMethods = ["cash"],
            };
            // Printing runs on the thread pool so the UI stays responsive while the spooler works;
            // only the customer copy is printed.
            bool ok = await Task.Run(() => new ReceiptPrinter(sample, kitchen: false).Print());
            Info(Loc.T(ok ? "set.test_print_ok" : "pos.print_failed"), ok ? InfoBarSeverity.Success : InfoBarSeverity.Error);
        };
        var sound = LocalToggle("set.sound", settings.SoundEnabled, v => settings.SoundEnabled = v);
        // Ranges from 10 to 100 in steps of 5, and saves on every change, including while
        // dragging.
        var volume = new Slider { Header = Loc.T("set.volume"), Minimum = 10, Maximum = 100, Value = settings.Volume, StepFrequency = 5 };
        volume.ValueChanged += (_, e) => { settings.Volume = (int)e.NewValue; settings.Save(); };
        var tune = new Button { Content = Loc.T("set.test_sound"), Style = (Style)Application.Current.Resources["GhostPill"] };
        // Uses the volume the slider has already stored.
        tune.Click += (_, _) => Alarm.Play(settings.Volume, 2);
        // The kiosk's call-number announcements, and a sample call as a test.
        var pagerTest = new Button { Content = Loc.T("set.pager_test"), Style = (Style)Application.Current.Resources["GhostPill"] };
        pagerTest.Click += (_, _) => Announcer.Call(124);
        var voiceDir = new Button { Content = Loc.T("set.pager_voice_dir"), Style = (Style)Application.Current.Resources["GhostPill"] };
        voiceDir.Click += (_, _) => Announcer.OpenVoiceDir();
        var voiceRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        voiceRow.Children.Add(pagerTest);
        voiceRow.Children.Add(voiceDir);
        // The English-receipt toggle and its caption slot in between the toggles and the test
        // button, and only when English receipts exist.
        var printingCard = new List<UIElement> { Pair(printer, paper), Pair(auto, kitchen) };
        // The bilingual choice is only offered when English receipts are
        // available.
        if (Catalog.EnglishReceipts)
        {
            printingCard.Add(LocalToggle("set.receipt_english", settings.ReceiptEnglish, v => settings.ReceiptEnglish = v));
            printingCard.Add(Dialogs.Caption(Loc.T("set.receipt_english_hint")));
        }
        printingCard.Add(test);
        var printing = Section(Loc.T("set.printing"), [.. printingCard]);
        // The caption key is built from Announcer.Mode, so the text shown follows the announcer's
        // mode at render time.
        var soundCard = Section(Loc.T("set.sound_title"), sound, volume, tune,
            Dialogs.Caption(Loc.T("set.pager_voice." + Announcer.Mode)), voiceRow);
        _body.Children.Add(printing);
        _body.Children.Add(soundCard);
        // Printers are Windows-scope (one fiscal printer set for the
        // device); the card-terminal roster is business-scope — every
        // device routes through the same bank machine.
        _body.Children.Add(Terminals());
        // Like Terminals, these helpers build a card each, and some add unsubscriptions to
        // _deviceUnhook, which is why it was emptied at the top of this method.
        _body.Children.Add(CallerIdSection());
        _body.Children.Add(DisplaySection());
        _body.Children.Add(GraphicsSection());
        // MaxLength 8 and the 4-character check in the save handler limit the PIN to 4–8
        // characters.
        var pin = new PasswordBox
        {
            Header = Loc.T("set.kiosk_pin"), MaxLength = 8,
            InputScope = new() { Names = { new(Microsoft.UI.Xaml.Input.InputScopeNameValue.NumericPin) } },
        };
        var pinSave = new Button { Content = Loc.T("common.save"), Style = (Style)Application.Current.Resources["GhostPill"] };
        pinSave.Click += (_, _) =>
        {
            // A PIN shorter than 4 characters shows a warning and leaves the stored hash
            // unchanged.
            if (pin.Password.Length < 4) { Info(Loc.T("set.kiosk_pin_short"), InfoBarSeverity.Warning); return; }
            // Only the hash is stored, and the box is cleared afterwards, so the PIN itself is not
            // kept on screen or in settings.
            settings.KioskPinHash = PinHash(pin.Password);
            settings.Save();
            pin.Password = "";
            Info(Loc.T("form.saved"), InfoBarSeverity.Success);
        };
        _body.Children.Add(Section(Loc.T("set.kiosk_pin_title"), Dialogs.Caption(Loc.T("set.kiosk_pin_hint")), pin, pinSave));

        // What this terminal ships on: shown, not editable —
        // renewal is a support act, not a settings screen.
        var tenant = LicenseGuard.Tenant;
        // The license card appears only when a tenant is known.
        if (tenant is not null)
        {
            // ExpiresAt is in Unix seconds and is shown as a date in restaurant time.
            var due = Fmt.Date(AppClock.ToRestaurant(DateTimeOffset.FromUnixTimeSeconds(tenant.ExpiresAt)));
            _body.Children.Add(Section(Loc.T("lic.title"),
                Dialogs.Caption(tenant.Name),
                Dialogs.Caption(Loc.T("lic.until", due)),
                Dialogs.Caption(tenant.MaxDevices > 0 ? Loc.T("lic.seats_max", tenant.MaxDevices) : Loc.T("lic.seats_unlimited"))));
        }
    }

    /// <summary>
    /// Builds the card-terminal card. Show redraws the list from CardTerminals, and a Changed event
    /// runs it again on the UI thread.
    /// </summary>
    GlassCard Terminals()
    {
        var s = LocalSettings.Current;
        var list = new StackPanel { Spacing = 6 };
        // Clears and rebuilds the list, so it can run again whenever the roster changes.
        void Show()
        {
            list.Children.Clear();
            foreach (var terminal in CardTerminals.All)
            {
                // IsChecked is set before Checked is attached, so rebuilding the list does not
                // call Prefer again.
                var option = new RadioButton
                {
                    Content = terminal.Name, GroupName = "terminal",
                    IsChecked = CardTerminals.Active?.Id == terminal.Id,
                };
                // Choosing a terminal calls CardTerminals.Prefer with its id.
                option.Checked += (_, _) => CardTerminals.Prefer(terminal.Id);
                list.Children.Add(option);
            }
            // With no terminals, the "none" caption takes the place of the options; the
            // fixed/mobile line and the driver count follow either way.
            if (CardTerminals.All.Count == 0)
                list.Children.Add(Dialogs.Caption(Loc.T("pay.reader_none")));
            list.Children.Add(Dialogs.Caption(CardTerminals.Active is { } a
                ? Loc.T("pos.terminal_fixed", a.Name) : Loc.T("pos.terminal_mobile")));
            list.Children.Add(Dialogs.Caption(Loc.T("set.drivers", CardTerminals.Drivers.Count) + "  ·  " + CardTerminals.DriversDir));
        }
        Show();
        // TryEnqueue moves the rebuild onto this page's dispatcher thread before any control is
        // touched.
        void Handler() => DispatcherQueue.TryEnqueue(Show);
        CardTerminals.Changed += Handler;
        // Appended to _deviceUnhook so the subscription ends on the next device render or on
        // unload.
        _deviceUnhook += () => CardTerminals.Changed -= Handler;
        // The setter stores the flag and calls Detect; LocalToggle then saves.
        var simulate = LocalToggle("terminal.simulator", s.TerminalSimulator, v => { s.TerminalSimulator = v; CardTerminals.Detect(); });
        var detect = new Button { Content = Loc.T("set.detect"), Style = (Style)Application.Current.Resources["GhostPill"] };
        // The button is disabled while Detect runs, so a second click cannot start another scan
        // until the first finishes.
        detect.Click += async (_, _) => { detect.IsEnabled = false; await CardTerminals.Detect(); detect.IsEnabled = true; };
        return Section(Loc.T("set.terminals"), Dialogs.Caption(Loc.T("set.terminals_hint")), list, simulate, detect);
    }

    /// <summary>
    /// Builds the caller ID card: source, baud, area code, phone lines, line names and answer mode,
    /// each saved as it changes.
    /// </summary>
    GlassCard CallerIdSection()
    {
        var s = LocalSettings.Current;
        var source = new ComboBox { Header = Loc.T("call.source"), HorizontalAlignment = HorizontalAlignment.Stretch };
        // Rebuilds the source list, with "off" first and tagged "".
        void RefillSources()
        {
            source.Items.Clear();
            source.Items.Add(new ComboBoxItem { Content = Loc.T("call.off"), Tag = "" });
            foreach (var (tag, name) in CallerId.Sources())
                source.Items.Add(new ComboBoxItem { Content = name, Tag = tag });
            // A saved source that is no longer detected is kept as an entry of its own, so the
            // setting is not lost while its device is absent.
            if (s.CallerIdSource != "" && !source.Items.OfType<ComboBoxItem>().Any(i => (string?)i.Tag == s.CallerIdSource))
                source.Items.Add(new ComboBoxItem { Content = s.CallerIdSource, Tag = s.CallerIdSource });
            // This selection can raise SelectionChanged, but the handler below acts only when the
            // tag differs from the saved source, so refilling never restarts caller ID.
            source.SelectedIndex = Math.Max(0, source.Items.OfType<ComboBoxItem>().ToList().FindIndex(i => (string?)i.Tag == s.CallerIdSource));
        }
        RefillSources();
        source.SelectionChanged += (_, _) =>
        {
            // Selections with no string tag are ignored. An actual change saves the new source and
            // restarts CallerId.
            if (source.SelectedItem is ComboBoxItem { Tag: string tag } && tag != s.CallerIdSource)
            {
                s.CallerIdSource = tag;
                s.Save();
                CallerId.Restart();
            }
        };
        var baud = new ComboBox { Header = Loc.T("call.baud"), HorizontalAlignment = HorizontalAlignment.Stretch };
        // A saved baud rate not in this list shows 1200, the first entry.
        foreach (var rate in new[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 })
            baud.Items.Add(new ComboBoxItem { Content = Fmt.Number(rate), Tag = rate });
        baud.SelectedIndex = Math.Max(0, baud.Items.OfType<ComboBoxItem>().ToList().FindIndex(i => (int?)i.Tag == s.CallerIdBaud));
        baud.SelectionChanged += (_, _) =>
        {
            // The saved rate falls back to 9600 if the selected item has no int tag.
            s.CallerIdBaud = ((baud.SelectedItem as ComboBoxItem)?.Tag as int?) ?? 9600;
            s.Save();
            CallerId.Restart();
        };
        var area = new TextBox { Header = Loc.T("call.area_code"), Text = s.AreaCode, PlaceholderText = "021", FlowDirection = FlowDirection.LeftToRight, MaxLength = 4 };
        // Saved on LostFocus, not on each keystroke.
        area.LostFocus += (_, _) =>
        {
            // Fmt.Latin converts the text and then every non-ASCII-digit is dropped, so "(021)" is
            // stored as "021".
            s.AreaCode = new string(Fmt.Latin(area.Text).Where(char.IsAsciiDigit).ToArray());
            s.Save();
        };
        // Phone lines: how many adapters, and the names shown for each line.
        var lines = new NumberBox { Header = Loc.T("lines.setting"), Minimum = 1, Maximum = 9,
            Value = Math.Clamp(s.PhoneLines, 1, 9), SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline, CornerRadius = new(12) };
        var names = new TextBox { Header = Loc.T("lines.names"), PlaceholderText = Loc.T("lines.names_hint"), Text = string.Join("، ", s.PhoneLineNames) };
        // A cleared NumberBox reports NaN, which is stored as 1; other values are clamped to 1–9.
        // PhoneLines reloads after the save.
        lines.ValueChanged += (_, e) => { s.PhoneLines = double.IsNaN(e.NewValue) ? 1 : (int)Math.Clamp(e.NewValue, 1, 9); s.Save(); PhoneLines.Reload(); };
        names.LostFocus += (_, _) =>
        {
            // Splits on the Latin comma, the Arabic comma and newline, and trims each part. Empty
            // parts are kept, so "Front, ,Back" gives "Front", "" and "Back". Only the first 9
            // names are stored.
            s.PhoneLineNames = [.. names.Text.Split(new[] { ',', '،', '\n' }, StringSplitOptions.TrimEntries).Take(9)];
            s.Save();
            PhoneLines.Reload();
        };
        // Who answers a ringing call — the cashier or the assistant voice.
        var answer = new ComboBox { Header = Loc.T("call.answer"), HorizontalAlignment = HorizontalAlignment.Stretch, CornerRadius = new(12) };
        answer.Items.Add(new ComboBoxItem { Content = Loc.T("call.answer.operator"), Tag = "operator" });
        answer.Items.Add(new ComboBoxItem { Content = Loc.T("call.answer.assistant"), Tag = "assistant" });
        // Any stored value other than "assistant" shows the operator entry.
        answer.SelectedIndex = s.CallAnswer == "assistant" ? 1 : 0;
        answer.SelectionChanged += (_, _) =>
        {
            // A missing tag saves "operator".
            s.CallAnswer = ((answer.SelectedItem as ComboBoxItem)?.Tag as string) ?? "operator";
            s.Save();
        };
        // The live state speaks — a port held by the
        // wrong app must not read as a device that ignores incoming calls.
        var status = Dialogs.Caption(CallerId.Status);
        // Updated live while the page is shown; unhooked by the next render or on unload, so the
        // status event does not keep this page alive.
        void Handler() => DispatcherQueue.TryEnqueue(() => status.Text = CallerId.Status);
        // Each page render adds one subscription, and the next render or unload takes it off
        // through _deviceUnhook.
        CallerId.StatusChanged += Handler;
        _deviceUnhook += () => CallerId.StatusChanged -= Handler;
        var detect = new Button { Content = Loc.T("set.detect"), Style = (Style)Application.Current.Resources["GhostPill"] };
        // This only re-lists the sources; CallerId restarts only when the selection actually
        // changes.
        detect.Click += (_, _) => RefillSources();
        var test = new Button { Content = Loc.T("call.test"), Style = (Style)Application.Current.Resources["GhostPill"] };
        test.Click += (_, _) => CallerId.Simulate("09120000000", Random.Shared.Next(1, PhoneLines.Count + 1));
        var actions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        actions.Children.Add(detect);
        actions.Children.Add(test);
        return Section(Loc.T("call.title"), Dialogs.Caption(Loc.T("call.hint")),
            Pair(source, baud), Pair(area, lines), names, answer, Dialogs.Caption(Loc.T("call.answer.hint")), status, actions);
    }

    // The customer-facing second screen: terminal setting,
    // one-tap monitor test, and a note about what the devices offer.
    GlassCard DisplaySection()
    {
        // Builds the customer display card.
        var s = LocalSettings.Current;
        // Turning the toggle on starts the display and turning it off stops it, besides storing
        // the setting.
        var enable = LocalToggle("display.enable", s.CustomerDisplay, v =>
        {
            s.CustomerDisplay = v;
            if (v) CustomerDisplay.Start(); else CustomerDisplay.Stop();
        });
        // The monitor count is read once at render time; Detect re-reads it.
        int monitors = CustomerDisplay.MonitorCount;
        var info = Dialogs.Caption(monitors > 1 ? Loc.T("display.monitors", monitors) : Loc.T("display.single"));
        var detect = new Button { Content = Loc.T("set.detect"), Style = (Style)Application.Current.Resources["GhostPill"] };
        // Detect updates the caption with a fresh count and calls CustomerDisplay.Start.
        detect.Click += (_, _) =>
        {
            int now = CustomerDisplay.MonitorCount;
            info.Text = now > 1 ? Loc.T("display.monitors", now) : Loc.T("display.single");
            CustomerDisplay.Start();
        };
        return Section(Loc.T("display.title"),
            Dialogs.Caption(Loc.T("display.hint")), enable, info, detect);
    }

    // How much animation this machine can afford: the choice
    // the device offers, the one it ruled, and the measurement behind it.
    GlassCard GraphicsSection()
    {
        // Builds the graphics mode card.
        var s = LocalSettings.Current;
        var mode = new ComboBox { Header = Loc.T("gfx.mode"), HorizontalAlignment = HorizontalAlignment.Stretch };
        foreach (var key in new[] { "auto", "full", "low" })
            mode.Items.Add(new ComboBoxItem { Content = Loc.T("gfx." + key), Tag = key });
        // A stored mode outside the three keys gives index -1, which Math.Max turns into 0,
        // "auto".
        mode.SelectedIndex = Math.Max(0, Array.IndexOf(["auto", "full", "low"], s.GraphicsMode));
        mode.SelectionChanged += (_, _) =>
        {
            s.GraphicsMode = ((mode.SelectedItem as ComboBoxItem)?.Tag as string) ?? "auto";
            s.Save();
            // Only the restart notice is shown; the caption describing the current graphics state
            // is not rebuilt here.
            Info(Loc.T("gfx.restart"), InfoBarSeverity.Informational);
        };
        // Adds 512 MiB and shifts right by 30 to round to the nearest whole GiB: 7.5 GiB becomes 8
        // and 7.4 GiB becomes 7.
        long ram = (Performance.MemoryBytes + (512L << 20)) >> 30;
        var now = Dialogs.Caption(Loc.T("gfx.now", Loc.T(Performance.LowGraphics ? "gfx.low" : "gfx.full"),
            Fmt.Number(ram), Fmt.Number(Environment.ProcessorCount)));
        return Section(Loc.T("gfx.title"), Dialogs.Caption(Loc.T("gfx.hint")), mode, now);
    }

    // The PIN never leaves the device: salted
    // with the device identity so equal PINs elsewhere hash differently.
    public static string PinHash(string pin) =>
        Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes("kiosk-pin:" + HardwareId.Get() + ":" + pin)));

    /// <summary>
    /// The callback only changes the property. Save runs on LocalSettings.Current, which is the
    /// instance every caller here writes to.
    /// </summary>
    static ToggleSwitch LocalToggle(string key, bool on, Action<bool> set)
    {
        // The header is a wrapping TextBlock so long labels wrap rather than being cut off.
        var toggle = new ToggleSwitch { Header = new TextBlock { Text = Loc.T(key), TextWrapping = TextWrapping.WrapWholeWords }, IsOn = on };
        toggle.Toggled += (_, _) => { set(toggle.IsOn); LocalSettings.Current.Save(); };
        return toggle;
    }

    // Two compact controls side by side — the General settings layout
    // for halves.
    static Grid Pair(FrameworkElement a, FrameworkElement b) => Controls.Adaptive.Pair(a, b);

    /// <summary>
    /// Every device card uses this layout: an H2 title, then the items at 12 spacing, inside a
    /// GlassCard.
    /// </summary>
    static GlassCard Section(string title, params UIElement[] items)
    {
        var panel = new StackPanel { Spacing = 12 };
        panel.Children.Add(new TextBlock { Text = title, Style = (Style)Application.Current.Resources["H2Text"] });
        foreach (var item in items)
        {
            // Buttons hug their content instead of stretching to the
            // window edge; other rows keep the full width.
            if (item is FrameworkElement fe && fe is Button)
                fe.HorizontalAlignment = HorizontalAlignment.Left;
            panel.Children.Add(item);
        }
        // Padding 26 matches the cards Render and RenderHours build.
        return new GlassCard { Content = panel, Padding = new(26) };
    }

}
