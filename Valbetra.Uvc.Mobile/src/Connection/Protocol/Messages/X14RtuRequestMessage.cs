using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Protocols;
using System.Collections.Generic;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Команда-запрос X14 - 'Чтение записей файла'
    /// </summary>
    public class X14RtuRequestMessage : IRtuRequestMessage
    {
        /// <summary>
        /// Протокол
        /// </summary>
        private static readonly ModbusRtuProtocol Protocol = ProtocolConservator.Rtu;

        /// <summary>
        /// Адрес тепловычислителя
        /// </summary>
        private readonly byte slaveAddress;

        /// <summary>
        /// Длины данных
        /// </summary>
        private readonly byte byteCount;

        /// <summary>
        /// Запросы
        /// </summary>
        private readonly IEnumerable<X14RtuSubRequest> subReqs;

        /// <summary>
        /// Контрольная сумма сообщения, CRC
        /// </summary>
        private readonly Word crc;

        /// <summary>
        /// Пакет для отправки
        /// </summary>
        private readonly int[] package;

        /// <summary>
        /// Создает новый запрос чтения записей файла
        /// </summary>
        /// <param name="slaveAddress">Адрес подчиненного</param>
        /// <param name="subRequests">Подзапросы с параметрами</param>
        public X14RtuRequestMessage(byte slaveAddress, params X14RtuSubRequest[] subRequests)
        {
            // Сохраним параметры
            this.slaveAddress = slaveAddress;
            // The caller's array is kept by reference, not copied; a null array throws on Length
            // below.
            subReqs = subRequests;

            // Создаем кадр без контрольной суммы
            const int baseLength = 3;

            // Высчитаем длину подзапросов
            int dataLength = subRequests.Length * X14RtuSubRequest.ByteLength; // 7 байт у каждого подзапроса
            // Each sub-request is 7 bytes, so the byte count overflows one byte beyond 36
            // sub-requests (36 * 7 = 252).
            byteCount = (byte)dataLength;

            // Создадим пакет
            var preCrcPackage = new int[baseLength + byteCount];

            // Заполняем базовый пакет
            preCrcPackage[0] = slaveAddress; // [0] Адрес
            // Byte 2 holds the total sub-request length, e.g. 2 sub-requests give 14 and a body of
            // 17 values.
            preCrcPackage[1] = (byte)Function;
            preCrcPackage[2] = byteCount;

            // j marks the start of the current 7-byte sub-request: the type, then file, record and
            // length words, each high byte first.
            for (int i = 0, j = 3; i < subRequests.Length; i++)
            {
                X14RtuSubRequest subRequest = subRequests[i];
                
                // Добавляем байты подзапроса
                preCrcPackage[j] = subRequest.ReferenceType;

                // Добавим файл
                PairData<byte, byte> refData = DataConverter.ToBytes(subRequest.FileNumber);
                preCrcPackage[j + 1] = refData.High;
                preCrcPackage[j + 2] = refData.Low;

                // Добавим записи
                refData = DataConverter.ToBytes(subRequest.RecordNumber);
                preCrcPackage[j + 3] = refData.High;
                preCrcPackage[j + 4] = refData.Low;

                // Добавим длину команды
                refData = DataConverter.ToBytes(subRequest.RecordLength);
                preCrcPackage[j + 5] = refData.High;
                preCrcPackage[j + 6] = refData.Low;

                // Увеличим на байты подзапроса (чтобы задать место следующему)
                j += X14RtuSubRequest.ByteLength;
            }

            // Втавляем контрольную сумму => получаем пакет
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
            // The stored ints are cast to bytes on output.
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

            // A copy, so the frame and its CRC cannot be changed from outside.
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
            get { return Functions.X14ReadFileRecord; }
        }

        /// <summary>
        /// Количество байт подзапросов
        /// </summary>
        public int ByteCount
        {
            // This is the cut byte value, not the 7-per-item count recomputed.
            get { return byteCount; }
        }

        /// <summary>
        /// Подзапросы типа ссылки
        /// </summary>
        public IEnumerable<X14RtuSubRequest> SubRequests
        {
            // The same array instance that was passed in.
            get { return subReqs; }
        }
    }
}
