using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sydavex.Views;

namespace Sydavex.Core;

/// <summary>
/// Remote support: staff ask for a support session, which the restaurant's server opens (the
/// vendor's center while no server is set, as on first run) and answers with a code to read to
/// the support desk. The open session is kept in LocalDb until the server confirms its end, so a
/// session left open by a crash, or by a close whose request never arrived, is ended at the next
/// start.
/// </summary>
public static class Support
{
    const string Key = "support_session";

    /// <summary>A kiosk stands in front of customers, so it never offers a support session.</summary>
    public static bool Enabled => Session.Kind != "kiosk";

    /// <summary>Shows the open session, or asks for one with an optional note for the support desk.</summary>
    public static async void Request(XamlRoot root)
    {
        var session = Open();
        if (session is null)
        {
            var note = new TextBox { Header = Loc.T("support.note"), AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 80 };
            var error = Dialogs.ErrorBar();
            var ask = Dialogs.Make(root, Loc.T("support.title"),
                new StackPanel { Spacing = 12, MinWidth = 380, Children = { Dialogs.Caption(Loc.T("support.hint")), note, error } },
                Loc.T("support.request"));
            ask.PrimaryButtonClick += async (_, args) =>
            {
                // The deferral holds the dialog open until the server answers, so an error shows in it.
                var defer = args.GetDeferral();
                try { session = await Begin(note.Text.Trim()); }
                catch (Exception ex) when (ex is ApiException or OfflineException)
                {
                    error.Message = ex.Message;
                    error.IsOpen = true;
                    args.Cancel = true;
                }
                finally { defer.Complete(); }
            };
            await ask.ShowAsync();
            if (session is null) return;
        }
        var shown = Dialogs.Make(root, Loc.T("support.title"), Dialogs.Caption(Loc.T("support.open", J.S(session, "code"))),
            Loc.T("support.stop"), close: Loc.T("common.close"));
        if (await shown.ShowAsync() == ContentDialogResult.Primary) Stop();
    }

    /// <summary>Ends the open session, if any; the app calls it as its window closes.</summary>
    public static void Stop()
    {
        if (Open() is { } session) _ = End(session);
    }

    /// <summary>At start: a session still kept here was never confirmed ended, so it is ended now.</summary>
    public static void Recover()
    {
        if (Open() is not { } session) return;
        Log.Write("support: ending session " + J.S(session, "id") + " left open by the last run");
        _ = End(session);
    }

    static async Task<JsonObject> Begin(string note)
    {
        var local = LocalSettings.Current;
        var center = local.BaseUrl == "";
        var answer = await Send(center, "/support/request", new JsonObject
        {
            ["hw"] = HardwareId.Get(),
            ["device_name"] = local.DeviceName != "" ? local.DeviceName : Environment.MachineName,
            ["restaurant"] = local.RestaurantSlug,
            ["phone"] = local.LastPhone,
            ["version"] = AppInfo.Version,
            ["note"] = note,
        });
        var session = new JsonObject { ["id"] = J.S(answer, "id"), ["code"] = J.S(answer, "code"), ["center"] = center };
        LocalDb.Set(Key, session.ToJsonString());
        return session;
    }

    static async Task End(JsonObject session)
    {
        try
        {
            await Send(J.B(session, "center"), "/support/stop", new JsonObject { ["id"] = J.S(session, "id") });
            LocalDb.Set(Key, "");
        }
        // Unreachable: kept for the next start. Refused: the server no longer holds it open.
        catch (OfflineException ex) { Log.Write("support stop: " + ex.Message); }
        catch (ApiException ex) { Log.Write("support stop: " + ex.Message); LocalDb.Set(Key, ""); }
    }

    static Task<JsonObject> Send(bool center, string path, JsonObject body)
        => center ? Api.Center(path, body) : Api.PostOne(path, body);

    static JsonObject? Open()
    {
        var raw = LocalDb.Get(Key);
        if (string.IsNullOrEmpty(raw)) return null;
        try { return JsonNode.Parse(raw) as JsonObject; }
        catch (System.Text.Json.JsonException) { return null; }
    }
}
