namespace Sydavex.Core.Telephony;

/// <summary>
/// One call as the caller-ID unit reported it: the line it rang on (1 = the first), the caller's
/// number in its dialable form, and when it arrived (AppClock time, which also identifies the call).
/// </summary>
public sealed record IncomingCall(int Line, string Phone, DateTime At);
