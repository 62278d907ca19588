// Part of the stand-in for the native library: Global (licence and settings).
using System;
using System.Runtime.InteropServices;

namespace StandIn;

public class GlobalObj : CkObj
{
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

    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_UnlockBundleW")]
    static int UnlockBundle(IntPtr h, IntPtr code)
    {
        H.Obj(h).Fail("UnlockBundle: the stand-in accepts no unlock code; the library stays locked.");
        return 0;
    }
}
