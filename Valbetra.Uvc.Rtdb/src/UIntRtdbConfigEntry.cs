/*
 * Config entry with the type tag fixed to UINT, using uint for its limits and default.
 */
namespace Valbetra.Uvc.Rtdb
{
    public sealed class UIntRtdbConfigEntry : RtdbConfigEntry<uint, uint>
    {
        public UIntRtdbConfigEntry(
            ParameterNames parameter,
            uint max,
            uint min,
            uint def,
            ParameterAccess access) : base(parameter, ParameterTypes.UINT, max, min, def, access)
        {
        }
    }
}
