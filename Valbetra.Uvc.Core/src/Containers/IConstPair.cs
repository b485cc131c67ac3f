/*
 * Read-only view of two values whose types may differ.
 */
namespace Valbetra.Uvc.Core.Containers
{
    public interface IConstPair<TFirst, TSecond>
    {
        TFirst First { get; }

        TSecond Second { get; }
    }
}
