/*
 * Acts as the settings menu and keeps the summary values it shows up to date. Each Show command
 * opens another page and hands it a new dictionary copied from this view model's Bundle.Data. The
 * constructor subscribes to the shared data manager through Subscribe, which records an undo step
 * for every handler so that Stop can detach them all. The handlers refresh base-class state such
 * as the current week program, the night-mode times, the filter time and the calibration flows.
 * SetDepending ends by requesting a one-time read of seven parameters, and Resume closes the page
 * once communication has been lost.
 */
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
            get { return new MvxCommand(NightModeShow); }
        }

        public MvxCommand ShowAfterHeater
        {
            get { return new MvxCommand(AfterHeaterShow); }
        }

        public MvxCommand ShowSynchronizeTime
        {
            get { return new MvxCommand(SynchronizeTimeShow); }
        }
       
        
        /// <summary>
        /// LoadWeek is true only while ShowViewModel runs and is set back to false as soon as that
        /// call returns.
        /// </summary>
        private void WeekProgrammShow()
        {
            Task.Delay(100);
            Mvx.Trace("****************** button wwek was push");
            LoadWeek = true;
            ShowViewModel<WeekProgrammViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
            LoadWeek = false;
        }

        private void FilterResetShow()
        {
            ShowViewModel<FilterResetViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
            
        }
 
        private void SetFilterPeriodShow()
        {
            ShowViewModel<SetFilterPeriodViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
             
        }

        private void NightModeShow()
        {
            ShowViewModel<NigthModeViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
            
        }

        private void AfterHeaterShow()
        {
            ShowViewModel<AfterHeaterViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
            
        }

        private void SynchronizeTimeShow()
        {
            ShowViewModel<SynchronizeTimeViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
            
        }

        /// <summary>
        /// Runs the base resume first, then closes the page if the communication-lost flag is set.
        /// </summary>
        public override void Resume()
        {
            base.Resume();

            if(isLostCommunication)
                Close(this);
        }

        public SettingsViewModel(IUserDialogs userDialogs) : base(userDialogs)
        {
            // Subscribes to the shared data manager once, when the view model is created; Stop
            // unsubscribes when the page is closed.
            SetDepending(BaseViewModel.dataManager);
        }

        /// <summary>
        /// What Stop runs to take this view model's handlers off the shared data manager.
        /// </summary>
        private readonly List<System.Action> unsubscribes = new List<System.Action>();

        /// <summary>
        /// The removal closure captures the same delegate instance, so -= detaches exactly the
        /// handler added here and leaves other subscribers on the shared handler in place.
        /// </summary>
        private void Subscribe(IRtdbDataHandler handler, System.Action changed)
        {
            handler.Changed += changed;
            unsubscribes.Add(() => handler.Changed -= changed);
        }

        /// <summary>
        /// Detaches every recorded handler and empties the list, so a second Stop does nothing and
        /// a later SetDepending call can record fresh handlers.
        /// </summary>
        public override void Stop()
        {
            base.Stop();
            unsubscribes.ForEach(unsubscribe => unsubscribe());
            unsubscribes.Clear();
        }

        public void SetDepending(DataManager dataManager)
        {
            Subscribe(dataManager.Hac1Components, () =>
            {
                IsAfterheatActive = dataManager.Hac1Components.CheckComponent(Components.AfterHeater);
            });
           
            // Picks the program whose number, compared as uint, equals the reported value, and
            // falls back to the first program. For example, a reported 7 with no program numbered
            // 7 selects programs[0].
            Subscribe(dataManager.NumOfWeekProgram, () =>
            {
                CurrentProgram =
                    BaseViewModel.programs.FirstOrDefault(
                        p => (uint) p.Number == dataManager.NumOfWeekProgram.Value) ?? BaseViewModel.programs[0];
            });

            // The start hour and start minute handlers each rebuild the whole time from both
            // current values, so whichever arrives first is combined with the other's latest
            // value. Hour 22 and minute 30 give 22:30:00.
            Subscribe(dataManager.RomIdxNightModeStartHour, () =>
            {
                StartTime = new System.TimeSpan((int) dataManager.RomIdxNightModeStartHour.Value,
                    (int) dataManager.RomIdxNightModeStartMin.Value, 0);
            });

            Subscribe(dataManager.RomIdxNightModeStartMin, () =>
            {
                StartTime = new System.TimeSpan((int) dataManager.RomIdxNightModeStartHour.Value,
                    (int) dataManager.RomIdxNightModeStartMin.Value, 0);
            });

            // The same pairing of hour and minute, applied to the end time.
            Subscribe(dataManager.RomIdxNightModeEndHour, () =>
            {
                EndTime = new System.TimeSpan((int) dataManager.RomIdxNightModeEndHour.Value,
                    (int) dataManager.RomIdxNightModeEndMin.Value, 0);
            });

            Subscribe(dataManager.RomIdxNightModeEndMin, () =>
            {
                EndTime = new System.TimeSpan((int) dataManager.RomIdxNightModeEndHour.Value,
                    (int) dataManager.RomIdxNightModeEndMin.Value, 0);
            });

            // Dependent properties are refreshed only when the remaining time really changes, and
            // that refresh also re-raises the Servoflow flags and the three row numbers.
            Subscribe(dataManager.FilterRemainingTime, () =>
            {
                if (RemainingTime != dataManager.FilterRemainingTime.Value)
                {
                    RemainingTime = dataManager.FilterRemainingTime.Value;

                    RaisePropertyChanged(() => StrRemainingTime);
                    RaisePropertyChanged(() => IsServoflowComponentEnabled);
                    RaisePropertyChanged(() => IsServoflowComponentDisabled);

                    RaisePropertyChanged(() => NMRow);
                    RaisePropertyChanged(() => AHRow);
                    RaisePropertyChanged(() => TRow);
                }
            });

            Subscribe(dataManager.FilterDefaultTime, () =>
            {
                BaseCountDays = (int) dataManager.FilterDefaultTime.Value;
            });

            // The row numbers follow the Servoflow check, so their notifications are raised only
            // when that result flips.
            Subscribe(dataManager.Components, () =>
            {
                bool hasServoflow = dataManager.Components.CheckComponent(BoardComponents.Servoflow);
                if (hasServoflow != IsServoflowComponentEnabled)
                {
                    IsServoflowComponentEnabled = hasServoflow;

                    RaisePropertyChanged(() => NMRow);
                    RaisePropertyChanged(() => AHRow);
                    RaisePropertyChanged(() => TRow);
                }
            });

            // Each of the four calibration handlers stores its value in a base-class field and
            // raises RemainingRPMPercent so that bound views re-read it.
            Subscribe(dataManager.InitCalibrationFlowEx, () =>
            {
                initCalibrationFlowEx = dataManager.InitCalibrationFlowEx.Value;

                RaisePropertyChanged(() => RemainingRPMPercent);
            });

            Subscribe(dataManager.WeeklyCalibrationFlowEx, () =>
            {
                weeklyCalibrationFlowEx = dataManager.WeeklyCalibrationFlowEx.Value;

                RaisePropertyChanged(() => RemainingRPMPercent);
            });

            Subscribe(dataManager.InitCalibrationFlowSupl, () =>
            {
                initCalibrationFlowSupl = dataManager.InitCalibrationFlowSupl.Value;

                RaisePropertyChanged(() => RemainingRPMPercent);
            });

            Subscribe(dataManager.WeeklyCalibrationFlowSupl, () =>
            {
                weeklyCalibrationFlowSupl = dataManager.WeeklyCalibrationFlowSupl.Value;

                RaisePropertyChanged(() => RemainingRPMPercent);
            });

            // The one-time read is requested after every handler is attached, so a Changed it
            // triggers reaches them.
            ParamsOnceRead(GetDependencies());
        }

        /// <summary>
        /// The three row numbers shift together: without Servoflow, NMRow, AHRow and TRow are 3, 4
        /// and 5, and with it they are 2, 3 and 4.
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
        /// The seven parameters that SetDepending reads once as its last step.
        /// </summary>
        public IEnumerable<ParameterNames> GetDependencies()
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
