/*
 * Contract for dispatching an event of a given type with its arguments.
 */
namespace Valbetra.Uvc.Core
{
    public interface INotifier
    {
        void Notify(ApplicationEventTypes eventType, InformedEventArgs args);
    }
}
