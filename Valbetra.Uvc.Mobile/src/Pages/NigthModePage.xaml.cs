/*
 * Code-behind for a page with two tap handlers that share one time picker between a start time and
 * an end time held in the bound view model, and a size handler that adapts the layout. The tap
 * handlers set a flag on the view model, load the matching time into the picker and focus it. On
 * each real size change, one main-grid row and one header column are sized for landscape or
 * portrait, and the logo height and button border and radius are set from platform, idiom, height
 * and side ratio. The last size is cached so unchanged sizes are ignored.
 */
using Valbetra.Uvc.Mobile.ViewModels;
using MvvmCross.Platform;
using System;
using System.Linq;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Pages
{
	public partial class NigthModePage : BasePage
    {

		/// <summary>
		/// Exceptions from InitializeComponent are only traced, so the page is still constructed.
		/// </summary>
		public NigthModePage ()
		{
            try
            {
                InitializeComponent ();
            }
            catch (Exception e)
            {
                Mvx.Trace("On create NigthModePage exeption : " + e.Message);
            }
		}


        /// <summary>
        /// Loads StartTime into the shared timePicker and focuses it; if the binding context is not
        /// a NigthModeViewModel, the tap does nothing.
        /// </summary>
        public void OnTapStart(object sender, EventArgs args)
        {
            NigthModeViewModel vm = this.BindingContext as NigthModeViewModel;

            if (vm != null)
            {
                // IsShowTicker is false while the start time is being edited and true for the end
                // time; both handlers differ only in this value and in which time they load.
                vm.IsShowTicker = false;

                timePicker.Time = vm.StartTime;
                timePicker.Focus();
            }
        }


        /// <summary>
        /// Works like OnTapStart on the same picker, but sets IsShowTicker to true and loads
        /// EndTime.
        /// </summary>
        public void OnTapEnd(object sender, EventArgs args)
        {
            NigthModeViewModel vm = this.BindingContext as NigthModeViewModel;

            if (vm != null)
            {
                vm.IsShowTicker = true;

                timePicker.Time = vm.EndTime;
                timePicker.Focus();
            }
        }



        /// <summary>
        /// Last applied size; 0 initially, so the first allocation always runs the layout code.
        /// </summary>
        private double width = 0;
        private double height = 0;


        /// <summary>
        /// Runs on every size allocation, but the grid, logo and button updates happen only when
        /// the size differs from the cached one.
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

                    // Row 4 takes zero stars in landscape and 5 stars in portrait, so it is only
                    // given space in portrait.
                    MainGrid.RowDefinitions.ElementAt(4).Height = new GridLength(0, GridUnitType.Star);

                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(4, GridUnitType.Star);
                }
                else
                {
                    // vert mode

                    vm.LogoHeightRequest = 40;

                    MainGrid.RowDefinitions.ElementAt(4).Height = new GridLength(5, GridUnitType.Star);

                    // Header column 3 collapses to zero width in portrait and takes 4 stars in
                    // landscape.
                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(0, GridUnitType.Absolute);
                }

                // iOS screen devices
                if (Device.RuntimePlatform == Device.iOS)
                {
                    bool isPhoneX = false;

                    // Taking the maximum over the minimum makes the ratio independent of
                    // orientation; 650 by 300 gives about 2.1667.
                    double ratio = Math.Max(height, width) / Math.Min(height, width);

                    // The flag is set only when the long/short side ratio lies within 0.0015 of the
                    // constant.
                    if (Math.Abs(ratio - 2.16666674613953F) < 0.0015F)
                    {
                        isPhoneX = true;
                    }

                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        // An exact height of 568 or 320 chooses the iPhone5 values for phones,
                        // regardless of orientation or the ratio flag.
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

                    // An iOS idiom that is neither Phone nor Tablet leaves the button values
                    // unchanged.
                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        vm.ButtonBorder = iPadButtonBorder;
                        vm.ButtonRadius = iPadButtonRadius;
                    }

                }
                // Android devices
                else
                {
                    // Outside iOS, only Tablet versus any other idiom decides the button values.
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


                // The new size is recorded after every update, so a repeated allocation of the
                // same size is ignored.
                this.width = width;
                this.height = height;

            }
        }
    }
}
