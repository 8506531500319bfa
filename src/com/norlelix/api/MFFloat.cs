namespace com.norlelix.api
{
	/// <summary>
	/// 
	/// API Constant for MFFloat.
	/// <para>
	/// Integer value is 0 - 18 digits.
	/// </para>
	/// </summary>
	public struct MFFloat : System.IComparable
	{
		
		/// <summary>
		/// default(MFFloat) equals NULL: hasValue is false and value is 0, because only the
		/// constructors set hasValue. It prints "NotSet" and is never valid.
		/// </summary>
		public static readonly MFFloat NULL;
		
		/// <summary>
		/// Sentinels are ordinary scaled longs. lt, gt and CompareTo order them as very large
		/// negative amounts.
		/// </summary>
		public static MFFloat NMA = new MFFloat(long.MinValue + 1);
		public static MFFloat NDA = new MFFloat(long.MinValue + 2);
		public static MFFloat NA = new MFFloat(long.MinValue + 3);
		
		public static MFFloat ZERO = new MFFloat(0);
		
		/// <summary>
		/// fPowersOf10[p] is 10^p and iPowersOf10[p] is 10^(9-p), so their product is always DIV.
		/// Valid indexes are 0 to 9.
		/// </summary>
		private static double[] fPowersOf10 = new double[]{1, 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000};
		private static long[] iPowersOf10 = new long[]{1000000000, 100000000, 10000000, 1000000, 100000, 10000, 1000, 100, 10, 1};
		
		/// <summary>
		/// Fixed point with 9 fraction digits: the amount times 10^9, so 1.5 is stored as
		/// 1500000000.
		/// </summary>
		private readonly long value;
        private readonly bool hasValue;
		
		/// <summary>
		/// Constructor for MFFloat
		/// There are several special values that may not be sensible targets of
		/// actual pricing and can be used to specify other NA conditions.
		///
		/// For example long price=long.MinValue + 3;  (NA)
		///
		/// You may define your own standard in your client code for an intuitive
		/// understanding of these extra values.
		/// </summary>
		public MFFloat(string svalue):this(longValueOf(svalue))
		{
		}
		
		/// <summary>
		/// Constructor for MFFloat
		/// There are several special values that may not be sensible targets of
		/// actual pricing and can be used to specify other NA conditions.
		///
		/// For example long price=long.MinValue + 3;  (NA)
		///
		/// You may define your own standard in your client code for an intuitive
		/// understanding of these extra values.
		/// </summary>
		public MFFloat(long value)
		{
			this.value = value;
            hasValue = true;
		}

        /// <summary>
        /// Gets a value indicating whether the MFFloat has one of valid 'equality' statuses.
        /// </summary>
        public bool HasValue { get { return hasValue; } }
        
        /// <summary>
		/// Returns a long representation of the provided string.
		/// </summary>
		public static long longValueOf(string s)
		{
			long bracket = DIV;
			
			int decimalPointIndex = s.IndexOf('.');
			if (decimalPointIndex < 0)
			{
			    // Integer parts beyond about 9.2 billion overflow the scaling and throw
			    // OverflowException.
			    return checked(System.Int64.Parse(s) * bracket);
			}
			// In "-0.5" the integer part parses as 0 and loses its sign, so the sign test below
			// reads the text instead. A lone "." parses an empty string and throws
			// FormatException.
			long ipart = (decimalPointIndex == 0 || s.StartsWith("-.")) && s.Length > decimalPointIndex + 1 ? 0 : System.Int64.Parse(s.Substring(0, decimalPointIndex));
			ipart = checked(ipart * bracket);
			string fpart = s.Substring(decimalPointIndex + 1);
			
			int fpartLength = fpart.Length;
			if (fpartLength > 9)
			{
			    // Extra fraction digits are rejected, not rounded.
			    throw new System.FormatException("Greater than max. The value of the precision could be 9 digits max.");
			}
			
			// bracket becomes 10^(9 - fraction length): "2.75" adds 75 × 10^7, giving 2750000000.
			int diff = 9 - fpartLength;
			
			bracket = 1;
			while (diff > 0)
			{
				diff -= 1;
				bracket *= 10;
			}
			
			if (!s.StartsWith("-"))
			{
				// The "0" prefix lets an empty fraction, as in "1.", parse to 0.
				ipart = checked(ipart + System.Int64.Parse("0" + fpart) * bracket);
			}
			else
			{
				// "-1.25" gives -1000000000 - 250000000 = -1250000000.
				ipart = checked(ipart - System.Int64.Parse("0" + fpart) * bracket);
			}
			
			return ipart;
		}
		
		/// <summary>
		/// Returns a new instance of MFFloat using the provided string.
		/// </summary>
		public static MFFloat valueOf(string s)
		{
			return new MFFloat(MFFloat.longValueOf(s));
		}
		
		/// <summary>
		/// Returns a new instance of MFFloat using the provided double and
		/// precision.
		/// </summary>
		public static MFFloat valueOf(double d, int precision)
		{
			// NaN and positive infinity fail this comparison and throw, as does a precision
			// outside 0 to 9.
			if (precision >= 0 && precision <= 9 && d <= double.MaxValue)
			{
				// Rounds half away from zero, then scales up. For 1.23456 at precision 2: 123.456
				// + 0.5 truncates to 123, and 123 × 10^7 = 1230000000.
				return new MFFloat((long)(d * MFFloat.getfPowersOf10(precision) + (d < 0 ? -.5 : .5)) * MFFloat.getiPowersOf10(precision));
			}
			throw new System.FormatException("The value of the precision could be  maximum 9.");
		}
		
		/// <summary>
		/// Returns the long representation.
		/// </summary>
		public long toLong()
		{
			return value;
		}
		
		/// <summary>
		/// Return the double representation. May loose precision depending on the
		/// actual value of the MFFloat.
		/// </summary>
		public double toDouble()
		{
			// There is no validity check: NotSet gives 0, and sentinels give large negative
			// numbers.
			return (double) value / DIV;
		}
		
		/// <summary>
		/// Static initializers run in textual order, so a field above this one that used DIV while
		/// initializing would see 0.
		/// </summary>
		private static long DIV = 1000000000L;
		
		/// <summary>
		/// Returns the integer part of the value.
		/// </summary>
		public long ipart()
		{
			// Truncates toward zero: -1.5 gives -1.
			return value / (DIV);
		}
		
		/// <summary>
		/// Returns the fractional part of the value.
		/// </summary>
		public int fpart()
		{
            // Always non-negative: -1500000000 minus -1000000000 leaves -500000000, returned as
            // 500000000. The remainder is below 10^9, so it fits in an int.
            return System.Math.Abs((int)(value - (value / (DIV)) * (DIV)));
		}
		
		/// <summary>
		/// Returns the string representation of this instance of MFFloat.
		/// </summary>
		public override string ToString()
		{
			if (hasValue == false)
            {
                return "NotSet";
            }

            if (value == MFFloat.NMA.toLong())
			{
				return "NMA";
			}
			
			if (value == MFFloat.NDA.toLong())
			{
				return "NDA";
			}
			
			if (value == MFFloat.NA.toLong())
			{
				return "NA";
			}
			
			// ipart() of -0.5 is 0 and prints no sign, so the minus is added here.
			string sign = (value < 0 && ipart() == 0) ? "-" : "";
			return sign + System.String.Format("{0:d}.{1:000000000}", ipart(), fpart());
		}

        /// <summary>
        /// Explicit 'Equals' for any MFFloat version.
        /// </summary>
        public bool equals(MFFloat o)
        {
            // hasValue takes part, so NULL and ZERO are not equal although both hold 0.
            return hasValue == o.hasValue && value == o.value;
        }

        public override bool Equals(object obj)
        {
            if (obj is MFFloat)
                return equals((MFFloat)obj);

            return false;
        }

        public static bool operator ==(MFFloat c1, MFFloat? c2)
        {
            // c2.HasValue is the Nullable flag, not MFFloat.HasValue. Comparing with null is true
            // only when the left side is NotSet.
            if (!c1.HasValue && !c2.HasValue)
                return true;
            if (c1.HasValue && !c2.HasValue)
                return false;
            return c1.equals(c2.Value);
        }

        public static bool operator !=(MFFloat c1, MFFloat? c2)
        {
            return !(c1 == c2);
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }
		
		/// <summary>
		/// Compares this MFFloat with the specified MFFloat.
		/// </summary>
		/// <returns> True if this one is less than, or equal, to the specified
		///         MFFloat. </returns>
		public bool lte(MFFloat o)
		{
			// Compares raw longs with no validity check, so NotSet compares as 0.
			return value <= o.value;
		}
		
		/// <summary>
		/// Compares this MFFloat with the specified MFFloat.
		/// </summary>
		/// <returns> True if this one is greater than, or equal, to the specified
		///         MFFloat. </returns>
		public bool gte(MFFloat o)
		{
			return value >= o.value;
		}
		
		/// <summary>
		/// Compares this MFFloat with the specified MFFloat.
		/// </summary>
		/// <returns> True if this one is strictly less than the specified
		///         MFFloat. </returns>
		public bool lt(MFFloat o)
		{
			return value < o.value;
		}
		
		/// <summary>
		/// Compares this MFFloat with the specified MFFloat.
		/// </summary>
		/// <returns> True if this one is strictly greater than the specified
		///         MFFloat. </returns>
		public bool gt(MFFloat o)
		{
			return value > o.value;
		}
		
		/// <summary>
		/// Add this MFFloat with the specified MFFloat.
		/// </summary>
		/// <exception cref=""> InvalidOperationException If either of the MFFloat is a NA </exception>
		/// <returns> Return the sum </returns>
		public MFFloat add(MFFloat o)
		{
			if (isValid(this) && isValid(o))
			{
				return new MFFloat(value + o.value);
			}
			else
			{
				throw new System.InvalidOperationException("Addition using invalid MFFloat.");
			}
		}
		
		
		/// <summary>
		/// Subtract this MFFloat from the specified MFFloat.
		/// </summary>
		/// <exception cref=""> InvalidOperationException If either of the MFFloat is a NA </exception>
		/// <returns> Return the difference </returns>
		public MFFloat sub(MFFloat o)
		{
			// Computes this minus o.
			if (isValid(this) && isValid(o))
			{
				return new MFFloat(value - o.value);
			}
			else
			{
				throw new System.InvalidOperationException("Substraction invalid MFFloat.");
			}
		}
		
		/// <summary>
		/// Compares this MFFloat to another object. The other object must be
		/// another MFFloat object.
		/// </summary>
		/// <exception cref=""> NullPointerException if the object o is null.
		/// </exception>
		/// <exception cref=""> InvalidCastException if the comparable exception if the
		///  object o is not of type MFFloat. </exception>
		public int CompareTo(object o)
		{
			// A null argument also fails this test. No validity check is made, so sentinels and
			// NotSet compare by their raw longs.
			if (!(o is MFFloat))
			{
			    throw new System.InvalidCastException("An MFFloat object expected.");
			}

            if (gt((MFFloat)o))
			{
				return 1;
			}

            if (lt((MFFloat)o))
			{
				return -1;
			}
			return 0;
		}
		
		/// <summary>
		/// Checks if the provided MFFloat is valid.
		/// </summary>
		public static bool isValid(MFFloat o)
		{
			// equals also checks hasValue, so a value constructed from long.MinValue + 3 counts as
			// NA.
			if (!o.hasValue || o.equals(MFFloat.NMA) || o.equals(MFFloat.NDA) || o.equals(MFFloat.NA))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Return the multiplying factor of the provided precision.
		/// </summary>
		private static double getfPowersOf10(int precision)
		{
			// Indexes outside 0 to 9 throw IndexOutOfRangeException. valueOf checks the range
			// first.
			return MFFloat.fPowersOf10[precision];
		}
		
		/// <summary>
		/// Return the multiplying factor of the provided precision.
		/// </summary>
		private static long getiPowersOf10(int precision)
		{
			return MFFloat.iPowersOf10[precision];
		}
	}
}
