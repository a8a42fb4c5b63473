using Sydavex.Core;
using Sydavex.Views;
using Microsoft.UI.Xaml.Media;

namespace Sydavex.ViewModels;

/// <summary>One row of the live cart.</summary>
public sealed class CartLine
{
    public required OrderLineItem Item { get; init; }
    public int  Index { get; init; }

    /// <summary>Force the ticket's own language (so an English ticket shows English lines even if
    /// the app language has since changed); <c>null</c> = follow the current language.</summary>
    public bool? English { get; init; }
    public string Name    => Catalog.LineName(Item, English);
    public string Options => Catalog.LineOptions(Item, English);
    public bool   HasOptions => Item.Options.Count > 0;

    public bool IsSelected { get; init; }
    /// <summary>
    /// Unselected rows get a transparent brush rather than null, so the edge and background stay in
    /// the layout.
    /// </summary>
    public Brush Edge => IsSelected ? Res.Get("BrandBrush") : new SolidColorBrush(Microsoft.UI.Colors.Transparent);
    public Brush Back => IsSelected ? Res.Get("BrandSoftBrush") : new SolidColorBrush(Microsoft.UI.Colors.Transparent);

    /// <summary>
    /// Index is zero-based, so the first row shows number 1.
    /// </summary>
    public string Number => Fmt.Number(Index + 1);
    public string Note => Item.Note ?? "";
    public bool HasNote => !string.IsNullOrEmpty(Item.Note);
    /// <summary>
    /// Qty, Total and Unit pass through Num so an English ticket formats its digits in English.
    /// </summary>
    public string Qty => Num(() => Fmt.Number(Item.Qty));
    public string Total => Num(() => Fmt.Money(Item.LineTotal, false));
    /// <summary>
    /// The unit price includes the options price, so a 50 item with 10 of options shows 60.
    /// </summary>
    public string Unit => Num(() => Fmt.Money(Item.UnitPrice + Item.OptionsPrice, false));

    // An English ticket formats its numbers under the English language for the duration of the call.
    private string Num(Func<string> f)
    {
        using IDisposable? scope = English == true ? Loc.Use("en") : null;
        // The language scope is disposed only after the formatting call has returned.
        return f();
    }
}
