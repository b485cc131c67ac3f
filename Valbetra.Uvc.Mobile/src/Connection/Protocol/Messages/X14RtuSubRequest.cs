using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Подзапрос для запроса X14
    /// </summary>
    public class X14RtuSubRequest
    {
        /// <summary>
        /// Длина данных запроса
        /// </summary>
        public const int ByteLength = 7;

        /// <summary>
        /// Номер файла
        /// </summary>
        private readonly Word fileNum;

        /// <summary>
        /// Номер записи в файле
        /// </summary>
        private readonly Word recordNum;

        /// <summary>
        /// Длина записи
        /// </summary>
        private readonly Word recordLength;

        /// <summary>
        /// Создает новый объект запроса
        /// </summary>
        /// <param name="fileNumber">Номер файла</param>
        /// <param name="recordNumber">Номер записи</param>
        /// <param name="recordLength">Длина записи</param>
        public X14RtuSubRequest(Word fileNumber, Word recordNumber, Word recordLength)
        {
            // The three words are stored as given; they are serialised by X14RtuRequestMessage in
            // the order file, record, length.
            this.fileNum  = fileNumber;
            this.recordNum  = recordNumber;
            this.recordLength = recordLength;
        }

        /// <summary>
        /// Тип ссылки
        /// </summary>
        public int ReferenceType
        {
            // This is always the shared value 6, the same one that responses use.
            get { return X14RtuResponseMessage.ReferenceTypeValue; }
        }

        /// <summary>
        /// Номер файла
        /// </summary>
        public Word FileNumber
        {
            get { return fileNum; }
        }

        /// <summary>
        /// Номер записи
        /// </summary>
        public Word RecordNumber
        {
            get { return recordNum; }
        }

        /// <summary>
        /// Длина записи
        /// </summary>
        /// Длина = СчитанныеРегистры * 2
        /// Ex: 0x02 => в одной записи будет 2 считанных регистра, длина записи будет равна 4
        public Word RecordLength
        {
            // In the frame this value is the number of registers to read.
            get { return recordLength; }
        }
    }
}
