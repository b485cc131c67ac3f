/*
 * Converts a DayProgramKind into the English label shown for it, one-way only. The seven single
 * days map to their own names, and the two group kinds map to range labels.
 */
using System;
using System.Globalization;
using Valbetra.Uvc.Mobile.ViewModels;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class DayProgramKindConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value fails the unboxing cast. An integer not covered by a case, such as one
            // cast into the enum, falls to default and throws ArgumentOutOfRangeException.
            switch ((DayProgramKind)value)
            {
                case DayProgramKind.Sunday:
                    return "Sunday";
                case DayProgramKind.Monday:
                    return "Monday";
                case DayProgramKind.Tuesday:
                    return "Tuesday";
                case DayProgramKind.Wednesday:
                    return "Wednesday";
                case DayProgramKind.Thursday:
                    return "Thursday";
                case DayProgramKind.Friday:
                    return "Friday";
                case DayProgramKind.Saturday:
                    return "Saturday";
                // WorkDay is shown as the range "Monday-Friday", not as a single day name.
                case DayProgramKind.WorkDay:
                    return "Monday-Friday";
                // WeekandDay is the enum member's spelling as it stands, and it is shown as
                // "Weekend".
                case DayProgramKind.WeekandDay:
                    return "Weekend";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
