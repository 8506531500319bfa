/*
 * Thirteen sbyte element kinds numbered one to thirteen, covering level, best, trade, quote and
 * order variants; _INVALID is -1.
 */
namespace com.norlelix.api {
    public enum MDElement : sbyte {
            LEVEL = 1,
            AMOUNT_CONS = 2,
            SPREAD_CONS = 3,
            LOCAL_BEST = 4,
            EXCHANGE_BEST = 5,
            LAST_TRADE = 6,
            LAST_TRADE_NO_SIDE = 7,
            WORST_TRADE = 8,
            LEVEL_QUOTE = 9,
            LEVEL_QUOTE_AMT_TIER = 10,
            QUOTE = 11,
            QUOTE_AMT_TIER = 12,
            ORDER = 13,
            _INVALID = -1
    }
}
