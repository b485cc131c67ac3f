/*
 * Picks the weekly-program fan icon for one ProgramHourViewModel.
 */
using System;
using System.Globalization;
using Valbetra.Uvc.Mobile.ViewModels;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    class WeekFanLevelToImage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var programItem = value as ProgramHourViewModel;
            if (programItem != null)
            {
                // Demand wins over every fan step. The steps are then checked from 4 down, so the
                // highest step set decides: steps 2 and 3 set give "w_fan_3_o.png".
                if (programItem.IsDemand)
                    return "w_fan_auto_o.png";

                if (programItem.FanStep4) return "w_fan_4_o.png";
                if (programItem.FanStep3) return "w_fan_3_o.png";
                if (programItem.FanStep2) return "w_fan_2_o.png";
                if (programItem.FanStep1) return "w_fan_1_o.png";
                return "w_fan_0.png";
            }

            // Null or any object other than a ProgramHourViewModel gets the no-fan icon.
            return "w_fan_0.png";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
