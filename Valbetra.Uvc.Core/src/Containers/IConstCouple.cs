/*
 * Read-only view of two values that share one type.
 */
namespace Valbetra.Uvc.Core.Containers
{
    public interface IConstCouple<TData>
    {
        TData First { get; }

        TData Second { get; }
    }
}
