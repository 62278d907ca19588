// Part of the stand-in for the native library: AuthAzureSAS.
// An Azure shared access signature: the StringToSign template filled from the parameters, HMAC-SHA256 with the base64 AccessKey.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

public class AuthAzureSASObj : CkObj
{
    public string AccessKey = "";
    /// <summary>The names of the parameters whose values are signed, separated by commas or line ends; each separator is signed as "\n".</summary>
    public string StringToSign = "";
    /// <summary>Token parameters: name, query parameter name, value; in the order first set.</summary>
    public List<(string Name, string Param, string Value)> TokenParams = new List<(string, string, string)>();
    /// <summary>Parameters that are signed (named in StringToSign) but not sent in the token.</summary>
    public Dictionary<string, string> NonTokenParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public string Value(string name)
    {
        foreach (var p in TokenParams) if (p.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) return p.Value;
        return NonTokenParams.TryGetValue(name, out string v) ? v : "";
    }

    /// <summary>The text that is signed: StringToSign with each name replaced by its value.</summary>
    public string Filled()
    {
        StringBuilder sb = new StringBuilder();
        StringBuilder name = new StringBuilder();
        foreach (char c in StringToSign.Replace("\r\n", "\n") + "\0")
        {
            if (c == ',' || c == '\n' || c == '\0')
            {
                string n = name.ToString().Trim();
                if (n.Length > 0) sb.Append(Value(n));
                if (c != '\0') sb.Append('\n');
                name.Clear();
            }
            else name.Append(c);
        }
        return sb.ToString();
    }

    public string Generate()
    {
        if (StringToSign.Trim().Length == 0) throw new InvalidOperationException("StringToSign is empty: set it to the names of the parameters to sign.");
        byte[] key = Convert.FromBase64String(AccessKey.Trim());
        string sig = Convert.ToBase64String(HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(Filled())));
        IEnumerable<string> parts = TokenParams.Select(p => p.Param + "=" + Uri.EscapeDataString(p.Value));
        return string.Join("&", parts.Append("sig=" + Uri.EscapeDataString(sig)));
    }
}

public static class AuthAzureSASExports
{
    static AuthAzureSASObj O(IntPtr h) => H.Get<AuthAzureSASObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_CreateW")]
    static IntPtr Create() => H.New(new AuthAzureSASObj());

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_accessKeyW")]
    static IntPtr GetAccessKey(IntPtr h) => O(h).Out(O(h).AccessKey);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_putAccessKeyW")]
    static void PutAccessKey(IntPtr h, IntPtr v) => O(h).AccessKey = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_stringToSignW")]
    static IntPtr GetStringToSign(IntPtr h) => O(h).Out(O(h).StringToSign);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_putStringToSignW")]
    static void PutStringToSign(IntPtr h, IntPtr v) => O(h).StringToSign = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_ClearW")]
    static void Clear(IntPtr h)
    {
        AuthAzureSASObj o = O(h);
        o.AccessKey = "";
        o.StringToSign = "";
        o.TokenParams.Clear();
        o.NonTokenParams.Clear();
    }

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_generateTokenW")]
    static IntPtr GenerateToken(IntPtr h) => H.Str<AuthAzureSASObj>(h, o => o.Generate());

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_SetNonTokenParamW")]
    static int SetNonTokenParam(IntPtr h, IntPtr name, IntPtr value) => H.Run<AuthAzureSASObj>(h, o =>
    {
        o.NonTokenParams[H.S(name) ?? ""] = H.S(value) ?? "";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_SetTokenParamW")]
    static int SetTokenParam(IntPtr h, IntPtr name, IntPtr authParamName, IntPtr value) => H.Run<AuthAzureSASObj>(h, o =>
    {
        string n = H.S(name) ?? "";
        int i = o.TokenParams.FindIndex(p => p.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
        var entry = (n, H.S(authParamName) ?? "", H.S(value) ?? "");
        if (i >= 0) o.TokenParams[i] = entry;
        else o.TokenParams.Add(entry);
        return true;
    });
}
