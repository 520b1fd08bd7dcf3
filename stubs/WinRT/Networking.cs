// Stands in for Windows.Networking (HostName) and Windows.Networking.Sockets (StreamSocket,
// SocketError): a StreamSocket is a real TCP connection made with System.Net.Sockets.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Networking
{
    public enum HostNameType { DomainName = 0, Ipv4 = 1, Ipv6 = 2, Bluetooth = 3 }

    public sealed class HostName
    {
        /// <summary>Throws ArgumentException for a name that is not a host name or IP address.</summary>
        public HostName(string hostName)
        {
            if (string.IsNullOrEmpty(hostName) || Uri.CheckHostName(hostName) == UriHostNameType.Unknown)
                throw new ArgumentException("The parameter is incorrect.", nameof(hostName));
            RawName = hostName;
            var kind = Uri.CheckHostName(hostName);
            Type = kind == UriHostNameType.IPv4 ? HostNameType.Ipv4 : kind == UriHostNameType.IPv6 ? HostNameType.Ipv6 : HostNameType.DomainName;
        }
        public string RawName { get; }
        public string CanonicalName => RawName;
        public string DisplayName => RawName;
        public HostNameType Type { get; }
        public override string ToString() => RawName;
    }
}

namespace Windows.Networking.Sockets
{
    public enum SocketProtectionLevel { PlainSocket = 0, Ssl = 1, BluetoothEncryptionAllowNullAuthentication = 3, BluetoothEncryptionWithAuthentication = 6 }

    public enum SocketErrorStatus
    {
        Unknown = 0, OperationAborted = 1, HostNotFound = 3, ConnectionTimedOut = 11, ConnectionRefused = 12,
        NetworkIsUnreachable = 13, UnreachableHost = 14, SoftwareCausedConnectionAbort = 17, ConnectionResetByPeer = 18,
    }

    public static class SocketError
    {
        /// <summary>Maps the HRESULT of a stand-in socket failure (HRESULT_FROM_WIN32 of the WSA code) to its status.</summary>
        public static SocketErrorStatus GetStatus(int hresult)
        {
            if ((hresult & unchecked((int)0xFFFF0000)) != unchecked((int)0x80070000)) return SocketErrorStatus.Unknown;
            switch ((global::System.Net.Sockets.SocketError)(hresult & 0xFFFF))
            {
                case global::System.Net.Sockets.SocketError.ConnectionRefused: return SocketErrorStatus.ConnectionRefused;
                case global::System.Net.Sockets.SocketError.TimedOut: return SocketErrorStatus.ConnectionTimedOut;
                case global::System.Net.Sockets.SocketError.HostNotFound: return SocketErrorStatus.HostNotFound;
                case global::System.Net.Sockets.SocketError.NetworkUnreachable: return SocketErrorStatus.NetworkIsUnreachable;
                case global::System.Net.Sockets.SocketError.HostUnreachable: return SocketErrorStatus.UnreachableHost;
                case global::System.Net.Sockets.SocketError.ConnectionAborted: return SocketErrorStatus.SoftwareCausedConnectionAbort;
                case global::System.Net.Sockets.SocketError.ConnectionReset: return SocketErrorStatus.ConnectionResetByPeer;
                case global::System.Net.Sockets.SocketError.OperationAborted: return SocketErrorStatus.OperationAborted;
                default: return SocketErrorStatus.Unknown;
            }
        }
    }

    /// <summary>A TCP client socket. ConnectAsync(host, "port") connects; InputStream/OutputStream are its stream.</summary>
    public sealed class StreamSocket : IDisposable
    {
        private TcpClient client;
        private NetStream stream;
        public IInputStream InputStream => stream;
        public IOutputStream OutputStream => stream;

        public IAsyncAction ConnectAsync(HostName remoteHostName, string remoteServiceName) =>
            Connect(remoteHostName, remoteServiceName).AsAsyncAction();

        /// <summary>
        /// protectionLevel is ignored, so Ssl still gives a plain TCP connection here, where WinRT
        /// negotiates TLS on the socket.
        /// </summary>
        public IAsyncAction ConnectAsync(HostName remoteHostName, string remoteServiceName, SocketProtectionLevel protectionLevel) =>
            Connect(remoteHostName, remoteServiceName).AsAsyncAction();

        private async Task Connect(HostName host, string service)
        {
            client = new TcpClient();
            try
            {
                // The service name must be a port number in this stub: a name such as "http" makes
                // int.Parse throw FormatException, while WinRT resolves service names.
                await client.ConnectAsync(host.RawName, int.Parse(service));
            }
            catch (SocketException e)
            {
                client.Dispose();
                throw new Exception(e.Message, e) { HResult = unchecked((int)0x80070000) | (int)e.SocketErrorCode };
            }
            stream = new NetStream(client.GetStream());
        }

        public void Dispose()
        {
            stream?.Dispose();
            client?.Dispose();
        }
    }
}
