/*
 * Gives all view models one controller address, one DataManager and one set of screen settings,
 * and exchanges Modbus registers with the controller over TCP. All exchanges go through
 * ExchangeAsync, which takes a global lock, opens a new connection, runs the work and disconnects,
 * returning false on any failure. Run polls the names given to ParamsRead on a background task,
 * and Suspend, Stop and Resume stop and restart that poll. ParamsOnceRead and ParamsWrite block
 * until their one exchange ends. Values read, and values written once the controller accepts them,
 * go into the static dataManager's Rtdb, so InitDataManager must run first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Acr.UserDialogs;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Plugin.Connectivity;
using Plugin.Multilingual;
using Valbetra.Uvc.Core;
using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Messages;
using Valbetra.Uvc.Mobile.Connection.Protocol.Transports;
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Mobile.Utils;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Models;

namespace Valbetra.Uvc.Mobile.ViewModels
{
    /// <summary>
    /// Base of every view model: dialogs and texts, the address of the open controller, the
    /// shared DataManager with its cyclic poll, one-time reads and writes, and the state the
    /// screens pass between them.
    /// </summary>
    public abstract class BaseViewModel : MvxViewModel
    {
        public const string DeviceIPKey = "DeviceIP";
        /// <summary>
        /// The standard Modbus TCP port; every exchange opens a new connection to Address on it.
        /// </summary>
        private const int Port = 502;
        /// <summary>
        /// In milliseconds; used both for the connection check and for each response that is
        /// awaited.
        /// </summary>
        private const int ExchangeTimeout = 2000;
        /// <summary>
        /// Milliseconds waited after each successful poll round, so one round takes this plus the
        /// time of its exchanges.
        /// </summary>
        private const int PollPeriod = 1000;

        /// <summary>
        /// Shared by every view model and null until InitDataManager runs; polled and written
        /// values are stored in its Rtdb.
        /// </summary>
        public static DataManager dataManager;
        /// <summary>
        /// Built when BaseViewModel's statics are first used, from the embedded WeekPrograms.xml
        /// plus program 11.
        /// </summary>
        public static ObservableCollection<BaseWeekProgramViewModel> programs = LoadPrograms();

        protected static bool isLostCommunication;
        public static uint initCalibrationFlowEx;
        public static uint weeklyCalibrationFlowEx;
        public static uint initCalibrationFlowSupl;
        public static uint weeklyCalibrationFlowSupl;

        // One exchange with a controller at a time, whichever view model asks.
        private static readonly SemaphoreSlim exchangeLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Static, so every view model talks to the same controller; Run skips its exchanges while
        /// this is null.
        /// </summary>
        private static string address;
        private static TimeSpan startTime;
        private static TimeSpan endTime;
        private static int baseCountDays = 360;
        private static uint remainingTime;
        private static bool isServoflowComponentEnabled;
        private static bool isAfterheatActive;
        private static int supplyTemperature = 10;
        private static int extractTemperature = 15;
        private static int roomTemperature = 15;
        private static bool isSupplyTemperature;
        private static bool isExtractTemperature;
        private static bool isRoomTemperature;
        private static BaseWeekProgramViewModel currentProgram;

        private SubscribParameters subscribParameters;
        /// <summary>
        /// Non-null while this instance's poll runs; Run uses it to refuse a second poll, and
        /// Suspend uses it to stop the poll.
        /// </summary>
        private CancellationTokenSource pollCancellation;
        private bool loadWeek;
        private int logoHeightRequest;
        private int buttonBorder;
        private int buttonRadius;
        private int buttonHeight;

        protected BaseViewModel(IUserDialogs userDialogs)
        {
            Dialogs = userDialogs;
            Resources = new LocalizedResources(typeof(Resource), CrossMultilingual.Current.CurrentCultureInfo);
        }

        public event Action ConnectionLost;

        public IUserDialogs Dialogs { get; }

        public LocalizedResources Resources { get; }

        /// <summary>
        /// Starts as an empty bundle, so it is never null before InitFromBundle replaces it.
        /// </summary>
        public IMvxBundle Bundle { get; private set; } = new MvxBundle();

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public bool IsConnectionLost => isLostCommunication;

        /// <summary>
        /// True when the device has any network connection; it says nothing about whether the
        /// controller answers.
        /// </summary>
        public bool IsConnected => CrossConnectivity.Current.ConnectionTypes.Any();

        protected override void InitFromBundle(IMvxBundle parameters)
        {
            base.InitFromBundle(parameters);
            Bundle = parameters;
        }

        /// <summary>
        /// Returns null when the bundle has no DeviceIPKey entry; it does not set Address.
        /// </summary>
        public string GetIPDeviceFromBundle(IMvxBundle parameters)
        {
            string ip;
            return parameters.Data.TryGetValue(DeviceIPKey, out ip) ? ip : null;
        }

        /// <summary>
        /// Replaces the DataManager for every view model at once. Call it before any read or write,
        /// since ReadAsync and ParamsWrite store values through it.
        /// </summary>
        public void InitDataManager()
        {
            dataManager = new DataManager(new RealTimeDataBase(new RtdbConstStorage()));
        }

        /// <summary>
        /// Only stores the parameters; a poll that is already running keeps the names it copied
        /// when Run started.
        /// </summary>
        public void ParamsRead(SubscribParameters parameters)
        {
            subscribParameters = parameters;
        }

        /// <summary>
        /// Starts the cyclic poll of the parameters given to ParamsRead. A failed exchange stops
        /// it and raises ConnectionLost, unless Suspend stopped the poll meanwhile.
        /// </summary>
        public void Run()
        {
            if (subscribParameters == null || pollCancellation != null)
                return;

            // The local copy lets this loop test its own token even after Suspend clears the field
            // or a later Run sets a new one.
            var cancellation = pollCancellation = new CancellationTokenSource();
            // Copies the names from index 0 to Length - 1 once, so the loop never reads
            // subscribParameters again.
            var names = Enumerable.Range(0, subscribParameters.Length).Select(i => subscribParameters[i]).ToArray();
            Task.Run(async () =>
            {
                while (!cancellation.IsCancellationRequested)
                {
                    // With no Address the round is skipped rather than failed, and the loop waits
                    // for the next round.
                    if (Address != null && !await ExchangeAsync(transport => ReadAsync(transport, names)))
                    {
                        if (cancellation.IsCancellationRequested)
                            return;
                        cancellation.Cancel();
                        // Cleared only if it is still this loop's source, so a newer poll started
                        // by Run is not lost; clearing it lets Run start again.
                        if (pollCancellation == cancellation)
                            pollCancellation = null;
                        // Raised on the poll's thread-pool thread, not on the thread that called
                        // Run.
                        RaiseConnectionLost();
                        return;
                    }

                    // The delay has no token, so Suspend takes effect only after the delay ends. A
                    // Resume in the meantime can start a second loop; exchangeLock makes its
                    // exchanges wait for the old loop's last one.
                    await Task.Delay(PollPeriod);
                }
            });
        }

        /// <summary>
        /// Reads the parameters once, so their handlers hold the controller's values when it returns.
        /// </summary>
        public void ParamsOnceRead(IEnumerable<ParameterNames> parameters)
        {
            var names = parameters.ToArray();
            // Task.Run starts the exchange on the thread pool, so its awaits never need the
            // calling thread that Result blocks. Any failure, including a bad answer, arrives here
            // as false.
            if (!Task.Run(() => ExchangeAsync(transport => ReadAsync(transport, names))).Result)
                RaiseConnectionLost();
        }

        /// <summary>
        /// Writes each value to its two registers, low word first, before it returns. Once the
        /// controller has taken them, the values go into the local data on the calling thread, so
        /// the screens that follow them show them at once.
        /// </summary>
        public void ParamsWrite(params ParameterRawData[] parameters)
        {
            var written = Task.Run(() => ExchangeAsync(async transport =>
            {
                foreach (var p in parameters)
                {
                    // Each parameter takes two 16-bit registers, starting at twice its number: a
                    // name with value 5 writes registers 10 and 11.
                    var request = new X10RtuRequestMessage(1, new Word((int)p.Name * 2), new Word(2),
                        new[] { new Word(p.Data.Low), new Word(p.Data.High) }, true);
                    // The parsed answer is not kept. An exception from sending or parsing ends the
                    // loop, and ExchangeAsync then returns false.
                    MessageParser.ParseToX10RtuResponse(await transport.SendAsync(request.ToBytes(), 1, ExchangeTimeout));
                }
            })).Result;

            // If a later write fails, the earlier writes are already on the controller, but none
            // of them reaches the local data.
            if (!written)
            {
                RaiseConnectionLost();
                return;
            }

            foreach (var p in parameters)
                dataManager.Rtdb.SetNewData(p);
        }

        /// <summary>
        /// Reads the two registers at twice the name's number and joins them, with the first
        /// register as the low 16 bits. For example, 0x1234 then 0x0001 give 0x00011234 (70196) on
        /// a little-endian host. When called outside ExchangeAsync, its exceptions reach the
        /// caller.
        /// </summary>
        public async Task<uint> GetUintFromBoardAsync(ModbusEthernetTransportBase transport, ParameterNames name, int timeout = ExchangeTimeout)
        {
            var req = new X03RtuRequestMessage(1, new Word((int)name * 2), new Word(2), true);

            var resp = MessageParser.ParseToX03RtuResponse(await transport.SendAsync(req.ToBytes(), 1, timeout));

            byte[] bytes = new byte[4];
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[0].Value), 0, bytes, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[1].Value), 0, bytes, 2, 2);
            return BitConverter.ToUInt32(bytes, 0);
        }

        /// <summary>
        /// Sends one request per name, in order. A failure midway leaves the values already read in
        /// the Rtdb and passes the exception up to ExchangeAsync.
        /// </summary>
        private async Task ReadAsync(ModbusEthernetTransportBase transport, IEnumerable<ParameterNames> names)
        {
            foreach (var name in names)
            {
                var value = await GetUintFromBoardAsync(transport, name);
                dataManager.Rtdb.SetNewData(new ParameterRawData(name, RtdbDataConverter.ToRaw(value)));
            }
        }

        /// <summary>
        /// Connects to the open controller and runs one exchange; false when it does not answer.
        /// </summary>
        private async Task<bool> ExchangeAsync(Func<ModbusEthernetTransportBase, Task> exchange)
        {
            // The lock is taken before the transport is created, so exchanges from all view models
            // open their connections one after another.
            await exchangeLock.WaitAsync();
            var transport = new ModbusEthernetTransportBase(Address, Port);
            try
            {
                // A controller that does not accept the connection within the timeout counts as a
                // failure without any exception.
                if (!await transport.CheckConnect(ExchangeTimeout))
                    return false;
                await exchange(transport);
                return true;
            }
            catch (Exception ex)
            {
                // Every exception, whether from connecting, sending, parsing or storing, is logged
                // and reported as false.
                Mvx.Trace("Exchange with " + Address + " failed: " + ex.Message);
                return false;
            }
            finally
            {
                // Runs on every path, so the connection is closed and the lock is freed even after
                // a failure.
                transport.Disconnect();
                exchangeLock.Release();
            }
        }

        private void RaiseConnectionLost()
        {
            // Copied first, so a handler removed on another thread between the test and the call
            // cannot leave a null to invoke.
            var handler = ConnectionLost;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// isLostCommunication is static, so while it is set it blocks the restart of every view
        /// model's poll. Run ignores the call if this instance is already polling.
        /// </summary>
        public virtual void Resume()
        {
            if (!isLostCommunication)
                Run();
        }

        /// <summary>
        /// Cancelling lets the loop end after its current exchange or delay; clearing the field
        /// lets a later Run start a new poll.
        /// </summary>
        public virtual void Suspend()
        {
            if (pollCancellation != null)
            {
                pollCancellation.Cancel();
                pollCancellation = null;
            }
        }

        public virtual void Sleep()
        {
        }

        /// <summary>
        /// Only stops the poll; the shared static state keeps its values.
        /// </summary>
        public virtual void Stop()
        {
            Suspend();
        }

        private static ObservableCollection<BaseWeekProgramViewModel> LoadPrograms()
        {
            var assembly = typeof(BaseViewModel).GetTypeInfo().Assembly;
            using (var stream = assembly.GetManifestResourceStream("Valbetra.Uvc.Mobile.WeekPrograms.xml"))
            {
                // Program 11 is added after the parsed programs, so it is always last in the list.
                var list = new ObservableCollection<BaseWeekProgramViewModel>(WeekProgramsParser.Parse(XDocument.Load(stream)));
                list.Add(new WeekProgram11ViewModel(WeekProgramNumbers.P11, Resource.WeekprogrammPage_Programm + "11"));
                return list;
            }
        }

        #region Shared state

        /// <summary>
        /// These properties keep their values in static fields, so a value set through one view
        /// model is read by all of them. The change notice, though, reaches only the instance whose
        /// setter ran.
        /// </summary>
        public TimeSpan StartTime
        {
            get { return startTime; }
            set { startTime = value; RaisePropertyChanged(() => StartTime); }
        }

        public TimeSpan EndTime
        {
            get { return endTime; }
            set { endTime = value; RaisePropertyChanged(() => EndTime); }
        }

        public int BaseCountDays
        {
            get { return baseCountDays; }
            set { baseCountDays = value; RaisePropertyChanged(() => BaseCountDays); }
        }

        public uint RemainingTime
        {
            get { return remainingTime; }
            set { remainingTime = value; RaisePropertyChanged(() => RemainingTime); }
        }

        /// <summary>
        /// Recomputed on each read; setting RemainingTime raises no change notice for this
        /// property.
        /// </summary>
        public string StrRemainingTime
        {
            get { return RemainingTime + " " + Resources["SetFilterPeriodPage_days"]; }
        }

        public bool IsServoflowComponentEnabled
        {
            get { return isServoflowComponentEnabled; }
            set { isServoflowComponentEnabled = value; }
        }

        /// <summary>
        /// Reads and writes the same static flag as IsServoflowComponentEnabled, inverted; neither
        /// setter raises a change notice.
        /// </summary>
        public bool IsServoflowComponentDisabled
        {
            get { return !isServoflowComponentEnabled; }
            set { isServoflowComponentEnabled = !value; }
        }

        /// <summary>
        /// Filter life left from the servoflow calibrations: 100 at the initial calibration, less
        /// by the percent that the weekly calibration exceeds it (the worse of extract and supply).
        /// </summary>
        public int RemainingRPMPercent
        {
            get
            {
                // Example: extract going from 1000 to 1150 uses 15 and supply going from 800 to
                // 1000 uses 25, so 75 remains. A weekly value at least double the initial one
                // gives 0.
                var used = Math.Max(UsedPercent(initCalibrationFlowEx, weeklyCalibrationFlowEx),
                    UsedPercent(initCalibrationFlowSupl, weeklyCalibrationFlowSupl));
                return Math.Max(0, 100 - used);
            }
        }

        private static int UsedPercent(uint initial, uint weekly)
        {
            // If there is no initial calibration, or the weekly value is not above it, nothing
            // counts as used.
            if (initial == 0 || weekly <= initial)
                return 0;
            // Integer division truncates, so going from 1000 to 1159 counts as 15 percent.
            return (int)((weekly - initial) * 100 / initial);
        }

        public bool IsAfterheatActive
        {
            get { return isAfterheatActive; }
            set { isAfterheatActive = value; RaisePropertyChanged(() => IsAfterheatActive); }
        }

        public int SupplyTemperature
        {
            get { return supplyTemperature; }
            set { supplyTemperature = value; RaisePropertyChanged(() => SupplyTemperature); }
        }

        public int ExtractTemperature
        {
            get { return extractTemperature; }
            set { extractTemperature = value; RaisePropertyChanged(() => ExtractTemperature); }
        }

        public int RoomTemperature
        {
            get { return roomTemperature; }
            set { roomTemperature = value; RaisePropertyChanged(() => RoomTemperature); }
        }

        public bool IsSupplyTemperature
        {
            get { return isSupplyTemperature; }
            set { isSupplyTemperature = value; RaisePropertyChanged(() => IsSupplyTemperature); }
        }

        public bool IsExtractTemperature
        {
            get { return isExtractTemperature; }
            set { isExtractTemperature = value; RaisePropertyChanged(() => IsExtractTemperature); }
        }

        public bool IsRoomTemperature
        {
            get { return isRoomTemperature; }
            set { isRoomTemperature = value; RaisePropertyChanged(() => IsRoomTemperature); }
        }

        public BaseWeekProgramViewModel CurrentProgram
        {
            get { return currentProgram; }
            set { currentProgram = value; RaisePropertyChanged(() => CurrentProgram); }
        }

        public bool LoadWeek
        {
            // LoadWeek and the layout values below are kept per instance, unlike the shared values
            // above.
            get { return loadWeek; }
            set { loadWeek = value; RaisePropertyChanged(() => LoadWeek); }
        }

        public int LogoHeightRequest
        {
            get { return logoHeightRequest; }
            set { logoHeightRequest = value; RaisePropertyChanged(() => LogoHeightRequest); }
        }

        public int ButtonBorder
        {
            get { return buttonBorder; }
            set { buttonBorder = value; RaisePropertyChanged(() => ButtonBorder); }
        }

        public int ButtonRadius
        {
            get { return buttonRadius; }
            set { buttonRadius = value; RaisePropertyChanged(() => ButtonRadius); }
        }

        public int ButtonHeight
        {
            get { return buttonHeight; }
            set { buttonHeight = value; RaisePropertyChanged(() => ButtonHeight); }
        }

        #endregion
    }
}
