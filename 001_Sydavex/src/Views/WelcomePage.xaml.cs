/*
 * Runs the first-run wizard of the desktop app, which either registers a new restaurant or
 * connects this device to one the owner already has, using a phone code in both cases. Show
 * rebuilds the page body for the current Step. Next_Click sends each step to SendCode, Signup,
 * Connect or UseRestaurant, and Back_Click maps each step to the one before it. The input controls
 * are fields created once, so text typed in one step is still there when a later step shows the
 * same control. A one-second timer counts down the resend delay, and after signup WaitAndClaim
 * polls the center until the restaurant's server is ready.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Sydavex.Core;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.System;

namespace Sydavex.Views;

/// <summary>The start of the desktop app: register a new restaurant, or
/// connect to one that the owner already has.</summary>
public sealed partial class WelcomePage : Page
{
    /// <summary>
    /// Wizard states; Back_Click walks these backwards, and Waiting has no way back because the
    /// signup has already been sent.
    /// </summary>
    enum Step { Choice, SignupInfo, SignupCode, Waiting, ConnectPhone, ConnectCode, ConnectPick }

    /// <summary>
    /// Set on Loaded, so LangBox_SelectionChanged ignores the SelectedIndex assignment made in the
    /// constructor instead of saving and reapplying the same language.
    /// </summary>
    Step _step;
    bool _ready;

    /// <summary>
    /// These controls live for the page's lifetime and are re-added by Show, so _phone, for
    /// example, keeps its number between SignupInfo, ConnectPhone and the request bodies.
    /// </summary>
    readonly TextBox _name = new() { Header = Loc.T("welcome.name"), MaxLength = 120 };
    readonly TextBox _nameEn = new()
    { Header = Loc.T("welcome.name_en"), PlaceholderText = "Burger Land", FlowDirection = FlowDirection.LeftToRight, MaxLength = 80 };
    readonly ComboBox _currency = new() { Header = Loc.T("welcome.currency"), HorizontalAlignment = HorizontalAlignment.Stretch };
    readonly TextBox _phone = new()
    { Header = Loc.T("login.phone"), FlowDirection = FlowDirection.LeftToRight, MaxLength = 14, InputScope = Scope(InputScopeNameValue.TelephoneNumber) };
    readonly TextBox _code = new()
    { Header = Loc.T("login.code"), FlowDirection = FlowDirection.LeftToRight, MaxLength = 6, InputScope = Scope(InputScopeNameValue.Number) };
    readonly PasswordBox _pass1 = new() { Header = Loc.T("login.new_password"), PlaceholderText = Loc.T("login.password_rule") };
    readonly PasswordBox _pass2 = new() { Header = Loc.T("login.repeat_password") };
    readonly Button _resend = new() { HorizontalAlignment = HorizontalAlignment.Stretch };
    readonly ListView _pick = new() { SelectionMode = ListViewSelectionMode.Single };

    /// <summary>
    /// Returned by /signup and sent back unchanged in every /claim poll.
    /// </summary>
    string _slug = "";
    string _claim = "";
    /// <summary>
    /// Filled by /connect; ConnectPick builds its list from it.
    /// </summary>
    JsonArray _restaurants = new();

    /// <summary>
    /// Seconds left before Resend becomes enabled; set by SendCode and decremented by the timer.
    /// </summary>
    int _wait;
    readonly Microsoft.UI.Dispatching.DispatcherQueueTimer _timer;
    /// <summary>
    /// The running WaitAndClaim loop's source, kept so a new loop or Unloaded can cancel it.
    /// </summary>
    CancellationTokenSource? _poll;

    public WelcomePage()
    {
        InitializeComponent();

        foreach (var lg in Loc.Languages)
            LangBox.Items.Add(new ComboBoxItem { Content = Loc.LanguageName(lg), Tag = lg });
        // If Loc.Lang is not in Loc.Languages, IndexOf gives -1 and nothing is selected.
        LangBox.SelectedIndex = Array.IndexOf(Loc.Languages, Loc.Lang);

        VersionText.Text = AppInfo.Version;
        SupportButton.Visibility = Support.Enabled ? Visibility.Visible : Visibility.Collapsed;

        // Default currency follows the UI language; if no entry in Currency.All has that code,
        // SelectedIndex stays -1 and Signup sends an empty currency.
        var pick = Loc.Lang switch { "tr" => "TRY", "ar" => "SAR", "en" => "USD", _ => "IRT" };
        foreach (var c in Currency.All)
        {
            _currency.Items.Add(new ComboBoxItem { Content = $"{Currency.Name(c)}  ·  {c.Code}", Tag = c.Code });
            if (c.Code == pick)
                _currency.SelectedIndex = _currency.Items.Count - 1;
        }

        _resend.Style = (Style)Application.Current.Resources["GhostPill"];
        // Resend reuses the purpose of the current step: "signup" on SignupCode, otherwise
        // "connect".
        _resend.Click += async (_, _) => await SendCode(_step == Step.SignupCode ? "signup" : "connect");
        // Enter submits from the second password box; on the code box it submits only in
        // ConnectCode, because in SignupCode the passwords still follow.
        _pass2.KeyDown += (_, e) => { if (e.Key == VirtualKey.Enter) Next_Click(this, new()); };
        _code.KeyDown += (_, e) => { if (e.Key == VirtualKey.Enter && _step == Step.ConnectCode) Next_Click(this, new()); };

        _timer = DispatcherQueue.CreateTimer();
        _timer.Interval = TimeSpan.FromSeconds(1);
        // With a wait of 90, the label counts 89, 88 … down, and on the 90th tick the button reads
        // Resend, is enabled and the timer stops.
        _timer.Tick += (_, _) =>
        {
            _wait--;
            _resend.Content = _wait > 0 ? Loc.T("login.resend_in", _wait) : Loc.T("login.resend");
            _resend.IsEnabled = _wait <= 0;
            if (_wait <= 0) _timer.Stop();
        };

        Loaded += (_, _) => _ready = true;

        // Ctrl+Shift+F12 lets the server URL be set by hand; only an absolute http or https URL is
        // saved, anything else is dropped silently.
        var key = new KeyboardAccelerator { Key = VirtualKey.F12, Modifiers = VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift };
        key.Invoked += async (_, a) =>
        {
            a.Handled = true;
            var url = new TextBox
            {
                Header = Loc.T("login.server"),
                PlaceholderText = "https://",
                FlowDirection = FlowDirection.LeftToRight,
            };
            var r = await Dialogs.Make(XamlRoot, Loc.T("login.server"), url, Loc.T("common.save")).ShowAsync();
            if (r == ContentDialogResult.Primary && Uri.TryCreate(url.Text.Trim(), UriKind.Absolute, out var u)
                && (u.Scheme == "http" || u.Scheme == "https"))
            {
                LocalSettings.Current.ServerUrl = url.Text.Trim();
                // The restaurant name is cleared since it belonged to the previous server.
                LocalSettings.Current.RestaurantName = "";
                LocalSettings.Current.Save();
                App.Main?.Go(typeof(LoginPage));
            }
        };
        KeyboardAccelerators.Add(key);
        // Stops both background sources so no tick or poll touches the page after it leaves.
        Unloaded += (_, _) => { _timer.Stop(); _poll?.Cancel(); };

        Show(Step.Choice);
    }

    static InputScope Scope(InputScopeNameValue v) => new()
    { Names = { new InputScopeName(v) } };

    /// <summary>
    /// Saves the choice and applies it at once through Loc.Set.
    /// </summary>
    private void LangBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!_ready || LangBox.SelectedItem is not ComboBoxItem box || box.Tag is not string lang) return;
        LocalSettings.Current.Language = lang;
        LocalSettings.Current.Save();
        Loc.Set(lang);
    }

    private void Support_Click(object sender, RoutedEventArgs e)
        => Support.Request(XamlRoot);

    /// <summary>
    /// Resets the shared chrome (error bar, spinner, Next button) before building the step, so no
    /// busy or error state leaks from the previous step.
    /// </summary>
    void Show(Step step)
    {
        _step = step;
        InfoBar.IsOpen = false;
        // Clearing first detaches the reused field controls; an element that still had a parent
        // could not be added again.
        StepBody.Children.Clear();
        NextButton.Visibility = Visibility.Visible;
        BackButton.Visibility = step == Step.Choice || step == Step.Waiting ? Visibility.Collapsed : Visibility.Visible;
        Busy.IsActive = false;
        NextText.Opacity = 1;
        NextButton.IsEnabled = true;

        switch (step)
        {
            case Step.Choice:
                StepTitle.Text = Loc.T("welcome.title");
                StepHint.Text = Loc.T("welcome.hint");
                StepBody.Children.Add(ChoiceCard("\uE710",
                    Loc.T("welcome.signup"), Loc.T("welcome.signup.hint"),
                    () => Show(Step.SignupInfo)));
                StepBody.Children.Add(ChoiceCard("\uE71B",
                    Loc.T("welcome.connect"), Loc.T("welcome.connect.hint"),
                    () => Show(Step.ConnectPhone)));
                NextButton.Visibility = Visibility.Collapsed;
                break;

            case Step.SignupInfo:
                StepTitle.Text = Loc.T("welcome.signup");
                StepHint.Text = Loc.T("welcome.signup.info");
                StepBody.Children.Add(_name);
                StepBody.Children.Add(_nameEn);
                StepBody.Children.Add(Dialogs.Caption(Loc.T("welcome.name_en.hint")));
                StepBody.Children.Add(_currency);
                StepBody.Children.Add(_phone);
                NextText.Text = Loc.T("login.send_code");
                _name.Focus(FocusState.Programmatic);
                break;

            case Step.SignupCode:
                StepTitle.Text = Loc.T("welcome.signup");
                // The phone is shown with Latin digits and formatted, matching what SendCode sent.
                StepHint.Text = Loc.T("welcome.code_sent", Fmt.Phone(Fmt.Latin(_phone.Text.Trim())));
                StepBody.Children.Add(_code);
                StepBody.Children.Add(_pass1);
                StepBody.Children.Add(_pass2);
                StepBody.Children.Add(_resend);
                NextText.Text = Loc.T("welcome.create");
                _code.Focus(FocusState.Programmatic);
                break;

            case Step.Waiting:
                StepTitle.Text = Loc.T("welcome.waiting");
                StepHint.Text = Loc.T("welcome.waiting.hint");
                StepBody.Children.Add(new ProgressBar { IsIndeterminate = true });
                NextButton.Visibility = Visibility.Collapsed;
                break;

            case Step.ConnectPhone:
                StepTitle.Text = Loc.T("welcome.connect");
                StepHint.Text = Loc.T("welcome.connect.info");
                StepBody.Children.Add(_phone);
                NextText.Text = Loc.T("login.send_code");
                _phone.Focus(FocusState.Programmatic);
                break;

            case Step.ConnectCode:
                StepTitle.Text = Loc.T("welcome.connect");
                StepHint.Text = Loc.T("welcome.code_sent_owner", Fmt.Phone(Fmt.Latin(_phone.Text.Trim())));
                StepBody.Children.Add(_code);
                StepBody.Children.Add(_resend);
                NextText.Text = Loc.T("welcome.connect.do");
                _code.Focus(FocusState.Programmatic);
                break;

            case Step.ConnectPick:
                StepTitle.Text = Loc.T("welcome.pick");
                StepHint.Text = Loc.T("welcome.pick.hint");
                // Rebuilt from _restaurants on each visit; selecting index 0 means Next always has
                // a choice when the list is not empty.
                _pick.Items.Clear();
                foreach (var item in _restaurants)
                    _pick.Items.Add(new ListViewItem { Content = J.S(item as JsonObject, "name"), Tag = item });
                _pick.SelectedIndex = 0;
                StepBody.Children.Add(_pick);
                NextText.Text = Loc.T("welcome.connect.do");
                break;
        }
    }

    /// <summary>A card that runs its own action when clicked.</summary>
    static Button ChoiceCard(string glyph, string title, string hint, Action onClick)
    {
        var card = new Button
        {
            Style = (Style)Application.Current.Resources["GhostPill"],
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Padding = new(18, 16, 18, 16),
            CornerRadius = new(16),
            MinHeight = 84,
        };
        var row = new Grid { ColumnSpacing = 14 };
        row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
        row.Children.Add(new FontIcon
        {
            Glyph = glyph,
            FontFamily = (FontFamily)Application.Current.Resources["IconFont"],
            FontSize = 26,
            VerticalAlignment = VerticalAlignment.Center,
        });
        var text = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
        text.Children.Add(new TextBlock { Text = title, Style = (Style)Application.Current.Resources["H2Text"], FontSize = 16 });
        text.Children.Add(new TextBlock { Text = hint, Style = (Style)Application.Current.Resources["CaptionText"], TextWrapping = TextWrapping.WrapWholeWords });
        Grid.SetColumn(text, 1);
        row.Children.Add(text);
        card.Content = row;
        // Gives the card its title as the accessible name, since its content is a grid rather than
        // plain text.
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(card, title);
        card.Click += (_, _) => onClick();
        return card;
    }

    void Back_Click(object sender, RoutedEventArgs e)
    {
        // Stops the resend countdown on leaving a code step; the button stays as it was until
        // SendCode runs again.
        _timer.Stop();
        Show(_step switch
        {
            Step.SignupCode => Step.SignupInfo,
            Step.ConnectCode => Step.ConnectPhone,
            Step.ConnectPick => Step.ConnectCode,
            _ => Step.Choice,
        });
    }

    /// <summary>
    /// async void because it is an event handler; each branch validates locally before calling the
    /// center, and an error leaves the wizard on the same step.
    /// </summary>
    async void Next_Click(object sender, RoutedEventArgs e)
    {
        switch (_step)
        {
            case Step.SignupInfo:
                // The name needs at least two characters after trimming; the phone only needs to
                // be non-empty here.
                if (_name.Text.Trim().Length < 2 || _phone.Text.Trim() == "")
                {
                    Error(Loc.T("welcome.err.required"));
                    return;
                }
                if (await SendCode("signup"))
                    Show(Step.SignupCode);
                break;

            case Step.SignupCode:
                await Signup();
                break;

            case Step.ConnectPhone:
                if (_phone.Text.Trim() == "")
                {
                    Error(Loc.T("login.err.required"));
                    return;
                }
                if (await SendCode("connect"))
                    Show(Step.ConnectCode);
                break;

            case Step.ConnectCode:
                await Connect();
                break;

            case Step.ConnectPick:
                // Ignores the click when nothing is selected or the item has no JSON tag.
                if (_pick.SelectedItem is ListViewItem { Tag: JsonObject r })
                    UseRestaurant(r);
                break;
        }
    }

    /// <summary>
    /// Asks the center to send a code and starts the resend countdown; returns false after showing
    /// the error so the caller stays on its step. Only ApiException and OfflineException are
    /// caught; any other exception propagates.
    /// </summary>
    async Task<bool> SendCode(string purpose)
    {
        SetBusy(true);
        try
        {
            var r = await Api.Center("/code", new JsonObject
            {
                ["phone"] = Fmt.Latin(_phone.Text.Trim()),
                ["purpose"] = purpose,
            });
            // The center's wait, 90 seconds if absent, floored at 1; a reply of 0 becomes 1, so
            // the label never shows "resend in 0".
            _wait = Math.Max(1, J.I(r, "wait", 90));
            _resend.IsEnabled = false;
            _resend.Content = Loc.T("login.resend_in", _wait);
            _timer.Start();
            return true;
        }
        catch (Exception ex) when (ex is ApiException or OfflineException)
        {
            Error(ex is OfflineException ? Loc.T("welcome.err.offline") : ex.Message);
            return false;
        }
        finally { SetBusy(false); }
    }

    /// <summary>
    /// Checks the passwords locally (at least 8 characters and both equal) before sending anything,
    /// then registers and moves into the claim wait.
    /// </summary>
    async Task Signup()
    {
        if (_pass1.Password.Length < 8)
        {
            Error(Loc.T("login.password_rule"));
            return;
        }
        if (_pass1.Password != _pass2.Password)
        {
            Error(Loc.T("login.password_mismatch"));
            return;
        }
        SetBusy(true);
        try
        {
            var r = await Api.Center("/signup", new JsonObject
            {
                ["phone"] = Fmt.Latin(_phone.Text.Trim()),
                ["code"] = Fmt.Latin(_code.Text.Trim()),
                ["password"] = _pass1.Password,
                ["name"] = _name.Text.Trim(),
                ["name_en"] = _nameEn.Text.Trim(),
                ["currency"] = (_currency.SelectedItem as ComboBoxItem)?.Tag as string ?? "",
            });
            _slug = J.S(r, "slug");
            _claim = J.S(r, "claim");
        }
        catch (Exception ex) when (ex is ApiException or OfflineException)
        {
            Error(ex is OfflineException ? Loc.T("welcome.err.offline") : ex.Message);
            // No finally here: on success the busy state is left on, and Show(Step.Waiting) resets
            // it.
            SetBusy(false);
            return;
        }

        _timer.Stop();
        Show(Step.Waiting);
        await WaitAndClaim();
    }

    /// <summary>
    /// Verifies the owner's code and gets the restaurants tied to the phone.
    /// </summary>
    async Task Connect()
    {
        SetBusy(true);
        try
        {
            var r = await Api.Center("/connect", new JsonObject
            {
                ["phone"] = Fmt.Latin(_phone.Text.Trim()),
                ["code"] = Fmt.Latin(_code.Text.Trim()),
            });
            _restaurants = r["restaurants"] as JsonArray ?? new JsonArray();
        }
        catch (Exception ex) when (ex is ApiException or OfflineException)
        {
            Error(ex is OfflineException ? Loc.T("welcome.err.offline") : ex.Message);
            return;
        }
        finally { SetBusy(false); }

        _timer.Stop();
        // One restaurant connects at once, several go to the pick list; an empty list leaves the
        // page on ConnectCode with no message.
        if (_restaurants.Count == 1 && _restaurants[0] is JsonObject one)
            UseRestaurant(one);
        else if (_restaurants.Count > 1)
            Show(Step.ConnectPick);
    }

    /// <summary>
    /// Polls the center with the claim the signup returned until the new restaurant's server is
    /// ready for this device, then connects to it as a picked restaurant would. An unreachable
    /// center is shown and polled again; a refused claim leaves the connect flow, which reaches the
    /// same restaurant through the owner's phone. Leaving the page cancels the wait.
    /// </summary>
    async Task WaitAndClaim()
    {
        // Only one poll loop may run; starting a new one cancels the old through the shared _poll.
        _poll?.Cancel();
        var poll = _poll = new CancellationTokenSource();
        // The payload is built once and includes this machine's hardware id, so the same claim is
        // sent each time.
        var claim = new JsonObject { ["slug"] = _slug, ["claim"] = _claim, ["hw"] = HardwareId.Get() };
        while (!poll.IsCancellationRequested)
        {
            try
            {
                var r = await Api.Center("/claim", claim, poll.Token);
                if (J.B(r, "ready"))
                {
                    UseRestaurant(r);
                    return;
                }
                // A not-ready reply means the center is reachable again, so an earlier offline
                // error is closed.
                InfoBar.IsOpen = false;
            }
            catch (OperationCanceledException) { return; }
            catch (OfflineException) { Error(Loc.T("welcome.err.offline")); }
            catch (ApiException ex)
            {
                // Show comes before Error because Show closes the info bar.
                Show(Step.ConnectPhone);
                Error(ex.Message);
                return;
            }
            // WhenAny returns on the pause's end or its cancellation without throwing.
            await Task.WhenAny(Task.Delay(TimeSpan.FromSeconds(3), poll.Token));
        }
    }

    /// <summary>
    /// Accepts either a /connect entry or a ready /claim reply, reading server_url, name and slug
    /// from it. Clearing the token and OfflineLogin makes the next login start fresh against the
    /// chosen restaurant.
    /// </summary>
    void UseRestaurant(JsonObject r)
    {
        var s = LocalSettings.Current;
        s.ServerUrl = J.S(r, "server_url");
        s.RestaurantName = J.S(r, "name");
        s.RestaurantSlug = J.S(r, "slug");
        s.LastPhone = Fmt.Latin(_phone.Text.Trim());
        s.Token = "";
        s.Save();
        OfflineLogin.Forget();
        App.Main?.Go(typeof(LoginPage));
    }

    /// <summary>
    /// Hides the button text by opacity rather than collapsing it, so the button keeps its size
    /// while the spinner shows.
    /// </summary>
    void SetBusy(bool busy)
    {
        NextButton.IsEnabled = !busy;
        Busy.IsActive = busy;
        NextText.Opacity = busy ? 0 : 1;
        if (busy) InfoBar.IsOpen = false;
    }

    void Error(string message)
    {
        // Every error uses the same bar; Show and SetBusy(true) close it.
        InfoBar.Severity = InfoBarSeverity.Error;
        InfoBar.Message = message;
        InfoBar.IsOpen = true;
    }
}
