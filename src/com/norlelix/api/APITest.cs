/*
 * Selects a test action in one signed byte, with -1 as the invalid sentinel.
 */
namespace com.norlelix.api
{
    public enum APITest : sbyte
    {
        _INVALID = -1,
        NONE = 0,
        INVOKE_EVENT_REPORT = 1,
        FORCE_LOCAL_DISCONNECT = 2
    }
}
