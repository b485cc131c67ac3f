using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Protocols;
using System.Collections.Generic;
using System.Linq;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Сообщение-ответ ModbusRTU для функции X03 - 'Чтение значений регистров'
    /// </summary>
    public sealed class X03RtuResponseMessage : IRtuResponseMessage
    {
        /// <summary>
        /// Код функции сообщения
        /// </summary>
        private const Functions MessageFunction = Functions.X03ReadHoldingRegisters;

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
        /// Контрольная сумма сообщения
        /// </summary>
        private readonly Word crc;

        /// <summary>
        /// Пакет
        /// </summary>
        private readonly int[] package;

        /// <summary>
        /// Создает новый объект сообщения
        /// </summary>
        /// <param name="addr">Адрес</param>
        /// <param name="registersData">Прочитанные данные</param>
        public X03RtuResponseMessage(byte addr, IEnumerable<Word> registersData)
        {
            this.addr     = addr;
            // The array is copied once here, so later changes to the caller's sequence do not
            // alter this message; a null sequence throws at this call.
            this.regsData = registersData.ToArray();

            // Создание пакета
            var preCrcPackage = new int[3 + ByteCount];

            // Заполнение части
            preCrcPackage[0] = addr;
            // The function code is read through the property, which always returns X03, so the
            // frame never depends on the unused constant.
            preCrcPackage[1] = (byte)Function;
            // ByteCount is two bytes per register, e.g. 3 registers give 6 and a frame body of 3 +
            // 6 = 9 values before the CRC; more than 127 registers no longer fit in one byte.
            preCrcPackage[2] = ByteCount;

            // Each register goes out high byte first, at offsets 3 + 2i and 4 + 2i; register
            // 0x1234 becomes 0x12, 0x34.
            for (var i = 0; i < regsData.Length; i++)
            {
                var data = DataConverter.ToBytes(regsData[i]);
                preCrcPackage[3 + i * 2] = data.High;
                preCrcPackage[4 + i * 2] = data.Low;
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
            // Every int is cut to its low byte, so the values must already lie in 0..255.
            return package.ToBytesWithCut();
        }

        /// <summary>
        /// Массив целых чисел
        /// </summary>
        public int[] ToArray()
        {
            // A copy is returned so callers cannot change the stored frame that the CRC was
            // computed over.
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
        /// Код функции Modbus
        /// </summary>
        public Functions Function
        {
            get { return Functions.X03ReadHoldingRegisters; }
        }

        /// <summary>
        /// Размер части данных в байтах
        /// </summary>
        public int ByteCount
        {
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
