// Part of the stand-in for the native library: EmailBundle, which the wrappers create and hand to other classes.
using System;
using System.Runtime.InteropServices;

namespace StandIn;

public class EmailBundleObj : CkObj
{
    /// <summary>The messages, in order.</summary>
    public System.Collections.Generic.List<EmailObj> Emails = new System.Collections.Generic.List<EmailObj>();
}

public static class EmailBundleExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkEmailBundleU_CreateW")]
    static IntPtr Create() => H.New(new EmailBundleObj());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailBundleU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);
}
