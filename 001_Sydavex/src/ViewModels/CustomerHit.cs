/*
 * Holds one customer suggestion as set-once values and derives display text from them, with
 * fallbacks for an unnamed customer and a new-customer badge when no orders exist.
 */
using Sydavex.Core;

namespace Sydavex.ViewModels;

/// <summary>One autocomplete suggestion in the customer dialog.</summary>
public sealed class CustomerHit
{
    public string Phone { get; init; } = "";
    public string Name  { get; init; } = "";
    public string Address { get; init; } = "";
    public int OrdersCount { get; init; }
    public bool HasAddress => Address != "";

    /// <summary>The invoice in progress, 0 when none.</summary>
    public int Active { get; init; }
    public bool HasActive => Active > 0;

    public string Title => Name != "" ? Name : Loc.T("sub.no_name");
    /// <summary>
    /// Takes the first character of the name, or "#" when the name is empty.
    /// </summary>
    public string Initial => Name != "" ? Name.Substring(0, 1) : "#";
    public string Orders => OrdersCount > 0 ? Loc.T("sub.orders", OrdersCount) : Loc.T("sub.new_badge");
}
