/*
 * Switches the Help page between landscape and portrait layouts when its size changes. Width
 * greater than height selects landscape. Each layout sets star weights for the three MainGrid
 * rows, plus one HeaderGrid column and one HeaderGrid row. The constructor traces any exception
 * from building the XAML through MvvmCross instead of throwing it. The last applied size is cached
 * in the width and height fields so that repeated calls with the same size do nothing.
 */
using System;
using System.Linq;
using MvvmCross.Platform;

namespace Valbetra.Uvc.Mobile.Pages
{
    public partial class HelpPage : BasePage
    {
        /// <summary>
        /// Zero until the first layout, so the first non-zero size always applies one of the two
        /// layouts.
        /// </summary>
        private double width = 0;
        private double height = 0;

        public HelpPage()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                Mvx.Trace("On create HelpPage exeption : " + e.Message);
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width != this.width || height != this.height)
            {
                if (width > height)
                {
                    // Star weights are relative, e.g. the middle row gets 6.515 of 8.617 parts,
                    // about 76% of the height; header column 3 widens and header row 1 shrinks to
                    // 1 unit.
                    MainGrid.RowDefinitions.ElementAt(0).Height = new Xamarin.Forms.GridLength(1.39, Xamarin.Forms.GridUnitType.Star);
                    MainGrid.RowDefinitions.ElementAt(1).Height = new Xamarin.Forms.GridLength(6.515, Xamarin.Forms.GridUnitType.Star);
                    MainGrid.RowDefinitions.ElementAt(2).Height = new Xamarin.Forms.GridLength(0.712, Xamarin.Forms.GridUnitType.Star);

                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new Xamarin.Forms.GridLength(4, Xamarin.Forms.GridUnitType.Star);
                    HeaderGrid.RowDefinitions.ElementAt(1).Height = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Absolute);
                }
                else
                {
                    // Portrait gives the middle row a larger share (7.727 of 9.129 parts, about
                    // 85%), collapses header column 3 to zero width and opens header row 1 to 10
                    // units.
                    MainGrid.RowDefinitions.ElementAt(0).Height = new Xamarin.Forms.GridLength(0.89, Xamarin.Forms.GridUnitType.Star);
                    MainGrid.RowDefinitions.ElementAt(1).Height = new Xamarin.Forms.GridLength(7.727, Xamarin.Forms.GridUnitType.Star);
                    MainGrid.RowDefinitions.ElementAt(2).Height = new Xamarin.Forms.GridLength(0.512, Xamarin.Forms.GridUnitType.Star);

                    HeaderGrid.ColumnDefinitions.ElementAt(3).Width = new Xamarin.Forms.GridLength(0, Xamarin.Forms.GridUnitType.Absolute);
                    HeaderGrid.RowDefinitions.ElementAt(1).Height = new Xamarin.Forms.GridLength(10, Xamarin.Forms.GridUnitType.Absolute);
                }

                this.width = width;
                this.height = height;
            }
        }
    }
}
