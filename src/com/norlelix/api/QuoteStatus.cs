/*
 * Quote states as signed bytes; NOT_APPLICABLE takes -2 and 0 is unused.
 */
namespace com.norlelix.api
{
    public enum QuoteStatus : sbyte
    {
        _INVALID = -1,
        EXPIRED = 1,
        REJECTED = 2,
        CANCELED = 3,
        NOT_APPLICABLE = -2
    }
}
