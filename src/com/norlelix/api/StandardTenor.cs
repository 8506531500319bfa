/*
 * Tenor codes as signed bytes, numbered contiguously from NA at 0 to Y2 at 25, so any value from 0
 * to 25 names a member.
 */
namespace com.norlelix.api
{
    public enum StandardTenor : sbyte
    {
        _INVALID = -1,
        NA = 0, TOD = 1, TOM = 2, ON = 3, TN = 4, SP = 5, SN = 6, W1 = 7, W2 = 8, W3 = 9, M1 = 10, M2 = 11, M3 = 12, M4 = 13, M5 = 14, M6 = 15, M7 = 16, M8 = 17, M9 = 18, M10 = 19, M11 = 20, Y1 = 21, M15 = 22, M18 = 23, M21 = 24, Y2 = 25
    }
}
