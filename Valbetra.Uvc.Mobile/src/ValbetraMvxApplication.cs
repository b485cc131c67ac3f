/*
 * Configures the MvvmCross application at startup by registering the device list view model as the
 * first screen it opens.
 */
using Valbetra.Uvc.Mobile.ViewModels;
using MvvmCross.Core.ViewModels;
using System;



namespace Valbetra.Uvc.Mobile
{
    public class ValbetraMvxApplication : MvxApplication
    {
        public override void Initialize()
        {
            try
            {
                this.RegisterAppStart<DeviceListViewModel>();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
