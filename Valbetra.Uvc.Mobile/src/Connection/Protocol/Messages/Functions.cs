namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Функции протокола
    /// </summary>
    public enum Functions : byte
    {
        /// <summary>
        /// Чтение Coil битов
        /// </summary>
        X01ReadCoils = 0x01,
        /// <summary>
        /// Чтение статуса Input битов
        /// </summary>
        X02ReadDiscreteInputs = 0x02,
        /// <summary>
        /// Чтение занчений Holding Registers
        /// </summary>
        X03ReadHoldingRegisters = 0x03,
        /// <summary>
        /// Чтение Input регистров
        /// </summary>
        X04ReadInputRegisters = 0x04,
        /// <summary>
        /// Запись Регистров
        /// </summary>
        X10WriteMultipleRegisters = 0x10,
        /// <summary>
        /// Чтение файла
        /// </summary>

        X14ReadFileRecord = 0x14


    }

}
