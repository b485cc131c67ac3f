/*
 * Picks one of two fixed colours from a boolean, the first for false and the second for true;
 * binding back throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class BoolValueToHelpColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws on ToString, and non-boolean text throws FormatException from
            // bool.Parse.
            if (!bool.Parse(value.ToString()))
            {
                return Color.FromHex("#00FFFFFF");
            }
            return Color.FromHex("#FFFFFFFF");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
