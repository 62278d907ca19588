using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group H2 of JOBS.md: sockets and HTTP, against local peers.</summary>
public class SocketHttpTests
{
    // Socket, SocksProxy

    static Socket NewSocket() { Socket s = new Socket(); return StandIn.Unlocked(s, s.getImpl()); }

    [Fact]
    public void SocketClientTalksToEchoPeer()
    {
        Socket s = NewSocket();
        Assert.True(s.Connect("127.0.0.1", EchoPeer.Port, false, 5000), s.LastErrorText);
        Assert.True(s.SendString("hello\r\n"));
        Assert.Equal("hello\r\n", s.ReceiveToCRLF());
        Assert.True(s.Close(1000));
    }

    [Fact]
    public void SocketServerAcceptsAndReceives()
    {
        Socket server = NewSocket();
        Assert.True(server.BindAndListen(0, 5), server.LastErrorText);
        using System.Net.Sockets.TcpClient peer = new System.Net.Sockets.TcpClient("127.0.0.1", server.ListenPort);
        peer.GetStream().Write(System.Text.Encoding.ASCII.GetBytes("ping\r\n"));
        Socket conn = server.AcceptNextConnection(5000);
        Assert.NotNull(conn);
        Assert.Equal("ping\r\n", conn.ReceiveToCRLF());
        Assert.True(conn.SendString("pong\r\n"));
        Assert.Equal("pong\r\n", new System.IO.StreamReader(peer.GetStream()).ReadLine() + "\r\n");
    }

    [Fact]
    public void SocksProxyRelaysSocketAndCurl()
    {
        SocksProxy proxy = new SocksProxy();
        StandIn.Unlocked(proxy, proxy.getImpl());
        int port = FtpServer.FreePort();
        Assert.True(proxy.Initialize(port), proxy.LastErrorText);

        Socket s = NewSocket();
        s.SocksHostname = "127.0.0.1";
        s.SocksPort = port;
        s.SocksVersion = 5;
        System.Threading.Tasks.Task<bool> connect = System.Threading.Tasks.Task.Run(() => s.Connect("127.0.0.1", EchoPeer.Port, false, 5000));
        Assert.True(proxy.WaitForConnection(5000), proxy.LastErrorText);
        Assert.True(proxy.AllowConnection(), proxy.LastErrorText);
        Assert.True(connect.Result, s.LastErrorText);
        Assert.True(s.SendString("through socks\r\n"));
        Assert.Equal("through socks\r\n", s.ReceiveToCRLF());

        System.Threading.Tasks.Task<string> curl = System.Threading.Tasks.Task.Run(() => StandIn.Sh("curl", $"-s --max-time 5 --socks5 127.0.0.1:{port} http://127.0.0.1:{EchoPeer.Port}/"));
        Assert.True(proxy.WaitForConnection(5000), proxy.LastErrorText);
        Assert.Equal(5, proxy.SocksVersion);
        Assert.True(proxy.AllowConnection(), proxy.LastErrorText);
        Assert.Equal("hello", curl.Result);
        Assert.Contains("<server>127.0.0.1:" + EchoPeer.Port + "</server>", proxy.GetTunnelsXml());
        Assert.True(proxy.StopAllTunnels(2000));
    }

    [Fact]
    public void SocketFaultsRefusedRejectedLocked()
    {
        Socket s = NewSocket();
        Assert.False(s.Connect("127.0.0.1", FtpServer.FreePort(), false, 2000));
        Assert.Equal(7, s.ConnectFailReason);

        SocksProxy proxy = new SocksProxy();
        StandIn.Unlocked(proxy, proxy.getImpl());
        int port = FtpServer.FreePort();
        Assert.True(proxy.Initialize(port));
        s.SocksHostname = "127.0.0.1";
        s.SocksPort = port;
        System.Threading.Tasks.Task<bool> connect = System.Threading.Tasks.Task.Run(() => s.Connect("127.0.0.1", EchoPeer.Port, false, 5000));
        Assert.True(proxy.WaitForConnection(5000), proxy.LastErrorText);
        Assert.True(proxy.RejectConnection(), proxy.LastErrorText);
        Assert.False(connect.Result);
        Assert.Contains("refused", s.LastErrorText);

        Socket locked = new Socket();
        Assert.False(locked.Connect("127.0.0.1", EchoPeer.Port, false, 2000));
        Assert.Contains("not unlocked", locked.LastErrorText);
        Assert.False(new SocksProxy().Initialize(FtpServer.FreePort()));
    }

    // Rest, AuthAws, AuthAzureStorage, AuthAzureAD, Upload, WebSocket, Spider, Rss download
}
