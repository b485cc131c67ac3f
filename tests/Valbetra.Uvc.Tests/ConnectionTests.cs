/*
 * Drives the app's Modbus Ethernet transport and its message parser directly against
 * UvcControllerDevice instances started on loopback addresses. Each test uses its own address. A
 * test starts a controller and opens a ModbusEthernetTransportBase to port 502, then confirms the
 * link with CheckConnect. It sends frames built from X03 and X10 request messages through
 * SendAsync and parses the replies with MessageParser. A parameter is addressed as two 16-bit
 * registers starting at twice its index, and ReadUint joins the two registers into one value. The
 * static constructor sets up the socket wrapper and the broadcast address before any transport
 * runs, and every test disconnects its transport in finally.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using UvcController;
using Valbetra.Uvc.Core.Exceptions;
using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Messages;
using Valbetra.Uvc.Mobile.Connection.Protocol.Transports;
using Valbetra.Uvc.Mobile.Connection.Transport;
using Valbetra.Uvc.Mobile.Droid.Connection.Transport;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Models;
using Xunit;

namespace Valbetra.Uvc.Tests
{
    /// <summary>
    /// The app's connection layer against UvcController stand-ins on 127.0.0.21.. (loopback only).
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Milliseconds given to CheckConnect and to every SendAsync in this class.
        /// </summary>
        private const int Timeout = 2000;

        static ConnectionTests()
        {
            SocketWrapperBase.Register(new SocketWrapper(null, 0, 0));
            ModbusEthernetTransportBase.BroadcastAddress = "127.255.255.255";
        }

        [Fact]
        public async Task ReadDecodesAsMainPageDecodes()
        {
            using (var device = new UvcControllerDevice("127.0.0.21", "Read test", false))
            {
                // The value is set before Start, so the first read already sees 21.5.
                device.Set(nameof(ParameterNames.prmRamIdxT1), "21.5");
                device.Start();
                var transport = new ModbusEthernetTransportBase("127.0.0.21", 502);
                try
                {
                    Assert.True(await transport.CheckConnect(Timeout));

                    // The two-register read through ReadUint, turned into a float by
                    // RtdbDataConverter, must give back exactly the value that was set.
                    Assert.Equal(21.5f, RtdbDataConverter.ToFloat(await ReadUint(transport, ParameterNames.prmRamIdxT1)));
                    // One register alone: the high word of T1.
                    var high = new X03RtuRequestMessage(1, new Word((int)ParameterNames.prmRamIdxT1 * 2 + 1), new Word(1), true);
                    // The index times two, plus one, is the second register of T1. The reply must
                    // hold that single register, equal to the High word of the raw 21.5.
                    var reply = MessageParser.ParseToX03RtuResponse(await transport.SendAsync(high.ToBytes(), 1, Timeout));
                    Assert.Equal(RtdbDataConverter.ToRaw(21.5f).High, Assert.Single(reply.RegistersData).Value);
                }
                finally
                {
                    // Disconnect runs in finally so that a failed assertion does not leave the
                    // connection open while the controller is disposed.
                    transport.Disconnect();
                }
            }
        }

        [Fact]
        public async Task WrittenValueReadsBack()
        {
            using (var device = new UvcControllerDevice("127.0.0.22", "Write test", false))
            {
                device.Start();
                var transport = new ModbusEthernetTransportBase("127.0.0.22", 502);
                try
                {
                    Assert.True(await transport.CheckConnect(Timeout));
                    // The X10 write sends raw.Low to the first register and raw.High to the
                    // second, the order in which ReadUint rebuilds the value. So for 0x12345678,
                    // Low is 0x5678 and High is 0x1234.
                    var raw = RtdbDataConverter.ToRaw(0x12345678u);
                    var request = new X10RtuRequestMessage(1, new Word((int)ParameterNames.prmSystemSerialNum * 2), new Word(2),
                        new[] { new Word(raw.Low), new Word(raw.High) }, true);

                    var reply = MessageParser.ParseToX10RtuResponse(await transport.SendAsync(request.ToBytes(), 1, Timeout));

                    // The write reply echoes the starting address, twice the index of
                    // prmSystemSerialNum.
                    Assert.Equal((int)ParameterNames.prmSystemSerialNum * 2, (int)reply.StartingAddress);
                    Assert.Equal(0x12345678u, await ReadUint(transport, ParameterNames.prmSystemSerialNum));

                    // One register alone: the low word.
                    var low = new X10RtuRequestMessage(1, new Word((int)ParameterNames.prmSystemSerialNum * 2), new Word(1), new[] { new Word(0x9ABC) }, true);
                    MessageParser.ParseToX10RtuResponse(await transport.SendAsync(low.ToBytes(), 1, Timeout));
                    // Writing 0x9ABC to the first register alone replaces only the low 16 bits, so
                    // 0x12345678 becomes 0x12349ABC and the high word 0x1234 is untouched.
                    Assert.Equal(0x12349ABCu, await ReadUint(transport, ParameterNames.prmSystemSerialNum));
                }
                finally
                {
                    transport.Disconnect();
                }
            }
        }

        [Fact]
        public async Task DiscoveryFindsControllersWithNamesAndAddresses()
        {
            // Kitchen is built with the last argument false and answers discovery with a name
            // padded to at least 33 bytes. Hall, built with true, answers with its bare name.
            using (var kitchen = new UvcControllerDevice("127.0.0.23", "Kitchen UVC", false))
            using (var hall = new UvcControllerDevice("127.0.0.24", "Hall", true))
            {
                kitchen.Start();
                hall.Start();
                // Concurrent because MessageReceived may fire on another thread. A later reply
                // from the same address overwrites the earlier one.
                var replies = new ConcurrentDictionary<string, byte[]>();
                // Only UDP discovery is used on this transport, and no controller runs at
                // 127.0.0.1.
                var transport = new ModbusEthernetTransportBase("127.0.0.1", 502);
                transport.MessageReceived += (sender, args) => replies[args.RemoteAddress] = args.ByteData;

                await transport.UDP();
                // Polls at most 50 times at 20 ms, about one second, and stops early once both
                // addresses have replied. If one is missing, the dictionary reads below throw.
                for (int i = 0; i < 50 && !(replies.ContainsKey("127.0.0.23") && replies.ContainsKey("127.0.0.24")); i++)
                    await Task.Delay(20);
                // Discovery is stopped before the checks so that no further replies change the
                // dictionary while it is read.
                await transport.StopUdp();
                transport.Disconnect();

                // Read as DeviceListViewModel reads it: the first 33 bytes are the name, a shorter
                // reply is an old controller.
                Assert.True(replies["127.0.0.23"].Length >= 33);
                Assert.Equal("Kitchen UVC", System.Text.Encoding.UTF8.GetString(replies["127.0.0.23"], 0, 33).Trim());
                Assert.Equal("Hall", System.Text.Encoding.UTF8.GetString(replies["127.0.0.24"]));
            }
        }

        [Fact]
        public async Task ExceptionReplyAndShortFrameThrow()
        {
            using (var device = new UvcControllerDevice("127.0.0.25", "Parser test", false))
            {
                device.Start();
                var transport = new ModbusEthernetTransportBase("127.0.0.25", 502);
                try
                {
                    Assert.True(await transport.CheckConnect(Timeout));
                    // Register 0xFFF0 lies outside the controller's parameter map, so the reply is
                    // an exception instead of data.
                    var outOfMap = new X03RtuRequestMessage(1, new Word(0xFFF0), new Word(2), true);
                    var exceptionReply = await transport.SendAsync(outOfMap.ToBytes(), 1, Timeout);
                    // A valid read is sent on the same connection after the exception reply, so
                    // the connection must still serve after an error.
                    var read = new X03RtuRequestMessage(1, new Word((int)ParameterNames.prmSystemID * 2), new Word(2), true);
                    var reply = await transport.SendAsync(read.ToBytes(), 1, Timeout);

                    // 0x83 is function code 0x03 with its high bit set, the Modbus exception form
                    // of a read reply. The test expects it at byte 7 of the raw frame.
                    Assert.Equal(0x83, exceptionReply[7]);
                    Assert.Throws<UvcException>(() => MessageParser.ParseToX03RtuResponse(exceptionReply));
                    // The full reply parses into two registers, but the same frame cut by its last
                    // byte must make the parser throw UvcException.
                    Assert.Throws<UvcException>(() => MessageParser.ParseToX03RtuResponse(reply.Take(reply.Length - 1).ToArray()));
                    Assert.Equal(2, MessageParser.ParseToX03RtuResponse(reply).RegistersData.Length);
                }
                finally
                {
                    transport.Disconnect();
                }
            }
        }

        /// <summary>
        /// MainPage.GetUintFromBoardAsync: X03 of the parameter's two registers, the first
        /// register's bytes low, the second's high.
        /// </summary>
        private static async Task<uint> ReadUint(ModbusEthernetTransportBase transport, ParameterNames name)
        {
            // The starting register is twice the enum value, because each parameter takes two
            // 16-bit registers.
            var req = new X03RtuRequestMessage(1, new Word((int)name * 2), new Word(2), true);
            var resp = MessageParser.ParseToX03RtuResponse(await transport.SendAsync(req.ToBytes(), 1, Timeout));

            byte[] bytes = new byte[4];
            // BitConverter.GetBytes returns bytes in machine order, little-endian on common
            // platforms. The first two bytes of each register's value fill bytes 0–1 and 2–3, so
            // registers 0x5678 and 0x1234 make 0x12345678.
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[0].Value), 0, bytes, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(resp.RegistersData[1].Value), 0, bytes, 2, 2);
            return BitConverter.ToUInt32(bytes, 0);
        }
    }
}
