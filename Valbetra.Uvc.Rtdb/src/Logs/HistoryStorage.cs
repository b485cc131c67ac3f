/*
 * Builds the history log view. The constructor sorts the entries by time stamp, drops null entries
 * and those stamped DateTime.MinValue, and keeps the result as an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valbetra.Uvc.Rtdb.Logs
{
    public class HistoryStorage : IHistoryStorage
    {
        private readonly HistoryLogHeader header;
        private readonly IEnumerable<HistoryLogEntry> entries;

        /// <summary>
        /// Orders time stamps the same way DateTime.Compare does, by their ticks.
        /// </summary>
        private sealed class DateTimeComparer : Comparer<DateTime>
        {
            public override int Compare(DateTime x, DateTime y)
            {
                return DateTime.Compare(x, y);
            }
        }

        public HistoryStorage(HistoryLogHeader header, IEnumerable<HistoryLogEntry> entries)
        {
            this.header = header;

            var comparer = new DateTimeComparer();
            // With null entries the field stays null, so Entries yields null rather than an empty
            // sequence.
            if (entries != null)
            {
                // Null entries get the key MinValue, so they sort first and are then removed by
                // the filters. OrderBy is stable, so entries with equal time stamps keep their
                // input order. ToArray takes a snapshot, so later changes to the source are not
                // seen.
                this.entries = entries
                    .OrderBy(s => s?.TimeStamp ?? DateTime.MinValue, comparer)
                    .Where(hle => hle != null)
                    .Where(hle => hle.TimeStamp != DateTime.MinValue)
                    .ToArray();
            }
        }

        public HistoryLogHeader Header => this.header;

        public IEnumerable<HistoryLogEntry> Entries => this.entries;

        public int Count => this.entries.Count();
    }
}
