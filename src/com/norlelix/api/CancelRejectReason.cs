/*
 * Why a cancel was rejected, in one signed byte; -1 marks an invalid value.
 */
namespace com.norlelix.api
{
    public enum CancelRejectReason : sbyte
    {
        _INVALID = -1,
        TOO_LATE_TO_CANCEL = 0,
        UNKNOWN_ORDER = 1
    }
}
