/*
 * Pairs an alarm log header with its entries to satisfy IAlarmStorage, and throws
 * ArgumentNullException when either argument is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valbetra.Uvc.Rtdb.Logs
{
    public class AlarmStorage : IAlarmStorage
    {
        private readonly AlarmLogHeader header;
        private readonly IEnumerable<AlarmLogEntry> entries;

        public AlarmStorage(AlarmLogHeader header, IEnumerable<AlarmLogEntry> entries)
        {
            if (header == null)
            {
                throw new ArgumentNullException(nameof(header));
            }

            if (entries == null)
            {
                throw new ArgumentNullException(nameof(entries));
            }

            this.header = header;
            // The sequence is stored by reference, not copied or sorted, so Entries gives back the
            // caller's sequence in its own order.
            this.entries = entries;
        }

        public AlarmLogHeader Header => this.header;

        public IEnumerable<AlarmLogEntry> Entries => this.entries;

        /// <summary>
        /// Count() may walk the whole sequence on each read, and a deferred query is rerun every
        /// time.
        /// </summary>
        public int Count => this.entries.Count();
    }
}
