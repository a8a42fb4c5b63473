/*
 * Imports customers from a CSV file in two server round trips. After a permission check and an
 * area-code prompt, the chosen file is uploaded to the import endpoint, which returns a report and
 * a token. The report's counts, up to ten sample rows and every skipped row are shown in a preview
 * dialog. Its apply button posts only the token back, and then the page reloads. An API or offline
 * failure at either step is shown as a page error and ends the flow.
 */
using System.Net.Http;
using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sydavex.Core;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Sydavex.Views;

// استيراد العملاء — الاستطلاع، ثم المعاينة، ثم التثبيت بالتوكن (وحدة العميل).
public static class CustomerImportDialog
{
    public static async Task Run(ResourcePage page)
    {
        if (!Session.Can("settings")) { page.ShowError(Loc.T("cimp.need_settings")); return; }
        // The default is the saved area code when it is non-empty, otherwise "021". MaxLength
        // limits the entry to four characters.
        var area = new TextBox { Header = Loc.T("call.area_code"), Text = LocalSettings.Current.AreaCode is { Length: > 0 } a ? a : "021", FlowDirection = FlowDirection.LeftToRight, MaxLength = 4, Width = 140, HorizontalAlignment = HorizontalAlignment.Left };
        var pick = new StackPanel { Spacing = 10, MaxWidth = 560 };
        pick.Children.Add(new TextBlock { Text = Loc.T("cimp.intro"), TextWrapping = TextWrapping.WrapWholeWords });
        // The expected CSV columns are shown left-to-right in a monospace font, whatever the UI
        // direction.
        pick.Children.Add(new TextBlock { Text = "phone, name, other_phones, address, note, created, lat, lng, blocked", FlowDirection = FlowDirection.LeftToRight, FontFamily = new("Consolas"), TextWrapping = TextWrapping.Wrap });
        pick.Children.Add(Dialogs.Caption(Loc.T("cimp.rules")));
        pick.Children.Add(area);
        if (await Dialogs.Make(page.XamlRoot, Loc.T("cust.import"), pick, Loc.T("cimp.pick")).ShowAsync() != ContentDialogResult.Primary) return;
        var picker = new FileOpenPicker
        {
            SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
            FileTypeFilter = { ".csv" },
        };
        // In a desktop WinUI app the picker must be tied to the main window's handle before it is
        // shown.
        InitializeWithWindow.Initialize(picker, WindowNative.GetWindowHandle(App.Main));
        var file = await picker.PickSingleFileAsync();
        if (file is null) return;
        JsonObject report;
        try
        {
            // Only the ASCII digits of the Fmt.Latin result are sent, so "(021)" becomes "021". An
            // entry with no digits sends an empty area_code.
            var ac = string.Concat(Fmt.Latin(area.Text).Where(char.IsAsciiDigit));
            report = await Api.Upload($"/customers/import?area_code={Uri.EscapeDataString(ac)}", file.Path, "file");
        }
        catch (Exception ex) when (ex is ApiException or OfflineException) { page.ShowError(ex.Message); return; }
        // A response without a "report" object falls back to an empty object, so the lookups below
        // never run against null.
        var r = J.Obj(report, "report") ?? new JsonObject();
        int created = J.I(r, "created"), updated = J.I(r, "updated"), unchanged = J.I(r, "unchanged"),
            addresses = J.I(r, "addresses"), extra = J.I(r, "extra_phones");
        var panel = new StackPanel { Spacing = 8, MinWidth = 520 };
        panel.Children.Add(new TextBlock { Text = file.Name, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        // The skipped figure is the length of the "skipped" array, not a numeric field of the
        // report.
        foreach (var (key, val) in new[] { ("cimp.total", J.I(r, "total")), ("cimp.created", created),
            ("cimp.updated", updated), ("cimp.unchanged", unchanged), ("cimp.addresses", addresses),
            ("cimp.extra_phones", extra), ("cimp.skipped", J.Arr(r, "skipped").Count) })
            panel.Children.Add(Row(Loc.T(key), Fmt.Number(val)));
        var sample = J.Arr(r, "sample");
        if (sample.Count > 0)
        {
            panel.Children.Add(new TextBlock { Text = Loc.T("cimp.sample"), Style = (Style)Application.Current.Resources["H2Text"], Margin = new Thickness(0, 8, 0, 0) });
            // At most ten sample rows are listed. Empty fields are dropped before joining so that
            // no separators are doubled.
            foreach (var row in sample.Take(10))
                panel.Children.Add(Dialogs.Caption(string.Join("  ·  ",
                    new[] { Fmt.Digits(J.S(row, "phone")), J.S(row, "name"), J.S(row, "address") }.Where(x => x != ""))));
        }
        var skipList = J.Arr(r, "skipped");
        if (skipList.Count > 0)
        {
            panel.Children.Add(new TextBlock { Text = Loc.T("cimp.skipped_list"), Style = (Style)Application.Current.Resources["H2Text"], Margin = new Thickness(0, 8, 0, 0) });
            // Every skipped row is listed, prefixed with its file line number and followed by its
            // name, phone and reason.
            foreach (var row in skipList)
                panel.Children.Add(Dialogs.Caption(Loc.T("cimp.line", J.I(row, "line")) + "  ·  " +
                    string.Join("  ·  ", new[] { J.S(row, "name"), Fmt.Digits(J.S(row, "phone")), J.S(row, "reason") }.Where(x => x != ""))));
        }
        // The caption key depends on created + updated. For example, 3 created and 0 updated
        // selects "cimp.nothing_yet", while 0 and 0 selects "cimp.nothing_to_do".
        panel.Children.Add(Dialogs.Caption(Loc.T(created + updated > 0 ? "cimp.nothing_yet" : "cimp.nothing_to_do")));
        var dlg = Dialogs.Make(page.XamlRoot, Loc.T("cust.import"), new ScrollViewer { Content = panel, MaxHeight = 520 }, Loc.T("cimp.apply"));
        // The same test disables apply when every row is unchanged or skipped.
        dlg.IsPrimaryButtonEnabled = created + updated > 0;
        if (await dlg.ShowAsync() != ContentDialogResult.Primary) return;
        try
        {
            // The token comes from the top-level upload response, not from the nested report.
            var res = await Api.Raw(HttpMethod.Post, "/customers/import/apply",
                new JsonObject { ["token"] = J.S(report, "token") });
            // The server's message is shown when present, otherwise the generic saved text.
            page.ShowInfo(J.S(res, "message", Loc.T("form.saved")));
            await page.Reload();
        }
        catch (Exception ex) when (ex is ApiException or OfflineException) { page.ShowError(ex.Message); }
    }

    /// <summary>
    /// Builds one report line with the label in a star-width column and the bold value in an
    /// auto-width column to its side.
    /// </summary>
    private static Grid Row(string label, string value)
    {
        var g = new Grid();
        g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        g.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        g.Children.Add(new TextBlock { Text = label });
        var v = new TextBlock { Text = value, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
        Grid.SetColumn(v, 1);
        g.Children.Add(v);
        return g;
    }
}
