/*
 * Holds three byte values, each kept to 0 through 255 by its type alone.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    public class IsolationHouseParameters
    {
        public byte SpeedRatio { get; set; }
        public byte AutoSetback { get; set; }
        public byte DutyCycle { get; set; }
    }
}
