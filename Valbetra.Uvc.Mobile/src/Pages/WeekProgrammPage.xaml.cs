/*
 * Builds the page from its XAML through InitializeComponent; no further logic.
 */
namespace Valbetra.Uvc.Mobile.Pages
{
    public partial class WeekProgrammPage : BasePage
    {
        public WeekProgrammPage()
        {
            InitializeComponent();
        }
    }
}
