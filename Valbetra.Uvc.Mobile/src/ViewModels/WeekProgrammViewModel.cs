/*
 * Builds view models for weekly ventilation programs. WeekProgrammViewModel selects one program
 * from the inherited programs list using the device's selected-program number, writes the user's
 * later choice back, and exposes the chosen program's days. WeekProgram11ViewModel keeps one day
 * program per weekday in a dictionary and copies them into a stable observable list.
 * DayProgramViewModel turns one day's hour-to-state map into hour rows with a localized weekday
 * label. ProgramHourViewModel turns one hour's state into display flags and a name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Mobile.Utils;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Models;
using Valbetra.Uvc.Core;
using Plugin.Multilingual;
using System.Collections.ObjectModel;
using Acr.UserDialogs;

namespace Valbetra.Uvc.Mobile.ViewModels
{
    /// <summary>
    /// A dictionary from weekday to that day's view model; it adds no behaviour of its own.
    /// </summary>
    public sealed class DaysProgramViewModelCollection : Dictionary<DayOfWeek, DayProgramViewModel>
    {
		public DaysProgramViewModelCollection()
		{ }
    }

	/// <summary>
	/// A week program whose days can each hold a different program. It starts with seven empty days
	/// from Monday to Sunday and shows them through DayPrograms.
	/// </summary>
	public class WeekProgram11ViewModel : BaseWeekProgramViewModel
	{
		private readonly DaysProgramViewModelCollection days;
		/// <summary>
		/// Created once and then cleared and refilled, so views bound to it keep the same
		/// collection object.
		/// </summary>
		private readonly ObservableCollection<DayProgramViewModel> daysprog;

		public WeekProgram11ViewModel(WeekProgramNumbers number, string name):base(number, name, null)
		{
            days = new DaysProgramViewModelCollection();
            days.Add(DayOfWeek.Monday, new DayProgramViewModel(DayProgramKind.Monday, DayProgram.CreateEmpty()));
            days.Add(DayOfWeek.Tuesday, new DayProgramViewModel(DayProgramKind.Tuesday, DayProgram.CreateEmpty()));
            days.Add(DayOfWeek.Wednesday, new DayProgramViewModel(DayProgramKind.Wednesday, DayProgram.CreateEmpty()));
            days.Add(DayOfWeek.Thursday, new DayProgramViewModel(DayProgramKind.Thursday, DayProgram.CreateEmpty()));
            days.Add(DayOfWeek.Friday, new DayProgramViewModel(DayProgramKind.Friday, DayProgram.CreateEmpty()));
            days.Add(DayOfWeek.Saturday, new DayProgramViewModel(DayProgramKind.Saturday, DayProgram.CreateEmpty()));
            days.Add(DayOfWeek.Sunday, new DayProgramViewModel(DayProgramKind.Sunday, DayProgram.CreateEmpty()));
			daysprog = new ObservableCollection<DayProgramViewModel>();
			RefreshDayProgs();
		}
		public DaysProgramViewModelCollection Days
		{
			get { return days; }
		}
		/// <summary>
		/// Reads an entry from programms for all seven DayOfWeek values, so programms must have one
		/// for each. It replaces each day's view model, then rebuilds the list once and notifies
		/// Days.
		/// </summary>
		public void Update(DayProgramCollection programms)
		{
            foreach (DayOfWeek d in Enum.GetValues(typeof(DayOfWeek)))
				UpdatePrivate(d, programms[d]);
			RefreshDayProgs();
			RaisePropertyChanged("Days");
		}
		private void UpdatePrivate(DayOfWeek dof, DayProgram dp)
		{
            // The cast keeps the numeric value, so DayOfWeek.Sunday, which is 0, becomes the
            // DayProgramKind member numbered 0.
            days[dof] = new DayProgramViewModel((DayProgramKind)dof, dp);
		}
		/// <summary>
		/// Replaces a single day, then rebuilds the whole list in the same way as the full update.
		/// </summary>
		public void Update(DayOfWeek dof, DayProgram dp)
		{
			UpdatePrivate(dof,dp);
			RefreshDayProgs();
			RaisePropertyChanged("Days");
		}
		/// <summary>
		/// Refills the list from Days in that dictionary's enumeration order. Bound views see a
		/// clear followed by one add per day.
		/// </summary>
		private void RefreshDayProgs()
		{
			daysprog.Clear();
            foreach (KeyValuePair<DayOfWeek, DayProgramViewModel> d in Days)
			daysprog.Add(d.Value);
			RaisePropertyChanged("DayPrograms");
		}
		public override IEnumerable<DayProgramViewModel> DayPrograms
		{
			get
			{
				return daysprog;
			}
		}
	}

    /// <summary>
    /// Page model for choosing the active week program. The choice comes from the device on load
    /// and is sent back to the device when the user changes it.
    /// </summary>
    public class WeekProgrammViewModel : BaseViewModel
    {
        private BaseWeekProgramViewModel currentProgram;
        private BaseWeekProgramViewModel w11test;
        private bool isW11;

        public WeekProgrammViewModel(IUserDialogs userDialogs) : base(userDialogs)
        {
            // The device value is used here as a position in programs. currentProgram is still
            // null at this point, so this first assignment writes nothing back.
            SelectedProgramm = programs[(int)dataManager.NumOfWeekProgram.Value];
            SetDepending(dataManager);
        }
        public ObservableCollection<BaseWeekProgramViewModel> Test {
            get { return programs; }
        }
        /// <summary>
        /// Acts only when a different program is chosen. It writes the new number to the device
        /// unless this is the first selection, marks the entry for the current weekday and hour,
        /// and records whether the choice is P11.
        /// </summary>
        public BaseWeekProgramViewModel SelectedProgramm
        {
            get { return currentProgram; }
            set
            {
                if (currentProgram != value)
                {
                    if (currentProgram != null)
                    {
                        ParamsWrite(new ParameterRawData(ParameterNames.RwIdxSelectedWeekProgram, RtdbDataConverter.ToRaw((uint)value.Number)));
                    }
                    currentProgram = value;
                    // DateTime.Hour is 0 to 23; it is cast straight to Hours, so 14:40 passes the
                    // value 14.
                    currentProgram.UpdateCurrentSelectionByTime(DateTime.Now.DayOfWeek, (Hours)DateTime.Now.Hour);
                    IsW11 = (currentProgram.Number == WeekProgramNumbers.P11);
                    // W11test keeps the last P11 program and is not cleared when another program
                    // is chosen.
                    if (IsW11)
                        W11test = value;
                    RaisePropertyChanged("SelectedProgramm");
                    RaisePropertyChanged("DayProgList");
                    RaisePropertyChanged("FinishLoad");
                }
            }
        }

        public bool FinishLoad
        {
            get;
            set;
        }
        public ObservableCollection<DayProgramViewModel> DayProgList
        {
            get
            {
                // Returns a new copy of the selected program's days on each read, so it needs a
                // program to be selected.
                return new ObservableCollection<DayProgramViewModel>(currentProgram.DayPrograms);
            }
        }
        public void WriteCurrentProgram()
        {
        }

        public BaseWeekProgramViewModel W11test
        {
            get { return  w11test; }
            set
            {
                w11test = value;
                RaisePropertyChanged("W11test");
            }
        }

        public bool IsW11
        {
            get { return isW11; }
            set
            {
                isW11 = value;
                RaisePropertyChanged("IsW11");
            }
        }

        public void SetDepending(DataManager dataManager)
        {
            AttachHandlers(dataManager.NumOfWeekProgram);
        }

        private void AttachHandlers(UIntRtdbDataHandler numOfWeekProgram)
        {
            // Finds the program whose Number equals the device value, falling back to the first
            // entry. It assigns the field directly, which skips the setter and so writes nothing
            // back to the device.
            numOfWeekProgram.Changed += () =>
                {
                    currentProgram = programs.FirstOrDefault(p => (uint)p.Number == numOfWeekProgram.Value) ??
                                     programs[0];
                    currentProgram.UpdateCurrentSelectionByTime(DateTime.Now.DayOfWeek, (Hours)DateTime.Now.Hour);
                    IsW11 = (currentProgram.Number == WeekProgramNumbers.P11);
                    if (IsW11)
                        W11test = currentProgram;
                    RaisePropertyChanged("SelectedProgramm");
                    RaisePropertyChanged("DayProgList");
                };
            // Requests the selected-program value once; the handler above then applies it.
            ParamsOnceRead(GetDependencies());
        }

        public IEnumerable<ParameterNames> GetDependencies()
        {
            return new[]
			{
				ParameterNames.RwIdxSelectedWeekProgram
			};
        }

        public override void Resume()
        {
            base.Resume();
        }

        public override void Suspend()
        {
            base.Suspend();
        }
    }

	/// <summary>
	/// Wraps one day's program for display: a row for each hour, plus a weekday label in the chosen
	/// language.
	/// </summary>
	public class DayProgramViewModel
	{
		private readonly ObservableCollection<ProgramHourViewModel> hoursVm;
		private readonly DayProgramKind kind;
		public LocalizedResources Resources { get; private set; }
		public DayProgramViewModel(DayProgramKind dpk, DayProgram day)
		{
			// The app language is kept unless the phone's two-letter language is one of the six
			// listed. For example, a phone set to "de" gives German labels, while "es" keeps the
			// app language.
			var language = ValbetraMvxFormsApp.CurrentLanguage;
			var phoneLanguage = CrossMultilingual.Current.CurrentCultureInfo.TwoLetterISOLanguageName;
			switch (phoneLanguage)
			{
			//если они подходят - делаем их дефолтными
			case "en":
			case "da":
			case "de":
			case "fr":
			case "it":
			case "nl":
				language = phoneLanguage;
				break;
			}
			Resources = new LocalizedResources(typeof(Resource), new System.Globalization.CultureInfo(language));

			kind = dpk;
			hoursVm = new ObservableCollection<ProgramHourViewModel>();

            // Adds one row per entry in the day, in the order the day enumerates them; the rows
            // get no dialog service.
            foreach (KeyValuePair<Hours, WeekProgramHourState> h in day)
				hoursVm.Add(new ProgramHourViewModel(h.Key, h.Value, null));
		}

        /// <summary>
        /// HourProgram and HourProgramm return the same collection, typed two ways for different
        /// bindings.
        /// </summary>
        public IEnumerable<ProgramHourViewModel> HourProgram
		{
			get { return hoursVm; }
		}
		public ObservableCollection<ProgramHourViewModel> HourProgramm
		{
			get { return hoursVm; }
		}
		public DayProgramKind Kind
		{
			get { return kind; }
		}
		/// <summary>
		/// Each single day has its own resource key, WorkDay and WeekandDay use combined labels,
		/// and any other kind yields an empty string.
		/// </summary>
		public string StrKind
		{
			get
			{
				switch (Kind)
				{
				case DayProgramKind.Sunday:
					return Resources["WeekprogrammPage_Sunday"];
				case DayProgramKind.Monday:
					return Resources["WeekprogrammPage_Monday"];
				case DayProgramKind.Tuesday:
					return Resources["WeekprogrammPage_Tuesday"];
				case DayProgramKind.Wednesday:
					return Resources["WeekprogrammPage_Wednesday"];
				case DayProgramKind.Thursday:
					return Resources["WeekprogrammPage_Thursday"];
				case DayProgramKind.Friday:
					return Resources["WeekprogrammPage_Friday"];
				case DayProgramKind.Saturday:
					return Resources["WeekprogrammPage_Saturday"];
				case DayProgramKind.WorkDay:
					return Resources["WeekprogrammPage_Mon_Fri"];
				case DayProgramKind.WeekandDay:
					return Resources["WeekprogrammPage_weekend"];
				default:
					return "";
				}
			}
		}
	}

	/// <summary>
	/// Read-only display of one hour of a day program. IsCurrent is the only value that can change
	/// after construction.
	/// </summary>
	public class ProgramHourViewModel : BaseViewModel
	{
		private readonly string hour;
		private readonly bool fanStep1;
		private readonly bool fanStep2;
		private readonly bool fanStep3;
		private readonly bool fanStep4;
		private readonly bool isDemand;
		private readonly bool isDemand1;
		private readonly bool isDemand2;
		private readonly bool isDemand3;
		private readonly bool isIncorrect;
		private readonly string demand;

		private bool isCurrent;

		private readonly Hours hourKind;
		public ProgramHourViewModel(Hours hourOfDay, WeekProgramHourState state, IUserDialogs userDialogs) : base(userDialogs)
		{
			hourKind = hourOfDay;
			var hourNumeric = (int)hourOfDay;
			// The label runs from this hour to the next: hour 7 gives "07-08" and hour 23 gives
			// "23-24".
			hour = string.Format("{0:D2}-{1:D2}", hourNumeric, hourNumeric + 1);
			isCurrent = false;
			fanStep1 = false;
			fanStep2 = false;
			fanStep3 = false;
			fanStep4 = false;
			isDemand = false;
			isDemand1 = false;
			isDemand2 = false;
			isDemand3 = false;
			// Every field starts as an hour with no state, so None leaves them unchanged.
			demand = WeepProgramHourStateUtility.GetGuiName(WeekProgramHourState.None);
			isIncorrect = false;
			
			// Fan steps add up: FanStep3 sets steps 1 to 3, so a view can light one bar per level.
			// Demand1 to Demand3 each set their own flag, while Demand4 and Demand5 set only
			// IsDemand and the name. Any state not listed is marked incorrect.
			switch (state)
			{
			case WeekProgramHourState.FanStep1:
				fanStep1 = true;
				break;
			case WeekProgramHourState.FanStep2:
				fanStep1 = true;
				fanStep2 = true;
				break;
			case WeekProgramHourState.FanStep3:
				fanStep1 = true;
				fanStep2 = true;
				fanStep3 = true;
				break;
			case WeekProgramHourState.FanStep4:
				fanStep1 = true;
				fanStep2 = true;
				fanStep3 = true;
				fanStep4 = true;
				break;
			case WeekProgramHourState.Demand1:
				isDemand = true;
				isDemand1 = true;
				demand = WeepProgramHourStateUtility.GetGuiName(WeekProgramHourState.Demand1);
				break;
			case WeekProgramHourState.Demand2:
				isDemand = true;
				isDemand2 = true;
				demand = WeepProgramHourStateUtility.GetGuiName(WeekProgramHourState.Demand2);
				break;
			case WeekProgramHourState.Demand3:
				isDemand = true;
				isDemand3 = true;
				demand = WeepProgramHourStateUtility.GetGuiName(WeekProgramHourState.Demand3);
				break;
			case WeekProgramHourState.Demand4:
				isDemand = true;
				demand = WeepProgramHourStateUtility.GetGuiName(WeekProgramHourState.Demand4);
				break;
			case WeekProgramHourState.Demand5:
				isDemand = true;
				demand = WeepProgramHourStateUtility.GetGuiName(WeekProgramHourState.Demand5);
				break;
			case WeekProgramHourState.None:
				break;
			default:
				demand = WeepProgramHourStateUtility.GetGuiName(WeekProgramHourState.Incorrect);
				isIncorrect = true;
				break;
			}
		}
		public string Hour
		{
			get { return hour; }
		}
		public string Demand
		{
			get { return demand; }
		}
		public bool FanStep1
		{
			get { return fanStep1; }
		}
		public bool FanStep2
		{
			get { return fanStep2; }
		}
		public bool FanStep3
		{
			get { return fanStep3; }
		}
		public bool FanStep4
		{
			get { return fanStep4; }
		}
		public bool IsDemand
		{
			get { return isDemand; }
		}
		public bool IsDemand1
		{
			get { return isDemand1; }
		}
		public bool IsDemand2
		{
			get { return isDemand2; }
		}
		public bool IsDemand3
		{
			get { return isDemand3; }
		}
		public bool IsIncorrect
		{
			get { return isIncorrect; }
		}
		public Hours HourKind
		{
			get { return hourKind; }
		}
		public bool IsCurrent
		{
			get { return isCurrent; }
			// The only setter in this class; it notifies so a view can highlight the current hour.
			set { isCurrent = value; RaisePropertyChanged("IsCurrent"); }
		}
	}

}
