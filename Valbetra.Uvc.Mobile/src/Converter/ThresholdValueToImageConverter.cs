/*
 * Chooses a filled or empty fan icon by comparing the bound value with the threshold parameter.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class ThresholdValueToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var val = double.Parse(value.ToString());
            var thr = double.Parse(parameter.ToString());
            // For example, value 3 with parameter "2" gives "fan_2.png", and value 1 gives
            // "fan_2_empty.png".
            if (val >= thr)
            {
                return $"fan_{thr}.png";
            }
            return $"fan_{thr}_empty.png";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
