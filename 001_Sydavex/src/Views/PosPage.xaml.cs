/*
 * Builds parts of the point-of-sale ticket screen in code. A variant flyout adds a product once
 * every variant group has a pick, a chip bar toggles the selected line's other options, and
 * default picks are worked out per option group. Each customer-field edit is written into the
 * order through ReadCustomer. Name and phone edits also queue a debounced search, and a complete
 * phone number is looked up at once. Typed addresses go through a 700 ms debounced server check
 * shown in the geo hint, while a picked saved address shows its stored status and can accept or
 * undo a suggested fix. The _loadingCustomer flag suppresses the customer reads and searches.
 */
using System.Text.Json.Nodes;
using Sydavex.Core;
using Sydavex.ViewModels;
using Sydavex.Views.Controls;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;

namespace Sydavex.Views;

/// <summary>
/// Active ticket: tables / takeaway / delivery (+ phone lookup), then menu; lines show
/// options + notes; tap to highlight and act on the selected line.
/// </summary>
public sealed partial class PosPage : Page
{
    /// <summary>Pick a size/type from the variant groups (a flyout when the item offers
    /// several) and add it straight to the ticket.</summary>
    private void ShowVariants(FrameworkElement anchor, Sydavex.Core.Product p)
    {
        // Only groups of kind "variant" are offered here. If a product has none, the flyout shows
        // just its title and no pick can ever add the line.
        var groups = p.Options.Where(g => g.Kind == "variant").ToList();
        // The key is the group's position in `groups`, so addChosen can map each pick back to its
        // group name.
        var chosen = new Dictionary<int, Sydavex.Core.OptionItem>();
        var stack = new StackPanel { Spacing = 10, MinWidth = 260 };
        stack.Children.Add(new TextBlock
        {
            Text = Catalog.Local(p.Name, p.NameEn),
            Style = (Style)Application.Current.Resources["H2Text"],
            FontSize = 16,
        });
        var flyout = new Flyout { Content = stack };
        // Builds one LineOption per picked group, closes the flyout and adds a single unit with an
        // empty note.
        void addChosen()
        {
            var opts = chosen.Select(kv => new LineOption
            {
                Group = groups[kv.Key].Name, Name = kv.Value.Name, Price = kv.Value.Price, ItemId = kv.Value.Id,
            }).ToList();
            flyout.Hide();
            Vm.Add(p, opts, 1, "");
        }
        foreach (var g in groups)
        {
            // A caption per group appears only when there are several groups, since one group
            // needs no heading.
            if (groups.Count > 1)
            {
                stack.Children.Add(new TextBlock
                {
                    Text = Catalog.Local(g.Name, g.NameEn),
                    Style = (Style)Application.Current.Resources["CaptionText"],
                    FontSize = 12,
                });
            }
            // Size buttons: the size name plus its price, tap the size.
            var wrap = new WrapPanel { HorizontalSpacing = 8, VerticalSpacing = 8, MaxWidth = 520 };
            // Each group keeps its own button list, so checking a button unchecks only the other
            // buttons of the same group. This makes each group behave like a radio set.
            var buttons = new List<ToggleButton>();
            foreach (var it in g.Items)
            {
                var body = new StackPanel { HorizontalAlignment = HorizontalAlignment.Center };
                body.Children.Add(new TextBlock
                {
                    Text = Catalog.Local(it.Name, it.NameEn),
                    FontWeight = FontWeights.SemiBold,
                    HorizontalAlignment = HorizontalAlignment.Center,
                });
                // The ticket total once this size is chosen: base price plus the size's extra.
                body.Children.Add(new TextBlock
                {
                    Text = Fmt.Money(p.Price + it.Price),
                    FontSize = 13,
                    Foreground = Res.Get("BrandBrush"),
                    HorizontalAlignment = HorizontalAlignment.Center,
                });
                // Sizes that are not available stay visible but cannot be tapped.
                var b = new ToggleButton
                {
                    Content = body,
                    IsEnabled = it.Available,
                    MinWidth = 120,
                    MinHeight = 60,
                    CornerRadius = new CornerRadius(14),
                };
                AutomationProperties.SetName(b, Catalog.Local(it.Name, it.NameEn));
                var group = g;
                var item = it;
                b.Click += (_, _) =>
                {
                    // Tapping again in the same group replaces that group's pick rather than
                    // adding a second one.
                    chosen[groups.IndexOf(group)] = item;
                    foreach (var o in buttons)
                    {
                        o.IsChecked = o == b;
                    }
                    // The line is added only when every group has a pick. With a size group and a
                    // type group, tapping a size does nothing visible beyond the check mark, and
                    // tapping a type then adds the product.
                    if (chosen.Count == groups.Count)
                    {
                        addChosen();
                    }
                };
                buttons.Add(b);
                wrap.Children.Add(b);
            }
            stack.Children.Add(wrap);
        }
        flyout.ShowAt(anchor, new FlyoutShowOptions { Placement = FlyoutPlacementMode.Auto });
    }

    private void LineSelect_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag carries the line's index, which Vm.Select uses to highlight that line.
        if (sender is Button { Tag: int i })
        {
            Vm.Select(i);
        }
    }

    /// <summary>Applies the selected product's optional options on the line bar, one tap a toggle.</summary>
    private void RefreshAddons()
    {
        // The customer block is synced before anything else, even when no line is selected.
        SyncCustomerBlock();
        AddonsPanel.Children.Clear();
        var line = Vm.Selected;
        var prod = line == null
            ? null
            : Catalog.Current.Products.FirstOrDefault(x => x.Id == line.ProductId);
        // Everything that is not a variant counts as an add-on here. A missing line or product
        // leaves the list empty, which hides the bar below.
        var groups = prod?.Options.Where(g => g.Kind != "variant").ToList() ?? [];
        AddonsBar.Visibility = line != null && groups.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        // A selected line whose product is no longer in the catalog leaves the bar hidden and
        // empty.
        if (line == null || prod == null)
        {
            return;
        }
        AddonsFor.Text = Catalog.Local(prod.Name, prod.NameEn);
        // A hairline separator goes between groups but not before the first one.
        var first = true;
        foreach (var g in groups)
        {
            if (!first)
            {
                AddonsPanel.Children.Add(new Border
                {
                    Width = 1,
                    Height = 20,
                    Margin = new Thickness(3, 5, 3, 5),
                    Background = Res.Get("HairlineBrush"),
                });
            }
            first = false;
            AddonsPanel.Children.Add(new TextBlock
            {
                Text = Catalog.Local(g.Name, g.NameEn) + (g.Required ? " *" : ""),
                Style = (Style)Application.Current.Resources["CaptionText"],
                FontSize = 12,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(2, 6, 0, 0),
            });
            foreach (var it in g.Items)
            {
                var nm = Catalog.Local(it.Name, it.NameEn);
                var chip = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 5 };
                chip.Children.Add(new TextBlock { Text = nm, FontSize = 12 });
                // Free add-ons show only their name, and priced ones also show their price.
                if (it.Price > 0)
                {
                    chip.Children.Add(new TextBlock
                    {
                        Text = Fmt.Money(it.Price),
                        FontSize = 11,
                        Opacity = 0.75,
                        VerticalAlignment = VerticalAlignment.Center,
                    });
                }
                var group = g;
                var item = it;
                // The check state comes from the line's current options, matched by item id.
                var tb = new ToggleButton
                {
                    Content = chip,
                    IsChecked = line.Options.Any(o => o.ItemId == it.Id),
                    IsEnabled = it.Available,
                    MinHeight = 30,
                    Padding = new Thickness(9, 0, 9, 0),
                    CornerRadius = new CornerRadius(11),
                };
                tb.Click += (_, _) => Vm.ToggleOption(group, item);
                AddonsPanel.Children.Add(tb);
            }
        }
    }

    /// <summary>Right-click / long-press a product with options to choose before adding.</summary>
    private async void Product_RightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        // Only available tiles whose product has options open the dialog. Marking the event
        // handled stops it from being routed further.
        if (sender is Button { Tag: ProductTile { Available: true } tile } && tile.Product.Options.Count > 0)
        {
            e.Handled = true;
            await ChooseOptions(tile.Product);
        }
    }

    /// <summary>Open the options dialog and add the picked line — shared by right-click and long-press.</summary>
    private async Task ChooseOptions(Sydavex.Core.Product p)
    {
        var choice = await PosDialogs.Options(XamlRoot, p);
        // A cancelled dialog adds nothing. A confirmed one is added only if HasRoom agrees for the
        // chosen quantity.
        if (choice != null && await HasRoom(p, choice.Qty))
        {
            Vm.Add(p, choice.Options, choice.Qty, choice.Note);
        }
    }

    /// <summary>Default picks of each option group; a required group without one takes its first available item.</summary>
    private static List<LineOption> DefaultOptions(Sydavex.Core.Product p)
    {
        var picks = new List<LineOption>();
        foreach (var g in p.Options)
        {
            // Multi groups take up to Max default items, and at least one even when Max is 0.
            // Other groups take one. For example, three available defaults give one pick with Max
            // 0 and two picks with Max 2.
            var sel = g.Items.Where(i => i.Default && i.Available)
                .Take(g.Type == "multi" ? Math.Max(1, g.Max) : 1).ToList();
            // A required group with no available default falls back to its first available item.
            // If nothing is available, the group adds no pick.
            if (sel.Count == 0 && g.Required)
            {
                var first = g.Items.FirstOrDefault(i => i.Available);
                if (first != null)
                {
                    sel.Add(first);
                }
            }
            picks.AddRange(sel.Select(i => new LineOption { Group = g.Name, Name = i.Name, Price = i.Price, ItemId = i.Id }));
        }
        return picks;
    }

    private void Mode_Click(object sender, RoutedEventArgs e)
    {
        if (sender is RadioButton { Tag: string m })
        {
            // After switching mode, the customer fields are read back into the order so that the
            // quote is scheduled again for the new mode.
            Vm.Mode = m;
            SyncMode();
            ReadCustomer();
        }
    }

    private async void Table_Click(object sender, RoutedEventArgs e)
    {
        // A null table means the dialog was dismissed.
        var (table, order) = await PosDialogs.Table(XamlRoot);
        if (table == null)
        {
            return;
        }
        // An occupied table shows its running ticket — pick it up where it was left.
        if (order != null && order.Uuid != Vm.Order.Uuid)
        {
            Vm.Load(order);
            SyncMode();
            FillCustomer();
            return;
        }
        Vm.SetTable(table);
        // NaN shows an empty NumberBox when the order has no guest count.
        GuestsBox.Value = Vm.Order.Guests ?? double.NaN;
    }

    private void Guests_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // An emptied box stores null, and any other value is truncated to a whole number.
        Vm.Order.Guests = double.IsNaN(args.NewValue) ? null : (int)args.NewValue;
    }

    /// <summary>Any customer edit keeps the ticket; phone/name fields also queue the lookup.</summary>
    private void Customer_TextChanged(object sender, TextChangedEventArgs e)
    {
        // ReadCustomer runs on every change and guards itself against _loadingCustomer.
        ReadCustomer();
        if (!_loadingCustomer && sender is TextBox { } field && (field == PhoneBox || field == NameBox))
        {
            QueueSearch(field.Text);
        }
        if (!_loadingCustomer && sender == PhoneBox)
        {
            ShowActive(null); // an edited number is no longer a found customer
            // Typing a complete number looks it up right away — cashiers shouldn't have to
            // tab or Enter just to see who it is. Partial numbers still wait for LostFocus.
            if (Fmt.IsPhone(Fmt.Phone(PhoneBox.Text, "")))
            {
                Lookup();
            }
        }
        // The address check is queued on every address change, whether or not _loadingCustomer is
        // set.
        if (sender == AddressBox)
        {
            QueueGeoCheck();
        }
    }

    /// <summary>
    /// Checks the typed address with the server once typing pauses; saved addresses and
    /// modes without an address skip the check.
    /// </summary>
    private void QueueGeoCheck()
    {
        // UpdateSavedGeo also refreshes the saved-address bar on every call. A true result means
        // the box still matches a picked saved address, which already carries its own status.
        if (!Vm.NeedsAddress || UpdateSavedGeo())
        {
            _geoTimer?.Stop();
            HideGeo(); // off-mode or a saved address (checked already) — no server round trip
            return;
        }
        // The timer is created once and reused. Its tick starts GeoCheck without awaiting it.
        if (_geoTimer == null)
        {
            _geoTimer = DispatcherQueue.CreateTimer();
            _geoTimer.Interval = TimeSpan.FromMilliseconds(700);
            _geoTimer.IsRepeating = false;
            _geoTimer.Tick += (_, _) => _ = GeoCheck();
        }
        // Restarting on each keystroke means the check runs only after 700 ms without further
        // typing.
        _geoTimer.Stop();
        _geoTimer.Start();
    }

    private async Task GeoCheck()
    {
        var text = AddressBox.Text.Trim();
        // Any earlier request is cancelled before the length check, so a short address also stops
        // an outstanding check.
        _geo?.Cancel();
        // Fewer than 6 trimmed characters are not sent.
        if (text.Length < 6)
        {
            HideGeo();
            return;
        }
        _geo = new CancellationTokenSource();
        try
        {
            var res = await Api.Raw(HttpMethod.Get, "/pos/address-check",
                null, new Dictionary<string, string> { ["text"] = text }, _geo.Token);
            if (AddressBox.Text.Trim() == text) // a newer keystroke's answer is on its way
            {
                ShowGeo(res);
            }
        }
        catch (OfflineException) { HideGeo(); }
        catch (ApiException) { HideGeo(); }
        catch (OperationCanceledException) { }
    }

    private void ShowGeo(JsonObject res)
    {
        var geo = J.S(res, "status");
        // An answer that is not ready, or has no status, hides the hint entirely.
        if (!J.B(res, "ready") || geo == "")
        {
            HideGeo();
            return;
        }
        // Only corrections with a non-empty target count. The suggested address is kept only when
        // at least one such correction exists.
        var fixes = J.Arr(res, "corrections").Select(c => J.S(c, "to")).Where(s => s != "").ToList();
        _geoSuggested = fixes.Count > 0 ? J.S(res, "suggested") : null;
        var hasFix = !string.IsNullOrEmpty(_geoSuggested);
        GeoText.Text = hasFix
            ? Loc.T("geo.fix", string.Join("، ", fixes))
            : Loc.T("geo." + geo);
        // Ticks/crosses, never colour alone — one row, status icon in front.
        GeoOk.Visibility = !hasFix && (geo == "plaque" || geo == "alley") ? Visibility.Visible : Visibility.Collapsed;
        GeoBad.Visibility = !hasFix && geo == "failed" ? Visibility.Visible : Visibility.Collapsed;
        // The warning icon shows whenever neither tick nor cross does. This includes every answer
        // with a fix, so for example status "plaque" with a correction shows the warning and the
        // fix button.
        GeoWarn.Visibility = GeoOk.Visibility == Visibility.Collapsed && GeoBad.Visibility == Visibility.Collapsed
            ? Visibility.Visible : Visibility.Collapsed;
        GeoFix.Visibility = hasFix ? Visibility.Visible : Visibility.Collapsed;
        GeoHint.Visibility = Visibility.Visible;
    }

    private void HideGeo()
    {
        // Clearing the suggestion makes GeoFix_Click do nothing until a new answer arrives.
        _geoSuggested = null;
        GeoHint.Visibility = Visibility.Collapsed;
    }

    /// <summary>The picked saved address, as long as the address box still holds its text.</summary>
    private ComboBoxItem SavedAddressItem()
    {
        // The match is on trimmed text and a positive id. Once the cashier edits the box away from
        // the saved text, this returns null and the typed address goes through the server check
        // instead.
        return AddressPick.SelectedItem is ComboBoxItem { Tag: JsonObject a }
               && J.I(a, "id") > 0 && J.S(a, "text").Trim() == AddressBox.Text.Trim()
            ? (ComboBoxItem)AddressPick.SelectedItem : null;
    }

    /// <summary>The saved-address geo bar: status, suggested fix and undo; false when no
    /// saved address is picked.</summary>
    private bool UpdateSavedGeo()
    {
        // Returns false after hiding the status, fix and undo rows.
        if (SavedAddressItem() is not { Tag: JsonObject a })
        {
            SavedGeo.Visibility = SavedFix.Visibility = SavedUndo.Visibility = Visibility.Collapsed;
            return false;
        }
        var suggested = J.S(a, "geo_suggested");
        SavedFixText.Text = suggested == "" ? "" : Loc.T("addr.suggested", suggested);
        SavedFix.Visibility = suggested == "" ? Visibility.Collapsed : Visibility.Visible;
        SavedUndo.Visibility = J.B(a, "can_undo") ? Visibility.Visible : Visibility.Collapsed;
        // NeedsReview decides between the tick and the warning icon.
        var review = AddressMapDialog.NeedsReview(a);
        SavedGeoText.Text = AddressMapDialog.StatusText(a);
        SavedGeoOk.Visibility = review ? Visibility.Collapsed : Visibility.Visible;
        SavedGeoWarn.Visibility = review ? Visibility.Visible : Visibility.Collapsed;
        SavedGeo.Visibility = Visibility.Visible;
        return true;
    }

    private async void AddressMap_Click(object sender, RoutedEventArgs e)
    {
        if (SavedAddressItem() is not { Tag: JsonObject { } address } item)
        {
            return;
        }
        // A null result means the map dialog made no change.
        var updated = await AddressMapDialog.Show(XamlRoot, address, _mapCenter);
        if (updated == null)
        {
            return;
        }
        updated["text"] = J.S(address, "text"); // the local picker, not the backend, owns this label
        // The updated object replaces the item's Tag, so later SavedAddressItem calls see the new
        // geo fields.
        item.Tag = updated;
        UpdateSavedGeo();
        ShowToast(Loc.T("addrmap.saved"), InfoBarSeverity.Success);
    }

    private void UseSuggested_Click(object sender, RoutedEventArgs e)
    {
        _ = ChangeSavedAddress("use-suggested", "addr.replaced");
    }

    private void UndoSuggested_Click(object sender, RoutedEventArgs e)
    {
        _ = ChangeSavedAddress("undo-suggested", "addr.restored");
    }

    private async Task ChangeSavedAddress(string action, string toast)
    {
        if (SavedAddressItem() is not { Tag: JsonObject { } a })
        {
            return;
        }
        JsonObject body;
        try
        {
            // The saved address id and the action go into the path, and the body is an empty
            // object. Errors are shown as a warning toast, and the saved fields stay unchanged.
            body = await Api.PostOne($"/pos/addresses-one/addresses/{J.I(a, "id")}/{action}", new());
        }
        catch (ApiException ex) { ShowToast(ex.Message, InfoBarSeverity.Warning); return; }
        catch (OfflineException ex) { ShowToast(ex.Message, InfoBarSeverity.Warning); return; }
        // Only the two fields from the reply are written into the item's Tag object. The rest of
        // the saved address is kept.
        J.Set(a, "geo_suggested", J.S(body, "geo_suggested"));
        J.Set(a, "can_undo", J.B(body, "can_undo"));
        UpdateSavedGeo();
        ShowToast(Loc.T(toast));
    }

    private void GeoFix_Click(object sender, RoutedEventArgs e)
    {
        if (!string.IsNullOrEmpty(_geoSuggested))
        {
            // Setting Text raises TextChanged, which reads the customer again and queues a fresh
            // address check. The caret is then placed at the end.
            AddressBox.Text = _geoSuggested;
            AddressBox.Focus(FocusState.Programmatic);
            AddressBox.SelectionStart = AddressBox.Text.Length;
        }
    }

    private void ReadCustomer()
    {
        if (_loadingCustomer)
        {
            return;
        }
        // The configured area code is passed to Fmt.Phone here, while Customer_TextChanged tests
        // completeness with an empty area code.
        var phone = Fmt.Phone(PhoneBox.Text, LocalSettings.Current.AreaCode);
        Vm.Order.CustomerPhone = phone == "" ? null : phone;
        Vm.Order.CustomerName = NameBox.Text.Trim();
        Vm.Order.AddressText = AddressBox.Text.Trim();
        // A ticket counts as having a customer once it has either a phone number or a name.
        Vm.HasCustomer = phone != "" || Vm.Order.CustomerName != "";
        Vm.ScheduleQuote();
    }

    /// <summary>Look up an edited number once the cashier leaves the field.</summary>
    private void Phone_LostFocus(object sender, RoutedEventArgs e)
    {
        // The number is compared with _lookedUp, so leaving the field unchanged does not repeat a
        // lookup.
        if (Fmt.Phone(PhoneBox.Text, LocalSettings.Current.AreaCode) != _lookedUp)
        {
            Lookup();
        }
        HideResultsSoon();
    }

    /// <summary>Search as a name or number is typed (numbers need 3 digits, names 2 chars).</summary>
    private void QueueSearch(string text)
    {
        var q = Fmt.Latin(text).Trim();
        var digits = q.Count(char.IsAsciiDigit);
        // Input with 1 or 2 digits, or with no digits and under 2 characters, hides the results.
        // For example, "09" and "a1" hide them, while "091" and "al" search.
        if ((digits > 0 && digits < 3) || (digits == 0 && q.Length < 2))
        {
            HideResults();
            return;
        }
        // The latest query is stored in a field so the single timer handler always searches the
        // newest text.
        _searchQuery = q;
        if (_searchTimer == null)
        {
            _searchTimer = DispatcherQueue.CreateTimer();
            _searchTimer.Interval = TimeSpan.FromMilliseconds(280);
            _searchTimer.IsRepeating = false;
            _searchTimer.Tick += (_, _) => _ = RunSearch(_searchQuery);
        }
        // Restarting the timer means the search runs only after 280 ms without another change.
        _searchTimer.Stop();
        _searchTimer.Start();
    }
}
