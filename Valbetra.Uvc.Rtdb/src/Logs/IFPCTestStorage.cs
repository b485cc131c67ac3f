namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    ///     RTDB FPC test log storage interface
    /// </summary>
    public interface IFPCTestStorage : ILogStorage<FPCTestLogHeader, FPCTestLogEntry>
    {
    }
}
