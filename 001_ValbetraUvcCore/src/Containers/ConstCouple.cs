namespace Valbetra.Uvc.Core.Containers
{
    /// <summary>
    /// Represents unmodifiable couple of values.
    /// </summary>
    /// <typeparam name="TData">Type of values.</typeparam>
    public class ConstCouple<TData> : IConstCouple<TData>
    {
        /// <summary>
        /// Both values share the type TData. Readonly fixes only which object is held, and a
        /// mutable TData can still change internally.
        /// </summary>
        private readonly TData frst;
        private readonly TData scnd;

        public ConstCouple(TData frst, TData scnd)
        {
            this.frst = frst;
            this.scnd = scnd;
        }

        public TData First
        {
            get
            {
                return frst;
            }
        }

        public TData Second
        {
            get
            {
                return scnd;
            }
        }
    }
}
