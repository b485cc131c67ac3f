namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    ///     RTDB alarm log storage interface
    /// </summary>
    public interface IAlarmStorage : ILogStorage<AlarmLogHeader, AlarmLogEntry>
    {
    }
}
