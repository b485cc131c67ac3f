/*
 * Routes application events to registered observers. The registration methods reject null and
 * share one observer set. Notify raises every informed object of each observer whose event type
 * matches.
 */
using System;
using System.Collections.Generic;

namespace Valbetra.Uvc.Core
{
    public sealed class ActionDistributor : IActionDistributor, INotifier
    {
        /// <summary>
        /// As a set, a repeated registration keeps only one entry.
        /// </summary>
        private readonly HashSet<IObserver> observers;

        public ActionDistributor()
        {
            observers = new HashSet<IObserver>();
        }

        public void RegisterObserver(IObserver observer)
        {
            if (observer == null)
            {
                throw new ArgumentNullException(nameof(observer));
            }

            observers.Add(observer);
        }

        public void UnregisterObserver(IObserver observer)
        {
            if (observer == null)
            {
                throw new ArgumentNullException(nameof(observer));
            }

            observers.Remove(observer);
        }

        public void Notify(ApplicationEventTypes eventType, InformedEventArgs args)
        {
            // Handlers must not change registrations during this loop, since altering the set
            // while enumerating it throws; null lists and null entries are skipped.
            foreach (var observer in observers)
            {
                var informedObjects = observer.InformedObjects;

                if (informedObjects != null)
                {
                    foreach (var informedObject in informedObjects)
                    {
                        if (informedObject != null && informedObject.EventType == eventType)
                        {
                            informedObject.RaiseInformed(args);
                        }
                    }
                }
            }
        }
    }
}
