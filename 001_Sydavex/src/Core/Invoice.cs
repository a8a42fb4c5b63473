using System.Globalization;
using System.Text.Json.Nodes;

namespace Sydavex.Core;

/// <summary>
/// The number a guest is given: the day's ticket number behind a letter for the channel that took
/// the order (P-007 at the till, K- kiosk, T- phone, W- online), so two channels never call the
/// same number.
/// </summary>
public static class Invoice
{
    /// <summary>Null while the order has no ticket number yet.</summary>
    public static string? Of(PosOrder o) => Of(o.Channel, o.TicketNo);

    public static string? Of(string? channel, int? ticket) =>
        ticket is > 0 ? Prefix(channel) + ticket.Value.ToString("000", CultureInfo.InvariantCulture) : null;

    /// <summary>
    /// A server order's heading: its invoice field, else the number from its channel and
    /// ticket_no, else its code.
    /// </summary>
    public static string Title(JsonObject o) =>
        J.S(o, "invoice") is { Length: > 0 } i ? i : Of(J.S(o, "channel"), J.IntOrNull(o, "ticket_no")) ?? J.S(o, "code");

    private static string Prefix(string? channel) => channel switch
    {
        "kiosk" => "K-",
        "phone" => "T-",
        "online" => "W-",
        _ => "P-",
    };
}
