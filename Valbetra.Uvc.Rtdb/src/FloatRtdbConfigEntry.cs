/*
 * Config entry with the type tag fixed to FLOAT, using float for its limits and default.
 */
namespace Valbetra.Uvc.Rtdb
{
    public sealed class FloatRtdbConfigEntry : RtdbConfigEntry<float, float>
    {
        public FloatRtdbConfigEntry(
            ParameterNames parameter,
            float max,
            float min,
            float def,
            ParameterAccess access) : base(parameter, ParameterTypes.FLOAT, max, min, def, access)
        {
        }
    }
}
