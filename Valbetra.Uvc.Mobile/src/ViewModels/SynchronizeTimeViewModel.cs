/*
 * Shows the phone's current time and date, refreshed every half second while the page is active.
 * On request, it writes the current time to the device as a Unix timestamp, then closes the page.
 */
using System;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Models;
using Xamarin.Forms;
using MvvmCross.Core.ViewModels;
using Valbetra.Uvc.Core;
using Acr.UserDialogs;

namespace Valbetra.Uvc.Mobile.ViewModels
{
	class SynchronizeTimeViewModel : BaseViewModel
	{
		private bool isRunTimer = true;

		public SynchronizeTimeViewModel(IUserDialogs userDialogs) : base(userDialogs)
		{ }

		public string CurrentTime
		{
			get { return DateTime.Now.ToString("HH:mm:ss"); }
		}
		public string CurrentDate
		{
			get { return DateTime.Now.ToString("yyyy.MM.dd"); }
		}

		/// <summary>
		/// Returning false tells Device.StartTimer to stop calling, so the timer ends on the first
		/// tick after Suspend clears the flag.
		/// </summary>
		bool OnTimer()
		{
			RaisePropertyChanged("CurrentTime");
			RaisePropertyChanged("CurrentDate");
			return isRunTimer;
		}

		public override void Resume()
		{
			// The flag is set before the timer starts; otherwise a timer started after a Suspend
			// would stop on its first tick.
			isRunTimer = true;
			base.Resume();

			Device.StartTimer(TimeSpan.FromSeconds(0.5), OnTimer);
		}

		public override void Suspend()
		{
			base.Suspend();
			this.isRunTimer = false;
		}

		public MvxCommand SynchronizeCommand
		{
			get
			{
				return new MvxCommand(() => 
				{
					SynchronizeTime();
				});
			}
		}

		public async void SynchronizeTime()
		{
			// The local clock time is converted to seconds and narrowed to 32 bits, then written
			// as the one value of that parameter.
			uint curTime = (uint)DateTimeConverter.ConvertToUnixTimestamp(DateTime.Now);
			ParamsWrite(new ParameterRawData(
				ParameterNames.RERamOsTimeUtcHi,
				RtdbDataConverter.ToRaw(curTime)
				));
			Close(this);
		
		}

	}
}
