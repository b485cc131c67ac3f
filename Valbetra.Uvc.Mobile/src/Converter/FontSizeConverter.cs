/*
 * Pass-through binding converter: values reach the view untouched, and converting back is refused.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class FontSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // Returns the value unchanged and ignores the parameter and culture.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any two-way binding that writes back through this converter throws here, so bind it
            // one way only.
            throw new NotSupportedException();
        }
    }
}
