namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// RTU сообщение-ответ (от подчиненного)
    /// </summary>
    public interface IRtuResponseMessage : IRtuMessage
    {
    }
}
