/*
 * Rounds an amount to the given number of decimal places, pushing values whose next digit is
 * exactly 5 away from zero. Math.Round on its own can land below a positive amount at such a
 * midpoint, so the method detects that and nudges the amount before rounding again.
 */
using System;
using System.Globalization;

namespace RalroVolementary
{
    public sealed class modMobileFinRound
    {
        public static double FinRound(double Amnt, int Dig)
        {
            int i;


            // Entry n is one unit in decimal place n + 1, so Dig values 0 through 5 are handled; a
            // larger Dig goes out of range and the catch falls back to plain Math.Round.
            double[] DigitValues = new double[6];

            try
            {
                DigitValues[0] = 0.1;
                DigitValues[1] = 0.01;
                DigitValues[2] = 0.001;
                DigitValues[3] = 0.0001;
                DigitValues[4] = 0.00001;
                DigitValues[5] = 0.000001;

                // The special path runs only when rounding moved the value toward zero, meaning a
                // positive amount came out lower or a negative amount came out higher.
                if ((Amnt > (float)(0) & Math.Round(Amnt, Dig) < Amnt) || (Amnt < (float)(0) & Math.Round(Amnt, Dig) > Amnt))
                {
                    // get the decimal point
                    i = Amnt.ToString(CultureInfo.InvariantCulture).IndexOf(".") + 1;

                    // check for 5 to last digit in rounding
                    if (Amnt.ToString(CultureInfo.InvariantCulture).Substring(i + Dig + 1 - 1, 1) == "5")
                    {
                        // add a digit routine :
                        if (Amnt > (float)(0))
                        {
                            // Example: 2.345 with Dig 2 gives "2.345", the decimal point is found
                            // at index 1, and the character at index 4 is "5"; if Math.Round gave
                            // 2.34, adding 0.001 makes 2.346, which rounds to 2.35.
                            Amnt += DigitValues[Dig];
                        }
                        else
                        {
                            Amnt -= DigitValues[Dig];
                        }
                        Amnt = Math.Round(Amnt, Dig);
                    }
                    else
                    {
                        Amnt = Math.Round(Amnt, Dig);
                    }
                }
                else
                {
                    Amnt = Math.Round(Amnt, Dig);
                }

                return Amnt;
            }
            catch (Exception)
            {
                // Covers any failure in the string inspection, such as a digit position past the
                // end of the text, by returning the plain Math.Round result.
                return Math.Round(Amnt, Dig);
            }
        }
    }
}
