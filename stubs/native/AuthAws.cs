// Part of the stand-in for the native library: AuthAws.
// Signs Rest requests for AWS: Signature Version 4 (HMAC-SHA256 chain) or 2 (HMAC-SHA1), with System.Security.Cryptography.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

public class AuthAwsObj : CkObj, IRestAuth
{
    public string AccessKey = "", SecretKey = "", Region = "us-east-1", ServiceName = "s3", CanonicalizedResourceV2 = "", PrecomputedMd5 = "", PrecomputedSha256 = "";
    public int SignatureVersion = 4;

    /// <summary>RFC 3986 encoding as SigV4 wants it (unreserved characters kept, uppercase hex).</summary>
    public static string Enc3986(string s, bool keepSlash)
    {
        StringBuilder sb = new StringBuilder();
        foreach (byte b in Encoding.UTF8.GetBytes(s ?? ""))
        {
            char c = (char)b;
            if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~' || (keepSlash && c == '/')) sb.Append(c);
            else sb.Append('%').Append(b.ToString("X2"));
        }
        return sb.ToString();
    }

    static byte[] Hmac(byte[] key, string data) => HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(data));

    /// <summary>SigV4 signs host, content-type, content-md5 and x-amz-* headers; S3 signs the decoded path encoded once, the others the path as sent encoded once more.</summary>
    public bool Sign(RestRequest r, CkObj caller)
    {
        if (AccessKey == "" || SecretKey == "") return caller.Fail("AuthAws: AccessKey and SecretKey must be set.");
        DateTime now = DateTime.UtcNow;
        if (SignatureVersion == 2) return SignV2(r, now);
        string amzDate = now.ToString("yyyyMMddTHHmmssZ"), day = now.ToString("yyyyMMdd");
        string payloadHash = PrecomputedSha256 != "" ? PrecomputedSha256 : Convert.ToHexString(SHA256.HashData(r.Body)).ToLowerInvariant();
        r.Set("x-amz-date", amzDate);
        if (ServiceName == "s3") r.Set("x-amz-content-sha256", payloadHash);
        if (PrecomputedMd5 != "") r.Set("Content-MD5", PrecomputedMd5);
        List<KeyValuePair<string, string>> signed = r.Headers
            .Where(kv => kv.Key.Equals("host", StringComparison.OrdinalIgnoreCase) || kv.Key.StartsWith("x-amz-", StringComparison.OrdinalIgnoreCase)
                || kv.Key.Equals("content-type", StringComparison.OrdinalIgnoreCase) || kv.Key.Equals("content-md5", StringComparison.OrdinalIgnoreCase))
            .Select(kv => new KeyValuePair<string, string>(kv.Key.ToLowerInvariant(), string.Join(" ", kv.Value.Split(' ', StringSplitOptions.RemoveEmptyEntries))))
            .OrderBy(kv => kv.Key, StringComparer.Ordinal).ToList();
        string signedHeaders = string.Join(";", signed.Select(kv => kv.Key));
        string canonicalQuery = string.Join("&", r.Query.Select(kv => (N: Enc3986(kv.Key, false), V: Enc3986(kv.Value, false)))
            .OrderBy(p => p.N, StringComparer.Ordinal).ThenBy(p => p.V, StringComparer.Ordinal).Select(p => p.N + "=" + p.V));
        string canonical = r.Verb + "\n" + Enc3986(ServiceName == "s3" ? Uri.UnescapeDataString(r.Path) : r.Path, true) + "\n" + canonicalQuery + "\n"
            + string.Concat(signed.Select(kv => kv.Key + ":" + kv.Value + "\n")) + "\n" + signedHeaders + "\n" + payloadHash;
        string scope = day + "/" + Region + "/" + ServiceName + "/aws4_request";
        string toSign = "AWS4-HMAC-SHA256\n" + amzDate + "\n" + scope + "\n" + Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(canonical))).ToLowerInvariant();
        byte[] key = Hmac(Hmac(Hmac(Hmac(Encoding.UTF8.GetBytes("AWS4" + SecretKey), day), Region), ServiceName), "aws4_request");
        string sig = Convert.ToHexString(Hmac(key, toSign)).ToLowerInvariant();
        r.Set("Authorization", "AWS4-HMAC-SHA256 Credential=" + AccessKey + "/" + scope + ", SignedHeaders=" + signedHeaders + ", Signature=" + sig);
        return true;
    }

    /// <summary>Signature Version 2 (S3 REST): HMAC-SHA1 over verb, MD5, type, date, x-amz headers and the resource.</summary>
    bool SignV2(RestRequest r, DateTime now)
    {
        r.Set("Date", now.ToString("R"));
        if (PrecomputedMd5 != "") r.Set("Content-MD5", PrecomputedMd5);
        string amz = string.Concat(r.Headers.Where(kv => kv.Key.StartsWith("x-amz-", StringComparison.OrdinalIgnoreCase))
            .Select(kv => kv.Key.ToLowerInvariant() + ":" + kv.Value.Trim() + "\n").OrderBy(s => s, StringComparer.Ordinal));
        string toSign = r.Verb + "\n" + (r.Get("Content-MD5") ?? "") + "\n" + (r.Get("Content-Type") ?? "") + "\n" + r.Get("Date") + "\n" + amz
            + (CanonicalizedResourceV2 != "" ? CanonicalizedResourceV2 : r.Path);
        r.Set("Authorization", "AWS " + AccessKey + ":" + Convert.ToBase64String(HMACSHA1.HashData(Encoding.UTF8.GetBytes(SecretKey), Encoding.UTF8.GetBytes(toSign))));
        return true;
    }
}

public static class AuthAwsExports
{
    static AuthAwsObj A(IntPtr h) => H.Get<AuthAwsObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_CreateW")] static IntPtr Create() => H.New(new AuthAwsObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_DisposeW")] static void Dispose(IntPtr h) => H.Free(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_lastErrorTextW")] static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_getLastMethodSuccessW")] static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putLastMethodSuccessW")] static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_accessKeyW")] static IntPtr AccessKey(IntPtr h) => A(h).Out(A(h).AccessKey);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putAccessKeyW")] static void PutAccessKey(IntPtr h, IntPtr v) => A(h).AccessKey = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_secretKeyW")] static IntPtr SecretKey(IntPtr h) => A(h).Out(A(h).SecretKey);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putSecretKeyW")] static void PutSecretKey(IntPtr h, IntPtr v) => A(h).SecretKey = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_regionW")] static IntPtr Region(IntPtr h) => A(h).Out(A(h).Region);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putRegionW")] static void PutRegion(IntPtr h, IntPtr v) => A(h).Region = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_serviceNameW")] static IntPtr ServiceName(IntPtr h) => A(h).Out(A(h).ServiceName);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putServiceNameW")] static void PutServiceName(IntPtr h, IntPtr v) => A(h).ServiceName = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_canonicalizedResourceV2W")] static IntPtr CanonicalizedResourceV2(IntPtr h) => A(h).Out(A(h).CanonicalizedResourceV2);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putCanonicalizedResourceV2W")] static void PutCanonicalizedResourceV2(IntPtr h, IntPtr v) => A(h).CanonicalizedResourceV2 = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_precomputedMd5W")] static IntPtr PrecomputedMd5(IntPtr h) => A(h).Out(A(h).PrecomputedMd5);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putPrecomputedMd5W")] static void PutPrecomputedMd5(IntPtr h, IntPtr v) => A(h).PrecomputedMd5 = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_precomputedSha256W")] static IntPtr PrecomputedSha256(IntPtr h) => A(h).Out(A(h).PrecomputedSha256);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putPrecomputedSha256W")] static void PutPrecomputedSha256(IntPtr h, IntPtr v) => A(h).PrecomputedSha256 = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_getSignatureVersionW")] static int GetSignatureVersion(IntPtr h) => A(h).SignatureVersion;
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_putSignatureVersionW")] static void PutSignatureVersion(IntPtr h, int v) => A(h).SignatureVersion = v;
}
