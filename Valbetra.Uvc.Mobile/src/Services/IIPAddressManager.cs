/*
 * Declares a single method that returns an IP address as a string.
 */
namespace Valbetra.Uvc.Mobile.Services
{
    public interface IIPAddressManager
    {
        string GetIPAddress();
    }
}
