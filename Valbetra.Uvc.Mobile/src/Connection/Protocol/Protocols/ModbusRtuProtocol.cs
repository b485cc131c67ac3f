using System;
using Valbetra.Uvc.Mobile.Connection.Protocol.Crc;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Protocols
{
    /// <summary>
    /// Протокол Modbus RTU: кадр - данные и два байта CRC; кадр Modbus TCP - данные без CRC
    /// </summary>
    public class ModbusRtuProtocol : IProtocol
    {
        /// <summary>
        /// Длина CRC в байтах
        /// </summary>
        private const int CrcLength = 2;

        /// <summary>
        /// Вычислить контрольный код
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>кэ</returns>
        public int CalcCrc(int[] data)
        {
            // Crc16 returns the CRC byte-swapped, so writing it high byte first puts the low CRC
            // byte on the wire first, as Modbus RTU wants.
            return Crc16.Calculate(data);
        }

        /// <summary>
        /// Проверить пакет на соответсвие пототолу
        /// </summary>
        /// <param name="package">пакет</param>
        /// <returns>соответсвтвие</returns>
        public bool CheckAccessory(int[] package)
        {
            // The shortest RTU frame is address, function and the CRC.
            return package != null && package.Length >= 2 + CrcLength;
        }

        /// <summary>
        /// Проверить кэ
        /// </summary>
        /// <param name="data">данные</param>
        /// <param name="crc">кэ</param>
        /// <returns>правильное/нет</returns>
        public bool CheckCrc(int[] data, int crc)
        {
            return CalcCrc(data) == crc;
        }

        /// <summary>
        /// Создать пакет
        /// </summary>
        /// <param name="data">данные</param>
        /// <param name="crc">кэ</param>
        /// <returns>пакет</returns>
        public int[] CreatePackage(int[] data, int crc)
        {
            // The CRC goes after the data, high byte of the (swapped) value first.
            var package = new int[data.Length + CrcLength];
            data.CopyTo(package, 0);
            package[data.Length]     = (crc >> 8) & 0xFF;
            package[data.Length + 1] = crc & 0xFF;

            return package;
        }

        /// <summary>
        /// Создать пакет
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>пакет</returns>
        public int[] CreatePackage(int[] data)
        {
            return CreatePackage(data, CalcCrc(data));
        }

        /// <summary>
        /// Создать пакет Modbus TCP: данные уже содержат заголовок MBAP, CRC не добавляется
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>пакет</returns>
        public int[] CreatePackageTcp(int[] data)
        {
            var package = new int[data.Length];
            data.CopyTo(package, 0);

            return package;
        }

        /// <summary>
        /// Вытащить данные из пакета
        /// </summary>
        /// <param name="package">пакет</param>
        /// <returns>данные</returns>
        public int[] GetData(int[] package)
        {
            var data = new int[package.Length - CrcLength];
            Array.Copy(package, data, data.Length);

            return data;
        }

        /// <summary>
        /// Проверка пакета
        /// </summary>
        /// <param name="package">пакет</param>
        /// <returns>правильный/нет</returns>
        public bool IsValid(int[] package)
        {
            return CheckAccessory(package) && CheckCrc(GetData(package), GetCrc(package));
        }

        /// <summary>
        /// Ответ-ошибка: в коде функции (data[1]) взведен старший бит
        /// </summary>
        public bool IsErrorPackage(int[] data)
        {
            return data.Length > 1 && (data[1] & 0x80) != 0;
        }

        /// <summary>
        /// Код ошибки ответа-ошибки: байт за кодом функции
        /// </summary>
        public int GetErrorCode(int[] data)
        {
            return data[2];
        }

        /// <summary>
        /// CRC, записанный в пакете
        /// </summary>
        public int GetCrc(int[] package)
        {
            return (package[package.Length - 2] << 8) | package[package.Length - 1];
        }
    }
}
