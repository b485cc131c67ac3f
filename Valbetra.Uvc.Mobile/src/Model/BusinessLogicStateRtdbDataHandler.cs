/*
 * Reads the row's raw value as BoardBusinessLogicStates; numbers with no named member pass through
 * unchanged.
 */
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class BusinessLogicStateRtdbDataHandler : UIntRtdbDataHandler
    {
        public BusinessLogicStateRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        public new BoardBusinessLogicStates Value => (BoardBusinessLogicStates) base.Value;
    }
}
