// Part of the stand-in for the native library: Url.
// Splits an absolute URL into its parts (host, port or the scheme's default, path, query, fragment, login).
using System;
using System.Runtime.InteropServices;

namespace StandIn;

public class UrlObj : CkObj
{
    public string Host, Path, Query, Frag, Login, Password;
    public int Port;
    public bool Ssl;
}

public static class UrlExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_CreateW")]
    static IntPtr Create() => H.New(new UrlObj());

    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    /// <summary>Parts come back as written in the URL (not decoded), without '?' and '#'.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_ParseUrlW")]
    static int ParseUrl(IntPtr h, IntPtr url) => H.Run<UrlObj>(h, o =>
    {
        if (!Uri.TryCreate(H.S(url), UriKind.Absolute, out Uri u) || u.IsFile || string.IsNullOrEmpty(u.Host))
            return o.Fail("Not an absolute URL: " + H.S(url));
        string user = u.UserInfo;
        int colon = user.IndexOf(':');
        o.Host = u.Host;
        o.Port = u.Port;
        o.Ssl = u.Scheme is "https" or "wss" or "ftps";
        o.Path = u.AbsolutePath;
        o.Query = u.Query.StartsWith('?') ? u.Query.Substring(1) : u.Query;
        o.Frag = u.Fragment.StartsWith('#') ? u.Fragment.Substring(1) : u.Fragment;
        o.Login = Uri.UnescapeDataString(colon < 0 ? user : user.Substring(0, colon));
        o.Password = colon < 0 ? "" : Uri.UnescapeDataString(user.Substring(colon + 1));
        return true;
    });

    static UrlObj U(IntPtr h) => H.Get<UrlObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_hostW")] static IntPtr Host(IntPtr h) => U(h).Out(U(h).Host ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_getPortW")] static int Port(IntPtr h) => U(h).Port;
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_getSslW")] static int Ssl(IntPtr h) => H.B(U(h).Ssl);
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_pathW")] static IntPtr Path(IntPtr h) => U(h).Out(U(h).Path ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_queryW")] static IntPtr Query(IntPtr h) => U(h).Out(U(h).Query ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_fragW")] static IntPtr Frag(IntPtr h) => U(h).Out(U(h).Frag ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_loginW")] static IntPtr Login(IntPtr h) => U(h).Out(U(h).Login ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_passwordW")] static IntPtr Password(IntPtr h) => U(h).Out(U(h).Password ?? "");

    /// <summary>"localhost", "ip-address" (IPv4 or IPv6 literal) or "domain-name".</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_hostTypeW")]
    static IntPtr HostType(IntPtr h) => U(h).Out(U(h).Host == null ? "" :
        U(h).Host.Equals("localhost", StringComparison.OrdinalIgnoreCase) ? "localhost" :
        Uri.CheckHostName(U(h).Host.Trim('[', ']')) is UriHostNameType.IPv4 or UriHostNameType.IPv6 ? "ip-address" : "domain-name");

    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_pathWithQueryParamsW")]
    static IntPtr PathWithQueryParams(IntPtr h) => U(h).Out((U(h).Path ?? "") + (string.IsNullOrEmpty(U(h).Query) ? "" : "?" + U(h).Query));
}
