/*
 * Row holding a float value, described by a float config entry.
 */
namespace Valbetra.Uvc.Rtdb
{
    public class FloatRtdbRow : BaseRtdbRow<float, FloatRtdbConfigEntry>
    {
        public FloatRtdbRow(FloatRtdbConfigEntry configEntry) : base(configEntry)
        {
            
        }
    }
}
