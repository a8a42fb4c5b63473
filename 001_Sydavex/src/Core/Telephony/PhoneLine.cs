namespace Sydavex.Core.Telephony;

/// <summary>One phone line of the shop, with the call waiting on it if any.</summary>
public sealed class PhoneLine
{
    public int Number { get; init; }
    public string Name { get; init; } = "";

    /// <summary>The unanswered call on this line; PhoneLines clears it once answered or expired.</summary>
    public IncomingCall? Call { get; internal set; }

    public bool Ringing => Call != null;
}
