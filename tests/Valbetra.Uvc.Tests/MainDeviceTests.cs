/*
 * Checks the main device screen end to end. Each test starts a UvcControllerDevice with chosen
 * values, saves its address and opens it from the list with Open, then reads the view model and
 * the printed controller writes. Live values are polled from the controller, so later changes made
 * with Set appear after the next poll. The panel tests tap through the mode, fan and bypass panels
 * and wait for exact "write name = value" lines in order, since each WaitFor continues after the
 * text it last found.
 */
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Mobile.ViewModels;
using Xunit;

namespace Valbetra.Uvc.Tests
{
    /// <summary>
    /// The main device screen, opened from the device list, against stand-ins on 127.0.0.5x.
    /// </summary>
    public class MainDeviceTests
    {
        /// <summary>
        /// Shared entry for these tests: taps the address, waits for the main page, then waits for
        /// the first poll to fill Termo1, so callers start with values in place.
        /// </summary>
        internal static MainDeviceViewModel Open(PhoneSession phone, string address)
        {
            phone.Type("tap " + address);
            phone.WaitFor("=== MainDevicePage");
            var vm = phone.ViewModel<MainDeviceViewModel>();
            phone.Until(() => vm.Termo1 != null);
            return vm;
        }

        [Fact]
        public void LiveValuesFollowTheController()
        {
            // All values are set before Start, so the first poll already reads them.
            using (var controller = PhoneSession.Controller("127.0.0.51", "Kitchen UVC", "T1=21.4", "T2=18", "UnitMode=4", "SpeedFan=2",
                "MonitoringAlarms=33", "LastActiveAlarm=4", "Co2Value=1200", "SystemComponents=192", "RhValue=50", "FilterPollution=2",
                "BypassActualState=255", "ActiveComponents=16", "Co2Voc=1"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.51")))
            {
                var vm = Open(phone, "127.0.0.51");
                phone.Until(() => vm.TextCO2VOC != null);
                // 21.4 shows as 21°: temperatures are shown in whole degrees.
                Assert.Equal(("21°", "18°"), (vm.Termo1, vm.Termo2));
                Assert.Equal(("CO2_3.png", "RH_2.png", "filter_2.png"), (vm.CO2ValueImg, vm.RHValueImg, vm.FilterImg));
                Assert.Equal(("Fan step 2", "VOC"), (vm.StrFanStep, vm.TextCO2VOC));
                Assert.True(vm.IsProgramManual && vm.IsBypass && vm.IsAfterHeater);
                Assert.Equal("in_house_bypass.png", vm.TubeImg);
                Assert.Equal("E4", vm.LastAlarm);
                Assert.Contains("E4 T1 sensor error", vm.CurrentAlarms);
                Assert.Contains("E1 Extract fan error", vm.CurrentAlarms);

                // Changed while the screen is open; the wait passes once the app's next poll reads
                // the new value.
                controller.Set("T1", "25");
                phone.Until(() => vm.Termo1 == "25°");
                // Rotating must switch the filter image to its landscape name, with the _land
                // suffix.
                phone.Type("rotate");
                phone.WaitFor("filter_2_land.png");
            }
        }

        [Fact]
        public void OperationModePanelWritesTheUnitMode()
        {
            using (PhoneSession.Controller("127.0.0.52", "Kitchen UVC", "UnitMode=4"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.52")))
            {
                var vm = Open(phone, "127.0.0.52");
                // Opens the operation mode panel. Each option writes prmRamIdxUnitMode and closes
                // the panel.
                phone.Type("tap mode");
                phone.Until(() => vm.IsOperationModeShow);
                phone.Type("tap auto");
                phone.WaitFor("write prmRamIdxUnitMode = 2");
                // The view model's program flags follow the written value.
                phone.Until(() => vm.IsProgramAuto && !vm.IsOperationModeShow);

                phone.Type("tap mode");
                phone.Type("tap week");
                phone.WaitFor("write prmRamIdxUnitMode = 8");
                phone.Until(() => vm.IsProgramWeek);

                phone.Type("tap mode");
                phone.Type("tap away");
                phone.WaitFor("write prmRamIdxUnitMode = 16");
                phone.Until(() => vm.IsProgramAway);
                // A second tap on away, with away already active, writes 32784, which is 32768
                // more than the first tap's 16.
                phone.Type("tap away");
                phone.WaitFor("write prmRamIdxUnitMode = 32784");
            }
        }

        [Fact]
        public void FanPanelSwitchesToManualAndKeepsStepZeroForWhenItIsEnabled()
        {
            // Starts in UnitMode 2, the value the auto option writes, with step 0 not enabled.
            using (var controller = PhoneSession.Controller("127.0.0.53", "Kitchen UVC", "UnitMode=2", "SpeedFan=2", "FanStep0Setting=0"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.53")))
            {
                var vm = Open(phone, "127.0.0.53");
                phone.Type("tap fan");
                phone.Until(() => vm.IsFanModeShow);
                // Choosing a step while in auto first writes manual, UnitMode 4, and then the
                // speed level. The two WaitFor calls enforce that order.
                phone.Type("tap fan1");
                phone.WaitFor("write prmRamIdxUnitMode = 4");
                phone.WaitFor("write prmRomIdxSpeedLevel = 1");
                phone.Until(() => vm.IsProgramManual && vm.FanValue == 1 && !vm.IsFanModeShow);

                phone.Type("tap fan");
                // At step 1 with step 0 not enabled, down writes 1 again instead of 0.
                phone.Type("tap fandown");
                phone.WaitFor("write prmRomIdxSpeedLevel = 1");

                // Step 0 once FANStep0Setting enables it, after the next poll.
                controller.Set("FanStep0Setting", "16777216");
                System.Threading.Thread.Sleep(2500);
                phone.Type("tap fandown");
                phone.WaitFor("write prmRomIdxSpeedLevel = 0");
                phone.Until(() => vm.FanValue == 0);
                phone.Type("tap fanup");
                phone.WaitFor("write prmRomIdxSpeedLevel = 1");

                // Out of the installer state: that state is left first, and manual taken after a pause.
                controller.Set("UnitMode", "2");
                // BusinessLogicState 10 is read back as BoardBusinessLogicStates.Installer, and
                // UnitMode 2 clears manual, so the wait below sees both.
                controller.Set("BusinessLogicState", "10");
                phone.Until(() => !vm.IsProgramManual && BaseViewModel.dataManager.CurrentBLState.Value == BoardBusinessLogicStates.Installer);
                phone.Type("tap fanup");
                phone.WaitFor("write prmRequiredBLState = 10");
                // Timed from when the first write appears, so the check measures the gap between
                // the two writes.
                var pause = System.Diagnostics.Stopwatch.StartNew();
                phone.WaitFor("write prmRequiredBLState = 1");
                Assert.True(pause.ElapsedMilliseconds > 1000);
            }
        }

        [Fact]
        public void BypassPanelWritesTheUnitMode()
        {
            using (PhoneSession.Controller("127.0.0.54", "Kitchen UVC", "UnitMode=2"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.54")))
            {
                var vm = Open(phone, "127.0.0.54");
                phone.Type("tap bypass");
                phone.Until(() => vm.IsBypassModeShow);
                // Each bypass option writes prmRamIdxUnitMode and closes the panel.
                phone.Type("tap bypassmanual");
                phone.WaitFor("write prmRamIdxUnitMode = 128");
                phone.Until(() => vm.IsBypassManual && !vm.IsBypassModeShow);

                phone.Type("tap bypass");
                phone.Type("tap bypassauto");
                // Auto writes 32896, which is 128 plus 32768, and clears the manual flag.
                phone.WaitFor("write prmRamIdxUnitMode = 32896");
                phone.Until(() => vm.IsBypassAuto && !vm.IsBypassManual);

                phone.Type("tap bypass");
                phone.Type("tap bypasssummer");
                phone.WaitFor("write prmRamIdxUnitMode = 2048");
            }
        }

        [Fact]
        public void AcknowledgeWritesTheLastActiveAlarm()
        {
            // One monitored alarm, with 4 as the last active one, shown as E4.
            using (PhoneSession.Controller("127.0.0.55", "Kitchen UVC", "MonitoringAlarms=1", "LastActiveAlarm=4"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.55")))
            {
                var vm = Open(phone, "127.0.0.55");
                phone.Until(() => vm.LastAlarm == "E4");
                phone.Type("tap ack");
                // Acknowledging writes the last active alarm's number to prmACKAlarmLog. The alarm
                // view is hidden right after, with no wait for a poll.
                phone.WaitFor("write prmACKAlarmLog = 4");
                Assert.False(vm.IsAlarmsVibible);
            }
        }
    }
}
