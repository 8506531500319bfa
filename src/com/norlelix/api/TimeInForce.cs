/*
 * Time-in-force codes as signed bytes; DAY is 0 and 2 is unused.
 */
namespace com.norlelix.api
{
    public enum TimeInForce : sbyte
    {
        _INVALID = -1,
        DAY = 0, GTC = 1, IOC = 3, FOK = 4
    }
}
