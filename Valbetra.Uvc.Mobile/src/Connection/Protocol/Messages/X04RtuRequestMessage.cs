using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Protocols;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Команда-запрос X04 - 'Чтение входных регистров'
    /// </summary>
    public class X04RtuRequestMessage : IRtuRequestMessage
    {
        /// <summary>
        /// Протокол
        /// </summary>
        private static readonly ModbusRtuProtocol Protocol = ProtocolConservator.Rtu;

        /// <summary>
        /// Адрес
        /// </summary>
        private readonly byte slaveAddress;

        /// <summary>
        /// Адрес начального регистра
        /// </summary>
        private readonly Word startAddress;

        /// <summary>
        /// Число регистров
        /// </summary>
        private readonly Word quantity;

        /// <summary>
        /// Контрольная сумма сообщения, CRC
        /// </summary>
        private readonly Word crc;

        /// <summary>
        /// Пакет для отправки
        /// </summary>
        private readonly int[] package;

        /// <summary>
        /// Создает новый запрос чтения входных регистров
        /// </summary>
        /// <param name="slaveAddress">Адрес ведомого</param>
        /// <param name="startAddress">Адрес начального регистра</param>
        /// <param name="quantity">Количество регистров</param>
        public X04RtuRequestMessage(byte slaveAddress, Word startAddress, Word quantity)
        {
            // Сохраним параметры
            this.slaveAddress  = slaveAddress;
            this.startAddress = startAddress;
            this.quantity  = quantity;

            // Преобразуем данные в байты
            var addrData = DataConverter.ToBytes(this.startAddress);
            // Both the start address and the count are split high byte first, as the frame layout
            // below expects.
            var qtyData  = DataConverter.ToBytes(this.quantity);

            // Создаем кадр без контрольной суммы
            var preCrcPackage = new int[]
                                 {
                                     slaveAddress,
                                     (byte)Function,
                                     addrData.High, // [2] Хай регистра
                                     addrData.Low, // [3] Лоу регистра
                                     qtyData.High, // [4] Хай числа регистров
                                     qtyData.Low // [5] Лоу числа регистров
                                 };

            // Втавляем контрольную сумму => получаем пакет из 8 байт
            crc     = new Word(Protocol.CalcCrc(preCrcPackage));
            package = Protocol.CreatePackage(preCrcPackage, crc);
        }

        /// <summary>
        /// Возвращает байты в формате обрезанных полубайт
        /// </summary>
        /// 
        /// <returns>Байтовый массив</returns>
        public byte[] ToBytes()
        {
            // The stored ints are truncated to bytes; all of them come from bytes or byte casts,
            // so nothing is lost.
            return package.ToBytesWithCut();
        }

        /// <summary>
        /// Возвращает массив байтов, записанных в целые числа
        /// </summary>
        /// 
        /// <returns>Массив целых чисел, которые являются байтами</returns>
        public int[] ToArray()
        {
            // Создадим и выделим память
            var ints = new int[package.Length];
            package.CopyTo(ints, 0);

            // This is a fresh copy, so a caller's edits never reach the frame or its CRC.
            return ints;
        }

        /// <summary>
        /// Адрес ведомого
        /// </summary>
        public byte Address
        {
            // The slave address is stored as given and is also byte 0 of the frame.
            get { return slaveAddress; }
        }

        /// <summary>
        /// Контрольная сумма CRC
        /// </summary>
        public Word Crc
        {
            get { return crc; }
        }

        /// <summary>
        /// Код функции
        /// </summary>
        public Functions Function
        {
            // This value is cast to byte for frame byte 1, so the enum value must fit in a byte.
            get { return Functions.X04ReadInputRegisters; }
        }

        /// <summary>
        /// Адрес начального регистра
        /// </summary>
        public Word StartingAddress
        {
            // StartingAddress and QuantityOfRegisters return exactly the words written into bytes
            // 2..5 of the frame.
            get { return startAddress; }
        }

        /// <summary>
        /// Количество запрашиваемых регистров
        /// </summary>
        public Word QuantityOfRegisters
        {
            get { return quantity; }
        }
    }
}
