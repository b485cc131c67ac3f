/*
 * Declares an exception type that passes an optional message and inner exception to Exception.
 */
namespace Valbetra.Uvc.Rtdb;

using System;

public class RtdbEntryCastException : Exception
{
    public RtdbEntryCastException()
    {
    }

    public RtdbEntryCastException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Wraps a causing exception as InnerException, so its type and stack trace are kept.
    /// </summary>
    public RtdbEntryCastException(string message, Exception inner)
        : base(message, inner)
    {
    }
}
