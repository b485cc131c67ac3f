/*
 * Wraps one 32-bit RTDB value and splits it into 16-bit halves, or joins two halves into one
 * value.
 */
using System;

namespace Valbetra.Uvc.Rtdb.Models
{
    /// <summary>
    ///     Raw RTDB data container
    /// </summary>
    public struct RawData
    {
        private readonly uint raw;

        public RawData(uint binary)
        {
            this.raw = binary;
        }

        public RawData(ushort high, ushort low)
        {
            // High fills the top 16 bits and low the bottom: high 0x0001 and low 0x0002 give
            // 0x00010002.
            this.raw = ((uint) high << 16) | low;
        }

        public uint RawValue => this.raw;

        public ushort High => (ushort) (this.raw >> 16);

        public ushort Low => (ushort) (this.raw & 0xffffu);

        public byte[] ToArray()
        {
            // Byte order follows BitConverter, so on little-endian machines the lowest byte comes
            // first.
            return BitConverter.GetBytes(this.raw);
        }
    }
}
