namespace Sydavex.ViewModels;

/// <summary>One line of the checkout totals card.</summary>
public sealed class TotalRow
{
    /// <summary>
    /// Both values default to empty, so a row that was never set shows blank text instead of null.
    /// </summary>
    public string Label { get; init; } = "";
    public string Value { get; init; } = "";
}
