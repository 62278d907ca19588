// Part of the stand-in for the native library: Rest.
// REST calls over its own HTTP/1.1 connection (TcpClient, SslStream), so that a WebSocket can take the connection over.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

/// <summary>One HTTP request as an auth provider sees it before it is sent; Sign adds its headers.</summary>
public class RestRequest
{
    public string Verb = "GET", Path = "/", Host = "";
    public List<KeyValuePair<string, string>> Query = new List<KeyValuePair<string, string>>();
    public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
    public byte[] Body = Array.Empty<byte>();

    public string Get(string name) => Headers.FirstOrDefault(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value;

    public void Set(string name, string value)
    {
        Headers.RemoveAll(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
        Headers.Add(new KeyValuePair<string, string>(name, value));
    }
}

/// <summary>An auth provider that Rest.SetAuth... takes: it signs each request (adds Authorization and what it signs).</summary>
public interface IRestAuth
{
    bool Sign(RestRequest r, CkObj caller);
}

/// <summary>HTTP/1.1 messages on a stream: writing a request, reading a response header and body.</summary>
public class HttpResponse
{
    public int Status;
    public string StatusText = "", HeaderText = "";
    public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
    public byte[] Body;

    public string Get(string name) => Headers.FirstOrDefault(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value;

    /// <summary>The body as text in the charset named by Content-Type (utf-8 when none).</summary>
    public string Text()
    {
        string ct = Get("Content-Type") ?? "";
        int i = ct.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
        string cs = i < 0 ? "utf-8" : ct.Substring(i + 8).Trim('"', ' ', ';');
        return Enc.Charset(cs).GetString(Body ?? Array.Empty<byte>());
    }

    static string Line(Stream s)
    {
        List<byte> b = new List<byte>();
        while (true)
        {
            int c = s.ReadByte();
            if (c < 0)
            {
                if (b.Count == 0) throw new IOException("The connection was closed by the server.");
                break;
            }
            if (c == '\n') break;
            b.Add((byte)c);
        }
        if (b.Count > 0 && b[^1] == '\r') b.RemoveAt(b.Count - 1);
        return Encoding.Latin1.GetString(b.ToArray());
    }

    /// <summary>Reads a status line and the header fields; folded lines join the field above when allowFolding.</summary>
    public static HttpResponse ReadHeader(Stream s, bool allowFolding = true)
    {
        HttpResponse r = new HttpResponse();
        string status = Line(s);
        string[] p = status.Split(' ', 3);
        if (p.Length < 2 || !p[0].StartsWith("HTTP/") || !int.TryParse(p[1], out r.Status)) throw new IOException("Not an HTTP response: " + status);
        r.StatusText = p.Length > 2 ? p[2] : "";
        StringBuilder text = new StringBuilder();
        for (string l = Line(s); l != ""; l = Line(s))
        {
            text.Append(l).Append("\r\n");
            if ((l[0] == ' ' || l[0] == '\t') && r.Headers.Count > 0)
            {
                if (!allowFolding) throw new IOException("The response header is folded and AllowHeaderFolding is off.");
                KeyValuePair<string, string> last = r.Headers[^1];
                r.Headers[^1] = new KeyValuePair<string, string>(last.Key, last.Value + " " + l.Trim());
                continue;
            }
            int c = l.IndexOf(':');
            if (c > 0) r.Headers.Add(new KeyValuePair<string, string>(l.Substring(0, c).Trim(), l.Substring(c + 1).Trim()));
        }
        r.HeaderText = text.ToString();
        return r;
    }

    /// <summary>Reads the final response header: interim 1xx answers (100 Continue, ...) are passed over, 101 Switching Protocols is final.</summary>
    public static HttpResponse ReadFinalHeader(Stream s, bool allowFolding = true)
    {
        HttpResponse r = ReadHeader(s, allowFolding);
        while (r.Status / 100 == 1 && r.Status != 101) r = ReadHeader(s, allowFolding);
        return r;
    }

    /// <summary>Reads the body that follows the header: chunked, Content-Length or up to the close; gzip/deflate undone.</summary>
    public byte[] ReadBody(Stream s, string verb)
    {
        MemoryStream ms = new MemoryStream();
        if (verb == "HEAD" || Status / 100 == 1 || Status == 204 || Status == 304) return Body = Array.Empty<byte>();
        if ((Get("Transfer-Encoding") ?? "").Contains("chunked", StringComparison.OrdinalIgnoreCase))
        {
            while (true)
            {
                string size = Line(s).Split(';')[0].Trim();
                int n = Convert.ToInt32(size, 16);
                if (n == 0)
                {
                    while (Line(s) != "") { }
                    break;
                }
                Copy(s, ms, n);
                Line(s);
            }
        }
        else if (Get("Content-Length") is string len) Copy(s, ms, long.Parse(len));
        else s.CopyTo(ms);
        byte[] body = ms.ToArray();
        string ce = (Get("Content-Encoding") ?? "").ToLowerInvariant();
        if (ce == "gzip") body = GzipObj.Uncompress(body);
        else if (ce == "deflate")
        {
            MemoryStream o = new MemoryStream();
            using (ZLibStream z = new ZLibStream(new MemoryStream(body), CompressionMode.Decompress)) z.CopyTo(o);
            body = o.ToArray();
        }
        return Body = body;
    }

    static void Copy(Stream s, Stream to, long n)
    {
        byte[] buf = new byte[16384];
        while (n > 0)
        {
            int got = s.Read(buf, 0, (int)Math.Min(buf.Length, n));
            if (got <= 0) throw new IOException("The connection closed before the whole body arrived.");
            to.Write(buf, 0, got);
            n -= got;
        }
    }

    /// <summary>Opens a TCP connection (and TLS over it); the reason code goes to failReason (see Rest.ConnectFailReason).</summary>
    public static Stream Connect(string host, int port, bool tls, int timeoutMs, out TcpClient client, out int failReason)
    {
        client = null;
        if (string.IsNullOrEmpty(host)) { failReason = 1; throw new ArgumentException("No hostname to connect to."); }
        TcpClient c = new TcpClient();
        try
        {
            if (!c.ConnectAsync(host, port).Wait(timeoutMs > 0 ? timeoutMs : 30000)) { failReason = 6; throw new TimeoutException("Connecting to " + host + ":" + port + " timed out."); }
        }
        catch (AggregateException e) when (e.InnerException is SocketException se)
        {
            c.Dispose();
            failReason = se.SocketErrorCode == SocketError.HostNotFound || se.SocketErrorCode == SocketError.NoData ? 2 : 7;
            throw new IOException("Connecting to " + host + ":" + port + " failed: " + se.Message);
        }
        Stream s = c.GetStream();
        if (tls)
        {
            SslStream ssl = new SslStream(s);
            try
            {
                ssl.AuthenticateAsClient(host);
            }
            catch (Exception e)
            {
                c.Dispose();
                // Every failure of the TLS handshake gives reason 100 here. The native library
                // gives finer reasons above 100 for the step of the handshake that failed.
                failReason = 100;
                throw new IOException("TLS handshake with " + host + " failed: " + e.Message);
            }
            s = ssl;
        }
        failReason = 0;
        client = c;
        return s;
    }

    /// <summary>The start line and header block of a request.</summary>
    public static string RequestHead(string verb, string target, IEnumerable<KeyValuePair<string, string>> headers)
    {
        StringBuilder sb = new StringBuilder(verb + " " + target + " HTTP/1.1\r\n");
        foreach (KeyValuePair<string, string> kv in headers) sb.Append(kv.Key).Append(": ").Append(kv.Value).Append("\r\n");
        return sb.Append("\r\n").ToString();
    }
}

public class RestPart
{
    public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
    public byte[] Body = Array.Empty<byte>();
}

public class RestObj : CkObj
{
    public string ConnectHost = "", Host = "", Authorization = "", PartSelector = "";
    public int Port, ConnectFailReason, ConnectTimeoutMs = 30000, IdleTimeoutMs = 30000;
    public bool Tls, AutoReconnect, AllowHeaderFolding = true, AllowHeaderQB, DebugMode, PercentDoneOnSend, StreamNonChunked = true;
    public TcpClient Client;
    /// <summary>The connection's stream; a WebSocket that UseConnection(rest) takes reads and writes it.</summary>
    public Stream Conn;
    public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
    public List<KeyValuePair<string, string>> Query = new List<KeyValuePair<string, string>>();
    public Dictionary<string, string> PathParams = new Dictionary<string, string>();
    public SortedDictionary<string, RestPart> Parts = new SortedDictionary<string, RestPart>(StringComparer.Ordinal);
    /// <summary>The auth provider a SetAuth... call gave (kept as given), or null; Basic is kept as user and password.</summary>
    public CkObj Auth;
    public string BasicUser, BasicPassword;
    public bool OAuth1InQuery;
    public string LastRequestHeader = "", LastRequestStartLine = "", LastVerb = "GET";
    public byte[] LastRequest = Array.Empty<byte>();
    public HttpResponse Response;
    public bool BodyRead = true;
    public StreamObj BodyStream;
    public int BodyStreamStatus;

    public bool Connect(string host, int port, bool tls, bool autoReconnect)
    {
        Close();
        ConnectHost = host ?? "";
        Port = port;
        Tls = tls;
        AutoReconnect = autoReconnect;
        Conn = HttpResponse.Connect(ConnectHost, port, tls, ConnectTimeoutMs, out Client, out ConnectFailReason);
        if (IdleTimeoutMs > 0) Conn.ReadTimeout = IdleTimeoutMs;
        return true;
    }

    public void Close()
    {
        Conn?.Dispose();
        Client?.Dispose();
        Conn = null;
        Client = null;
    }

    List<KeyValuePair<string, string>> HeaderList => PartSelector == "" ? Headers : Part(PartSelector).Headers;

    public RestPart Part(string sel)
    {
        if (!Parts.TryGetValue(sel, out RestPart p)) Parts[sel] = p = new RestPart();
        return p;
    }

    public bool AddHeader(string name, string value)
    {
        if (string.IsNullOrEmpty(name)) return Fail("AddHeader: the header name is empty.");
        List<KeyValuePair<string, string>> list = HeaderList;
        list.RemoveAll(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
        list.Add(new KeyValuePair<string, string>(name, value ?? ""));
        return true;
    }

    public bool RemoveHeader(string name)
    {
        HeaderList.RemoveAll(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
        return true;
    }

    public void AddQuery(string name, string value)
    {
        Query.RemoveAll(kv => kv.Key == name);
        Query.Add(new KeyValuePair<string, string>(name, value ?? ""));
    }

    /// <summary>The body of the multipart request: the parts under prefix, each nested one with its own boundary.</summary>
    byte[] Multipart(string prefix, string boundary)
    {
        MemoryStream ms = new MemoryStream();
        int depth = prefix == "" ? 1 : prefix.Split('.').Length + 1;
        foreach (string sel in Parts.Keys.Where(k => k.Split('.').Length == depth && (prefix == "" || k.StartsWith(prefix + "."))))
        {
            RestPart p = Parts[sel];
            List<KeyValuePair<string, string>> hs = new List<KeyValuePair<string, string>>(p.Headers);
            byte[] body = p.Body;
            if (Parts.Keys.Any(k => k.StartsWith(sel + ".")))
            {
                string inner = "----=_Part_" + Guid.NewGuid().ToString("N");
                string ct = hs.FirstOrDefault(kv => kv.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)).Value ?? "multipart/mixed";
                hs.RemoveAll(kv => kv.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase));
                hs.Add(new KeyValuePair<string, string>("Content-Type", ct + "; boundary=\"" + inner + "\""));
                body = Multipart(sel, inner);
            }
            StringBuilder head = new StringBuilder("--" + boundary + "\r\n");
            foreach (KeyValuePair<string, string> kv in hs) head.Append(kv.Key).Append(": ").Append(HeaderValue(kv.Value)).Append("\r\n");
            ms.Write(Encoding.UTF8.GetBytes(head.Append("\r\n").ToString()));
            ms.Write(body);
            ms.Write(Encoding.ASCII.GetBytes("\r\n"));
        }
        ms.Write(Encoding.ASCII.GetBytes("--" + boundary + "--\r\n"));
        return ms.ToArray();
    }

    /// <summary>A header value as sent: non-ASCII text Q/B-encoded (RFC 2047) when AllowHeaderQB.</summary>
    string HeaderValue(string v)
    {
        if (!AllowHeaderQB || v.All(c => c < 128)) return v;
        return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(v)) + "?=";
    }

    public static string UrlEncode(string s) => Uri.EscapeDataString(s ?? "");

    /// <summary>A path as sent: characters a path may not hold raw (space, non-ASCII...) percent-encoded, %XX kept.</summary>
    public static string EncodePath(string path)
    {
        StringBuilder sb = new StringBuilder();
        foreach (byte b in Encoding.UTF8.GetBytes(path))
        {
            char c = (char)b;
            if (char.IsAsciiLetterOrDigit(c) || "/-._~!$&'()*+,;=:@%".Contains(c)) sb.Append(c);
            else sb.Append('%').Append(b.ToString("X2"));
        }
        return sb.ToString();
    }

    /// <summary>The path with each path param's name (such as "{id}") replaced by its URL-encoded value.</summary>
    string ApplyPathParams(string path)
    {
        foreach (KeyValuePair<string, string> kv in PathParams) path = path.Replace(kv.Key, UrlEncode(kv.Value));
        return path;
    }

    /// <summary>
    /// Sends one request; body null means no body. kind: "form" sends the query params as the body,
    /// "multipart" sends the parts, "chunked" sends the body chunked.
    /// </summary>
    public bool Send(string verb, string uriPath, byte[] body, string kind = "")
    {
        verb = (verb ?? "GET").ToUpperInvariant();
        string path = ApplyPathParams(uriPath ?? "/");
        string existingQuery = "";
        int q = path.IndexOf('?');
        if (q >= 0) { existingQuery = path.Substring(q + 1); path = path.Substring(0, q); }
        RestRequest r = new RestRequest { Verb = verb, Path = EncodePath(path) };
        foreach (string pair in existingQuery.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int e = pair.IndexOf('=');
            r.Query.Add(new KeyValuePair<string, string>(Uri.UnescapeDataString(e < 0 ? pair : pair.Substring(0, e)), e < 0 ? "" : Uri.UnescapeDataString(pair.Substring(e + 1))));
        }
        string contentType = null;
        if (kind == "form")
        {
            body = Encoding.UTF8.GetBytes(string.Join("&", Query.Select(kv => UrlEncode(kv.Key) + "=" + UrlEncode(kv.Value))));
            contentType = "application/x-www-form-urlencoded";
        }
        else r.Query.AddRange(Query);
        if (kind == "multipart")
        {
            string boundary = "------------" + Guid.NewGuid().ToString("N");
            body = Multipart("", boundary);
            string ct = Headers.FirstOrDefault(kv => kv.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)).Value ?? "multipart/form-data";
            contentType = ct.Split(';')[0] + "; boundary=" + boundary;
        }
        r.Host = Host != "" ? Host : ConnectHost + (Port == (Tls ? 443 : 80) ? "" : ":" + Port);
        r.Set("Host", r.Host);
        foreach (KeyValuePair<string, string> kv in Headers) r.Set(kv.Key, HeaderValue(kv.Value));
        if (contentType != null) r.Set("Content-Type", contentType);
        r.Body = body ?? Array.Empty<byte>();
        if (body != null && kind != "chunked") r.Set("Content-Length", body.Length.ToString());
        else if (kind == "chunked") r.Set("Transfer-Encoding", "chunked");
        if (Authorization != "") r.Set("Authorization", Authorization);
        if (BasicUser != null) r.Set("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(BasicUser + ":" + BasicPassword)));
        if (!Sign(r)) return false;

        string target = r.Path + (r.Query.Count == 0 ? "" : "?" + string.Join("&", r.Query.Select(kv => UrlEncode(kv.Key) + "=" + UrlEncode(kv.Value))));
        string head = HttpResponse.RequestHead(verb, target, r.Headers);
        LastRequestStartLine = verb + " " + target + " HTTP/1.1";
        LastRequestHeader = head.Substring(head.IndexOf("\r\n") + 2).TrimEnd('\r', '\n');
        MemoryStream wire = new MemoryStream();
        wire.Write(Encoding.UTF8.GetBytes(head));
        if (kind == "chunked")
        {
            if (r.Body.Length > 0) wire.Write(Encoding.ASCII.GetBytes(r.Body.Length.ToString("x") + "\r\n"));
            if (r.Body.Length > 0) { wire.Write(r.Body); wire.Write(Encoding.ASCII.GetBytes("\r\n")); }
            wire.Write(Encoding.ASCII.GetBytes("0\r\n\r\n"));
        }
        else wire.Write(r.Body);
        LastRequest = wire.ToArray();
        LastVerb = verb;
        Response = null;
        BodyRead = true;
        if (DebugMode) return true;
        if (Conn == null || (Client != null && !Client.Connected))
        {
            if (!AutoReconnect || ConnectHost == "") return Fail("Not connected: call Connect or UseConnection first.");
            Connect(ConnectHost, Port, Tls, AutoReconnect);
        }
        Conn.Write(LastRequest);
        Conn.Flush();
        BodyRead = false;
        return true;
    }

    /// <summary>Lets the auth provider that SetAuth... gave sign the request.</summary>
    bool Sign(RestRequest r)
    {
        switch (Auth)
        {
            case null:
                return true;
            case IRestAuth a:
                return a.Sign(r, this);
            case OAuth2Obj o2:
                if (o2.AccessToken == "") return Fail("The OAuth2 object holds no access token.");
                r.Set("Authorization", "Bearer " + o2.AccessToken);
                return true;
            case AuthAzureSASObj sas:
                r.Set("Authorization", "SharedAccessSignature " + sas.Generate());
                return true;
            case OAuth1Obj o1:
                o1.OauthMethod = r.Verb;
                o1.OauthUrl = (Tls ? "https://" : "http://") + r.Host + r.Path + (r.Query.Count == 0 ? "" : "?" + string.Join("&", r.Query.Select(kv => UrlEncode(kv.Key) + "=" + UrlEncode(kv.Value))));
                o1.Nonce = o1.Timestamp = "";
                if (!o1.Generate()) return Fail("OAuth1: " + o1.LastErrorText);
                if (!OAuth1InQuery) r.Set("Authorization", o1.AuthorizationHeader);
                else
                    foreach (string pair in o1.QueryString.Split('&').Where(p => p.StartsWith("oauth_")))
                        r.Query.Add(new KeyValuePair<string, string>(pair.Substring(0, pair.IndexOf('=')), Uri.UnescapeDataString(pair.Substring(pair.IndexOf('=') + 1))));
                return true;
            default:
                return Fail("The " + Auth.GetType().Name.Replace("Obj", "") + " provider gives no Authorization for a request here: it needs its vendor's token service, which this machine lacks.");
        }
    }

    public bool ReadHeader()
    {
        if (DebugMode) return Fail("DebugMode is on: the request was kept (GetLastDebugRequest), not sent, so there is no response.");
        if (Conn == null) return Fail("Not connected: no response to read.");
        Response = HttpResponse.ReadFinalHeader(Conn, AllowHeaderFolding);
        BodyRead = false;
        return true;
    }

    /// <summary>The response body; the connection closes afterwards when the server said Connection: close.</summary>
    public byte[] ReadBody()
    {
        if (Response == null) throw new InvalidOperationException("No response header has been read: call ReadResponseHeader first.");
        if (BodyRead) throw new InvalidOperationException("The response body has already been read.");
        Response.ReadBody(Conn, LastVerb);
        BodyRead = true;
        if ((Response.Get("Connection") ?? "").Equals("close", StringComparison.OrdinalIgnoreCase)) Close();
        return Response.Body;
    }

    /// <summary>Send, read the header and the body. A body stream set for this status takes the body; null then.</summary>
    public byte[] Full(string verb, string path, byte[] body, string kind = "")
    {
        if (!Send(verb, path, body, kind) || !ReadHeader()) return null;
        if (Response.Status == 101) { BodyRead = true; return Array.Empty<byte>(); }
        byte[] b = ReadBody();
        if (BodyStream != null && Response.Status == BodyStreamStatus)
        {
            BodyStream.Write(b);
            BodyStream.WriteClosed = true;
            BodyStream.CloseSink();
            return Array.Empty<byte>();
        }
        return b;
    }

    public string FullText(string verb, string path, byte[] body, string kind = "")
    {
        byte[] b = Full(verb, path, body, kind);
        return b == null ? null : Response.Text();
    }

    /// <summary>A Stream's data as a request body (the stream is read to its end).</summary>
    public static byte[] StreamBody(StreamObj s)
    {
        s.Fill();
        byte[] b = s.Pending.ToArray();
        s.Pending.Clear();
        return b;
    }

    /// <summary>Amazon MWS signature version 2 (HmacSHA256 over verb, host, path and the sorted query), added as the Signature param.</summary>
    public bool AddMwsSignature(string verb, string uriPath, string domain, string secret)
    {
        if (!Query.Any(kv => kv.Key == "Timestamp")) AddQuery("Timestamp", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"));
        AddQuery("SignatureMethod", "HmacSHA256");
        AddQuery("SignatureVersion", "2");
        Query.RemoveAll(kv => kv.Key == "Signature");
        string canonical = string.Join("&", Query.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => UrlEncode(kv.Key) + "=" + UrlEncode(kv.Value)));
        string toSign = verb.ToUpperInvariant() + "\n" + domain.ToLowerInvariant() + "\n" + (string.IsNullOrEmpty(uriPath) ? "/" : uriPath) + "\n" + canonical;
        AddQuery("Signature", Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(secret ?? ""), Encoding.UTF8.GetBytes(toSign))));
        return true;
    }

    /// <summary>The Location of a 3xx response as a Url object, resolved against this connection.</summary>
    public UrlObj RedirectUrl()
    {
        string loc = Response?.Get("Location");
        if (Response == null || Response.Status / 100 != 3 || loc == null) { Fail("The last response is not a redirect with a Location header."); return null; }
        string site = (Tls ? "https://" : "http://") + (ConnectHost == "" ? "localhost" : ConnectHost) + ":" + Port;
        Uri u = loc.StartsWith('/') ? new Uri(site + loc) : new Uri(new Uri(site + "/"), loc);
        return new UrlObj
        {
            Host = u.Host, Port = u.Port, Ssl = u.Scheme == "https", Path = u.AbsolutePath,
            Query = u.Query.TrimStart('?'), Frag = u.Fragment.TrimStart('#'), Login = "", Password = "",
        };
    }
}

public static class RestExports
{
    static RestObj R(IntPtr h) => H.Get<RestObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_Create2W")]
    static IntPtr Create2(int callbackOwned) => H.New(new RestObj());

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_DisposeW")]
    static void Dispose(IntPtr h)
    {
        R(h)?.Close();
        H.Free(h);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastErrorTextW")] static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getLastMethodSuccessW")] static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putLastMethodSuccessW")] static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getHeartbeatMsW")] static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putHeartbeatMsW")] static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_uncommonOptionsW")] static IntPtr UncommonOptions(IntPtr h) => H.GetUncommonOptions(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putUncommonOptionsW")] static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_LoadTaskCallerW")] static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<RestObj>(h, task);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnAbortCheckW")] static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnPercentDoneW")] static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnProgressInfoW")] static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnTaskIdCompletedW")] static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnTextDataW")] static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getAllowHeaderFoldingW")] static int GetAllowHeaderFolding(IntPtr h) => H.B(R(h).AllowHeaderFolding);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putAllowHeaderFoldingW")] static void PutAllowHeaderFolding(IntPtr h, int v) => R(h).AllowHeaderFolding = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getAllowHeaderQBW")] static int GetAllowHeaderQB(IntPtr h) => H.B(R(h).AllowHeaderQB);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putAllowHeaderQBW")] static void PutAllowHeaderQB(IntPtr h, int v) => R(h).AllowHeaderQB = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_authorizationW")] static IntPtr Authorization(IntPtr h) => R(h).Out(R(h).Authorization);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putAuthorizationW")] static void PutAuthorization(IntPtr h, IntPtr v) => R(h).Authorization = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getConnectFailReasonW")] static int GetConnectFailReason(IntPtr h) => R(h).ConnectFailReason;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getConnectTimeoutMsW")] static int GetConnectTimeoutMs(IntPtr h) => R(h).ConnectTimeoutMs;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putConnectTimeoutMsW")] static void PutConnectTimeoutMs(IntPtr h, int v) => R(h).ConnectTimeoutMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getDebugModeW")] static int GetDebugMode(IntPtr h) => H.B(R(h).DebugMode);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putDebugModeW")] static void PutDebugMode(IntPtr h, int v) => R(h).DebugMode = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_hostW")] static IntPtr Host(IntPtr h) => R(h).Out(R(h).Host);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putHostW")] static void PutHost(IntPtr h, IntPtr v) => R(h).Host = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getIdleTimeoutMsW")] static int GetIdleTimeoutMs(IntPtr h) => R(h).IdleTimeoutMs;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putIdleTimeoutMsW")] static void PutIdleTimeoutMs(IntPtr h, int v) => R(h).IdleTimeoutMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastRequestHeaderW")] static IntPtr LastRequestHeader(IntPtr h) => R(h).Out(R(h).LastRequestHeader);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastRequestStartLineW")] static IntPtr LastRequestStartLine(IntPtr h) => R(h).Out(R(h).LastRequestStartLine);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getNumResponseHeadersW")] static int GetNumResponseHeaders(IntPtr h) => R(h).Response?.Headers.Count ?? 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_partSelectorW")] static IntPtr PartSelector(IntPtr h) => R(h).Out(R(h).PartSelector);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putPartSelectorW")] static void PutPartSelector(IntPtr h, IntPtr v) => R(h).PartSelector = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getPercentDoneOnSendW")] static int GetPercentDoneOnSend(IntPtr h) => H.B(R(h).PercentDoneOnSend);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putPercentDoneOnSendW")] static void PutPercentDoneOnSend(IntPtr h, int v) => R(h).PercentDoneOnSend = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseHeaderW")] static IntPtr ResponseHeader(IntPtr h) => R(h).Out(R(h).Response?.HeaderText ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getResponseStatusCodeW")] static int GetResponseStatusCode(IntPtr h) => R(h).Response?.Status ?? 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseStatusTextW")] static IntPtr ResponseStatusText(IntPtr h) => R(h).Out(R(h).Response?.StatusText ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getStreamNonChunkedW")] static int GetStreamNonChunked(IntPtr h) => H.B(R(h).StreamNonChunked);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putStreamNonChunkedW")] static void PutStreamNonChunked(IntPtr h, int v) => R(h).StreamNonChunked = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseHdrByNameW")]
    static IntPtr ResponseHdrByName(IntPtr h, IntPtr name) => H.Str<RestObj>(h, o =>
        o.Response?.Get(H.S(name)) ?? throw new InvalidOperationException("The last response has no header field " + H.S(name) + "."));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseHdrNameW")]
    static IntPtr ResponseHdrName(IntPtr h, int index) => H.Str<RestObj>(h, o => Field(o, index).Key);

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseHdrValueW")]
    static IntPtr ResponseHdrValue(IntPtr h, int index) => H.Str<RestObj>(h, o => Field(o, index).Value);

    static KeyValuePair<string, string> Field(RestObj o, int index)
    {
        if (o.Response == null || index < 0 || index >= o.Response.Headers.Count) throw new ArgumentOutOfRangeException(nameof(index), "No response header field at index " + index + ".");
        return o.Response.Headers[index];
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddHeaderW")]
    static int AddHeader(IntPtr h, IntPtr name, IntPtr value) => H.Run<RestObj>(h, o => o.AddHeader(H.S(name), H.S(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_RemoveHeaderW")]
    static int RemoveHeader(IntPtr h, IntPtr name) => H.Run<RestObj>(h, o => o.RemoveHeader(H.S(name)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearAllHeadersW")]
    static int ClearAllHeaders(IntPtr h) => H.Run<RestObj>(h, o => { o.Headers.Clear(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearAllPartsW")]
    static int ClearAllParts(IntPtr h) => H.Run<RestObj>(h, o => { o.Parts.Clear(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddPathParamW")]
    static int AddPathParam(IntPtr h, IntPtr name, IntPtr value) => H.Run<RestObj>(h, o => { o.PathParams[H.S(name) ?? ""] = H.S(value) ?? ""; return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearAllPathParamsW")]
    static int ClearAllPathParams(IntPtr h) => H.Run<RestObj>(h, o => { o.PathParams.Clear(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddQueryParamW")]
    static int AddQueryParam(IntPtr h, IntPtr name, IntPtr value) => H.Run<RestObj>(h, o => { o.AddQuery(H.S(name) ?? "", H.S(value)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddQueryParamSbW")]
    static int AddQueryParamSb(IntPtr h, IntPtr name, IntPtr sb) => H.Run<RestObj>(h, o => { o.AddQuery(H.S(name) ?? "", H.Get<StringBuilderObj>(sb)?.Text.ToString()); return true; });

    /// <summary>Adds "a=b&amp;c=d": each name and value URL-decoded.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddQueryParamsW")]
    static int AddQueryParams(IntPtr h, IntPtr queryString) => H.Run<RestObj>(h, o =>
    {
        foreach (string pair in (H.S(queryString) ?? "").TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int e = pair.IndexOf('=');
            o.AddQuery(Uri.UnescapeDataString(e < 0 ? pair : pair.Substring(0, e)), e < 0 ? "" : Uri.UnescapeDataString(pair.Substring(e + 1).Replace('+', ' ')));
        }
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_RemoveQueryParamW")]
    static int RemoveQueryParam(IntPtr h, IntPtr name) => H.Run<RestObj>(h, o => { o.Query.RemoveAll(kv => kv.Key == H.S(name)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearAllQueryParamsW")]
    static int ClearAllQueryParams(IntPtr h) => H.Run<RestObj>(h, o => { o.Query.Clear(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddMwsSignatureW")]
    static int AddMwsSignature(IntPtr h, IntPtr verb, IntPtr uriPath, IntPtr domain, IntPtr key) =>
        H.Run<RestObj>(h, o => o.AddMwsSignature(H.S(verb) ?? "GET", H.S(uriPath), H.S(domain) ?? "", H.S(key)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearAuthW")]
    static int ClearAuth(IntPtr h) => H.Run<RestObj>(h, o =>
    {
        o.Auth = null;
        o.BasicUser = o.BasicPassword = null;
        o.Authorization = "";
        return true;
    });

    static int SetAuth<T>(IntPtr h, IntPtr provider) where T : CkObj => H.Run<RestObj>(h, o =>
    {
        if (H.Get<T>(provider) is not T p) return o.Fail("No auth provider was given.");
        o.Auth = p;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthAwsW")] static int SetAuthAws(IntPtr h, IntPtr p) => SetAuth<AuthAwsObj>(h, p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthAzureADW")] static int SetAuthAzureAD(IntPtr h, IntPtr p) => SetAuth<AuthAzureADObj>(h, p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthAzureStorageW")] static int SetAuthAzureStorage(IntPtr h, IntPtr p) => SetAuth<AuthAzureStorageObj>(h, p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthGoogleW")] static int SetAuthGoogle(IntPtr h, IntPtr p) => SetAuth<AuthGoogleObj>(h, p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthAzureSasW")] static int SetAuthAzureSas(IntPtr h, IntPtr p) => SetAuth<AuthAzureSASObj>(h, p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthOAuth2W")] static int SetAuthOAuth2(IntPtr h, IntPtr p) => SetAuth<OAuth2Obj>(h, p);

    /// <summary>OAuth1 signs each request through the provider; useQueryParams puts its oauth_ params in the query instead of the header.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthOAuth1W")]
    static int SetAuthOAuth1(IntPtr h, IntPtr p, int useQueryParams)
    {
        int ok = SetAuth<OAuth1Obj>(h, p);
        R(h).OAuth1InQuery = useQueryParams != 0;
        return ok;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthBasicW")]
    static int SetAuthBasic(IntPtr h, IntPtr user, IntPtr password) => H.Run<RestObj>(h, o =>
    {
        o.BasicUser = H.S(user) ?? "";
        o.BasicPassword = H.S(password) ?? "";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthBasicSecureW")]
    static int SetAuthBasicSecure(IntPtr h, IntPtr user, IntPtr password) => H.Run<RestObj>(h, o =>
    {
        if (H.Get<SecureStringObj>(user) is not SecureStringObj u || H.Get<SecureStringObj>(password) is not SecureStringObj p) return o.Fail("SetAuthBasicSecure: a SecureString is missing.");
        o.BasicUser = u.Access();
        o.BasicPassword = p.Access();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodyBdW")]
    static int SetMultipartBodyBd(IntPtr h, IntPtr bd) => SetPart(h, () => H.Get<BinDataObj>(bd)?.Bytes());

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodyBinaryW")]
    static int SetMultipartBodyBinary(IntPtr h, IntPtr data) => SetPart(h, () => (byte[])H.In(data).Clone());

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodySbW")]
    static int SetMultipartBodySb(IntPtr h, IntPtr sb) => SetPart(h, () => H.Get<StringBuilderObj>(sb) is StringBuilderObj s ? Encoding.UTF8.GetBytes(s.Text.ToString()) : null);

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodyStreamW")]
    static int SetMultipartBodyStream(IntPtr h, IntPtr stream) => SetPart(h, () => H.Get<StreamObj>(stream) is StreamObj s ? RestObj.StreamBody(s) : null);

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodyStringW")]
    static int SetMultipartBodyString(IntPtr h, IntPtr text) => SetPart(h, () => Encoding.UTF8.GetBytes(H.S(text) ?? ""));

    /// <summary>The body of the part that PartSelector names.</summary>
    static int SetPart(IntPtr h, Func<byte[]> body) => H.Run<RestObj>(h, o =>
    {
        if (o.PartSelector == "") return o.Fail("Set PartSelector (\"1\", \"2\", \"1.1\", ...) to the part whose body this is.");
        byte[] b = body();
        if (b == null) return o.Fail("No body was given.");
        o.Part(o.PartSelector).Body = b;
        return true;
    });

    /// <summary>
    /// The stub ignores autoSetCharset. In the native library, a true value sets the stream's
    /// charset from the charset in the response's Content-Type.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetResponseBodyStreamW")]
    static int SetResponseBodyStream(IntPtr h, int expectedStatus, int autoSetCharset, IntPtr stream) => H.Run<RestObj>(h, o =>
    {
        if (H.Get<StreamObj>(stream) is not StreamObj s) return o.Fail("No stream was given.");
        o.BodyStream = s;
        o.BodyStreamStatus = expectedStatus;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearResponseBodyStreamW")]
    static void ClearResponseBodyStream(IntPtr h) => R(h).BodyStream = null;

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ConnectW")]
    static int Connect(IntPtr h, IntPtr host, int port, int tls, int autoReconnect) =>
        H.Run<RestObj>(h, o => o.Connect(H.S(host), port, tls != 0, autoReconnect != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ConnectAsyncW")]
    static IntPtr ConnectAsync(IntPtr h, IntPtr host, int port, int tls, int autoReconnect)
    {
        string s = H.S(host);
        return Tasks.Async<RestObj>(h, o => o.Connect(s, port, tls != 0, autoReconnect != 0));
    }

    /// <summary>
    /// The stub ignores maxWaitMs and closes the connection at once. The native library waits up to
    /// maxWaitMs for the connection to close cleanly.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_DisconnectW")]
    static int Disconnect(IntPtr h, int maxWaitMs) => H.Run<RestObj>(h, o => { o.Close(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_DisconnectAsyncW")]
    static IntPtr DisconnectAsync(IntPtr h, int maxWaitMs) => Tasks.Async<RestObj>(h, o => { o.Close(); return true; });

    /// <summary>Takes over a connected Socket's stream for the requests (or connects afresh to its peer when it has none).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_UseConnectionW")]
    static int UseConnection(IntPtr h, IntPtr socket, int autoReconnect) => H.Run<RestObj>(h, o =>
    {
        if (H.Get<SocketObj>(socket) is not SocketObj s) return o.Fail("No Socket was given.");
        if (s.Stream == null || s.Sock == null || !s.Sock.Connected) return o.Fail("The Socket is not connected: connect it first.");
        o.Close();
        o.Conn = s.Stream;
        o.AutoReconnect = autoReconnect != 0;
        if (s.Sock.RemoteEndPoint is IPEndPoint ep) { o.ConnectHost = ep.Address.ToString(); o.Port = ep.Port; }
        return true;
    });

    // Full requests: send, read the header, read the body.

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestNoBodyW")]
    static IntPtr FullRequestNoBody(IntPtr h, IntPtr verb, IntPtr path) => H.Str<RestObj>(h, o => o.FullText(H.S(verb), H.S(path), null));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodyAsyncW")]
    static IntPtr FullRequestNoBodyAsync(IntPtr h, IntPtr verb, IntPtr path)
    {
        string v = H.S(verb), p = H.S(path);
        return Tasks.Async<RestObj>(h, o => o.FullText(v, p, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestStringW")]
    static IntPtr FullRequestString(IntPtr h, IntPtr verb, IntPtr path, IntPtr body) =>
        H.Str<RestObj>(h, o => o.FullText(H.S(verb), H.S(path), Encoding.UTF8.GetBytes(H.S(body) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestStringAsyncW")]
    static IntPtr FullRequestStringAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr body)
    {
        string v = H.S(verb), p = H.S(path);
        byte[] b = Encoding.UTF8.GetBytes(H.S(body) ?? "");
        return Tasks.Async<RestObj>(h, o => o.FullText(v, p, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestBinaryW")]
    static IntPtr FullRequestBinary(IntPtr h, IntPtr verb, IntPtr path, IntPtr body) =>
        H.Str<RestObj>(h, o => o.FullText(H.S(verb), H.S(path), (byte[])H.In(body).Clone()));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestBinaryAsyncW")]
    static IntPtr FullRequestBinaryAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr body)
    {
        string v = H.S(verb), p = H.S(path);
        byte[] b = (byte[])H.In(body).Clone();
        return Tasks.Async<RestObj>(h, o => o.FullText(v, p, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestFormUrlEncodedW")]
    static IntPtr FullRequestFormUrlEncoded(IntPtr h, IntPtr verb, IntPtr path) => H.Str<RestObj>(h, o => o.FullText(H.S(verb), H.S(path), null, "form"));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestFormUrlEncodedAsyncW")]
    static IntPtr FullRequestFormUrlEncodedAsync(IntPtr h, IntPtr verb, IntPtr path)
    {
        string v = H.S(verb), p = H.S(path);
        return Tasks.Async<RestObj>(h, o => o.FullText(v, p, null, "form"));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestMultipartW")]
    static IntPtr FullRequestMultipart(IntPtr h, IntPtr verb, IntPtr path) => H.Str<RestObj>(h, o => o.FullText(H.S(verb), H.S(path), null, "multipart"));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestMultipartAsyncW")]
    static IntPtr FullRequestMultipartAsync(IntPtr h, IntPtr verb, IntPtr path)
    {
        string v = H.S(verb), p = H.S(path);
        return Tasks.Async<RestObj>(h, o => o.FullText(v, p, null, "multipart"));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestStreamW")]
    static IntPtr FullRequestStream(IntPtr h, IntPtr verb, IntPtr path, IntPtr stream) =>
        H.Str<RestObj>(h, o => o.FullText(H.S(verb), H.S(path), RestObj.StreamBody(H.Get<StreamObj>(stream)), o.StreamNonChunked ? "" : "chunked"));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestStreamAsyncW")]
    static IntPtr FullRequestStreamAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr stream)
    {
        string v = H.S(verb), p = H.S(path);
        StreamObj s = H.Get<StreamObj>(stream);
        return Tasks.Async<RestObj>(h, o => o.FullText(v, p, RestObj.StreamBody(s), o.StreamNonChunked ? "" : "chunked"));
    }

    static bool ToBd(RestObj o, byte[] b, BinDataObj bd)
    {
        if (b == null) return false;
        bd.Append(b);
        return true;
    }

    static bool ToSb(RestObj o, byte[] b, StringBuilderObj sb)
    {
        if (b == null) return false;
        sb.Text.Append(o.Response.Text());
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestBdW")]
    static int FullRequestBd(IntPtr h, IntPtr verb, IntPtr path, IntPtr bd, IntPtr responseSb) =>
        H.Run<RestObj>(h, o => ToSb(o, o.Full(H.S(verb), H.S(path), H.Get<BinDataObj>(bd).Bytes()), H.Get<StringBuilderObj>(responseSb)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestBdAsyncW")]
    static IntPtr FullRequestBdAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr bd, IntPtr responseSb)
    {
        string v = H.S(verb), p = H.S(path);
        byte[] b = H.Get<BinDataObj>(bd).Bytes();
        StringBuilderObj sb = H.Get<StringBuilderObj>(responseSb);
        return Tasks.Async<RestObj>(h, o => ToSb(o, o.Full(v, p, b), sb));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestSbW")]
    static int FullRequestSb(IntPtr h, IntPtr verb, IntPtr path, IntPtr requestSb, IntPtr responseSb) =>
        H.Run<RestObj>(h, o => ToSb(o, o.Full(H.S(verb), H.S(path), Encoding.UTF8.GetBytes(H.Get<StringBuilderObj>(requestSb).Text.ToString())), H.Get<StringBuilderObj>(responseSb)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestSbAsyncW")]
    static IntPtr FullRequestSbAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr requestSb, IntPtr responseSb)
    {
        string v = H.S(verb), p = H.S(path);
        byte[] b = Encoding.UTF8.GetBytes(H.Get<StringBuilderObj>(requestSb).Text.ToString());
        StringBuilderObj sb = H.Get<StringBuilderObj>(responseSb);
        return Tasks.Async<RestObj>(h, o => ToSb(o, o.Full(v, p, b), sb));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodyBdW")]
    static int FullRequestNoBodyBd(IntPtr h, IntPtr verb, IntPtr path, IntPtr bd) =>
        H.Run<RestObj>(h, o => ToBd(o, o.Full(H.S(verb), H.S(path), null), H.Get<BinDataObj>(bd)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodyBdAsyncW")]
    static IntPtr FullRequestNoBodyBdAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr bd)
    {
        string v = H.S(verb), p = H.S(path);
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<RestObj>(h, o => ToBd(o, o.Full(v, p, null), b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodySbW")]
    static int FullRequestNoBodySb(IntPtr h, IntPtr verb, IntPtr path, IntPtr sb) =>
        H.Run<RestObj>(h, o => ToSb(o, o.Full(H.S(verb), H.S(path), null), H.Get<StringBuilderObj>(sb)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodySbAsyncW")]
    static IntPtr FullRequestNoBodySbAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr sb)
    {
        string v = H.S(verb), p = H.S(path);
        StringBuilderObj s = H.Get<StringBuilderObj>(sb);
        return Tasks.Async<RestObj>(h, o => ToSb(o, o.Full(v, p, null), s));
    }

    // Sending only: the response is read afterwards with ReadResponseHeader and ReadResp...

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqNoBodyW")]
    static int SendReqNoBody(IntPtr h, IntPtr verb, IntPtr path) => H.Run<RestObj>(h, o => o.Send(H.S(verb), H.S(path), null));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqNoBodyAsyncW")]
    static IntPtr SendReqNoBodyAsync(IntPtr h, IntPtr verb, IntPtr path)
    {
        string v = H.S(verb), p = H.S(path);
        return Tasks.Async<RestObj>(h, o => o.Send(v, p, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqStringBodyW")]
    static int SendReqStringBody(IntPtr h, IntPtr verb, IntPtr path, IntPtr body) =>
        H.Run<RestObj>(h, o => o.Send(H.S(verb), H.S(path), Encoding.UTF8.GetBytes(H.S(body) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqStringBodyAsyncW")]
    static IntPtr SendReqStringBodyAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr body)
    {
        string v = H.S(verb), p = H.S(path);
        byte[] b = Encoding.UTF8.GetBytes(H.S(body) ?? "");
        return Tasks.Async<RestObj>(h, o => o.Send(v, p, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqBinaryBodyW")]
    static int SendReqBinaryBody(IntPtr h, IntPtr verb, IntPtr path, IntPtr body) =>
        H.Run<RestObj>(h, o => o.Send(H.S(verb), H.S(path), (byte[])H.In(body).Clone()));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqBinaryBodyAsyncW")]
    static IntPtr SendReqBinaryBodyAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr body)
    {
        string v = H.S(verb), p = H.S(path);
        byte[] b = (byte[])H.In(body).Clone();
        return Tasks.Async<RestObj>(h, o => o.Send(v, p, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqBdW")]
    static int SendReqBd(IntPtr h, IntPtr verb, IntPtr path, IntPtr bd) => H.Run<RestObj>(h, o => o.Send(H.S(verb), H.S(path), H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqBdAsyncW")]
    static IntPtr SendReqBdAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr bd)
    {
        string v = H.S(verb), p = H.S(path);
        byte[] b = H.Get<BinDataObj>(bd).Bytes();
        return Tasks.Async<RestObj>(h, o => o.Send(v, p, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqSbW")]
    static int SendReqSb(IntPtr h, IntPtr verb, IntPtr path, IntPtr sb) =>
        H.Run<RestObj>(h, o => o.Send(H.S(verb), H.S(path), Encoding.UTF8.GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString())));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqSbAsyncW")]
    static IntPtr SendReqSbAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr sb)
    {
        string v = H.S(verb), p = H.S(path);
        byte[] b = Encoding.UTF8.GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString());
        return Tasks.Async<RestObj>(h, o => o.Send(v, p, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqStreamBodyW")]
    static int SendReqStreamBody(IntPtr h, IntPtr verb, IntPtr path, IntPtr stream) =>
        H.Run<RestObj>(h, o => o.Send(H.S(verb), H.S(path), RestObj.StreamBody(H.Get<StreamObj>(stream)), o.StreamNonChunked ? "" : "chunked"));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqStreamBodyAsyncW")]
    static IntPtr SendReqStreamBodyAsync(IntPtr h, IntPtr verb, IntPtr path, IntPtr stream)
    {
        string v = H.S(verb), p = H.S(path);
        StreamObj s = H.Get<StreamObj>(stream);
        return Tasks.Async<RestObj>(h, o => o.Send(v, p, RestObj.StreamBody(s), o.StreamNonChunked ? "" : "chunked"));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqFormUrlEncodedW")]
    static int SendReqFormUrlEncoded(IntPtr h, IntPtr verb, IntPtr path) => H.Run<RestObj>(h, o => o.Send(H.S(verb), H.S(path), null, "form"));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqFormUrlEncodedAsyncW")]
    static IntPtr SendReqFormUrlEncodedAsync(IntPtr h, IntPtr verb, IntPtr path)
    {
        string v = H.S(verb), p = H.S(path);
        return Tasks.Async<RestObj>(h, o => o.Send(v, p, null, "form"));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqMultipartW")]
    static int SendReqMultipart(IntPtr h, IntPtr verb, IntPtr path) => H.Run<RestObj>(h, o => o.Send(H.S(verb), H.S(path), null, "multipart"));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqMultipartAsyncW")]
    static IntPtr SendReqMultipartAsync(IntPtr h, IntPtr verb, IntPtr path)
    {
        string v = H.S(verb), p = H.S(path);
        return Tasks.Async<RestObj>(h, o => o.Send(v, p, null, "multipart"));
    }

    // Reading the response of a request sent with SendReq...

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadResponseHeaderW")]
    static int ReadResponseHeader(IntPtr h) => H.Int<RestObj>(h, o => o.ReadHeader() ? o.Response.Status : -1);

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadResponseHeaderAsyncW")]
    static IntPtr ReadResponseHeaderAsync(IntPtr h) => Tasks.Async<RestObj>(h, o => o.ReadHeader() ? o.Response.Status : -1);

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_readRespBodyStringW")]
    static IntPtr ReadRespBodyString(IntPtr h) => H.Str<RestObj>(h, o => { o.ReadBody(); return o.Response.Text(); });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyStringAsyncW")]
    static IntPtr ReadRespBodyStringAsync(IntPtr h) => Tasks.Async<RestObj>(h, o => { o.ReadBody(); return o.Response.Text(); });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyBinaryW")]
    static int ReadRespBodyBinary(IntPtr h, IntPtr outBytes) => H.Bytes<RestObj>(h, outBytes, o => o.ReadBody());

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyBinaryAsyncW")]
    static IntPtr ReadRespBodyBinaryAsync(IntPtr h) => Tasks.Async<RestObj>(h, o => o.ReadBody());

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBdW")]
    static int ReadRespBd(IntPtr h, IntPtr bd) => H.Run<RestObj>(h, o => ToBd(o, o.ReadBody(), H.Get<BinDataObj>(bd)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBdAsyncW")]
    static IntPtr ReadRespBdAsync(IntPtr h, IntPtr bd)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<RestObj>(h, o => ToBd(o, o.ReadBody(), b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespSbW")]
    static int ReadRespSb(IntPtr h, IntPtr sb) => H.Run<RestObj>(h, o => ToSb(o, o.ReadBody(), H.Get<StringBuilderObj>(sb)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespSbAsyncW")]
    static IntPtr ReadRespSbAsync(IntPtr h, IntPtr sb)
    {
        StringBuilderObj s = H.Get<StringBuilderObj>(sb);
        return Tasks.Async<RestObj>(h, o => ToSb(o, o.ReadBody(), s));
    }

    static bool ToStream(RestObj o, StreamObj s)
    {
        if (s == null) return o.Fail("No stream was given.");
        s.Write(o.ReadBody());
        s.WriteClosed = true;
        s.CloseSink();
        return true;
    }

    /// <summary>
    /// As in SetResponseBodyStream, the stub ignores autoSetCharset, so the stream's charset is
    /// never taken from the response's Content-Type as the native library does when it is true.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyStreamW")]
    static int ReadRespBodyStream(IntPtr h, IntPtr stream, int autoSetCharset) => H.Run<RestObj>(h, o => ToStream(o, H.Get<StreamObj>(stream)));

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyStreamAsyncW")]
    static IntPtr ReadRespBodyStreamAsync(IntPtr h, IntPtr stream, int autoSetCharset)
    {
        StreamObj s = H.Get<StreamObj>(stream);
        return Tasks.Async<RestObj>(h, o => ToStream(o, s));
    }

    /// <summary>The bytes of the last request as composed (sent, or kept unsent in DebugMode).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_GetLastDebugRequestW")]
    static int GetLastDebugRequest(IntPtr h, IntPtr bd) => H.Run<RestObj>(h, o =>
    {
        H.Get<BinDataObj>(bd).Append(o.LastRequest);
        return true;
    });

    /// <summary>The last response body as a JsonObject; null when it is not a JSON object.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_LastJsonDataW")]
    static IntPtr LastJsonData(IntPtr h) => H.NewObj<RestObj>(h, o =>
    {
        if (o.Response?.Body == null) { o.Fail("No response body has been read."); return null; }
        return new JsonObjectObj { Node = System.Text.Json.Nodes.JsonNode.Parse(o.Response.Text()).AsObject() };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRestU_RedirectUrlW")]
    static IntPtr RedirectUrl(IntPtr h) => H.NewObj<RestObj>(h, o => o.RedirectUrl());
}
