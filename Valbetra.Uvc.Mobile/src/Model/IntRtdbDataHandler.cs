/*
 * Caches a signed row's int Data in val. OnChanged stores it before calling the base, so during
 * and after that call Value and the boxed GetValue return it.
 */
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class IntRtdbDataHandler : RtdbDataHandler
    {
        public IntRtdbDataHandler(IntRtdbRow row)
            : base(row)
        { }

        public int Value => val;

        protected override void OnChanged(IRtdbRow sender)
        {
            val = ((IntRtdbRow) sender).Data;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        private int val;
    }
}
