// Part of the stand-in for the native library: the network pieces that MailMan and Imap share.
// TCP (direct, through an HTTP/SOCKS proxy via MailKit's proxy clients, or through an SSH tunnel via SSH.NET), TLS by SslStream, session logs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Net.Proxy;
using MimeKit;
using Renci.SshNet;

namespace StandIn;

/// <summary>What a mail server told about one message that a MailMan or Imap fetched: kept beside the EmailObj.</summary>
public class MailInfo
{
    public string Uidl;
    public int Uid;
    public int SeqNum;
    public int Size;
    public List<string> Flags = new List<string>();
    public bool HeaderOnly;

    static readonly ConditionalWeakTable<EmailObj, MailInfo> table = new ConditionalWeakTable<EmailObj, MailInfo>();

    public static MailInfo Of(EmailObj e) => e != null && table.TryGetValue(e, out MailInfo i) ? i : null;

    /// <summary>Keeps info beside e, and gives e its UIDL and IMAP UID.</summary>
    public static EmailObj Email(EmailObj e, MailInfo info)
    {
        e.Uidl = info.Uidl ?? "";
        e.ImapUid = info.Uid > 0 ? info.Uid : -1;
        table.AddOrUpdate(e, info);
        return e;
    }
}

/// <summary>A session log: MailKit's protocol logger, plus the last command and the response to it.</summary>
public class SessionLog : IProtocolLogger
{
    public StringBuilder Text = new StringBuilder();
    public string LastCommand = "";
    public StringBuilder LastResponse = new StringBuilder();
    public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }

    public void LogConnect(Uri uri) => Text.Append("Connected to " + uri + "\r\n");

    public void LogClient(byte[] buffer, int offset, int count)
    {
        string s = Encoding.UTF8.GetString(buffer, offset, count);
        foreach (AuthenticationSecret secret in AuthenticationSecretDetector?.DetectSecrets(buffer, offset, count) ?? Array.Empty<AuthenticationSecret>())
            s = s.Remove(secret.StartIndex - offset, secret.Length).Insert(secret.StartIndex - offset, "********");
        Text.Append("> " + s);
        LastCommand = s.TrimEnd();
        LastResponse.Clear();
    }

    public void LogServer(byte[] buffer, int offset, int count)
    {
        string s = Encoding.UTF8.GetString(buffer, offset, count);
        Text.Append("< " + s);
        LastResponse.Append(s);
    }

    public void Dispose()
    {
    }
}

/// <summary>One open connection: the stream that the MailKit client reads and writes, and what TLS said.</summary>
public class MailLink
{
    public Stream Stream;
    public X509Certificate2 ServerCert;
    public bool CertVerified;
    public string TlsVersion = "";
    public string Cipher = "";
    public int Tag;

    /// <summary>Writes one command line on the connection, past the MailKit client (for raw commands).</summary>
    public void Write(SessionLog log, byte[] line)
    {
        log?.LogClient(line, 0, line.Length);
        Stream.Write(line, 0, line.Length);
        Stream.Flush();
    }

    /// <summary>Reads one line (CRLF kept) byte by byte so that nothing past it is taken from the MailKit client.</summary>
    public string ReadLine(SessionLog log)
    {
        MemoryStream ms = new MemoryStream();
        int b;
        while ((b = Stream.ReadByte()) >= 0)
        {
            ms.WriteByte((byte)b);
            if (b == '\n') break;
        }
        if (b < 0 && ms.Length == 0) throw new IOException("The server closed the connection.");
        byte[] d = ms.ToArray();
        log?.LogServer(d, 0, d.Length);
        return Encoding.UTF8.GetString(d);
    }

    /// <summary>What TLS negotiated, as TlsVersion ("TLS 1.3") and TlsCipherSuite say it.</summary>
    public void Negotiated(SslProtocols protocol, TlsCipherSuite? suite)
    {
        TlsVersion = protocol.ToString().Replace("Tls", "TLS ").Replace("TLS 1", "TLS 1.").Replace("..", ".");
        Cipher = suite.ToString();
    }

    /// <summary>A MailKit client's TLS options for its STARTTLS: the TLS stream, which hands itself to the certificate selection callback, becomes the link's stream, so the raw command lines go on it too.</summary>
    public SslClientAuthenticationOptions StartTls(SslClientAuthenticationOptions o)
    {
        o.LocalCertificateSelectionCallback = (tls, host, certs, remote, issuers) =>
        {
            Stream = (Stream)tls;
            return certs?.Count > 0 ? certs[0] : null;
        };
        return o;
    }
}

/// <summary>MailKit's IMAP and POP3 clients, whose STARTTLS stream goes into the link.</summary>
public class LinkImapClient(IProtocolLogger log, MailLink link) : ImapClient(log)
{
    protected override SslClientAuthenticationOptions GetSslClientAuthenticationOptions(string host, RemoteCertificateValidationCallback check) => link.StartTls(base.GetSslClientAuthenticationOptions(host, check));
}

public class LinkPop3Client(IProtocolLogger log, MailLink link) : Pop3Client(log)
{
    protected override SslClientAuthenticationOptions GetSslClientAuthenticationOptions(string host, RemoteCertificateValidationCallback check) => link.StartTls(base.GetSslClientAuthenticationOptions(host, check));
}

/// <summary>The settings and connection code that MailMan and Imap have in common.</summary>
public class MailNetObj : CkObj
{
    public override bool Locked => true;

    public int ConnectTimeout = 30, ReadTimeout = 30, HttpProxyPort, SocksPort, SocksVersion = 4, SoRcvBuf, SoSndBuf, SendBufferSize = 65535, PercentDoneScale = 100;
    public string ClientIpAddress = "", HttpProxyAuthMethod = "", HttpProxyDomain = "", HttpProxyHostname = "", HttpProxyPassword = "", HttpProxyUsername = "";
    public string SocksHostname = "", SocksPassword = "", SocksUsername = "", SslAllowedCiphers = "", SslProtocol = "default", TlsPinSet = "";
    public bool PreferIpv6, RequireSslCertVerify, AutoFix = true;
    public X509Certificate2 ClientCert;
    /// <summary>Certificates with private keys used to open S/MIME encrypted messages (a vault's certificates with keys count too).</summary>
    public List<CertKey> DecryptKeys = new List<CertKey>();
    public XmlCertVaultObj Vault;
    public SshClient Ssh;
    /// <summary>The SSH port forwards made so far, by "host:port", reused by later connections.</summary>
    readonly Dictionary<string, ForwardedPortLocal> forwards = new Dictionary<string, ForwardedPortLocal>();
    string sshHost;
    int sshPort;
    public int ConnectFailReason;

    /// <summary>Opens a TCP connection to host:port (through the proxy or SSH tunnel if set), with TLS from the start if ssl.</summary>
    public MailLink Open(string host, int port, bool ssl)
    {
        ConnectFailReason = 0;
        if (string.IsNullOrEmpty(host))
        {
            ConnectFailReason = 1;
            throw new ArgumentException("No hostname is set.");
        }
        Stream s;
        try
        {
            s = Tcp(host, port);
        }
        catch (SocketException e)
        {
            ConnectFailReason = e.SocketErrorCode switch
            {
                SocketError.HostNotFound or SocketError.NoData or SocketError.TryAgain => 2,
                SocketError.TimedOut => 6,
                SocketError.ConnectionRefused => 7,
                _ => 5,
            };
            throw;
        }
        MailLink link = new MailLink { Stream = s };
        if (ssl) Secure(link, host);
        return link;
    }

    Stream Tcp(string host, int port)
    {
        int ms = ConnectTimeout <= 0 ? -1 : ConnectTimeout * 1000;
        if (Ssh != null)
        {
            string k = host + ":" + port;
            if (!forwards.TryGetValue(k, out ForwardedPortLocal fwd) || !fwd.IsStarted || !Ssh.ForwardedPorts.Contains(fwd))
            {
                fwd = new ForwardedPortLocal("127.0.0.1", 0, host, (uint)port);
                Ssh.AddForwardedPort(fwd);
                fwd.Start();
                forwards[k] = fwd;
            }
            host = "127.0.0.1";
            port = (int)fwd.BoundPort;
        }
        else if (SocksHostname != "")
        {
            NetworkCredential c = new NetworkCredential(SocksUsername, SocksPassword);
            ProxyClient p = SocksVersion == 5 ? new Socks5Client(SocksHostname, SocksPort, c) : new Socks4Client(SocksHostname, SocksPort, c);
            return p.Connect(host, port, ms);
        }
        else if (HttpProxyHostname != "")
        {
            SocketObj.RefuseNtlmProxy(HttpProxyUsername, HttpProxyAuthMethod);
            HttpProxyClient p = HttpProxyUsername == "" ? new HttpProxyClient(HttpProxyHostname, HttpProxyPort)
                : new HttpProxyClient(HttpProxyHostname, HttpProxyPort, new NetworkCredential(HttpProxyUsername, HttpProxyPassword, HttpProxyDomain));
            return p.Connect(host, port, ms);
        }
        IPAddress[] addrs = IPAddress.TryParse(host, out IPAddress ip) ? new[] { ip } : Dns.GetHostAddresses(host);
        addrs = addrs.OrderBy(a => (a.AddressFamily == AddressFamily.InterNetworkV6) == PreferIpv6 ? 0 : 1).ToArray();
        Socket sock = new Socket(addrs[0].AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        if (ClientIpAddress != "") sock.Bind(new IPEndPoint(IPAddress.Parse(ClientIpAddress), 0));
        if (SoRcvBuf > 0) sock.ReceiveBufferSize = SoRcvBuf;
        if (SoSndBuf > 0) sock.SendBufferSize = SoSndBuf;
        IAsyncResult r = sock.BeginConnect(addrs, port, null, null);
        if (!r.AsyncWaitHandle.WaitOne(ms))
        {
            sock.Close();
            throw new SocketException((int)SocketError.TimedOut);
        }
        sock.EndConnect(r);
        NetworkStream n = new NetworkStream(sock, true);
        if (ReadTimeout > 0) n.ReadTimeout = ReadTimeout * 1000;
        return n;
    }

    /// <summary>TLS over the link's stream: server certificate checked and pinned as the properties say.</summary>
    public void Secure(MailLink link, string host)
    {
        SslStream tls = new SslStream(link.Stream, false, (sender, cert, chain, errors) => CheckCert(link, cert, errors));
        SslProtocols p = SslProtocol.Replace(" ", "").ToLowerInvariant() switch
        {
            "tls1.2" => SslProtocols.Tls12,
            "tls1.3" => SslProtocols.Tls13,
            _ => SslProtocols.None,
        };
        X509CertificateCollection certs = ClientCert == null ? null : new X509CertificateCollection { ClientCert };
        tls.AuthenticateAsClient(host, certs, p, false);
        link.Negotiated(tls.SslProtocol, tls.NegotiatedCipherSuite);
        link.Stream = tls;
    }

    /// <summary>The server certificate check of every TLS handshake (SslStream's and the MailKit clients'): records the certificate on the link, then accepts it when verified (or RequireSslCertVerify is off) and pinned.</summary>
    public bool CheckCert(MailLink link, X509Certificate cert, SslPolicyErrors errors)
    {
        link.ServerCert = cert == null ? null : new X509Certificate2(cert);
        link.CertVerified = errors == SslPolicyErrors.None;
        return (link.CertVerified || !RequireSslCertVerify) && Pinned(link.ServerCert);
    }

    /// <summary>TlsPinSet "sha256, base64, pin1, pin2...": the server key's SPKI hash must be one of the pins.</summary>
    bool Pinned(X509Certificate2 cert)
    {
        string[] p = TlsPinSet.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
        if (p.Length < 3) return true;
        if (cert == null) return false;
        byte[] spki = cert.PublicKey.ExportSubjectPublicKeyInfo();
        byte[] hash = p[0].ToLowerInvariant() switch { "sha1" => SHA1.HashData(spki), "sha384" => SHA384.HashData(spki), "sha512" => SHA512.HashData(spki), _ => SHA256.HashData(spki) };
        string pin = Enc.Encode(hash, p[1]);
        return p.Skip(2).Any(x => x.Equals(pin, StringComparison.OrdinalIgnoreCase));
    }

    // The SSH tunnel members.

    public bool SshOpenTunnel(string host, int port)
    {
        sshHost = host;
        sshPort = port;
        using TcpClient probe = new TcpClient();
        probe.Connect(host, port);
        return true;
    }

    public bool SshAuthenticate(string login, string password, SshKeyObj key)
    {
        if (sshHost == null) return Fail("Call SshOpenTunnel first.");
        AuthenticationMethod m = key == null ? new PasswordAuthenticationMethod(login, password) : new PrivateKeyAuthenticationMethod(login, new PrivateKeyFile(new MemoryStream(Encoding.ASCII.GetBytes(Pem(key.Key)))));
        Ssh?.Dispose();
        forwards.Clear();
        Ssh = new SshClient(new ConnectionInfo(sshHost, sshPort, login, m));
        Ssh.Connect();
        return true;
    }

    static string Pem(AsymmetricAlgorithm k) => k switch
    {
        RSA r => r.ExportRSAPrivateKeyPem(),
        ECDsa e => e.ExportECPrivateKeyPem(),
        _ => throw new NotSupportedException("This key type can't sign in over SSH here: use an RSA or ECDSA key."),
    };

    public bool SshCloseTunnel()
    {
        forwards.Clear();
        Ssh?.Dispose();
        Ssh = null;
        sshHost = null;
        return true;
    }

    /// <summary>The connections go through this SSH session: an Ssh object's (UseSsh) or a Socket's SSH tunnel (UseSshTunnel).</summary>
    public bool UseSsh(SshClient c)
    {
        if (c == null || !c.IsConnected) return Fail("The SSH session (of the Ssh object, or the Socket's SSH tunnel) is not connected and authenticated.");
        Ssh = c;
        forwards.Clear();
        return true;
    }

    // Certificates for TLS client auth and S/MIME decryption.

    public bool AddPfx(byte[] pfx, string password)
    {
        DecryptKeys.AddRange(CertKey.FromPfx(pfx, password).Where(k => k.Key != null));
        return true;
    }

    public bool SetDecryptCert(CertObj cert, AsymmetricAlgorithm key)
    {
        CertKey k = new CertKey(cert?.Cert ?? throw new ArgumentException("No certificate was given."), key ?? cert.Key);
        if (k.Key == null) return Fail("The certificate has no private key to decrypt with.");
        DecryptKeys.Add(k);
        return true;
    }

    public bool SetClientCert(CertObj cert)
    {
        X509Certificate2 c = cert?.Cert ?? throw new ArgumentException("No certificate was given.");
        if (!c.HasPrivateKey && cert.Key != null) c = cert.Key switch { RSA r => c.CopyWithPrivateKey(r), ECDsa e => c.CopyWithPrivateKey(e), _ => c };
        if (!c.HasPrivateKey) return Fail("The client certificate has no private key.");
        ClientCert = c;
        return true;
    }

    public bool UseVault(XmlCertVaultObj vault)
    {
        Vault = vault ?? throw new ArgumentException("No vault was given.");
        return true;
    }

    /// <summary>A Socket's SSH tunnel (after its SshOpenTunnel and SshAuthenticatePw/Pk): its SSH session carries the connections, as with UseSsh.</summary>
    public bool UseSshTunnel(SocketObj tunnel) => UseSsh(tunnel?.Ssh);

    public bool SetClientCertPem(string pemOrFile, string password)
    {
        string pem = File.Exists(pemOrFile) ? File.ReadAllText(pemOrFile) : pemOrFile;
        ClientCert = string.IsNullOrEmpty(password) ? X509Certificate2.CreateFromPem(pem, pem) : X509Certificate2.CreateFromEncryptedPem(pem, pem, password);
        return true;
    }

    public bool SetClientCertPfx(string file, string password)
    {
        ClientCert = X509CertificateLoader.LoadPkcs12CollectionFromFile(file, password).FirstOrDefault(c => c.HasPrivateKey)
            ?? throw new CryptographicException("The PFX holds no certificate with a private key.");
        return true;
    }

    /// <summary>A fetched message as an Email; with unwrap, its S/MIME layers are opened (signatures checked, decrypted with the keys given here).</summary>
    public EmailObj NewEmail(MimeMessage m, bool unwrap)
    {
        EmailObj e = new EmailObj();
        if (!unwrap)
        {
            e.Msg = m;
            return e;
        }
        e.DecryptKeys.AddRange(DecryptKeys);
        if (Vault != null) e.DecryptKeys.AddRange(Vault.Certs.Where(c => c.HasPrivateKey).Select(c => new CertKey(c, null)));
        e.Load(m);
        return e;
    }
}
