/*
 * Lists the application events that Notify dispatches and that informed objects subscribe to.
 */
namespace Valbetra.Uvc.Core
{
    public enum ApplicationEventTypes
    {
        Start,
        Init,
        DemoMode,
        Connected,
        LoadStarted,
        LoadFinished,
        LoadProgressChanged,
        AccessLevelChanged,
        Disconnected,
        Close
    }
}
