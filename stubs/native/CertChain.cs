// Part of the stand-in for the native library: CertChain.
// A certificate chain, leaf first, with signature checks through BouncyCastle (Pki in Cert.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Nodes;

namespace StandIn;

public class CertChainObj : CkObj
{
    /// <summary>The certificates, leaf first, root (if reached) last.</summary>
    public List<X509Certificate2> Certs = new List<X509Certificate2>();

    public bool ReachesRoot => Certs.Count > 0 && Pki.SelfSigned(Certs[Certs.Count - 1]);

    public bool VerifySignatures()
    {
        for (int i = 0; i + 1 < Certs.Count; i++)
            if (!Pki.SignedBy(Certs[i], Certs[i + 1])) return Fail("The signature of certificate " + i + " (" + Certs[i].Subject + ") is not verified by the key of " + Certs[i + 1].Subject + ".");
        if (ReachesRoot) return true;
        return Certs.Count > 0 || Fail("The chain is empty.");
    }

    public bool RootTrusted(TrustedRootsObj roots)
    {
        if (Certs.Count == 0) return Fail("The chain is empty.");
        X509Certificate2 top = Certs[Certs.Count - 1];
        if (roots.RejectSelfSignedCerts && Certs.Count == 1 && Pki.SelfSigned(top)) return Fail("The chain is a single self-signed certificate, and RejectSelfSignedCerts is set.");
        IEnumerable<X509Certificate2> trusted = roots.TrustSystemCaRoots ? roots.Certs.Concat(TrustedRootsObj.System()) : roots.Certs;
        if (trusted.Any(r => r.Thumbprint == top.Thumbprint || Pki.SignedBy(top, r))) return true;
        return Fail("The chain's root (" + top.Subject + ") is not among the trusted roots.");
    }

    public bool LoadX5C(JsonObject jwk)
    {
        if (jwk?["x5c"] is not JsonArray a) return Fail("The JWK has no x5c array.");
        Certs = a.Select(n => X509CertificateLoader.LoadCertificate(Convert.FromBase64String((string)n))).ToList();
        return Certs.Count > 0 || Fail("The x5c array is empty.");
    }
}

public static class CertChainExports
{
    static CertChainObj O(IntPtr h) => H.Get<CertChainObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_CreateW")]
    static IntPtr Create() => H.New(new CertChainObj());

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr newVal) => H.PutDebugLogFilePath(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int newVal) => H.PutSuccess(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_getNumCertsW")]
    static int GetNumCerts(IntPtr h) => O(h).Certs.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_getNumExpiredCertsW")]
    static int GetNumExpiredCerts(IntPtr h) => O(h).Certs.Count(c => c.NotAfter.ToUniversalTime() < DateTime.UtcNow);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_getReachesRootW")]
    static int GetReachesRoot(IntPtr h) => H.B(O(h).ReachesRoot);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int newVal) => H.PutVerbose(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_GetCertW")]
    static IntPtr GetCert(IntPtr h, int index) => H.NewObj<CertChainObj>(h, o =>
        index >= 0 && index < o.Certs.Count ? CertObj.Of(o.Certs[index], null, o.Certs) : Pki.None(o, "No certificate at index " + index + "."));

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_IsRootTrustedW")]
    static int IsRootTrusted(IntPtr h, IntPtr trustedRoots) => H.Run<CertChainObj>(h, o => o.RootTrusted(H.Get<TrustedRootsObj>(trustedRoots)));

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_LoadX5CW")]
    static int LoadX5C(IntPtr h, IntPtr jwk) => H.Run<CertChainObj>(h, o => o.LoadX5C(H.Get<JsonObjectObj>(jwk)?.Node));

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_VerifyCertSignaturesW")]
    static int VerifyCertSignatures(IntPtr h) => H.Run<CertChainObj>(h, o => o.VerifySignatures());
}
