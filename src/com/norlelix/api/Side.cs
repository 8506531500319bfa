/*
 * Sides as signed bytes; BOTH and MIDPOINT follow BID and OFR.
 */
namespace com.norlelix.api
{
    public enum Side : sbyte
    {
        _INVALID = -1, BID = 1, OFR = 2, BOTH = 3, MIDPOINT = 4
    }
}
