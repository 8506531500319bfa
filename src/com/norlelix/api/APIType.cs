/*
 * Enumerates API types in one signed byte, with -1 marking an invalid value.
 */
namespace com.norlelix.api
{
    public enum APIType : sbyte
    {
        _INVALID = -1,
        MARKETDATA = 0,
        TRADING = 1,
        MARKET_MAKER_PRICING = 2,
        MARKET_MAKER_TRADING = 3
    }
}
