/*
 * Holds a night-mode window as a start and an end time of day, shows each as a labelled HH:mm
 * string, and lets one picker edit either time through CurrentTime, with IsShowTicker choosing
 * which. The constructor copies the inherited StartTime and EndTime into the page. SetDepending
 * then subscribes to the device's start and end hour and minute values and asks for them once, so
 * the page follows the device when they arrive. SetTime splits both times back into those four
 * values, writes them in one call and closes the page.
 */
using System;
using System.Collections.Generic;
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Models;
using MvvmCross.Core.ViewModels;
using Acr.UserDialogs;

namespace Valbetra.Uvc.Mobile.ViewModels
{
	class NigthModeViewModel:BaseViewModel
	{
		/// <summary>
		/// Default start of 23:00 and end of 07:00; the constructor replaces both before the page
		/// binds.
		/// </summary>
		private TimeSpan startTime=new TimeSpan(23,0,0);
		private TimeSpan endTime=new TimeSpan(7,0,0);
		/// <summary>
		/// Besides its own name, the setter notifies CurrentTime and StrStartTime, because both are
		/// derived from this value.
		/// </summary>
		public TimeSpan LStartTime
		{
			get { return startTime; }
			set
			{
				startTime=value;
				RaisePropertyChanged("LStartTime");
				RaisePropertyChanged("CurrentTime");
				RaisePropertyChanged("StrStartTime");
			}
		}
		public string StrStartTime
		{
			// A start of 23:05 gives the localized label, a space and "23:05"; hours and minutes
			// are padded to two digits.
			get { return string.Format("{0} {1:00}:{2:00}", Resources["NightModePage_StartTime"], LStartTime.Hours, LStartTime.Minutes);}
		}
		public string StrEndTime
		{
			get { return string.Format("{0} {1:00}:{2:00}", Resources["NightModePage_Endtime"], LEndTime.Hours, LEndTime.Minutes);}
		}
		public TimeSpan LEndTime
		{
			get { return endTime; }
			set
			{
				endTime = value; 
				RaisePropertyChanged("LEndTime");
				RaisePropertyChanged("CurrentTime");
				RaisePropertyChanged("StrEndTime");
				
			}
		}

		private bool isShowTicker;

		public bool IsShowTicker
		{
			get { return isShowTicker; }
			set { 
				isShowTicker = value;
				 RaisePropertyChanged("IsShowTicker");
				RaisePropertyChanged("CurrentTime");
			}
		}


		/// <summary>
		/// With IsShowTicker false this reads and writes the start time; with it true, the end
		/// time. Switching the flag therefore points the same control at the other value.
		/// </summary>
		public TimeSpan CurrentTime
		{
			get
			{
				return !IsShowTicker ? LStartTime : LEndTime;
			}
			set
			{
				if (!IsShowTicker)
				{
					LStartTime = value;
				}
				else
				{
					LEndTime = value;
				}
			}
		}
		public NigthModeViewModel(IUserDialogs userDialogs) : base(userDialogs)
		{
			LStartTime = StartTime;
			LEndTime = EndTime;
			SetDepending(dataManager);
		}
		public void SetDepending(DataManager dataManager)
		{
			// Removing the handler before adding it keeps a single start-hour subscription even if
			// SetDepending runs again.
			dataManager.RomIdxNightModeStartHour.Changed -= SetStartTime;
			dataManager.RomIdxNightModeStartHour.Changed += SetStartTime;
			// Either the hour or the minute may change alone, so each handler rebuilds the full
			// time from both current values; the times this page shows follow it.
			dataManager.RomIdxNightModeStartMin.Changed += (() => LStartTime = StartTime = new TimeSpan(
				(int)dataManager.RomIdxNightModeStartHour.Value, (int)dataManager.RomIdxNightModeStartMin.Value, 0));
			dataManager.RomIdxNightModeEndHour.Changed += (() => LEndTime = EndTime = new TimeSpan(
				(int)dataManager.RomIdxNightModeEndHour.Value, (int)dataManager.RomIdxNightModeEndMin.Value, 0));
			dataManager.RomIdxNightModeEndMin.Changed += (() => LEndTime = EndTime = new TimeSpan(
				(int)dataManager.RomIdxNightModeEndHour.Value, (int)dataManager.RomIdxNightModeEndMin.Value, 0));

			ParamsOnceRead(GetDependencies());
		}
		private void TimePickerShow()
		{
			Xamarin.Forms.TimePicker picker = new Xamarin.Forms.TimePicker { Time = new TimeSpan(23,00,0) };
			picker.Focus();
		}
		public void SetStartTime()
		{
			LStartTime = StartTime = new TimeSpan(
                (int)dataManager.RomIdxNightModeStartHour.Value,
				(int)dataManager.RomIdxNightModeStartMin.Value, 0);
		}
		public MvxCommand SetTimeCommand
		{
			get
			{
				return new MvxCommand(() =>
				{
					SetTime();
				});
			}
		}
		/// <summary>
		/// Each time is split into whole hours and minutes, for example 22:30 into 22 and 30, and
		/// all four values go in one write before the page closes.
		/// </summary>
		public void SetTime()
		{
			ParamsWrite(
				new ParameterRawData(ParameterNames.EeIdxNightModeStartHour, RtdbDataConverter.ToRaw((uint)LStartTime.Hours)),
				new ParameterRawData(ParameterNames.EeIdxNightModeStartMin, RtdbDataConverter.ToRaw((uint)LStartTime.Minutes)),
				new ParameterRawData(ParameterNames.EeIdxNightModeEndHour, RtdbDataConverter.ToRaw((uint)LEndTime.Hours)),
				new ParameterRawData(ParameterNames.EeIdxNightModeEndMin, RtdbDataConverter.ToRaw((uint)LEndTime.Minutes))
				);
			Close(this);
		}
		public IEnumerable<ParameterNames> GetDependencies()
		{
			return new[] { ParameterNames.EeIdxNightModeStartHour, ParameterNames.EeIdxNightModeStartMin, ParameterNames.EeIdxNightModeEndHour, ParameterNames.EeIdxNightModeEndMin };
		}
	}
}
