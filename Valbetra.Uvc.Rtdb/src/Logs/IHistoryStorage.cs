namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    ///     RTDB established RAM parameters history log interface
    /// </summary>
    public interface IHistoryStorage : ILogStorage<HistoryLogHeader, HistoryLogEntry>
    {
    }
}
