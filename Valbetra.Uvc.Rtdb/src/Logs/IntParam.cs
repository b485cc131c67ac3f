/*
 * Holds one RTDB parameter as a signed int tagged with its name, built from a 16-bit register or
 * from RawData, and reports its type as INT.
 */
using System;

using Valbetra.Uvc.Rtdb.Models;

namespace Valbetra.Uvc.Rtdb.Logs
{
    public class IntParam : ParameterRec
    {
        private readonly int data;

        public IntParam(ushort raw, ParameterNames name)
            : base(name)
        {
            this.data = RawConvert(raw);
        }

        public IntParam(RawData rawData, ParameterNames name)
            : base(name)
        {
            this.data = RtdbDataConverter.ToInt32(rawData);
        }

        /// <summary>
        /// Reads the ushort's bytes back as a short and widens it, so 0xFFFF gives -1 and 0x8000
        /// gives -32768.
        /// </summary>
        private static int RawConvert(ushort raw)
        {
            return BitConverter.ToInt16(
                BitConverter.GetBytes(raw),
                0);
        }

        public override ParameterTypes Type => ParameterTypes.INT;

        public int Value => this.data;
    }
}
