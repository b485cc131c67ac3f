using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class BusinessLogicStateRtdbDataHandler : RtdbDataHandler
    {
        public BusinessLogicStateRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        public BoardBusinessLogicStates Value => val;

        protected override void OnChanged(IRtdbRow sender)
        {
            val = (BoardBusinessLogicStates) ((UIntRtdbRow) sender).Data;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        private BoardBusinessLogicStates val;
    }
}
