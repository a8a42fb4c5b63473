namespace Sydavex.Core.Payments;

/// <summary>A card machine the cashier can charge a sale on.</summary>
public interface ICardTerminal
{
    string Id { get; }
    string Name { get; }
    string Driver { get; }

    /// <summary>
    /// Implementations return failures as a TerminalResult with Ok false rather than throwing.
    /// </summary>
    Task<TerminalResult> Purchase(long amount, string orderRef, CancellationToken ct);
}
