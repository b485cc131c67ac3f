namespace Valbetra.Uvc.Rtdb.Logs
{
    public class AlarmLogHeader : IHeader
    {
        /// <summary>
        /// Counters as read from the header; nothing ties them to the entry count.
        /// </summary>
        private readonly int lastAlarm;
        private readonly int alarmAmout;

        public AlarmLogHeader(int lastAlarm, int alarmAmout)
        {
            this.lastAlarm = lastAlarm;
            this.alarmAmout = alarmAmout;
        }

        public int LastAlarm => this.lastAlarm;

        /// <summary>
        /// Returns the field spelled alarmAmout.
        /// </summary>
        public int AlarmAmount => this.alarmAmout;
    }
}
