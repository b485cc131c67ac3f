/*
 * Lays out a device screen page to fit its current size and orientation each time it is resized.
 * On each new size it hides MainGrid and rewrites star and auto proportions on several named
 * grids. The values depend on landscape or portrait, phone or tablet, and iOS or another platform.
 * It also swaps the house image and shows either the side grids or lvlistCommands. Then it pushes
 * LogoHeightRequest, ButtonBorder and ButtonRadius to the bound view model. The width and height
 * fields hold the last size applied, so a repeat call with the same size does nothing.
 */
using System;
using Valbetra.Uvc.Mobile.ViewModels;
using MvvmCross.Platform;
using Xamarin.Forms;
using System.Linq;

namespace Valbetra.Uvc.Mobile.Pages
{
    public partial class MainDevicePage : BasePage
    {
        /// <summary>
        /// If InitializeComponent throws, the error is only traced and the page is still built, so
        /// the XAML elements may be unset. OnSizeAllocated checks MainGrid and ingHouse for null
        /// before touching them.
        /// </summary>
        public MainDevicePage()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                // Only the exception message is logged; the stack trace and inner exceptions are
                // dropped.
                Mvx.Trace("On create MainDevicePage exeption : " + e.Message);
            }
        }

        /// <summary>
        /// Last size applied by OnSizeAllocated. Both fields start at 0, so the first call with any
        /// nonzero size passes the change check.
        /// </summary>
        double width;
        double height;

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // viewModel is used with no null check further down, so this page needs a
            // BaseViewModel as its binding context before it is first sized. mainDeviceViewModel
            // may still be null, and only IsLand is skipped then.
            var viewModel = this.BindingContext as BaseViewModel;
            // A call with the same width and height as the last applied size leaves the layout and
            // view model untouched.
            if (width != this.width || height != this.height)
            {
                // This is null when the binding context is some other BaseViewModel, and then only
                // IsLand is skipped.
                var mainDeviceViewModel = this.BindingContext as MainDeviceViewModel;
                this.width = width;
                this.height = height;

                // MainGrid stays hidden while the row and column definitions below are rewritten,
                // and is shown again after the orientation branch.
                if (MainGrid != null)
                    MainGrid.IsVisible = false;

                // Landscape needs width strictly greater than height, so a square size such as 800
                // x 800 takes the portrait branch.
                if (width > height)
                {
                    viewModel.LogoHeightRequest = 30;
                    if (mainDeviceViewModel != null)
                    {
                        mainDeviceViewModel.IsLand = true;
                    }

                    // The whole grid rewrite is gated on ingHouse alone, while IsLand and the
                    // button values are set even when it is null.
                    if (ingHouse != null)
                    {
                        // ElementAt needs MainGrid to have at least three columns and four rows
                        // defined; a shorter collection throws. Star widths share the space by
                        // ratio: 1.679 : 5.358 : 1.679 gives the middle column 5.358 / 8.716,
                        // about 61% of the width.
                        MainGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(1.679, GridUnitType.Star);
                        MainGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(5.358, GridUnitType.Star);
                        MainGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(1.679, GridUnitType.Star);

                        // For an Auto row the numeric value is ignored and the row takes its
                        // content's height.
                        MainGrid.RowDefinitions.ElementAt(0).Height = new GridLength(0, GridUnitType.Auto);
                        MainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(3.4, GridUnitType.Star);
                        MainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0.29, GridUnitType.Star);
                        MainGrid.RowDefinitions.ElementAt(3).Height = new GridLength(0.5, GridUnitType.Star);

                        HouseGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(1.994, GridUnitType.Star);
                        HouseGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(3.386, GridUnitType.Star);
                        HouseGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0.122, GridUnitType.Star);

                        HouseGrid.RowDefinitions.ElementAt(0).Height = new GridLength(1.703, GridUnitType.Star);
                        HouseGrid.RowDefinitions.ElementAt(1).Height = new GridLength(1.677, GridUnitType.Star);
                        HouseGrid.RowDefinitions.ElementAt(2).Height = new GridLength(.57, GridUnitType.Star);

                        Grid_inHouse.ColumnDefinitions.ElementAt(1).Width = new GridLength(0.448, GridUnitType.Star);
                        Grid_inHouse.ColumnDefinitions.ElementAt(3).Width = new GridLength(1.103, GridUnitType.Star);

                        // The phone and tablet checks are separate ifs, so any other idiom matches
                        // neither and keeps the earlier values for these definitions.
                        if (Device.Idiom == TargetIdiom.Phone)
                        {
                            Grid_inHouse.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.367, GridUnitType.Star);

                            // Zero-star outer rows let the middle row of SuperMainGrid take the
                            // full height on phones.
                            SuperMainGrid.RowDefinitions.ElementAt(0).Height = new GridLength(0, GridUnitType.Star);
                            SuperMainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(1, GridUnitType.Star);
                            SuperMainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0, GridUnitType.Star);

                            RHCOGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(1, GridUnitType.Star);
                            RHCOGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(0.6, GridUnitType.Star);
                            RHCOGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0.9, GridUnitType.Star);
                        }

                        if (Device.Idiom == TargetIdiom.Tablet)
                        {
                            Grid_inHouse.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.267, GridUnitType.Star);

                            // RuntimePlatform is compared against the literal "iOS"; every other
                            // platform falls to the else branch.
                            if (Device.RuntimePlatform == "iOS")
                            {
                                // With 0.5 : 3 : 0.5 the middle row gets 3 / 4, that is 75% of the
                                // height.
                                SuperMainGrid.RowDefinitions.ElementAt(0).Height = new GridLength(0.5, GridUnitType.Star);
                                SuperMainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(3, GridUnitType.Star);
                                SuperMainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0.5, GridUnitType.Star);
                            }
                            else
                            {
                                SuperMainGrid.RowDefinitions.ElementAt(0).Height = new GridLength(0, GridUnitType.Star);
                                SuperMainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(1, GridUnitType.Star);
                                SuperMainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0, GridUnitType.Star);

                            }
                            RHCOGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.8, GridUnitType.Star);
                            RHCOGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(1.08, GridUnitType.Star);
                            RHCOGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0.72, GridUnitType.Star);

                        }
                        // Column 3 of RHCOGrid is set to zero star in both orientations.
                        RHCOGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(0, GridUnitType.Star);
                        if (Device.Idiom == TargetIdiom.Phone)
                        {
                            // Phone and tablet differ only in column 4 here; column 5 is 0.81 star
                            // either way.
                            RHCOGrid.ColumnDefinitions.ElementAt(4).Width = new GridLength(1.44, GridUnitType.Star);
                            RHCOGrid.ColumnDefinitions.ElementAt(5).Width = new GridLength(0.81, GridUnitType.Star);
                        }

                        if (Device.Idiom == TargetIdiom.Tablet)
                        {
                            RHCOGrid.ColumnDefinitions.ElementAt(4).Width = new GridLength(1.84, GridUnitType.Star);
                            RHCOGrid.ColumnDefinitions.ElementAt(5).Width = new GridLength(0.81, GridUnitType.Star);

                        }

                        RHCOGrid.RowDefinitions.ElementAt(5).Height = new GridLength(2.75, GridUnitType.Star);

                        // Landscape shows the fan and side grids and hides the command list; the
                        // portrait branch does the reverse.
                        FanGrid.IsVisible = true;
                        LeftGrid.IsVisible = true;
                        RigthGrid.IsVisible = true;
                        lvlistCommands.IsVisible = false;
                        ingHouse.Source = "house_land.png";

                        if(Device.RuntimePlatform == "iOS" && Device.Idiom == TargetIdiom.Tablet)
                        {
                            Grid_inHouse.ColumnDefinitions.ElementAt(3).Width = new GridLength(1.103, GridUnitType.Star);
                        }
                    }
                }
                else
                {
                    viewModel.LogoHeightRequest = 30;
                    if (mainDeviceViewModel != null)
                    {
                        mainDeviceViewModel.IsLand = false;
                    }
                    if (ingHouse != null)
                    {
                        // In portrait, SuperMainGrid gets 0 : 1 : 0 on every platform and idiom,
                        // undoing the iOS tablet landscape split.
                        SuperMainGrid.RowDefinitions.ElementAt(0).Height = new GridLength(0, GridUnitType.Star);
                        SuperMainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(1, GridUnitType.Star);
                        SuperMainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0, GridUnitType.Star);

                        HouseGrid.RowDefinitions.ElementAt(0).Height = new GridLength(1.8, GridUnitType.Star);
                        HouseGrid.RowDefinitions.ElementAt(1).Height = new GridLength(1.68, GridUnitType.Star);
                        HouseGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0.418, GridUnitType.Star);

                        HouseGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(1.267, GridUnitType.Star);
                        HouseGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(3.255, GridUnitType.Star);
                        HouseGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(.232, GridUnitType.Star);

                        // These portrait widths apply to every idiom. Their total is 4.774, so
                        // column 4 at 1.94 gets about 41% and column 0 at 0.024 is almost nothing.
                        RHCOGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.024, GridUnitType.Star);
                        RHCOGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(1.2, GridUnitType.Star);
                        RHCOGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0.8, GridUnitType.Star);
                        RHCOGrid.ColumnDefinitions.ElementAt(3).Width = new GridLength(0, GridUnitType.Star);
                        RHCOGrid.ColumnDefinitions.ElementAt(4).Width = new GridLength(1.94, GridUnitType.Star);
                        RHCOGrid.ColumnDefinitions.ElementAt(5).Width = new GridLength(0.81, GridUnitType.Star);

                        // Row 3 of RHCOGrid is set only in portrait; a landscape pass leaves it at
                        // the height it last had.
                        RHCOGrid.RowDefinitions.ElementAt(3).Height = new GridLength(0.375, GridUnitType.Star);
                        RHCOGrid.RowDefinitions.ElementAt(5).Height = new GridLength(2.2, GridUnitType.Star);

                        FanGrid.IsVisible = false;
                        LeftGrid.IsVisible = false;
                        RigthGrid.IsVisible = false;
                        lvlistCommands.IsVisible = true;
                        ingHouse.Source = "house.png";

                        // lvlistCommands column widths and MainGrid row 1 are set only on iOS. On
                        // other platforms MainGrid row 1 keeps its last height, which is 3.4 star
                        // after a landscape pass.
                        if(Device.RuntimePlatform == "iOS")
                        {
                            if (Device.Idiom == TargetIdiom.Phone)
                            {
                                MainGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(0, GridUnitType.Star);
                                MainGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(1, GridUnitType.Star);
                                MainGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0, GridUnitType.Star);

                                MainGrid.RowDefinitions.ElementAt(0).Height = new GridLength(0, GridUnitType.Auto);
                                MainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(3.9, GridUnitType.Star);
                                MainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0, GridUnitType.Star);
                                MainGrid.RowDefinitions.ElementAt(3).Height = new GridLength(4.818, GridUnitType.Star);

                                // The 0.5 : 3.753 : 0.5 split gives the middle column 3.753 /
                                // 4.753, about 79% of the list width.
                                lvlistCommands.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.5, GridUnitType.Star);
                                lvlistCommands.ColumnDefinitions.ElementAt(1).Width = new GridLength(3.753, GridUnitType.Star);
                                lvlistCommands.ColumnDefinitions.ElementAt(2).Width = new GridLength(0.5, GridUnitType.Star);

                                Grid_inHouse.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.367, GridUnitType.Star);
                                Grid_inHouse.ColumnDefinitions.ElementAt(1).Width = new GridLength(0.448, GridUnitType.Star);
                                Grid_inHouse.ColumnDefinitions.ElementAt(3).Width = new GridLength(1.103, GridUnitType.Star);

                            }
                            if (Device.Idiom == TargetIdiom.Tablet)
                            {

                                // On iOS tablets MainGrid keeps side margins in portrait, with the
                                // middle column at 3 / 4 of the width.
                                MainGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.5, GridUnitType.Star);
                                MainGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(3, GridUnitType.Star);
                                MainGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0.5, GridUnitType.Star);

                                MainGrid.RowDefinitions.ElementAt(0).Height = new GridLength(0, GridUnitType.Auto);
                                MainGrid.RowDefinitions.ElementAt(1).Height = new GridLength(3.9, GridUnitType.Star);
                                MainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0, GridUnitType.Star);
                                MainGrid.RowDefinitions.ElementAt(3).Height = new GridLength(3.818, GridUnitType.Star);

                                lvlistCommands.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.538, GridUnitType.Star);
                                lvlistCommands.ColumnDefinitions.ElementAt(1).Width = new GridLength(3.68, GridUnitType.Star);
                                lvlistCommands.ColumnDefinitions.ElementAt(2).Width = new GridLength(0.538, GridUnitType.Star);

                                Grid_inHouse.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.367, GridUnitType.Star);
                                Grid_inHouse.ColumnDefinitions.ElementAt(1).Width = new GridLength(0.548, GridUnitType.Star);
                                Grid_inHouse.ColumnDefinitions.ElementAt(3).Width = new GridLength(1.003, GridUnitType.Star);
                            }
                        }
                        else
                        {
                            // On platforms other than iOS, portrait leaves columns 1 and 3 of
                            // Grid_inHouse at their last values.
                            Grid_inHouse.ColumnDefinitions.ElementAt(0).Width = new GridLength(0.267, GridUnitType.Star);

                            MainGrid.ColumnDefinitions.ElementAt(0).Width = new GridLength(0, GridUnitType.Star);
                            MainGrid.ColumnDefinitions.ElementAt(1).Width = new GridLength(1, GridUnitType.Star);
                            MainGrid.ColumnDefinitions.ElementAt(2).Width = new GridLength(0, GridUnitType.Star);

                            MainGrid.RowDefinitions.ElementAt(0).Height = new GridLength(0, GridUnitType.Auto);
                            MainGrid.RowDefinitions.ElementAt(2).Height = new GridLength(0, GridUnitType.Star);

                            // Tablets get a shorter bottom row of MainGrid than phones: 3.818
                            // against 4.818 star.
                            if (Device.Idiom == TargetIdiom.Tablet)
                            {
                                MainGrid.RowDefinitions.ElementAt(3).Height = new GridLength(3.818, GridUnitType.Star);
                            }
                            else
                            {
                                MainGrid.RowDefinitions.ElementAt(3).Height = new GridLength(4.818, GridUnitType.Star);
                            }
                        }

                        // This runs after the iOS tablet block above, so column 3 of Grid_inHouse
                        // ends at 2 star, not 1.003. Moving it earlier would change the result.
                        if(Device.RuntimePlatform == "iOS" && Device.Idiom == TargetIdiom.Tablet)
                        {
                            Grid_inHouse.ColumnDefinitions.ElementAt(3).Width = new GridLength(2, GridUnitType.Star);
                        }
                        
                    }
                }

                // MainGrid is shown again whether or not the layout block ran.
                if (MainGrid != null)
                    MainGrid.IsVisible = true;

                // Button styling runs on every size change, even when ingHouse is null, so it
                // needs viewModel to be set.
                if (Device.RuntimePlatform == "iOS")
                {
                    bool isXDevice = false;
                    // Dividing the long side by the short side gives the same ratio in both
                    // orientations; 375 x 812 and 812 x 375 both yield 2.1653.
                    double ratio = Math.Max(height, width) / Math.Min(height, width);
                    // The notch detection depends on the exact aspect ratio: a long/short side
                    // ratio of 2.1666667 within 0.0015 marks the tall-screen phones in either
                    // orientation, e.g. 812 / 375 = 2.1653 passes (difference 0.0013).
                    if (Math.Abs(ratio - 2.1666667f) < 0.0015f)
                    {
                        isXDevice = true;
                    }

                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        // This is an exact match on height alone and is checked before the ratio
                        // test, so isXDevice has no effect for these two heights. With height 320
                        // and a larger width, the landscape branch runs.
                        if (height == 568 || height == 320)
                        {
                            if (width > height)
                            {
                                viewModel.ButtonBorder = iPhone5ButtonBorder;
                                // The product is a double and the cast truncates: a radius of 23
                                // gives 18.4, stored as 18.
                                viewModel.ButtonRadius = (int)(iPhone5ButtonRadius * 0.8);
                            }
                            else
                            {
                                viewModel.ButtonBorder = iPhone5ButtonBorder;
                                viewModel.ButtonRadius = iPhone5ButtonRadius;
                            }

                        }
                        else
                        {
                            if (width > height)
                            {
                                if (!isXDevice)
                                {
                                    viewModel.ButtonBorder = iPhoneButtonBorder_land;
                                    viewModel.ButtonRadius = (int)(iPhoneButtonRadius_land * 0.8);
                                }
                                else
                                {
                                    viewModel.ButtonBorder = iPhoneXButtonBorder_land;
                                    // Unlike the other landscape cases, iPhoneXButtonRadius_land
                                    // is used without the 0.8 scale.
                                    viewModel.ButtonRadius = iPhoneXButtonRadius_land;
                                }
                            }
                            else
                            {
                                if (!isXDevice)
                                {
                                    viewModel.ButtonBorder = iPhoneButtonBorder;
                                    viewModel.ButtonRadius = iPhoneButtonRadius;
                                }
                                else
                                {
                                    viewModel.ButtonBorder = iPhoneXButtonBorder;
                                    viewModel.ButtonRadius = iPhoneXButtonRadius;
                                }
                            }
                        }
                    }

                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        if (width > height)
                        {
                            // iPad landscape radius follows the same 0.8 scale and truncation as
                            // the phone cases.
                            viewModel.ButtonBorder = iPadButtonBorder_land;
                            viewModel.ButtonRadius = (int)(iPadButtonRadius_land * 0.8);
                        }
                        else
                        {
                            viewModel.ButtonBorder = iPadButtonBorder;
                            viewModel.ButtonRadius = iPadButtonRadius;
                        }
                    }
                }
                else
                {
                    // On platforms other than iOS, tablets use the same border and radius in both
                    // orientations. Phones keep the border and scale only the radius.
                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        viewModel.ButtonBorder = AndroidTabletButtonBorder;
                        viewModel.ButtonRadius = AndroidTabletButtonRadius;
                    }
                    else
                    {
                        viewModel.ButtonBorder = AndroidButtonBorder;
                        if (width > height)
                        {
                            // Landscape phones get 60% of the radius, truncated: 20 gives 12 and
                            // 25 gives 15.
                            viewModel.ButtonRadius = (int)(AndroidButtonRadius * 0.6);
                        }
                        else
                        {
                            viewModel.ButtonRadius = AndroidButtonRadius;
                        }
                    }
                }


                this.width = width;
                this.height = height;
            }
            
        }

        /// <summary>
        /// Returns true when the two values differ by less than 0.0015; the float literal is
        /// widened to double. This is the same tolerance as the ratio test above, so 2.1653 against
        /// 2.1666667 gives true.
        /// </summary>
        public bool Equals3DigitPrecision(double left, double right)
        {
            return Math.Abs(left - right) < 0.0015f;
        }

        /// <summary>
        /// Tapping the header has no effect, because this handler is empty.
        /// </summary>
        void HeaderTapped(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Hands the sender and event args to OnBack unchanged.
        /// </summary>
        public void OnTapBack(object sender, EventArgs args)
        {
            OnBack(sender, args);
        }
    }
}
