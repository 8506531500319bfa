/*
 * Currency type in one signed byte; MARKET is the only valid value, and -1 is invalid.
 */
namespace com.norlelix.api
{
    public enum CcyType : sbyte
    {
        _INVALID = -1,
        MARKET = 0
    }
}
