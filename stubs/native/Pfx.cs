// Part of the stand-in for the native library: Pfx.
// PKCS#12 files through X509CertificateLoader (read) and Pkcs12Builder (write); CertKeys and Pki in Cert.cs.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace StandIn;

public class PfxObj : CkObj
{
    public CertKeys Items = new CertKeys();
    public XmlCertVaultObj Vault;

    public bool Load(byte[] pfx, string password)
    {
        CertKeys items = new CertKeys();
        items.AddPfx(pfx, password);
        Items = items;
        Vault?.Certs.AddRange(items.Certs);
        return true;
    }
}

public static class PfxExports
{
    static PfxObj O(IntPtr h) => H.Get<PfxObj>(h);

    static int R(IntPtr h, Func<PfxObj, bool> f) => H.Run<PfxObj>(h, f);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_CreateW")]
    static IntPtr Create() => H.New(new PfxObj());

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr newPropVal) => H.PutDebugLogFilePath(h, newPropVal);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int newPropVal) => H.PutSuccess(h, newPropVal);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_getNumCertsW")]
    static int GetNumCerts(IntPtr h) => O(h).Items.Certs.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_getNumPrivateKeysW")]
    static int GetNumPrivateKeys(IntPtr h) => O(h).Items.Keys.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int newPropVal) => H.PutVerbose(h, newPropVal);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_AddCertW")]
    static int AddCert(IntPtr h, IntPtr cert, int includeChain) => R(h, o =>
    {
        CertObj c = H.Get<CertObj>(cert);
        if (c?.Cert == null) return o.Fail("No certificate was given.");
        (includeChain != 0 ? c.Chain() : new() { c.Cert }).ForEach(o.Items.AddCert);
        if (c.Key != null) o.Items.AddKey(c.Key);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_AddPrivateKeyW")]
    static int AddPrivateKey(IntPtr h, IntPtr privKey, IntPtr certChain) => R(h, o =>
    {
        AsymmetricAlgorithm k = H.Get<PrivateKeyObj>(privKey)?.Key;
        CertChainObj chain = H.Get<CertChainObj>(certChain);
        if (k == null || chain == null || chain.Certs.Count == 0) return o.Fail("AddPrivateKey needs a private key and a certificate chain.");
        if (!Pki.Matches(chain.Certs[0], k)) return o.Fail("The private key does not match the first certificate of the chain.");
        o.Items.AddKey(k);
        chain.Certs.ForEach(o.Items.AddCert);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_GetCertW")]
    static IntPtr GetCert(IntPtr h, int index) => H.NewObj<PfxObj>(h, o => o.Items.CertAt(index));

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_GetPrivateKeyW")]
    static IntPtr GetPrivateKey(IntPtr h, int index) => H.NewObj<PfxObj>(h, o => new PrivateKeyObj { Key = o.Items.KeyAt(index) });

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_LoadPemW")]
    static int LoadPem(IntPtr h, IntPtr pemStr, IntPtr password) => R(h, o =>
    {
        CertKeys items = new CertKeys();
        items.AddPem(H.S(pemStr), H.S(password));
        o.Items = items;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_LoadPfxBytesW")]
    static int LoadPfxBytes(IntPtr h, IntPtr pfxData, IntPtr password) => R(h, o => o.Load(H.In(pfxData), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_LoadPfxEncodedW")]
    static int LoadPfxEncoded(IntPtr h, IntPtr encodedData, IntPtr encoding, IntPtr password) =>
        R(h, o => o.Load(Enc.Decode(H.S(encodedData), H.S(encoding)), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_LoadPfxFileW")]
    static int LoadPfxFile(IntPtr h, IntPtr path, IntPtr password) => R(h, o => o.Load(File.ReadAllBytes(H.S(path)), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_ToBinaryW")]
    static int ToBinary(IntPtr h, IntPtr password, IntPtr outBytes) => H.Bytes<PfxObj>(h, outBytes, o => o.Items.ToPfx(H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_toEncodedStringW")]
    static IntPtr ToEncodedString(IntPtr h, IntPtr password, IntPtr encoding) => H.Str<PfxObj>(h, o => Enc.Encode(o.Items.ToPfx(H.S(password)), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_ToFileW")]
    static int ToFile(IntPtr h, IntPtr password, IntPtr path) => R(h, o => { File.WriteAllBytes(H.S(path), o.Items.ToPfx(H.S(password))); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_ToJavaKeyStoreW")]
    static IntPtr ToJavaKeyStore(IntPtr h, IntPtr alias, IntPtr password) => H.NewObj<PfxObj>(h, o => PemObj.ToJks(o.Items, H.S(alias), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_toPemW")]
    static IntPtr ToPem(IntPtr h) => H.Str<PfxObj>(h, o => o.Items.ToPem("pkcs8", "pkcs8"));

    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_toPemExW")]
    static IntPtr ToPemEx(IntPtr h, int extendedAttrs, int noKeys, int noCerts, int noCaCerts, IntPtr encryptAlg, IntPtr password) =>
        H.Str<PfxObj>(h, o => o.Items.ToPem("pkcs8", "pkcs8", extendedAttrs != 0, noKeys != 0, noCerts != 0, noCaCerts != 0, H.S(encryptAlg), H.S(password)));

    /// <summary>Keeps the vault; the certificates of PFX files loaded from now on go into it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_UseCertVaultW")]
    static int UseCertVault(IntPtr h, IntPtr vault) => R(h, o => (o.Vault = H.Get<XmlCertVaultObj>(vault)) != null || o.Fail("No vault was given."));
}
