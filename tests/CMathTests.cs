/*
 * Checks CMath's range-limited linear regression, away-from-zero rounding to significant digits or
 * to a border table, and its maximum helpers.
 */
using System;
using Xunit;

namespace torrelio.Tools.Tests
{
    public class CMathTests
    {
        [Fact]
        public void LinRegresFitsTheRangeOnly()
        {
            double[] x = { 0, 1, 2, 3, 4 };
            double[] y = { 100, 3, 5, 7, -50 };
            // Inclusive indices 1..3 select (1,3), (2,5) and (3,7), the exact line y = 2x + 1, so
            // the outliers at 0 and 4 must be ignored.
            CMath.LinRegres(x, y, 1, 3, out double dInterCpt, out double dSlope, out double dCorrelation);
            Assert.Equal(1, dInterCpt, 10);
            Assert.Equal(2, dSlope, 10);
            Assert.Equal(1, dCorrelation, 10);
        }

        [Theory]
        [InlineData(2, 2)]
        [InlineData(0, 5)]
        public void LinRegresGivesZerosForBadRange(int iStart, int iStop)
        {
            double[] x = { 0, 1, 2, 3, 4 };
            double[] y = { 1, 3, 5, 7, 9 };
            // An empty range (start equal to stop) and a stop past the last index 4 both yield
            // three zeros instead of throwing.
            CMath.LinRegres(x, y, iStart, iStop, out double dInterCpt, out double dSlope, out double dCorrelation);
            Assert.Equal(new[] { 0.0, 0.0, 0.0 }, new[] { dInterCpt, dSlope, dCorrelation });
        }

        [Fact]
        public void RoundAbsUpToSignificantDigits()
        {
            // Rounds the magnitude up at the third significant digit: 0.001234 becomes 0.00124,
            // and 123456 becomes 124000.
            Assert.Equal(0.00124, CMath.RoundAbsUp(0.001234, 10, 3));
            Assert.Equal(124000, CMath.RoundAbsUp(123456, 0, 3));
        }

        /// <summary>
        /// Negative values round away from zero, and the decimals limit wins: with two decimals,
        /// 0.00124 can only go up to 0.01.
        /// </summary>
        [Theory]
        [InlineData(-123400, 10, 3, -124000)]
        [InlineData(0.001234, 2, 3, 0.01)]
        public void RoundAbsUpNegativeValueAndFixedPointsLimit(double value, int iFixedPoints, int iNrOfSignificantDigits, double expected)
        {
            Assert.Equal(expected, CMath.RoundAbsUp(value, iFixedPoints, iNrOfSignificantDigits));
        }

        [Fact]
        public void RoundAbsUpToNextBorder()
        {
            double[] borders = { 1, 10, 50, 100 };
            // A value maps to the smallest border at or above it.
            Assert.Equal(10, CMath.RoundAbsUp(borders, 2));
            Assert.Equal(100, CMath.RoundAbsUp(borders, 60));
        }

        [Theory]
        [InlineData(0.5, 1)]
        [InlineData(101, 500)]
        public void RoundAbsUpBelowFirstAndFromLastBorder(double value, double expected)
        {
            // A value below the first border gives that border; 101, past the last border 100,
            // gives 500.
            Assert.Equal(expected, CMath.RoundAbsUp(new double[] { 1, 10, 50, 100 }, value), 10);
        }

        [Fact]
        public void RoundAbsUpWithoutBordersKeepsValue()
        {
            // Null borders return the value unchanged.
            Assert.Equal(7.3, CMath.RoundAbsUp(null, 7.3));
        }

        [Fact]
        public void MaximumOfASet()
        {
            Assert.Equal(9, CMath.FindMax(new[] { 3, 1, 9, 4, 2 }));
            Assert.Equal(2.5, CMath.FindMax(new[] { 1.5, 2.5, -1, 0.5 }));
            DateTime d = new DateTime(2026, 1, 1);
            Assert.Equal(d.AddDays(2), CMath.Max(d, d.AddDays(2), d.AddDays(1)));
            Assert.Equal(200, CMath.Max(1, 2, 200, 10));
        }
    }
}
