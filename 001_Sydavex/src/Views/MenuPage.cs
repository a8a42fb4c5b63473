/*
 * Shows the menu page as up to two switchable parts, the products list and the day's stock counts.
 * The constructor builds one pill tab per part the session may use, and stacks both parts in the
 * same grid row. Show then reveals one part and hides the other. Every time the stock part is
 * shown, BuildStock rebuilds it from Catalog.Current.Stock, so a reload or a save redraws it with
 * fresh data.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Sydavex.Core;
using Sydavex.Views.Controls;

namespace Sydavex.Views;

/// <summary>
/// The menu: its products (the resource list with the product form) and, for those who keep
/// stock, the day's counts. "stock" as the navigation parameter opens the stock part.
/// </summary>
public sealed partial class MenuPage : Page
{
    /// <summary>
    /// Left empty until the products part is first shown. Show then navigates it to ResourcePage
    /// once.
    /// </summary>
    readonly Frame _products = new();
    readonly StackPanel _stock = new() { Spacing = 14, Padding = new Thickness(28, 14, 28, 22), MaxWidth = 860, HorizontalAlignment = HorizontalAlignment.Left };
    readonly ScrollViewer _stockScroll = new();
    readonly StackPanel _tabs = new() { Orientation = Orientation.Horizontal, Spacing = 3 };
    /// <summary>
    /// One InfoBar shared by every stock rebuild. BuildStock clears the panel and re-adds this same
    /// instance, so an open message stays shown.
    /// </summary>
    readonly InfoBar _bar = new() { IsClosable = true };

    public MenuPage()
    {
        InitializeComponent();
        (string Part, string Key, bool Allowed)[] parts =
            [("products", "menu.part.products", Session.Can("products")), ("stock", "menu.part.stock", Stock.CanCharge)];
        // A part without permission gets no tab. With both parts denied, the tab strip is empty.
        foreach (var (part, key, _) in parts.Where(p => p.Allowed))
        {
            var tab = new RadioButton { Content = Loc.T(key), Tag = part, GroupName = "menupart", MinWidth = 90,
                Style = (Style)Application.Current.Resources["SegmentPill"] };
            // The tab's Tag holds the same part name, which Show uses to check the matching tab.
            tab.Click += (_, _) => Show(part);
            _tabs.Children.Add(tab);
        }
        var root = new Grid();
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        root.Children.Add(new Border
        {
            Child = _tabs, CornerRadius = new CornerRadius(15), Padding = new Thickness(3), Margin = new Thickness(28, 14, 28, 0),
            Background = Res.Get("ShellBrush"), BorderBrush = Res.Get("HairlineBrush"), BorderThickness = new Thickness(1),
            HorizontalAlignment = HorizontalAlignment.Left,
            // One part only: nothing to switch between.
            Visibility = _tabs.Children.Count > 1 ? Visibility.Visible : Visibility.Collapsed,
        });
        _stockScroll.Content = _stock;
        // Both parts share row 1 and overlap. Show collapses whichever is not current.
        foreach (var part in new FrameworkElement[] { _products, _stockScroll })
        {
            Grid.SetRow(part, 1);
            root.Children.Add(part);
        }
        Content = root;
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // && binds tighter than ||. "stock" with Stock.CanCharge opens stock, and so does lacking
        // the "products" permission, whatever the parameter or CanCharge. Every other case opens
        // products.
        Show(e.Parameter as string == "stock" && Stock.CanCharge || !Session.Can("products") ? "stock" : "products");
    }

    void Show(string part)
    {
        foreach (var t in _tabs.Children.OfType<RadioButton>()) t.IsChecked = (string)t.Tag == part;
        _products.Visibility = part == "products" ? Visibility.Visible : Visibility.Collapsed;
        _stockScroll.Visibility = part == "stock" ? Visibility.Visible : Visibility.Collapsed;
        // Stock is rebuilt on every switch. Products navigates only while the frame is still
        // empty, which keeps its state across tab switches.
        if (part == "stock") BuildStock();
        else if (_products.Content == null) _products.Navigate(typeof(ResourcePage), "products");
    }

    /// <summary>The day's counts, one box per stock item, saved together.</summary>
    void BuildStock()
    {
        _stock.Children.Clear();
        var s = Catalog.Current.Stock;
        var head = new Grid();
        head.Children.Add(new TextBlock { Text = Loc.T("menu.part.stock"), Style = (Style)Application.Current.Resources["H1Text"] });
        var reload = new Button { Style = (Style)Application.Current.Resources["IconPill"], HorizontalAlignment = HorizontalAlignment.Right,
            Content = new FontIcon { Glyph = "\uE72C", FontSize = 14, FontFamily = (Microsoft.UI.Xaml.Media.FontFamily)Application.Current.Resources["IconFont"] } };
        // Rebuilds whether the refresh succeeded, came back false (shown as offline), or threw an
        // ApiException.
        reload.Click += async (_, _) =>
        {
            try { if (!await Catalog.Refresh()) Info(Loc.T("conn.offline"), InfoBarSeverity.Warning); }
            catch (ApiException ex) { Info(ex.Message, InfoBarSeverity.Error); }
            BuildStock();
        };
        head.Children.Add(reload);
        _stock.Children.Add(head);
        // An empty Day gives the charge hint. Otherwise Mode "keep" picks the keep text and any
        // other mode the plan text.
        _stock.Children.Add(Dialogs.Caption(s.Day == "" ? Loc.T("stock.charge_hint")
            : Loc.T(s.Mode == "keep" ? "stock.morning_keep" : "stock.morning_plan")));
        _stock.Children.Add(_bar);
        if (s.Items.Count == 0)
        {
            _stock.Children.Add(Dialogs.Caption(Loc.T("common.empty")));
            return;
        }
        // counts is a function read at save time, so it returns what the boxes hold then.
        var (editor, counts) = StockDialogs.Editor(s.Items);
        var save = new Button { Content = Loc.T("common.save"), Style = (Style)Application.Current.Resources["PrimaryPill"], Margin = new Thickness(0, 8, 0, 0) };
        save.Click += async (_, _) =>
        {
            // Disabled during the await, so a second click cannot send a second save.
            save.IsEnabled = false;
            var fail = await StockDialogs.Save(counts());
            save.IsEnabled = true;
            // On failure the panel is not rebuilt, so the typed counts stay for another try. On
            // success the rebuild comes first, then the saved message.
            if (fail != null) { Info(fail, InfoBarSeverity.Error); return; }
            BuildStock();
            Info(Loc.T("form.saved"));
        };
        var card = new StackPanel { Spacing = 12 };
        card.Children.Add(editor);
        card.Children.Add(save);
        _stock.Children.Add(new GlassCard { Content = card, Padding = new Thickness(26) });
    }

    /// <summary>
    /// Defaults to Success, so callers pass a severity only for warnings and errors.
    /// </summary>
    void Info(string message, InfoBarSeverity severity = InfoBarSeverity.Success)
    {
        _bar.Message = message;
        _bar.Severity = severity;
        _bar.IsOpen = true;
    }
}
