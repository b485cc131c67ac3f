/*
 * Event arguments naming which kind of entity a starting load targets, fixed at construction.
 */
namespace Valbetra.Uvc.Core
{
    public class LoadStartedEventArgs : InformedEventArgs
    {
        private readonly TargetLoadTypes target;

        /// <summary>
        /// Any TargetLoadTypes value, including an undefined cast, is stored unchecked.
        /// </summary>
        public LoadStartedEventArgs(TargetLoadTypes target)
        {
            this.target = target;
        }

        /// <summary>
        /// Gets loaded entity.
        /// </summary>
        public TargetLoadTypes Target
        {
            get
            {
                return target;
            }
        }
    }
}
