/*
 * Colours a week cell Blue when the bound boolean is true and Transparent otherwise, one-way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class Week_BoolValueToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws on ToString, and non-boolean text throws FormatException from
            // bool.Parse.
            if (bool.Parse(value.ToString()))
            {
                return Color.Blue;
            }
            return Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
