/*
 * Page that, once created, probes a short range of controller hosts over Modbus TCP in the
 * background and reads identity and network parameters from each one that answers. Each parameter
 * is read as two registers through a helper that builds an X03RtuRequestMessage, parses the reply
 * with MessageParser and joins the two register values into a uint. Reads for a host run one after
 * another, and the connection is closed whether they succeed or fail.
 */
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
            // Started without awaiting, because a constructor cannot await; the constructor
            // returns while the scan goes on in a thread-pool task.
            DataThread();
        }

        /// <summary>
        /// Blocking twin of GetUintFromBoardAsync: it waits on the send's Result, so the calling
        /// thread is held until a reply arrives or the timeout ends.
        /// </summary>
        uint GetUintFromBoard(ModbusEthernetTransportBase transport, ParameterNames name, int timeout)
        {

            // Each parameter spans two registers starting at twice its enum value, so a parameter
            // whose value is 5 reads registers 10 and 11.
            var req = new X03RtuRequestMessage(1, new Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes.Word((int)name * 2), new Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes.Word(2), true);

            var resp = MessageParser.ParseToX03RtuResponse(transport.SendAsync(req.ToBytes(), 1, timeout).Result);

            byte[] bytes = new byte[4];
            // The first two bytes of each register's BitConverter output are packed with the first
            // register as the low half, so on a little-endian device 0x1234 followed by 0x0001
            // gives 0x00011234.
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[0].Value), 0, bytes, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[1].Value), 0, bytes, 2, 2);
            return BitConverter.ToUInt32(bytes, 0);
        }

        /// <summary>
        /// Same request and packing as GetUintFromBoard, but the send is awaited so the scan task
        /// is not blocked.
        /// </summary>
        async Task<uint> GetUintFromBoardAsync(ModbusEthernetTransportBase transport, ParameterNames name, int timeout)
        {

            var req = new X03RtuRequestMessage(1, new Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes.Word((int)name * 2), new Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes.Word(2), true);

            var resp = MessageParser.ParseToX03RtuResponse(await transport.SendAsync(req.ToBytes(), 1, timeout));

            byte[] bytes = new byte[4];
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[0].Value), 0, bytes, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[1].Value), 0, bytes, 2, 2);
            return BitConverter.ToUInt32(bytes, 0);
        }
        private async void DataThread()
        {
            // Task.Run moves the whole scan, including the connection checks, off the UI thread.
            await Task.Run(async () =>
            {
                // lok search uvc controller
                for (int i = 81; i < 84; i++)
                {
                    // Each host gets its own transport on port 502, the standard Modbus TCP port.
                    var transport = new ModbusEthernetTransportBase($"192.168.5.{i}", 502);

                    // A host that does not connect within 1100 ms is passed over with no read
                    // attempted and no disconnect call.
                    if (await transport.CheckConnect(1100))
                    {
                        try
                        {
                            // Each read waits for the one before it and has its own 2000 ms
                            // timeout, so a slow host can hold up the scan by that much per
                            // parameter.
                            var controller_Type = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerType, 2000);
                            var controller_Serial = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerSerial, 2000);

                            var namePart1 = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerName_1, 2000);
                            var namePart2 = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerName_2, 2000);
                            var namePart3 = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerName_3, 2000);
                            var namePart4 = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerName_4, 2000);
                            var namePart5 = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerName_5, 2000);
                            var namePart6 = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerName_6, 2000);
                            var namePart7 = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerName_7, 2000);
                            var namePart8 = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerName_8, 2000);

                            // The eight name parts are passed to RtdbDataConverter in order, so
                            // reordering them changes the resulting string.
                            string name = RtdbDataConverter.GetString(new uint[] { namePart1, namePart2, namePart3, namePart4, namePart5, namePart6, namePart7, namePart8 });
                            var control_SW = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerSwVersion, 2000);
                            var control_PR = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerProtocolVersion, 2000);

                            var control_IP = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerIpAddress, 2000);
                            var control_Port = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerPort, 2000);
                            var control_Mask = await GetUintFromBoardAsync(transport, ParameterNames.UvcControllerMaskAddress, 2000);

                        }
                        catch (Exception)
                        {
                            // A host that times out or answers badly during a read is skipped like
                            // one that does not connect.
                        }
                        finally
                        {
                            // Runs after success and after a caught failure, so every host that
                            // connected is disconnected before the next one is tried.
                            transport.Disconnect();
                        }
                    }
                }
            });
        }
    }
}
