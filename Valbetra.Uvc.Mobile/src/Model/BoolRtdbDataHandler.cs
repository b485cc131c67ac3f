using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class BoolRtdbDataHandler : UIntRtdbDataHandler
    {
        public BoolRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        /// <summary>
        /// Any nonzero raw value counts as true.
        /// </summary>
        public new bool Value => base.Value != 0;
    }
}
