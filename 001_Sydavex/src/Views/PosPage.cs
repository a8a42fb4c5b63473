/*
 * Code-behind for the point-of-sale order screen, built around a PosViewModel that holds the
 * current order. The constructor wires catalog, card-terminal, caller-ID, phone-line and
 * recalculation events, and Unloaded removes them again. Catalog and terminal change handlers are
 * queued onto the page's DispatcherQueue before they touch controls or the view model. Navigation
 * with an OpenTable parameter loads or starts that table's order and then refills the mode toggles
 * and customer fields. A product click passes availability, variant and stock-room checks before
 * the item reaches the cart.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Sydavex.Core;
using Sydavex.Core.Payments;
using Sydavex.Core.Telephony;
using Sydavex.ViewModels;
using Sydavex.Views.Controls;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Sydavex.Views;

public sealed partial class PosPage : Page
{
    /// <summary>
    /// True only while FillCustomer writes the order's values into the customer boxes.
    /// </summary>
    private bool _loadingCustomer;
    private CancellationTokenSource? _lookup;
    private string? _lookedUp;
    private bool _paying;
    private IncomingCall? _call;
    /// <summary>
    /// Time of the last call acted on, so the Loaded handler doesn't replay the same call.
    /// </summary>
    private DateTime _handledCall;
    /// <summary>
    /// Set by the customer toggle, and only when the order has no customer yet.
    /// </summary>
    private bool _customerOpen;
    private DispatcherQueueTimer? _geoTimer;
    private CancellationTokenSource? _geo;
    private string? _geoSuggested;
    private JsonArray? _mapCenter;
    private DispatcherQueueTimer? _searchTimer;
    private CancellationTokenSource? _search;
    private string _searchQuery = "";
    private int _activeOrderId;
    private DispatcherQueueTimer? _linesTimer;
    private bool _linesRoomy;
    private Flyout? _linesFlyout;

    public PosViewModel Vm { get; } = new();

    public PosPage()
    {
        InitializeComponent();
        Vm.Init();
        SyncMode();

        // Left column is fluid, with sane bounds so a
        // narrow window doesn't crush the cart or a wide one starve the menu.
        SizeChanged += (_, e) => OrderColumn.Width =
            new GridLength(Math.Clamp(e.NewSize.Width * 0.32, 380, 540));
        ShiftDot.Fill = Res.Get(Vm.HasShift ? "OkBrush" : "WarnBrush");

        Catalog.Updated += OnCatalogUpdated;
        CardTerminals.Changed += OnTerminalsChanged;

        Vm.Recalculated += RefreshAddons;
        RefreshAddons();

        // The cashier can insist on English.
        MoreMenu.Opening += (_, _) =>
        {
            EnglishReceiptItem.Visibility = Catalog.EnglishReceipts
                ? Visibility.Visible : Visibility.Collapsed;
            EnglishReceiptItem.IsChecked = Vm.Order.EnglishReceipt ?? LocalSettings.Current.ReceiptEnglish;
        };

        CallerId.Ringing += OnRinging;
        PhoneLines.Changed += BuildLines;
        // Detaches the five handlers attached in this constructor and stops the lines timer, so
        // events raised after unload don't reach this page.
        Unloaded += (_, _) =>
        {
            PhoneLines.Changed -= BuildLines;
            _linesTimer?.Stop();
            Catalog.Updated -= OnCatalogUpdated;
            Vm.Recalculated -= RefreshAddons;
            CardTerminals.Changed -= OnTerminalsChanged;
            CallerId.Ringing -= OnRinging;
        };

        // The repeater reuses category buttons, so each prepared button's checked state is reset
        // from Vm.CategoryId.
        CategoryRepeater.ElementPrepared += (_, e) =>
        {
            if (e.Element is RadioButton b && b.Tag is int id)
                b.IsChecked = id == Vm.CategoryId;
        };

        SizeChanged += (_, _) =>
        {
            // Lines are rebuilt only when the roomy layout flips, not on every resize.
            if (LinesRoomy != _linesRoomy) BuildLines();
        };

        Loaded += async (_, _) =>
        {
            BuildLines();
            ZoneBox.ItemsSource = Catalog.Current.Zones.Select(z => z.Name).ToList();
            // Replays a call that rang within 45 seconds before the page loaded, unless that
            // call's time matches the one already handled.
            if (CallerId.Last is { } l && AppClock.Now - l.At < TimeSpan.FromSeconds(45) && l.At != _handledCall)
                OnRinging(l);

            // Refreshes when the catalog is empty or its version differs from the stored one.
            if (Catalog.Current.Products.Count == 0 || Catalog.Current.CatalogVersion != LocalSettings.Current.CatalogVersion)
                await Catalog.Refresh();
            ShowStockBar();
        };
    }

    private void OnTerminalsChanged() => DispatcherQueue.TryEnqueue(Vm.RefreshTerminal);

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Only an OpenTable parameter changes the order; any other parameter leaves the page as it
        // is.
        switch (e.Parameter)
        {
            case OpenTable open:
                // Never stack a second order on a table that has one.
                if (PosStore.OpenForTable(open.Table.Id) is { } existing)
                {
                    Vm.Load(existing);
                }
                else
                {
                    Vm.Mode = "dine_in";
                    Vm.NewOrder();
                    Vm.SetTable(open.Table);
                }
                // Called after the order changes, so the mode toggles, guest count and customer
                // boxes show the loaded order.
                SyncMode();
                FillCustomer();
                break;
        }
    }

    private void OnCatalogUpdated() => DispatcherQueue.TryEnqueue(() =>
    {
        Vm.BuildCategories();
        Vm.Filter();
        ZoneBox.ItemsSource = Catalog.Current.Zones.Select(z => z.Name).ToList();
        ShowStockBar();
    });

    private void ShowStockBar()
    {
        var s = Catalog.Current.Stock;
        // The bar stays hidden if stock can't be charged, there is no day or no items, or it was
        // already dismissed for this day.
        if (!Stock.CanCharge || s.Day == "" || s.Items.Count == 0 || LocalSettings.Current.StockSeenDay == s.Day)
        { StockBar.IsOpen = false; return; }

        StockBar.Title   = Loc.T("stock.morning_title");
        StockBar.Message = Loc.T(s.Mode == "keep" ? "stock.morning_keep" : "stock.morning_plan");
        StockBar.Severity = InfoBarSeverity.Informational;
        StockBar.IsOpen = true;
    }

    private void StockBar_Closed(InfoBar sender, InfoBarClosedEventArgs args)
    {
        // Storing the day keeps ShowStockBar from reopening the bar until the stock day changes.
        LocalSettings.Current.StockSeenDay = Catalog.Current.Stock.Day;
        LocalSettings.Current.Save();
    }

    private void StockBar_Open(object? sender, RoutedEventArgs e)
    {
        StockBar.IsOpen = false;
        ShellPage.Current?.Open("menu", "stock");
    }

    private async void Charge_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button b && b.Tag is ProductTile t) await StockDialogs.Charge(XamlRoot, t.Product);
    }

    // Enough for the line on top of everything already in this order.
    private async Task<bool> HasRoom(Product p, int qty)
    {
        // Products that need no stock for one unit always have room. For existing orders, the
        // saved copy of the items is passed so Room can count what the order already held.
        if (Stock.Needs(p.Id, 1).Count == 0) return true;

        var saved = Vm.IsExisting ? PosStore.Get(Vm.Order.Uuid)?.Items : null;
        var room = Stock.Room(p, Vm.Order.Items, saved);
        // A null room means no limit. For example, 3 left with qty 1 returns true.
        if (room is not { } left || left >= qty) return true;

        // The message says how many are left, that all of them are already in the cart, or that
        // none are left.
        var msg = left > 0
            ? Loc.T("stock.only_left", p.Name, left)
            : p.Available ? Loc.T("stock.all_in_cart", p.Name) : Loc.T("stock.none_left", p.Name);

        // Without charge rights the cashier only gets a warning, and the line is refused.
        if (!Stock.CanCharge)
        {
            ShowToast(msg, InfoBarSeverity.Warning);
            return false;
        }

        if (!await StockDialogs.Charge(XamlRoot, p, msg)) return false;
        room = Stock.Room(p, Vm.Order.Items, saved);
        // Room is recomputed after the dialog, and null still counts as unlimited.
        return (room ?? int.MaxValue) >= qty;
    }

    // ── Menu & cart ────────────────────────────────────────────────────

    private void SyncMode()
    {
        ModeDineIn.IsChecked = Vm.Mode == "dine_in";
        ModePickup.IsChecked = Vm.Mode == "pickup";
        ModePhone.IsChecked = Vm.Mode == "phone";
        // NaN leaves the number box empty when the order has no guest count.
        GuestsBox.Value = Vm.Order.Guests ?? double.NaN;
        SyncCustomerBlock();
    }

    private void SyncCustomerBlock()
    {
        // The block is always shown outside dine-in, and within dine-in only when there is a
        // customer or it was opened by hand.
        var show = !Vm.IsDineIn || Vm.HasCustomer || _customerOpen;
        CustomerBlock.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        CustomerToggle.Background = Res.Get(show ? "BrandSoftBrush" : "ShellBrush");
    }

    private void CustomerToggle_Click(object sender, RoutedEventArgs e)
    {
        // Once a customer is attached the toggle can't hold the block open, because HasCustomer
        // already keeps it shown.
        _customerOpen = !_customerOpen && !Vm.HasCustomer;
        SyncCustomerBlock();
        if (_customerOpen) PhoneBox.Focus(FocusState.Programmatic);
    }

    private void FillCustomer()
    {
        _loadingCustomer = true;
        PhoneBox.Text = Vm.Order.CustomerPhone ?? "";
        NameBox.Text = Vm.Order.CustomerName ?? "";
        AddressBox.Text = Vm.Order.AddressText ?? "";
        // FindIndex returns -1 when no zone matches, which clears the selection.
        ZoneBox.SelectedIndex = Catalog.Current.Zones.FindIndex(z => z.Id == Vm.Order.ZoneId);
        AddressPick.Visibility = Visibility.Collapsed;
        CustomerResults.Visibility = Visibility.Collapsed;
        _loadingCustomer = false;
    }

    private void ShowToast(string message, InfoBarSeverity severity = InfoBarSeverity.Success)
    {
        Toast.Message = message;
        Toast.Severity = severity;
        Toast.IsOpen = true;
        var t = DispatcherQueue.CreateTimer();
        t.Interval = TimeSpan.FromSeconds(4);
        t.IsRepeating = false;
        t.Tick += (_, _) => Toast.IsOpen = false;
        t.Start();
    }

    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e) => Vm.Search = SearchBox.Text;

    private void Category_Click(object sender, RoutedEventArgs e)
    {
        if (sender is RadioButton b && b.Tag is int id) Vm.CategoryId = id;
    }

    private async void Product_Click(object sender, RoutedEventArgs e)
    {
        // Non-clickable tiles are ignored.
        if (sender is not Button b || b.Tag is not ProductTile t || !t.Clickable) return;
        var p = t.Product;

        // Unavailable products open the charge dialog instead of being added.
        if (!p.Available)
        {
            await StockDialogs.Charge(XamlRoot, p, Loc.T("stock.none_left", p.Name));
            return;
        }
        // Products with a variant group go to the variant picker. The others are added with
        // default options after a stock check for one unit.
        if (p.Options.Any(g => g.Kind == "variant"))
            ShowVariants(sender as FrameworkElement ?? this, p);
        else if (await HasRoom(p, 1))
            Vm.Add(p, DefaultOptions(p), 1, null);
    }
}
