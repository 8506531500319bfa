/*
 * Reasons a quote or order is rejected, stored as signed bytes. The numbering is sparse: 4-5,
 * 7-12, 14-16, 19, 26, 37-39 and 41-44 have no member, so casting an arbitrary byte in range can
 * produce an unnamed value.
 */
namespace com.norlelix.api
{
    /**
     * quote and order
     */
    public enum RejectReason : sbyte
    {
        _INVALID = -1,
        /// <summary>
        /// NOT_SUBSCRIBED takes 0, so a zeroed RejectReason reads as a real reason rather than as
        /// _INVALID.
        /// </summary>
        NOT_SUBSCRIBED = 0, UNKNOWN_SYMBOL = 1, EXCHANGE_NOT_AVAILABLE = 2, CREDIT_LOW = 3, DUPLICATE_ORDER = 6,
        INCORRECT_QUANTITY = 13,
        INCORRECT_PRICE = 17,
        INVALID_ORDER = 18,
        INVALID_FEED = 20,
        INVALID_MARKET = 21, FEED_DOWN = 22, INVALID_ORDER_TYPE = 23,
        INVALID_TIME_IN_FORCE = 24,
        INVALID_CLORDID = 25,
        UNKNOWN_ORDER = 27,
        TOO_MANY_ORDER_SUBMITS = 28,
        RESEND_REQUESTED = 29,
        MARKET_NOT_ACTIVE = 30,
        LOCKED_USER = 31,
        EXCEEDS_NOP_LIMIT = 32,
        EXCEEDS_DSL_LIMIT = 33,
        EXCEEDS_POSITION_LIMIT = 34,
        EXCEEDS_PENDING_LIMIT = 35,
        EXCEEDS_SINGLE_LIMIT = 36,

        TRADE_LIMIT_RESTRICTION = 40,
        INVALID_MODEL = 45,
        INVALID_MIN_AMOUNT = 46,
        /// <summary>
        /// NOT_APPLICABLE sits at -2, below _INVALID, matching QuoteStatus and TradeStatus.
        /// </summary>
        NOT_APPLICABLE = -2
    }
}
