/*
 * Row holding a uint value, described by a uint config entry.
 */
namespace Valbetra.Uvc.Rtdb
{
    public class UIntRtdbRow : BaseRtdbRow<uint, UIntRtdbConfigEntry>
    {
        public UIntRtdbRow(UIntRtdbConfigEntry configEntry) : base(configEntry)
        {
            
        }
    }
}
