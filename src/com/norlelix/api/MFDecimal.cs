using System.Globalization;
using System.Text.RegularExpressions;

namespace com.norlelix.api
{
	/// <summary>
	/// 
	/// API Constant for Decimal.
	/// <para>
	/// This class is used for representing any floating point valus such as 
	/// prices.
	/// </para>
	/// </summary>
	public class MFDecimal : System.IComparable
	{
		/// <summary>
		/// Holds either one of the sentinel texts "NMA", "NDA" or "NA", or a plain decimal string
		/// with no exponent. Any zero is stored as "0", and a bare point gets a leading "0".
		/// </summary>
		private readonly string _value;
		
		private static readonly int MAX_DIGITS = 15;
		
		public static MFDecimal NMA = new MFDecimal("NMA");
		public static MFDecimal NDA = new MFDecimal("NDA");
		public static MFDecimal NA = new MFDecimal("NA");
		public static MFDecimal ZERO = new MFDecimal("0");
		
		/// <summary>
		/// Creates an MFDecimal from the provided string.
		/// </summary>
		/// <param name="s"> the number represented as a string </param>
		/// <exception cref=""> NumberFormatException when s is not a number </exception>
		/// <exception cref=""> NullPointerException when s is null </exception>
		public MFDecimal(string s)
		{
			// The sentinel texts skip all parsing and are stored as given. A null s throws
			// NullReferenceException here.
			if (!s.Equals("NMA") && !s.Equals("NDA") && !s.Equals("NA"))
			{
				// This parses the untruncated input and throws FormatException for non-numbers. d
				// drives the zero test below.
				double d = System.Double.Parse(s, CultureInfo.InvariantCulture);
						
				// Counts digits only, ignoring sign and point. Above 15, trailing fraction digits
				// are cut off, not rounded.
				if (Regex.Replace(s, "[^0-9]", "").Length>MAX_DIGITS)
				{
					Logger.getLogger("com.norlelix.api").warning("Exceeds max allowed digits: " + s);
					int foundDigits = Regex.Replace(s,"[^0-9]", "").Length;
					int point = s.IndexOf('.');
					// Example: "1.2345678901234567" has 17 digits, so 2 are cut, giving
					// "1.23456789012345". The cut never goes left of the point, so integer digits
					// are kept even past 15. A point left at the end is trimmed.
					s = s.Substring(0, point < 0 ? s.Length : System.Math.Max(point, s.Length - (foundDigits-MAX_DIGITS))).TrimEnd('.');
				}
						
				// Double.Parse accepts "1e5", "+1", " 1" and "1.", but this pattern rejects them.
				// Only an optional minus, digits, and an optional point followed by at least one
				// digit pass.
				if (Regex.IsMatch(s,"^((-{0,1}[0-9]+)|(-{0,1}[0-9]*\\.[0-9]+))$")==false)
				{
				    throw new System.FormatException("Parse error (exponential notation?): " + s);
				}
						
				// "-0", "0.000" and "-.0" all become "0", so they are Equal to ZERO.
				if (d == 0.0)
				{
					_value = "0";
					return;
				}
						
				// ".5" becomes "0.5".
				if (s.StartsWith("."))
				{
					_value = "0" + s;
					return;
				}
						
				// "-.5" becomes "-0.5".
				if (s.StartsWith("-."))
				{
					_value = "-0." + s.Substring(2);
					return;
				}
			}
			
			_value = s;
		}
		
		/// <summary>
		/// Creates an MFDecimal from the provided string.
		/// </summary>
		/// <param name="s"> the number represented as a string </param>
		/// <returns> A new MFDecimal </returns>
		/// <exception cref=""> NumberFormatException when s is not a number </exception>
		/// <exception cref=""> NullPointerException when s is null </exception>
		public static MFDecimal valueOf(string s)
		{
			return new MFDecimal(s);
		}
		
		/// <summary>
		/// Converts the given decimal number to an MFDecimal.
		/// </summary>
		public static MFDecimal valueOf(decimal num)
		{
			// The "#" pattern formats zero as an empty string, which the constructor would reject.
			if (num == decimal.Zero)
			{
				return ZERO;
			}
			
			// Gives up to 20 fraction digits with no leading zero: 0.5m gives ".5", which the
			// constructor turns into "0.5".
			string format = "#.####################";
			
			return new MFDecimal(num.ToString(format, CultureInfo.InvariantCulture));
		}
		
		/// <summary>
		/// Converts the given double number to an MFDecimal.
		/// </summary>
		public static MFDecimal valueOf(double num)
		{
			if (num == 0)
			{
				return ZERO;
			}
			
            string format = "#." + (new string('\0', MAX_DIGITS)).Replace("\0", "#");
			string s = num.ToString(format, CultureInfo.InvariantCulture);
            // A value that rounds to nothing at 15 places, such as 1e-20, formats as an empty
            // string and becomes ZERO.
            return s.Length == 0 ? ZERO : new MFDecimal(s);
		}
		
		/// <summary>
		/// Converts the given long number to an MFDecimal.
		/// </summary>
		public static MFDecimal valueOf(long num)
		{
			// Plain digits with no grouping. A 19-digit long only logs a warning, since there is
			// no point to cut at.
			return new MFDecimal(num.ToString("0", CultureInfo.InvariantCulture));
		}
		
		/// <summary>
		/// Returns the long value represented by this decimal.
		/// </summary>
		/// <exception cref=""> NotSupportedException if the MFDecimal is invalid </exception>
		public long toLong()
		{
			if (!isValid(this))
			{
			    throw new System.NotSupportedException("Conversion using invalid MFDecimal.");
			}
			
			// The cast truncates toward zero: "2.9" gives 2 and "-2.9" gives -2. Values outside
			// the long range throw OverflowException.
			return (long) System.Decimal.Parse(_value, CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Returns the double value represented by this decimal.
		/// </summary>
		/// <exception cref=""> NotSupportedException if the MFDecimal is invalid </exception>
		public double toDouble()
		{
			if (!isValid(this))
			{
			    throw new System.NotSupportedException("Conversion using invalid MFDecimal.");
			}
			
			return double.Parse(_value, CultureInfo.InvariantCulture);
		}

        public override string ToString()
        {
            return _value;
        }

        public int hashCode()
        {
            return _value.GetHashCode();
        }

        /// <summary>
        /// Equality is textual: "7" and "7.0" are not Equal, although CompareTo returns 0 for them.
        /// </summary>
        public bool Equals(MFDecimal o)
        {
            return o != null && _value.Equals(o._value);
        }

        public override int GetHashCode()
        {
            return hashCode();
        }

        public override bool Equals(object o)
        {
            return o is MFDecimal && Equals((MFDecimal) o);
        }

		/// <summary>
		/// Compares this MFDecimal with the specified MFDecimal
		/// </summary>
		/// <returns> True if this one is less than, or equal, to the specified
		///         MFDecimal. </returns>
		/// <exception cref=""> NotSupportedException if one of the comparables is invalid
		///  </exception>
		public bool lte(MFDecimal o)
		{
			if (!isValid(this) || !isValid(o))
			{
			    throw new System.NotSupportedException("Comparison using invalid MFDecimal.");
			}
			
			// Ordering goes through double, so values that differ only beyond double precision
			// compare as equal.
			return toDouble() <= o.toDouble();
		}
		
		/// <summary>
		/// Compares this MFDecimal with the specified MFDecimal
		/// </summary>
		/// <returns> True if this one is greater than, or equal, to the specified
		///         MFDecimal. </returns>
		/// <exception cref=""> NotSupportedException if one of the comparables is invalid
		///  </exception>
		public bool gte(MFDecimal o)
		{
			if (!isValid(this) || !isValid(o))
			{
			    throw new System.NotSupportedException("Comparison using invalid MFDecimal.");
			}
			
			return toDouble() >= o.toDouble();
		}
		
		/// <summary>
		/// Compares this MFDecimal with the specified MFDecimal
		/// </summary>
		/// <returns> True if this one is strictly less than the specified
		///         MFDecimal. </returns>
		/// <exception cref=""> NotSupportedException if one of the comparables is invalid
		///  </exception>
		public bool lt(MFDecimal o)
		{
			if (!isValid(this) || !isValid(o))
			{
			    throw new System.NotSupportedException("Comparison using invalid MFDecimal.");
			}
			
			return toDouble() < o.toDouble();
		}
		
		/// <summary>
		/// Compares this MFDecimal with the specified MFDecimal
		/// </summary>
		/// <returns> True if this one is strictly greater than the specified
		///         MFDecimal. </returns>
		/// <exception cref=""> NotSupportedException if one of the comparables is invalid
		///  </exception>
		public bool gt(MFDecimal o)
		{
			if (!isValid(this) || !isValid(o))
			{
			    throw new System.NotSupportedException("Comparison using invalid MFDecimal.");
			}
			
			return toDouble() > o.toDouble();
		}
		
		/// <summary>
		/// Returns the negation of current MFDecimal.
		/// </summary>	
		
		public MFDecimal neg()
		{
			if (!isValid(this))
			{
				throw new System.NotSupportedException("Comparison using invalid MFDecimal.");
			}
			
			// Negating "0" gives "-0", which the constructor turns back into "0".
			return new MFDecimal(_value.StartsWith("-")?_value.Substring(1):"-" + _value);
		}
		
		/// <summary>
		/// Returns absolute value of current MFDecimal.
		/// </summary>	
		
		public MFDecimal abs()
		{
			if (!isValid(this))
			{
				throw new System.NotSupportedException("Comparison using invalid MFDecimal.");
			}
			
			// A non-negative value returns this same instance.
			return _value.StartsWith("-")?new MFDecimal(_value.Substring(1)):this;
		}
		
		/// <summary>
		/// Compares this MFDecimal to another object. The other object must be
		/// another MFDecimal object.
		/// </summary>
		/// <exception cref=""> NullPointerException if the object o is null. </exception>
		/// <exception cref=""> InvalidCastException if the comparable exception if the
		///  object o is not of type MFDecimal. </exception>
		
		public int CompareTo(object o)
		{
			// A null argument also fails this test. Sentinels throw NotSupportedException from gt.
			if (!(o is MFDecimal))
			{
			    throw new System.InvalidCastException("An MFDecimal object expected.");
			}
			
			if (gt((MFDecimal) o))
			{
				return 1;
			}
			
			
			if (lt((MFDecimal) o))
			{
				return -1;
			}
			
			return 0;
		}
		
		/// <summary>
		/// Checks if the provided MFDecimal is valid.
		/// </summary>
		public static bool isValid(MFDecimal o)
		{
			// Sentinels are recognized by text, so any instance built from "NMA", "NDA" or "NA" is
			// invalid. A null argument throws NullReferenceException.
			if (o.Equals(NMA) || o.Equals(NDA) || o.Equals(NA))
			{
				return false;
			}
			return true;
		}
	}
}
