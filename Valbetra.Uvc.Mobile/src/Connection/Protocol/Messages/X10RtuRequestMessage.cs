using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Protocols;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Команда-запрос X10 - 'Запись значений в регистры'
    /// </summary>
    public sealed class X10RtuRequestMessage : IRtuRequestMessage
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
        /// Значения регистров
        /// </summary>
        private readonly Word[] regsData; 

        /// <summary>
        /// Контрольная сумма сообщения, CRC
        /// </summary>
        private readonly Word crc;

        /// <summary>
        /// Пакет для отправки
        /// </summary>
        private readonly int[] package;

        /// <summary>
        /// Создает новый запрос записи в регистры
        /// </summary>
        /// <param name="slaveAddress">Адрес подчиненного</param>
        /// <param name="startAddress">Адрес начального регистра</param>
        /// <param name="quantity">Количество регистров</param>
        /// <param name="registersData">Значения для записи</param>
        /// <param name="tcp">Использовать протокол TCP</param>
        public X10RtuRequestMessage(byte slaveAddress, Word startAddress, Word quantity, IEnumerable<Word> registersData, bool tcp)
        {
            if (registersData == null)
                throw new ArgumentNullException("registersData");
            // The copy is taken before any other field is used, so the byte count and the loop
            // below see one fixed array.
            regsData        = registersData.ToArray();
            // Сохраним параметры
            this.slaveAddress = slaveAddress;
            this.startAddress = startAddress;
            this.quantity   = quantity;

            // Преобразуем данные в байты
            PairData<byte, byte> addrData = DataConverter.ToBytes(this.startAddress);
            PairData<byte, byte> qtyData  = DataConverter.ToBytes(this.quantity);
            // This word goes into header bytes 4..5 of the TCP variant only; the RTU frame never
            // uses it.
            PairData<byte, byte> length   = DataConverter.ToBytes((ushort)(7 + regsData.Length * 2));

            // Высчитаем длину данных
            int dataLength = regsData.Length * 2;

            // Создаем кадр без контрольной суммы
            var preCrcPackage = new int[(!tcp ? 7 : 13) + dataLength];
            if (!tcp)
            {
                preCrcPackage[0] = slaveAddress;
                preCrcPackage[1] = (byte)Function;
                preCrcPackage[2] = addrData.High; // [2] Хай регистра
                preCrcPackage[3] = addrData.Low; // [3] Лоу регистра
                preCrcPackage[4] = qtyData.High; // [4] Хай числа регистров
                preCrcPackage[5] = qtyData.Low; // [5] Лоу числа регистров
                // The byte count is the register data length (2 per value), not the requested
                // quantity.
                preCrcPackage[6] = dataLength; // [6] Длина данных
            }
            else
            {
                // Заголовок TCP
                preCrcPackage[0]  = 0;
                // Bytes 0..3 form fixed header values, and 4..5 the length; the RTU fields then
                // follow, shifted by 6.
                preCrcPackage[1]  = 1;
                preCrcPackage[2]  = 0;
                preCrcPackage[3]  = 0;
                preCrcPackage[4]  = length.High;
                preCrcPackage[5]  = length.Low;
                preCrcPackage[6]  = slaveAddress;
                preCrcPackage[7]  = (byte)Function;
                preCrcPackage[8]  = addrData.High;
                preCrcPackage[9]  = addrData.Low;
                preCrcPackage[10] = qtyData.High;
                preCrcPackage[11] = qtyData.Low;
                preCrcPackage[12] = dataLength;
            }

            // И помещаем туда данные
            int dataIndex = !tcp ? 7 : 13;
            
            // Заполнение части
            for (int i = 0; i < regsData.Length; i++, dataIndex += 2)
            {
                // Each value is written high byte first.
                var data = DataConverter.ToBytes(regsData[i]);

                // Вставляем данные
                preCrcPackage[dataIndex]   = data.High;
                preCrcPackage[dataIndex + 1] = data.Low;
            }

            // Вставляем контрольную сумму => получаем пакет
            crc     = new Word(Protocol.CalcCrc(preCrcPackage));
            // The RTU frame gets the CRC appended; the TCP frame is built by CreatePackageTcp from
            // the same body without being passed the CRC.
            if (!tcp)
                package = Protocol.CreatePackage(preCrcPackage, crc);
            else
                package = Protocol.CreatePackageTcp(preCrcPackage);
        }

        /// <summary>
        /// Значения для записи (в зависимости от запроса могут быть нулевыми)
        /// </summary>
        public Word[] RegistersData
        {
            // This returns the internal array itself, not a copy.
            get { return regsData; }
        }

        /// <summary>
        /// Возвращает байты в формате обрезанных полубайт
        /// </summary>
        /// 
        /// <returns>Байтовый массив</returns>
        public byte[] ToBytes()
        {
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

            return ints;
        }

        /// <summary>
        /// Адрес подчиненного
        /// </summary>
        public byte Address
        {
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
            get { return Functions.X10WriteMultipleRegisters; }
        }

        /// <summary>
        /// Адрес начального регистра
        /// </summary>
        public Word StartingAddress
        {
            get { return startAddress; }
        }

        /// <summary>
        /// Количество регистров для записи (не равно полученным данным, так как это количество регистров,
        /// а в регистрах 2 байта)
        /// </summary>
        public Word QuantityOfRegisters
        {
            get { return quantity; }
        }
    }
}
