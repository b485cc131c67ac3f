/*
 * Describes a socket connection to a host and port that is opened, closed, written and read as
 * byte arrays.
 */
namespace Valbetra.Uvc.Mobile.Connection.Transport
{
    public interface ISocketWrapper
    {
        string Host { get; }

        int Port { get; }

        int BytesToRead { get; }

        bool IsOpen { get; }

        void Open();

        void Close();

        byte[] Read();

        void WriteArray(byte[] message);

        byte[] ReadArray(int length);
    }
}
