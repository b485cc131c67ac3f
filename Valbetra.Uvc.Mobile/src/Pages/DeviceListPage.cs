/*
 * Adapts a Xamarin.Forms page's layout to its size and orientation. The constructor loads the XAML
 * content. Each size allocation that differs from the last recorded one rewrites star-sized row
 * and column proportions of MainGrid and ProgressGrid and pushes logo and button values into the
 * bound view model. Landscape means width greater than height. Button values are chosen by
 * platform, by phone or tablet idiom and, on iOS phones, by screen height.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Valbetra.Uvc.Mobile.ViewModels;
using MvvmCross.Platform;

namespace Valbetra.Uvc.Mobile.Pages
{
    public partial class DeviceListPage : BasePage
    {
        /// <summary>
        /// An exception from InitializeComponent is only traced and swallowed, so the page can
        /// exist without its named elements; the MainGrid check in OnSizeAllocated covers that
        /// case.
        /// </summary>
        public DeviceListPage()
        {
            try{
                
                InitializeComponent();
            }catch(Exception e){
                Mvx.Trace("On create DeviceListPage exeption : " + e.Message);
            }
        }

        /// <summary>
        /// Last size that layout was applied for; both start at 0, so the first non-zero allocation
        /// always passes the change check.
        /// </summary>
        double width;
        double height;
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            var viewmodel = BindingContext as BaseViewModel;

            if (MainGrid == null) return;
            // Same-size allocations are skipped, so grid definitions and view model values are
            // rewritten only when the size actually changes.
            if (width != this.width || height != this.height)
            {
                // In landscape the logo height is 30, against 40 in portrait.
                if (width > height)
                {
                    viewmodel.LogoHeightRequest = 30;
                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        if (Device.RuntimePlatform == Device.iOS)
                            ProgressGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(1, GridUnitType.Star);
                        else
                            ProgressGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(2, GridUnitType.Star);
                    }
                    else
                    {
                        // On non-iOS tablets landscape adjusts ProgressGrid's third row height
                        // instead of its third column width; ElementAt(2) throws if fewer than
                        // three definitions exist.
                        if (Device.RuntimePlatform == Device.iOS)
                            ProgressGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(1.5, GridUnitType.Star);
                        else
                            ProgressGrid.RowDefinitions.ElementAt(2).Height = new GridLength(1, GridUnitType.Star);
                    }

                    // Star values are relative to the grid's other star rows. iOS landscape uses
                    // 0.9 + 5.315 = 6.215, the same total as portrait's 0.7 + 5.515, so only the
                    // split between rows 1 and 2 shifts. Android landscape totals 1.5 + 4.915 =
                    // 6.415.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        MainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(0.9, GridUnitType.Star);
                        MainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(5.315, GridUnitType.Star);
                    }
                    else
                    {
                        MainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(1.5, GridUnitType.Star);
                        MainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(4.915, GridUnitType.Star);
                    }
                }
                else
                {
                    // Portrait writes the same values on every platform and idiom, restoring
                    // definitions that a landscape pass may have changed.
                    viewmodel.LogoHeightRequest = 40;
                    ProgressGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(2, GridUnitType.Star);
                    ProgressGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0.4, GridUnitType.Star);
                    MainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(0.7, GridUnitType.Star);
                    MainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(5.515, GridUnitType.Star);
                }

                if (Device.RuntimePlatform == Device.iOS)
                {
                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        // A height of 568 or 320 selects this branch, and the width check inside
                        // then picks the orientation.
                        if (height == 568 || height == 320)
                        {           // iPhone 5 & iPhone 4
                            viewmodel.ButtonBorder = iPhone5ButtonBorder;
                            viewmodel.ButtonRadius = iPhone5ButtonRadius;
                            viewmodel.ButtonHeight = iPhone5ButtonHeight;
                            // Radius is scaled to 70% and truncated by the int cast; a radius of
                            // 15 gives 10, since 10.5 is cut down.
                            if (width > height)
                            {
                                // iPhone 5 Landscape Mode
                                viewmodel.ButtonRadius = (int)(iPhone5ButtonRadius * 0.7);
                            }
                            else
                            {
                                viewmodel.ButtonBorder = iPhone5ButtonBorder;
                            }
                        }
                        else
                        {
                            // iPhone 6+,6,5c,5s
                            if (width > height)
                            {
                                // iPhone 6+,6,5c,5s Landscape Mode
                                viewmodel.ButtonRadius = (int)(iPhoneButtonRadius * 0.7);
                            }
                            else
                            {
                                viewmodel.ButtonRadius = iPhoneButtonRadius;
                            }
                            // For other iOS phones, border and height are the same in both
                            // orientations; only the radius varies.
                            viewmodel.ButtonBorder = iPhoneButtonBorder;
                            viewmodel.ButtonHeight = iPhoneButtonHeight;
                        }
                    }
                    // iPad landscape uses separate _land values for all three settings rather than
                    // scaling the portrait ones.
                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        if (width > height)
                        {
                            viewmodel.ButtonBorder = iPadButtonBorder_land;
                            viewmodel.ButtonRadius = iPadButtonRadius_land;
                            viewmodel.ButtonHeight = iPadButtonHeight_land;
                        }
                        else
                        {
                            viewmodel.ButtonBorder = iPadButtonBorder;
                            viewmodel.ButtonRadius = iPadButtonRadius;
                            viewmodel.ButtonHeight = iPadButtonHeight;
                        }
                    }
                }
                else
                {
                    // Android sets only border and radius, so ButtonHeight keeps whatever value
                    // the view model already holds.
                    if (Device.Idiom == TargetIdiom.Tablet)
                    {           // Android Tablet Device
                        viewmodel.ButtonBorder = AndroidTabletButtonBorder;
						viewmodel.ButtonRadius = AndroidTabletButtonRadius;
                    }
                    else
                    {
                        viewmodel.ButtonBorder = AndroidButtonBorder;
                        viewmodel.ButtonRadius = AndroidButtonRadius;
                    }
                }

                // The size is recorded only after all writes succeed, so if anything above throws,
                // the next allocation of the same size retries.
                this.width = width;
                this.height = height;
            }
        }
    }
}
