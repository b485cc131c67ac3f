using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class SystemComponentsRtdbDataHandler : RtdbDataHandler
    {
        public SystemComponentsRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        public uint Value => val;

        protected override void OnChanged(IRtdbRow sender)
        {
            val = ((UIntRtdbRow) sender).Data;
            // Only the low 16 bits carry component flags; for example, 0x0A000005 gives 0x0005.
            components = val & 0xFFFF;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        /// <summary>
        /// Проверка на наличие того или иного комплектующего на плате
        /// </summary>
        public bool CheckComponent(BoardComponents component)
        {
            // True if any bit of component is set, so a flag lying above 0xFFFF always returns false.
            return (components & (uint) component) != 0;
        }


        private uint components;
        private uint val;
    }
}
