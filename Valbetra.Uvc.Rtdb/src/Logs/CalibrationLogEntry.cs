/*
 * Holds one calibration log record: a time stamp with inlet speed, exhaust speed and status
 * integers, all fixed by the constructor and read back unchanged.
 */
using System;

namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    /// Implements IEntry so it can be the entry type of ICalibrationStorage.
    /// </summary>
    public class CalibrationLogEntry : IEntry
    {
        private readonly DateTime timeStamp;
        private readonly int inletSpeed;
        private readonly int exhaustSpeed;
        private readonly int status;

        public CalibrationLogEntry(
            DateTime timeStamp,
            int inletSpeed,
            int exhaustSpeed,
            int status)
        {
            this.timeStamp = timeStamp;
            this.inletSpeed = inletSpeed;
            this.exhaustSpeed = exhaustSpeed;
            this.status = status;
        }

        public DateTime TimeStamp => this.timeStamp;

        public int InletSpeed => this.inletSpeed;

        public int ExhaustSpeed => this.exhaustSpeed;

        public int Status => this.status;
    }
}
