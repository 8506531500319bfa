/*
 * Reason for a cancel in one signed byte; -1 marks an invalid value.
 */
namespace com.norlelix.api
{
    public enum CancelReason : sbyte
    {
        _INVALID = -1,
        CANCEL_REQUESTED = 0
    }
}
