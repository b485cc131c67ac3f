/*
 * MvvmCross Forms application whose constructor loads its XAML and whose lifecycle handlers call
 * the base handler and then write a trace line. Every step is wrapped so that an exception is
 * traced or dropped instead of escaping, and static fields hold the screen size and a language
 * code for other code to read.
 */
using System;
using MvvmCross.Forms.Presenter.Core;
using MvvmCross.Platform;
using Plugin.Multilingual;

namespace Valbetra.Uvc.Mobile
{
	public partial class ValbetraMvxFormsApp : MvxFormsApp
	{
        public static double ScreenWidth;
        public static double ScreenHeight;
        /// <summary>
        /// Holds "EN" until some other code assigns it.
        /// </summary>
        public static string CurrentLanguage = "EN";

        public ValbetraMvxFormsApp()
		{
			try
			{
				var tmp = CrossMultilingual.Current.CurrentCultureInfo.TwoLetterISOLanguageName;
				tmp = CrossMultilingual.Current.DeviceCultureInfo.TwoLetterISOLanguageName;

				InitializeComponent();
			}
			catch (Exception e)
			{
			    // If either culture lookup above throws, InitializeComponent is skipped and this
			    // trace line is the only record of it.
			    Mvx.Trace($"On create ValbetraMvxFormsApp exeption : {e.Message}");
			}
        }
        protected override void OnStart()
        {
            try
            {
                base.OnStart();
                Mvx.Trace($"App Start");
            }
            catch (Exception)
            {

            }
        }
        protected override void OnResume()
        {
            try
            {
                base.OnResume();
                Mvx.Trace($"App Resume");
            }
            catch (Exception)
            {

            }
        }
        protected override void OnSleep()
        {
            try
            {
                base.OnSleep();
                Mvx.Trace($"App Sleep");
            }
            catch (Exception)
            {

            }
        }
    }
}
