// Part of the stand-in for the native library: SocksProxy.
// A SOCKS4/4a/5 proxy server through System.Net.Sockets: it accepts one client at a time, lets the app allow or reject it, and relays allowed ones.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace StandIn;

/// <summary>One relayed connection: the client, the destination, and the bytes copied each way.</summary>
public class SocksTunnel
{
    public Socket Client, Server;
    public string ClientEnd = "", ServerEnd = "";
    public long ToServer, ToClient;
    public Thread Up, Down;
    public bool Open => Up.IsAlive || Down.IsAlive;
}

public class SocksProxyObj : CkObj
{
    public override bool Locked => true;

    public bool AllowUnauthenticatedSocks5 = true;
    public bool AuthenticatedSocks5;
    public string ClientIp = "", ServerIp = "", ListenBindIpAddress = "", OutboundBindIpAddress = "", Login = "", Password = "";
    public int ClientPort, ServerPort, OutboundBindPort, SocksVersion;
    public Socket Listener;
    /// <summary>The client waiting for a decision; Stage 1 = SOCKS5 methods read, 2 = the CONNECT request read.</summary>
    public Socket Pending;
    NetworkStream ps;
    public int Stage;
    public List<byte> Methods = new List<byte>();
    public string DestHost = "";
    public int DestPort;
    public List<SocksTunnel> Tunnels = new List<SocksTunnel>();

    public bool ConnectionPending => Pending != null && Stage > 0;

    public bool Initialize(int port)
    {
        Listener?.Dispose();
        IPAddress bind = string.IsNullOrEmpty(ListenBindIpAddress) ? IPAddress.Any : IPAddress.Parse(ListenBindIpAddress);
        Socket l = new Socket(bind.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            l.Bind(new IPEndPoint(bind, port));
            l.Listen(16);
        }
        catch (Exception)
        {
            l.Dispose();
            throw;
        }
        Listener = l;
        return true;
    }

    byte[] Read(int n)
    {
        byte[] b = new byte[n];
        for (int off = 0; off < n;)
        {
            int r = ps.Read(b, off, n - off);
            if (r == 0) throw new EndOfStreamException("The SOCKS client closed the connection.");
            off += r;
        }
        return b;
    }

    string ReadZ()
    {
        List<byte> s = new List<byte>();
        for (byte b = Read(1)[0]; b != 0; b = Read(1)[0]) s.Add(b);
        return Encoding.ASCII.GetString(s.ToArray());
    }

    void DropPending()
    {
        ps?.Dispose();
        Pending?.Dispose();
        ps = null;
        Pending = null;
        Stage = 0;
    }

    /// <summary>Accepts the next client and reads its greeting (SOCKS4: the whole request; SOCKS5: its authentication methods).</summary>
    public bool WaitForConnection(int maxWaitMs)
    {
        if (Listener == null) throw new InvalidOperationException("The proxy is not listening: call Initialize first.");
        DropPending();
        if (!Listener.Poll(maxWaitMs > 0 ? TimeSpan.FromMilliseconds(maxWaitMs) : Timeout.InfiniteTimeSpan, SelectMode.SelectRead))
            throw new TimeoutException("No SOCKS client connected within " + maxWaitMs + " ms.");
        Pending = Listener.Accept();
        ps = new NetworkStream(Pending, false) { ReadTimeout = 30000 };
        IPEndPoint c = (IPEndPoint)Pending.RemoteEndPoint, s = (IPEndPoint)Pending.LocalEndPoint;
        ClientIp = c.Address.MapToIPv4().ToString(); ClientPort = c.Port;
        ServerIp = s.Address.MapToIPv4().ToString(); ServerPort = s.Port;
        Login = Password = "";
        AuthenticatedSocks5 = false;
        try
        {
            SocksVersion = Read(1)[0];
            if (SocksVersion == 5)
            {
                Methods = Read(Read(1)[0]).ToList();
                Stage = 1;
            }
            else if (SocksVersion == 4)
            {
                byte[] head = Read(7);
                if (head[0] != 1) throw new IOException("The SOCKS4 client asked for command " + head[0] + "; only CONNECT (1) is relayed.");
                DestPort = head[1] << 8 | head[2];
                Login = ReadZ();
                DestHost = head[3] == 0 && head[4] == 0 && head[5] == 0 && head[6] != 0 ? ReadZ() : new IPAddress(head.AsSpan(3, 4)).ToString();
                Stage = 2;
            }
            else throw new IOException("Not a SOCKS request (version byte " + SocksVersion + ").");
        }
        catch (Exception)
        {
            DropPending();
            throw;
        }
        return true;
    }

    /// <summary>SOCKS5: picks the method (username/password when offered, else none if allowed), authenticates, reads the CONNECT request.</summary>
    public bool ProceedSocks5()
    {
        if (Pending == null || SocksVersion != 5) throw new InvalidOperationException("No SOCKS5 client is waiting: call WaitForConnection first.");
        if (Stage != 1) throw new InvalidOperationException("The SOCKS5 negotiation has already been done.");
        byte method = Methods.Contains(2) ? (byte)2 : Methods.Contains(0) && AllowUnauthenticatedSocks5 ? (byte)0 : (byte)0xFF;
        ps.Write(new byte[] { 5, method });
        if (method == 0xFF)
        {
            DropPending();
            throw new IOException("The SOCKS5 client offered no acceptable authentication method (AllowUnauthenticatedSocks5 is " + AllowUnauthenticatedSocks5 + ").");
        }
        if (method == 2)
        {
            Read(1);
            Login = Encoding.UTF8.GetString(Read(Read(1)[0]));
            Password = Encoding.UTF8.GetString(Read(Read(1)[0]));
            AuthenticatedSocks5 = true;
            ps.Write(new byte[] { 1, 0 });
        }
        byte[] req = Read(4);
        DestHost = req[3] switch
        {
            1 => new IPAddress(Read(4)).ToString(),
            4 => new IPAddress(Read(16)).ToString(),
            3 => Encoding.ASCII.GetString(Read(Read(1)[0])),
            _ => throw new IOException("Unknown SOCKS5 address type " + req[3] + "."),
        };
        byte[] p = Read(2);
        DestPort = p[0] << 8 | p[1];
        Stage = 2;
        if (req[1] != 1)
        {
            Reply(7, null);
            DropPending();
            throw new IOException("The SOCKS5 client asked for command " + req[1] + "; only CONNECT (1) is relayed.");
        }
        return true;
    }

    /// <summary>The reply to the CONNECT request: SOCKS5 code (0 granted, 5 refused, 7 unsupported) or SOCKS4 0x5A/0x5B.</summary>
    void Reply(byte code, IPEndPoint bound)
    {
        byte[] ip = bound?.Address.MapToIPv4().GetAddressBytes() ?? new byte[4];
        int port = bound?.Port ?? 0;
        if (SocksVersion == 5) ps.Write(new byte[] { 5, code, 0, 1, ip[0], ip[1], ip[2], ip[3], (byte)(port >> 8), (byte)port });
        else ps.Write(new byte[] { 0, code == 0 ? (byte)0x5A : (byte)0x5B, (byte)(port >> 8), (byte)port, ip[0], ip[1], ip[2], ip[3] });
    }

    void Ready()
    {
        if (Pending == null) throw new InvalidOperationException("No SOCKS client is waiting: call WaitForConnection first.");
        if (Stage == 1) ProceedSocks5();
    }

    /// <summary>Connects to the client's destination, tells the client it succeeded, and relays both ways in the background.</summary>
    public bool Allow()
    {
        Ready();
        Socket server;
        try
        {
            IPAddress[] addrs = IPAddress.TryParse(DestHost, out IPAddress a) ? new[] { a } : Dns.GetHostAddresses(DestHost);
            server = new Socket(addrs[0].AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            if (!string.IsNullOrEmpty(OutboundBindIpAddress) || OutboundBindPort > 0)
                server.Bind(new IPEndPoint(string.IsNullOrEmpty(OutboundBindIpAddress) ? IPAddress.Any : IPAddress.Parse(OutboundBindIpAddress), OutboundBindPort));
            server.Connect(addrs, DestPort);
        }
        catch (Exception e)
        {
            Reply(5, null);
            DropPending();
            throw new IOException("Connecting to " + DestHost + ":" + DestPort + " failed: " + e.Message, e);
        }
        Reply(0, (IPEndPoint)server.LocalEndPoint);
        SocksTunnel t = new SocksTunnel { Client = Pending, Server = server, ClientEnd = ClientIp + ":" + ClientPort, ServerEnd = DestHost + ":" + DestPort };
        t.Up = new Thread(() => Relay(t.Client, t.Server, n => t.ToServer += n)) { IsBackground = true };
        t.Down = new Thread(() => Relay(t.Server, t.Client, n => t.ToClient += n)) { IsBackground = true };
        lock (Tunnels) Tunnels.Add(t);
        ps.Dispose();
        ps = null;
        Pending = null;
        Stage = 0;
        t.Up.Start();
        t.Down.Start();
        return true;
    }

    static void Relay(Socket from, Socket to, Action<int> count)
    {
        byte[] buf = new byte[16384];
        try
        {
            for (int n; (n = from.Receive(buf)) > 0;)
            {
                to.Send(buf, 0, n, SocketFlags.None);
                count(n);
            }
            to.Shutdown(SocketShutdown.Send);
        }
        catch (Exception)
        {
            try { to.Close(); from.Close(); } catch (Exception) { }
        }
    }

    /// <summary>Tells the client the connection was refused and closes it.</summary>
    public bool Reject()
    {
        Ready();
        Reply(5, null);
        DropPending();
        return true;
    }

    public string TunnelsXml()
    {
        StringBuilder sb = new StringBuilder("<tunnels>");
        lock (Tunnels)
            foreach (SocksTunnel t in Tunnels)
                sb.Append("<tunnel><client>").Append(t.ClientEnd).Append("</client><server>").Append(System.Security.SecurityElement.Escape(t.ServerEnd))
                  .Append("</server><bytesToServer>").Append(t.ToServer).Append("</bytesToServer><bytesToClient>").Append(t.ToClient)
                  .Append("</bytesToClient><open>").Append(t.Open ? "yes" : "no").Append("</open></tunnel>");
        return sb.Append("</tunnels>").ToString();
    }

    public bool StopAll(int maxWaitMs)
    {
        List<SocksTunnel> all;
        lock (Tunnels) { all = Tunnels.ToList(); Tunnels.Clear(); }
        foreach (SocksTunnel t in all) { t.Client.Close(); t.Server.Close(); }
        DateTime until = DateTime.UtcNow.AddMilliseconds(Math.Max(0, maxWaitMs));
        foreach (SocksTunnel t in all)
            if (!t.Up.Join(Remaining(until)) || !t.Down.Join(Remaining(until))) throw new TimeoutException("The tunnels did not stop within " + maxWaitMs + " ms.");
        return true;
    }

    static TimeSpan Remaining(DateTime until) => until > DateTime.UtcNow ? until - DateTime.UtcNow : TimeSpan.Zero;

    public void Shutdown()
    {
        DropPending();
        Listener?.Dispose();
        Listener = null;
        try { StopAll(1000); } catch (Exception) { }
    }
}

public static class SocksProxyExports
{
    static SocksProxyObj O(IntPtr h) => H.Get<SocksProxyObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new SocksProxyObj());

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_DisposeW")]
    static void Dispose(IntPtr h)
    {
        O(h)?.Shutdown();
        H.Free(h);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getAllowUnauthenticatedSocks5W")]
    static int GetAllowUnauthenticatedSocks5(IntPtr h) => H.B(O(h).AllowUnauthenticatedSocks5);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putAllowUnauthenticatedSocks5W")]
    static void PutAllowUnauthenticatedSocks5(IntPtr h, int v) => O(h).AllowUnauthenticatedSocks5 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getAuthenticatedSocks5W")]
    static int GetAuthenticatedSocks5(IntPtr h) => H.B(O(h).AuthenticatedSocks5);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_clientIpW")]
    static IntPtr GetClientIp(IntPtr h) => O(h).Out(O(h).ClientIp);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getClientPortW")]
    static int GetClientPort(IntPtr h) => O(h).ClientPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getConnectionPendingW")]
    static int GetConnectionPending(IntPtr h) => H.B(O(h).ConnectionPending);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_listenBindIpAddressW")]
    static IntPtr GetListenBindIpAddress(IntPtr h) => O(h).Out(O(h).ListenBindIpAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putListenBindIpAddressW")]
    static void PutListenBindIpAddress(IntPtr h, IntPtr v) => O(h).ListenBindIpAddress = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_loginW")]
    static IntPtr GetLogin(IntPtr h) => O(h).Out(O(h).Login);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_outboundBindIpAddressW")]
    static IntPtr GetOutboundBindIpAddress(IntPtr h) => O(h).Out(O(h).OutboundBindIpAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putOutboundBindIpAddressW")]
    static void PutOutboundBindIpAddress(IntPtr h, IntPtr v) => O(h).OutboundBindIpAddress = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getOutboundBindPortW")]
    static int GetOutboundBindPort(IntPtr h) => O(h).OutboundBindPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putOutboundBindPortW")]
    static void PutOutboundBindPort(IntPtr h, int v) => O(h).OutboundBindPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_passwordW")]
    static IntPtr GetPassword(IntPtr h) => O(h).Out(O(h).Password);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_serverIpW")]
    static IntPtr GetServerIp(IntPtr h) => O(h).Out(O(h).ServerIp);

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getServerPortW")]
    static int GetServerPort(IntPtr h) => O(h).ServerPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getSocksVersionW")]
    static int GetSocksVersion(IntPtr h) => O(h).SocksVersion;

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_InitializeW")]
    static int Initialize(IntPtr h, int port) => H.Run<SocksProxyObj>(h, o => o.Initialize(port));

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_WaitForConnectionW")]
    static int WaitForConnection(IntPtr h, int maxWaitMs) => H.Run<SocksProxyObj>(h, o => o.WaitForConnection(maxWaitMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_ProceedSocks5W")]
    static int ProceedSocks5(IntPtr h) => H.Run<SocksProxyObj>(h, o => o.ProceedSocks5());

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_AllowConnectionW")]
    static int AllowConnection(IntPtr h) => H.Run<SocksProxyObj>(h, o => o.Allow());

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_RejectConnectionW")]
    static int RejectConnection(IntPtr h) => H.Run<SocksProxyObj>(h, o => o.Reject());

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getTunnelsXmlW")]
    static IntPtr GetTunnelsXml(IntPtr h) => H.Str<SocksProxyObj>(h, o => o.TunnelsXml());

    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_StopAllTunnelsW")]
    static int StopAllTunnels(IntPtr h, int maxWaitMs) => H.Run<SocksProxyObj>(h, o => o.StopAll(maxWaitMs));
}
