/*
 * Maps a boolean to one of two fixed colours, the first for false and the second for true; binding
 * back throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class BoolValueToEnableColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws on ToString, and text that is not a boolean throws
            // FormatException from bool.Parse.
            if (!bool.Parse(value.ToString()))
            {
                return Color.FromHex("#00FFFFFF");
            }
            return Color.FromHex("#70FFFFFF");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
