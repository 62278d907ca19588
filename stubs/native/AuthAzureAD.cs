// Part of the stand-in for the native library: AuthAzureAD.
// Client-credentials token request (POST /{tenant}/oauth2/token) over a Socket's connection; the token then authorizes Rest requests.
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json.Nodes;

namespace StandIn;

public class AuthAzureADObj : CkObj, IRestAuth
{
    public string AccessToken = "", ClientId = "", ClientSecret = "", Resource = "", TenantId = "";
    public DateTime Expires = DateTime.MinValue;

    public const string TokenHost = "login.microsoftonline.com";

    public int SecondsRemaining => AccessToken == "" ? 0 : Math.Max(0, (int)(Expires - DateTime.UtcNow).TotalSeconds);

    public bool Valid => AccessToken != "" && SecondsRemaining > 0;

    /// <summary>Asks the token endpoint on the socket's connection (or on a fresh TLS connection to the endpoint when it has none).</summary>
    public bool Obtain(SocketObj socket)
    {
        if (ClientId == "" || ClientSecret == "" || TenantId == "" || Resource == "") return Fail("ClientId, ClientSecret, TenantId and Resource must be set.");
        System.IO.Stream s = socket?.Sock != null && socket.Sock.Connected ? socket.Stream : null;
        TcpClient own = null;
        if (s == null) s = HttpResponse.Connect(TokenHost, 443, true, 30000, out own, out _);
        try
        {
            string body = "grant_type=client_credentials&client_id=" + Uri.EscapeDataString(ClientId) + "&client_secret=" + Uri.EscapeDataString(ClientSecret)
                + "&resource=" + Uri.EscapeDataString(Resource);
            byte[] b = Encoding.UTF8.GetBytes(body);
            string head = HttpResponse.RequestHead("POST", "/" + Uri.EscapeDataString(TenantId) + "/oauth2/token", new[]
            {
                new System.Collections.Generic.KeyValuePair<string, string>("Host", TokenHost),
                new System.Collections.Generic.KeyValuePair<string, string>("Content-Type", "application/x-www-form-urlencoded"),
                new System.Collections.Generic.KeyValuePair<string, string>("Content-Length", b.Length.ToString()),
            });
            s.Write(Encoding.ASCII.GetBytes(head));
            s.Write(b);
            s.Flush();
            HttpResponse r = HttpResponse.ReadFinalHeader(s);
            r.ReadBody(s, "POST");
            if (r.Status != 200) return Fail("The token endpoint answered " + r.Status + " " + r.StatusText + ": " + r.Text());
            JsonObject json = JsonNode.Parse(r.Text()).AsObject();
            string token = json["access_token"]?.ToString();
            if (string.IsNullOrEmpty(token)) return Fail("The token endpoint's answer holds no access_token.");
            AccessToken = token;
            Expires = json["expires_on"] is JsonNode on && long.TryParse(on.ToString(), out long at) ? DateTimeOffset.FromUnixTimeSeconds(at).UtcDateTime
                : DateTime.UtcNow.AddSeconds(json["expires_in"] is JsonNode inn && int.TryParse(inn.ToString(), out int secs) ? secs : 3600);
            return true;
        }
        finally
        {
            if (own != null) { s.Dispose(); own.Dispose(); }
        }
    }

    public bool Sign(RestRequest r, CkObj caller)
    {
        if (!Valid) return caller.Fail("AuthAzureAD holds no valid access token: call ObtainAccessToken first.");
        r.Set("Authorization", "Bearer " + AccessToken);
        return true;
    }
}

public static class AuthAzureADExports
{
    static AuthAzureADObj A(IntPtr h) => H.Get<AuthAzureADObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_Create2W")] static IntPtr Create2(int callbackOwned) => H.New(new AuthAzureADObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_setupReturnedObjCb")] static void SetupReturnedObjCb(IntPtr h) { }
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_DisposeW")] static void Dispose(IntPtr h) => H.Free(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_lastErrorTextW")] static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_getLastMethodSuccessW")] static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_putLastMethodSuccessW")] static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_LoadTaskCallerW")] static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<AuthAzureADObj>(h, task);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_setFnAbortCheckW")] static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_setFnPercentDoneW")] static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_setFnProgressInfoW")] static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_setFnTaskIdCompletedW")] static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_setFnTextDataW")] static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_accessTokenW")] static IntPtr AccessToken(IntPtr h) => A(h).Out(A(h).AccessToken);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_putAccessTokenW")] static void PutAccessToken(IntPtr h, IntPtr v) { A(h).AccessToken = H.S(v) ?? ""; A(h).Expires = DateTime.UtcNow.AddHours(1); }
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_clientIdW")] static IntPtr ClientId(IntPtr h) => A(h).Out(A(h).ClientId);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_putClientIdW")] static void PutClientId(IntPtr h, IntPtr v) => A(h).ClientId = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_clientSecretW")] static IntPtr ClientSecret(IntPtr h) => A(h).Out(A(h).ClientSecret);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_putClientSecretW")] static void PutClientSecret(IntPtr h, IntPtr v) => A(h).ClientSecret = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_resourceW")] static IntPtr Resource(IntPtr h) => A(h).Out(A(h).Resource);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_putResourceW")] static void PutResource(IntPtr h, IntPtr v) => A(h).Resource = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_tenantIdW")] static IntPtr TenantId(IntPtr h) => A(h).Out(A(h).TenantId);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_putTenantIdW")] static void PutTenantId(IntPtr h, IntPtr v) => A(h).TenantId = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_getNumSecondsRemainingW")] static int GetNumSecondsRemaining(IntPtr h) => A(h).SecondsRemaining;
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_getValidW")] static int GetValid(IntPtr h) => H.B(A(h).Valid);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_ObtainAccessTokenW")]
    static int ObtainAccessToken(IntPtr h, IntPtr socket) => H.Run<AuthAzureADObj>(h, o => o.Obtain(H.Get<SocketObj>(socket)));

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_ObtainAccessTokenAsyncW")]
    static IntPtr ObtainAccessTokenAsync(IntPtr h, IntPtr socket)
    {
        SocketObj s = H.Get<SocketObj>(socket);
        return Tasks.Async<AuthAzureADObj>(h, o => o.Obtain(s));
    }
}
