/*
 * Keeps the current value of each controller parameter in a fixed set of typed rows that are built
 * once from a scheme. The constructor asks the scheme for each parameter's config entry and wraps
 * it in an unsigned, signed or float row. It then lays the rows out in one array whose positions
 * equal the numeric values of the parameter names. Raw device data enters through SetNewData,
 * which indexes that array, picks a decoder from the row's configured type and passes the decoded
 * value to the row. Rows report changes through RowChanged only after Init has run. The named
 * properties, GetBuffer and both events all share the same row instances.
 */
using System;
using System.Collections.Generic;
using Valbetra.Uvc.Rtdb.Models;

namespace Valbetra.Uvc.Rtdb
{
    /// <summary>
    /// Holds one typed row per controller parameter. Rows are built once from the scheme and never
    /// replaced, so references handed out by the properties or GetBuffer stay valid for the
    /// object's lifetime.
    /// </summary>
    public class RealTimeDataBase
    {
        /// <summary>
        /// SetNewData finds a row by casting the parameter name to an int and using it as the
        /// position in this array. The array order must therefore match the numeric values of
        /// ParameterNames exactly. Inserting, removing or reordering an element here without the
        /// same change to the names shifts every later lookup onto the wrong row.
        /// </summary>
        readonly IRtdbRow[] table;

        /// <summary>
        /// Each field below is a single parameter row. A new parameter needs four edits: a field,
        /// its construction in the constructor, its entry in the table at the position equal to its
        /// ParameterNames value, and a property if callers need it by name.
        /// </summary>
        readonly UIntRtdbRow _prmRTDBgenerateVers;
        /// <summary>
        /// Fields are declared in the same order as the table literal, so a field's place in this
        /// list is its table index: _prmRTDBgenerateVers is 0 and this one is 1. Before adding a
        /// field, check its place here against both the table literal and ParameterNames; this
        /// catches an index shift before it reaches SetNewData.
        /// </summary>
        readonly UIntRtdbRow _prmSystemID;
        readonly UIntRtdbRow _prmSystemSerialNum;
        readonly UIntRtdbRow _prmSystemSerialNumHigh;
        /// <summary>
        /// SystemName1 through SystemName8 occupy indexes 4 to 11 as eight independent unsigned
        /// rows. Nothing in this class joins them into one value. A caller that needs the whole set
        /// reads all eight rows and combines them itself.
        /// </summary>
        readonly UIntRtdbRow _prmSystemName1;
        readonly UIntRtdbRow _prmSystemName2;
        readonly UIntRtdbRow _prmSystemName3;
        readonly UIntRtdbRow _prmSystemName4;
        readonly UIntRtdbRow _prmSystemName5;
        readonly UIntRtdbRow _prmSystemName6;
        readonly UIntRtdbRow _prmSystemName7;
        readonly UIntRtdbRow _prmSystemName8;
        /// <summary>
        /// Index 12. The rule that a field's position gives its index holds without a break from
        /// here on. For example, _prmHALBuzzer below is the 23rd field and is therefore index 22.
        /// </summary>
        readonly UIntRtdbRow _prmFWVersion;
        readonly UIntRtdbRow _prmDHCPEN;
        readonly UIntRtdbRow _prmCurrentIPAddress;
        /// <summary>
        /// The Current and Default rows for address, mask and gateway fill indexes 14 to 19,
        /// alternating Current then Default. SetNewData writes each one only when its own name
        /// arrives, so one row of a pair can change while the other keeps an older value.
        /// </summary>
        readonly UIntRtdbRow _prmDefaultIPAddress;
        readonly UIntRtdbRow _prmCurrentIPMask;
        readonly UIntRtdbRow _prmDefaultIPMask;
        readonly UIntRtdbRow _prmCurrentIPGateway;
        readonly UIntRtdbRow _prmDefaultIPGateway;
        /// <summary>
        /// The High and Low rows are indexes 20 and 21, and separate SetNewData calls update them.
        /// A reader that combines them between the two updates can pair a new high half with an old
        /// low half.
        /// </summary>
        readonly UIntRtdbRow _prmMACAddrHigh;
        readonly UIntRtdbRow _prmMACAddrLow;
        /// <summary>
        /// Indexes 22 to 43, from here through _prmHALRight, are all unsigned rows. Each of their
        /// scheme entries must therefore be a UIntRtdbConfigEntry, and SetNewData decodes their raw
        /// data with ToUInt32.
        /// </summary>
        readonly UIntRtdbRow _prmHALBuzzer;
        readonly UIntRtdbRow _prmHALFAN_Pow;
        readonly UIntRtdbRow _prmHALByp_F;
        readonly UIntRtdbRow _prmHALByp_R;
        readonly UIntRtdbRow _prmHALNTC_Enable;
        /// <summary>
        /// _prmLedLightIntensity at 27 lacks the HAL prefix that its neighbours carry. The HALLed
        /// rows follow it from 28 to 37. Prefixes have no effect here, since only position and row
        /// class decide how a row is found and decoded.
        /// </summary>
        readonly UIntRtdbRow _prmLedLightIntensity;
        readonly UIntRtdbRow _prmHALLedSpeed2;
        readonly UIntRtdbRow _prmHALLedSpeed3;
        readonly UIntRtdbRow _prmHALLedSpeed4;
        readonly UIntRtdbRow _prmHALLedBypass;
        readonly UIntRtdbRow _prmHALLedManual;
        readonly UIntRtdbRow _prmHALLedAuto;
        readonly UIntRtdbRow _prmHALLedYellow;
        readonly UIntRtdbRow _prmHALLedRed;
        readonly UIntRtdbRow _prmHALLedOptional1;
        readonly UIntRtdbRow _prmHALLedOptional2;
        /// <summary>
        /// Rows whose names share a word are not linked by this class. _prmHALPreheater here is
        /// index 38, _prmPreheaterDutyCycle is 80 and _prmPreheaterT2Setpoint is 181, and each one
        /// changes only when its own name arrives.
        /// </summary>
        readonly UIntRtdbRow _prmHALPreheater;
        readonly UIntRtdbRow _prmHALDI1;
        readonly UIntRtdbRow _prmHALDI2;
        readonly UIntRtdbRow _prmHALPow_stat;
        readonly UIntRtdbRow _prmHALLeft;
        /// <summary>
        /// Index 43, the last unsigned row before the float rows that begin with _prmHALTI1 at 44.
        /// A parameter inserted between them would need ParameterNames value 44 and would push
        /// every float row up by one index.
        /// </summary>
        readonly UIntRtdbRow _prmHALRight;
        /// <summary>
        /// These rows are FloatRtdbRow, so their constructor lines must cast the scheme entry to
        /// FloatRtdbConfigEntry, and SetNewData decodes their raw data with
        /// RtdbDataConverter.ToFloat.
        /// </summary>
        readonly FloatRtdbRow _prmHALTI1;
        /// <summary>
        /// Indexes 45 to 53, through _prmHALPWM2, are float rows. A raw value for any of them is
        /// decoded with ToFloat, whatever its name suggests about the value.
        /// </summary>
        readonly FloatRtdbRow _prmHALTI2;
        readonly FloatRtdbRow _prmHALTI3;
        readonly FloatRtdbRow _prmHALTI4;
        readonly FloatRtdbRow _prmHALPressIN1;
        readonly FloatRtdbRow _prmHALPressIN2;
        readonly FloatRtdbRow _prmHALTaho1;
        readonly FloatRtdbRow _prmHALTaho2;
        readonly FloatRtdbRow _prmHALPWM1;
        readonly FloatRtdbRow _prmHALPWM2;
        /// <summary>
        /// Index 54 is unsigned, so whatever the device sends for it arrives as one UInt32 decoded
        /// by ToUInt32. This class never turns it into a System.DateTime.
        /// </summary>
        readonly UIntRtdbRow _prmDateTime;
        readonly UIntRtdbRow _prmDateTimeSet;
        /// <summary>
        /// The Key_ rows fill indexes 56 to 64 in the order Bypass, Alarm, Button2, Manual,
        /// Optional, Button3, Auto, Button1, Button4. This order comes from ParameterNames. Sorting
        /// these fields or the table entries by name would move rows onto other parameters'
        /// indexes.
        /// </summary>
        readonly UIntRtdbRow _prmKey_Bypass;
        readonly UIntRtdbRow _prmKey_Alarm;
        readonly UIntRtdbRow _prmKey_Button2;
        readonly UIntRtdbRow _prmKey_Manual;
        readonly UIntRtdbRow _prmKey_Optional;
        readonly UIntRtdbRow _prmKey_Button3;
        readonly UIntRtdbRow _prmKey_Auto;
        readonly UIntRtdbRow _prmKey_Button1;
        readonly UIntRtdbRow _prmKey_Button4;
        /// <summary>
        /// Indexes 65 to 70 are six float rows. For example, raw data named prmRamIdxT3 reaches
        /// table[68] and is decoded with ToFloat.
        /// </summary>
        readonly FloatRtdbRow _prmRamIdxT0;
        readonly FloatRtdbRow _prmRamIdxT1;
        readonly FloatRtdbRow _prmRamIdxT2;
        readonly FloatRtdbRow _prmRamIdxT3;
        readonly FloatRtdbRow _prmRamIdxT4;
        readonly FloatRtdbRow _prmRamIdxT5;
        /// <summary>
        /// Indexes 71 to 74 are unsigned rows that sit right after the six float T rows. The class
        /// draws no link between an error row and any temperature row, so pairing them is left to
        /// callers.
        /// </summary>
        readonly UIntRtdbRow _prmTemperature1Err;
        readonly UIntRtdbRow _prmTemperature2Err;
        readonly UIntRtdbRow _prmTemperature3Err;
        readonly UIntRtdbRow _prmTemperature4Err;
        /// <summary>
        /// These five fields use a capital P in their _Prm prefix, unlike most fields. Casing has
        /// no effect on lookup, which is by position. _PrmHRC2T5_1 is index 75 and _PrmHRC2T5_5 is
        /// 79, and the properties drop the prefix to give HRC2T5_1 to HRC2T5_5.
        /// </summary>
        readonly FloatRtdbRow _PrmHRC2T5_1;
        readonly FloatRtdbRow _PrmHRC2T5_2;
        readonly FloatRtdbRow _PrmHRC2T5_3;
        readonly FloatRtdbRow _PrmHRC2T5_4;
        readonly FloatRtdbRow _PrmHRC2T5_5;
        /// <summary>
        /// Index 80, the first of an unbroken unsigned run that continues to
        /// _prmRamIdxHac1SensorAlarm1 at 94.
        /// </summary>
        readonly UIntRtdbRow _prmPreheaterDutyCycle;
        readonly UIntRtdbRow _prmRamIdxActualFanSpeedEx;
        readonly UIntRtdbRow _prmRamIdxActualFanSpeedSu;
        readonly UIntRtdbRow _prmRamIdxFilterTime;
        readonly UIntRtdbRow _prmRamIdxUnitMode;
        /// <summary>
        /// Alarm1 and Alarm2 are indexes 85 and 86. Each is a plain unsigned row, so any meaning
        /// packed into the bits of the value is left to the reader.
        /// </summary>
        readonly UIntRtdbRow _prmRamIdxAlarm1;
        readonly UIntRtdbRow _prmRamIdxAlarm2;
        readonly UIntRtdbRow _prmRamIdxMinFanSpeed;
        readonly UIntRtdbRow _prmRamIdxMaxFanSpeed;
        /// <summary>
        /// The Lo and Hi rows at 89 and 90 are stored apart, like the MAC address halves. Callers
        /// combine them if they need one number.
        /// </summary>
        readonly UIntRtdbRow _prmRamIdxMpcbSnLo;
        readonly UIntRtdbRow _prmRamIdxMpcbSnHi;
        readonly UIntRtdbRow _prmRamIdxMpcbSwRevision;
        readonly UIntRtdbRow _prmRamIdxErrorCode;
        readonly UIntRtdbRow _prmRamIdxHac1Co2;
        /// <summary>
        /// Index 94. The signed row declared just below takes 95, so the next unsigned field,
        /// _prmRamIdxHac1FirmwareVersion, is 96.
        /// </summary>
        readonly UIntRtdbRow _prmRamIdxHac1SensorAlarm1;
        /// <summary>
        /// This is one of the few signed rows. Its config entry must be an IntRtdbConfigEntry, or
        /// the constructor cast throws.
        /// </summary>
        readonly IntRtdbRow _prmRamIdxHac1T2ahw;
        /// <summary>
        /// Index 96. From here the field position keeps matching the table index through _Co2Voc at
        /// 371.
        /// </summary>
        readonly UIntRtdbRow _prmRamIdxHac1FirmwareVersion;
        readonly UIntRtdbRow _prmRamIdxFilterPeriod;
        readonly UIntRtdbRow _prmRamIdxRh3Corrected;
        readonly UIntRtdbRow _prmRamIdxBypassActualState;
        readonly UIntRtdbRow _prmRamIdxHygrostatSignal;
        readonly UIntRtdbRow _prmRamIdxComponents;
        /// <summary>
        /// Hour and Minute are indexes 102 and 103, while _prmRamIdxSecond sits much later at 151.
        /// Positions follow ParameterNames, not the meaning of the names, so these three rows are
        /// not adjacent.
        /// </summary>
        readonly UIntRtdbRow _prmRamIdxHour;
        readonly UIntRtdbRow _prmRamIdxMinute;
        readonly UIntRtdbRow _prmRamIdxWeek;
        readonly UIntRtdbRow _prmRamIdxFireplaceRemainingTime;
        readonly UIntRtdbRow _prmRamIdxBypassControl;
        readonly UIntRtdbRow _prmRamIdxModeOperation;
        readonly UIntRtdbRow _prmRamIdxModeOperationActual;
        readonly UIntRtdbRow _prmRamIdxModeFilter;
        readonly UIntRtdbRow _prmRamIdxFilterFouling;
        /// <summary>
        /// Indexes 111 to 116 run in the order DesiredStepEx, DesiredStepSu, MinStepSu, MaxStepSu,
        /// MinStepEx, MaxStepEx. The Ex and Su rows are not laid out symmetrically, so a fixed
        /// offset between an Ex row and its Su row does not exist.
        /// </summary>
        readonly UIntRtdbRow _prmRamIdxDesiredStepEx;
        readonly UIntRtdbRow _prmRamIdxDesiredStepSu;
        readonly UIntRtdbRow _prmRamIdxMinStepSu;
        readonly UIntRtdbRow _prmRamIdxMaxStepSu;
        readonly UIntRtdbRow _prmRamIdxMinStepEx;
        readonly UIntRtdbRow _prmRamIdxMaxStepEx;
        readonly UIntRtdbRow _prmRamIdxProductId;
        readonly UIntRtdbRow _prmRamIdxActualFanStepEx;
        readonly UIntRtdbRow _prmRamIdxActualFanStepSu;
        readonly UIntRtdbRow _prmRamIdxestNominalAirflow;
        readonly UIntRtdbRow _prmRamIdxCommand;
        readonly UIntRtdbRow _prmRamIdxHac1Components;
        readonly UIntRtdbRow _prmRamIdxHac1Hygrostat;
        readonly UIntRtdbRow _prmRamIdxHac1Command;
        readonly UIntRtdbRow _prmRamIdxHac1FireThermostat;
        /// <summary>
        /// Indexes 126 to 141, through _prmRamIdxT5UseDefaultTimeout, are all unsigned rows. The
        /// class stores the raw count and applies no unit or scaling.
        /// </summary>
        readonly UIntRtdbRow _prmRamIdxInstallerModeTimeout;
        readonly UIntRtdbRow _prmRamIdxLevel0Timeout;
        readonly UIntRtdbRow _prmRamIdxLevel4Timeout;
        readonly UIntRtdbRow _prmRamIdxTurnOffDisplayTimeout;
        readonly UIntRtdbRow _prmRamIdxAutoRhTimeout;
        readonly UIntRtdbRow _prmRamIdxBeepHourTimeout;
        readonly UIntRtdbRow _prmRamIdxBypassManualTimeout;
        readonly UIntRtdbRow _prmRamIdxCommunicationLostTimeout;
        readonly UIntRtdbRow _prmRamIdxAwayLevelxTimeout;
        readonly UIntRtdbRow _prmRamIdxAwayDayTimeout;
        readonly UIntRtdbRow _prmRamIdxBeepMuteTimeout;
        readonly UIntRtdbRow _prmRamIdxBypassFailtureOccurTimeout;
        readonly UIntRtdbRow _prmRamIdxBypassFailtureClearTimeout;
        readonly UIntRtdbRow _prmRamIdxHac1CommunicationLostTimeout;
        readonly UIntRtdbRow _prmRamIdxT5SampleTimeout;
        readonly UIntRtdbRow _prmRamIdxT5UseDefaultTimeout;
        readonly UIntRtdbRow _prmRamIdxSpeedLevelManualLocal;
        readonly UIntRtdbRow _prmRamIdxRh3;
        readonly UIntRtdbRow _prmRamIdxRotaryEx;
        readonly UIntRtdbRow _prmRamIdxRotarySu;
        readonly UIntRtdbRow _prmRamIdxAirflowState;
        readonly UIntRtdbRow _prmRamIdxDefrostDisable;
        readonly UIntRtdbRow _prmRamIdxMpcbAlarm1;
        /// <summary>
        /// Index 149 is signed, like _prmRamIdxHac1T2ahw at 95. Its scheme entry must be an
        /// IntRtdbConfigEntry, and SetNewData decodes it with ToInt32.
        /// </summary>
        readonly IntRtdbRow _prmRamIdxHac1T2acw;
        readonly UIntRtdbRow _prmRamIdxHac1ActiveComponent;
        readonly UIntRtdbRow _prmRamIdxSecond;
        /// <summary>
        /// Indexes 152 and 153 are also signed. Together with 95 and 149 they are the four
        /// IntRtdbRow fields among the RamIdx rows.
        /// </summary>
        readonly IntRtdbRow _prmRamIdxHac1Tfah;
        readonly IntRtdbRow _prmRamIdxHac1T1gtc;
        readonly UIntRtdbRow _prmRamIdxDebug;
        readonly UIntRtdbRow _prmRamIdxHac1Info;
        /// <summary>
        /// Index 156 is unsigned, although its name resembles the signed Hac1T2ahw and Hac1T2acw
        /// rows. Each row's class is set by its own declaration and constructor line, not by its
        /// name.
        /// </summary>
        readonly UIntRtdbRow _prmRamIdxHac1T2;
        /// <summary>
        /// The RomIdx rows start at 157. The Rom and Ram prefixes change nothing here: every row
        /// sits in the same table and is updated the same way.
        /// </summary>
        readonly UIntRtdbRow _prmRomIdxHcp4SnLo;
        readonly UIntRtdbRow _prmRomIdxHcp4SnHi;
        readonly UIntRtdbRow _prmRomIdxHcp4HwRevision;
        readonly UIntRtdbRow _prmRomIdxRunModeCurrentLo;
        readonly UIntRtdbRow _prmRomIdxRunModeCurrentHi;
        readonly UIntRtdbRow _prmRomIdxSpeedLevel;
        /// <summary>
        /// Index 163. A row keeps its slot even if no caller reads it. Removing it would shift
        /// every later row down by one and break each lookup from 164 to 371.
        /// </summary>
        readonly UIntRtdbRow _prmRomIdxDummy;
        readonly UIntRtdbRow _prmRomIdxHcp4SwRevision;
        readonly UIntRtdbRow _prmRomIdxDesiredWeekProgNo;
        readonly UIntRtdbRow _prmRomIdxNightModeStartHour;
        readonly UIntRtdbRow _prmRomIdxNightModeStartMin;
        readonly UIntRtdbRow _prmRomIdxNightModeEndHour;
        readonly UIntRtdbRow _prmRomIdxNightModeEndMin;
        readonly UIntRtdbRow _prmRomIdxRhSetPoint;
        readonly UIntRtdbRow _prmRomIdxHygrostatSetPoint;
        /// <summary>
        /// Indexes 172 to 177 are six consecutive signed rows, the longest signed run in the class.
        /// A scheme entry of any other config type for one of them makes the constructor throw.
        /// </summary>
        readonly IntRtdbRow _prmRomIdxAfterHeaterT2SetPoint;
        readonly IntRtdbRow _prmRomIdxAfterHeaterT3SetPoint;
        readonly IntRtdbRow _prmRomIdxAfterHeaterT5SetPoint;
        readonly IntRtdbRow _prmRomIdxAfterCoolerT1SetPoint;
        readonly IntRtdbRow _prmRomIdxAfterCoolerT3SetPoint;
        readonly IntRtdbRow _prmRomIdxPreHeaterT1SetPoint;
        readonly UIntRtdbRow _prmRomIdxFanStepOffset;
        readonly UIntRtdbRow _prmRomIdxMaxFanStep;
        readonly UIntRtdbRow _prmRomIdxDesiredAutoMode;
        /// <summary>
        /// Index 181 is a float row, while the similarly named _prmRomIdxPreHeaterT1SetPoint at 177
        /// is signed. Similar-looking values can therefore arrive as float or as int, depending on
        /// which row receives them.
        /// </summary>
        readonly FloatRtdbRow _prmPreheaterT2Setpoint;
        /// <summary>
        /// The HAC1_ rows run from 182 to 207, and all of them are unsigned.
        /// </summary>
        readonly UIntRtdbRow _prmHAC1_J11_Output;
        readonly UIntRtdbRow _prmHAC1_J12_Output;
        readonly UIntRtdbRow _prmHAC1_DamperState;
        readonly UIntRtdbRow _prmHAC1_J13_Output;
        /// <summary>
        /// The spellings Overrived and Overrided are kept as they stand. The constructor reads
        /// ParameterNames members with the same spelling, so renaming the enum member means editing
        /// the matching constructor line too.
        /// </summary>
        readonly UIntRtdbRow _prmHAC1_OverrivedControl;
        readonly UIntRtdbRow _prmHAC1_T1GTC_Overrided;
        readonly UIntRtdbRow _prmHAC1_T2_AH_Overrided;
        readonly UIntRtdbRow _prmHAC1_TF_AH_Overrided;
        readonly UIntRtdbRow _prmHAC1_T2_AC_Overrided;
        readonly UIntRtdbRow _prmHAC1_CO2_Overrided;
        readonly UIntRtdbRow _prmHAC1_FireThermostat_Overrided;
        readonly UIntRtdbRow _prmHAC1_Hygrostat_Signal_Overrided;
        readonly UIntRtdbRow _prmHAC1_Standby_Switch_Overrided;
        readonly UIntRtdbRow _prmHAC1_CompanyPrefixHighWord;
        readonly UIntRtdbRow _prmHAC1_CompanyPrefixLowWord;
        readonly UIntRtdbRow _prmHAC1_ProductCode;
        readonly UIntRtdbRow _prmHAC1_HAC1HardwareVersion;
        readonly UIntRtdbRow _prmHAC1_HAC1SerialNoHighWord;
        readonly UIntRtdbRow _prmHAC1_HAC1SerialNoLowWord;
        readonly UIntRtdbRow _prmHAC1_Components;
        readonly UIntRtdbRow _prmHAC1_StandbySwitch;
        readonly UIntRtdbRow _prmHAC1_BypassActualStateActualModeOfOperation;
        /// <summary>
        /// Each of the three combined-name rows at 204 to 206 holds a single unsigned value. This
        /// class does not split that value into the two setpoints its name lists, so any unpacking
        /// is left to callers.
        /// </summary>
        readonly UIntRtdbRow _prmHAC1_AfterHeaterT2SetpointAfterHeaterT3Setpoint;
        readonly UIntRtdbRow _prmHAC1_AfterheaterT5SetpointBypassCoolerT1Setpoint;
        readonly UIntRtdbRow _prmHAC1_BypassCoolerT3SetpointPreheaterT1Setpoint;
        readonly UIntRtdbRow _prmHAC1_FilterFoulingUserStep;
        readonly UIntRtdbRow _prmSupplyFANCtrl;
        readonly UIntRtdbRow _prmExtractFANCtrl;
        /// <summary>
        /// The three FAN_PID rows at 210 to 212 are unsigned, and this class applies no scaling to
        /// them. Each value is stored exactly as ToUInt32 decodes it.
        /// </summary>
        readonly UIntRtdbRow _prmFAN_PID_KP;
        readonly UIntRtdbRow _prmFAN_PID_KI;
        readonly UIntRtdbRow _prmFAN_PID_KD;
        readonly UIntRtdbRow _prmHHI;
        readonly UIntRtdbRow _prmHTI;
        readonly UIntRtdbRow _prmVOC;
        readonly UIntRtdbRow _prmTestMode;
        readonly UIntRtdbRow _prmActiveTestMode;
        readonly UIntRtdbRow _prmKeypadState;
        readonly UIntRtdbRow _prmLEDsState;
        /// <summary>
        /// PressOut1 and PressOut2 at 220 and 221, and BypassTmin and BypassTmax at 222 and 223,
        /// form a run of four float rows between unsigned neighbours.
        /// </summary>
        readonly FloatRtdbRow _prmPressOut1;
        readonly FloatRtdbRow _prmPressOut2;
        readonly FloatRtdbRow _prmBypassTmin;
        readonly FloatRtdbRow _prmBypassTmax;
        /// <summary>
        /// Indexes 224 to 232 are unsigned rows. Each SetNewData call for one of them replaces that
        /// row's previous value, and only the row decides whether Changed fires.
        /// </summary>
        readonly UIntRtdbRow _prmServoflowEN;
        readonly UIntRtdbRow _prmWeeklyCalEn;
        readonly UIntRtdbRow _prmInitialCalDone;
        readonly UIntRtdbRow _prmInitCalStatus;
        readonly UIntRtdbRow _prmInitCalSupl;
        readonly UIntRtdbRow _prmInitCalEx;
        readonly UIntRtdbRow _prmWeeklyCalSupl;
        readonly UIntRtdbRow _prmWeeklyCalEx;
        readonly UIntRtdbRow _prmTestServoflow;
        readonly UIntRtdbRow _prmNumOfWeekProgram;
        readonly UIntRtdbRow _prmEraseLogs;
        readonly UIntRtdbRow _prmEnableFireplace;
        readonly UIntRtdbRow _prmCurrentBLState;
        readonly UIntRtdbRow _prmCurrentBLSubState;
        readonly UIntRtdbRow _prmRequiredBLState;
        readonly UIntRtdbRow _prmEnabledStates;
        /// <summary>
        /// Indexes 240 to 246 are unsigned rows. The class keeps no relation between them, so it
        /// never checks that a minimum stays below a maximum.
        /// </summary>
        readonly UIntRtdbRow _prmRpmSetMin;
        readonly UIntRtdbRow _prmNominalRpmSetmin;
        readonly UIntRtdbRow _prmPRpmMinPreheater;
        readonly UIntRtdbRow _prmNominalRpmSetPreset;
        readonly UIntRtdbRow _prmNominalRpmSetMax;
        readonly UIntRtdbRow _prmRpmSetMax;
        readonly UIntRtdbRow _prmAbsolutMAXSpeed;
        /// <summary>
        /// FANStep0Setting to FANStep4Setting are five consecutive rows at 247 to 251. Step n is
        /// index 247 + n; for example, step 3 is 250.
        /// </summary>
        readonly UIntRtdbRow _prmFANStep0Setting;
        readonly UIntRtdbRow _prmFANStep1Setting;
        readonly UIntRtdbRow _prmFANStep2Setting;
        readonly UIntRtdbRow _prmFANStep3Setting;
        readonly UIntRtdbRow _prmFANStep4Setting;
        readonly UIntRtdbRow _prmCustomerID;
        readonly UIntRtdbRow _prmStoreValuesAsDefaultConf;
        readonly UIntRtdbRow _prmBoardSWReset;
        readonly UIntRtdbRow _prmNominalFlowMax;
        readonly UIntRtdbRow _prmNominalFlowMin;
        readonly UIntRtdbRow _prmSetAlarmNum;
        readonly UIntRtdbRow _prmLastActiveAlarm;
        readonly UIntRtdbRow _prmRefValEx;
        readonly UIntRtdbRow _prmRefValSupl;
        readonly UIntRtdbRow _prmNominalFlowEx;
        readonly UIntRtdbRow _prmCalFlowEx;
        /// <summary>
        /// Index 263 is signed and is the only IntRtdbRow between indexes 178 and 295. SetNewData
        /// decodes it with ToInt32.
        /// </summary>
        readonly IntRtdbRow _prmSupplyFlowImbalance;
        readonly UIntRtdbRow _prmServoflowRefPointLowFAN1;
        readonly UIntRtdbRow _prmServoflowRefPointLowFAN2;
        readonly UIntRtdbRow _prmServoflowRefPointHighFAN1;
        readonly UIntRtdbRow _prmServoflowRefPointHighFAN2;
        /// <summary>
        /// The two Defrost float rows at 268 and 269 are decoded with ToFloat. Compare
        /// _prmDefrostTempUpLimit at 294, which is unsigned.
        /// </summary>
        readonly FloatRtdbRow _prmDefrostEffLimit;
        readonly FloatRtdbRow _prmDefrostTempLowLimit;
        readonly UIntRtdbRow _prmFireplacePreset;
        readonly UIntRtdbRow _prmDayLightSavingTimeEnabled;
        readonly UIntRtdbRow _prmIsDayLightSavingTime;
        /// <summary>
        /// Index 273 is a float row with the RamIdx prefix, declared far from the other RamIdx
        /// rows. Its slot comes from its position here, not from its prefix.
        /// </summary>
        readonly FloatRtdbRow _prmRamIdxMPCBT2;
        readonly FloatRtdbRow _prmBypassCheckCoolLimit;
        readonly UIntRtdbRow _prmWeekProgDayOffMed;
        readonly UIntRtdbRow _prmWeekProgDayOffHi;
        readonly UIntRtdbRow _prmFilterRemainingTime;
        readonly UIntRtdbRow _prmFilterDefaultTime;
        readonly UIntRtdbRow _prmFilterReset;
        readonly UIntRtdbRow _prmNightModeEnable;
        /// <summary>
        /// Indexes 281 to 286 hold the three Unit rows followed by the three External rows, not
        /// interleaved pairs. The Unit row for n is index 280 + n and the External row is 283 + n;
        /// for example, PPM2External is 285.
        /// </summary>
        readonly UIntRtdbRow _prmPPM1Unit;
        readonly UIntRtdbRow _prmPPM2Unit;
        readonly UIntRtdbRow _prmPPM3Unit;
        readonly UIntRtdbRow _prmPPM1External;
        readonly UIntRtdbRow _prmPPM2External;
        readonly UIntRtdbRow _prmPPM3External;
        readonly UIntRtdbRow _prmHACCO2Val;
        readonly UIntRtdbRow _prmACKAlarmLog;
        readonly UIntRtdbRow _prmRefValCalibrEx;
        readonly UIntRtdbRow _prmRefValCalibrSupl;
        /// <summary>
        /// Index 291, a single float row between unsigned neighbours.
        /// </summary>
        readonly FloatRtdbRow _prmRHCorrT;
        readonly UIntRtdbRow _prmDbgBLStatesStack;
        readonly UIntRtdbRow _prmDbgBLStatesHistory;
        /// <summary>
        /// Index 294 is unsigned, unlike the float _prmDefrostTempLowLimit at 269. Its scheme entry
        /// must be a UIntRtdbConfigEntry, and its raw data is decoded with ToUInt32.
        /// </summary>
        readonly UIntRtdbRow _prmDefrostTempUpLimit;
        readonly UIntRtdbRow _prmDefrostMinTime;
        /// <summary>
        /// Index 296 is signed, and SetNewData decodes it with ToInt32.
        /// </summary>
        readonly IntRtdbRow _prmDefrostEffective;
        readonly UIntRtdbRow _prmDefrostMinTimeBefore;
        readonly UIntRtdbRow _prmPressure1Offset;
        readonly UIntRtdbRow _prmPressure2Offset;
        readonly UIntRtdbRow _prmInstallerTimer;
        readonly UIntRtdbRow _prmBypassTimeout;
        readonly UIntRtdbRow _prmGrandState;
        readonly UIntRtdbRow _prmGreatGrandState;
        /// <summary>
        /// SystemIDActiveComponents and SystemIDComponents at 304 and 305 are separate rows from
        /// _prmSystemID at 1. Nothing here keeps them consistent with one another.
        /// </summary>
        readonly UIntRtdbRow _prmSystemIDActiveComponents;
        readonly UIntRtdbRow _prmSystemIDComponents;
        readonly UIntRtdbRow _prmFilterDirtinessDegree;
        readonly UIntRtdbRow _prmDI1OverrideUsingMode;
        readonly UIntRtdbRow _prmDI2OverrideUsingMode;
        readonly UIntRtdbRow _prmWeeklyServoIsBad;
        readonly UIntRtdbRow _prmWorkTimeUnsafe;
        /// <summary>
        /// Index 311 is a float row. The next field, _prmWorkTime, is unsigned at 312.
        /// </summary>
        readonly FloatRtdbRow _prmOutdoorTempLimit;
        readonly UIntRtdbRow _prmWorkTime;
        /// <summary>
        /// The 21 week rows run from 313 to 333, three per day from Mon to Sun. For day d (Mon = 0)
        /// and slot s (1 to 3) the index is 313 + 3d + s - 1. For example, WeekThu2 is 313 + 9 + 1
        /// = 323.
        /// </summary>
        readonly UIntRtdbRow _PrmWeekMon1;
        readonly UIntRtdbRow _PrmWeekMon2;
        readonly UIntRtdbRow _PrmWeekMon3;
        readonly UIntRtdbRow _PrmWeekTue1;
        readonly UIntRtdbRow _PrmWeekTue2;
        readonly UIntRtdbRow _PrmWeekTue3;
        readonly UIntRtdbRow _PrmWeekWed1;
        readonly UIntRtdbRow _PrmWeekWed2;
        readonly UIntRtdbRow _PrmWeekWed3;
        readonly UIntRtdbRow _PrmWeekThu1;
        readonly UIntRtdbRow _PrmWeekThu2;
        readonly UIntRtdbRow _PrmWeekThu3;
        readonly UIntRtdbRow _PrmWeekFri1;
        readonly UIntRtdbRow _PrmWeekFri2;
        readonly UIntRtdbRow _PrmWeekFri3;
        readonly UIntRtdbRow _PrmWeekSat1;
        readonly UIntRtdbRow _PrmWeekSat2;
        readonly UIntRtdbRow _PrmWeekSat3;
        readonly UIntRtdbRow _PrmWeekSun1;
        readonly UIntRtdbRow _PrmWeekSun2;
        readonly UIntRtdbRow _PrmWeekSun3;
        /// <summary>
        /// Indexes 334 and 335 are two unsigned rows, each updated only by its own name. Writing
        /// one never touches the other.
        /// </summary>
        readonly UIntRtdbRow _prmStartExploitationDateStamp;
        readonly UIntRtdbRow _prmResetStartExploitationDateStamp;
        readonly UIntRtdbRow _prmServoflowExit;
        readonly UIntRtdbRow _prmFilterAlarm;
        /// <summary>
        /// Indexes 338 to 352 hold five signed, five unsigned and five float rows, in that order.
        /// IntFutureUse n is index 337 + n, UintFutureUse n is 342 + n and FloatFutureUse n is 347
        /// + n. Each slot can only carry a value of the class declared here.
        /// </summary>
        readonly IntRtdbRow _prmIntFutureUse1;
        readonly IntRtdbRow _prmIntFutureUse2;
        readonly IntRtdbRow _prmIntFutureUse3;
        readonly IntRtdbRow _prmIntFutureUse4;
        readonly IntRtdbRow _prmIntFutureUse5;
        readonly UIntRtdbRow _prmUintFutureUse1;
        readonly UIntRtdbRow _prmUintFutureUse2;
        readonly UIntRtdbRow _prmUintFutureUse3;
        readonly UIntRtdbRow _prmUintFutureUse4;
        readonly UIntRtdbRow _prmUintFutureUse5;
        readonly FloatRtdbRow _prmFloatFutureUse1;
        readonly FloatRtdbRow _prmFloatFutureUse2;
        readonly FloatRtdbRow _prmFloatFutureUse3;
        readonly FloatRtdbRow _prmFloatFutureUse4;
        readonly FloatRtdbRow _prmFloatFutureUse5;
        /// <summary>
        /// The two _ramIdx fields at 353 and 354 lack the usual _prm prefix, and so do their
        /// ParameterNames members. Lookup is by position, so the naming difference has no effect on
        /// SetNewData.
        /// </summary>
        readonly UIntRtdbRow _ramIdxFlowExhaust;
        readonly UIntRtdbRow _ramIdxFlowSupply;
        readonly UIntRtdbRow _prmPreheaterRpmLimitTime;
        readonly UIntRtdbRow _prmHistoryLogFunc;
        /// <summary>
        /// Indexes 357 and 358 are float rows, while _prmCalibFlowHigh and _prmCalibFlowLow at 360
        /// and 361 are unsigned.
        /// </summary>
        readonly FloatRtdbRow _prmInitialNominalFlowSup;
        readonly FloatRtdbRow _prmInitialNominalFlowEx;
        readonly UIntRtdbRow _prmNeedInverseBypassState;
        readonly UIntRtdbRow _prmCalibFlowHigh;
        readonly UIntRtdbRow _prmCalibFlowLow;
        readonly UIntRtdbRow _prmRamBypassTestType;
        readonly UIntRtdbRow _prmRamBypassTestTimeout;
        readonly UIntRtdbRow _prmRamPreheaterTestType;
        readonly UIntRtdbRow _prmRamPreheaterTestTimeout;
        readonly UIntRtdbRow _prmIsHeaterOutUnit;
        /// <summary>
        /// T2Compensation at 367 is a float row and T1CompensationTreshold at 368 is signed, so
        /// they are decoded with ToFloat and ToInt32 respectively.
        /// </summary>
        readonly FloatRtdbRow _prmT2Compensation;
        readonly IntRtdbRow _prmT1CompensationTreshold;
        readonly UIntRtdbRow _prmPreheaterMinTimeBefore;
        /// <summary>
        /// _HeatRecovery and _Co2Voc, at 370 and 371, are the last table entries. Since 371 is the
        /// highest index, the table holds 372 rows, and a parameter appended after these two would
        /// need ParameterNames value 372.
        /// </summary>
        readonly UIntRtdbRow _HeatRecovery;
        readonly UIntRtdbRow _Co2Voc;



        /// <summary>
        /// Builds every row from its scheme entry and then fixes the lookup table. Each GetEntry
        /// result is cast to the config type matching the row class chosen on that line. If the
        /// scheme returns an entry of a different type for a name, the constructor throws
        /// InvalidCastException and no instance is created.
        /// </summary>
        public RealTimeDataBase(RtdbConstStorage scheme)
        {
            // The row class chosen on each of these lines must agree with the Type recorded in the
            // scheme entry. SetNewData switches on that Type and casts the row to the matching
            // class, so a mismatch surfaces there as InvalidCastException.
            _prmRTDBgenerateVers = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRTDBgenerateVers));
            // GetEntry is handed the ParameterNames member itself, not a table position. The
            // scheme lookup therefore does not depend on the order of these lines; only the table
            // literal below must follow ParameterNames.
            _prmSystemID = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemID));
            _prmSystemSerialNum = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemSerialNum));
            _prmSystemSerialNumHigh = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemSerialNumHigh));
            // Each SystemName line asks the scheme separately. A wrong entry type for any one of
            // them aborts the whole constructor, not just that row.
            _prmSystemName1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemName1));
            _prmSystemName2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemName2));
            _prmSystemName3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemName3));
            _prmSystemName4 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemName4));
            _prmSystemName5 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemName5));
            _prmSystemName6 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemName6));
            _prmSystemName7 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemName7));
            _prmSystemName8 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemName8));
            // These lines can be reordered without effect on lookups. Each assigns only its own
            // readonly field, and no line reads another row.
            _prmFWVersion = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFWVersion));
            _prmDHCPEN = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDHCPEN));
            _prmCurrentIPAddress = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmCurrentIPAddress));
            _prmDefaultIPAddress = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDefaultIPAddress));
            _prmCurrentIPMask = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmCurrentIPMask));
            _prmDefaultIPMask = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDefaultIPMask));
            _prmCurrentIPGateway = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmCurrentIPGateway));
            _prmDefaultIPGateway = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDefaultIPGateway));
            _prmMACAddrHigh = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmMACAddrHigh));
            _prmMACAddrLow = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmMACAddrLow));
            // Readonly fields can only be assigned here. A field declared but not assigned on any
            // line stays null, and the table would then hold null at its index, so Init would fail
            // on that element.
            _prmHALBuzzer = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALBuzzer));
            _prmHALFAN_Pow = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALFAN_Pow));
            _prmHALByp_F = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALByp_F));
            _prmHALByp_R = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALByp_R));
            _prmHALNTC_Enable = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALNTC_Enable));
            _prmLedLightIntensity = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmLedLightIntensity));
            _prmHALLedSpeed2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedSpeed2));
            _prmHALLedSpeed3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedSpeed3));
            _prmHALLedSpeed4 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedSpeed4));
            _prmHALLedBypass = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedBypass));
            _prmHALLedManual = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedManual));
            _prmHALLedAuto = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedAuto));
            _prmHALLedYellow = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedYellow));
            _prmHALLedRed = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedRed));
            _prmHALLedOptional1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedOptional1));
            _prmHALLedOptional2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLedOptional2));
            _prmHALPreheater = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALPreheater));
            _prmHALDI1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALDI1));
            _prmHALDI2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALDI2));
            _prmHALPow_stat = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALPow_stat));
            _prmHALLeft = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALLeft));
            _prmHALRight = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALRight));
            // This is the first FloatRtdbConfigEntry cast. From here to _prmHALPWM2 the scheme
            // must return float entries. The first entry of another type throws
            // InvalidCastException before any later row is built.
            _prmHALTI1 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALTI1));
            _prmHALTI2 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALTI2));
            _prmHALTI3 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALTI3));
            _prmHALTI4 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALTI4));
            _prmHALPressIN1 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALPressIN1));
            _prmHALPressIN2 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALPressIN2));
            _prmHALTaho1 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALTaho1));
            _prmHALTaho2 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALTaho2));
            _prmHALPWM1 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALPWM1));
            _prmHALPWM2 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHALPWM2));
            // The casts return to UIntRtdbConfigEntry after ten float lines. Changing a row's
            // class means changing the cast, the field type and the property return type together.
            _prmDateTime = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDateTime));
            _prmDateTimeSet = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDateTimeSet));
            _prmKey_Bypass = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKey_Bypass));
            _prmKey_Alarm = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKey_Alarm));
            _prmKey_Button2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKey_Button2));
            _prmKey_Manual = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKey_Manual));
            _prmKey_Optional = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKey_Optional));
            _prmKey_Button3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKey_Button3));
            _prmKey_Auto = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKey_Auto));
            _prmKey_Button1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKey_Button1));
            _prmKey_Button4 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKey_Button4));
            // ParameterNames.prmRamIdxT0 fetches the entry for index 65, the first of the six
            // float T rows.
            _prmRamIdxT0 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxT0));
            _prmRamIdxT1 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxT1));
            _prmRamIdxT2 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxT2));
            _prmRamIdxT3 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxT3));
            _prmRamIdxT4 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxT4));
            _prmRamIdxT5 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxT5));
            _prmTemperature1Err = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmTemperature1Err));
            _prmTemperature2Err = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmTemperature2Err));
            _prmTemperature3Err = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmTemperature3Err));
            _prmTemperature4Err = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmTemperature4Err));
            // These five entries are fetched through ParameterNames members spelled with a capital
            // P, PrmHRC2T5_1 to PrmHRC2T5_5, matching the field prefix.
            _PrmHRC2T5_1 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmHRC2T5_1));
            _PrmHRC2T5_2 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmHRC2T5_2));
            _PrmHRC2T5_3 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmHRC2T5_3));
            _PrmHRC2T5_4 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmHRC2T5_4));
            _PrmHRC2T5_5 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmHRC2T5_5));
            _prmPreheaterDutyCycle = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPreheaterDutyCycle));
            _prmRamIdxActualFanSpeedEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxActualFanSpeedEx));
            _prmRamIdxActualFanSpeedSu = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxActualFanSpeedSu));
            _prmRamIdxFilterTime = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxFilterTime));
            _prmRamIdxUnitMode = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxUnitMode));
            _prmRamIdxAlarm1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxAlarm1));
            _prmRamIdxAlarm2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxAlarm2));
            _prmRamIdxMinFanSpeed = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMinFanSpeed));
            _prmRamIdxMaxFanSpeed = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMaxFanSpeed));
            _prmRamIdxMpcbSnLo = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMpcbSnLo));
            _prmRamIdxMpcbSnHi = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMpcbSnHi));
            _prmRamIdxMpcbSwRevision = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMpcbSwRevision));
            _prmRamIdxErrorCode = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxErrorCode));
            _prmRamIdxHac1Co2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1Co2));
            _prmRamIdxHac1SensorAlarm1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1SensorAlarm1));
            // This is the first IntRtdbConfigEntry cast in the constructor. A failure here leaves
            // rows 0 to 94 built but unreachable, since the table literal is never reached and no
            // instance is returned.
            _prmRamIdxHac1T2ahw = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1T2ahw));
            _prmRamIdxHac1FirmwareVersion = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1FirmwareVersion));
            _prmRamIdxFilterPeriod = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxFilterPeriod));
            _prmRamIdxRh3Corrected = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxRh3Corrected));
            _prmRamIdxBypassActualState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxBypassActualState));
            _prmRamIdxHygrostatSignal = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHygrostatSignal));
            _prmRamIdxComponents = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxComponents));
            _prmRamIdxHour = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHour));
            _prmRamIdxMinute = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMinute));
            _prmRamIdxWeek = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxWeek));
            _prmRamIdxFireplaceRemainingTime = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxFireplaceRemainingTime));
            _prmRamIdxBypassControl = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxBypassControl));
            _prmRamIdxModeOperation = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxModeOperation));
            _prmRamIdxModeOperationActual = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxModeOperationActual));
            _prmRamIdxModeFilter = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxModeFilter));
            _prmRamIdxFilterFouling = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxFilterFouling));
            _prmRamIdxDesiredStepEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxDesiredStepEx));
            _prmRamIdxDesiredStepSu = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxDesiredStepSu));
            _prmRamIdxMinStepSu = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMinStepSu));
            _prmRamIdxMaxStepSu = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMaxStepSu));
            _prmRamIdxMinStepEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMinStepEx));
            _prmRamIdxMaxStepEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMaxStepEx));
            _prmRamIdxProductId = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxProductId));
            _prmRamIdxActualFanStepEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxActualFanStepEx));
            _prmRamIdxActualFanStepSu = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxActualFanStepSu));
            _prmRamIdxestNominalAirflow = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxestNominalAirflow));
            _prmRamIdxCommand = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxCommand));
            _prmRamIdxHac1Components = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1Components));
            _prmRamIdxHac1Hygrostat = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1Hygrostat));
            _prmRamIdxHac1Command = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1Command));
            _prmRamIdxHac1FireThermostat = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1FireThermostat));
            _prmRamIdxInstallerModeTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxInstallerModeTimeout));
            _prmRamIdxLevel0Timeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxLevel0Timeout));
            _prmRamIdxLevel4Timeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxLevel4Timeout));
            _prmRamIdxTurnOffDisplayTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxTurnOffDisplayTimeout));
            _prmRamIdxAutoRhTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxAutoRhTimeout));
            _prmRamIdxBeepHourTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxBeepHourTimeout));
            _prmRamIdxBypassManualTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxBypassManualTimeout));
            _prmRamIdxCommunicationLostTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxCommunicationLostTimeout));
            _prmRamIdxAwayLevelxTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxAwayLevelxTimeout));
            _prmRamIdxAwayDayTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxAwayDayTimeout));
            _prmRamIdxBeepMuteTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxBeepMuteTimeout));
            _prmRamIdxBypassFailtureOccurTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxBypassFailtureOccurTimeout));
            _prmRamIdxBypassFailtureClearTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxBypassFailtureClearTimeout));
            _prmRamIdxHac1CommunicationLostTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1CommunicationLostTimeout));
            _prmRamIdxT5SampleTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxT5SampleTimeout));
            _prmRamIdxT5UseDefaultTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxT5UseDefaultTimeout));
            _prmRamIdxSpeedLevelManualLocal = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxSpeedLevelManualLocal));
            _prmRamIdxRh3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxRh3));
            _prmRamIdxRotaryEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxRotaryEx));
            _prmRamIdxRotarySu = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxRotarySu));
            _prmRamIdxAirflowState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxAirflowState));
            _prmRamIdxDefrostDisable = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxDefrostDisable));
            _prmRamIdxMpcbAlarm1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMpcbAlarm1));
            // A signed cast for index 149. The same pattern appears for 152 and 153 a few lines
            // below.
            _prmRamIdxHac1T2acw = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1T2acw));
            _prmRamIdxHac1ActiveComponent = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1ActiveComponent));
            _prmRamIdxSecond = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxSecond));
            _prmRamIdxHac1Tfah = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1Tfah));
            _prmRamIdxHac1T1gtc = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1T1gtc));
            _prmRamIdxDebug = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxDebug));
            _prmRamIdxHac1Info = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1Info));
            _prmRamIdxHac1T2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxHac1T2));
            // The RomIdx lines fetch entries exactly as the RamIdx lines do. Nothing in the
            // constructor treats the two groups differently.
            _prmRomIdxHcp4SnLo = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxHcp4SnLo));
            _prmRomIdxHcp4SnHi = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxHcp4SnHi));
            _prmRomIdxHcp4HwRevision = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxHcp4HwRevision));
            _prmRomIdxRunModeCurrentLo = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxRunModeCurrentLo));
            _prmRomIdxRunModeCurrentHi = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxRunModeCurrentHi));
            _prmRomIdxSpeedLevel = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxSpeedLevel));
            // The Dummy entry is still fetched and cast, so the scheme must supply a
            // UIntRtdbConfigEntry for this name like for any other.
            _prmRomIdxDummy = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxDummy));
            _prmRomIdxHcp4SwRevision = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxHcp4SwRevision));
            _prmRomIdxDesiredWeekProgNo = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxDesiredWeekProgNo));
            _prmRomIdxNightModeStartHour = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxNightModeStartHour));
            _prmRomIdxNightModeStartMin = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxNightModeStartMin));
            _prmRomIdxNightModeEndHour = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxNightModeEndHour));
            _prmRomIdxNightModeEndMin = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxNightModeEndMin));
            _prmRomIdxRhSetPoint = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxRhSetPoint));
            _prmRomIdxHygrostatSetPoint = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxHygrostatSetPoint));
            // Six signed entries, for indexes 172 to 177, are requested in a row. Each needs an
            // IntRtdbConfigEntry from the scheme.
            _prmRomIdxAfterHeaterT2SetPoint = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxAfterHeaterT2SetPoint));
            _prmRomIdxAfterHeaterT3SetPoint = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxAfterHeaterT3SetPoint));
            _prmRomIdxAfterHeaterT5SetPoint = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxAfterHeaterT5SetPoint));
            _prmRomIdxAfterCoolerT1SetPoint = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxAfterCoolerT1SetPoint));
            _prmRomIdxAfterCoolerT3SetPoint = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxAfterCoolerT3SetPoint));
            _prmRomIdxPreHeaterT1SetPoint = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxPreHeaterT1SetPoint));
            _prmRomIdxFanStepOffset = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxFanStepOffset));
            _prmRomIdxMaxFanStep = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxMaxFanStep));
            _prmRomIdxDesiredAutoMode = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRomIdxDesiredAutoMode));
            // A float entry at 181. Between indexes 80 and 219 this is the only
            // FloatRtdbConfigEntry cast.
            _prmPreheaterT2Setpoint = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPreheaterT2Setpoint));
            _prmHAC1_J11_Output = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_J11_Output));
            _prmHAC1_J12_Output = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_J12_Output));
            _prmHAC1_DamperState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_DamperState));
            _prmHAC1_J13_Output = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_J13_Output));
            _prmHAC1_OverrivedControl = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_OverrivedControl));
            _prmHAC1_T1GTC_Overrided = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_T1GTC_Overrided));
            _prmHAC1_T2_AH_Overrided = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_T2_AH_Overrided));
            _prmHAC1_TF_AH_Overrided = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_TF_AH_Overrided));
            _prmHAC1_T2_AC_Overrided = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_T2_AC_Overrided));
            _prmHAC1_CO2_Overrided = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_CO2_Overrided));
            _prmHAC1_FireThermostat_Overrided = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_FireThermostat_Overrided));
            _prmHAC1_Hygrostat_Signal_Overrided = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_Hygrostat_Signal_Overrided));
            _prmHAC1_Standby_Switch_Overrided = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_Standby_Switch_Overrided));
            _prmHAC1_CompanyPrefixHighWord = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_CompanyPrefixHighWord));
            _prmHAC1_CompanyPrefixLowWord = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_CompanyPrefixLowWord));
            _prmHAC1_ProductCode = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_ProductCode));
            _prmHAC1_HAC1HardwareVersion = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_HAC1HardwareVersion));
            _prmHAC1_HAC1SerialNoHighWord = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_HAC1SerialNoHighWord));
            _prmHAC1_HAC1SerialNoLowWord = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_HAC1SerialNoLowWord));
            _prmHAC1_Components = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_Components));
            _prmHAC1_StandbySwitch = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_StandbySwitch));
            _prmHAC1_BypassActualStateActualModeOfOperation = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_BypassActualStateActualModeOfOperation));
            _prmHAC1_AfterHeaterT2SetpointAfterHeaterT3Setpoint = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_AfterHeaterT2SetpointAfterHeaterT3Setpoint));
            _prmHAC1_AfterheaterT5SetpointBypassCoolerT1Setpoint = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_AfterheaterT5SetpointBypassCoolerT1Setpoint));
            _prmHAC1_BypassCoolerT3SetpointPreheaterT1Setpoint = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_BypassCoolerT3SetpointPreheaterT1Setpoint));
            _prmHAC1_FilterFoulingUserStep = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHAC1_FilterFoulingUserStep));
            _prmSupplyFANCtrl = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSupplyFANCtrl));
            _prmExtractFANCtrl = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmExtractFANCtrl));
            _prmFAN_PID_KP = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFAN_PID_KP));
            _prmFAN_PID_KI = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFAN_PID_KI));
            _prmFAN_PID_KD = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFAN_PID_KD));
            _prmHHI = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHHI));
            _prmHTI = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHTI));
            _prmVOC = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmVOC));
            _prmTestMode = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmTestMode));
            _prmActiveTestMode = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmActiveTestMode));
            _prmKeypadState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmKeypadState));
            _prmLEDsState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmLEDsState));
            // Float casts for indexes 220 to 223. The scheme must describe these four names as
            // float parameters.
            _prmPressOut1 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPressOut1));
            _prmPressOut2 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPressOut2));
            _prmBypassTmin = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmBypassTmin));
            _prmBypassTmax = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmBypassTmax));
            _prmServoflowEN = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmServoflowEN));
            _prmWeeklyCalEn = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmWeeklyCalEn));
            _prmInitialCalDone = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmInitialCalDone));
            _prmInitCalStatus = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmInitCalStatus));
            _prmInitCalSupl = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmInitCalSupl));
            _prmInitCalEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmInitCalEx));
            _prmWeeklyCalSupl = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmWeeklyCalSupl));
            _prmWeeklyCalEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmWeeklyCalEx));
            _prmTestServoflow = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmTestServoflow));
            _prmNumOfWeekProgram = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmNumOfWeekProgram));
            _prmEraseLogs = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmEraseLogs));
            _prmEnableFireplace = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmEnableFireplace));
            _prmCurrentBLState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmCurrentBLState));
            _prmCurrentBLSubState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmCurrentBLSubState));
            _prmRequiredBLState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRequiredBLState));
            _prmEnabledStates = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmEnabledStates));
            _prmRpmSetMin = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRpmSetMin));
            _prmNominalRpmSetmin = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmNominalRpmSetmin));
            _prmPRpmMinPreheater = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPRpmMinPreheater));
            _prmNominalRpmSetPreset = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmNominalRpmSetPreset));
            _prmNominalRpmSetMax = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmNominalRpmSetMax));
            _prmRpmSetMax = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRpmSetMax));
            _prmAbsolutMAXSpeed = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmAbsolutMAXSpeed));
            _prmFANStep0Setting = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFANStep0Setting));
            _prmFANStep1Setting = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFANStep1Setting));
            _prmFANStep2Setting = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFANStep2Setting));
            _prmFANStep3Setting = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFANStep3Setting));
            _prmFANStep4Setting = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFANStep4Setting));
            _prmCustomerID = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmCustomerID));
            _prmStoreValuesAsDefaultConf = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmStoreValuesAsDefaultConf));
            _prmBoardSWReset = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmBoardSWReset));
            _prmNominalFlowMax = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmNominalFlowMax));
            _prmNominalFlowMin = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmNominalFlowMin));
            _prmSetAlarmNum = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSetAlarmNum));
            _prmLastActiveAlarm = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmLastActiveAlarm));
            _prmRefValEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRefValEx));
            _prmRefValSupl = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRefValSupl));
            _prmNominalFlowEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmNominalFlowEx));
            _prmCalFlowEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmCalFlowEx));
            // A signed cast for index 263, between unsigned neighbours on both sides.
            _prmSupplyFlowImbalance = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSupplyFlowImbalance));
            _prmServoflowRefPointLowFAN1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmServoflowRefPointLowFAN1));
            _prmServoflowRefPointLowFAN2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmServoflowRefPointLowFAN2));
            _prmServoflowRefPointHighFAN1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmServoflowRefPointHighFAN1));
            _prmServoflowRefPointHighFAN2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmServoflowRefPointHighFAN2));
            // Float casts for indexes 268 and 269.
            _prmDefrostEffLimit = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDefrostEffLimit));
            _prmDefrostTempLowLimit = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDefrostTempLowLimit));
            _prmFireplacePreset = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFireplacePreset));
            _prmDayLightSavingTimeEnabled = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDayLightSavingTimeEnabled));
            _prmIsDayLightSavingTime = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmIsDayLightSavingTime));
            // Float casts for indexes 273 and 274, so the scheme entries for prmRamIdxMPCBT2 and
            // prmBypassCheckCoolLimit must both be float entries.
            _prmRamIdxMPCBT2 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamIdxMPCBT2));
            _prmBypassCheckCoolLimit = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmBypassCheckCoolLimit));
            _prmWeekProgDayOffMed = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmWeekProgDayOffMed));
            _prmWeekProgDayOffHi = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmWeekProgDayOffHi));
            _prmFilterRemainingTime = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFilterRemainingTime));
            _prmFilterDefaultTime = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFilterDefaultTime));
            _prmFilterReset = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFilterReset));
            _prmNightModeEnable = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmNightModeEnable));
            _prmPPM1Unit = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPPM1Unit));
            _prmPPM2Unit = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPPM2Unit));
            _prmPPM3Unit = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPPM3Unit));
            _prmPPM1External = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPPM1External));
            _prmPPM2External = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPPM2External));
            _prmPPM3External = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPPM3External));
            _prmHACCO2Val = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHACCO2Val));
            _prmACKAlarmLog = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmACKAlarmLog));
            _prmRefValCalibrEx = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRefValCalibrEx));
            _prmRefValCalibrSupl = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRefValCalibrSupl));
            // A float cast for index 291.
            _prmRHCorrT = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRHCorrT));
            _prmDbgBLStatesStack = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDbgBLStatesStack));
            _prmDbgBLStatesHistory = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDbgBLStatesHistory));
            // An unsigned cast for index 294, while its Low counterpart at 269 uses a float cast a
            // few dozen lines above.
            _prmDefrostTempUpLimit = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDefrostTempUpLimit));
            _prmDefrostMinTime = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDefrostMinTime));
            // A signed cast for index 296.
            _prmDefrostEffective = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDefrostEffective));
            _prmDefrostMinTimeBefore = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDefrostMinTimeBefore));
            _prmPressure1Offset = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPressure1Offset));
            _prmPressure2Offset = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPressure2Offset));
            _prmInstallerTimer = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmInstallerTimer));
            _prmBypassTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmBypassTimeout));
            _prmGrandState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmGrandState));
            _prmGreatGrandState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmGreatGrandState));
            _prmSystemIDActiveComponents = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemIDActiveComponents));
            _prmSystemIDComponents = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmSystemIDComponents));
            _prmFilterDirtinessDegree = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFilterDirtinessDegree));
            _prmDI1OverrideUsingMode = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDI1OverrideUsingMode));
            _prmDI2OverrideUsingMode = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmDI2OverrideUsingMode));
            _prmWeeklyServoIsBad = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmWeeklyServoIsBad));
            _prmWorkTimeUnsafe = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmWorkTimeUnsafe));
            // A float cast for index 311.
            _prmOutdoorTempLimit = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmOutdoorTempLimit));
            _prmWorkTime = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmWorkTime));
            // The 21 week lines follow the same Mon to Sun, slot 1 to 3 order as the fields and
            // the table. A day or slot swapped here only swaps which config a field gets; a swap
            // in the table literal swaps lookups.
            _PrmWeekMon1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekMon1));
            _PrmWeekMon2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekMon2));
            _PrmWeekMon3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekMon3));
            _PrmWeekTue1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekTue1));
            _PrmWeekTue2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekTue2));
            _PrmWeekTue3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekTue3));
            _PrmWeekWed1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekWed1));
            _PrmWeekWed2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekWed2));
            _PrmWeekWed3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekWed3));
            _PrmWeekThu1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekThu1));
            _PrmWeekThu2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekThu2));
            _PrmWeekThu3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekThu3));
            _PrmWeekFri1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekFri1));
            _PrmWeekFri2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekFri2));
            _PrmWeekFri3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekFri3));
            _PrmWeekSat1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekSat1));
            _PrmWeekSat2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekSat2));
            _PrmWeekSat3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekSat3));
            _PrmWeekSun1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekSun1));
            _PrmWeekSun2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekSun2));
            _PrmWeekSun3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.PrmWeekSun3));
            _prmStartExploitationDateStamp = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmStartExploitationDateStamp));
            _prmResetStartExploitationDateStamp = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmResetStartExploitationDateStamp));
            _prmServoflowExit = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmServoflowExit));
            _prmFilterAlarm = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFilterAlarm));
            // These fifteen entries come from the scheme like any other. The scheme must define
            // all fifteen names with entries of the matching config type, or construction fails.
            _prmIntFutureUse1 = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmIntFutureUse1));
            _prmIntFutureUse2 = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmIntFutureUse2));
            _prmIntFutureUse3 = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmIntFutureUse3));
            _prmIntFutureUse4 = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmIntFutureUse4));
            _prmIntFutureUse5 = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmIntFutureUse5));
            _prmUintFutureUse1 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmUintFutureUse1));
            _prmUintFutureUse2 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmUintFutureUse2));
            _prmUintFutureUse3 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmUintFutureUse3));
            _prmUintFutureUse4 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmUintFutureUse4));
            _prmUintFutureUse5 = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmUintFutureUse5));
            _prmFloatFutureUse1 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFloatFutureUse1));
            _prmFloatFutureUse2 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFloatFutureUse2));
            _prmFloatFutureUse3 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFloatFutureUse3));
            _prmFloatFutureUse4 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFloatFutureUse4));
            _prmFloatFutureUse5 = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmFloatFutureUse5));
            // The ParameterNames members used here, ramIdxFlowExhaust and ramIdxFlowSupply, have
            // no prm prefix.
            _ramIdxFlowExhaust = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.ramIdxFlowExhaust));
            _ramIdxFlowSupply = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.ramIdxFlowSupply));
            _prmPreheaterRpmLimitTime = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPreheaterRpmLimitTime));
            _prmHistoryLogFunc = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmHistoryLogFunc));
            // Float casts for indexes 357 and 358.
            _prmInitialNominalFlowSup = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmInitialNominalFlowSup));
            _prmInitialNominalFlowEx = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmInitialNominalFlowEx));
            _prmNeedInverseBypassState = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmNeedInverseBypassState));
            _prmCalibFlowHigh = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmCalibFlowHigh));
            _prmCalibFlowLow = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmCalibFlowLow));
            _prmRamBypassTestType = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamBypassTestType));
            _prmRamBypassTestTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamBypassTestTimeout));
            _prmRamPreheaterTestType = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamPreheaterTestType));
            _prmRamPreheaterTestTimeout = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmRamPreheaterTestTimeout));
            _prmIsHeaterOutUnit = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmIsHeaterOutUnit));
            // A float cast for 367, followed by a signed cast for 368.
            _prmT2Compensation = new FloatRtdbRow((FloatRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmT2Compensation));
            _prmT1CompensationTreshold = new IntRtdbRow((IntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmT1CompensationTreshold));
            _prmPreheaterMinTimeBefore = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.prmPreheaterMinTimeBefore));
            // The last two rows, 370 and 371. Their ParameterNames members, HeatRecovery and
            // Co2Voc, carry no prefix.
            _HeatRecovery = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.HeatRecovery));
            // After this line every field holds a newly created row. The table literal below
            // therefore contains no null element, and Init's loop never meets null.
            _Co2Voc = new UIntRtdbRow((UIntRtdbConfigEntry)scheme.GetEntry(ParameterNames.Co2Voc));

            // The position of each element is its lookup key for SetNewData. For example, table[3]
            // is _prmSystemSerialNumHigh, so the ParameterNames member with value 3 must be
            // prmSystemSerialNumHigh. The array length also bounds the valid names: a name whose
            // value is at or past the end makes SetNewData throw IndexOutOfRangeException.
            table = new IRtdbRow[] { _prmRTDBgenerateVers, _prmSystemID, _prmSystemSerialNum, _prmSystemSerialNumHigh, _prmSystemName1, _prmSystemName2, _prmSystemName3, _prmSystemName4, _prmSystemName5, _prmSystemName6, _prmSystemName7, _prmSystemName8, _prmFWVersion, _prmDHCPEN, _prmCurrentIPAddress, _prmDefaultIPAddress, _prmCurrentIPMask, _prmDefaultIPMask, _prmCurrentIPGateway, _prmDefaultIPGateway, _prmMACAddrHigh, _prmMACAddrLow, _prmHALBuzzer, _prmHALFAN_Pow, _prmHALByp_F, _prmHALByp_R, _prmHALNTC_Enable, _prmLedLightIntensity, _prmHALLedSpeed2, _prmHALLedSpeed3, _prmHALLedSpeed4, _prmHALLedBypass, _prmHALLedManual, _prmHALLedAuto, _prmHALLedYellow, _prmHALLedRed, _prmHALLedOptional1, _prmHALLedOptional2, _prmHALPreheater, _prmHALDI1, _prmHALDI2, _prmHALPow_stat, _prmHALLeft, _prmHALRight, _prmHALTI1, _prmHALTI2, _prmHALTI3, _prmHALTI4, _prmHALPressIN1, _prmHALPressIN2, _prmHALTaho1, _prmHALTaho2, _prmHALPWM1, _prmHALPWM2, _prmDateTime, _prmDateTimeSet, _prmKey_Bypass, _prmKey_Alarm, _prmKey_Button2, _prmKey_Manual, _prmKey_Optional, _prmKey_Button3, _prmKey_Auto, _prmKey_Button1, _prmKey_Button4, _prmRamIdxT0, _prmRamIdxT1, _prmRamIdxT2, _prmRamIdxT3, _prmRamIdxT4, _prmRamIdxT5, _prmTemperature1Err, _prmTemperature2Err, _prmTemperature3Err, _prmTemperature4Err, _PrmHRC2T5_1, _PrmHRC2T5_2, _PrmHRC2T5_3, _PrmHRC2T5_4, _PrmHRC2T5_5, _prmPreheaterDutyCycle, _prmRamIdxActualFanSpeedEx, _prmRamIdxActualFanSpeedSu, _prmRamIdxFilterTime, _prmRamIdxUnitMode, _prmRamIdxAlarm1, _prmRamIdxAlarm2, _prmRamIdxMinFanSpeed, _prmRamIdxMaxFanSpeed, _prmRamIdxMpcbSnLo, _prmRamIdxMpcbSnHi, _prmRamIdxMpcbSwRevision, _prmRamIdxErrorCode, _prmRamIdxHac1Co2, _prmRamIdxHac1SensorAlarm1, _prmRamIdxHac1T2ahw, _prmRamIdxHac1FirmwareVersion, _prmRamIdxFilterPeriod, _prmRamIdxRh3Corrected, _prmRamIdxBypassActualState, _prmRamIdxHygrostatSignal, _prmRamIdxComponents, _prmRamIdxHour, _prmRamIdxMinute, _prmRamIdxWeek, _prmRamIdxFireplaceRemainingTime, _prmRamIdxBypassControl, _prmRamIdxModeOperation, _prmRamIdxModeOperationActual, _prmRamIdxModeFilter, _prmRamIdxFilterFouling, _prmRamIdxDesiredStepEx, _prmRamIdxDesiredStepSu, _prmRamIdxMinStepSu, _prmRamIdxMaxStepSu, _prmRamIdxMinStepEx, _prmRamIdxMaxStepEx, _prmRamIdxProductId, _prmRamIdxActualFanStepEx, _prmRamIdxActualFanStepSu, _prmRamIdxestNominalAirflow, _prmRamIdxCommand, _prmRamIdxHac1Components, _prmRamIdxHac1Hygrostat, _prmRamIdxHac1Command, _prmRamIdxHac1FireThermostat, _prmRamIdxInstallerModeTimeout, _prmRamIdxLevel0Timeout, _prmRamIdxLevel4Timeout, _prmRamIdxTurnOffDisplayTimeout, _prmRamIdxAutoRhTimeout, _prmRamIdxBeepHourTimeout, _prmRamIdxBypassManualTimeout, _prmRamIdxCommunicationLostTimeout, _prmRamIdxAwayLevelxTimeout, _prmRamIdxAwayDayTimeout, _prmRamIdxBeepMuteTimeout, _prmRamIdxBypassFailtureOccurTimeout, _prmRamIdxBypassFailtureClearTimeout, _prmRamIdxHac1CommunicationLostTimeout, _prmRamIdxT5SampleTimeout, _prmRamIdxT5UseDefaultTimeout, _prmRamIdxSpeedLevelManualLocal, _prmRamIdxRh3, _prmRamIdxRotaryEx, _prmRamIdxRotarySu, _prmRamIdxAirflowState, _prmRamIdxDefrostDisable, _prmRamIdxMpcbAlarm1, _prmRamIdxHac1T2acw, _prmRamIdxHac1ActiveComponent, _prmRamIdxSecond, _prmRamIdxHac1Tfah, _prmRamIdxHac1T1gtc, _prmRamIdxDebug, _prmRamIdxHac1Info, _prmRamIdxHac1T2, _prmRomIdxHcp4SnLo, _prmRomIdxHcp4SnHi, _prmRomIdxHcp4HwRevision, _prmRomIdxRunModeCurrentLo, _prmRomIdxRunModeCurrentHi, _prmRomIdxSpeedLevel, _prmRomIdxDummy, _prmRomIdxHcp4SwRevision, _prmRomIdxDesiredWeekProgNo, _prmRomIdxNightModeStartHour, _prmRomIdxNightModeStartMin, _prmRomIdxNightModeEndHour, _prmRomIdxNightModeEndMin, _prmRomIdxRhSetPoint, _prmRomIdxHygrostatSetPoint, _prmRomIdxAfterHeaterT2SetPoint, _prmRomIdxAfterHeaterT3SetPoint, _prmRomIdxAfterHeaterT5SetPoint, _prmRomIdxAfterCoolerT1SetPoint, _prmRomIdxAfterCoolerT3SetPoint, _prmRomIdxPreHeaterT1SetPoint, _prmRomIdxFanStepOffset, _prmRomIdxMaxFanStep, _prmRomIdxDesiredAutoMode, _prmPreheaterT2Setpoint, _prmHAC1_J11_Output, _prmHAC1_J12_Output, _prmHAC1_DamperState, _prmHAC1_J13_Output, _prmHAC1_OverrivedControl, _prmHAC1_T1GTC_Overrided, _prmHAC1_T2_AH_Overrided, _prmHAC1_TF_AH_Overrided, _prmHAC1_T2_AC_Overrided, _prmHAC1_CO2_Overrided, _prmHAC1_FireThermostat_Overrided, _prmHAC1_Hygrostat_Signal_Overrided, _prmHAC1_Standby_Switch_Overrided, _prmHAC1_CompanyPrefixHighWord, _prmHAC1_CompanyPrefixLowWord, _prmHAC1_ProductCode, _prmHAC1_HAC1HardwareVersion, _prmHAC1_HAC1SerialNoHighWord, _prmHAC1_HAC1SerialNoLowWord, _prmHAC1_Components, _prmHAC1_StandbySwitch, _prmHAC1_BypassActualStateActualModeOfOperation, _prmHAC1_AfterHeaterT2SetpointAfterHeaterT3Setpoint, _prmHAC1_AfterheaterT5SetpointBypassCoolerT1Setpoint, _prmHAC1_BypassCoolerT3SetpointPreheaterT1Setpoint, _prmHAC1_FilterFoulingUserStep, _prmSupplyFANCtrl, _prmExtractFANCtrl, _prmFAN_PID_KP, _prmFAN_PID_KI, _prmFAN_PID_KD, _prmHHI, _prmHTI, _prmVOC, _prmTestMode, _prmActiveTestMode, _prmKeypadState, _prmLEDsState, _prmPressOut1, _prmPressOut2, _prmBypassTmin, _prmBypassTmax, _prmServoflowEN, _prmWeeklyCalEn, _prmInitialCalDone, _prmInitCalStatus, _prmInitCalSupl, _prmInitCalEx, _prmWeeklyCalSupl, _prmWeeklyCalEx, _prmTestServoflow, _prmNumOfWeekProgram, _prmEraseLogs, _prmEnableFireplace, _prmCurrentBLState, _prmCurrentBLSubState, _prmRequiredBLState, _prmEnabledStates, _prmRpmSetMin, _prmNominalRpmSetmin, _prmPRpmMinPreheater, _prmNominalRpmSetPreset, _prmNominalRpmSetMax, _prmRpmSetMax, _prmAbsolutMAXSpeed, _prmFANStep0Setting, _prmFANStep1Setting, _prmFANStep2Setting, _prmFANStep3Setting, _prmFANStep4Setting, _prmCustomerID, _prmStoreValuesAsDefaultConf, _prmBoardSWReset, _prmNominalFlowMax, _prmNominalFlowMin, _prmSetAlarmNum, _prmLastActiveAlarm, _prmRefValEx, _prmRefValSupl, _prmNominalFlowEx, _prmCalFlowEx, _prmSupplyFlowImbalance, _prmServoflowRefPointLowFAN1, _prmServoflowRefPointLowFAN2, _prmServoflowRefPointHighFAN1, _prmServoflowRefPointHighFAN2, _prmDefrostEffLimit, _prmDefrostTempLowLimit, _prmFireplacePreset, _prmDayLightSavingTimeEnabled, _prmIsDayLightSavingTime, _prmRamIdxMPCBT2, _prmBypassCheckCoolLimit, _prmWeekProgDayOffMed, _prmWeekProgDayOffHi, _prmFilterRemainingTime, _prmFilterDefaultTime, _prmFilterReset, _prmNightModeEnable, _prmPPM1Unit, _prmPPM2Unit, _prmPPM3Unit, _prmPPM1External, _prmPPM2External, _prmPPM3External, _prmHACCO2Val, _prmACKAlarmLog, _prmRefValCalibrEx, _prmRefValCalibrSupl, _prmRHCorrT, _prmDbgBLStatesStack, _prmDbgBLStatesHistory, _prmDefrostTempUpLimit, _prmDefrostMinTime, _prmDefrostEffective, _prmDefrostMinTimeBefore, _prmPressure1Offset, _prmPressure2Offset, _prmInstallerTimer, _prmBypassTimeout, _prmGrandState, _prmGreatGrandState, _prmSystemIDActiveComponents, _prmSystemIDComponents, _prmFilterDirtinessDegree, _prmDI1OverrideUsingMode, _prmDI2OverrideUsingMode, _prmWeeklyServoIsBad, _prmWorkTimeUnsafe, _prmOutdoorTempLimit, _prmWorkTime, _PrmWeekMon1, _PrmWeekMon2, _PrmWeekMon3, _PrmWeekTue1, _PrmWeekTue2, _PrmWeekTue3, _PrmWeekWed1, _PrmWeekWed2, _PrmWeekWed3, _PrmWeekThu1, _PrmWeekThu2, _PrmWeekThu3, _PrmWeekFri1, _PrmWeekFri2, _PrmWeekFri3, _PrmWeekSat1, _PrmWeekSat2, _PrmWeekSat3, _PrmWeekSun1, _PrmWeekSun2, _PrmWeekSun3, _prmStartExploitationDateStamp, _prmResetStartExploitationDateStamp, _prmServoflowExit, _prmFilterAlarm, _prmIntFutureUse1, _prmIntFutureUse2, _prmIntFutureUse3, _prmIntFutureUse4, _prmIntFutureUse5, _prmUintFutureUse1, _prmUintFutureUse2, _prmUintFutureUse3, _prmUintFutureUse4, _prmUintFutureUse5, _prmFloatFutureUse1, _prmFloatFutureUse2, _prmFloatFutureUse3, _prmFloatFutureUse4, _prmFloatFutureUse5, _ramIdxFlowExhaust, _ramIdxFlowSupply, _prmPreheaterRpmLimitTime, _prmHistoryLogFunc, _prmInitialNominalFlowSup, _prmInitialNominalFlowEx, _prmNeedInverseBypassState, _prmCalibFlowHigh, _prmCalibFlowLow, _prmRamBypassTestType, _prmRamBypassTestTimeout, _prmRamPreheaterTestType, _prmRamPreheaterTestTimeout, _prmIsHeaterOutUnit, _prmT2Compensation, _prmT1CompensationTreshold, _prmPreheaterMinTimeBefore, _HeatRecovery, _Co2Voc };

        }

        /// <summary>
        /// The properties below only expose the rows built in the constructor. They never return a
        /// different instance, so a caller may keep the reference and read later updates through
        /// it.
        /// </summary>
        public UIntRtdbRow RTDBgenerateVers 
        {
            // Index 0. Each property returns its field directly with no table lookup, so reading
            // one costs the same as reading the field.
            get { return _prmRTDBgenerateVers; }
        }
        public UIntRtdbRow SystemID 
        {
            get { return _prmSystemID; }
        }
        public UIntRtdbRow SystemSerialNum 
        {
            get { return _prmSystemSerialNum; }
        }
        public UIntRtdbRow SystemSerialNumHigh 
        {
            get { return _prmSystemSerialNumHigh; }
        }
        public UIntRtdbRow SystemName1 
        {
            // SystemName1 to SystemName8 each return a separate row. Reading all eight is eight
            // independent property reads with no snapshot across them.
            get { return _prmSystemName1; }
        }
        public UIntRtdbRow SystemName2 
        {
            get { return _prmSystemName2; }
        }
        public UIntRtdbRow SystemName3 
        {
            get { return _prmSystemName3; }
        }
        public UIntRtdbRow SystemName4 
        {
            get { return _prmSystemName4; }
        }
        public UIntRtdbRow SystemName5 
        {
            get { return _prmSystemName5; }
        }
        public UIntRtdbRow SystemName6 
        {
            get { return _prmSystemName6; }
        }
        public UIntRtdbRow SystemName7 
        {
            get { return _prmSystemName7; }
        }
        public UIntRtdbRow SystemName8 
        {
            get { return _prmSystemName8; }
        }
        public UIntRtdbRow FWVersion 
        {
            get { return _prmFWVersion; }
        }
        public UIntRtdbRow DHCPEN 
        {
            get { return _prmDHCPEN; }
        }
        public UIntRtdbRow CurrentIPAddress 
        {
            get { return _prmCurrentIPAddress; }
        }
        public UIntRtdbRow DefaultIPAddress 
        {
            get { return _prmDefaultIPAddress; }
        }
        public UIntRtdbRow CurrentIPMask 
        {
            get { return _prmCurrentIPMask; }
        }
        public UIntRtdbRow DefaultIPMask 
        {
            get { return _prmDefaultIPMask; }
        }
        public UIntRtdbRow CurrentIPGateway 
        {
            get { return _prmCurrentIPGateway; }
        }
        public UIntRtdbRow DefaultIPGateway 
        {
            get { return _prmDefaultIPGateway; }
        }
        public UIntRtdbRow MACAddrHigh 
        {
            // MACAddrHigh and MACAddrLow return the two halves separately. A caller that reads
            // them between two SetNewData calls can mix old and new halves.
            get { return _prmMACAddrHigh; }
        }
        public UIntRtdbRow MACAddrLow 
        {
            get { return _prmMACAddrLow; }
        }
        public UIntRtdbRow HALBuzzer 
        {
            get { return _prmHALBuzzer; }
        }
        public UIntRtdbRow HALFAN_Pow 
        {
            get { return _prmHALFAN_Pow; }
        }
        public UIntRtdbRow HALByp_F 
        {
            get { return _prmHALByp_F; }
        }
        public UIntRtdbRow HALByp_R 
        {
            get { return _prmHALByp_R; }
        }
        public UIntRtdbRow HALNTC_Enable 
        {
            get { return _prmHALNTC_Enable; }
        }
        public UIntRtdbRow LedLightIntensity 
        {
            get { return _prmLedLightIntensity; }
        }
        public UIntRtdbRow HALLedSpeed2 
        {
            get { return _prmHALLedSpeed2; }
        }
        public UIntRtdbRow HALLedSpeed3 
        {
            get { return _prmHALLedSpeed3; }
        }
        public UIntRtdbRow HALLedSpeed4 
        {
            get { return _prmHALLedSpeed4; }
        }
        public UIntRtdbRow HALLedBypass 
        {
            get { return _prmHALLedBypass; }
        }
        public UIntRtdbRow HALLedManual 
        {
            get { return _prmHALLedManual; }
        }
        public UIntRtdbRow HALLedAuto 
        {
            get { return _prmHALLedAuto; }
        }
        public UIntRtdbRow HALLedYellow 
        {
            get { return _prmHALLedYellow; }
        }
        public UIntRtdbRow HALLedRed 
        {
            get { return _prmHALLedRed; }
        }
        public UIntRtdbRow HALLedOptional1 
        {
            get { return _prmHALLedOptional1; }
        }
        public UIntRtdbRow HALLedOptional2 
        {
            get { return _prmHALLedOptional2; }
        }
        public UIntRtdbRow HALPreheater 
        {
            get { return _prmHALPreheater; }
        }
        public UIntRtdbRow HALDI1 
        {
            get { return _prmHALDI1; }
        }
        public UIntRtdbRow HALDI2 
        {
            get { return _prmHALDI2; }
        }
        public UIntRtdbRow HALPow_stat 
        {
            get { return _prmHALPow_stat; }
        }
        public UIntRtdbRow HALLeft 
        {
            get { return _prmHALLeft; }
        }
        public UIntRtdbRow HALRight 
        {
            get { return _prmHALRight; }
        }
        public FloatRtdbRow HALTI1 
        {
            // This property is typed as FloatRtdbRow, so callers reach float-row members directly.
            // The same row reached through GetBuffer is typed only as IRtdbRow and needs a cast.
            get { return _prmHALTI1; }
        }
        public FloatRtdbRow HALTI2 
        {
            get { return _prmHALTI2; }
        }
        public FloatRtdbRow HALTI3 
        {
            get { return _prmHALTI3; }
        }
        public FloatRtdbRow HALTI4 
        {
            get { return _prmHALTI4; }
        }
        public FloatRtdbRow HALPressIN1 
        {
            get { return _prmHALPressIN1; }
        }
        public FloatRtdbRow HALPressIN2 
        {
            get { return _prmHALPressIN2; }
        }
        public FloatRtdbRow HALTaho1 
        {
            get { return _prmHALTaho1; }
        }
        public FloatRtdbRow HALTaho2 
        {
            get { return _prmHALTaho2; }
        }
        public FloatRtdbRow HALPWM1 
        {
            get { return _prmHALPWM1; }
        }
        public FloatRtdbRow HALPWM2 
        {
            get { return _prmHALPWM2; }
        }
        public UIntRtdbRow DateTime 
        {
            // Inside this class an expression such as DateTime.Now binds to this property, not to
            // System.DateTime. Code here that needs the system type must write System.DateTime.
            get { return _prmDateTime; }
        }
        public UIntRtdbRow DateTimeSet 
        {
            get { return _prmDateTimeSet; }
        }
        public UIntRtdbRow Key_Bypass 
        {
            // Each Key_ property returns the row at its own index, 56 for Key_Bypass up to 64 for
            // Key_Button4. The property order follows the table, not the button numbers.
            get { return _prmKey_Bypass; }
        }
        public UIntRtdbRow Key_Alarm 
        {
            get { return _prmKey_Alarm; }
        }
        public UIntRtdbRow Key_Button2 
        {
            get { return _prmKey_Button2; }
        }
        public UIntRtdbRow Key_Manual 
        {
            get { return _prmKey_Manual; }
        }
        public UIntRtdbRow Key_Optional 
        {
            get { return _prmKey_Optional; }
        }
        public UIntRtdbRow Key_Button3 
        {
            get { return _prmKey_Button3; }
        }
        public UIntRtdbRow Key_Auto 
        {
            get { return _prmKey_Auto; }
        }
        public UIntRtdbRow Key_Button1 
        {
            get { return _prmKey_Button1; }
        }
        public UIntRtdbRow Key_Button4 
        {
            get { return _prmKey_Button4; }
        }
        public FloatRtdbRow RamIdxT0 
        {
            get { return _prmRamIdxT0; }
        }
        public FloatRtdbRow RamIdxT1 
        {
            get { return _prmRamIdxT1; }
        }
        public FloatRtdbRow RamIdxT2 
        {
            get { return _prmRamIdxT2; }
        }
        public FloatRtdbRow RamIdxT3 
        {
            get { return _prmRamIdxT3; }
        }
        public FloatRtdbRow RamIdxT4 
        {
            get { return _prmRamIdxT4; }
        }
        public FloatRtdbRow RamIdxT5 
        {
            get { return _prmRamIdxT5; }
        }
        public UIntRtdbRow Temperature1Err 
        {
            get { return _prmTemperature1Err; }
        }
        public UIntRtdbRow Temperature2Err 
        {
            get { return _prmTemperature2Err; }
        }
        public UIntRtdbRow Temperature3Err 
        {
            get { return _prmTemperature3Err; }
        }
        public UIntRtdbRow Temperature4Err 
        {
            get { return _prmTemperature4Err; }
        }
        public FloatRtdbRow HRC2T5_1 
        {
            // This property name drops the capital _Prm prefix, so callers use HRC2T5_1 while the
            // field and the ParameterNames member keep the prefix.
            get { return _PrmHRC2T5_1; }
        }
        public FloatRtdbRow HRC2T5_2 
        {
            get { return _PrmHRC2T5_2; }
        }
        public FloatRtdbRow HRC2T5_3 
        {
            get { return _PrmHRC2T5_3; }
        }
        public FloatRtdbRow HRC2T5_4 
        {
            get { return _PrmHRC2T5_4; }
        }
        public FloatRtdbRow HRC2T5_5 
        {
            get { return _PrmHRC2T5_5; }
        }
        public UIntRtdbRow PreheaterDutyCycle 
        {
            get { return _prmPreheaterDutyCycle; }
        }
        public UIntRtdbRow RamIdxActualFanSpeedEx 
        {
            get { return _prmRamIdxActualFanSpeedEx; }
        }
        public UIntRtdbRow RamIdxActualFanSpeedSu 
        {
            get { return _prmRamIdxActualFanSpeedSu; }
        }
        public UIntRtdbRow RamIdxFilterTime 
        {
            get { return _prmRamIdxFilterTime; }
        }
        public UIntRtdbRow RamIdxUnitMode 
        {
            get { return _prmRamIdxUnitMode; }
        }
        public UIntRtdbRow RamIdxAlarm1 
        {
            get { return _prmRamIdxAlarm1; }
        }
        public UIntRtdbRow RamIdxAlarm2 
        {
            get { return _prmRamIdxAlarm2; }
        }
        public UIntRtdbRow RamIdxMinFanSpeed 
        {
            get { return _prmRamIdxMinFanSpeed; }
        }
        public UIntRtdbRow RamIdxMaxFanSpeed 
        {
            get { return _prmRamIdxMaxFanSpeed; }
        }
        public UIntRtdbRow RamIdxMpcbSnLo 
        {
            get { return _prmRamIdxMpcbSnLo; }
        }
        public UIntRtdbRow RamIdxMpcbSnHi 
        {
            get { return _prmRamIdxMpcbSnHi; }
        }
        public UIntRtdbRow RamIdxMpcbSwRevision 
        {
            get { return _prmRamIdxMpcbSwRevision; }
        }
        public UIntRtdbRow RamIdxErrorCode 
        {
            get { return _prmRamIdxErrorCode; }
        }
        public UIntRtdbRow RamIdxHac1Co2 
        {
            get { return _prmRamIdxHac1Co2; }
        }
        public UIntRtdbRow RamIdxHac1SensorAlarm1 
        {
            get { return _prmRamIdxHac1SensorAlarm1; }
        }
        public IntRtdbRow RamIdxHac1T2ahw 
        {
            // The return type matches the field's IntRtdbRow class. Changing the field's class
            // means changing this return type, and callers that depend on the old type must change
            // as well.
            get { return _prmRamIdxHac1T2ahw; }
        }
        public UIntRtdbRow RamIdxHac1FirmwareVersion 
        {
            get { return _prmRamIdxHac1FirmwareVersion; }
        }
        public UIntRtdbRow RamIdxFilterPeriod 
        {
            get { return _prmRamIdxFilterPeriod; }
        }
        public UIntRtdbRow RamIdxRh3Corrected 
        {
            get { return _prmRamIdxRh3Corrected; }
        }
        public UIntRtdbRow RamIdxBypassActualState 
        {
            get { return _prmRamIdxBypassActualState; }
        }
        public UIntRtdbRow RamIdxHygrostatSignal 
        {
            get { return _prmRamIdxHygrostatSignal; }
        }
        public UIntRtdbRow RamIdxComponents 
        {
            get { return _prmRamIdxComponents; }
        }
        public UIntRtdbRow RamIdxHour 
        {
            // Index 102. The matching Minute row is 103, but Second is 151, so a caller reading
            // all three reads three unrelated slots.
            get { return _prmRamIdxHour; }
        }
        public UIntRtdbRow RamIdxMinute 
        {
            get { return _prmRamIdxMinute; }
        }
        public UIntRtdbRow RamIdxWeek 
        {
            get { return _prmRamIdxWeek; }
        }
        public UIntRtdbRow RamIdxFireplaceRemainingTime 
        {
            get { return _prmRamIdxFireplaceRemainingTime; }
        }
        public UIntRtdbRow RamIdxBypassControl 
        {
            get { return _prmRamIdxBypassControl; }
        }
        public UIntRtdbRow RamIdxModeOperation 
        {
            get { return _prmRamIdxModeOperation; }
        }
        public UIntRtdbRow RamIdxModeOperationActual 
        {
            get { return _prmRamIdxModeOperationActual; }
        }
        public UIntRtdbRow RamIdxModeFilter 
        {
            get { return _prmRamIdxModeFilter; }
        }
        public UIntRtdbRow RamIdxFilterFouling 
        {
            get { return _prmRamIdxFilterFouling; }
        }
        public UIntRtdbRow RamIdxDesiredStepEx 
        {
            get { return _prmRamIdxDesiredStepEx; }
        }
        public UIntRtdbRow RamIdxDesiredStepSu 
        {
            get { return _prmRamIdxDesiredStepSu; }
        }
        public UIntRtdbRow RamIdxMinStepSu 
        {
            get { return _prmRamIdxMinStepSu; }
        }
        public UIntRtdbRow RamIdxMaxStepSu 
        {
            get { return _prmRamIdxMaxStepSu; }
        }
        public UIntRtdbRow RamIdxMinStepEx 
        {
            get { return _prmRamIdxMinStepEx; }
        }
        public UIntRtdbRow RamIdxMaxStepEx 
        {
            get { return _prmRamIdxMaxStepEx; }
        }
        public UIntRtdbRow RamIdxProductId 
        {
            get { return _prmRamIdxProductId; }
        }
        public UIntRtdbRow RamIdxActualFanStepEx 
        {
            get { return _prmRamIdxActualFanStepEx; }
        }
        public UIntRtdbRow RamIdxActualFanStepSu 
        {
            get { return _prmRamIdxActualFanStepSu; }
        }
        public UIntRtdbRow RamIdxestNominalAirflow 
        {
            get { return _prmRamIdxestNominalAirflow; }
        }
        public UIntRtdbRow RamIdxCommand 
        {
            get { return _prmRamIdxCommand; }
        }
        public UIntRtdbRow RamIdxHac1Components 
        {
            get { return _prmRamIdxHac1Components; }
        }
        public UIntRtdbRow RamIdxHac1Hygrostat 
        {
            get { return _prmRamIdxHac1Hygrostat; }
        }
        public UIntRtdbRow RamIdxHac1Command 
        {
            get { return _prmRamIdxHac1Command; }
        }
        public UIntRtdbRow RamIdxHac1FireThermostat 
        {
            get { return _prmRamIdxHac1FireThermostat; }
        }
        public UIntRtdbRow RamIdxInstallerModeTimeout 
        {
            get { return _prmRamIdxInstallerModeTimeout; }
        }
        public UIntRtdbRow RamIdxLevel0Timeout 
        {
            get { return _prmRamIdxLevel0Timeout; }
        }
        public UIntRtdbRow RamIdxLevel4Timeout 
        {
            get { return _prmRamIdxLevel4Timeout; }
        }
        public UIntRtdbRow RamIdxTurnOffDisplayTimeout 
        {
            get { return _prmRamIdxTurnOffDisplayTimeout; }
        }
        public UIntRtdbRow RamIdxAutoRhTimeout 
        {
            get { return _prmRamIdxAutoRhTimeout; }
        }
        public UIntRtdbRow RamIdxBeepHourTimeout 
        {
            get { return _prmRamIdxBeepHourTimeout; }
        }
        public UIntRtdbRow RamIdxBypassManualTimeout 
        {
            get { return _prmRamIdxBypassManualTimeout; }
        }
        public UIntRtdbRow RamIdxCommunicationLostTimeout 
        {
            get { return _prmRamIdxCommunicationLostTimeout; }
        }
        public UIntRtdbRow RamIdxAwayLevelxTimeout 
        {
            get { return _prmRamIdxAwayLevelxTimeout; }
        }
        public UIntRtdbRow RamIdxAwayDayTimeout 
        {
            get { return _prmRamIdxAwayDayTimeout; }
        }
        public UIntRtdbRow RamIdxBeepMuteTimeout 
        {
            get { return _prmRamIdxBeepMuteTimeout; }
        }
        public UIntRtdbRow RamIdxBypassFailtureOccurTimeout 
        {
            get { return _prmRamIdxBypassFailtureOccurTimeout; }
        }
        public UIntRtdbRow RamIdxBypassFailtureClearTimeout 
        {
            get { return _prmRamIdxBypassFailtureClearTimeout; }
        }
        public UIntRtdbRow RamIdxHac1CommunicationLostTimeout 
        {
            get { return _prmRamIdxHac1CommunicationLostTimeout; }
        }
        public UIntRtdbRow RamIdxT5SampleTimeout 
        {
            get { return _prmRamIdxT5SampleTimeout; }
        }
        public UIntRtdbRow RamIdxT5UseDefaultTimeout 
        {
            get { return _prmRamIdxT5UseDefaultTimeout; }
        }
        public UIntRtdbRow RamIdxSpeedLevelManualLocal 
        {
            get { return _prmRamIdxSpeedLevelManualLocal; }
        }
        public UIntRtdbRow RamIdxRh3 
        {
            get { return _prmRamIdxRh3; }
        }
        public UIntRtdbRow RamIdxRotaryEx 
        {
            get { return _prmRamIdxRotaryEx; }
        }
        public UIntRtdbRow RamIdxRotarySu 
        {
            get { return _prmRamIdxRotarySu; }
        }
        public UIntRtdbRow RamIdxAirflowState 
        {
            get { return _prmRamIdxAirflowState; }
        }
        public UIntRtdbRow RamIdxDefrostDisable 
        {
            get { return _prmRamIdxDefrostDisable; }
        }
        public UIntRtdbRow RamIdxMpcbAlarm1 
        {
            get { return _prmRamIdxMpcbAlarm1; }
        }
        public IntRtdbRow RamIdxHac1T2acw 
        {
            get { return _prmRamIdxHac1T2acw; }
        }
        public UIntRtdbRow RamIdxHac1ActiveComponent 
        {
            get { return _prmRamIdxHac1ActiveComponent; }
        }
        public UIntRtdbRow RamIdxSecond 
        {
            // Index 151. It returns an unsigned row, like RamIdxHour and RamIdxMinute.
            get { return _prmRamIdxSecond; }
        }
        public IntRtdbRow RamIdxHac1Tfah 
        {
            get { return _prmRamIdxHac1Tfah; }
        }
        public IntRtdbRow RamIdxHac1T1gtc 
        {
            get { return _prmRamIdxHac1T1gtc; }
        }
        public UIntRtdbRow RamIdxDebug 
        {
            get { return _prmRamIdxDebug; }
        }
        public UIntRtdbRow RamIdxHac1Info 
        {
            get { return _prmRamIdxHac1Info; }
        }
        public UIntRtdbRow RamIdxHac1T2 
        {
            // This returns an unsigned row even though RamIdxHac1T2ahw and RamIdxHac1T2acw return
            // signed rows.
            get { return _prmRamIdxHac1T2; }
        }
        public UIntRtdbRow RomIdxHcp4SnLo 
        {
            get { return _prmRomIdxHcp4SnLo; }
        }
        public UIntRtdbRow RomIdxHcp4SnHi 
        {
            get { return _prmRomIdxHcp4SnHi; }
        }
        public UIntRtdbRow RomIdxHcp4HwRevision 
        {
            get { return _prmRomIdxHcp4HwRevision; }
        }
        public UIntRtdbRow RomIdxRunModeCurrentLo 
        {
            get { return _prmRomIdxRunModeCurrentLo; }
        }
        public UIntRtdbRow RomIdxRunModeCurrentHi 
        {
            get { return _prmRomIdxRunModeCurrentHi; }
        }
        public UIntRtdbRow RomIdxSpeedLevel 
        {
            get { return _prmRomIdxSpeedLevel; }
        }
        public UIntRtdbRow RomIdxDummy 
        {
            // The Dummy row is exposed like any other. Reading it returns whatever SetNewData last
            // stored at index 163.
            get { return _prmRomIdxDummy; }
        }
        public UIntRtdbRow RomIdxHcp4SwRevision 
        {
            get { return _prmRomIdxHcp4SwRevision; }
        }
        public UIntRtdbRow RomIdxDesiredWeekProgNo 
        {
            get { return _prmRomIdxDesiredWeekProgNo; }
        }
        public UIntRtdbRow RomIdxNightModeStartHour 
        {
            get { return _prmRomIdxNightModeStartHour; }
        }
        public UIntRtdbRow RomIdxNightModeStartMin 
        {
            get { return _prmRomIdxNightModeStartMin; }
        }
        public UIntRtdbRow RomIdxNightModeEndHour 
        {
            get { return _prmRomIdxNightModeEndHour; }
        }
        public UIntRtdbRow RomIdxNightModeEndMin 
        {
            get { return _prmRomIdxNightModeEndMin; }
        }
        public UIntRtdbRow RomIdxRhSetPoint 
        {
            get { return _prmRomIdxRhSetPoint; }
        }
        public UIntRtdbRow RomIdxHygrostatSetPoint 
        {
            get { return _prmRomIdxHygrostatSetPoint; }
        }
        public IntRtdbRow RomIdxAfterHeaterT2SetPoint 
        {
            // This is one of six signed setpoint rows, at indexes 172 to 177, that are exposed as
            // IntRtdbRow.
            get { return _prmRomIdxAfterHeaterT2SetPoint; }
        }
        public IntRtdbRow RomIdxAfterHeaterT3SetPoint 
        {
            get { return _prmRomIdxAfterHeaterT3SetPoint; }
        }
        public IntRtdbRow RomIdxAfterHeaterT5SetPoint 
        {
            get { return _prmRomIdxAfterHeaterT5SetPoint; }
        }
        public IntRtdbRow RomIdxAfterCoolerT1SetPoint 
        {
            get { return _prmRomIdxAfterCoolerT1SetPoint; }
        }
        public IntRtdbRow RomIdxAfterCoolerT3SetPoint 
        {
            get { return _prmRomIdxAfterCoolerT3SetPoint; }
        }
        public IntRtdbRow RomIdxPreHeaterT1SetPoint 
        {
            get { return _prmRomIdxPreHeaterT1SetPoint; }
        }
        public UIntRtdbRow RomIdxFanStepOffset 
        {
            get { return _prmRomIdxFanStepOffset; }
        }
        public UIntRtdbRow RomIdxMaxFanStep 
        {
            get { return _prmRomIdxMaxFanStep; }
        }
        public UIntRtdbRow RomIdxDesiredAutoMode 
        {
            get { return _prmRomIdxDesiredAutoMode; }
        }
        public FloatRtdbRow PreheaterT2Setpoint 
        {
            // This returns a float row, unlike RomIdxPreHeaterT1SetPoint, which returns a signed
            // row.
            get { return _prmPreheaterT2Setpoint; }
        }
        public UIntRtdbRow HAC1_J11_Output 
        {
            get { return _prmHAC1_J11_Output; }
        }
        public UIntRtdbRow HAC1_J12_Output 
        {
            get { return _prmHAC1_J12_Output; }
        }
        public UIntRtdbRow HAC1_DamperState 
        {
            get { return _prmHAC1_DamperState; }
        }
        public UIntRtdbRow HAC1_J13_Output 
        {
            get { return _prmHAC1_J13_Output; }
        }
        public UIntRtdbRow HAC1_OverrivedControl 
        {
            // The property keeps the Overrived spelling of its field, so a caller searching for
            // Override will not find it.
            get { return _prmHAC1_OverrivedControl; }
        }
        public UIntRtdbRow HAC1_T1GTC_Overrided 
        {
            get { return _prmHAC1_T1GTC_Overrided; }
        }
        public UIntRtdbRow HAC1_T2_AH_Overrided 
        {
            get { return _prmHAC1_T2_AH_Overrided; }
        }
        public UIntRtdbRow HAC1_TF_AH_Overrided 
        {
            get { return _prmHAC1_TF_AH_Overrided; }
        }
        public UIntRtdbRow HAC1_T2_AC_Overrided 
        {
            get { return _prmHAC1_T2_AC_Overrided; }
        }
        public UIntRtdbRow HAC1_CO2_Overrided 
        {
            get { return _prmHAC1_CO2_Overrided; }
        }
        public UIntRtdbRow HAC1_FireThermostat_Overrided 
        {
            get { return _prmHAC1_FireThermostat_Overrided; }
        }
        public UIntRtdbRow HAC1_Hygrostat_Signal_Overrided 
        {
            get { return _prmHAC1_Hygrostat_Signal_Overrided; }
        }
        public UIntRtdbRow HAC1_Standby_Switch_Overrided 
        {
            get { return _prmHAC1_Standby_Switch_Overrided; }
        }
        public UIntRtdbRow HAC1_CompanyPrefixHighWord 
        {
            get { return _prmHAC1_CompanyPrefixHighWord; }
        }
        public UIntRtdbRow HAC1_CompanyPrefixLowWord 
        {
            get { return _prmHAC1_CompanyPrefixLowWord; }
        }
        public UIntRtdbRow HAC1_ProductCode 
        {
            get { return _prmHAC1_ProductCode; }
        }
        public UIntRtdbRow HAC1_HAC1HardwareVersion 
        {
            get { return _prmHAC1_HAC1HardwareVersion; }
        }
        public UIntRtdbRow HAC1_HAC1SerialNoHighWord 
        {
            get { return _prmHAC1_HAC1SerialNoHighWord; }
        }
        public UIntRtdbRow HAC1_HAC1SerialNoLowWord 
        {
            get { return _prmHAC1_HAC1SerialNoLowWord; }
        }
        public UIntRtdbRow HAC1_Components 
        {
            get { return _prmHAC1_Components; }
        }
        public UIntRtdbRow HAC1_StandbySwitch 
        {
            get { return _prmHAC1_StandbySwitch; }
        }
        public UIntRtdbRow HAC1_BypassActualStateActualModeOfOperation 
        {
            get { return _prmHAC1_BypassActualStateActualModeOfOperation; }
        }
        public UIntRtdbRow HAC1_AfterHeaterT2SetpointAfterHeaterT3Setpoint 
        {
            // This returns one unsigned row whose value holds whatever the device packs under this
            // name. The class does not split it.
            get { return _prmHAC1_AfterHeaterT2SetpointAfterHeaterT3Setpoint; }
        }
        public UIntRtdbRow HAC1_AfterheaterT5SetpointBypassCoolerT1Setpoint 
        {
            get { return _prmHAC1_AfterheaterT5SetpointBypassCoolerT1Setpoint; }
        }
        public UIntRtdbRow HAC1_BypassCoolerT3SetpointPreheaterT1Setpoint 
        {
            get { return _prmHAC1_BypassCoolerT3SetpointPreheaterT1Setpoint; }
        }
        public UIntRtdbRow HAC1_FilterFoulingUserStep 
        {
            get { return _prmHAC1_FilterFoulingUserStep; }
        }
        public UIntRtdbRow SupplyFANCtrl 
        {
            get { return _prmSupplyFANCtrl; }
        }
        public UIntRtdbRow ExtractFANCtrl 
        {
            get { return _prmExtractFANCtrl; }
        }
        public UIntRtdbRow FAN_PID_KP 
        {
            get { return _prmFAN_PID_KP; }
        }
        public UIntRtdbRow FAN_PID_KI 
        {
            get { return _prmFAN_PID_KI; }
        }
        public UIntRtdbRow FAN_PID_KD 
        {
            get { return _prmFAN_PID_KD; }
        }
        public UIntRtdbRow HHI 
        {
            get { return _prmHHI; }
        }
        public UIntRtdbRow HTI 
        {
            get { return _prmHTI; }
        }
        public UIntRtdbRow VOC 
        {
            get { return _prmVOC; }
        }
        public UIntRtdbRow TestMode 
        {
            get { return _prmTestMode; }
        }
        public UIntRtdbRow ActiveTestMode 
        {
            get { return _prmActiveTestMode; }
        }
        public UIntRtdbRow KeypadState 
        {
            get { return _prmKeypadState; }
        }
        public UIntRtdbRow LEDsState 
        {
            get { return _prmLEDsState; }
        }
        public FloatRtdbRow PressOut1 
        {
            get { return _prmPressOut1; }
        }
        public FloatRtdbRow PressOut2 
        {
            get { return _prmPressOut2; }
        }
        public FloatRtdbRow BypassTmin 
        {
            get { return _prmBypassTmin; }
        }
        public FloatRtdbRow BypassTmax 
        {
            get { return _prmBypassTmax; }
        }
        public UIntRtdbRow ServoflowEN 
        {
            get { return _prmServoflowEN; }
        }
        public UIntRtdbRow WeeklyCalEn 
        {
            get { return _prmWeeklyCalEn; }
        }
        public UIntRtdbRow InitialCalDone 
        {
            get { return _prmInitialCalDone; }
        }
        public UIntRtdbRow InitCalStatus 
        {
            get { return _prmInitCalStatus; }
        }
        public UIntRtdbRow InitCalSupl 
        {
            get { return _prmInitCalSupl; }
        }
        public UIntRtdbRow InitCalEx 
        {
            get { return _prmInitCalEx; }
        }
        public UIntRtdbRow WeeklyCalSupl 
        {
            get { return _prmWeeklyCalSupl; }
        }
        public UIntRtdbRow WeeklyCalEx 
        {
            get { return _prmWeeklyCalEx; }
        }
        public UIntRtdbRow TestServoflow 
        {
            get { return _prmTestServoflow; }
        }
        public UIntRtdbRow NumOfWeekProgram 
        {
            get { return _prmNumOfWeekProgram; }
        }
        public UIntRtdbRow EraseLogs 
        {
            get { return _prmEraseLogs; }
        }
        public UIntRtdbRow EnableFireplace 
        {
            get { return _prmEnableFireplace; }
        }
        public UIntRtdbRow CurrentBLState 
        {
            get { return _prmCurrentBLState; }
        }
        public UIntRtdbRow CurrentBLSubState 
        {
            get { return _prmCurrentBLSubState; }
        }
        public UIntRtdbRow RequiredBLState 
        {
            get { return _prmRequiredBLState; }
        }
        public UIntRtdbRow EnabledStates 
        {
            get { return _prmEnabledStates; }
        }
        public UIntRtdbRow RpmSetMin 
        {
            get { return _prmRpmSetMin; }
        }
        public UIntRtdbRow NominalRpmSetmin 
        {
            get { return _prmNominalRpmSetmin; }
        }
        public UIntRtdbRow PRpmMinPreheater 
        {
            get { return _prmPRpmMinPreheater; }
        }
        public UIntRtdbRow NominalRpmSetPreset 
        {
            get { return _prmNominalRpmSetPreset; }
        }
        public UIntRtdbRow NominalRpmSetMax 
        {
            get { return _prmNominalRpmSetMax; }
        }
        public UIntRtdbRow RpmSetMax 
        {
            get { return _prmRpmSetMax; }
        }
        public UIntRtdbRow AbsolutMAXSpeed 
        {
            get { return _prmAbsolutMAXSpeed; }
        }
        public UIntRtdbRow FANStep0Setting 
        {
            // FANStep0Setting to FANStep4Setting return the rows at indexes 247 to 251, one per
            // step.
            get { return _prmFANStep0Setting; }
        }
        public UIntRtdbRow FANStep1Setting 
        {
            get { return _prmFANStep1Setting; }
        }
        public UIntRtdbRow FANStep2Setting 
        {
            get { return _prmFANStep2Setting; }
        }
        public UIntRtdbRow FANStep3Setting 
        {
            get { return _prmFANStep3Setting; }
        }
        public UIntRtdbRow FANStep4Setting 
        {
            get { return _prmFANStep4Setting; }
        }
        public UIntRtdbRow CustomerID 
        {
            get { return _prmCustomerID; }
        }
        public UIntRtdbRow StoreValuesAsDefaultConf 
        {
            get { return _prmStoreValuesAsDefaultConf; }
        }
        public UIntRtdbRow BoardSWReset 
        {
            get { return _prmBoardSWReset; }
        }
        public UIntRtdbRow NominalFlowMax 
        {
            get { return _prmNominalFlowMax; }
        }
        public UIntRtdbRow NominalFlowMin 
        {
            get { return _prmNominalFlowMin; }
        }
        public UIntRtdbRow SetAlarmNum 
        {
            get { return _prmSetAlarmNum; }
        }
        public UIntRtdbRow LastActiveAlarm 
        {
            get { return _prmLastActiveAlarm; }
        }
        public UIntRtdbRow RefValEx 
        {
            get { return _prmRefValEx; }
        }
        public UIntRtdbRow RefValSupl 
        {
            get { return _prmRefValSupl; }
        }
        public UIntRtdbRow NominalFlowEx 
        {
            get { return _prmNominalFlowEx; }
        }
        public UIntRtdbRow CalFlowEx 
        {
            get { return _prmCalFlowEx; }
        }
        public IntRtdbRow SupplyFlowImbalance 
        {
            // This returns the signed row at 263, so callers read an int rather than a uint.
            get { return _prmSupplyFlowImbalance; }
        }
        public UIntRtdbRow ServoflowRefPointLowFAN1 
        {
            get { return _prmServoflowRefPointLowFAN1; }
        }
        public UIntRtdbRow ServoflowRefPointLowFAN2 
        {
            get { return _prmServoflowRefPointLowFAN2; }
        }
        public UIntRtdbRow ServoflowRefPointHighFAN1 
        {
            get { return _prmServoflowRefPointHighFAN1; }
        }
        public UIntRtdbRow ServoflowRefPointHighFAN2 
        {
            get { return _prmServoflowRefPointHighFAN2; }
        }
        public FloatRtdbRow DefrostEffLimit 
        {
            get { return _prmDefrostEffLimit; }
        }
        public FloatRtdbRow DefrostTempLowLimit 
        {
            get { return _prmDefrostTempLowLimit; }
        }
        public UIntRtdbRow FireplacePreset 
        {
            get { return _prmFireplacePreset; }
        }
        public UIntRtdbRow DayLightSavingTimeEnabled 
        {
            get { return _prmDayLightSavingTimeEnabled; }
        }
        public UIntRtdbRow IsDayLightSavingTime 
        {
            get { return _prmIsDayLightSavingTime; }
        }
        public FloatRtdbRow RamIdxMPCBT2 
        {
            get { return _prmRamIdxMPCBT2; }
        }
        public FloatRtdbRow BypassCheckCoolLimit 
        {
            get { return _prmBypassCheckCoolLimit; }
        }
        public UIntRtdbRow WeekProgDayOffMed 
        {
            get { return _prmWeekProgDayOffMed; }
        }
        public UIntRtdbRow WeekProgDayOffHi 
        {
            get { return _prmWeekProgDayOffHi; }
        }
        public UIntRtdbRow FilterRemainingTime 
        {
            get { return _prmFilterRemainingTime; }
        }
        public UIntRtdbRow FilterDefaultTime 
        {
            get { return _prmFilterDefaultTime; }
        }
        public UIntRtdbRow FilterReset 
        {
            get { return _prmFilterReset; }
        }
        public UIntRtdbRow NightModeEnable 
        {
            get { return _prmNightModeEnable; }
        }
        public UIntRtdbRow PPM1Unit 
        {
            get { return _prmPPM1Unit; }
        }
        public UIntRtdbRow PPM2Unit 
        {
            get { return _prmPPM2Unit; }
        }
        public UIntRtdbRow PPM3Unit 
        {
            get { return _prmPPM3Unit; }
        }
        public UIntRtdbRow PPM1External 
        {
            get { return _prmPPM1External; }
        }
        public UIntRtdbRow PPM2External 
        {
            get { return _prmPPM2External; }
        }
        public UIntRtdbRow PPM3External 
        {
            get { return _prmPPM3External; }
        }
        public UIntRtdbRow HACCO2Val 
        {
            get { return _prmHACCO2Val; }
        }
        public UIntRtdbRow ACKAlarmLog 
        {
            get { return _prmACKAlarmLog; }
        }
        public UIntRtdbRow RefValCalibrEx 
        {
            get { return _prmRefValCalibrEx; }
        }
        public UIntRtdbRow RefValCalibrSupl 
        {
            get { return _prmRefValCalibrSupl; }
        }
        public FloatRtdbRow RHCorrT 
        {
            get { return _prmRHCorrT; }
        }
        public UIntRtdbRow DbgBLStatesStack 
        {
            get { return _prmDbgBLStatesStack; }
        }
        public UIntRtdbRow DbgBLStatesHistory 
        {
            get { return _prmDbgBLStatesHistory; }
        }
        public UIntRtdbRow DefrostTempUpLimit 
        {
            // This returns an unsigned row, while DefrostTempLowLimit returns a float row, so
            // callers handling both must read two different row types.
            get { return _prmDefrostTempUpLimit; }
        }
        public UIntRtdbRow DefrostMinTime 
        {
            get { return _prmDefrostMinTime; }
        }
        public IntRtdbRow DefrostEffective 
        {
            get { return _prmDefrostEffective; }
        }
        public UIntRtdbRow DefrostMinTimeBefore 
        {
            get { return _prmDefrostMinTimeBefore; }
        }
        public UIntRtdbRow Pressure1Offset 
        {
            get { return _prmPressure1Offset; }
        }
        public UIntRtdbRow Pressure2Offset 
        {
            get { return _prmPressure2Offset; }
        }
        public UIntRtdbRow InstallerTimer 
        {
            get { return _prmInstallerTimer; }
        }
        public UIntRtdbRow BypassTimeout 
        {
            get { return _prmBypassTimeout; }
        }
        public UIntRtdbRow GrandState 
        {
            get { return _prmGrandState; }
        }
        public UIntRtdbRow GreatGrandState 
        {
            get { return _prmGreatGrandState; }
        }
        public UIntRtdbRow SystemIDActiveComponents 
        {
            get { return _prmSystemIDActiveComponents; }
        }
        public UIntRtdbRow SystemIDComponents 
        {
            get { return _prmSystemIDComponents; }
        }
        public UIntRtdbRow FilterDirtinessDegree 
        {
            get { return _prmFilterDirtinessDegree; }
        }
        public UIntRtdbRow DI1OverrideUsingMode 
        {
            get { return _prmDI1OverrideUsingMode; }
        }
        public UIntRtdbRow DI2OverrideUsingMode 
        {
            get { return _prmDI2OverrideUsingMode; }
        }
        public UIntRtdbRow WeeklyServoIsBad 
        {
            get { return _prmWeeklyServoIsBad; }
        }
        public UIntRtdbRow WorkTimeUnsafe 
        {
            get { return _prmWorkTimeUnsafe; }
        }
        public FloatRtdbRow OutdoorTempLimit 
        {
            get { return _prmOutdoorTempLimit; }
        }
        public UIntRtdbRow WorkTime 
        {
            get { return _prmWorkTime; }
        }
        public UIntRtdbRow WeekMon1 
        {
            // The week properties drop the _Prm prefix of their fields: WeekMon1 returns
            // _PrmWeekMon1 at index 313.
            get { return _PrmWeekMon1; }
        }
        public UIntRtdbRow WeekMon2 
        {
            get { return _PrmWeekMon2; }
        }
        public UIntRtdbRow WeekMon3 
        {
            get { return _PrmWeekMon3; }
        }
        public UIntRtdbRow WeekTue1 
        {
            get { return _PrmWeekTue1; }
        }
        public UIntRtdbRow WeekTue2 
        {
            get { return _PrmWeekTue2; }
        }
        public UIntRtdbRow WeekTue3 
        {
            get { return _PrmWeekTue3; }
        }
        public UIntRtdbRow WeekWed1 
        {
            get { return _PrmWeekWed1; }
        }
        public UIntRtdbRow WeekWed2 
        {
            get { return _PrmWeekWed2; }
        }
        public UIntRtdbRow WeekWed3 
        {
            get { return _PrmWeekWed3; }
        }
        public UIntRtdbRow WeekThu1 
        {
            get { return _PrmWeekThu1; }
        }
        public UIntRtdbRow WeekThu2 
        {
            get { return _PrmWeekThu2; }
        }
        public UIntRtdbRow WeekThu3 
        {
            get { return _PrmWeekThu3; }
        }
        public UIntRtdbRow WeekFri1 
        {
            get { return _PrmWeekFri1; }
        }
        public UIntRtdbRow WeekFri2 
        {
            get { return _PrmWeekFri2; }
        }
        public UIntRtdbRow WeekFri3 
        {
            get { return _PrmWeekFri3; }
        }
        public UIntRtdbRow WeekSat1 
        {
            get { return _PrmWeekSat1; }
        }
        public UIntRtdbRow WeekSat2 
        {
            get { return _PrmWeekSat2; }
        }
        public UIntRtdbRow WeekSat3 
        {
            get { return _PrmWeekSat3; }
        }
        public UIntRtdbRow WeekSun1 
        {
            get { return _PrmWeekSun1; }
        }
        public UIntRtdbRow WeekSun2 
        {
            get { return _PrmWeekSun2; }
        }
        public UIntRtdbRow WeekSun3 
        {
            get { return _PrmWeekSun3; }
        }
        public UIntRtdbRow StartExploitationDateStamp 
        {
            get { return _prmStartExploitationDateStamp; }
        }
        public UIntRtdbRow ResetStartExploitationDateStamp 
        {
            get { return _prmResetStartExploitationDateStamp; }
        }
        public UIntRtdbRow ServoflowExit 
        {
            get { return _prmServoflowExit; }
        }
        public UIntRtdbRow FilterAlarm 
        {
            get { return _prmFilterAlarm; }
        }
        public IntRtdbRow IntFutureUse1 
        {
            // IntFutureUse1 returns the signed row at 338. The Uint and Float sets start at 343
            // and 348.
            get { return _prmIntFutureUse1; }
        }
        public IntRtdbRow IntFutureUse2 
        {
            get { return _prmIntFutureUse2; }
        }
        public IntRtdbRow IntFutureUse3 
        {
            get { return _prmIntFutureUse3; }
        }
        public IntRtdbRow IntFutureUse4 
        {
            get { return _prmIntFutureUse4; }
        }
        public IntRtdbRow IntFutureUse5 
        {
            get { return _prmIntFutureUse5; }
        }
        public UIntRtdbRow UintFutureUse1 
        {
            get { return _prmUintFutureUse1; }
        }
        public UIntRtdbRow UintFutureUse2 
        {
            get { return _prmUintFutureUse2; }
        }
        public UIntRtdbRow UintFutureUse3 
        {
            get { return _prmUintFutureUse3; }
        }
        public UIntRtdbRow UintFutureUse4 
        {
            get { return _prmUintFutureUse4; }
        }
        public UIntRtdbRow UintFutureUse5 
        {
            get { return _prmUintFutureUse5; }
        }
        public FloatRtdbRow FloatFutureUse1 
        {
            get { return _prmFloatFutureUse1; }
        }
        public FloatRtdbRow FloatFutureUse2 
        {
            get { return _prmFloatFutureUse2; }
        }
        public FloatRtdbRow FloatFutureUse3 
        {
            get { return _prmFloatFutureUse3; }
        }
        public FloatRtdbRow FloatFutureUse4 
        {
            get { return _prmFloatFutureUse4; }
        }
        public FloatRtdbRow FloatFutureUse5 
        {
            get { return _prmFloatFutureUse5; }
        }
        /// <summary>
        /// The property name drops the "ram" prefix that the field carries. Lookups by property
        /// name must use IdxFlowExhaust and IdxFlowSupply.
        /// </summary>
        public UIntRtdbRow IdxFlowExhaust 
        {
            // Index 353. IdxFlowSupply below returns 354.
            get { return _ramIdxFlowExhaust; }
        }
        public UIntRtdbRow IdxFlowSupply 
        {
            get { return _ramIdxFlowSupply; }
        }
        public UIntRtdbRow PreheaterRpmLimitTime 
        {
            get { return _prmPreheaterRpmLimitTime; }
        }
        public UIntRtdbRow HistoryLogFunc 
        {
            get { return _prmHistoryLogFunc; }
        }
        public FloatRtdbRow InitialNominalFlowSup 
        {
            get { return _prmInitialNominalFlowSup; }
        }
        public FloatRtdbRow InitialNominalFlowEx 
        {
            get { return _prmInitialNominalFlowEx; }
        }
        public UIntRtdbRow NeedInverseBypassState 
        {
            get { return _prmNeedInverseBypassState; }
        }
        public UIntRtdbRow CalibFlowHigh 
        {
            get { return _prmCalibFlowHigh; }
        }
        public UIntRtdbRow CalibFlowLow 
        {
            get { return _prmCalibFlowLow; }
        }
        public UIntRtdbRow RamBypassTestType 
        {
            get { return _prmRamBypassTestType; }
        }
        public UIntRtdbRow RamBypassTestTimeout 
        {
            get { return _prmRamBypassTestTimeout; }
        }
        public UIntRtdbRow RamPreheaterTestType 
        {
            get { return _prmRamPreheaterTestType; }
        }
        public UIntRtdbRow RamPreheaterTestTimeout 
        {
            get { return _prmRamPreheaterTestTimeout; }
        }
        public UIntRtdbRow IsHeaterOutUnit 
        {
            get { return _prmIsHeaterOutUnit; }
        }
        public FloatRtdbRow T2Compensation 
        {
            // Index 367, a float row. The following T1CompensationTreshold property returns the
            // signed row at 368.
            get { return _prmT2Compensation; }
        }
        public IntRtdbRow T1CompensationTreshold 
        {
            get { return _prmT1CompensationTreshold; }
        }
        public UIntRtdbRow PreheaterMinTimeBefore 
        {
            get { return _prmPreheaterMinTimeBefore; }
        }
        public UIntRtdbRow HeatRecovery 
        {
            // The field here has no prm prefix, so the property name equals the field name without
            // its underscore.
            get { return _HeatRecovery; }
        }
        public UIntRtdbRow Co2Voc 
        {
            // Index 371, the last row and the highest ParameterNames value SetNewData accepts.
            get { return _Co2Voc; }
        }


        /// <summary>
        /// Decodes one raw value from the device and stores it in the row picked by prd.Name. The
        /// decoder is chosen by the row's configured Type, not by the raw data, so the byte layout
        /// of prd.Data must suit that type. Whether the row raises Changed, and so RowChanged, is
        /// up to the row's own SetNewData.
        /// </summary>
        public void SetNewData(ParameterRawData prd)
        {
            // The cast to int relies on the table order rule noted at the table field. A name
            // outside the table's range throws rather than being ignored.
            var row = table[(int)prd.Name];
            // The cast in each case assumes the row was constructed as the class matching its
            // config Type, which the constructor decides line by line.
            switch (row.Config.Type)
            {
                // Worked case: a name with value 1 selects table[1], which is _prmSystemID. Its
                // config Type is UINT for a valid scheme, so the data goes through ToUInt32, and
                // the row receives the resulting uint.
                case ParameterTypes.UINT: ((UIntRtdbRow)row).SetNewData(RtdbDataConverter.ToUInt32(prd.Data)); break;
                // Worked case: a name with value 95 selects _prmRamIdxHac1T2ahw. Its config Type
                // INT routes the raw data through ToInt32, so the value reaches the row as a
                // signed int.
                case ParameterTypes.INT: ((IntRtdbRow)row).SetNewData(RtdbDataConverter.ToInt32(prd.Data)); break;
                // Worked case: a name with value 44 selects _prmHALTI1. Its config Type FLOAT
                // routes the raw data through ToFloat before the float row stores it.
                case ParameterTypes.FLOAT: ((FloatRtdbRow)row).SetNewData(RtdbDataConverter.ToFloat(prd.Data)); break;
                // A config Type other than UINT, INT or FLOAT drops the incoming data silently.
                // The row keeps its previous value and no change is reported.
                default:
                    break;
            }
        }


        /// <summary>
        /// Returns the internal array itself, not a copy, in table order. Callers see the same row
        /// instances that SetNewData updates.
        /// </summary>
        public IEnumerable<IRtdbRow> GetBuffer()
        {
            // Enumeration yields rows in index order, so the item at position n is the row for
            // ParameterNames value n. For example, the 45th item, at index 44, is _prmHALTI1. Each
            // enumeration reflects the rows' current values rather than a snapshot.
            return table;
        }


        /// <summary>
        /// Forwarded from each row's Changed event, but only after Init has subscribed to the rows.
        /// Changes applied before Init are not reported here.
        /// </summary>
        public event Action<IRtdbRow> RowChanged;
        /// <summary>
        /// Raised once per Init call, after all rows have been subscribed.
        /// </summary>
        public event Action Initialised;

        /// <summary>
        /// Hooks every row's Changed event to RowChanged and then announces readiness. Call it
        /// once. Each further call adds another subscription per row, so every later change is
        /// reported one extra time, and Initialised fires again. Handlers attached to Initialised
        /// after Init has run miss that notification.
        /// </summary>
        public void Init()
        {
            // The loop walks indexes 0 to 371 in order and subscribes to each row once per Init
            // call. Rows that change before the loop reaches them are not yet forwarded.
            foreach (var item in table)
            {
                // The handler is a method group, so each row's Changed event must deliver an
                // IRtdbRow. Subscribers of RowChanged then receive the row instance that changed,
                // the same one the properties return.
                item.Changed += RaiseRowChanged;
            }

            // Raised only after the loop, so a handler reacting to Initialised already receives
            // RowChanged for any row it changes.
            RaiseInitialised();
        }

        /// <summary>
        /// This class adds no locking here. RowChanged subscribers run on whichever thread the row
        /// raises Changed from, and during that row's raise.
        /// </summary>
        private void RaiseRowChanged(IRtdbRow row) 
        {
            // Copies the delegate to a local first, so a subscriber removing itself between the
            // null check and the call cannot make the invocation hit null.
            Action<IRtdbRow> handler = RowChanged;
            // RowChanged is null while nothing has subscribed. In that case changes are dropped
            // without error.
            if (handler != null)
            {
                // A subscriber that throws stops the subscribers after it in the invocation list
                // from running. The exception then propagates back into the code that raised the
                // row's Changed event.
                handler(row);
            }
        }

        /// <summary>
        /// Called only from Init, after the subscription loop has finished.
        /// </summary>
        private void RaiseInitialised() 
        {
            // Same local copy as in RaiseRowChanged, for the same reason.
            Action handler = Initialised;
            // If nothing has subscribed to Initialised by the time Init runs, the notification is
            // lost and is not replayed for later subscribers.
            if (handler != null)
            {
                // An exception from an Initialised subscriber propagates out of Init. The row
                // subscriptions made by the loop stay in place, so calling Init again to retry
                // adds a second subscription per row.
                handler();
            }
        }
    }
}
