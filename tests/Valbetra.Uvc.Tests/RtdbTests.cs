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
            rtdb.RamIdxUnitMode.Changed += r => unitModeChanged++;

            rtdb.SetNewData(new ParameterRawData(ParameterNames.prmRamIdxUnitMode, new RawData(0, 4)));
            Assert.Equal(4u, rtdb.RamIdxUnitMode.Data);
            Assert.Equal(1, unitModeChanged);

            rtdb.RowChanged += r => rowChanged.Add(r.Name);
            rtdb.Init();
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
                Assert.Equal((ParameterNames)i, rows[i].Name);
            }
        }

        [Fact]
        public void ConverterRoundTripsNamesAndFloats()
        {
            var raw = RtdbDataConverter.Utf8StringToRaw("Kitchen UVC controller name 32ch");
            Assert.Equal(8, raw.Length);
            Assert.Equal("Kitchen UVC controller name 32ch", RtdbDataConverter.GetString(raw));
            Assert.Equal("Hall", RtdbDataConverter.GetString(RtdbDataConverter.Utf8StringToRaw("Hall").Concat(new uint[7]).ToArray()));

            var rawFloat = RtdbDataConverter.ToRaw(18.25f);
            Assert.Equal(18.25f, RtdbDataConverter.ToFloat(new RawData(rawFloat.High, rawFloat.Low)));
        }
    }
}
