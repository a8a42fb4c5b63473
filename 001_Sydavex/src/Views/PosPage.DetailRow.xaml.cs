/*
 * Appends a wrapping "label: value" text row to a panel when the value is not blank, and declares
 * a record that wraps a dining table.
 */
using Sydavex.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Sydavex.Views;

public sealed partial class PosPage : Page
{
    static void AddDetailRow(Panel panel, string label, string value)
    {
        // Null, empty or whitespace-only values add no row, so no bare "label: " lines appear.
        if (!string.IsNullOrWhiteSpace(value))
        {
            panel.Children.Add(new TextBlock
            {
                Text = label + ": " + value,
                TextWrapping = TextWrapping.WrapWholeWords
            });
        }
    }

    public sealed record OpenTable(DiningTable Table);
}
