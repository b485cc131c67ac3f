/*
 * Xamarin.Forms application whose constructor loads its XAML and shows MainPage as the root page;
 * the lifecycle handlers do nothing.
 */
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
