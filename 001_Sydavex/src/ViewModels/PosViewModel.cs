using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Sydavex.Core;

namespace Sydavex.ViewModels;

/// <summary>The POS screen. One instance for the whole POS page, cleared by <see cref="NewOrder"/>.</summary>
public sealed partial class PosViewModel : ObservableObject
{
    [ObservableProperty] public partial string Mode { get; set; } = "dine_in";
    [ObservableProperty] public partial int CategoryId { get; set; }
    [ObservableProperty] public partial string Search { get; set; } = "";
    [ObservableProperty] public partial string TotalText { get; set; } = "";
    [ObservableProperty] public partial string HeaderText { get; set; } = "";
    [ObservableProperty] public partial string TableText { get; set; } = "";
    [ObservableProperty] public partial bool HasItems { get; set; }
    [ObservableProperty] public partial bool IsEmpty { get; set; } = true;
    [ObservableProperty] public partial bool IsDineIn { get; set; } = true;
    [ObservableProperty] public partial bool NeedsAddress { get; set; }
    [ObservableProperty] public partial string PhonePlaceholder { get; set; } = "";
    [ObservableProperty] public partial bool HasCustomerHint { get; set; }
    [ObservableProperty] public partial string TerminalText { get; set; } = "";
    [ObservableProperty] public partial bool IsDelivery { get; set; }
    [ObservableProperty] public partial bool IsExisting { get; set; }
    [ObservableProperty] public partial string CustomerHint { get; set; } = "";
    [ObservableProperty] public partial string ShiftText { get; set; } = "";
    [ObservableProperty] public partial bool HasShift { get; set; }
    [ObservableProperty] public partial string OpenCountText { get; set; } = "";
    [ObservableProperty] public partial bool HasUpsells { get; set; }
    [ObservableProperty] public partial string FeeText { get; set; } = "";
    [ObservableProperty] public partial bool HasOrderNote { get; set; }
    [ObservableProperty] public partial bool HasCustomer { get; set; }
    [ObservableProperty] public partial string OrderNoteText { get; set; } = "";
    [ObservableProperty] public partial bool HasCashback { get; set; }
    [ObservableProperty] public partial string CashbackText { get; set; } = "";

    public ObservableCollection<CategoryChip> Categories { get; } = [];
    public ObservableCollection<ProductTile> Products { get; } = [];
    public ObservableCollection<CartLine> Lines { get; } = [];
    public ObservableCollection<TotalRow> Totals { get; } = [];
    public ObservableCollection<ProductTile> Upsells { get; } = [];

    public PosOrder Order { get; private set; } = new();
    public OrderLineItem? Selected { get; private set; }
    string _quotedFor = "";
    (string Code, long Amount)? _cashback;

    /// <summary>Fires after every <see cref="Recalc"/> so the page can relay totals to the customer screen.</summary>
    public event Action? Recalculated;

    /// <summary>Selects the line the detail panel edits.</summary>
    public void Select(int index)
    {
        Selected = index >= 0 && index < Order.Items.Count ? Order.Items[index] : null;
        Recalc();
    }

    /// <summary>Toggles (multi) or replaces within (single) an option group, then re-bases the
    /// selected line and merges it with any identical line. Both the POS option sheet and the
    /// cart's option editor go through here — one rule for what an option set may look like.</summary>
    public void ToggleOption(OptionGroup g, OptionItem it)
    {
        var line = Selected;
        if (line is null || !it.Available) return;
        bool picked = line.Options.Any(o => o.ItemId == it.Id);
        if (g.Type == "multi")
        {
            if (picked) line.Options.RemoveAll(o => o.ItemId == it.Id);
            else if (g.Items.Count(i => line.Options.Any(o => o.ItemId == i.Id)) < Math.Max(1, g.Max))
                line.Options.Add(new LineOption { Group = g.Name, Name = it.Name, Price = it.Price, ItemId = it.Id });
        }
        else
        {
            // Single groups first drop any choice from this group, so at most one survives.
            line.Options.RemoveAll(o => g.Items.Any(i => i.Id == o.ItemId));
            // Tapping the chosen item again in an optional group clears it. A required group keeps
            // it, so it can never end up empty.
            if (!picked || g.Required)
                line.Options.Add(new LineOption { Group = g.Name, Name = it.Name, Price = it.Price, ItemId = it.Id });
        }
        // Option price is rebuilt from the list every time, never adjusted by a delta.
        line.OptionsPrice = line.Options.Sum(o => o.Price);
        // Same choice changes the line's identity; merge with an existing duplicate.
        var dup = Order.Items.FirstOrDefault(i => !ReferenceEquals(i, line) && i.SameAs(line));
        if (dup is not null)
        {
            // Merged quantity is capped at 999, the same cap Add uses. Any excess over 999 is
            // dropped.
            dup.Qty = Math.Min(dup.Qty + line.Qty, 999);
            Order.Items.Remove(line);
            Selected = dup;
        }
        Recalc();
    }

    /// <summary>Loads the catalog, builds the category list, and starts a fresh order.</summary>
    public void Init()
    {
        Catalog.LoadCached();
        BuildCategories();
        Filter();
        RefreshShift();
        RefreshTerminal();
        NewOrder();
    }

    /// <summary>Restates which card terminal new charges go to.</summary>
    public void RefreshTerminal()
    {
        var t = Core.Payments.CardTerminals.Active;
        TerminalText = t is not null ? Loc.T("pos.terminal_fixed", t.Name) : Loc.T("pos.terminal_mobile");
    }

    public void BuildCategories()
    {
        Categories.Clear();
        Categories.Add(new CategoryChip { Id = 0, Name = Loc.T("pos.all") });
        foreach (var c in Catalog.Current.Categories)
            if (Catalog.Current.Products.Any(p => p.CategoryId == c.Id))
                Categories.Add(new CategoryChip { Id = c.Id, Name = c.Name });
    }

    public void Filter()
    {
        var q = Search.Trim();
        Products.Clear();
        foreach (var p in Catalog.Current.Products)
        {
            if (CategoryId != 0 && p.CategoryId != CategoryId) continue;
            if (q != "" && !p.Name.Contains(q, StringComparison.CurrentCultureIgnoreCase)) continue;
            bool can = Stock.CanCharge && (Stock.IsOut(p) || Stock.IsLow(p));
            bool out_ = Stock.IsOut(p);
            bool low = Stock.IsLow(p);
            var badge = !out_ && !p.Available ? Loc.T("pos.unavailable") : "";
            var price = p.Options.Any(o => o.Kind == "variant")
                ? Loc.T("pos.from", Fmt.Money(p.Price))
                : Fmt.Money(p.Price);
            Products.Add(new ProductTile { Product = p, Price = price, Badge = badge,
                CanCharge = can, IsOut = out_, IsLow = low,
                LowText = low ? Loc.T("pos.left", p.StockLeft!.Value) : "" });
        }
    }

    public void NewOrder()
    {
        VisionBridge.Done();   // a preview left pointing at the scanner must not survive
        Order = new PosOrder();
        ApplyMode(Mode);
        IsExisting = false;
        CustomerHint = "";
        OfferCashback(null, 0, null);
        Recalc();
    }

    /// <summary>Stows or clears a cashback credit. The modal calls this when a phone lookup
    /// turns up money owed — re-offering a dismissed balance is not this class's business.</summary>
    public void OfferCashback(string? code, long amount, string? endsAt)
    {
        // A credit whose code is already applied as the order's discount is not offered a second
        // time; a zero or negative amount clears the offer.
        _cashback = code is not null && amount > 0 && Order.DiscountCode != code ? (code, amount) : null;
        HasCashback = _cashback is not null;
        CashbackText = _cashback is { } cb
            ? Loc.T("cb.apply", Fmt.Money(cb.Amount), Fmt.ParseServer(endsAt ?? "") is var exp && exp != DateTime.MinValue ? Fmt.Date(exp) : "")
            : "";
    }

    /// <summary>Applies the shown credit. Replaces any other discount — one discount per order.</summary>
    public void ApplyCashback()
    {
        // Nothing to apply unless an offer is currently stowed.
        if (_cashback is not var (code, amount)) return;
        Order.DiscountPercent = 0;
        Order.Discount        = amount;
        Order.DiscountCode    = code;
        OfferCashback(null, 0, null);
        Recalc();
    }

    /// <summary>Loads an open order for parking, transfer or continuation.</summary>
    public void Load(PosOrder o)
    {
        Order = o;
        IsExisting = true;
        // A phone-channel pickup loads in phone mode, since the phone channel and delivery share
        // that mode.
        Mode = o.Type == "dine_in" ? "dine_in" : o.Type == "delivery" || o.Channel == "phone" ? "phone" : "pickup";
        Recalc();
    }

    void ApplyMode(string mode)
    {
        (Order.Type, Order.Channel) = mode switch
        {
            "dine_in" => ("dine_in", "pos"),
            "pickup"  => ("pickup", "pos"),
            _         => ("delivery", "phone"),
        };
        IsDineIn = mode == "dine_in";
        NeedsAddress = mode == "phone";
        IsDelivery = mode == "phone";
        PhonePlaceholder = Loc.T(NeedsAddress ? "pos.phone" : "pos.phone_optional");
    }

    public void SetTable(DiningTable t)
    {
        Order.TableId = t.Id;
        Order.TableName = t.Name;
        // Sets guests only when none are set yet: two, or fewer when the table seats fewer.
        Order.Guests ??= Math.Min(t.Seats, 2);
        Recalc();
    }

    /// <summary>Adds a configured product, merging with an identical line already on the order.</summary>
    public void Add(Product p, List<LineOption> options, int qty, string? note)
    {
        var line = new OrderLineItem
        {
            ProductId = p.Id, Name = p.Name, UnitPrice = p.Price,
            OptionsPrice = options.Sum(o => o.Price),
            Qty = qty, Options = options, Note = string.IsNullOrWhiteSpace(note) ? null : note.Trim(),
        };
        var same = Order.Items.FirstOrDefault(i => i.SameAs(line));
        if (same is not null)
        {
            same.Qty = Math.Min(same.Qty + qty, 999);
            Selected = same;
        }
        else
        {
            Order.Items.Add(line);
            Selected = line;
        }
        Recalc();
    }

    public void Change(int index, int delta)
    {
        if (index < 0 || index >= Order.Items.Count) return;
        var l = Order.Items[index];
        l.Qty += delta;
        // Decrementing to zero or below removes the line; there is no upper cap here, unlike Add.
        if (l.Qty <= 0) Order.Items.RemoveAt(index);
        Recalc();
    }

    public void SetNote(int index, string? note)
    {
        if (index >= 0 && index < Order.Items.Count)
        {
            Order.Items[index].Note = string.IsNullOrWhiteSpace(note) ? null : note.Trim();
            Recalc();
        }
    }

    public void SetDeliveryFee(long fee, bool manual)
    {
        Order.DeliveryManual = manual;
        // Negative manual fees become zero; turning manual off also zeroes the stored manual fee.
        Order.ManualDelivery = manual ? Math.Max(0, fee) : 0;
        Recalc();
    }

    /// <summary>Empties the bag without touching parked orders or other totals. An applied
    /// credit goes with it — the discount exists for these lines and no other.</summary>
    public void ClearCart()
    {
        Order.Items.Clear();
        Order.Discount = 0;
        Order.DiscountPercent = 0;
        Order.DiscountCode = null;
        Recalc();
    }

    /// <summary>Drops the caller's details and restores the mode's customer behaviour. An applied
    /// cashback credit belongs to the customer, so clearing the customer clears the discount too.</summary>
    public void ClearCustomer()
    {
        Order.CustomerPhone = Order.CustomerName = Order.AddressText = null;
        Order.ZoneId = null;
        Order.RouteDelivery = 0;
        Order.RouteInfo = null;
        if (Order.DiscountCode is not null) { Order.Discount = 0; Order.DiscountCode = null; }
        CustomerHint = "";
        OfferCashback(null, 0, null);
        Recalc();
    }

    public void SetOrderNote(string? note) { Order.Note = string.IsNullOrWhiteSpace(note) ? null : note.Trim(); Recalc(); }

    /// <summary>A percentage sets itself and zeroes the amount; zero on both clears. Clamped to
    /// 0–100 here — callers pass user input.</summary>
    public void SetDiscount(long amount, int percent)
    {
        Order.DiscountPercent = Math.Clamp(percent, 0, 100);
        // Any positive percent wins and zeroes the fixed amount; the raw percent decides, so 150%
        // clamps to 100 and still zeroes the amount. Clearing the code detaches any cashback
        // credit.
        Order.Discount = percent > 0 ? 0 : Math.Max(0, amount);
        Order.DiscountCode = null;
        Recalc();
    }

    /// <summary>Computes the delivery fee for the current address once typing pauses. Only when
    /// route pricing is on, and only when the address differs from the last
    /// successful quote — moving focus out of the field must not fire a request.</summary>
    public void ScheduleQuote()
    {
        var addr = Order.Type == "delivery" ? (Order.AddressText ?? "").Trim() : "";
        // Skips the request when route pricing is off, or when this same order (by reference) was
        // already quoted for this exact address. Leaving the field with the text unchanged
        // therefore sends nothing, while a new order with the same text is quoted again.
        if (!Catalog.Current.Pricing.RoutePricing || (ReferenceEquals(_quotedOrder, Order) && addr == _quotedFor)) return;
        // Cancels the previous pending quote so only the newest keystroke's request can finish and
        // write a fee.
        _quoteCts?.Cancel();
        var cts = _quoteCts = new CancellationTokenSource();
        // Fire-and-forget by design; QuoteDelivery catches its own cancellation and network
        // errors, so nothing is lost by dropping the task.
        _ = QuoteDelivery(Order, addr, cts.Token);
    }

    /// <summary>Keyed by the order's identity, same as <see cref="_quotedFor"/>: the address
    /// belongs to an order, and a number quoted for one must not be stamped onto another.</summary>
    PosOrder? _quotedOrder;
    CancellationTokenSource? _quoteCts;

    /// <summary>
    /// Takes the order as a parameter rather than reading Order later, because Order may be
    /// replaced while this awaits.
    /// </summary>
    async Task QuoteDelivery(PosOrder order, string addr, CancellationToken ct)
    {
        try
        {
            // Waits 1200 ms before asking; every new keystroke cancels this delay through the
            // token, so only a pause in typing reaches the server.
            await Task.Delay(1200, ct);   // debounce
            long fee = 0;
            string? info = null;
            // Addresses shorter than six characters are not sent and quote a fee of zero with no
            // route info, which clears a previous route fee.
            if (addr.Length >= 6)
            {
                var b = await Api.Raw(HttpMethod.Post, "/delivery/quote", new System.Text.Json.Nodes.JsonObject { ["address"] = addr }, ct: ct);
                if (b["route"] is System.Text.Json.Nodes.JsonObject r)
                {
                    fee = J.L(r, "fee");
                    info = Loc.T("fee.route_info", Fmt.Digits(J.S(r, "km")), Fmt.Number(J.I(r, "minutes")));
                }
            }
            // A newer quote started while this one was in flight; it owns the result, so this one
            // must not record its address.
            if (ct.IsCancellationRequested) return;   // lost a race with a newer quote
            _quotedOrder = order;
            _quotedFor = addr;
            // Writes nothing when the user has moved to another order, or when fee and info are
            // unchanged. Skipping the unchanged case matters because Recalc calls ScheduleQuote
            // again.
            if (!ReferenceEquals(order, Order) || (order.RouteDelivery == fee && order.RouteInfo == info)) return;
            order.RouteDelivery = fee;
            order.RouteInfo = info;
            Recalc();
        }
        catch (OperationCanceledException) { }
        catch (Exception e) when (e is ApiException or OfflineException or HttpRequestException)
        {
            Log.Write($"delivery quote: {e.Message}");
        }
    }

    public void Recalc()
    {
        // Pricing runs first so every total read below reflects the current items, discount and
        // fees.
        Pricing.Apply(Order);
        // Recalc is the single point that notices address or mode changes, so the quote check
        // lives here; the guard in ScheduleQuote stops it from looping.
        ScheduleQuote();
        // A line removed by Change, a merge or ClearCart must not stay selected; otherwise fall
        // back to the last line, or null on an empty order.
        if (Selected is not null && !Order.Items.Contains(Selected)) Selected = null;
        Selected ??= Order.Items.LastOrDefault();

        Lines.Clear();
        for (int i = 0; i < Order.Items.Count; i++)
            Lines.Add(new CartLine { Item = Order.Items[i], Index = i, IsSelected = ReferenceEquals(Order.Items[i], Selected) });

        Totals.Clear();
        void Add(string key, long v, bool negative = false)
        {
            // Rows with zero or negative values are hidden. Discount and paid get a leading minus
            // sign, so a 500 discount shows as "−" plus the formatted 500.
            if (v > 0) Totals.Add(new TotalRow { Label = Loc.T(key), Value = (negative ? "−" : "") + Fmt.Money(v) });
        }
        Add("pos.subtotal", Order.Subtotal);
        Add("pos.discount", Order.Discount, true);
        Add("pos.service", Order.Service);
        Add("pos.packaging", Order.Packaging);
        Add("pos.tax", Order.Tax);
        Add("pos.delivery", Order.Delivery);
        Add("pos.paid", Order.Paid, true);
        // After a partial payment the big figure shows what is still owed rather than the full
        // total.
        TotalText = Fmt.Money(Order.Paid > 0 ? Order.Remaining : Order.Total, symbol: true);

        Upsells.Clear();
        if (Order.Items.Count > 0)
        {
            var inCart = Order.Items.Select(i => i.ProductId).ToHashSet();
            // Offers at most four available upsell products that are not already in the cart, in
            // catalog order.
            foreach (var p in Catalog.Current.Products.Where(p => p.Upsell && p.Available && !inCart.Contains(p.Id)).Take(4))
                Upsells.Add(new ProductTile { Product = p, Price = Fmt.Money(p.Price) });
        }
        HasUpsells = Upsells.Count > 0;

        FeeText = Order.Delivery > 0 ? Fmt.Money(Order.Delivery) : Loc.T("fee.short");
        HasOrderNote = !string.IsNullOrWhiteSpace(Order.Note);
        HasCustomer = !string.IsNullOrWhiteSpace(Order.CustomerPhone) || !string.IsNullOrWhiteSpace(Order.CustomerName);
        OrderNoteText = Order.Note ?? "";
        HasItems = Order.Items.Count > 0;
        IsEmpty = !HasItems;
        TableText = Order.TableName ?? Loc.T("pos.choose_table");

        var code = Invoice.Of(Order) ?? PosStore.ServerCode(Order) ?? "";
        HeaderText = IsExisting ? Loc.T("pos.editing", code) : Loc.T("pos.new_order");
        OpenCountText = Fmt.Number(PosStore.Open().Count);
        CustomerDisplay.Show(Order);
        Recalculated?.Invoke();
    }

    /// <summary>Returns an error message, or null when the order may be charged.</summary>
    public string? Validate()
    {
        if (!HasItems) return Loc.T("pos.need_items");
        if (Order.Type == "dine_in" && Order.TableId is null) return Loc.T("pos.need_table");
        bool phone = Order.Channel == "phone";
        if (phone && string.IsNullOrWhiteSpace(Order.CustomerPhone)) return Loc.T("pos.need_phone");
        if (!string.IsNullOrWhiteSpace(Order.CustomerPhone) && !Fmt.IsPhone(Order.CustomerPhone)) return Loc.T("pos.bad_phone");
        if (phone && string.IsNullOrWhiteSpace(Order.AddressText)) return Loc.T("pos.need_address");
        return null;
    }

    /// <summary>Stamps server-shared fields and returns the diff for the kitchen.</summary>
    public List<OrderLineItem> Save()
    {
        // Fields that belong to other order types are cleared, so a mode switch never saves a
        // stale table or address.
        if (Order.Type != "dine_in") { Order.TableId = null; Order.TableName = null; Order.Guests = null; }
        if (Order.Type != "delivery") { Order.AddressText = null; Order.ZoneId = null; }

        Order.TicketNo ??= PosStore.NextTicket();
        Order.ShiftUuid ??= ShiftStore.Current?.Uuid;   // cashier's open is the default attribution
        var forKitchen = new List<OrderLineItem>();
        foreach (var line in Order.Items)
        {
            // Quantity already sent to the kitchen for this line's key. For example, with 3
            // ordered and 2 printed, the kitchen gets 1.
            var printed = Order.KitchenPrinted.GetValueOrDefault(line.Key, 0);
            // Only that which the kitchen lacks.
            if (line.Qty > printed)
                forKitchen.Add(new OrderLineItem { Name = line.Name, Qty = line.Qty - printed,
                    Options = line.Options, Note = line.Note });
            // Keeps the highest quantity sent even when the current one fell, so a lowered quantity
            // that is raised again only prints the amount above what was sent.
            Order.KitchenPrinted[line.Key] = Math.Max(printed, line.Qty);
        }

        OrderFlow.Apply(Order);
        PosStore.Save(Order);
        IsExisting = true;
        Recalc();
        return forKitchen;
    }

    /// <summary>Adds charges to the order and pins them to the open shift. The shift is
    /// captured HERE, at the instant money is taken — a parked order settled later
    /// may be settled by a different cashier on a different shift.</summary>
    public void AddPayments(IEnumerable<OrderPayment> payments)
    {
        // No open shift keeps the order's existing attribution instead of blanking it.
        var shift = ShiftStore.Current?.Uuid ?? "";
        foreach (var p in payments)
        {
            p.At ??= Fmt.Stamp(AppClock.Now);   // the charge was money taken — keep when, for history
            Order.Payments.Add(p);
        }
        if (shift != "") Order.ShiftUuid = shift;
    }

    /// <summary>Marks the order canceled and saves it — canceled orders stay on record, voided
    /// lines and the reason are audit data, so nothing is ever deleted.</summary>
    public void Cancel(string? reason)
    {
        Order.Status = "canceled";
        Order.CancelReason = reason;
        PosStore.Save(Order);
    }

    public void RefreshShift()
    {
        var s = ShiftStore.Current;
        HasShift = s is not null;
        ShiftText = s is null ? Loc.T("shift.none") : Loc.T("shift.since", Fmt.Time(Fmt.ParseServer(s.OpenedAt)));
    }

    partial void OnModeChanged(string value)
    {
        ApplyMode(value);
        Recalc();
    }

    partial void OnCategoryIdChanged(int value) => Filter();

    partial void OnSearchChanged(string value) => Filter();

    partial void OnCustomerHintChanged(string value) => HasCustomerHint = value != "";
}
