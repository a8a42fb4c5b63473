/*
 * Holds the signed-in user's profile in a static property and keeps a JSON copy in LocalDb under
 * "profile", so LoadCached can restore it at start-up. RefreshProfile fetches /me, stores the
 * result through SetProfile, and raises PermissionsChanged only when the role or the permission
 * set differs. API and offline failures leave the cached profile as it was. SignOut clears the
 * token, the license fields and the stored profile.
 */
using System.Text.Json;
using System.Threading.Tasks;

namespace Sydavex.Core;

public static class Session
{
    public static ProfileResponse? Profile { get; private set; }
    /// <summary>
    /// Depends only on the stored token, so this can be true before any profile is loaded.
    /// </summary>
    public static bool SignedIn => LocalSettings.Current.Token != "";
    public static string UserName => Profile?.User.Name ?? "";
    public static string Kind => Profile?.Device.Kind ?? LocalSettings.Current.DeviceKind;

    /// <summary>
    /// False whenever no profile is loaded.
    /// </summary>
    public static bool Can(string permission) => Profile?.User.Permissions.Contains(permission) ?? false;

    /// <summary>Fires after the profile refresh when the role or permissions changed
    /// (so the page can rebuild its access check and hide what this role mustn't see).</summary>
    public static event Action? PermissionsChanged;

    public static async Task RefreshProfile()
    {
        try
        {
            var p = await Api.Get<ProfileResponse>("/me", AppJson.Default.ProfileResponse);
            // The first profile always counts as a change. Permissions are compared after sorting,
            // so a reordering alone does not fire the event.
            bool changed = Profile == null || Profile.User.Role != p.User.Role
                || !Profile.User.Permissions.Order().SequenceEqual(p.User.Permissions.Order());
            SetProfile(p);
            if (changed) PermissionsChanged?.Invoke();
        }
        catch (Exception ex) when (ex is ApiException or OfflineException)
        {
            Log.Write("profile refresh: " + ex.Message);
            // keep the cached profile
        }
    }

    public static void SetProfile(ProfileResponse profile)
    {
        Profile = profile;
        LocalDb.Set("profile", JsonSerializer.Serialize(profile, AppJson.Default.ProfileResponse));
        // The clock syncs from the profile only once, on the first profile while it is unsynced.
        if (!AppClock.Synced) AppClock.Sync(profile.Clock, TimeSpan.Zero);
        // Keeps the signed license current and learns the server's date.
        LicenseGuard.Accept(profile.License, profile.ServerTime);
    }

    public static void LoadCached()
    {
        var json = LocalDb.Get("profile");
        // With nothing stored, any profile already held is left untouched.
        if (json == null) return;
        // Malformed JSON clears the profile instead of throwing.
        try { Profile = JsonSerializer.Deserialize(json, AppJson.Default.ProfileResponse); }
        catch (JsonException) { Profile = null; }
    }

    public static void SignOut()
    {
        var s = LocalSettings.Current;
        s.Token = "";
        s.LicensePayload = null;
        s.LicenseSignature = null;
        s.Save();
        Profile = null;
        // Stores the JSON literal null, so a later LoadCached sets Profile to null rather than
        // restoring the old user.
        LocalDb.Set("profile", "null");
    }
}
