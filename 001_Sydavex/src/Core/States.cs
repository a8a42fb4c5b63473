/*
 * Connection and licence states; an unset value of either enum is its zero member.
 */
namespace Sydavex.Core;

public enum ConnState
{
    Unknown = 0,
    Online = 1,
    Offline = 2,
}

public enum LicenseState
{
    Missing = 0,
    Valid = 1,
    Expired = 2,
    Invalid = 3,
}
