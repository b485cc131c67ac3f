/*
 * Code-behind for a page that switches one main-grid row and one header column between landscape
 * and portrait sizes whenever its size changes. On each change it also sets the logo height and
 * the button border and radius on the bound view model, picked by platform, idiom, current height
 * and the ratio of long to short side. The last applied size is cached, so an unchanged size skips
 * all of this work.
 */
using Valbetra.Uvc.Mobile.ViewModels;
using MvvmCross.Platform;
using System;
using System.Linq;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Pages
{
	public partial class FilterResetPage : BasePage
    {

		/// <summary>
		/// A XAML load failure is traced and swallowed, so construction always completes.
		/// </summary>
		public FilterResetPage ()
		{
            try
            {
                InitializeComponent ();
            }
            catch (Exception e)
            {
                Mvx.Trace("On create FilterResetPage exeption : " + e.Message);
            }
		}

        /// <summary>
        /// The cached size starts at 0, so the first non-zero allocation always applies a layout.
        /// </summary>
        private double width = 0;
        private double height = 0;


        /// <summary>
        /// Runs on each size allocation; only a change in width or height triggers the layout and
        /// styling updates.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            BaseViewModel vm = this.BindingContext as BaseViewModel;

            if (width != this.width || height != this.height)
            {
                if (width > height)
                {

                    vm.LogoHeightRequest = 30;

                    // Row 5 gets zero stars in landscape and 5 stars in portrait, so it takes
                    // space only when the page is taller than it is wide.
                    MainGrid.RowDefinitions.ElementAt(5).Height = new GridLength(0, GridUnitType.Star);

                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(4, GridUnitType.Star);
                }
                else
                {
                    // vert mode

                    vm.LogoHeightRequest = 40;

                    MainGrid.RowDefinitions.ElementAt(5).Height = new GridLength(5, GridUnitType.Star);

                    // Header column 3 is hidden in portrait and given 4 stars in landscape.
                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(0, GridUnitType.Absolute);
                }

                // iOS screen devices
                if (Device.RuntimePlatform == Device.iOS)
                {
                    bool isPhoneX = false;

                    // Long side over short side, so rotating the device does not change the ratio;
                    // 300 by 650 gives about 2.1667.
                    double ratio = Math.Max(height, width) / Math.Min(height, width);

                    if (Math.Abs(ratio - 2.16666674613953F) < 0.0015F)
                    {
                        isPhoneX = true;
                    }

                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        // An exact height of 568 or 320 takes priority over the orientation and
                        // ratio checks for phones.
                        if (height == 568 || height == 320)
                        {
                            vm.ButtonBorder = iPhone5ButtonBorder;
                            vm.ButtonRadius = iPhone5ButtonRadius;
                        }
                        else
                        {

                            if (width > height)
                            {
                                if (!isPhoneX)
                                {
                                    vm.ButtonBorder = iPhoneButtonBorder_land;
                                    vm.ButtonRadius = iPhoneButtonRadius_land;
                                }
                                else
                                {
                                    vm.ButtonBorder = iPhoneXButtonBorder_land;
                                    vm.ButtonRadius = iPhoneXButtonRadius_land;
                                }
                            }
                            else
                            {
                                if (!isPhoneX)
                                {
                                    vm.ButtonBorder = iPhoneButtonBorder;
                                    vm.ButtonRadius = iPhoneButtonRadius;
                                }
                                else
                                {
                                    vm.ButtonBorder = iPhoneXButtonBorder;
                                    vm.ButtonRadius = iPhoneXButtonRadius;
                                }
                            }
                        }
                    }

                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        vm.ButtonBorder = iPadButtonBorder;
                        vm.ButtonRadius = iPadButtonRadius;
                    }

                }
                // Android devices
                else
                {
                    // On non-iOS platforms the button style depends only on whether the idiom is
                    // Tablet.
                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        vm.ButtonBorder = AndroidTabletButtonBorder;
                        vm.ButtonRadius = AndroidTabletButtonRadius;
                    }
                    else
                    {
                        vm.ButtonBorder = AndroidButtonBorder;
                        vm.ButtonRadius = AndroidButtonRadius;
                    }

                }


                // Storing the size last means the next call with the same dimensions returns right
                // after the base call.
                this.width = width;
                this.height = height;

            }
        }
    }
}
