/*
 * Reasons a quote request is refused, as signed bytes running contiguously from 1 to 8 after
 * _INVALID at -1; 0 names no member.
 */
namespace com.norlelix.api
{
    public enum QuoteRequestRejectReason : sbyte
    {
        _INVALID = -1,
        OTHER = 1,
        UNKNOWN_SYMBOL = 2,
        NOT_ALLOWED = 3,
        PASS = 4,
        EXCEEDS_LIMIT = 5,
        NOT_AVAILABLE = 6,
        INVALID_SETTLDATE = 7,
        INVALID_AMOUNT = 8
    }
}
