// Part of the stand-in for the native library: AuthGoogle, which the wrappers create and hand to other classes.
using System;
using System.Runtime.InteropServices;

namespace StandIn;

public class AuthGoogleObj : CkObj
{
}

public static class AuthGoogleExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkAuthGoogleU_CreateW")]
    static IntPtr Create() => H.New(new AuthGoogleObj());

    [UnmanagedCallersOnly(EntryPoint = "CkAuthGoogleU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);
}
