using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class Co2VocRtdbDataHandler : RtdbDataHandler
    {
        public Co2VocRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        /// <summary>
        /// The sensor kind: 0 is a CO2 sensor, anything else a VOC sensor.
        /// </summary>
        public bool IsCo2 => val == 0;

        protected override void OnChanged(IRtdbRow sender)
        {
            val = ((UIntRtdbRow) sender).Data;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        private uint val;
    }
}
