/*
 * Wraps one RealTimeDataBase in a fixed set of typed handlers. The constructor builds them once,
 * one per row the screens use. Every handler property is get-only, so the handlers stay bound to
 * the rtdb passed in and can't be repointed. Each handler type must match its row type: float
 * rows, signed rows and unsigned rows each take their own handler.
 */
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    /// <summary>
    /// The live values of the open controller: one RealTimeDataBase and a handler over each row
    /// that the view models listen to.
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// rtdb must not be null. Rtdb is assigned first, and then the first row access throws
        /// NullReferenceException, so no DataManager is returned.
        /// </summary>
        public DataManager(RealTimeDataBase rtdb)
        {
            Rtdb = rtdb;
            // T1 to T5 are float rows. Each handler holds the Data its row last passed to
            // OnChanged and returns it through Value as a float.
            T1 = new FloatRtdbDataHandler(rtdb.RamIdxT1);
            T2 = new FloatRtdbDataHandler(rtdb.RamIdxT2);
            T3 = new FloatRtdbDataHandler(rtdb.RamIdxT3);
            T4 = new FloatRtdbDataHandler(rtdb.RamIdxT4);
            T5 = new FloatRtdbDataHandler(rtdb.RamIdxT5);
            // IsHeatRecovery.Value reaches the hiding bool property. The same object seen as
            // UIntRtdbDataHandler gives the raw number instead.
            IsHeatRecovery = new BoolRtdbDataHandler(rtdb.HeatRecovery);
            CO2Value = new UIntRtdbDataHandler(rtdb.HACCO2Val);
            // Several properties are named apart from their rows: RHValue wraps
            // RamIdxRh3Corrected, FilterValue wraps FilterDirtinessDegree and FanSpeed wraps
            // RomIdxSpeedLevel. Trace a value by its row name.
            RHValue = new UIntRtdbDataHandler(rtdb.RamIdxRh3Corrected);
            RamIdxUnitMode = new UIntRtdbDataHandler(rtdb.RamIdxUnitMode);
            FilterValue = new FilterRtdbDataHandler(rtdb.FilterDirtinessDegree);
            FilterRemainingTime = new UIntRtdbDataHandler(rtdb.FilterRemainingTime);
            FilterDefaultTime = new UIntRtdbDataHandler(rtdb.FilterDefaultTime);
            FanSpeed = new UIntRtdbDataHandler(rtdb.RomIdxSpeedLevel);
            // ActiveComponents and Hac1Components share one handler type over two different rows,
            // so CheckComponent with the same flag can answer differently on each. Components uses
            // a separate handler type.
            Components = new SystemComponentsRtdbDataHandler(rtdb.SystemIDComponents);
            ActiveComponents = new ActiveComponetsRtdbDataHandler(rtdb.SystemIDActiveComponents);
            Hac1Components = new ActiveComponetsRtdbDataHandler(rtdb.RamIdxHac1Components);
            SystemID = new SystemIdRtdbDataHandler(rtdb.SystemID);
            CurrentBLState = new BusinessLogicStateRtdbDataHandler(rtdb.CurrentBLState);
            // Alarms and Check read only the RamIdxAlarm1 row.
            MonitoringAlarms = new MonitoringAlarmRtdbDataHandler(rtdb.RamIdxAlarm1);
            WeeklyServoIsBad = new UIntRtdbDataHandler(rtdb.WeeklyServoIsBad);
            Co2Voc = new Co2VocRtdbDataHandler(rtdb.Co2Voc);
            PPM1Unit = new UIntRtdbDataHandler(rtdb.PPM1Unit);
            PPM2Unit = new UIntRtdbDataHandler(rtdb.PPM2Unit);
            PPM3Unit = new UIntRtdbDataHandler(rtdb.PPM3Unit);
            PPM1External = new UIntRtdbDataHandler(rtdb.PPM1External);
            PPM2External = new UIntRtdbDataHandler(rtdb.PPM2External);
            PPM3External = new UIntRtdbDataHandler(rtdb.PPM3External);
            FANStep0Setting = new UIntRtdbDataHandler(rtdb.FANStep0Setting);
            BypassActualState = new UIntRtdbDataHandler(rtdb.RamIdxBypassActualState);
            LastActiveAlarm = new UIntRtdbDataHandler(rtdb.LastActiveAlarm);
            NumOfWeekProgram = new UIntRtdbDataHandler(rtdb.NumOfWeekProgram);
            // Night mode start and end times are split into hour and minute rows. Each of the four
            // handlers is bound to its own row.
            RomIdxNightModeStartHour = new UIntRtdbDataHandler(rtdb.RomIdxNightModeStartHour);
            RomIdxNightModeStartMin = new UIntRtdbDataHandler(rtdb.RomIdxNightModeStartMin);
            RomIdxNightModeEndHour = new UIntRtdbDataHandler(rtdb.RomIdxNightModeEndHour);
            RomIdxNightModeEndMin = new UIntRtdbDataHandler(rtdb.RomIdxNightModeEndMin);
            // The three after-heater setpoints are signed rows. IntRtdbDataHandler's constructor
            // accepts only IntRtdbRow, so swapping in an unsigned handler would not compile.
            AfterHeaterT2Setpoint = new IntRtdbDataHandler(rtdb.RomIdxAfterHeaterT2SetPoint);
            AfterHeaterT3Setpoint = new IntRtdbDataHandler(rtdb.RomIdxAfterHeaterT3SetPoint);
            AfterHeaterT5Setpoint = new IntRtdbDataHandler(rtdb.RomIdxAfterHeaterT5SetPoint);
            // The bypass limits are float rows, like T1 to T5.
            BypassTmax = new FloatRtdbDataHandler(rtdb.BypassTmax);
            BypassTmin = new FloatRtdbDataHandler(rtdb.BypassTmin);
            // The calibration properties rename the short InitCal and WeeklyCal rows.
            InitCalibrationFlowEx = new UIntRtdbDataHandler(rtdb.InitCalEx);
            InitCalibrationFlowSupl = new UIntRtdbDataHandler(rtdb.InitCalSupl);
            WeeklyCalibrationFlowEx = new UIntRtdbDataHandler(rtdb.WeeklyCalEx);
            WeeklyCalibrationFlowSupl = new UIntRtdbDataHandler(rtdb.WeeklyCalSupl);
        }

        /// <summary>
        /// The database itself, for reaching rows that have no handler here.
        /// </summary>
        public RealTimeDataBase Rtdb { get; }

        /// <summary>
        /// Every handler below is assigned only in the constructor and has no setter.
        /// </summary>
        public FloatRtdbDataHandler T1 { get; }
        public FloatRtdbDataHandler T2 { get; }
        public FloatRtdbDataHandler T3 { get; }
        public FloatRtdbDataHandler T4 { get; }
        public FloatRtdbDataHandler T5 { get; }
        public BoolRtdbDataHandler IsHeatRecovery { get; }
        public UIntRtdbDataHandler CO2Value { get; }
        public UIntRtdbDataHandler RHValue { get; }
        public UIntRtdbDataHandler RamIdxUnitMode { get; }
        public FilterRtdbDataHandler FilterValue { get; }
        public UIntRtdbDataHandler FilterRemainingTime { get; }
        public UIntRtdbDataHandler FilterDefaultTime { get; }
        public UIntRtdbDataHandler FanSpeed { get; }
        public SystemComponentsRtdbDataHandler Components { get; }
        public ActiveComponetsRtdbDataHandler ActiveComponents { get; }
        public ActiveComponetsRtdbDataHandler Hac1Components { get; }
        public SystemIdRtdbDataHandler SystemID { get; }
        public BusinessLogicStateRtdbDataHandler CurrentBLState { get; }
        public MonitoringAlarmRtdbDataHandler MonitoringAlarms { get; }
        public UIntRtdbDataHandler WeeklyServoIsBad { get; }
        public Co2VocRtdbDataHandler Co2Voc { get; }
        public UIntRtdbDataHandler PPM1Unit { get; }
        public UIntRtdbDataHandler PPM2Unit { get; }
        public UIntRtdbDataHandler PPM3Unit { get; }
        public UIntRtdbDataHandler PPM1External { get; }
        public UIntRtdbDataHandler PPM2External { get; }
        public UIntRtdbDataHandler PPM3External { get; }
        public UIntRtdbDataHandler FANStep0Setting { get; }
        public UIntRtdbDataHandler BypassActualState { get; }
        public UIntRtdbDataHandler LastActiveAlarm { get; }
        public UIntRtdbDataHandler NumOfWeekProgram { get; }
        public UIntRtdbDataHandler RomIdxNightModeStartHour { get; }
        public UIntRtdbDataHandler RomIdxNightModeStartMin { get; }
        public UIntRtdbDataHandler RomIdxNightModeEndHour { get; }
        public UIntRtdbDataHandler RomIdxNightModeEndMin { get; }
        public IntRtdbDataHandler AfterHeaterT2Setpoint { get; }
        public IntRtdbDataHandler AfterHeaterT3Setpoint { get; }
        public IntRtdbDataHandler AfterHeaterT5Setpoint { get; }
        public FloatRtdbDataHandler BypassTmax { get; }
        public FloatRtdbDataHandler BypassTmin { get; }
        public UIntRtdbDataHandler InitCalibrationFlowEx { get; }
        public UIntRtdbDataHandler InitCalibrationFlowSupl { get; }
        public UIntRtdbDataHandler WeeklyCalibrationFlowEx { get; }
        public UIntRtdbDataHandler WeeklyCalibrationFlowSupl { get; }
    }
}
