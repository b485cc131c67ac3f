/*
 * Runs the whole app through PhoneSession against UvcControllerDevice instances on loopback and
 * checks the device list. It covers the status icons of saved devices, the scan of the saved
 * address range alongside UDP discovery, stopping a scan, the network settings page, and opening a
 * device. Controllers are created before the phone session and disposed after it, so they answer
 * from the app's start. Each session seeds its own settings file through SaveDevices or SaveRange
 * before the app reads it. Checks poll view models with Until and read the printed screen with
 * WaitFor. OpenConnections inspects the system's TCP table for connections the app left open.
 */
using System.Linq;
using System.Net.NetworkInformation;
using Valbetra.Uvc.Mobile.Helpers;
using Valbetra.Uvc.Mobile.ViewModels;
using Xunit;

namespace Valbetra.Uvc.Tests
{
    /// <summary>
    /// The device list screen with controller stand-ins on 127.0.0.3x (loopback only).
    /// </summary>
    public class DeviceListTests
    {
        [Fact]
        public void SavedDevicesShowYellowUntilDiscoveryFindsThem()
        {
            using (PhoneSession.Controller("127.0.0.31", "Kitchen UVC"))
            using (PhoneSession.Controller("127.0.0.32", "Old", true))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.31", "127.0.0.32", "127.0.0.33")))
            {
                var devices = phone.ViewModel<DeviceListViewModel>().Devices;
                // All three saved devices are listed at once, before any controller has answered.
                Assert.Equal(3, devices.Count);
                // A device turns green only after the app reaches its controller. Devices keep the
                // saved order, index 0 to 2.
                phone.Until(() => devices[0].ImgName == "network_green.png" && devices[1].ImgName == "network_green.png");
                Assert.False(devices[0].OldCustommer);
                Assert.True(devices[1].OldCustommer);
                // Checked after the other two turned green, so the address with no controller has
                // had the same time and is still yellow.
                Assert.Equal("network_yellow.png", devices[2].ImgName);
            }
        }

        [Fact]
        public void ScanFindsControllersInTheSavedRangeAndKeepsThem()
        {
            // Declared outside the first session so the second session can reopen the same
            // settings file.
            string file;
            // The range 34 to 37 covers both controllers. Hall has FKA_PERIPH_MASTER set to 600,
            // while Kitchen keeps the value the controller starts with.
            using (PhoneSession.Controller("127.0.0.34", "Kitchen UVC"))
            using (PhoneSession.Controller("127.0.0.36", "Hall UVC", "FKA_PERIPH_MASTER=600"))
            using (var phone = new PhoneSession(SaveRange(34, 37)))
            {
                file = phone.SettingsFile;
                var vm = phone.ViewModel<DeviceListViewModel>();
                // The |= in the condition below latches true once progress was seen above zero.
                // The wait therefore still ends after progress falls back at the end of the scan,
                // and it requires the scan both to have moved and to be over.
                var progressMoved = false;
                phone.Type("tap Scan");
                // The button reads Stop while the scan runs.
                phone.WaitFor("Stop");
                phone.Until(() => (progressMoved |= vm.ScanProgress > 0) && vm.StartStopButton == "Scan" && !vm.IsRefreshing);

                // Sorted by address because discovery and probe replies can arrive in any order.
                var found = vm.Devices.OrderBy(d => d.Address).ToList();
                Assert.Equal(new[] { "127.0.0.34", "127.0.0.36" }, found.Select(d => d.Address));
                Assert.Equal(new[] { "Kitchen UVC", "Hall UVC" }, found.Select(d => d.Name.Trim()));
                // The TCP probe marks a FKA_PERIPH_MASTER of 527 or less as an old customer.
                Assert.Equal(new[] { true, false }, found.Select(d => d.OldCustommer));
                // Each probe is closed before the scan goes on.
                Assert.Equal(0, OpenConnections("127.0.0.34") + OpenConnections("127.0.0.36"));
            }

            // A fresh app on the same file must bring Hall UVC to the screen after show, so the
            // scan's results reached the settings file.
            using (var phone = new PhoneSession(settingsFile: file))
            {
                phone.Type("show");
                phone.WaitFor("Hall UVC");
            }
        }

        [Fact]
        public void StopEndsTheScanAndSavesWhatWasFound()
        {
            // PhoneSession with no seed starts from an empty settings file, so every listed device
            // comes from this scan.
            using (PhoneSession.Controller("127.0.0.37", "Kitchen UVC"))
            using (var phone = new PhoneSession())
            {
                var vm = phone.ViewModel<DeviceListViewModel>();
                phone.Type("tap Scan");
                phone.WaitFor("Stop");
                // Stopped once the discovery has found the controller, before the scan would end.
                phone.Until(() => vm.Devices.Count > 0);
                // Stop ends the scan early; the 5000 ms wait allows for the scan winding down.
                phone.Type("tap Stop");
                phone.Until(() => vm.StartStopButton == "Scan" && !vm.IsRefreshing, 5000);
                // Stopping resets the progress to zero.
                Assert.Equal(0, vm.ScanProgress);
                // Read back through a new ValbetraSettings on CrossSettings.Current, which is this
                // session's file. The saved list and the shown list must match in content and
                // order.
                var saved = new ValbetraSettings(Plugin.Settings.CrossSettings.Current).GetListOfDevices().Select(d => d.Address);
                Assert.Equal(new[] { "127.0.0.37" }, saved);
                Assert.Equal(saved, vm.Devices.Select(d => d.Address));
            }
        }

        [Fact]
        public void NetworkSettingsSaveTheRangeThatTheScanProbes()
        {
            using (PhoneSession.Controller("127.0.0.39", "Kitchen UVC"))
            using (PhoneSession.Controller("127.0.0.45", "Hall UVC"))
            using (var phone = new PhoneSession())
            {
                // Fills in the network settings page: ip1 to ip3 give the first three parts of the
                // address, and start and end give the range of the last part.
                phone.Type("tap settings");
                phone.WaitFor("=== SettingsNetPage");
                phone.Type("type ip1 127");
                phone.Type("type ip2 0");
                phone.Type("type ip3 0");
                phone.Type("type start 38");
                phone.Type("type end 40");
                // Saving returns to the device list.
                phone.Type("tap save");
                phone.WaitFor("=== DeviceListPage");
                var settings = new ValbetraSettings(Plugin.Settings.CrossSettings.Current);
                // Stored as a joined prefix plus two bounds: the typed 127, 0 and 0 become
                // "127.0.0", with 38 and 40 as the bounds.
                Assert.Equal(("127.0.0", 38, 40), (settings.GetIPRange(), settings.GetIPRangeStart(), settings.GetIPRangeEnd()));

                var vm = phone.ViewModel<DeviceListViewModel>();
                phone.Type("tap Scan");
                phone.WaitFor("Stop");
                phone.Until(() => vm.StartStopButton == "Scan" && !vm.IsRefreshing);
                // Discovery alone reports a full reply as a new customer; only the probe of the saved
                // range reads FKA_PERIPH_MASTER (0 here) and marks it old.
                Assert.True(vm.Devices.Single(d => d.Address == "127.0.0.39").OldCustommer);
                Assert.False(vm.Devices.Single(d => d.Address == "127.0.0.45").OldCustommer);
            }
        }

        [Fact]
        public void OpeningADeviceShowsItsMainScreen()
        {
            // T1=18 gives a known first value for the main screen.
            using (PhoneSession.Controller("127.0.0.41", "Kitchen UVC", "T1=18"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.41")))
            {
                phone.Type("tap 127.0.0.41");
                phone.WaitFor("=== MainDevicePage");
                var vm = phone.ViewModel<MainDeviceViewModel>();
                // The tapped address reaches the main view model in its Bundle under DeviceIPKey.
                Assert.Equal("127.0.0.41", vm.Bundle.Data[BaseViewModel.DeviceIPKey]);
                phone.Until(() => vm.Termo1 == "18°");
                // Between polls no connection stays open, the probe of the tap included.
                phone.Until(() => OpenConnections("127.0.0.41") == 0, 5000, "the probe to close");
            }
        }

        [Fact]
        public void AControllerThatDoesNotAnswerGivesTheConnectAlert()
        {
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.42")))
            {
                phone.Type("tap 127.0.0.42");
                phone.WaitFor("[alert] Cannot connect to the device");
                // The binding context is still the list's view model, so the app did not navigate.
                Assert.IsType<DeviceListViewModel>(phone.Page.BindingContext);
            }
        }

        [Fact]
        public void AnotherCustomersControllerGivesTheWarningAndStaysOnTheList()
        {
            // FKA_PERIPH_MASTER=5 makes the check on tap treat the controller as another
            // customer's.
            using (PhoneSession.Controller("127.0.0.43", "Foreign UVC", "FKA_PERIPH_MASTER=5"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.43")))
            {
                phone.Type("tap 127.0.0.43");
                phone.WaitFor("[alert] This device belongs to another customer");
                Assert.IsType<DeviceListViewModel>(phone.Page.BindingContext);
            }
        }

        [Fact]
        public void LostConnectionClosesTheMainScreenAndRechecksTheList()
        {
            // Not in a using block: the test disposes the controller itself while the main screen
            // is open, to cut the connection.
            var controller = PhoneSession.Controller("127.0.0.44", "Kitchen UVC");
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.44")))
            {
                phone.Type("tap 127.0.0.44");
                phone.WaitFor("=== MainDevicePage");
                var lost = false;
                // Subscribed before the controller goes away so the event cannot be missed.
                phone.ViewModel<MainDeviceViewModel>().ConnectionLost += () => lost = true;
                // Stopping the controller is what the app sees as the lost connection.
                controller.Dispose();

                // The toast must come first, then the list page, because each WaitFor continues
                // after the text it last found.
                phone.WaitFor("[toast] Connection to the device lost");
                phone.WaitFor("=== DeviceListPage");
                Assert.True(lost);
                var list = phone.ViewModel<DeviceListViewModel>();
                // Back on the list, the status is checked again and the unreachable device turns
                // yellow.
                phone.Until(() => list.Devices[0].ImgName == "network_yellow.png");
            }
        }

        /// <summary>
        /// Counts Established TCP connections, across the whole system, whose remote end is port
        /// 502 at the given address. IPv4-mapped IPv6 addresses are turned into IPv4 first, so both
        /// forms compare equal to the dotted string.
        /// </summary>
        private static int OpenConnections(string address)
        {
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections().Count(c => c.State == TcpState.Established
                && c.RemoteEndPoint.Port == 502 && (c.RemoteEndPoint.Address.IsIPv4MappedToIPv6 ? c.RemoteEndPoint.Address.MapToIPv4() : c.RemoteEndPoint.Address).ToString() == address);
        }

        /// <summary>
        /// Seed action for PhoneSession: the prefix 127.0.0, with first and end as the bounds of
        /// the last address part.
        /// </summary>
        private static System.Action<ValbetraSettings> SaveRange(int first, int end)
        {
            return s =>
            {
                s.SetIPRange("127.0.0");
                s.SetIPRangeStart(first);
                s.SetIPRangeEnd(end);
            };
        }
    }
}
