/*
 * Picks one of two fixed colours from a boolean, the first for false and the second for true;
 * binding back throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class BoolValueToLabelEnableColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws on ToString, and non-boolean text throws FormatException from
            // bool.Parse.
            if (!bool.Parse(value.ToString()))
            {
                return Color.FromHex("#FFFFFFFF");
            }
            return Color.FromHex("#70FFFFFF");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
