// Part of the stand-in for the native library: XmlCertVault, which the wrappers create and hand to other classes.
using System;
using System.Runtime.InteropServices;

namespace StandIn;

public class XmlCertVaultObj : CkObj
{
}

public static class XmlCertVaultExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_CreateW")]
    static IntPtr Create() => H.New(new XmlCertVaultObj());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);
}
