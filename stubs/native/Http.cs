// Part of the stand-in for the native library: Http, which the wrappers create and hand to other classes.
using System;
using System.Runtime.InteropServices;

namespace StandIn;

public class HttpObj : CkObj
{
}

public static class HttpExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkHttpU_CreateW")]
    static IntPtr Create() => H.New(new HttpObj());

    [UnmanagedCallersOnly(EntryPoint = "CkHttpU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);
}
