/*
 * Trade states as signed bytes; NOT_APPLICABLE takes -2 beside _INVALID.
 */
namespace com.norlelix.api
{
    public enum TradeStatus : sbyte
    {
        _INVALID = -1, REJECTED = 1, CANCEL_REQUESTED = 2, NOT_APPLICABLE = -2
    }
}
