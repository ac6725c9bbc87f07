using System;

namespace torrelio.Tools
{
    public static class CByteManipulation
    {
        #region Private-Function
        #endregion

        #region CTor/ObjCon
        #endregion

        #region Properties
        #endregion

        #region Public-Methodes/-Functions
        //set a part of an a byte to a specified value
        public static Byte SetBitVal(Byte byOldVal, Byte byVal, Byte byOfs, Byte bySize)
        {
            Byte byMask = (Byte)((1 << bySize) - 1);
            byOldVal &= (byte)(~(byMask << byOfs));
            byOldVal |= (Byte)((byVal & byMask) << byOfs);
            return byOldVal;
        }

        //get a part of a byte
        public static Byte GetBitVal(Byte byVal, Byte byOfs, Byte bySize)
        {
            Byte byMask = (Byte)((1 << bySize) - 1);
            byVal = (Byte)((byVal >> byOfs) & byMask);
            return byVal;
        }

        //set a part of an a UShort to a specified value
        public static UInt16 SetBitValW(UInt16 wOldVal, UInt16 wVal, Byte byOfs, Byte bySize)
        {
            UInt16 wMask = (UInt16)((1 << bySize) - 1);
            wOldVal &= (UInt16)(~(wMask << byOfs));
            wOldVal |= (UInt16)((wVal & wMask) << byOfs);
            return wOldVal;
        }

        //get a part of a UShort
        public static UInt16 GetBitValW(UInt16 wVal, Byte byOfs, Byte bySize)
        {
            UInt16 wMask = (UInt16)((1 << bySize) - 1);
            wVal = (UInt16)((wVal >> byOfs) & wMask);
            return wVal;
        }

        public static Byte IntToAsciiLo(Byte byData)
        {
            Byte byTmp;

            byTmp = (Byte)(byData & 0x0f);
            if ((byTmp >= 0) && (byTmp <= 9))
                return (Byte)(byTmp + (Byte)0x30);
            else if ((byTmp >= 10) && (byTmp <= 15))
                return (Byte)(byTmp - (Byte)10 + (Byte)'A');
            return (Byte)0x30;
        }

        public static Byte IntToAsciiHi(Byte byData)
        {
            Byte byTmp;

            byTmp = (Byte)(byData >> 4);
            if ((byTmp >= 0) && (byTmp <= 9))
                return (Byte)(byTmp + (Byte)0x30);
            else if ((byTmp >= 10) && (byTmp <= 15))
                return (Byte)(byTmp - (Byte)10 + (Byte)'A');
            return (Byte)0x30;
        }
        public static char IntToAsciiLoChar(Byte byData)
        {
            Byte byTmp;

            byTmp = (Byte)(byData & 0x0f);
            if ((byTmp >= 0) && (byTmp <= 9))
                return (char)(byTmp + (Byte)0x30);
            else if ((byTmp >= 10) && (byTmp <= 15))
                return (char)(byTmp - (Byte)10 + (Byte)'A');
            return (char)0x30;
        }

        public static char IntToAsciiHiChar(Byte byData)
        {
            Byte byTmp;

            byTmp = (Byte)(byData >> 4);
            if ((byTmp >= 0) && (byTmp <= 9))
                return (char)(byTmp + (Byte)0x30);
            else if ((byTmp >= 10) && (byTmp <= 15))
                return (char)(byTmp - (Byte)10 + (Byte)'A');
            return (char)0x30;
        }

        public static Byte HIBYTE(UInt16 wData) { return (Byte)(wData >> 8); }
        public static Byte LOBYTE(UInt16 wData) { return (Byte)(wData & 0xff); }

        public static Byte HIBYTE(int iData) { return (Byte)(iData >> 8); }
        public static Byte LOBYTE(int iData) { return (Byte)(iData & 0xff); }

        public static UInt32 AsciiToInt(Byte[] byBuf)
        {
            UInt32 iRet = 0, iTmp;
            int i;

            int iLen;

            iLen = byBuf.Length;
            for (i = 0; i < (iLen); i++)
            {
                iTmp = byBuf[i];
                if ((iTmp >= (UInt32)'0') && (iTmp <= (UInt32)'9'))
                    iTmp -= (UInt32)'0';
                else if ((iTmp >= (UInt32)'A') && (iTmp <= (UInt32)'F'))
                    iTmp = iTmp - (UInt32)'A' + 10;
                else if ((iTmp >= (UInt32)'a') && (iTmp <= (UInt32)'f'))
                    iTmp = iTmp - (UInt32)'a' + 10;
                else
                    return (UInt32)0;

                iRet <<= 4;
                iRet |= (UInt32)(iTmp & 0x0f);
            }
            return iRet;
        }
        #endregion

        #region Private-Methodes/-Functions
        #endregion

        #region CTor/ObjCon
        #endregion

        #region Public-Members
        #endregion

        #region Private-Members
        #endregion
    }

    public static class CTemperatureConversion
    {
        /// <summary>
        /// Converts a temperature in Fahrenheit to Celsius.
        /// The method does not check the lower boundary that the absolute zero is not undercut.
        /// </summary>
        /// <param name="fahrenheit">Temperarute in Fahrenheit</param>
        /// <returns>Celsius temperature</returns>
        public static int FahrenheitToCelsius(int fahrenheit)
        {
            return checked((fahrenheit - 32) * 5) / 9;
        }

        /// <summary>
        /// Converts a temperature in Celsius to Fahrenheit.
        /// The method does not check the lower boundary that the absolute zero is not undercut.
        /// </summary>
        /// <param name="celsius">Temperature in Celsius (can be a negative value)</param>
        /// <returns>Fahrenheit temperature</returns>
        public static int CelsiusToFarenheit(int celsius)
        {
            return checked((int)System.Math.Round(CelsiusToFarenheit((double)celsius)));
        }

        /// <summary>
        /// Converts a temperature in Celsius to Fahrenheit.
        /// </summary>
        /// <param name="celsius">Temperature in Celsius (can be a negative value)</param>
        /// <returns>Fahrenheit temperature</returns>
        public static double CelsiusToFarenheit(double celsius)
        {
            return celsius * 9.0 / 5.0 + 32;
        }
    }

    public static class CLengthConversion
    {
        public static double InchToCentimeter(double value)
        {
            return value * 2.54;
        }

        public static double CentimeterToInch(double value)
        {
            return value / 2.54;
        }

    }

    public static class CWeightConversion
    {
        //1lb = 0.4535924 kg
        public static double PoundToKilogram(double value)
        {
            return value * 0.4535924;
        }

        //1kg = 2.20462262185 lb
        public static double KilogramToPound(double value)
        {
            return value / 0.4535924;
        }

    }
}
