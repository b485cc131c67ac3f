/*
 * Extends the component handler with BoardSystems, taken from the top byte of the same row value.
 */
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class SystemIdRtdbDataHandler : SystemComponentsRtdbDataHandler
    {
        private int boardSystems;

        public SystemIdRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        {
        }

        /// <summary>
        /// Проверка максимального фанкойла, который может быть подключен к данной плате
        /// </summary>
        public int BoardSystems => boardSystems;

        protected override void OnChanged(IRtdbRow sender)
        {
            var systemId = ((Valbetra.Uvc.Rtdb.UIntRtdbRow) sender).Data;


            // Shifting by 24 and casting to byte keeps bits 24–31, for example 0x0A001234 gives
            // 10. The base call that follows updates the components and raises Changed.
            boardSystems = (byte) (systemId >> 24);

            base.OnChanged(sender);
        }
    }
}
