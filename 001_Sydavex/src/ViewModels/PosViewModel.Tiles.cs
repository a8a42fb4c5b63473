using Sydavex.Core;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Sydavex.ViewModels;

public sealed class CategoryChip
{
    public int Id { get; init; }
    public string Name { get; init; } = "";
}

/// <summary>
/// One product card as the view shows it. Wraps a <see cref="Product"/> rather
/// than copying its fields.
/// </summary>
public sealed class ProductTile
{
    public required Product Product { get; init; }
    public bool? English { get; init; }

    public string Name => Catalog.Local(Product.Name, Product.NameEn, English);
    public string Price { get; init; } = "";
    public string Badge { get; init; } = "";

    public bool HasBadge => Badge != "";
    public bool IsOut { get; init; }
    public bool IsLow { get; init; }
    public string LowText { get; init; } = "";
    public string OutText => Loc.T("stock.out");
    public bool Available => Product.Available;

    /// <summary>
    /// Unavailable products are faded to 0.42 opacity.
    /// </summary>
    public double Dim => Product.Available ? 1.0 : 0.42;

    /// <summary>A card stays clickable when it can be charged even though stock says it is gone.</summary>
    public bool CanCharge { get; init; }
    /// <summary>
    /// &amp;&amp; binds before ||, so an unavailable card is clickable only when CanCharge is set
    /// and Stock reports the product out.
    /// </summary>
    public bool Clickable => Product.Available || CanCharge && Stock.IsOut(Product);

    public bool HasOptions => Product.Options.Count > 0;
    public string OptionsHint => Loc.T("pos.has_options");

    BitmapImage? _image;
    public BitmapImage? Image
    {
        get
        {
            // The bitmap is built on first read and only when Catalog returns an absolute address;
            // otherwise it stays null and is looked up again on the next read.
            if (_image == null && Catalog.LocalImage(Product.Image) is { } local
                && Uri.TryCreate(local, UriKind.Absolute, out var uri))
                _image = new BitmapImage
                {
                    DecodePixelWidth = 320,
                    UriSource = uri,
                };
            return _image;
        }
    }

    /// <summary>
    /// This checks the product's image reference, not whether a local file exists, so it can be
    /// true while Image returns null.
    /// </summary>
    public bool HasImage => Product.Image != null;
}
