// Part of the stand-in for the native library: Upload.
// HTTP multipart/form-data uploads of params and files over its own connection (HttpResponse in Rest.cs), blocking or in the background.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace StandIn;

public class UploadObj : CkObj
{
    public string Hostname = "", Path = "/", Login = "", Password = "", ClientIpAddress = "", SslAllowedCiphers = "", SslProtocol = "default", TlsPinSet = "";
    public string ProxyDomain = "", ProxyLogin = "", ProxyPassword = "";
    public int Port = 80, ProxyPort, BandwidthThrottleUp, ChunkSize = 65535, IdleTimeoutMs = 30000, PercentDoneScale = 100;
    public bool Ssl, Expect100Continue = true, PreferIpv6;
    public List<KeyValuePair<string, string>> Params = new List<KeyValuePair<string, string>>();
    public List<KeyValuePair<string, string>> Files = new List<KeyValuePair<string, string>>();
    public List<KeyValuePair<string, string>> CustomHeaders = new List<KeyValuePair<string, string>>();
    public volatile bool InProgress, Success, Abort;
    public long Sent, Total;
    public HttpResponse Response;

    public uint Percent => Total == 0 ? 0 : (uint)(Sent * PercentDoneScale / Total);

    /// <summary>The request head and the multipart body: each param, then each file with its name and bytes.</summary>
    public (byte[] head, byte[] body) Compose()
    {
        string boundary = "------------" + Guid.NewGuid().ToString("N");
        MemoryStream b = new MemoryStream();
        void W(string s) => b.Write(Encoding.UTF8.GetBytes(s));
        foreach (KeyValuePair<string, string> p in Params)
            W("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + p.Key + "\"\r\n\r\n" + p.Value + "\r\n");
        foreach (KeyValuePair<string, string> f in Files)
        {
            W("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"; filename=\"" + System.IO.Path.GetFileName(f.Value) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            b.Write(File.ReadAllBytes(f.Value));
            W("\r\n");
        }
        W("--" + boundary + "--\r\n");
        bool proxy = ProxyDomain != "" && ProxyPort != 0;
        string target = (proxy ? (Ssl ? "https://" : "http://") + Hostname + ":" + Port : "") + (Path.StartsWith('/') ? Path : "/" + Path);
        List<KeyValuePair<string, string>> h = new List<KeyValuePair<string, string>>
        {
            new("Host", Hostname + (Port == (Ssl ? 443 : 80) ? "" : ":" + Port)),
            new("Content-Type", "multipart/form-data; boundary=" + boundary),
            new("Content-Length", b.Length.ToString()),
        };
        if (Expect100Continue) h.Add(new("Expect", "100-continue"));
        if (Login != "") h.Add(new("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Login + ":" + Password))));
        if (proxy && ProxyLogin != "") h.Add(new("Proxy-Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(ProxyLogin + ":" + ProxyPassword))));
        h.AddRange(CustomHeaders);
        return (Encoding.UTF8.GetBytes(HttpResponse.RequestHead("POST", target, h)), b.ToArray());
    }

    /// <summary>Connects, sends the request in ChunkSize pieces (throttled, abortable) and reads the response.</summary>
    public bool Run()
    {
        if (Hostname == "") return Fail("Hostname is not set.");
        Success = false;
        Abort = false;
        Response = null;
        Sent = 0;
        (byte[] head, byte[] body) = Compose();
        Total = head.Length + body.Length;
        InProgress = true;
        bool proxy = ProxyDomain != "" && ProxyPort != 0;
        // ClientIpAddress, PreferIpv6, SslProtocol, SslAllowedCiphers and TlsPinSet are stored but
        // never reach this connection in this stub, whereas the library applies them when it
        // connects.
        Stream s = HttpResponse.Connect(proxy ? ProxyDomain : Hostname, proxy ? ProxyPort : Port, Ssl && !proxy, 30000, out TcpClient client, out _);
        try
        {
            if (IdleTimeoutMs > 0) s.ReadTimeout = IdleTimeoutMs;
            s.Write(head);
            Sent = head.Length;
            // A server that sends no 100 within a second gets the body anyway (RFC 9110 section 10.1.1).
            if (Expect100Continue && client.Client.Poll(1000000, SelectMode.SelectRead))
            {
                HttpResponse first = HttpResponse.ReadHeader(s);
                if (first.Status != 100)
                {
                    first.ReadBody(s, "POST");
                    Response = first;
                    return Fail("The server answered " + first.Status + " " + first.StatusText + " before the body was sent.");
                }
            }
            DateTime start = DateTime.UtcNow;
            for (int off = 0; off < body.Length; off += Math.Max(1, ChunkSize))
            {
                // Only AbortUpload and AbortCurrent stop this loop. This stub never calls the
                // AbortCheck or PercentDone callbacks and ignores HeartbeatMs, whereas the library
                // calls those callbacks while the upload runs.
                if (Abort || AbortCurrent) return Fail("The upload was aborted.");
                int n = Math.Min(Math.Max(1, ChunkSize), body.Length - off);
                s.Write(body, off, n);
                Sent += n;
                if (BandwidthThrottleUp > 0)
                {
                    double due = (Sent - head.Length) * 1000.0 / BandwidthThrottleUp - (DateTime.UtcNow - start).TotalMilliseconds;
                    if (due > 0) Thread.Sleep((int)due);
                }
            }
            s.Flush();
            Response = HttpResponse.ReadFinalHeader(s);
            Response.ReadBody(s, "POST");
            Success = Response.Status / 100 == 2;
            if (!Success) return Fail("The server answered " + Response.Status + " " + Response.StatusText + ".");
            return true;
        }
        finally
        {
            s.Dispose();
            client?.Dispose();
            InProgress = false;
        }
    }
}

public static class UploadExports
{
    static UploadObj U(IntPtr h) => H.Get<UploadObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_Create2W")] static IntPtr Create2(int callbackOwned) => H.New(new UploadObj());
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_setupReturnedObjCb")] static void SetupReturnedObjCb(IntPtr h) { }
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_DisposeW")] static void Dispose(IntPtr h) => H.Free(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_lastErrorTextW")] static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getLastMethodSuccessW")] static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putLastMethodSuccessW")] static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getAbortCurrentW")] static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putAbortCurrentW")] static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getHeartbeatMsW")] static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putHeartbeatMsW")] static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_LoadTaskCallerW")] static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<UploadObj>(h, task);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_setFnAbortCheckW")] static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_setFnPercentDoneW")] static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_setFnProgressInfoW")] static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_setFnTaskIdCompletedW")] static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_setFnTextDataW")] static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getBandwidthThrottleUpW")] static int GetBandwidthThrottleUp(IntPtr h) => U(h).BandwidthThrottleUp;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putBandwidthThrottleUpW")] static void PutBandwidthThrottleUp(IntPtr h, int v) => U(h).BandwidthThrottleUp = v;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getChunkSizeW")] static int GetChunkSize(IntPtr h) => U(h).ChunkSize;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putChunkSizeW")] static void PutChunkSize(IntPtr h, int v) => U(h).ChunkSize = v;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_clientIpAddressW")] static IntPtr ClientIpAddress(IntPtr h) => U(h).Out(U(h).ClientIpAddress);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putClientIpAddressW")] static void PutClientIpAddress(IntPtr h, IntPtr v) => U(h).ClientIpAddress = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getExpect100ContinueW")] static int GetExpect100Continue(IntPtr h) => H.B(U(h).Expect100Continue);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putExpect100ContinueW")] static void PutExpect100Continue(IntPtr h, int v) => U(h).Expect100Continue = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_hostnameW")] static IntPtr Hostname(IntPtr h) => U(h).Out(U(h).Hostname);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putHostnameW")] static void PutHostname(IntPtr h, IntPtr v) => U(h).Hostname = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getIdleTimeoutMsW")] static int GetIdleTimeoutMs(IntPtr h) => U(h).IdleTimeoutMs;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putIdleTimeoutMsW")] static void PutIdleTimeoutMs(IntPtr h, int v) => U(h).IdleTimeoutMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_loginW")] static IntPtr Login(IntPtr h) => U(h).Out(U(h).Login);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putLoginW")] static void PutLogin(IntPtr h, IntPtr v) => U(h).Login = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_passwordW")] static IntPtr Password(IntPtr h) => U(h).Out(U(h).Password);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putPasswordW")] static void PutPassword(IntPtr h, IntPtr v) => U(h).Password = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_pathW")] static IntPtr Path(IntPtr h) => U(h).Out(U(h).Path);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putPathW")] static void PutPath(IntPtr h, IntPtr v) => U(h).Path = H.S(v) ?? "/";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getPercentDoneScaleW")] static int GetPercentDoneScale(IntPtr h) => U(h).PercentDoneScale;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putPercentDoneScaleW")] static void PutPercentDoneScale(IntPtr h, int v) => U(h).PercentDoneScale = v;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getPortW")] static int GetPort(IntPtr h) => U(h).Port;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putPortW")] static void PutPort(IntPtr h, int v) => U(h).Port = v;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getPreferIpv6W")] static int GetPreferIpv6(IntPtr h) => H.B(U(h).PreferIpv6);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putPreferIpv6W")] static void PutPreferIpv6(IntPtr h, int v) => U(h).PreferIpv6 = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_proxyDomainW")] static IntPtr ProxyDomain(IntPtr h) => U(h).Out(U(h).ProxyDomain);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putProxyDomainW")] static void PutProxyDomain(IntPtr h, IntPtr v) => U(h).ProxyDomain = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_proxyLoginW")] static IntPtr ProxyLogin(IntPtr h) => U(h).Out(U(h).ProxyLogin);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putProxyLoginW")] static void PutProxyLogin(IntPtr h, IntPtr v) => U(h).ProxyLogin = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_proxyPasswordW")] static IntPtr ProxyPassword(IntPtr h) => U(h).Out(U(h).ProxyPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putProxyPasswordW")] static void PutProxyPassword(IntPtr h, IntPtr v) => U(h).ProxyPassword = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getProxyPortW")] static int GetProxyPort(IntPtr h) => U(h).ProxyPort;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putProxyPortW")] static void PutProxyPort(IntPtr h, int v) => U(h).ProxyPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getSslW")] static int GetSsl(IntPtr h) => H.B(U(h).Ssl);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putSslW")] static void PutSsl(IntPtr h, int v) => U(h).Ssl = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_sslAllowedCiphersW")] static IntPtr SslAllowedCiphers(IntPtr h) => U(h).Out(U(h).SslAllowedCiphers);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putSslAllowedCiphersW")] static void PutSslAllowedCiphers(IntPtr h, IntPtr v) => U(h).SslAllowedCiphers = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_sslProtocolW")] static IntPtr SslProtocol(IntPtr h) => U(h).Out(U(h).SslProtocol);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putSslProtocolW")] static void PutSslProtocol(IntPtr h, IntPtr v) => U(h).SslProtocol = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_tlsPinSetW")] static IntPtr TlsPinSet(IntPtr h) => U(h).Out(U(h).TlsPinSet);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_putTlsPinSetW")] static void PutTlsPinSet(IntPtr h, IntPtr v) => U(h).TlsPinSet = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getNumBytesSentW")] static uint GetNumBytesSent(IntPtr h) => (uint)U(h).Sent;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getPercentUploadedW")] static uint GetPercentUploaded(IntPtr h) => U(h).Percent;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getTotalUploadSizeW")] static uint GetTotalUploadSize(IntPtr h) => (uint)U(h).Total;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getUploadInProgressW")] static int GetUploadInProgress(IntPtr h) => H.B(U(h).InProgress);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getUploadSuccessW")] static int GetUploadSuccess(IntPtr h) => H.B(U(h).Success);
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_responseHeaderW")] static IntPtr ResponseHeader(IntPtr h) => U(h).Out(U(h).Response?.HeaderText ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getResponseStatusW")] static int GetResponseStatus(IntPtr h) => U(h).Response?.Status ?? 0;

    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_getResponseBodyW")]
    static void GetResponseBody(IntPtr h, IntPtr outBytes) => H.Get<ByteData>(outBytes).Data = U(h).Response?.Body ?? Array.Empty<byte>();

    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_AddParamW")]
    static void AddParam(IntPtr h, IntPtr name, IntPtr value) => U(h).Params.Add(new KeyValuePair<string, string>(H.S(name) ?? "", H.S(value) ?? ""));

    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_AddFileReferenceW")]
    static void AddFileReference(IntPtr h, IntPtr name, IntPtr path) => U(h).Files.Add(new KeyValuePair<string, string>(H.S(name) ?? "", H.S(path) ?? ""));

    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_AddCustomHeaderW")]
    static void AddCustomHeader(IntPtr h, IntPtr name, IntPtr value) => U(h).CustomHeaders.Add(new KeyValuePair<string, string>(H.S(name) ?? "", H.S(value) ?? ""));

    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_ClearParamsW")] static void ClearParams(IntPtr h) => U(h).Params.Clear();
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_ClearFileReferencesW")] static void ClearFileReferences(IntPtr h) => U(h).Files.Clear();
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_AbortUploadW")] static void AbortUpload(IntPtr h) => U(h).Abort = true;
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_SleepMsW")] static void SleepMs(IntPtr h, int ms) => Thread.Sleep(Math.Max(0, ms));

    /// <summary>The whole HTTP request (header and multipart body) that BlockingUpload would send.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_UploadToMemoryW")]
    static int UploadToMemory(IntPtr h, IntPtr outBytes) => H.Bytes<UploadObj>(h, outBytes, o =>
    {
        (byte[] head, byte[] body) = o.Compose();
        return head.Concat(body).ToArray();
    });

    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_BlockingUploadW")]
    static int BlockingUpload(IntPtr h) => H.Run<UploadObj>(h, o => o.Run());

    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_BlockingUploadAsyncW")]
    static IntPtr BlockingUploadAsync(IntPtr h) => Tasks.Async<UploadObj>(h, o => o.Run());

    /// <summary>Starts the upload on a background thread; UploadInProgress, UploadSuccess and PercentUploaded follow it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkUploadU_BeginUploadW")]
    static int BeginUpload(IntPtr h) => H.Run<UploadObj>(h, o =>
    {
        if (o.InProgress) return o.Fail("An upload is already in progress.");
        o.InProgress = true;
        new Thread(() =>
        {
            try { o.Run(); }
            catch (Exception e) { o.Fail(e.Message); o.InProgress = false; }
        }) { IsBackground = true }.Start();
        return true;
    });
}
