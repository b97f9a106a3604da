/*
 * Checks the static helpers of Methods and MetricDouble and the Complex type directly, without a
 * window. The one exception is GetNumericValue's failure text, which is caught through
 * Gui.RunAnswering. The cases cover reading and writing values with one-letter metric suffixes,
 * tidying typed text, the four input checks, snapping to standard resistor, capacitor, R3 and C3
 * values, and complex arithmetic and angles.
 */
using System.Globalization;
using System.Threading;
using LoopFilterTool.Classes;
using Xunit;

namespace LoopFilterTool.Tests
{
    /// <summary>
    /// The number rules that every job rests on: parsing, formatting and tidying of values, the
    /// input checks, standard-value snapping and the complex arithmetic of the loop maths.
    /// </summary>
    public class NumberRulesTests
    {
        /// <summary>
        /// Compares by ratio within one part per million, so tiny and huge values get the same
        /// relative slack. The expected value must not be zero, which is why zero results use
        /// Assert.Equal.
        /// </summary>
        private static void Near(double expected, double actual)
        {
            Assert.InRange(actual / expected, 0.999999, 1.000001);
        }

        [Fact]
        public void GetNumericValue_ScalesByTheLastLetterAndKeepsItsCase()
        {
            // The suffix letter is case-sensitive: M is 1e6 and m is 1e-3, so 3M and 3m differ by
            // a factor of 1e9. Empty text gives -1, and MetricDouble returns 0 for an unknown
            // suffix.
            Near(4700, Methods.GetNumericValue("4.7k"));
            Near(1e-5, Methods.GetNumericValue("10u"));
            Near(3e6, Methods.GetNumericValue("3M"));
            Near(3e-3, Methods.GetNumericValue("3m"));
            Near(2e-15, Methods.GetNumericValue("2f"));
            Near(2.5, Methods.GetNumericValue("2.5"));
            Assert.Equal(-1, Methods.GetNumericValue(""));
            Near(4700, MetricDouble.GetNumericValue("4.7k"));
            Assert.Equal(0, MetricDouble.GetNumericValue("4.7x"));
        }

        [Fact]
        public void GetNumericValue_ReportsUnreadableTextAndGivesZero()
        {
            double value = 1;
            // The value starts at 1 so the 0 is seen to come from the call, and the one text
            // returned names the unreadable input.
            var messages = Gui.RunAnswering(() => value = Methods.GetNumericValue("4.7x"));
            Assert.Equal(0, value);
            Assert.Single(messages);
            Assert.Contains("GetNumericValue on converting 4.7x", messages[0]);
        }

        [Fact]
        public void GetNumericValue_ReadsThePointOnAMachineThatWritesAComma()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The de-DE culture writes a comma as the decimal separator, yet the point must still
            // be read as one. The finally restores the thread's culture so later tests on this
            // thread see it unchanged.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Near(4700, Methods.GetNumericValue("4.7k"));
                Near(0.25, Methods.GetNumericValue("0.25"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void GetStringValue_PicksAPrefixAndKeepsFourDecimals()
        {
            // Rounding is to four decimals, so 1.23456 gives 1.2346. At 999.5 the k prefix is
            // chosen, giving 0.9995k, and a sign carries through, as in -5m.
            Assert.Equal("4.7m", Methods.GetStringValue(0.0047));
            Assert.Equal("4.7k", Methods.GetStringValue(4700));
            Assert.Equal("2.5M", Methods.GetStringValue(2500000));
            Assert.Equal("-5m", Methods.GetStringValue(-0.005));
            Assert.Equal("0", Methods.GetStringValue(0));
            Assert.Equal("1.2346", Methods.GetStringValue(1.23456));
            Assert.Equal("0.9995k", Methods.GetStringValue(999.5));
            Assert.Equal("4.7m", MetricDouble.GetStringValue(0.0047));
            Assert.Equal("1k", MetricDouble.GetStringValue(1000));
        }

        [Fact]
        public void AdjustNumericFormat_TidiesZerosAndPointsAroundTheSuffix()
        {
            // Leading zeros go, a bare leading point gains a 0, and trailing zeros and a trailing
            // point are dropped, with the suffix kept after the tidied number: .50k gives 0.5k and
            // 007.500k gives 7.5k.
            Assert.Equal("0.5k", Methods.AdjustNumericFormat(".50k", false));
            Assert.Equal("7", Methods.AdjustNumericFormat("007", false));
            Assert.Equal("2.5", Methods.AdjustNumericFormat("2.500", false));
            Assert.Equal("3", Methods.AdjustNumericFormat("3.0", false));
            Assert.Equal("5", Methods.AdjustNumericFormat("5.", false));
            Assert.Equal("7.5k", MetricDouble.AdjustNumericFormat("007.500k", false));
        }

        [Fact]
        public void AdjustNumericFormat_GivesOneForEmptyOrZeroUnlessATolerance()
        {
            // With the second argument false, empty text, 0 and 0p all become 1. With it true, as
            // for a tolerance, 0 and negative values are kept.
            Assert.Equal("1", Methods.AdjustNumericFormat("", false));
            Assert.Equal("1", Methods.AdjustNumericFormat("0", false));
            Assert.Equal("1", Methods.AdjustNumericFormat("0p", false));
            Assert.Equal("0", Methods.AdjustNumericFormat("0", true));
            Assert.Equal("-5", Methods.AdjustNumericFormat("-5", true));
        }

        [Fact]
        public void CheckValues_AcceptOnlyTheirOwnForms()
        {
            // The unsigned integer check and the plain numeric check both pass empty text. The
            // signed check needs a digit and takes the sign only at the front. The numeric check
            // refuses a lone point, two points, a sign or exponent notation such as 1E-09.
            Assert.True(Methods.CheckNumericIntegerValue("12"));
            Assert.True(Methods.CheckNumericIntegerValue(""));
            Assert.False(Methods.CheckNumericIntegerValue("1.5"));
            Assert.False(Methods.CheckNumericIntegerValue("-1"));

            Assert.True(Methods.CheckSignedNumericIntegerValue("-5"));
            Assert.False(Methods.CheckSignedNumericIntegerValue("-"));
            Assert.False(Methods.CheckSignedNumericIntegerValue(""));
            Assert.False(Methods.CheckSignedNumericIntegerValue("5-"));

            Assert.True(Methods.CheckNumericValue("1.5"));
            Assert.True(Methods.CheckNumericValue(""));
            Assert.False(Methods.CheckNumericValue("1.2.3"));
            Assert.False(Methods.CheckNumericValue("."));
            Assert.False(Methods.CheckNumericValue("-5"));
            Assert.False(Methods.CheckNumericValue("1E-09"));

            // A prefixed value needs a number before one known suffix letter, so k alone, 4.7x and
            // 4.7kk are refused.
            Assert.True(Methods.CheckNumericPrefixValue("4.7k"));
            Assert.True(Methods.CheckNumericPrefixValue(".5k"));
            Assert.False(Methods.CheckNumericPrefixValue("k"));
            Assert.False(Methods.CheckNumericPrefixValue("4.7x"));
            Assert.False(Methods.CheckNumericPrefixValue("4.7kk"));
        }

        [Fact]
        public void StandardValues_SnapToTheNearestTableEntry()
        {
            // Results go to the nearest table entry, as 4720 goes to 4750 and 1080000 to 1100000.
            // Inputs past the asserted outer values come back as those values: 5e6 gives 2.2M for
            // a resistor, and 0.5p and 0.02 give 1p and 0.01 for a capacitor.
            Near(4750, Methods.adjustResistorToStandardValue(4720));
            Near(45.3, Methods.adjustResistorToStandardValue(45.5));
            Near(2000000, Methods.adjustResistorToStandardValue(1950000));
            Near(2200000, Methods.adjustResistorToStandardValue(5e6));
            Near(4.7e-9, Methods.adjustCapacitorToStandardValue(4.8e-9));
            Near(1e-12, Methods.adjustCapacitorToStandardValue(0.5e-12));
            Near(0.01, Methods.adjustCapacitorToStandardValue(0.02));
            Near(976, Methods.adjustResistorToStandardValue(995));
            Near(1100000, Methods.adjustResistorToStandardValue(1080000));
        }

        [Fact]
        public void PickClosest_ClampsToTheListAndTiesUp()
        {
            // Requests outside the list clamp to its ends. For R3, 9000 gives 4010 and 1 gives 10.
            // For C3, 1n gives 562.5p, the value the passive suggestion restores, and 1p gives
            // 35p.
            Assert.Equal(100, Methods.PickClosestR3Value(80));
            Assert.Equal(4010, Methods.PickClosestR3Value(9000));
            Assert.Equal(10, Methods.PickClosestR3Value(1));
            Near(177.5e-12, Methods.PickClosestC3Value(200e-12));
            Near(562.5e-12, Methods.PickClosestC3Value(1e-9));
            Near(35e-12, Methods.PickClosestC3Value(1e-12));
        }

        [Fact]
        public void Complex_ArithmeticFollowsTheTextbookRules()
        {
            // (1+2i)(3+4i) = 3 + 4i + 6i - 8 = -5 + 10i, and (1+2i)/(3+4i) = (1+2i)(3-4i)/25 = (11
            // + 2i)/25 = 0.44 + 0.08i. Mixed forms, with a double on either side, are checked too.
            Complex a = new Complex(1, 2);
            Complex b = new Complex(3, 4);
            Assert.True(a * b == new Complex(-5, 10));
            Complex quotient = a / b;
            Assert.Equal(0.44, quotient.real, 12);
            Assert.Equal(0.08, quotient.img, 12);
            Assert.True(a + b == new Complex(4, 6));
            Assert.True(b - a == new Complex(2, 2));
            Assert.True(2 + a == new Complex(3, 2));
            Assert.True(a * 2 == new Complex(2, 4));
            Assert.True(a != b);
            // |3+4i| = √(9 + 16) = 5, and the argument of 1+i is π/4.
            Assert.Equal(5, Complex.Abs(b));
            Assert.Equal(System.Math.PI / 4, Complex.Arg(new Complex(1, 1)), 12);
        }

        [Fact]
        public void AngleDegrees_GivesTheAngleInItsQuadrant()
        {
            // Angles run from 0 to 360 rather than -180 to 180, so 1-i gives 315 instead of -45
            // and -1-i gives 225. The zero vector gives 0.
            Assert.Equal(180, Complex.AngleDegrees(new Complex(-1, 0)));
            Assert.Equal(0, Complex.AngleDegrees(new Complex(0, 0)));
            Assert.Equal(315, Complex.AngleDegrees(new Complex(1, -1)), 9);
            Assert.Equal(135, Complex.AngleDegrees(new Complex(-1, 1)), 9);
            Assert.Equal(225, Complex.AngleDegrees(new Complex(-1, -1)), 9);
        }
    }
}
