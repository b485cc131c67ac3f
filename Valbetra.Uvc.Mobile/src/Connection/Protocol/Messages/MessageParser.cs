using System.Linq;
using Valbetra.Uvc.Core.Exceptions;
using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Protocols;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Разбор ответов Modbus TCP: заголовок MBAP (6 байт), адрес, функция, данные
    /// </summary>
    public static class MessageParser
    {
        /// <summary>
        /// Длина заголовка MBAP
        /// </summary>
        private const int MbapLength = 6;

        private static readonly ModbusRtuProtocol Protocol = ProtocolConservator.Rtu;

        /// <summary>
        /// Разобрать ответ X03: адрес, 0x03, число байт, регистры (старший байт первым)
        /// </summary>
        /// <param name="frame">кадр ответа целиком</param>
        /// <returns>ответ X03</returns>
        public static X03RtuResponseMessage ParseToX03RtuResponse(byte[] frame)
        {
            int[] pdu = GetPdu(frame, Functions.X03ReadHoldingRegisters, 3);

            int byteCount = pdu[2];
            if (pdu.Length < 3 + byteCount)
                throw new UvcException(string.Format("Short X03 reply: {0} of {1} data bytes", pdu.Length - 3, byteCount));

            var registers = new Word[byteCount / 2];
            for (int i = 0; i < registers.Length; i++)
                registers[i] = DataConverter.ToWord(pdu[3 + i * 2], pdu[4 + i * 2]);

            return new X03RtuResponseMessage((byte)pdu[0], registers);
        }

        /// <summary>
        /// Разобрать ответ X10: адрес, 0x10, начальный регистр, число регистров
        /// </summary>
        /// <param name="frame">кадр ответа целиком</param>
        /// <returns>ответ X10</returns>
        public static X10RtuResponseMessage ParseToX10RtuResponse(byte[] frame)
        {
            int[] pdu = GetPdu(frame, Functions.X10WriteMultipleRegisters, 6);

            return new X10RtuResponseMessage((byte)pdu[0], DataConverter.ToWord(pdu[2], pdu[3]), DataConverter.ToWord(pdu[4], pdu[5]));
        }

        /// <summary>
        /// Отрезает заголовок MBAP и проверяет ответ: не ошибка, нужная функция, не короче minLength
        /// </summary>
        private static int[] GetPdu(byte[] frame, Functions function, int minLength)
        {
            if (frame == null || frame.Length < MbapLength + 2)
                throw new UvcException("Short reply frame");

            int[] pdu = frame.Skip(MbapLength).ToInts();

            if (Protocol.IsErrorPackage(pdu))
            {
                if (pdu.Length < 3)
                    throw new UvcException("Short exception reply frame");
                throw new UvcException(string.Format("Exception reply to function 0x{0:X2}: code {1}", pdu[1] & 0x7F, Protocol.GetErrorCode(pdu)));
            }

            if (pdu[1] != (byte)function)
                throw new UvcException(string.Format("Reply to function 0x{0:X2}, expected 0x{1:X2}", pdu[1], (byte)function));

            if (pdu.Length < minLength)
                throw new UvcException(string.Format("Short reply to function 0x{0:X2}", pdu[1]));

            return pdu;
        }
    }
}
