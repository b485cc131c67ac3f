/*
 * Turns one RTDB parameter value into a float tagged with its parameter name. The value can come
 * from a 16-bit register, a double or a RawData, and the record reports its type as FLOAT.
 */
using System;

using Valbetra.Uvc.Rtdb.Models;

namespace Valbetra.Uvc.Rtdb.Logs
{
    public class FloatParam : ParameterRec
    {
        private readonly float data;

        public FloatParam(ushort raw, ParameterNames name)
            : base(name)
        {
            this.data = RawConvert(raw);
        }

        public FloatParam(double raw, ParameterNames name)
            : base(name)
        {
            // Narrowing the double to float can lose precision.
            this.data = (float)raw;
        }

        public FloatParam(RawData rawData, ParameterNames name)
            : base(name)
        {
            // The whole 32-bit value goes through RtdbDataConverter.ToFloat, with no tenths
            // scaling in this constructor.
            this.data = RtdbDataConverter.ToFloat(rawData);
        }

        /// <summary>
        /// The ushort's bytes are reread as a short, so values above 32767 come out negative:
        /// 0xFFF6 gives -10 and then -1.0f, while 250 gives 25.0f.
        /// </summary>
        private static float RawConvert(ushort raw)
        {
            // Value is a signed fixed-point number with one decimal, so it is divided by 10
            return BitConverter.ToInt16(
                    BitConverter.GetBytes(raw),
                    0)
                   / 10.0f;
        }

        public override ParameterTypes Type => ParameterTypes.FLOAT;

        public float Value => this.data;
    }
}
