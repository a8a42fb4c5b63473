using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Sydavex.Views.Controls;

/// <summary>
/// Responsive two‑column layout built from code (640 px breakpoint by default): below the
/// breakpoint items stack in one column; at/above it they flow into two columns. An item
/// marked <c>FullWidth</c> gets its own full‑width row in the same grid. WinAppSDK
/// has no variable-column GridView, hence this hand-rolled, dependency-free pattern.
/// </summary>
public static class Adaptive
{
    public static Grid Columns(
        IReadOnlyList<(FrameworkElement Element, bool FullWidth)> items,
        double breakpoint = 640, double columnSpacing = 16, double rowSpacing = 14)
    {
        var grid = new Grid { ColumnSpacing = columnSpacing, RowSpacing = rowSpacing };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        // Children are added once here; layout changes only move them by row, column and span.
        foreach (var (element, _) in items) grid.Children.Add(element);

        int current = 0;
        void Layout(int columns)
        {
            // Skips rebuilding when the column count is unchanged, so resizing within one side of
            // the breakpoint costs nothing.
            if (columns == current) return;
            current = columns;
            grid.ColumnDefinitions[1].Width = columns == 2
                ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
            grid.ColumnSpacing = columns == 2 ? columnSpacing : 0;

            grid.RowDefinitions.Clear();
            int row = 0, col = 0;
            foreach (var (element, fullWidth) in items)
            {
                // In one-column mode every item spans both columns, so the collapsed zero-width
                // second column never holds content.
                bool span = fullWidth || columns == 1;
                if (span && col == 1) { row++; col = 0; }   // don't strand a card beside a full-width item
                EnsureRow();
                Grid.SetRow(element, row);
                Grid.SetColumn(element, col);
                Grid.SetColumnSpan(element, span ? 2 : 1);
                // A row ends after a spanning item or after the second half-width item; e.g. half,
                // half, full fills rows 0, 0 and 1.
                if (span || ++col == 2) { row++; col = 0; }
            }

            void EnsureRow()
            {
                while (grid.RowDefinitions.Count <= row)
                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
        }

        // Widths below the breakpoint give one column, so exactly 640 with the default gives two.
        grid.SizeChanged += (_, e) => Layout(e.NewSize.Width < breakpoint ? 1 : 2);
        // Lays out two columns before the first measure, so items have rows and columns before any
        // SizeChanged arrives.
        Layout(2);
        return grid;
    }

    /// <summary>
    /// A page body's scroll container: the content sits in a grid inside a ScrollViewer.
    /// </summary>
    public static ScrollViewer PageScroll(FrameworkElement content)
    {
        var host = new Grid();
        host.Children.Add(content);
        return new ScrollViewer { Content = host };
    }

    /// <summary>Two elements side by side: stack below the breakpoint.</summary>
    public static Grid Pair(FrameworkElement a, FrameworkElement b, double breakpoint = 520) =>
        Columns(new[] { (a, false), (b, false) }, breakpoint);
}
