/*
 * User kinds as signed bytes, numbered contiguously from INTERNAL at 0 to SUPER at 6.
 */
namespace com.norlelix.api
{
    public enum UserType : sbyte
    {
        _INVALID = -1,
        INTERNAL = 0,
        REGULAR = 1,
        ADMIN = 2,
        MONITORED = 3,
        MODEL = 4,
        MARKET_MAKER = 5,
        SUPER = 6
    }
}
