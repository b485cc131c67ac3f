/*
 * Chooses the help list template: non-header HelpModel items get CommitTemplate.
 */
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class HelpDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate HeaderCommitTemplate { get; set; }

        public DataTemplate CommitTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Headers, null, and items of any other type all fall through to HeaderCommitTemplate.
            if (item is Model.HelpModel && (item as Model.HelpModel).IsHeader == false)
            {
                return CommitTemplate;
            }
            return HeaderCommitTemplate;
        }
    }
}
