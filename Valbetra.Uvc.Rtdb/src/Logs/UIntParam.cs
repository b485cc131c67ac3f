/*
 * Holds one RTDB parameter as an unsigned int tagged with its name, built from a 16-bit register,
 * a double or RawData, and reports its type as UINT.
 */
using Valbetra.Uvc.Rtdb.Models;

namespace Valbetra.Uvc.Rtdb.Logs
{
    public class UIntParam : ParameterRec
    {
        private readonly uint data;

        public UIntParam(ushort raw, ParameterNames name)
            : base(name)
        {
            this.data = RawConvert(raw);
        }

        public UIntParam(double raw, ParameterNames name)
            : base(name)
        {
            // The cast drops any fraction toward zero, so 12.9 becomes 12.
            this.data = (uint)raw;
        }

        public UIntParam(RawData rawData, ParameterNames name)
            : base(name)
        {
            this.data = RtdbDataConverter.ToUInt32(rawData);
        }

        private static uint RawConvert(ushort raw)
        {
            // A ushort widens with zero extension, so 0xFFFF stays 65535, whereas IntParam reads
            // the same bits as -1.
            return raw;
        }

        public override ParameterTypes Type => ParameterTypes.UINT;

        public uint Value => this.data;
    }
}
