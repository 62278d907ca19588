// Part of the stand-in for the native library: TrustedRoots.
// The set of CA certificates that chains must reach; Activate makes it the one that Cert and CertChain consult.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace StandIn;

public class TrustedRootsObj : CkObj
{
    public List<X509Certificate2> Certs = new List<X509Certificate2>();
    public bool RejectSelfSignedCerts;
    public bool TrustSystemCaRoots = true;

    /// <summary>The activated set; null while none is.</summary>
    public static TrustedRootsObj Active;

    static readonly Lazy<List<X509Certificate2>> system = new Lazy<List<X509Certificate2>>(() =>
    {
        X509Certificate2Collection c = new X509Certificate2Collection();
        foreach (string f in new[] { "/etc/ssl/certs/ca-certificates.crt", "/etc/pki/tls/certs/ca-bundle.crt" })
            if (File.Exists(f)) { c.ImportFromPemFile(f); break; }
        return c.Cast<X509Certificate2>().ToList();
    });

    /// <summary>The system's CA bundle (Debian's ca-certificates).</summary>
    public static List<X509Certificate2> System() => system.Value;

    /// <summary>The roots that certificates are checked against: the active set (with the system's roots if it trusts them), or the system's.</summary>
    public static IEnumerable<X509Certificate2> ActiveOrSystem()
    {
        TrustedRootsObj a = Active;
        if (a == null) return System();
        return a.TrustSystemCaRoots ? a.Certs.Concat(System()) : a.Certs.ToList();
    }

    public bool Add(X509Certificate2 c)
    {
        if (!Certs.Any(x => x.Thumbprint == c.Thumbprint)) Certs.Add(c);
        return true;
    }

    public bool LoadPem(string path)
    {
        List<X509Certificate2> certs = Pki.PemCerts(File.ReadAllText(path));
        if (certs.Count == 0) return Fail("The file holds no PEM certificates: " + path);
        certs.ForEach(c => Add(c));
        return true;
    }

    public bool AddJks(JavaKeyStoreObj jks)
    {
        if (jks == null) return Fail("No JavaKeyStore was given.");
        jks.Trusted.ForEach(t => Add(t.Cert));
        return true;
    }
}

public static class TrustedRootsExports
{
    static TrustedRootsObj O(IntPtr h) => H.Get<TrustedRootsObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_Create2W")]
    static IntPtr Create2(int bCallbackOwned) => H.New(new TrustedRootsObj());

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h)
    {
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr newVal) => H.PutDebugLogFilePath(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int newVal) => H.PutSuccess(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getNumCertsW")]
    static int GetNumCerts(IntPtr h) => O(h).Certs.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getRejectSelfSignedCertsW")]
    static int GetRejectSelfSignedCerts(IntPtr h) => H.B(O(h).RejectSelfSignedCerts);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putRejectSelfSignedCertsW")]
    static void PutRejectSelfSignedCerts(IntPtr h, int newVal) => O(h).RejectSelfSignedCerts = newVal != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getTrustSystemCaRootsW")]
    static int GetTrustSystemCaRoots(IntPtr h) => H.B(O(h).TrustSystemCaRoots);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putTrustSystemCaRootsW")]
    static void PutTrustSystemCaRoots(IntPtr h, int newVal) => O(h).TrustSystemCaRoots = newVal != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int newVal) => H.PutVerbose(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_ActivateW")]
    static int Activate(IntPtr h) => H.Run<TrustedRootsObj>(h, o => (TrustedRootsObj.Active = o) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_AddCertW")]
    static int AddCert(IntPtr h, IntPtr cert) => H.Run<TrustedRootsObj>(h, o => o.Add(H.Get<CertObj>(cert).C));

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_AddJavaKeyStoreW")]
    static int AddJavaKeyStore(IntPtr h, IntPtr keystore) => H.Run<TrustedRootsObj>(h, o => o.AddJks(H.Get<JavaKeyStoreObj>(keystore)));

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_AddJavaKeyStoreAsyncW")]
    static IntPtr AddJavaKeyStoreAsync(IntPtr h, IntPtr keystore)
    {
        JavaKeyStoreObj jks = H.Get<JavaKeyStoreObj>(keystore);
        return Tasks.Async<TrustedRootsObj>(h, o => o.AddJks(jks));
    }

    /// <summary>Stops using this set: certificates are checked against the system's roots again.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_DeactivateW")]
    static int Deactivate(IntPtr h) => H.Run<TrustedRootsObj>(h, o =>
    {
        if (TrustedRootsObj.Active == o) TrustedRootsObj.Active = null;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_GetCertW")]
    static IntPtr GetCert(IntPtr h, int index) => H.NewObj<TrustedRootsObj>(h, o =>
        index >= 0 && index < o.Certs.Count ? CertObj.Of(o.Certs[index], null) : Pki.None(o, "No certificate at index " + index + "."));

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_LoadCaCertsPemW")]
    static int LoadCaCertsPem(IntPtr h, IntPtr path) => H.Run<TrustedRootsObj>(h, o => o.LoadPem(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_LoadCaCertsPemAsyncW")]
    static IntPtr LoadCaCertsPemAsync(IntPtr h, IntPtr path)
    {
        string p = H.S(path);
        return Tasks.Async<TrustedRootsObj>(h, o => o.LoadPem(p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<TrustedRootsObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr delegateFn) => H.SetCallback(h, "AbortCheck", delegateFn);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr delegateFn) => H.SetCallback(h, "PercentDone", delegateFn);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr delegateFn) => H.SetCallback(h, "ProgressInfo", delegateFn);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr delegateFn) => H.SetCallback(h, "TaskIdCompleted", delegateFn);

    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr delegateFn) => H.SetCallback(h, "TextData", delegateFn);
}
