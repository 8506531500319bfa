/*
 * Log levels as sbyte codes from LOGMESSAGE at zero to LOGDEBUG at six; _INVALID is -1.
 */
namespace com.norlelix.api {
    public enum LogLevel : sbyte {
            LOGMESSAGE = 0,
            LOGCRITICAL = 1,
            LOGERROR = 2,
            LOGWARN = 3,
            LOGINFO = 4,
            LOGTRACE = 5,
            LOGDEBUG = 6,
            _INVALID = -1
    }
}
