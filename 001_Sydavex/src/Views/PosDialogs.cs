/*
 * Builds the modal dialogs the point-of-sale screen uses: product options, split payment,
 * discount, delivery fee, shift open and close, table and open-order pickers, a card-reader wait
 * screen and subscriber entry. Each public method builds its controls in code, wraps them with
 * Dialogs.Make, awaits ShowAsync and turns the final control state into a return value, with null
 * meaning the user backed out. Validation runs in PrimaryButtonClick handlers that show an error
 * bar and set e.Cancel so the dialog stays open. Local functions and lambdas capture the same
 * controls and lists, so validation, live refreshes and the final read-out all see one shared
 * state for each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Sydavex;
using Sydavex.Core;
using Sydavex.Core.Payments;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Sydavex.Views;

/// <summary>Add product with its mandatory groups: radio for single/variant, checkboxes for multi (engine's ruleset).</summary>
public static class PosDialogs
{
    /// <summary>
    /// Result of Options: the chosen options from every group in one flat list, a whole-number
    /// quantity of at least 1, and the note text as typed.
    /// </summary>
    public sealed record Choice(List<LineOption> Options, int Qty, string? Note);

    public static async Task<Choice?> Options(XamlRoot root, Product p)
    {
        var stack = new StackPanel { Spacing = 16, MinWidth = 420 };
        // One entry per group, pairing it with a closure that reads that group's current
        // selection. Both the required-group check and the final result call these closures, so
        // they always agree on what was picked.
        var pickers = new List<(OptionGroup g, Func<List<OptionItem>> pick)>();

        foreach (var g in p.Options)
        {
            // Required groups show only the required hint, even when they are multi. Optional
            // multi groups show their maximum, and optional single-choice groups show no hint.
            var hint = g.Required ? Loc.T("opt.required") : g.Type == "multi" ? Loc.T("opt.max", g.Max) : "";
            stack.Children.Add(new TextBlock { Text = Catalog.Local(g.Name, g.NameEn) + (hint != "" ? "  ·  " + hint : ""),
                Style = (Style)Application.Current.Resources["H2Text"], FontSize = 15 });

            // Only the "multi" type gets checkboxes. Every other type, variants included, becomes
            // a single-choice radio list.
            if (g.Type == "multi")
            {
                var boxes = new List<(CheckBox cb, OptionItem it)>();
                var wrap = new StackPanel { Spacing = 2 };
                foreach (var it in g.Items)
                {
                    // A box starts checked only when its item is both default and available.
                    // Unavailable items are disabled, so the user can't tick them.
                    var cb = new CheckBox { Content = Label(it), IsChecked = it.Default && it.Available, IsEnabled = it.Available, MinHeight = 40 };
                    // Reverts the box just checked when it pushes the count past g.Max. With Max =
                    // 2 and two boxes ticked, ticking a third gives a count of 3 > 2, so that
                    // third box unchecks itself.
                    cb.Checked += (_, _) => { if (boxes.Count(c => c.cb.IsChecked == true) > g.Max) cb.IsChecked = false; };
                    boxes.Add((cb, it));
                    wrap.Children.Add(cb);
                }
                stack.Children.Add(wrap);
                // Yields the checked items in the group's item order.
                pickers.Add((g, () => boxes.Where(b => b.cb.IsChecked == true).Select(b => b.it).ToList()));
            }
            else
            {
                var radios = new RadioButtons { MaxColumns = 2 };
                foreach (var it in g.Items)
                {
                    // Variants are choices of size, not upcharges — the extra price
                    // is already baked into the line's base price (one size is the
                    // base), so don't add it a second time in its name.
                    var title = g.Kind == "variant"
                        ? Catalog.Local(it.Name, it.NameEn) + "  ·  " + Fmt.Money(p.Price + it.Price)
                        : Label(it);
                    // Tag carries the OptionItem so the picker closure can read back which item
                    // the selected radio stands for.
                    radios.Items.Add(new RadioButton { Content = title, IsEnabled = it.Available, Tag = it, MinHeight = 40 });
                }
                // The first item that is both default and available wins.
                var dflt = g.Items.FindIndex(i => i.Default && i.Available);
                // With no usable default, a required group falls back to its first available item
                // and an optional group starts empty. If a required group has no available item,
                // FindIndex gives -1, nothing is selected and the Add check then blocks the
                // dialog.
                radios.SelectedIndex = dflt >= 0 ? dflt : (g.Required ? g.Items.FindIndex(i => i.Available) : -1);
                stack.Children.Add(radios);
                // A radio group contributes either zero items or exactly one.
                pickers.Add((g, () => radios.SelectedItem is RadioButton { Tag: OptionItem it } ? new List<OptionItem> { it } : new List<OptionItem>()));
            }
        }

        // The upper bound is never below 1, so a product whose Max is 0 or negative still lets the
        // user add one.
        var qty = new NumberBox { Header = Loc.T("opt.qty"), Value = 1, Minimum = 1, Maximum = Math.Max(1, p.Max), SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline, Width = 160, HorizontalAlignment = HorizontalAlignment.Left };
        var note = new TextBox { Header = Loc.T("pos.note"), PlaceholderText = "" };
        var error = Dialogs.ErrorBar();
        stack.Children.Add(qty);
        stack.Children.Add(note);
        stack.Children.Add(error);

        var dlg = Dialogs.Make(root, Catalog.Local(p.Name, p.NameEn, null), new ScrollViewer { Content = stack, MaxHeight = 560 }, Loc.T("opt.add"));
        // Stops at the first required group with nothing picked, names it in the error bar and
        // cancels the close, so the user can fix it without losing their other choices.
        dlg.PrimaryButtonClick += (_, e) =>
        {
            foreach (var (g, pick) in pickers)
                if (g.Required && pick().Count == 0)
                {
                    error.Message = Loc.T("opt.missing", Catalog.Local(g.Name, g.NameEn));
                    error.IsOpen = true;
                    e.Cancel = true;
                    return;
                }
        };
        // Close, escape or any non-primary result discards every choice.
        if (await dlg.ShowAsync() != ContentDialogResult.Primary) return null;

        var outList = new List<LineOption>();
        foreach (var (g, pick) in pickers)
            outList.AddRange(pick().Select(i => new LineOption { Group = g.Name, Name = i.Name, Price = i.Price, ItemId = i.Id }));
        // A cleared NumberBox reports NaN, which maps to 1. The cast truncates, so 2.7 becomes 2,
        // and Math.Max keeps the result at 1 or more.
        return new Choice(outList, (int)Math.Max(1, double.IsNaN(qty.Value) ? 1 : qty.Value), note.Text);
    }

    /// <summary>
    /// A price suffix appears only for a positive price. Free or negative-priced items show just
    /// the localized name.
    /// </summary>
    static string Label(OptionItem it) => Catalog.Local(it.Name, it.NameEn) + (it.Price > 0 ? "  (+" + Fmt.Money(it.Price) + ")" : "");

    /// <summary>Split payment: cash / card / card-reader / other; each amount is capped at the remaining balance.</summary>
    public static async Task<List<OrderPayment>?> Pay(XamlRoot root, PosOrder order)
    {
        // Holds only the payments entered in this dialog session. Existing order.Payments are read
        // for display but never changed here.
        var added = new List<OrderPayment>();
        // Clamped at zero so overpayment never shows as a negative balance. Total 100, paid 30 and
        // 50 added here give 100 − 30 − 50 = 20.
        long remaining() => Math.Max(0, order.Total - order.Paid - added.Sum(p => p.Amount));

        var remainingText = new TextBlock { Style = (Style)Application.Current.Resources["DisplayText"], FontSize = 36 };
        var methods = new RadioButtons { MaxColumns = 2 };
        foreach (var m in new[] { "cash", "card_reader", "card", "other" })
            methods.Items.Add(new RadioButton { Content = Loc.T("pay." + m), Tag = m, MinHeight = 40 });
        // With a card reader connected the front-of-house default is to use it.
        methods.SelectedIndex = CardTerminals.Active != null ? 1 : 0;
        var amount = Dialogs.Money(Loc.T("pay.amount"), 0);
        var refBox = new TextBox { Header = Loc.T("pay.ref"), FlowDirection = FlowDirection.LeftToRight, Visibility = Visibility.Collapsed };
        var quick = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        var change = new TextBlock { Foreground = Res.Get("BrandBrush"), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
        var list = new StackPanel { Spacing = 4 };
        var error = Dialogs.ErrorBar();
        var busy = new ProgressRing { IsActive = false, Width = 22, Height = 22 };
        var readerText = Dialogs.Caption("");
        var addButton = new Button { Content = Loc.T("pay.add"), Style = (Style)Application.Current.Resources["GhostPill"], MinHeight = 44 };

        // Rebuilds every derived part of the dialog from the current balance and method. It also
        // resets the amount field to the full remaining balance, so anything typed before a method
        // change or an Add is replaced.
        void refresh()
        {
            var r = remaining();
            remainingText.Text = Fmt.Money(r, true);
            Dialogs.SetMoney(amount, r);
            // "cash" is the fallback whenever no radio is selected.
            var m = (methods.SelectedItem as RadioButton)?.Tag as string ?? "cash";
            // A manual reference is asked for only with card and other. Reader payments take their
            // reference from the reader's reply.
            refBox.Visibility = m is "card" or "other" ? Visibility.Visible : Visibility.Collapsed;
            readerText.Text = m == "card_reader"
                ? Sydavex.Core.Payments.CardTerminals.Active?.Name ?? Loc.T("pay.reader_none")
                : "";

            quick.Children.Clear();
            if (m == "cash" && r > 0)
            {
                // Only round-number notes exist — a "1,294" shortcut is noise. These
                // are the notes a customer actually hands over; round r up to
                // the next whole note so the button is always payable.
                foreach (var bill in QuickCashSteps())
                {
                    // Ceiling to a multiple of the note: r = 1,294 with a 500 note gives (1294 +
                    // 499) / 500 = 3, and 3 × 500 = 1,500.
                    var t = ((r + bill - 1) / bill) * bill;
                    // At most four shortcut buttons. Steps come in ascending order, so these are
                    // the four smallest distinct amounts.
                    if (quick.Children.Count >= 4) break;
                    // Small balances round up to the same total for several note sizes. For
                    // example, r = 7 gives 10 for both the 5 and the 10 note. Duplicates
                    // are skipped so each button shows a distinct amount.
                    if (quick.Children.OfType<Button>().Any(b => (long)b.Tag == t)) continue;
                    // The long Tag is what the duplicate check above casts and compares.
                    var b = new Button { Content = Fmt.Money(t), Tag = t, Style = (Style)Application.Current.Resources["GhostPill"], MinHeight = 36 };
                    // Each button captures its own t, so clicking it sets exactly the amount it
                    // shows.
                    b.Click += (_, _) => Dialogs.SetMoney(amount, t);
                    quick.Children.Add(b);
                }
            }

            list.Children.Clear();
            // Lists the order's earlier payments first, then the ones added in this dialog.
            foreach (var p in order.Payments.Concat(added))
            {
                var row = new Grid();
                row.Children.Add(new TextBlock { Text = Loc.T("pay." + p.Method) + (p.Ref != null ? "  ·  " + p.Ref : "") });
                row.Children.Add(new TextBlock { Text = Fmt.Money(p.Amount, true), HorizontalAlignment = HorizontalAlignment.Right, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
                list.Children.Add(row);
            }
            showChange();
        }

        // Change is shown only for cash, only when the typed amount exceeds a positive balance.
        // Remaining 80 with 100 typed shows change of 20.
        void showChange()
        {
            var v = Dialogs.Value(amount);
            var r = remaining();
            var m = (methods.SelectedItem as RadioButton)?.Tag as string ?? "cash";
            change.Text = m == "cash" && v > r && r > 0 ? Loc.T("pay.change", Fmt.Money(v - r, true)) : "";
        }

        var area = new StackPanel { Spacing = 14, MinWidth = 460 };
        area.Children.Add(Dialogs.Caption(Loc.T("pos.remaining")));
        area.Children.Add(remainingText);
        area.Children.Add(methods);
        area.Children.Add(readerText);
        // The amount field takes the star column and the Add button sizes to its content beside
        // it, aligned to the field's bottom edge.
        var row1 = new Grid { ColumnSpacing = 8 };
        row1.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row1.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row1.Children.Add(amount);
        Grid.SetColumn(addButton, 1);
        addButton.VerticalAlignment = VerticalAlignment.Bottom;
        row1.Children.Add(addButton);
        area.Children.Add(row1);
        area.Children.Add(quick);
        area.Children.Add(change);
        area.Children.Add(refBox);
        area.Children.Add(busy);
        area.Children.Add(list);
        area.Children.Add(error);

        // A method change rebuilds everything, while typing only updates the change line, so
        // editing the amount never resets the field or the shortcuts.
        methods.SelectionChanged += (_, _) => refresh();
        amount.ValueChanged += (_, _) => showChange();
        var dlg = Dialogs.Make(root, Loc.T("pay.title"), new ScrollViewer { Content = area, MaxHeight = 620 }, Loc.T("pay.finish"));
        // Caps the entry at the remaining balance, so an over-tendered cash entry records only
        // what is owed. A zero or negative amount adds nothing.
        addButton.Click += async (_, _) =>
        {
            error.IsOpen = false;
            var r = remaining();
            var v = Math.Min(Dialogs.Value(amount), r);
            var m = (methods.SelectedItem as RadioButton)?.Tag as string ?? "cash";
            if (v <= 0) return;

            // The Add button and Finish stay disabled while the reader works, so neither a second
            // charge nor closing can start mid-purchase. The purchase gets CancellationToken.None,
            // so nothing in this dialog can cancel it.
            if (m == "card_reader")
            {
                var t = Sydavex.Core.Payments.CardTerminals.Active;
                if (t == null) { error.Message = Loc.T("pay.reader_none"); error.IsOpen = true; return; }
                busy.IsActive = true;
                addButton.IsEnabled = false;
                dlg.IsPrimaryButtonEnabled = false;
                readerText.Text = Loc.T("pay.reader_wait");
                var res = await t.Purchase(v, order.Uuid, CancellationToken.None);
                busy.IsActive = false;
                addButton.IsEnabled = true;
                dlg.IsPrimaryButtonEnabled = true;
                // The reader's wait text is still on screen here, so refresh() restores the normal
                // reader caption along with the balance.
                if (!res.Ok)
                {
                    // Never write a card payment down unless the reader confirmed it.
                    error.Message = Loc.T("pay.reader_failed", res.Message ?? "?");
                    error.IsOpen = true;
                    refresh();
                    return;
                }
                // Recorded only after the reader reported success, with the reader's reference and
                // the current app-clock time.
                added.Add(new OrderPayment { Method = "card_reader", Amount = v, Ref = res.Reference, At = Sydavex.Core.Fmt.Stamp(AppClock.Now) });
            }
            else
            {
                // The reference is trimmed, and a blank one becomes null. The box is then cleared
                // so the next payment doesn't inherit it.
                added.Add(new OrderPayment { Method = m, Amount = v, Ref = string.IsNullOrWhiteSpace(refBox.Text) ? null : refBox.Text.Trim(), At = Sydavex.Core.Fmt.Stamp(AppClock.Now) });
                refBox.Text = "";
            }
            // Recomputes the balance, which also refills the amount field with the new remainder.
            refresh();
        };

        // "Finish and close" should also count a last amount the cashier
        // typed but never tapped Add for, rather than silently closing the
        // order as if it were unpaid.
        dlg.PrimaryButtonClick += (_, e) =>
        {
            // refresh() leaves the full balance in the amount field, so tapping Finish with cash
            // selected and the field untouched records the whole remaining balance as cash.
            var m = (methods.SelectedItem as RadioButton)?.Tag as string ?? "cash";
            var v = Math.Min(Dialogs.Value(amount), remaining());
            // Typed amounts for manual methods are recorded without a reader round trip.
            if (v > 0 && m != "card_reader")
                added.Add(new OrderPayment { Method = m, Amount = v, Ref = string.IsNullOrWhiteSpace(refBox.Text) ? null : refBox.Text.Trim(), At = Sydavex.Core.Fmt.Stamp(AppClock.Now) });
            else if (v > 0 && m == "card_reader")
            {
                error.Message = Loc.T("pay.add");
                error.IsOpen = true;
                e.Cancel = true;
            }
        };
        // Fills the balance, amount, shortcuts and list before the dialog first appears.
        refresh();
        // Returns only the payments added in this dialog, not order.Payments. Cancel discards them
        // all, except reader payments that the reader has already confirmed.
        if (await dlg.ShowAsync() == ContentDialogResult.Primary) return added;
        // Reader charges have already moved money, so they are handed back even when the dialog is
        // dismissed.
        var charged = added.Where(p => p.Method == "card_reader").ToList();
        return charged.Count > 0 ? charged : null;
    }

    /// <summary>Round-number Rial notes for the quick-cash shortcuts; other
    /// currencies get a 1-2-5 ladder.</summary>
    static IEnumerable<long> QuickCashSteps()
    {
        // Fixed set of four notes, so the shortcut row never exceeds four buttons here.
        if (Currency.Iranian) return new long[] { 10_000, 50_000, 100_000, 500_000 };
        var steps = new List<long>();
        // Seven decades times three steps gives 21 ascending values, each scaled by
        // Currency.Scale. With Scale 1 and r = 7, the round-ups are 7, 8 and 10, then 10 again
        // (skipped), then 20, so the buttons read 7, 8, 10, 20.
        for (long scale = 1; scale <= 1_000_000; scale *= 10)
            steps.AddRange(new[] { scale, 2 * scale, 5 * scale }.Select(s => s * Currency.Scale));
        return steps;
    }

    public static async Task<(long amount, int percent)?> Discount(XamlRoot root, PosOrder o)
    {
        // Index 0 means a fixed amount and index 1 means a percent. Both the opening state and the
        // result depend on this order.
        var mode = new RadioButtons { MaxColumns = 2 };
        mode.Items.Add(Loc.T("disc.amount"));
        mode.Items.Add(Loc.T("disc.percent"));
        // Reopens in percent mode when the order already carries a percent discount.
        mode.SelectedIndex = o.DiscountPercent > 0 ? 1 : 0;
        // Starts with the fixed discount amount. In percent mode it is overwritten just below by
        // the stored percent.
        var value = Dialogs.Money(Loc.T("pay.amount"), o.Discount);
        // Percent mode drops money formatting and caps input at 100. Amount mode removes the cap.
        void showPercent() { Dialogs.AsMoney(value, mode.SelectedIndex == 0); value.Maximum = mode.SelectedIndex == 1 ? 100 : double.MaxValue; }
        showPercent();
        // Written only after showPercent has switched the field to percent mode.
        if (o.DiscountPercent > 0) value.Value = o.DiscountPercent;
        mode.SelectionChanged += (_, _) => showPercent();
        var stack = new StackPanel { Spacing = 12, MinWidth = 360 };
        stack.Children.Add(mode);
        stack.Children.Add(value);
        var dlg = Dialogs.Make(root, Loc.T("disc.title"), stack, Loc.T("common.ok"), Loc.T("disc.remove"));
        var r = await dlg.ShowAsync();
        // The secondary "remove" button clears both kinds of discount.
        if (r == ContentDialogResult.Secondary) return (0, 0);
        if (r != ContentDialogResult.Primary) return null;
        var v = Dialogs.Value(value);
        // Exactly one half of the pair is non-zero. A percent is capped at 100 and cast to int.
        return mode.SelectedIndex == 1 ? (0, (int)Math.Min(100, v)) : (v, 0);
    }

    public static async Task<(long fee, bool record)?> DeliveryFee(XamlRoot root, PosOrder o)
    {
        // Prefilled with the order's current delivery fee.
        var value = Dialogs.Money(Loc.T("fee.amount"), o.Delivery);
        var stack = new StackPanel { Spacing = 12, MinWidth = 360 };
        stack.Children.Add(Dialogs.Caption(Loc.T("fee.hint")));
        // The route hint appears only when route text exists, showing the route-derived fee next
        // to it.
        if (o.RouteInfo is { Length: > 0 } route)
            stack.Children.Add(Dialogs.Caption(Loc.T("fee.route", Fmt.Money(o.RouteDelivery), route)));
        stack.Children.Add(value);
        // One tap per distinct zone fee, up to eight.
        var presets = Catalog.Current.Zones.Select(z => z.Fee).Where(f => f > 0).Distinct().OrderBy(f => f).Take(8).ToList();
        // Presets are distinct positive zone fees in ascending order, at most eight. With no zone
        // fees, no grid is shown.
        if (presets.Count > 0)
        {
            var grid = new ItemsRepeater { Layout = new UniformGridLayout { MinItemWidth = 96, MinColumnSpacing = 6, MinRowSpacing = 6, ItemsStretch = UniformGridLayoutItemsStretch.Fill } };
            var buttons = new List<Button>();
            foreach (var fee in presets)
            {
                var b = new Button { Content = Fmt.Money(fee), Style = (Style)Application.Current.Resources["GhostPill"], HorizontalAlignment = HorizontalAlignment.Stretch, MinHeight = 36, FontSize = 13 };
                // A preset only fills the field. The user still has to confirm with OK.
                b.Click += (_, _) => Dialogs.SetMoney(value, fee);
                buttons.Add(b);
            }
            grid.ItemsSource = buttons;
            stack.Children.Add(grid);
        }
        // The secondary button returns fee 0 with record false, which callers can tell apart from
        // a manual fee of 0 (record true). Dismissing returns null.
        var dlg = Dialogs.Make(root, Loc.T("fee.title"), stack, Loc.T("common.ok"), Loc.T("fee.auto"));
        var r = await dlg.ShowAsync();
        if (r == ContentDialogResult.Secondary) return (0, false);
        return r == ContentDialogResult.Primary ? (Dialogs.Value(value), true) : null;
    }

    /// <summary>Open shift or close it. True if a shift was opened or closed.</summary>
    public static async Task<bool> Shift(XamlRoot root)
    {
        // With no current shift the dialog opens one. Otherwise it shows totals and closes the
        // current shift.
        var shift = ShiftStore.Current;
        if (shift == null)
        {
            var open = Dialogs.Money(Loc.T("shift.opening_cash"), 0);
            var stack = new StackPanel { Spacing = 12, MinWidth = 360 };
            stack.Children.Add(open);
            var r = await Dialogs.Make(root, Loc.T("shift.open_title"), stack, Loc.T("shift.open")).ShowAsync();
            if (r != ContentDialogResult.Primary) return false;
            // The opening float is the only input needed to start a shift.
            ShiftStore.Open(Dialogs.Value(open));
            return true;
        }

        var (cash, card, other, orders) = ShiftStore.Totals(shift);
        // Only cash takings add to what should be in the drawer. Card and other totals are shown
        // but excluded.
        var expected = shift.OpeningCash + cash;
        var info = new StackPanel { Spacing = 6, MinWidth = 400 };
        // Label and value share a single grid cell. The value is right-aligned over the label,
        // giving a two-ended row without column definitions.
        void row(string label, string value, bool strong = false)
        {
            var g = new Grid();
            g.Children.Add(new TextBlock { Text = label });
            g.Children.Add(new TextBlock { Text = value, HorizontalAlignment = HorizontalAlignment.Right, FontWeight = strong ? Microsoft.UI.Text.FontWeights.Bold : Microsoft.UI.Text.FontWeights.Normal });
            info.Children.Add(g);
        }
        row(Loc.T("shift.opening_cash"), Fmt.Money(shift.OpeningCash, true));
        row(Loc.T("shift.cash"), Fmt.Money(cash, true));
        row(Loc.T("shift.card"), Fmt.Money(card, true));
        // The "other" line appears only when that total is positive.
        if (other > 0) row(Loc.T("shift.other"), Fmt.Money(other, true));
        row(Loc.T("shift.orders"), Fmt.Number(orders));
        row(Loc.T("shift.expected"), Fmt.Money(expected, true), strong: true);
        // Prefilled with the expected amount, so the difference starts at zero.
        var counted = Dialogs.Money(Loc.T("shift.counted"), expected);
        var diff = new TextBlock { FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
        void showDiff()
        {
            // Expected 500 and counted 480 gives −20 in the warning brush. An exact match uses the
            // OK brush. A plus sign is added only for surpluses.
            var d = Dialogs.Value(counted) - expected;
            diff.Text = Loc.T("shift.diff") + ": " + (d > 0 ? "+" : "") + Fmt.Money(d, true);
            diff.Foreground = Res.Get(d == 0 ? "OkBrush" : "WarnBrush");
        }
        counted.ValueChanged += (_, _) => showDiff();
        showDiff();
        var note = new TextBox { Header = Loc.T("pos.note") };
        info.Children.Add(new Border { Height = 8 });
        info.Children.Add(counted);
        info.Children.Add(diff);
        info.Children.Add(note);

        // The title carries the shift's opening time, parsed from the server stamp.
        var r2 = await Dialogs.Make(root, Loc.T("shift.close") + "  ·  " + Loc.T("shift.since", Fmt.Time(Fmt.ParseServer(shift.OpenedAt))), info, Loc.T("shift.close")).ShowAsync();
        if (r2 != ContentDialogResult.Primary) return false;
        // Only the counted cash and the note are passed on. The difference shown above is for
        // display.
        ShiftStore.Close(shift, Dialogs.Value(counted), note.Text);
        return true;
    }

    /// <summary>Dine-in table picker. Greyscale shell: only active tables wear warning.</summary>
    public static async Task<(DiningTable? table, PosOrder? order)> Table(XamlRoot root)
    {
        // Maps table id to its open order. This assumes at most one open order per table, since
        // ToDictionary throws on a repeated key.
        var open = PosStore.Open().Where(o => o.TableId != null).ToDictionary(o => o.TableId!.Value, o => o);
        var grid = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal, ItemWidth = 118, ItemHeight = 92, MaximumRowsOrColumns = 5 };
        DiningTable? picked = null;
        ContentDialog? dialog = null;
        // Grouping keeps tables of the same area next to each other. Tables without an area share
        // the "" group, and groups appear in order of first occurrence.
        foreach (var group in Catalog.Current.Tables.GroupBy(t => t.Area ?? ""))
            foreach (var t in group)
            {
                var busy = open.ContainsKey(t.Id);
                var cell = new StackPanel { Spacing = 2, HorizontalAlignment = HorizontalAlignment.Center };
                cell.Children.Add(new TextBlock { Text = t.Name, FontWeight = Microsoft.UI.Text.FontWeights.Bold, FontSize = 18, HorizontalAlignment = HorizontalAlignment.Center });
                // A busy table shows its order total. A free table shows its area, or the guest
                // label with the seat count when it has no area.
                cell.Children.Add(new TextBlock { Text = busy ? Fmt.Money(open[t.Id].Total) : t.Area ?? Loc.T("pos.guests") + " " + Fmt.Number(t.Seats), FontSize = 12, HorizontalAlignment = HorizontalAlignment.Center, Foreground = Res.Get(busy ? "WarnBrush" : "Ink3Brush") });
                var b = new Button
                {
                    Content = cell, Margin = new Thickness(4), HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch,
                    CornerRadius = new CornerRadius(16),
                    Background = Res.Get(busy ? "WarnSoftBrush" : "ShellBrush"),
                    BorderBrush = Res.Get(busy ? "WarnBrush" : "HairlineBrush")
                };
                // The automation name gives each table button a stable "table:" prefix plus the
                // table name.
                AutomationProperties.SetName(b, "table:" + t.Name);
                // The dialog is created after the buttons, so the click handler reaches it through
                // the captured nullable variable and closes it right after recording the pick.
                b.Click += (_, _) => { picked = t; dialog?.Hide(); };
                grid.Children.Add(b);
            }
        // An empty catalog still shows a caption instead of a blank grid.
        if (grid.Children.Count == 0) grid.Children.Add(Dialogs.Caption(Loc.T("common.empty")));

        dialog = Dialogs.Make(root, Loc.T("pos.choose_table"), new ScrollViewer { Content = grid, MaxHeight = 520 }, Loc.T("common.close"));
        // Clearing the primary text leaves only Close, so a table button is the only way to pick.
        dialog.PrimaryButtonText = "";
        await dialog.ShowAsync();
        // Closing without a pick gives (null, null). A free table comes back with a null order.
        return picked == null ? (null, null) : (picked, open.TryGetValue(picked.Id, out var o) ? o : null);
    }

    /// <summary>
    /// All unfinished orders on this drawer. Picking one opens it.
    /// </summary>
    public static async Task<PosOrder?> OpenOrders(XamlRoot root)
    {
        var orders = PosStore.Open();
        var stack = new StackPanel { Spacing = 6, MinWidth = 460 };
        PosOrder? picked = null;
        ContentDialog? dialog = null;

        foreach (var o in orders)
        {
            var row = new Grid { ColumnSpacing = 12 };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // Invoice number, or blank when Invoice.Of gives none.
            row.Children.Add(new TextBlock { Text = Invoice.Of(o) ?? "", FlowDirection = FlowDirection.LeftToRight, FontWeight = Microsoft.UI.Text.FontWeights.Bold, FontSize = 18, VerticalAlignment = VerticalAlignment.Center });

            var line = new StackPanel();
            // Table name is preferred, then customer name. Otherwise the mode label is used, where
            // a phone channel or delivery type both map to the "phone" label.
            line.Children.Add(new TextBlock { Text = o.TableName ?? o.CustomerName ?? Loc.T("pos.mode." + (o.Channel == "phone" || o.Type == "delivery" ? "phone" : o.Type)), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            line.Children.Add(Dialogs.Caption(Loc.T("common.items", o.ItemsCount) + "  ·  " + Fmt.Ago(Fmt.ParseServer(o.CreatedAt))));
            Grid.SetColumn(line, 1);
            row.Children.Add(line);

            // An unpaid balance is shown when one remains, otherwise the order total.
            var amt = new TextBlock { Text = Fmt.Money(o.Remaining > 0 ? o.Remaining : o.Total, true), VerticalAlignment = VerticalAlignment.Center, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
            Grid.SetColumn(amt, 2);
            row.Children.Add(amt);

            var b = new Button { Content = row, HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch, Padding = new Thickness(14, 10, 14, 10), CornerRadius = new CornerRadius(14) };
            // Records the order and closes the list. Closing without a click leaves picked null.
            b.Click += (_, _) => { picked = o; dialog?.Hide(); };
            stack.Children.Add(b);
        }

        if (orders.Count == 0) stack.Children.Add(Dialogs.Caption(Loc.T("pos.no_open")));

        dialog = Dialogs.Make(root, Loc.T("pos.open_orders"), new ScrollViewer { Content = stack, MaxHeight = 560 }, Loc.T("common.close"));
        dialog.PrimaryButtonText = "";
        await dialog.ShowAsync();
        return picked;
    }

    /// <summary>Waits for the reader asynchronously so the interface stays alive; closing the dialog cancels the purchase.</summary>
    public static async Task<Sydavex.Core.Payments.TerminalResult?> TerminalPurchase(XamlRoot root, Sydavex.Core.Payments.ICardTerminal terminal, long amount, string orderRef)
    {
        // The using declaration disposes the token source when the method returns, after the
        // dialog has closed.
        using var cts = new CancellationTokenSource();
        var stack = new StackPanel { Spacing = 12, MinWidth = 380 };
        stack.Children.Add(new ProgressRing { IsActive = true, Width = 48, Height = 48, HorizontalAlignment = HorizontalAlignment.Center });
        stack.Children.Add(new TextBlock { Text = Fmt.Money(amount, true), Style = (Style)Application.Current.Resources["DisplayText"], FontSize = 34, HorizontalAlignment = HorizontalAlignment.Center });
        var waitText = Dialogs.Caption(Loc.T("pay.reader_wait"));
        waitText.HorizontalAlignment = HorizontalAlignment.Center;
        var terminalText = Dialogs.Caption(terminal.Name);
        terminalText.HorizontalAlignment = HorizontalAlignment.Center;
        stack.Children.Add(waitText);
        stack.Children.Add(terminalText);
        // There is no primary button, so the dialog ends either when the purchase finishes or when
        // the user dismisses it.
        var dlg = Dialogs.Make(root, Loc.T("pos.pay_card"), stack, "");
        dlg.PrimaryButtonText = "";

        Sydavex.Core.Payments.TerminalResult? result = null;
        var done = false;
        // The purchase starts only once the dialog is open, so the Hide call below always acts on
        // a dialog that is showing.
        dlg.Opened += async (_, _) =>
        {
            // A cancelled purchase yields a null result.
            try { result = await terminal.Purchase(amount, orderRef, cts.Token); }
            catch (OperationCanceledException) { result = null; }
            // Set before Hide, so the Closing handler sees the purchase as finished and does not
            // cancel it.
            done = true;
            dlg.Hide();
        };
        // Dismissing while the reader is still working cancels the purchase through the token.
        dlg.Closing += (_, _) => { if (!done) cts.Cancel(); };
        await dlg.ShowAsync();
        // A result is returned only when the purchase finished without a cancel request.
        return done && !cts.IsCancellationRequested ? result : null;
    }

    /// <summary>
    /// Phone is stored normalized. Server holds the raw JSON reply from the customer endpoint, or
    /// null when the save happened offline.
    /// </summary>
    public sealed record Subscriber(string Phone, string? Name, string? Address, int? ZoneId, JsonObject? Server);

    /// <summary>Find-or-create a subscriber by phone, so every take-away/phone order can build one on the spot.</summary>
    public static async Task<Subscriber?> Subscription(XamlRoot root, PosOrder order, bool needsAddress)
    {
        // A valid phone number is always required; the address only when
        // the caller asks for it. Name and zone are optional.
        var phoneBox = new TextBox { Header = Loc.T("pos.phone"), Text = order.CustomerPhone ?? "", InputScope = new InputScope(), FlowDirection = FlowDirection.LeftToRight, TextAlignment = TextAlignment.Left };
        // Asks touch keyboards for a telephone layout.
        phoneBox.InputScope.Names.Add(new InputScopeName(InputScopeNameValue.TelephoneNumber));
        var name = new TextBox { Header = Loc.T("pos.customer_name"), Text = order.CustomerName ?? "" };
        // The header says whether the address is mandatory. The check is enforced on Save.
        var address = new TextBox { Header = Loc.T(needsAddress ? "pos.address" : "sub.address_optional"), Text = order.AddressText ?? "", AcceptsReturn = false, TextWrapping = TextWrapping.Wrap, MinHeight = 64 };
        var zone = new ComboBox { Header = Loc.T("pos.zone"), HorizontalAlignment = HorizontalAlignment.Stretch, CornerRadius = new CornerRadius(12) };
        foreach (var z in Catalog.Current.Zones) zone.Items.Add(z.Name);
        // Preselects the order's zone. When no zone matches, FindIndex gives -1 and nothing is
        // selected.
        zone.SelectedIndex = Catalog.Current.Zones.FindIndex(z => z.Id == order.ZoneId);
        var error = Dialogs.ErrorBar();
        var busy = new ProgressRing { IsActive = false, Width = 22, Height = 22 };

        var stack = new StackPanel { Spacing = 12, MinWidth = 420 };
        stack.Children.Add(Dialogs.Caption(Loc.T("sub.hint")));
        stack.Children.Add(phoneBox);
        stack.Children.Add(name);
        stack.Children.Add(address);
        stack.Children.Add(zone);
        stack.Children.Add(busy);
        stack.Children.Add(error);

        var dlg = Dialogs.Make(root, Loc.T("sub.title"), new ScrollViewer { Content = stack, MaxHeight = 560 }, Loc.T("common.save"));
        // Focuses the phone box when it is empty, otherwise the name, so the cashier starts at the
        // first missing field.
        dlg.Opened += (_, _) => (phoneBox.Text == "" ? (Control)phoneBox : name).Focus(FocusState.Programmatic);
        Subscriber? saved = null;

        // The deferral makes the dialog wait for this async handler, so e.Cancel set after the
        // awaits still keeps it open.
        dlg.PrimaryButtonClick += async (_, e) =>
        {
            var d = e.GetDeferral();
            try
            {
                error.IsOpen = false;
                // The phone is normalized with the configured area code before validation.
                var phone = Fmt.Phone(phoneBox.Text, LocalSettings.Current.AreaCode);
                if (!Fmt.IsPhone(phone))
                {
                    error.Message = Loc.T("pos.bad_phone");
                    error.IsOpen = true;
                    e.Cancel = true;
                    return;
                }
                if (needsAddress && string.IsNullOrWhiteSpace(address.Text))
                {
                    error.Message = Loc.T("pos.need_address");
                    error.IsOpen = true;
                    e.Cancel = true;
                    return;
                }
                // Only an in-range selection maps to a zone id. No selection gives null.
                int? zoneId = zone.SelectedIndex >= 0 && zone.SelectedIndex < Catalog.Current.Zones.Count ? Catalog.Current.Zones[zone.SelectedIndex].Id : null;

                busy.IsActive = true;
                JsonObject? server = null;
                try
                {
                    // Saves the subscriber on the server first. The reply is kept in the
                    // Subscriber record.
                    server = await Api.Raw(System.Net.Http.HttpMethod.Post, "/pos/customers", new JsonObject
                    {
                        ["phone"] = phone,
                        ["name"] = name.Text.Trim(),
                        ["address"] = address.Text.Trim(),
                        ["zone_id"] = zoneId
                    });
                }
                catch (OfflineException) { /* offline: keep the subscriber locally without a server record */ }
                catch (ApiException ex)
                {
                    // A server-side error is shown as-is and keeps the dialog open for correction.
                    error.Message = ex.Message;
                    error.IsOpen = true;
                    e.Cancel = true;
                    return;
                }
                finally { busy.IsActive = false; }
                // Built only after validation and the server call have passed, or the offline case
                // has been tolerated.
                saved = new Subscriber(phone, name.Text.Trim(), address.Text.Trim(), zoneId, server);
            }
            finally { d.Complete(); }
        };
        // The saved subscriber is returned only when Save completed without a cancel.
        return await dlg.ShowAsync() == ContentDialogResult.Primary ? saved : null;
    }
}
