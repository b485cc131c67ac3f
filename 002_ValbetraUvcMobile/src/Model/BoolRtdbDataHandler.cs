using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class BoolRtdbDataHandler : RtdbDataHandler
    {
        public BoolRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        /// <summary>
        /// Any nonzero raw value counts as true.
        /// </summary>
        public bool Value => val;

        protected override void OnChanged(IRtdbRow sender)
        {
            val = ((UIntRtdbRow) sender).Data != 0;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        private bool val;
    }
}
