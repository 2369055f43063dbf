/*
 * Builds .NET composite and custom numeric format strings for a chosen number of decimal places,
 * and formats doubles with them using en-US rules, so the decimal separator is always a period
 * whatever the machine's culture is.
 */
using System.Globalization;

public class NumericalStringHelper
{
    public static string GetNumericalStringWithoutSeparators(double value, int numberDecimals)
    {
        // Passing false leaves out the thousands group. For example, 1234.5 with 2 decimals uses
        // "{0:###0.00}" and gives "1234.50".
        string decimalFormatterWithSeparators = GetDecimalFormatterWithSeparators(numberDecimals, false);
        CultureInfo cultureInfo = new CultureInfo("en-US");

        return string.Format(cultureInfo.NumberFormat, decimalFormatterWithSeparators, value);
    }

    public static string GetDecimalFormatterWithSeparators(int number, bool includeThousands)
    {
        // The result is a composite format item for string.Format, not a bare format. With
        // includeThousands and 2 decimals it becomes "{0:#,##0.00}", which turns 1234.5 into
        // "1,234.50".
        string text = "{0:#";

        if (includeThousands)
        {
            text += ",";
        }

        switch (number)
        {
            case 0:
                text += "##0}";
                break;
            case 1:
                text += "##0.0}";
                break;
            case 2:
                text += "##0.00}";
                break;
            case 3:
                text += "##0.000}";
                break;
            case 4:
                text += "##0.0000}";
                break;
            case 5:
                text += "##0.00000}";
                break;
            case 6:
                text += "##0.000000}";
                break;
            case 7:
                text += "##0.0000000}";
                break;
            case 8:
                text += "##0.00000000}";
                break;
            case 9:
                text += "##0.000000000}";
                break;
            // Counts outside 0 to 9, negative ones included, fall back to three decimals.
            default:
                text += "##0.000}";
                break;
        }

        return text;
    }

    /// <summary>
    /// Returns a bare custom format without braces, for use with ToString. It covers 0 to 6
    /// decimals, and any other count gives two decimals.
    /// </summary>
    public static string GetDecimalFormatter(int number)
    {
        switch (number)
        {
            case 0:
                return "0";
            case 1:
                return "0.0";
            case 2:
                return "0.00";
            case 3:
                return "0.000";
            case 4:
                return "0.0000";
            case 5:
                return "0.00000";
            case 6:
                return "0.000000";
            default:
                return "0.00";
        }
    }
}
