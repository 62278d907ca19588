// Part of the stand-in for the native library: CertStore.
// A store of certificates (and their keys) in memory or in a PEM file; the Windows stores (registry, system, smart card) are not here.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace StandIn;

public class CertStoreObj : CkObj
{
    public CertKeys Items = new CertKeys();
    public bool AvoidWindowsPkAccess;
    /// <summary>The PEM file that holds the store, for a file store; null for a memory store.</summary>
    public string FilePath;
    public bool ReadOnly;

    /// <summary>
    /// Every Windows-store entry point fails here, even when run on Windows, where the native
    /// library opens those stores; only memory and PEM file stores exist in this stub.
    /// </summary>
    public bool Windows(string what) => Fail(what + " needs the Windows certificate stores, which this machine lacks.");

    public void Save()
    {
        if (FilePath != null && !ReadOnly) File.WriteAllText(FilePath, Items.ToPem("pkcs8", "pkcs8"));
    }

    public bool HasEmail(X509Certificate2 c) => EmailsOf(c).Length > 0;

    public static string[] EmailsOf(X509Certificate2 c)
    {
        CertObj o = CertObj.Of(c, null);
        return o.Rfc822Names().Split(',').Append(o.Dn(false, "1.2.840.113549.1.9.1")).Where(e => e.Length > 0).ToArray();
    }

    /// <summary>The first certificate that matches, as a new Cert; null (and LastErrorText) when none does.</summary>
    public object Find(Func<X509Certificate2, bool> match, string what)
    {
        X509Certificate2 c = Items.Certs.FirstOrDefault(match);
        return c == null ? Pki.None(this, "No certificate matches " + what + ".") : CertObj.Of(c, Items.KeyFor(c), Items.Certs);
    }

    public static string Hex(string s) => new string((s ?? "").Where(Uri.IsHexDigit).ToArray()).TrimStart('0').ToUpperInvariant();

    public static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
}

public static class CertStoreExports
{
    static CertStoreObj O(IntPtr h) => H.Get<CertStoreObj>(h);

    static int R(IntPtr h, Func<CertStoreObj, bool> f) => H.Run<CertStoreObj>(h, f);

    static IntPtr Find(IntPtr h, IntPtr s, Func<X509Certificate2, string, bool> match, string what)
    {
        string v = H.S(s);
        return H.NewObj<CertStoreObj>(h, o => o.Find(c => match(c, v), what + " \"" + v + "\""));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_CreateW")]
    static IntPtr Create() => H.New(new CertStoreObj());

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_getAvoidWindowsPkAccessW")]
    static int GetAvoidWindowsPkAccess(IntPtr h) => H.B(O(h).AvoidWindowsPkAccess);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_putAvoidWindowsPkAccessW")]
    static void PutAvoidWindowsPkAccess(IntPtr h, int newVal) => O(h).AvoidWindowsPkAccess = newVal != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr newVal) => H.PutDebugLogFilePath(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int newVal) => H.PutSuccess(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_getNumCertificatesW")]
    static int GetNumCertificates(IntPtr h) => O(h).Items.Certs.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_getNumEmailCertsW")]
    static int GetNumEmailCerts(IntPtr h) => O(h).Items.Certs.Count(O(h).HasEmail);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int newVal) => H.PutVerbose(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_AddCertificateW")]
    static int AddCertificate(IntPtr h, IntPtr cert) => R(h, o =>
    {
        CertObj c = H.Get<CertObj>(cert);
        if (c?.Cert == null) return o.Fail("No certificate was given.");
        if (o.ReadOnly) return o.Fail("The store was opened read-only.");
        o.Items.AddCert(c.Cert);
        if (c.Key != null) o.Items.AddKey(c.Key);
        o.Save();
        return true;
    });

    /// <summary>A file store here is a PEM file of certificates (and keys).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_CreateFileStoreW")]
    static int CreateFileStore(IntPtr h, IntPtr filename) => R(h, o =>
    {
        o.Items.Clear();
        o.FilePath = H.S(filename);
        o.ReadOnly = false;
        o.Save();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_CreateMemoryStoreW")]
    static int CreateMemoryStore(IntPtr h) => R(h, o =>
    {
        o.Items.Clear();
        o.FilePath = null;
        o.ReadOnly = false;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_CreateRegistryStoreW")]
    static int CreateRegistryStore(IntPtr h, IntPtr regRoot, IntPtr regPath) => R(h, o => o.Windows("CreateRegistryStore"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_FindCertByKeyContainerW")]
    static IntPtr FindCertByKeyContainer(IntPtr h, IntPtr name) => H.NewObj<CertStoreObj>(h, o => { o.Windows("FindCertByKeyContainer"); return null; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_FindCertByRfc822NameW")]
    static IntPtr FindCertByRfc822Name(IntPtr h, IntPtr name) => Find(h, name, (c, v) => CertStoreObj.EmailsOf(c).Any(e => CertStoreObj.Eq(e, v)), "the email address");

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_FindCertBySerialW")]
    static IntPtr FindCertBySerial(IntPtr h, IntPtr str) => Find(h, str, (c, v) => CertStoreObj.Hex(c.SerialNumber) == CertStoreObj.Hex(v), "the serial number");

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_FindCertBySha1ThumbprintW")]
    static IntPtr FindCertBySha1Thumbprint(IntPtr h, IntPtr str) => Find(h, str, (c, v) => CertStoreObj.Hex(c.Thumbprint) == CertStoreObj.Hex(v), "the SHA-1 thumbprint");

    /// <summary>Matches the full subject DN, or a part of it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_FindCertBySubjectW")]
    static IntPtr FindCertBySubject(IntPtr h, IntPtr str) => Find(h, str, (c, v) => c.Subject.Contains(v ?? "", StringComparison.OrdinalIgnoreCase), "the subject");

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_FindCertBySubjectCNW")]
    static IntPtr FindCertBySubjectCN(IntPtr h, IntPtr str) => Find(h, str, (c, v) => CertStoreObj.Eq(Pki.DnPart(c.SubjectName, "2.5.4.3"), v), "the subject CN");

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_FindCertBySubjectEW")]
    static IntPtr FindCertBySubjectE(IntPtr h, IntPtr str) => Find(h, str, (c, v) => CertStoreObj.Eq(Pki.DnPart(c.SubjectName, "1.2.840.113549.1.9.1"), v), "the subject email");

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_FindCertBySubjectOW")]
    static IntPtr FindCertBySubjectO(IntPtr h, IntPtr str) => Find(h, str, (c, v) => CertStoreObj.Eq(Pki.DnPart(c.SubjectName, "2.5.4.10"), v), "the subject O");

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_FindCertForEmailW")]
    static IntPtr FindCertForEmail(IntPtr h, IntPtr emailAddress) => Find(h, emailAddress, (c, v) => CertStoreObj.EmailsOf(c).Any(e => CertStoreObj.Eq(e, v)), "the email address");

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_GetCertificateW")]
    static IntPtr GetCertificate(IntPtr h, int index) => H.NewObj<CertStoreObj>(h, o => o.Items.CertAt(index));

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_GetEmailCertW")]
    static IntPtr GetEmailCert(IntPtr h, int index) => H.NewObj<CertStoreObj>(h, o =>
    {
        X509Certificate2 c = o.Items.Certs.Where(o.HasEmail).ElementAtOrDefault(index);
        return c == null ? Pki.None(o, "No email certificate at index " + index + ".") : CertObj.Of(c, o.Items.KeyFor(c), o.Items.Certs);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_LoadPemFileW")]
    static int LoadPemFile(IntPtr h, IntPtr pemPath) => R(h, o => { o.Items.AddPem(File.ReadAllText(H.S(pemPath)), null); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_LoadPemStrW")]
    static int LoadPemStr(IntPtr h, IntPtr pemString) => R(h, o => { o.Items.AddPem(H.S(pemString), null); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_LoadPfxDataW")]
    static int LoadPfxData(IntPtr h, IntPtr pfxData, IntPtr password) => R(h, o => { o.Items.AddPfx(H.In(pfxData), H.S(password)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_LoadPfxFileW")]
    static int LoadPfxFile(IntPtr h, IntPtr pfxFilename, IntPtr password) => R(h, o => { o.Items.AddPfx(File.ReadAllBytes(H.S(pfxFilename)), H.S(password)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_OpenCurrentUserStoreW")]
    static int OpenCurrentUserStore(IntPtr h, int readOnly) => R(h, o => o.Windows("OpenCurrentUserStore"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_OpenFileStoreW")]
    static int OpenFileStore(IntPtr h, IntPtr filename, int readOnly) => R(h, o =>
    {
        CertKeys items = new CertKeys();
        items.AddPem(File.ReadAllText(H.S(filename)), null);
        o.Items = items;
        o.FilePath = H.S(filename);
        o.ReadOnly = readOnly != 0;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_OpenLocalSystemStoreW")]
    static int OpenLocalSystemStore(IntPtr h, int readOnly) => R(h, o => o.Windows("OpenLocalSystemStore"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_OpenRegistryStoreW")]
    static int OpenRegistryStore(IntPtr h, IntPtr regRoot, IntPtr regPath, int readOnly) => R(h, o => o.Windows("OpenRegistryStore"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_OpenSmartcardW")]
    static int OpenSmartcard(IntPtr h, IntPtr csp) => R(h, o => o.Fail("OpenSmartcard needs a smart card reader, which this machine lacks."));

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_OpenWindowsStoreW")]
    static int OpenWindowsStore(IntPtr h, IntPtr storeLocation, IntPtr storeName, int readOnly) => R(h, o => o.Windows("OpenWindowsStore"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_RemoveCertificateW")]
    static int RemoveCertificate(IntPtr h, IntPtr cert) => R(h, o =>
    {
        CertObj c = H.Get<CertObj>(cert);
        if (o.ReadOnly) return o.Fail("The store was opened read-only.");
        if (c?.Cert == null || o.Items.Certs.RemoveAll(x => x.Thumbprint == c.Cert.Thumbprint) == 0) return o.Fail("The certificate is not in the store.");
        o.Save();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertStoreU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
}
