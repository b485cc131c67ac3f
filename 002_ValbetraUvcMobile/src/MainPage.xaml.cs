using Valbetra.Uvc.Mobile.Connection.Protocol.Messages;
using Valbetra.Uvc.Mobile.Connection.Protocol.Transports;
using Valbetra.Uvc.Rtdb;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            // This call is not awaited, so the constructor returns while the scan runs on a pool
            // thread.
            DataThread();
        }

        uint GetUintFromBoard(ModbusEthernetTransportBase transp, ParameterNames name, int TimeOut)
        {

            // Each parameter spans two 16-bit registers starting at address name*2 on unit 1. For
            // example, enum value 5 reads registers 10 and 11.
            var req = new X03RtuRequestMessage(1, new Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes.Word((int)name * 2), new Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes.Word(2), true);

            var arr = req.ToBytes();

            // Blocks the caller on .Result until SendAsync completes.
            var resp = MessageParser.ParseToX03RtuResponse(transp.SendAsync(arr, 1, TimeOut).Result);

            byte[] pars = new byte[4];
            // The first register fills bytes 0–1 and the second fills bytes 2–3. On a
            // little-endian device, registers 0x1234 and 0x0001 give 0x00011234.
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[0].Value), 0, pars, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[1].Value), 0, pars, 2, 2);
            return BitConverter.ToUInt32(pars, 0);
        }

        async Task<uint> GetUintFromBoardAsync(ModbusEthernetTransportBase transp, ParameterNames name, int TimeOut)
        {

            var req = new X03RtuRequestMessage(1, new Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes.Word((int)name * 2), new Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes.Word(2), true);

            var arr = req.ToBytes();

            // Same decoding as GetUintFromBoard, but it awaits instead of blocking.
            var resp = MessageParser.ParseToX03RtuResponse(await transp.SendAsync(arr, 1, TimeOut));

            byte[] pars = new byte[4];
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[0].Value), 0, pars, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[1].Value), 0, pars, 2, 2);
            return BitConverter.ToUInt32(pars, 0);
        }
        private async void DataThread()
        {
            await Task.Run(async () =>
            {
                // lok search uvc controller
                for (int i = 81; i < 84; i++)
                {
                    // Probes hosts with last octet 81 to 83, one at a time, on the standard Modbus
                    // TCP port 502.
                    var MET = new ModbusEthernetTransportBase($"192.168.5.{i}", 502);
                    bool conn = await MET.CheckConnect(1100);

                    // A host that fails CheckConnect within 1100 is skipped. Otherwise its reads
                    // are awaited one after another.
                    if (conn)
                    {
                        try
                        {
                            var controller_Type = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerType, 2000);
                            var controller_Serial = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerSerial, 2000);

                            var control = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerName_1, 2000);
                            var control1 = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerName_2, 2000);
                            var control2 = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerName_3, 2000);
                            var control3 = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerName_4, 2000);
                            var control4 = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerName_5, 2000);
                            var control5 = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerName_6, 2000);
                            var control6 = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerName_7, 2000);
                            var control7 = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerName_8, 2000);

                            // The name parts are passed in order 1 to 8.
                            string name = RtdbDataConverter.GetString(new uint[] { control, control1, control2, control3, control4, control5, control6, control7 });
                            var control_SW = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerSwVersion, 2000);
                            var control_PR = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerProtocolVersion, 2000);

                            var control_IP = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerIpAddress, 2000);
                            var control_Port = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerPort, 2000);
                            var control_Mask = await GetUintFromBoardAsync(MET, ParameterNames.UvcControllerMaskAddress, 2000);

                        }
                        catch (Exception)
                        {
                            // A host that times out or answers badly during a read is skipped like
                            // one that does not connect.
                        }
                        finally
                        {
                            MET.Disconnect();
                        }
                    }
                }
            });
        }
    }
}
