using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class Co2VocRtdbDataHandler : UIntRtdbDataHandler
    {
        public Co2VocRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        /// <summary>
        /// The sensor kind: 0 is a CO2 sensor, anything else a VOC sensor.
        /// </summary>
        public bool IsCo2 => Value == 0;
    }
}
