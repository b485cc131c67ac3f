/*
 * Enumerates four main page states, with Main as the default value zero.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    public enum MainPageState
    {
        Main,
        Operation,
        Fan,
        Bypass
    }
}
