// Stands in for MvvmCross (MvvmCross.Platform.Converters). A small stand-in: a typed value
// converter that Xamarin.Forms bindings can use directly.
using System;
using System.Globalization;

namespace MvvmCross.Platform.Converters
{
    public abstract class MvxValueConverter<TFrom, TTo> : Xamarin.Forms.IValueConverter
    {
        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();

        /// <summary>A value that is not a <typeparamref name="TFrom"/> (e.g. null) converts as its default.</summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => Convert(value is TFrom from ? from : default(TFrom), targetType, parameter, culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => ConvertBack(value is TTo to ? to : default(TTo), targetType, parameter, culture);
    }
}
