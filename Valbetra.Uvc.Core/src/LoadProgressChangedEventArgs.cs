/*
 * Event arguments carrying a load progress value, which is stored once at construction.
 */
namespace Valbetra.Uvc.Core
{
    public class LoadProgressChangedEventArgs : InformedEventArgs
    {
        private readonly int progress;

        /// <summary>
        /// The value is stored as given, with no 0 to 100 range check.
        /// </summary>
        public LoadProgressChangedEventArgs(int progress)
        {
            this.progress = progress;
        }

        /// <summary>
        /// Gets progress percentage.
        /// </summary>
        public int Progress
        {
            get
            {
                return progress;
            }
        }
    }
}
