/*
 * Binds an event type, fixed at construction, to an Informed event. RaiseInformed calls the
 * subscribers with itself as sender, and does nothing when there are none.
 */
namespace Valbetra.Uvc.Core
{
    public class InformedObject : IInformedObject
    {
        private readonly ApplicationEventTypes eventType;

        public InformedObject(ApplicationEventTypes eventType)
        {
            this.eventType = eventType;
        }

        public ApplicationEventTypes EventType
        {
            get
            {
                return eventType;
            }
        }

        public event InformedEventHandler Informed;

        public void RaiseInformed(InformedEventArgs args)
        {
            // The local copy keeps the null check and the call on the same delegate.
            var handler = Informed;
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }
}
