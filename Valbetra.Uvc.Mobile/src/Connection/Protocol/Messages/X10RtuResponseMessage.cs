using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Protocols;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Сообщение ответ X10 - 'Запись значений в регистры'
    /// </summary>
    public sealed class X10RtuResponseMessage : IRtuResponseMessage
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
        /// Создает новый объект сообщения для ответа X10
        /// </summary>
        /// <param name="slaveAddress">Адрес ведомого устройства</param>
        /// <param name="startAddress">Начальный регистр</param>
        /// <param name="quantity">Количество записанных регистров</param>
        public X10RtuResponseMessage(byte slaveAddress, Word startAddress, Word quantity)
        {
            // Сохраним параметры
            this.slaveAddress = slaveAddress;
            // Unlike the request, this reply carries no data, only the echo of the start address
            // and the count.
            this.startAddress = startAddress;
            this.quantity   = quantity;

            // Преобразуем данные в байты
            PairData<byte, byte> addrData = DataConverter.ToBytes(this.startAddress);
            // Both words are split high byte first for bytes 2..5.
            PairData<byte, byte> qtyData  = DataConverter.ToBytes(this.quantity);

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
            // The output bytes are the low bytes of the stored ints.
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

            // A copy, so the stored frame stays consistent with Crc.
            return ints;
        }

        /// <summary>
        /// Адрес подчиненного
        /// </summary>
        public byte Address
        {
            // The address given to the constructor, also frame byte 0.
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
            // The same function code as the request, so a reply can be matched to its request by
            // code.
            get { return Functions.X10WriteMultipleRegisters; }
        }

        /// <summary>
        /// Адрес начального регистра
        /// </summary>
        public Word StartingAddress
        {
            // StartingAddress and QuantityOfRegisters echo what was passed in; nothing checks them
            // against any request.
            get { return startAddress; }
        }

        /// <summary>
        /// Количество перезаписанных регистров
        /// </summary>
        public Word QuantityOfRegisters
        {
            // The count of registers, not bytes.
            get { return quantity; }
        }
    }
}
