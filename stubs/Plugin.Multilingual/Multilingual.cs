// Stands in for the Plugin.Multilingual package. A small stand-in: the device culture is the
// current UI culture when the program starts.
using System.Globalization;

namespace Plugin.Multilingual
{
    public sealed class MultilingualImplementation
    {
        public CultureInfo DeviceCultureInfo { get; } = CultureInfo.CurrentUICulture;

        /// <summary>The app's culture; setting it sets the UI culture of every thread.</summary>
        public CultureInfo CurrentCultureInfo
        {
            get => CultureInfo.CurrentUICulture;
            set => CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = value;
        }
    }

    public static class CrossMultilingual
    {
        public static MultilingualImplementation Current { get; } = new MultilingualImplementation();
    }
}
