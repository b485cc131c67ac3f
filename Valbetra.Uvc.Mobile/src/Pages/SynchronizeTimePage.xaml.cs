/*
 * Builds the page from its XAML through InitializeComponent; no further logic.
 */
namespace Valbetra.Uvc.Mobile.Pages
{
    public partial class SynchronizeTimePage : BasePage
    {
        public SynchronizeTimePage()
        {
            InitializeComponent();
        }
    }
}
