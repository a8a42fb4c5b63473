/*
 * Drives a customer-facing screen through three bound collections: a product board, cart lines and
 * total rows. The constructor applies theme, flow direction and shop name, then builds the board.
 * It rebuilds the board whenever the catalog reports an update and unsubscribes on unload. Show
 * refills the lines and totals from an order and remembers the receipt language, which ThankYou
 * reuses for a paid-amount banner that hides itself after six seconds.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Sydavex.Core;
using Sydavex.ViewModels;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Sydavex.Views;

/// <summary>
/// The customer-facing display.
/// • Before a sale begins, a board of the shop's available products.
/// • During a sale, the cart and the running totals, with the amount to pay.
/// • When an order is paid, a short thank-you with the amount.
/// </summary>
public sealed partial class CustomerDisplayPage : Page
{
    private const int BoardLimit = 24;

    internal ObservableCollection<ProductTile> Board { get; } = new();
    internal ObservableCollection<CartLine> Lines { get; } = new();
    internal ObservableCollection<TotalRow> Totals { get; } = new();

    public CustomerDisplayPage()
    {
        InitializeComponent();
        ApplyChrome();
        BuildBoard();
        Catalog.Updated += OnCatalogUpdated;
        // Removing the handler on unload stops catalog updates from rebuilding a page that is no
        // longer shown.
        Unloaded += (_, _) => Catalog.Updated -= OnCatalogUpdated;
    }

    public void ApplyChrome()
    {
        Root.FlowDirection = Loc.Flow;
        Root.RequestedTheme = LocalSettings.Current.Theme switch
        {
            "light" => ElementTheme.Light,
            "dark"  => ElementTheme.Dark,
            _        => ElementTheme.Default,
        };
        // DefaultEnglish decides whether the English name is used, and an empty result falls back
        // to the app name.
        var name = Catalog.Local(Session.Profile?.Shop.Name ?? "",
            Catalog.Current.Receipt.NameEn, DefaultEnglish);
        ShopName.Text = name != "" ? name : Loc.T("app.name");
    }

    private void OnCatalogUpdated()
        => DispatcherQueue.TryEnqueue(BuildBoard);

    private static bool DefaultEnglish
        => Catalog.EnglishReceipts && LocalSettings.Current.ReceiptEnglish;

    /// <summary>
    /// Only available products appear: featured ones first, then those with an image. With 30
    /// available products the board shows 24, or 12 in low-graphics mode.
    /// </summary>
    private void BuildBoard()
    {
        Board.Clear();
        foreach (var p in Catalog.Current.Products
            .Where(p => p.Available)
            .OrderByDescending(p => p.Featured)
            .ThenByDescending(p => p.Image != null)
            .Take(Performance.LowGraphics ? 12 : BoardLimit))
        {
            // A product with any variant option shows its price as a "from" price, since variants
            // may change it.
            string price = p.Options.Any(o => o.Kind == "variant")
                ? Loc.T("pos.from", Fmt.Money(p.Price, false)) : Fmt.Money(p.Price, false);
            Board.Add(new ProductTile { Product = p, Price = price, English = DefaultEnglish });
        }
    }

    // ---- order ----

    public void Show(PosOrder order)
    {
        // English applies only when the catalog supports English receipts; the order's own choice
        // wins over the local setting unless it is null.
        bool en = Catalog.EnglishReceipts
            ? (order.EnglishReceipt ?? LocalSettings.Current.ReceiptEnglish) : false;
        _english = en;
        // The English scope lasts until the method returns; when not English the variable is null
        // and nothing is disposed.
        using var _ = en ? Loc.Use("en") : null;
        YourOrder.Text = Loc.T("display.your_order");
        Welcome.Text = Loc.T("display.welcome");
        Payable.Text = Loc.T("display.payable");

        Lines.Clear();
        for (int i = 0; i < order.Items.Count; i++)
            Lines.Add(new CartLine { Item = order.Items[i], Index = i, English = en });

        Totals.Clear();
        // Add skips amounts of zero or less, so only rows with a value appear.
        Add("pos.subtotal", order.Subtotal);
        Add("pos.discount", order.Discount, negative: true);
        Add("pos.service", order.Service);
        Add("pos.packaging", order.Packaging);
        Add("pos.tax", order.Tax);
        Add("pos.delivery", order.Delivery);
        Add("pos.paid", order.Paid, negative: true);

        bool empty = order.Items.Count == 0;
        Welcome.Visibility = empty ? Visibility.Visible : Visibility.Collapsed;
        LinesScroll.Visibility = empty ? Visibility.Collapsed : Visibility.Visible;
        // Once anything has been paid, the big figure shows the remaining amount instead of the
        // full total.
        TotalText.Text = Fmt.Money(order.Paid > 0 ? order.Remaining : order.Total, true);
        if (!empty)
        {   // follow the newest line
            DispatcherQueue.TryEnqueue(() => LinesScroll.ChangeView(null,
                LinesScroll.ScrollableHeight, null, disableAnimation: true));
            // A new non-empty order hides any thank-you banner still showing.
            Thanks.Visibility = Visibility.Collapsed;
        }
    }

    // ---- thank you ----
    private DispatcherQueueTimerHolder? _thanks;
    private bool _english;

    public void ThankYou(long amount)
    {
        using var _ = _english ? Loc.Use("en") : null;
        ThanksTitle.Text = Loc.T("display.thanks");
        ThanksAmount.Text = Fmt.Money(amount, true);
        Thanks.Visibility = Visibility.Visible;
        // Stopping the earlier timer matters: thanks shown at 0s and again at 4s would otherwise
        // be hidden at 6s, only 2s after the second one.
        _thanks?.Stop();
        _thanks = new(DispatcherQueue, TimeSpan.FromSeconds(6),
            () => Thanks.Visibility = Visibility.Collapsed);
    }

    private void Add(string key, long v, bool negative = false)
    {
        if (v <= 0) return;
        Totals.Add(new TotalRow { Label = Loc.T(key), Value = (negative ? "−" : "") + Fmt.Money(v, false) });
    }

    /// <summary>
    /// Wraps a one-shot dispatcher timer that starts on construction and runs its action once on
    /// the UI thread unless stopped first.
    /// </summary>
    private sealed class DispatcherQueueTimerHolder
    {
        private readonly DispatcherQueueTimer _timer;

        public DispatcherQueueTimerHolder(DispatcherQueue queue, TimeSpan after, Action action)
        {
            _timer = queue.CreateTimer();
            _timer.Interval = after;
            _timer.IsRepeating = false;
            _timer.Tick += (_, _) => action();
            _timer.Start();
        }

        public void Stop() => _timer.Stop();
    }
}
