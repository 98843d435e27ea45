/*
 * Binds a number to a short dollar label such as $1.5k by delegating to the facade; only the
 * forward direction is overridden, so there is no conversion back from text.
 */
using MvvmCross.Platform.Converters;
using BrilaRix.Core.ValueConverters.Facade;
using System;
using System.Globalization;

namespace BrilaRix.Core.ValueConverters
{
    public class DoubleThousandToStringAbbreviationConverter : MvxValueConverter<double, string>
    {
        private DoubleThousandToStringFacade _facade;

        public DoubleThousandToStringAbbreviationConverter()
            : base()
        {
            _facade = new DoubleThousandToStringFacade();
        }

        protected override string Convert(double value, Type targetType, object parameter, CultureInfo culture)
        {
            return _facade.Converte(value);
        }
    }
}
