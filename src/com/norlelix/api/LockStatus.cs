/*
 * Two sbyte outcome codes, SUCCESS and ERROR; _INVALID is -1.
 */
namespace com.norlelix.api {
    public enum LockStatus : sbyte {
            SUCCESS = 1,
            ERROR = 2,
            _INVALID = -1
    }
}
