/*
 * Config entry with the type tag fixed to INT, using int for its limits and default.
 */
namespace Valbetra.Uvc.Rtdb
{
    public sealed class IntRtdbConfigEntry : RtdbConfigEntry<int, int>
    {
        public IntRtdbConfigEntry(
            ParameterNames parameter,
            int max,
            int min,
            int def,
            ParameterAccess access) : base(parameter, ParameterTypes.INT, max, min, def, access)
        {
        }
    }
}
