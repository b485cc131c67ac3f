/*
 * Code-behind for a settings page that rearranges itself whenever its size changes. Landscape
 * splits the main grid into three columns and shows two horizontal settings grids, and portrait
 * collapses these to one column and a vertical grid. It also sets the logo height and the button
 * border and radius on the bound view model by platform, idiom, height and side ratio, and splits
 * a night-mode grid between its two columns. The last applied size is cached so that repeat calls
 * with the same size do no work.
 */
using System;
using System.Linq;
using Valbetra.Uvc.Mobile.ViewModels;
using Xamarin.Forms;
using MvvmCross.Platform;

namespace Valbetra.Uvc.Mobile.Pages
{
    public partial class SettingsPage : BasePage
    {
        /// <summary>
        /// A failure in InitializeComponent is only traced, so the constructor does not throw.
        /// </summary>
        public SettingsPage()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                Mvx.Trace("On create SettingsPage exeption : " + e.Message);
            }
        }



        /// <summary>
        /// Cached size of the last layout; starting at 0 makes the first allocation always apply
        /// one.
        /// </summary>
        private double width = 0;
        private double height = 0;


        /// <summary>
        /// Called on every allocation; the body only acts when width or height has changed since
        /// the cached size.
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

                    // Left/Right
                    MainGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(1.9195, GridUnitType.Star);
                    // 1.9195 + 0.305 + 1.9195 = 4.144, equal to the portrait weight of column 1,
                    // so the three columns together keep the same share of the grid in both
                    // orientations.
                    MainGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0.305, GridUnitType.Star);
                    MainGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(1.9195, GridUnitType.Star);

                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(4, GridUnitType.Star);

                    // After either branch, exactly one layout is showing: the vertical grid, or
                    // the two horizontal grids.
                    SettingsGrid_vert.IsVisible = false;
                    SettingsGrid_horiz1.IsVisible = true;
                    SettingsGrid_horiz2.IsVisible = true;

                }
                else
                {
                    // vert mode

                    vm.LogoHeightRequest = 40;

                    MainGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(4.144, GridUnitType.Star);
                    // Columns 2 and 3 are zeroed rather than removed, so the indices 1 to 3 stay
                    // valid when the page turns back to landscape.
                    MainGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0, GridUnitType.Absolute);
                    MainGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(0, GridUnitType.Absolute);

                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(0, GridUnitType.Absolute);

                    SettingsGrid_horiz1.IsVisible = false;
                    SettingsGrid_horiz2.IsVisible = false;
                    SettingsGrid_vert.IsVisible = true;
                }

                // iOS screen devices
                if (Device.RuntimePlatform == Device.iOS)
                {
                    bool isPhoneX = false;

                    // Long over short side, so the ratio is the same in portrait and landscape.
                    double ratio = Math.Max(height, width) / Math.Min(height, width);

                    // Compares the long/short side ratio to a fixed value within 0.0015. For example,
                    // a ratio of 2.1660 differs by about 0.0007 and matches.
                    if (Math.Abs(ratio - 2.16666674613953F) < 0.0015F)
                    {
                        isPhoneX = true;
                    }

                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        // An exact height of 568 or 320 takes the iPhone5 values and a wider first
                        // night-mode column, ahead of the orientation and ratio checks.
                        if (height == 568 || height == 320)
                        {
                            vm.ButtonBorder = iPhone5ButtonBorder;
                            vm.ButtonRadius = iPhone5ButtonRadius;

                            // 7 and 3 stars give column 0 seventy percent of the night-mode grid;
                            // the other phone, tablet and Android paths use 5.5 and 4.5, which is
                            // fifty-five percent.
                            NightModeGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(7, GridUnitType.Star);
                            NightModeGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(3, GridUnitType.Star);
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

                            // Applied after either orientation branch, so every phone whose height
                            // is not 568 or 320 gets the 5.5 to 4.5 split.
                            NightModeGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(5.5, GridUnitType.Star);
                            NightModeGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(4.5, GridUnitType.Star);
                        }

                    }

                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        vm.ButtonBorder = iPadButtonBorder;
                        // On this page tablets get a radius ten more than iPadButtonRadius.
                        vm.ButtonRadius = iPadButtonRadius + 10;

                        NightModeGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(5.5, GridUnitType.Star);
                        NightModeGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(4.5, GridUnitType.Star);
                    }

                }
                // Android devices
                else
                {
                    // For non-iOS platforms only the idiom chooses the button values; size and
                    // ratio are not consulted.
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

                    // Set outside the tablet check, so every non-iOS device uses the 5.5 to 4.5
                    // night-mode split.
                    NightModeGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(5.5, GridUnitType.Star);
                    NightModeGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(4.5, GridUnitType.Star);

                }

                // The size is stored last, after the grid, visibility and view model updates.
                this.width = width;
                this.height = height;
            }
        }


    }
}
