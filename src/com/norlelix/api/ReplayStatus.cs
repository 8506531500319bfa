/*
 * Replay outcomes as signed bytes; 0 names no member.
 */
namespace com.norlelix.api
{
    public enum ReplayStatus : sbyte
    {
        _INVALID = -1,
        DONE = 1,
        REJECTED = 2
    }
}
