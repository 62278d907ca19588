// Part of the stand-in for the native library: OAuth1.
// OAuth 1.0 request signing (RFC 5849): base string, HMAC-SHA1/256 or RSA-SHA1/256 signature, Authorization header.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

public class OAuth1Obj : CkObj
{
    public string ConsumerKey = "", ConsumerSecret = "", Nonce = "", OauthMethod = "GET", OauthUrl = "", OauthVersion = "1.0";
    public string Realm = "", SignatureMethod = "HMAC-SHA1", Timestamp = "", Token = "", TokenSecret = "";
    public AsymmetricAlgorithm RsaKey;
    /// <summary>Extra parameters (AddParam), signed with the oauth_ ones.</summary>
    public List<KeyValuePair<string, string>> Params = new List<KeyValuePair<string, string>>();
    // Results of Generate.
    public string AuthorizationHeader = "", BaseString = "", Signature = "", GeneratedUrl = "", QueryString = "";

    /// <summary>RFC 3986 percent-encoding of UTF-8, leaving only the unreserved characters (RFC 5849 3.6).</summary>
    public static string Pct(string s)
    {
        StringBuilder sb = new StringBuilder();
        foreach (byte b in Encoding.UTF8.GetBytes(s ?? ""))
        {
            char c = (char)b;
            if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~') sb.Append(c);
            else sb.Append('%').Append(b.ToString("X2"));
        }
        return sb.ToString();
    }

    public string HmacKey => Pct(ConsumerSecret) + "&" + Pct(TokenSecret);

    public bool Generate()
    {
        if (OauthUrl.Length == 0) return Fail("OauthUrl is empty");
        if (Nonce.Length == 0) GenNonce(16);
        if (Timestamp.Length == 0) GenTimestamp();
        Uri u = new Uri(OauthUrl);
        string baseUrl = u.Scheme.ToLowerInvariant() + "://" + u.Host.ToLowerInvariant() + (u.IsDefaultPort ? "" : ":" + u.Port) + u.AbsolutePath;
        List<KeyValuePair<string, string>> oauth = new List<KeyValuePair<string, string>>
        {
            new("oauth_consumer_key", ConsumerKey),
            new("oauth_nonce", Nonce),
            new("oauth_signature_method", SignatureMethod),
            new("oauth_timestamp", Timestamp),
        };
        if (Token.Length > 0) oauth.Add(new("oauth_token", Token));
        if (OauthVersion.Length > 0) oauth.Add(new("oauth_version", OauthVersion));
        List<KeyValuePair<string, string>> all = new List<KeyValuePair<string, string>>(oauth.Concat(Params));
        foreach (string pair in u.Query.TrimStart('?').Replace('+', ' ').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            all.Add(new(Uri.UnescapeDataString(eq < 0 ? pair : pair[..eq]), Uri.UnescapeDataString(eq < 0 ? "" : pair[(eq + 1)..])));
        }
        string norm = string.Join("&", all.Select(p => (Pct(p.Key), Pct(p.Value))).OrderBy(p => p.Item1, StringComparer.Ordinal)
            .ThenBy(p => p.Item2, StringComparer.Ordinal).Select(p => p.Item1 + "=" + p.Item2));
        BaseString = OauthMethod.ToUpperInvariant() + "&" + Pct(baseUrl) + "&" + Pct(norm);
        byte[] data = Encoding.UTF8.GetBytes(BaseString);
        byte[] key = Encoding.UTF8.GetBytes(HmacKey);
        byte[] sig = SignatureMethod.ToUpperInvariant() switch
        {
            "HMAC-SHA1" => HMACSHA1.HashData(key, data),
            "HMAC-SHA256" => HMACSHA256.HashData(key, data),
            "RSA-SHA1" => Rsa().SignData(data, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1),
            "RSA-SHA256" or "RSA-SHA2" => Rsa().SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1),
            "PLAINTEXT" => Encoding.UTF8.GetBytes(HmacKey),
            _ => throw new NotSupportedException("unsupported SignatureMethod \"" + SignatureMethod + "\""),
        };
        Signature = SignatureMethod.Equals("PLAINTEXT", StringComparison.OrdinalIgnoreCase) ? HmacKey : Convert.ToBase64String(sig);
        oauth.Add(new("oauth_signature", Signature));
        IEnumerable<KeyValuePair<string, string>> headerParams = oauth.Concat(Params.Where(p => p.Key.StartsWith("oauth_")));
        AuthorizationHeader = "OAuth " + (Realm.Length > 0 ? "realm=\"" + Realm + "\", " : "")
            + string.Join(", ", headerParams.Select(p => Pct(p.Key) + "=\"" + Pct(p.Value) + "\""));
        QueryString = string.Join("&", oauth.Concat(Params).Select(p => Pct(p.Key) + "=" + Pct(p.Value)));
        GeneratedUrl = baseUrl + "?" + (u.Query.Length > 1 ? u.Query.Substring(1) + "&" : "") + QueryString;
        return true;
    }

    RSA Rsa() => RsaKey as RSA ?? throw new InvalidOperationException("an RSA signature method needs an RSA key (SetRsaKey)");

    public void GenNonce(int numBytes) => Nonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(Math.Max(1, numBytes))).ToLowerInvariant();

    public void GenTimestamp() => Timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
}

public static class OAuth1Exports
{
    static OAuth1Obj O(IntPtr h) => H.Get<OAuth1Obj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_CreateW")]
    static IntPtr Create() => H.New(new OAuth1Obj());

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_authorizationHeaderW")]
    static IntPtr GetAuthorizationHeader(IntPtr h) => O(h).Out(O(h).AuthorizationHeader);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_baseStringW")]
    static IntPtr GetBaseString(IntPtr h) => O(h).Out(O(h).BaseString);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_consumerKeyW")]
    static IntPtr GetConsumerKey(IntPtr h) => O(h).Out(O(h).ConsumerKey);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putConsumerKeyW")]
    static void PutConsumerKey(IntPtr h, IntPtr v) => O(h).ConsumerKey = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_consumerSecretW")]
    static IntPtr GetConsumerSecret(IntPtr h) => O(h).Out(O(h).ConsumerSecret);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putConsumerSecretW")]
    static void PutConsumerSecret(IntPtr h, IntPtr v) => O(h).ConsumerSecret = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_encodedSignatureW")]
    static IntPtr GetEncodedSignature(IntPtr h) => O(h).Out(OAuth1Obj.Pct(O(h).Signature));

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_generatedUrlW")]
    static IntPtr GetGeneratedUrl(IntPtr h) => O(h).Out(O(h).GeneratedUrl);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_hmacKeyW")]
    static IntPtr GetHmacKey(IntPtr h) => O(h).Out(O(h).HmacKey);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_nonceW")]
    static IntPtr GetNonce(IntPtr h) => O(h).Out(O(h).Nonce);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putNonceW")]
    static void PutNonce(IntPtr h, IntPtr v) => O(h).Nonce = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_oauthMethodW")]
    static IntPtr GetOauthMethod(IntPtr h) => O(h).Out(O(h).OauthMethod);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putOauthMethodW")]
    static void PutOauthMethod(IntPtr h, IntPtr v) => O(h).OauthMethod = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_oauthUrlW")]
    static IntPtr GetOauthUrl(IntPtr h) => O(h).Out(O(h).OauthUrl);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putOauthUrlW")]
    static void PutOauthUrl(IntPtr h, IntPtr v) => O(h).OauthUrl = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_oauthVersionW")]
    static IntPtr GetOauthVersion(IntPtr h) => O(h).Out(O(h).OauthVersion);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putOauthVersionW")]
    static void PutOauthVersion(IntPtr h, IntPtr v) => O(h).OauthVersion = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_queryStringW")]
    static IntPtr GetQueryString(IntPtr h) => O(h).Out(O(h).QueryString);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_realmW")]
    static IntPtr GetRealm(IntPtr h) => O(h).Out(O(h).Realm);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putRealmW")]
    static void PutRealm(IntPtr h, IntPtr v) => O(h).Realm = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_signatureW")]
    static IntPtr GetSignature(IntPtr h) => O(h).Out(O(h).Signature);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_signatureMethodW")]
    static IntPtr GetSignatureMethod(IntPtr h) => O(h).Out(O(h).SignatureMethod);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putSignatureMethodW")]
    static void PutSignatureMethod(IntPtr h, IntPtr v) => O(h).SignatureMethod = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_timestampW")]
    static IntPtr GetTimestamp(IntPtr h) => O(h).Out(O(h).Timestamp);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putTimestampW")]
    static void PutTimestamp(IntPtr h, IntPtr v) => O(h).Timestamp = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_tokenW")]
    static IntPtr GetToken(IntPtr h) => O(h).Out(O(h).Token);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putTokenW")]
    static void PutToken(IntPtr h, IntPtr v) => O(h).Token = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_tokenSecretW")]
    static IntPtr GetTokenSecret(IntPtr h) => O(h).Out(O(h).TokenSecret);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putTokenSecretW")]
    static void PutTokenSecret(IntPtr h, IntPtr v) => O(h).TokenSecret = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    /// <summary>Adds a parameter to sign (a form field or query parameter), replacing one of the same name.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_AddParamW")]
    static int AddParam(IntPtr h, IntPtr name, IntPtr value) => H.Run<OAuth1Obj>(h, o =>
    {
        string n = H.S(name) ?? "";
        o.Params.RemoveAll(p => p.Key == n);
        o.Params.Add(new(n, H.S(value) ?? ""));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_RemoveParamW")]
    static int RemoveParam(IntPtr h, IntPtr name) => H.Run<OAuth1Obj>(h, o => o.Params.RemoveAll(p => p.Key == H.S(name)) > 0 || o.Fail("no parameter named " + H.S(name)));

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_GenerateW")]
    static int Generate(IntPtr h) => H.Run<OAuth1Obj>(h, o => o.Generate());

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_GenNonceW")]
    static int GenNonce(IntPtr h, int numBytes) => H.Run<OAuth1Obj>(h, o =>
    {
        o.GenNonce(numBytes);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_GenTimestampW")]
    static int GenTimestamp(IntPtr h) => H.Run<OAuth1Obj>(h, o =>
    {
        o.GenTimestamp();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_SetRsaKeyW")]
    static int SetRsaKey(IntPtr h, IntPtr key) => H.Run<OAuth1Obj>(h, o =>
    {
        o.RsaKey = H.Get<PrivateKeyObj>(key)?.Key as RSA ?? throw new InvalidOperationException("the private key is not an RSA key");
        return true;
    });
}
