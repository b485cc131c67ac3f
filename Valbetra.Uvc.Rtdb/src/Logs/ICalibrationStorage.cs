namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    ///     RTDB calibration log storage interface
    /// </summary>
    public interface ICalibrationStorage : ILogStorage<CalibrationLogHeader, CalibrationLogEntry>
    {
    }
}
