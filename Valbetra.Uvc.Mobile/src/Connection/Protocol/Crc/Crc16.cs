/*
 * Computes the CRC-16 used by Modbus RTU (initial value 0xFFFF, reflected polynomial 0xA001) over
 * a run of byte values. Four overloads repeat the same loop over arrays or sequences of bytes or
 * ints. Each overload returns the register with its two bytes swapped.
 */
using System.Collections.Generic;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Crc
{
    /// <summary>
    /// 16-ти битный контрольный код(ЦРЦ)
    /// </summary>
    public static class Crc16
    {
        /// <summary>
        /// Вычислить контрольный код(ЦРЦ)
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>Контрольный код</returns>
        public static ushort Calculate(byte[] data)
        {
            // The register starts as all ones. For empty input it stays unchanged, and the swap
            // below still yields 0xFFFF. A null argument throws when the foreach enumerates it.
            var crc = 0xFFFF;

            foreach (var b in data)
            {
                // Each byte enters the low eight bits, and the eight shifts push it out one bit at
                // a time, least significant bit first.
                crc ^= b;
                for (var i = 0; i < 8; i++)
                {
                    // The bit shifted out decides whether the reflected polynomial is folded back
                    // into the register.
                    var lowBit = crc & 0x01;
                    crc >>= 1;
                    if (lowBit != 0)
                        crc ^= 0xA001;
                }
            }
            // Swaps the two bytes, so a register of 0x1234 returns 0x3412. Writing the result high
            // byte first therefore sends the low CRC byte first.
            var high = crc << 8 & 0xFFFF;
            var low = crc >> 8 & 0xFF;
            return (ushort)(high | low);
        }

        /// <summary>
        /// Вычислить контрольный код(ЦРЦ)
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>Контрольный код</returns>
        public static ushort Calculate(int[] data)
        {
            var crc = 0xFFFF;

            foreach (var b in data)
            {
                // Each int is XORed in without masking, so only values from 0 to 255 give the same
                // result as the byte overloads.
                crc ^= b;
                for (var i = 0; i < 8; i++)
                {
                    var lowBit = crc & 0x01;
                    crc >>= 1;
                    if (lowBit != 0)
                        crc ^= 0xA001;
                }
            }
            var high = crc << 8 & 0xFFFF;
            var low = crc >> 8 & 0xFF;
            return (ushort)(high | low);
        }

        /// <summary>
        /// Вычислить контрольный код(ЦРЦ)
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>Контрольный код</returns>
        public static ushort Calculate(IEnumerable<int> data)
        {
            var crc = 0xFFFF;

            foreach (var b in data)
            {
                crc ^= b;
                for (var i = 0; i < 8; i++)
                {
                    var lowBit = crc & 0x01;
                    crc >>= 1;
                    if (lowBit != 0)
                        crc ^= 0xA001;
                }
            }
            var high = crc << 8 & 0xFFFF;
            var low = crc >> 8 & 0xFF;
            return (ushort)(high | low);
        }

        /// <summary>
        /// Вычислить контрольный код(ЦРЦ)
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>Контрольный код</returns>
        public static ushort Calculate(IEnumerable<byte> data)
        {
            var crc = 0xFFFF;

            foreach (var b in data)
            {
                crc ^= b;
                for (var i = 0; i < 8; i++)
                {
                    var lowBit = crc & 0x01;
                    crc >>= 1;
                    if (lowBit != 0)
                        crc ^= 0xA001;
                }
            }
            var high = crc << 8 & 0xFFFF;
            var low = crc >> 8 & 0xFF;
            return (ushort)(high | low);
        }
    }
}
