using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Plugin.Settings;
using Valbetra.Uvc.Mobile.Converter;
using Valbetra.Uvc.Mobile.Helpers;
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Mobile.Utils;
using Valbetra.Uvc.Mobile.ViewModels;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valbetra.Uvc.Tests
{
    public class MobileRulesTests
    {
        [Fact]
        public void SettingsKeepDevicesAndScanRangeAcrossReload()
        {
            var file = Path.Combine(Path.GetTempPath(), "valbetra-settings-" + Guid.NewGuid() + ".json");
            CrossSettings.FilePath = file;
            var settings = new ValbetraSettings(CrossSettings.Current);
            settings.SetListOfDevices(new List<UserDeviceListItemViewModel>
            {
                new UserDeviceListItemViewModel { Address = "127.0.0.5", Name = "Kitchen UVC", OldCustommer = true }
            });
            settings.SetIPRange("127.0.0.");
            settings.SetIPRangeStart(5);
            settings.SetIPRangeEnd(9);

            CrossSettings.FilePath = file;
            var reloaded = new ValbetraSettings(CrossSettings.Current);
            var device = reloaded.GetListOfDevices().Single();
            Assert.Equal(("127.0.0.5", "Kitchen UVC", true), (device.Address, device.Name, device.OldCustommer));
            Assert.Equal(("127.0.0.", 5, 9), (reloaded.GetIPRange(), reloaded.GetIPRangeStart(), reloaded.GetIPRangeEnd()));
            File.Delete(file);
        }

        [Fact]
        public void WeekProgramHourNamesRoundTripAndDayKindsHaveLabels()
        {
            foreach (WeekProgramHourState state in Enum.GetValues(typeof(WeekProgramHourState)))
            {
                Assert.Equal(state, WeepProgramHourStateUtility.ConvertToValue(state.GetGuiName()));
            }
            Assert.Throws<ArgumentOutOfRangeException>(() => WeepProgramHourStateUtility.ConvertToValue("Speed 9"));

            var converter = new DayProgramKindConverter();
            Assert.Equal("Monday-Friday", converter.Convert(DayProgramKind.WorkDay, typeof(string), null, null));
            Assert.Equal("Weekend", converter.Convert(DayProgramKind.WeekandDay, typeof(string), null, null));
        }
    }
}
