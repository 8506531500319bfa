/*
 * Outcomes of a risk check as signed bytes, with SUCCESS at 1 and each other named value above it
 * a distinct status code.
 */
namespace com.norlelix.api
{
    public enum RiskStatus : sbyte
    {
        _INVALID = -1, 
        SUCCESS = 1, 
        INVALID_PERMISSIONS = 2,
        INVALID_GROUP = 3, 
        INVALID_USER = 4, 
        INVALID_ADMIN = 5, 
        INVALID_FEED = 6, 
        INVALID_MARKET = 7, 
        INVALID_SETTLDATE = 8, 
        INVALID_AMOUNT = 9, 
        INVALID_DROPCOPY_SEQID = 10, 
        INVALID_DROPCOPY_FEED = 11, 
        /// <summary>
        /// MISSING_RISK_DATA jumps to 20, leaving 12 to 19 unnamed.
        /// </summary>
        MISSING_RISK_DATA = 20, 
   }
}
