using System.IO;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Socket, SocksProxy, Rest with its Auth classes, Upload, WebSocket and Spider, against local peers.</summary>
public class SocketHttpTests
{
    // Socket, SocksProxy

    static Socket NewSocket() { Socket s = new Socket(); return StandIn.Unlocked(s, s.getImpl()); }

    [Fact]
    public void SocketClientTalksToEchoPeer()
    {
        Socket s = NewSocket();
        // Plain TCP with a 5000 ms timeout.
        Assert.True(s.Connect("127.0.0.1", EchoPeer.Port, false, 5000), s.LastErrorText);
        Assert.True(s.SendString("hello\r\n"));
        Assert.Equal("hello\r\n", s.ReceiveToCRLF());
        Assert.True(s.Close(1000));
    }

    [Fact]
    public void SocketServerAcceptsAndReceives()
    {
        Socket server = NewSocket();
        // Port 0 lets the OS choose, ListenPort reports the choice, and up to 5 connections can
        // queue.
        Assert.True(server.BindAndListen(0, 5), server.LastErrorText);
        using System.Net.Sockets.TcpClient peer = new System.Net.Sockets.TcpClient("127.0.0.1", server.ListenPort);
        // The peer writes before Accept; the connection waits in the backlog and its data is
        // buffered.
        peer.GetStream().Write(System.Text.Encoding.ASCII.GetBytes("ping\r\n"));
        Socket conn = server.AcceptNextConnection(5000);
        Assert.NotNull(conn);
        Assert.Equal("ping\r\n", conn.ReceiveToCRLF());
        Assert.True(conn.SendString("pong\r\n"));
        // ReadLine strips the CRLF, so it is added back.
        Assert.Equal("pong\r\n", new System.IO.StreamReader(peer.GetStream()).ReadLine() + "\r\n");
    }

    [Fact]
    public void SocksProxyRelaysSocketAndCurl()
    {
        SocksProxy proxy = new SocksProxy();
        StandIn.Unlocked(proxy, proxy.getImpl());
        int port = StandIn.FreePort();
        Assert.True(proxy.Initialize(port), proxy.LastErrorText);

        Socket s = NewSocket();
        s.SocksHostname = "127.0.0.1";
        s.SocksPort = port;
        s.SocksVersion = 5;
        // Connect blocks until the proxy allows the tunnel, so it runs on another task; on this
        // thread it would wait on itself.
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
        Assert.False(s.Connect("127.0.0.1", StandIn.FreePort(), false, 2000));
        Assert.Equal(7, s.ConnectFailReason);

        SocksProxy proxy = new SocksProxy();
        StandIn.Unlocked(proxy, proxy.getImpl());
        int port = StandIn.FreePort();
        Assert.True(proxy.Initialize(port));
        s.SocksHostname = "127.0.0.1";
        s.SocksPort = port;
        System.Threading.Tasks.Task<bool> connect = System.Threading.Tasks.Task.Run(() => s.Connect("127.0.0.1", EchoPeer.Port, false, 5000));
        Assert.True(proxy.WaitForConnection(5000), proxy.LastErrorText);
        // Rejecting makes the client's connect fail with "refused".
        Assert.True(proxy.RejectConnection(), proxy.LastErrorText);
        Assert.False(connect.Result);
        Assert.Contains("refused", s.LastErrorText);

        Socket locked = new Socket();
        Assert.False(locked.Connect("127.0.0.1", EchoPeer.Port, false, 2000));
        Assert.Contains("not unlocked", locked.LastErrorText);
        // A locked SocksProxy won't initialize.
        Assert.False(new SocksProxy().Initialize(StandIn.FreePort()));
    }

    // Rest, AuthAws, AuthAzureStorage, AuthAzureAD, Upload, WebSocket, Spider, Rss download; the handed-in XmlCertVault, Http, AuthGoogle

    static Rest Connected()
    {
        Rest rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", HttpPeers.Shared.Port, false, false), rest.LastErrorText);
        return rest;
    }

    [Fact]
    public void Rest_GetAndPostOnItsOwnConnection()
    {
        Rest rest = Connected();
        Assert.Equal("hello from the peer", rest.FullRequestNoBody("GET", "/hello"));
        Assert.Equal(200, rest.ResponseStatusCode);
        Assert.Equal("h2", rest.ResponseHdrByName("X-Peer"));

        Assert.True(rest.AddHeader("X-Custom", "abc"));
        string echoed = rest.FullRequestString("POST", "/echo", "posted text");
        // The peer echoes the request back with "\n" line ends.
        Assert.StartsWith("POST /echo HTTP/1.1\n", echoed);
        Assert.Contains("X-Custom: abc\n", echoed);
        // "posted text" is 11 bytes.
        Assert.Contains("Content-Length: 11\n", echoed);
        Assert.EndsWith("\n\nposted text", echoed);
    }

    [Fact]
    public void AuthAws_SigV4HeaderThatThePeerRecomputes()
    {
        Rest rest = Connected();
        AuthAws aws = new AuthAws { AccessKey = HttpPeers.AwsKey, SecretKey = HttpPeers.AwsSecret, Region = "eu-west-1", ServiceName = "s3" };
        Assert.True(rest.SetAuthAws(aws));
        // An empty-valued parameter (acl=) must still appear as "acl=" in the canonical query.
        Assert.Equal("signature accepted", rest.FullRequestNoBody("GET", "/aws/bucket/key.txt?versionId=3&acl="));
        Assert.Equal(200, rest.ResponseStatusCode);
        Assert.Contains("Credential=AKIDEXAMPLE/", rest.LastRequestHeader);
        // An S3 key with ':' and a query whose names share a prefix.
        Assert.Equal("signature accepted", rest.FullRequestNoBody("GET", "/aws/bucket/logs/2024-05-01T10:00:00.txt"));
        Assert.True(rest.SetAuthAws(new AuthAws { AccessKey = HttpPeers.AwsKey, SecretKey = HttpPeers.AwsSecret, Region = "eu-west-1", ServiceName = "execute-api" }));
        // SigV4 sorts by name, then value. Sorting whole "name=value" strings would put
        // "page-size=10" before "page=2", because '-' sorts before '='. By name, "InstanceId.1"
        // comes before "InstanceId.10".
        Assert.Equal("signature accepted", rest.FullRequestNoBody("GET", "/aws/x?page=2&page-size=10&InstanceId.10=b&InstanceId.1=a"));
    }

    [Fact]
    public void AuthAzureStorage_SharedKeyThatThePeerRecomputes()
    {
        Rest rest = Connected();
        AuthAzureStorage azure = new AuthAzureStorage { Account = HttpPeers.AzureAccount, AccessKey = HttpPeers.AzureKey, Scheme = "SharedKey", Service = "Blob", XMsVersion = "2021-08-06" };
        Assert.True(rest.SetAuthAzureStorage(azure));
        // x-ms- headers are part of the string that SharedKey signs.
        Assert.True(rest.AddHeader("x-ms-blob-type", "BlockBlob"));
        Assert.True(rest.AddHeader("Content-Type", "text/plain"));
        Assert.Equal("signature accepted", rest.FullRequestString("PUT", "/container/blob.txt?timeout=30", "blob body"));
        Assert.Equal(200, rest.ResponseStatusCode);
    }

    static Socket SocketToPeer()
    {
        Socket sock = new Socket();
        StandIn.Unlocked(sock, sock.getImpl());
        Assert.True(sock.Connect("127.0.0.1", HttpPeers.Shared.Port, false, 5000), sock.LastErrorText);
        return sock;
    }

    [Fact]
    public void AuthAzureAD_ObtainsATokenOnASocketThenAuthorizesRest()
    {
        AuthAzureAD ad = new AuthAzureAD { ClientId = "app", ClientSecret = "s3cret", TenantId = "good-tenant", Resource = "https://management.example/" };
        // The token is fetched on one socket and the REST calls use another, because SocketToPeer
        // makes a new connection each time.
        Assert.True(ad.ObtainAccessToken(SocketToPeer()), ad.LastErrorText);
        Assert.StartsWith("tok-", ad.AccessToken);
        Assert.True(ad.Valid);
        Assert.InRange(ad.NumSecondsRemaining, 3500, 3599);

        Rest rest = new Rest();
        Assert.True(rest.UseConnection(SocketToPeer(), false), rest.LastErrorText);
        Assert.True(rest.SetAuthAzureAD(ad));
        Assert.Contains("Authorization: Bearer " + ad.AccessToken + "\n", rest.FullRequestNoBody("GET", "/echo"));
    }

    [Fact]
    public void Upload_MultipartToMemoryAndToThePeer()
    {
        string file = Path.Combine(StandIn.TempDir(), "data.txt");
        File.WriteAllText(file, "file content 123");
        Upload up = new Upload { Hostname = "127.0.0.1", Port = HttpPeers.Shared.Port, Path = "/echo" };
        up.AddParam("title", "report");
        up.AddFileReference("file1", file);
        // The request is built, not sent.
        string mem = Encoding.UTF8.GetString(up.UploadToMemory());
        Assert.StartsWith("POST /echo HTTP/1.1\r\n", mem);
        Assert.Contains("Content-Disposition: form-data; name=\"title\"\r\n\r\nreport\r\n", mem);
        Assert.Contains("name=\"file1\"; filename=\"data.txt\"", mem);
        Assert.Contains("\r\n\r\nfile content 123\r\n", mem);

        Assert.True(up.BlockingUpload(), up.LastErrorText);
        Assert.Equal(200, up.ResponseStatus);
        string received = Encoding.UTF8.GetString(up.ResponseBody);
        Assert.Contains("multipart/form-data; boundary=", received);
        Assert.Contains("file content 123", received);
    }

    [Fact]
    public void WebSocket_HandshakeOnARestConnectionThenEcho()
    {
        Rest rest = Connected();
        WebSocket ws = new WebSocket();
        Assert.True(ws.UseConnection(rest));
        Assert.True(ws.AddClientHeaders());
        // The upgrade answer has no body. ValidateServerHandshake then checks Sec-WebSocket-Accept
        // against the key that was sent.
        rest.FullRequestNoBody("GET", "/ws");
        Assert.Equal(101, rest.ResponseStatusCode);
        Assert.True(ws.ValidateServerHandshake(), ws.LastErrorText);
        Assert.True(ws.SendFrame("hello", true));
        Assert.True(ws.ReadFrame(), ws.LastErrorText);
        Assert.Equal("hello", ws.GetFrameData());
        Assert.Equal("Text", ws.FrameOpcode);
        // One message in two frames: the peer puts them together and echoes the message.
        Assert.True(ws.SendFrame("part one, ", false));
        Assert.True(ws.SendFrame("part two", true));
        Assert.True(ws.ReadFrame(), ws.LastErrorText);
        Assert.Equal("part one, part two", ws.GetFrameData());
        // 1000 is the normal closure code.
        Assert.True(ws.SendClose(true, 1000, "done"));
        Assert.True(ws.ReadFrame(), ws.LastErrorText);
        Assert.True(ws.CloseReceived);
        Assert.Equal(1000, ws.CloseStatusCode);
    }

    [Fact]
    public void Spider_CrawlsThreeLinkedPages()
    {
        Spider spider = new Spider();
        spider.Initialize("127.0.0.1");
        spider.AddUnspidered(HttpPeers.Shared.Url("/site/a.html"));
        Assert.True(spider.CrawlNext(), spider.LastErrorText);
        Assert.Equal("Page A", spider.LastHtmlTitle);
        Assert.Equal("about Page A", spider.LastHtmlDescription);
        Assert.Equal(2, spider.NumUnspidered);
        Assert.Equal("http://example.com/x", spider.GetOutboundLink(0));
        Assert.True(spider.CrawlNext());
        Assert.Equal("Page B", spider.LastHtmlTitle);
        Assert.Equal(1, spider.NumUnspidered);
        Assert.True(spider.CrawlNext());
        Assert.Equal("Page C", spider.LastHtmlTitle);
        Assert.Equal(0, spider.NumUnspidered);
        Assert.Equal(3, spider.NumSpidered);
        // With nothing left to crawl, CrawlNext returns false.
        Assert.False(spider.CrawlNext());
    }

    [Fact]
    public void Rss_DownloadsAFeed()
    {
        Rss rss = new Rss();
        Assert.True(rss.DownloadRss(HttpPeers.Shared.Url("/feed.xml")), rss.LastErrorText);
        Assert.Equal("Peer News", rss.GetChannel(0).GetString("title"));
    }

    [Fact]
    public void HandedIn_VaultGivesALoneCertItsIssuerAndRestKeepsAuthGoogle()
    {
        XmlCertVault vault = new XmlCertVault();
        Pfx pfx = new Pfx();
        Assert.True(pfx.UseCertVault(vault));
        Assert.True(pfx.LoadPfxFile(KeyCertTests.P("leaf.pfx"), "pw"), pfx.LastErrorText);
        Cert leaf = new Cert();
        Assert.True(leaf.LoadFromFile(KeyCertTests.P("leaf.pem")));
        Assert.True(leaf.UseCertVault(vault));
        Assert.Equal("Test-CA", leaf.FindIssuer().SubjectCN);
        Assert.Equal(2, leaf.GetCertChain().NumCerts);
        new Crypt2().SetTsaHttpObj(new Http());

        Rest rest = Connected();
        Assert.True(rest.SetAuthGoogle(new AuthGoogle()));
        // AuthGoogle with no credentials gives no Authorization, so the request fails with null.
        Assert.Null(rest.FullRequestNoBody("GET", "/hello"));
        Assert.Contains("AuthGoogle provider gives no Authorization", rest.LastErrorText);
        // After ClearAuth, requests go out without authorization.
        Assert.True(rest.ClearAuth());
        Assert.StartsWith("GET /echo HTTP/1.1\n", rest.FullRequestNoBody("GET", "/echo"));
    }

    [Fact]
    public void Http_Faults_RefusedWrongSignatureBadHandshake()
    {
        Rest refused = new Rest();
        Assert.False(refused.Connect("127.0.0.1", HttpPeers.ClosedPort(), false, false));
        Assert.Equal(7, refused.ConnectFailReason);
        // A failed Connect leaves no connection to send on.
        Assert.Null(refused.FullRequestNoBody("GET", "/hello"));
        Assert.Contains("Not connected", refused.LastErrorText);

        Rest rest = Connected();
        Assert.True(rest.SetAuthAws(new AuthAws { AccessKey = HttpPeers.AwsKey, SecretKey = "not the secret" }));
        Assert.Equal("SignatureDoesNotMatch", rest.FullRequestNoBody("GET", "/aws/bucket/key.txt"));
        Assert.Equal(403, rest.ResponseStatusCode);

        Rest wsRest = Connected();
        WebSocket ws = new WebSocket();
        Assert.True(ws.UseConnection(wsRest));
        Assert.True(ws.AddClientHeaders());
        // /ws-bad answers with an Accept value that doesn't match the key.
        wsRest.FullRequestNoBody("GET", "/ws-bad");
        Assert.False(ws.ValidateServerHandshake());
        Assert.Contains("Sec-WebSocket-Accept", ws.LastErrorText);

        AuthAzureAD ad = new AuthAzureAD { ClientId = "app", ClientSecret = "wrong", TenantId = "good-tenant", Resource = "https://management.example/" };
        // A wrong secret gets 401 and leaves the token invalid.
        Assert.False(ad.ObtainAccessToken(SocketToPeer()));
        Assert.Contains("401", ad.LastErrorText);
        Assert.False(ad.Valid);
    }
}
