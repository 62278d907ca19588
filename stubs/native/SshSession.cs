// Part of the stand-in for the native library: what Ssh, SshTunnel and SFtp share (connect, authenticate).
// Uses SSH.NET: the server is checked at Connect (through the proxy, by MailKit's proxy clients); the SSH session opens and authenticates in one step, at Authenticate*.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using MailKit.Net.Proxy;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace StandIn;

/// <summary>The settings and state of one SSH connection, common to Ssh, SshTunnel and SFtp.</summary>
public abstract class SshSession : CkObj
{
    public override bool Locked => true;

    public string Host = "";
    public int Port = 22;
    /// <summary>True after Connect found an SSH server at Host:Port.</summary>
    public bool Probed;
    public string ServerIdentifier = "";
    public string HostKeyFingerprint = "";
    public string HostKeyAlg = "";
    public string ClientIdentifier = "SSH-2.0-SshNet";
    public string ClientIpAddress = "";
    public int ClientPort;
    public int ConnectTimeoutMs = 30000;
    public int IdleTimeoutMs;
    public int ReadTimeoutMs;
    public bool EnableCompression;
    public string ForceCipher = "";
    public bool PreferIpv6;
    public bool TcpNoDelay = true;
    public int SoRcvBuf, SoSndBuf, MaxPacketSize = 8192;
    public string HttpProxyAuthMethod = "", HttpProxyDomain = "", HttpProxyHostname = "", HttpProxyPassword = "", HttpProxyUsername = "";
    public int HttpProxyPort;
    public string SocksHostname = "", SocksPassword = "", SocksUsername = "";
    public int SocksPort, SocksVersion;
    public int AuthFailReason;
    public int DisconnectCode;
    public string DisconnectReason = "";
    public bool PasswordChangeRequested;
    public bool KeepSessionLog;
    public string SessionLog = "";
    public string UserAuthBanner = "";
    /// <summary>The connection info of the authenticated session (its auth methods are reused by Scp).</summary>
    public ConnectionInfo Info;
    /// <summary>A connection opened through another Ssh object (ConnectThroughSsh): the forwarded port it rides on.</summary>
    public ForwardedPortLocal Through;

    // Keyboard-interactive authentication runs SSH.NET's connect on a thread that waits here for each response.
    Thread kbThread;
    readonly object kbGate = new object();
    AuthenticationPromptEventArgs kbPrompt;
    string kbResponse;
    bool kbDone;
    Exception kbError;

    /// <summary>Opens the session with the given connection info (SshClient.Connect, SftpClient.Connect...).</summary>
    protected abstract void OpenSession(ConnectionInfo info);

    /// <summary>Closes the session.</summary>
    public abstract void CloseSession();

    public abstract bool SessionConnected { get; }

    public void SLog(string line)
    {
        if (KeepSessionLog) SessionLog += line + "\n";
    }

    /// <summary>Connect: checks that an SSH server answers at host:port (its identification line), through the proxy if one is set, and keeps both.</summary>
    public bool Connect(string host, int port)
    {
        CloseSession();
        Probed = false;
        if (port <= 0) port = 22;
        int wait = ConnectTimeoutMs > 0 ? ConnectTimeoutMs : Timeout.Infinite;
        (ProxyTypes pt, string ph, int pport, string pu, string pp) = Proxy();
        NetworkCredential c = pu == null ? null : new NetworkCredential(pu, pp);
        using TcpClient tcp = new TcpClient(PreferIpv6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork);
        if (pt == ProxyTypes.None && !tcp.ConnectAsync(host, port).Wait(wait))
            return Fail("Connect: no answer from " + host + ":" + port + " within " + ConnectTimeoutMs + " ms.");
        using Stream s = pt switch
        {
            ProxyTypes.Http => new HttpProxyClient(ph, pport, c).Connect(host, port, wait),
            ProxyTypes.Socks4 => new Socks4Client(ph, pport, c).Connect(host, port, wait),
            ProxyTypes.Socks5 => new Socks5Client(ph, pport, c).Connect(host, port, wait),
            _ => tcp.GetStream(),
        };
        s.ReadTimeout = wait;
        StreamReader r = new StreamReader(s, Encoding.ASCII);
        string line;
        while ((line = r.ReadLine()) != null && !line.StartsWith("SSH-", StringComparison.Ordinal)) { }
        if (line == null) return Fail("Connect: " + host + ":" + port + " is not an SSH server (no identification line).");
        ServerIdentifier = line;
        Host = host;
        Port = port;
        Probed = true;
        SLog("Connected to " + host + ":" + port + " (" + line + ")");
        return true;
    }

    /// <summary>The proxy that Connect and the SSH session go through: SOCKS if set, else HTTP (NTLM login refused), else none.</summary>
    (ProxyTypes, string, int, string, string) Proxy()
    {
        if (SocksHostname != "")
            return (SocksVersion == 4 ? ProxyTypes.Socks4 : ProxyTypes.Socks5, SocksHostname, SocksPort > 0 ? SocksPort : 1080, SocksUsername == "" ? null : SocksUsername, SocksPassword == "" ? null : SocksPassword);
        if (HttpProxyHostname == "") return (ProxyTypes.None, null, 0, null, null);
        SocketObj.RefuseNtlmProxy(HttpProxyUsername, HttpProxyAuthMethod);
        return (ProxyTypes.Http, HttpProxyHostname, HttpProxyPort > 0 ? HttpProxyPort : 80, HttpProxyUsername == "" ? null : HttpProxyUsername, HttpProxyPassword == "" ? null : HttpProxyPassword);
    }

    /// <summary>The connection info for user with the given authentication methods, from this object's settings.</summary>
    public ConnectionInfo NewInfo(string user, params AuthenticationMethod[] methods)
    {
        (ProxyTypes pt, string ph, int pport, string pu, string pp) = Proxy();
        ConnectionInfo ci = new ConnectionInfo(Host, Port, user, pt, ph, pport, pu, pp, methods);
        if (ConnectTimeoutMs > 0) ci.Timeout = TimeSpan.FromMilliseconds(ConnectTimeoutMs);
        if (ForceCipher != "")
        {
            foreach (string k in new List<string>(ci.Encryptions.Keys))
                if (!k.StartsWith(ForceCipher, StringComparison.OrdinalIgnoreCase)) ci.Encryptions.Remove(k);
            if (ci.Encryptions.Count == 0) throw new ArgumentException("ForceCipher: SSH.NET has no cipher " + ForceCipher);
        }
        if (HostKeyAlg != "")
        {
            foreach (string k in new List<string>(ci.HostKeyAlgorithms.Keys))
                if (!k.StartsWith(HostKeyAlg, StringComparison.OrdinalIgnoreCase)) ci.HostKeyAlgorithms.Remove(k);
        }
        ci.AuthenticationBanner += (s, e) => UserAuthBanner = e.BannerMessage;
        return ci;
    }

    /// <summary>The client object's events: host key and server identification.</summary>
    public void Watch(BaseClient c)
    {
        c.HostKeyReceived += (s, e) =>
        {
            HostKeyFingerprint = e.HostKeyName + " " + e.KeyLength + " " + BitConverter.ToString(e.FingerPrint).Replace("-", ":").ToLowerInvariant();
            e.CanTrust = true;
        };
        c.ServerIdentificationReceived += (s, e) => ServerIdentifier = e.SshIdentification.ToString();
        c.ErrorOccurred += (s, e) =>
        {
            DisconnectReason = e.Exception.Message;
            if (e.Exception is SshConnectionException ce) DisconnectCode = (int)ce.DisconnectReason;
        };
    }

    /// <summary>Authenticates with the given methods: opens the SSH session. False (with the reason) when the server refuses.</summary>
    public bool Authenticate(string user, params AuthenticationMethod[] methods)
    {
        if (!Probed) return Fail("Authenticate: not connected; call Connect first.");
        if (string.IsNullOrEmpty(user)) return Fail("Authenticate: no username.");
        CloseSession();
        ConnectionInfo ci = NewInfo(user, methods);
        try
        {
            OpenSession(ci);
        }
        catch (SshAuthenticationException e)
        {
            AuthFailReason = 101;
            return Fail("Authentication failed for " + user + ": " + e.Message);
        }
        Info = ci;
        AuthFailReason = 0;
        SLog("Authenticated as " + user);
        return true;
    }

    public bool AuthenticatePw(string user, string password) => Authenticate(user, new PasswordAuthenticationMethod(user, password ?? ""));

    public bool AuthenticatePk(string user, IntPtr key) => Authenticate(user, new PrivateKeyAuthenticationMethod(user, KeyFile(key)));

    public bool AuthenticatePwPk(string user, string password, IntPtr key) =>
        Authenticate(user, new PasswordAuthenticationMethod(user, password ?? ""), new PrivateKeyAuthenticationMethod(user, KeyFile(key)));

    public static string Secure(IntPtr h) => H.Get<SecureStringObj>(h)?.Access() ?? "";

    /// <summary>An SshKey (RSA or ECDSA private key) as SSH.NET's PrivateKeyFile.</summary>
    public static PrivateKeyFile KeyFile(IntPtr h)
    {
        AsymmetricAlgorithm k = H.Get<SshKeyObj>(h)?.Key;
        string pem = k switch
        {
            RSA rsa => rsa.ExportRSAPrivateKeyPem(),
            ECDsa ec => ec.ExportECPrivateKeyPem(),
            null => throw new ArgumentException("The SshKey holds no key."),
            _ => throw new NotSupportedException("SSH.NET signs with RSA, ECDSA and Ed25519 keys only, not " + k.GetType().Name + "."),
        };
        return new PrivateKeyFile(new MemoryStream(Encoding.ASCII.GetBytes(pem)));
    }

    /// <summary>
    /// StartKeyboardAuth: begins keyboard-interactive authentication; returns the server's first prompts as XML
    /// (&lt;infoRequest numPrompts="n"&gt;...&lt;/infoRequest&gt;), or &lt;success&gt;/&lt;error&gt; when it ends at once.
    /// </summary>
    public string StartKeyboardAuth(string login)
    {
        if (!Probed) throw new InvalidOperationException("StartKeyboardAuth: not connected; call Connect first.");
        CloseSession();
        KeyboardInteractiveAuthenticationMethod m = new KeyboardInteractiveAuthenticationMethod(login);
        m.AuthenticationPrompt += (s, e) =>
        {
            if (e.Prompts.Count == 0) return;
            lock (kbGate)
            {
                kbPrompt = e;
                kbResponse = null;
                Monitor.PulseAll(kbGate);
                while (kbResponse == null) Monitor.Wait(kbGate);
                string[] answers = kbResponse.Split('\n');
                int i = 0;
                foreach (AuthenticationPrompt p in e.Prompts) p.Response = i < answers.Length ? answers[i++] : "";
                kbPrompt = null;
                Monitor.PulseAll(kbGate);
            }
        };
        ConnectionInfo ci = NewInfo(login, m);
        kbDone = false;
        kbError = null;
        kbThread = new Thread(() =>
        {
            Exception err = null;
            try { OpenSession(ci); }
            catch (Exception e) { err = e; }
            lock (kbGate)
            {
                kbError = err;
                kbDone = true;
                if (err == null) Info = ci;
                Monitor.PulseAll(kbGate);
            }
        }) { IsBackground = true };
        kbThread.Start();
        return KbNext();
    }

    /// <summary>ContinueKeyboardAuth: answers the current prompts (one line per prompt); returns the next step as XML.</summary>
    public string ContinueKeyboardAuth(string response)
    {
        lock (kbGate)
        {
            if (kbPrompt == null) throw new InvalidOperationException("ContinueKeyboardAuth: no keyboard-interactive prompt is waiting.");
            kbResponse = response ?? "";
            Monitor.PulseAll(kbGate);
            while (kbPrompt != null && !kbDone) Monitor.Wait(kbGate);
        }
        return KbNext();
    }

    string KbNext()
    {
        lock (kbGate)
        {
            int wait = ConnectTimeoutMs > 0 ? ConnectTimeoutMs : Timeout.Infinite;
            while (kbPrompt == null && !kbDone)
                if (!Monitor.Wait(kbGate, wait)) throw new TimeoutException("Keyboard-interactive authentication: no answer from the server.");
            if (kbPrompt != null)
            {
                StringBuilder x = new StringBuilder("<infoRequest numPrompts=\"" + kbPrompt.Prompts.Count + "\">");
                x.Append("<name>" + System.Security.SecurityElement.Escape(kbPrompt.Username ?? "") + "</name>");
                x.Append("<instruction>" + System.Security.SecurityElement.Escape(kbPrompt.Instruction ?? "") + "</instruction>");
                int i = 0;
                foreach (AuthenticationPrompt p in kbPrompt.Prompts)
                    x.Append("<prompt" + i++ + " echo=\"" + (p.IsEchoed ? 1 : 0) + "\">" + System.Security.SecurityElement.Escape(p.Request) + "</prompt" + (i - 1) + ">");
                return x.Append("</infoRequest>").ToString();
            }
            if (kbError == null) return "<success>keyboard-interactive authentication succeeded</success>";
            AuthFailReason = 101;
            LastMethodSuccess = false;
            return "<error>" + System.Security.SecurityElement.Escape(kbError.Message) + "</error>";
        }
    }

    /// <summary>ConnectThroughSsh: reaches host:port through the other Ssh object's session (a direct-tcpip channel), then Connect.</summary>
    public bool ConnectThroughSsh(IntPtr ssh, string host, int port)
    {
        SshClient via = H.Get<SshObj>(ssh)?.Client;
        if (via == null || !via.IsConnected) return Fail("ConnectThroughSsh: the Ssh object is not connected and authenticated.");
        ForwardedPortLocal f = new ForwardedPortLocal("127.0.0.1", 0, host, (uint)port);
        via.AddForwardedPort(f);
        f.Start();
        Through = f;
        int ct = ConnectTimeoutMs;
        bool ok = Connect("127.0.0.1", (int)f.BoundPort);
        ConnectTimeoutMs = ct;
        return ok;
    }

    /// <summary>The authentication methods that the server offers (after a refused "none" request), comma separated.</summary>
    public string GetAuthMethods()
    {
        if (!Probed) throw new InvalidOperationException("GetAuthMethods: not connected; call Connect first.");
        using SshClient c = new SshClient(NewInfo("none", new NoneAuthenticationMethod("none")));
        try
        {
            c.Connect();
        }
        catch (SshAuthenticationException e)
        {
            // SSH.NET names the methods that the server allows in its message: "... (publickey,password)."
            int i = e.Message.LastIndexOf('('), j = e.Message.LastIndexOf(')');
            if (i >= 0 && j > i) return e.Message.Substring(i + 1, j - i - 1);
            throw;
        }
        return "none";
    }

    /// <summary>LastJsonData: the last connection's facts as JSON.</summary>
    public System.Text.Json.Nodes.JsonObject LastJson() => new System.Text.Json.Nodes.JsonObject
    {
        ["serverIdentifier"] = ServerIdentifier,
        ["hostKeyFingerprint"] = HostKeyFingerprint,
        ["authFailReason"] = AuthFailReason,
        ["disconnectReason"] = DisconnectReason,
    };
}
