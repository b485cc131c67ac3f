/*
 * Highlights the item whose number exactly equals the threshold given as the converter parameter.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class ThresholdValueToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both sides are parsed from ToString with the current culture. For example, value 2
            // with parameter "2" gives the first colour, and 2.5 gives the second.
            var val = double.Parse(value.ToString());
            var thr = double.Parse(parameter.ToString());
            if (val == thr)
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
