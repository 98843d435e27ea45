// Stand-in for the portable MvvmCross value converters and their registry.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MvvmCross.Platform.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    /// <summary>Typed converter; values of the wrong type are passed on as the type's default.</summary>
    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        object IMvxValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value is TFrom v ? v : default(TFrom), targetType, parameter, culture);
        }

        object IMvxValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertBack(value is TTo v ? v : default(TTo), targetType, parameter, culture);
        }
    }

    public interface IMvxValueConverterRegistry
    {
        void AddOrOverwrite(string name, IMvxValueConverter c);
        IMvxValueConverter Find(string name);
    }

    public class MvxValueConverterRegistry : IMvxValueConverterRegistry
    {
        private readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public void AddOrOverwrite(string name, IMvxValueConverter c)
        {
            lock (_converters) _converters[name] = c;
        }

        /// <summary>The converter registered under the name, or null.</summary>
        public IMvxValueConverter Find(string name)
        {
            lock (_converters) return name != null && _converters.TryGetValue(name, out var c) ? c : null;
        }
    }
}
