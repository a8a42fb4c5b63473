/*
 * Shows a locked screen whose texts come from keys built from a navigation reason, and only the
 * "expired" reason offers a retry that reloads the profile and starts the app if the license now
 * checks valid.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Sydavex.Core;

namespace Sydavex.Views;

public sealed partial class LockedPage : Page
{
    private string _reason = "expired";
    public LockedPage() { InitializeComponent(); }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A null or non-string parameter keeps the earlier reason, so "expired" is the default.
        _reason = e.Parameter as string ?? _reason;
        TitleText.Text = Loc.T("locked." + _reason + ".title");
        BodyText.Text = Loc.T("locked." + _reason + ".body");
        RetryButton.Visibility = _reason == "expired" ? Visibility.Visible : Visibility.Collapsed;
    }

    private async void Retry_Click(object sender, RoutedEventArgs e)
    {
        Busy.IsActive = true;
        RetryButton.IsEnabled = false;
        try
        {
            var p = await Api.Get<ProfileResponse>("/me", AppJson.Default.ProfileResponse);
            Session.SetProfile(p);
            // Any other license state leaves this page open with no message.
            if (LicenseGuard.Check() == LicenseState.Valid) App.Main?.StartApp();
        }
        catch (Exception ex) when (ex is ApiException || ex is OfflineException)
        {
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen = true;
        }
        finally
        {
            // Runs on success and failure, so retry is always possible again.
            Busy.IsActive = false;
            RetryButton.IsEnabled = true;
        }
    }

    private void Login_Click(object sender, RoutedEventArgs e)
    {
        App.Main?.SignOut();
    }
}
