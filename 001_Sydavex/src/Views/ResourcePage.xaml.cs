/*
 * Navigation supplies a spec name, and the spec it resolves to drives the title, filter pills,
 * header columns and the first load. Reload fetches page one, from the paged endpoint or the
 * spec's Load delegate, and replaces the list. More_Click and Refresh append later pages. Each row
 * keeps its JSON in the item's Tag, so clicks, row actions and Edit work from that object. Every
 * mutation goes through Run, which reloads afterwards and keeps one shared InfoBar showing errors
 * and server messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Sydavex.Core;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.System;

namespace Sydavex.Views;

/// <summary>
/// One generic page that drives every admin resource — filter segments, optional
/// search, paging, status pills, edit, delete — from its <see cref="ResourceSpec"/>.
/// </summary>
public sealed partial class ResourcePage : Page
{
    /// <summary>
    /// Set once in OnNavigatedTo; every other member reads it, so nothing here works before
    /// navigation succeeds.
    /// </summary>
    private ResourceSpec _spec = null!;
    /// <summary>
    /// Value of the selected filter pill; it stays null when the spec has no filters, and then no
    /// filter parameter is sent.
    /// </summary>
    private string? _filter;
    /// <summary>
    /// Last loaded page and the server's page count; only LoadPage updates them, and only paged
    /// specs use them.
    /// </summary>
    private int _page = 1, _pages = 1;

    public ResourcePage() => InitializeComponent();

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        // An unknown name or a non-string parameter leaves the page blank, with no spec and no
        // load.
        if (e.Parameter is not string name || Specs.Get(name) is not { } spec) return;
        _spec = spec;

        TitleText.Text = Loc.T(spec.TitleKey);
        SubtitleText.Text = spec.SubtitleKey is { } sk ? Loc.T(sk) : "";
        SubtitleText.Visibility = spec.SubtitleKey is null ? Visibility.Collapsed : Visibility.Visible;
        SearchBox.Visibility = spec.Search ? Visibility.Visible : Visibility.Collapsed;
        AddButton.Visibility = spec.CanAdd && spec.Form is not null ? Visibility.Visible : Visibility.Collapsed;
        // HeaderAction pairs a label key with an action; Extra_Click runs that action.
        if (spec.HeaderAction is var (hKey, _))
        {
            ExtraButton.Content = Loc.T(hKey);
            ExtraButton.Visibility = Visibility.Visible;
        }

        if (spec.Filters is { Count: > 0 } filters)
        {
            FilterBox.Visibility = Visibility.Visible;
            // The first filter starts selected, so the first load is already filtered.
            _filter = filters[0].Value;
            foreach (var (value, labelKey) in filters)
            {
                var tab = new RadioButton
                {
                    Content = Loc.T(labelKey),
                    GroupName = "filter",
                    IsChecked = value == _filter,
                    MinWidth = 86,
                    Style = (Style)Application.Current.Resources["SegmentPill"],
                };
                // Each handler captures its own value; switching pills restarts from page one
                // through Reload.
                tab.Click += async (_, _) => { _filter = value; await Reload(); };
                FilterTabs.Children.Add(tab);
            }
        }

        BuildHeader();
        await Reload();
    }

    /// <summary>Rebuild the header strip from the spec's column widths.</summary>
    private void BuildHeader()
    {
        // Clearing first lets the header be rebuilt without stacking duplicate columns.
        HeaderRow.ColumnDefinitions.Clear();
        HeaderRow.Children.Clear();
        var i = 0;
        foreach (var col in _spec.Columns)
        {
            HeaderRow.ColumnDefinitions.Add(Def(col));
            var t = new TextBlock
            {
                Text = Loc.T(col.HeaderKey),
                Style = (Style)Application.Current.Resources["CaptionText"],
                FontSize = 12,
            };
            Grid.SetColumn(t, i++);
            HeaderRow.Children.Add(t);
        }
        // Leave room for the action button only when the rows have one.
        if (_spec.Actions.Count > 0 || _spec.DeleteEndpoint is not null)
            HeaderRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(44) });
    }

    /// <summary>
    /// A column's width is either a fixed pixel size or a weighted star fraction.
    /// </summary>
    private static ColumnDefinition Def(Column col) => new()
    {
        Width = col.Width > 0 ? new GridLength(col.Width) : new GridLength(1, GridUnitType.Star),
    };

    /// <summary>
    /// Builds the shared query for both the paged and the Load path: the filter under the spec's
    /// parameter name, plus the trimmed search text when search is on and non-empty.
    /// </summary>
    private Dictionary<string, string?> Query()
    {
        var q = new Dictionary<string, string?>();
        if (_filter is not null) q[_spec.FilterParam] = _filter;
        if (_spec.Search && SearchBox.Text.Trim() is { Length: > 0 } t)
            q["q"] = Fmt.Latin(t); // search terms travel as Latin digits
        return q;
    }

    /// <summary>Append a loaded page to the list, tagging each row with its JSON.</summary>
    private void AddRows(List<JsonObject> rows)
    {
        foreach (var r in rows)
        {
            // The row JSON is kept in Tag so List_ItemClick can recover it from the item.
            var item = new ListViewItem { Content = Row(r), Tag = r, Padding = new Thickness(14, 10, 14, 10), HorizontalContentAlignment = HorizontalAlignment.Stretch };
            List.Items.Add(item);
        }
    }

    /// <summary>
    /// Fetch one page from the spec's paged endpoint and settle the pager from
    /// the response's paging fields.
    /// </summary>
    private async Task<List<JsonObject>> LoadPage(int page)
    {
        // Only reached when Paged is set: Reload and Refresh check it, and More is shown only
        // after a paged load. The endpoint is paired with the JSON key that holds the row array.
        var (ep, key) = _spec.Paged!.Value;

        var q = Query();
        // Invariant culture keeps the page number in plain digits whatever the UI culture.
        q["page"] = page.ToString(System.Globalization.CultureInfo.InvariantCulture);

        var res = await Api.Raw(HttpMethod.Get, ep, null, q);
        // The server's page number wins, and the requested page is the fallback.
        _page = J.I(res, "page", page);
        // Clamped to at least 1, so a missing or zero count still gives a sane pager.
        _pages = Math.Max(1, J.I(res, "pages", 1));
        PagerText.Text = Loc.T("common.total_count", Fmt.Number(J.I(res, "total", 0)));
        // For example, page 2 of 5 shows More, and page 5 of 5 hides it.
        MoreButton.Visibility = _page < _pages ? Visibility.Visible : Visibility.Collapsed;
        PagerRow.Visibility = Visibility.Visible;
        return J.Arr(res, key);
    }

    private async void More_Click(object sender, RoutedEventArgs e)
    {
        // Disabled while loading, so a double click cannot fetch the same next page twice.
        MoreButton.IsEnabled = false;
        try { AddRows(await LoadPage(_page + 1)); }
        catch (Exception ex) when (ex is ApiException or OfflineException) { ShowError(ex.Message); }
        finally { MoreButton.IsEnabled = true; }
    }

    /// <summary>Reload the list from its first page.</summary>
    public async Task Reload()
    {
        Busy.IsActive = true;
        ErrorBar.IsOpen = false;
        try
        {
            // A spec without paging must supply Load, which gets the same query minus the page
            // number.
            var rows = _spec.Paged is not null
                ? await LoadPage(1)
                : await _spec.Load!(Query());
            // The list is cleared only after the fetch returns, so a failed fetch leaves the old
            // rows visible next to the error.
            List.Items.Clear();
            AddRows(rows);
            EmptyText.Text = Loc.T("common.empty");
            EmptyText.Visibility = rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }
        catch (Exception ex) when (ex is ApiException or OfflineException)
        {
            ShowError(ex.Message);
        }
        finally { Busy.IsActive = false; }
    }

    /// <summary>Reload after a change made elsewhere, keeping the pages already loaded, so the
    /// operator stays where they were in a long list.</summary>
    public async Task Refresh()
    {
        // Remembers how far the list was paged before Reload resets it to page one.
        var shown = _page;
        await Reload();
        // Loads pages until the old depth or the new last page. For example, with 3 pages shown
        // and now only 2 pages, it loads page 2 and stops.
        try { while (_spec.Paged is not null && _page < Math.Min(shown, _pages)) AddRows(await LoadPage(_page + 1)); }
        catch (Exception ex) when (ex is ApiException or OfflineException) { ShowError(ex.Message); }
    }

    /// <summary>
    /// Each row uses the same Def widths as the header, so cells line up under their captions.
    /// </summary>
    private Grid Row(JsonObject r)
    {
        var grid = new Grid { ColumnSpacing = 12 };
        var i = 0;
        foreach (var col in _spec.Columns)
        {
            grid.ColumnDefinitions.Add(Def(col));
            FrameworkElement cell;
            var text = col.Text(r);
            // A non-null tone names a brush family. For example, "Bad" gives a BadSoftBrush
            // background with BadBrush text.
            var tone = col.Tone?.Invoke(r);
            if (tone is not null)
            {
                // A status, rendered as a coloured pill.
                cell = new Border
                {
                    CornerRadius = new CornerRadius(11),
                    Padding = new Thickness(10, 3, 10, 4),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    Background = Res.Get(tone is "Brand" ? "BrandSoftBrush" : tone + "SoftBrush"),
                    Child = new TextBlock
                    {
                        Text = text, FontSize = 12, FontWeight = FontWeights.SemiBold,
                        Foreground = Res.Get(tone is "Brand" ? "BrandBrush" : tone + "Brush"),
                    },
                };
            }
            else
            {
                cell = new TextBlock
                {
                    Text = text,
                    VerticalAlignment = VerticalAlignment.Center,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    FontWeight = col.Strong ? FontWeights.SemiBold : FontWeights.Normal,
                    Foreground = Res.Get(col.Strong ? "InkBrush" : "Ink2Brush"),
                };
            }
            Grid.SetColumn(cell, i++);
            grid.Children.Add(cell);
        }

        var actions = new List<MenuFlyoutItemBase>();
        // Actions are filtered per row, so rows can offer different menus.
        foreach (var a in _spec.Actions.Where(a => a.Visible(r)))
        {
            var act = new MenuFlyoutItem { Text = Loc.T(a.LabelKey) };
            if (a.Danger) act.Foreground = Res.Get("BadBrush");
            // Wrapping in Run reloads the list afterwards and turns API or offline failures into
            // the error bar.
            act.Click += async (_, _) => await Run(() => a.Run(this, r));
            actions.Add(act);
        }

        if (_spec.DeleteEndpoint is not null)
        {
            // The separator appears only when custom actions sit above Delete.
            if (actions.Count > 0) actions.Add(new MenuFlyoutSeparator());
            var del = new MenuFlyoutItem { Text = Loc.T("common.delete"), Foreground = Res.Get("BadBrush") };
            del.Click += async (_, _) =>
            {
                // The confirm text names the row when DeleteLabel is given; otherwise an empty
                // string is passed in.
                var what = _spec.DeleteLabel?.Invoke(r) ?? "";
                if (!await Dialogs.Confirm(XamlRoot, Loc.T("common.delete"), Loc.T("form.confirm_delete", what)))
                    return;
                await Run(async () =>
                {
                    // Delete is a POST with an empty JSON body to the row-specific endpoint.
                    var res = await Api.Raw(HttpMethod.Post, _spec.DeleteEndpoint(r), new JsonObject());
                    var m = J.S(res, "message", "");
                    if (m is { Length: > 0 }) ShowInfo(m);
                });
            };
            actions.Add(del);
        }

        // Rows whose actions are all hidden and that have no delete endpoint get no menu button or
        // trailing column.
        if (actions.Count > 0)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(44) });
            var flyout = new MenuFlyout();
            foreach (var m in actions) flyout.Items.Add(m);
            var btn = new Button
            {
                Content = new FontIcon { Glyph = "\uE712", FontFamily = (FontFamily)Application.Current.Resources["IconFont"], FontSize = 14 },
                Style = (Style)Application.Current.Resources["IconPill"],
                Flyout = flyout,
            };
            // After the loop, i equals the data column count, so the button takes the trailing
            // 44-pixel column.
            Grid.SetColumn(btn, i);
            grid.Children.Add(btn);
        }
        return grid;
    }

    /// <summary>Run a mutation then refresh, surfacing the server's message or error.</summary>
    private async Task Run(Func<Task> action)
    {
        try
        {
            // An earlier message is closed first, so only what this action shows is kept open.
            ErrorBar.IsOpen = false;
            await action();
            // Reload closes the bar, so the action's message is reopened afterwards. If Reload
            // itself failed, its error stays instead.
            var shown = ErrorBar.IsOpen;
            await Reload();
            if (shown && !ErrorBar.IsOpen) ErrorBar.IsOpen = true;
        }
        catch (Exception ex) when (ex is ApiException or OfflineException) { ShowError(ex.Message); }
    }

    private async void Extra_Click(object sender, RoutedEventArgs e)
    {
        // The header action receives this page, so it can call Reload, ShowInfo or Edit.
        if (_spec.HeaderAction is var (_, act)) await act(this);
    }

    /// <summary>
    /// Error and success share one InfoBar; each call overwrites whatever was showing.
    /// </summary>
    public void ShowError(string message)
    {
        ErrorBar.Severity = InfoBarSeverity.Error;
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    public void ShowInfo(string message)
    {
        ErrorBar.Severity = InfoBarSeverity.Success;
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    // ---- toolbar ----
    private async void List_ItemClick(object sender, ItemClickEventArgs e)
    {
        // ClickedItem can be the ListViewItem itself or its content Grid; the fallback finds the
        // item whose Content is that object.
        var r = e.ClickedItem is ListViewItem item
            ? item.Tag as JsonObject
            : List.Items.OfType<ListViewItem>().FirstOrDefault(i => i.Content == e.ClickedItem)?.Tag as JsonObject;
        if (r is null) return;
        if (_spec.Open is not null) await _spec.Open(this, r); // its own screen, when it has one
        else await Edit(r);
    }

    /// <summary>
    /// A null row opens the form for a new record.
    /// </summary>
    private async void Add_Click(object sender, RoutedEventArgs e) => await Edit(null);

    private async void Refresh_Click(object sender, RoutedEventArgs e) => await Reload();

    private async void SearchBox_KeyUp(object sender, KeyRoutedEventArgs e)
    {
        // Search runs only on Enter, not on every keystroke.
        if (e.Key == VirtualKey.Enter) await Reload();
    }

    /// <summary>Open the form for a row, or for a new one when <paramref name="row"/> is null.</summary>
    public async Task Edit(JsonObject? row)
    {
        // Specs without a form or a save endpoint are read-only here, and the call does nothing.
        if (_spec.Form is null || _spec.SaveEndpoint is null) return;
        var title = row is null ? Loc.T("common.add") + " · " + Loc.T(_spec.TitleKey) : Loc.T("common.edit");
        // A null result ends the edit without saving.
        var values = await Forms.Show(XamlRoot, title, _spec.Form, row);
        if (values is null) return;
        // Existing rows with a positive id pass it along, so the save targets that record; new
        // rows are saved without one.
        if (row is not null && J.I(row, "id") > 0) values["id"] = J.I(row, "id");
        // BeforeSave may reshape the values; a null return keeps them as they are.
        values = _spec.BeforeSave?.Invoke(row, values) ?? values;
        await Run(async () =>
        {
            var res = await Api.Raw(HttpMethod.Post, _spec.SaveEndpoint, values);
            // Falls back to a localized "saved" text when the response has no message; Run then
            // reloads and keeps this message open.
            ShowInfo(J.S(res, "message", Loc.T("form.saved")));
        });
    }
}
