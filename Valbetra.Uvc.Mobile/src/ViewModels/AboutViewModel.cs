/*
 * Backs the About screen with a fixed version string and a command that opens a web page in the
 * device's browser; a second, empty class sits alongside.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    using System;

    using Acr.UserDialogs;

    using MvvmCross.Core.ViewModels;

    using Xamarin.Forms;

    public class AboutViewModel : BaseViewModel
    {
        public AboutViewModel(IUserDialogs userDialogs)
            : base(userDialogs)
        {
        }

        public MvxCommand OpenContact
        {
            // Each read of this property builds a new command, so two bindings reading it get two
            // separate instances.
            get { return new MvxCommand(() => { this.ContactOpen(); }); }
        }

        private void ContactOpen()
        {
            Device.OpenUri(new Uri("http://www.ventvendor.example/"));
        }

        public override void Resume()
        {
            base.Resume();
        }

        public override void Suspend()
        {
            base.Suspend();
        }

        public string Version
        {
            // The number is a literal here, not read from the assembly.
            get { return string.Format("Version {0}", "3.0.17"); }
        }
    }
    class AbsoluteViewModel
    {
        public AbsoluteViewModel()
        {

        }
    }
}
