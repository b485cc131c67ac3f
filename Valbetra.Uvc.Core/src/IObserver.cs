/*
 * Exposes the informed objects an observer wants notified; Notify tolerates a null here.
 */
using System.Collections.Generic;

namespace Valbetra.Uvc.Core
{
    public interface IObserver
    {
        IEnumerable<IInformedObject> InformedObjects { get; }
    }
}
