/*
 * Holds two values of possibly different types, set once in the constructor and exposed read-only.
 * Unlike ConstCouple, First and Second may differ.
 */
namespace Valbetra.Uvc.Core.Containers
{
    public class ConstPair<TFirst, TSecond> : IConstPair<TFirst, TSecond>
    {
        private readonly TFirst first;
        private readonly TSecond second;

        public ConstPair(TFirst first, TSecond second)
        {
            this.first = first;
            this.second = second;
        }

        public TFirst First
        {
            get
            {
                return first;
            }
        }

        public TSecond Second
        {
            get
            {
                return second;
            }
        }
    }
}
