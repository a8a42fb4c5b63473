/*
 * Shows the reusable option sets as cards and opens one dialog to create, edit or delete a set.
 * Load fetches the sets and the menu concurrently. It keeps the menu's categories and products in
 * fields so that Edit can build its target checkboxes from them. Each card's edit button, and the
 * header's add button, call Edit. Edit shows a dialog and passes the result to its local Save,
 * which posts the change or the delete and then always calls Load again. API and offline errors
 * are caught and shown in the shared info bar instead of propagating.
 */
using System.Net.Http;
using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sydavex.Core;
using Sydavex.Views.Controls;

namespace Sydavex.Views;

/// <summary>Reusable option sets. One set can be applied to many products or categories.</summary>
public sealed partial class OptionLibraryPage : Page
{
    /// <summary>
    /// Card container shown inside the scroll viewer; Load clears and refills it on every reload.
    /// </summary>
    private readonly WrapPanelLike _cards = new();
    /// <summary>
    /// One info bar reused for every success and error message through Info.
    /// </summary>
    private readonly InfoBar _bar = new() { IsClosable = true };
    /// <summary>
    /// Filled from /menu by Load and read by Edit; until the first Load succeeds the dialog shows
    /// no category or product checkboxes.
    /// </summary>
    private List<JsonObject> _categories = new();
    private List<JsonObject> _products = new();

    public OptionLibraryPage()
    {
        InitializeComponent();
        // Three rows: header, info bar, and the card scroller, which takes all remaining height.
        var root = new Grid { Padding = new Thickness(28, 14, 28, 22), RowSpacing = 14 };
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var header = new Grid();
        var titles = new StackPanel { Spacing = 2 };
        titles.Children.Add(new TextBlock { Text = Loc.T("nav.option_library"), Style = (Style)Application.Current.Resources["H1Text"] });
        titles.Children.Add(Dialogs.Caption(Loc.T("lib.subtitle")));
        header.Children.Add(titles);
        // The header grid has no columns, so the right-aligned button shares the single cell with
        // the title stack and sits at its right edge.
        var add = new Button { Content = Loc.T("lib.add"), Style = (Style)Application.Current.Resources["PrimaryPill"], HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top };
        // A null set tells Edit to build an empty form and to offer no delete button.
        add.Click += async (_, _) => await Edit(null);
        header.Children.Add(add);
        root.Children.Add(header);

        Grid.SetRow(_bar, 1);
        root.Children.Add(_bar);
        var sv = new ScrollViewer { Content = _cards.View };
        Grid.SetRow(sv, 2);
        root.Children.Add(sv);
        Content = root;
        // Loading waits for Loaded; Save also calls Load after every dialog closes.
        Loaded += async (_, _) => await Load();
    }

    /// <summary>
    /// Success is the default severity; error paths pass Error explicitly.
    /// </summary>
    private void Info(string m, InfoBarSeverity s = InfoBarSeverity.Success)
    { _bar.Message = m; _bar.Severity = s; _bar.IsOpen = true; }

    private async Task Load()
    {
        try
        {
            // Both requests start before either is awaited, so they run concurrently; after
            // WhenAll completes, reading Result does not block.
            var sets = Api.Raw(HttpMethod.Get, "/option-sets");
            var menu = Api.Raw(HttpMethod.Get, "/menu");
            await Task.WhenAll(sets, menu);
            // The cached lists and the cards are replaced only after both requests succeed, so a
            // failed reload keeps the previous content on screen.
            _categories = J.Arr(menu.Result, "categories");
            _products = J.Arr(menu.Result, "products");
            _cards.Clear();
            foreach (var s in J.Arr(sets.Result, "sets"))
                _cards.Add(Card(s));
            // With no sets, one placeholder card is shown in place of an empty area.
            if (J.Arr(sets.Result, "sets").Count == 0)
                _cards.Add(new GlassCard { Content = Dialogs.Caption(Loc.T("lib.empty")), Padding = new Thickness(24) });
        }
        catch (Exception ex) when (ex is ApiException or OfflineException) { Info(ex.Message, InfoBarSeverity.Error); }
    }

    /// <summary>
    /// Builds the usage label: the all flag wins over the lists, so a set with all on and 3
    /// categories still reads as all products; 2 categories and 5 products give the two counted
    /// phrases joined by " + "; no targets gives the unused text.
    /// </summary>
    private string Targets(JsonObject s)
    {
        if (J.B(s, "all")) return Loc.T("lib.all_products");
        var parts = new List<string>();
        // A missing or non-array field counts as zero.
        var c = (s["categories"] as JsonArray)?.Count ?? 0;
        var pr = (s["products"] as JsonArray)?.Count ?? 0;
        if (c > 0) parts.Add(Loc.T("lib.n_categories", c));
        if (pr > 0) parts.Add(Loc.T("lib.n_products", pr));
        return parts.Count == 0 ? Loc.T("lib.unused") : string.Join(" + ", parts);
    }

    private GlassCard Card(JsonObject s)
    {
        var sp = new StackPanel { Spacing = 8 };
        var head = new Grid();
        // Inactive sets are drawn at half opacity.
        head.Children.Add(new TextBlock { Text = J.S(s, "name"), Style = (Style)Application.Current.Resources["H2Text"], Opacity = J.B(s, "is_active") ? 1 : 0.5 });
        // Any type other than "single" is labelled as multi; required sets get the extra suffix.
        head.Children.Add(new TextBlock
        {
            Text = Loc.T(J.S(s, "type") == "single" ? "menu.group_single" : "menu.group_multi")
                + (J.B(s, "is_required") ? "  ·  " + Loc.T("opt.required") : ""),
            HorizontalAlignment = HorizontalAlignment.Right,
            Style = (Style)Application.Current.Resources["CaptionText"],
        });
        sp.Children.Add(head);
        foreach (var it in J.Arr(s, "items").Take(6))
        {
            var row = new Grid();
            row.Children.Add(new TextBlock { Text = J.S(it, "name"), Opacity = J.B(it, "is_available") ? 1 : 0.45 });
            // Only a positive price delta is shown, with a plus sign; zero or negative shows a
            // dash.
            row.Children.Add(new TextBlock { Text = J.L(it, "price_delta") > 0 ? "+" + Fmt.Money(J.L(it, "price_delta")) : "—", HorizontalAlignment = HorizontalAlignment.Right, Foreground = Res.Get("Ink2Brush") });
            sp.Children.Add(row);
        }
        if (J.Arr(s, "items").Count > 6) sp.Children.Add(Dialogs.Caption("…"));
        // Where it is used.
        sp.Children.Add(new Border
        {
            Style = (Style)Application.Current.Resources["ChipBorder"],
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 4, 0, 0),
            Child = new TextBlock { Text = Targets(s) + "  ·  " + Loc.T("lib.used_by", J.I(s, "used_by")), FontSize = 12, Foreground = Res.Get("BrandBrush") },
        });
        // The button captures this card's JsonObject, so Edit receives the set exactly as last
        // loaded.
        var edit = new Button { Content = Loc.T("common.edit"), Style = (Style)Application.Current.Resources["GhostPill"], HorizontalAlignment = HorizontalAlignment.Stretch, Margin = new Thickness(0, 6, 0, 0) };
        edit.Click += async (_, _) => await Edit(s);
        sp.Children.Add(edit);
        return new GlassCard { Content = sp, Padding = new Thickness(20), Margin = new Thickness(0, 0, 14, 14) };
    }

    /// <summary>Add or edit an option set: its items plus where it applies.</summary>
    private async Task Edit(JsonObject? s)
    {
        // Seeded with the set's current items; Collect is read back when saving.
        var items = new ItemsEditor(J.Arr(s, "items"), false);
        // Where it applies: whole menu, categories, or any products (any mix).
        var all = new ToggleSwitch { Header = Loc.T("lib.all_products"), IsOn = J.B(s, "all") };
        // Ids are compared as strings, matching the string Tag on each checkbox; Save parses them
        // back to int.
        var catIds = (s?["categories"] as JsonArray)?.Select(n => J.S(n)).ToHashSet() ?? new HashSet<string>();
        var prodIds = (s?["products"] as JsonArray)?.Select(n => J.S(n)).ToHashSet() ?? new HashSet<string>();
        var targets = new StackPanel { Spacing = 10 };
        var catBoxes = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal, ItemWidth = 200 };
        foreach (var c in _categories)
            catBoxes.Children.Add(new CheckBox { Content = J.S(c, "name"), Tag = J.S(c, "id"), IsChecked = catIds.Contains(J.S(c, "id")) });
        var search = new TextBox { PlaceholderText = Loc.T("pos.search") };
        var prodBoxes = new StackPanel { Spacing = 0 };
        foreach (var p in _products)
            prodBoxes.Children.Add(new CheckBox
            {
                Content = J.S(p, "name") + "  ·  " + J.S(p, "category_name"),
                Tag = J.S(p, "id"),
                IsChecked = prodIds.Contains(J.S(p, "id")),
            });
        // The filter only collapses checkboxes and does not uncheck them. It matches
        // case-insensitively against the whole label, category name included, so typing a category
        // name shows all of its products.
        search.TextChanged += (_, _) =>
        {
            var q = search.Text.Trim();
            foreach (var c in prodBoxes.Children.OfType<CheckBox>())
                c.Visibility = q == "" || ((c.Content as string) ?? "").Contains(q, StringComparison.CurrentCultureIgnoreCase)
                    ? Visibility.Visible : Visibility.Collapsed;
        };
        // Turning all on only hides the target lists; their checked boxes are still collected and
        // sent on save.
        void syncTargets() => targets.Visibility = all.IsOn ? Visibility.Collapsed : Visibility.Visible;
        all.Toggled += (_, _) => syncTargets();
        // Called once so the initial visibility matches the stored all flag.
        syncTargets();
        targets.Children.Add(new TextBlock { Text = Loc.T("lib.categories"), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        targets.Children.Add(catBoxes);
        targets.Children.Add(new TextBlock { Text = Loc.T("lib.products"), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        targets.Children.Add(search);
        // The product list scrolls inside a 220-pixel cap.
        targets.Children.Add(new ScrollViewer { Content = prodBoxes, MaxHeight = 220 });

        // Name: two columns; the English name keeps LTR.
        var nameRow = new Grid { ColumnSpacing = 12 };
        // The name column is twice the width of the type column.
        nameRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
        nameRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        var name = new TextBox { Header = Loc.T("lib.name"), Text = J.S(s, "name"), PlaceholderText = Loc.T("lib.name_hint") };
        var nameEn = new TextBox { Header = Loc.T("menu.name_en"), Text = J.S(s, "name_en"), FlowDirection = FlowDirection.LeftToRight };
        var type = new ComboBox { Header = Loc.T("menu.group_type"), HorizontalAlignment = HorizontalAlignment.Stretch };
        type.Items.Add(new ComboBoxItem { Content = Loc.T("menu.group_multi"), Tag = "multi" });
        type.Items.Add(new ComboBoxItem { Content = Loc.T("menu.group_single"), Tag = "single" });
        // Index 1 is single; any other or missing type, including a new set, selects multi.
        type.SelectedIndex = J.S(s, "type") == "single" ? 1 : 0;
        var requiredSw = new ToggleSwitch { Header = Loc.T("opt.required"), IsOn = J.B(s, "is_required") };
        // Defaults to 3 when max_select is missing and is raised to at least 1, so a stored 0
        // shows as 1.
        var max = new NumberBox
        {
            Header = Loc.T("menu.group_max"),
            Value = Math.Max(1, J.I(s, "max_select", 3)),
            Minimum = 1,
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
        };
        // New sets start active; existing sets use their stored flag.
        var active = new ToggleSwitch { Header = Loc.T("form.active"), IsOn = s == null || J.B(s, "is_active") };
        nameRow.Children.Add(name);
        // The name box stays in the default column 0.
        Grid.SetColumn(type, 1);
        nameRow.Children.Add(type);
        var setting = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 24 };
        setting.Children.Add(requiredSw);
        setting.Children.Add(max);
        setting.Children.Add(active);
        var panel = new StackPanel { Spacing = 14, MinWidth = 680 };
        panel.Children.Add(nameRow);
        panel.Children.Add(nameEn);
        panel.Children.Add(setting);
        panel.Children.Add(new TextBlock { Text = Loc.T("menu.items"), Style = (Style)Application.Current.Resources["H2Text"], FontSize = 14 });
        panel.Children.Add(items.View);
        panel.Children.Add(new TextBlock { Text = Loc.T("lib.where"), Style = (Style)Application.Current.Resources["H2Text"], FontSize = 14 });
        panel.Children.Add(all);
        panel.Children.Add(targets);

        // The secondary result means delete and is acted on only for an existing set. The primary
        // result saves only when the trimmed name is non-empty; otherwise nothing is sent, but the
        // list still reloads.
        async Task Save(ContentDialogResult i)
        {
            try
            {
                if (i == ContentDialogResult.Secondary && s != null)
                {
                    // The confirmation shows the set's name and its used_by count.
                    var ok = await Dialogs.Confirm(XamlRoot, Loc.T("common.delete"),
                        Loc.T("lib.confirm_delete", J.S(s, "name"), J.I(s, "used_by")));
                    if (ok)
                    {
                        // Deletion is a POST to the per-id delete path with an empty body; the
                        // server's message is then shown.
                        var r = await Api.Raw(HttpMethod.Post, $"/option-sets/{J.I(s, "id")}/delete", new JsonObject());
                        Info(J.S(r, "message"));
                    }
                }
                else if (i == ContentDialogResult.Primary && name.Text.Trim() != "")
                {
                    // Only checked boxes are sent, including any currently hidden by the search
                    // filter.
                    var cats = new JsonArray();
                    foreach (var c in catBoxes.Children.OfType<CheckBox>().Where(c => c.IsChecked == true))
                        cats.Add(int.Parse((string)c.Tag!));
                    var prods = new JsonArray();
                    foreach (var p in prodBoxes.Children.OfType<CheckBox>().Where(c => c.IsChecked == true))
                        prods.Add(int.Parse((string)p.Tag!));
                    // One endpoint handles both cases: id 0 for a new set, the existing id
                    // otherwise. A cleared NumberBox gives NaN, which is sent as max_select 1.
                    var r = await Api.Raw(HttpMethod.Post, "/option-sets", new JsonObject
                    {
                        ["id"] = s != null ? J.I(s, "id") : 0,
                        ["name"] = name.Text.Trim(),
                        ["name_en"] = nameEn.Text.Trim(),
                        ["type"] = (type.SelectedItem as ComboBoxItem)?.Tag as string ?? "multi",
                        ["is_required"] = requiredSw.IsOn,
                        ["max_select"] = double.IsNaN(max.Value) ? 1 : (int)max.Value,
                        ["is_active"] = active.IsOn,
                        ["items"] = items.Collect(),
                        ["all"] = all.IsOn,
                        ["categories"] = cats,
                        ["products"] = prods,
                    });
                    Info(J.S(r, "message"));
                    // The shared catalog is refreshed after a successful save but not after a
                    // delete.
                    await Catalog.Refresh();
                }
            }
            catch (Exception ex) when (ex is ApiException or OfflineException) { Info(ex.Message, InfoBarSeverity.Error); }
            // Reload runs after every outcome: cancel, delete, save, or a caught error.
            await Load();
        }

        // The title is the add text or the set's name. A delete button text is passed only for
        // existing sets, and the dialog's result goes straight to Save.
        await Save(await Dialogs.Make(XamlRoot, s == null ? Loc.T("lib.add") : J.S(s, "name"),
            new ScrollViewer { Content = panel, MaxHeight = 640 }, Loc.T("common.save"),
            s != null ? Loc.T("common.delete") : null).ShowAsync());
    }
}
