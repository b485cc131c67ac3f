namespace Valbetra.Uvc.Mobile.Connection.Transport
{
    /// <summary>
    /// Base of the platform socket wrapper. The head registers one instance of its implementation
    /// (Register); the transport asks it for a socket per connection (GetSocket). Read and
    /// WriteArray of ISocketWrapper come from here; the implementation supplies the rest.
    /// </summary>
    public abstract class SocketWrapperBase
    {
        private static SocketWrapperBase implementation;

        public abstract string Host { get; set; }

        public abstract int Port { get; set; }

        /// <summary>
        /// Read/write timeout in milliseconds.
        /// </summary>
        public abstract int Timeout { get; set; }

        /// <summary>
        /// Sets the implementation whose GetSocketNative makes the transport's sockets.
        /// </summary>
        public static void Register(SocketWrapperBase socketWrapper)
        {
            implementation = socketWrapper;
        }

        /// <summary>
        /// A new socket to host:port from the registered implementation.
        /// </summary>
        public static ISocketWrapper GetSocket(string host, int port, int timeout)
        {
            return implementation.GetSocketNative(host, port, timeout);
        }

        public byte[] Read()
        {
            return ReadNative();
        }

        public void WriteArray(byte[] message)
        {
            WriteNative(message);
        }

        protected abstract ISocketWrapper GetSocketNative(string host, int port, int timeout);

        protected abstract bool WriteNative(byte[] message);

        protected abstract byte[] ReadNative();
    }
}
