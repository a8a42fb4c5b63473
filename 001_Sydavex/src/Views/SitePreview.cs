/*
 * Draws a phone-shaped preview of the public site with native XAML elements. The constructor
 * builds the fixed frame once, and each Show call clears and refills the scrolling page from a
 * SitePreviewState and the current catalogue's available products. Show sets the ink and accent
 * brushes first, because Text, Price and Hero read them when they create each element. The layout
 * string picks one of three arrangements: a tile grid for "showcase", category chips with compact
 * rows for "quick", and category sections for any other value. A picture slot is left out when its
 * address does not resolve to an absolute URI.
 */
using System.Globalization;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Sydavex.Core;
using Sydavex.Views.Controls;
using Windows.UI;

namespace Sydavex.Views;

/// <summary>
/// The phone beside the site editor: the public site drawn natively from a
/// <see cref="SitePreviewState"/> and the catalogue's available products, in the chosen layout
/// and the template's colours.
/// </summary>
public sealed class SitePreview
{
    readonly StackPanel _page = new() { Spacing = 14, Padding = new Thickness(14, 16, 14, 20) };
    readonly Border _screen;
    /// <summary>
    /// Read by the builders at creation time, so built elements keep the brushes of the Show call
    /// that made them; the black values only apply before the first Show.
    /// </summary>
    Brush _ink = new SolidColorBrush(Colors.Black), _accent = new SolidColorBrush(Colors.Black);

    public FrameworkElement View { get; }

    public SitePreview()
    {
        _screen = new Border
        {
            CornerRadius = new CornerRadius(26),
            Child = new ScrollViewer { Content = _page, VerticalScrollBarVisibility = ScrollBarVisibility.Hidden },
        };
        // The outer bezel, 300 wide with 8 of padding, wraps the rounded screen, which scrolls the
        // page with its scroll bar hidden.
        View = new Border
        {
            Width = 300, MaxHeight = 640, Padding = new Thickness(8), VerticalAlignment = VerticalAlignment.Top,
            CornerRadius = new CornerRadius(34), BorderThickness = new Thickness(1),
            Background = Res.Get("ShellBrush"), BorderBrush = Res.Get("HairlineBrush"), Child = _screen,
        };
    }

    public void Show(SitePreviewState s)
    {
        // Near-white text on a dark template and near-black on a light one.
        _ink = new SolidColorBrush(s.Dark ? Color.FromArgb(255, 245, 245, 247) : Color.FromArgb(255, 28, 28, 30));
        _accent = Paint(s.Accent, Colors.Crimson);
        _screen.Background = Paint(s.Background, s.Dark ? Colors.Black : Colors.White);
        // Each Show rebuilds the page from scratch, so repeated calls replace the content instead
        // of stacking it.
        _page.Children.Clear();

        var top = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        if (Picture(s.LogoUrl, 30) is { } logo) top.Children.Add(logo);
        top.Children.Add(Text(s.Name, 15, FontWeights.Bold));
        _page.Children.Add(top);
        if (s.Tagline != "") _page.Children.Add(Text(s.Tagline, 12, soft: true));
        _page.Children.Add(Hero(s, s.Layout == "showcase" ? 190 : 130));

        // OrderByDescending on a bool puts featured products first, and the stable sort keeps
        // catalogue order within each group.
        var products = Catalog.Current.Products.Where(p => p.Available)
            .OrderByDescending(p => p.Featured).ToList();
        switch (s.Layout)
        {
            case "showcase":
                // Shows at most six tiles.
                var grid = new WrapPanel { HorizontalSpacing = 8, VerticalSpacing = 8 };
                foreach (var p in products.Take(6)) grid.Children.Add(Tile(p));
                _page.Children.Add(grid);
                break;
            case "quick":
                var chips = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
                foreach (var c in Catalog.Current.Categories.Take(4))
                    chips.Children.Add(new Border { Padding = new Thickness(10, 3, 10, 4), CornerRadius = new CornerRadius(10),
                        BorderBrush = _accent, BorderThickness = new Thickness(1), Child = Text(c.Name, 11) });
                _page.Children.Add(chips);
                // Shows at most eight rows, with 36-high pictures.
                foreach (var p in products.Take(8)) _page.Children.Add(Line(p, 36));
                break;
            default:
                foreach (var c in Catalog.Current.Categories)
                {
                    // Each category shows up to three available products, and a category with none
                    // gets no heading.
                    var inCat = products.Where(p => p.CategoryId == c.Id).Take(3).ToList();
                    if (inCat.Count == 0) continue;
                    _page.Children.Add(Text(c.Name, 14, FontWeights.SemiBold));
                    foreach (var p in inCat) _page.Children.Add(Line(p, 48));
                    // The count is checked after a section is added, so the page can overshoot.
                    // With a tagline, the top, tagline and hero make 3 children and each full
                    // section adds 4; after three sections there are 15, so a fourth is added (19)
                    // and the loop then stops.
                    if (_page.Children.Count > 16) break;
                }
                break;
        }
        // Only the product list is empty here; "quick" chips and the hero still show.
        if (products.Count == 0) _page.Children.Add(Text(Loc.T("common.empty"), 12, soft: true));
        var host = Text(s.Host, 11, soft: true);
        host.HorizontalAlignment = HorizontalAlignment.Center;
        _page.Children.Add(host);
    }

    FrameworkElement Hero(SitePreviewState s, double height)
    {
        // The grey, translucent background shows when there is no photo.
        var hero = new Grid { Height = height, CornerRadius = new CornerRadius(16), Background = new SolidColorBrush(Colors.Gray) { Opacity = 0.25 } };
        if (Picture(s.HeroUrl, height) is { } photo)
        {
            photo.Stretch = Stretch.UniformToFill;
            hero.Children.Add(photo);
        }
        // Added to the same grid cell after the photo, so the text draws over its lower edge.
        var text = new StackPanel { Spacing = 4, Padding = new Thickness(12), VerticalAlignment = VerticalAlignment.Bottom };
        if (s.HeroTitle != "") text.Children.Add(Text(s.HeroTitle, 17, FontWeights.Bold));
        if (s.HeroSubtitle != "") text.Children.Add(Text(s.HeroSubtitle, 12));
        if (s.Cta != "")
            text.Children.Add(new Border
            {
                Background = _accent, CornerRadius = new CornerRadius(12), Padding = new Thickness(12, 5, 12, 6),
                HorizontalAlignment = HorizontalAlignment.Left,
                Child = new TextBlock { Text = s.Cta, FontSize = 12, Foreground = new SolidColorBrush(Colors.White) },
            });
        hero.Children.Add(text);
        return hero;
    }

    FrameworkElement Line(Product p, double image)
    {
        var row = new Grid { ColumnSpacing = 10 };
        // The star column takes the name and price; the auto column fits the picture, whose width
        // is set equal to its height.
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var texts = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        texts.Children.Add(Text(Catalog.Local(p.Name, p.NameEn), 13, FontWeights.SemiBold));
        texts.Children.Add(Price(p));
        row.Children.Add(texts);
        if (Picture(p.Image, image) is { } pic)
        {
            pic.Width = image;
            Grid.SetColumn(pic, 1);
            row.Children.Add(pic);
        }
        return row;
    }

    FrameworkElement Tile(Product p)
    {
        var tile = new StackPanel { Width = 125, Spacing = 4 };
        if (Picture(p.Image, 90) is { } pic)
        {
            pic.Stretch = Stretch.UniformToFill;
            tile.Children.Add(new Border { CornerRadius = new CornerRadius(12), Child = pic });
        }
        tile.Children.Add(Text(Catalog.Local(p.Name, p.NameEn), 12, FontWeights.SemiBold));
        tile.Children.Add(Price(p));
        return tile;
    }

    TextBlock Price(Product p)
    {
        var t = Text(Fmt.Money(p.Price, true), 12);
        t.Foreground = _accent;
        return t;
    }

    /// <summary>
    /// Soft text is drawn at 65% opacity, and any text wraps to at most three lines.
    /// </summary>
    TextBlock Text(string text, double size, Windows.UI.Text.FontWeight? weight = null, bool soft = false) => new()
    {
        Text = text, FontSize = size, FontWeight = weight ?? FontWeights.Normal, Foreground = _ink,
        Opacity = soft ? 0.65 : 1, TextWrapping = TextWrapping.WrapWholeWords, MaxLines = 3,
    };

    /// <summary>The picture at a stored or local address, or null when there is none.</summary>
    static Image? Picture(string? url, double height)
    {
        var at = Catalog.LocalImage(url);
        // A missing or relative address gives null, and every caller then skips the picture.
        if (at is null || !Uri.TryCreate(at, UriKind.Absolute, out var uri)) return null;
        // The cast binds before the multiply, so a height of 90 decodes at 180 pixels and a
        // fractional height is truncated first.
        return new Image { Height = height, Source = new BitmapImage(uri) { DecodePixelHeight = (int)height * 2 } };
    }

    static SolidColorBrush Paint(string hex, Color fallback) => new(Hex(hex, fallback));

    /// <summary>A "#RRGGBB" colour, or the fallback when it does not parse.</summary>
    public static Color Hex(string hex, Color fallback)
    {
        // TrimStart strips every leading '#', and the length check rejects short forms like "#fff"
        // and eight-digit ones. For example, "#C81E3C" parses to 0xC81E3C, which shifts and
        // truncates to red 200, green 30 and blue 60.
        var h = hex.TrimStart('#');
        return h.Length == 6 && uint.TryParse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v)
            ? Color.FromArgb(255, (byte)(v >> 16), (byte)(v >> 8), (byte)v) : fallback;
    }
}
