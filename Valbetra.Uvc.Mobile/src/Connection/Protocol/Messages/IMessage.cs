using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Сообщение интерфейса
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// Преоброзует все данные в массив байтов
        /// </summary>
        /// <returns>преобренные в массив байтов данные</returns>
        byte[] ToBytes();

        /// <summary>
        /// Конвертирует всю информацию в массив целых чисел
        /// </summary>
        /// <returns>Массив данных инта</returns>
        int[] ToArray();
    }

    /// <summary>
    /// RTU Сообщения унтерфейчных сообщений
    /// </summary>
    public interface IRtuMessage : IMessage
    {
        /// <summary>
        /// Адресс закльюченнлых в пакет данных
        /// </summary>
        byte Address { get; }

        /// <summary>
        /// Контроллный код (CRC) данных в пакете
        /// </summary>
        Word Crc { get; }

        /// <summary>
        /// Тип операции, что выполняется на устройстве
        /// </summary>
        Functions Function { get; }
    }
}
