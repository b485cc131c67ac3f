using System;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Transports
{
    /// <summary>
    /// Параметры полученного пакета
    /// </summary>
    public class PackageRecievedEventArgs : EventArgs
    {
        public PackageRecievedEventArgs(string remoteAddress, string remotePort, byte[] byteData)
        {
            RemoteAddress = remoteAddress;
            RemotePort    = remotePort;
            ByteData      = byteData;
        }

        /// <summary>
        /// Адрес отправителя
        /// </summary>
        public string RemoteAddress { get; }

        /// <summary>
        /// Порт отправителя
        /// </summary>
        public string RemotePort { get; }

        /// <summary>
        /// Данные пакета
        /// </summary>
        public byte[] ByteData { get; }
    }
}
