/*
 * Formats doubles as text with a fixed number of decimals and turns such text back into a double.
 * GetDecimalFormatterWithSeparators builds a composite format string. The formatting methods pass
 * it to string.Format with either en-US or the current thread culture, with or without digit
 * grouping. UnformatStringWithSeparators reverses the grouped current-culture form by rewriting it
 * into en-US notation before parsing.
 */
using System;
using System.Threading;
using System.Globalization;

namespace AlleTro
{
    internal class NumericalStringHelper
    {
        public static string GetDecimalFormatterWithSeparators(int number, bool includeThousands)
        {
            // Example: number 2 with includeThousands gives "{0:#,##0.00}", which formats 1234.5
            // as 1,234.50 in en-US. Without grouping it gives "{0:###0.00}", which formats it as
            // 1234.50. The comma only marks grouping; the actual separator comes from the
            // provider.
            string formatter = "{0:#";
            if (includeThousands)
            {
                formatter += ",";
            }
            switch (number)
            {
                case 0:
                    formatter += "##0}";
                    break;
                case 1:
                    formatter += "##0.0}";
                    break;
                case 2:
                    formatter += "##0.00}";
                    break;
                case 3:
                    formatter += "##0.000}";
                    break;
                case 4:
                    formatter += "##0.0000}";
                    break;
                case 5:
                    formatter += "##0.00000}";
                    break;
                case 6:
                    formatter += "##0.000000}";
                    break;
                case 7:
                    formatter += "##0.0000000}";
                    break;
                case 8:
                    formatter += "##0.00000000}";
                    break;
                case 9:
                    formatter += "##0.000000000}";
                    break;
                // Negative counts and counts above 9 fall back to three decimals.
                default:
                    formatter += "##0.000}";
                    break;
            }

            return formatter;
        }

        public static string GetUserDecimalSeparator()
        {
            return Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }

        public static string GetUserThousandsSeparator()
        {
            return Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
        }

        public static int[] GetUserThousandsGroupSizes()
        {
            return Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSizes;
        }

        public static string GetNumericalStringWithoutSeparators(double value, int numberDecimals)
        {
            var fmt1 = GetDecimalFormatterWithSeparators(numberDecimals, false);
            // en-US always yields "." as the decimal point, and since the pattern has no comma
            // there is no grouping, whatever the user's culture.
            return string.Format(new CultureInfo("en-US").NumberFormat, fmt1, value);
        }

        public static string GetNumericalStringWithoutTSeparators(double value, int numberDecimals)
        {
            var fmt1 = GetDecimalFormatterWithSeparators(numberDecimals, false);
            return string.Format(Thread.CurrentThread.CurrentCulture.NumberFormat, fmt1, value);
        }

        public static string GetNumericalStringWithSeparators(double value, int numberDecimals)
        {
            var fmt1 = GetDecimalFormatterWithSeparators(numberDecimals, true);
            return string.Format(Thread.CurrentThread.CurrentCulture.NumberFormat, fmt1, value);
        }

        public static double UnformatStringWithSeparators(string formattedString)
        {
            var culture = Thread.CurrentThread.CurrentCulture;

            // When both separators are the same, groups and decimals cannot be told apart, so 0 is
            // returned without parsing.
            if(culture.NumberFormat.NumberDecimalSeparator == culture.NumberFormat.NumberGroupSeparator)
            {
                return 0;
            }

            if (culture.NumberFormat.NumberGroupSeparator != "")
            {
                // Group separators are removed before the decimal separator is rewritten. In
                // de-DE, "1.234,5" becomes "1234,5" and then "1234.5"; the reverse order would
                // give "1.234.5" and then 12345.
                formattedString = formattedString.Replace(GetUserThousandsSeparator(), "");
            }
            if (culture.NumberFormat.NumberDecimalSeparator != ".")
            {
                formattedString = formattedString.Replace(GetUserDecimalSeparator(), ".");
            }
            return Convert.ToDouble(formattedString, new CultureInfo("en-US"));
        }
    }
}
