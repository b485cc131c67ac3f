namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    ///     Common interface of log storage header
    /// </summary>
    public interface IHeader
    {
    }
}
