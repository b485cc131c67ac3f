/*
 * Common contract of log entries: each record exposes the time stamp it was logged at.
 */
using System;

namespace Valbetra.Uvc.Rtdb.Logs
{
    public interface IEntry
    {
        DateTime TimeStamp { get; }
    }
}
