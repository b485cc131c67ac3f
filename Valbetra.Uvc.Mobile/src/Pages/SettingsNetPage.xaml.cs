/*
 * Builds the page from its XAML through InitializeComponent; no further logic.
 */
namespace Valbetra.Uvc.Mobile.Pages
{
    public partial class SettingsNetPage : BasePage
    {
        public SettingsNetPage()
        {
            InitializeComponent();
        }
    }
}
