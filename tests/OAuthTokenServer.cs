using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Security.Tests;

/// <summary>
/// A local OAuth2 authorization server on 127.0.0.1 for the OAuth2 tests: /authorize redirects back with code C1
/// (keeping the PKCE challenge), /token trades C1 (with the matching verifier) or refresh token R1 for tokens, else 400.
/// </summary>
public static class OAuthTokenServer
{
    /// <summary>
    /// Lazy runs Start once, on the first read of Url, and by default lets only one thread run it,
    /// so tests running in parallel share one listener.
    /// </summary>
    static readonly Lazy<string> url = new Lazy<string>(Start);
    static string challenge = "";

    public static string Url => url.Value;

    static string Start()
    {
        // Port 0 lets the OS pick a free port; the probe is stopped again so HttpListener can bind
        // that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        string prefix = "http://127.0.0.1:" + port + "/";
        HttpListener l = new HttpListener();
        l.Prefixes.Add(prefix);
        l.Start();
        AppDomain.CurrentDomain.ProcessExit += (s, e) => l.Close();
        new Thread(() =>
        {
            // Once the listener is closed, GetContext throws and IsListening turns false, which
            // ends the loop; a request that throws is swallowed so the server keeps serving.
            while (l.IsListening)
            {
                try { Handle(l.GetContext()); }
                catch (Exception) { }
            }
        }) { IsBackground = true }.Start();
        return prefix;
    }

    static void Handle(HttpListenerContext c)
    {
        var q = c.Request.QueryString;
        if (c.Request.Url.AbsolutePath == "/authorize")
        {
            // The challenge from the most recent /authorize is what /token checks, so only one
            // PKCE flow can be in progress at a time.
            challenge = q["code_challenge"] ?? "";
            c.Response.Redirect(q["redirect_uri"] + "?code=C1&state=" + Uri.EscapeDataString(q["state"] ?? ""));
            c.Response.Close();
            return;
        }
        Dictionary<string, string> f = new Dictionary<string, string>();
        foreach (string pair in new StreamReader(c.Request.InputStream).ReadToEnd().Split('&', StringSplitOptions.RemoveEmptyEntries))
            f[WebUtility.UrlDecode(pair.Split('=')[0])] = WebUtility.UrlDecode(pair.Split('=')[1]);
        string verifier = f.GetValueOrDefault("code_verifier", "");
        // S256 form: base64url of SHA-256 over the verifier's ASCII, unpadded. A missing verifier
        // hashes the empty string.
        string pkce = Convert.ToBase64String(SHA256.HashData(Encoding.ASCII.GetBytes(verifier))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        string body;
        // The hash is always 43 characters, so it never equals an empty challenge, and a code
        // grant without PKCE gets 400.
        if (f.GetValueOrDefault("grant_type") == "authorization_code" && f.GetValueOrDefault("code") == "C1" && pkce == challenge)
            body = "{\"access_token\":\"A1\",\"refresh_token\":\"R1\",\"token_type\":\"Bearer\"}";
        else if (f.GetValueOrDefault("grant_type") == "refresh_token" && f.GetValueOrDefault("refresh_token") == "R1")
            body = "{\"access_token\":\"A2\",\"refresh_token\":\"R2\",\"token_type\":\"Bearer\",\"expires_in\":3600}";
        else
        {
            // The status has to be set before the body is written, because the headers go out with
            // the first write.
            c.Response.StatusCode = 400;
            body = "{\"error\":\"invalid_grant\",\"error_description\":\"unknown code or refresh token\"}";
        }
        byte[] b = Encoding.UTF8.GetBytes(body);
        c.Response.ContentType = "application/json";
        c.Response.OutputStream.Write(b);
        c.Response.Close();
    }
}
