/*
 * Runs the sign-in screen. It fills the form from the saved local settings, then signs in in one
 * of two ways: it posts phone and password to /login, or it opens a dialog that requests a
 * one-time code and posts that code with a new password to /login/reset. Both paths build their
 * request with Prepare, which also saves the chosen device kind and clears the stored token. Both
 * end in Finish, which stores the returned token and profile and sends the app to the pending or
 * routed screen. If the password request fails for lack of network, credentials cached by
 * OfflineLogin can still sign in. A separate dialog edits the device name and can reset the server
 * and restaurant settings.
 */
using System;
using System.Net.Http;
using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Sydavex.Core;

namespace Sydavex.Views;

/// Phone and password login.
public sealed partial class LoginPage : Page
{
    /// <summary>
    /// Stays false until Loaded fires, so selecting the current language in the constructor does
    /// not run the save-and-switch code in LangBox_SelectionChanged.
    /// </summary>
    bool _ready;

    public LoginPage()
    {
        InitializeComponent();
        var local = LocalSettings.Current;

        foreach (var code in Loc.Languages)
            LangBox.Items.Add(new ComboBoxItem { Content = Loc.LanguageName(code), Tag = code });
        // IndexOf returns -1 when the current language is not in Loc.Languages, which leaves no
        // item selected.
        LangBox.SelectedIndex = System.Array.IndexOf(Loc.Languages, Loc.Lang);
        PhoneBox.Text = local.LastPhone;
        RestaurantText.Text = local.RestaurantName != "" ? local.RestaurantName : local.BaseUrl;

        // The machine name is only set in memory here; it reaches disk with the next Save call,
        // for example in Prepare or the device dialog.
        if (local.DeviceName == "") local.DeviceName = System.Environment.MachineName;
        KindOperator.IsChecked = local.DeviceKind == "operator";
        KindKiosk.IsChecked = local.DeviceKind == "kiosk";
        // Any stored kind other than operator or kiosk, including an empty one, checks the POS
        // option, so exactly one kind starts checked.
        KindPos.IsChecked = local.DeviceKind is not ("operator" or "kiosk");

        VersionText.Text = AppInfo.Version;
        SupportButton.Visibility = Support.Enabled ? Visibility.Visible : Visibility.Collapsed;
        // Focus goes to the phone box when no last phone was saved, and otherwise straight to the
        // password box.
        Loaded += (_, _) => { _ready = true; (PhoneBox.Text == "" ? (UIElement)PhoneBox : PasswordBox).Focus(FocusState.Programmatic); };
    }

    void LangBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Applied at once — untouched until this page had loaded.
        if (!_ready || LangBox.SelectedItem is not ComboBoxItem { Tag: string code }) return;
        // The phone typed so far is saved together with the language choice before Loc.Set
        // switches the language.
        LocalSettings.Current.LastPhone = PhoneBox.Text.Trim();
        LocalSettings.Current.Language = code;
        LocalSettings.Current.Save();
        Loc.Set(code);
    }

    void PasswordBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Enter in the password box runs the same path as the submit button, including its
        // empty-field check.
        if (e.Key == VirtualKey.Enter) Submit_Click(sender, e);
    }

    async void Submit_Click(object sender, RoutedEventArgs e)
    {
        // The phone is trimmed and passed through Fmt.Latin before the empty check, so the same
        // form is sent, saved by Prepare and used as the OfflineLogin key.
        var phone = Fmt.Latin(PhoneBox.Text.Trim());
        var password = PasswordBox.Password;
        if (phone == "" || password == "") { ShowError(Loc.T("login.err.required")); return; }

        var body = Prepare(phone);
        body["password"] = password;
        // The submit button stays disabled while the request is in flight, and the finally block
        // re-enables it on every exit path.
        SetBusy(true);
        try
        {
            var res = await Api.Post("/login", body, AppJson.Default.LoginResponse);
            Finish(res);
            // Credentials are cached only after a successful reply, and only once Finish has
            // stored the session.
            OfflineLogin.Remember(phone, password, res);
        }
        catch (OfflineException)
        {
            // No network — the last approval still stands for the cached credentials.
            if (OfflineLogin.TrySignIn(phone, password, LocalSettings.Current.DeviceKind))
            {
                // TrySignIn receives the saved device kind, which Prepare has just updated from
                // the radio buttons.
                Log.Write($"offline sign-in {phone}");
                App.Main?.Route();
            }
            else
                ShowError(Loc.T("login.err.offline_first"));
        }
        catch (ApiException ex)
        {
            // A bad_credentials reply drops the cached offline credentials for this phone.
            if (ex.Code is "bad_credentials") OfflineLogin.Forget(phone);
            var code = ex != null ? "login.err." + ex.Code : "";
            // The prefix login.err. has ten characters, so only a non-empty server code is looked
            // up: the code bad_credentials gives the key login.err.bad_credentials. If the lookup
            // returns the key unchanged, the exception message is shown instead.
            var text = code.Length > 10 ? Loc.T(code) : code;
            ShowError(text != code ? text : ex.Message);
        }
        finally { SetBusy(false); }
    }

    /// Common request body for both logins; the password is added by the caller.
    JsonObject Prepare(string phone)
    {
        // Kiosk is checked before operator, and pos is the fallback when neither is checked.
        var kind = KindKiosk.IsChecked == true ? "kiosk"
            : KindOperator.IsChecked == true ? "operator" : "pos";
        var local = LocalSettings.Current;
        local.LastPhone = phone;
        local.DeviceKind = kind;
        local.Token = "";                     // a stale token used later would log in as someone else
        local.Save();
        // The device name falls back to the machine name when the saved one is empty.
        return new()
        {
            ["phone"] = phone, ["kind"] = kind, ["hw"] = HardwareId.Get(),
            ["device_name"] = local.DeviceName != "" ? local.DeviceName : System.Environment.MachineName,
            ["platform"] = "windows", ["version"] = AppInfo.Version,
        };
    }

    /// Shared by password login and code login — stores the session, then approval or the right screen.
    static void Finish(LoginResponse res)
    {
        // The token is saved before the profile is set and before any navigation, so the next
        // screen finds it stored.
        LocalSettings.Current.Token = res.Token;
        LocalSettings.Current.Save();
        Session.SetProfile(res);
        // A device the server has not approved yet waits on the pending screen; an approved one
        // goes through Route's licence check before the app starts.
        if (!res.Device.Approved) App.Main?.Go(typeof(PendingPage));
        else App.Main?.Route();
    }

    /// Login with a one-time code sent to the phone; the same request sets a new password.
    async void CodeLogin_Click(object sender, RoutedEventArgs e)
    {
        // Holds the code and new password fields, which stay hidden until a code has been sent.
        var second = new StackPanel { Spacing = 10, Visibility = Visibility.Collapsed };
        var phone = new TextBox { Header = Loc.T("login.phone"), Text = PhoneBox.Text.Trim(),
            InputScope = new Microsoft.UI.Xaml.Input.InputScope { Names =
            { new Microsoft.UI.Xaml.Input.InputScopeName(Microsoft.UI.Xaml.Input.InputScopeNameValue.TelephoneNumber) } } };
        var send = new Button { Content = Loc.T("login.send_code"),
            Style = (Style)Application.Current.Resources["GhostPill"], HorizontalAlignment = HorizontalAlignment.Stretch };
        var code = new TextBox { Header = Loc.T("login.code"), FlowDirection = FlowDirection.LeftToRight,
            MaxLength = 6, InputScope = new Microsoft.UI.Xaml.Input.InputScope { Names =
            { new Microsoft.UI.Xaml.Input.InputScopeName(Microsoft.UI.Xaml.Input.InputScopeNameValue.Number) } } };
        var pass1 = new PasswordBox { Header = Loc.T("login.new_password"), PlaceholderText = Loc.T("login.password_rule") };
        var pass2 = new PasswordBox { Header = Loc.T("login.repeat_password") };
        second.Children.Add(code); second.Children.Add(pass1); second.Children.Add(pass2);
        var info = Dialogs.ErrorBar();
        var panel = new StackPanel { Spacing = 12, MinWidth = 380,
            Children = { Dialogs.Caption(Loc.T("login.code_hint")), phone, send, second, info } };
        var d = Dialogs.Make(XamlRoot, Loc.T("login.with_code"), panel, Loc.T("login.set_and_enter"));
        // The primary button stays disabled until a send succeeds, so /login/reset cannot be
        // posted before a code has been requested.
        d.IsPrimaryButtonEnabled = false;

        void Info(string s, InfoBarSeverity k) { info.Severity = k; info.Message = s; info.IsOpen = true; }

        // The timer belongs to the dialog — it ticks every second, and nothing would ever
        // stop it once the user had read the code and moved on.
        var timer = DispatcherQueue.CreateTimer();
        timer.Interval = TimeSpan.FromSeconds(1);
        // Seconds left before a resend is allowed. The send handler sets it, and each timer tick
        // lowers it.
        var wait = 0;
        timer.Tick += (_, _) =>
        {
            // The value is lowered before it is compared: with wait 90 the first tick shows 89. At
            // 0 the button reads resend, is enabled again and the timer stops.
            send.Content = (--wait) > 0 ? Loc.T("login.resend_in", wait) : Loc.T("login.resend");
            send.IsEnabled = wait <= 0;
            if (wait <= 0) timer.Stop();
        };

        send.Click += async (_, _) =>
        {
            var p = Fmt.Latin(phone.Text.Trim());
            if (p == "") { Info(Loc.T("login.err.required"), InfoBarSeverity.Error); return; }
            // After a successful send the button stays disabled until the countdown ends. After a
            // failure it is re-enabled at once.
            send.IsEnabled = false;
            try
            {
                var r = await Api.Raw(HttpMethod.Post, "/login/code", new() { ["phone"] = p });
                Info(J.S(r, "message"), InfoBarSeverity.Success);
                second.Visibility = Visibility.Visible;
                d.IsPrimaryButtonEnabled = true;
                code.Focus(FocusState.Programmatic);
                // The server's wait value defaults to 90 and is clamped to at least 1. With 1, the
                // first tick drops it to 0 and re-enables the button after one second.
                wait = System.Math.Max(1, J.I(r, "wait", 90));
                timer.Start();
            }
            catch (Exception ex) when (ex is ApiException or OfflineException)
            {
                Info(ex.Message, InfoBarSeverity.Error);
                send.IsEnabled = true;
            }
        };

        LoginResponse? done = null;
        d.PrimaryButtonClick += async (_, args) =>
        {
            // The deferral keeps the dialog waiting for this async handler. Setting Cancel keeps
            // the dialog open after a validation or request error.
            var defer = args.GetDeferral();
            try
            {
                // A new password of at least eight characters is checked before the two entries
                // are compared.
                if (pass1.Password.Length < 8) { Info(Loc.T("login.password_rule"), InfoBarSeverity.Error); args.Cancel = true; return; }
                if (pass1.Password != pass2.Password) { Info(Loc.T("login.password_mismatch"), InfoBarSeverity.Error); args.Cancel = true; return; }
                // Prepare saves the phone and kind and clears the token even if the reset then
                // fails.
                var body = Prepare(Fmt.Latin(phone.Text.Trim()));
                body["code"] = Fmt.Latin(code.Text.Trim());
                body["password"] = pass1.Password;
                // done is set only on success. Cancel is then left unset, so the dialog closes.
                done = await Api.Post("/login/reset", body, AppJson.Default.LoginResponse);
            }
            catch (Exception ex) when (ex is ApiException or OfflineException)
            {
                Info(ex.Message, InfoBarSeverity.Error);
                args.Cancel = true;
            }
            finally { defer.Complete(); }
        };

        await d.ShowAsync();
        // Stops the countdown however the dialog closed.
        timer.Stop();
        if (done != null)
        {
            // The normalized phone replaces the page's phone text, so Remember stores it under the
            // same form the password login uses.
            PhoneBox.Text = Fmt.Latin(phone.Text.Trim());
            Finish(done);
            OfflineLogin.Remember(PhoneBox.Text, pass1.Password, done);
        }
    }

    /// Device name, and the way to move this device to another restaurant or server.
    async void Device_Click(object sender, RoutedEventArgs e)
    {
        var local = LocalSettings.Current;
        var device = new TextBox { Header = Loc.T("login.device_name"), Text = local.DeviceName,
            PlaceholderText = Loc.T("login.device_name.placeholder") };
        // Hidden until Ctrl+Shift+F12 is pressed while the panel has focus.
        var server = new TextBox { Header = Loc.T("login.server"), Text = local.ServerUrl,
            FlowDirection = FlowDirection.LeftToRight, Visibility = Visibility.Collapsed };
        var restaurant = new Button { Content = Loc.T("login.change_restaurant"),
            Style = (Style)Application.Current.Resources["GhostPill"], HorizontalAlignment = HorizontalAlignment.Stretch };
        var panel = new StackPanel { Spacing = 12, MinWidth = 380,
            Children = { device, Dialogs.Caption(Loc.T("login.connected_to", local.RestaurantName != "" ? local.RestaurantName : local.BaseUrl)),
                restaurant, server } };
        // A small gesture, deliberately not shown on the page itself.
        var reveal = new KeyboardAccelerator { Key = VirtualKey.F12, Modifiers = VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift };
        reveal.Invoked += (_, args) => { server.Visibility = Visibility.Visible; args.Handled = true; };
        panel.KeyboardAccelerators.Add(reveal);
        var d = Dialogs.Make(XamlRoot, Loc.T("login.device"), panel, Loc.T("common.save"));
        bool reconnect = false;
        // The restaurant button hides the dialog, and the flag is checked before the dialog result
        // is.
        restaurant.Click += (_, _) => { reconnect = true; d.Hide(); };

        var result = await d.ShowAsync();
        if (reconnect)
        {
            // Declining the confirmation returns without saving, which also discards any device
            // name edit.
            if (await Dialogs.Confirm(XamlRoot, Loc.T("login.change_restaurant"), Loc.T("login.change_restaurant_body")))
            {
                OfflineLogin.Forget();    // the old restaurant's credentials must not survive
                local.ServerUrl = ""; local.RestaurantName = ""; local.RestaurantSlug = "";
                local.Token = ""; local.LicensePayload = null; local.LicenseSignature = null;
                local.Save();
                App.Main?.Go(typeof(WelcomePage));
            }
            return;
        }
        // Only the Save button applies the device name and server changes.
        if (result != ContentDialogResult.Primary) return;
        local.DeviceName = device.Text.Trim() != "" ? device.Text.Trim() : System.Environment.MachineName;
        // Trailing slashes are trimmed before the comparison, so the same address with or without
        // a final slash counts as unchanged. A change is applied only while the server box is
        // revealed.
        if (server.Visibility == Visibility.Visible && server.Text.Trim().TrimEnd('/') != local.BaseUrl)
        {
            local.ServerUrl = server.Text.Trim();
            local.RestaurantName = "";
            OfflineLogin.Forget();
            RestaurantText.Text = local.BaseUrl;      // the header showed the address it had at launch
        }
        local.Save();
    }

    void Support_Click(object sender, RoutedEventArgs e) => Support.Request(XamlRoot);

    void SetBusy(bool busy)
    {
        SubmitButton.IsEnabled = !busy;
        Busy.IsActive = busy;
        // Opacity rather than visibility hides the label while keeping its layout space, so the
        // button keeps its size behind the busy indicator.
        SubmitText.Opacity = busy ? 0 : 1;
        // Starting a request closes any earlier error. ShowError reopens the bar if the request
        // fails.
        if (busy) ErrorBar.IsOpen = false;
    }

    void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
