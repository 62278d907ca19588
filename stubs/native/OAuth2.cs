// Part of the stand-in for the native library: OAuth2.
// OAuth 2.0 (RFC 6749, PKCE RFC 7636): the authorization-code flow with a local redirect listener, and token refresh, over HttpClient or a given socket.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace StandIn;

public class OAuth2Obj : CkObj
{
    public string AccessToken = "", AccessTokenResponse = "", AppCallbackUrl = "", AuthorizationEndpoint = "", ClientId = "", ClientSecret = "";
    public string CodeChallengeMethod = "S256", FailureInfo = "", LocalHost = "localhost", RefreshToken = "", Resource = "", ResponseMode = "";
    public string ResponseType = "code", Scope = "", TokenEndpoint = "", TokenType = "";
    public string RedirectAllowHtml = "<html><body><p>Thank you. You may close this window.</p></body></html>";
    public string RedirectDenyHtml = "<html><body><p>Access was denied.</p></body></html>";
    public bool CodeChallenge, IncludeNonce, UseBasicAuth;
    public int ListenPort, ListenPortRangeEnd, NonceLength = 4;
    /// <summary>0 idle, 1 waiting for the redirect, 2 waiting for the token response, 3 done, 4 access denied, 5 failed.</summary>
    public volatile int AuthFlowState;
    public List<KeyValuePair<string, string>> RefreshHeaders = new List<KeyValuePair<string, string>>();
    public Dictionary<string, string> RedirectParams = new Dictionary<string, string>();
    public SocketObj Connection;

    TcpListener listener;
    string state, verifier, redirectUri;
    readonly ManualResetEventSlim finished = new ManualResetEventSlim(true);

    static string RandomText(int bytes) => Jose.B64(RandomNumberGenerator.GetBytes(bytes));

    public string StartAuth()
    {
        if (AuthorizationEndpoint.Length == 0 || TokenEndpoint.Length == 0) throw new InvalidOperationException("AuthorizationEndpoint and TokenEndpoint must be set");
        Cancel();
        listener = Listen();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        redirectUri = "http://" + LocalHost + ":" + port + "/";
        state = RandomText(16);
        List<string> q = new List<string> { "response_type=" + Esc(ResponseType), "client_id=" + Esc(ClientId), "redirect_uri=" + Esc(redirectUri) };
        if (Scope.Length > 0) q.Add("scope=" + Esc(Scope));
        q.Add("state=" + Esc(state));
        if (CodeChallenge)
        {
            verifier = RandomText(32);
            bool s256 = !CodeChallengeMethod.Equals("plain", StringComparison.OrdinalIgnoreCase);
            q.Add("code_challenge=" + (s256 ? Jose.B64(SHA256.HashData(Encoding.ASCII.GetBytes(verifier))) : verifier));
            q.Add("code_challenge_method=" + (s256 ? "S256" : "plain"));
        }
        else verifier = null;
        if (IncludeNonce) q.Add("nonce=" + Convert.ToHexString(RandomNumberGenerator.GetBytes(Math.Max(1, NonceLength))).ToLowerInvariant());
        if (Resource.Length > 0) q.Add("resource=" + Esc(Resource));
        if (ResponseMode.Length > 0) q.Add("response_mode=" + Esc(ResponseMode));
        RedirectParams.Clear();
        FailureInfo = "";
        AuthFlowState = 1;
        finished.Reset();
        TcpListener l = listener;
        new Thread(() => Serve(l)) { IsBackground = true }.Start();
        return AuthorizationEndpoint + (AuthorizationEndpoint.Contains('?') ? "&" : "?") + string.Join("&", q);
    }

    static string Esc(string s) => Uri.EscapeDataString(s ?? "");

    TcpListener Listen()
    {
        IPAddress[] addrs = LocalHost == "localhost" ? new[] { IPAddress.Loopback } : Dns.GetHostAddresses(LocalHost);
        int end = Math.Max(ListenPort, ListenPortRangeEnd);
        for (int port = ListenPort; port <= end; port++)
        {
            try
            {
                TcpListener l = new TcpListener(addrs[0], port);
                l.Start();
                return l;
            }
            catch (SocketException) when (port < end)
            {
            }
        }
        throw new InvalidOperationException("no free port to listen on in " + ListenPort + ".." + end);
    }

    /// <summary>Answers the browser's redirects until one carries a code or an error, then gets the token.</summary>
    void Serve(TcpListener l)
    {
        try
        {
            while (AuthFlowState == 1)
            {
                using TcpClient c = l.AcceptTcpClient();
                NetworkStream s = c.GetStream();
                StreamReader r = new StreamReader(s, Encoding.ASCII);
                string line = r.ReadLine() ?? "";
                while (!string.IsNullOrEmpty(r.ReadLine())) { }
                string target = line.Split(' ').Length > 1 ? line.Split(' ')[1] : "/";
                Dictionary<string, string> p = ParseQuery(target.Contains('?') ? target[(target.IndexOf('?') + 1)..] : "");
                if (!p.ContainsKey("code") && !p.ContainsKey("error"))
                {
                    Reply(s, "404 Not Found", "text/plain", "");
                    continue;
                }
                RedirectParams = p;
                bool denied = p.ContainsKey("error") || !p.TryGetValue("state", out string st) || st != state;
                if (AppCallbackUrl.Length > 0) Reply(s, "302 Found", "text/html", "", AppCallbackUrl);
                else Reply(s, "200 OK", "text/html", denied ? RedirectDenyHtml : RedirectAllowHtml);
                if (denied)
                {
                    FailureInfo = p.ContainsKey("error") ? "the authorization server answered error=" + p["error"] + (p.TryGetValue("error_description", out string d) ? ": " + d : "")
                        : "the redirect's state does not match the one sent";
                    AuthFlowState = 4;
                    break;
                }
                AuthFlowState = 2;
                List<KeyValuePair<string, string>> form = new() { new("grant_type", "authorization_code"), new("code", p["code"]), new("redirect_uri", redirectUri) };
                if (verifier != null) form.Add(new("code_verifier", verifier));
                AuthFlowState = TokenRequest(form, out string why) ? 3 : 5;
                if (AuthFlowState == 5) FailureInfo = why;
            }
        }
        catch (Exception e)
        {
            if (AuthFlowState < 3)
            {
                FailureInfo = e.Message;
                AuthFlowState = 5;
            }
        }
        finally
        {
            l.Stop();
            finished.Set();
        }
    }

    static void Reply(Stream s, string status, string type, string body, string location = null)
    {
        byte[] b = Encoding.UTF8.GetBytes(body);
        string head = "HTTP/1.1 " + status + "\r\nContent-Type: " + type + "; charset=utf-8\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n"
            + (location != null ? "Location: " + location + "\r\n" : "") + "\r\n";
        s.Write(Encoding.ASCII.GetBytes(head));
        s.Write(b);
        s.Flush();
    }

    static Dictionary<string, string> ParseQuery(string q)
    {
        Dictionary<string, string> d = new Dictionary<string, string>();
        foreach (string pair in q.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            string k = WebUtility.UrlDecode(eq < 0 ? pair : pair[..eq]), v = WebUtility.UrlDecode(eq < 0 ? "" : pair[(eq + 1)..]);
            d[k] = v;
        }
        return d;
    }

    /// <summary>Waits for the flow that StartAuth began; true when it ended with the tokens.</summary>
    public bool Monitor()
    {
        if (AuthFlowState == 0) return Fail("no authorization flow has been started: call StartAuth first");
        while (!finished.Wait(100))
            if (AbortCurrent) { Cancel(); return Fail("aborted"); }
        if (AuthFlowState == 3) return true;
        return Fail("the authorization flow ended in state " + AuthFlowState + ": " + FailureInfo);
    }

    public bool Cancel()
    {
        if (listener == null || finished.IsSet) return false;
        FailureInfo = "cancelled";
        AuthFlowState = 5;
        listener.Stop();
        finished.Wait(2000);
        return true;
    }

    public bool Refresh()
    {
        if (RefreshToken.Length == 0) return Fail("RefreshToken is empty");
        if (TokenEndpoint.Length == 0) return Fail("TokenEndpoint is empty");
        List<KeyValuePair<string, string>> form = new() { new("grant_type", "refresh_token"), new("refresh_token", RefreshToken) };
        if (Scope.Length > 0) form.Add(new("scope", Scope));
        return TokenRequest(form, out string why) || Fail(why);
    }

    /// <summary>POSTs a token request; on 200 with an access_token takes the tokens, else gives the reason.</summary>
    bool TokenRequest(List<KeyValuePair<string, string>> form, out string why)
    {
        List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>(RefreshHeaders);
        if (UseBasicAuth) headers.Add(new("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Esc(ClientId) + ":" + Esc(ClientSecret)))));
        else
        {
            form.Add(new("client_id", ClientId));
            if (ClientSecret.Length > 0) form.Add(new("client_secret", ClientSecret));
        }
        string body = string.Join("&", form.Select(p => Esc(p.Key) + "=" + Esc(p.Value)));
        (int status, string text) = Connection != null ? PostOverSocket(body, headers) : PostHttp(body, headers);
        AccessTokenResponse = text;
        JsonObject j = null;
        try { j = Json.Parse(text) as JsonObject; }
        catch (Exception) { }
        if (status != 200 || j == null || Jose.Str(j, "access_token") == null)
        {
            why = "the token endpoint answered " + status + (j != null && Jose.Str(j, "error") != null ? ": " + Jose.Str(j, "error") + " " + Jose.Str(j, "error_description") : ": " + text);
            return false;
        }
        AccessToken = Jose.Str(j, "access_token");
        RefreshToken = Jose.Str(j, "refresh_token") ?? RefreshToken;
        TokenType = Jose.Str(j, "token_type") ?? "";
        why = null;
        return true;
    }

    (int, string) PostHttp(string body, List<KeyValuePair<string, string>> headers)
    {
        using HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, TokenEndpoint) { Content = new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded") };
        req.Headers.Accept.ParseAdd("application/json");
        foreach (var h in headers) req.Headers.TryAddWithoutValidation(h.Key, h.Value);
        HttpResponseMessage resp = http.Send(req);
        return ((int)resp.StatusCode, new StreamReader(resp.Content.ReadAsStream()).ReadToEnd());
    }

    /// <summary>The token request as HTTP/1.1 over the connection that UseConnection gave (one request, Connection: close).</summary>
    (int, string) PostOverSocket(string body, List<KeyValuePair<string, string>> headers)
    {
        Stream s = Connection.Stream ?? throw new InvalidOperationException("the socket given to UseConnection is not connected");
        Uri u = new Uri(TokenEndpoint);
        byte[] b = Encoding.UTF8.GetBytes(body);
        StringBuilder head = new StringBuilder();
        head.Append("POST ").Append(u.PathAndQuery).Append(" HTTP/1.1\r\nHost: ").Append(u.Authority).Append("\r\nAccept: application/json\r\n");
        head.Append("Content-Type: application/x-www-form-urlencoded\r\nContent-Length: ").Append(b.Length).Append("\r\nConnection: close\r\n");
        foreach (var h in headers) head.Append(h.Key).Append(": ").Append(h.Value).Append("\r\n");
        s.Write(Encoding.ASCII.GetBytes(head.Append("\r\n").ToString()));
        s.Write(b);
        s.Flush();
        MemoryStream all = new MemoryStream();
        s.CopyTo(all);
        string text = Encoding.UTF8.GetString(all.ToArray());
        int split = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
        string[] status = text.Split(' ', 3);
        if (split < 0 || status.Length < 2 || !int.TryParse(status[1], out int code)) throw new InvalidDataException("no HTTP response on the connection");
        return (code, text[(split + 4)..]);
    }
}

public static class OAuth2Exports
{
    static OAuth2Obj O(IntPtr h) => H.Get<OAuth2Obj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new OAuth2Obj());

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h)
    {
    }

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_DisposeW")]
    static void Dispose(IntPtr h)
    {
        O(h)?.Cancel();
        H.Free(h);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_accessTokenW")]
    static IntPtr GetAccessToken(IntPtr h) => O(h).Out(O(h).AccessToken);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putAccessTokenW")]
    static void PutAccessToken(IntPtr h, IntPtr v) => O(h).AccessToken = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_accessTokenResponseW")]
    static IntPtr GetAccessTokenResponse(IntPtr h) => O(h).Out(O(h).AccessTokenResponse);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_appCallbackUrlW")]
    static IntPtr GetAppCallbackUrl(IntPtr h) => O(h).Out(O(h).AppCallbackUrl);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putAppCallbackUrlW")]
    static void PutAppCallbackUrl(IntPtr h, IntPtr v) => O(h).AppCallbackUrl = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getAuthFlowStateW")]
    static int GetAuthFlowState(IntPtr h) => O(h).AuthFlowState;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_authorizationEndpointW")]
    static IntPtr GetAuthorizationEndpoint(IntPtr h) => O(h).Out(O(h).AuthorizationEndpoint);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putAuthorizationEndpointW")]
    static void PutAuthorizationEndpoint(IntPtr h, IntPtr v) => O(h).AuthorizationEndpoint = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_clientIdW")]
    static IntPtr GetClientId(IntPtr h) => O(h).Out(O(h).ClientId);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putClientIdW")]
    static void PutClientId(IntPtr h, IntPtr v) => O(h).ClientId = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_clientSecretW")]
    static IntPtr GetClientSecret(IntPtr h) => O(h).Out(O(h).ClientSecret);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putClientSecretW")]
    static void PutClientSecret(IntPtr h, IntPtr v) => O(h).ClientSecret = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getCodeChallengeW")]
    static int GetCodeChallenge(IntPtr h) => H.B(O(h).CodeChallenge);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putCodeChallengeW")]
    static void PutCodeChallenge(IntPtr h, int v) => O(h).CodeChallenge = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_codeChallengeMethodW")]
    static IntPtr GetCodeChallengeMethod(IntPtr h) => O(h).Out(O(h).CodeChallengeMethod);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putCodeChallengeMethodW")]
    static void PutCodeChallengeMethod(IntPtr h, IntPtr v) => O(h).CodeChallengeMethod = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_failureInfoW")]
    static IntPtr GetFailureInfo(IntPtr h) => O(h).Out(O(h).FailureInfo);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getIncludeNonceW")]
    static int GetIncludeNonce(IntPtr h) => H.B(O(h).IncludeNonce);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putIncludeNonceW")]
    static void PutIncludeNonce(IntPtr h, int v) => O(h).IncludeNonce = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getListenPortW")]
    static int GetListenPort(IntPtr h) => O(h).ListenPort;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putListenPortW")]
    static void PutListenPort(IntPtr h, int v) => O(h).ListenPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getListenPortRangeEndW")]
    static int GetListenPortRangeEnd(IntPtr h) => O(h).ListenPortRangeEnd;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putListenPortRangeEndW")]
    static void PutListenPortRangeEnd(IntPtr h, int v) => O(h).ListenPortRangeEnd = v;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_localHostW")]
    static IntPtr GetLocalHost(IntPtr h) => O(h).Out(O(h).LocalHost);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putLocalHostW")]
    static void PutLocalHost(IntPtr h, IntPtr v) => O(h).LocalHost = H.S(v) ?? "localhost";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getNonceLengthW")]
    static int GetNonceLength(IntPtr h) => O(h).NonceLength;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putNonceLengthW")]
    static void PutNonceLength(IntPtr h, int v) => O(h).NonceLength = v;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_redirectAllowHtmlW")]
    static IntPtr GetRedirectAllowHtml(IntPtr h) => O(h).Out(O(h).RedirectAllowHtml);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putRedirectAllowHtmlW")]
    static void PutRedirectAllowHtml(IntPtr h, IntPtr v) => O(h).RedirectAllowHtml = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_redirectDenyHtmlW")]
    static IntPtr GetRedirectDenyHtml(IntPtr h) => O(h).Out(O(h).RedirectDenyHtml);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putRedirectDenyHtmlW")]
    static void PutRedirectDenyHtml(IntPtr h, IntPtr v) => O(h).RedirectDenyHtml = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_refreshTokenW")]
    static IntPtr GetRefreshToken(IntPtr h) => O(h).Out(O(h).RefreshToken);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putRefreshTokenW")]
    static void PutRefreshToken(IntPtr h, IntPtr v) => O(h).RefreshToken = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_resourceW")]
    static IntPtr GetResource(IntPtr h) => O(h).Out(O(h).Resource);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putResourceW")]
    static void PutResource(IntPtr h, IntPtr v) => O(h).Resource = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_responseModeW")]
    static IntPtr GetResponseMode(IntPtr h) => O(h).Out(O(h).ResponseMode);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putResponseModeW")]
    static void PutResponseMode(IntPtr h, IntPtr v) => O(h).ResponseMode = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_responseTypeW")]
    static IntPtr GetResponseType(IntPtr h) => O(h).Out(O(h).ResponseType);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putResponseTypeW")]
    static void PutResponseType(IntPtr h, IntPtr v) => O(h).ResponseType = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_scopeW")]
    static IntPtr GetScope(IntPtr h) => O(h).Out(O(h).Scope);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putScopeW")]
    static void PutScope(IntPtr h, IntPtr v) => O(h).Scope = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_tokenEndpointW")]
    static IntPtr GetTokenEndpoint(IntPtr h) => O(h).Out(O(h).TokenEndpoint);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putTokenEndpointW")]
    static void PutTokenEndpoint(IntPtr h, IntPtr v) => O(h).TokenEndpoint = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_tokenTypeW")]
    static IntPtr GetTokenType(IntPtr h) => O(h).Out(O(h).TokenType);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putTokenTypeW")]
    static void PutTokenType(IntPtr h, IntPtr v) => O(h).TokenType = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getUseBasicAuthW")]
    static int GetUseBasicAuth(IntPtr h) => H.B(O(h).UseBasicAuth);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putUseBasicAuthW")]
    static void PutUseBasicAuth(IntPtr h, int v) => O(h).UseBasicAuth = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<OAuth2Obj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_CancelW")]
    static int Cancel(IntPtr h) => H.Run<OAuth2Obj>(h, o => o.Cancel() || o.Fail("no authorization flow is running"));

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getRedirectRequestParamW")]
    static IntPtr GetRedirectRequestParam(IntPtr h, IntPtr name) =>
        H.Str<OAuth2Obj>(h, o => o.RedirectParams.TryGetValue(H.S(name) ?? "", out string v) ? v : null);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_MonitorW")]
    static int Monitor(IntPtr h) => H.Run<OAuth2Obj>(h, o => o.Monitor());

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_MonitorAsyncW")]
    static IntPtr MonitorAsync(IntPtr h) => Tasks.Async<OAuth2Obj>(h, o => o.Monitor());

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_RefreshAccessTokenW")]
    static int RefreshAccessToken(IntPtr h) => H.Run<OAuth2Obj>(h, o => o.Refresh());

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_RefreshAccessTokenAsyncW")]
    static IntPtr RefreshAccessTokenAsync(IntPtr h) => Tasks.Async<OAuth2Obj>(h, o => o.Refresh());

    /// <summary>Adds (or replaces) a header sent with the token requests.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_SetRefreshHeaderW")]
    static int SetRefreshHeader(IntPtr h, IntPtr name, IntPtr value) => H.Run<OAuth2Obj>(h, o => SetHeader(o, H.S(name), H.S(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_SetRefreshHeaderAsyncW")]
    static IntPtr SetRefreshHeaderAsync(IntPtr h, IntPtr name, IntPtr value)
    {
        string n = H.S(name), v = H.S(value);
        return Tasks.Async<OAuth2Obj>(h, o => SetHeader(o, n, v));
    }

    static bool SetHeader(OAuth2Obj o, string name, string value)
    {
        if (string.IsNullOrEmpty(name)) return o.Fail("the header name is empty");
        o.RefreshHeaders.RemoveAll(p => p.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (!string.IsNullOrEmpty(value)) o.RefreshHeaders.Add(new(name, value));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_SleepMsW")]
    static void SleepMs(IntPtr h, int ms) => Thread.Sleep(Math.Max(0, ms));

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_startAuthW")]
    static IntPtr StartAuth(IntPtr h) => H.Str<OAuth2Obj>(h, o => o.StartAuth());

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_UseConnectionW")]
    static int UseConnection(IntPtr h, IntPtr sock) => H.Run<OAuth2Obj>(h, o =>
    {
        o.Connection = H.Get<SocketObj>(sock) ?? throw new InvalidOperationException("no socket given");
        if (o.Connection.Stream == null) return o.Fail("the socket is not connected");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);
}
