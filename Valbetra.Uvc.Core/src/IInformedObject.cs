/*
 * A target keyed by one event type and raised when that event is dispatched.
 */
namespace Valbetra.Uvc.Core
{
    public interface IInformedObject
    {
        ApplicationEventTypes EventType { get; }

        void RaiseInformed(InformedEventArgs args);
    }
}
