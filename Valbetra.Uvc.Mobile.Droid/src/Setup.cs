using Acr.UserDialogs;
using MvvmCross.Platform;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Valbetra.Uvc.Mobile.Droid
{
    /// <summary>
    /// The MvvmCross setup: the services the view models take in their constructors.
    /// </summary>
    public static class Setup
    {
        public static void InitializeIoC()
        {
            Mvx.RegisterSingleton<ISettings>(CrossSettings.Current);
            Mvx.RegisterSingleton<IUserDialogs>(UserDialogs.Instance);
        }
    }
}
