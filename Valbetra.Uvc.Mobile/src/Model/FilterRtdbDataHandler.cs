using Valbetra.Uvc.Mobile.ViewModels;
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class FilterRtdbDataHandler : UIntRtdbDataHandler
    {
        public FilterRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        /// <summary>
        /// The raw filter dirtiness degree, 0 to 3, as a pollution level.
        /// </summary>
        public new PollutionLevels Value => (PollutionLevels) base.Value;
    }
}
