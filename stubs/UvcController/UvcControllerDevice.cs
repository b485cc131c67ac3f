// Stand-in for the UVC controller device: Modbus TCP server on <address>:502 (0x03 read, 0x10
// write, exception reply otherwise) over the register map of shared/DESIGN.md, and the answer to
// the discovery datagram. Plain: values change only through writes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Models;

namespace UvcController
{
    /// <summary>
    /// Parameter p lives at holding registers 2p (low 16 bits) and 2p+1 (high 16 bits); values
    /// start from the RtdbConstStorage defaults.
    /// </summary>
    public sealed class UvcControllerDevice : IDisposable
    {
        public const int Port = 502;

        /// <summary>
        /// The discovery datagram goes to the loopback broadcast; a socket bound to 127.0.0.x does
        /// not get it on Linux, one bound to the broadcast address (shared, SO_REUSEADDR) does.
        /// </summary>
        private const string BroadcastAddress = "127.255.255.255";

        /// <summary>
        /// The app takes the first 33 bytes of the reply as the name; a shorter reply marks an old
        /// controller.
        /// </summary>
        private const int NameReplyLength = 33;

        private readonly IPAddress address;
        private readonly byte[] nameReply;
        private readonly ushort[] registers;
        private readonly ParameterTypes[] types;
        private readonly string[] names;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        private TcpListener listener;
        private UdpClient discovery;
        private UdpClient discoveryReply;

        public UvcControllerDevice(string address, string name, bool old)
        {
            this.address = IPAddress.Parse(address);

            // The first declared name of each value: the RTDB's own name, before any alias.
            var fields = typeof(ParameterNames).GetFields(BindingFlags.Public | BindingFlags.Static);
            int count = fields.Max(f => (int)f.GetValue(null)) + 1;
            names = new string[count];
            foreach (var field in fields)
            {
                int index = (int)field.GetValue(null);
                names[index] = names[index] ?? field.Name;
            }

            types = new ParameterTypes[count];
            registers = new ushort[count * 2];
            foreach (var entry in new RtdbConstStorage().GetStorage())
            {
                types[(int)entry.Parameter] = entry.Type;
                Store((int)entry.Parameter, DefaultOf(entry));
            }

            var nameRaw = RtdbDataConverter.Utf8StringToRaw(name);
            for (int i = 0; i < 8; i++)
                Store((int)ParameterNames.prmSystemName1 + i, new RawData(i < nameRaw.Length ? nameRaw[i] : 0));

            var nameBytes = Encoding.UTF8.GetBytes(name);
            if (old)
                nameReply = nameBytes.Take(NameReplyLength - 1).ToArray();
            else if (nameBytes.Length < NameReplyLength)
                nameReply = Encoding.UTF8.GetBytes(name.PadRight(name.Length + NameReplyLength - nameBytes.Length));
            else
                nameReply = nameBytes;
        }

        /// <summary>
        /// Sets a parameter by any name Enum.Parse takes; the value is read as the parameter's
        /// type (float, int or uint).
        /// </summary>
        public void Set(string parameter, string value)
        {
            int index = (int)(ParameterNames)Enum.Parse(typeof(ParameterNames), parameter);
            RawData raw;
            switch (types[index])
            {
                case ParameterTypes.FLOAT: raw = RtdbDataConverter.ToRaw(float.Parse(value, CultureInfo.InvariantCulture)); break;
                case ParameterTypes.INT: raw = RtdbDataConverter.ToRaw(int.Parse(value, CultureInfo.InvariantCulture)); break;
                default: raw = RtdbDataConverter.ToRaw(uint.Parse(value, CultureInfo.InvariantCulture)); break;
            }

            lock (registers)
                Store(index, raw);
        }

        public void Start()
        {
            listener = new TcpListener(address, Port);
            listener.Start();
            _ = AcceptClients(listener);

            discovery = new UdpClient();
            discovery.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            discovery.Client.Bind(new IPEndPoint(IPAddress.Parse(BroadcastAddress), Port));
            discoveryReply = new UdpClient(new IPEndPoint(address, Port));
            _ = AnswerDiscovery(discovery, discoveryReply);
        }

        public void Dispose()
        {
            listener?.Stop();
            discovery?.Close();
            discoveryReply?.Close();
            lock (clients)
            {
                foreach (var client in clients)
                    client.Close();
                clients.Clear();
            }
        }

        private async Task AcceptClients(TcpListener tcp)
        {
            try
            {
                while (true)
                {
                    var client = await tcp.AcceptTcpClientAsync();
                    lock (clients)
                        clients.Add(client);
                    _ = Task.Run(() => Serve(client));
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        private async Task AnswerDiscovery(UdpClient receiver, UdpClient sender)
        {
            try
            {
                while (true)
                {
                    var request = await receiver.ReceiveAsync();
                    await sender.SendAsync(nameReply, nameReply.Length, request.RemoteEndPoint);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        /// <summary>
        /// Modbus TCP frames: MBAP header (transaction, protocol, length of the rest), then unit,
        /// function and data.
        /// </summary>
        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    var header = new byte[6];
                    while (ReadFull(stream, header))
                    {
                        var pdu = new byte[(header[4] << 8) | header[5]];
                        if (pdu.Length < 2 || !ReadFull(stream, pdu))
                            break;

                        byte[] answer = Answer(pdu);
                        var frame = new byte[6 + answer.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)(answer.Length >> 8);
                        frame[5] = (byte)answer.Length;
                        answer.CopyTo(frame, 6);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (clients)
                    clients.Remove(client);
            }
        }

        private byte[] Answer(byte[] pdu)
        {
            byte unit = pdu[0];
            byte function = pdu[1];
            if (function != 0x03 && function != 0x10)
                return Exception(unit, function, 0x01);
            if (pdu.Length < 6)
                return Exception(unit, function, 0x03);

            int start = (pdu[2] << 8) | pdu[3];
            int quantity = (pdu[4] << 8) | pdu[5];
            if (quantity < 1 || start + quantity > registers.Length)
                return Exception(unit, function, 0x02);

            lock (registers)
            {
                if (function == 0x03)
                {
                    if (quantity > 125)
                        return Exception(unit, function, 0x03);
                    var answer = new byte[3 + quantity * 2];
                    answer[0] = unit;
                    answer[1] = function;
                    answer[2] = (byte)(quantity * 2);
                    for (int i = 0; i < quantity; i++)
                    {
                        answer[3 + i * 2] = (byte)(registers[start + i] >> 8);
                        answer[4 + i * 2] = (byte)registers[start + i];
                    }
                    return answer;
                }

                if (pdu.Length < 7 || pdu[6] != quantity * 2 || pdu.Length < 7 + quantity * 2)
                    return Exception(unit, function, 0x03);
                for (int i = 0; i < quantity; i++)
                    registers[start + i] = (ushort)((pdu[7 + i * 2] << 8) | pdu[8 + i * 2]);
                for (int index = start / 2; index <= (start + quantity - 1) / 2; index++)
                    Console.WriteLine("write {0} = {1}", names[index] ?? index.ToString(), Format(index));
                Console.Out.Flush();

                return new[] { unit, function, pdu[2], pdu[3], pdu[4], pdu[5] };
            }
        }

        private static byte[] Exception(byte unit, byte function, byte code)
        {
            return new[] { unit, (byte)(function | 0x80), code };
        }

        private static bool ReadFull(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                    return false;
                read += n;
            }
            return true;
        }

        private void Store(int index, RawData raw)
        {
            registers[index * 2] = raw.Low;
            registers[index * 2 + 1] = raw.High;
        }

        private string Format(int index)
        {
            var raw = new RawData(registers[index * 2 + 1], registers[index * 2]);
            switch (types[index])
            {
                case ParameterTypes.FLOAT: return RtdbDataConverter.ToFloat(raw).ToString(CultureInfo.InvariantCulture);
                case ParameterTypes.INT: return RtdbDataConverter.ToInt32(raw).ToString(CultureInfo.InvariantCulture);
                default: return RtdbDataConverter.ToUInt32(raw).ToString(CultureInfo.InvariantCulture);
            }
        }

        private static RawData DefaultOf(IRtdbConfigEntry entry)
        {
            switch (entry)
            {
                case FloatRtdbConfigEntry f: return RtdbDataConverter.ToRaw(f.Def);
                case IntRtdbConfigEntry i: return RtdbDataConverter.ToRaw(i.Def);
                default: return RtdbDataConverter.ToRaw(((UIntRtdbConfigEntry)entry).Def);
            }
        }
    }
}
