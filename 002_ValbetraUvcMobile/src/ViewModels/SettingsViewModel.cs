namespace Valbetra.Uvc.Mobile.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Acr.UserDialogs;
    using Valbetra.Uvc.Rtdb;
    using Model;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
 

    /// <summary>
    /// Settings menu; each command opens a sub-page, and change handlers keep the shown values in
    /// step with the unit's data.
    /// </summary>
    public class SettingsViewModel : BaseViewModel
    {

        public MvxCommand ShowWeekProgramm
        {
            get { return new MvxCommand(WeekProgrammShow); }
        }

        public MvxCommand ShowFilterReset
        {
            get { return new MvxCommand(FilterResetShow); }
        }

        public MvxCommand ShowSetFilterPeriod
        {
            get { return new MvxCommand(SetFilterPeriodShow); }
        }

        public MvxCommand ShowNigthMode
        {
            get { return new MvxCommand(NigthModeShow); }
        }

        public MvxCommand ShowAfterHeater
        {
            get { return new MvxCommand(AfterHeaterShow); }
        }

        public MvxCommand ShowSynchronizeTime
        {
            get { return new MvxCommand(SynchronizeTimeShow); }
        }
       
        
        private void WeekProgrammShow()
        {
            // The returned task is not awaited, so this line does not delay what follows.
            Task.Delay(100);
            Mvx.Trace("****************** button wwek was push");
            LoadWeek = true;
            // Each sub-page gets its own copy of this page's bundle data, so changes there do not
            // affect this bundle.
            var bundle = new MvxBundle(new Dictionary<string, string>(Bundle.Data));
            ShowViewModel<WeekProgrammViewModel>(bundle);
            // LoadWeek is reset straight after navigation is requested, not when the page has
            // finished loading.
            LoadWeek = false;
        }

        private void FilterResetShow()
        {
            var bundle = new MvxBundle(new Dictionary<string, string>(Bundle.Data));
            ShowViewModel<FilterResetViewModel>(bundle);
            
        }
 
        private void SetFilterPeriodShow()
        {
            var bundle = new MvxBundle(new Dictionary<string, string>(Bundle.Data));
            ShowViewModel<SetFilterPeriodViewModel>(bundle);
             
        }

        private void NigthModeShow()
        {
            var bundle = new MvxBundle(new Dictionary<string, string>(Bundle.Data));
            ShowViewModel<NigthModeViewModel>(bundle);
            
        }

        private void AfterHeaterShow()
        {
            var bundle = new MvxBundle(new Dictionary<string, string>(Bundle.Data));
            ShowViewModel<AfterHeaterViewModel>(bundle);
            
        }

        private void SynchronizeTimeShow()
        {
            var bundle = new MvxBundle(new Dictionary<string, string>(Bundle.Data));
            ShowViewModel<SynchronizeTimeViewModel>(bundle);
            
        }

        public override void Resume()
        {
            base.Resume();

            // Leave settings when communication with the unit has been lost.
            if(isLostCommunication)
                Close(this);
        }

        public SettingsViewModel(IUserDialogs userDialogs) : base(userDialogs)
        {
            // Subscribes to the shared data manager once, when the view model is created.
            SetDepending(BaseViewModel.dataManager);
        }

        public void SetDepending(DataManager dataManager)
        {
            dataManager.Hac1Components.Changed += () =>
            {
                IsAfterheatActive = dataManager.Hac1Components.CheckComponent(Components.AfterHeater);
            };
           
            dataManager.NumOfWeekProgram.Changed += () =>
            {
                // When no programme matches the number reported by the unit, the first programme
                // is shown; programs must not be empty.
                CurrentProgram =
                    BaseViewModel.programs.FirstOrDefault(
                        p => (uint) p.Number == dataManager.NumOfWeekProgram.Value) ?? BaseViewModel.programs[0];
            };

            dataManager.RomIdxNightModeStartHour.Changed += () =>
            {
                // Start and end times are rebuilt from both hour and minute whenever either one
                // changes, so an update to only one still gives a whole time, for example hour 22
                // and minute 30 give 22:30.
                StartTime = new System.TimeSpan((int) dataManager.RomIdxNightModeStartHour.Value,
                    (int) dataManager.RomIdxNightModeStartMin.Value, 0);
            };

            dataManager.RomIdxNightModeStartMin.Changed += () =>
            {
                StartTime = new System.TimeSpan((int) dataManager.RomIdxNightModeStartHour.Value,
                    (int) dataManager.RomIdxNightModeStartMin.Value, 0);
            };

            dataManager.RomIdxNightModeEndHour.Changed += () =>
            {
                EndTime = new System.TimeSpan((int) dataManager.RomIdxNightModeEndHour.Value,
                    (int) dataManager.RomIdxNightModeEndMin.Value, 0);
            };

            dataManager.RomIdxNightModeEndMin.Changed += () =>
            {
                EndTime = new System.TimeSpan((int) dataManager.RomIdxNightModeEndHour.Value,
                    (int) dataManager.RomIdxNightModeEndMin.Value, 0);
            };

            dataManager.FilterRemainingTime.Changed += () =>
            {
                // Notifications are only raised when the remaining time has actually changed.
                if (RemainingTime != dataManager.FilterRemainingTime.Value)
                {
                    RemainingTime = dataManager.FilterRemainingTime.Value;

                    RaisePropertyChanged(() => StrRemainingTime);
                    RaisePropertyChanged(() => IsServoflowComponentEnabled);
                    RaisePropertyChanged(() => IsServoflowComponentDisabled);

                    // The row indexes depend on the Servoflow flag, so they are raised again here.
                    RaisePropertyChanged(() => NMRow);
                    RaisePropertyChanged(() => AHRow);
                    RaisePropertyChanged(() => TRow);
                }
            };

            dataManager.FilterDefaultTime.Changed += () =>
            {
                BaseCountDays = (int) dataManager.FilterDefaultTime.Value;
            };

            dataManager.Components.Changed += () =>
            {
                // Servoflow takes one row in the layout; when it is present the night mode,
                // after-heater and time rows each move up by one.
                bool temp = dataManager.Components.CheckComponent(BoardComponents.Servoflow);
                if (temp != IsServoflowComponentEnabled)
                {
                    IsServoflowComponentEnabled = temp;

                    RaisePropertyChanged(() => NMRow);
                    RaisePropertyChanged(() => AHRow);
                    RaisePropertyChanged(() => TRow);
                }
            };

            // Each of the four calibration values feeds RemainingRPMPercent, so any one changing
            // raises it again.
            dataManager.InitCalibrationFlowEx.Changed += () =>
            {
                initCalibrationFlowEx = dataManager.InitCalibrationFlowEx.Value;

                RaisePropertyChanged(() => RemainingRPMPercent);
            };

            dataManager.WeeklyCalibrationFlowEx.Changed += () =>
            {
                weeklyCalibrationFlowEx = dataManager.WeeklyCalibrationFlowEx.Value;

                RaisePropertyChanged(() => RemainingRPMPercent);
            };

            dataManager.InitCalibrationFlowSupl.Changed += () =>
            {
                initCalibrationFlowSupl = dataManager.InitCalibrationFlowSupl.Value;

                RaisePropertyChanged(() => RemainingRPMPercent);
            };

            dataManager.WeeklyCalibrationFlowSupl.Changed += () =>
            {
                weeklyCalibrationFlowSupl = dataManager.WeeklyCalibrationFlowSupl.Value;

                RaisePropertyChanged(() => RemainingRPMPercent);
            };

            // The handlers are attached before the one-time read, so the values that read returns
            // are caught by them.
            ParamsOnceRead(GetDependending());
        }

        /// <summary>
        /// Grid row for night mode: 3 without Servoflow, 2 with it.
        /// </summary>
        public int NMRow
        {
            get
            {
                if (!IsServoflowComponentEnabled)
                    return 3;

                return 2;
            }
        }

        public int AHRow
        {
            get
            {
                if (!IsServoflowComponentEnabled)
                    return 4;

                return 3;
            }
        }

        public int TRow
        {
            get
            {
                if (!IsServoflowComponentEnabled)
                    return 5;

                return 4;
            }
        }

        /// <summary>
        /// Parameters read once when this page opens.
        /// </summary>
        public IEnumerable<ParameterNames> GetDependending()
        {
            return new[]
            {
                ParameterNames.CTN0_EMP6_D500,
                ParameterNames.CTN0_EMP5_D500,
                ParameterNames.CTN0_EMP7_D500,
                ParameterNames.CTN0_EMP3_D500,
                ParameterNames.CTN0_EMP4_D500,
                ParameterNames.CTN0_EMP1_D500,
                ParameterNames.CTN0_EMP2_D500
            };
        }
    }
}
