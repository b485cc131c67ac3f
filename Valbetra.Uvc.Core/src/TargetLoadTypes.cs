/*
 * Kinds of entity a load can target, carried by LoadStartedEventArgs.
 */
namespace Valbetra.Uvc.Core
{
    public enum TargetLoadTypes
    {
        Alarms,
        Calibration,
        History,
        Database,
        Settings
    }
}
