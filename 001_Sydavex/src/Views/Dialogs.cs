namespace Sydavex.Views;

using Sydavex.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

/// <summary>
/// Content dialogs with the flowDirection set to the app direction.
/// </summary>
public static class Dialogs
{
    // A NumberBox holding a MONEY amount bears this Tag, so Value/SetMoney can tell
    // a currency box from a plain number box by the control itself.
    const string MoneyTag = "money";

    public static ContentDialog Make(XamlRoot root, string title, UIElement content, string primary, string? secondary = null, string? close = null)
    {
        return new ContentDialog
        {
            XamlRoot = root,
            Title = title,
            Content = content,
            PrimaryButtonText = primary,
            CloseButtonText = close ?? Loc.T("common.cancel"),
            DefaultButton = ContentDialogButton.Primary,
            FlowDirection = Loc.Flow,
            RequestedTheme = (root.Content as FrameworkElement)?.ActualTheme ?? ElementTheme.Default,
            // The app's font: ContentDialog is a popup and does not inherit it from the window.
            FontFamily = (Microsoft.UI.Xaml.Media.FontFamily)Microsoft.UI.Xaml.Application.Current.Resources["AppFont"],
            SecondaryButtonText = secondary,
        };
    }

    /// <summary>A yes/no question; true when the user answers yes.</summary>
    public static async Task<bool> Confirm(XamlRoot root, string title, string message, string? yes = null)
    {
        var tb = new TextBlock { Text = message, TextWrapping = TextWrapping.WrapWholeWords };
        var dlg = Make(root, title, tb, yes ?? Loc.T("common.yes"), close: Loc.T("common.no"));
        return await dlg.ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>A prompt: ContentDialog has no text box of its own.</summary>
    public static async Task<string?> Prompt(XamlRoot root, string title, string? initial = null, string? placeholder = null, bool multiline = false)
    {
        var box = new TextBox
        {
            Text = initial ?? "",
            PlaceholderText = placeholder ?? "",
            AcceptsReturn = multiline,
            TextWrapping = multiline ? TextWrapping.Wrap : TextWrapping.NoWrap,
            MinHeight = multiline ? 96 : 44,
            MinWidth = 360,
        };
        var dlg = Make(root, title, box, Loc.T("common.ok"));
        // Focus is given once the dialog has opened. Before that the box is not in the visual
        // tree.
        dlg.Opened += (_, _) => box.Focus(FocusState.Programmatic);
        // Cancel or Escape yields null, so a caller can tell it from an empty answer.
        return await dlg.ShowAsync() == ContentDialogResult.Primary ? box.Text : null;
    }

    /// A box for a money amount.
    public static NumberBox Money(string header, double value = 0)
    {
        var nb = new NumberBox
        {
            Header = header, Minimum = 0, MinWidth = 220,
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Hidden,
            FlowDirection = FlowDirection.LeftToRight,           // digits read left to right always
            CornerRadius = new(12),
        };
        AsMoney(nb, true);
        // AsMoney must run first: SetMoney reads the Tag it sets, and without it the value would
        // be stored as a plain number.
        SetMoney(nb, (long)Math.Round(value));
        return nb;
    }

    /// <summary>
    /// Set a box up by what its numbers mean — ONE place, not per-call strings:
    /// a currency box (Fmt) or a plain count that must stay a whole number.
    /// Tagged, so Value/SetMoney can tell the two apart by the control itself.
    /// </summary>
    public static void AsMoney(NumberBox b, bool money)
    {
        int d = money ? Currency.Decimals : 0;
        // A count box has its Tag cleared, so a box switched from money to count stops converting.
        b.Tag = money ? MoneyTag : null;
        // With no decimal places the arrow keys step by 1000 and page keys by 10,000. A plain
        // count, or a currency with decimals, steps by 1 and 10.
        b.SmallChange = money && d == 0 ? 1000 : 1;
        b.LargeChange = money && d == 0 ? 10_000 : 10;
        b.NumberFormatter = new global::Windows.Globalization.NumberFormatting.DecimalFormatter
        {
            IsGrouped = true, FractionDigits = d, IntegerDigits = 1,   // 0.05 must not show as ".05"
            NumberRounder = new global::Windows.Globalization.NumberFormatting.IncrementNumberRounder
            {
                // Increment is one minor unit, so an entry with more decimals than the currency
                // has is rounded to a whole minor unit before it is shown or stored.
                Increment = 1.0 / Currency.Pow10(d),
                RoundingAlgorithm = global::Windows.Globalization.NumberFormatting.RoundingAlgorithm.RoundHalfAwayFromZero,
            },
        };
    }

    /// <summary>The box's amount: in MINOR units if it's a money box,
    /// otherwise the rounded whole number.</summary>
    public static long Value(NumberBox b) => double.IsNaN(b.Value) ? 0 : MoneyTag.Equals(b.Tag)
        ? Fmt.FromMajor(b.Value)
        : (long)Math.Round(b.Value);

    /// <summary>
    /// The box shows major units, so a money amount of minor units is converted on the way in, and
    /// Value converts it back. A plain box takes the number as it is.
    /// </summary>
    public static void SetMoney(NumberBox b, long amount) =>
        b.Value = MoneyTag.Equals(b.Tag) ? Fmt.ToMajor(amount) : amount;

    /// An error InfoBar, closed until it is needed.
    public static InfoBar ErrorBar() => new() { Severity = InfoBarSeverity.Error, IsClosable = false, IsOpen = false };

    /// <summary>
    /// A form's caption: in the caption style, wrapped at whole words so a long
    /// sentence stays inside a dialog's column.
    /// </summary>
    public static TextBlock Caption(string text) => new()
    {
        Text = text,
        Style = (Microsoft.UI.Xaml.Style)Microsoft.UI.Xaml.Application.Current.Resources["CaptionText"],
        TextWrapping = TextWrapping.WrapWholeWords,
    };
}
