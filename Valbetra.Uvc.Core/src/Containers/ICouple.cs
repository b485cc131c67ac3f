namespace Valbetra.Uvc.Core.Containers
{
    /// <summary>
    /// Represents coupled values which identity and values can be read and writed.
    /// </summary>
    /// <typeparam name="TData">Type of values.</typeparam>
    public interface ICouple<TData> : IConstCouple<TData>
    {
        /// <summary>
        /// new hides the inherited getters. Code holding IConstCouple sees only reading.
        /// </summary>
        new TData First { get; set; }
        new TData Second { get; set; }
    }
}
