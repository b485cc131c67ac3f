/*
 * Numbers pollution levels from 0 to 3, declared highest first.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    public enum PollutionLevels
    {
        Level3 = 3,
        Level2 = 2,
        Level1 = 1,
        Level0 = 0
    }
}
