/*
 * Order states as signed bytes; no member is 0, so default(OrderStatus) names nothing.
 */
namespace com.norlelix.api
{
    public enum OrderStatus : sbyte
    {
        _INVALID = -1, PARTIALLY_FILLED = 1, FILLED = 2, ACCEPTED = 3
    }
}
