using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Logs;
using Valbetra.Uvc.Rtdb.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Xamarin.Forms;
using Acr.UserDialogs;
using Color = Xamarin.Forms.Color;

#if !__ANDROID__
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Device = Xamarin.Forms.Device;
#endif

namespace Valbetra.Uvc.Mobile.ViewModels
{
	public class MainDeviceViewModel : BaseViewModel
	{
		private bool isLand;
		readonly Acr.UserDialogs.IUserDialogs _userDialogs;
		private bool isBypassEnabled;
		private const string DegreeFormat = "0°";

		public bool IsLand
		{
			get { return isLand; }
			set
			{
				isLand = value;
				RaisePropertyChanged(() => IsLand);
				if (!isLand)
				{
					RaisePropertyChanged(() => TubeImg);
					RaisePropertyChanged(() => FilterImg);
				}
				else
				{
					RaisePropertyChanged(()=>TubeImgLand);
                    RaisePropertyChanged(() => FilterImgLand);
				}
			}
		}

		public double FontSizeTemperature { get; set; } = 18;

		public double FontSizeTemperatureBig { get; set; } = 32;

		bool isOperationModeShow;
		bool isFanModeShow;
		bool isBypassModeShow;
		public MainPageState MainState = MainPageState.Operation;
		private int operationModeRotation = 90;
		private int fanModeRotation = 90;
		private int bypassModeRotation = 90;
		private double bypassTmaxOldValueFromBoard = -100;
		public string OperationIcon { get; set; } = "manual_icon.png";
		public string IsBypassIcon { get; set; } = "manual_icon.png";

	    public MvxCommand ShowOperationMode
	    {
	        get { return new MvxCommand(()=>
                {
                    OperationModeShow();
                });
	        }
	    }

        public MvxCommand ShowFanMode
        {
            get
            {
                return new MvxCommand(() =>
                {
                    FanModeShow();
                });
            }
        }

        public MvxCommand ShowBypassMode
        {
            get
            {
                return new MvxCommand(() =>
                {
                    BypassModeShow();
                });
            }
        }
      

        public MvxCommand ShowSettings
        {
            get
            {
                return new MvxCommand(()=>
                {
                    SettingsShow();
                });
            }
        }

        public MvxCommand ActiveAcknowledjeCommand
	    {
	        get
	        {
	            return new MvxCommand(()=>
                {
                    DoAckCmd();
                });
	        }
	    }

        public MvxCommand AutoCommand
        {
            get
            {
                return new MvxCommand(()=>
                {
                    DoAutoCommand();
                });
            }
        }

        public MvxCommand WeekProgrammCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    DoWeekProgrammCommand();
                });
            }
        }

        public MvxCommand ManualCommand
        {
            get
            {
                return new MvxCommand(()=>
                {
                    DoManualCommand();
                });
            }
        }

        public MvxCommand FireCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    DoFireCommand();
                });
            }
        }


        public MvxCommand AwayCommand
        {
            get
            {
                return new MvxCommand(()=>
                {
                    DoAwayCommand();
                });
            }
        }

        public MvxCommand NightCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    DoNightCommand();
                });
            }
        }

        public MvxCommand ShowAboutCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    DoShowAboutCommand();
                });
            }
        }

        public MvxCommand SetBypassManual
	    {
	        get
	        {
	            return new MvxCommand(() =>
                {
                    DoSetBypassManual();
                });
	        }
	    }

        public MvxCommand SetBypassAuto
        {
            get
            {
                return new MvxCommand(() =>
                {
                    DoSetBypassAuto();
                });
            }
        }

        public MvxCommand SetBypassSummer
        {
            get
            {
                return new MvxCommand(() =>
                {
                    DoSetBypassSummer();
                });
            }
        }

	    public MvxCommand ShowHelpCommand
	    {
	        get
	        {
	            return new MvxCommand(() =>
                {
                    DoShowHelpCommand();
                });
	        }
	    }

        public MainDeviceViewModel(Acr.UserDialogs.IUserDialogs userDialogs) : base(userDialogs)
        {
            if (isLostCommunication)
            {
                Close(this);
            }
            _userDialogs = userDialogs;
            if (Device.RuntimePlatform == Device.Android)
            {
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    FontSizeTemperature = 18;
                    FontSizeTemperatureBig = 32;
                }
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    FontSizeTemperature = 32;
                    FontSizeTemperatureBig = 40;
                }
            }
            else
            {
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    FontSizeTemperature = 18;
                    FontSizeTemperatureBig = 32;
                }
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    FontSizeTemperature = 32;
                    FontSizeTemperatureBig = 40;
                }
            }

            var subscribedParameters = new List<ParameterNames>
            {
                ParameterNames.T1,
                ParameterNames.T2,
                ParameterNames.T3,
                ParameterNames.T4,
                ParameterNames.T5,
                ParameterNames.HeatRecovery,
                ParameterNames.Co2Value,
                ParameterNames.RhValue,
                ParameterNames.FilterPollution,
                ParameterNames.FilterRemainingTime,
                ParameterNames.UnitMode,
                ParameterNames.SystemComponents,
                ParameterNames.ActiveComponents,
                ParameterNames.Hac1Components,
                ParameterNames.SpeedFan,
                ParameterNames.SystemId,
                ParameterNames.BusinessLogicState,
                ParameterNames.MonitoringAlarms,
                ParameterNames.FanSpeedActual,
                ParameterNames.WeeklyServoIsBad,
                ParameterNames.Co2Voc,
                ParameterNames.LastActiveAlarm,
                ParameterNames.Ppm1Unit,
                ParameterNames.Ppm2Unit,
                ParameterNames.Ppm3Unit,
                ParameterNames.Ppm1External,
                ParameterNames.Ppm2External,
                ParameterNames.Ppm3External,
                ParameterNames.FanStep0Setting,
                ParameterNames.BypassActualState,
                ParameterNames.NumOfWeekProgram,
                ParameterNames.FilterDefaultTime,
                ParameterNames.NightModeStartHour,
                ParameterNames.NightModeStartMin,
                ParameterNames.NightModeEndHour,
                ParameterNames.NightModeEndMin,
                ParameterNames.BypassTmax,
                ParameterNames.WeeklyServoIsBad,
                ParameterNames.AfterHeaterT2Setpoint,
                ParameterNames.AfterHeaterT3Setpoint,
                ParameterNames.AfterHeaterT5Setpoint,
                ParameterNames.AfterHeaterState,
                ParameterNames.InitCalibrationFlowEx,
                ParameterNames.WeeklyCalibrationFlowEx,
                ParameterNames.InitCalibrationFlowSupl,
                ParameterNames.WeeklyCalibrationFlowSupl
            };
            InitDataManager();
            SetDepending(dataManager);
            ParamsRead(new SubscribParameters(subscribedParameters));
            Run();

            TakeMode += state =>
            {
                if (dataManager.CurrentBLState.Value == BoardBusinessLogicStates.Installer)
                {
                    ParamsWrite(new[] { new ParameterRawData(ParameterNames.SetBusinessLogicState, RtdbDataConverter.ToRaw((uint)BoardBusinessLogicStates.Installer)) });
                    Task.Delay(1500).Wait();
                }
                else if (dataManager.CurrentBLState.Value == BoardBusinessLogicStates.Fireplace)
                {
                    ParamsWrite(new[] { new ParameterRawData(ParameterNames.SetBusinessLogicState, RtdbDataConverter.ToRaw((uint)BoardBusinessLogicStates.Fireplace)) });
                    Task.Delay(1500).Wait();
                }
                else if (dataManager.CurrentBLState.Value == BoardBusinessLogicStates.Summer)
                {
                    ParamsWrite(new[] { new ParameterRawData(ParameterNames.SetBusinessLogicState, RtdbDataConverter.ToRaw((uint)BoardBusinessLogicStates.Summer)) });
                    Task.Delay(1500).Wait();
                }
                ParamsWrite(new[] { new ParameterRawData(ParameterNames.SetBusinessLogicState, RtdbDataConverter.ToRaw((uint)state)) });
            };
            UnitModeChanged += mode =>
            {
                ParamsWrite(new[] { new ParameterRawData(ParameterNames.UnitMode, RtdbDataConverter.ToRaw((uint)mode)) });
            };
            ConnectionLost -= LostConnection;
            ConnectionLost += LostConnection;
        }

        void LostConnection()
        {
            isLostCommunication = true;
            Dialogs.Toast(new ToastConfig(Resources["UserDialog_Message4"])
            {
                BackgroundColor = System.Drawing.Color.Red,
                Duration = TimeSpan.FromMilliseconds(4000)
            });
            Close(this);
        }

        public override void Resume()
        {
            base.Resume();
            if (isLostCommunication)
            {
                Close(this);
            }
        }

        public override void Suspend()
        {
            base.Suspend();
        }

        protected override void InitFromBundle(IMvxBundle parameters)
        {
            base.InitFromBundle(parameters);
            Address = GetIPDeviceFromBundle(parameters);
        }

        protected override void SaveStateToBundle(IMvxBundle parameters)
        {
            base.SaveStateToBundle(parameters);
        }

        #region [+] UI Properties Region

        public bool IsOperationMainShow
        {
            get { return !(IsOperationModeShow || IsFanModeShow || IsBypassModeShow); }
        }

        public bool IsOperationModeShow
        {
            get { return isOperationModeShow; }
            set
            {
                isOperationModeShow = value;
                RaisePropertyChanged(() => IsOperationModeShow);
            }
        }
        public bool IsFanModeShow
        {
            get { return isFanModeShow; }
            set
            {
                isFanModeShow = value;
                RaisePropertyChanged(() => IsFanModeShow);
            }

        }
        public bool IsBypassModeShow
        {
            get { return isBypassModeShow; }
            set
            {
                isBypassModeShow = value;
                RaisePropertyChanged(() => IsBypassModeShow);
            }
        }

        public int OperationModeRotation
        {
            get { return operationModeRotation; }
            set
            {
                operationModeRotation = value; 
                RaisePropertyChanged(()=>OperationModeRotation);
            }
        }

        public int FanModeRotation
        {
            get { return fanModeRotation; }
            set
            {
                fanModeRotation = value; 
                RaisePropertyChanged(() => FanModeRotation);
            }
        }
        public int BypassModeRotation
        {
            get { return bypassModeRotation; }
            set
            {
                bypassModeRotation = value; 
                RaisePropertyChanged(() => BypassModeRotation);
            }
        }

        void OperationModeShow()
	    {
	        IsOperationModeShow = !IsOperationModeShow;

	        if (IsOperationModeShow)
	        {
	            IsFanModeShow = false;
	            FanModeRotation = 90;
                IsBypassModeShow = false;
                BypassModeRotation = 90;
                OperationModeRotation = -90;
            }
	        else
	        {
                OperationModeRotation = 90;
	        }
	        RaisePropertyChanged(()=>IsOperationMainShow);
        }
        void FanModeShow()
        {
            IsFanModeShow = !IsFanModeShow;
            if (IsFanModeShow)
            {
                IsBypassModeShow = false;
                BypassModeRotation = 90;

                IsOperationModeShow = false;
                OperationModeRotation = 90;

                FanModeRotation = -90;
            }
            else
            {
                FanModeRotation = 90;
            }
            RaisePropertyChanged(() => IsOperationMainShow);
        }

        void BypassModeShow()
	    {
	        IsBypassModeShow = !IsBypassModeShow;
	        if (IsBypassModeShow)
	        {
	            IsFanModeShow = false;
                FanModeRotation = 90;

	            IsOperationModeShow = false;
	            OperationModeRotation = 90;

	            BypassModeRotation = -90;
	        }
	        else
	        {
	            BypassModeRotation = 90;
	        }
            RaisePropertyChanged(() => IsOperationMainShow);
        }
        void SettingsShow()
        {
            Mvx.Trace("Click setting");

            ShowViewModel<SettingsViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
        }

        void DoShowAboutCommand()
        {
            Mvx.Trace("Click about");

            ShowViewModel<AboutViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
        }

        public CommandsListViewModel SelectedCommand
        {
            get
            {
                return null;
            }

            set
            {
                RaisePropertyChanged(() => SelectedCommand);
            }
        }

        #endregion

        #region [+] Temperatures region

        public FormattedString strT1
	    {
	        get
	        {
	            FormattedString str = new FormattedString();
	            str.Spans.Add(new Span() {Text = Termo1, FontSize = FontSizeTemperature});
                return str;
            }

	        set
	        {
	        }
	    }
        public FormattedString strT2
        {
            get
            {
                FormattedString str = new FormattedString();
                str.Spans.Add(new Span() { Text = Termo2, FontSize = FontSizeTemperature });
                return str;
            }

            set
            {
            }
        }
        public FormattedString strT3
        {
            get
            {
                FormattedString str = new FormattedString();
                str.Spans.Add(new Span() { Text = Termo3, FontSize = FontSizeTemperature });
                return str;
            }

            set
            {
            }
        }
        public FormattedString strT4
        {
            get
            {
                FormattedString str = new FormattedString();
                str.Spans.Add(new Span() { Text = Termo4, FontSize = FontSizeTemperature });
                return str;
            }

            set
            {
            }
        }
        public FormattedString strT5
        {
            get
            {
                FormattedString str = new FormattedString();
                str.Spans.Add(new Span() { Text = Termo5, FontSize = FontSizeTemperatureBig });
                return str;
            }

            set
            {
            }
        }

        public void SetState(MainPageState NextState)
        {
            IsOperationModeShow = NextState == MainPageState.Operation;
            IsFanModeShow = NextState == MainPageState.Fan;
            IsBypassModeShow = NextState == MainPageState.Bypass;
        }

	    string termo1;
	    string termo2;
	    string termo3;
	    string termo4;
	    string termo5;
        #region [+] Temperatures
        public string Termo1
	    {
	        get { return termo1; }
	        private set
	        {
	            termo1 = value;
	            RaisePropertyChanged(() => Termo1);
	            RaisePropertyChanged(() => strT1);
	        }
	    }
	    public string Termo2
        {
            get { return termo2; }
            private set
            {
                termo2 = value;
                RaisePropertyChanged(() => Termo2);
                RaisePropertyChanged(() => strT2);
            }
        }
	    public string Termo3
        {
            get { return termo3; }
            private set
            {
                termo3 = value;
                RaisePropertyChanged(() => Termo3);
                RaisePropertyChanged(() => strT3);
            }
        }
	    public string Termo4
        {
            get { return termo4; }
            private set
            {
                termo4 = value;
                RaisePropertyChanged(() => Termo4);
                RaisePropertyChanged(() => strT4);
            }
        }
	    public string Termo5
        {
            get { return termo5; }
            private set
            {
                termo5 = value;
                RaisePropertyChanged(() => Termo5);
                RaisePropertyChanged(() => strT5);
            }
        }
        bool isHeatRecovery;
	    private bool t5Is88;
	    bool hrcIsEnabled;

	    public bool IsHeatRecovery
	    {
	        get
	        {
	            if (isSummerMode == true)
	            {
	                return false;
	            }
                return isHeatRecovery;
	        }
	        private set
	        {
	            if (isHeatRecovery != value)
	            {
	                isHeatRecovery = value;
	                RaisePropertyChanged(() => IsHeatRecovery);
	                RaisePropertyChanged(() => IsBypass);
	                RaisePropertyChanged(() => TubeImg);
                    RaisePropertyChanged(() => TubeImgLand);
                }
	        }
	    }

        public string TubeImgLand
        {
            get
            {
                string img = "";
                if (IsSummerMode)
                {
                    IsHeatT1Visible = false;
                    IsHeatT2Visible = false;
                    IsHeatT3Visible = false;
                    IsHeatT4Visible = false;
                    IsBypassT1Visible = false;
                    IsBypassT3Visible = false;
                    IsSummerT3Visible = true;
                    img = "in_house_summer_land.png";
                    RaisePropertyChanged(()=>IsHeatT1Visible);
                    RaisePropertyChanged(()=>IsHeatT2Visible);
                    RaisePropertyChanged(()=>IsHeatT3Visible);
                    RaisePropertyChanged(()=>IsHeatT4Visible);
                    RaisePropertyChanged(()=>IsBypassT1Visible);
                    RaisePropertyChanged(()=>IsBypassT3Visible);
                    RaisePropertyChanged(()=>IsSummerT3Visible);
                    return img;
                }
                if (IsBypass == false)
                {
                    IsHeatT1Visible = true;
                    IsHeatT2Visible = true;
                    IsHeatT3Visible = true;
                    IsHeatT4Visible = true;
                    IsBypassT1Visible = false;
                    IsBypassT3Visible = false;
                    IsSummerT3Visible = false;
                    img = "in_house_in_out_land.png";

                }
                else
                {
                    IsHeatT1Visible = false;
                    IsHeatT2Visible = false;
                    IsHeatT3Visible = false;
                    IsHeatT4Visible = false;
                    IsBypassT1Visible = true;
                    IsBypassT3Visible = true;
                    IsSummerT3Visible = false;
                    img = "in_house_bypass_land.png";

                }
                RaisePropertyChanged(() => IsHeatT1Visible);
                RaisePropertyChanged(() => IsHeatT2Visible);
                RaisePropertyChanged(() => IsHeatT3Visible);
                RaisePropertyChanged(() => IsHeatT4Visible);
                RaisePropertyChanged(() => IsBypassT1Visible);
                RaisePropertyChanged(() => IsBypassT3Visible);
                RaisePropertyChanged(() => IsSummerT3Visible);

                return img;
            }
        }

        public string TubeImg
	    {
	        get
            {
                string img = "";
                if (IsSummerMode)
                {
                    IsHeatT1Visible = false;
                    IsHeatT2Visible = false;
                    IsHeatT3Visible = false;
                    IsHeatT4Visible = false;
                    IsBypassT1Visible = false;
                    IsBypassT3Visible = false;
                    IsSummerT3Visible = true;
                    img = "in_house_summer.png";
                    RaisePropertyChanged(() => IsHeatT1Visible);
                    RaisePropertyChanged(() => IsHeatT2Visible);
                    RaisePropertyChanged(() => IsHeatT3Visible);
                    RaisePropertyChanged(() => IsHeatT4Visible);
                    RaisePropertyChanged(() => IsBypassT1Visible);
                    RaisePropertyChanged(() => IsBypassT3Visible);
                    RaisePropertyChanged(() => IsSummerT3Visible);
                    return img;
                }
                if (IsBypass == false)
	            {
	                IsHeatT1Visible = true;
	                IsHeatT2Visible = true;
	                IsHeatT3Visible = true;
	                IsHeatT4Visible = true;
	                IsBypassT1Visible = false;
	                IsBypassT3Visible = false;
	                IsSummerT3Visible = false;
                    img = "in_house_in_out.png";

                }
	            else
	            {
	                IsHeatT1Visible = false;
                    IsHeatT2Visible = false;
                    IsHeatT3Visible = false;
                    IsHeatT4Visible = false;
                    IsBypassT1Visible = true;
                    IsBypassT3Visible = true;
                    IsSummerT3Visible = false;
                    img = "in_house_bypass.png";

                }
                RaisePropertyChanged(() => IsHeatT1Visible);
                RaisePropertyChanged(() => IsHeatT2Visible);
                RaisePropertyChanged(() => IsHeatT3Visible);
                RaisePropertyChanged(() => IsHeatT4Visible);
                RaisePropertyChanged(() => IsBypassT1Visible);
                RaisePropertyChanged(() => IsBypassT3Visible);
                RaisePropertyChanged(() => IsSummerT3Visible);

                return img;
            }
        }

	    private bool isSummerMode;

	    Int16 bFANStep0Ena = 0;
	    private bool isFire;
	    private bool lastWeekServoIsBad = false;
	    public bool IsSummerMode
	    {
	        get { return isSummerMode; }
	        private set
	        {
	            if (isSummerMode != value)
	            {
	                isSummerMode = value;
	                RaisePropertyChanged(()=>IsSummerMode);
	                RaisePropertyChanged(()=>IsHeatRecovery);
	                RaisePropertyChanged(()=>IsBypass);
	                RaisePropertyChanged(()=>TubeImg);
                    RaisePropertyChanged(() => TubeImgLand);

                }
	        }
	    }
        bool isStandbyMode;

	    public bool IsStandbyMode
	    {
	        get { return isStandbyMode; }
	        set
	        {
                if (isStandbyMode != value)
                {
                    isStandbyMode = value;
                    RaisePropertyChanged(() => IsEnableProgramAuto);
                    RaisePropertyChanged(() => IsStandbyMode);
                    RaisePropertyChanged(() => IsSummerMode);
                    RaisePropertyChanged(() => IsHeatRecovery);
                    RaisePropertyChanged(() => IsBypass);
                    RaisePropertyChanged(() => TubeImg);
                    RaisePropertyChanged(() => TubeImgLand);
                    RaisePropertyChanged(() => IsEnableFan);
                    RaisePropertyChanged(()=>IsBypassAutoEnabled);
                    RaisePropertyChanged(() => IsBypassManualEnabled);
                    RaisePropertyChanged(() => IsBypassSummerEnabled);
                    RaisePropertyChanged(() => IsBypassAuto);
                }
	        }
	    }

	    public bool IsBypass
	    {
	        get
	        {
	            if (isSummerMode == true)
	            {
	                return false;
	            }
                return isHeatRecovery == false;
            }
	    }

        #endregion
        #region [+] CO2 region

        UIntRtdbDataHandler co2SensHandler;

        private void ProcessCo2()
	    {
	        CO2Value = co2SensHandler.Value;
	        string img = "CO2_0.png";
	        if (CO2Value > levelBoard1 && CO2Value < levelBoard2)
	        {
	            img = "CO2_1.png";
	        }
	        else if (CO2Value >= levelBoard2 && CO2Value < levelBoard3)
	        {
	            img = "CO2_2.png";
	        }
	        else if (CO2Value >= levelBoard3)
	        {
	            img = "CO2_3.png";
	        }
	        else
	        {
	            img = "CO2_0.png";
	        }
	        CO2ValueImg = img;
	        IsCO2Available = IsCo2SensEnabled || IsVocSensEnabled;
	        ChangePPMs();
	        RaisePropertyChanged(()=>IsCO2Available);
	        RaisePropertyChanged(()=>IsVocSensEnabled);
	        RaisePropertyChanged(()=>CO2Value);
	        RaisePropertyChanged(()=>Co2Source);

	        RaisePropertyChanged(() => CO2andRH);
	        RaisePropertyChanged(() => OnlyCO2);
	        RaisePropertyChanged(() => OnlyRH);
        }

        private void ChangePPMs()
        {
            if (IsCo2)
            {
                PPM1 = ppm1Extr;
                PPM2 = ppm2Extr;
                PPM3 = ppm3Extr;
            }
            else
            {
                PPM1 = ppm1Unt;
                PPM2 = ppm2Unt;
                PPM3 = ppm3Unt;
            }
        }

        public bool IsVocSensEnabled { get; private set; }

	    public bool IsCo2SensEnabled { get; private set; }

	    public bool IsCO2Available { get; private set; }

        public bool IsCo2 { get; private set; }

        public bool IsVoc => !IsCo2 && IsCO2Available;

        public string TextCO2VOC { get; private set; }

        public string Co2Source => TextCO2VOC;

        public uint CO2Value { get; private set; }

	    string co2ValueImg = "CO2_0.png";
        public string CO2ValueImg
        {
            get { return co2ValueImg; }

            set
            {
                if (co2ValueImg != value)
                {
                    co2ValueImg = value;
                    RaisePropertyChanged(() => CO2ValueImg);
                }
            }
        }
        #endregion [+] CO2 region


        #region [+] RH region

        UIntRtdbDataHandler rhSensHandler;

        private void ProcessRh()
	    {
	        RHValue = rhSensHandler.Value;
            string img = "RH_0.png";
	        if (RHValue > 24)
	        {
	            img = "RH_1.png";
	        }
            if (RHValue > 34)
            {
                img = "RH_2.png";
            }
            if (RHValue > 65)
            {
                img = "RH_3.png";
            }
            RHValueImg = img;
            RaisePropertyChanged(()=>RHValue);
	        RaisePropertyChanged(()=>IsRhSensEnabled);
	        RaisePropertyChanged(() => CO2andRH);
	        RaisePropertyChanged(() => OnlyCO2);
	        RaisePropertyChanged(() => OnlyRH);

        }
        public uint RHValue { get; private set; }

        string rHValueImg = "RH_0.png";
        public string RHValueImg
        {
            get { return rHValueImg; }

            set
            {
                if (rHValueImg != value)
                {
                    rHValueImg = value;
                    RaisePropertyChanged(() => RHValueImg);
                }
            }
        }
        public bool IsRhSensEnabled { get; private set; }
        #endregion

        #region [+] Box
        public bool IsHeatT1Visible { get; private set; }
        public bool IsHeatT2Visible { get; private set; }
        public bool IsHeatT3Visible { get; private set; }
        public bool IsHeatT4Visible { get; private set; }
        public bool IsBypassT1Visible { get; private set; }
        public bool IsBypassT3Visible { get; private set; }
        public bool IsSummerT3Visible { get; private set; }
        public bool IsT5Visible { get; private set; }

        public bool IsProgramAuto
	    {
	        get { return isAuto; }
	        private set
	        {
	            if (isAuto != value)
	            {
	                isAuto = value;
	                if (isAuto)
	                {
	                    OperationIcon = "auto_icon.png";
	                    RaisePropertyChanged(()=>OperationIcon);
	                }
                    RaisePropertyChanged(() => IsProgramAuto);
	                RaisePropertyChanged(()=>IsEnableFan);
	            }
	        }
	    }
	    public bool IsProgramManual
	    {
	        get { return isManual; }
	        private set
	        {
	            if (isManual != value)
	            {
	                isManual = value;
	                if (isManual)
	                {
	                    OperationIcon = "manual_icon.png";
	                    RaisePropertyChanged(() => OperationIcon);
                    }
                    RaisePropertyChanged(() => IsProgramManual);
	                RaisePropertyChanged(()=>IsEnableProgramAuto);
	            }
	        }
	    }
	    public bool IsProgramWeek
	    {
	        get { return isWeek; }
	        private set
	        {
	            if (isWeek != value)
	            {
	                isWeek = value;
	                if (isWeek)
	                {
	                    OperationIcon = "calendar_icon.png";
	                    RaisePropertyChanged(() => OperationIcon);
                    }
                    RaisePropertyChanged(() => IsProgramWeek);
                    RaisePropertyChanged(() => IsEnableFan);
	            }
	        }
	    }
	    public bool IsFirePlace
	    {
	        get { return isFire; }
	        private set
	        {
	            if (isFire != value)
	            {
	                isFire = value;
	                RaisePropertyChanged(()=>IsFirePlace);
	            }
	        }
	    }
	    public bool IsProgramAway
	    {
	        get { return isAway; }
	        private set
	        {
	            if (isAway != value)
	            {
	                isAway = value;
	                RaisePropertyChanged(()=>IsProgramAway);
	            }
	        }
	    }
	    public bool IsProgramNight
	    {
	        get { return isNight; }
	        private set
	        {
	            if (isNight != value)
	            {
	                isNight = value;
	                RaisePropertyChanged(() => IsProgramNight);

                }
	        }
	    }

	   
	    public bool IsPreHeater
	    {
	        get { return isPreHeater; }
	        private set
	        {
	            if (isPreHeater != value)
	            {
	                isPreHeater = value;
	                RaisePropertyChanged(()=>IsPreHeater);
	            }
	        }
        }

        bool isBypassManual;
	    public bool IsBypassManual
	    {
	        get { return isBypassManual; }
	        private set
	        {
	            if (isBypassManual != value)
	            {
	                isBypassManual = value;
	                if (isBypassManual)
	                {
	                    IsBypassIcon = "manual_icon.png";
                        RaisePropertyChanged(()=>IsBypassIcon);
	                }
	                if (isBypassManual == false && isBypassAuto == false && isBypassSummer == false)
	                {
	                    IsBypassIcon = null;
                        RaisePropertyChanged(() => IsBypassIcon);
                    }
	                RaisePropertyChanged(()=>IsBypassManual);
	            }
	        }
	    }
        bool isBypassAuto;
	    public bool IsBypassAuto
	    {
	        get
	        {
	            if (isBypassManual == false && isBypassSummer == false)
	            {
	                if(IsBypassAutoEnabled)
                    {
	                    isBypassAuto = true;
	                    IsBypassIcon = "auto_small_icon.png";
	                    RaisePropertyChanged(() => IsBypassIcon);
	                }
	                if (!isBypassEnabled || isStandbyMode)
	                {
	                    isBypassAuto = false;
                        IsBypassIcon = null;
                        RaisePropertyChanged(() => IsBypassIcon);
                    }
	            }
	            return isBypassAuto;
	        }

	        private set
	        {
	            if (isBypassAuto != value)
	            {
	                isBypassAuto = value;
	                if (isBypassAuto)
	                {
	                    IsBypassIcon = "auto_small_icon.png";
                        RaisePropertyChanged(() => IsBypassIcon);
                    }
	                if (isBypassManual == false && isBypassAuto == false && isBypassSummer == false)
	                {
	                    IsBypassIcon = "auto_small_icon.png";
                        RaisePropertyChanged(() => IsBypassIcon);
                    }
	                if (!isBypassEnabled)
	                {
	                    IsBypassIcon = null;
                        RaisePropertyChanged(() => IsBypassIcon);
                    }
	                RaisePropertyChanged(() => IsBypassAuto);
                }
	        }
	    }
        bool isBypassSummer;
	    public bool IsBypassSummer
	    {
	        get { return isBypassSummer; }
	        private set
	        {
	            if (isBypassSummer != value)
	            {
	                isBypassSummer = value;
	                if (isBypassSummer)
	                {
	                    IsBypassIcon = "sun_icon.png";
                        RaisePropertyChanged(() => IsBypassIcon);
                    }
                    if (isBypassManual == false && isBypassAuto == false && isBypassSummer == false)
	                {
                        IsBypassIcon = null;
                        RaisePropertyChanged(() => IsBypassIcon);
                    }
	                RaisePropertyChanged(() => IsBypassSummer);
	                RaisePropertyChanged(()=>IsBypassManual);
	                RaisePropertyChanged(() => IsBypassAuto);


	                RaisePropertyChanged(()=>IsBypassManualEnabled);
	                RaisePropertyChanged(() => IsBypassSummerEnabled);
	                RaisePropertyChanged(() => IsBypassAutoEnabled);
	            }
	        }
        }
	    public bool IsPreCooler
	    {
	        get { return isPreCooler; }
	        private set
	        {
	            if (isPreCooler != value)
	            {
	                isPreCooler = value;
	                RaisePropertyChanged(()=>IsPreCooler);
	            }
	        }
        }
	    public bool IsAfterHeater
	    {
	        get { return isAfterHeater; }
	        private set
	        {
	            if (isAfterHeater != value)
	            {
	                isAfterHeater = value;
	                RaisePropertyChanged(() => IsAfterHeater);
	            }
	        }
	    }
	    public bool IsAfterCooler
	    {
	        get { return isAfterCooler; }
	        private set
	        {
	            isAfterCooler = value;
	            RaisePropertyChanged(()=>IsAfterCooler);
	        }
        }
        
          bool isAfterCooler;
	    bool isAfterHeater;
	    bool isAuto;
	    bool isAway;
	    bool isManual;
	    bool isNight;
	    bool isPreCooler;
	    bool isPreHeater;
	    bool isWeek;
        #endregion

        #region  [+] PPM region

        uint ppm1;
	    public uint PPM1
	    {
	        get { return ppm1; }
	        set
	        {
	            ppm1 = value;
	            RaisePropertyChanged(()=>PPM1);
	        }
	    }
        uint ppm2;
	    public uint PPM2
	    {
	        get { return ppm2; }
	        set
	        {
	            ppm2 = value;
	            RaisePropertyChanged(() => PPM2);
	        }
        }
        uint ppm3;
	    public uint PPM3
	    {
	        get { return ppm3; }
	        set
	        {
	            ppm3 = value;
	            RaisePropertyChanged(()=>PPM3);
	        }
        }

        private uint ppm1Unt=600;

	    private uint ppm2Unt = 800;

	    private uint ppm3Unt = 1200;

        private uint ppm1Extr = 600;

	    private uint ppm2Extr = 800;

	    private uint ppm3Extr = 1200;

	    private uint levelBoard1 = 600;
	    private uint levelBoard2 = 800;
	    private uint levelBoard3 = 1200;
        #endregion

        #region [+] Filter region

        private void ProcessFilter(FilterRtdbDataHandler filterHandler)
		{
			try
			{
				PollutionLevels level = filterHandler.Value;
				if (FilterValue != (uint)level)
				{
				    FilterValue = (uint) level;
				}
			}
			catch (Exception)
			{
			}

		}
		public int RemainingFilterTime { get; private set; }

        public uint FilterValue
		{
			get
			{
				return filterValue;
			}
			set
			{
				if (filterValue != value)
				{
                    filterValue = value;
                    RaisePropertyChanged(()=>FilterImg);
                    FilterImgLand = FilterImg.Replace(".png", "_land.png");
                }
            }
        }

		uint filterValue;
		FilterRtdbDataHandler filterPollution;
		UIntRtdbDataHandler filterRemainingTime;

        #region [+] RGB Filter Image
        private string filterImg = "filter_0.png";
        public string FilterImg
		{
			get
			{
			    if (filterValue > 2)
			    {
			        filterImg = "filter_3.png";
			    }
			    else if (filterValue > 1)
                {
                    filterImg = "filter_2.png";
                }
			    else if (filterValue > 0)
			    {
			        filterImg = "filter_1.png";
			    }
			    else
			    {
			        filterImg = "filter_0.png";
			    }

				return filterImg;

            }
		}

        private string filterImgland = "filter_0_land.png";
        public string FilterImgLand
        {
            get
            {
                return filterImgland;
            }
            set
            {
                if (filterImgland != value)
                {
                    filterImgland = value;
                    RaisePropertyChanged(() => FilterImgLand);
                }
            }
        }
        #endregion
        #endregion

        #region [+] Alarms region
        MonitoringAlarms alarms;
        public MonitoringAlarms Alarms
        {
            get { return alarms; }
            private set
            {
                alarms = value;
                RaisePropertyChanged(() => Alarms);
            }
        }
        uint oldAlarmValue = 0x7FFFFFF4;

        public string CurrentAlarms { get; private set; }
        public bool IsAlarmsVibible { get; private set; }

	    static AlarmId GetAlarmIdByMonitoringAlarm(MonitoringAlarms ma)
	    {
	        switch (ma)
	        {
	            case MonitoringAlarms.ExtractFanError:
	                return AlarmId.E1;
	            case MonitoringAlarms.SupplyFanError:
	                return AlarmId.E2;
	            case MonitoringAlarms.BypassDamperError:
	                return AlarmId.E3;
	            case MonitoringAlarms.T1Error:
	                return AlarmId.E4;
	            case MonitoringAlarms.T2Error:
	                return AlarmId.E5;
	            case MonitoringAlarms.T3Error:
	                return AlarmId.E6;
	            case MonitoringAlarms.T4Error:
	                return AlarmId.E7;
	            case MonitoringAlarms.T5Error:
	                return AlarmId.E8;
	            case MonitoringAlarms.RHError:
	                return AlarmId.E9;
	            case MonitoringAlarms.T1TooSmall:
	                return AlarmId.E10;
	            case MonitoringAlarms.T2TooSmall:
	                return AlarmId.E11;
	            case MonitoringAlarms.T1_2_3_4Fire:
	                return AlarmId.E12;
	            case MonitoringAlarms.T5Fire:
	                return AlarmId.E14;
	            case MonitoringAlarms.HighWaterLevel:
	                return AlarmId.E15;
	        }
	        return AlarmId.None;
	    }

        public static string GetNameAndDescript(AlarmId id)
        {
            switch (id)
            {
                case AlarmId.E1:
                    return Resource.Alarms_E1AlarmName + " " + Resource.Alarms_E1Description;
                case AlarmId.E2:
                    return Resource.Alarms_E2AlarmName + " " + Resource.Alarms_E2Description;
                case AlarmId.E3:
                    return Resource.Alarms_E3AlarmName + " " + Resource.Alarms_E3Description;
                case AlarmId.E4:
                    return Resource.Alarms_E4AlarmName + " " + Resource.Alarms_E4Description;
                case AlarmId.E5:
                    return Resource.Alarms_E5AlarmName + " " + Resource.Alarms_E5Description;
                case AlarmId.E6:
                    return Resource.Alarms_E6AlarmName + " " + Resource.Alarms_E6Description;
                case AlarmId.E7:
                    return Resource.Alarms_E7AlarmName + " " + Resource.Alarms_E7Description;
                case AlarmId.E8:
                    return Resource.Alarms_E8AlarmName + " " + Resource.Alarms_E8Description;
                case AlarmId.E9:
                    return Resource.Alarms_E9AlarmName;
                case AlarmId.E10:
                    return Resource.Alarms_E10AlarmName + " " + Resource.Alarms_E10Description;
                case AlarmId.E11:
                    return Resource.Alarms_E11AlarmName + " " + Resource.Alarms_E11Description;
                case AlarmId.E12:
                    return Resource.Alarms_E12AlarmName + " " + Resource.Alarms_E12Description;
                case AlarmId.E13:
                    return Resource.Alarms_E13AlarmName + " " + Resource.Alarms_E13Description;
                case AlarmId.E14:
                    return Resource.Alarms_E14AlarmName + " " + Resource.Alarms_E14Description;
                case AlarmId.E15:
                    return Resource.Alarms_E15AlarmName + " " + Resource.Alarms_E15Description;
                default:
                    return "";
            }
            
        }

        UIntRtdbDataHandler lastActiveAlarm;

        void DoAckCmd()
	    {
            IsAlarmsVibible = false;
            RaisePropertyChanged(() => IsAlarmsVibible);
	        ParamsWrite(new ParameterRawData(ParameterNames.EALARM_ACK, RtdbDataConverter.ToRaw(lastActiveAlarm.Value)));
        }
        #endregion

        public event Action<uint> AcknowledgeLastActiveAlarmRequest;


        void RaiseAcknowledgeLastActiveAlarmRequest()
	    {
	        var h = AcknowledgeLastActiveAlarmRequest;
	        if (h != null)
	        {
	            h(lastActiveAlarm.Value);
	        }
	    }

	    #region [+] Fan region

	    uint fanValue;
		public uint FanValue
		{
			get
			{
				return fanValue;
			}
			private set
			{
				fanValue = value;
				RaisePropertyChanged(() => FanValue);
				RaisePropertyChanged(() => Fan1Color);
				RaisePropertyChanged(() => Fan2Color);
				RaisePropertyChanged(() => Fan3Color);
				RaisePropertyChanged(() => Fan4Color);
				RaisePropertyChanged(() => StrFanStep);
			}
		}

		public Color Fan1Color
		{
			get
			{
				if (FanValue >= 1)
				{
					return Color.Green;
				}
				else
				{
					return Color.Red;
				}
			}
		}

		public Color Fan2Color
		{
			get
			{
				if (FanValue >= 2)
				{
					return Color.Green;
				}
				else
				{
					return Color.Red;
				}
			}
		}

		public Color Fan3Color
		{
			get
			{
				if (FanValue >= 3)
				{
					return Color.Green;
				}
				else
				{
					return Color.Red;
				}
			}
		}

		public Color Fan4Color
		{
			get
			{
				if (FanValue >= 4)
				{
					return Color.Green;
				}
				else
				{
					return Color.Red;
				}
			}
		}

        

		public string StrFanStep
		{
			get
			{
				return string.Format(Resources["MainDevicePage_FanStep"], FanValue);
			}
		}
        public string StrFanStep0
        {
            get
            {
                return string.Format(Resources["MainDevicePage_FanStep"], 0);
            }
        }
        public string StrFanStep1
        {
            get
            {
                return string.Format(Resources["MainDevicePage_FanStep"], 1);
            }
        }
        public string StrFanStep2
        {
            get
            {
                return string.Format(Resources["MainDevicePage_FanStep"], 2);
            }
        }
        public string StrFanStep3
        {
            get
            {
                return string.Format(Resources["MainDevicePage_FanStep"], 3);
            }
        }
        public string StrFanStep4
        {
            get
            {
                return string.Format(Resources["MainDevicePage_FanStep"], 4);
            }
        }
        private uint speedfanvalue;
		#endregion

        #region [+] Other methods

		private void ProcessT5()
		{
			IsT5Visible = hrcIsEnabled && !t5Is88;
			RaisePropertyChanged(() => IsT5Visible);
		}

		private async Task DataThread()
		{
		}

		public void SetDepending(DataManager dataManager)
		{
			AttachToHandlers(dataManager.T1, dataManager.T2, dataManager.T3, dataManager.T4, dataManager.T5, dataManager.IsHeatRecovery, dataManager.CO2Value, dataManager.RHValue, dataManager.RamIdxUnitMode, dataManager.FilterValue, dataManager.FilterRemainingTime, dataManager.FanSpeed, dataManager.Components, dataManager.ActiveComponents, dataManager.Hac1Components, dataManager.SystemID, dataManager.CurrentBLState, dataManager.MonitoringAlarms, dataManager.WeeklyServoIsBad, dataManager.Co2Voc, dataManager.PPM1Unit, dataManager.PPM2Unit, dataManager.PPM3Unit, dataManager.PPM1External, dataManager.PPM2External, dataManager.PPM3External, dataManager.FANStep0Setting, dataManager.BypassActualState);
			lastActiveAlarm = dataManager.LastActiveAlarm;
			lastActiveAlarm.Changed += LastAlarmChanged;
        }

	    private void HandleUnitMode(UnitModes unitModeValue)
	    {
            IsProgramAuto = (unitModeValue & UnitModes.Auto) == UnitModes.Auto;
            IsProgramAway = (unitModeValue & UnitModes.Away) == UnitModes.Away;
            IsProgramManual = (unitModeValue & UnitModes.Manual) == UnitModes.Manual;
            IsProgramNight = (unitModeValue & UnitModes.Night) == UnitModes.Night;
            IsProgramWeek = (unitModeValue & UnitModes.WeekProgram) == UnitModes.WeekProgram;
            IsFirePlace = (unitModeValue & UnitModes.Fireplace) == UnitModes.Fireplace;
            if (IsSummerMode)
            {
                IsBypassAuto = false;
                IsBypassManual = false;
                IsBypassSummer = true;
            }
            else if (((unitModeValue & UnitModes.BypassManual) == UnitModes.BypassManual) &&
                ((unitModeValue & UnitModes.OffMode) == UnitModes.OffMode))
            {
                IsBypassAuto = true;
                IsBypassManual = false;
                IsBypassSummer = false;
                IsBypassIcon = "auto_small_icon.png";
                RaisePropertyChanged(()=>IsBypassIcon);
            }
            else if (((unitModeValue & UnitModes.BypassManual) == UnitModes.BypassManual) &&
                     ((unitModeValue & UnitModes.OffMode) != UnitModes.OffMode))
            {
                IsBypassAuto = false;
                IsBypassManual = true;
                IsBypassSummer = false;
            }
        }

        public string LastAlarm
        {
            get
            {
                return ((AlarmId)lastActiveAlarm.Value).ToString();
            }
        }

        uint oldLastAlarmValue = 0;
        void LastAlarmChanged()
        {
            if (oldLastAlarmValue != lastActiveAlarm.Value)
            {
                oldLastAlarmValue = lastActiveAlarm.Value;
                RaisePropertyChanged(()=>LastAlarm);
            }
        }

	    void WorkRead()
		{
		}
		#endregion

        public MvxCommand<uint> SetFanLevelCommand
        {
            get
            {
                return new MvxCommand<uint>(DoChangeFanValue);
            }
        }

        public MvxCommand UpFanValueCommand
        {
            get
            {
                return new MvxCommand(
                    () =>
                    {
                        UpFanValue();
                    });
            }
        }

        public MvxCommand DownFanValueCommand
        {
            get
            {
                return new MvxCommand(
                    () =>
                    {
                        DownFanValue();
                    });
            }
        }

        private void DoChangeFanValue(uint fanLevel)
	    {
            if (isManual == false && speedfanvalue != fanLevel)
            {
                OnUnitModeChanged(UnitModes.Manual);
            }
            speedfanvalue = fanLevel;
            ParamsWrite(new[] { new ParameterRawData(ParameterNames.SpeedFan, RtdbDataConverter.ToRaw(speedfanvalue)) });
	        FanModeShow();
        }

        public void UpFanValue()
        {
            if (isManual)
            {
                speedfanvalue++;
                if (speedfanvalue > 4)
                {
                    speedfanvalue = 0;
                    if (bFANStep0Ena == 0)
                    {
                        speedfanvalue = 1;
                    }
                }
                ParamsWrite(new[] { new ParameterRawData(ParameterNames.SpeedFan, RtdbDataConverter.ToRaw(speedfanvalue)) });
            }
            else
            {
                speedfanvalue = fanValue;
                OnTakeMode(BoardBusinessLogicStates.Manual);
                OnTakeUnitMode(UnitModes.Manual);
                OnUnitModeChanged(UnitModes.Manual);
            }
        }
        public void DownFanValue()
        {
            if (isManual)
            {
                if (speedfanvalue > 0)
                {
                    speedfanvalue--;
                }
                if (speedfanvalue <= 0)
                {
                    speedfanvalue = 0;
                    if (bFANStep0Ena == 0)
                    {
                        speedfanvalue = 1;
                    }
                }
                ParamsWrite(new[] { new ParameterRawData(ParameterNames.SpeedFan, RtdbDataConverter.ToRaw(speedfanvalue)) });
            }
            else
            {
                speedfanvalue = fanValue;
                OnTakeMode(BoardBusinessLogicStates.Manual);
                OnTakeUnitMode(UnitModes.Manual);
                OnUnitModeChanged(UnitModes.Manual);
            }
        }

        public event Action<BoardBusinessLogicStates> TakeMode;

        public void OnTakeMode(BoardBusinessLogicStates newMode)
        {
            var h = TakeMode;
            if (h != null) h(newMode);
        }

        public event Action<UnitModes> TakeUnitMode;

        public void OnTakeUnitMode(UnitModes newMode)
        {
            var h = TakeUnitMode;
            if (h != null) h(newMode);
        }

        private event Action<BoardBusinessLogicStates> ModeChanged;
        private event Action<UnitModes> UnitModeChanged;

        void OnUnitModeChanged(UnitModes newMode)
        {
            var h = UnitModeChanged;
            if (h != null) h(newMode);
        }
        void OnModeChanged(BoardBusinessLogicStates newMode)
	    {
	        var h = ModeChanged;
	        if (h != null) h(newMode);
        }

	    void DoAutoCommand()
	    {
            Mvx.Trace("Click auto");
            OnUnitModeChanged(UnitModes.Auto);
            OperationModeShow();
        }

        void DoWeekProgrammCommand()
        {
            Mvx.Trace("Click week");
            OnUnitModeChanged(UnitModes.WeekProgram);
            OperationModeShow();
        }

	    void DoManualCommand()
	    {
            Mvx.Trace("Click manual");
            OnUnitModeChanged(UnitModes.Manual);
            OperationModeShow();
        }

        void DoAwayCommand()
        {
            Mvx.Trace("Click away");

            if (IsProgramAway)
            {
                OnUnitModeChanged(UnitModes.Away | UnitModes.OffMode);
            }
            else
            {
                OnUnitModeChanged(UnitModes.Away);
            }
        }

        void DoNightCommand()
        {
            Mvx.Trace("Click Night");
            if (IsProgramNight)
            {
                OnUnitModeChanged(UnitModes.Night | UnitModes.OffMode);
            }
            else
            {
                OnUnitModeChanged(UnitModes.Night);
            }
        }

        void DoSetBypassManual()
        {
            Mvx.Trace("Click bypass manual");
            if (IsBypassSummer)
            {
                OnUnitModeChanged(UnitModes.DisplaySummer | UnitModes.OffMode);
            }
            if (isBypassManual)
            {
                OnUnitModeChanged(UnitModes.BypassManual | UnitModes.OffMode);
            }
            else
            {
                OnUnitModeChanged(UnitModes.BypassManual);
            }
            BypassModeShow();
        }

        void DoShowHelpCommand()
        {
            Mvx.Trace("Click help");

            ShowViewModel<HelpViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
        }

        void DoSetBypassAuto()
        {

            Mvx.Trace("Click bypass auto");
            if (IsBypassSummer)
            {
                OnUnitModeChanged(UnitModes.DisplaySummer | UnitModes.OffMode);
            }
            if (IsBypassManual)
            {
                OnUnitModeChanged(UnitModes.BypassManual | UnitModes.OffMode);
            }
            BypassModeShow();
        }

        void DoSetBypassSummer()
        {
            Mvx.Trace("Click bypass summer");
            if (IsBypassManual)
            {
                OnUnitModeChanged(UnitModes.BypassManual | UnitModes.OffMode);
            }
            if (IsBypassSummer)
            {
                OnUnitModeChanged(UnitModes.DisplaySummer | UnitModes.OffMode);
            }
            else
            {
                OnUnitModeChanged(UnitModes.DisplaySummer);
            }
            BypassModeShow();
        }

        void DoFireCommand()
        {
            Mvx.Trace("Click fire");
            if (IsFirePlace)
            {
                OnUnitModeChanged(UnitModes.Fireplace | UnitModes.OffMode);
            }
            else
            {
                OnUnitModeChanged(UnitModes.Fireplace);
            }
        }

        void DoBypassModeCommand(uint value)
        {
            Mvx.Trace("Click bypass");
            if (IsBypass)
            {
                OnUnitModeChanged(UnitModes.BypassManual | UnitModes.OffMode);
            }
            else
            {
                OnUnitModeChanged(UnitModes.BypassManual);
            }
        }


        void DoInstallerModeCommand()
        {
            OnUnitModeChanged(UnitModes.Installer);
        }

        void changeModeUI(int value)
        {
        }



        private void AttachToHandlers(FloatRtdbDataHandler t1, FloatRtdbDataHandler t2, FloatRtdbDataHandler t3, FloatRtdbDataHandler t4, FloatRtdbDataHandler t5,
			BoolRtdbDataHandler isHeatRecoveryRtdbDataHandler, UIntRtdbDataHandler co2, UIntRtdbDataHandler rh, UIntRtdbDataHandler unitMode, 
			FilterRtdbDataHandler filter, UIntRtdbDataHandler filterRemTime, UIntRtdbDataHandler fanSpeed, SystemComponentsRtdbDataHandler components,
            ActiveComponetsRtdbDataHandler activeComponents, ActiveComponetsRtdbDataHandler hacComponents, SystemIdRtdbDataHandler sysId, 
            BusinessLogicStateRtdbDataHandler blState, MonitoringAlarmRtdbDataHandler monitoringAlarms, UIntRtdbDataHandler weeklyServoIsBad,
            Co2VocRtdbDataHandler co2Voc, UIntRtdbDataHandler ppm1Unit, UIntRtdbDataHandler ppm2Unit, UIntRtdbDataHandler ppm3Unit, UIntRtdbDataHandler ppm1External, UIntRtdbDataHandler ppm2External, UIntRtdbDataHandler ppm3External, UIntRtdbDataHandler fanStep0Setting, UIntRtdbDataHandler bypassActualState)
		{
			try
			{
				t1.Changed += () =>
				{
					Termo1 = t1.Value.ToString(DegreeFormat);
				}
				;
				t2.Changed += () =>
				{
					Termo2 = t2.Value.ToString(DegreeFormat);
				};
				t3.Changed += () =>
				{
					Termo3 = t3.Value.ToString(DegreeFormat);
				};
				t4.Changed += () =>
				{
					Termo4 = t4.Value.ToString(DegreeFormat);
				};
				t5.Changed += () =>
				{
					Termo5 = t5.Value.ToString(DegreeFormat);
					t5Is88 = Math.Abs(t5.Value - 88) < 0.001;
					ProcessT5();
				};
				isHeatRecoveryRtdbDataHandler.Changed += () =>
				{
					IsHeatRecovery = isHeatRecoveryRtdbDataHandler.Value;
				};
			    bypassActualState.Changed += () =>
			    {
			        switch ((BypassActualState) bypassActualState.Value)
			        {
			            case BypassActualState.Closed:
			                IsHeatRecovery = true;
			                break;
			            case BypassActualState.Closing:
			                IsHeatRecovery = true;
			                break;
			            case BypassActualState.Opening:
			                IsHeatRecovery = false;
			                break;
			            case BypassActualState.Opened:
			                IsHeatRecovery = false;
			                break;
			        }
			    };
                unitMode.Changed += () =>
				{
				    HandleUnitMode((UnitModes) unitMode.Value);
				};
				filterPollution = filter;
				filterPollution.Changed += () =>
				{
					ProcessFilter(filterPollution);
				};
				fanSpeed.Changed += () =>
				{
					FanValue = fanSpeed.Value;
					speedfanvalue = fanSpeed.Value;
				};
				fanStep0Setting.Changed += () =>
				{
				    if ((fanStep0Setting.Value>>24)==1)
				    {
				        bFANStep0Ena = 1;
				    }
				    else
				    {
				        bFANStep0Ena = 0;
				    }
                    if (bFANStep0Ena == 0 && speedfanvalue == 0)
				    {
				        speedfanvalue = 1;
				    }
				    RaisePropertyChanged(() => IsEnableFan0);
                };
				co2SensHandler = co2;
				co2SensHandler.Changed += ProcessCo2;
				rhSensHandler = rh;
				rhSensHandler.Changed += ProcessRh;
				components.Changed += () =>
				{
					IsVocSensEnabled = components.CheckComponent(BoardComponents.VocSens);
					IsRhSensEnabled = components.CheckComponent(BoardComponents.RhSens);
                    IsServoflowComponentDisabled = !components.CheckComponent(BoardComponents.Servoflow);
                    IsServoflowComponentEnabled = components.CheckComponent(BoardComponents.Servoflow);
                    ProcessFilter(filterPollution);
					ProcessRh();
					ProcessCo2();
					RaisePropertyChanged(()=>IsEnableProgramAuto);
					RaisePropertyChanged(()=>StrRemainingTime);
                    RaisePropertyChanged(()=>IsServoflowComponentEnabled);
                    RaisePropertyChanged(()=>IsServoflowComponentDisabled);
                };

				sysId.Changed += () =>
				{
					hrcIsEnabled = sysId.CheckComponent(BoardComponents.Hrc2);
					ProcessT5();
				};
				activeComponents.Changed += () =>
				{
					IsAfterCooler = activeComponents.CheckComponent(Components.AfterCooler);
					IsAfterHeater = activeComponents.CheckComponent(Components.AfterHeater);
					IsPreHeater = activeComponents.CheckComponent(Components.PreHeater);
					IsPreCooler = activeComponents.CheckComponent(Components.PreCooler);
				};
				hacComponents.Changed += () =>
				{
					IsCo2SensEnabled = hacComponents.CheckComponent(Components.CO2Sensor);
					ProcessCo2();
				};
				blState.Changed += () =>
				{
					IsSummerMode = blState.Value == BoardBusinessLogicStates.Summer;
					IsStandbyMode = blState.Value == BoardBusinessLogicStates.Standby;
				};
				monitoringAlarms.Changed += () =>
				{
					Alarms = monitoringAlarms.Alarms;
                    if (oldAlarmValue != monitoringAlarms.Value)
					{
                        oldAlarmValue = monitoringAlarms.Value;
                        if (monitoringAlarms.Value == 0)
					    {
					        IsAlarmsVibible = false;
					        RaisePropertyChanged(() => IsAlarmsVibible);
                        }
					    else
					    {
					        IsAlarmsVibible = true;
					        RaisePropertyChanged(() => IsAlarmsVibible);
                            var s = new StringBuilder();

					        foreach (MonitoringAlarms alarm in Enum.GetValues(typeof (MonitoringAlarms)))
					        {
					            if (monitoringAlarms.Check(alarm))
					            {
					                s.AppendFormat("{0}; ", GetNameAndDescript(GetAlarmIdByMonitoringAlarm(alarm)));
					            }
                                
					        }
					        CurrentAlarms = s.ToString();
					        RaisePropertyChanged(() => IsAlarmsVibible);
                            RaisePropertyChanged(() => CurrentAlarms);
					    }
					}
                };

				weeklyServoIsBad.Changed += () =>
				{

				    lastWeekServoIsBad = weeklyServoIsBad.Value == 1;
					ProcessFilter(filterPollution);
				};

				co2Voc.Changed += () =>
				{
					IsCo2 = co2Voc.IsCo2;
					TextCO2VOC = IsCo2 ? "CO₂" : "VOC";
					RaisePropertyChanged(()=>TextCO2VOC);
					RaisePropertyChanged(()=>IsCo2);
					RaisePropertyChanged(()=>IsVoc);
				};

				ppm1Unit.Changed += () =>
				{
					ppm1Unt = ppm1Unit.Value;
					ChangePPMs();
				};
				ppm2Unit.Changed += () =>
				{
					ppm2Unt = ppm2Unit.Value;
					ChangePPMs();
				};
				ppm3Unit.Changed += () =>
				{
					ppm3Unt = ppm3Unit.Value;
					ChangePPMs();
				};

				ppm1External.Changed += () =>
				{
					ppm1Extr = ppm1External.Value;
					ChangePPMs();
				};
				ppm2External.Changed += () =>
				{
					ppm2Extr = ppm2External.Value;
					ChangePPMs();
				};
				ppm3External.Changed += () =>
				{
					ppm3Extr = ppm3External.Value;
					ChangePPMs();
				};

                dataManager.Hac1Components.Changed += () =>
				{
					IsAfterheatActive = dataManager.Hac1Components.CheckComponent(Components.AfterHeater);
				};

				dataManager.NumOfWeekProgram.Changed += () =>
				{
					CurrentProgram = programs.FirstOrDefault(p => (uint)p.Number == dataManager.NumOfWeekProgram.Value) ??
									 programs[0];
				};

				dataManager.RomIdxNightModeStartHour.Changed += () =>
				{
					StartTime = new TimeSpan((int)dataManager.RomIdxNightModeStartHour.Value,
											 (int)dataManager.RomIdxNightModeStartMin.Value, 0);
				};
				dataManager.RomIdxNightModeStartMin.Changed += () =>
				{
					StartTime = new TimeSpan((int)dataManager.RomIdxNightModeStartHour.Value,
											 (int)dataManager.RomIdxNightModeStartMin.Value, 0);
				};
				dataManager.RomIdxNightModeEndHour.Changed += () =>
				{
					EndTime = new TimeSpan((int)dataManager.RomIdxNightModeEndHour.Value,
										   (int)dataManager.RomIdxNightModeEndMin.Value, 0);
				};
				dataManager.RomIdxNightModeEndMin.Changed += () =>
				{
					EndTime = new TimeSpan((int)dataManager.RomIdxNightModeEndHour.Value,
										   (int)dataManager.RomIdxNightModeEndMin.Value, 0);
				};
				dataManager.FilterRemainingTime.Changed += () =>
				{
					RemainingTime = dataManager.FilterRemainingTime.Value;
					RaisePropertyChanged(() => StrRemainingTime);
                    RaisePropertyChanged(() => IsServoflowComponentEnabled);
                    RaisePropertyChanged(() => IsServoflowComponentDisabled);
                };
				dataManager.FilterDefaultTime.Changed += () =>
				{
					BaseCountDays = (int)dataManager.FilterDefaultTime.Value;
				};
				IntRtdbDataHandler dataT2 = dataManager.AfterHeaterT2Setpoint;
				dataT2.Changed += () =>
				{
					if (dataT2.Value == 0)
					{
						IsSupplyTemperature = false;
					}
					else
					{
						IsSupplyTemperature = true;
						SupplyTemperature = dataT2.Value;
					}
				};
				IntRtdbDataHandler dataT3 = dataManager.AfterHeaterT3Setpoint;
				dataT3.Changed += () =>
				{
					if (dataT3.Value == 0)
					{
						IsExtractTemperature = false;
					}
					else
					{
						IsExtractTemperature = true;
						ExtractTemperature = dataT3.Value;
					}
				};
				IntRtdbDataHandler dataT5 = dataManager.AfterHeaterT5Setpoint;
				dataT5.Changed += () =>
				{
					if (dataT5.Value == 0)
					{
						IsRoomTemperature = false;
					}
					else
					{
						IsRoomTemperature = true;
						RoomTemperature = dataT5.Value;
					}
				};
				dataManager.BypassTmax.Changed += () =>
				{
				    if (!(Math.Abs(bypassTmaxOldValueFromBoard - dataManager.BypassTmax.Value) < 0.001))
				    {
				        bypassTmaxOldValueFromBoard = dataManager.BypassTmax.Value;
				        if (Math.Abs(dataManager.BypassTmax.Value - 0) < 0.001)
				        {
                            IsBypassEnabled = false;
                        }
				        else
				        {
                            IsBypassEnabled = true;
                        }
				    }
                };
                dataManager.InitCalibrationFlowEx.Changed += () =>
                {
                    BaseViewModel.initCalibrationFlowEx = dataManager.InitCalibrationFlowEx.Value;
                    RaisePropertyChanged(()=>RemainingRPMPercent);
                };
                dataManager.WeeklyCalibrationFlowEx.Changed += () =>
                {
                    BaseViewModel.weeklyCalibrationFlowEx = dataManager.WeeklyCalibrationFlowEx.Value;
                    RaisePropertyChanged(() => RemainingRPMPercent);
                };
                dataManager.InitCalibrationFlowSupl.Changed += () =>
                {
                    BaseViewModel.initCalibrationFlowSupl = dataManager.InitCalibrationFlowSupl.Value;
                    RaisePropertyChanged(() => RemainingRPMPercent);
                };
                dataManager.WeeklyCalibrationFlowSupl.Changed += () =>
                {
                    BaseViewModel.weeklyCalibrationFlowSupl = dataManager.WeeklyCalibrationFlowSupl.Value;
                    RaisePropertyChanged(() => RemainingRPMPercent);
                };
            }
			catch (Exception)
			{
			}
        }

	    bool isBypassAutoEnabled;
	    public bool IsBypassAutoEnabled
	    {
	        get
	        {
	            if (IsStandbyMode)
	            {
	                return false;
	            }
	            else
	            {
	                return IsBypassEnabled;
	            }
	        }
	        set
	        {
	            isBypassAutoEnabled = value;
	            RaisePropertyChanged(() => IsBypassAutoEnabled);
	        }
	    }
	    bool isBypassManualEnabled;
	    public bool IsBypassManualEnabled
	    {
	        get
	        {
	            if (IsStandbyMode)
	            {
	                return false;
	            }
	            else
	            {
	                return IsBypassEnabled;
	            }
	        }
	        set
	        {
	            isBypassManualEnabled = value;
	            RaisePropertyChanged(() => IsBypassManualEnabled);
	        }
	    }
        bool isBypassSummerEnabled;
	    public bool IsBypassSummerEnabled
	    {
	        get
	        {
	            if (IsStandbyMode)
	            {
	                return false;
	            }
	            else
	            {
	                return true;
	            }
            }
	        set
	        {
	            isBypassSummerEnabled = value;
	            RaisePropertyChanged(() => IsBypassSummerEnabled);
	        }
	    }

	    public bool IsBypassEnabled
        {
	        get { return isBypassEnabled; }
	        set
            {
	            isBypassEnabled = value;
	            RaisePropertyChanged(() => IsBypassEnabled);
	            RaisePropertyChanged(() => IsBypassAutoEnabled);
	            RaisePropertyChanged(() => IsBypassManualEnabled);
	            RaisePropertyChanged(() => IsBypassSummerEnabled);
	            RaisePropertyChanged(() => IsBypassAuto);
	        }
	    }

	    public bool IsEnableProgramAuto
        {
	        get
	        {
	            if (IsStandbyMode)
	            {
	                return true;
	            }
	            if (IsRhSensEnabled)
	            {
	                return false;
	            }
                if (IsCO2Available)
	            {
	                return false;
	            }
                return true;

	        }
	    }

	    public bool IsEnableFan
	    {
	        get
	        {
	            if (IsStandbyMode)
	            {
	                return true;
	            }
                return false;
            }
	    }
	    public bool IsEnableFan0
	    {
	        get
	        {
	            if (IsStandbyMode)
	            {
	                return true;
	            }
	            if (bFANStep0Ena == 0)
	            {
	                return true;
	            }
	            return false;
	        }
	    }
        public bool OnlyRH
        {
            get { return IsRhSensEnabled && (!IsCO2Available); }
        }
        public bool OnlyCO2
        {
            get { return !IsRhSensEnabled && IsCO2Available; }
        }
        public bool CO2andRH { get { return IsRhSensEnabled && IsCO2Available; } }
    }

    #endregion
}
