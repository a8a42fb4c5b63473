/*
 * Builds modal forms from a list of field descriptions and saves single settings fields to the
 * server. Show lays each Field out in a two-column grid through Build, which returns a control
 * together with a getter closure over it. When Save is pressed, the getters are read in field
 * order into a JsonObject, which is then checked for required values and by the optional
 * validator. Only an object that passes both checks is returned. Save turns one value into the
 * text form the server keeps and posts it to /settings.
 */
using Sydavex.Core;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Sydavex.Views;

/// <summary>
/// Key names the JSON property, LabelKey and HintKey are localisation keys, Options pairs a stored
/// value with its shown label, and Wide makes the control span both columns.
/// </summary>
public sealed record Field(string Key, string LabelKey,
    FieldKind Kind = FieldKind.Text,
    IReadOnlyList<(string Value, string Label)>? Options = null,
    bool Required = false, string? HintKey = null, bool Wide = false);

public static class Forms
{
    /// Show a dialog for the given fields. Initial values come from <paramref name="initial"/>
    /// (pass null for "new"). Returns the collected JsonObject, or null if cancelled.
    public static async Task<JsonObject?> Show(XamlRoot root, string title,
        IReadOnlyList<Field> fields, JsonObject? initial,
        Func<JsonObject, string?>? validate = null)
    {
        // Two equal star columns, so two narrow fields share a row half and half.
        var grid = new Grid { ColumnSpacing = 14, RowSpacing = 12, MinWidth = 520 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // Getters keep field order, so the JSON is built in that order and the first missing
        // required field in that order is the one reported.
        var getters = new List<(Field f, Func<JsonNode?> get)>();
        int row = 0, col = 0;
        foreach (var f in fields)
        {
            var (el, getter) = Build(f, initial);
            // Multiline and Bool fields always take the full width, whatever Wide says.
            bool wide = f.Wide || f.Kind is FieldKind.Multiline or FieldKind.Bool;
            // A wide field cannot start in the right column, so it moves to a fresh row. For a
            // narrow field then a wide one, the narrow field sits at (0,0), the wide one moves to
            // row 1 and spans both columns, and the next field starts at row 2.
            if (wide && col == 1) { row++; col = 0; }
            // Rows are added only as the row index reaches them, each sized to its content.
            while (grid.RowDefinitions.Count <= row)
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Grid.SetRow(el, row); Grid.SetColumn(el, col);
            if (wide) { Grid.SetColumnSpan(el, 2); row++; col = 0; }
            else if (++col == 2) { row++; col = 0; }
            grid.Children.Add(el);
            getters.Add((f, getter));
        }

        var error = Dialogs.ErrorBar();
        var panel = new StackPanel { Spacing = 12 };
        panel.Children.Add(grid);
        panel.Children.Add(error);

        // Set only by the click handler after every check passes; it stays null if the dialog
        // closes any other way.
        JsonObject? result = null;
        var dlg = Dialogs.Make(root, title,
            new ScrollViewer { Content = panel, MaxHeight = 600, Padding = new Thickness(0, 0, 12, 0) },
            Loc.T("common.save"));
        dlg.PrimaryButtonClick += (_, e) =>
        {
            var j = new JsonObject();
            foreach (var (f, get) in getters)
            {
                JsonNode? v = get();
                // A null node or an empty string counts as missing. Setting e.Cancel keeps the
                // dialog open for correction, and the return skips the remaining fields.
                if (f.Required && (v is null || J.S(v) is null or "")) { error.Message = Loc.T("form.required", Loc.T(f.LabelKey)); error.IsOpen = true; e.Cancel = true; return; }
                j[f.Key] = v;
            }
            // The validator sees the complete object, and a non-null message blocks closing in the
            // same way.
            if (validate?.Invoke(j) is { } msg) { error.Message = msg; error.IsOpen = true; e.Cancel = true; return; }
            result = j;
        };
        // The collected object is returned only when the primary button closed the dialog.
        return await dlg.ShowAsync() == ContentDialogResult.Primary ? result : null;
    }

    /// Build one labelled control plus a getter returning the value as a JsonNode (or null).
    public static (FrameworkElement el, Func<JsonNode?> get) Build(Field f, JsonObject? initial)
    {
        // Required fields get a trailing asterisk in their label.
        string label = Loc.T(f.LabelKey) + (f.Required ? " *" : "");
        string value = J.S(initial, f.Key);
        string? hint = f.HintKey is null ? null : Loc.T(f.HintKey);

        switch (f.Kind)
        {
            case FieldKind.Bool:
            {
                // With no initial object, only a field keyed "is_active" starts switched on;
                // otherwise the stored boolean is shown.
                var t = new ToggleSwitch { Header = new TextBlock { Text = label, TextWrapping = TextWrapping.WrapWholeWords }, IsOn = initial is null ? f.Key == "is_active" : J.B(initial, f.Key), OnContent = Loc.T("common.on"), OffContent = Loc.T("common.off") };
                return (Wrap(t, hint), () => t.IsOn);
            }
            case FieldKind.Money:
            case FieldKind.Number:
            {
                var n = f.Kind == FieldKind.Money
                    ? Dialogs.Money(label, 0)
                    : new NumberBox { Header = label, SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline, CornerRadius = new CornerRadius(12), FlowDirection = FlowDirection.LeftToRight };
                // The stored text is parsed with the invariant culture. An empty or unparsable
                // value leaves the box blank through NaN.
                bool has = decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal d);
                if (f.Kind == FieldKind.Money)
                {
                    n.MinWidth = 0;
                    // Money is rounded to a whole number before display; decimal Math.Round rounds
                    // halves to even, so "12.6" gives 13 and "12.5" gives 12.
                    if (has) Dialogs.SetMoney(n, (long)Math.Round(d)); else n.Value = double.NaN;
                }
                else n.Value = has ? (double)d : double.NaN;
                // A blank box (NaN) yields null, which the Required check treats as missing.
                return (Wrap(n, hint), () => double.IsNaN(n.Value) ? null : JsonValue.Create(Dialogs.Value(n)));
            }
            case FieldKind.Choice:
            {
                var c = new ComboBox { Header = label, HorizontalAlignment = HorizontalAlignment.Stretch, CornerRadius = new CornerRadius(12) };
                foreach (var (v, l) in f.Options ?? Array.Empty<(string, string)>())
                    c.Items.Add(new ComboBoxItem { Content = l, Tag = v });
                // The option whose value matches the stored one is preselected; failing that, the
                // first option, or none when there are no options.
                int idx = (f.Options ?? Array.Empty<(string, string)>()).ToList().FindIndex(o => o.Value == value);
                c.SelectedIndex = idx >= 0 ? idx : (f.Options?.Count > 0 ? 0 : -1);
                // The getter returns the option's stored value held in Tag, not its shown label.
                return (Wrap(c, hint), () => (c.SelectedItem as ComboBoxItem)?.Tag as string);
            }
            case FieldKind.Date:
            {
                // Only the calendar shown changes with the language; the value read back is still
                // formatted as yyyy-MM-dd in the invariant culture.
                var p = new CalendarDatePicker { Header = label, HorizontalAlignment = HorizontalAlignment.Stretch, CalendarIdentifier = Loc.Lang == "fa" ? "PersianCalendar" : "GregorianCalendar", CornerRadius = new CornerRadius(12) };
                if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt)) p.Date = new DateTimeOffset(dt);
                // An unset date gives an empty string rather than null, which the Required check
                // still treats as missing.
                return (Wrap(p, hint), () => (JsonNode)(p.Date is { } dv ? dv.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : ""));
            }
            case FieldKind.Password:
            {
                var b = new PasswordBox { Header = label };
                return (Wrap(b, hint), () => JsonValue.Create(b.Password));
            }
            default:
            {
                // Latin/phone/multiline/text — digits get normalised on read. Latin/phone LTR.
                var t = new TextBox { Header = label, Text = value, AcceptsReturn = f.Kind == FieldKind.Multiline, TextWrapping = f.Kind == FieldKind.Multiline ? TextWrapping.Wrap : TextWrapping.NoWrap, MinHeight = f.Kind == FieldKind.Multiline ? 88 : 44 };
                if (f.Kind == FieldKind.Latin) t.FlowDirection = FlowDirection.LeftToRight;
                if (f.Kind == FieldKind.Phone) { t.FlowDirection = FlowDirection.LeftToRight; t.InputScope = new InputScope { Names = { new InputScopeName(InputScopeNameValue.TelephoneNumber) } }; }
                // Because of the trim, a whitespace-only entry reads as empty.
                return (Wrap(t, hint), () => Fmt.Latin(t.Text.Trim()));
            }
        }
    }

    /// <summary>
    /// Without a hint the control is returned as is; with one, the caption is stacked beneath it.
    /// </summary>
    private static FrameworkElement Wrap(FrameworkElement el, string? hint) => hint is null
        ? el
        : new StackPanel { Spacing = 4, Children = { el, Dialogs.Caption(hint) } };

    /// <summary>
    /// Saves one settings field as the server stores settings: text, a switch as "1"/"0", a number
    /// in Latin digits. False when a required field is empty or the server refused or could not be
    /// reached; the reason goes to <paramref name="fail"/> and the log.
    /// </summary>
    public static async Task<bool> Save(string section, Field f, object? value, Action<string>? fail = null)
    {
        // The invariant culture keeps the server's text independent of the UI culture, so 1.5m is
        // sent as "1.5".
        var text = value switch
        {
            null => "",
            bool b => b ? "1" : "0",
            IFormattable n => n.ToString(null, CultureInfo.InvariantCulture),
            _ => value.ToString() ?? "",
        };
        // Whitespace-only text counts as empty for a required field.
        var error = f.Required && text.Trim() == "" ? Loc.T("form.required", Loc.T(f.LabelKey)) : null;
        if (error is null)
            try
            {
                // The request body carries only this one key.
                await Api.Raw(System.Net.Http.HttpMethod.Post, "/settings", new JsonObject { [f.Key] = text });
                return true;
            }
            catch (Exception e) when (e is ApiException or OfflineException) { error = e.Message; }
        // Reached both for a missing required value and for a refused or failed request.
        Log.Write($"settings {section}.{f.Key}: {error}");
        fail?.Invoke(error);
        return false;
    }

    /// Options helper for build-time-known enums.
    public static IReadOnlyList<(string, string)> Choices(string prefix, params string[] values) => values.Select(v => (v, Loc.T(prefix + v))).ToList();
}
