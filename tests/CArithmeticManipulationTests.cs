/*
 * Pins concrete input/output pairs for CByteManipulation's bit-field, nibble, byte-split and
 * hex-parse helpers and for the temperature, length and weight converters.
 */
using System;
using System.Text;
using Xunit;

namespace torrelio.Tools.Tests
{
    public class CArithmeticManipulationTests
    {
        [Fact]
        public void BitFieldOfByteIsSetAndRead()
        {
            // 0x0B is cut to the three-bit width, leaving 3; clearing bits 2..4 of 0xA5 gives
            // 0xA1, and ORing in 3<<2 = 0x0C gives 0xAD.
            Byte byVal = CByteManipulation.SetBitVal(0xA5, 0x0B, 2, 3);
            Assert.Equal(0xAD, byVal);
            Assert.Equal(3, CByteManipulation.GetBitVal(byVal, 2, 3));
        }

        [Fact]
        public void BitFieldOfWordIsSetAndRead()
        {
            // Likewise 0x15 cut to four bits is 5; clearing bits 8..11 gives 0xF0FF, and adding
            // 0x500 gives 0xF5FF.
            UInt16 wVal = CByteManipulation.SetBitValW(0xFFFF, 0x15, 8, 4);
            Assert.Equal(0xF5FF, wVal);
            Assert.Equal(5, CByteManipulation.GetBitValW(wVal, 8, 4));
        }

        [Fact]
        public void NibblesGiveHexDigits()
        {
            Assert.Equal((Byte)'C', CByteManipulation.IntToAsciiLo(0x3C));
            Assert.Equal((Byte)'3', CByteManipulation.IntToAsciiHi(0x3C));
            Assert.Equal('9', CByteManipulation.IntToAsciiLoChar(0xA9));
            Assert.Equal('A', CByteManipulation.IntToAsciiHiChar(0xA9));
        }

        [Fact]
        public void HighAndLowByteOfWord()
        {
            Assert.Equal(0x12, CByteManipulation.HIBYTE((UInt16)0x1234));
            Assert.Equal(0x34, CByteManipulation.LOBYTE((UInt16)0x1234));
            // With or without the UInt16 cast, the results are bits 8..15 and bits 0..7.
            Assert.Equal(0x34, CByteManipulation.HIBYTE(0x3456));
            Assert.Equal(0x56, CByteManipulation.LOBYTE(0x3456));
        }

        /// <summary>
        /// Either letter case parses, and one invalid digit turns the whole result into 0, not a
        /// partial value.
        /// </summary>
        [Theory]
        [InlineData("1aF", 0x1AFu)]
        [InlineData("1G", 0u)]
        public void AsciiToIntReadsHexAndGivesZeroForBadDigit(string text, UInt32 expected)
        {
            Assert.Equal(expected, CByteManipulation.AsciiToInt(Encoding.ASCII.GetBytes(text)));
        }

        [Fact]
        public void TemperatureConversions()
        {
            Assert.Equal(100, CTemperatureConversion.FahrenheitToCelsius(212));
            Assert.Equal(-40, CTemperatureConversion.CelsiusToFarenheit(-40));
            Assert.Equal(98.6, CTemperatureConversion.CelsiusToFarenheit(37.0), 10);
        }

        [Fact]
        public void LengthConversions()
        {
            Assert.Equal(5.08, CLengthConversion.InchToCentimeter(2), 10);
            Assert.Equal(2, CLengthConversion.CentimeterToInch(5.08), 10);
        }

        [Fact]
        public void WeightConversions()
        {
            // Both directions agree to ten decimals only with a factor of 0.4535924 kg per pound.
            Assert.Equal(0.9071848, CWeightConversion.PoundToKilogram(2), 10);
            Assert.Equal(2, CWeightConversion.KilogramToPound(0.9071848), 10);
        }
    }
}
