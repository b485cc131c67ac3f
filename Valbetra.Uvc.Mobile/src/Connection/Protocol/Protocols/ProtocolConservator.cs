namespace Valbetra.Uvc.Mobile.Connection.Protocol.Protocols
{
    /// <summary>
    /// Хранилище общих экземпляров протоколов
    /// </summary>
    public static class ProtocolConservator
    {
        /// <summary>
        /// Протокол Modbus RTU, общий для всех сообщений
        /// </summary>
        public static readonly ModbusRtuProtocol Rtu = new ModbusRtuProtocol();
    }
}
