/*
 * Holds FPC test log data: each entry pairs a timestamp with four byte readings, and the header
 * holds a record size and last log number. The storage pairs one header with the entries, sorted
 * oldest first, and drops null or unset-time entries once, at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valbetra.Uvc.Rtdb.Logs
{
    public class FPCTestLogEntry : IEntry
    {
        private readonly DateTime timeStamp;
        //Constructor
        public FPCTestLogEntry(DateTime timeStamp)
        {
            this.timeStamp = timeStamp;
        }
        //property definition
        public DateTime TimeStamp
        {
            get { return timeStamp; }
        }
        public byte FPC1 { get; set; }
        public byte FPC2 { get; set; }
        public byte FPC3 { get; set; }
        public byte FPC4 { get; set; }
    }

    public class FPCTestLogHeader : IHeader
    {
        private readonly int sizeRec;
        private readonly int lastLogNum;
        public FPCTestLogHeader(int sizeRec, int lastLogNum)
        {
            this.sizeRec = sizeRec;
            this.lastLogNum = lastLogNum;
        }

        public int SizeHistoryRec { get { return sizeRec; } }
        public int LastLogNum { get { return lastLogNum; } }
    }

    public class FPCTestStorage : IFPCTestStorage, ILogStorage<FPCTestLogHeader, FPCTestLogEntry>
    {
        private readonly FPCTestLogHeader header;
        private readonly IEnumerable<FPCTestLogEntry> entries;

        public FPCTestStorage(FPCTestLogHeader header, IEnumerable<FPCTestLogEntry> entries)
        {
            this.header = header;
            var comparer = new DateTimeComparer();
            // The sort runs before the filters, so null entries get DateTime.MinValue as a key
            // just to pass through OrderBy and are then removed. The stable sort keeps equal
            // timestamps in input order. ToArray fixes the result, so later reads don't rerun the
            // query. A null input leaves entries null.
            this.entries = entries == null ? null : entries.OrderBy(s => s == null ? DateTime.MinValue : s.TimeStamp, comparer).Where(hle => hle != null).Where(hle => hle.TimeStamp != DateTime.MinValue).ToArray();
        }
        public FPCTestLogHeader Header { get { return header; } }
        public IEnumerable<FPCTestLogEntry> Entries { get { return entries; } }
        public int Count { get { return entries.Count(); } }
        private sealed class DateTimeComparer : Comparer<DateTime>
        {
            /// <summary>
            /// DateTime.Compare orders by ticks alone, so Kind is ignored.
            /// </summary>
            public override int Compare(DateTime x, DateTime y)
            {
                return DateTime.Compare(x, y);
            }
        }
    }
}
