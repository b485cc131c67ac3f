/*
 * Lets the user pick a filter period in steps of 30 days, from 30 to 360, wrapping at both ends.
 * The value starts from the inherited BaseCountDays, is replaced when the device's default filter
 * time arrives, and SetPeriod writes it back and closes the page.
 */
using System.Collections.Generic;
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Models;
using MvvmCross.Core.ViewModels;
using Acr.UserDialogs;

namespace Valbetra.Uvc.Mobile.ViewModels
{
	public class SetFilterPeriodViewModel : BaseViewModel
	{
		private int countDays = 360;

		public SetFilterPeriodViewModel(IUserDialogs userDialogs) : base(userDialogs)
		{
			CountDays = BaseCountDays;
			SetDepending(dataManager);
		}

		public MvxCommand OnTapMinus
		{
			get { return new MvxCommand(() => { MinusCommand(); }); }
		}

		public MvxCommand OnTapPlus
		{
			get { return new MvxCommand(() => { PlusCommand(); }); }
		}

		public int CountDays
		{
			get { return countDays; }
			set { countDays = value; RaisePropertyChanged("CountDays"); }
		}

		private void MinusCommand()
		{
			// Stepping below 30 wraps to 360: 30 becomes 0, which resets to 360. A device value of
			// 45 also drops to 15 and then wraps to 360.
			countDays -= 30;
			if (countDays < 30) countDays = 360;
			RaisePropertyChanged("CountDays");
		}

		private void PlusCommand()
		{
			// Stepping above 360 wraps to 30: 360 becomes 390, which resets to 30.
			countDays += 30;
			if (countDays > 360) countDays = 30;
			RaisePropertyChanged("CountDays");
		}

		public void SetDepending(DataManager dataManager)
		{
			// Each change of the device value overwrites the displayed count, including any
			// unsaved edit made with the buttons.
			dataManager.FilterDefaultTime.Changed += (() => CountDays = (int)dataManager.FilterDefaultTime.Value);
			ParamsOnceRead(GetDependencies());
		}

		public IEnumerable<ParameterNames> GetDependencies()
		{
			return new[]
			{
				ParameterNames.EeIdxFilterDefaultTime
			};
		}

		public MvxCommand SetPeriodCommand
		{
			get
			{
				return new MvxCommand(() =>
				{
					SetPeriod();
				});
			}
		}
		public void SetPeriod()
		{
			ParamsWrite(
				new ParameterRawData(
					ParameterNames.EeIdxFilterDefaultTime,
					RtdbDataConverter.ToRaw(CountDays))
			);
			Close(this);
		}
	}
}
