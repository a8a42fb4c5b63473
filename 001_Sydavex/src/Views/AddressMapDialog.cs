/*
 * Shows a dialog in which the user checks or moves an address's coordinates on a map page loaded
 * into a WebView2, and returns the updated address object from the server, or null if nothing
 * changed. NeedsReview and StatusText derive the review state and status caption from the
 * address's geo fields. When the dialog opens, the page is loaded, then `addrInit` receives the
 * saved point and shop center, and Save is enabled only if that succeeds. Save reads the picked
 * point via `addrGet` and posts it, while the optional confirm button posts an unchanged point.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Sydavex.Core;

namespace Sydavex.Views;

/// <summary>
/// نقشه‌ی آدرس: اصلاح یا تأیید مختصات یک آدرس روی نقشه.
/// </summary>
public static class AddressMapDialog
{
    /// <summary>
    /// Manual addresses never need review; otherwise any one of these triggers it: the geo_review
    /// flag, a missing lat, or a "street" or "failed" status. For example, status "street" with lat
    /// present gives true.
    /// </summary>
    public static bool NeedsReview(JsonObject a) =>
        J.S(a, "geo_status") != "manual"
        && (J.B(a, "geo_review") || J.DoubleOrNull(a, "lat") == null
            || J.S(a, "geo_status") is "street" or "failed");

    public static string StatusText(JsonObject a)
    {
        string status = J.S(a, "geo_status");
        if (status == "manual") return Loc.T("addrmap.manual");
        // Without lat, an empty status means not yet geocoded (pending); any other status is shown
        // as failed.
        if (J.DoubleOrNull(a, "lat") == null)
            return Loc.T(status == "" ? "addrmap.pending" : "geo.failed");
        if (NeedsReview(a))
        {
            string note = J.S(a, "geo_note");
            return note == ""
                ? Loc.T("addrmap.review")
                : Loc.T("addrmap.review_note", new object?[] { note });
        }
        // Reached only for non-manual addresses that have lat and need no review, so the caption
        // key is built from the status itself.
        return Loc.T("geo." + status);
    }

    /// <summary>آدرس به‌روزشده؛ null یعنی بدون تغییر.</summary>
    public static async Task<JsonObject?> Show(XamlRoot root, JsonObject address, JsonArray? center)
    {
        var web = new WebView2 { Height = 440 };
        AutomationProperties.SetAutomationId(web, "AddressMap");
        double? savedLat = J.DoubleOrNull(address, "lat"), savedLng = J.DoubleOrNull(address, "lng");
        int id = J.I(address, "id");

        InfoBar error = Dialogs.ErrorBar();
        var stack = new StackPanel { Spacing = 10, Width = 720 };
        stack.Children.Add(new TextBlock { Text = J.S(address, "text"), TextWrapping = TextWrapping.Wrap,
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        stack.Children.Add(Dialogs.Caption(StatusText(address)));
        stack.Children.Add(new Border { CornerRadius = new CornerRadius(12), Child = web });
        stack.Children.Add(Dialogs.Caption(Loc.T(savedLat == null ? "addrmap.hint_none" : "addrmap.hint")));
        stack.Children.Add(error);
        // The secondary confirm button is offered only when a saved point exists and the address
        // needs review; otherwise null is passed for it.
        ContentDialog dlg = Dialogs.Make(root, Loc.T("addrmap.title"), stack,
            Loc.T("addrmap.save"),
            savedLat != null && NeedsReview(address) ? Loc.T("addrmap.ok") : null,
            Loc.T("common.close"));
        dlg.Resources["ContentDialogMaxWidth"] = 820.0;
        // Save stays disabled until the map page has loaded and accepted its initial data.
        dlg.IsPrimaryButtonEnabled = false;

        JsonObject? result = null;
        dlg.Opened += async (_, _) =>
        {
            try
            {
                await web.EnsureCoreWebView2Async();
                var done = new TaskCompletionSource<bool>();
                TypedEventHandler<CoreWebView2, CoreWebView2NavigationCompletedEventArgs> onDone =
                    (_, e) => done.TrySetResult(e.IsSuccess);
                web.CoreWebView2.NavigationCompleted += onDone;
                web.CoreWebView2.Navigate(Core.LocalSettings.Current.BaseUrl
                    + "/assets/console/address-map.html?v=" + Core.AppInfo.Version);
                // Navigation gets at most 10 seconds; on timeout `done` is still pending, so Save
                // stays disabled.
                await Task.WhenAny(done.Task, Task.Delay(10000));
                web.CoreWebView2.NavigationCompleted -= onDone;
                if (done.Task.IsCompletedSuccessfully && done.Task.Result)
                {
                    var payload = new JsonObject { ["lat"] = savedLat, ["lng"] = savedLng,
                        ["shop"] = center?.DeepClone() };
                    string got = await web.ExecuteScriptAsync(
                        "window.addrInit ? window.addrInit(" + payload.ToJsonString() + ") : false");
                    // ExecuteScriptAsync returns the script result as JSON text, so only a literal
                    // true from `addrInit` enables Save; a missing function yields false.
                    dlg.IsPrimaryButtonEnabled = got == "true";
                }
            }
            catch (Exception ex) { Log.Write("address map: " + ex.Message); }
            // Runs after the try/catch, so exceptions, failed navigation and timeouts all end here
            // with the error bar shown.
            if (dlg.IsPrimaryButtonEnabled == false)
            {
                error.Message = Loc.T("addrmap.failed");
                error.IsOpen = true;
            }
        };

        // «تأیید موقعیت»: بدون تغییر مختصات، آدرس را از بازبینی خارج می‌کند.
        dlg.SecondaryButtonClick += async (_, e) =>
        {
            // The deferral keeps the dialog open until the request finishes; setting Cancel on an
            // API or offline error keeps it open with the message shown.
            var deferral = e.GetDeferral();
            try
            {
                JsonObject r = await Api.Raw(HttpMethod.Post, $"/pos/addresses/{id}/confirm", new JsonObject());
                result = r["address"] as JsonObject;
            }
            catch (Exception ex) when (ex is ApiException or OfflineException)
            {
                error.Message = ex.Message;
                error.IsOpen = true;
                e.Cancel = true;
            }
            finally { deferral.Complete(); }
        };

        dlg.PrimaryButtonClick += async (_, e) =>
        {
            var deferral = e.GetDeferral();
            try
            {
                string json = await web.ExecuteScriptAsync("window.addrGet ? window.addrGet() : null");
                // When `addrGet` is missing or returns no object, the dialog just stays open with
                // nothing sent.
                if (JsonNode.Parse(json) is not JsonObject picked) { e.Cancel = true; return; }
                JsonObject r = await Api.Raw(HttpMethod.Post, $"/pos/addresses/{id}/point",
                    new JsonObject { ["lat"] = J.S(picked, "lat"), ["lng"] = J.S(picked, "lng") });
                result = r["address"] as JsonObject;
            }
            catch (Exception ex) when (ex is ApiException or OfflineException)
            {
                error.Message = ex.Message;
                error.IsOpen = true;
                e.Cancel = true;
            }
            finally { deferral.Complete(); }
        };

        await dlg.ShowAsync();
        // Null when the dialog was closed, or when the response's "address" is not an object.
        return result;
    }
}
