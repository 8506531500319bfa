/*
 * Match states as signed bytes; values skip 1 and 2.
 */
namespace com.norlelix.api
{
    public enum MatchStatus :  sbyte
    {
        _INVALID = -1, 
        DONE = 0, 
        PENDING = 3, 
        ERROR = 4,
    }
}
