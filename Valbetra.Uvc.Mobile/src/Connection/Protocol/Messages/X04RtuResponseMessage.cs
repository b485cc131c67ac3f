using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Protocols;
using System.Collections.Generic;
using System.Linq;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Сообщение-ответ ModbusRTU для функции X04 - 'Чтение значений входных регистров'
    /// </summary>
    public class X04RtuResponseMessage : IRtuResponseMessage
    {
        /// <summary>
        /// Код функции сообщения
        /// </summary>
        private const Functions MessageFunction = Functions.X04ReadInputRegisters;

        /// <summary>
        /// Протокол
        /// </summary>
        private static readonly ModbusRtuProtocol Protocol = ProtocolConservator.Rtu;

        /// <summary>
        /// Адрес
        /// </summary>
        private readonly byte addr;

        /// <summary>
        /// Полученные данные
        /// </summary>
        private readonly Word[] regsData;

        /// <summary>
        /// Контрольная сумма
        /// </summary>
        private readonly Word crc;

        /// <summary>
        /// Пакет
        /// </summary>
        private readonly int[] package;

        /// <summary>
        /// Создает новый объект сообщения для ответа
        /// </summary>
        /// <param name="addr">Адрес в сети</param>
        /// <param name="registersData">Прочитанное содержимое регистров</param>
        public X04RtuResponseMessage(byte addr, IEnumerable<Word> registersData)
        {
            this.addr     = addr;
            // The data is copied at once; ByteCount below depends on this array, so it must be set
            // before the frame is sized.
            this.regsData = registersData.ToArray();

            // Создаем пакет
            var preCrcPackage = new int[3 + ByteCount];

            // Заполняем часть
            preCrcPackage[0] = addr;
            preCrcPackage[1] = (byte)Function;
            // The byte count is written as one byte: 2 registers give 4, and the frame body is 3 +
            // 4 = 7 values before the CRC.
            preCrcPackage[2] = ByteCount;

            // j starts after the 3 header bytes and moves 2 per register, high byte before low.
            for (int i = 0, j = 3; i < regsData.Length; i++, j += 2)
            {
                PairData<byte, byte> data = DataConverter.ToBytes(regsData[i]);
                preCrcPackage[j]     = data.High;
                preCrcPackage[j + 1] = data.Low;
            }

            // Считаем CRC
            crc     = new Word(Protocol.CalcCrc(preCrcPackage));
            package = Protocol.CreatePackage(preCrcPackage, crc);
        }

        #region IRtuResponseMessage Members

        /// <summary>
        /// Байтовый массив
        /// </summary>
        public byte[] ToBytes()
        {
            // Each int is cast to its low byte on output.
            return package.ToBytesWithCut();
        }

        /// <summary>
        /// Массив целых чисел
        /// </summary>
        public int[] ToArray()
        {
            // Callers get a copy, leaving the stored frame unchanged.
            var ints = new int[package.Length];
            package.CopyTo(ints, 0);

            return ints;
        }

        /// <summary>
        /// Адрес подчиненного
        /// </summary>
        public byte Address
        {
            get { return addr; }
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
            get { return Functions.X04ReadInputRegisters; }
        }

        /// <summary>
        /// Количество байт данных
        /// </summary>
        public int ByteCount
        {
            // The count is derived from the data length and is never stored separately.
            get { return regsData.Length * 2; }
        }

        /// <summary>
        /// Полученные данные
        /// </summary>
        public Word[] RegistersData
        {
            get { return regsData; }
        }

        #endregion
    }
}
