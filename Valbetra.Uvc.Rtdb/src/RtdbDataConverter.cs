/*
 * Converts between the 32-bit raw words stored in RTDB records and typed values: unsigned and
 * signed integers, floats, UTF-8 text and a packed version number. Typed rows and plain values
 * become RawData by reinterpreting their bits, and the reverse methods read a RawData or bare uint
 * back the same way, so an int, uint or float value round-trips unchanged. The class keeps no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Valbetra.Uvc.Rtdb.Models;

namespace Valbetra.Uvc.Rtdb
{
    public static class RtdbDataConverter
    {
        public static uint ToUInt32(uint raw)
        {
            return raw;
        }

        public static int ToInt32(uint raw)
        {
            // unchecked reinterprets the bits instead of range-checking, so 0xFFFFFFFF yields -1
            // rather than an overflow exception.
            return unchecked((int)raw);
        }

        public static float ToFloat(uint raw)
        {
            // Copies the bits through a byte array rather than converting numerically, so
            // 0x3F800000 yields 1.0f; both calls use the machine byte order, so the pair cancels
            // out.
            return BitConverter.ToSingle(BitConverter.GetBytes(raw), 0);
        }

        public static uint ToUInt32(RawData rawData)
        {
            return ToUInt32(rawData.RawValue);
        }

        public static int ToInt32(RawData rawData)
        {
            return ToInt32(rawData.RawValue);
        }

        public static float ToFloat(RawData rawData)
        {
            return ToFloat(rawData.RawValue);
        }

        /// <summary>
        /// Dispatches on the runtime type; any other implementation, or null, falls through every
        /// check to the ArgumentException.
        /// </summary>
        public static RawData ToRaw(IRtdbRow rtdbRow)
        {
            var uintRow = rtdbRow as UIntRtdbRow;
            if (uintRow != null)
            {
                return ToRaw(uintRow);
            }

            var floatRow = rtdbRow as FloatRtdbRow;
            if (floatRow != null)
            {
                return ToRaw(floatRow);
            }

            var intRow = rtdbRow as IntRtdbRow;
            if (intRow != null)
            {
                return ToRaw(intRow);
            }

            throw new ArgumentException("rtdbRow");
        }

        public static RawData ToRaw(UIntRtdbRow rtdbRow)
        {
            return new RawData(rtdbRow.Data);
        }

        public static RawData ToRaw(IntRtdbRow rtdbRow)
        {
            // The cast keeps the bit pattern, so -1 is stored as 0xFFFFFFFF, which ToInt32 turns
            // back into -1.
            return new RawData((uint)rtdbRow.Data);
        }

        public static RawData ToRaw(FloatRtdbRow rtdbRow)
        {
            return new RawData(BitConverter.ToUInt32(BitConverter.GetBytes(rtdbRow.Data), 0));
        }

        public static RawData ToRaw(double value)
        {
            // Narrows to float first, so any precision beyond single precision is lost before the
            // bits are stored.
            return ToRaw(Convert.ToSingle(value));
        }

        public static RawData ToRaw(float value)
        {
            return new RawData(BitConverter.ToUInt32(BitConverter.GetBytes(value), 0));
        }

        public static RawData ToRaw(uint value)
        {
            return new RawData(value);
        }

        public static RawData ToRaw(int value)
        {
            return new RawData((uint) value);
        }

        public static string ToUtf8String(params uint[] chars)
        {
            // Each word contributes four bytes in machine byte order; Trim then drops NUL padding
            // from both ends.
            var bytes = new List<byte>();
            foreach (var c in chars)
            {
                bytes.AddRange(BitConverter.GetBytes(c));
            }

            return Encoding.UTF8.GetString(bytes.ToArray(), 0, bytes.Count).Trim('\0');
        }

        public static uint[] Utf8StringToRaw(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new uint[0];
            }

            var utf8Bytes = Encoding.UTF8.GetBytes(value);
            // Rounds up to whole words: a 5-byte string needs 2 words, and its last 3 bytes are
            // zero-filled.
            var length = utf8Bytes.Length/4;
            if (utf8Bytes.Length%4 > 0)
            {
                length++;
            }

            var bytes = new byte[length*4];
            for (var i = 0; i < bytes.Length; i++)
            {
                if (i < utf8Bytes.Length)
                {
                    bytes[i] = utf8Bytes[i];
                }
                else
                {
                    bytes[i] = 0;
                }
            }

            var rawData = new uint[length];
            for (var i = 0; i < rawData.Length; i++)
            {
                // Each 4-byte group becomes one word, so ToUtf8String and GetString decode the
                // result back to the original text.
                rawData[i] = BitConverter.ToUInt32(bytes, (i*4));
            }

            return rawData;
        }

        public static string GetFirmwareVersion(uint raw)
        {
            // Only the low 16 bits are read: 0x0105 gives major 1, minor 5, and the "0#" format
            // pads the minor part, producing "1.05".
            var minor = raw & 0xff;
            var major = (raw >> 8) & 0xff;
            return string.Format("{0}.{1}", major, minor.ToString("0#"));
        }

        /// <summary>
        /// Decodes exactly like ToUtf8String.
        /// </summary>
        public static string GetString(params uint[] raws)
        {
            var bytes = new List<byte>();
            foreach (var raw in raws)
            {
                bytes.AddRange(BitConverter.GetBytes(raw));
            }

            return Encoding.UTF8.GetString(bytes.ToArray(), 0, bytes.Count).Trim('\0');
        }
    }
}
