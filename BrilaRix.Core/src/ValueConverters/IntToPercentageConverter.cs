/*
 * Binds an integer to a percentage label such as "75%" and back.
 */
using MvvmCross.Platform.Converters;
using System;
using System.Globalization;

namespace BrilaRix.Core.ValueConverters
{
    public class IntToPercentageConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return value + "%";
        }

        protected override int ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // Removing every % sign before Int32.Parse turns "75%" into 75; any other non-digit
            // text makes Parse throw.
            value = value.Replace("%", string.Empty);
            return Int32.Parse(value);
        }
    }
}
