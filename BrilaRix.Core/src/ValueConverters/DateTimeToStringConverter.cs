/*
 * Binds DateTime values to text by passing both directions to a facade, so conversions follow its
 * day/month/year format and its N/A marker for the minimum date.
 */
using MvvmCross.Platform.Converters;
using BrilaRix.Core.ValueConverters.Facade;
using System;
using System.Globalization;

namespace BrilaRix.Core.ValueConverters
{
    public class DateTimeToStringConverter : MvxValueConverter<DateTime, string>
    {
        /// <summary>
        /// Created once per converter instance and reused for every binding call.
        /// </summary>
        private DateTimeToStringFacade _facade;

        public DateTimeToStringConverter()
            : base()
        {
            _facade = new DateTimeToStringFacade();
        }

        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return _facade.Converte(value);
        }

        protected override DateTime ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return _facade.ConverteVolta(value);
        }
    }
}
