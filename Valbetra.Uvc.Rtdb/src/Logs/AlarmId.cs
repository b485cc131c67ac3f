/*
 * Numbers the alarms for log entries, with None at zero and E1 through E15 at one to fifteen.
 */
namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    ///     Alarm enumeration
    /// </summary>
    public enum AlarmId
    {
        None = 0,
        E1,
        E2,
        E3,
        E4,
        E5,
        E6,
        E7,
        E8,
        E9,
        E10,
        E11,
        E12,
        E13,
        E14,
        E15
    }
}
