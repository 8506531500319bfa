/*
 * Tests pin how MFFloat and MFDecimal parse, print, round and compare, and the JSON text
 * OrderParametersBuilder produces. MFFloat is fixed point with nine fractional digits: toLong
 * yields the value times 10^9, and printing always shows nine decimals. MFDecimal prints minimal
 * digits and refuses comparison or arithmetic on its NA, NMA and NDA values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using com.norlelix.api;
using Xunit;

namespace NorleLix.Tests {
    public class ValueTypeTests {
        private static MFFloat f(string s) => MFFloat.valueOf(s);
        private static MFDecimal d(string s) => new MFDecimal(s);

        [Fact]
        public void J18_value_types() {
            // Scaled by 10^9, e.g. 1.25 becomes 1250000000.
            Assert.Equal(new[] { 3000000000L, 1250000000L, -1250000000L, -500000000L, 123456789L },
                new[] { f("3").toLong(), f("1.25").toLong(), f("-1.25").toLong(), f("-0.5").toLong(), f("0.123456789").toLong() });
            Assert.Equal("-0.500000000 -12.000000001 NA NotSet", f("-0.5") + " " + f("-12.000000001") + " " + MFFloat.NA + " " + MFFloat.NULL);
            // valueOf rounds to the given places: 1.23456 at 2 gives 1.23, -1.26 at 1 gives -1.3,
            // and 1.5 at 0 gives 2.
            Assert.Equal("1.230000000 -1.300000000 2.000000000", MFFloat.valueOf(1.23456, 2) + " " + MFFloat.valueOf(-1.26, 1) + " " + MFFloat.valueOf(1.5, 0));
            Assert.Equal("4.000000000 -1.000000000", f("1.5").add(f("2.5")) + " " + f("1.5").sub(f("2.5")));

            // The trailing zero survives in "1.50", but "0.000" prints as 0.
            Assert.Equal("0.5 -0.25 0 1.50", d(".5") + " " + d("-.25") + " " + d("0.000") + " " + d("1.50"));
            // valueOf(double) hides binary noise: 0.1 + 0.2 prints 0.3, and its tiny residue
            // against 0.3 prints 0.
            Assert.Equal("-1.5 0.3 0 0 -7", MFDecimal.valueOf(-1.50m) + " " + MFDecimal.valueOf(0.1 + 0.2) + " " + MFDecimal.valueOf(0.1 + 0.2 - 0.3)
                + " " + MFDecimal.valueOf(0L) + " " + MFDecimal.valueOf(-7L));
            Assert.Equal("2.5 -2.5 2.5 2.5", d("-2.5").neg() + " " + d("2.5").neg() + " " + d("-2.5").abs() + " " + d("2.5").abs());
            Assert.Single(new HashSet<MFDecimal> { d("1.5"), d("1.5") });
            CultureInfo culture = CultureInfo.CurrentCulture;
            try {
                // German culture uses a comma as the decimal separator, yet output must still use
                // a dot.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal("1.5 -2.25 True", MFDecimal.valueOf(1.5) + " " + MFDecimal.valueOf(-2.25m) + " " + d("1.5").lt(d("2")));
            } finally {
                CultureInfo.CurrentCulture = culture;
            }

            // Keys keep insertion order, so zeta precedes alpha.
            var json = OrderParametersBuilder.Create().Add("zeta", "1").Add(new KeyValuePair<string, string>("alpha", "x y")).Build();
            Assert.Equal("{\"zeta\":\"1\",\"alpha\":\"x y\"}", json.JsonParameters);
            // An empty builder yields null JSON, not "{}".
            Assert.Null(OrderParametersBuilder.Create().Build().JsonParameters);
        }

        [Fact]
        public void MFFloat_compares_and_refuses_bad_input() {
            MFFloat one = f("1"), two = f("2");
            Assert.True(one.lt(two) && two.gt(one) && one.lte(f("1.0")) && one.gte(f("1.0")) && !two.lte(one) && !one.gte(two));
            Assert.Equal(new[] { -1, 0, 1 }, new[] { one.CompareTo(two), one.CompareTo(f("1.000")), f("-0.5").CompareTo(f("-1")) });
            // Ten fractional digits exceed the nine-digit scale and throw.
            Assert.Throws<FormatException>(() => f("1.1234567891"));
            Assert.Throws<FormatException>(() => MFFloat.valueOf(1.5, 10));
            // 10^10 is past MFFloat's integer range, with or without a fraction.
            Assert.Throws<OverflowException>(() => f("10000000000"));
            Assert.Throws<OverflowException>(() => f("10000000000.5"));
            Assert.Throws<InvalidOperationException>(() => one.add(MFFloat.NA));
        }

        [Fact]
        public void MFDecimal_compares_and_refuses_bad_input() {
            Assert.True(d("1.5").lt(d("2")) && d("2").gt(d("1.5")) && d("2").lte(d("2.0")) && d("2").gte(d("2.0")) && !d("2").lt(d("2.0")));
            Assert.Equal(new[] { -1, 0, 1 }, new[] { d("1").CompareTo(d("2")), d("2").CompareTo(d("2.00")), d("3").CompareTo(d("-3")) });
            Assert.Throws<NotSupportedException>(() => MFDecimal.NA.lt(MFDecimal.ZERO));
            Assert.Throws<NotSupportedException>(() => MFDecimal.ZERO.gte(MFDecimal.NMA));
            Assert.Throws<NotSupportedException>(() => MFDecimal.NDA.neg());
            Assert.Throws<NotSupportedException>(() => MFDecimal.NA.abs());
            Assert.Throws<NotSupportedException>(() => MFDecimal.NA.toDouble());
            // Exponent notation is refused.
            Assert.Throws<FormatException>(() => d("1e5"));
            // over 15 digits: only fractional digits are cut
            Assert.Equal("1.23456789012345 123456789012345 1234567890123456 12345678901234567",
                d("1.2345678901234567") + " " + d("123456789012345.6") + " " + d("1234567890123456.5") + " " + d("12345678901234567"));
        }
    }
}
