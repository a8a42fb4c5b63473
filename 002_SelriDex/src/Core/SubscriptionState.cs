/*
 * Lists five subscription states; None comes first, so it is the enum's default value.
 */
namespace SelriDex.Core;

public enum SubscriptionState
{
    None,
    Active,
    Ending,
    Grace,
    Expired
}
