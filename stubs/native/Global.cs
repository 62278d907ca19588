// Part of the stand-in for the native library: Global (licence and settings).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace StandIn;

public class GlobalObj : CkObj
{
}

/// <summary>The library-wide settings that Global reads and writes; one set per loaded library.</summary>
public static class Settings
{
    public static int AnsiCodePage = 1252;
    public static int DefaultNtlmVersion = 2;
    public static bool DefaultUtf8 = true;
    public static int DnsTimeToLive = 600;
    public static bool EnableDnsCaching = true;
    public static int MaxThreads = 100;
    public static bool PreferIpv6;
    public static string ThreadPoolLogPath = "";
    public static bool UsePkcsConstructedEncoding;
    public static bool VerboseTls;
}

public static class GlobalExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_CreateW")]
    static IntPtr Create() => H.New(new GlobalObj());

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    /// <summary>No unlock code is accepted, so the status stays 0 (locked).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getUnlockStatusW")]
    static int GetUnlockStatus(IntPtr h) => 0;

    /// <summary>
    /// The library unlocks on a valid unlock code; this stub refuses every code and always returns
    /// 0 after recording the failure.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_UnlockBundleW")]
    static int UnlockBundle(IntPtr h, IntPtr code)
    {
        H.Obj(h).Fail("UnlockBundle: the stand-in accepts no unlock code; the library stays locked.");
        return 0;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getAnsiCodePageW")]
    static int GetAnsiCodePage(IntPtr h) => Settings.AnsiCodePage;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putAnsiCodePageW")]
    static void PutAnsiCodePage(IntPtr h, int v) => Settings.AnsiCodePage = v;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getDefaultNtlmVersionW")]
    static int GetDefaultNtlmVersion(IntPtr h) => Settings.DefaultNtlmVersion;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putDefaultNtlmVersionW")]
    static void PutDefaultNtlmVersion(IntPtr h, int v) => Settings.DefaultNtlmVersion = v;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getDefaultUtf8W")]
    static int GetDefaultUtf8(IntPtr h) => H.B(Settings.DefaultUtf8);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putDefaultUtf8W")]
    static void PutDefaultUtf8(IntPtr h, int v) => Settings.DefaultUtf8 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getDnsTimeToLiveW")]
    static int GetDnsTimeToLive(IntPtr h) => Settings.DnsTimeToLive;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putDnsTimeToLiveW")]
    static void PutDnsTimeToLive(IntPtr h, int v) => Settings.DnsTimeToLive = v;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getEnableDnsCachingW")]
    static int GetEnableDnsCaching(IntPtr h) => H.B(Settings.EnableDnsCaching);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putEnableDnsCachingW")]
    static void PutEnableDnsCaching(IntPtr h, int v) => Settings.EnableDnsCaching = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getMaxThreadsW")]
    static int GetMaxThreads(IntPtr h) => Settings.MaxThreads;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putMaxThreadsW")]
    static void PutMaxThreads(IntPtr h, int v) => Settings.MaxThreads = v;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getPreferIpv6W")]
    static int GetPreferIpv6(IntPtr h) => H.B(Settings.PreferIpv6);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putPreferIpv6W")]
    static void PutPreferIpv6(IntPtr h, int v) => Settings.PreferIpv6 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_threadPoolLogPathW")]
    static IntPtr ThreadPoolLogPath(IntPtr h) => H.Obj(h).Out(Settings.ThreadPoolLogPath);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putThreadPoolLogPathW")]
    static void PutThreadPoolLogPath(IntPtr h, IntPtr v) => Settings.ThreadPoolLogPath = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getUsePkcsConstructedEncodingW")]
    static int GetUsePkcsConstructedEncoding(IntPtr h) => H.B(Settings.UsePkcsConstructedEncoding);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putUsePkcsConstructedEncodingW")]
    static void PutUsePkcsConstructedEncoding(IntPtr h, int v) => Settings.UsePkcsConstructedEncoding = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getVerboseTlsW")]
    static int GetVerboseTls(IntPtr h) => H.B(Settings.VerboseTls);

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putVerboseTlsW")]
    static void PutVerboseTls(IntPtr h, int v) => Settings.VerboseTls = v != 0;

    /// <summary>The stand-in keeps no DNS cache of its own (lookups go to the system resolver), so there is nothing to clear.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_DnsClearCacheW")]
    static int DnsClearCache(IntPtr h) => H.Run<GlobalObj>(h, o => true);

    /// <summary>Waits for the background tasks that are still running, then returns.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_FinalizeThreadPoolW")]
    static int FinalizeThreadPool(IntPtr h) => H.Run<GlobalObj>(h, o => TaskObj.WaitAllRunning());

    /// <summary>Appends a line to ThreadPoolLogPath; fails when no path is set.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_ThreadPoolLogLineW")]
    static int ThreadPoolLogLine(IntPtr h, IntPtr str) => H.Run<GlobalObj>(h, o =>
    {
        if (Settings.ThreadPoolLogPath == "") return o.Fail("ThreadPoolLogLine: ThreadPoolLogPath is not set.");
        File.AppendAllText(Settings.ThreadPoolLogPath, (H.S(str) ?? "") + "\n");
        return true;
    });
}
