/*
 * Turns a bound boolean into the label "On" or "Off" for one-way display, and ConvertBack throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class BoolToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null reads as "Off"; a value that is not a bool fails the unboxing cast below with
            // InvalidCastException.
            if (value == null) return "Off";
            
            if (!(bool) value)
                return "Off";

            return "On";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
