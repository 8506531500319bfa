/*
 * Update kinds NEW, CHANGE and DELETE are sbyte zero to two; _INVALID is -1.
 */
namespace com.norlelix.api {
    public enum MDUpdateAction : sbyte {
        NEW = 0,                      
        CHANGE = 1,                      
        DELETE = 2,                      
        _INVALID = -1,
    }
}
