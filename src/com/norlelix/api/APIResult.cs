/*
 * Maps each client call outcome to an int: zero for success, negative values for errors, grouped
 * in bands by cause. Request and order errors start at -1, run-state errors at -20, login errors
 * at -30, and socket and protocol errors at -40.
 */
namespace com.norlelix.api
{
    /**
     * Result of a client call: OK (the same as SUCCESS), or a negative error state.
     */
    public enum APIResult
    {
        OK = 0,
        /// <summary>
        /// An alias with the same value as OK, so comparing a result against either name gives the
        /// same answer.
        /// </summary>
        SUCCESS = OK,
        NOT_IMPLEMENTED = -1,
        INVALID_PARAMETER = -2,
        INVALID_CLIENT_ORDERID = -3,
        DUPLICATE_CLIENT_ORDERID = -4,
        INVALID_ORDERID = -5,
        INVALID_FEED = -6,
        INVALID_MARKET = -7,
        INVALID_MARKETDATA_FEED = -8,
        INVALID_TRADING_FEED = -9,
        BATCH_UNAVAILABLE = -10,
        CANCEL_ALL_INCOMPLETE = -11,
        NOT_CONNECTED = -20,
        IS_CONNECTED = -21,
        NOT_RUNNING = -22,
        IS_RUNNING = -23,
        IS_STOPPING = -24,
        ADMIN_HANDLER_FAULT = -25,
        INVALID_USER = -30,
        INVALID_PASSWORD = -31,
        USER_ALREADY_CONNECTED = -32,
        USER_LOCKED = -33,
        SYSTEM_LOCKED = -34,
        INCOMPATIBLE_PROTOCOL = -35,
        COULD_NOT_LOGIN = -36,
        SOCKERR_CONNECT = -40,
        SOCKERR_CLOSED = -41,
        SOCKERR_READING = -42,
        SOCKERR_WRITING = -43,
        BUFFER_FULL = -44,
        PROTOCOL_ERROR = -45,
        TIMEOUT = -46,
        EXCEPTION_THROWN = -47
    }
}
