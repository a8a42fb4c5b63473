/*
 * Builds two kinds of chart from plain XAML elements. Bars makes a Grid with one column per item,
 * each holding a bottom-aligned bar above an 18-pixel label row. Shares makes stacked rows, each
 * with a ProgressBar. Bar heights scale against the largest value, while share rows scale against
 * the total of all amounts.
 */
using Sydavex.Core;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Sydavex.Views;

/// Small Canvas‑free charts drawn from rectangles — no charting NuGet. Bars:
/// value/max × height tall, the tallest bar gets the full brand colour, the rest are softened.
public static class Charts
{
    public static Grid Bars(List<(string K, double V, string T)> data, double height, bool compact = false)
    {
        var g = new Grid { ColumnSpacing = compact ? 3 : 8, Height = height + 40 };
        // The divisor is never below 1, so an empty list or all values under 1 still divide
        // safely; values under 1 then never get the full-opacity bar.
        var max = Math.Max(1, data.Count > 0 ? data.Max(d => d.V) : 1);
        for (var i = 0; i < data.Count; i++)
        {
            g.ColumnDefinitions.Add(new ColumnDefinition());
            var (k, v, t) = data[i];
            var col = new Grid { RowSpacing = 4 };
            col.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            col.RowDefinitions.Add(new RowDefinition { Height = new GridLength(18) });
            var bar = new StackPanel { VerticalAlignment = VerticalAlignment.Bottom, Spacing = 4 };
            if (!compact && t != "")
                bar.Children.Add(new TextBlock { Text = t, FontSize = 11, HorizontalAlignment = HorizontalAlignment.Center, Foreground = Res.Get("Ink3Brush") });
            // For values 2 and 4 with height 100, the bars are 50 and 100 tall and only the 4 is
            // fully opaque; any bar is at least 3 tall.
            bar.Children.Add(new Border
            {
                Height = Math.Max(3, v / max * height),
                CornerRadius = new CornerRadius(compact ? 4 : 8, compact ? 4 : 8, 2, 2),
                Background = Res.Get("BrandBrush"), Opacity = v >= max ? 1 : 0.6, MaxWidth = 48,
            });
            // Compact bars have no room for the value text, so it moves into a tooltip.
            if (compact && t != "") ToolTipService.SetToolTip(bar, t);
            col.Children.Add(bar);
            var lbl = new TextBlock { Text = k, FontSize = 11, HorizontalAlignment = HorizontalAlignment.Center, Foreground = Res.Get("Ink3Brush") };
            Grid.SetRow(lbl, 1); col.Children.Add(lbl);
            Grid.SetColumn(col, i);
            g.Children.Add(col);
        }
        return g;
    }

    /// Horizontal bar rows (top products and branches).
    public static StackPanel Shares(List<(string Name, long Amount, int Count)> rows, string unitKey = "dash.orders")
    {
        var p = new StackPanel { Spacing = 12 };
        // Each row's share is of the sum, not the largest: amounts 30 and 70 fill 30% and 70%.
        var max = Math.Max(1, rows.Sum(r => r.Amount));
        foreach (var (name, amt, cnt) in rows.OrderByDescending(r => r.Amount))
        {
            var line = new StackPanel { Spacing = 4 };
            var head = new Grid();
            head.Children.Add(new TextBlock { Text = name, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            // A negative count hides the count and its unit, leaving only the amount.
            head.Children.Add(new TextBlock { Text = Fmt.Money(amt, false) + (cnt >= 0 ? "  ·  " + Fmt.Number(cnt) + " " + Loc.T(unitKey) : ""), HorizontalAlignment = HorizontalAlignment.Right, Foreground = Res.Get("Ink2Brush"), FontSize = 13 });
            line.Children.Add(head);
            line.Children.Add(new ProgressBar { Value = amt * 100.0 / max, Maximum = 100, Height = 6, CornerRadius = new CornerRadius(3), Background = Res.Get("TrackBrush") });
            p.Children.Add(line);
        }
        if (rows.Count == 0) p.Children.Add(Dialogs.Caption(Loc.T("common.empty")));
        return p;
    }
}
