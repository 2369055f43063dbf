/*
 * WPF binding converter that widens Int32 to Int64 and narrows back; Convert.ToInt64 turns null
 * into 0, and ConvertBack throws OverflowException for values outside the Int32 range.
 */
using System;
using System.Windows.Data;

namespace BCF_Manager.Converter
{
  /// <summary>
  /// Conversion for Code Values
  /// </summary>
  [ValueConversion(typeof(Int32), typeof(Int64))]
  public class Int32ToInt64Converter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return System.Convert.ToInt64(value);
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return System.Convert.ToInt32(value);
    }
  }
}
