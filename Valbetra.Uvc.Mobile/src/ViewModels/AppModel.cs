using Valbetra.Uvc.Mobile.Policy;
using System;

namespace Valbetra.Uvc.Mobile.ViewModels
{
    #region CustomerSettingsXNames

    /// <summary>
    /// Element and attribute names for customer settings stored as XML. Changing a value makes
    /// previously saved settings unreadable by name.
    /// </summary>
    public static class CustomerSettingsXNames
    {
        public const string RootXName = "customer";
        /// <summary>
        /// Attribute names ending in AttributName are attributes; names ending in XName are element
        /// names.
        /// </summary>
        public const string IdAttributName = "id";
        public const string NameAttributName = "name";

        /// <summary>
        /// Элемент Настроек качества домостроения
        /// </summary>
        public const string HousIsolationXName = "house";

        /// <summary>
        /// Флаг типа утепления дома
        /// </summary>
        public const string IsolationTypeXName = "isolation";

        /// <summary>
        /// Атрибут типа дома
        /// </summary>
        public const string KindeAttributName = "kinde";

        /// <summary>
        /// Атрибут соотношения приток-вытяжка
        /// </summary>
        public const string SpRatioAttributName = "spRatio";

        /// <summary>
        /// Признак автоматической корректировки уставки
        /// </summary>
        public const string AutoSetbackAttributName = "autoSetback";

        /// <summary>
        /// Attribute name for the duty cycle setting.
        /// </summary>
        public const string DutyCycleAttributName = "dutyCycle";

        public const string SetpointsTableXName = "setpoints";
        public const string SetpointXName = "setpoint";
        public const string SensibilityAttributName = "sensibility";

        /// <summary>
        /// уровни загруженности дома
        /// </summary>
        public const string PollutionSensorXName = "sensor";

        /// <summary>
        /// Ppm1–Ppm3 go with the three pollution sensor levels. The prm names reuse the controller
        /// parameter names as XML names.
        /// </summary>
        public const string VocTypeAttributName = "vocType";
        public const string Ppm1AttributName = "ppm1";
        public const string Ppm2AttributName = "ppm2";
        public const string Ppm3AttributName = "ppm3";
        public const string MinAttributName = "min";
        public const string MaxAttributName = "max";
        public const string ValueAttributName = "val";
        public const string IsEnableAttributName = "isEnable";
        public const string DefrostSettingsXName = "defrost";
        public const string OutdorTempLimitXName = "outdorTemp";
        public const string ExhaustTempLowLimitXName = "exhaustTempLow";
        public const string ExhaustTempUpLimitXName = "exhaustTempUp";
        public const string MinEfficiencyXName = "efficiency";
        public const string MinTimeBeforeDefrostXName = "defrostDelay";
        public const string MinDefrostTimeXName = "defrostTime";
        public const string SetDemandXName = "setDemand";
        public const string BypassXName = "bypass";
        public const string TminXName = "tmin";
        public const string TmaxXName = "tmax";
        public const string ManualBypassTimeoutXName = "manualTimeout";
        public const string AccessoriesXName = "accessories";
        public const string ServoflowXName = "servoflow";
        public const string PreheaterXName = "preheater";
        public const string AfterheaterXName = "afterheater";
        public const string SupplyAirTempXName = "supplyAirTemp";
        public const string ExtractAirTempXName = "extractAirTemp";
        public const string RoomTempXName = "roomTemp";
        /// <summary>
        /// These names start with a lowercase prefix and must stay exactly as written to match
        /// stored files.
        /// </summary>
        public const string onResetXName = "onReset";
        public const string onResetAttribut = "type";
        public const string prmWeekXName = "prmWeek";
        public const string prmFilterDefaulTimeXName = "prmFilterDefaulTime";
        public const string prmDayLightSavingTimeEnabledXName = "prmDayLightSavingTimeEnabled";
        public const string prmDHCPENXName = "prmDHCPEN";
        public const string prmCurrentIPAddressXName = "prmCurrentIPAddress";
        public const string prmDefaultIPAddressXName = "prmDefaultIPAddress";
        public const string prmCurrentIPMaskXName = "prmCurrentIPMask";
        public const string prmDefaultIPMaskXName = "prmDefaultIPMask";
        public const string prmCurrentIPGatewayXName = "prmCurrentIPGateway";
        public const string prmDefaultIPGatewayXName = "prmDefaultIPGateway";
        public const string prmSystemNameXName = "prmSystemName";
        public const string prmBypassTminvalXName = "prmBypassTminval";
        public const string prmBypassTmaxvalXName = "prmBypassTmaxval";
        public const string prmRamIdxBypassManualTimeoutXName = "prmRamIdxBypassManualTimeout";
        public const string prmRomIdxRhSetPointvalXName = "prmRomIdxRhSetPointval";
        public const string prmPPM1UnitXName = "prmPPM1Unit";
        public const string prmPPM2UnitXName = "prmPPM2Unit";
        public const string prmPPM3UnitXName = "prmPPM3Unit";
        public const string prmPPM1ExternalXName = "prmPPM1External";
        public const string prmPPM2ExternalXName = "prmPPM2External";
        public const string prmPPM3ExternalXName = "prmPPM3External";
        public const string prmDI1OverrideUsingModeXName = "prmDI1OverrideUsingMode";
        public const string prmDI2OverrideUsingModeXName = "prmDI2OverrideUsingMode";
        public const string prmRomIdxAfterHeaterT2SetPointXName = "prmRomIdxAfterHeaterT2SetPoint";
        public const string prmRomIdxAfterHeaterT3SetPointXName = "prmRomIdxAfterHeaterT3SetPoint";
        public const string prmRomIdxAfterHeaterT5SetPointXName = "prmRomIdxAfterHeaterT5SetPoint";
        public const string prmNightModeEnableXName = "prmNightModeEnable";
        public const string prmNightModeStartXName = "prmNightModeStart";
        public const string prmNightModeEndXName = "prmNightModeEnd";
    }

    #endregion
}

namespace Valbetra.Uvc.Mobile.Model
{
    #region UnitModes

    /// <summary>
    /// Режимы работы устройства
    /// - основные значения могут объединятся
    /// </summary>
    [Flags]
    public enum UnitModes
    {
        // основные режимы
        Installer = 0x01,
        /// <summary>
        /// Each mode has its own bit, so modes combine with |. Test them with HasFlag or a mask,
        /// not with equality.
        /// </summary>
        Auto = 0x02,
        Manual = 0x04,
        WeekProgram = 0x08,
        Away = 0x10,
        Night = 0x20,
        Fireplace = 0x40,
        BypassManual = 0x80,

        /// <summary>
        /// Bits 0x100–0x800 are status flags that can be combined with the main modes above.
        /// </summary>
        Hac1Standby = 0x100,
        Hac1FireThermostat = 0x200,
        DefrostOff = 0x400,
        DisplaySummer = 0x800,

        // кастомный похоже
        OffMode = 0x8000
    }

    #endregion

    #region WeekProgramHourState

    /// <summary>
    /// Состояния параметров сегмента недельной программы
    /// </summary>
    public enum WeekProgramHourState : byte
    {
        /// <summary>
        /// Values 1–4 are fan steps and 5–9 are demand inputs, so a demand state minus 4 gives the
        /// WeekProgramDemand value. For example, Demand3 = 7 maps to 3. Incorrect marks any value
        /// outside 0–9.
        /// </summary>
        None = 0,
        FanStep1 = 1,
        FanStep2 = 2,
        FanStep3 = 3,
        FanStep4 = 4,
        Demand1 = 5,
        Demand2 = 6,
        Demand3 = 7,
        Demand4 = 8,
        Demand5 = 9,
        Incorrect = 10,
        Off = None,
        FanLevel3 = FanStep3
    }

    #endregion

    #region WeekProgramDemand

    /// <summary>
    /// Входы запросов с датчиков
    /// </summary>
    public enum WeekProgramDemand
    {
        /// <summary>
        /// Numbered 1–5 in the same order as WeekProgramHourState.Demand1..Demand5.
        /// </summary>
        None = 0,
        Demand1 = 1,
        Demand2 = 2,
        Demand3 = 3,
        Demand4 = 4,
        Demand5 = 5
    }

    #endregion

    #region BoardComponents

    /// <summary>
    /// На доске данные компоненты устанвлены
    /// </summary>
    [Flags]
    public enum BoardComponents
    {
        /// <summary>
        /// Bit positions 0–13 of the installed-component mask reported by the board. The bit order
        /// must match the board.
        /// </summary>
        Fp1 = 1 << 0, // интерфейс для паровых сенсоров
        Week = 1 << 1, // недельная программа
        Bypass = 1 << 2, // привод байпаса установлен
        LrSwitch = 1 << 3, // валкодержалтль установлен
        IntPreheater = 1 << 4, // вохдушняый подогреватель установлен
        Servoflow = 1 << 5, // сервопривод установлен
        RhSens = 1 << 6,
        VocSens = 1 << 7, // в установку вмонтирован VOC сенсор
        ExtOverride = 1 << 8, // доступен вход запроса заслонки
        Hac1 = 1 << 9, // доступен HAC1 контроллер для дополнительного подогревателя(см. и стр. #65)
        Hrc2 = 1 << 10, // установлен для доп.подогревателя
        PcTool = 1 << 11, // может взаимодействовать со стандартными программами подурлировки HRNext
        Apps = 1 << 12, // в жестком диске установленна "Приложенческая среда" (CDU)
        ZigBee = 1 << 13 // Расчирщение для CentraLine(802.15)
    }
    #endregion
}

namespace Valbetra.Uvc.Mobile.ViewModels
{
    #region BypassActualState

    /// <summary>
    /// Состояния байпаса
    /// </summary>
    public enum BypassActualState
    {
        /// <summary>
        /// Closing and Opening are intermediate values between 0 and 0xFF. Compare them exactly,
        /// since they are not bit flags.
        /// </summary>
        Closed = 0, // Закрыт
        Closing = 0x20, // В процессе закрытия
        Opening = 0x40, // В процессе открытия
        Opened = 0xff // Открыт
    }

    #endregion
}

namespace Valbetra.Uvc.Mobile.Model
{
    #region SwicthAorBState

    /// <summary>
    /// состояния переключателя А/В 
    /// </summary>
    [Flags]
    public enum SwicthAorBState
    {
        /// <summary>
        /// The trailing hex values are raw switch readings. None and Bouth are the cases where
        /// neither or both positions are active.
        /// </summary>
        None = 0, // FF
        PositionA = 1, // 55 
        PositionB = 2, // AA
        Bouth = PositionA | PositionB //00 
    }

    #endregion

    #region Components

    /// <summary>
    /// Список установленных компонентов
    /// </summary>
    [Flags]
    public enum Components
    {
        /// <summary>
        /// CO2 sensors
        /// </summary>
        CO2Sensor = 1,

        /// <summary>
        /// заслонка байпаса
        /// </summary>
        Bypass = 0x02,

        /// <summary>
        /// Первичный подогреватель Air 
        /// </summary>
        PreHeater = 0x04,

        /// <summary>
        /// Первичный охладитель Air
        /// </summary>
        PreCooler = 0x08,

        /// <summary>
        /// Конечный подогреватель Air
        /// </summary>
        AfterHeater = 0x10,

        /// <summary>
        /// Конечный охладитель Air
        /// </summary>
        AfterCooler = 0x20,

        /// <summary>
        /// Гигростат
        /// </summary>
        Hygrostat = 0x40,

        /// <summary>
        /// сервопривод
        /// </summary>
        ServoFan = 0x80,

        /// <summary>
        /// Сенсор влажности
        /// </summary>
        RHSensor = 0x100
    }

    #endregion
}

namespace Valbetra.Uvc.Mobile.ViewModels
{
    #region MonitoringAlarms

    /// <summary>
    /// список мониторных аварий
    /// </summary>
    [Flags]
    public enum MonitoringAlarms
    {
        /// <summary>
        /// Flag values follow the alarm bit positions, not the order of declaration. Bits 11 and 13
        /// have no member.
        /// </summary>
        ExtractFanError = 1 << 5, // Ошибка чтения датчика RPM вытяжного вентилятора
        SupplyFanError = 1 << 6, // Ошибка чтения датчика RPM приточного вентилятора
        BypassDamperError = 1 << 15,
        T1Error = 1 << 0, // Ошибка чтения температуры притока в модуль рекуперации [T1]
        T2Error = 1 << 1, // Ошибка чтения температуры выходящей из модуля рекуперации [T2]
        T3Error = 1 << 2, // Ошибка чтения температуры поступающая в модуль рекуперации [T3]
        T4Error = 1 << 3, // Ошибка чтения температуры притока, выходящей из модуля рекуперации

        /// <summary>
        /// Ошибка чтения температуры помещения [T5]
        /// </summary>
        T5Error = 1 << 12,
        /// <summary>
        /// Bit 4 carries the humidity sensor read error.
        /// </summary>
        RHError = 1 << 4,

        /// <summary>
        /// Температура возврата слишком мала
        /// </summary>
        T1TooSmall = 1 << 9,

        /// <summary>
        /// Температура нагнетания слишком мала
        /// </summary>
        T2TooSmall = 1 << 8,

        /// <summary>
        /// Пожар
        /// </summary>
        T1_2_3_4Fire = 1 << 7,

        /// <summary>
        /// Пожар в помещении
        /// </summary>
        T5Fire = 1 << 14,

        /// <summary>
        /// высокий уровень воды в конденсаторе
        /// </summary>
        HighWaterLevel = 1 << 10
    }

    #endregion
}

namespace Valbetra.Uvc.Mobile.Model
{
    #region Hours

    /// <summary>
    /// Byte-sized hour of day, limited to 0–23.
    /// </summary>
    public enum Hours : byte
    {
        H0 = 0,
        H1 = 1,
        H2 = 2,
        H3 = 3,
        H4 = 4,
        H5 = 5,
        H6 = 6,
        H7 = 7,
        H8 = 8,
        H9 = 9,
        H10 = 10,
        H11 = 11,
        H12 = 12,
        H13 = 13,
        H14 = 14,
        H15 = 15,
        H16 = 16,
        H17 = 17,
        H18 = 18,
        H19 = 19,
        H20 = 20,
        H21 = 21,
        H22 = 22,
        H23 = 23
    }

    #endregion

    #region WeekProgramNumbers

    /// <summary>
    /// Zero-based program index: P1 is 0 and P11 is 10.
    /// </summary>
    public enum WeekProgramNumbers
    {
        P1 = 0,
        P2 = 1,
        P3 = 2,
        P4 = 3,
        P5 = 4,
        P6 = 5,
        P7 = 6,
        P8 = 7,
        P9 = 8,
        P10 = 9,
        P11 = 10
    }

    #endregion

    #region BoardBusinessLogicStates

    /// <summary>
    /// Sequential values from 0 with no explicit numbers, so inserting a member shifts every later
    /// value.
    /// </summary>
    public enum BoardBusinessLogicStates
    {
        Standby,
        Manual,
        Demand,
        WeekProgram,
        Servoflow,
        Away,
        Summer,
        DiOverride,
        BmsOverride,
        Fireplace,
        Installer,
        FailSafe1,
        FailSafe2,
        FailOff,
        DefrostOff,
        Defrost,

        // Плановый автоматический переход реализован для IV режимов работы: STANDBY01, STANDBY02, STANDBY03 и AUTO
        Night,
        /// <summary>
        /// Count of the states above. Keep it last so it equals the number of states.
        /// </summary>
        AmountStates
    }

    #endregion

    #region DemoDataHandler.IRtdbDataHandler

    /// <summary>
    /// Представляет контракт описывающий общие для всех ветвей данных задачи
    /// </summary>
    public interface IRtdbDataHandler
    {
        /// <summary>
        /// Значение данных
        /// </summary>
        object Value { get; }

        /// <summary>
        /// Уведомление об изменениях
        /// </summary>
        event Action Changed;
    }

    #endregion

    #region AppWorkMode

    /// <summary>
    /// Board talks to a real controller, Demo runs without one.
    /// </summary>
    public enum AppWorkMode
    {
        Board,
        Demo
    }

    #endregion
}

namespace Valbetra.Uvc.Mobile.ViewModels
{
    #region DayProgramKind

    /// <summary>
    /// Sunday through Saturday are 0–6. WorkDay and WeekandDay follow as group entries after the
    /// single days.
    /// </summary>
    public enum DayProgramKind
    {
        Sunday,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        WorkDay,
        WeekandDay
    }

    #endregion
}

namespace Valbetra.Uvc.Mobile.Model
{
    /// <summary>
    /// Uvc-Application information
    /// </summary>
    public interface IApplicationInformation
    {
        /// <summary>
        /// Account wich app logined
        /// </summary>
        Account Account { get; set; }

        /// <summary>
        /// App Work mode
        /// </summary>
        AppWorkMode Mode { get; set; }
    }
}
