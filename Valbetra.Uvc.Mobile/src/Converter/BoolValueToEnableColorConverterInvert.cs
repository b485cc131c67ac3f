/*
 * Mirrors BoolValueToEnableColorConverter with the cases swapped: true gets the colour that
 * converter gives for false, and false gets its true colour.
 */
using System;
using System.Globalization;
using Xamarin.Forms;


namespace Valbetra.Uvc.Mobile.Converter
{
    public class BoolValueToEnableColorConverterInvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws on ToString, and non-boolean text throws FormatException.
            if (bool.Parse(value.ToString()))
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
