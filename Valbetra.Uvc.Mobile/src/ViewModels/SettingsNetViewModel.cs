/*
 * Edits a stored IP range: the three leading octets are kept as one dotted string, plus a start
 * and an end for the last octet. The constructor splits the stored prefix into IP1 to IP3 and
 * reads the two bounds. SaveCommand joins the octets back and stores all three settings before
 * closing the page.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    using Acr.UserDialogs;
    using Helpers;
    using MvvmCross.Core.ViewModels;
    using Plugin.Settings.Abstractions;

    internal class SettingsNetViewModel : BaseViewModel
    {
        #region Fields

        private ValbetraSettings valbetraSettings;

        /// <summary>
        /// Starting numbers only, since the constructor replaces every one of them from settings.
        /// </summary>
        private int ip1 = 192;
        private int ip2 = 168;
        private int ip3 = 1;
        private int ip4_s = 1;
        private int ip4_e = 255;

        #endregion

        #region Public

        public SettingsNetViewModel(ISettings settings, IUserDialogs userDialogs) : base(userDialogs)
        {
            valbetraSettings = new ValbetraSettings(settings);

            // The stored prefix must have at least three dot-separated numeric parts, or the
            // indexing or int.Parse throws here, and any extra parts are ignored. For "10.0.5"
            // this gives 10, 0 and 5.
            string[] octets = valbetraSettings.GetIPRange().Split('.');
            IP1 = int.Parse(octets[0]);
            IP2 = int.Parse(octets[1]);
            IP3 = int.Parse(octets[2]);
            IP4_S = valbetraSettings.GetIPRangeStart();
            IP4_E = valbetraSettings.GetIPRangeEnd();
        }

        /// <summary>
        /// Raises by string name, so renaming a property means updating its string as well.
        /// </summary>
        public int IP1
        {
            get { return ip1; }
            set
            {
                ip1 = value;
                RaisePropertyChanged("IP1");
            }
        }

        public int IP2
        {
            get { return ip2; }
            set
            {
                ip2 = value;
                RaisePropertyChanged("IP2");
            }
        }

        public int IP3
        {
            get { return ip3; }
            set
            {
                ip3 = value;
                RaisePropertyChanged("IP3");
            }
        }

        public int IP4_S
        {
            get { return ip4_s; }
            set
            {
                ip4_s = value;
                RaisePropertyChanged("IP4_S");
            }
        }

        public int IP4_E
        {
            get { return ip4_e; }
            set
            {
                ip4_e = value;
                RaisePropertyChanged("IP4_E");
            }
        }

        public MvxCommand SaveCommand
        {
            get { return new MvxCommand(() => { CommandSave(); }); }
        }
        

        /// <summary>
        /// Values are stored as they stand, with no range check. For example, IP1 10, IP2 0 and IP3
        /// 5 are saved as "10.0.5".
        /// </summary>
        private void CommandSave()
        {
            valbetraSettings.SetIPRange(IP1.ToString() + "." + IP2.ToString() + "." + IP3.ToString());
            valbetraSettings.SetIPRangeStart(IP4_S);
            valbetraSettings.SetIPRangeEnd(IP4_E);

            Close(this);
        }

        #endregion
    }
}
