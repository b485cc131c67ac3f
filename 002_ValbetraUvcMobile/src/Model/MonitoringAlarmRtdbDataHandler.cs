using Valbetra.Uvc.Mobile.ViewModels;
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class MonitoringAlarmRtdbDataHandler : RtdbDataHandler
    {
        public MonitoringAlarmRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        public uint Value => val;

        /// <summary>
        /// The alarm bits of the value, one flag per alarm.
        /// </summary>
        public MonitoringAlarms Alarms => (MonitoringAlarms) val;

        protected override void OnChanged(IRtdbRow sender)
        {
            val = ((UIntRtdbRow) sender).Data;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        public bool Check(MonitoringAlarms alarm)
        {
            return (val & (uint) alarm) != 0;
        }

        private uint val;
    }
}
