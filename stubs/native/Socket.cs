// Part of the stand-in for the native library: Socket.
// TCP client and server sockets through System.Net.Sockets, TLS through SslStream, SOCKS4/5 and HTTP CONNECT proxies,
// and SSH tunnels through SSH.NET; locked behind the licence check.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using Renci.SshNet;

namespace StandIn;

public class SocketObj : CkObj
{
    public override bool Locked => true;

    /// <summary>The connected socket; null until a connection is made or accepted.</summary>
    public System.Net.Sockets.Socket Sock;
    /// <summary>The stream over the connection (a NetworkStream, or an SslStream over it for TLS).</summary>
    public Stream Stream;

    static int nextId;
    public readonly int ObjectId = Interlocked.Increment(ref nextId);
    /// <summary>The listening socket of a server socket (BindAndListen).</summary>
    public System.Net.Sockets.Socket Listener;
    public int ListenPort;
    /// <summary>The sockets of a socket set (TakeSocket); SelectorIndex and the select indexes pick the one that members act on.</summary>
    public List<SocketObj> Set = new List<SocketObj>();
    public List<int> ReadyRead = new List<int>(), ReadyWrite = new List<int>();
    public string RemoteIp = "";
    public int RemotePort;
    public int ConnectFailReason, AcceptFailReason, ReceiveFailReason, SendFailReason;
    public StringBuilder Session = new StringBuilder();
    public X509Certificate2 ServerCert, ClientCert, SslServerIdentity;
    public List<X509Certificate2> ReceivedClientCerts = new List<X509Certificate2>();
    public List<string> AcceptableClientCaDns = new List<string>();
    public bool IsTlsServer;
    public long RcvBytes, SendBytes;
    public Stopwatch RcvClock = new Stopwatch(), SendClock = new Stopwatch(), Timing = new Stopwatch();
    /// <summary>The SSH tunnel: the host and port given to SshOpenTunnel, then the authenticated client.</summary>
    public string SshHost = "";
    public int SshPort = 22;
    public SshClient Ssh;
    bool ownSsh;
    ForwardedPortLocal forward;
    public string LastJson = "{}";

    public string AlpnProtocol = "";
    public int BandwidthThrottleDown;
    public int BandwidthThrottleUp;
    public bool BigEndian;
    public string ClientIpAddress = "";
    public int ClientPort;
    public string HttpProxyAuthMethod = "";
    /// <summary>
    /// Stored and returned only: NTLM is refused, and nothing here reads this value, whereas the
    /// native library uses it as the domain of an NTLM proxy login.
    /// </summary>
    public string HttpProxyDomain = "";
    public bool HttpProxyForHttp;
    public string HttpProxyHostname = "";
    public string HttpProxyPassword = "";
    public int HttpProxyPort;
    public string HttpProxyUsername = "";
    public bool KeepAlive;
    public bool KeepSessionLog;
    public bool ListenIpv6;
    public int MaxReadIdleMs;
    public int MaxSendIdleMs;
    public int PercentDoneScale;
    public bool PreferIpv6;
    public int ReceivedCount;
    public int ReceivedInt;
    public int ReceivePacketSize;
    public bool RequireSslCertVerify;
    public int SelectorIndex;
    public int SelectorReadIndex;
    public int SelectorWriteIndex;
    public int SendPacketSize;
    public string SessionLogEncoding = "";
    public string SniHostname = "";
    public string SocksHostname = "";
    public string SocksPassword = "";
    public int SocksPort;
    public string SocksUsername = "";
    public int SocksVersion;
    public int SoRcvBuf;
    public bool SoReuseAddr;
    public int SoSndBuf;
    public bool Ssl;
    public string SslAllowedCiphers = "";
    public string SslProtocol = "";
    public string StringCharset = "";
    public bool TcpNoDelay;
    public string TlsPinSet = "";
    public string UserData = "";

    public SocketObj()
    {
        ReceivePacketSize = SendPacketSize = 65535;
        SelectorIndex = SelectorReadIndex = SelectorWriteIndex = -1;
        StringCharset = "ansi";
        SessionLogEncoding = "utf-8";
        SslProtocol = "default";
        SocksVersion = 5;
        PercentDoneScale = 100;
    }

    /// <summary>The socket that members act on: a socket picked from the set by the selector indexes, or this one.</summary>
    public SocketObj Cur
    {
        get
        {
            if (Set.Count == 0) return this;
            if (SelectorReadIndex >= 0 && SelectorReadIndex < ReadyRead.Count) return Set[ReadyRead[SelectorReadIndex]];
            if (SelectorWriteIndex >= 0 && SelectorWriteIndex < ReadyWrite.Count) return Set[ReadyWrite[SelectorWriteIndex]];
            if (SelectorIndex >= 0 && SelectorIndex < Set.Count) return Set[SelectorIndex];
            return this;
        }
    }

    public bool Connected => Sock != null && Stream != null && Sock.Connected;

    /// <summary>The connected stream, with the idle timeouts as they are set now.</summary>
    Stream S
    {
        get
        {
            if (!Connected) throw new IOException("The socket is not connected.");
            ApplyTimeouts();
            return Stream;
        }
    }

    void LogData(string dir, byte[] b, int n)
    {
        if (KeepSessionLog) Session.Append(dir).Append(' ').Append(n).Append(" bytes: ").Append(Enc.Charset(SessionLogEncoding).GetString(b, 0, n)).Append("\r\n");
    }

    /// <summary>Copies the settings that a socket made from this one (accepted, cloned, opened through the tunnel) keeps; made by an unlocked socket, it is unlocked too.</summary>
    public SocketObj Child()
    {
        return new SocketObj
        {
            Unlocked = Unlocked, MaxReadIdleMs = MaxReadIdleMs, MaxSendIdleMs = MaxSendIdleMs, StringCharset = StringCharset, BigEndian = BigEndian,
            ReceivePacketSize = ReceivePacketSize, SendPacketSize = SendPacketSize, KeepSessionLog = KeepSessionLog, TcpNoDelay = TcpNoDelay,
            RequireSslCertVerify = RequireSslCertVerify, ClientCert = ClientCert, SslProtocol = SslProtocol, SslAllowedCiphers = SslAllowedCiphers,
            TlsPinSet = TlsPinSet, AlpnProtocol = AlpnProtocol, BandwidthThrottleDown = BandwidthThrottleDown, BandwidthThrottleUp = BandwidthThrottleUp,
        };
    }

    void Attach(System.Net.Sockets.Socket s)
    {
        Sock = s;
        Stream = new NetworkStream(s, true);
        Sock.NoDelay = TcpNoDelay;
        if (KeepAlive) Sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
        if (SoRcvBuf > 0) Sock.ReceiveBufferSize = SoRcvBuf;
        if (SoSndBuf > 0) Sock.SendBufferSize = SoSndBuf;
        ApplyTimeouts();
    }

    public void ApplyTimeouts()
    {
        if (Stream == null) return;
        Stream.ReadTimeout = MaxReadIdleMs > 0 ? MaxReadIdleMs : Timeout.Infinite;
        Stream.WriteTimeout = MaxSendIdleMs > 0 ? MaxSendIdleMs : Timeout.Infinite;
    }

    /// <summary>Takes over another socket's connection; the other is left unconnected.</summary>
    public void TakeFrom(SocketObj o)
    {
        Drop();
        Sock = o.Sock; Stream = o.Stream; RemoteIp = o.RemoteIp; RemotePort = o.RemotePort; Ssl = o.Ssl;
        ServerCert = o.ServerCert; ReceivedClientCerts = o.ReceivedClientCerts; IsTlsServer = o.IsTlsServer;
        Ssh = o.Ssh; forward = o.forward; ownSsh = o.ownSsh;
        o.Sock = null; o.Stream = null; o.forward = null; o.ownSsh = false; o.Ssl = false;
        ApplyTimeouts();
    }

    /// <summary>Closes the connection (and the forwarded port of a tunneled one).</summary>
    public void Drop()
    {
        try { Stream?.Dispose(); } catch (Exception) { }
        try { Sock?.Dispose(); } catch (Exception) { }
        try { forward?.Stop(); forward?.Dispose(); } catch (Exception) { }
        Stream = null; Sock = null; forward = null; Ssl = false;
    }

    public bool Close()
    {
        Drop();
        Listener?.Dispose();
        Listener = null;
        foreach (SocketObj s in Set) s.Drop();
        Set.Clear();
        return true;
    }

    // Connecting.

    static System.Net.Sockets.Socket Tcp(string host, int port, int maxWaitMs, string localIp, int localPort, bool preferIpv6)
    {
        IPAddress[] addrs = IPAddress.TryParse(host, out IPAddress ip) ? new[] { ip } : Dns.GetHostAddresses(host);
        if (addrs.Length == 0) throw new SocketException((int)SocketError.HostNotFound);
        IPAddress a = addrs.OrderBy(x => (x.AddressFamily == AddressFamily.InterNetworkV6) != preferIpv6).First();
        System.Net.Sockets.Socket s = new System.Net.Sockets.Socket(a.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            if (!string.IsNullOrEmpty(localIp) || localPort > 0) s.Bind(new IPEndPoint(string.IsNullOrEmpty(localIp) ? (a.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any) : IPAddress.Parse(localIp), localPort));
            System.Threading.Tasks.Task t = s.ConnectAsync(a, port);
            if (!t.Wait(maxWaitMs > 0 ? maxWaitMs : Timeout.Infinite)) throw new SocketException((int)SocketError.TimedOut);
            return s;
        }
        catch (AggregateException e) when (e.InnerException != null)
        {
            s.Dispose();
            throw e.InnerException;
        }
        catch (Exception)
        {
            s.Dispose();
            throw;
        }
    }

    /// <summary>Connects to host:port, directly or through the HTTP proxy, the SOCKS proxy or the SSH tunnel; then TLS when ssl.</summary>
    public bool Connect(string host, int port, bool ssl, int maxWaitMs)
    {
        Drop();
        ConnectFailReason = 0;
        Timing.Restart();
        if (string.IsNullOrEmpty(host)) { ConnectFailReason = 1; throw new ArgumentException("The hostname is empty."); }
        bool socks = !string.IsNullOrEmpty(SocksHostname) && SocksVersion != 0;
        bool http = !string.IsNullOrEmpty(HttpProxyHostname) || (socks && HttpProxyForHttp);
        try
        {
            if (Ssh != null && Ssh.IsConnected)
            {
                forward = new ForwardedPortLocal("127.0.0.1", 0, host, (uint)port);
                Ssh.AddForwardedPort(forward);
                forward.Start();
                Attach(Tcp("127.0.0.1", (int)forward.BoundPort, maxWaitMs, null, 0, false));
            }
            else if (http && !string.IsNullOrEmpty(HttpProxyHostname))
            {
                Attach(Tcp(HttpProxyHostname, HttpProxyPort, maxWaitMs, ClientIpAddress, ClientPort, PreferIpv6));
                if (socks) { HttpConnect(SocksHostname, SocksPort); Socks(host, port); }
                else HttpConnect(host, port);
            }
            else if (socks)
            {
                Attach(Tcp(SocksHostname, SocksPort, maxWaitMs, ClientIpAddress, ClientPort, PreferIpv6));
                if (HttpProxyForHttp) HttpConnect(host, port);
                else Socks(host, port);
            }
            else Attach(Tcp(host, port, maxWaitMs, ClientIpAddress, ClientPort, PreferIpv6));
        }
        catch (Exception e)
        {
            ConnectFailReason = e is SocketException se ? (se.SocketErrorCode == SocketError.HostNotFound ? 2 : se.SocketErrorCode == SocketError.TimedOut ? 6 : 7) : 5;
            Drop();
            throw new IOException("Connect to " + host + ":" + port + " failed: " + e.Message, e);
        }
        RemoteIp = IPAddress.TryParse(host, out IPAddress ip) ? ip.ToString() : (Dns.GetHostAddresses(host).FirstOrDefault()?.ToString() ?? host);
        RemotePort = port;
        if (ssl)
        {
            try
            {
                ClientTls(host, maxWaitMs);
            }
            catch (Exception e)
            {
                ConnectFailReason = e is AuthenticationException && ServerCert != null && !Tls.MatchesPins(ServerCert, TlsPinSet) ? 103 : ServerCert != null && RequireSslCertVerify ? 101 : 100;
                Drop();
                throw new IOException("TLS handshake with " + host + ":" + port + " failed: " + e.Message, e);
            }
        }
        LastJson = "{\"remoteIp\":\"" + RemoteIp + "\",\"remotePort\":" + port + ",\"tls\":" + (ssl ? "true" : "false") + "}";
        return true;
    }

    /// <summary>Refuses an NTLM login to an HTTP proxy (a login is set and the method is NTLM) before anything goes to the proxy.</summary>
    public static void RefuseNtlmProxy(string user, string method)
    {
        if (!string.IsNullOrEmpty(user) && method.Equals("ntlm", StringComparison.OrdinalIgnoreCase)) throw new NotSupportedException("NTLM proxy authentication is not available in the stand-in; use BASIC.");
    }

    void HttpConnect(string host, int port)
    {
        StringBuilder req = new StringBuilder("CONNECT " + host + ":" + port + " HTTP/1.1\r\nHost: " + host + ":" + port + "\r\n");
        if (!string.IsNullOrEmpty(HttpProxyUsername))
        {
            RefuseNtlmProxy(HttpProxyUsername, HttpProxyAuthMethod);
            req.Append("Proxy-Authorization: Basic ").Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(HttpProxyUsername + ":" + HttpProxyPassword))).Append("\r\n");
        }
        byte[] r = Encoding.ASCII.GetBytes(req.Append("\r\n").ToString());
        Stream.Write(r, 0, r.Length);
        string head = Encoding.ASCII.GetString(Until(Encoding.ASCII.GetBytes("\r\n\r\n")));
        string[] status = head.Split("\r\n")[0].Split(' ');
        if (status.Length < 2 || status[1] != "200") throw new IOException("The HTTP proxy refused CONNECT: " + head.Split("\r\n")[0]);
    }

    /// <summary>The SOCKS client handshake for host:port (SOCKS4, 4a for names, or 5 with optional username/password).</summary>
    void Socks(string host, int port)
    {
        if (SocksVersion == 4)
        {
            IPAddress ip = IPAddress.TryParse(host, out IPAddress a) ? a : null;
            List<byte> req = new List<byte> { 4, 1, (byte)(port >> 8), (byte)port };
            req.AddRange(ip != null ? ip.MapToIPv4().GetAddressBytes() : new byte[] { 0, 0, 0, 1 });
            req.AddRange(Encoding.ASCII.GetBytes(SocksUsername ?? "")); req.Add(0);
            if (ip == null) { req.AddRange(Encoding.ASCII.GetBytes(host)); req.Add(0); }
            Stream.Write(req.ToArray());
            byte[] rep = ReadN(8);
            if (rep[1] != 0x5A) throw new IOException("The SOCKS4 proxy refused the connection (code 0x" + rep[1].ToString("X2") + ").");
            return;
        }
        bool auth = !string.IsNullOrEmpty(SocksUsername);
        Stream.Write(auth ? new byte[] { 5, 2, 0, 2 } : new byte[] { 5, 1, 0 });
        byte[] m = ReadN(2);
        if (m[0] != 5 || m[1] == 0xFF) throw new IOException("The SOCKS5 proxy accepted none of the offered authentication methods.");
        if (m[1] == 2)
        {
            byte[] u = Encoding.UTF8.GetBytes(SocksUsername ?? ""), p = Encoding.UTF8.GetBytes(SocksPassword ?? "");
            Stream.Write(new byte[] { 1, (byte)u.Length }.Concat(u).Concat(new[] { (byte)p.Length }).Concat(p).ToArray());
            if (ReadN(2)[1] != 0) throw new IOException("The SOCKS5 proxy refused the username and password.");
        }
        List<byte> c = new List<byte> { 5, 1, 0 };
        if (IPAddress.TryParse(host, out IPAddress addr)) { c.Add(addr.AddressFamily == AddressFamily.InterNetworkV6 ? (byte)4 : (byte)1); c.AddRange(addr.GetAddressBytes()); }
        else { byte[] hb = Encoding.ASCII.GetBytes(host); c.Add(3); c.Add((byte)hb.Length); c.AddRange(hb); }
        c.Add((byte)(port >> 8)); c.Add((byte)port);
        Stream.Write(c.ToArray());
        byte[] head = ReadN(4);
        if (head[1] != 0) throw new IOException("The SOCKS5 proxy refused the connection (reply " + head[1] + (head[1] == 5 ? ", connection refused" : "") + ").");
        int rest = head[3] == 1 ? 4 : head[3] == 4 ? 16 : ReadN(1)[0];
        ReadN(rest + 2);
    }

    SslClientAuthenticationOptions ClientOptions(string host)
    {
        SslClientAuthenticationOptions opt = new SslClientAuthenticationOptions
        {
            TargetHost = string.IsNullOrEmpty(SniHostname) ? host : SniHostname,
            EnabledSslProtocols = Tls.Protocols(SslProtocol),
            CertificateRevocationCheckMode = X509RevocationMode.NoCheck,
            RemoteCertificateValidationCallback = (s, cert, chain, errors) =>
            {
                ServerCert = cert == null ? null : new X509Certificate2(cert);
                return ServerCert != null && (!RequireSslCertVerify || errors == SslPolicyErrors.None) && Tls.MatchesPins(ServerCert, TlsPinSet);
            },
        };
        if (ClientCert != null) opt.ClientCertificates = new X509CertificateCollection { ClientCert };
        if (!string.IsNullOrEmpty(AlpnProtocol)) opt.ApplicationProtocols = AlpnProtocol.Split(',').Select(p => new SslApplicationProtocol(p.Trim())).ToList();
        opt.CipherSuitesPolicy = Tls.Ciphers(SslAllowedCiphers);
        return opt;
    }

    /// <summary>The TLS client handshake over the connection; maxWaitMs (0: MaxReadIdleMs) bounds each wait for the server.</summary>
    public void ClientTls(string host, int maxWaitMs)
    {
        SslStream ssl = new SslStream(Stream, true);
        if (maxWaitMs > 0) Stream.ReadTimeout = maxWaitMs;
        ssl.AuthenticateAsClient(ClientOptions(host));
        Stream = ssl;
        Ssl = true;
        ApplyTimeouts();
    }

    public void ServerTls()
    {
        SslStream ssl = new SslStream(Stream, true);
        // Only whether AcceptableClientCaDns is empty matters here: a client certificate is then
        // required, but the DNs are not sent to the client in the certificate request, as the
        // native library sends them.
        ssl.AuthenticateAsServer(new SslServerAuthenticationOptions
        {
            ServerCertificate = SslServerIdentity,
            ClientCertificateRequired = AcceptableClientCaDns.Count > 0,
            EnabledSslProtocols = Tls.Protocols(SslProtocol),
            CertificateRevocationCheckMode = X509RevocationMode.NoCheck,
            CipherSuitesPolicy = Tls.Ciphers(SslAllowedCiphers),
            RemoteCertificateValidationCallback = (s, cert, chain, errors) =>
            {
                if (cert != null) ReceivedClientCerts.Add(new X509Certificate2(cert));
                return true;
            },
        });
        Stream = ssl;
        Ssl = true;
        IsTlsServer = true;
        ApplyTimeouts();
    }

    public bool ConvertFromSsl()
    {
        if (Stream is not SslStream ssl) throw new InvalidOperationException("The connection is not over TLS.");
        ssl.ShutdownAsync().Wait();
        Stream = new NetworkStream(Sock, true);
        Ssl = false;
        ApplyTimeouts();
        return true;
    }

    public bool Renegotiate()
    {
        if (Stream is not SslStream ssl) throw new InvalidOperationException("The connection is not over TLS.");
        if (!IsTlsServer) throw new NotSupportedException("TLS renegotiation from the client side is not offered by .NET's SslStream; a server socket can ask for it.");
        ssl.NegotiateClientCertificateAsync().Wait();
        return true;
    }

    // The server side.

    public bool Listen(int port, int backLog)
    {
        Listener?.Dispose();
        IPAddress bind = !string.IsNullOrEmpty(ClientIpAddress) ? IPAddress.Parse(ClientIpAddress) : ListenIpv6 ? IPAddress.IPv6Any : IPAddress.Any;
        System.Net.Sockets.Socket l = new System.Net.Sockets.Socket(bind.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            if (SoReuseAddr) l.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Bind(new IPEndPoint(bind, port));
            l.Listen(backLog > 0 ? backLog : 5);
        }
        catch (Exception)
        {
            l.Dispose();
            throw;
        }
        Listener = l;
        ListenPort = ((IPEndPoint)l.LocalEndPoint).Port;
        return true;
    }

    public int ListenRange(int begin, int end, int backLog)
    {
        for (int p = begin; p <= end; p++)
        {
            try
            {
                Listen(p, backLog);
                return ListenPort;
            }
            catch (SocketException)
            {
            }
        }
        throw new IOException("No port from " + begin + " to " + end + " could be bound.");
    }

    public SocketObj Accept(int maxWaitMs)
    {
        AcceptFailReason = 0;
        if (Listener == null) { AcceptFailReason = 1; throw new InvalidOperationException("The socket is not listening: call BindAndListen first."); }
        if (!Listener.Poll(maxWaitMs > 0 ? TimeSpan.FromMilliseconds(maxWaitMs) : Timeout.InfiniteTimeSpan, SelectMode.SelectRead)) { AcceptFailReason = 5; throw new TimeoutException("No connection arrived within " + maxWaitMs + " ms."); }
        SocketObj c = Child();
        c.SslServerIdentity = SslServerIdentity;
        c.AcceptableClientCaDns = AcceptableClientCaDns;
        c.Attach(Listener.Accept());
        IPEndPoint ep = (IPEndPoint)c.Sock.RemoteEndPoint;
        c.RemoteIp = ep.Address.IsIPv4MappedToIPv6 ? ep.Address.MapToIPv4().ToString() : ep.Address.ToString();
        c.RemotePort = ep.Port;
        if (SslServerIdentity != null)
        {
            try
            {
                c.ServerTls();
            }
            catch (Exception e)
            {
                AcceptFailReason = 6;
                c.Drop();
                throw new IOException("TLS handshake with the client failed: " + e.Message, e);
            }
        }
        return c;
    }

    // Sending.

    void Throttle(Stopwatch clock, long bytes, int kbPerSec)
    {
        if (kbPerSec <= 0) return;
        double due = bytes / (kbPerSec * 1024.0) * 1000;
        int wait = (int)(due - clock.ElapsedMilliseconds);
        if (wait > 0) Thread.Sleep(wait);
    }

    public bool Send(byte[] data)
    {
        SendFailReason = 0;
        Stream s = S;
        int chunk = Math.Clamp(SendPacketSize, 1024, 65535);
        if (!SendClock.IsRunning) SendClock.Start();
        try
        {
            for (int off = 0; off < data.Length; off += chunk)
            {
                int n = Math.Min(chunk, data.Length - off);
                s.Write(data, off, n);
                SendBytes += n;
                Throttle(SendClock, SendBytes, BandwidthThrottleUp);
            }
            s.Flush();
        }
        catch (Exception e)
        {
            SendFailReason = e is IOException { InnerException: SocketException { SocketErrorCode: SocketError.TimedOut } } ? 4 : 5;
            throw;
        }
        LogData("Sent", data, data.Length);
        return true;
    }

    public byte[] Int(long v, int size, bool bigEndian)
    {
        byte[] b = new byte[size];
        for (int i = 0; i < size; i++) b[bigEndian ? size - 1 - i : i] = (byte)(v >> (8 * i));
        return b;
    }

    // Receiving.

    /// <summary>One read of up to max bytes (at least one); the connection closing is an error.</summary>
    public byte[] Some(int max)
    {
        ReceiveFailReason = 0;
        byte[] buf = new byte[Math.Max(1, max)];
        int n = Read(buf, 0, buf.Length);
        byte[] r = buf.AsSpan(0, n).ToArray();
        ReceivedCount = n;
        return r;
    }

    int Read(byte[] buf, int off, int count)
    {
        Stream s = S;
        if (!RcvClock.IsRunning) RcvClock.Start();
        int n;
        try
        {
            n = s.Read(buf, off, count);
        }
        catch (IOException e) when (e.InnerException is SocketException { SocketErrorCode: SocketError.TimedOut or SocketError.WouldBlock })
        {
            ReceiveFailReason = 4;
            throw new TimeoutException("No data arrived within MaxReadIdleMs (" + MaxReadIdleMs + " ms).");
        }
        if (n == 0)
        {
            ReceiveFailReason = 5;
            throw new EndOfStreamException("The peer closed the connection.");
        }
        RcvBytes += n;
        LogData("Received", buf.AsSpan(off, n).ToArray(), n);
        Throttle(RcvClock, RcvBytes, BandwidthThrottleDown);
        return n;
    }

    public byte[] ReadN(int count)
    {
        ReceiveFailReason = 0;
        byte[] buf = new byte[count];
        for (int off = 0; off < count;) off += Read(buf, off, count - off);
        ReceivedCount = count;
        return buf;
    }

    /// <summary>Reads byte by byte until the bytes end with match (included in the result); nothing past it is consumed.</summary>
    public byte[] Until(byte[] match)
    {
        ReceiveFailReason = 0;
        MemoryStream ms = new MemoryStream();
        byte[] one = new byte[1];
        while (true)
        {
            Read(one, 0, 1);
            ms.WriteByte(one[0]);
            if (ms.Length >= match.Length && ms.GetBuffer().AsSpan((int)ms.Length - match.Length, match.Length).SequenceEqual(match)) break;
        }
        ReceivedCount = (int)ms.Length;
        return ms.ToArray();
    }

    public byte[] Block() => Some(Math.Clamp(ReceivePacketSize, 1024, 65535));

    public Encoding Charset => Enc.Charset(StringCharset);

    public long ReceiveInt(int size, bool bigEndian, bool unsigned)
    {
        byte[] b = ReadN(size);
        long v = 0;
        for (int i = 0; i < size; i++) v |= (long)b[bigEndian ? size - 1 - i : i] << (8 * i);
        if (!unsigned && size < 8 && (v & (1L << (8 * size - 1))) != 0) v -= 1L << (8 * size);
        ReceivedInt = (int)v;
        return v;
    }

    // Sets.

    public int Select(bool read, int timeoutMs)
    {
        List<int> ready = read ? ReadyRead : ReadyWrite;
        ready.Clear();
        if (Set.Count == 0)
        {
            if (!Connected) return -1;
            if (read && Stream is SslStream && Sock.Available > 0) return 1;
            return Sock.Poll(TimeSpan.FromMilliseconds(timeoutMs), read ? SelectMode.SelectRead : SelectMode.SelectWrite) ? (read && Sock.Available == 0 ? -1 : 1) : 0;
        }
        List<System.Net.Sockets.Socket> list = Set.Where(s => s.Connected).Select(s => s.Sock).ToList();
        if (list.Count == 0) return -1;
        if (read) System.Net.Sockets.Socket.Select(list, null, null, timeoutMs * 1000);
        else System.Net.Sockets.Socket.Select(null, list, null, timeoutMs * 1000);
        for (int i = 0; i < Set.Count; i++) if (list.Contains(Set[i].Sock)) ready.Add(i);
        return ready.Count;
    }

    // The SSH tunnel.

    public bool SshAuth(string login, AuthenticationMethod method)
    {
        if (string.IsNullOrEmpty(SshHost)) throw new InvalidOperationException("No SSH tunnel: call SshOpenTunnel first.");
        SshClient c = new SshClient(new ConnectionInfo(SshHost, SshPort, login, method));
        c.Connect();
        if (ownSsh) Ssh?.Dispose();
        Ssh = c;
        ownSsh = true;
        return true;
    }

    public bool SshOpen(string host, int port)
    {
        // This only shows that host:port accepts a TCP connection, then closes it; the SSH
        // connection is made later by SshAuth. The native library already connects and does the
        // SSH handshake here, so here a host key or protocol failure shows up at authentication
        // instead.
        using (System.Net.Sockets.Socket probe = Tcp(host, port, 30000, ClientIpAddress, 0, PreferIpv6)) { }
        SshHost = host;
        SshPort = port;
        Timing.Restart();
        return true;
    }

    public bool SshClose()
    {
        Drop();
        if (ownSsh) Ssh?.Dispose();
        Ssh = null;
        ownSsh = false;
        SshHost = "";
        return true;
    }

    public void UseSsh(SshClient c)
    {
        if (c == null || !c.IsConnected) throw new InvalidOperationException("The Ssh object is not connected and authenticated.");
        if (ownSsh) Ssh?.Dispose();
        Ssh = c;
        ownSsh = false;
    }

    public SocketObj SshChannel(string host, int port, bool ssl, int maxWaitMs)
    {
        if (Ssh == null || !Ssh.IsConnected) throw new InvalidOperationException("No SSH tunnel: call SshOpenTunnel and SshAuthenticatePw/Pk (or UseSsh) first.");
        SocketObj c = Child();
        c.Ssh = Ssh;
        c.Connect(host, port, ssl, maxWaitMs);
        return c;
    }

    public override string ToString() => "socket " + ObjectId;
}

/// <summary>TLS helpers shared by Socket and Ftp2: protocols, cipher suites, pins, certificate requirements, client certificates.</summary>
public static class Tls
{
    public static SslProtocols Protocols(string name)
    {
        name = (name ?? "").ToLowerInvariant();
        if (name.Contains("1.3")) return SslProtocols.Tls13;
        if (name.Contains("1.2")) return name.Contains("or higher") || name.Contains("+") ? SslProtocols.Tls12 | SslProtocols.Tls13 : SslProtocols.Tls12;
        return SslProtocols.None;
    }

    /// <summary>A comma-separated list of TLS cipher suite names (IANA names) as a policy; null for the default set.</summary>
    public static CipherSuitesPolicy Ciphers(string list)
    {
        List<TlsCipherSuite> suites = new List<TlsCipherSuite>();
        foreach (string n in (list ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            if (Enum.TryParse(n, true, out TlsCipherSuite s)) suites.Add(s);
        return suites.Count == 0 ? null : new CipherSuitesPolicy(suites);
    }

    public static string VersionName(SslProtocols p) => p switch
    {
        SslProtocols.Tls13 => "TLS 1.3",
        SslProtocols.Tls12 => "TLS 1.2",
        _ => p.ToString(),
    };

    /// <summary>
    /// TlsPinSet: comma-separated public-key fingerprints (base64 or hex of the hash of the SubjectPublicKeyInfo), each optionally
    /// prefixed with "sha1 " or "md5 " (SHA-256 by default). An empty set accepts any key.
    /// </summary>
    public static bool MatchesPins(X509Certificate2 cert, string pins)
    {
        string[] items = (pins ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (items.Length == 0) return true;
        byte[] spki = cert.PublicKey.ExportSubjectPublicKeyInfo();
        foreach (string item in items)
        {
            string[] parts = item.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string alg = parts.Length > 1 ? parts[0].ToLowerInvariant() : "sha256";
            string pin = parts[^1];
            byte[] hash = alg == "sha1" ? SHA1.HashData(spki) : alg == "md5" ? MD5.HashData(spki) : SHA256.HashData(spki);
            if (pin == Convert.ToBase64String(hash) || pin.Equals(Convert.ToHexString(hash), StringComparison.OrdinalIgnoreCase)) return true;
        }
        return false;
    }

    /// <summary>Requirements set by SetSslCertRequirement: SubjectDN, IssuerDN, SubjectCN, IssuerCN, SAN (wildcards allowed).</summary>
    public static bool MeetsRequirements(X509Certificate2 cert, Dictionary<string, string> reqs)
    {
        foreach (KeyValuePair<string, string> r in reqs)
        {
            string have = r.Key.ToLowerInvariant() switch
            {
                "subjectdn" => cert.Subject,
                "issuerdn" => cert.Issuer,
                "subjectcn" => cert.GetNameInfo(X509NameType.SimpleName, false),
                "issuercn" => cert.GetNameInfo(X509NameType.SimpleName, true),
                "san" => string.Join(",", cert.Extensions.OfType<X509SubjectAlternativeNameExtension>().SelectMany(e => e.EnumerateDnsNames())),
                _ => throw new ArgumentException("Unknown certificate requirement: " + r.Key),
            };
            if (r.Key.Equals("san", StringComparison.OrdinalIgnoreCase) ? !have.Split(',').Any(n => Ftp2Obj.Wild(r.Value).IsMatch(n)) : !Ftp2Obj.Wild(r.Value).IsMatch(have)) return false;
        }
        return true;
    }

    /// <summary>A Cert object's certificate joined with its private key (needed to present it in a handshake).</summary>
    public static X509Certificate2 WithKey(CertObj c)
    {
        if (c?.Cert == null) throw new ArgumentException("The certificate object holds no certificate.");
        if (c.Cert.HasPrivateKey) return c.Cert;
        return c.Key switch
        {
            RSA k => c.Cert.CopyWithPrivateKey(k),
            ECDsa k => c.Cert.CopyWithPrivateKey(k),
            DSA k => c.Cert.CopyWithPrivateKey(k),
            _ => throw new ArgumentException("The certificate has no private key."),
        };
    }

    /// <summary>A certificate and its key from PEM text or a PEM file (the key may be encrypted with password).</summary>
    public static X509Certificate2 LoadPem(string pemOrPath, string password)
    {
        string pem = pemOrPath != null && pemOrPath.Contains("-----BEGIN") ? pemOrPath : File.ReadAllText(pemOrPath);
        X509Certificate2 c = string.IsNullOrEmpty(password) ? X509Certificate2.CreateFromPem(pem, pem) : X509Certificate2.CreateFromEncryptedPem(pem, pem, password);
        return X509CertificateLoader.LoadPkcs12(c.Export(X509ContentType.Pkcs12), null);
    }

    public static X509Certificate2 LoadPfx(string path, string password) =>
        X509CertificateLoader.LoadPkcs12FromFile(path, password, X509KeyStorageFlags.Exportable);
}

public static class SocketExports
{
    static SocketObj O(IntPtr h) => H.Get<SocketObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new SocketObj());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h)
    {
    }

    /// <summary>The native object goes; the connection stays open while a clone or a Rest/WebSocket that took it still holds it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_DisposeW")]
    static void Dispose(IntPtr h)
    {
        O(h)?.Listener?.Dispose();
        H.Free(h);
    }

    // The members every class has.

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getLastMethodFailedW")]
    static int GetLastMethodFailed(IntPtr h) => H.B(!O(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_IsUnlockedW")]
    static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_uncommonOptionsW")]
    static IntPtr GetUncommonOptions(IntPtr h) => H.GetUncommonOptions(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putUncommonOptionsW")]
    static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<SocketObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    // Settings.

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_alpnProtocolW")]
    static IntPtr GetAlpnProtocol(IntPtr h) => O(h).Out(O(h).AlpnProtocol);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putAlpnProtocolW")]
    static void PutAlpnProtocol(IntPtr h, IntPtr v) => O(h).AlpnProtocol = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getBandwidthThrottleDownW")]
    static int GetBandwidthThrottleDown(IntPtr h) => O(h).BandwidthThrottleDown;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putBandwidthThrottleDownW")]
    static void PutBandwidthThrottleDown(IntPtr h, int v) => O(h).BandwidthThrottleDown = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getBandwidthThrottleUpW")]
    static int GetBandwidthThrottleUp(IntPtr h) => O(h).BandwidthThrottleUp;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putBandwidthThrottleUpW")]
    static void PutBandwidthThrottleUp(IntPtr h, int v) => O(h).BandwidthThrottleUp = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getBigEndianW")]
    static int GetBigEndian(IntPtr h) => H.B(O(h).BigEndian);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putBigEndianW")]
    static void PutBigEndian(IntPtr h, int v) => O(h).BigEndian = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_clientIpAddressW")]
    static IntPtr GetClientIpAddress(IntPtr h) => O(h).Out(O(h).ClientIpAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putClientIpAddressW")]
    static void PutClientIpAddress(IntPtr h, IntPtr v) => O(h).ClientIpAddress = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getClientPortW")]
    static int GetClientPort(IntPtr h) => O(h).ClientPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putClientPortW")]
    static void PutClientPort(IntPtr h, int v) => O(h).ClientPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_httpProxyAuthMethodW")]
    static IntPtr GetHttpProxyAuthMethod(IntPtr h) => O(h).Out(O(h).HttpProxyAuthMethod);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putHttpProxyAuthMethodW")]
    static void PutHttpProxyAuthMethod(IntPtr h, IntPtr v) => O(h).HttpProxyAuthMethod = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_httpProxyDomainW")]
    static IntPtr GetHttpProxyDomain(IntPtr h) => O(h).Out(O(h).HttpProxyDomain);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putHttpProxyDomainW")]
    static void PutHttpProxyDomain(IntPtr h, IntPtr v) => O(h).HttpProxyDomain = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getHttpProxyForHttpW")]
    static int GetHttpProxyForHttp(IntPtr h) => H.B(O(h).HttpProxyForHttp);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putHttpProxyForHttpW")]
    static void PutHttpProxyForHttp(IntPtr h, int v) => O(h).HttpProxyForHttp = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_httpProxyHostnameW")]
    static IntPtr GetHttpProxyHostname(IntPtr h) => O(h).Out(O(h).HttpProxyHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putHttpProxyHostnameW")]
    static void PutHttpProxyHostname(IntPtr h, IntPtr v) => O(h).HttpProxyHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_httpProxyPasswordW")]
    static IntPtr GetHttpProxyPassword(IntPtr h) => O(h).Out(O(h).HttpProxyPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putHttpProxyPasswordW")]
    static void PutHttpProxyPassword(IntPtr h, IntPtr v) => O(h).HttpProxyPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getHttpProxyPortW")]
    static int GetHttpProxyPort(IntPtr h) => O(h).HttpProxyPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putHttpProxyPortW")]
    static void PutHttpProxyPort(IntPtr h, int v) => O(h).HttpProxyPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_httpProxyUsernameW")]
    static IntPtr GetHttpProxyUsername(IntPtr h) => O(h).Out(O(h).HttpProxyUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putHttpProxyUsernameW")]
    static void PutHttpProxyUsername(IntPtr h, IntPtr v) => O(h).HttpProxyUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getKeepAliveW")]
    static int GetKeepAlive(IntPtr h) => H.B(O(h).KeepAlive);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putKeepAliveW")]
    static void PutKeepAlive(IntPtr h, int v) => O(h).KeepAlive = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getKeepSessionLogW")]
    static int GetKeepSessionLog(IntPtr h) => H.B(O(h).KeepSessionLog);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putKeepSessionLogW")]
    static void PutKeepSessionLog(IntPtr h, int v) => O(h).KeepSessionLog = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getListenIpv6W")]
    static int GetListenIpv6(IntPtr h) => H.B(O(h).ListenIpv6);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putListenIpv6W")]
    static void PutListenIpv6(IntPtr h, int v) => O(h).ListenIpv6 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getMaxReadIdleMsW")]
    static int GetMaxReadIdleMs(IntPtr h) => O(h).MaxReadIdleMs;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putMaxReadIdleMsW")]
    static void PutMaxReadIdleMs(IntPtr h, int v) => O(h).MaxReadIdleMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getMaxSendIdleMsW")]
    static int GetMaxSendIdleMs(IntPtr h) => O(h).MaxSendIdleMs;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putMaxSendIdleMsW")]
    static void PutMaxSendIdleMs(IntPtr h, int v) => O(h).MaxSendIdleMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getPercentDoneScaleW")]
    static int GetPercentDoneScale(IntPtr h) => O(h).PercentDoneScale;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putPercentDoneScaleW")]
    static void PutPercentDoneScale(IntPtr h, int v) => O(h).PercentDoneScale = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getPreferIpv6W")]
    static int GetPreferIpv6(IntPtr h) => H.B(O(h).PreferIpv6);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putPreferIpv6W")]
    static void PutPreferIpv6(IntPtr h, int v) => O(h).PreferIpv6 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getReceivedCountW")]
    static int GetReceivedCount(IntPtr h) => O(h).ReceivedCount;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putReceivedCountW")]
    static void PutReceivedCount(IntPtr h, int v) => O(h).ReceivedCount = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getReceivedIntW")]
    static int GetReceivedInt(IntPtr h) => O(h).ReceivedInt;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putReceivedIntW")]
    static void PutReceivedInt(IntPtr h, int v) => O(h).ReceivedInt = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getReceivePacketSizeW")]
    static int GetReceivePacketSize(IntPtr h) => O(h).ReceivePacketSize;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putReceivePacketSizeW")]
    static void PutReceivePacketSize(IntPtr h, int v) => O(h).ReceivePacketSize = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getRequireSslCertVerifyW")]
    static int GetRequireSslCertVerify(IntPtr h) => H.B(O(h).RequireSslCertVerify);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putRequireSslCertVerifyW")]
    static void PutRequireSslCertVerify(IntPtr h, int v) => O(h).RequireSslCertVerify = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSelectorIndexW")]
    static int GetSelectorIndex(IntPtr h) => O(h).SelectorIndex;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSelectorIndexW")]
    static void PutSelectorIndex(IntPtr h, int v) => O(h).SelectorIndex = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSelectorReadIndexW")]
    static int GetSelectorReadIndex(IntPtr h) => O(h).SelectorReadIndex;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSelectorReadIndexW")]
    static void PutSelectorReadIndex(IntPtr h, int v) => O(h).SelectorReadIndex = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSelectorWriteIndexW")]
    static int GetSelectorWriteIndex(IntPtr h) => O(h).SelectorWriteIndex;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSelectorWriteIndexW")]
    static void PutSelectorWriteIndex(IntPtr h, int v) => O(h).SelectorWriteIndex = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSendPacketSizeW")]
    static int GetSendPacketSize(IntPtr h) => O(h).SendPacketSize;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSendPacketSizeW")]
    static void PutSendPacketSize(IntPtr h, int v) => O(h).SendPacketSize = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_sessionLogEncodingW")]
    static IntPtr GetSessionLogEncoding(IntPtr h) => O(h).Out(O(h).SessionLogEncoding);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSessionLogEncodingW")]
    static void PutSessionLogEncoding(IntPtr h, IntPtr v) => O(h).SessionLogEncoding = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_sniHostnameW")]
    static IntPtr GetSniHostname(IntPtr h) => O(h).Out(O(h).SniHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSniHostnameW")]
    static void PutSniHostname(IntPtr h, IntPtr v) => O(h).SniHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_socksHostnameW")]
    static IntPtr GetSocksHostname(IntPtr h) => O(h).Out(O(h).SocksHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSocksHostnameW")]
    static void PutSocksHostname(IntPtr h, IntPtr v) => O(h).SocksHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_socksPasswordW")]
    static IntPtr GetSocksPassword(IntPtr h) => O(h).Out(O(h).SocksPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSocksPasswordW")]
    static void PutSocksPassword(IntPtr h, IntPtr v) => O(h).SocksPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSocksPortW")]
    static int GetSocksPort(IntPtr h) => O(h).SocksPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSocksPortW")]
    static void PutSocksPort(IntPtr h, int v) => O(h).SocksPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_socksUsernameW")]
    static IntPtr GetSocksUsername(IntPtr h) => O(h).Out(O(h).SocksUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSocksUsernameW")]
    static void PutSocksUsername(IntPtr h, IntPtr v) => O(h).SocksUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSocksVersionW")]
    static int GetSocksVersion(IntPtr h) => O(h).SocksVersion;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSocksVersionW")]
    static void PutSocksVersion(IntPtr h, int v) => O(h).SocksVersion = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSoRcvBufW")]
    static int GetSoRcvBuf(IntPtr h) => O(h).SoRcvBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSoRcvBufW")]
    static void PutSoRcvBuf(IntPtr h, int v) => O(h).SoRcvBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSoReuseAddrW")]
    static int GetSoReuseAddr(IntPtr h) => H.B(O(h).SoReuseAddr);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSoReuseAddrW")]
    static void PutSoReuseAddr(IntPtr h, int v) => O(h).SoReuseAddr = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSoSndBufW")]
    static int GetSoSndBuf(IntPtr h) => O(h).SoSndBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSoSndBufW")]
    static void PutSoSndBuf(IntPtr h, int v) => O(h).SoSndBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSslW")]
    static int GetSsl(IntPtr h) => H.B(O(h).Ssl);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSslW")]
    static void PutSsl(IntPtr h, int v) => O(h).Ssl = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_sslAllowedCiphersW")]
    static IntPtr GetSslAllowedCiphers(IntPtr h) => O(h).Out(O(h).SslAllowedCiphers);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSslAllowedCiphersW")]
    static void PutSslAllowedCiphers(IntPtr h, IntPtr v) => O(h).SslAllowedCiphers = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_sslProtocolW")]
    static IntPtr GetSslProtocol(IntPtr h) => O(h).Out(O(h).SslProtocol);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putSslProtocolW")]
    static void PutSslProtocol(IntPtr h, IntPtr v) => O(h).SslProtocol = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_stringCharsetW")]
    static IntPtr GetStringCharset(IntPtr h) => O(h).Out(O(h).StringCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putStringCharsetW")]
    static void PutStringCharset(IntPtr h, IntPtr v) => O(h).StringCharset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getTcpNoDelayW")]
    static int GetTcpNoDelay(IntPtr h) => H.B(O(h).TcpNoDelay);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putTcpNoDelayW")]
    static void PutTcpNoDelay(IntPtr h, int v) => O(h).TcpNoDelay = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_tlsPinSetW")]
    static IntPtr GetTlsPinSet(IntPtr h) => O(h).Out(O(h).TlsPinSet);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putTlsPinSetW")]
    static void PutTlsPinSet(IntPtr h, IntPtr v) => O(h).TlsPinSet = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_userDataW")]
    static IntPtr GetUserData(IntPtr h) => O(h).Out(O(h).UserData);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_putUserDataW")]
    static void PutUserData(IntPtr h, IntPtr v) => O(h).UserData = H.S(v) ?? "";

    // State.

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getAcceptFailReasonW")]
    static int GetAcceptFailReason(IntPtr h) => O(h).AcceptFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getConnectFailReasonW")]
    static int GetConnectFailReason(IntPtr h) => O(h).ConnectFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getReceiveFailReasonW")]
    static int GetReceiveFailReason(IntPtr h) => O(h).Cur.ReceiveFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSendFailReasonW")]
    static int GetSendFailReason(IntPtr h) => O(h).Cur.SendFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getElapsedSecondsW")]
    static int GetElapsedSeconds(IntPtr h) => (int)O(h).Timing.Elapsed.TotalSeconds;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_StartTimingW")]
    static void StartTiming(IntPtr h) => O(h).Timing.Restart();

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getIsConnectedW")]
    static int GetIsConnected(IntPtr h) => H.B(O(h).Cur.Connected);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getListenPortW")]
    static int GetListenPort(IntPtr h) => O(h).ListenPort;

    static IPEndPoint Local(SocketObj o) => (IPEndPoint)(o.Cur.Sock?.LocalEndPoint ?? o.Listener?.LocalEndPoint);

    static string Ip(IPAddress a) => a == null ? "" : a.IsIPv4MappedToIPv6 ? a.MapToIPv4().ToString() : a.ToString();

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_localIpAddressW")]
    static IntPtr GetLocalIpAddress(IntPtr h) => O(h).Out(Ip(Local(O(h))?.Address));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getLocalPortW")]
    static int GetLocalPort(IntPtr h) => Local(O(h))?.Port ?? 0;

    /// <summary>MyIpAddress: a listening socket's address, else the first IPv4 address of an interface that is up (loopback last).</summary>
    static string MyIp(SocketObj o)
    {
        if (o.Listener != null && !((IPEndPoint)o.Listener.LocalEndPoint).Address.Equals(IPAddress.Any)) return Ip(((IPEndPoint)o.Listener.LocalEndPoint).Address);
        IPAddress a = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up)
            .OrderBy(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback)
            .SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(u => u.Address)
            .FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork);
        return Ip(a ?? IPAddress.Loopback);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_myIpAddressW")]
    static IntPtr GetMyIpAddress(IntPtr h) => O(h).Out(MyIp(O(h)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_remoteIpAddressW")]
    static IntPtr GetRemoteIpAddress(IntPtr h) => O(h).Out(O(h).Cur.RemoteIp);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getRemotePortW")]
    static int GetRemotePort(IntPtr h) => O(h).Cur.RemotePort;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getNumReceivedClientCertsW")]
    static int GetNumReceivedClientCerts(IntPtr h) => O(h).Cur.ReceivedClientCerts.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getNumSocketsInSetW")]
    static int GetNumSocketsInSet(IntPtr h) => O(h).Set.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getNumSslAcceptableClientCAsW")]
    static int GetNumSslAcceptableClientCAs(IntPtr h) => O(h).AcceptableClientCaDns.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getObjectIdW")]
    static int GetObjectId(IntPtr h) => O(h).ObjectId;

    static int PerSec(long bytes, Stopwatch clock) => clock.ElapsedMilliseconds < 1 ? 0 : (int)(bytes * 1000 / clock.ElapsedMilliseconds);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getRcvBytesPerSecW")]
    static int GetRcvBytesPerSec(IntPtr h) => PerSec(O(h).Cur.RcvBytes, O(h).Cur.RcvClock);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSendBytesPerSecW")]
    static int GetSendBytesPerSec(IntPtr h) => PerSec(O(h).Cur.SendBytes, O(h).Cur.SendClock);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ResetPerfW")]
    static void ResetPerf(IntPtr h, int rcv)
    {
        SocketObj o = O(h).Cur;
        if (rcv != 0) { o.RcvBytes = 0; o.RcvClock.Reset(); }
        else { o.SendBytes = 0; o.SendClock.Reset(); }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_sessionLogW")]
    static IntPtr GetSessionLog(IntPtr h) => O(h).Out(O(h).Session.ToString() + (O(h).Cur != O(h) ? O(h).Cur.Session.ToString() : ""));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ClearSessionLogW")]
    static void ClearSessionLog(IntPtr h) => O(h).Session.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_tlsCipherSuiteW")]
    static IntPtr GetTlsCipherSuite(IntPtr h) => O(h).Out(O(h).Cur.Stream is SslStream s ? s.NegotiatedCipherSuite.ToString() : "");

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_tlsVersionW")]
    static IntPtr GetTlsVersion(IntPtr h) => O(h).Out(O(h).Cur.Stream is SslStream s ? Tls.VersionName(s.SslProtocol) : "");

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SleepMsW")]
    static void SleepMs(IntPtr h, int ms) => Thread.Sleep(Math.Max(0, ms));

    /// <summary>The stand-in keeps no DNS cache: each lookup asks the resolver.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_DnsCacheClearW")]
    static void DnsCacheClear(IntPtr h)
    {
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_LastJsonDataW")]
    static IntPtr LastJsonData(IntPtr h) => H.New(new JsonObjectObj { Node = JsonNode.Parse(O(h).Cur.LastJson).AsObject() });

    // Certificates.

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_AddSslAcceptableClientCaDnW")]
    static int AddSslAcceptableClientCaDn(IntPtr h, IntPtr dn) => H.Run<SocketObj>(h, o => { o.AcceptableClientCaDns.Add(H.S(dn) ?? ""); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_getSslAcceptableClientCaDnW")]
    static IntPtr GetSslAcceptableClientCaDn(IntPtr h, int i) => H.Str<SocketObj>(h, o => i >= 0 && i < o.AcceptableClientCaDns.Count ? o.AcceptableClientCaDns[i] : "");

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_InitSslServerW")]
    static int InitSslServer(IntPtr h, IntPtr cert) => H.Run<SocketObj>(h, o => (o.SslServerIdentity = Tls.WithKey(H.Get<CertObj>(cert))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_GetMyCertW")]
    static IntPtr GetMyCert(IntPtr h) => H.NewObj<SocketObj>(h, o => o.Cur.IsTlsServer ? new CertObj { Cert = o.Cur.SslServerIdentity } : o.ClientCert == null ? throw new InvalidOperationException("No client certificate was set.") : new CertObj { Cert = o.ClientCert });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_GetReceivedClientCertW")]
    static IntPtr GetReceivedClientCert(IntPtr h, int i) => H.NewObj<SocketObj>(h, o => new CertObj { Cert = o.Cur.ReceivedClientCerts[i] });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_GetSslServerCertW")]
    static IntPtr GetSslServerCert(IntPtr h) => H.NewObj<SocketObj>(h, o => o.Cur.ServerCert == null ? throw new InvalidOperationException("No TLS server certificate: the connection is not a TLS client connection.") : new CertObj { Cert = o.Cur.ServerCert });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SetSslClientCertW")]
    static int SetSslClientCert(IntPtr h, IntPtr cert) => H.Run<SocketObj>(h, o => (o.ClientCert = Tls.WithKey(H.Get<CertObj>(cert))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SetSslClientCertPemW")]
    static int SetSslClientCertPem(IntPtr h, IntPtr pem, IntPtr pw) => H.Run<SocketObj>(h, o => (o.ClientCert = Tls.LoadPem(H.S(pem), H.S(pw))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SetSslClientCertPfxW")]
    static int SetSslClientCertPfx(IntPtr h, IntPtr path, IntPtr pw) => H.Run<SocketObj>(h, o => (o.ClientCert = Tls.LoadPfx(H.S(path), H.S(pw))) != null);

    // Connecting and closing.

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ConnectW")]
    static int Connect(IntPtr h, IntPtr host, int port, int ssl, int maxWaitMs) => H.Run<SocketObj>(h, o => o.Connect(H.S(host), port, ssl != 0, maxWaitMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ConnectAsyncW")]
    static IntPtr ConnectAsync(IntPtr h, IntPtr host, int port, int ssl, int maxWaitMs) { string s = H.S(host); return Tasks.Async<SocketObj>(h, o => o.Connect(s, port, ssl != 0, maxWaitMs)); }

    /// <summary>
    /// maxWaitMs is ignored: the connection is dropped at once, without waiting for the peer's side
    /// of a TLS close, which the native library waits up to maxWaitMs for.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_CloseW")]
    static int Close(IntPtr h, int maxWaitMs) => H.Run<SocketObj>(h, o => o.Close());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_CloseAsyncW")]
    static IntPtr CloseAsync(IntPtr h, int maxWaitMs) => Tasks.Async<SocketObj>(h, o => o.Close());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ConvertToSslW")]
    static int ConvertToSsl(IntPtr h) => H.Run<SocketObj>(h, o => { o.Cur.ClientTls(o.Cur.RemoteIp, 0); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ConvertToSslAsyncW")]
    static IntPtr ConvertToSslAsync(IntPtr h) => Tasks.Async<SocketObj>(h, o => { o.Cur.ClientTls(o.Cur.RemoteIp, 0); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ConvertFromSslW")]
    static int ConvertFromSsl(IntPtr h) => H.Run<SocketObj>(h, o => o.Cur.ConvertFromSsl());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ConvertFromSslAsyncW")]
    static IntPtr ConvertFromSslAsync(IntPtr h) => Tasks.Async<SocketObj>(h, o => o.Cur.ConvertFromSsl());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_TlsRenegotiateW")]
    static int TlsRenegotiate(IntPtr h) => H.Run<SocketObj>(h, o => o.Cur.Renegotiate());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_TlsRenegotiateAsyncW")]
    static IntPtr TlsRenegotiateAsync(IntPtr h) => Tasks.Async<SocketObj>(h, o => o.Cur.Renegotiate());

    static string Lookup(SocketObj o, string host, int maxWaitMs)
    {
        System.Threading.Tasks.Task<IPAddress[]> t = Dns.GetHostAddressesAsync(host);
        if (!t.Wait(maxWaitMs > 0 ? maxWaitMs : Timeout.Infinite)) throw new TimeoutException("DNS lookup of " + host + " took longer than " + maxWaitMs + " ms.");
        IPAddress a = t.Result.OrderBy(x => (x.AddressFamily == AddressFamily.InterNetworkV6) != o.PreferIpv6).FirstOrDefault();
        return a == null ? throw new IOException("No address for " + host + ".") : Ip(a);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_dnsLookupW")]
    static IntPtr DnsLookup(IntPtr h, IntPtr host, int maxWaitMs) => H.Str<SocketObj>(h, o => Lookup(o, H.S(host), maxWaitMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_DnsLookupAsyncW")]
    static IntPtr DnsLookupAsync(IntPtr h, IntPtr host, int maxWaitMs) { string s = H.S(host); return Tasks.Async<SocketObj>(h, o => Lookup(o, s, maxWaitMs)); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_buildHttpGetRequestW")]
    static IntPtr BuildHttpGetRequest(IntPtr h, IntPtr url) => H.Str<SocketObj>(h, o =>
    {
        Uri u = new Uri(H.S(url));
        return "GET " + u.PathAndQuery + " HTTP/1.1\r\nHost: " + u.Authority + "\r\nAccept: */*\r\nConnection: close\r\n\r\n";
    });

    // The server side and socket sets.

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_BindAndListenW")]
    static int BindAndListen(IntPtr h, int port, int backLog) => H.Run<SocketObj>(h, o => o.Listen(port, backLog));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_BindAndListenAsyncW")]
    static IntPtr BindAndListenAsync(IntPtr h, int port, int backLog) => Tasks.Async<SocketObj>(h, o => o.Listen(port, backLog));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_BindAndListenPortRangeW")]
    static int BindAndListenPortRange(IntPtr h, int begin, int end, int backLog) => H.Int<SocketObj>(h, o => o.ListenRange(begin, end, backLog));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_BindAndListenPortRangeAsyncW")]
    static IntPtr BindAndListenPortRangeAsync(IntPtr h, int begin, int end, int backLog) => Tasks.Async<SocketObj>(h, o => o.ListenRange(begin, end, backLog));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_AcceptNextConnectionW")]
    static IntPtr AcceptNextConnection(IntPtr h, int maxWaitMs) => H.NewObj<SocketObj>(h, o => o.Accept(maxWaitMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_AcceptNextConnectionAsyncW")]
    static IntPtr AcceptNextConnectionAsync(IntPtr h, int maxWaitMs) => Tasks.Async<SocketObj>(h, o => o.Accept(maxWaitMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_CloneSocketW")]
    static IntPtr CloneSocket(IntPtr h) => H.NewObj<SocketObj>(h, o =>
    {
        SocketObj c = o.Cur.Child();
        if (!o.Cur.Connected) throw new InvalidOperationException("The socket is not connected.");
        c.Sock = o.Cur.Sock; c.Stream = o.Cur.Stream; c.RemoteIp = o.Cur.RemoteIp; c.RemotePort = o.Cur.RemotePort; c.Ssl = o.Cur.Ssl;
        return c;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_TakeConnectionW")]
    static int TakeConnection(IntPtr h, IntPtr sock) => H.Run<SocketObj>(h, o =>
    {
        SocketObj from = H.Get<SocketObj>(sock) ?? throw new ArgumentException("No socket given.");
        if (!from.Connected) throw new InvalidOperationException("The socket given holds no connection.");
        o.TakeFrom(from);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_TakeSocketW")]
    static int TakeSocket(IntPtr h, IntPtr sock) => H.Run<SocketObj>(h, o =>
    {
        SocketObj from = H.Get<SocketObj>(sock) ?? throw new ArgumentException("No socket given.");
        if (!from.Connected) throw new InvalidOperationException("The socket given holds no connection.");
        SocketObj member = from.Child();
        member.TakeFrom(from);
        o.Set.Add(member);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_LoadTaskResultW")]
    static int LoadTaskResult(IntPtr h, IntPtr task) => H.Run<SocketObj>(h, o =>
    {
        TaskObj t = H.Get<TaskObj>(task);
        if (t == null || !t.Finished) throw new InvalidOperationException("The task has not finished.");
        if (t.Result is not SocketObj s) throw new InvalidOperationException("The task's result is not a socket.");
        o.TakeFrom(s);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SelectForReadingW")]
    static int SelectForReading(IntPtr h, int timeoutMs) => H.Int<SocketObj>(h, o => o.Select(true, timeoutMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SelectForReadingAsyncW")]
    static IntPtr SelectForReadingAsync(IntPtr h, int timeoutMs) => Tasks.Async<SocketObj>(h, o => o.Select(true, timeoutMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SelectForWritingW")]
    static int SelectForWriting(IntPtr h, int timeoutMs) => H.Int<SocketObj>(h, o => o.Select(false, timeoutMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SelectForWritingAsyncW")]
    static IntPtr SelectForWritingAsync(IntPtr h, int timeoutMs) => Tasks.Async<SocketObj>(h, o => o.Select(false, timeoutMs));

    static int Writeable(SocketObj o, int maxWaitMs) => !o.Connected ? -1 : o.Sock.Poll(TimeSpan.FromMilliseconds(maxWaitMs), SelectMode.SelectWrite) ? 1 : 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_CheckWriteableW")]
    static int CheckWriteable(IntPtr h, int maxWaitMs) => H.Int<SocketObj>(h, o => Writeable(o.Cur, maxWaitMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_CheckWriteableAsyncW")]
    static IntPtr CheckWriteableAsync(IntPtr h, int maxWaitMs) => Tasks.Async<SocketObj>(h, o => Writeable(o.Cur, maxWaitMs));

    static bool Available(SocketObj o) => o.Connected && o.Sock.Available > 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_PollDataAvailableW")]
    static int PollDataAvailable(IntPtr h) => H.Run<SocketObj>(h, o => Available(o.Cur));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_PollDataAvailableAsyncW")]
    static IntPtr PollDataAvailableAsync(IntPtr h) => Tasks.Async<SocketObj>(h, o => Available(o.Cur));

    // Sending.

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendStringW")]
    static int SendString(IntPtr h, IntPtr s) => H.Run<SocketObj>(h, o => o.Cur.Send(o.Charset.GetBytes(H.S(s) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendStringAsyncW")]
    static IntPtr SendStringAsync(IntPtr h, IntPtr s) { string t = H.S(s) ?? ""; return Tasks.Async<SocketObj>(h, o => o.Cur.Send(o.Charset.GetBytes(t))); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendSbW")]
    static int SendSb(IntPtr h, IntPtr sb) => H.Run<SocketObj>(h, o => o.Cur.Send(o.Charset.GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString())));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendSbAsyncW")]
    static IntPtr SendSbAsync(IntPtr h, IntPtr sb) { StringBuilderObj b = H.Get<StringBuilderObj>(sb); return Tasks.Async<SocketObj>(h, o => o.Cur.Send(o.Charset.GetBytes(b.Text.ToString()))); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendBytesW")]
    static int SendBytes(IntPtr h, IntPtr data) => H.Run<SocketObj>(h, o => o.Cur.Send(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendBytesAsyncW")]
    static IntPtr SendBytesAsync(IntPtr h, IntPtr data) { byte[] d = (byte[])H.In(data).Clone(); return Tasks.Async<SocketObj>(h, o => o.Cur.Send(d)); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendBytesENCW")]
    static int SendBytesENC(IntPtr h, IntPtr enc, IntPtr alg) => H.Run<SocketObj>(h, o => o.Cur.Send(Enc.Decode(H.S(enc), H.S(alg))));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendBytesENCAsyncW")]
    static IntPtr SendBytesENCAsync(IntPtr h, IntPtr enc, IntPtr alg) { string e = H.S(enc), a = H.S(alg); return Tasks.Async<SocketObj>(h, o => o.Cur.Send(Enc.Decode(e, a))); }

    static byte[] Slice(BinDataObj bd, uint offset, uint n)
    {
        byte[] all = bd.Bytes();
        if (offset > all.Length) throw new ArgumentOutOfRangeException(nameof(offset), "The offset is past the end of the data.");
        int count = n == 0 ? all.Length - (int)offset : (int)Math.Min(n, (uint)(all.Length - offset));
        return all.AsSpan((int)offset, count).ToArray();
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendBdW")]
    static int SendBd(IntPtr h, IntPtr bd, uint offset, uint n) => H.Run<SocketObj>(h, o => o.Cur.Send(Slice(H.Get<BinDataObj>(bd), offset, n)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendBdAsyncW")]
    static IntPtr SendBdAsync(IntPtr h, IntPtr bd, uint offset, uint n) { BinDataObj b = H.Get<BinDataObj>(bd); return Tasks.Async<SocketObj>(h, o => o.Cur.Send(Slice(b, offset, n))); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendByteW")]
    static int SendByte(IntPtr h, int v) => H.Run<SocketObj>(h, o => o.Cur.Send(new[] { (byte)v }));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendByteAsyncW")]
    static IntPtr SendByteAsync(IntPtr h, int v) => Tasks.Async<SocketObj>(h, o => o.Cur.Send(new[] { (byte)v }));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendCountW")]
    static int SendCount(IntPtr h, int n) => H.Run<SocketObj>(h, o => o.Cur.Send(o.Int(n, 4, o.BigEndian)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendCountAsyncW")]
    static IntPtr SendCountAsync(IntPtr h, int n) => Tasks.Async<SocketObj>(h, o => o.Cur.Send(o.Int(n, 4, o.BigEndian)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendInt16W")]
    static int SendInt16(IntPtr h, int v, int big) => H.Run<SocketObj>(h, o => o.Cur.Send(o.Int(v, 2, big != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendInt16AsyncW")]
    static IntPtr SendInt16Async(IntPtr h, int v, int big) => Tasks.Async<SocketObj>(h, o => o.Cur.Send(o.Int(v, 2, big != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendInt32W")]
    static int SendInt32(IntPtr h, int v, int big) => H.Run<SocketObj>(h, o => o.Cur.Send(o.Int(v, 4, big != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendInt32AsyncW")]
    static IntPtr SendInt32Async(IntPtr h, int v, int big) => Tasks.Async<SocketObj>(h, o => o.Cur.Send(o.Int(v, 4, big != 0)));

    /// <summary>A Wake-on-LAN magic packet (six FF bytes, the MAC sixteen times, then an optional SecureOn password) by UDP broadcast.</summary>
    static bool WakeOnLan(string mac, int port, string broadcast, string password)
    {
        byte[] m = Convert.FromHexString(new string(mac.Where(Uri.IsHexDigit).ToArray()));
        if (m.Length != 6) throw new ArgumentException("A MAC address has six bytes: " + mac);
        List<byte> p = Enumerable.Repeat((byte)0xFF, 6).ToList();
        for (int i = 0; i < 16; i++) p.AddRange(m);
        if (!string.IsNullOrEmpty(password)) p.AddRange(Convert.FromHexString(new string(password.Where(Uri.IsHexDigit).ToArray())));
        using UdpClient u = new UdpClient { EnableBroadcast = true };
        u.Send(p.ToArray(), p.Count, new IPEndPoint(IPAddress.Parse(string.IsNullOrEmpty(broadcast) ? "255.255.255.255" : broadcast), port));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendWakeOnLanW")]
    static int SendWakeOnLan(IntPtr h, IntPtr mac, int port, IntPtr bc) => H.Run<SocketObj>(h, o => WakeOnLan(H.S(mac), port, H.S(bc), null));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SendWakeOnLan2W")]
    static int SendWakeOnLan2(IntPtr h, IntPtr mac, int port, IntPtr bc, IntPtr pw) => H.Run<SocketObj>(h, o => WakeOnLan(H.S(mac), port, H.S(bc), H.S(pw)));

    // Receiving.

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBytesW")]
    static int ReceiveBytes(IntPtr h, IntPtr outBytes) => H.Bytes<SocketObj>(h, outBytes, o => o.Cur.Block());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBytesAsyncW")]
    static IntPtr ReceiveBytesAsync(IntPtr h) => Tasks.Async<SocketObj>(h, o => o.Cur.Block());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBytesNW")]
    static int ReceiveBytesN(IntPtr h, uint n, IntPtr outBytes) => H.Bytes<SocketObj>(h, outBytes, o => o.Cur.ReadN((int)n));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBytesNAsyncW")]
    static IntPtr ReceiveBytesNAsync(IntPtr h, uint n) => Tasks.Async<SocketObj>(h, o => o.Cur.ReadN((int)n));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_receiveBytesENCW")]
    static IntPtr ReceiveBytesENC(IntPtr h, IntPtr alg) => H.Str<SocketObj>(h, o => Enc.Encode(o.Cur.Block(), H.S(alg)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBytesENCAsyncW")]
    static IntPtr ReceiveBytesENCAsync(IntPtr h, IntPtr alg) { string a = H.S(alg); return Tasks.Async<SocketObj>(h, o => Enc.Encode(o.Cur.Block(), a)); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_receiveNBytesENCW")]
    static IntPtr ReceiveNBytesENC(IntPtr h, uint n, IntPtr alg) => H.Str<SocketObj>(h, o => Enc.Encode(o.Cur.ReadN((int)n), H.S(alg)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveNBytesENCAsyncW")]
    static IntPtr ReceiveNBytesENCAsync(IntPtr h, uint n, IntPtr alg) { string a = H.S(alg); return Tasks.Async<SocketObj>(h, o => Enc.Encode(o.Cur.ReadN((int)n), a)); }

    static bool ToFile(SocketObj o, string path)
    {
        byte[] b = o.Cur.Block();
        using FileStream f = new FileStream(path, FileMode.Append);
        f.Write(b);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBytesToFileW")]
    static int ReceiveBytesToFile(IntPtr h, IntPtr path) => H.Run<SocketObj>(h, o => ToFile(o, H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBytesToFileAsyncW")]
    static IntPtr ReceiveBytesToFileAsync(IntPtr h, IntPtr path) { string p = H.S(path); return Tasks.Async<SocketObj>(h, o => ToFile(o, p)); }

    static bool ToBd(BinDataObj bd, byte[] b)
    {
        bd.Append(b);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBdW")]
    static int ReceiveBd(IntPtr h, IntPtr bd) => H.Run<SocketObj>(h, o => ToBd(H.Get<BinDataObj>(bd), o.Cur.Block()));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBdAsyncW")]
    static IntPtr ReceiveBdAsync(IntPtr h, IntPtr bd) { BinDataObj b = H.Get<BinDataObj>(bd); return Tasks.Async<SocketObj>(h, o => ToBd(b, o.Cur.Block())); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBdNW")]
    static int ReceiveBdN(IntPtr h, uint n, IntPtr bd) => H.Run<SocketObj>(h, o => ToBd(H.Get<BinDataObj>(bd), o.Cur.ReadN((int)n)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveBdNAsyncW")]
    static IntPtr ReceiveBdNAsync(IntPtr h, uint n, IntPtr bd) { BinDataObj b = H.Get<BinDataObj>(bd); return Tasks.Async<SocketObj>(h, o => ToBd(b, o.Cur.ReadN((int)n))); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveUntilByteW")]
    static int ReceiveUntilByte(IntPtr h, int b, IntPtr outBytes) => H.Bytes<SocketObj>(h, outBytes, o => o.Cur.Until(new[] { (byte)b }));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveUntilByteAsyncW")]
    static IntPtr ReceiveUntilByteAsync(IntPtr h, int b) => Tasks.Async<SocketObj>(h, o => o.Cur.Until(new[] { (byte)b }));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveUntilByteBdW")]
    static int ReceiveUntilByteBd(IntPtr h, int b, IntPtr bd) => H.Run<SocketObj>(h, o => ToBd(H.Get<BinDataObj>(bd), o.Cur.Until(new[] { (byte)b })));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveUntilByteBdAsyncW")]
    static IntPtr ReceiveUntilByteBdAsync(IntPtr h, int b, IntPtr bd) { BinDataObj d = H.Get<BinDataObj>(bd); return Tasks.Async<SocketObj>(h, o => ToBd(d, o.Cur.Until(new[] { (byte)b }))); }

    static bool ToSb(SocketObj o, StringBuilderObj sb)
    {
        sb.Text.Append(o.Charset.GetString(o.Cur.Block()));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveSbW")]
    static int ReceiveSb(IntPtr h, IntPtr sb) => H.Run<SocketObj>(h, o => ToSb(o, H.Get<StringBuilderObj>(sb)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveSbAsyncW")]
    static IntPtr ReceiveSbAsync(IntPtr h, IntPtr sb) { StringBuilderObj b = H.Get<StringBuilderObj>(sb); return Tasks.Async<SocketObj>(h, o => ToSb(o, b)); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_receiveStringW")]
    static IntPtr ReceiveString(IntPtr h) => H.Str<SocketObj>(h, o => o.Charset.GetString(o.Cur.Block()));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveStringAsyncW")]
    static IntPtr ReceiveStringAsync(IntPtr h) => Tasks.Async<SocketObj>(h, o => o.Charset.GetString(o.Cur.Block()));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_receiveStringMaxNW")]
    static IntPtr ReceiveStringMaxN(IntPtr h, int max) => H.Str<SocketObj>(h, o => o.Charset.GetString(o.Cur.Some(max)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveStringMaxNAsyncW")]
    static IntPtr ReceiveStringMaxNAsync(IntPtr h, int max) => Tasks.Async<SocketObj>(h, o => o.Charset.GetString(o.Cur.Some(max)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_receiveStringUntilByteW")]
    static IntPtr ReceiveStringUntilByte(IntPtr h, int b) => H.Str<SocketObj>(h, o => o.Charset.GetString(o.Cur.Until(new[] { (byte)b })));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveStringUntilByteAsyncW")]
    static IntPtr ReceiveStringUntilByteAsync(IntPtr h, int b) => Tasks.Async<SocketObj>(h, o => o.Charset.GetString(o.Cur.Until(new[] { (byte)b })));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_receiveToCRLFW")]
    static IntPtr ReceiveToCRLF(IntPtr h) => H.Str<SocketObj>(h, o => o.Charset.GetString(o.Cur.Until(new byte[] { 13, 10 })));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveToCRLFAsyncW")]
    static IntPtr ReceiveToCRLFAsync(IntPtr h) => Tasks.Async<SocketObj>(h, o => o.Charset.GetString(o.Cur.Until(new byte[] { 13, 10 })));

    static string UntilMatch(SocketObj o, string match)
    {
        if (string.IsNullOrEmpty(match)) throw new ArgumentException("The match string is empty.");
        return o.Charset.GetString(o.Cur.Until(o.Charset.GetBytes(match)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_receiveUntilMatchW")]
    static IntPtr ReceiveUntilMatch(IntPtr h, IntPtr m) => H.Str<SocketObj>(h, o => UntilMatch(o, H.S(m)));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveUntilMatchAsyncW")]
    static IntPtr ReceiveUntilMatchAsync(IntPtr h, IntPtr m) { string s = H.S(m); return Tasks.Async<SocketObj>(h, o => UntilMatch(o, s)); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveByteW")]
    static int ReceiveByte(IntPtr h, int unsigned) => H.Run<SocketObj>(h, o => RecvInt(o, 1, false, unsigned != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveByteAsyncW")]
    static IntPtr ReceiveByteAsync(IntPtr h, int unsigned) => Tasks.Async<SocketObj>(h, o => RecvInt(o, 1, false, unsigned != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveInt16W")]
    static int ReceiveInt16(IntPtr h, int big, int unsigned) => H.Run<SocketObj>(h, o => RecvInt(o, 2, big != 0, unsigned != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveInt16AsyncW")]
    static IntPtr ReceiveInt16Async(IntPtr h, int big, int unsigned) => Tasks.Async<SocketObj>(h, o => RecvInt(o, 2, big != 0, unsigned != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveInt32W")]
    static int ReceiveInt32(IntPtr h, int big) => H.Run<SocketObj>(h, o => RecvInt(o, 4, big != 0, false));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveInt32AsyncW")]
    static IntPtr ReceiveInt32Async(IntPtr h, int big) => Tasks.Async<SocketObj>(h, o => RecvInt(o, 4, big != 0, false));

    /// <summary>Receives an integer into ReceivedInt (a set member's shows on the set's object too).</summary>
    static bool RecvInt(SocketObj o, int size, bool bigEndian, bool unsigned)
    {
        o.Cur.ReceiveInt(size, bigEndian, unsigned);
        o.ReceivedInt = o.Cur.ReceivedInt;
        return true;
    }

    static int Count(SocketObj o)
    {
        int n = (int)o.Cur.ReceiveInt(4, o.BigEndian, false);
        o.ReceivedCount = n;
        return n;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveCountW")]
    static int ReceiveCount(IntPtr h) => H.Int<SocketObj>(h, Count);

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_ReceiveCountAsyncW")]
    static IntPtr ReceiveCountAsync(IntPtr h) => Tasks.Async<SocketObj>(h, o => Count(o));

    // SSH tunnels.

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshOpenTunnelW")]
    static int SshOpenTunnel(IntPtr h, IntPtr host, int port) => H.Run<SocketObj>(h, o => o.SshOpen(H.S(host), port));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshOpenTunnelAsyncW")]
    static IntPtr SshOpenTunnelAsync(IntPtr h, IntPtr host, int port) { string s = H.S(host); return Tasks.Async<SocketObj>(h, o => o.SshOpen(s, port)); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshAuthenticatePwW")]
    static int SshAuthenticatePw(IntPtr h, IntPtr login, IntPtr pw) => H.Run<SocketObj>(h, o => o.SshAuth(H.S(login), new PasswordAuthenticationMethod(H.S(login), H.S(pw) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshAuthenticatePwAsyncW")]
    static IntPtr SshAuthenticatePwAsync(IntPtr h, IntPtr login, IntPtr pw) { string l = H.S(login), p = H.S(pw) ?? ""; return Tasks.Async<SocketObj>(h, o => o.SshAuth(l, new PasswordAuthenticationMethod(l, p))); }

    /// <summary>An SshKey's private key as SSH.NET's key file (through its PKCS#8 PEM form).</summary>
    static AuthenticationMethod KeyAuth(string login, SshKeyObj k)
    {
        if (k?.Key == null) throw new ArgumentException("The SshKey holds no key.");
        string pem = k.Key switch
        {
            RSA r => r.ExportRSAPrivateKeyPem(),
            ECDsa e => e.ExportECPrivateKeyPem(),
            _ => k.Key.ExportPkcs8PrivateKeyPem(),
        };
        return new PrivateKeyAuthenticationMethod(login, new PrivateKeyFile(new MemoryStream(Encoding.ASCII.GetBytes(pem))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshAuthenticatePkW")]
    static int SshAuthenticatePk(IntPtr h, IntPtr login, IntPtr key) => H.Run<SocketObj>(h, o => o.SshAuth(H.S(login), KeyAuth(H.S(login), H.Get<SshKeyObj>(key))));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshAuthenticatePkAsyncW")]
    static IntPtr SshAuthenticatePkAsync(IntPtr h, IntPtr login, IntPtr key) { string l = H.S(login); SshKeyObj k = H.Get<SshKeyObj>(key); return Tasks.Async<SocketObj>(h, o => o.SshAuth(l, KeyAuth(l, k))); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshCloseTunnelW")]
    static int SshCloseTunnel(IntPtr h) => H.Run<SocketObj>(h, o => o.SshClose());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshCloseTunnelAsyncW")]
    static IntPtr SshCloseTunnelAsync(IntPtr h) => Tasks.Async<SocketObj>(h, o => o.SshClose());

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshOpenChannelW")]
    static IntPtr SshOpenChannel(IntPtr h, IntPtr host, int port, int ssl, int maxWaitMs) => H.NewObj<SocketObj>(h, o => o.SshChannel(H.S(host), port, ssl != 0, maxWaitMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_SshOpenChannelAsyncW")]
    static IntPtr SshOpenChannelAsync(IntPtr h, IntPtr host, int port, int ssl, int maxWaitMs) { string s = H.S(host); return Tasks.Async<SocketObj>(h, o => o.SshChannel(s, port, ssl != 0, maxWaitMs)); }

    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_UseSshW")]
    static int UseSsh(IntPtr h, IntPtr ssh) => H.Run<SocketObj>(h, o => { o.UseSsh(H.Get<SshObj>(ssh)?.Client); return true; });
}
