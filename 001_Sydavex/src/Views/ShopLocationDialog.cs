/*
 * Builds a settings row that shows the shop's saved coordinates, with a button that opens a map
 * dialog for choosing them. The dialog loads a map page in a WebView2. "Find" geocodes the typed
 * address and moves the pin, and saving posts the pin's coordinates to the server. Row and Pick
 * share the caller's JsonObject: Pick reads its lat/lng to place the map's starting pin, and Row
 * writes the saved pair back into it. Save and find stay disabled until the page has loaded and
 * its init script answers true.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Sydavex.Core;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Sydavex.Views;

/// <summary>
/// The shop location row of the settings page, and the map dialog behind it.
/// The dialog shows the address map page in a web view; "find" geocodes the
/// typed address and moves the pin there, and saving posts the pin's
/// coordinates to the server settings and hands them back to the row.
/// </summary>
public static class ShopLocationDialog
{
    /// <summary>
    /// The address is passed as a function so the dialog uses whatever text is typed when find is
    /// clicked, not the text present when the row was built.
    /// </summary>
    public static FrameworkElement Row(JsonObject values, Func<string> address, Action<string, InfoBarSeverity> info)
    {
        TextBlock coords = Dialogs.Caption("");
        void Refresh()
        {
            // The caption shows coordinates only when both strings are non-empty; otherwise it
            // shows the "none" text.
            string la = J.S(values, "lat"), lg = J.S(values, "lng");
            coords.Text = la != "" && lg != "" ? Fmt.Digits(la + "، " + lg) : Loc.T("set.location_none");
        }
        Refresh();

        var open = new Button { Content = Loc.T("set.location_pick") };
        open.Style = (Style)Application.Current.Resources["GhostPill"];
        open.Click += async (_, _) =>
        {
            (string Lat, string Lng)? picked = await Pick(open.XamlRoot, values, address);
            // Pick returns null when the dialog closes without a successful save, so the row
            // changes only after the server has accepted the new pin.
            if (picked is not { } p || p.Lat is not { } lat || p.Lng is not { } lng)
                return;
            // The caller's object is updated in place, so Refresh and any other reader of values
            // see the new pin.
            values["lat"] = lat;
            values["lng"] = lng;
            Refresh();
            info(Loc.T("set.location_saved"), InfoBarSeverity.Success);
        };

        var body = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
        body.Children.Add(new TextBlock { Text = Loc.T("set.location"), FontWeight = FontWeights.SemiBold });
        body.Children.Add(Dialogs.Caption(Loc.T("set.location_hint")));
        body.Children.Add(coords);

        var grid = new Grid { ColumnSpacing = 12, Margin = new Thickness(0, 6, 0, 0) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.Children.Add(body);
        open.VerticalAlignment = VerticalAlignment.Center;
        Grid.SetColumn(open, 1);
        grid.Children.Add(open);
        return grid;
    }

    private static async Task<(string Lat, string Lng)?> Pick(XamlRoot root, JsonObject values, Func<string> address)
    {
        // Either value may be null, and it is then passed to addrInit as a JSON null.
        double? lat = J.DoubleOrNull(values, "lat"), lng = J.DoubleOrNull(values, "lng");
        var web = new WebView2 { Height = 440 };
        var error = Dialogs.ErrorBar();
        var find = new Button { Content = Loc.T("set.location_find") };
        find.Style = (Style)Application.Current.Resources["GhostPill"];

        void Error(string message)
        {
            error.Message = message;
            error.IsOpen = true;
        }

        var page = new StackPanel { Spacing = 10, Width = 720 };
        page.Children.Add(Dialogs.Caption(Loc.T("set.location_hint")));
        page.Children.Add(find);
        page.Children.Add(new Border { CornerRadius = new CornerRadius(12), Child = web });
        page.Children.Add(error);

        var d = Dialogs.Make(root, Loc.T("set.location"), page, Loc.T("common.save"), null, Loc.T("common.close"));
        d.Resources["ContentDialogMaxWidth"] = 820.0;
        // Both buttons start disabled, and the Opened handler enables them only after the map has
        // initialised.
        d.IsPrimaryButtonEnabled = false;
        find.IsEnabled = false;

        (string Lat, string Lng)? result = null;

        d.Opened += async (_, _) =>
        {
            bool ok = false;
            try
            {
                await web.EnsureCoreWebView2Async();
                var done = new TaskCompletionSource<bool>();
                void handler(Microsoft.Web.WebView2.Core.CoreWebView2 s, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e) => done.TrySetResult(e.IsSuccess);
                web.CoreWebView2.NavigationCompleted += handler;
                web.CoreWebView2.Navigate(LocalSettings.Current.BaseUrl
                    + "/assets/console/address-map.html?v=" + AppInfo.Version);
                // Navigation gets at most 10,000 ms; if the page has not finished by then,
                // done.Task is still pending and ok stays false.
                await Task.WhenAny(done.Task, Task.Delay(10_000));
                web.CoreWebView2.NavigationCompleted -= handler;

                // ExecuteScriptAsync returns the script result serialized as JSON, so success
                // means the literal string "true". A failed navigation, a missing addrInit or any
                // other answer leaves the map unusable and shows the error bar.
                ok = done.Task.IsCompletedSuccessfully && done.Task.Result
                    && await web.ExecuteScriptAsync(
                        "window.addrInit ? window.addrInit(" + new JsonObject
                        {
                            ["lat"] = lat, ["lng"] = lng, ["self"] = true,
                        }.ToJsonString() + ") : false") == "true";
            }
            catch (Exception ex) { Log.Write("shop map: " + ex.Message); }
            d.IsPrimaryButtonEnabled = ok;
            find.IsEnabled = ok;
            if (!ok) Error(Loc.T("addrmap.failed"));
        };

        find.Click += async (_, _) =>
        {
            string q = address();
            // An empty or whitespace-only address is rejected before any request is made.
            if (q.Trim() == "")
            {
                Error(Loc.T("set.location_need_address"));
                return;
            }
            find.IsEnabled = false;
            error.IsOpen = false;
            try
            {
                JsonObject geo = await Api.Raw(HttpMethod.Get, "/geo/locate", null,
                    new Dictionary<string, string> { ["q"] = q });
                JsonNode? place = geo["place"];
                // Missing coordinates become 0, and a latitude of 0 leaves the pin where it is.
                double la = J.DoubleOrNull(place, "lat") ?? 0, ln = J.DoubleOrNull(place, "lng") ?? 0;
                if (la != 0)
                    await web.ExecuteScriptAsync("window.addrSet && window.addrSet("
                        + la.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                        + ln.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
            }
            catch (Exception ex) when (ex is ApiException or OfflineException) { Error(ex.Message); }
            finally { find.IsEnabled = true; }
        };

        // Saving posts the pin to the server settings; the pin is what goes back to the caller.
        d.PrimaryButtonClick += async (_, e) =>
        {
            // The deferral keeps the dialog open while the script and the POST run, and the
            // finally block releases it on every path.
            Microsoft.UI.Xaml.Controls.ContentDialogButtonClickDeferral? deferral = e.GetDeferral();
            try
            {
                string json = await web.ExecuteScriptAsync("window.addrGet ? window.addrGet() : null");
                // When addrGet is missing, the script yields "null", which parses to null rather
                // than an object, so the dialog stays open without a message.
                if (JsonNode.Parse(json) is not JsonObject s)
                {
                    e.Cancel = true;
                    return;
                }
                string nla = J.S(s, "lat"), nlg = J.S(s, "lng");
                await Api.Raw(HttpMethod.Post, "/settings", new JsonObject { ["lat"] = nla, ["lng"] = nlg });
                // The result is set only after the POST succeeds; an API or offline error cancels
                // the close and shows the message instead.
                result = (nla, nlg);
            }
            catch (Exception ex) when (ex is ApiException or OfflineException)
            {
                Error(ex.Message);
                e.Cancel = true;
            }
            finally { deferral.Complete(); }
        };

        // If the dialog is closed with the close button, or never saved, the result is still null.
        await d.ShowAsync();
        return result;
    }
}
