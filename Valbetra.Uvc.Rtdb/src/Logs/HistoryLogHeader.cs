/*
 * Header type for IHistoryStorage, holding two integers, the history record size and the last log
 * number, both set once by the constructor.
 */
namespace Valbetra.Uvc.Rtdb.Logs
{
    public class HistoryLogHeader : IHeader
    {
        private readonly int sizeRec;
        private readonly int lastLogNum;

        public HistoryLogHeader(int sizeRec, int lastLogNum)
        {
            this.sizeRec = sizeRec;
            this.lastLogNum = lastLogNum;
        }

        public int SizeHistoryRec => this.sizeRec;

        public int LastLogNum => this.lastLogNum;
    }
}
