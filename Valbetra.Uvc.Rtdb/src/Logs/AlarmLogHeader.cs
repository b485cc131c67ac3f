/*
 * Header type for IAlarmStorage, holding two integers, the last alarm and the alarm amount, both
 * set once by the constructor.
 */
namespace Valbetra.Uvc.Rtdb.Logs
{
    public class AlarmLogHeader : IHeader
    {
        private readonly int lastAlarm;
        private readonly int alarmAmount;

        public AlarmLogHeader(int lastAlarm, int alarmAmount)
        {
            this.lastAlarm = lastAlarm;
            this.alarmAmount = alarmAmount;
        }

        public int LastAlarm => this.lastAlarm;

        public int AlarmAmount => this.alarmAmount;
    }
}
