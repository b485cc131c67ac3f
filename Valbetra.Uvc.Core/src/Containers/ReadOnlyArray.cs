using System.Collections.Generic;
using System.Linq;

namespace Valbetra.Uvc.Core.Containers
{
    /// <summary>
    /// Represents unmodifiable array.
    /// </summary>
    /// <typeparam name="TData">Type of elements in the array.</typeparam>
    public class ReadOnlyArray<TData>
    {
        private readonly TData[] datas;

        public ReadOnlyArray(IEnumerable<TData> elements)
        {
            // ToArray enumerates the source once and copies it, so later changes to the source do
            // not show here. Null input gives Length 0.
            datas = elements != null ? elements.ToArray() : new TData[] { };
        }

        /// <summary>
        /// Gets element by specified zero-based index.
        /// </summary>
        /// <param name="index">Index of element.</param>
        /// <returns>Element.</returns>
        public TData this[int index]
        {
            get
            {
                // An index below 0 or at least Length throws IndexOutOfRangeException. There is no
                // setter.
                return datas[index];
            }
        }

        /// <summary>
        /// Gets the length of the array.
        /// </summary>
        public int Length
        {
            get
            {
                return datas.Length;
            }
        }
    }
}
