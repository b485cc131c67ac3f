/*
 * Keeps the last Data of one float row in val. It sets val before calling the base OnChanged, so
 * Value and GetValue already return the new number.
 */
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class FloatRtdbDataHandler : RtdbDataHandler
    {
        public FloatRtdbDataHandler(FloatRtdbRow row)
            : base(row)
        { }

        public float Value => val;

        protected override void OnChanged(IRtdbRow sender)
        {
            val = ((FloatRtdbRow) sender).Data;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        private float val;
    }
}
