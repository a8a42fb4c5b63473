/*
 * Positional record holding one event's time, table numbers, kind, from and to values, and seat
 * count.
 */
namespace SelriDex.Vision;

/// <summary>
/// Minutes is optional and stays null when omitted.
/// </summary>
public sealed record TableEvent(DateTime At, int[] Tables, string Kind, string From, string To, int Seats, double? Minutes = null);
