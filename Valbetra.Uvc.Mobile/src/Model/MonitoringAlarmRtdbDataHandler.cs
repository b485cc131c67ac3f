using Valbetra.Uvc.Mobile.ViewModels;
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class MonitoringAlarmRtdbDataHandler : UIntRtdbDataHandler
    {
        public MonitoringAlarmRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        /// <summary>
        /// The alarm bits of the value, one flag per alarm.
        /// </summary>
        public MonitoringAlarms Alarms => (MonitoringAlarms) Value;

        public bool Check(MonitoringAlarms alarm)
        {
            return (Value & (uint) alarm) != 0;
        }
    }
}
