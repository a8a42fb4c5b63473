using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace Sydavex.Views.Controls;

/// <summary>
/// Lays cards out left to right, starting a new line when the next card does
/// not fit. Every card keeps its own measured width.
/// </summary>
public sealed class WrapPanel : Panel
{
    public double HorizontalSpacing { get; set; } = 6;
    public double VerticalSpacing { get; set; } = 6;

    protected override Size MeasureOverride(Size available)
    {
        // An unbounded width becomes double.MaxValue so the wrap test below never fires and every
        // card stays on one line.
        double maxWidth = double.IsInfinity(available.Width)
            ? double.MaxValue : available.Width;

        double x = 0, y = 0, lineHeight = 0, widest = 0;

        foreach (var child in Children)
        {
            // Each card is measured with the full line width and unbounded height, so its own
            // desired size decides where it lands.
            child.Measure(new Size(maxWidth, double.PositiveInfinity));
            var size = child.DesiredSize;

            if (size.Width == 0 && size.Height == 0) continue; // collapsed

            // The x > 0 guard keeps a card wider than the line on the current line, so an
            // oversized first card never leaves an empty line above it.
            if (x > 0 && x + size.Width > maxWidth)
            {
                y += lineHeight + VerticalSpacing;
                x = 0;
                lineHeight = 0;
            }

            x += size.Width + HorizontalSpacing;
            lineHeight = Math.Max(lineHeight, size.Height);
            // Subtracting the trailing spacing measures the line up to the right edge of its last
            // card.
            widest = Math.Max(widest, x - HorizontalSpacing);
        }

        // Never ask for more than we were actually given - the ScrollViewer
        // above us would otherwise hand that space back as a scroll range
        // wider than the window.
        return new Size(Math.Min(widest, maxWidth), y + lineHeight);
    }

    protected override Size ArrangeOverride(Size final)
    {
        double x = 0, y = 0, lineHeight = 0;

        foreach (var child in Children)
        {
            var size = child.DesiredSize;

            // Zero-sized children are arranged to an empty rect and skipped, matching the skip in
            // MeasureOverride so both passes break lines at the same cards.
            if (size.Width == 0 && size.Height == 0)
            {
                child.Arrange(new Rect(0, 0, 0, 0));
                continue;
            }

            if (x > 0 && x + size.Width > final.Width)
            {
                y += lineHeight + VerticalSpacing;
                x = 0;
                lineHeight = 0;
            }

            // Width is clamped to the final width so an oversized card is cut off rather than
            // drawn past the panel.
            child.Arrange(new Rect(x, y, Math.Min(size.Width, final.Width), size.Height));

            x += size.Width + HorizontalSpacing;
            lineHeight = Math.Max(lineHeight, size.Height);
        }

        return final;
    }
}
