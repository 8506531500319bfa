/*
 * Exchange event type in one signed byte; CREDITAVAILABLE is the only valid value.
 */
namespace com.norlelix.api
{
    public enum ExchEventType : sbyte
    {
        _INVALID = -1,
        CREDITAVAILABLE = 0
    }
}
