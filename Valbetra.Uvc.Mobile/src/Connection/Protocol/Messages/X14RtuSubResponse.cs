using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using System.Collections.Generic;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Подчикненный ответ в X14 ответе
    /// </summary>
    public class X14RtuSubResponse
    {
        /// <summary>
        /// Длина данных для ответа
        /// </summary>
        private readonly int fileResponseLength;

        /// <summary>
        /// Полученные данные
        /// </summary>
        private readonly IEnumerable<Word> regsData; 

        /// <summary>
        /// Создает новый объект ответа
        /// </summary>
        /// <param name="registersData">Данные для ответа</param>
        public X14RtuSubResponse(params Word[] registersData)
        {
            // The length counts the type byte plus 2 bytes per register: 3 registers give 7.
            fileResponseLength = registersData.Length * 2 + 1;
            // The caller's array is kept without a copy; a null array throws on Length above.
            regsData    = registersData;
        }

        /// <summary>
        /// Длина данных для ответа
        /// </summary>
        public int FileResponseLength
        {
            get { return fileResponseLength; }
        }

        /// <summary>
        /// Тип ссылки ответа
        /// </summary>
        public int ReferenceType
        {
            get { return X14RtuResponseMessage.ReferenceTypeValue; }
        }

        /// <summary>
        /// Данные ответа
        /// </summary>
        public IEnumerable<Word> RegistersData
        {
            get { return regsData; }
        }

        /// <summary>
        /// Возвращает занимаемый размер в байтах
        /// </summary>
        /// 
        /// <returns>Размер в байтах</returns>
        public int GetSize()
        {
            // The extra 1 is the leading length byte itself, so 3 registers take 8 bytes.
            return fileResponseLength + 1; // +1 - байт типа
        }

        /// <summary>
        /// Получает байтовый массив, описывающий объект
        /// </summary>
        /// 
        /// <returns>Массив байт, описывающих объект</returns>
        public byte[] ToBytes()
        {
            var array = new byte[GetSize()];
            // Byte 0 is the length and byte 1 the reference type; the length is cut to a byte
            // above 255.
            array[0] = (byte)fileResponseLength;
            array[1] = (byte)ReferenceType;

            // Начинаем с третьего байта
            int j = 2;
            foreach (Word word in RegistersData)
            {
                PairData<byte, byte> data = DataConverter.ToBytes(word);
                array[j] = data.High;
                array[j + 1] = data.Low;
                j += 2;
            }

            return array;
        }
    }
}
