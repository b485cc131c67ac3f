/*
 * Negates a boolean in both directions, so a round trip gives back the original value: true
 * becomes false, then true again.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    /// <summary>
    /// Derives from the MvvmCross typed converter and also lists the Xamarin.Forms interface.
    /// </summary>
    public class InverseBooleanValueConverter : MvxValueConverter<bool, bool>, IValueConverter
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }

        protected override bool ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}
