/*
 * Handles the POS page's cart, order and payment buttons. Each action changes the order through Vm
 * and then refreshes the page. Sending and paying share one path: ReadCustomer, then Vm.Validate,
 * then a shift check, payment, Vm.Save, kitchen and customer printing, and finally New_Click to
 * start a fresh order. Vm.Save returns the lines the kitchen has not yet seen, and PrintKitchen
 * prints only those. The _paying flag keeps quick payments from overlapping while a card terminal
 * charge is awaited.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Sydavex.Core;
using Sydavex.Core.Payments;
using Sydavex.Core.Telephony;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Sydavex.Views;

public sealed partial class PosPage
{
    private void LineChip_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Only a chip whose Tag is a PhoneLine with an active Call does anything. The call is
        // stored in _call before CallTake_Click runs, so it is in place when that handler is
        // invoked.
        if (sender is Button { Tag: PhoneLine line } && line.Call is { } call)
        {
            _call = call;
            CallTake_Click(sender, e);
            CallBar.IsOpen = false;
        }
    }

    private void AddressPick_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only items tagged with a JsonObject fill the address. A zone_id that matches no zone
        // makes FindIndex return -1, which clears the zone selection. UpdateSavedGeo still runs
        // when nothing matched.
        if (AddressPick.SelectedItem is ComboBoxItem { Tag: JsonObject a })
        {
            AddressBox.Text = J.S(a, "text");
            if (J.IntOrNull(a, "zone_id") is { } zone)
            {
                ZoneBox.SelectedIndex = Catalog.Current.Zones.FindIndex(z => z.Id == zone);
            }
        }
        UpdateSavedGeo();
    }

    private void Zone_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        int i = ZoneBox.SelectedIndex;
        // Any out-of-range index, such as -1 when nothing is selected, sets ZoneId to null before
        // Recalc.
        Vm.Order.ZoneId = i >= 0 && i < Catalog.Current.Zones.Count ? Catalog.Current.Zones[i].Id : null;
        Vm.Recalc();
    }

    private async void Plus_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is Button { Tag: int idx } && idx < Vm.Order.Items.Count)
        {
            // The stock check runs only for lines that have a ProductId found in the catalog.
            // Other lines are incremented without it.
            if (Vm.Order.Items[idx].ProductId is { } pid && Catalog.Product(pid) is { } product
                && !await HasRoom(product, 1))
            {
                return;
            }
            Vm.Change(idx, +1);
        }
    }

    private void Minus_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is Button { Tag: int idx })
        {
            Vm.Change(idx, -1);
        }
    }

    private async void LineNote_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is not Button { Tag: int idx } || idx >= Vm.Order.Items.Count)
        {
            return;
        }
        var n = await Dialogs.Prompt(XamlRoot, Vm.Order.Items[idx].Name, Vm.Order.Items[idx].Note, Loc.T("pos.note"));
        // A null result means the prompt was dismissed and leaves the note unchanged. An empty
        // string is still applied and clears it.
        if (n != null)
        {
            Vm.SetNote(idx, n);
        }
    }

    private async void Discount_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // The positional pattern fails on a null result, so cancelling the dialog keeps the
        // current discount.
        if (await PosDialogs.Discount(XamlRoot, Vm.Order) is var (amount, percent))
        {
            Vm.SetDiscount(amount, percent);
        }
    }

    // ── Order lifecycle ──

    private void New_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        Vm.NewOrder();
        SyncMode();
        FillCustomer();
    }

    private void ClearCart_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        TrashFlyout.Hide();
        // An existing order is not emptied; the page switches to a new order, and the saved order
        // keeps its items.
        if (Vm.IsExisting)
        {
            New_Click(sender, e);
            ShowToast(Loc.T("pos.kept_open"), InfoBarSeverity.Informational);
        }
        else
        {
            Vm.ClearCart();
        }
    }

    private async void OrderNote_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        var n = await Dialogs.Prompt(XamlRoot, Loc.T("pos.order_note"), Vm.Order.Note, null, multiline: true);
        if (n != null)
        {
            Vm.SetOrderNote(n);
        }
    }

    private async void DeliveryFee_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (await PosDialogs.DeliveryFee(XamlRoot, Vm.Order) is var (fee, manual))
        {
            Vm.SetDeliveryFee(fee, manual);
        }
    }

    private async void Clear_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Existing orders skip the confirmation because leaving them discards nothing. An empty
        // cart is also cleared without asking.
        if (Vm.IsExisting)
        {
            New_Click(sender, e);
            return;
        }
        if (Vm.HasItems && !await Dialogs.Confirm(XamlRoot, Loc.T("pos.clear"), Loc.T("pos.clear") + "?"))
        {
            return;
        }
        New_Click(sender, e);
    }

    private async void CancelOrder_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (!Vm.IsExisting)
        {
            New_Click(sender, e);
            return;
        }
        if (!await Dialogs.Confirm(XamlRoot, Loc.T("pos.cancel_order"), Loc.T("pos.confirm_cancel")))
        {
            return;
        }
        // Dismissing the reason prompt still cancels the order, with an empty reason.
        var reason = await Dialogs.Prompt(XamlRoot, Loc.T("pos.cancel_reason")) ?? "";
        Vm.Cancel(reason);
        New_Click(sender, e);
    }

    // ── Printing ──

    private async void Reprint_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (!Vm.HasItems)
        {
            return;
        }
        // Only the customer copy is reprinted; the kitchen is not sent the lines again.
        await Print(ReceiptData.From(Vm.Order), customer: true, kitchen: false);
    }

    private void EnglishReceipt_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        Vm.Order.EnglishReceipt = EnglishReceiptItem.IsChecked;
        CustomerDisplay.Show(Vm.Order);
    }

    // ── Send / Pay ──

    private async void Send_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        ReadCustomer();
        if (Vm.Validate() is { } err)
        {
            ShowToast(err, InfoBarSeverity.Warning);
            return;
        }
        // With prepay on, every order except delivery must be fully paid before it is sent. For
        // example, Remaining 500 on a takeaway blocks the send.
        bool prepay = OrderFlow.Prepay && Vm.Order.Type != "delivery";
        if (prepay && Vm.Order.Remaining > 0)
        {
            ShowToast(Loc.T("pos.prepay_needed"), InfoBarSeverity.Warning);
            return;
        }
        // Save returns only the lines the kitchen has not printed, so resending an unchanged order
        // prints no kitchen slip.
        var fresh = Vm.Save();
        await PrintKitchen(fresh);
        ShowToast(Loc.T(SyncService.State == ConnState.Offline ? "pos.saved_offline" : "pos.saved"),
            InfoBarSeverity.Success);
        if (Vm.Order.Type != "dine_in")                // dine-in orders stay on the table
        {
            New_Click(sender, e);
        }
    }

    private async Task<bool> EnsureShift()
    {
        if (ShiftStore.Current != null)
        {
            return true;
        }
        ShowToast(Loc.T("shift.need"), InfoBarSeverity.Warning);
        // ShiftStore.Current is checked again because the dialog can return true without leaving
        // an open shift.
        if (!await PosDialogs.Shift(XamlRoot) || ShiftStore.Current == null)
        {
            return false;
        }
        Vm.RefreshShift();
        ShiftDot.Fill = Res.Get("OkBrush");
        return true;
    }

    private async void Cash_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e) => await QuickPay("cash");

    private async void Card_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e) => await QuickPay("card_reader");

    async Task QuickPay(string method)
    {
        // Guards against a second tap while a terminal charge is being awaited. The finally block
        // resets the flag on every return path.
        if (_paying)
        {
            return;
        }
        ReadCustomer();
        if (Vm.Validate() is { } err)
        {
            ShowToast(err, InfoBarSeverity.Warning);
            return;
        }
        if (!await EnsureShift())
        {
            return;
        }
        _paying = true;
        try
        {
            long remaining = Vm.Order.Remaining;
            // The whole remaining balance is taken as one payment. When nothing is owed, the order
            // is still saved, printed and closed.
            if (remaining > 0)  // something still owed — card goes down the reader first
            {
                var pay = new OrderPayment { Method = method, Amount = remaining };
                // A card_reader payment with no active terminal is recorded directly, without a
                // charge or a Ref.
                if (method == "card_reader" && CardTerminals.Active is { } terminal)
                {
                    var r = await PosDialogs.TerminalPurchase(XamlRoot, terminal, remaining, Vm.Order.Uuid);
                    if (r == null)
                    {
                        return;                                       // cancelled mid-charge
                    }
                    if (!r.Ok)
                    {
                        ShowToast(Loc.T("pay.reader_failed", r.Message ?? "?"), InfoBarSeverity.Error);
                        return;                                       // order stays open for retry
                    }
                    pay.Ref = r.Reference;
                }
                Vm.AddPayments([pay]);
            }
            // The total is read here because New_Click below replaces the order, and ThankYou must
            // still show the paid amount.
            long total = Vm.Order.Total;
            var fresh = Vm.Save();
            await PrintKitchen(fresh, force: true);   // kitchen folds new lines in even off autoprint
            await Print(ReceiptData.From(Vm.Order), customer: true, kitchen: false);
            CustomerDisplay.ThankYou(total);
            ShowToast(Loc.T(SyncService.State == ConnState.Offline ? "pos.saved_offline" : "pos.paid_done"),
                InfoBarSeverity.Success);
            New_Click(this, new RoutedEventArgs());
        }
        finally
        {
            _paying = false;
        }
    }

    private async void Pay_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        ReadCustomer();
        if (Vm.Validate() is { } err)
        {
            ShowToast(err, InfoBarSeverity.Warning);
            return;
        }
        if (!await EnsureShift())
        {
            return;
        }
        // A null result means the dialog was cancelled. Otherwise the returned payments may cover
        // only part of the balance.
        var paid = await PosDialogs.Pay(XamlRoot, Vm.Order);
        if (paid == null)
        {
            return;
        }
        Vm.AddPayments(paid);
        var fresh = Vm.Save();
        await PrintKitchen(fresh);
        if (LocalSettings.Current.AutoPrint)
        {
            await Print(ReceiptData.From(Vm.Order), customer: true, kitchen: false);
        }
        ShowToast(Vm.Order.Remaining == 0 ? Loc.T("pos.paid_done") : Loc.T("pos.saved"),
            InfoBarSeverity.Success);
        // A partly paid order stays loaded so the rest can be collected later.
        if (Vm.Order.Remaining == 0)
        {
            New_Click(sender, e);
        }
    }

    /// <summary>Kitchen copy — only the items added since the kitchen last heard about it.</summary>
    async Task PrintKitchen(List<OrderLineItem> fresh, bool force = false)
    {
        // force bypasses only AutoPrint. PrintKitchenCopy must still be on, and an empty fresh
        // list prints nothing.
        if (fresh.Count == 0 || (!force && !LocalSettings.Current.AutoPrint)
            || !LocalSettings.Current.PrintKitchenCopy)
        {
            return;
        }
        var kitchen = ReceiptData.From(Vm.Order);
        // Header fields come from the full order, but the lines are only the fresh items. At is
        // the print time, not the order time.
        await Print(new ReceiptData
        {
            Code = kitchen.Code, Ticket = kitchen.Ticket, Type = kitchen.Type, Table = kitchen.Table,
            At = AppClock.Now, Address = kitchen.Address, Note = kitchen.Note,
            Lines = fresh.Select(i => new ReceiptLine { Name = i.Name, Qty = i.Qty,
                Options = i.OptionsText, Note = i.Note }).ToList(),
        }, customer: false, kitchen: true);
    }

    private async Task Print(ReceiptData data, bool customer, bool kitchen)
    {
        // Printing runs off the UI thread. Because && short-circuits, a failed customer print
        // skips the kitchen print, and either failure produces the same single toast.
        bool ok = await System.Threading.Tasks.Task.Run(() =>
            (!customer || new ReceiptPrinter(data, kitchen: false).Print()) && (!kitchen || new ReceiptPrinter(data, kitchen: true).Print()));
        if (!ok)
        {
            ShowToast(Loc.T("pos.print_failed"), InfoBarSeverity.Error);
        }
    }

    // ── Shift & orders ──

    private async void Shift_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // The dialog can open or close a shift, so HasShift is read again afterwards. A closed
        // shift shows the warning dot and a toast.
        if (await PosDialogs.Shift(XamlRoot))
        {
            Vm.RefreshShift();
            ShiftDot.Fill = Res.Get(Vm.HasShift ? "OkBrush" : "WarnBrush");
            if (!Vm.HasShift)
            {
                ShowToast(Loc.T("shift.closed"), InfoBarSeverity.Success);
            }
        }
    }

    private async void OpenOrders_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (await PosDialogs.OpenOrders(XamlRoot) is { } picked)
        {
            // Mirrors New_Click: once the picked order is loaded, the mode and customer fields are
            // refreshed from it.
            Vm.Load(picked);
            SyncMode();
            FillCustomer();
        }
    }
}
