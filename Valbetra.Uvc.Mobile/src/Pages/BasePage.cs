using System;
using System.Linq;
using Valbetra.Uvc.Mobile.ViewModels;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Pages
{
    /// <summary>
    /// Base of the app's pages: the button sizes the pages pick by device, the back handler, and
    /// the view model's Resume and Suspend as the page appears and disappears, and its Stop once
    /// the page has left the navigation stack.
    /// </summary>
    public class BasePage : ContentPage
    {
        protected const int iPhone5ButtonBorder = 2;
        protected const int iPhone5ButtonRadius = 30;
        protected const int iPhone5ButtonHeight = 60;
        protected const int iPhoneButtonBorder = 2;
        protected const int iPhoneButtonRadius = 35;
        protected const int iPhoneButtonHeight = 70;
        protected const int iPhoneButtonBorder_land = 2;
        protected const int iPhoneButtonRadius_land = 25;
        protected const int iPhoneXButtonBorder = 2;
        protected const int iPhoneXButtonRadius = 40;
        protected const int iPhoneXButtonBorder_land = 2;
        protected const int iPhoneXButtonRadius_land = 25;
        protected const int iPadButtonBorder = 3;
        protected const int iPadButtonRadius = 50;
        protected const int iPadButtonHeight = 100;
        protected const int iPadButtonBorder_land = 3;
        protected const int iPadButtonRadius_land = 40;
        protected const int iPadButtonHeight_land = 80;
        protected const int AndroidButtonBorder = 2;
        protected const int AndroidButtonRadius = 35;
        protected const int AndroidTabletButtonBorder = 3;
        protected const int AndroidTabletButtonRadius = 50;

        public void OnBack(object sender, EventArgs args)
        {
            Navigation.PopAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as BaseViewModel)?.Resume();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as BaseViewModel)?.Suspend();
            if (!Navigation.NavigationStack.Contains(this))
                (BindingContext as BaseViewModel)?.Stop();
        }
    }
}
