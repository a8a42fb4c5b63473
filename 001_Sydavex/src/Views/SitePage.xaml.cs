/*
 * Shows the store's public site page: it loads the site status from "/site" and the settings from
 * "/settings", then draws either a builder (before the first build) or an editor, with a phone
 * preview beside it. The page-wide state is `_status`, `_values`, `_images`, the chosen `_tpl` and
 * `_layout`, the open `_section` and the unsaved preview texts in `_live`. Every handler reads and
 * writes that state. `Render` clears and rebuilds the whole tree from it, keeping only the info
 * bar and the preview. Save, toggle, upload and build calls each post to the API and, on success,
 * copy the result back into that state before redrawing or refreshing the preview. `Load` must
 * finish before `Render`, since `Built`, `Host` and every picker read `_status`.
 */
using System.Net.Http;
using System.Text.Json.Nodes;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Pickers;
using Sydavex.Core;
using Sydavex.Views.Controls;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;

namespace Sydavex.Views;

// The store's public site, owned by the desktop. Before the first build it's a *builder*;
// after, an *editor* — the looks picker and content fields — with a phone that previews the site.
public sealed partial class SitePage : Page
{
    // The site's languages, the one the desktop currently shows first.
    static (string Code, string Name)[] SiteLanguages() =>
    [.. new (string Code, string Name)[] { ("fa", "فارسی"), ("en", "English"), ("tr", "Türkçe"), ("ar", "العربية") }
        .OrderBy(l => l.Code == Loc.Lang ? 0 : 1)];

    /// <summary>
    /// Each section tab's key and icon glyph, in the order the tabs are listed. The key is also the
    /// label suffix ("site.tab." + key), the `_section` value, and the index into `Fields()`, so a
    /// new entry here needs a matching `Fields()` entry or `FillSection` fails on the lookup.
    /// </summary>
    static readonly (string Tab, string Glyph)[] Sections =
    [
        ("look", "\uE790"), ("content", "\uE8D2"), ("social", "\uE717"),
        ("online", "\uE719"), ("club", "\uE734"), ("agent", "\uE99A"),
    ];

    // These need a re-render
    static readonly HashSet<string> PreviewKeys = ["hero_title", "hero_cta", "hero_subtitle", "site_tagline"];

    /// <summary>
    /// Built afresh on every call, so `SiteLanguages()` is ordered by whatever `Loc.Lang` is at
    /// that moment. Each key is the setting name sent to "/settings" and read from `_values`; the
    /// second string is the label key, and `FieldKind` decides which control `Forms.Build` makes
    /// and how `FieldsCard` turns its value back into a string.
    /// </summary>
    static Dictionary<string, Field[]> Fields() => new()
    {
        // The language a link is opened in, independent of the language the desktop app shows.
        ["look"] = [
            new("site_language", "set.site_language", FieldKind.Choice, SiteLanguages(), HintKey: "set.site_language_hint"),
        ],
        ["content"] = [
            new("hero_title",    "site.hero_title", FieldKind.Text, HintKey: "site.hero_title_hint"),
            new("hero_cta",      "site.hero_cta", FieldKind.Text),
            new("hero_subtitle", "site.hero_subtitle", FieldKind.Text, Wide: true),
            new("site_tagline",  "set.site_tagline", FieldKind.Text),
            new("site_tagline_en", "set.site_tagline_en", FieldKind.Latin),
            new("site_description", "site.description", FieldKind.Multiline, HintKey: "site.description_hint"),
            new("site_description_en", "site.description_en", FieldKind.Latin, Wide: true),
            new("about_short",   "site.about_short", FieldKind.Multiline),
            new("about_short_en", "site.about_short_en", FieldKind.Latin, Wide: true),
            new("footer_note",   "site.footer_note", FieldKind.Text, Wide: true),
        ],
        ["social"] = [
            new("whatsapp",  "set.whatsapp", FieldKind.Phone),
            new("instagram", "set.instagram", FieldKind.Text),
            new("telegram",  "site.telegram", FieldKind.Text),
        ],
        ["online"] = [
            new("ordering_enabled", "set.ordering_enabled", FieldKind.Bool, HintKey: "set.ordering_enabled_hint"),
            new("coming_soon_message", "site.coming_soon", FieldKind.Text, Wide: true),
            new("coming_soon_message_en", "site.coming_soon_en", FieldKind.Latin, Wide: true),
            new("force_closed", "set.force_closed", FieldKind.Bool),
            new("closed_message", "set.closed_message", FieldKind.Text, Wide: true),
            new("closed_message_en", "set.closed_message_en", FieldKind.Latin, Wide: true),
            new("allow_pickup", "set.allow_pickup", FieldKind.Bool),
            new("allow_scheduling", "set.allow_scheduling", FieldKind.Bool),
            new("min_order_amount", "set.min_order", FieldKind.Money),
            new("min_lead_minutes", "site.min_lead", FieldKind.Number, HintKey: "site.min_lead_hint"),
            new("busy_step_orders", "site.busy_step", FieldKind.Number, HintKey: "site.busy_step_hint"),
            new("sms_status_updates", "set.sms_status", FieldKind.Bool),
            new("auto_approve_reviews", "set.auto_reviews", FieldKind.Bool),
        ],
        ["club"] = [
            new("loyalty_enabled", "set.loyalty", FieldKind.Bool),
            new("points_per_amount", "set.points_per", FieldKind.Money),
            new("point_value", "set.point_value", FieldKind.Money),
            new("min_redeem_points", "site.min_redeem", FieldKind.Number),
        ],
        ["agent"] = [
            new("agent_orders_enabled", "site.agent_enabled", FieldKind.Bool,
                HintKey: "site.agent_enabled_hint"),
            new("agent_default_order_cap", "site.agent_order_cap", FieldKind.Money),
            new("agent_default_daily_cap", "site.agent_daily_cap", FieldKind.Money,
                HintKey: "site.agent_caps_hint"),
        ],
    };

    /// <summary>
    /// Two rows, filled by `Render`: the header in row 0 and the body (or an error card) in row 1.
    /// </summary>
    readonly Grid _root = new() { Padding = new Thickness(28, 14, 28, 22), RowSpacing = 16 };
    /// <summary>
    /// A single bar reused by every message on the page; `Render` moves it into each new layout
    /// rather than making another.
    /// </summary>
    readonly InfoBar _bar = new() { IsClosable = true };
    /// <summary>
    /// Kept for the page's lifetime and re-parented on each render; only its `Show` input changes.
    /// </summary>
    readonly SitePreview _preview = new();

    /// <summary>
    /// The last "/site" response: the built flag, host, url, checks, templates, layouts and
    /// ordering state. `Built`, `Host` and `Url` read it on each access.
    /// </summary>
    JsonObject _status = [];
    /// <summary>
    /// The setting values from "/settings", filled with defaults, and updated in place after each
    /// successful save so later forms start from them.
    /// </summary>
    JsonObject _values = [];
    /// <summary>
    /// Image URLs by field name (logo, hero_image, og_image); an entry is set to null when its
    /// image is removed.
    /// </summary>
    JsonObject _images = [];
    /// <summary>
    /// The editor tab on show, kept across renders so a re-render opens on the same section.
    /// </summary>
    string _section = "look";
    /// <summary>
    /// The chosen template and layout. They change on a click but reach the server only with a
    /// build or a save of the look section.
    /// </summary>
    string _tpl = "momtaz";
    string _layout = "classic";
    /// <summary>
    /// Text typed into a preview field but not yet saved, keyed by setting name. `Live` prefers it
    /// over `_values`, and it is cleared on a save or a section change.
    /// </summary>
    readonly Dictionary<string, string> _live = new();
    /// <summary>
    /// Set by the logo's `ImageSlot` to its own picker, so the checklist's logo button opens the
    /// same picker and upload.
    /// </summary>
    Func<Task>? _pickLogo;

    public SitePage()
    {
        InitializeComponent();
        // Row 0 sizes to the header; row 1 takes the rest of the height.
        _root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Content = _root;
        // Runs on every `Loaded`, so coming back to the page fetches the status and settings
        // again.
        Loaded += async (_, _) => await Load();
        // A change in the catalogue refreshes the preview.
        Action onCatalog = () => DispatcherQueue.TryEnqueue(RefreshPreview);
        // The same delegate instance is added on load and removed on unload, so the static event
        // doesn't keep an unloaded page alive or call it twice. `TryEnqueue` moves the refresh
        // onto this page's UI queue, whatever thread raises `Updated`.
        Loaded += (_, _) => Catalog.Updated += onCatalog;
        Unloaded += (_, _) => Catalog.Updated -= onCatalog;
    }

    async Task Load()
    {
        // Another section's load may mean this one has something earlier to show.
        if (Catalog.Current.Products.Count == 0)
        {
            // Shows the cached catalogue at once, then starts a refresh without waiting for it.
            Catalog.LoadCached();
            _ = Catalog.Refresh();
        }
        try
        {
            // The "/site" request is started before "/settings" is awaited, so the two requests
            // run at the same time; the status is awaited only after the settings have arrived.
            var status = Api.Raw(HttpMethod.Get, "/site");
            var settings = await Api.Raw(HttpMethod.Get, "/settings");
            _status = await status;
            // A response without a "values" or "images" object leaves an empty one, so later
            // lookups find nothing instead of failing.
            _values = settings["values"] as JsonObject ?? [];
            _images = settings["images"] as JsonObject ?? [];
            // Defaults are filled in before any form or the preview reads `_values`.
            SettingDefaults.Apply(_values);
            // Without a template or layout in the status, the page falls back to "momtaz" and
            // "classic".
            _tpl = J.S(_status, "template", "momtaz");
            _layout = J.S(_status, "layout", "classic");
        }
        catch (Exception e) when (e is ApiException or OfflineException)
        {
            // On failure the page shows only the header and the error text, with no builder,
            // editor or preview. On a first load `_status` is still empty, so the header shows
            // just the title.
            _root.Children.Clear();
            _root.Children.Add(Header());
            var card = new GlassCard { Content = Dialogs.Caption(e.Message), Padding = new Thickness(26) };
            Grid.SetRow(card, 1);
            _root.Children.Add(card);
            return;
        }
        Render();
    }

    /// <summary>
    /// Opens the shared bar with a message; callers pass `Warning` or `Error` to override the
    /// default `Success` severity.
    /// </summary>
    void Info(string message, InfoBarSeverity severity = InfoBarSeverity.Success)
    {
        _bar.Message = message;
        _bar.Severity = severity;
        _bar.IsOpen = true;
    }

    /// <summary>
    /// `J.B` and `J.S` read these from the current `_status`, so assigning a new status object
    /// changes all three at once.
    /// </summary>
    bool Built => J.B(_status, "built");
    string Host => J.S(_status, "host", "");
    string Url => J.S(_status, "url", "");

    /// <summary>
    /// Looks up a named style in the application's resources and casts it to `Style`.
    /// </summary>
    static Style St(string key) => (Style)Application.Current.Resources[key];

    // ---------------------------------------------------------------- page

    void Render()
    {
        // Everything under the root is discarded; the new tree is built only from the page fields.
        _root.Children.Clear();
        _root.Children.Add(Header());

        var main = new StackPanel { Spacing = 16, MaxWidth = 860 };
        // An element can sit in only one panel's children at a time, so the kept bar and preview
        // leave the old tree before being added here.
        Detach(_bar);
        Detach(_preview.View);
        main.Children.Add(_bar);

        // The built flag from the last status decides which of the two forms fills the main
        // column.
        if (Built) BuildEditor(main);
        else BuildBuilder(main);

        // Two columns where there's room; under 1000 the phone is hidden.
        var body = new Grid { ColumnSpacing = 28 };
        // Column 0 holds the scrolling form; column 1 sizes to the phone.
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        body.Children.Add(Adaptive.PageScroll(main));
        var phone = new Grid { RowSpacing = 10 };
        phone.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        phone.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        phone.Children.Add(new TextBlock { Text = Loc.T("site.preview"), Style = St("EyebrowText"), HorizontalAlignment = HorizontalAlignment.Center });
        // The phone goes in row 1 of its grid, under the "site.preview" caption in row 0.
        Grid.SetRow(_preview.View, 1);
        phone.Children.Add(_preview.View);
        Grid.SetColumn(phone, 1);
        body.Children.Add(phone);

        // At widths from 1000 up the phone is shown with a 28 gap; at 980, for example, it
        // collapses and the gap drops to 0, so the form takes the full width. Until the first size
        // change the phone stays visible.
        body.SizeChanged += (_, e) =>
        {
            var wide = e.NewSize.Width >= 1000;
            phone.Visibility = wide ? Visibility.Visible : Visibility.Collapsed;
            body.ColumnSpacing = wide ? 28 : 0;
        };
        Grid.SetRow(body, 1);
        _root.Children.Add(body);

        // Redraws the phone from the state the new tree was built from.
        RefreshPreview();
    }

    // The bar and the phone are kept across renders, so they leave their old parent first.
    static void Detach(FrameworkElement el)
    {
        // Only a `Panel` parent is handled here; that is the kind of parent `Render` gives both
        // elements.
        if (el.Parent is Panel p) p.Children.Remove(el);
    }

    // A link to the published site, and a copy of it — both only once it's built.
    FrameworkElement Header()
    {
        // Title on the left in a star column; the buttons, when present, sit in an auto column at
        // the end.
        var row = new Grid { ColumnSpacing = 12 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var side = new StackPanel { Spacing = 2 };
        side.Children.Add(new TextBlock { Text = Loc.T("nav.site"), Style = St("H1Text") });
        // The built or unbuilt subtitle shows only once a status has been loaded; an empty status
        // gives just the title.
        if (_status.Count > 0)
        {
            side.Children.Add(Dialogs.Caption(Built ? Loc.T("site.sub_built") : Loc.T("site.sub_unbuilt")));
        }
        row.Children.Add(side);

        if (Built)
        {
            var actions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, VerticalAlignment = VerticalAlignment.Center };
            var open = new Button { Content = IconText("\uE8A7", Loc.T("site.open")), Style = St("PrimaryPill") };
            // The button's content is an icon and a label, so the accessible name is set
            // explicitly with the same text.
            SetAccessibleName(open, Loc.T("site.open"));
            // Opens the URL from the current status in the system's default handler.
            open.Click += async (_, _) => await Windows.System.Launcher.LaunchUriAsync(new Uri(Url));
            var copy = new Button { Content = IconText("\uE8C8", Loc.T("site.copy")), Style = St("GhostPill") };
            SetAccessibleName(copy, Loc.T("site.copy"));
            copy.Click += (_, _) =>
            {
                // Puts the site URL on the clipboard as plain text, then confirms in the bar.
                var dp = new DataPackage();
                dp.SetText(Url);
                Clipboard.SetContent(dp);
                Info(Loc.T("site.copied"));
            };
            // Copy is added first and open last, so open sits at the end of the row.
            actions.Children.Add(copy);
            actions.Children.Add(open);
            Grid.SetColumn(actions, 1);
            row.Children.Add(actions);
        }
        return row;
    }

    /// <summary>
    /// An icon from the app's "IconFont" resource followed by a label, used as the content of
    /// buttons and section tabs.
    /// </summary>
    static StackPanel IconText(string glyph, string text) => new()
    {
        Orientation = Orientation.Horizontal,
        Spacing = 8,
        Children =
        {
            new FontIcon
            {
                Glyph = glyph,
                FontFamily = (FontFamily)Application.Current.Resources["IconFont"],
                FontSize = 15,
            },
            new TextBlock { Text = text, VerticalAlignment = VerticalAlignment.Center },
        },
    };

    /// <summary>
    /// Shows the host and, under it, any domain still waiting to be connected.
    /// </summary>
    FrameworkElement AddressLine()
    {
        var stack = new StackPanel { Spacing = 4 };
        var line = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        line.Children.Add(new FontIcon
        {
            Glyph = "\uE774",
            FontFamily = (FontFamily)Application.Current.Resources["IconFont"],
            FontSize = 14,
            Foreground = Res.Get("Ink2Brush"),
        });
        // The host keeps left-to-right flow so a domain reads correctly inside a right-to-left
        // interface, and it can be selected for copying.
        line.Children.Add(new TextBlock
        {
            Text = Host,
            FontWeight = FontWeights.SemiBold,
            FlowDirection = FlowDirection.LeftToRight,
            IsTextSelectionEnabled = true,
        });
        stack.Children.Add(line);
        // The pending-domain caption appears only when the status holds a non-empty value.
        var pending = J.S(_status, "pending_domain");
        if (!string.IsNullOrEmpty(pending))
        {
            stack.Children.Add(Dialogs.Caption(Loc.T("site.pending_domain", pending)));
        }
        return stack;
    }

    // ---------------------------------------------------------------- builder

    void BuildBuilder(StackPanel main)
    {
        // First card: a warning eyebrow, a title with the site's name, a body text and the address
        // the site will get.
        var whole = new StackPanel { Spacing = 10 };
        whole.Children.Add(new TextBlock
        {
            Text = Loc.T("site.unbuilt.eyebrow"),
            Style = St("EyebrowText"),
            Foreground = Res.Get("WarnBrush"),
        });
        // The site name comes from the settings, not the status, and is passed into the localized
        // title.
        whole.Children.Add(new TextBlock
        {
            Text = Loc.T("site.unbuilt.title", J.S(_values, "site_name")),
            FontSize = 26,
            FontWeight = FontWeights.ExtraBold,
            TextWrapping = TextWrapping.WrapWholeWords,
        });
        whole.Children.Add(new TextBlock
        {
            Text = Loc.T("site.unbuilt.body"),
            Style = St("BodyText"),
            TextWrapping = TextWrapping.WrapWholeWords,
            Foreground = Res.Get("Ink2Brush"),
        });
        whole.Children.Add(AddressLine());
        main.Children.Add(new GlassCard { Content = whole, Padding = new Thickness(26) });

        // Second card: the same layout and colour pickers the editor uses, then the site language
        // and a compact logo slot.
        var looks = new StackPanel { Spacing = 14 };
        AddLookPickers(looks);
        var lang = new ComboBox
        {
            Header = Loc.T("set.site_language"),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            CornerRadius = new CornerRadius(12),
        };
        // The site language already stored on the server, or the desktop's own language when there
        // is none.
        var current = J.S(_status, "language", Loc.Lang);
        foreach (var (Code, Name) in SiteLanguages())
        {
            lang.Items.Add(new ComboBoxItem { Content = Name, Tag = Code });
        }
        // `FindIndex` gives -1 for an unknown code, and `Math.Max` turns that into 0, the
        // desktop's language, since `SiteLanguages` puts it first. With the desktop in "en" and a
        // stored "tr", the order is en, fa, tr, ar and index 2 is selected.
        lang.SelectedIndex = Math.Max(0, SiteLanguages().ToList()
            .FindIndex(x => x.Code == current));
        // Building the logo slot also sets `_pickLogo`, and this happens before the checklist
        // below, so the checklist's logo button already has a picker to call.
        var logo = ImageSlot("logo", compact: true);

        looks.Children.Add(Adaptive.Pair(lang, logo, 520));
        main.Children.Add(new GlassCard { Content = looks, Padding = new Thickness(26) });

        var confirm = new StackPanel { Spacing = 6 };
        confirm.Children.Add(new TextBlock
        {
            Text = Loc.T("site.ready"),
            Style = St("H2Text"),
        });
        confirm.Children.Add(Dialogs.Caption(Loc.T("site.ready_hint")));
        // Every check is drawn, but only checks that are required and not ok go into `missing`; an
        // optional check that fails shows but doesn't block the build.
        var missing = new List<string>();
        foreach (var c in J.Arr(_status, "checks"))
        {
            confirm.Children.Add(CheckRow(c));
            if (J.B(c, "required") && !J.B(c, "ok")) missing.Add(Loc.T("site.check." + J.S(c, "key")));
        }
        main.Children.Add(new GlassCard { Content = confirm, Padding = new Thickness(26, 22, 26, 18) });

        // The build button starts disabled whenever a required check is failing.
        var build = new Button
        {
            Content = IconText("\uE768", Loc.T("site.build")),
            Style = St("PrimaryPill"),
            MinHeight = 54,
            Padding = new Thickness(34, 0, 34, 0),
            FontSize = 17,
            IsEnabled = missing.Count == 0,
        };
        SetAccessibleName(build, Loc.T("site.build"));
        var buildCard = new StackPanel { Spacing = 10 };
        buildCard.Children.Add(build);
        // With nothing missing the hint names the future host; otherwise it lists the missing
        // items, joined with an Arabic comma in right-to-left languages.
        buildCard.Children.Add(Dialogs.Caption(missing.Count == 0
            ? Loc.T("site.build_hint", Host)
            : Loc.T("site.build_blocked", string.Join(Loc.IsRtl ? "، " : ", ", missing))));
        main.Children.Add(new GlassCard { Content = buildCard, Padding = new Thickness(26) });

        build.Click += async (_, _) =>
        {
            // Disabled during the request so a second click can't send a second build.
            build.IsEnabled = false;
            try
            {
                // The build sends the look chosen on this page and the selected language, falling
                // back to the stored or desktop language when no item is selected.
                var r = await Api.Raw(HttpMethod.Post, "/site/build", new JsonObject
                {
                    ["template"] = _tpl,
                    ["layout"] = _layout,
                    ["language"] = (lang.SelectedItem as ComboBoxItem)?.Tag as string ?? current,
                });
                // The response is the new status; it decides below whether the page becomes an
                // editor.
                _status = r;
                // Still a builder: what's missing came back.
                if (!Built)
                {
                    // Rebuilding the builder also recreates the build button, enabled or not from
                    // the new checks.
                    Render();
                    Info(Loc.T("site.build_blocked",
                        string.Join(Loc.IsRtl ? "، " : ", ",
                            (r["missing"] as JsonArray ?? new JsonArray()).Select(m => Loc.T("site.check." + J.S(m))))), InfoBarSeverity.Warning);
                    return;
                }
                // It went out with it, so the editor needn't load it a second time.
                _values["site_template"] = _tpl;
                _values["site_layout"] = _layout;
                _section = "look"; // next time it's an editor's, and that opens on the look page
                // `Built` is now true, so this render draws the editor; the old button is replaced
                // with the old tree.
                Render();
                Info(Loc.T("site.built_msg", Host));
            }
            catch (Exception e) when (e is ApiException or OfflineException)
            {
                // On failure the builder stays as it is and the button is enabled again for
                // another try.
                Info(e.Message, InfoBarSeverity.Error);
                build.IsEnabled = true;
            }
        };
    }

    /// <summary>
    /// One checklist row: a status dot, the label with its badges, and, when the check fails, a
    /// button that leads to a fix.
    /// </summary>
    FrameworkElement CheckRow(JsonObject c)
    {
        // Three visual states follow from these flags: ok; failing and required; failing and
        // optional.
        var ok = J.B(c, "ok");
        var required = J.B(c, "required");
        var key = J.S(c, "key");
        var row = new Grid { ColumnSpacing = 12, MinHeight = 44, Padding = new Thickness(0, 4, 0, 4) };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var dot = new Border
        {
            Width = 28,
            Height = 28,
            CornerRadius = new CornerRadius(14),
            VerticalAlignment = VerticalAlignment.Center,
            Background = Res.Get(ok ? "OkSoftBrush" : required ? "BadSoftBrush" : "WarnSoftBrush"),
            Child = new FontIcon
            {
                Glyph = ok ? "\uE73E" : required ? "\uE711" : "\uE710",
                FontFamily = (FontFamily)Application.Current.Resources["IconFont"],
                FontSize = 12,
                Foreground = Res.Get(ok ? "OkBrush" : required ? "BadBrush" : "WarnBrush"),
            },
        };
        row.Children.Add(dot);

        var meta = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Orientation = Orientation.Horizontal, Spacing = 8 };
        meta.Children.Add(new TextBlock
        {
            Text = Loc.T("site.check." + key),
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
        });
        // Only the menu check, and only when it passes, shows how many items it counted.
        if (key == "menu" && ok)
        {
            meta.Children.Add(Dialogs.Caption(Loc.T("site.check.menu_count", J.I(c, "count"))));
        }
        // The "required" badge marks only the failing checks that block the build.
        if (required && !ok)
        {
            meta.Children.Add(new Border
            {
                Padding = new Thickness(8, 1, 8, 2),
                CornerRadius = new CornerRadius(8),
                Background = Res.Get("BadSoftBrush"),
                VerticalAlignment = VerticalAlignment.Center,
                Child = new TextBlock { Text = Loc.T("site.required"), FontSize = 11, Foreground = Res.Get("BadBrush") },
            });
        }
        Grid.SetColumn(meta, 1);
        row.Children.Add(meta);

        // A way to fix what's missing: the logo is picked here, the rest opens where it is set.
        if (!ok)
        {
            // A target has the form "page:tab". "x:y" opens page x with the argument "tab:y", a
            // target without a colon opens the page with no argument, and "site:logo" is handled
            // on this page instead.
            var target = J.S(c, "target");
            var fix = new Button
            {
                Content = Loc.T(target == "site:logo" ? "site.pick_logo" : "site.fix"),
                Style = St("GhostPill"),
                MinHeight = 34,
                Padding = new Thickness(14, 0, 14, 0),
                VerticalAlignment = VerticalAlignment.Center,
            };
            fix.Click += async (_, _) =>
            {
                if (target == "site:logo")
                {
                    // When no logo slot has registered a picker, the click does nothing.
                    if (_pickLogo != null)
                    {
                        await _pickLogo();
                    }
                    return;
                }
                var tc = target.Split(':');
                ShellPage.Current?.Open(tc[0], tc.Length > 1 ? "tab:" + tc[1] : null);
            };
            Grid.SetColumn(fix, 2);
            row.Children.Add(fix);
        }
        return row;
    }

    // ---------------------------------------------------------------- editor

    void AddLookPickers(StackPanel look)
    {
        // The layout picker comes before the colour (template) picker, each under a heading and a
        // hint; both builder and editor use this block.
        look.Children.Add(new TextBlock { Text = Loc.T("site.layout"), Style = St("H2Text") });
        look.Children.Add(Dialogs.Caption(Loc.T("site.layout_hint")));
        look.Children.Add(LayoutPicker());
        look.Children.Add(new TextBlock { Text = Loc.T("site.colors"), Style = St("H2Text"), Margin = new Thickness(0, 10, 0, 0) });
        look.Children.Add(Dialogs.Caption(Loc.T("site.look_hint")));
        look.Children.Add(TemplatePicker());
    }

    FrameworkElement LayoutPicker()
    {
        // Cards are kept with their layout ids so the highlight can be repainted without
        // rebuilding the picker.
        var wrap = new WrapPanel { HorizontalSpacing = 10, VerticalSpacing = 10 };
        var cards = new List<(string Id, Border Card)>();

        // Gives the brand border to the card whose id equals `_layout` and the hairline border to
        // every other card.
        void PaintLayouts()
        {
            foreach (var (id, card) in cards)
            {
                card.BorderBrush = id == _layout ? Res.Get("BrandBrush") : Res.Get("HairlineBrush");
            }
        }

        // The layouts are those the server lists in the status; without any the picker is empty.
        foreach (var t in J.Arr(_status, "layouts"))
        {
            var id = J.S(t, "id");
            // The translation wins where there is one, as for the templates.
            var name = Loc.T("layout." + id) is var ln && ln != "layout." + id ? ln : J.S(t, "name");
            // `Loc.T` returning the key itself is treated as "no translation", so the server's
            // description is shown instead.
            var desc = Loc.T("layout." + id + "_desc") is var d && d != "layout." + id + "_desc"
                ? d : J.S(t, "description");
            var stack = new StackPanel { Spacing = 8 };
            stack.Children.Add(Wireframe(id));
            stack.Children.Add(new TextBlock { Text = name, FontWeight = FontWeights.SemiBold });
            stack.Children.Add(new TextBlock
            {
                Text = desc,
                Style = St("CaptionText"),
                FontSize = 12,
                TextWrapping = TextWrapping.WrapWholeWords,
                MaxLines = 3,
                Height = 50,
            });
            var card = new Border
            {
                Width = 226,
                Padding = new Thickness(8, 8, 8, 10),
                CornerRadius = new CornerRadius(16),
                Background = Res.Get("ShellBrush"),
                BorderThickness = new Thickness(2),
                Child = stack,
            };
            // A transparent, unpadded button wraps the card so the whole card is clickable and
            // only the card's own border shows.
            var btn = new Button { Content = card, Padding = new Thickness(0), Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent), BorderThickness = new Thickness(0) };
            SetAccessibleName(btn, name);
            // Only the local choice changes; it is sent with a build or with a save of the look
            // section.
            btn.Click += (_, _) =>
            {
                _layout = id;
                PaintLayouts();
                RefreshPreview();
            };
            cards.Add((id, card));
            wrap.Children.Add(btn);
        }
        // Paints once so the current layout is marked before any click.
        PaintLayouts();
        return wrap;
    }

    // The templates: the site's colours, drawn as a swatch of accent on background.
    FrameworkElement TemplatePicker()
    {
        // Works like the layout picker, with cards repainted through `IsTemplate`.
        var wrap = new WrapPanel { HorizontalSpacing = 10, VerticalSpacing = 10 };
        var cards = new List<(JsonObject T, Border Card)>();
        void Paint()
        {
            foreach (var (t, card) in cards)
                card.BorderBrush = IsTemplate(t) ? Res.Get("BrandBrush") : Res.Get("HairlineBrush");
        }
        foreach (var t in J.Arr(_status, "templates"))
        {
            var id = J.S(t, "id");
            // As with layouts, the localized name wins unless `Loc.T` returns the key itself.
            var name = Loc.T($"template.{id}") is var tn && tn != $"template.{id}" ? tn : J.S(t, "name");
            // The swatch is the template's background colour with a small pill of its accent at
            // the bottom left; white and crimson stand in for colours that `SitePreview.Hex` can't
            // use.
            var swatch = new Border
            {
                Height = 54, CornerRadius = new CornerRadius(10), Padding = new Thickness(10),
                Background = new SolidColorBrush(SitePreview.Hex(J.S(t, "background"), Microsoft.UI.Colors.White)),
                Child = new Border
                {
                    Width = 44, Height = 14, CornerRadius = new CornerRadius(7), HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Background = new SolidColorBrush(SitePreview.Hex(J.S(t, "accent"), Microsoft.UI.Colors.Crimson)),
                },
            };
            var stack = new StackPanel { Spacing = 6 };
            stack.Children.Add(swatch);
            stack.Children.Add(new TextBlock { Text = name, FontWeight = FontWeights.SemiBold });
            var card = new Border
            {
                Width = 150, Padding = new Thickness(8), CornerRadius = new CornerRadius(14),
                Background = Res.Get("ShellBrush"), BorderThickness = new Thickness(2), Child = stack,
            };
            var btn = new Button { Content = card, Padding = new Thickness(0), Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent), BorderThickness = new Thickness(0) };
            SetAccessibleName(btn, name);
            btn.Click += (_, _) =>
            {
                // Stores only the id, the same value `IsTemplate` compares and the save sends.
                _tpl = id;
                Paint();
                RefreshPreview();
            };
            cards.Add((t, card));
            wrap.Children.Add(btn);
        }
        Paint();
        return wrap;
    }

    // The phone redrawn from the look chosen, the texts as typed and the images saved.
    void RefreshPreview()
    {
        // The template in use is looked up among those the status lists; its accent, background
        // and dark flag colour the phone.
        var t = J.Arr(_status, "templates").FirstOrDefault(IsTemplate);
        // The site name and images come from saved data only, while the four preview texts come
        // from `Live`, so typing shows at once and the name changes only after a save.
        _preview.Show(new SitePreviewState(_layout, J.S(t, "accent"), J.S(t, "background"), J.B(t, "dark"),
            J.S(_values, "site_name"), Live("site_tagline"), Live("hero_title"), Live("hero_subtitle"), Live("hero_cta"),
            J.S(_images, "logo"), J.S(_images, "hero_image"), Host));
    }

    // A small soft rectangle of the layout's shape, so the choice can be compared at sight.
    static FrameworkElement Wireframe(string id)
    {
        // Resource brushes read once and shared by every box in the drawing.
        var ink = Res.Get("Ink3Brush");
        var brand = Res.Get("BrandBrush");
        var tint = Res.Get("BrandSoftBrush");
        var hair = Res.Get("HairlineBrush");
        // A small filled box. Boxes in the ink brush are drawn at 0.45 opacity, so text-like lines
        // look softer than brand and tint blocks.
        Border Box(double w, double h, Brush b, HorizontalAlignment a = HorizontalAlignment.Stretch,
            double r = 3) => new()
            {
                Width = w,
                Height = h,
                Background = b,
                CornerRadius = new CornerRadius(r),
                HorizontalAlignment = a,
                Opacity = b == ink ? 0.45 : 1,
            };

        // A fixed height keeps all three wireframes the same size, whatever each one draws.
        var canvas = new StackPanel { Spacing = 5, Padding = new Thickness(10), Height = 112 };
        switch (id)
        {
            // A tinted hero with a title line and a button, over a row of three equal tiles.
            case "showcase":
                var hero = new Grid { Height = 50, CornerRadius = new CornerRadius(6), Background = tint };
                var text = new StackPanel { Spacing = 3, VerticalAlignment = VerticalAlignment.Bottom, Padding = new Thickness(6) };
                text.Children.Add(Box(70, 7, ink, HorizontalAlignment.Left));
                text.Children.Add(Box(30, 7, brand, HorizontalAlignment.Left, 4));
                hero.Children.Add(text);
                canvas.Children.Add(hero);
                var tiles = new Grid { ColumnSpacing = 5 };
                for (var i = 0; i < 3; i++)
                {
                    tiles.ColumnDefinitions.Add(new ColumnDefinition());
                    var tile = new Border { Height = 36, CornerRadius = new CornerRadius(5), Background = tint };
                    Grid.SetColumn(tile, i);
                    tiles.Children.Add(tile);
                }
                canvas.Children.Add(tiles);
                break;
            // A logo and name row, three filter chips with the first one in the brand colour, then
            // three list lines, each with two text lines and a thumbnail.
            case "quick":
                var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 5 };
                head.Children.Add(Box(14, 14, brand, r: 4));
                head.Children.Add(Box(56, 7, ink));
                canvas.Children.Add(head);
                var chips = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
                chips.Children.Add(Box(26, 9, brand, r: 5));
                chips.Children.Add(Box(26, 9, hair, r: 5));
                chips.Children.Add(Box(26, 9, hair, r: 5));
                canvas.Children.Add(chips);
                for (var i = 0; i < 3; i++)
                {
                    var line = new Grid { Height = 17, ColumnSpacing = 5 };
                    line.ColumnDefinitions.Add(new ColumnDefinition());
                    line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                    var texts = new StackPanel { Spacing = 3, VerticalAlignment = VerticalAlignment.Center };
                    texts.Children.Add(Box(60, 5, ink, HorizontalAlignment.Left));
                    texts.Children.Add(Box(30, 4, ink, HorizontalAlignment.Left));
                    line.Children.Add(texts);
                    var img = Box(17, 17, tint, r: 4);
                    Grid.SetColumn(img, 1);
                    line.Children.Add(img);
                    canvas.Children.Add(line);
                }
                break;
            // Any id other than the two above also gets this drawing: a centred title, subtitle
            // and button, four round category dots, and two outlined cards.
            default: // classic
                canvas.Children.Add(Box(90, 8, ink, HorizontalAlignment.Center));
                canvas.Children.Add(Box(50, 5, ink, HorizontalAlignment.Center));
                canvas.Children.Add(Box(36, 10, brand, HorizontalAlignment.Center, 5));
                var cards = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Spacing = 8,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 4, 0, 0),
                };
                for (var i = 0; i < 4; i++)
                {
                    cards.Children.Add(Box(18, 18, tint, r: 9));
                }
                canvas.Children.Add(cards);
                var row = new Grid { ColumnSpacing = 5 };
                for (var i = 0; i < 2; i++)
                {
                    row.ColumnDefinitions.Add(new ColumnDefinition());
                    var stamp = new Border { Height = 20, CornerRadius = new CornerRadius(4), BorderBrush = hair, BorderThickness = new Thickness(1) };
                    Grid.SetColumn(stamp, i);
                    row.Children.Add(stamp);
                }
                canvas.Children.Add(row);
                break;
        }

        return new Border
        {
            CornerRadius = new CornerRadius(12),
            Background = Res.Get("GlassBrush"),
            BorderBrush = hair,
            BorderThickness = new Thickness(1),
            Child = canvas,
        };
    }

    void BuildEditor(StackPanel main)
    {
        // Declared up front so the handlers and `Arrange` below can refer to controls that are
        // assigned later in this method.
        ToggleSwitch order = null!;
        TextBlock orderHint = null!;
        StackPanel nav = null!, content = null!;
        Border navBox = null!;
        // Null until the first `Arrange`, so that call always applies a layout instead of matching
        // a default.
        bool? narrow = null;

        // ------------------------------------------------------ status + ordering
        var header = new Grid { ColumnSpacing = 18, RowSpacing = 14 };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var liveLine = new StackPanel { Spacing = 6 };
        var title = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        title.Children.Add(new Ellipse
        {
            Width = 10,
            Height = 10,
            Fill = Res.Get("OkBrush"),
            VerticalAlignment = VerticalAlignment.Center,
        });
        title.Children.Add(new TextBlock { Text = Loc.T("site.live"), Style = St("H2Text") });
        liveLine.Children.Add(title);
        liveLine.Children.Add(AddressLine());
        header.Children.Add(liveLine);

        // The switch starts from the status flag, not from the saved setting.
        var isOpen = J.B(_status, "ordering");
        order = new ToggleSwitch
        {
            Header = Loc.T("site.ordering"),
            IsOn = isOpen,
            OnContent = Loc.T("common.on"),
            OffContent = Loc.T("common.off"),
            VerticalAlignment = VerticalAlignment.Center,
        };
        orderHint = Dialogs.Caption(Loc.T(isOpen ? "site.ordering_on" : "site.ordering_off"));
        var orderBox = new StackPanel { Spacing = 2, MaxWidth = 280 };
        orderBox.Children.Add(order);
        orderBox.Children.Add(orderHint);
        // Each toggle posts only "ordering_enabled" as "1" or "0", and the switch is disabled
        // until the request ends.
        order.Toggled += async (_, _) =>
        {
            order.IsEnabled = false;
            try
            {
                await Api.Raw(HttpMethod.Post, "/settings", new JsonObject
                {
                    ["ordering_enabled"] = order.IsOn ? "1" : "0",
                });
                // The status flag and the cached setting are kept equal, and an online section on
                // show is rebuilt from them, so its toggle and this switch agree.
                _status["ordering"] = order.IsOn;
                _values["ordering_enabled"] = order.IsOn ? "1" : "0";
                // `content` is assigned further down, but the handler reads it only after a
                // toggle, by which time it holds the section panel.
                if (_section == "online") FillSection(content);
                orderHint.Text = Loc.T(order.IsOn ? "site.ordering_on" : "site.ordering_off");
                Info(Loc.T("form.saved"));
            }
            catch (Exception e) when (e is ApiException or OfflineException)
            {
                Info(e.Message, InfoBarSeverity.Error);
            }
            finally { order.IsEnabled = true; }
        };
        Grid.SetColumn(orderBox, 1);
        header.Children.Add(orderBox);

        main.Children.Add(new GlassCard { Content = header, Padding = new Thickness(26, 20, 26, 20) });

        // ------------------------------------------------------ sections
        nav = new StackPanel { Spacing = 4 };
        content = new StackPanel { Spacing = 16 };

        // One radio tab per section, all in one group; the tab matching `_section` starts checked,
        // so a re-render keeps the open tab.
        foreach (var (key, glyph) in Sections)
        {
            var tab = new RadioButton
            {
                Content = IconText(glyph, Loc.T("site.tab." + key)),
                Style = St("SegmentPill"),
                GroupName = "sitesec",
                IsChecked = key == _section,
                HorizontalContentAlignment = HorizontalAlignment.Left,
            };
            // Switching tabs swaps only the content panel, not the whole page.
            tab.Click += (_, _) =>
            {
                _section = key;
                FillSection(content);
            };
            nav.Children.Add(tab);
        }
        navBox = new Border
        {
            Child = nav,
            CornerRadius = new CornerRadius(18),
            Padding = new Thickness(5),
            Background = Res.Get("ShellBrush"),
            BorderBrush = Res.Get("HairlineBrush"),
            BorderThickness = new Thickness(1),
            VerticalAlignment = VerticalAlignment.Top,
        };

        // The section list above the page on a narrow window, in one row.
        var cols = new Grid { ColumnSpacing = 16, RowSpacing = 12 };
        // Column 0 holds the nav when wide; the second row is used only when narrow, with the
        // content under the nav.
        cols.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        cols.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        cols.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        cols.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        cols.Children.Add(navBox);
        cols.Children.Add(content);

        void Arrange(bool n)
        {
            // Returns when the mode hasn't changed, so a resize within the same mode doesn't reset
            // the grid.
            if (narrow == n) return;
            narrow = n;
            nav.Orientation = n ? Orientation.Horizontal : Orientation.Vertical;
            // When narrow the nav spans both columns, lays its tabs in one row and sizes to them;
            // when wide it is a 196-wide column beside the content.
            navBox.Width = n ? double.NaN : 196;
            navBox.HorizontalAlignment = n ? HorizontalAlignment.Left : HorizontalAlignment.Stretch;
            Grid.SetColumnSpan(navBox, n ? 2 : 1);
            Grid.SetRow(content, n ? 1 : 0);
            Grid.SetColumn(content, n ? 0 : 1);
            Grid.SetColumnSpan(content, n ? 2 : 1);
        }

        // Starts in the wide arrangement until the first size change reports the real width.
        Arrange(false);
        // Below 700 the nav goes on top: a width of 650 gives the narrow arrangement, 720 the wide
        // one.
        cols.SizeChanged += (_, e) => Arrange(e.NewSize.Width < 700);
        main.Children.Add(cols);

        FillSection(content);
    }

    void FillSection(StackPanel content)
    {
        // Unsaved texts from the previous section are dropped, so the preview goes back to saved
        // values.
        _live.Clear();
        content.Children.Clear();
        if (_section == "look")
        {
            var look = new StackPanel { Spacing = 14 };
            AddLookPickers(look);
            // The look pickers are passed as the card's top part, which makes that card's save
            // also send the template and layout.
            content.Children.Add(FieldsCard(Fields()["look"], look));
            content.Children.Add(ImagesCard());
        }
        else
        {
            // The other sections are a single form card built from their field list.
            content.Children.Add(FieldsCard(Fields()[_section]));
        }

        // Where the contact links show up on the site.
        if (_section == "social")
        {
            content.Children.Add(new GlassCard
            {
                Content = Dialogs.Caption(Loc.T("site.contact_where")),
                Padding = new Thickness(26, 16, 26, 16),
            });
        }
        // The preview is redrawn after every section change, so it matches the cleared `_live`.
        RefreshPreview();
    }

    // Whether a template is the one in use, by its id — which is what is stored.
    bool IsTemplate(JsonObject t) => J.S(t, "id") == _tpl;

    // What the preview should show for a field — the value in the box, before it's saved.
    string Live(string key) => _live.TryGetValue(key, out var v) ? v : J.S(_values, key);

    /// <summary>
    /// Gives a control an accessible name, for buttons whose content is a panel instead of plain
    /// text.
    /// </summary>
    static void SetAccessibleName(UIElement el, string name)
    {
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(el, name);
    }

    /// <summary>
    /// One form card: a control for each field, live preview wiring for some text fields, and a
    /// save button that posts every field of the card together.
    /// </summary>
    GlassCard FieldsCard(Field[] fields, FrameworkElement? top = null)
    {
        var getters = new List<(Field F, Func<JsonNode?> Get)>();
        var cells = new List<(FrameworkElement El, bool Wide)>();
        foreach (var f in fields)
        {
            // `Forms.Build` gives the control, filled from `_values`, and a getter that reads its
            // current value when the card is saved.
            var (el, get) = Forms.Build(f, _values);
            // Multiline fields always take a full row, as do fields marked wide.
            cells.Add((el, f.Wide || f.Kind == FieldKind.Multiline));
            getters.Add((f, get));
            // Only the four preview keys are wired, and only when a text box can be found in the
            // control.
            if (PreviewKeys.Contains(f.Key) && FindTextBox(el) is { } tb)
            {
                tb.TextChanged += (_, _) =>
                {
                    // Stored trimmed, so spaces at the ends don't show in the phone.
                    _live[f.Key] = tb.Text.Trim();
                    RefreshPreview();
                };
            }
        }

        // The cells are laid out by `Adaptive.Columns` with 640 as its width value.
        var grid = Adaptive.Columns(cells, 640);
        var save = new Button
        {
            Content = Loc.T("common.save"),
            Style = St("PrimaryPill"),
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 8, 0, 0),
        };
        save.Click += async (_, _) =>
        {
            // Every field of the card is sent, not only the changed ones.
            var body = new JsonObject();
            foreach (var (f, get) in getters)
            {
                var j = get();
                // A null value is sent as "". A Bool is wrapped in a throwaway object so `J.B`
                // applies its usual reading, then sent as "1" or "0". Anything else is sent as its
                // string, or "" when `J.S` gives none.
                body[f.Key] = j is null
                    ? ""
                    : f.Kind == FieldKind.Bool
                        ? (J.B(new JsonObject { ["v"] = j.DeepClone() }, "v") ? "1" : "0")
                        : (J.S(j) ?? "");
            }
            // Only the look card has a top part, so only its save carries the template and layout.
            if (top != null)
            {
                body["site_template"] = _tpl;
                body["site_layout"] = _layout;
            }
            save.IsEnabled = false;
            try
            {
                // The saved values are copied into `_values` only after the request succeeds; on
                // failure the cached settings stay as they were.
                var r = await Api.Raw(HttpMethod.Post, "/settings", body);
                foreach (var kv in body)
                {
                    // A JSON node can belong to only one parent, so each value is cloned before it
                    // goes into `_values`.
                    _values[kv.Key] = kv.Value?.DeepClone();
                }
                // When ordering was saved from this card, the status flag is set to the same
                // value.
                if (body.ContainsKey("ordering_enabled"))
                {
                    _status["ordering"] = J.S(body, "ordering_enabled") == "1";
                }
                // The saved texts are now in `_values`, so the typed overrides are no longer
                // needed.
                _live.Clear();
                // Shows the server's message when the response has one, otherwise the generic
                // "saved" text.
                Info(J.S(r, "message", Loc.T("form.saved")));
                // The catalogue carries the hero and the coming-soon text, so it's reloaded.
                await Catalog.Refresh();
            }
            catch (Exception e) when (e is ApiException or OfflineException)
            {
                Info(e.Message, InfoBarSeverity.Error);
            }
            finally { save.IsEnabled = true; }
        };

        var stack = new StackPanel { Spacing = 14 };
        if (top != null) stack.Children.Add(top);
        stack.Children.Add(grid);
        stack.Children.Add(save);
        return new GlassCard { Content = stack, Padding = new Thickness(26) };
    }

    /// <summary>
    /// Finds the text box for live preview: the control itself, or the first text box among a
    /// panel's direct children. Any other shape gives null, and that field gets no live preview.
    /// </summary>
    static TextBox? FindTextBox(FrameworkElement el) => el switch
    {
        TextBox tb => tb,
        Panel p => p.Children.OfType<TextBox>().FirstOrDefault(),
        _ => null,
    };

    /// <summary>
    /// The three site images, each with a full slot; the field names are also the API field and the
    /// label suffix.
    /// </summary>
    GlassCard ImagesCard()
    {
        var stack = new StackPanel { Spacing = 14 };
        stack.Children.Add(new TextBlock { Text = Loc.T("site.images"), Style = St("H2Text") });
        stack.Children.Add(Dialogs.Caption(Loc.T("site.images_hint")));
        var cells = new List<(FrameworkElement El, bool Wide)>();
        foreach (var f in new[] { "logo", "hero_image", "og_image" })
        {
            cells.Add((ImageSlot(f), false));
        }
        // The slots are laid out by `Adaptive.Columns` with 520 as its width value.
        stack.Children.Add(Adaptive.Columns(cells, 520));
        return new GlassCard { Content = stack, Padding = new Thickness(26) };
    }

    /// <summary>
    /// One image slot: a label, an optional hint, a fixed-height frame with the image or a "none"
    /// caption, and pick and remove buttons. Compact puts the buttons beside a smaller frame.
    /// </summary>
    FrameworkElement ImageSlot(string field, bool compact = false)
    {
        var stack = new StackPanel { Spacing = 8 };
        stack.Children.Add(new TextBlock
        {
            Text = Loc.T("site.img." + field),
            FontWeight = FontWeights.SemiBold,
        });
        if (!compact)
        {
            stack.Children.Add(Dialogs.Caption(Loc.T("site.img." + field + "_hint")));
        }
        // The layout's side doesn't grow it: it's pinned to its height, however wide it is drawn
        var preview = new Image
        {
            Height = compact ? 56 : 110,
            Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform,
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        // The caption shown when there is no image, or when its URL can't be parsed.
        var empty = Dialogs.Caption(Loc.T("site.img.none"));
        empty.VerticalAlignment = VerticalAlignment.Center;
        // The frame's height is fixed a little above the image's, so the slot doesn't jump when
        // the image and the caption swap.
        var frame = new Border
        {
            Height = compact ? 66 : 122,
            Padding = new Thickness(6, 4, 6, 4),
            CornerRadius = new CornerRadius(12),
            BorderBrush = Res.Get("HairlineBrush"),
            BorderThickness = new Thickness(1),
        };
        void ShowImage(string? url)
        {
            // No URL, or an empty one, shows the "none" caption.
            if (string.IsNullOrEmpty(url))
            {
                frame.Child = empty;
                return;
            }
            try
            {
                // The `Uri` constructor throws `UriFormatException` on a string it can't parse;
                // that case falls back to the caption.
                preview.Source = new BitmapImage(new Uri(url));
                frame.Child = preview;
            }
            catch (UriFormatException)
            {
                frame.Child = empty;
            }
        }
        // Starts from the image URL already saved for this field.
        ShowImage(J.S(_images, field));
        var pick = new Button { Content = Loc.T("site.img.pick"), Style = St("GhostPill") };
        var remove = new Button { Content = Loc.T("common.delete"), Style = St("GhostPill") };
        // Each logo slot built overwrites `_pickLogo`, so the checklist calls the picker of the
        // most recently built logo slot.
        if (field == "logo")
        {
            _pickLogo = PickAsync;
        }

        async Task PickAsync()
        {
            // Limited to JPEG, PNG and WebP files and opens in the pictures library.
            var picker = new FileOpenPicker { ViewMode = PickerViewMode.Thumbnail, SuggestedStartLocation = PickerLocationId.PicturesLibrary };
            foreach (var e in new[] { ".jpg", ".jpeg", ".png", ".webp" })
            {
                picker.FileTypeFilter.Add(e);
            }
            // In a desktop app the picker must be tied to the main window's handle before it is
            // shown.
            WinRT.Interop.InitializeWithWindow.Initialize(picker, WinRT.Interop.WindowNative.GetWindowHandle(App.Main!));
            var file = await picker.PickSingleFileAsync();
            // A cancelled picker returns null and changes nothing.
            if (file is null)
            {
                return;
            }
            // Only the pick button is disabled during the upload; remove stays usable.
            pick.IsEnabled = false;
            try
            {
                // The field name is escaped into the query string of the upload address.
                var url = "/settings/image?field=" + Uri.EscapeDataString(field);
                var r = await Api.Upload(url, file.Path, "image");
                // The URL the server returns replaces the cached one and is shown in the frame.
                _images[field] = J.S(r, "url");
                ShowImage(J.S(r, "url"));
                Info(J.S(r, "message", Loc.T("form.saved")));
                // Before the first build the checklist depends on the logo, so it's reloaded.
                if (field is "logo" && !Built)
                {
                    // The status is fetched again and the page rebuilt, so the logo check turns
                    // ok. This also rebuilds this slot, already showing the new logo from
                    // `_images`.
                    _status = await Api.Raw(HttpMethod.Get, "/site");
                    Render();
                }
                else
                {
                    // Otherwise only the phone is redrawn, with the new image URL.
                    RefreshPreview();
                }
            }
            catch (Exception e) when (e is ApiException or OfflineException)
            {
                Info(e.Message, InfoBarSeverity.Error);
            }
            finally { pick.IsEnabled = true; }
        }

        pick.Click += async (_, _) => await PickAsync();
        remove.Click += async (_, _) =>
        {
            // With nothing saved for this field, remove does nothing and sends no request.
            if (string.IsNullOrEmpty(J.S(_images, field)))
            {
                return;
            }
            try
            {
                // The removal is a POST naming the field with "remove" set to "1"; the local copy
                // is cleared only after the server accepts it.
                var r = await Api.Raw(HttpMethod.Post, "/settings/image", new JsonObject { ["field"] = field, ["remove"] = "1" });
                _images[field] = null;
                ShowImage(null);
                Info(J.S(r, "message", Loc.T("form.saved")));
                RefreshPreview();
            }
            catch (Exception e) when (e is ApiException or OfflineException)
            {
                Info(e.Message, InfoBarSeverity.Error);
            }
        };

        FrameworkElement row;
        // Compact: the frame stretches in the first column, with pick and remove in auto columns
        // beside it, centred vertically.
        if (compact)
        {
            var side = new Grid { ColumnSpacing = 8 };
            side.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            side.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            side.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            side.Children.Add(frame);
            Grid.SetColumn(pick, 1);
            Grid.SetColumn(remove, 2);
            pick.VerticalAlignment = remove.VerticalAlignment = VerticalAlignment.Center;
            side.Children.Add(pick);
            side.Children.Add(remove);
            stack.Children.Add(side);
            return stack;
        }
        // Full size: the frame, then a row holding the pick and remove buttons under it.
        stack.Children.Add(frame);
        row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        ((StackPanel)row).Children.Add(pick);
        ((StackPanel)row).Children.Add(remove);
        stack.Children.Add(row);
        return stack;
    }
}
