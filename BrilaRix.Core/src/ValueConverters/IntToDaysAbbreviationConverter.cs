using MvvmCross.Platform.Converters;
using BrilaRix.Core.ValueConverters.Facade;
using System;
using System.Globalization;

namespace BrilaRix.Core.ValueConverters
{
    /// <summary>
    /// Converte etre o valor de entrada e o valor de saída para String: "#d". Usado para dias de trabalhos.
    /// </summary>
    /// <exemple> (IntToDaysAbbreviationConverter) 5 == "5d"</exemple>
    public class IntToDaysAbbreviationConverter : MvxValueConverter<int, string>
    {
        private IntToDaysAbbreviationFacade _facade;
        public IntToDaysAbbreviationConverter()
            : base()
        {
            _facade = new IntToDaysAbbreviationFacade();
        }
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return _facade.Converte(value);
        }
        /// <summary>
        /// Strips every "d" from the text and parses the rest. Text that is not a plain number then
        /// throws.
        /// </summary>
        protected override int ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return _facade.ConverteVolta(value);
        }
    }
}
