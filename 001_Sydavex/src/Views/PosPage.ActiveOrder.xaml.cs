/*
 * Fetches the active order by id from the server and shows it in a scrollable dialog with its
 * details, line items, total and note. Offline and API failures become a warning toast instead;
 * the dialog's primary button opens the orders page for the same id.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Net.Http;
using System.Text.Json.Nodes;
using Sydavex.Core;

namespace Sydavex.Views;

public sealed partial class PosPage : Page
{
    /// <summary>The bill on screen, read back from the server: status, who and what, and a way over to the orders list.</summary>
    private async void ShowActiveOrder()
    {
        // Copied before any await, so the order opened at the end is the one fetched even if the
        // field changes meanwhile; zero means there is nothing to show.
        var id = _activeOrderId;
        if (id == 0)
        {
            return;
        }

        JsonObject order;
        List<JsonObject> items;
        try
        {
            var res = await Api.Raw(HttpMethod.Get, "/orders/" + id, null, null);
            // A missing or non-object order falls back to an empty object so the rows below still
            // build.
            order = res["order"] as JsonObject ?? new JsonObject();
            items = J.Arr(res, "items");
        }
        catch (Exception ex) when (ex is OfflineException or ApiException)
        {
            ShowToast(ex.Message, InfoBarSeverity.Warning);
            return;
        }

        var panel = new StackPanel { Spacing = 6, MinWidth = 380 };
        AddDetailRow(panel, Loc.T("pos.active_status"), J.S(order, "status_text", "") + " · " + J.S(order, "channel_text", ""));
        // An unparseable creation time leaves this row empty instead of throwing.
        AddDetailRow(panel, Loc.T("pos.active_time"), DateTime.TryParse(J.S(order, "created_at", ""), out var created) ? Fmt.Date(created, true) : "");
        AddDetailRow(panel, Loc.T("pos.address"), J.S(order, "address", ""));
        AddDetailRow(panel, Loc.T("pos.active_courier"), J.S(order, "courier_name", ""));

        foreach (var item in items)
        {
            var qty = J.I(item, "qty", 0);
            var options = J.S(item, "options", "");
            panel.Children.Add(new TextBlock
            {
                Text = Fmt.Digits(qty.ToString()) + " × " + J.S(item, "name", "") + (!string.IsNullOrEmpty(options) ? " (" + options + ")" : ""),
                Style = (Style)Application.Current.Resources["CaptionText"],
                TextWrapping = TextWrapping.WrapWholeWords,
            });
        }

        AddDetailRow(panel, Loc.T("pos.active_total"), Fmt.Money(J.L(order, "total", 0L), true));
        AddDetailRow(panel, Loc.T("pos.active_note"), J.S(order, "note", ""));

        var dialog = Dialogs.Make(
            XamlRoot,
            Loc.T("pos.active_title", J.S(order, "code", "")),
            new ScrollViewer { Content = panel, MaxHeight = 520 },
            Loc.T("pos.active_go"),
            null,
            Loc.T("common.close"));

        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
        {
            // Closing the dialog skips this, and with no current shell the navigation is skipped
            // too.
            ShellPage.Current?.Open("orders", id);
        }
    }
}
