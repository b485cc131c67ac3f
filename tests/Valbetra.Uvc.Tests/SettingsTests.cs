/*
 * Drives the phone app's settings screen, its sub-screens, About and Help through a PhoneSession
 * that types commands and waits for rendered text, while a controller session serves parameter
 * values and records writes. Each test opens its own controller on its own address, seeded with
 * "Name=value" pairs, plus a phone whose saved devices list that address. Most tests reach the
 * settings screen through OpenSettings and then check either a view model's properties or the
 * "write name = value" lines the controller logs. Some tests change a controller value while the
 * phone is open, to show which screens read fresh data and which stop following the main screen's
 * poll.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Valbetra.Uvc.Core;
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Mobile.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Valbetra.Uvc.Tests
{
    /// <summary>
    /// The settings screen and its sub-screens, and About and Help, against stand-ins on 127.0.0.6x.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// The main device page must be open first, because the settings button is tapped from
        /// there. The wait for the page header makes sure ViewModel returns the settings page's
        /// model rather than the previous one.
        /// </summary>
        private static SettingsViewModel OpenSettings(PhoneSession phone, string address)
        {
            MainDeviceTests.Open(phone, address);
            phone.Type("tap settings");
            phone.WaitFor("=== SettingsPage");
            return phone.ViewModel<SettingsViewModel>();
        }

        [Fact]
        public void SettingsShowWhatTheControllerHolds()
        {
            using (var controller = PhoneSession.Controller("127.0.0.61", "Kitchen UVC", "FilterRemainingTime=120", "NumOfWeekProgram=3",
                "NightModeStartHour=22", "NightModeStartMin=30", "NightModeEndHour=6", "Hac1Components=16", "SystemComponents=32",
                "InitCalibrationFlowEx=1000", "WeeklyCalibrationFlowEx=1100"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.61")))
            {
                var vm = OpenSettings(phone, "127.0.0.61");
                // NumOfWeekProgram=3 shows as Program4 because the controller counts programs from
                // zero, as the write of 9 for Program10 in the next test also shows.
                Assert.Equal(("120 days", "Program4"), (vm.StrRemainingTime, vm.CurrentProgram.Name));
                Assert.Equal((new TimeSpan(22, 30, 0), new TimeSpan(6, 0, 0)), (vm.StartTime, vm.EndTime));
                // Both flags are expected to follow from the seeded Hac1Components=16 and
                // SystemComponents=32.
                Assert.True(vm.IsAfterheatActive && vm.IsServoflowComponentEnabled);
                // The expected 90 follows from the seeded pair InitCalibrationFlowEx=1000 and
                // WeeklyCalibrationFlowEx=1100.
                Assert.Equal(90, vm.RemainingRPMPercent);

                // Once closed, the settings no longer follow the main screen's poll.
                var raised = 0;
                // The handler is attached only after the assertions above, so only changes made
                // after leaving the page are counted.
                vm.PropertyChanged += (sender, args) => raised++;
                phone.Type("back");
                phone.WaitFor("=== MainDevicePage");
                controller.Set("WeeklyCalibrationFlowSupl", "1200");
                // Waiting until the shared data manager holds 1200 proves a poll ran after the
                // change. Without this wait, raised could stay 0 only because no poll had happened
                // yet.
                phone.Until(() => BaseViewModel.dataManager.WeeklyCalibrationFlowSupl.Value == 1200);
                Assert.Equal(0, raised);
            }
        }

        [Fact]
        public void WeekProgramSelectionWritesTheProgram()
        {
            using (var controller = PhoneSession.Controller("127.0.0.62", "Kitchen UVC", "NumOfWeekProgram=3"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.62")))
            {
                OpenSettings(phone, "127.0.0.62");
                phone.Type("tap week");
                phone.WaitFor("=== WeekProgrammPage");
                var vm = phone.ViewModel<WeekProgrammViewModel>();
                Assert.Equal(WeekProgramNumbers.P4, vm.SelectedProgramm.Number);
                phone.Type("tap Program10");
                // The tapped Program10 is written as 9, its zero-based number.
                phone.WaitFor("write prmNumOfWeekProgram = 9");
                Assert.Equal(new[] { DayProgramKind.WorkDay, DayProgramKind.WeekandDay }, vm.DayProgList.Select(d => d.Kind));
                // Program 10's workday: step 4 from 6 to 9, then demand ("Auto") from 9 to 17.
                phone.WaitFor("[row] Monday - Friday | 00-01 | w_fan_1_o.png |");
                // These cells show, for Program 10's workday, the step-4 hour ending at 9 and the
                // demand hour after it.
                phone.WaitFor("| 08-09 | w_fan_4_o.png | 09-10 | w_fan_auto_o.png | Auto | 10-11 |");
                // The hour cells are the StackLayouts inside each ListView cell's view. They are
                // collected so the one marking the current hour can be found.
                var hours = ((ITemplatedItemsView<Cell>)phone.Page.FindByName<ListView>("days")).TemplatedItems
                    .SelectMany(cell => ((ViewCell)cell).View.Descendants()).OfType<StackLayout>();
                // Exactly one hour cell may be blue, and it must be the phone clock's current
                // hour.
                var now = Assert.Single(hours, h => h.BackgroundColor == Color.Blue);
                Assert.Equal((Hours)DateTime.Now.Hour, ((ProgramHourViewModel)now.BindingContext).HourKind);

                phone.Type("back");
                phone.WaitFor("=== SettingsPage");
                // Settings picks up the new program after going back, with no controller change in
                // between.
                phone.WaitFor("[label] Program10");

                // The week screen takes the program that the controller reports when it opens.
                controller.Set("NumOfWeekProgram", "10");
                phone.Type("tap week");
                phone.WaitFor("=== WeekProgrammPage");
                var single = phone.ViewModel<WeekProgrammViewModel>();
                // The raw value 10 is the eleventh program, so the screen selects its W11 entry.
                Assert.True(single.IsW11);
                Assert.Same(single.SelectedProgramm, single.W11test);
            }
        }

        [Fact]
        public void FilterResetWritesTheReset()
        {
            using (PhoneSession.Controller("127.0.0.63", "Kitchen UVC"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.63")))
            {
                OpenSettings(phone, "127.0.0.63");
                phone.Type("tap filterreset");
                phone.WaitFor("=== FilterResetPage");
                phone.Type("tap reset");
                // A single tap writes the value 1 to prmFilterReset, and the app then returns to
                // settings by itself.
                phone.WaitFor("write prmFilterReset = 1");
                phone.WaitFor("=== SettingsPage");
            }
        }

        [Fact]
        public void FilterPeriodReadsTheControllerWrapsAndWrites()
        {
            using (var controller = PhoneSession.Controller("127.0.0.64", "Kitchen UVC", "FilterDefaultTime=180"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.64")))
            {
                OpenSettings(phone, "127.0.0.64");
                // The main screen's poll is suspended now: only the sub-screen's own read brings this.
                controller.Set("FilterDefaultTime", "330");
                phone.Type("tap filterperiod");
                phone.WaitFor("=== SetFilterPeriodPage");
                var vm = phone.ViewModel<SetFilterPeriodViewModel>();
                // 330 can only come from this screen's own read, since the value was changed after
                // settings opened.
                Assert.Equal(330, vm.CountDays);
                // From 330 the first plus gives 360 and the second wraps around to 30. The minus
                // below wraps 30 back to 360, which is the value written.
                phone.Type("tap plus");
                phone.Type("tap plus");
                // Typing and then waiting for "show" holds the test until the taps before it have
                // been handled, so CountDays is read after them.
                phone.Type("show");
                phone.WaitFor("show");
                Assert.Equal(30, vm.CountDays);
                phone.Type("tap minus");
                phone.Type("tap set");
                phone.WaitFor("write prmFilterDefaultTime = 360");
                phone.WaitFor("=== SettingsPage");
            }
        }

        [Fact]
        public void NightModeWritesTheFourTimes()
        {
            using (var controller = PhoneSession.Controller("127.0.0.65", "Kitchen UVC", "NightModeStartHour=22", "NightModeEndHour=6"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.65")))
            {
                OpenSettings(phone, "127.0.0.65");
                // Settings shows the seeded 22:00 before the controller changes, so the later
                // 20:00 can only come from the night screen's own read.
                phone.WaitFor("[label] Start 22:00:00");
                // The night mode screen shows what its own read brings.
                controller.Set("NightModeStartHour", "20");
                phone.Type("tap night");
                phone.WaitFor("Start time 20:00");
                phone.Type("tap start");
                phone.Type("type timePicker 21:45");
                phone.Type("tap end");
                phone.Type("type timePicker 7:15");
                phone.Type("tap set");
                // Each of the four hour and minute fields is written as its own parameter.
                phone.WaitFor("write prmRomIdxNightModeStartHour = 21");
                phone.WaitFor("write prmRomIdxNightModeStartMin = 45");
                phone.WaitFor("write prmRomIdxNightModeEndHour = 7");
                phone.WaitFor("write prmRomIdxNightModeEndMin = 15");
                phone.WaitFor("=== SettingsPage");
                phone.WaitFor("[label] Start 21:45:00");
                phone.Type("tap night");
                phone.WaitFor("Start time 21:45");
                // Reopening shows the written times read back; the hour 7 is shown as 07.
                phone.WaitFor("End time 07:15");
            }
        }

        [Fact]
        public void AfterHeaterWritesTheThreeSetpointsWithinTheirRanges()
        {
            using (PhoneSession.Controller("127.0.0.66", "Kitchen UVC", "AfterHeaterT2Setpoint=20"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.66")))
            {
                OpenSettings(phone, "127.0.0.66");
                phone.Type("tap afterheater");
                phone.WaitFor("=== AfterHeaterPage");
                // The supply setpoint is adjusted without being selected first: 20 minus one gives
                // the 19 written below.
                phone.Type("tap supplyminus");
                phone.Type("tap extract");
                phone.Type("tap extractplus");
                phone.Type("tap room");
                phone.Type("tap roomminus");
                phone.Type("tap set");
                phone.WaitFor("write prmRomIdxAfterHeaterT2SetPoint = 19");
                // One plus tap on the extract setpoint gives 16.
                phone.WaitFor("write prmRomIdxAfterHeaterT3SetPoint = 16");
                // 15 is the lowest room setpoint.
                phone.WaitFor("write prmRomIdxAfterHeaterT5SetPoint = 15");
                phone.WaitFor("=== SettingsPage");
            }
        }

        [Fact]
        public void SynchronizeTimeTicksAndWritesThePhonesTime()
        {
            using (PhoneSession.Controller("127.0.0.67", "Kitchen UVC"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.67")))
            {
                OpenSettings(phone, "127.0.0.67");
                phone.Type("tap time");
                phone.WaitFor("=== SynchronizeTimePage");
                // The page must show today's date, in year.month.day form, from the phone clock.
                phone.WaitFor(DateTime.Now.ToString("yyyy.MM.dd"));
                // CurrentTime is read through reflection on the page's binding context rather than
                // through a typed view model.
                var shown = phone.Page.BindingContext.GetType().GetProperty("CurrentTime");
                var first = (string)shown.GetValue(phone.Page.BindingContext);
                phone.Type("wait 1.2");
                // After about a second the shown time must differ, which proves the display ticks.
                phone.Until(() => (string)shown.GetValue(phone.Page.BindingContext) != first);

                phone.Type("tap sync");
                phone.WaitFor("=== SettingsPage");
                // The written value is a Unix timestamp taken from the logged write line.
                var written = uint.Parse(Regex.Match(phone.Text, @"write prmDateTimeSet = (\d+)").Groups[1].Value);
                // The write must fall within five seconds before the check, so it uses the phone's
                // time at the moment of the tap.
                Assert.InRange(written, DateTimeConverter.ConvertToUnixTimestamp(DateTime.Now) - 5, DateTimeConverter.ConvertToUnixTimestamp(DateTime.Now));
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndOpensTheContactLink()
        {
            using (PhoneSession.Controller("127.0.0.68", "Kitchen UVC"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.68")))
            {
                MainDeviceTests.Open(phone, "127.0.0.68");
                phone.Type("tap about");
                // The About page shows this exact version string.
                phone.WaitFor("Version 3.0.17");
                phone.Type("tap contact");
                phone.WaitFor("[open] http://www.ventvendor.example/");
            }
        }

        [Fact]
        public void HelpShowsItsGroupsWithTheControllersBypassLimits()
        {
            // The two bypass limits are seeded under different name forms, one without a prefix
            // and one with the prm prefix.
            using (PhoneSession.Controller("127.0.0.69", "Kitchen UVC", "BypassTmax=24", "prmBypassTmin=14"))
            using (var phone = new PhoneSession(s => PhoneSession.SaveDevices(s, "127.0.0.69")))
            {
                MainDeviceTests.Open(phone, "127.0.0.69");
                phone.Type("tap help");
                phone.WaitFor("[group] Operation mode");
                phone.WaitFor("[row] Week program | The air flow follows the selected week program.");
                // The help text is built from the controller's limits: it opens above 24 and 14
                // and closes below 22 and 13, that is, 2 below the room limit and 1 below the
                // outside limit.
                phone.WaitFor("[row] Auto bypass | The bypass opens above 24° room and 14° outside, and closes again below 22° room or 13° outside.");
                phone.WaitFor("[group] CO2 level");
            }
        }
    }
}
