using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class ActiveComponetsRtdbDataHandler : UIntRtdbDataHandler
    {
        public ActiveComponetsRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        /// <summary>
        /// True if any bit of the component is set in the row's value.
        /// </summary>
        public bool CheckComponent(Components component)
        {
            return (Value & (uint) component) != 0;
        }
    }
}
