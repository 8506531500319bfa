/*
 * Source codes are distinct powers of two, one to eight; _INVALID is -1.
 */
namespace com.norlelix.api {
    public enum MDSource : sbyte {
        MARKET_DATA = 1,                      
        OBSCURE = 2,                      
        ENHANCEMENT = 4,                      
        MF_BOOK = 8,                      
        _INVALID = -1,
    }
}
