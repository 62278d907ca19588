// Part of the stand-in for the native library: SshTunnel.
// Port forwarding through SSH.NET: ForwardedPortLocal (to DestHostname:DestPort) or ForwardedPortDynamic (SOCKS).
using System;
using System.Runtime.InteropServices;
using Renci.SshNet;

namespace StandIn;

public class SshTunnelObj : SshSession
{
    public SshClient Client;
    public ForwardedPort Forward;
    public string AcceptLog = "", AcceptLogPath = "", TunnelLog = "", TunnelLogPath = "";
    public string DestHostname = "";
    public int DestPort;
    public bool DynamicPortForwarding;
    public string InboundSocksPassword = "", InboundSocksUsername = "";
    public bool KeepAcceptLog, KeepTunnelLog;
    public string ListenBindIpAddress = "";
    public int ListenPort;
    public string OutboundBindIpAddress = "";
    public int OutboundBindPort;

    public bool IsAccepting => Forward?.IsStarted == true;

    public override bool SessionConnected => Client?.IsConnected == true;

    protected override void OpenSession(ConnectionInfo info)
    {
        SshClient c = new SshClient(info);
        Watch(c);
        try
        {
            c.Connect();
        }
        catch
        {
            c.Dispose();
            throw;
        }
        Client = c;
        TLog("SSH connection to " + Host + ":" + Port + " authenticated.");
    }

    public override void CloseSession()
    {
        StopAccepting();
        Client?.Dispose();
        Client = null;
    }

    void ALog(string line)
    {
        if (KeepAcceptLog) AcceptLog += line + "\n";
        if (AcceptLogPath != "") System.IO.File.AppendAllText(AcceptLogPath, line + "\n");
    }

    void TLog(string line)
    {
        if (KeepTunnelLog) TunnelLog += line + "\n";
        if (TunnelLogPath != "") System.IO.File.AppendAllText(TunnelLogPath, line + "\n");
    }

    /// <summary>BeginAccepting: listens on listenPort; each client is forwarded through the SSH connection.</summary>
    public bool BeginAccepting(int listenPort)
    {
        if (!SessionConnected) return Fail("BeginAccepting: the SSH connection is not open; call Connect and Authenticate first.");
        if (IsAccepting) return Fail("BeginAccepting: already accepting on port " + ListenPort + ".");
        string bind = ListenBindIpAddress == "" ? "127.0.0.1" : ListenBindIpAddress;
        if (DynamicPortForwarding)
        {
            // The native library can make SOCKS5 clients log in with InboundSocksUsername and
            // InboundSocksPassword. This stub cannot: a username makes BeginAccepting fail, and a
            // password set on its own is never checked.
            if (InboundSocksUsername != "") return Fail("BeginAccepting: SSH.NET's SOCKS listener takes no inbound SOCKS login.");
            Forward = new ForwardedPortDynamic(bind, (uint)listenPort);
        }
        else
        {
            if (DestHostname == "" || DestPort <= 0) return Fail("BeginAccepting: set DestHostname and DestPort first.");
            Forward = new ForwardedPortLocal(bind, (uint)listenPort, DestHostname, (uint)DestPort);
        }
        Forward.RequestReceived += (s, e) => ALog("Accepted connection from " + e.OriginatorHost + ":" + e.OriginatorPort);
        Forward.Exception += (s, e) => TLog("Tunnel error: " + e.Exception.Message);
        Client.AddForwardedPort(Forward);
        Forward.Start();
        ListenPort = Forward is ForwardedPortLocal l ? (int)l.BoundPort : listenPort;
        ALog("Listening on " + bind + ":" + ListenPort);
        return true;
    }

    public bool StopAccepting()
    {
        if (Forward == null) return true;
        Forward.Stop();
        Client?.RemoveForwardedPort(Forward);
        Forward.Dispose();
        Forward = null;
        ALog("Stopped accepting.");
        return true;
    }

    /// <summary>DisconnectAllClients: ends the tunnelled connections by restarting the listener.</summary>
    public bool DisconnectAllClients()
    {
        if (!IsAccepting) return true;
        int port = ListenPort;
        StopAccepting();
        return BeginAccepting(port);
    }

    public string CurrentState() =>
        "<state><sshConnected>" + (SessionConnected ? "yes" : "no") + "</sshConnected><accepting>" + (IsAccepting ? "yes" : "no") +
        "</accepting><listenPort>" + ListenPort + "</listenPort><dest>" + System.Security.SecurityElement.Escape(DestHostname) + ":" + DestPort +
        "</dest><dynamic>" + (DynamicPortForwarding ? "yes" : "no") + "</dynamic></state>";
}

public static class SshTunnelExports
{
    static SshTunnelObj O(IntPtr h) => H.Get<SshTunnelObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new SshTunnelObj());

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_acceptLogW")]
    static IntPtr GetAcceptLog(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).AcceptLog);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putAcceptLogW")]
    static void PutAcceptLog(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).AcceptLog = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_acceptLogPathW")]
    static IntPtr GetAcceptLogPath(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).AcceptLogPath);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putAcceptLogPathW")]
    static void PutAcceptLogPath(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).AcceptLogPath = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getConnectTimeoutMsW")]
    static int GetConnectTimeoutMs(IntPtr h) => H.Get<SshTunnelObj>(h).ConnectTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putConnectTimeoutMsW")]
    static void PutConnectTimeoutMs(IntPtr h, int v) => H.Get<SshTunnelObj>(h).ConnectTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_destHostnameW")]
    static IntPtr GetDestHostname(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).DestHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putDestHostnameW")]
    static void PutDestHostname(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).DestHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getDestPortW")]
    static int GetDestPort(IntPtr h) => H.Get<SshTunnelObj>(h).DestPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putDestPortW")]
    static void PutDestPort(IntPtr h, int v) => H.Get<SshTunnelObj>(h).DestPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getDynamicPortForwardingW")]
    static int GetDynamicPortForwarding(IntPtr h) => H.B(H.Get<SshTunnelObj>(h).DynamicPortForwarding);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putDynamicPortForwardingW")]
    static void PutDynamicPortForwarding(IntPtr h, int v) => H.Get<SshTunnelObj>(h).DynamicPortForwarding = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_hostKeyFingerprintW")]
    static IntPtr GetHostKeyFingerprint(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).HostKeyFingerprint);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_httpProxyAuthMethodW")]
    static IntPtr GetHttpProxyAuthMethod(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).HttpProxyAuthMethod);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putHttpProxyAuthMethodW")]
    static void PutHttpProxyAuthMethod(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).HttpProxyAuthMethod = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_httpProxyDomainW")]
    static IntPtr GetHttpProxyDomain(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).HttpProxyDomain);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putHttpProxyDomainW")]
    static void PutHttpProxyDomain(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).HttpProxyDomain = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_httpProxyHostnameW")]
    static IntPtr GetHttpProxyHostname(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).HttpProxyHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putHttpProxyHostnameW")]
    static void PutHttpProxyHostname(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).HttpProxyHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_httpProxyPasswordW")]
    static IntPtr GetHttpProxyPassword(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).HttpProxyPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putHttpProxyPasswordW")]
    static void PutHttpProxyPassword(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).HttpProxyPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getHttpProxyPortW")]
    static int GetHttpProxyPort(IntPtr h) => H.Get<SshTunnelObj>(h).HttpProxyPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putHttpProxyPortW")]
    static void PutHttpProxyPort(IntPtr h, int v) => H.Get<SshTunnelObj>(h).HttpProxyPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_httpProxyUsernameW")]
    static IntPtr GetHttpProxyUsername(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).HttpProxyUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putHttpProxyUsernameW")]
    static void PutHttpProxyUsername(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).HttpProxyUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getIdleTimeoutMsW")]
    static int GetIdleTimeoutMs(IntPtr h) => H.Get<SshTunnelObj>(h).IdleTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putIdleTimeoutMsW")]
    static void PutIdleTimeoutMs(IntPtr h, int v) => H.Get<SshTunnelObj>(h).IdleTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_inboundSocksPasswordW")]
    static IntPtr GetInboundSocksPassword(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).InboundSocksPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putInboundSocksPasswordW")]
    static void PutInboundSocksPassword(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).InboundSocksPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_inboundSocksUsernameW")]
    static IntPtr GetInboundSocksUsername(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).InboundSocksUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putInboundSocksUsernameW")]
    static void PutInboundSocksUsername(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).InboundSocksUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getIsAcceptingW")]
    static int GetIsAccepting(IntPtr h) => H.B(H.Get<SshTunnelObj>(h).IsAccepting);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getKeepAcceptLogW")]
    static int GetKeepAcceptLog(IntPtr h) => H.B(H.Get<SshTunnelObj>(h).KeepAcceptLog);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putKeepAcceptLogW")]
    static void PutKeepAcceptLog(IntPtr h, int v) => H.Get<SshTunnelObj>(h).KeepAcceptLog = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getKeepTunnelLogW")]
    static int GetKeepTunnelLog(IntPtr h) => H.B(H.Get<SshTunnelObj>(h).KeepTunnelLog);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putKeepTunnelLogW")]
    static void PutKeepTunnelLog(IntPtr h, int v) => H.Get<SshTunnelObj>(h).KeepTunnelLog = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_listenBindIpAddressW")]
    static IntPtr GetListenBindIpAddress(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).ListenBindIpAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putListenBindIpAddressW")]
    static void PutListenBindIpAddress(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).ListenBindIpAddress = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getListenPortW")]
    static int GetListenPort(IntPtr h) => H.Get<SshTunnelObj>(h).ListenPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_outboundBindIpAddressW")]
    static IntPtr GetOutboundBindIpAddress(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).OutboundBindIpAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putOutboundBindIpAddressW")]
    static void PutOutboundBindIpAddress(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).OutboundBindIpAddress = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getOutboundBindPortW")]
    static int GetOutboundBindPort(IntPtr h) => H.Get<SshTunnelObj>(h).OutboundBindPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putOutboundBindPortW")]
    static void PutOutboundBindPort(IntPtr h, int v) => H.Get<SshTunnelObj>(h).OutboundBindPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getPreferIpv6W")]
    static int GetPreferIpv6(IntPtr h) => H.B(H.Get<SshTunnelObj>(h).PreferIpv6);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putPreferIpv6W")]
    static void PutPreferIpv6(IntPtr h, int v) => H.Get<SshTunnelObj>(h).PreferIpv6 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_socksHostnameW")]
    static IntPtr GetSocksHostname(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).SocksHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putSocksHostnameW")]
    static void PutSocksHostname(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).SocksHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_socksPasswordW")]
    static IntPtr GetSocksPassword(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).SocksPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putSocksPasswordW")]
    static void PutSocksPassword(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).SocksPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getSocksPortW")]
    static int GetSocksPort(IntPtr h) => H.Get<SshTunnelObj>(h).SocksPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putSocksPortW")]
    static void PutSocksPort(IntPtr h, int v) => H.Get<SshTunnelObj>(h).SocksPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_socksUsernameW")]
    static IntPtr GetSocksUsername(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).SocksUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putSocksUsernameW")]
    static void PutSocksUsername(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).SocksUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getSocksVersionW")]
    static int GetSocksVersion(IntPtr h) => H.Get<SshTunnelObj>(h).SocksVersion;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putSocksVersionW")]
    static void PutSocksVersion(IntPtr h, int v) => H.Get<SshTunnelObj>(h).SocksVersion = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getSoRcvBufW")]
    static int GetSoRcvBuf(IntPtr h) => H.Get<SshTunnelObj>(h).SoRcvBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putSoRcvBufW")]
    static void PutSoRcvBuf(IntPtr h, int v) => H.Get<SshTunnelObj>(h).SoRcvBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getSoSndBufW")]
    static int GetSoSndBuf(IntPtr h) => H.Get<SshTunnelObj>(h).SoSndBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putSoSndBufW")]
    static void PutSoSndBuf(IntPtr h, int v) => H.Get<SshTunnelObj>(h).SoSndBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getTcpNoDelayW")]
    static int GetTcpNoDelay(IntPtr h) => H.B(H.Get<SshTunnelObj>(h).TcpNoDelay);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putTcpNoDelayW")]
    static void PutTcpNoDelay(IntPtr h, int v) => H.Get<SshTunnelObj>(h).TcpNoDelay = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_tunnelLogW")]
    static IntPtr GetTunnelLog(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).TunnelLog);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putTunnelLogW")]
    static void PutTunnelLog(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).TunnelLog = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_tunnelLogPathW")]
    static IntPtr GetTunnelLogPath(IntPtr h) => H.Get<SshTunnelObj>(h).Out(H.Get<SshTunnelObj>(h).TunnelLogPath);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putTunnelLogPathW")]
    static void PutTunnelLogPath(IntPtr h, IntPtr v) => H.Get<SshTunnelObj>(h).TunnelLogPath = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_uncommonOptionsW")]
    static IntPtr GetUncommonOptions(IntPtr h) => H.GetUncommonOptions(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putUncommonOptionsW")]
    static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<SshTunnelObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_ConnectW")]
    static int Connect(IntPtr h, IntPtr host, int port) => H.Run<SshTunnelObj>(h, o => o.Connect(H.S(host), port));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_ConnectAsyncW")]
    static IntPtr ConnectAsync(IntPtr h, IntPtr host, int port)
    {
        string s = H.S(host);
        return Tasks.Async<SshTunnelObj>(h, o => o.Connect(s, port));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_ConnectThroughSshW")]
    static int ConnectThroughSsh(IntPtr h, IntPtr ssh, IntPtr host, int port) => H.Run<SshTunnelObj>(h, o => o.ConnectThroughSsh(ssh, H.S(host), port));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_ConnectThroughSshAsyncW")]
    static IntPtr ConnectThroughSshAsync(IntPtr h, IntPtr ssh, IntPtr host, int port)
    {
        string s = H.S(host);
        return Tasks.Async<SshTunnelObj>(h, o => o.ConnectThroughSsh(ssh, s, port));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticatePwW")]
    static int AuthenticatePw(IntPtr h, IntPtr login, IntPtr password) => H.Run<SshTunnelObj>(h, o => o.AuthenticatePw(H.S(login), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticatePwAsyncW")]
    static IntPtr AuthenticatePwAsync(IntPtr h, IntPtr login, IntPtr password)
    {
        string l = H.S(login), p = H.S(password);
        return Tasks.Async<SshTunnelObj>(h, o => o.AuthenticatePw(l, p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticatePkW")]
    static int AuthenticatePk(IntPtr h, IntPtr user, IntPtr key) => H.Run<SshTunnelObj>(h, o => o.AuthenticatePk(H.S(user), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticatePkAsyncW")]
    static IntPtr AuthenticatePkAsync(IntPtr h, IntPtr user, IntPtr key)
    {
        string u = H.S(user);
        return Tasks.Async<SshTunnelObj>(h, o => o.AuthenticatePk(u, key));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticatePwPkW")]
    static int AuthenticatePwPk(IntPtr h, IntPtr user, IntPtr password, IntPtr key) =>
        H.Run<SshTunnelObj>(h, o => o.AuthenticatePwPk(H.S(user), H.S(password), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticatePwPkAsyncW")]
    static IntPtr AuthenticatePwPkAsync(IntPtr h, IntPtr user, IntPtr password, IntPtr key)
    {
        string u = H.S(user), p = H.S(password);
        return Tasks.Async<SshTunnelObj>(h, o => o.AuthenticatePwPk(u, p, key));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticateSecPwW")]
    static int AuthenticateSecPw(IntPtr h, IntPtr login, IntPtr password) =>
        H.Run<SshTunnelObj>(h, o => o.AuthenticatePw(SshSession.Secure(login), SshSession.Secure(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticateSecPwAsyncW")]
    static IntPtr AuthenticateSecPwAsync(IntPtr h, IntPtr login, IntPtr password)
    {
        string l = SshSession.Secure(login), p = SshSession.Secure(password);
        return Tasks.Async<SshTunnelObj>(h, o => o.AuthenticatePw(l, p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticateSecPwPkW")]
    static int AuthenticateSecPwPk(IntPtr h, IntPtr user, IntPtr password, IntPtr key) =>
        H.Run<SshTunnelObj>(h, o => o.AuthenticatePwPk(SshSession.Secure(user), SshSession.Secure(password), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_AuthenticateSecPwPkAsyncW")]
    static IntPtr AuthenticateSecPwPkAsync(IntPtr h, IntPtr user, IntPtr password, IntPtr key)
    {
        string u = SshSession.Secure(user), p = SshSession.Secure(password);
        return Tasks.Async<SshTunnelObj>(h, o => o.AuthenticatePwPk(u, p, key));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_startKeyboardAuthW")]
    static IntPtr StartKeyboardAuth(IntPtr h, IntPtr login) => H.Str<SshTunnelObj>(h, o => o.StartKeyboardAuth(H.S(login)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_StartKeyboardAuthAsyncW")]
    static IntPtr StartKeyboardAuthAsync(IntPtr h, IntPtr login)
    {
        string l = H.S(login);
        return Tasks.Async<SshTunnelObj>(h, o => o.StartKeyboardAuth(l));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_continueKeyboardAuthW")]
    static IntPtr ContinueKeyboardAuth(IntPtr h, IntPtr response) => H.Str<SshTunnelObj>(h, o => o.ContinueKeyboardAuth(H.S(response)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_ContinueKeyboardAuthAsyncW")]
    static IntPtr ContinueKeyboardAuthAsync(IntPtr h, IntPtr response)
    {
        string r = H.S(response);
        return Tasks.Async<SshTunnelObj>(h, o => o.ContinueKeyboardAuth(r));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_BeginAcceptingW")]
    static int BeginAccepting(IntPtr h, int port) => H.Run<SshTunnelObj>(h, o => o.BeginAccepting(port));

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_BeginAcceptingAsyncW")]
    static IntPtr BeginAcceptingAsync(IntPtr h, int port) => Tasks.Async<SshTunnelObj>(h, o => o.BeginAccepting(port));

    /// <summary>
    /// waitForThread is ignored in this stub, which stops the listener at once. In the native
    /// library, a nonzero value makes StopAccepting wait for its background listener thread to
    /// exit.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_StopAcceptingW")]
    static int StopAccepting(IntPtr h, int waitForThread) => H.Run<SshTunnelObj>(h, o => o.StopAccepting());

    /// <summary>
    /// waitForThreads is ignored in this stub. The clients are dropped by stopping the forwarded
    /// port and starting it again on the same port.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_DisconnectAllClientsW")]
    static int DisconnectAllClients(IntPtr h, int waitForThreads) => H.Run<SshTunnelObj>(h, o => o.DisconnectAllClients());

    /// <summary>
    /// waitForThreads is ignored in this stub. The session is closed at once, whatever value is
    /// passed.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_CloseTunnelW")]
    static int CloseTunnel(IntPtr h, int waitForThreads) => H.Run<SshTunnelObj>(h, o =>
    {
        o.CloseSession();
        o.Probed = false;
        o.Through?.Stop();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_IsSshConnectedW")]
    static int IsSshConnected(IntPtr h) => H.B(O(h).SessionConnected);

    [UnmanagedCallersOnly(EntryPoint = "CkSshTunnelU_getCurrentStateW")]
    static IntPtr GetCurrentState(IntPtr h) => H.Str<SshTunnelObj>(h, o => o.CurrentState());
}
