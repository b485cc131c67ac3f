/*
 * Resizes rows of the About page's MainCommandGrid whenever the page is given a new size, choosing
 * a landscape layout when width exceeds height and a portrait one otherwise. The constructor
 * builds the XAML controls and traces any exception through MvvmCross instead of letting it
 * escape. The width and height fields remember the last size laid out, so repeated calls with an
 * unchanged size skip the row updates.
 */
using System;
using System.Linq;
using MvvmCross.Platform;

namespace Valbetra.Uvc.Mobile.Pages
{
    public partial class AboutPage : BasePage
    {
        /// <summary>
        /// Last size laid out; starting at zero means the first non-zero allocation always triggers
        /// a layout.
        /// </summary>
        private double width = 0;
        private double height = 0;

        public AboutPage()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                Mvx.Trace("On create About exeption : " + e.Message);
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width != this.width || height != this.height)
            {
                // Landscape hides rows 0 and 6 and gives row 1 a fifth of the height, e.g. 400
                // tall gives an 80-unit row.
                if (width > height)
                {
                    MainCommandGrid.RowDefinitions.ElementAt(0).Height = new Xamarin.Forms.GridLength(0, Xamarin.Forms.GridUnitType.Absolute);
                    MainCommandGrid.RowDefinitions.ElementAt(1).Height = new Xamarin.Forms.GridLength(height / 5, Xamarin.Forms.GridUnitType.Absolute);
                    MainCommandGrid.RowDefinitions.ElementAt(2).Height = new Xamarin.Forms.GridLength(25, Xamarin.Forms.GridUnitType.Absolute);
                    MainCommandGrid.RowDefinitions.ElementAt(6).Height = new Xamarin.Forms.GridLength(0, Xamarin.Forms.GridUnitType.Absolute);
                }
                else
                {
                    // Portrait restores fixed 50-unit rows 0 and 2, lets row 1 take the remaining
                    // space and shows row 6 at 25 units.
                    MainCommandGrid.RowDefinitions.ElementAt(0).Height = new Xamarin.Forms.GridLength(50, Xamarin.Forms.GridUnitType.Absolute);
                    MainCommandGrid.RowDefinitions.ElementAt(1).Height = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star);
                    MainCommandGrid.RowDefinitions.ElementAt(2).Height = new Xamarin.Forms.GridLength(50, Xamarin.Forms.GridUnitType.Absolute);
                    MainCommandGrid.RowDefinitions.ElementAt(6).Height = new Xamarin.Forms.GridLength(25, Xamarin.Forms.GridUnitType.Absolute);
                }

                this.width = width;
                this.height = height;
            }         
        }
    }
}
