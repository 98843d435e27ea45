/*
 * Binds a day count to text such as "5 days" and back, handing both directions to a facade created
 * with the converter.
 */
using MvvmCross.Platform.Converters;
using BrilaRix.Core.ValueConverters.Facade;
using System;
using System.Globalization;

namespace BrilaRix.Core.ValueConverters
{
    /// <summary>
    /// Converte entre "y" e "y days".
    /// </summary>
    /// <exemple> (Converte) 5 == "5 days"</exemple>
    /// <exemple> (ConverteVolta) "5 days" == 5</exemple>
    public class IntToDaysConverter : MvxValueConverter<int, string>
    {
        private IntToDaysFacade _facade;
        public IntToDaysConverter()
            : base()
        {
            _facade = new IntToDaysFacade();
        }
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return _facade.Converte(value);
        }
        protected override int ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing strips the " days" suffix and reads the rest as an integer, so text in any
            // other form, such as "5d", makes the conversion throw.
            return _facade.ConverteVolta(value);
        }
    }
}
