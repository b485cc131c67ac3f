/*
 * Header type for ICalibrationStorage, holding one integer, the last log, set once by the
 * constructor.
 */
namespace Valbetra.Uvc.Rtdb.Logs
{
    public class CalibrationLogHeader : IHeader
    {
        private readonly int lastLog;

        public CalibrationLogHeader(int lastLog)
        {
            this.lastLog = lastLog;
        }

        public int LastLog => this.lastLog;
    }
}
