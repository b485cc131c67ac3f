/*
 * Code-behind for a page that redoes its layout whenever it is given a new size. Landscape spreads
 * the content over three main-grid columns and two horizontal grids, and portrait folds it into
 * one column and a vertical grid. On each size change it also sets a logo height and a button
 * border and radius on the bound view model. These are chosen from the platform, the idiom, the
 * current height and the ratio of long to short side. The last size applied is kept in two fields,
 * so repeated calls with an unchanged size do nothing beyond the base call.
 */
using Valbetra.Uvc.Mobile.ViewModels;
using MvvmCross.Platform;
using System;
using System.Linq;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Pages
{
	public partial class AfterHeaterPage : BasePage
    {

		/// <summary>
		/// An exception while loading the XAML is caught and only traced, so the constructor itself
		/// never throws.
		/// </summary>
		public AfterHeaterPage ()
		{
            try
            {
                InitializeComponent ();
            }
            catch (Exception e)
            {
                Mvx.Trace("On create AfterHeaterPage exeption : " + e.Message);
            }
		}

        /// <summary>
        /// The last size a layout was applied for; both start at 0, so the first real allocation
        /// always passes the change check.
        /// </summary>
        private double width = 0;
        private double height = 0;


        /// <summary>
        /// The framework calls this on each size allocation; the layout work below runs only when
        /// the width or the height differs from the cached pair.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            BaseViewModel vm = this.BindingContext as BaseViewModel;

            if (width != this.width || height != this.height)
            {
                // Width greater than height counts as landscape; a square size takes the portrait
                // branch.
                if (width > height)
                {

                    vm.LogoHeightRequest = 30;

                    // Left/Right
                    MainGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(1.9195, GridUnitType.Star);
                    // The three landscape star weights add up to 1.9195 + 0.305 + 1.9195 = 4.144,
                    // the same weight column 1 gets alone in portrait, so columns 1 to 3 keep the
                    // same combined share of the grid in both orientations.
                    MainGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0.305, GridUnitType.Star);
                    MainGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(1.9195, GridUnitType.Star);

                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(4, GridUnitType.Star);

                    VertGrid.IsVisible = false;
                    HorizGrid2.IsVisible = true;
                    HorizGrid1.IsVisible = true;
                }
                else
                {
                    // vert mode

                    vm.LogoHeightRequest = 40;

                    MainGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(4.144, GridUnitType.Star);
                    // Columns 2 and 3 are given zero absolute width rather than removed, so the
                    // column indices used by the landscape branch stay valid.
                    MainGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0, GridUnitType.Absolute);
                    MainGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(0, GridUnitType.Absolute);

                    // Header column 3 takes 4 stars in landscape and collapses to zero in
                    // portrait.
                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(0, GridUnitType.Absolute);

                    HorizGrid2.IsVisible = false;
                    HorizGrid1.IsVisible = false;
                    VertGrid.IsVisible = true;
                }

                // iOS screen devices
                if (Device.RuntimePlatform == Device.iOS)
                {
                    bool isPhoneX = false;

                    // Dividing the long side by the short side gives the same ratio in either
                    // orientation; for example, 650 by 300 or 300 by 650 both give about 2.1667,
                    // which falls within the tolerance below.
                    double ratio = Math.Max(height, width) / Math.Min(height, width);

                    // The long/short side ratio must lie within 0.0015 of the constant for this flag
                    // to be set.
                    if (Math.Abs(ratio - 2.16666674613953F) < 0.0015F)
                    {
                        isPhoneX = true;
                    }

                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        // A height of exactly 568 or 320 selects the iPhone5 values before
                        // orientation or the ratio flag is considered; the test uses the current
                        // height, so it can match in either orientation.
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
                                    // On this page the portrait radius is five less than
                                    // iPhoneXButtonRadius; every other iPhone case uses its value
                                    // unchanged.
                                    vm.ButtonRadius = iPhoneXButtonRadius - 5;
                                }
                            }
                        }
                    }

                    // The Phone and Tablet checks exclude each other, and an iOS idiom that is
                    // neither leaves the button border and radius as they were.
                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        vm.ButtonBorder = iPadButtonBorder;
                        vm.ButtonRadius = iPadButtonRadius;
                    }

                }
                // Android devices
                else
                {
                    // Every platform other than iOS lands here, and only the idiom matters; size
                    // and ratio are not used.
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


                // The size is cached only after all the updates above have been made.
                this.width = width;
                this.height = height;

            }
        }
    }
}
