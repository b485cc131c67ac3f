/*
 * Groups six setpoint rows, three for the unit and three external, under one handler. The base
 * raises Changed when any of them changes. Nothing is cached: each property reads its row's
 * current Data.
 */
using System;
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class VocSetpointRtdbDataHandler : RtdbDataHandler
    {
        private readonly UIntRtdbRow ppm1Unit;
        private readonly UIntRtdbRow ppm2Unit;
        private readonly UIntRtdbRow ppm3Unit;
        private readonly UIntRtdbRow ppm1External;
        private readonly UIntRtdbRow ppm2External;
        private readonly UIntRtdbRow ppm3External;

        public VocSetpointRtdbDataHandler(UIntRtdbRow ppm1Unit, UIntRtdbRow ppm2Unit, UIntRtdbRow ppm3Unit, UIntRtdbRow ppm1External, UIntRtdbRow ppm2External, UIntRtdbRow ppm3External)
            : base(ppm1Unit, ppm2Unit, ppm3Unit, ppm1External, ppm2External, ppm3External)
        {
            this.ppm1Unit = ppm1Unit;
            this.ppm2Unit = ppm2Unit;
            this.ppm3Unit = ppm3Unit;
            this.ppm1External = ppm1External;
            this.ppm2External = ppm2External;
            this.ppm3External = ppm3External;
        }

        /// <summary>
        /// Value throws NotSupportedException here, so consumers must read the six typed properties
        /// instead.
        /// </summary>
        protected override object GetValue()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A live read, so it reflects the row even before any Changed event has fired.
        /// </summary>
        public uint PPM1Unit => ppm1Unit.Data;

        public uint PPM2Unit => ppm2Unit.Data;

        public uint PPM3Unit => ppm3Unit.Data;

        public uint PPM1External => ppm1External.Data;

        public uint PPM2External => ppm2External.Data;

        public uint PPM3External => ppm3External.Data;
    }
}
