using Microsoft.UI.Xaml;
using Sydavex.Views.Controls;

namespace Sydavex.Views;

/// <summary>
/// Cards filled from code that wrap to the width in equal columns: as many as fit at
/// <see cref="MinCard"/> wide each, sharing the line between them. Cards keep their own margins.
/// </summary>
public sealed class WrapPanelLike
{
    const double MinCard = 300;
    readonly WrapPanel _panel = new() { HorizontalSpacing = 0, VerticalSpacing = 0 };

    public FrameworkElement View => _panel;

    public WrapPanelLike() => _panel.SizeChanged += (_, e) => Fit(e.NewSize.Width);

    public void Add(FrameworkElement card)
    {
        _panel.Children.Add(card);
        Fit(_panel.ActualWidth);
    }

    public void Clear() => _panel.Children.Clear();

    void Fit(double width)
    {
        if (width <= 0) return;
        var each = Math.Floor(width / Math.Max(1, Math.Floor(width / MinCard)));
        foreach (var c in _panel.Children)
            if (c is FrameworkElement f) f.Width = Math.Max(0, each - f.Margin.Left - f.Margin.Right);
    }
}
