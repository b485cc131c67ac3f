/*
 * Row holding an int value, described by an int config entry.
 */
namespace Valbetra.Uvc.Rtdb
{
    public class IntRtdbRow : BaseRtdbRow<int, IntRtdbConfigEntry>
    {
        public IntRtdbRow(IntRtdbConfigEntry configEntry) : base(configEntry)
        {
            
        }
    }
}
