namespace com.norlelix.api
{

	/// <summary>
	/// Utility Helpers.
	/// </summary>
	public class MFUtil
	{
		
		/// <summary>
		/// Return true if this is a pure level data type
		/// </summary>
		/// <param name="e"> MD Element to test </param>
		/// <returns> true if it is a pure level * </returns>
		public static bool isPure(MDElement e)
		{
			// Only LEVEL is pure.
			return e == MDElement.LEVEL;
		}
		/// <summary>
		/// Return true if the id is a structured type
		/// </summary>
		/// <param name="e"> element </param>
		/// <returns> true if is structured </returns>
		public static bool isStruct(MDElement e)
		{
			// Only these four elements count as structured; LEVEL, the trade elements and any
			// other value return false.
			return e == MDElement.AMOUNT_CONS || e == MDElement.SPREAD_CONS || e == MDElement.LOCAL_BEST || e == MDElement.EXCHANGE_BEST;
		}
		
		/// <summary>
		/// Return true if the id is a trade type
		/// </summary>
		/// <param name="e"> element </param>
		/// <returns> true if is trade </returns>
		public static bool isTrade(MDElement e)
		{
			// Both last-trade variants and WORST_TRADE count as trades, and no element here also
			// counts as structured.
			return e == MDElement.LAST_TRADE || e == MDElement.LAST_TRADE_NO_SIDE || e == MDElement.WORST_TRADE;
		}
		
		/// <summary>
		/// Return true if the application is a developer sandbox. NOT SUPPORTED
		/// </summary>
		public static bool isDeveloper()
		{
			return true;
		}
		
		/// <summary>
		/// Return the current time.
		/// </summary>
		public static long now()
		{
		    return HighResolutionDateTime.UtcNow;
		}
	}
}
