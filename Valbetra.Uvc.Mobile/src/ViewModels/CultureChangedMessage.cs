/*
 * Message carrying a new culture to its receivers; callers may pass either a ready CultureInfo or
 * a culture name.
 */
using System.Globalization;

namespace Valbetra.Uvc.Mobile.ViewModels
{
    // Class that is used to notify about culture change
    public class CultureChangedMessage
    {
        public CultureInfo NewCultureInfo { get; private set; }

        /// <summary>
        /// An unknown name makes the CultureInfo constructor throw before the message exists.
        /// </summary>
        public CultureChangedMessage(string cultureName)
            : this(new CultureInfo(cultureName))
        {
        }

        public CultureChangedMessage(CultureInfo newCultureInfo)
        {
            NewCultureInfo = newCultureInfo;
        }
    }
}
