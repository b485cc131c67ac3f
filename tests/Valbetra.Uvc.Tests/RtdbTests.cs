/*
 * Checks how the real-time database turns raw parameter writes into typed row values and events.
 * Each test builds a fresh RealTimeDataBase over a new RtdbConstStorage, feeds it ParameterRawData
 * through SetNewData and reads the result back through the typed row properties or through
 * GetBuffer. The row order in GetBuffer is the basis for the last test, which finds a row by
 * casting its ParameterNames value to an int. RtdbDataConverter.ToRaw builds the raw form of
 * float, signed and unsigned values so the decoding can be checked end to end.
 */
using System.Collections.Generic;
using System.Linq;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Models;
using Xunit;

namespace Valbetra.Uvc.Tests
{
    public class RtdbTests
    {
        [Fact]
        public void SetNewDataDecodesEachRowTypeAndRaisesChanged()
        {
            var rtdb = new RealTimeDataBase(new RtdbConstStorage());
            var rowChanged = new List<ParameterNames>();
            var unitModeChanged = 0;
            // The row's own Changed event fires on a write even though neither Init nor RowChanged
            // has been touched yet.
            rtdb.RamIdxUnitMode.Changed += r => unitModeChanged++;

            // The test expects RawData(0, 4) to decode to the unsigned value 4 on this row.
            rtdb.SetNewData(new ParameterRawData(ParameterNames.prmRamIdxUnitMode, new RawData(0, 4)));
            Assert.Equal(4u, rtdb.RamIdxUnitMode.Data);
            Assert.Equal(1, unitModeChanged);

            // RowChanged is subscribed only after the unit-mode write, so that write is not in the
            // list. The final assertion then requires that Init raises no RowChanged and that each
            // later write raises exactly one, in arrival order.
            rtdb.RowChanged += r => rowChanged.Add(r.Name);
            rtdb.Init();
            // A float and a negative int both pass through ToRaw and must come back unchanged on
            // their typed rows.
            rtdb.SetNewData(new ParameterRawData(ParameterNames.prmRamIdxT1, RtdbDataConverter.ToRaw(21.5f)));
            rtdb.SetNewData(new ParameterRawData(ParameterNames.prmRamIdxHac1T2ahw, RtdbDataConverter.ToRaw(-7)));

            Assert.Equal(21.5f, rtdb.RamIdxT1.Data);
            Assert.Equal(-7, rtdb.RamIdxHac1T2ahw.Data);
            Assert.Equal(new[] { ParameterNames.prmRamIdxT1, ParameterNames.prmRamIdxHac1T2ahw }, rowChanged);
        }

        [Fact]
        public void EveryRowSitsAtItsParameterOrdinal()
        {
            var rtdb = new RealTimeDataBase(new RtdbConstStorage());
            var rows = rtdb.GetBuffer().ToArray();
            for (var i = 0; i < rows.Length; i++)
            {
                // Row i carries the name whose ordinal is i, so casting a name to int gives its
                // position in the buffer.
                Assert.Equal((ParameterNames)i, rows[i].Name);
            }
        }

        [Fact]
        public void AliasArrivesOnTheRowItNames()
        {
            var rtdb = new RealTimeDataBase(new RtdbConstStorage());
            // These names are not the names of the rows that are read below. The writes must still
            // land on the row each one stands for: T1 on RamIdxT1, CTN0_OAT4_D500 on
            // RomIdxAfterHeaterT2SetPoint, MonitoringAlarms on RamIdxAlarm1.
            rtdb.SetNewData(new ParameterRawData(ParameterNames.T1, RtdbDataConverter.ToRaw(21.5f)));
            rtdb.SetNewData(new ParameterRawData(ParameterNames.CTN0_OAT4_D500, RtdbDataConverter.ToRaw(22)));
            rtdb.SetNewData(new ParameterRawData(ParameterNames.MonitoringAlarms, RtdbDataConverter.ToRaw(33u)));

            Assert.Equal(21.5f, rtdb.RamIdxT1.Data);
            Assert.Equal(22, rtdb.RomIdxAfterHeaterT2SetPoint.Data);
            Assert.Equal(33u, rtdb.RamIdxAlarm1.Data);
        }

        [Fact]
        public void EveryNameTheAppReadsHasARow()
        {
            var names = new[]
            {
                ParameterNames.T1, ParameterNames.T2, ParameterNames.T3, ParameterNames.T4, ParameterNames.T5,
                ParameterNames.HeatRecovery, ParameterNames.Co2Value, ParameterNames.RhValue, ParameterNames.FilterPollution,
                ParameterNames.FilterRemainingTime, ParameterNames.UnitMode, ParameterNames.SystemComponents,
                ParameterNames.ActiveComponents, ParameterNames.Hac1Components, ParameterNames.SpeedFan, ParameterNames.SystemId,
                ParameterNames.BusinessLogicState, ParameterNames.MonitoringAlarms, ParameterNames.FanSpeedActual,
                ParameterNames.WeeklyServoIsBad, ParameterNames.Co2Voc, ParameterNames.LastActiveAlarm,
                ParameterNames.Ppm1Unit, ParameterNames.Ppm2Unit, ParameterNames.Ppm3Unit,
                ParameterNames.Ppm1External, ParameterNames.Ppm2External, ParameterNames.Ppm3External,
                ParameterNames.FanStep0Setting, ParameterNames.BypassActualState, ParameterNames.NumOfWeekProgram,
                ParameterNames.FilterDefaultTime, ParameterNames.NightModeStartHour, ParameterNames.NightModeStartMin,
                ParameterNames.NightModeEndHour, ParameterNames.NightModeEndMin, ParameterNames.BypassTmax,
                ParameterNames.AfterHeaterT2Setpoint, ParameterNames.AfterHeaterT3Setpoint, ParameterNames.AfterHeaterT5Setpoint,
                ParameterNames.AfterHeaterState, ParameterNames.InitCalibrationFlowEx, ParameterNames.WeeklyCalibrationFlowEx,
                ParameterNames.InitCalibrationFlowSupl, ParameterNames.WeeklyCalibrationFlowSupl,
                ParameterNames.CTN0_EMP1_D500, ParameterNames.CTN0_EMP2_D500, ParameterNames.CTN0_EMP3_D500,
                ParameterNames.CTN0_EMP4_D500, ParameterNames.CTN0_EMP5_D500, ParameterNames.CTN0_EMP6_D500,
                ParameterNames.CTN0_EMP7_D500, ParameterNames.EeIdxFilterDefaultTime, ParameterNames.EeIdxNightModeStartHour,
                ParameterNames.EeIdxNightModeStartMin, ParameterNames.EeIdxNightModeEndHour, ParameterNames.EeIdxNightModeEndMin,
                ParameterNames.CTN0_OAT4_D500, ParameterNames.CTN0_OAT3_D500, ParameterNames.CTN0_OAT2_D500,
                ParameterNames.RwIdxSelectedWeekProgram
            };
            var rtdb = new RealTimeDataBase(new RtdbConstStorage());
            foreach (var name in names)
            {
                // The value is irrelevant here; the write only has to be accepted for the name.
                rtdb.SetNewData(new ParameterRawData(name, new RawData(0, 1)));
                // This relies on the ordinal order checked above. The row at each name's ordinal
                // must be configured with that same name, aliases included.
                Assert.Equal(name, rtdb.GetBuffer().ElementAt((int)name).Config.Parameter);
            }
        }
    }
}
