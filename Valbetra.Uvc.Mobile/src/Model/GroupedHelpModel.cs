/*
 * Observable group of help entries that carries a long and a short name for the group.
 */
using System.Collections.ObjectModel;

namespace Valbetra.Uvc.Mobile.Model
{
    public class GroupedHelpModel : ObservableCollection<HelpModel>
    {
        public string LongName { get; set; }
        public string ShortName { get; set; }
    }
}
