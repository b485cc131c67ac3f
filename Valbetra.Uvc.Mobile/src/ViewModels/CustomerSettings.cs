/*
 * A plain data holder for one customer's configuration, with no logic of its own: each member is a
 * property with no checks, so any value, including null, is stored as given. Bounded settings are
 * held as RangeSettingViewModel objects, while the prm-prefixed members hold single device values
 * as numbers, flags or strings. Callers must fill every reference-typed property before reading
 * it, since nothing here sets a default.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    public class CustomerSettings
    {
        public int CustomerId { get; set; }

        public string CustomerName { get; set; }

        public RangeSettingViewModel OutdorTempLimit { get; set; }

        public RangeSettingViewModel ExhaustTempLowLimit { get; set; }

        public RangeSettingViewModel ExhaustTempUpLimit { get; set; }

        public RangeSettingViewModel MinEfficiency { get; set; }

        public RangeSettingViewModel MinTimeBeforeDefrost { get; set; }

        public RangeSettingViewModel MinDefrostTime { get; set; }

        public RangeSettingViewModel SetDemand { get; set; }

        public RangeSettingViewModel Tmin { get; set; }

        public RangeSettingViewModel Tmax { get; set; }

        public RangeSettingViewModel ManualBypassTimeout { get; set; }

        public bool IsBypassInclude { get; set; }

        public bool IsServoflowInclude { get; set; }

        public bool IsPreheaterInclude { get; set; }

        public RangeSettingViewModel SupplyAirTemp { get; set; }

        //  Отработанный воздух
        public RangeSettingViewModel ExtractAirTemp { get; set; }

        //  Комнатная температура
        public RangeSettingViewModel RoomTemp { get; set; }

        /// <summary>
        /// Backing field for TypeReset; the property reads and writes it directly, so it starts at
        /// 0 until set.
        /// </summary>
        private int typeReset;

        public int TypeReset { get => typeReset; set => typeReset = value; }

        public double prmFilterDefaulTime { get; set; }

        public int prmWeek { get; set; }

        public bool prmDayLightSavingTimeEnabled { get; set; }

        public bool prmDHCPEN { get; set; }

        /// <summary>
        /// IP address, mask and gateway values, current and default, are kept as strings; nothing
        /// here parses them or checks their format.
        /// </summary>
        public string prmCurrentIPAddress { get; set; }
        public string prmDefaultIPAddress { get; set; }
        public string prmCurrentIPMask { get; set; }
        public string prmDefaultIPMask { get; set; }
        public string prmCurrentIPGateway { get; set; }
        public string prmDefaultIPGateway { get; set; }

        public string prmSystemName { get; set; }

        public double prmBypassTminval { get; set; }

        public double prmBypassTmaxval { get; set; }

        public double prmRamIdxBypassManualTimeout { get; set; }

        public double prmRomIdxRhSetPointval { get; set; }

        public double prmPPM1Unit { get; set; }

        public double prmPPM2Unit { get; set; }

        public double prmPPM3Unit { get; set; }

        public double prmPPM1External { get; set; }

        public double prmPPM2External { get; set; }

        public double prmPPM3External { get; set; }

        public int prmDI1OverrideUsingMode { get; set; }

        public double prmDI2OverrideUsingMode { get; set; }

        /// <summary>
        /// These three set points use the same range type as the temperature limits above, unlike
        /// the plain numeric prm values.
        /// </summary>
        public RangeSettingViewModel prmRomIdxAfterHeaterT2SetPoint { get; set; }

        public RangeSettingViewModel prmRomIdxAfterHeaterT3SetPoint { get; set; }

        public RangeSettingViewModel prmRomIdxAfterHeaterT5SetPoint { get; set; }

        public bool prmNightModeEnable { get; set; }

        /// <summary>
        /// Start and end times are free strings; no time format or ordering of start before end is
        /// enforced here.
        /// </summary>
        public string prmNightModeStart { get; set; }

        public string prmNightModeEnd { get; set; }
    }
}
