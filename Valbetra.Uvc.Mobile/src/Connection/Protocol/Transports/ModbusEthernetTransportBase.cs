using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Valbetra.Uvc.Mobile.Connection.Transport;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Transports
{
    /// <summary>
    /// Modbus TCP to one controller at host:port through the registered ISocketWrapper, and the
    /// UDP discovery broadcast that finds controllers.
    /// </summary>
    public class ModbusEthernetTransportBase
    {
        /// <summary>
        /// Порт, на котором контроллеры ждут датаграмму поиска
        /// </summary>
        public const int UdpPort = 502;

        /// <summary>
        /// Длина заголовка MBAP; его байты 4..5 - длина остатка кадра
        /// </summary>
        private const int MbapLength = 6;

        /// <summary>
        /// Период опроса сокета при ожидании ответа, мс
        /// </summary>
        private const int PollIntervalMs = 5;

        private static readonly byte[] DiscoveryDatagram = Encoding.ASCII.GetBytes("UVC?");

        private readonly string host;
        private readonly int port;

        private ISocketWrapper socket;
        private UdpClient udp;
        private Task udpReceiving;

        /// <summary>
        /// Широковещательный адрес для поиска контроллеров; задает голова (адрес сети телефона).
        /// </summary>
        public static string BroadcastAddress { get; set; } = "127.255.255.255";

        /// <summary>
        /// Ответ контроллера на датаграмму поиска
        /// </summary>
        public event PackageReceivedEventHandler MessageReceived;

        public ModbusEthernetTransportBase(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        /// <summary>
        /// Подключиться к контроллеру за timeoutMs
        /// </summary>
        /// <returns>подключен</returns>
        public async Task<bool> CheckConnect(int timeoutMs)
        {
            socket = SocketWrapperBase.GetSocket(host, port, timeoutMs);
            var open = Task.Run(() => socket.Open());

            if (await Task.WhenAny(open, Task.Delay(timeoutMs)) != open)
            {
                Disconnect();
                return false;
            }

            return open.Status == TaskStatus.RanToCompletion && socket.IsOpen;
        }

        /// <summary>
        /// Отправить кадр и получить кадр ответа целиком
        /// </summary>
        /// <param name="data">кадр запроса</param>
        /// <param name="retries">кол-во отправок</param>
        /// <param name="timeoutMs">ожидание ответа на одну отправку, мс</param>
        /// <returns>кадр ответа</returns>
        public async Task<byte[]> SendAsync(byte[] data, int retries, int timeoutMs)
        {
            if (socket == null)
                socket = SocketWrapperBase.GetSocket(host, port, timeoutMs);

            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    // A reply that came after an earlier timeout is not this request's reply.
                    if (socket.IsOpen && socket.BytesToRead > 0)
                        socket.Read();

                    socket.WriteArray(data);
                    return await ReceiveFrame(timeoutMs);
                }
                catch (Exception) when (attempt < retries)
                {
                }
            }
        }

        /// <summary>
        /// Послать датаграмму поиска на широковещательный адрес; ответы приходят в MessageReceived
        /// до StopUdp.
        /// </summary>
        public async Task UDP()
        {
            if (udp == null)
            {
                udp = new UdpClient(0) { EnableBroadcast = true };
                udpReceiving = ReceiveUdp(udp);
            }

            await udp.SendAsync(DiscoveryDatagram, DiscoveryDatagram.Length, new IPEndPoint(IPAddress.Parse(BroadcastAddress), UdpPort));
        }

        /// <summary>
        /// Перестать принимать ответы на поиск
        /// </summary>
        public async Task StopUdp()
        {
            if (udp == null)
                return;

            udp.Close();
            udp = null;
            await udpReceiving;
        }

        /// <summary>
        /// Отключиться от контроллера
        /// </summary>
        public void Disconnect()
        {
            if (socket != null)
            {
                socket.Close();
                socket = null;
            }
        }

        /// <summary>
        /// Ждет заголовок MBAP и столько байт, сколько в нем указано
        /// </summary>
        private async Task<byte[]> ReceiveFrame(int timeoutMs)
        {
            var frame = new List<byte>();
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);

            while (frame.Count < MbapLength || frame.Count < MbapLength + ((frame[4] << 8) | frame[5]))
            {
                if (socket.BytesToRead > 0)
                {
                    frame.AddRange(socket.Read());
                    continue;
                }

                if (DateTime.UtcNow > deadline)
                    throw new TimeoutException(string.Format("No reply from {0}:{1} in {2} ms", host, port, timeoutMs));

                await Task.Delay(PollIntervalMs);
            }

            return frame.ToArray();
        }

        private async Task ReceiveUdp(UdpClient client)
        {
            try
            {
                while (true)
                {
                    UdpReceiveResult result = await client.ReceiveAsync();
                    MessageReceived?.Invoke(this, new PackageRecievedEventArgs(
                        result.RemoteEndPoint.Address.ToString(),
                        result.RemoteEndPoint.Port.ToString(),
                        result.Buffer));
                }
            }
            catch (ObjectDisposedException)
            {
                // StopUdp closed the client.
            }
            catch (SocketException)
            {
                // StopUdp closed the client.
            }
        }
    }
}
