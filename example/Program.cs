/*
 * Main runs the toolkit once end to end: bit fields, unit conversions, a linear regression,
 * significant-digit rounding and a password encryption round trip, printing each result.
 */
using System;
using torrelio.Tools;
using torrelio.Tools.Cryptography;

namespace torrelio.Tools.Example
{
    class Program
    {
        static void Main()
        {
            // Puts 5 into the three bits from bit 4 of a zero byte, giving 0x50, which GetBitVal
            // reads back as 5.
            Byte byStatus = CByteManipulation.SetBitVal(0x00, 5, 4, 3);
            Console.WriteLine("bit field: 0x{0:X2}, bits 4..6 = {1}", byStatus, CByteManipulation.GetBitVal(byStatus, 4, 3));

            Console.WriteLine("25 C = {0} F, 10 in = {1} cm", CTemperatureConversion.CelsiusToFarenheit(25.0), CLengthConversion.InchToCentimeter(10));

            double[] x = { 1, 2, 3, 4 };
            double[] y = { 2.1, 3.9, 6.2, 7.8 };
            // Stop index 3 is inclusive, so all four points enter the fit.
            CMath.LinRegres(x, y, 0, 3, out double dInterCpt, out double dSlope, out double dCorrelation);
            Console.WriteLine("regression: y = {0:F3} * x + {1:F3}, correlation {2:F4}", dSlope, dInterCpt, dCorrelation);

            Console.WriteLine("0.004321 rounded up to 2 digits: {0}", CMath.RoundAbsUp(0.004321, 6, 2));

            string cipherText = CCipher.Encrypt("meet at noon", "my password");
            Console.WriteLine("encrypted: {0}", cipherText);
            Console.WriteLine("decrypted: {0}", CCipher.Decrypt(cipherText, "my password"));
        }
    }
}
