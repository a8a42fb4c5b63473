/*
 * Waits for this device to be approved by polling the profile endpoint every 15 seconds while the
 * page is loaded, or on demand from the check button. Each check stores the fetched profile in the
 * session. Once the device is approved and the license is valid, polling stops and the app starts.
 * An offline error is shown in the error bar and polling continues, while an ApiException stops
 * polling and signs out.
 */
using System;
using System.Threading.Tasks;
using Sydavex.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Sydavex.Views;

public sealed partial class PendingPage : Page
{
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(15) };

    public PendingPage()
    {
        InitializeComponent();
        DeviceText.Text = Loc.T("pending.device", LocalSettings.Current.DeviceName);
        _timer.Tick += async (_, _) => await Check();
        // Starting and stopping the timer with Loaded and Unloaded limits polling to the time the
        // page is displayed.
        Loaded += (_, _) => _timer.Start();
        Unloaded += (_, _) => _timer.Stop();
    }

    private async void Check_Click(object sender, RoutedEventArgs e) => await Check();

    private void Logout_Click(object sender, RoutedEventArgs e) => App.Main?.SignOut();

    private async Task Check()
    {
        Busy.IsActive = true;
        CheckButton.IsEnabled = false;
        try
        {
            var me = await Api.Get<ProfileResponse>("/me", AppJson.Default.ProfileResponse);
            Session.SetProfile(me);
            ErrorBar.IsOpen = false;
            // Both conditions must hold. An approved device whose license check is not Valid stays
            // on this page and keeps polling.
            if (me.Device.Approved && LicenseGuard.Check() == LicenseState.Valid)
            {
                _timer.Stop();
                App.Main?.StartApp();
            }
        }
        catch (OfflineException ex) { ErrorBar.Message = ex.Message; ErrorBar.IsOpen = true; }
        catch (ApiException) { _timer.Stop(); App.Main?.SignOut(); }
        finally { Busy.IsActive = false; CheckButton.IsEnabled = true; }
    }
}
