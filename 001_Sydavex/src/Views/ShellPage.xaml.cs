using Sydavex.Core;
using Sydavex.Core.Telephony;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.Text.Json.Nodes;

namespace Sydavex.Views;

/// <summary>
/// The application shell: the responsive navigation and the footer.
/// </summary>
public sealed partial class ShellPage : Page
{
    public static ShellPage? Current { get; private set; }

    readonly Dictionary<string, Section> _byTag = [];
    object? _pendingParam;
    NavigationViewItem? _ordersItem;
    readonly OrderAlert _alert;

    /// <summary>Navigates by tag, with an argument -- the tag is how the rest of the
    /// application asks for a page and knows nothing about it.</summary>
    public void Open(string tag, object? parameter)
    {
        // Parked until Nav_SelectionChanged runs; that handler hands it to the page it navigates
        // to and then clears it.
        _pendingParam = parameter;
        if ((Nav.SelectedItem as NavigationViewItem)?.Tag as string == tag)
        {
            // Already on this section, so selecting it again would raise no SelectionChanged; the
            // frame is navigated directly and the parameter consumed here, so a later selection
            // does not reuse it.
            ContentFrame.Navigate(_byTag[tag].Page!, parameter);
            _pendingParam = null;
        }
        else Select(tag);
    }

    /// <summary>Opens an order by its code in the online search; a cart in progress
    /// is abandoned only after a confirmation.</summary>
    public async void OpenOrder(string code)
    {
        // Returns quietly when the role cannot see orders or the code is null or empty.
        if (!_byTag.ContainsKey("orders") || string.IsNullOrEmpty(code)) return;
        try
        {
            // The check applies only when the point of sale is on screen with items in its cart; a
            // declined confirmation keeps the cart and opens nothing.
            if ((ContentFrame.Content as PosPage)?.Vm is { HasItems: true } &&
                !await Dialogs.Confirm(XamlRoot, Loc.T("alert.leave_cart"), Loc.T("alert.leave_cart_body")))
                return;
            Open("orders", new OrdersPage.OpenOnline(code));
        }
        catch (Exception e) { Log.Write("open order " + code + ": " + e.Message); }
    }

    /// One navigable section.
    sealed record Section(string Tag, string Key, string Glyph, string? Permission, Type? Page, bool Soon = false,
        bool Resource = false);
    sealed record Group(string Key, string Glyph, Section[] Items);

    /// Everyday work: always visible, in the order a waiter meets them.
    static readonly Section[] Daily =
    [
        new("dashboard", "nav.dashboard", "\uE80F", "orders", typeof(DashboardPage)),
        new("pos", "nav.pos", "\uE7BF", "pos", typeof(PosPage)),
        new("orders", "nav.orders", "\uE8FD", "orders", typeof(OrdersPage)),
        new("kitchen", "nav.kitchen", "\uE916", "orders", typeof(KitchenPage)),
        new("tables", "nav.tables", "\uE80A", "pos", typeof(TablesPage)),
    ];

    /// Administration.
    static readonly object[] Manage =
    [
        new Group("nav.group.menu", "\uE719",
        [
            new("menu", "nav.food", "\uE719", "products|stock", typeof(MenuPage)),
            new("option_library", "nav.option_library", "\uE8FD", "products", typeof(OptionLibraryPage)),
            new("discounts", "nav.discounts", "\uE8EC", "discounts", null, Resource: true),
        ]),
        new Group("nav.group.customers", "\uE716",
        [
            new("customers", "nav.customers", "\uE716", "customers", null, Resource: true),
            new("address_review", "nav.address_review", "\uE707", "customers", null, Resource: true),
            new("reviews", "nav.reviews", "\uE734", "reviews", null, Resource: true),
            new("messages", "nav.messages", "\uE8BD", "messages", null, Resource: true),
        ]),
        new Group("nav.group.delivery", "\uE804",
        [
            new("fleet", "nav.fleet", "\uE707", "orders", typeof(FleetPage)),
            new("couriers", "nav.couriers", "\uE804", "couriers", null, Resource: true),
            new("zones", "nav.zones", "\uE81E", "zones", null, Resource: true),
        ]),
        new Section("reports", "nav.reports", "\uE9D2", "reports", typeof(ReportsPage)),
        new Section("site", "nav.site", "\uE774", "settings", typeof(SitePage)),
        new Group("nav.group.restaurant", "\uE821",
        [
            new("staff", "nav.staff", "\uE77B", "staff", null, Resource: true),
            new("activity", "nav.activity", "\uE81C", "staff", null, Resource: true),
            new("devices", "nav.devices", "\uE7F4", "devices", null, Resource: true),
        ]),
        new Section("settings", "nav.settings", "\uE713", null, typeof(SettingsPage)),
    ];

    /// <summary>The section last opened; the dashboard at first.</summary>
    static string _lastTag = "dashboard";

    public ShellPage()
    {
        InitializeComponent();
        Current = this;
        _alert = new OrderAlert(this, AlertCard, AlertTitle, AlertList);
        BuildMenu();
        BuildFooter();

        // The footer follows the pane: the full one when the pane is open or expanded,
        // the compact one otherwise. IsPaneOpen is watched as well, since the pane
        // events do not cover every change.
        Nav.PaneOpening += (_, _) => SyncFooter(true);
        Nav.PaneClosing += (_, _) => SyncFooter(false);
        Nav.DisplayModeChanged += (_, _) => SyncFooter(Nav.IsPaneOpen);
        // The watcher can call SyncFooter again for the same change; that is harmless because
        // SyncFooter only sets visibility.
        Nav.RegisterPropertyChangedCallback(NavigationView.IsPaneOpenProperty, (_, _) => SyncFooter(Nav.IsPaneOpen));

        SyncService.Changed += UpdateStatus;
        CallerId.Ringing += OnRinging;
        VisionBridge.Alert += OnVisionAlert;
        Session.PermissionsChanged += OnPermissionsChanged;
        // The services are static and would keep this page alive and keep calling into it after it
        // leaves; every subscription above is removed here.
        Unloaded += (_, _) =>
        {
            Session.PermissionsChanged -= OnPermissionsChanged;
            SyncService.Changed -= UpdateStatus;
            CallerId.Ringing -= OnRinging;
            VisionBridge.Alert -= OnVisionAlert;
        };
        Loaded += (_, _) =>
        {
            UpdateStatus();
            SyncFooter(Nav.IsPaneOpen);
            // The section last used, or else the first one allowed.
            Select(_byTag.ContainsKey(_lastTag) ? _lastTag : _byTag.Keys.First());
        };
    }

    /// The profile arrived or changed: a permission can have appeared or gone. The
    /// menu is built once in the constructor, so it is rebuilt here and the page in
    /// view -- which re-checks its own access and leaves -- is re-selected.
    void OnPermissionsChanged() => DispatcherQueue.TryEnqueue(() =>
    {
        var sel = (Nav.SelectedItem as NavigationViewItem)?.Tag as string;
        // Clearing MenuItems changes the selection and raises SelectionChanged; the flag makes
        // Nav_SelectionChanged ignore those events, and re-selecting the remembered tag inside
        // that window does not navigate either.
        _rebuilding = true;
        Nav.MenuItems.Clear();
        _byTag.Clear();
        // The orders item belongs to the old menu; BuildMenu sets it again only if "orders" is
        // still allowed, so the badge has no item to update otherwise.
        _ordersItem = null;
        BuildMenu();
        // Re-selects only if the tag still exists in the rebuilt menu; Select does nothing for a
        // tag that has gone.
        if (sel != null) Select(sel);
        _rebuilding = false;
        Catalog.Changed();           // a rebuilt pane resets any selector; let them re-pick
    });

    /// A call on the landline. Outside the point of sale the shell shows a bar that
    /// leads there; the point of sale handles the call itself.
    void OnRinging(IncomingCall call)
    {
        // No bar on the point of sale, which shows the call itself, when the role cannot reach it,
        // or when the operator does not answer calls.
        if (ContentFrame.Content is PosPage || !_byTag.ContainsKey("pos") ||
            !PhoneLines.OperatorAnswers) return;
        CallBar.Title = Loc.T("call.incoming");
        // The line name is added only when there is more than one line, e.g. "  ·  " followed by
        // the second line's name when two lines are set up.
        CallBar.Message = Fmt.Phone(call.Phone) +
            (PhoneLines.Count > 1 ? "  ·  " + PhoneLines.NameOf(call.Line) : "");
        CallBar.IsOpen = true;
    }

    void CallOpen_Click(object sender, RoutedEventArgs e)
    {
        CallBar.IsOpen = false;
        Open("pos", null);
    }

    /// An alert from the vision bridge: shown in a bar, with the alarm when sound is on.
    void OnVisionAlert(string title, string message)
    {
        VisionBar.Title = title;
        VisionBar.Message = message;
        VisionBar.IsOpen = true;
        if (LocalSettings.Current.SoundEnabled)
            Alarm.Play(LocalSettings.Current.Volume, loops: 1);
    }

    void VisionOpen_Click(object sender, RoutedEventArgs e)
    {
        VisionBar.IsOpen = false;
        // The bar closes even when tables are not allowed, and in that case nothing opens.
        if (_byTag.ContainsKey("tables")) Open("tables", null);
    }

    /// A section is visible when it asks for no permission, or when the role grants
    /// any one of those it lists.
    static bool Allowed(Section s) => s.Permission == null || s.Permission.Split('|').Any(Session.Can);

    void BuildMenu()
    {
        foreach (var s in Daily)
            if (Allowed(s))
            {
                var item = MakeItem(s);
                if (s.Tag == "orders") _ordersItem = item;
                Nav.MenuItems.Add(item);
            }
        var separated = false;
        foreach (var entry in Manage)
        {
            // A group is filtered inside MakeGroup; a bare section is filtered here. Either gives
            // null when nothing is allowed.
            NavigationViewItem? item = entry is Group g ? MakeGroup(g) :
                entry is Section s && Allowed(s) ? MakeItem(s) : null;
            if (item == null) continue;
            // One separator between the daily sections and the administration entries, added
            // before the first administration entry that survives, and only if a daily section
            // came before it.
            if (!separated && Nav.MenuItems.Count > 0) { Nav.MenuItems.Add(new NavigationViewItemSeparator()); separated = true; }
            Nav.MenuItems.Add(item);
        }
    }

    /// A group is one collapsible line in the pane; its children are the sections.
    /// What survives the permission filter decides: one child is that child's own
    /// entry, none is no entry at all.
    NavigationViewItem? MakeGroup(Group g)
    {
        var allowed = g.Items.Where(Allowed).ToList();
        if (allowed.Count == 0) return null;
        // A group with a single allowed child becomes that child's plain item, so Select finds it
        // at the top level.
        if (allowed.Count == 1) return MakeItem(allowed[0]);
        var group = new NavigationViewItem { Content = Loc.T(g.Key) };
        group.Icon = new FontIcon { Glyph = g.Glyph, FontFamily = (FontFamily)Application.Current.Resources["IconFont"] };
        group.MinHeight = 44;
        group.SelectsOnInvoked = false;         // a heading, not a page of its own
        foreach (var s in allowed) group.MenuItems.Add(MakeItem(s));
        return group;
    }

    NavigationViewItem MakeItem(Section s)
    {
        // Registering here is what makes a tag navigable: sections filtered out never reach
        // _byTag, so Open, OpenOrder and the bars test _byTag to know what the role allows.
        _byTag[s.Tag] = s;
        var item = new NavigationViewItem { Content = Loc.T(s.Key), Tag = s.Tag };
        item.Icon = new FontIcon { Glyph = s.Glyph, FontFamily = (FontFamily)Application.Current.Resources["IconFont"] };
        item.MinHeight = 40;
        return item;
    }

    // -- The footer: the account, the language, the session -------------

    void BuildFooter()
    {
        UserText.Text = Session.UserName;
        RoleText.Text = Session.Profile is { } p ? Loc.T("role." + p.User.Role) : "";
        // Takes the first character of the name, with a fallback glyph for an empty name.
        AvatarText.Text = Session.UserName.Length > 0 ? Session.UserName[..1] : "؟";
        CompactAvatar.Text = AvatarText.Text;
        ToolTipService.SetToolTip(CompactUser, Session.UserName);
        // The compact avatar opens the same menu as the full user button.
        CompactUser.Flyout = UserMenu;

        DeviceItem.Text = LocalSettings.Current.DeviceName;
        LangSub.Text = Loc.T("common.language") + "  ·  " + Loc.LanguageName(Loc.Lang);
        foreach (var lang in Loc.Languages)
        {
            var item = new RadioMenuFlyoutItem { Text = Loc.LanguageName(lang), GroupName = "lang",
                IsChecked = lang == Loc.Lang, Tag = lang };
            // The language is saved before Loc.Set applies it, so the choice is kept for the next
            // start.
            item.Click += (_, _) => { LocalSettings.Current.Language = lang; LocalSettings.Current.Save(); Loc.Set(lang); };
            LangSub.Items.Add(item);
        }

        (string key, string glyph)[] themes = [("dark", "\uE708"), ("light", "\uE706"), ("system", "\uE7F4")];
        foreach (var (key, glyph) in themes)
        {
            var item = new RadioMenuFlyoutItem { Text = Loc.T("common.theme." + key), GroupName = "theme",
                IsChecked = LocalSettings.Current.Theme == key,
                Icon = new FontIcon { Glyph = glyph, FontFamily = (FontFamily)Application.Current.Resources["IconFont"] } };
            item.Click += (_, _) => App.Main?.SetTheme(key);
            ThemeSub.Items.Add(item);
        }
    }

    /// Expanded footer when the pane is expanded, or at window width.
    void SyncFooter(bool open)
    {
        // In Minimal mode the pane shows only as an overlay, so the full footer is kept even when
        // open is false.
        var full = open || Nav.DisplayMode == NavigationViewDisplayMode.Minimal;
        FullFooter.Visibility = full ? Visibility.Visible : Visibility.Collapsed;
        CompactFooter.Visibility = full ? Visibility.Collapsed : Visibility.Visible;
    }

    // -- Selection and updates ------------------------------------------

    /// Selects the item with the tag, opening its group if it has one; the selection
    /// then navigates.
    void Select(string tag)
    {
        foreach (var entry in Nav.MenuItems)
            if (entry is NavigationViewItem item)
            {
                if ((item.Tag as string) == tag) { Nav.SelectedItem = item; return; }
                foreach (var child in item.MenuItems)
                    if (child is NavigationViewItem c && (c.Tag as string) == tag)
                    {
                        // Expanding the group first keeps the selected child visible; otherwise
                        // only the closed group would be highlighted.
                        item.IsExpanded = true;     // or the selection highlights a closed group
                        Nav.SelectedItem = c;
                        return;
                    }
            }
    }

    /// True while the menu is being rebuilt, so that clearing and refilling the
    /// pane does not navigate.
    bool _rebuilding;

    void Nav_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        // Group headings have no tag, and their SelectsOnInvoked is off, so they never reach
        // navigation.
        if (_rebuilding || args.SelectedItem is not NavigationViewItem item) return;
        if (item.Tag is not string tag || !_byTag.TryGetValue(tag, out var section)) return;

        _lastTag = tag;
        // POS and Kitchen are modes: the search and the cart want the whole window.
        Nav.IsPaneOpen = tag is not ("pos" or "kitchen");
        var transition = new Microsoft.UI.Xaml.Media.Animation.EntranceNavigationTransitionInfo();
        if (section.Soon) ContentFrame.Navigate(typeof(MessagePage),
            new MessageArgs(section.Glyph, "soon.eyebrow", Loc.T("soon.title"), "soon.body"), transition);
        else if (section.Resource) ContentFrame.Navigate(typeof(ResourcePage), section.Tag, transition);
        else if (section.Page != null)
        {
            // Only pages with their own type take the pending parameter; resource and placeholder
            // pages ignore it, and it is cleared only on this branch.
            ContentFrame.Navigate(section.Page, _pendingParam, transition);
            _pendingParam = null;
        }
        else ContentFrame.Navigate(typeof(MessagePage), new MessageArgs(section.Glyph,
            "placeholder.eyebrow", Loc.T(section.Key), "placeholder.body"), transition);
    }

    void UpdateStatus()
    {
        var queued = SyncService.QueueCount;
        switch (SyncService.State)
        {
            case ConnState.Online:
                ConnText.Text = Loc.T("conn.online");
                ConnDot.Fill = Res.Brush("OkBrush", ActualTheme);
                // The queue count takes priority over the time of the last sync, e.g. 3 queued
                // shows the queue text instead of the sync time.
                ConnDetail.Text = queued > 0
                    ? Loc.T("conn.queue", queued) : Loc.T("conn.last_sync", Fmt.Time(SyncService.LastSync));
                break;
            case ConnState.Offline:
                ConnText.Text = Loc.T("conn.offline");
                ConnDot.Fill = Res.Brush("WarnBrush", ActualTheme);
                ConnDetail.Text = queued > 0 ? Loc.T("conn.queue", queued) : Loc.T("conn.offline_hint");
                break;
            default:
                ConnText.Text = Loc.T("conn.syncing");
                ConnDot.Fill = Res.Brush("Ink3Brush", ActualTheme);
                ConnDetail.Text = "";
                break;
        }
        // The compact dot and its tooltip copy the full footer, so both footers agree whichever
        // one is visible.
        CompactConnDot.Fill = ConnDot.Fill;
        ToolTipService.SetToolTip(CompactConn, ConnText.Text + (ConnDetail.Text != "" ? "\n" + ConnDetail.Text : ""));

        // How many new orders the screen has not acknowledged -- the number the pane item wears,
        // the same one that drives the repeating alert.
        var pending = SyncService.LastHeartbeat?.PendingCount ?? 0;
        // A count of zero sets the badge to null rather than showing 0.
        if (_ordersItem != null) _ordersItem.InfoBadge = pending > 0 ? new InfoBadge { Value = pending } : null;
        _alert.Update();
    }

    /// <summary>"Sound off": the operator silences the bar without reaching for the
    /// dismiss control -- the sound and the bar share one answer (OrderAlert.Mute).</summary>
    void Mute_Click(object sender, RoutedEventArgs e) => _alert.Mute();

    /// <summary>Asked by a page the moment it shows the operator something (OrderAlert.Seen).</summary>
    public void RefreshAlert() => _alert.Update();

    void Logout_Click(object sender, RoutedEventArgs e) => App.Main?.SignOut();

    void Support_Click(object sender, RoutedEventArgs e) => Support.Request(XamlRoot);

    async void ChangePassword_Click(object sender, RoutedEventArgs e)
    {
        var current = new PasswordBox { Header = Loc.T("account.current_password") };
        var pass1 = new PasswordBox { Header = Loc.T("login.new_password"), PlaceholderText = Loc.T("login.password_rule") };
        var pass2 = new PasswordBox { Header = Loc.T("login.repeat_password") };
        var error = Dialogs.ErrorBar();
        var panel = new StackPanel { Spacing = 12, MinWidth = 360 };
        panel.Children.Add(current);
        panel.Children.Add(pass1);
        panel.Children.Add(pass2);
        panel.Children.Add(error);
        var dialog = Dialogs.Make(XamlRoot, Loc.T("account.change_password"), panel, Loc.T("common.save"));
        var done = false;
        dialog.PrimaryButtonClick += async (_, args) =>
        {
            // The deferral keeps the dialog open while the request runs; Complete in finally
            // releases it on every path.
            var deferral = args.GetDeferral();
            try
            {
                // Checked in order: at least 8 characters first, then the two entries must match.
                var rule = pass1.Password.Length < 8 ? Loc.T("login.password_rule")
                    : pass1.Password != pass2.Password ? Loc.T("login.password_mismatch") : null;
                // Cancel keeps the dialog open with the error shown, so the user can correct the
                // entry.
                if (rule != null) { error.Message = rule; error.IsOpen = true; args.Cancel = true; return; }
                await Api.Raw(System.Net.Http.HttpMethod.Post, "/password",
                    new JsonObject { ["current"] = current.Password, ["password"] = pass1.Password });
                done = true;
            }
            catch (Exception x) when (x is ApiException or OfflineException)
            {
                error.Message = x.Message; error.IsOpen = true; args.Cancel = true;
            }
            finally { deferral.Complete(); }
        };
        await dialog.ShowAsync();
        // done is set only after the request returns, so closing the dialog or a failed save shows
        // no confirmation.
        if (!done) return;
        _ = await Dialogs.Make(XamlRoot, Loc.T("account.change_password"),
            Dialogs.Caption(Loc.T("account.password_changed")), "", null, Loc.T("common.ok")).ShowAsync();
    }
}
