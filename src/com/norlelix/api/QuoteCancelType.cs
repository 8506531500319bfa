/*
 * Quote cancel scopes as signed bytes; 2 and 3 are unused.
 */
namespace com.norlelix.api
{
    public enum QuoteCancelType : sbyte
    {
        _INVALID = -1, CANCEL_FOR_SYMBOL = 1, CANCEL_ALL_QUOTES = 4, CANCEL_QUOTE_SPECIFIED_IN_QUOTE_ID = 5
    }
}
