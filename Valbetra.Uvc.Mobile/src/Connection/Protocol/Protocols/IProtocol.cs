namespace Valbetra.Uvc.Mobile.Connection.Protocol.Protocols
{
    /// <summary>
    /// Интерфейс протоколов
    /// </summary>
    public interface IProtocol
    {
        /// <summary>
        /// Вычислить контрольный код
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>кэ</returns>
        int CalcCrc(int[] data);

        /// <summary>
        /// Проверить пакет на соответсвие пототолу
        /// </summary>
        /// <param name="package">пакет</param>
        /// <returns>соответсвтвие</returns>
        bool CheckAccessory(int[] package);

        /// <summary>
        /// Проверить кэ
        /// </summary>
        /// <param name="data">данные</param>
        /// <param name="crc">кэ</param>
        /// <returns>правильное/нет</returns>
        bool CheckCrc(int[] data, int crc);

        /// <summary>
        /// Создать пакет
        /// </summary>
        /// <param name="data">данные</param>
        /// <param name="crc">кэ</param>
        /// <returns>пакет</returns>
        int[] CreatePackage(int[] data, int crc);

        /// <summary>
        /// Создать пакет
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>пакет</returns>
        int[] CreatePackage(int[] data);

        /// <summary>
        /// Вытащить данные из пакета
        /// </summary>
        /// <param name="package">пакет</param>
        /// <returns>данные</returns>
        int[] GetData(int[] package);

        /// <summary>
        /// Проверка пакета
        /// </summary>
        /// <param name="package">пакет</param>
        /// <returns>правильный/нет</returns>
        bool IsValid(int[] package);

        /// <summary>
        /// Tells whether the data is an error reply instead of a normal one.
        /// </summary>
        bool IsErrorPackage(int[] data);

        /// <summary>
        /// Error code carried in an error reply. Only meaningful when IsErrorPackage is true for
        /// the same data.
        /// </summary>
        int GetErrorCode(int[] data);

        /// <summary>
        /// CRC value stored in the package, as opposed to CalcCrc, which computes one from data.
        /// </summary>
        int GetCrc(int[] package);
    }
}
