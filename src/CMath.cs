using System;
using System.Collections.Generic;

namespace torrelio.Tools
{
    public static class CMath
    {
        public static void LinRegres(IList<double> XData, IList<double> YData, int iStart, int iStop, out double dInterCpt, out double dSlope, out double dCorrelation)
        {
            dSlope = 0;
            dInterCpt = 0;
            dCorrelation = 0;

	        if (iStart >= iStop)
		        return;
	        if (iStart < 0 || iStop >= XData.Count)
		        return;

	        double Sxy=0;	        //Produktsumme X,Y
	        double sx=0, sy=0, mw=0;//Summe X, Summe Y, Mittelwert Y
	        int i;
	        double sm;
	        for (i = iStart; i <= iStop; i++)
	        {
		        Sxy = Sxy + XData[i] * YData[i];
		        sx  = sx  + XData[i];
		        sy  = sy  + YData[i];
	        }
	        mw = sy / (iStop - iStart + 1);
	        sm = sx / (iStop - iStart + 1);
	        double Sxx=0;
	        for (i = iStart; i <= iStop; i++)
	        {
		        Sxx = Sxx + XData[i] * XData[i];
	        }
	        //und damit ist die Steigung 'm' obiger Gleichung (y = m*x + b):
	        double t = Sxx - sm * sx;
	        if (t != 0.0)
	        {
		        dSlope = (Sxy - mw * sx) / t;
	        }
	        else
	        {
		        dSlope = 0;
	        }
	        //und der Schnittpunkt mit x = 0 :
	        dInterCpt = mw - dSlope * sm;

	        /*
	         * Korrelation: Wert zwischen -1 und +1. Ein Wert
	         * größer 0 bedeutet, dass die Punkte miteinander zusammenhängen.
	         * D.h. je größer die X-Werte desto größer die Y-Werte.
	         * Ein Wert kleiner 0 bedeutet, dass es einen entsprechenden
	         * Gegenzusammnenhang gibt.
	         * Je mehr die rechnerisch ermittelte Korrelation der 1 nähert
	         * desto linearer sind die Punkte angeordnet.
	         */
	        double x=0, c=0, p=0;
	        for (i = iStart; i <= iStop; i++)
	        {
		        x = x + (XData[i] - sm) * (YData[i] - mw);
		        c = c + (XData[i] - sm) * (XData[i] - sm);
		        p = p + (YData[i] - mw) * (YData[i] - mw);
	        }
	        if (c != 0 && p != 0)
	        {
		        dCorrelation = x / Math.Sqrt(c * p);
	        }
	        else
		        dCorrelation = 0;
        }

        /// <summary>
        /// Round value upward to a given number of decimal digit IN ABSOLUTE VALUES.
        /// For example:
        /// input value: 0.001234; NrOfSignificantDigits:3 => output value is 0.00124 not 0.001235)
        /// or (123400, 4) => 123400
        /// or (-123400, 3) => -124000
        /// or (232.001234, 3) => 233
        /// </summary>
        /// <param name="value">value which should be rounded up.</param>
        /// <param name="iFixedPoints">maximum number of fixed point number ( >=0)</param>
        /// <param name="iNrOfSignificantDigits">number of before the second comma (100000 has 6 significant points: 1,0,0,0,0,0) all digits are counted. not only after the comma
        /// (4 means 0.0001 is in the output)</param>
        /// <returns>result value</returns>
        public static double RoundAbsUp(double value, int iFixedPoints, int iNrOfSignificantDigits)
        {
            if (Double.IsNaN(value))
            {
                return value;
            }
            if (value == 0)
            {
                return value;
            }
            if (value < 0)
            {
                return -CMath.RoundAbsUp(-value, iFixedPoints, iNrOfSignificantDigits);
            }

            int iExponent = (int)Math.Floor(Math.Log10(value)) - iNrOfSignificantDigits + 1;

            //limit values
            if (iExponent < -iFixedPoints)
            {
                iExponent = -iFixedPoints;
            }

            if (iExponent < 0)
            {
                double factor = Math.Pow(10, -iExponent);
                double multiply = value * factor;
                Double fix = Math.Round(multiply);
                if (fix < multiply)
                {
                    fix += 1.0;
                }
                return fix / factor;
            }
            else
            {
                double factor = Math.Pow(10, iExponent);
                double divided = value / factor;
                Double devfix = Math.Round(divided);
                if (devfix < divided)
                {
                    devfix += 1.0;
                }
                return devfix * factor;
            }
        }

        /// <summary>
        /// Round value upward to a given increment steps IN ABSOLUTE VALUES.
        /// For example:
        /// 
        ///    RoundUpBorders: {1, 10, 50 100} 
        ///      value: 1 => 1
        ///      value: 2 => 10
        ///      value: 9.9 => 10
        ///      value: 10 => 10
        ///      value: 60 => 100
        ///      value: 101 => 500
        /// </summary>
        /// <param name="roundUpBorders">Borders to round up to</param>
        /// <param name="value">In comming value</param>
        /// <returns>The out going value</returns>
        public static double RoundAbsUp(double[] roundUpBorders, double value)
        {
            if (roundUpBorders == null || roundUpBorders.Length < 2)
            {
                return value;
            }
            if (Double.IsNaN(value))
            {
                return value;
            }
            if (value == 0)
            {
                return value;
            }
            if (value < 0)
            {
                double posValue = Math.Abs(value);
                posValue = CMath.RoundAbsUp(roundUpBorders, posValue);
                return -posValue; // negative
            }
            if (value < roundUpBorders[0])
            {
                double smallPosValue = value * 10;
                smallPosValue = CMath.RoundAbsUp(roundUpBorders, smallPosValue);
                return smallPosValue / 10;
            }
            if (value >= roundUpBorders[roundUpBorders.Length - 1])
            {
                double bigPosValue = value / 10;
                bigPosValue = CMath.RoundAbsUp(roundUpBorders, bigPosValue);
                return bigPosValue * 10;
            }
            for (int i = 1; i < roundUpBorders.Length; i++)
            {
                if (value == roundUpBorders[i - 1])
                {
                    return value;
                }
                else if (value > roundUpBorders[i - 1] && value <= roundUpBorders[i])
                {
                    return roundUpBorders[i];
                }
            }
            return value;
        }


        /// <summary>
        /// Works more effective if arr has odd number of elements.
        /// </summary>
        public static int FindMax(int[] arr)
        {
            int len = arr.Length;
            int lenMinOne = len - 1;
            int retMax = arr[0];
            for (int i = 1; i <= len / 2; i++)
            {
                if (arr[i] > arr[lenMinOne] && arr[i] > retMax)
                {
                    retMax = arr[i];
                }
                else
                {
                    if (arr[lenMinOne] > retMax)
                    {
                        retMax = arr[lenMinOne];
                    }
                }
                lenMinOne--;
            }
            return retMax;
        }


        /// <summary>
        /// Works more effective if arr has odd number of elements.
        /// </summary>
        public static double FindMax(double[] arr)
        {
            int len = arr.Length;
            int lenMinOne = len - 1;
            double retMax = arr[0];
            for (int i = 1; i <= len / 2; i++)
            {
                if (arr[i] > arr[lenMinOne] && arr[i] > retMax)
                {
                    retMax = arr[i];
                }
                else
                {
                    if (arr[lenMinOne] > retMax)
                    {
                        retMax = arr[lenMinOne];
                    }
                }
                lenMinOne--;
            }
            return retMax;
        }

        public static DateTime Max(params DateTime[] dateTimes)
        {
            int len = dateTimes.Length;
            int lenMinOne = len - 1;
            DateTime retMax = dateTimes[0];
            for (int i = 1; i <= len / 2; i++)
            {
                if (dateTimes[i] > dateTimes[lenMinOne] && dateTimes[i] > retMax)
                {
                    retMax = dateTimes[i];
                }
                else
                {
                    if (dateTimes[lenMinOne] > retMax)
                    {
                        retMax = dateTimes[lenMinOne];
                    }
                }
                lenMinOne--;
            }
            return retMax;
        }

        /// <summary>
        /// Exmaple:
        ///     byte b = CMath.Max(1, 2, 200, 10);  // b is 200
        ///     CmbFiber fmax = CMath.Max(CmbFiber.ErrorFiber, CmbFiber.Compartment);   // fmax is Compartment
        /// For two values using Math.Max is the better alternative.
        /// </summary>
        public static T Max<T>(params T[] values) where T : IComparable<T>
        {
            T maxValue = values[0];
            for (int i = 1; i < values.Length; i++)
            {
                if (values[i].CompareTo(maxValue) > 0)
                {
                    maxValue = values[i];
                }
            }
            return maxValue;
        }
    }
}
