using Valbetra.Uvc.Mobile.Services;

namespace Valbetra.Uvc.Mobile.Droid.Services
{
    /// <summary>
    /// The phone's address on its network. This machine has no phone network: the app's scan and
    /// discovery stay on loopback.
    /// </summary>
    public class IPAddressManager : IIPAddressManager
    {
        public string GetIPAddress()
        {
            return "127.0.0.1";
        }
    }
}
