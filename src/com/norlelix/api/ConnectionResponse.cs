/*
 * Outcome of a connection attempt in one signed byte: zero for success, 1 to 7 for failure causes,
 * -1 invalid.
 */
namespace com.norlelix.api
{
    public enum ConnectionResponse : sbyte
    {
        _INVALID = -1,
        SUCCESS = 0,
        FAILED_INVALID_USER = 1,
        FAILED_INVALID_PASSWORD = 2,
        FAILED_USER_ALREADY_CONNECTED = 3,
        FAILED_OTHER = 4,
        FAILED_INCOMPATIBLE_PROTOCOL = 5,
        FAILED_USER_LOCKED = 6,
        FAILED_SYSTEM_LOCKED = 7
    }
}
