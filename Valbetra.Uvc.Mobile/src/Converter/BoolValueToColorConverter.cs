/*
 * Maps a boolean to one of two fixed colours, the first for true and the second otherwise; binding
 * back throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class BoolValueToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing ToString accepts a bool or its text form; a null value throws on ToString,
            // and other text throws FormatException.
            if (bool.Parse(value.ToString()))
            {
                return Color.FromHex("#ffA7FFA7");
            }
            return Color.FromHex("#FFFFFFFF");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
