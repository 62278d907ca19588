// Part of the stand-in for the native library: Socket.
using System.IO;

namespace StandIn;

public class SocketObj : CkObj
{
    public override bool Locked => true;

    /// <summary>The connected socket; null until a connection is made or accepted.</summary>
    public System.Net.Sockets.Socket Sock;
    /// <summary>The stream over the connection (a NetworkStream, or an SslStream over it for TLS).</summary>
    public Stream Stream;
}
