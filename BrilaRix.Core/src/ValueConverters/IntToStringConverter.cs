/*
 * Binds an integer to text, treating zero and blank text as the same empty state in both
 * directions.
 */
using MvvmCross.Platform.Converters;
using System;
using System.Globalization;

namespace BrilaRix.Core.ValueConverters
{
    public class IntToStringConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            // Zero is shown as null, so the bound text is null rather than "0".
            if (value == 0)
            {
                return null;
            }
            return System.Convert.ToString(value);
        }

        protected override int ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0;
            }

            return System.Convert.ToInt32(value);
        }
    }
}
