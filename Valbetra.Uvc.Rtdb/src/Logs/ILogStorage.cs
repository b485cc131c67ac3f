using System.Collections.Generic;

namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    ///     Common interface of log container
    /// </summary>
    public interface ILogStorage<THeader, TEntry>
        where THeader : IHeader
        where TEntry : IEntry
    {
        /// <summary>
        ///     Header of log storage
        /// </summary>
        THeader Header { get; }

        /// <summary>
        ///     Collection of log records
        /// </summary>
        IEnumerable<TEntry> Entries { get; }

        /// <summary>
        ///     Count of log records in storage
        /// </summary>
        int Count { get; }
    }
}
