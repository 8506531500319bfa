/*
 * Subscription states as signed bytes; INVALID at 0 differs from _INVALID at -1.
 */
namespace com.norlelix.api
{
    public enum SubscriptionStatus : sbyte
    {
        _INVALID = -1,
        INVALID = 0,
        ENABLED = 1,
        DISABLED = 2,
        ERROR = 3
    }
}
