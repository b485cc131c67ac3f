/*
 * Extends the read-only pair with setters, hiding the inherited getters through new.
 */
namespace Valbetra.Uvc.Core.Containers
{
    public interface IPair<TFirst, TSecond> : IConstPair<TFirst, TSecond>
    {
        new TFirst First { get; set; }

        new TSecond Second { get; set; }
    }
}
