/*
 * Handles customer search and lookup on the point-of-sale page, and shows incoming calls and phone
 * lines. Typing triggers RunSearch, which asks the server for matching customers and falls back to
 * recent local orders when offline or on an API error; ShowResults then fills the dropdown.
 * Picking a hit, taking a call or saving a subscription fills the phone and name boxes and then
 * runs Lookup, whose reply ShowCustomer turns into the hint, the cashback offer, the active-order
 * bar and the saved-address picker. Searches and lookups each keep one CancellationTokenSource, so
 * a newer request cancels the older one. _loadingCustomer is set true while the boxes are written
 * from code, and ReadCustomer runs afterwards.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using Sydavex.Core;
using Sydavex.Core.Telephony;
using Sydavex.ViewModels;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.System;
namespace Sydavex.Views;

public sealed partial class PosPage : Page
{
    /// <summary>
    /// A result is dropped unless it belongs to the latest query. The request is cancelled by the
    /// next search or by HideResults, and _searchQuery may have moved on while the request was
    /// running.
    /// </summary>
    async Task RunSearch(string q)
    {
        _search?.Cancel();
        _search = new CancellationTokenSource();
        var ct = _search.Token;
        List<CustomerHit> hits;
        try
        {
            var res = await Api.Raw(HttpMethod.Get, "/pos/customers", null, new() { ["q"] = q }, ct);
            hits = J.Arr(res, "customers").Select(c => new CustomerHit
            {
                Phone = J.S(c, "phone"),
                Name = J.S(c, "name"),
                OrdersCount = J.I(c, "orders_count"),
                Address = J.S(c, "address"),
                Active = J.I(c, "active"),
            }).ToList();
        }
        catch (OperationCanceledException) { return; }                // جستجوی تازه‌تر این را لغو کرد
        catch (Exception ex) when (ex is OfflineException or ApiException) { hits = LocalHits(q); }
        if (ct.IsCancellationRequested || q != _searchQuery) return;  // نتیجهٔ دیر‌رسیدهٔ جستجوی پیشین
        ShowResults(hits);
    }

    static List<CustomerHit> LocalHits(string q)
    {
        // Keeps only ASCII digits and strips leading zeros, so "0912" becomes "912" and is matched
        // against phones. "09" leaves only "9", which is too short, so the raw "09" is matched
        // against names instead.
        var digits = new string(q.Where(char.IsAsciiDigit).ToArray()).TrimStart('0');
        // Uses only orders from the last 90 days that have a phone. They are grouped by phone, and
        // each group takes the first non-blank name and address in store order. The 8 phones with
        // the most orders are returned, and Active is left at its default.
        return PosStore.Since(AppClock.Now.AddDays(-90))
            .Where(o => !string.IsNullOrEmpty(o.CustomerPhone))
            .Where(o => digits.Length >= 3
                ? o.CustomerPhone!.Contains(digits, StringComparison.Ordinal)
                : (o.CustomerName ?? "").Contains(q, StringComparison.CurrentCultureIgnoreCase))
            .GroupBy(o => o.CustomerPhone).Select(g => new CustomerHit
            {
                Phone = g.Key!,
                Name = g.Select(o => o.CustomerName).FirstOrDefault(n => !string.IsNullOrWhiteSpace(n)) ?? "",
                OrdersCount = g.Count(),
                Address = g.Select(o => o.AddressText).FirstOrDefault(a => !string.IsNullOrWhiteSpace(a)) ?? "",
            })
            .OrderByDescending(h => h.OrdersCount).Take(8).ToList();
    }

    void ShowResults(List<CustomerHit> hits)
    {
        // A null phone on the order becomes "", so the comparison below works on an order with no
        // customer yet.
        var phone = Vm.Order.CustomerPhone ?? "";
        // یک تطابق دقیق با همین شمارهٔ مجتمع‌شده → لیست را پنهان کن
        if (hits.Count == 1 && hits[0].Phone == phone && Fmt.IsPhone(phone))
        { HideResults(); return; }
        // The panel is shown even when there are no hits; only the subtitle changes, to the "none"
        // variant.
        CustomerHits.ItemsSource = hits;
        NewSubText.Text = Loc.T(hits.Count == 0 ? "sub.none_new" : "sub.new");
        CustomerResults.Visibility = Visibility.Visible;
    }

    void HideResults()
    {
        // Clearing _searchQuery makes any response still in flight fail the check in RunSearch, so
        // it cannot reopen the list.
        _searchTimer?.Stop();
        _search?.Cancel();
        _searchQuery = "";
        CustomerResults.Visibility = Visibility.Collapsed;
    }

    void HideResultsSoon()  // پس از کلیک روی یک نتیجه جمع شود
    {
        // Each call makes its own one-shot timer. The 220 ms delay lets focus settle on its new
        // element before the check runs.
        var timer = DispatcherQueue.CreateTimer();
        timer.Interval = TimeSpan.FromMilliseconds(220);
        timer.IsRepeating = false;
        timer.Tick += (_, _) =>
        {
            // Walks up the visual tree from the focused element. The list stays open if focus is
            // anywhere inside the results, the phone box or the name box. With no XamlRoot there
            // is nothing to walk, so the list is hidden.
            for (var el = XamlRoot is null ? null : FocusManager.GetFocusedElement(XamlRoot) as DependencyObject;
                 el != null; el = VisualTreeHelper.GetParent(el))
                if (el == CustomerResults || el == PhoneBox || el == NameBox) return;
            HideResults();  // فوکوس جای دیگری رفته است
        };
        timer.Start();
    }

    void CustomerBox_LostFocus(object sender, RoutedEventArgs e) => HideResultsSoon();

    void CustomerBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Keys act only while the list is open. Enter takes the first hit, which is the top-ranked
        // one for local results.
        if (CustomerResults.Visibility != Visibility.Visible) return;
        if (e.Key == VirtualKey.Escape) { HideResults(); e.Handled = true; return; }
        if (e.Key == VirtualKey.Enter
            && CustomerHits.ItemsSource is List<CustomerHit> { Count: > 0 } hits)
        {
            PickCustomer(hits[0]);
            e.Handled = true;
        }
    }

    void CustomerHit_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button b && b.Tag is CustomerHit hit) PickCustomer(hit);
    }

    void PickCustomer(CustomerHit hit)
    {
        // Hiding first cancels the pending search, so its results cannot cover the chosen
        // customer.
        HideResults();
        _loadingCustomer = true;
        PhoneBox.Text = hit.Phone;
        NameBox.Text = hit.Name;
        _loadingCustomer = false;
        // Lookup is not awaited. The boxes are already filled, and its reply arrives later through
        // ShowCustomer.
        ReadCustomer();
        Lookup();                                 // ادرس‌های ذخیره‌شده و تخفیف
    }

    /// <summary>سفارش‌های فعال این مشتری</summary>
    void ShowActive(List<JsonObject>? active)
    {
        // No active orders resets _activeOrderId to 0 and hides the bar.
        if (active is null or { Count: 0 })
        {
            _activeOrderId = 0;
            ActiveOrderBar.Visibility = Visibility.Collapsed;
            return;
        }
        // Only the first order is described. With 3 active orders, the text gets a suffix counting
        // the other 2.
        var a = active[0];
        _activeOrderId = J.I(a, "id");
        // If created_at does not parse, the time is left blank instead of the call failing.
        var time = DateTime.TryParse(J.S(a, "created_at"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var t)
            ? Fmt.Time(t) : "";
        var text = Loc.T("pos.active_order",
            J.S(a, "code"), J.S(a, "status_text"), time, Fmt.Money(J.L(a, "total")));
        if (active.Count > 1) text += " · " + Loc.T("pos.active_more", active.Count - 1);
        ActiveOrderText.Text = text;
        ActiveOrderBar.Visibility = Visibility.Visible;
    }

    void ClearCustomer_Click(object sender, RoutedEventArgs e)
    {
        HideResults();
        ShowActive(null);
        Vm.ClearCustomer();
        FillCustomer();
        AddressPick.Items.Clear();
        PhoneBox.Focus(FocusState.Programmatic);
    }

    async Task Lookup()
    {
        // The phone is normalised with the configured area code; Lookup does nothing until the
        // number counts as a full phone.
        var phone = Fmt.Phone(PhoneBox.Text, LocalSettings.Current.AreaCode);
        if (!Fmt.IsPhone(phone)) return;
        _lookup?.Cancel();
        _lookup = new CancellationTokenSource();
        // On an offline or API failure, _lookedUp is reset to null and the hint is cleared. A
        // cancellation leaves both as they are, because a newer lookup has already replaced them.
        _lookedUp = phone;
        try
        {
            var res = await Api.Raw(HttpMethod.Get, "/pos/lookup", null,
                new() { ["phone"] = phone }, _lookup.Token);
            // The reply is applied only if the box still normalises to the same number, so edits
            // made during the request win.
            if (Fmt.Phone(PhoneBox.Text, LocalSettings.Current.AreaCode) == phone)
                ShowCustomer(res);
        }
        catch (OfflineException) { _lookedUp = null; Vm.CustomerHint = ""; }
        catch (ApiException) { _lookedUp = null; Vm.CustomerHint = ""; }
        catch (OperationCanceledException) { }                 // یک شمارهٔ کامل‌تر
    }

    void ShowCustomer(JsonObject res)
    {
        // A reply with no customer object means a new customer: the hint changes, and the cashback
        // offer and active-order bar are cleared.
        if (res["customer"] is not JsonObject c)
        {
            Vm.CustomerHint = Loc.T("pos.new_customer");
            Vm.OfferCashback(null, 0, null);
            ShowActive(null);
            return;
        }
        ShowActive(J.Arr(res, "active"));
        // Only the first cashback entry is offered. With none, OfferCashback gets null, 0 and
        // null.
        var cb = J.Arr(res, "cashback").FirstOrDefault();
        Vm.OfferCashback(
            cb == null ? null : J.S(cb, "code"),
            cb == null ? 0 : J.L(cb, "amount"),
            cb == null ? null : J.S(cb, "ends_at"));
        // تکمیل نام فقط زمانی که فیلد هنوز خالی است — هرگز روی نام تایپ‌شده‌ٔ اپراتور نمی‌نویسد
        if (string.IsNullOrWhiteSpace(NameBox.Text))
        {
            _loadingCustomer = true;
            NameBox.Text = J.S(c, "name");
            _loadingCustomer = false;
            ReadCustomer();
        }
        Vm.CustomerHint = Loc.T("pos.found", J.I(c, "orders_count"));
        // A missing addresses array gives an empty list, and entries that are not objects are
        // skipped.
        var addrs = res["addresses"]?.AsArray().OfType<JsonObject>().ToList() ?? [];
        _mapCenter = res["map_center"] as JsonArray;
        AddressPick.Items.Clear();
        foreach (var a in addrs) AddressPick.Items.Add(new ComboBoxItem { Content = J.S(a, "text"), Tag = a });
        AddressPick.Visibility = addrs.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        // An empty address box selects the first saved address. Otherwise the saved address whose
        // trimmed text equals the box is selected; with no match, the selection is left unchanged.
        if (addrs.Count > 0 && string.IsNullOrWhiteSpace(AddressBox.Text)) AddressPick.SelectedIndex = 0;
        else
        {
            var i = addrs.FindIndex(a => J.S(a, "text").Trim() == AddressBox.Text.Trim());
            if (i >= 0) AddressPick.SelectedIndex = i;
        }
        // Runs after the picker selection and _mapCenter are set.
        UpdateSavedGeo();
    }

    void Cashback_Click(object sender, RoutedEventArgs e) => Vm.ApplyCashback();

    async void Subscription_Click(object sender, RoutedEventArgs e)
    {
        HideResults();
        ReadCustomer();                                 // مقدار قبل از باز شدن فرم
        // A null result means the dialog was dismissed and nothing changes.
        var s = await PosDialogs.Subscription(XamlRoot, Vm.Order, Vm.NeedsAddress);
        if (s == null) return;
        _loadingCustomer = true;
        PhoneBox.Text = s.Phone;
        NameBox.Text = s.Name;
        if (s.Address != "") AddressBox.Text = s.Address;
        // A zone id missing from the catalog gives index -1, which clears the zone selection.
        if (s.ZoneId is { } z) ZoneBox.SelectedIndex = Catalog.Current.Zones.FindIndex(x => x.Id == z);
        _loadingCustomer = false;
        ReadCustomer();
        // With a server reply, the customer view is refreshed from it. Otherwise the subscription
        // is reported as saved offline.
        if (s.Server != null) { ShowCustomer(s.Server); ShowToast(Loc.T("sub.saved"), InfoBarSeverity.Success); }
        else ShowToast(Loc.T("sub.saved_offline"), InfoBarSeverity.Informational);
    }

    // ---------- تماس ورودی ----------
    void OnRinging(IncomingCall call)
    {
        if (!PhoneLines.OperatorAnswers) return;   // تلفنچی این خط را دارد
        _call = call;
        CallBar.Title = Loc.T("call.incoming");
        CallBar.Message = Fmt.Phone(call.Phone, "")
                          + (PhoneLines.Count > 1 || call.Line > 1 ? "  ·  " + PhoneLines.NameOf(call.Line) : "");
        CallBar.IsOpen = true;
        // Only an empty order takes the call at once: no items, not an existing order, and no
        // phone. Otherwise the operator gets a take button.
        if (!Vm.HasItems && !Vm.IsExisting && string.IsNullOrWhiteSpace(Vm.Order.CustomerPhone))
        { TakeCall(call); CallAction.Visibility = Visibility.Collapsed; }
        else CallAction.Visibility = Visibility.Visible;
    }

    void CallTake_Click(object sender, RoutedEventArgs e)
    {
        if (_call is not { } c) return;
        // Counts as work in progress if the order has items, is an existing order, or holds a
        // different phone than the normalised caller's. In that case a new order is started, so
        // the current one is not overwritten.
        var working = Vm.HasItems || Vm.IsExisting
            || (!string.IsNullOrWhiteSpace(Vm.Order.CustomerPhone)
                && Vm.Order.CustomerPhone != Fmt.Phone(c.Phone, LocalSettings.Current.AreaCode));
        if (working) Vm.NewOrder();
        TakeCall(c);
        // Only this path reports the call as answered to PhoneLines.
        PhoneLines.Answered(c);
        CallAction.Visibility = Visibility.Collapsed;
    }

    void TakeCall(IncomingCall call)
    {
        // Records the call time in _handledCall before the mode switch and the form refill.
        _handledCall = call.At;
        if (Vm.Mode != "phone") Vm.Mode = "phone";
        SyncMode();
        FillCustomer();
        _loadingCustomer = true;
        PhoneBox.Text = call.Phone;
        _loadingCustomer = false;
        ReadCustomer();
        Lookup();
    }

    // ---------- خطوط تلفن — تماس ورودی روی دکمهٔ همان خط ----------
    bool LinesRoomy => ActualWidth - Math.Clamp(ActualWidth * 0.32, 380, 540) > 1000;

    void BuildLines()
    {
        // Rebuilds everything on each call: the old flyout is hidden and dropped, and the panel is
        // emptied.
        var lines = PhoneLines.All;
        _linesFlyout?.Hide();
        _linesFlyout = null;
        LinesPanel.Children.Clear();
        if (lines.Count < 2) { LinesBox.Visibility = Visibility.Collapsed; return; }
        LinesBox.Visibility = Visibility.Visible;
        // Roomy means the width, minus a side column of 32% clamped to 380–540, exceeds 1000. At
        // 1600 px this is 1600 − 512 = 1088, so chips are shown; at 1400 px it is 1400 − 448 =
        // 952, so not.
        var roomy = LinesRoomy;
        _linesRoomy = roomy;
        if (roomy || lines.Count <= 4)
        {
            foreach (var l in lines) LinesPanel.Children.Add(LineChip(l, 32));   // ردیفِ همیشه‌نمایان
        }
        else
        {
            // In compact mode the pill shows the line count or, while calls wait, the ringing
            // lines' names in bold warning colour.
            var ringing = lines.Where(l => l.Ringing).ToList();                  // فقط تماس‌های منتظر
            var more = new Button { Style = (Style)Application.Current.Resources["GhostPill"],
                                    MinHeight = 32, Padding = new(12, 0, 12, 0), BorderThickness = new(0),
                                    Content = new TextBlock
                                    {
                                        Text = ringing.Count == 0 ? Loc.T("lines.count", lines.Count)
                                            : string.Join("، ", ringing.Select(l => l.Name)),
                                        FontSize = 13,
                                        FontWeight = ringing.Count > 0 ? FontWeights.Bold : FontWeights.Normal,
                                        Foreground = Res.Get(ringing.Count > 0 ? "WarnBrush" : "Ink2Brush"),
                                    } };
            // The flyout holds every line as a 44-pixel chip in 52-pixel cells, three per row.
            var grid = new VariableSizedWrapGrid                                 // همهٔ خط‌ها همیشه در دسترس
            { Orientation = Orientation.Horizontal, MaximumRowsOrColumns = 3, ItemWidth = 52, ItemHeight = 52 };
            foreach (var l in lines) grid.Children.Add(LineChip(l, 44));
            _linesFlyout = new Flyout { Content = grid };
            more.Flyout = _linesFlyout;
            if (ringing.Count > 0) Pulse(more);
            LinesPanel.Children.Add(more);
        }
        // While any line rings, a single reused timer calls PhoneLines.Expire every 5 s and
        // rebuilds when it returns true. The timer stops once nothing rings.
        if (lines.Any(l => l.Ringing))
        {
            if (_linesTimer == null)
            {
                _linesTimer = DispatcherQueue.CreateTimer();
                _linesTimer.Interval = TimeSpan.FromSeconds(5);
                _linesTimer.Tick += (_, _) => { if (PhoneLines.Expire()) BuildLines(); };
            }
            _linesTimer.Start();
        }
        else _linesTimer?.Stop();
    }

    Button LineChip(PhoneLine l, double size)
    {
        // Produces a circular chip at the given size. Ringing lines get warning brushes and a
        // thicker border, and sizes above 40 use the larger font.
        var b = new Button
        {
            Width = size, Height = size, Padding = new(0),
            CornerRadius = new(size / 2),
            Background = Res.Get(l.Ringing ? "WarnSoftBrush" : "ShellBrush"),
            BorderBrush = Res.Get(l.Ringing ? "WarnBrush" : "HairlineBrush"),
            BorderThickness = new(l.Ringing ? 1.5 : 1),
            Tag = l,
            Content = new TextBlock
            {
                Text = Fmt.Number(l.Number), FontSize = size > 40 ? 16 : 13,
                FontWeight = l.Ringing ? FontWeights.Bold : FontWeights.SemiBold,
                Foreground = Res.Get(l.Ringing ? "WarnBrush" : "Ink3Brush"),
                HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center,
            },
        };
        // The tooltip and accessible name are the line name, plus the caller's phone on a second
        // line when a call is attached.
        var tip = l.Name + (l.Call is { } c ? "\n" + Fmt.Phone(c.Phone, "") : "");
        ToolTipService.SetToolTip(b, tip);
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(b, tip);
        b.Click += LineChip_Click;
        if (l.Ringing) Pulse(b);
        return b;
    }

    static void Pulse(UIElement el)
    {
        // Opacity fades from 1 to 0.45 over 650 ms and back, repeating forever.
        var a = new DoubleAnimation { From = 1, To = 0.45, Duration = TimeSpan.FromMilliseconds(650),
                                      AutoReverse = true, RepeatBehavior = RepeatBehavior.Forever };
        Storyboard.SetTarget(a, el);
        Storyboard.SetTargetProperty(a, "Opacity");
        // The storyboard is started without keeping a reference.
        new Storyboard { Children = { a } }.Begin();
    }
}
