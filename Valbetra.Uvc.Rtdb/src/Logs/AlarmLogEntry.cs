/*
 * Holds one alarm log record as an immutable triple: a time stamp, an alarm id and an acknowledge
 * flag, all fixed by the constructor.
 */
using System;

namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    /// Implements IEntry through TimeStamp, so it can be the entry type of IAlarmStorage.
    /// </summary>
    public class AlarmLogEntry : IEntry
    {
        private readonly DateTime timeStamp;
        private readonly AlarmId alarmId;
        private readonly bool acknowledge;

        public AlarmLogEntry(DateTime timeStamp, AlarmId alarmId, bool acknowledge)
        {
            this.timeStamp = timeStamp;
            this.alarmId = alarmId;
            this.acknowledge = acknowledge;
        }

        public DateTime TimeStamp => this.timeStamp;
        public AlarmId Id => this.alarmId;
        public bool Acknowledge => this.acknowledge;
    }
}
