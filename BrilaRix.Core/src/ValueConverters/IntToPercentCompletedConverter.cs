/*
 * Binds an integer to text such as "40% completed" and back.
 */
using MvvmCross.Platform.Converters;
using System;
using System.Globalization;

namespace BrilaRix.Core.ValueConverters
{
    public class IntToPercentCompletedConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return value + "% completed";
        }

        protected override int ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // The suffix is removed before Int32.Parse, so "40% completed" gives 40; any other
            // text around the number throws.
            value = value.Replace("% completed", string.Empty);
            return Int32.Parse(value);
        }
    }
}
