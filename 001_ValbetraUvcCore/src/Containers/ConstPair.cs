namespace Valbetra.Uvc.Core.Containers
{
    /// <summary>
    /// Readonly fields fix both values at construction. Unlike ConstCouple, the two values may have
    /// different types.
    /// </summary>
    public class ConstPair<TFirst, TSecond> : IConstPair<TFirst, TSecond>
    {
        private readonly TFirst f;
        private readonly TSecond s;

        public ConstPair(TFirst f, TSecond s)
        {
            this.f = f;
            this.s = s;
        }

        public TFirst First
        {
            get
            {
                return f;
            }
        }

        public TSecond Second
        {
            get
            {
                return s;
            }
        }
    }
}
