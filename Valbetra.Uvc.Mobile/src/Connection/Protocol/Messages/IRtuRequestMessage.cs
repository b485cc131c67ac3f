namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// RTU сообщение-запрос (от мастера)
    /// </summary>
    public interface IRtuRequestMessage : IRtuMessage
    {
    }
}
