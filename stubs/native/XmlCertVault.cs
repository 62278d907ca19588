// Part of the stand-in for the native library: XmlCertVault, which the wrappers create and hand to other classes.
// A vault of certificates that objects given it (UseCertVault) keep and search for issuers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace StandIn;

public class XmlCertVaultObj : CkObj
{
    /// <summary>The certificates in the vault.</summary>
    public List<X509Certificate2> Certs = new List<X509Certificate2>();
}

public static class XmlCertVaultExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_CreateW")]
    static IntPtr Create() => H.New(new XmlCertVaultObj());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);
}
