using Valbetra.Uvc.Mobile.ViewModels;
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class FilterRtdbDataHandler : RtdbDataHandler
    {
        public FilterRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        /// <summary>
        /// The raw filter dirtiness degree, 0 to 3, as a pollution level.
        /// </summary>
        public PollutionLevels Value => val;

        protected override void OnChanged(IRtdbRow sender)
        {
            val = (PollutionLevels) ((UIntRtdbRow) sender).Data;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        private PollutionLevels val;
    }
}
