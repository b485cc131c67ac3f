using System;
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class VocSetpointRtdbDataHandler : RtdbDataHandler
    {
        private readonly UIntRtdbRow u1;
        private readonly UIntRtdbRow u2;
        private readonly UIntRtdbRow u3;
        private readonly UIntRtdbRow e1;
        private readonly UIntRtdbRow e2;
        private readonly UIntRtdbRow e3;

        public VocSetpointRtdbDataHandler(UIntRtdbRow u1, UIntRtdbRow u2, UIntRtdbRow u3, UIntRtdbRow e1, UIntRtdbRow e2, UIntRtdbRow e3)
            : base(u1, u2, u3, e1, e2, e3)
        {
            this.u1 = u1;
            this.u2 = u2;
            this.u3 = u3;
            this.e1 = e1;
            this.e2 = e2;
            this.e3 = e3;
        }

        /// <summary>
        /// Reading Value throws here, so callers read the six PPM properties instead.
        /// </summary>
        protected override object GetValue()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// These read the rows live on each access, and Changed fires when any of the six rows
        /// changes.
        /// </summary>
        public uint PPM1Unit => u1.Data;

        public uint PPM2Unit => u2.Data;

        public uint PPM3Unit => u3.Data;

        public uint PPM1External => e1.Data;

        public uint PPM2External => e2.Data;

        public uint PPM3External => e3.Data;
    }
}
