using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Protocols;
using System.Collections.Generic;
using System.Linq;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Сообщение ответ X14ответ - 'Чтение записей файла'
    /// </summary>
    public class X14RtuResponseMessage : IRtuResponseMessage
    {
        /// <summary>
        /// Тип для ссылки в подзапросах и подответах
        /// </summary>
        internal const int ReferenceTypeValue = 6;

        /// <summary>
        /// Протокол
        /// </summary>
        private static readonly ModbusRtuProtocol Protocol = ProtocolConservator.Rtu;

        /// <summary>
        /// Адрес
        /// </summary>
        private readonly byte slaveAddress;

        /// <summary>
        /// Длина данных для ответа
        /// </summary>
        private readonly byte dataLength;

        /// <summary>
        /// Ответы
        /// </summary>
        private readonly IEnumerable<X14RtuSubResponse> subResp;

        /// <summary>
        /// Контрольная сумма сообщения, CRC
        /// </summary>
        private readonly Word crc;

        /// <summary>
        /// Пакет для отправки
        /// </summary>
        private readonly int[] package;

        /// <summary>
        /// Создает новый объект сообщения X14
        /// </summary>
        /// <param name="slaveAddress">Адрес подчиненного</param>
        /// <param name="subResponses">Ответы</param>
        public X14RtuResponseMessage(byte slaveAddress, params X14RtuSubResponse[] subResponses)
        {
            // Сохраним параметры
            this.slaveAddress = slaveAddress;
            // The array is kept by reference; a null array throws in Sum below.
            subResp  = subResponses;

            // Создаем пакет
            const int baseLength = 3;

            // Высчитаем длину всех подзапросов
            // The total is cut to one byte, so sums above 255 wrap and no longer match the data
            // that follows.
            this.dataLength = (byte)subResponses.Sum(resp => resp.GetSize());

            // Создадим часть пакета
            var preCrcPackage = new int[baseLength + this.dataLength];

            // Заполняем базовый пакет
            preCrcPackage[0] = slaveAddress; // [0] Адрес
            preCrcPackage[1] = (byte)Function;
            // Byte 2 is the total length of all sub-responses.
            preCrcPackage[2] = this.dataLength;

            // Начнем заполнять данные
            int j = 3;

            // Вставим данные в пакет
            foreach (X14RtuSubResponse response in subResp)
            {
                byte[] data = response.ToBytes();
                for (int i = 0; i < data.Length; i++)
                {
                    preCrcPackage[j] = data[i];
                    j++;
                }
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

            // A copy, so the stored frame stays as hashed.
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
        /// Длина данных в байтах
        /// </summary>
        public byte DataLength
        {
            // This is the wrapped byte value, the one written into the frame.
            get { return dataLength; }
        }

        /// <summary>
        /// Подответы
        /// </summary>
        public IEnumerable<X14RtuSubResponse> SubResponses
        {
            // The array passed to the constructor, not a copy.
            get { return subResp; }
        }
    }
}
