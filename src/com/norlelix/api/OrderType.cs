/*
 * Order types as signed bytes running 1 to 8 after _INVALID; 0 names no member.
 */
namespace com.norlelix.api
{
    public enum OrderType : sbyte
    {
        _INVALID = -1, MARKET = 1, LIMIT = 2, STOP = 3, STOPLIMIT = 4, MARKETLIMIT = 5, PREVIOUSLY_QUOTED = 6, VWAP_SWEEP = 7, PREVIOUSLY_QUOTED_AMT_TIER = 8
    }
}
