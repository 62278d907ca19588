using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Security.Tests;

/// <summary>
/// Local HTTP peers for the HTTP and socket tests, on one TcpListener at 127.0.0.1 (a free port), started on first use and gone
/// with the test process: echo, a SigV4 and a SharedKey checker (each signature recomputed here from the request
/// as received), an OAuth token endpoint, a multipart receiver, a WebSocket echo, three linked pages, a feed and a CONNECT proxy.
/// </summary>
public sealed class HttpPeers
{
    static readonly Lazy<HttpPeers> shared = new Lazy<HttpPeers>(() => new HttpPeers());
    public static HttpPeers Shared => shared.Value;

    public const string AwsKey = "AKIDEXAMPLE", AwsSecret = "wJalrXUtnFEMI/K7MDENG+bPxRfiCYEXAMPLEKEY";
    public const string AzureAccount = "devacct";
    public const string ProxyUser = "proxyuser", ProxyPassword = "proxy-pw1", ProxyOnlyHost = "sshhost.invalid";
    public static readonly string AzureKey = Convert.ToBase64String(Encoding.ASCII.GetBytes("a shared key of the test account"));

    public readonly int Port;
    public string Url(string path) => "http://127.0.0.1:" + Port + path;

    HttpPeers()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        Port = ((IPEndPoint)l.LocalEndpoint).Port;
        // Each connection is served on the thread pool. The background thread keeps the accept
        // loop from holding the process open.
        new Thread(() => { while (true) { TcpClient c = l.AcceptTcpClient(); ThreadPool.QueueUserWorkItem(_ => Serve(c)); } }) { IsBackground = true }.Start();
    }

    /// <summary>A port with nothing listening on it.</summary>
    public static int ClosedPort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int p = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return p;
    }

    class Req
    {
        public string Method, Path, Query, Head;
        public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        public byte[] Body;
        /// <summary>
        /// Returns the first header with that name, compared case-insensitively, or null when there
        /// is none.
        /// </summary>
        public string H(string n) => Headers.FirstOrDefault(kv => kv.Key.Equals(n, StringComparison.OrdinalIgnoreCase)).Value;
    }

    /// <summary>
    /// Reads up to LF and drops every CR. Returns null if the stream ends first.
    /// </summary>
    static string Line(Stream s)
    {
        List<byte> b = new List<byte>();
        for (int c = s.ReadByte(); c != '\n'; c = s.ReadByte())
        {
            if (c < 0) return null;
            if (c != '\r') b.Add((byte)c);
        }
        return Encoding.UTF8.GetString(b.ToArray());
    }

    static Req Read(Stream s)
    {
        string start = Line(s);
        if (string.IsNullOrEmpty(start)) return null;
        string[] p = start.Split(' ');
        string target = p[1];
        // Query is the text after the first '?', or "" when there is none. Head keeps the raw
        // lines for /echo.
        Req r = new Req { Method = p[0], Path = target.Split('?')[0], Query = target.Contains('?') ? target.Substring(target.IndexOf('?') + 1) : "", Head = start + "\n" };
        for (string l = Line(s); !string.IsNullOrEmpty(l); l = Line(s))
        {
            r.Head += l + "\n";
            int c = l.IndexOf(':');
            r.Headers.Add(new KeyValuePair<string, string>(l.Substring(0, c), l.Substring(c + 1).Trim()));
        }
        // The interim 100 answer goes out before the body is read, so a client waiting for it
        // sends the body.
        if (r.H("Expect") == "100-continue") s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
        // Body length comes only from Content-Length, 0 when absent. ReadExactly throws if the
        // stream ends early, which ends the connection.
        r.Body = new byte[int.Parse(r.H("Content-Length") ?? "0")];
        s.ReadExactly(r.Body);
        return r;
    }

    void Serve(TcpClient c)
    {
        using (c)
        using (NetworkStream s = c.GetStream())
        {
            try
            {
                // Requests on one connection are answered in turn until Read returns null.
                for (Req r = Read(s); r != null; r = Read(s))
                {
                    // WebSocket and CONNECT take over the connection, so nothing is read after
                    // them.
                    if (r.Path.StartsWith("/ws")) { WebSocketEcho(s, r); return; }
                    if (r.Method == "CONNECT") { Tunnel(s, r); return; }
                    (int status, string type, string body) = Handle(r);
                    byte[] b = Encoding.UTF8.GetBytes(body);
                    // Content-Length marks where each body ends on a kept-alive connection. X-Peer
                    // tags every response from this peer.
                    s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " " + (status == 200 ? "OK" : "No") + "\r\nContent-Type: " + type
                        + "\r\nContent-Length: " + b.Length + "\r\nX-Peer: h2\r\n\r\n"));
                    s.Write(b);
                }
            }
            catch (Exception) { }
        }
    }

    (int, string, string) Handle(Req r)
    {
        const string text = "text/plain; charset=utf-8";
        switch (r.Path)
        {
            case "/hello": return (200, text, "hello from the peer");
            // Echoes the head as received, a blank line, then the body.
            case "/echo": return (200, text, r.Head + "\n" + Encoding.UTF8.GetString(r.Body));
            case string p when p.StartsWith("/aws/"): return AwsSigV4Ok(r) ? (200, text, "signature accepted") : (403, text, "SignatureDoesNotMatch");
            case "/container/blob.txt": return AzureSharedKeyOk(r) ? (200, text, "signature accepted") : (403, text, "AuthenticationFailed");
            case "/good-tenant/oauth2/token":
                // Only a form body with client_secret=s3cret gets a token, and each token is new.
                return Encoding.UTF8.GetString(r.Body).Contains("client_secret=s3cret") ? (200, "application/json", "{\"token_type\":\"Bearer\",\"expires_in\":\"3599\",\"access_token\":\"tok-" + Guid.NewGuid().ToString("N") + "\"}")
                    : (401, "application/json", "{\"error\":\"invalid_client\"}");
            // Links cover a relative path, an absolute path with a fragment, and an outside host;
            // the three pages link in a cycle.
            case "/site/a.html": return (200, "text/html", Page("Page A", "<a href=\"b.html\">b</a> <a href=\"/site/c.html#top\">c</a> <a href=\"http://example.com/x\">out</a>"));
            case "/site/b.html": return (200, "text/html", Page("Page B", "<a href=\"c.html\">c</a> <a href=\"a.html\">a</a>"));
            case "/site/c.html": return (200, "text/html", Page("Page C", "<a href=\"/site/a.html\">a</a>"));
            case "/feed.xml": return (200, "application/rss+xml", "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>Peer News</title><item><title>First</title></item></channel></rss>");
            default: return (404, text, "not found");
        }
    }

    static string Page(string title, string links) => "<html><head><title>" + title + "</title><meta name=\"description\" content=\"about " + title + "\"></head><body>" + links + "</body></html>";

    static string Hex(byte[] b) => Convert.ToHexString(b).ToLowerInvariant();

    /// <summary>
    /// Unreserved characters are kept and every other UTF-8 byte becomes %XX, e.g. space → %20, é →
    /// %C3%A9.
    /// </summary>
    static string Rfc3986(string s) => string.Concat(Encoding.UTF8.GetBytes(s).Select(b =>
        char.IsAsciiLetterOrDigit((char)b) || "-_.~".Contains((char)b) ? ((char)b).ToString() : "%" + b.ToString("X2")));

    /// <summary>AWS Signature Version 4, recomputed from the request as received (the key, the date and the scope from its headers).</summary>
    static bool AwsSigV4Ok(Req r)
    {
        string auth = r.H("Authorization") ?? "";
        if (!auth.StartsWith("AWS4-HMAC-SHA256 ")) return false;
        // 17 is the length of "AWS4-HMAC-SHA256 ". The fields are split at ", " and at the first
        // '='.
        Dictionary<string, string> f = auth.Substring(17).Split(", ").Select(x => x.Split('=', 2)).ToDictionary(x => x[0], x => x[1]);
        // The Credential is key/date/region/service/aws4_request, so scope[3] is the service.
        string[] scope = f["Credential"].Split('/');
        if (scope[0] != AwsKey) return false;
        string[] signed = f["SignedHeaders"].Split(';');
        // Names and values are decoded and then encoded once, and sorted ordinally by name and
        // then by value.
        string query = string.Join("&", r.Query.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(q => q.Split('=', 2))
            .Select(q => (N: Rfc3986(Uri.UnescapeDataString(q[0])), V: Rfc3986(Uri.UnescapeDataString(q.Length > 1 ? q[1] : ""))))
            .OrderBy(q => q.N, StringComparer.Ordinal).ThenBy(q => q.V, StringComparer.Ordinal).Select(q => q.N + "=" + q.V));
        // S3 signs the decoded path encoded once; the other services encode the path as sent once more.
        string path = string.Join("/", (scope[3] == "s3" ? Uri.UnescapeDataString(r.Path) : r.Path).Split('/').Select(Rfc3986));
        // Each signed header is written as "name:trimmed value" in the order listed, followed by
        // the blank line and the list itself.
        string canonical = r.Method + "\n" + path + "\n" + query + "\n" + string.Concat(signed.Select(h => h + ":" + r.H(h).Trim() + "\n")) + "\n"
            + f["SignedHeaders"] + "\n" + Hex(SHA256.HashData(r.Body));
        string toSign = "AWS4-HMAC-SHA256\n" + r.H("x-amz-date") + "\n" + string.Join("/", scope.Skip(1)) + "\n" + Hex(SHA256.HashData(Encoding.UTF8.GetBytes(canonical)));
        byte[] k = Encoding.UTF8.GetBytes("AWS4" + AwsSecret);
        // The signing key is HMAC-chained over date, region, service and aws4_request, starting
        // from "AWS4" + secret.
        foreach (string part in scope.Skip(1)) k = HMACSHA256.HashData(k, Encoding.UTF8.GetBytes(part));
        return signed.Contains("host") && signed.Contains("x-amz-date") && f["Signature"] == Hex(HMACSHA256.HashData(k, Encoding.UTF8.GetBytes(toSign)));
    }

    /// <summary>Azure Storage Shared Key (Blob service), recomputed from the request as received.</summary>
    static bool AzureSharedKeyOk(Req r)
    {
        string len = r.H("Content-Length");
        string[] std = { "Content-Encoding", "Content-Language", "Content-Length", "Content-MD5", "Content-Type", "Date", "If-Modified-Since", "If-Match", "If-None-Match", "If-Unmodified-Since", "Range" };
        // The eleven standard headers go in fixed order, empty when absent, with a Content-Length
        // of "0" sent as empty. Then come the sorted x-ms- headers, the resource, and one decoded
        // query parameter per line.
        string toSign = r.Method + "\n" + string.Concat(std.Select(h => (h == "Content-Length" && len == "0" ? "" : r.H(h) ?? "") + "\n"))
            + string.Concat(r.Headers.Where(h => h.Key.StartsWith("x-ms-", StringComparison.OrdinalIgnoreCase)).Select(h => h.Key.ToLowerInvariant() + ":" + h.Value + "\n").OrderBy(x => x, StringComparer.Ordinal))
            + "/" + AzureAccount + r.Path
            + string.Concat(r.Query.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(q => q.Split('=', 2)).OrderBy(q => q[0], StringComparer.Ordinal)
                .Select(q => "\n" + q[0].ToLowerInvariant() + ":" + Uri.UnescapeDataString(q.Length > 1 ? q[1] : "")));
        // The HMAC key is the decoded bytes of AzureKey.
        string sig = Convert.ToBase64String(HMACSHA256.HashData(Convert.FromBase64String(AzureKey), Encoding.UTF8.GetBytes(toSign)));
        return r.H("Authorization") == "SharedKey " + AzureAccount + ":" + sig;
    }

    /// <summary>
    /// An HTTP CONNECT proxy that wants Basic credentials (ProxyUser, ProxyPassword) and knows one name of its own,
    /// ProxyOnlyHost (127.0.0.1); relays the bytes both ways once connected.
    /// </summary>
    static void Tunnel(NetworkStream s, Req r)
    {
        // Missing or wrong credentials get 407, and the connection closes.
        if (r.H("Proxy-Authorization") != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(ProxyUser + ":" + ProxyPassword)))
        {
            s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"peer\"\r\nContent-Length: 0\r\n\r\n"));
            return;
        }
        // The CONNECT target is host:port. ProxyOnlyHost is mapped to loopback only here.
        string[] hp = r.Path.Split(':');
        using TcpClient dest = new TcpClient(hp[0] == ProxyOnlyHost ? "127.0.0.1" : hp[0], int.Parse(hp[1]));
        s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
        NetworkStream d = dest.GetStream();
        // Relaying stops when either direction ends, and then both sockets are disposed.
        System.Threading.Tasks.Task.WaitAny(s.CopyToAsync(d), d.CopyToAsync(s));
    }

    /// <summary>Answers the opening handshake (a wrong accept key on /ws-bad), then echoes each message, its frames put together, through .NET's WebSocket.</summary>
    static void WebSocketEcho(NetworkStream s, Req r)
    {
        // The accept value is the base64 of the SHA-1 of the client key plus the fixed GUID.
        string accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(r.H("Sec-WebSocket-Key") + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
        // /ws-bad sends a fixed value instead of the computed one, so a client that checks the
        // handshake should refuse it.
        if (r.Path == "/ws-bad") accept = Convert.ToBase64String(new byte[20]);
        s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n"));
        using System.Net.WebSockets.WebSocket ws = System.Net.WebSockets.WebSocket.CreateFromStream(s, true, null, TimeSpan.FromSeconds(30));
        byte[] buf = new byte[65536];
        for (int n = 0; true; )
        {
            // Fragments pile up in buf from offset n until EndOfMessage.
            System.Net.WebSockets.WebSocketReceiveResult got = ws.ReceiveAsync(new ArraySegment<byte>(buf, n, buf.Length - n), CancellationToken.None).Result;
            if (got.MessageType == System.Net.WebSockets.WebSocketMessageType.Close)
            {
                // A close is answered with a close frame, and the echo ends.
                ws.CloseOutputAsync(System.Net.WebSockets.WebSocketCloseStatus.NormalClosure, "bye", CancellationToken.None).Wait();
                return;
            }
            n += got.Count;
            if (!got.EndOfMessage) continue;
            // The whole message is sent back as one frame of the same type, then n starts over.
            ws.SendAsync(new ArraySegment<byte>(buf, 0, n), got.MessageType, true, CancellationToken.None).Wait();
            n = 0;
        }
    }
}
