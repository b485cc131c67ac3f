using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class ActiveComponetsRtdbDataHandler : RtdbDataHandler
    {
        public ActiveComponetsRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        public uint Value => val;

        protected override void OnChanged(IRtdbRow sender)
        {
            val = ((UIntRtdbRow) sender).Data;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        /// <summary>
        /// True if any bit of the component is set in the row's value.
        /// </summary>
        public bool CheckComponent(Components component)
        {
            return (val & (uint) component) != 0;
        }

        private uint val;
    }
}
