/*
 * Shows a customer's card as a dialog and runs the smaller dialogs it opens (address edit, map,
 * wallet, SMS, delete confirmation) one at a time in a loop. Each pass fetches the customer fresh,
 * builds the card and waits for it to close. A button on the card stores its follow-up action and
 * hides the card; Open then runs that action and reopens the card. Text the operator typed is
 * carried across that gap in a Draft. The saved flags and follow-up results are ORed together so
 * the page is refreshed once at the end.
 */
using Sydavex.Core;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Net.Http;
using System.Text.Json.Nodes;

namespace Sydavex.Views;

/// The customer card and the dialogs it opens on top of itself.
public static class CustomerDialogs
{
    // ---- The customer card.
    // Contact details, stats, every saved address with the system's read of it,
    // and the latest orders.

    public static async Task Open(ResourcePage page, JsonObject row)
    {
        // The id is read once from the list row; everything else on the card comes from the GET
        // inside the loop.
        var id = row.I("id");
        Draft? draft = null;
        // Becomes true once any pass saved the card or any follow-up returned true; it decides the
        // single page refresh after the loop.
        var changed = false;
        while (true)
        {
            // The card reopens from the server each time, so it shows what was
            // just recorded rather than what was there before.
            var (next, kept, saved) = await ShowMain(page, id, await Api.Raw(HttpMethod.Get, $"/customers/{id}"), draft);
            changed |= saved;
            // A null next means the card closed through Save or Close rather than through one of
            // its buttons, so the loop ends.
            if (next == null) break;
            // These open on top of the card, so we wait here rather than letting
            // the caller's source tear the card down underneath them.
            draft = kept;
            changed |= await next();
        }
        // The refresh runs at most once, after the card finally closes, however many passes
        // changed something.
        if (changed) await page.Refresh();
    }

    /// What the operator had typed, kept while something opens on top of the card.
    private sealed record Draft(string Phone, string First, string Last, string Note, bool Blocked);

    /// Shows the dialog once. The draft is only filled when the dialog is about
    /// to open something else on top and may be cancelled, so that opening the
    /// card and backing out again records nothing.
    private static async Task<(Func<Task<bool>>? next, Draft? draft, bool saved)>
        ShowMain(ResourcePage page, int id, JsonObject res, Draft? draft)
    {
        var root = page.XamlRoot;
        // A missing customer object becomes an empty one, so the reads below run against an object
        // rather than null.
        var c = res["customer"] as JsonObject ?? new();
        // May be null; it is only passed on to the address map dialog.
        var center = res["map_center"] as JsonArray;

        // Each field prefers the draft over the server value, so typing survives a trip to a child
        // dialog. The phone box is forced left-to-right so digits lay out the same in
        // right-to-left locales.
        var phone = new TextBox { Header = Loc.T("pos.phone"),
            Text = draft?.Phone ?? c.S("phone"), FlowDirection = FlowDirection.LeftToRight,
            TextAlignment = TextAlignment.Left };
        var first = new TextBox { Header = Loc.T("cust.first_name"),
            Text = draft?.First ?? c.S("first_name") };
        var last = new TextBox { Header = Loc.T("cust.last_name"),
            Text = draft?.Last ?? c.S("last_name") };
        var note = new TextBox { Header = Loc.T("cust.note"),
            Text = draft?.Note ?? c.S("note"), AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap, MinHeight = 64 };
        // On maps to the blocked status and off to active, matching what Save sends.
        var blocked = new ToggleSwitch { Header = Loc.T("cust.blocked"),
            IsOn = draft?.Blocked ?? c.S("status") == "blocked",
            OnContent = Loc.T("cust.blocked"), OffContent = Loc.T("form.active") };
        var error = Dialogs.ErrorBar();

        // Phone, first name and last name sit in three equal columns.
        var form = new Grid { ColumnSpacing = 12 };
        form.ColumnDefinitions.Add(new ColumnDefinition());
        form.ColumnDefinitions.Add(new ColumnDefinition());
        form.ColumnDefinitions.Add(new ColumnDefinition());
        form.Children.Add(phone);
        Grid.SetColumn(first, 1); form.Children.Add(first);
        Grid.SetColumn(last, 2); form.Children.Add(last);

        var stat = new Grid { ColumnSpacing = 12 };
        // Running column index, so the four stats land in columns 0 to 3 in the order listed.
        var stat_i = 0;
        foreach (var (k, v) in new[] { ("cust.orders", Fmt.Number(c.I("orders_count"))),
            ("cust.spent", Fmt.Money(c.L("total_spent"), true)),
            ("cust.wallet", Fmt.Money(c.L("wallet_balance"), true)), ("cust.points", Fmt.Number(c.I("points"))) })
        {
            stat.ColumnDefinitions.Add(new ColumnDefinition());
            var cell = new StackPanel();
            cell.Children.Add(new TextBlock { Text = v, FontWeight = FontWeights.Bold, FontSize = 17 });
            cell.Children.Add(Dialogs.Caption(Loc.T(k)));
            Grid.SetColumn(cell, stat_i++); stat.Children.Add(cell);
        }

        Func<Task<bool>>? next = null;
        ContentDialog? d = null;
        // Move records the follow-up and hides the card; ShowAsync then returns and the tuple
        // hands the action back to Open. d is assigned before the card is shown, so clicks find it
        // set.
        void Move(Func<Task<bool>> action) { next = action; d?.Hide(); }

        // Every saved address, and a button to add one more.
        var addr = new StackPanel { Spacing = 8 };
        var addr_head = new Grid();
        addr_head.Children.Add(new TextBlock { Text = Loc.T("cust.addresses"), Style = (Style)Application.Current.Resources["H2Text"], FontSize = 14, VerticalAlignment = VerticalAlignment.Center });
        var add = Pill(Loc.T("cust.address_add"), "\uE710");
        add.HorizontalAlignment = HorizontalAlignment.Right;
        // Passing null to EditAddress makes it create a new address instead of editing one.
        add.Click += (_, _) => Move(() => EditAddress(root, id, null));
        addr_head.Children.Add(add);
        addr.Children.Add(addr_head);
        foreach (var a in Sydavex.Core.J.Arr(res, "addresses"))
            addr.Children.Add(AddressCard(a, center, root, id, Move));
        // With no saved addresses, a caption stands in for the list.
        if (Sydavex.Core.J.Arr(res, "addresses").Count == 0)
            addr.Children.Add(Dialogs.Caption(Loc.T("cust.no_address")));

        var hist = new StackPanel { Spacing = 4 };
        // Only the first ten orders are listed, in the order the server sent them.
        foreach (var o in Sydavex.Core.J.Arr(res, "orders").Take(10))
        {
            // Code, date and status share one grid cell with the total, which is right-aligned
            // over them.
            var g = new Grid();
            g.Children.Add(new TextBlock { Text = o.S("code") + "  ·  " + Fmt.Date(Fmt.ParseServer(o.S("created_at")), false) + "  ·  " + Loc.T("status." + o.S("status")), Foreground = Res.Get("Ink2Brush") });
            g.Children.Add(new TextBlock { Text = Fmt.Money(o.L("total"), true), HorizontalAlignment = HorizontalAlignment.Right });
            hist.Children.Add(g);
        }
        // An empty history still shows a caption rather than a blank gap.
        if (hist.Children.Count == 0) hist.Children.Add(Dialogs.Caption(Loc.T("common.empty")));

        var wallet = Pill(Loc.T("cust.wallet_adjust"), "\uE8C7");
        wallet.Click += (_, _) => Move(() => Wallet(page, id));
        var sms = Pill(Loc.T("cust.sms"), "\uE8BD");
        sms.Click += (_, _) => Move(() => Sms(page, id));
        var custBtns = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        custBtns.Children.Add(wallet);
        custBtns.Children.Add(sms);

        var inner = new StackPanel { Spacing = 14, Width = 640 };
        inner.Children.Add(Dialogs.Caption(Loc.T("cust.since", Fmt.Date(Fmt.ParseServer(c.S("created_at")), false))));
        inner.Children.Add(stat);
        inner.Children.Add(form);
        inner.Children.Add(note);
        inner.Children.Add(blocked);
        inner.Children.Add(addr);
        inner.Children.Add(custBtns);
        inner.Children.Add(new TextBlock { Text = Loc.T("cust.history"), Style = (Style)Application.Current.Resources["H2Text"], FontSize = 14 });
        inner.Children.Add(hist);
        inner.Children.Add(error);

        // The title falls back to the phone's digits when both name parts are blank.
        var name = (c.S("first_name") + " " + c.S("last_name")).Trim();
        d = Dialogs.Make(root, name.Length > 0 ? name : Fmt.Digits(c.S("phone")),
            new ScrollViewer { Content = inner, MaxHeight = 640 },
            Loc.T("common.save"), null, Loc.T("common.close"));
        // Raises the dialog's width cap so the 640-wide content and its padding fit.
        d.Resources["ContentDialogMaxWidth"] = 760d;
        var saved = false;
        // The deferral keeps the card open while the POST runs. An API or offline failure shows
        // its message in the error bar and cancels the close, so the operator can correct the
        // fields and retry.
        d.PrimaryButtonClick += async (s, e) =>
        {
            var defer = e.GetDeferral();
            try
            {
                error.IsOpen = false;
                // Email is sent back as loaded, since the card has no field for it. The phone is
                // normalised with the station's area code before sending.
                await Api.Raw(HttpMethod.Post, "/customers/" + id, new JsonObject {
                    ["phone"] = Fmt.Phone(phone.Text, LocalSettings.Current.AreaCode),
                    ["first_name"] = first.Text.Trim(), ["last_name"] = last.Text.Trim(),
                    ["email"] = c.S("email"), ["note"] = note.Text.Trim(),
                    ["status"] = blocked.IsOn ? "blocked" : "active",
                });
                // Set only after a successful POST; Open reads it to decide the refresh.
                saved = true;
            }
            catch (Exception ex) when (ex is ApiException or OfflineException)
            {
                error.Message = ex.Message; error.IsOpen = true; e.Cancel = true;
            }
            finally { defer.Complete(); }
        };
        // Returns after Save, after Close, or after a Hide triggered by Move.
        await d.ShowAsync();

        // A Draft is built only when the card was left for a follow-up without saving. Otherwise
        // it is null, so a later pass shows server values.
        return (next, next != null && !saved ? new Draft(phone.Text, first.Text, last.Text,
            note.Text, blocked.IsOn) : null, saved);
    }

    /// One saved place, with the system's read of it.
    private static Border AddressCard(JsonObject a, JsonArray? center, XamlRoot root,
        int customerId, Action<Func<Task<bool>>> then)
    {
        // Drives both the warning icon and the warning-coloured border.
        var review = AddressMapDialog.NeedsReview(a);
        var text = new TextBlock { Text = a.S("text"), TextWrapping = TextWrapping.WrapWholeWords,
            FontWeight = FontWeights.SemiBold };
        var state = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        state.Children.Add(new FontIcon
        {
            Glyph = review ? "\uE7BA" : "\uE707", FontSize = 13,
            Foreground = Res.Get(review ? "WarnBrush" : "OkBrush"),
            FontFamily = (Microsoft.UI.Xaml.Media.FontFamily)Application.Current.Resources["IconFont"],
        });
        state.Children.Add(new TextBlock { Text = AddressMapDialog.StatusText(a), FontSize = 12,
            Foreground = Res.Get("Ink2Brush"), TextWrapping = TextWrapping.WrapWholeWords });
        if (a.B("is_default"))
            state.Children.Add(new TextBlock { Text = "· " + Loc.T("cust.address_default"),
                FontSize = 12, Foreground = Res.Get("BrandBrush") });

        var open = Pill(Loc.T("addrmap.open"), "\uE707");
        var edit = Pill(Loc.T("common.edit"), "\uE70F");
        var del = Pill(Loc.T("common.delete"), "\uE74D");
        // Each action goes through then, so it runs only after the card has closed, and its bool
        // tells Open whether anything changed. The map dialog counts as a change when it returns a
        // result.
        open.Click += (_, _) => then(async () =>
            await AddressMapDialog.Show(root, a, center) != null);
        edit.Click += (_, _) => then(() => EditAddress(root, customerId, a));
        del.Click += (_, _) => then(async () =>
        {
            // Declining the confirmation returns false, so nothing is posted and no refresh is
            // requested.
            if (!await Dialogs.Confirm(root, Loc.T("common.delete"),
                Loc.T("form.confirm_delete", a.S("text")))) return false;
            await Api.Raw(HttpMethod.Post, $"/customers/{customerId}/addresses/{a.I("id")}/delete", new JsonObject());
            return true;
        });

        var actions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        actions.Children.Add(open);
        actions.Children.Add(edit);
        actions.Children.Add(del);

        var p = new StackPanel { Spacing = 6 };
        p.Children.Add(text);
        p.Children.Add(state);

        // The system's suggested reading of the address, with a tap to adopt it.
        var suggested = a.S("geo_suggested");
        // The suggestion row appears only when the server supplies a non-empty suggested reading.
        if (suggested != "")
        {
            var row = new Grid { ColumnSpacing = 8 };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition());
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.Children.Add(new FontIcon { Glyph = "\uE946", FontSize = 14,
                Foreground = Res.Get("InfoBrush"),
                FontFamily = (Microsoft.UI.Xaml.Media.FontFamily)Application.Current.Resources["IconFont"],
                VerticalAlignment = VerticalAlignment.Center });
            var hint = new TextBlock { Text = Loc.T("addr.suggested", suggested),
                FontSize = 13, Foreground = Res.Get("InfoBrush"), TextWrapping = TextWrapping.WrapWholeWords,
                VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(hint, 1); row.Children.Add(hint);
            var adopt = Pill(Loc.T("addr.use_suggested"), "\uE8FB");
            adopt.Click += (_, _) => then(() => ChangeLine(customerId, a, "use-suggested"));
            Grid.SetColumn(adopt, 2); row.Children.Add(adopt);
            p.Children.Add(row);
        }
        // Undo appears only when the server flags the address as undoable.
        if (a.B("can_undo"))
        {
            var undo = Pill(Loc.T("addr.undo"), "\uE7A7");
            undo.HorizontalAlignment = HorizontalAlignment.Left;
            undo.Click += (_, _) => then(() => ChangeLine(customerId, a, "undo-suggested"));
            p.Children.Add(undo);
        }

        p.Children.Add(actions);
        // The border colour repeats the review state, so addresses that need review stand out in
        // the list.
        return new Border { Child = p, Padding = new Thickness(12, 10, 12, 10),
            CornerRadius = new CornerRadius(12), BorderThickness = new Thickness(1),
            BorderBrush = Res.Get(review ? "WarnBrush" : "HairlineBrush") };
    }

    /// <summary>
    /// Posts an address action such as use-suggested or undo-suggested to the address's own path.
    /// It returns true once the call completes, so Open refreshes after the card closes.
    /// </summary>
    private static async Task<bool> ChangeLine(int customerId, JsonObject a, string action)
    {
        await Api.Raw(HttpMethod.Post, $"/customers/{customerId}/addresses/{a.I("id")}/{action}", new JsonObject());
        return true;
    }

    /// <summary>
    /// Edits an address, or creates one when a is null. It returns true only after the server
    /// accepted the save; closing without saving returns false.
    /// </summary>
    private static async Task<bool> EditAddress(XamlRoot root, int customerId, JsonObject? a)
    {
        var line = new TextBox { Header = Loc.T("pos.address"),
            Text = a == null ? "" : a.S("line"), AcceptsReturn = false,
            TextWrapping = TextWrapping.Wrap, MinHeight = 64 };
        var zone = new ComboBox { Header = Loc.T("pos.zone"), HorizontalAlignment = HorizontalAlignment.Stretch,
            CornerRadius = new CornerRadius(12) };
        foreach (var z in Catalog.Current.Zones) zone.Items.Add(z.Name);
        // FindIndex gives -1 when there is no zone id or the id is not in the catalog, which
        // leaves the box with no selection.
        var zoneId = a != null ? a.IntOrNull("zone_id") : null;
        zone.SelectedIndex = Catalog.Current.Zones.FindIndex(z => z.Id == zoneId);
        var isDefault = new CheckBox { Content = Loc.T("cust.address_make_default"),
            IsChecked = a != null && a.B("is_default") };
        var error = Dialogs.ErrorBar();

        var body = new StackPanel { Spacing = 12, Width = 480 };
        body.Children.Add(line);
        body.Children.Add(zone);
        // The default checkbox is shown only for existing addresses. For a new address it stays
        // unchecked, so is_default is sent as false.
        if (a != null) body.Children.Add(isDefault);
        body.Children.Add(Dialogs.Caption(Loc.T("cust.address_hint")));
        body.Children.Add(error);

        var d = Dialogs.Make(root, Loc.T(a == null ? "cust.address_add" : "cust.address_edit"), body,
            Loc.T("common.save"), null, null);
        var ok = false;
        d.PrimaryButtonClick += async (s, e) =>
        {
            var defer = e.GetDeferral();
            try
            {
                // An index outside the zone list sends a null zone id. This includes -1 when
                // nothing is chosen.
                var i = zone.SelectedIndex;
                var data = new JsonObject {
                    ["address"] = line.Text.Trim(),
                    ["zone_id"] = i >= 0 && i < Catalog.Current.Zones.Count ? Catalog.Current.Zones[i].Id : null,
                    ["is_default"] = isDefault.IsChecked ?? false,
                };
                // Create posts to the addresses collection path; update posts to the address's own
                // path.
                await Api.Raw(HttpMethod.Post,
                    a == null ? $"/customers/{customerId}/addresses"
                              : $"/customers/{customerId}/addresses/{a.I("id")}", data);
                ok = true;
            }
            catch (Exception ex) when (ex is ApiException or OfflineException)
            {
                error.Message = ex.Message; error.IsOpen = true; e.Cancel = true;
            }
            finally { defer.Complete(); }
        };
        await d.ShowAsync();
        return ok;
    }

    /// <summary>
    /// Adjusts the wallet balance. It returns true after posting so the card reopens with the new
    /// balance and the page refreshes.
    /// </summary>
    private static async Task<bool> Wallet(ResourcePage page, int id)
    {
        var amount = Dialogs.Money(Loc.T("cust.wallet_amount"), 0);
        // Lifting the minimum lets negative amounts be entered as well as positive ones.
        amount.Minimum = double.MinValue;
        var reason = new TextBox { Header = Loc.T("cust.wallet_reason") };
        var body = new StackPanel { Spacing = 12, MinWidth = 380 };
        body.Children.Add(Dialogs.Caption(Loc.T("cust.wallet_hint")));
        body.Children.Add(amount);
        body.Children.Add(reason);

        // Anything but Save returns false without calling the server.
        if (await Dialogs.Make(page.XamlRoot, Loc.T("cust.wallet_adjust"), body,
            Loc.T("common.save"), null, null).ShowAsync() != ContentDialogResult.Primary) return false;

        var res = await Api.Raw(HttpMethod.Post, $"/customers/{id}/wallet",
            new JsonObject { ["amount"] = Dialogs.Value(amount), ["reason"] = reason.Text.Trim() });
        // Shows the server's message on the page once the adjustment is posted.
        page.ShowInfo(res.S("message"));
        return true;
    }

    /// <summary>
    /// Sends a free-text SMS to the customer from a multiline prompt.
    /// </summary>
    private static async Task<bool> Sms(ResourcePage page, int id)
    {
        var text = await Dialogs.Prompt(page.XamlRoot, Loc.T("cust.sms"), multiline: true);
        // A null, empty or whitespace-only prompt result sends nothing.
        if (string.IsNullOrWhiteSpace(text)) return false;
        var res = await Api.Raw(HttpMethod.Post, $"/customers/{id}/sms",
            new JsonObject { ["text"] = text.Trim() });
        page.ShowInfo(res.S("message"));
        // Returns false even after sending, so sending alone never triggers the page refresh. The
        // card still reopens through Open's loop.
        return false;
    }

    /// <summary>
    /// Builds the small icon-and-label buttons used throughout the card.
    /// </summary>
    private static Button Pill(string text, string glyph)
    {
        var p = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        p.Children.Add(new FontIcon { Glyph = glyph, FontSize = 13, FontFamily = (Microsoft.UI.Xaml.Media.FontFamily)Application.Current.Resources["IconFont"] });
        p.Children.Add(new TextBlock { Text = text, FontSize = 13 });
        var b = new Button { Content = p };
        b.Style = (Style)Application.Current.Resources["GhostPill"];
        b.MinHeight = 32;
        // The label is also set as the accessible name, so assistive tools read the text rather
        // than the glyph.
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(b, text);
        return b;
    }
}
