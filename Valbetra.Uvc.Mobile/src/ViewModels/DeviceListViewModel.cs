/*
 * Keeps a bound list of controllers that answer on Modbus TCP port 502 and lets the user open one.
 * Saved devices are loaded from settings and shown yellow; a background UDP poll from
 * FoundDeviceThreadUpdate turns each one that replies green. A manual scan runs DataThread: it
 * listens for UDP broadcasts, probes an address range over TCP, reads each board's name, and saves
 * the result. Selecting an item checks reachability and a customer value before navigating to
 * MainDeviceViewModel. The cancellationTokenSource field is shared: it is replaced by each poll or
 * scan and cancelled by stop, rescan or navigation.
 */
using Acr.UserDialogs;
using Valbetra.Uvc.Mobile.Connection.Protocol.Transports;
using Valbetra.Uvc.Mobile.Helpers;
using Valbetra.Uvc.Mobile.Services;
using Valbetra.Uvc.Rtdb;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Plugin.Settings.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.ViewModels
{
    public class DeviceListViewModel : BaseViewModel
    {
        /// <summary>
        /// Replaced by every poll or scan; Cancel on it stops whichever loop was started last. It
        /// is null until the first poll or scan creates it.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private CancellationToken cancellationToken;
        ValbetraSettings valbetraSettings;
        private readonly ISettings _settings;

        public DeviceListViewModel(ISettings settings, IUserDialogs userDialogs) : base(userDialogs)
        {
            // The button text starts as the scan label and switches to the stop label while a scan
            // runs.
            startStopButton = Resources["DeviceListPage_bt_Scan"];
            _settings = settings;
            valbetraSettings = new ValbetraSettings(settings);
            try
            {
                // Saved devices show the yellow icon until a UDP reply turns them green.
                Devices = new ObservableCollection<UserDeviceListItemViewModel>(valbetraSettings.GetListOfDevices());

                for (int i = 0; i < Devices.Count; i++)
                {
                    Devices[i].ImgName = "network_yellow.png";
                }

                IsRefreshing = true;
                RaisePropertyChanged(() => IsRefreshing);

                FoundDeviceThreadUpdate();
                IsRefreshing = false;
                RaisePropertyChanged(() => IsRefreshing);
            }
            catch (Exception ex)
            {
                Mvx.Trace(ex.Message);
            }
        }

        private async void CheckListOfDevices()
        {
            try
            {
                
                Devices = new ObservableCollection<UserDeviceListItemViewModel>(valbetraSettings.GetListOfDevices());

                for (int i = 0; i < Devices.Count; i++)
                {
                    Devices[i].ImgName = "network_yellow.png";
                }

                IsRefreshing = true;
                RaisePropertyChanged(() => IsRefreshing);

                await FoundDeviceThreadUpdate();
                IsRefreshing = false;
                RaisePropertyChanged(() => IsRefreshing);
            }
            catch (Exception ex)
            {
                Mvx.Trace(ex.Message);
            }
        }

        public ObservableCollection<UserDeviceListItemViewModel> Devices
        {
            get;
            set;
        } = new ObservableCollection<UserDeviceListItemViewModel>();
        public bool IsRefreshing { get; set; }

        private double scanprogress = 0;
        public double ScanProgress {
            get {
                return scanprogress;
            }
            set {
                scanprogress = value;
                RaisePropertyChanged(() => ScanProgress);
            }
        }

        /// <summary>
        /// The getter always returns null. The setter only forwards a non-null value to
        /// HandleSelectedDevice and then raises the change.
        /// </summary>
        public UserDeviceListItemViewModel SelectedDevice
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    HandleSelectedDevice(value);
                }

                RaisePropertyChanged(() => SelectedDevice);
            }
        }
        private async void HandleSelectedDevice(UserDeviceListItemViewModel device)
        {
            // Taps are ignored while a scan or poll is flagged as refreshing.
            if (!IsRefreshing)
            {
                Dialogs.ShowLoading(Resources["UserDialog_Message1"]);
                Address = device.Address;
                ModbusEthernetTransportBase transport = new ModbusEthernetTransportBase(Address, 502);
                try
                {
                    // Reachability is tested on port 502 with a timeout argument of 2000 before
                    // anything is read.
                    bool isConnect = await transport.CheckConnect(2000);
                    Dialogs.HideLoading();
                    if (isConnect)
                    {
                        uint periphMaster = 0;
                        // Devices already flagged as old customers skip the read, so periphMaster
                        // stays 0 and navigation is allowed.
                        if (!device.OldCustommer)
                        {
                            periphMaster = await GetUintFromBoardAsync(transport, ParameterNames.FKA_PERIPH_MASTER);
                        }
                        if (periphMaster == 0) //старый клиент
                        {
                            if (isConnect)
                            {
                                // Stops the background UDP poll before leaving the page. The new
                                // page gets a copy of the current bundle plus this device's
                                // address under DeviceIPKey.
                                cancellationTokenSource.Cancel();
                                isLostCommunication = false;
                                var dic = new Dictionary<string, string>(Bundle.Data);
                                dic.Add(DeviceIPKey, device.Address);

                                var bundle = new MvxBundle(dic);

                                ShowViewModel<MainDeviceViewModel>(bundle);

                            }
                            else
                            {
                                Dialogs.Alert(Resources["UserDialog_Message2"], null, Resources["Button_ok"]);
                            }
                        }
                        else
                        {
                            // A nonzero peripheral-master value blocks navigation and shows the
                            // customer warning.
                            Dialogs.Alert(Resources["WarningCastomerIdMessage"], null, Resources["Button_ok"]);
                        }
                    }
                    else
                    {
                        Dialogs.Alert(Resources["UserDialog_Message2"], null, Resources["Button_ok"]);
                    }
                }
                catch (Exception ex)
                {
                    Dialogs.HideLoading();
                    Dialogs.Alert(Resources["UserDialog_Message2"], null, Resources["Button_ok"]);
                }
                finally
                {
                    // The probe connection is closed whether navigation, an alert or an exception
                    // followed.
                    transport.Disconnect();
                }
            }
        }

        public MvxCommand ScanCommand
        {
            get
            {
                return new MvxCommand(() => CommandScan());
            }
        }

        public MvxCommand SettingsCommand { get { return new MvxCommand(() => CommandSettings()); } }

        public MvxCommand StopScanCommand { get { return new MvxCommand(() => CommandStopScan()); } }

        /// <summary>
        /// Acts as a toggle. When idle it starts a scan; while refreshing, a second press cancels
        /// the running one.
        /// </summary>
        private async void CommandScan()
        {
            if (!IsRefreshing)
            {
                cancellationTokenSource = new CancellationTokenSource();
                cancellationToken = cancellationTokenSource.Token;

                IsRefreshing = true;
                RaisePropertyChanged(() => IsRefreshing);

                StartStopButton = Resources["DeviceListPage_bt_Stop"];

                // The list is rebuilt from scratch, so saved devices that do not answer this scan
                // drop out of the stored list.
                Devices.Clear();

                await DataThread();

                IsRefreshing = false;
                RaisePropertyChanged(() => IsRefreshing);

                StartStopButton = Resources["DeviceListPage_bt_Scan"];

                // Runs only after DataThread finishes, including a cancelled scan, so a partial
                // result is saved too.
                valbetraSettings.SetListOfDevices(Devices.ToList());
            }
            else
            {
                cancellationTokenSource.Cancel();
            }
        }
        private string startStopButton = "";
        public string StartStopButton
        {
            get {
                return startStopButton;
            }
            set { startStopButton = value;
                RaisePropertyChanged(() => StartStopButton); }
        }
        private void CommandStopScan()
        {
            cancellationTokenSource.Cancel();
        }

        private void CommandSettings()
        {
            if (!IsRefreshing)
            {
                ShowViewModel<SettingsNetViewModel>(new MvxBundle(new Dictionary<string, string>(Bundle.Data)));
            }
        }

        /// <summary>
        /// Polls only when saved devices exist. It calls UDP every 2000 ms until the token is
        /// cancelled, then stops UDP and disconnects.
        /// </summary>
        private async Task FoundDeviceThreadUpdate()
        {
            cancellationTokenSource = new CancellationTokenSource();
            cancellationToken = cancellationTokenSource.Token;

            await Task.Run(async () =>
            {
                if (Devices != null && Devices.Count > 0)
                {
                    ModbusEthernetTransportBase transport = new ModbusEthernetTransportBase("127.0.0.1", 502);
                    // Replies are applied on the main thread because Devices is bound to the UI. A
                    // matching address turns green, and a payload under 33 bytes marks the entry
                    // as an old customer.
                    transport.MessageReceived += (sender, args) => Device.BeginInvokeOnMainThread(() =>
                    {
                        for (int i = 0; i < Devices.Count; i++)
                        {
                            if (Devices[i].Address.Equals(args.RemoteAddress))
                            {
                                if (args.ByteData.Length < 33)
                                    Devices[i].OldCustommer = true;
                                else Devices[i].OldCustommer = false;
                                Devices[i].ImgName = "network_green.png";
                                break;
                            }
                        }
                        string someethingEvents = String.Format("{0}:{1}", args.RemoteAddress, args.RemotePort);
                    });

                    do
                    {
                        await transport.UDP();
                        await Task.Delay(2000);
                    }
                    while (!cancellationToken.IsCancellationRequested);

                    await transport.StopUdp();
                    transport.Disconnect();
                }
            }, cancellationToken);
        }

        /// <summary>
        /// Two phases: about one second of broadcast listening, then a TCP probe of the range saved
        /// in the network settings, or of hosts .1 to .254 on the phone's own /24 subnet before one
        /// is saved.
        /// </summary>
        private async Task DataThread()
        {
            bool wifi = Plugin.Connectivity.CrossConnectivity.Current.ConnectionTypes.ToList().Contains(Plugin.Connectivity.Abstractions.ConnectionType.WiFi);

            string phoneAddress = DependencyService.Get<IIPAddressManager>().GetIPAddress();
            string range = phoneAddress.Substring(0, phoneAddress.LastIndexOf("."));
            int startrange = 1, endrange = 255;
            if (_settings.GetValueOrDefault("IPRange", null as string) != null)
            {
                // A saved range replaces the subnet. A trailing dot is trimmed because the format
                // below adds its own, so "10.0.0." becomes "10.0.0".
                range = valbetraSettings.GetIPRange().TrimEnd('.');
                startrange = valbetraSettings.GetIPRangeStart();
                endrange = valbetraSettings.GetIPRangeEnd();
            }
            ScanProgress = 0;
            await Task.Run(async () =>
            {
                try
                {
                    ModbusEthernetTransportBase transport = new ModbusEthernetTransportBase("127.0.0.1", 502);
                    // A payload under 33 bytes is decoded whole as the name and marks an old
                    // customer. Longer payloads use only their first 33 bytes as the name.
                    transport.MessageReceived += (sender, args) =>
                    {

                        string deviceName = "";
                        bool old = false;
                        if (args.ByteData.Length < 33)
                        {
                            deviceName = Encoding.UTF8.GetString(args.ByteData, 0, args.ByteData.Length);
                            old = true;
                        }
                        else deviceName = Encoding.UTF8.GetString(args.ByteData, 0, 33);
                        Device.BeginInvokeOnMainThread(() => Devices.Add(new UserDeviceListItemViewModel() { Address = args.RemoteAddress, Name = deviceName, ImgName = "network_green.png", OldCustommer = old }));
                        string someethingEvents = String.Format("{0}:{1}", args.RemoteAddress, args.RemotePort);
                    };
                    await transport.UDP();
                    // About 1.1 s of listening in 11 steps of 100 ms, with progress moving 0.0,
                    // 0.1 … 1.0. Cancelling leaves the loop early.
                    for (int i = 0; i < 11; i++)
                    {
                        if (cancellationToken.IsCancellationRequested)
                            break;
                        ScanProgress = i / 10f;
                        await Task.Delay(100);
                    }
                    ScanProgress = 0;
                    await transport.StopUdp();
                    transport.Disconnect();
                }
                catch (Exception ex)
                {

                }

                // A cancel during the listening phase skips the TCP probe entirely.
                if (cancellationToken.IsCancellationRequested)
                {
                    ScanProgress = 0;
                    return;
                }
                for (int i = startrange; i < endrange; i++)
                {
                    string hostname = String.Format("{0}.{1}", range, i);
                    Mvx.Trace("Adress  " + hostname);
                    ModbusEthernetTransportBase transport = new ModbusEthernetTransportBase(hostname, 502);
                    // A short connect timeout of 200 keeps a full 254-host sweep quick.
                    if (await transport.CheckConnect(200))
                    {
                        try
                        {
                            // The eight values are joined into the device name by
                            // RtdbDataConverter.GetString.
                            uint FKA_FLASH_CHIP_ID1 = await GetUintFromBoardAsync(transport, ParameterNames.FKA_FLASH_CHIP_ID1);
                            uint FKA_FLASH_CHIP_ID2 = await GetUintFromBoardAsync(transport, ParameterNames.FKA_FLASH_CHIP_ID2);
                            uint FKA_FLASH_CHIP_ID3 = await GetUintFromBoardAsync(transport, ParameterNames.FKA_FLASH_CHIP_ID3);
                            uint FKA_FLASH_CHIP_ID4 = await GetUintFromBoardAsync(transport, ParameterNames.FKA_FLASH_CHIP_ID4);
                            uint FKA_FLASH_CHIP_ID5 = await GetUintFromBoardAsync(transport, ParameterNames.FKA_FLASH_CHIP_ID5);
                            uint FKA_FLASH_CHIP_ID6 = await GetUintFromBoardAsync(transport, ParameterNames.FKA_FLASH_CHIP_ID6);
                            uint FKA_FLASH_CHIP_ID7 = await GetUintFromBoardAsync(transport, ParameterNames.FKA_FLASH_CHIP_ID7);
                            uint FKA_FLASH_CHIP_ID8 = await GetUintFromBoardAsync(transport, ParameterNames.FKA_FLASH_CHIP_ID8);
                            string deviceName = RtdbDataConverter.GetString(FKA_FLASH_CHIP_ID1, FKA_FLASH_CHIP_ID2, FKA_FLASH_CHIP_ID3, FKA_FLASH_CHIP_ID4, FKA_FLASH_CHIP_ID5, FKA_FLASH_CHIP_ID6, FKA_FLASH_CHIP_ID7, FKA_FLASH_CHIP_ID8);
                            uint fka_periph_master = await GetUintFromBoardAsync(transport, ParameterNames.FKA_PERIPH_MASTER);

                            // A peripheral-master value of 527 or less marks the board as an old
                            // customer.
                            bool old = fka_periph_master <= 527;
                            bool newdevice = true;
                            // A host already added by a UDP reply keeps its entry and only has its
                            // old-customer flag updated. Other hosts are added on the main thread.
                            if (Devices != null)
                                for (int x = 0; x < Devices.Count; x++)
                                {
                                    if (Devices[x].Address.Equals(hostname))
                                    {
                                        Devices[x].OldCustommer = old;
                                        newdevice = false;
                                        break;
                                    }
                                }
                            if (newdevice)
                            {
                                var item = new UserDeviceListItemViewModel() { Address = hostname, Name = deviceName, ImgName = "network_green.png", OldCustommer = old };
                                Device.BeginInvokeOnMainThread(() => Devices.Add(item));
                            }
                            deviceName = null;
                        }
                        catch (Exception ex)          
                        {
                            // The read failure is logged. Because of continue, this host does not
                            // update the progress or the cancel check, but finally still
                            // disconnects.
                            Mvx.Trace("Get info from  " + hostname + " Error" + ex.Message);
                            continue;
                        }
                        finally
                        {
                            transport.Disconnect();
                        }
                    }
                    else
                    {
                        // A failed connect when the phone reports no connection aborts the sweep
                        // with a network alert. While connected, an unreachable host is just
                        // skipped.
                        if (!IsConnected)
                        {
                            ScanProgress = 0;
                            Dialogs.Alert(Resources["Check_network"]);
                            break;
                        }
                    }
                    // Progress is the fraction of the range already passed. For example, with
                    // start 1 and end 255, at i = 128 it is 127 / 254 = 0.5.
                    ScanProgress = (i - startrange) * 1.0 / (endrange - startrange);

                    if (cancellationToken.IsCancellationRequested)
                    {
                        ScanProgress = 0;
                        break;
                    }
                    hostname = null;
                    transport = null;
                }
                
            });

        }

        public override void Stop()
        {
            base.Stop();
        }

        public override void Sleep()
        {
            base.Sleep();
        }
        public override void Resume()
        {
            base.Resume();
            // After a lost connection, every device goes back to yellow and UDP polling restarts
            // so that live devices turn green again.
            if (IsConnectionLost)
            {
                Dialogs.ShowLoading(Resources["UserDialog_Message3"]);
                for (int i = 0; i < Devices.Count; i++)
                {
                    Devices[i].ImgName = "network_yellow.png";
                }

                IsRefreshing = true;
                RaisePropertyChanged(() => IsRefreshing);

                FoundDeviceThreadUpdate();
                IsRefreshing = false;
                RaisePropertyChanged(() => IsRefreshing);
                Dialogs.HideLoading();
            }
        }
        public override void Suspend()
        {
            base.Suspend();
        }
    }
}
