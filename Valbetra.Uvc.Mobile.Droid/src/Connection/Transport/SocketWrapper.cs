/*
 * Wraps a TcpClient as the platform byte transport behind SocketWrapperBase. Writes reconnect on
 * demand to the stored host and port, while reads return only what is already buffered, and the
 * stored timeout is applied to each stream operation.
 */
using System;
using System.Net.Sockets;
using Valbetra.Uvc.Mobile.Connection.Transport;

namespace Valbetra.Uvc.Mobile.Droid.Connection.Transport
{
	public sealed class SocketWrapper : SocketWrapperBase, ISocketWrapper
	{
		private String host;
		private int port;
		private int timeout;
		private TcpClient client;

		public SocketWrapper(String host, int port, int timeout) {
			// The client starts unconnected, and the first Open or write connects it.
			client = new TcpClient();
			this.host = host;
			this.port = port;
			this.timeout = timeout;
		}

		protected override ISocketWrapper GetSocketNative(string host, int port, int timeout)
		{
			client = new TcpClient();
			this.host = host;
			this.port = port;
			this.timeout = timeout;
			return new SocketWrapper(host, port, timeout);
		}

		public override string Host
		{
			get { return this.host; }
			set { this.host = value; }
		}

		public override int Port
		{
			get { return this.port; }
			set { this.port = value; }
		}

		public override int Timeout
		{
			get { return this.timeout; }
			set { this.timeout = value; }
		}

		public bool IsOpen
		{
			get { return client != null && client.Connected;}
		}

		protected override bool WriteNative(byte[] message) {
			ReOpenSocketIfNeeded();
			var stream = client.GetStream();
			stream.WriteTimeout = Timeout;
			stream.Write(message, 0, message.Length);
			return true;
		}

		public byte[] ReadArray(int length) {
			try {
				var stream = client.GetStream();
				byte[] data = new byte[length];
				stream.ReadTimeout = Timeout;
				// Trims the buffer to the count actually read, so asking for 10 bytes when 4
				// arrive returns a 4-byte array.
				Array.Resize(ref data, stream.Read(data, 0, data.Length));
				return data;
			} catch {
				return null;
			}
		}

		public int BytesToRead {
			get {
				return client != null ? client.Available : 0;
			}
		}

		void ReOpenSocketIfNeeded() {
			// A dropped client is closed before it is replaced, so its connection is released.
			if (client == null || !client.Connected) {
				if (client != null) {
					client.Close();
				}

				client = new TcpClient();
				client.Connect(Host, Port);
			}
		}

		public void Open() {
			ReOpenSocketIfNeeded();
		}

		public void Close() {
			if (client != null) {
				try {
					client.Close();
				} finally {
					// Because the field is cleared in finally, the next Open builds a fresh client
					// even if Close threw.
					client = null;
				}
			}
		}

		protected override byte[] ReadNative()
		{
			// Reads only the bytes already buffered, so with none available this returns an empty
			// array, and after Close null.
			return ReadArray(BytesToRead);
		}
	}
}
