/*
 * Holds two values of one type, both set in the constructor and exposed through getters only. The
 * readonly fields mean neither reference can change after creation.
 */
namespace Valbetra.Uvc.Core.Containers
{
    /// <summary>
    /// Represents unmodifiable couple of values.
    /// </summary>
    /// <typeparam name="TData">Type of values.</typeparam>
    public class ConstCouple<TData> : IConstCouple<TData>
    {
        private readonly TData first;
        private readonly TData second;

        /// <summary>
        /// Either value may be null or default; nothing is checked.
        /// </summary>
        public ConstCouple(TData first, TData second)
        {
            this.first = first;
            this.second = second;
        }

        public TData First
        {
            get
            {
                return first;
            }
        }

        public TData Second
        {
            get
            {
                return second;
            }
        }
    }
}
