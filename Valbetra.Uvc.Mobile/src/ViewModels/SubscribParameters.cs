/*
 * A named read-only array of parameter names, built from any sequence of them.
 */
using Valbetra.Uvc.Core.Containers;
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.ViewModels
{
    public class SubscribParameters : ReadOnlyArray<ParameterNames>
    {
        public SubscribParameters(System.Collections.Generic.IEnumerable<ParameterNames> elements) : base(elements) { }
    }
}
