// Part of the stand-in for the native library: AuthAzureStorage.
// Signs Rest requests for Azure Storage with Shared Key or Shared Key Lite (HMAC-SHA256 of the account key).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

public class AuthAzureStorageObj : CkObj, IRestAuth
{
    public string AccessKey = "", Account = "", Scheme = "SharedKey", Service = "Blob", XMsVersion = "2021-08-06";

    public bool Sign(RestRequest r, CkObj caller)
    {
        if (AccessKey == "" || Account == "") return caller.Fail("AuthAzureStorage: Account and AccessKey must be set.");
        r.Set("x-ms-date", DateTime.UtcNow.ToString("R"));
        if (XMsVersion != "") r.Set("x-ms-version", XMsVersion);
        bool lite = Scheme.Equals("SharedKeyLite", StringComparison.OrdinalIgnoreCase);
        bool table = Service.Equals("Table", StringComparison.OrdinalIgnoreCase);
        string resource = "/" + Account + r.Path;
        string comp = r.Query.FirstOrDefault(kv => kv.Key == "comp").Value;
        string msHeaders = string.Concat(r.Headers.Where(kv => kv.Key.StartsWith("x-ms-", StringComparison.OrdinalIgnoreCase))
            .Select(kv => new KeyValuePair<string, string>(kv.Key.ToLowerInvariant(), kv.Value.Trim())).OrderBy(kv => kv.Key, StringComparer.Ordinal)
            .Select(kv => kv.Key + ":" + kv.Value + "\n"));
        string toSign;
        if (table && lite) toSign = r.Get("x-ms-date") + "\n" + resource + (comp != null ? "?comp=" + comp : "");
        else if (table) toSign = r.Verb + "\n" + (r.Get("Content-MD5") ?? "") + "\n" + (r.Get("Content-Type") ?? "") + "\n" + r.Get("x-ms-date") + "\n" + resource + (comp != null ? "?comp=" + comp : "");
        else if (lite) toSign = r.Verb + "\n" + (r.Get("Content-MD5") ?? "") + "\n" + (r.Get("Content-Type") ?? "") + "\n\n" + msHeaders + resource + (comp != null ? "?comp=" + comp : "");
        else
        {
            string len = r.Get("Content-Length");
            string[] fields = { "Content-Encoding", "Content-Language", null, "Content-MD5", "Content-Type", "Date", "If-Modified-Since", "If-Match", "If-None-Match", "If-Unmodified-Since", "Range" };
            toSign = r.Verb + "\n" + string.Concat(fields.Select(f => (f == null ? (len == "0" ? "" : len ?? "") : r.Get(f) ?? "") + "\n")) + msHeaders + resource
                + string.Concat(r.Query.GroupBy(kv => kv.Key.ToLowerInvariant()).OrderBy(g => g.Key, StringComparer.Ordinal)
                    .Select(g => "\n" + g.Key + ":" + string.Join(",", g.Select(kv => kv.Value).OrderBy(v => v, StringComparer.Ordinal))));
        }
        string sig = Convert.ToBase64String(HMACSHA256.HashData(Convert.FromBase64String(AccessKey), Encoding.UTF8.GetBytes(toSign)));
        r.Set("Authorization", (lite ? "SharedKeyLite " : "SharedKey ") + Account + ":" + sig);
        return true;
    }
}

public static class AuthAzureStorageExports
{
    static AuthAzureStorageObj A(IntPtr h) => H.Get<AuthAzureStorageObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_CreateW")] static IntPtr Create() => H.New(new AuthAzureStorageObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_DisposeW")] static void Dispose(IntPtr h) => H.Free(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_lastErrorTextW")] static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_getLastMethodSuccessW")] static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_putLastMethodSuccessW")] static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_accessKeyW")] static IntPtr AccessKey(IntPtr h) => A(h).Out(A(h).AccessKey);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_putAccessKeyW")] static void PutAccessKey(IntPtr h, IntPtr v) => A(h).AccessKey = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_accountW")] static IntPtr Account(IntPtr h) => A(h).Out(A(h).Account);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_putAccountW")] static void PutAccount(IntPtr h, IntPtr v) => A(h).Account = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_schemeW")] static IntPtr Scheme(IntPtr h) => A(h).Out(A(h).Scheme);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_putSchemeW")] static void PutScheme(IntPtr h, IntPtr v) => A(h).Scheme = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_serviceW")] static IntPtr Service(IntPtr h) => A(h).Out(A(h).Service);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_putServiceW")] static void PutService(IntPtr h, IntPtr v) => A(h).Service = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_xMsVersionW")] static IntPtr XMsVersion(IntPtr h) => A(h).Out(A(h).XMsVersion);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_putXMsVersionW")] static void PutXMsVersion(IntPtr h, IntPtr v) => A(h).XMsVersion = H.S(v) ?? "";
}
