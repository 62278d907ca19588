// Part of the stand-in for the native library: Pem.
// PEM files: certificates, private and public keys, CSRs, CRLs, PKCS#7 bundles (CertKeys and Pki in Cert.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace StandIn;

public class PemObj : CkObj
{
    public CertKeys Items = new CertKeys();
    public bool AppendMode;
    /// <summary>"pkcs8" (PRIVATE KEY) or "pkcs1" (RSA/EC PRIVATE KEY).</summary>
    public string PrivateKeyFormat = "pkcs8";
    /// <summary>"pkcs8" (PUBLIC KEY) or "pkcs1" (RSA PUBLIC KEY).</summary>
    public string PublicKeyFormat = "pkcs8";

    public bool Load(string text, string password)
    {
        if (!AppendMode) Items.Clear();
        Items.AddPem(text, password);
        return true;
    }

    public bool LoadP7b(byte[] data)
    {
        if (!AppendMode) Items.Clear();
        Items.AddP7b(data);
        return true;
    }

    /// <summary>Decodes one item (DER in the given encoding, or PEM text) and adds it as the given type.</summary>
    public bool AddItem(string type, string encoding, string data)
    {
        if ((encoding ?? "").ToLowerInvariant() == "pem" || (data ?? "").Contains("-----BEGIN"))
        {
            Items.AddPem(data, null);
            return true;
        }
        byte[] der = Enc.Decode(data, encoding);
        switch ((type ?? "").ToLowerInvariant())
        {
            case "certificate":
            case "cert": Items.AddCert(X509CertificateLoader.LoadCertificate(der)); return true;
            case "privatekey":
            case "private_key": Items.AddKey(Pki.FromPkcs8OrPkcs1(der)); return true;
            case "publickey":
            case "public_key": Items.PublicKeys.Add(Pki.FromSpki(der)); return true;
            case "csr": Items.Csrs.Add(der); return true;
            case "crl": Items.Crls.Add(der); return true;
            default: return Fail("itemType must be certificate, privateKey, publicKey, csr or crl, not \"" + type + "\".");
        }
    }

    /// <summary>One item as DER in the given encoding, or as PEM text when encoding is "pem"; subType picks pkcs1/pkcs8 for keys.</summary>
    public string EncodedItem(string type, string subType, string encoding, int index)
    {
        bool pkcs1 = (subType ?? "").ToLowerInvariant() == "pkcs1";
        string label;
        byte[] der;
        switch ((type ?? "").ToLowerInvariant())
        {
            case "certificate":
            case "cert": label = "CERTIFICATE"; der = Items.Certs[index].RawData; break;
            case "privatekey":
            case "private_key":
                AsymmetricAlgorithm k = Items.KeyAt(index);
                label = pkcs1 && k is RSA ? "RSA PRIVATE KEY" : pkcs1 && k is ECDsa ? "EC PRIVATE KEY" : "PRIVATE KEY";
                der = k is RSA r && pkcs1 ? r.ExportRSAPrivateKey() : k is ECDsa e && pkcs1 ? e.ExportECPrivateKey() : k.ExportPkcs8PrivateKey();
                break;
            case "publickey":
            case "public_key":
                AsymmetricAlgorithm p = Items.PublicKeys[index];
                label = pkcs1 && p is RSA ? "RSA PUBLIC KEY" : "PUBLIC KEY";
                der = p is RSA rp && pkcs1 ? rp.ExportRSAPublicKey() : p.ExportSubjectPublicKeyInfo();
                break;
            case "csr": label = "CERTIFICATE REQUEST"; der = Items.Csrs[index]; break;
            case "crl": label = "X509 CRL"; der = Items.Crls[index]; break;
            default: return Pki.NoText(this, "itemType must be certificate, privateKey, publicKey, csr or crl, not \"" + type + "\".");
        }
        return (encoding ?? "").ToLowerInvariant() == "pem" ? Pki.Pem(label, der) : Enc.Encode(der, encoding);
    }

    public bool AddCert(CertObj c, bool includeChain)
    {
        if (c?.Cert == null) return Fail("No certificate was given.");
        foreach (X509Certificate2 x in includeChain ? c.Chain() : new List<X509Certificate2> { c.Cert }) Items.AddCert(x);
        if (c.Key != null) Items.AddKey(c.Key);
        return true;
    }

    public bool AddKey(AsymmetricAlgorithm k, CertChainObj chain)
    {
        if (k == null) return Fail("No private key was given.");
        Items.AddKey(k);
        chain?.Certs.ForEach(Items.AddCert);
        return true;
    }

    /// <summary>A keystore whose key entries take alias (alias, alias2, ...) and the password; other certificates become trusted entries.</summary>
    public static JavaKeyStoreObj ToJks(CertKeys items, string alias, string password)
    {
        JavaKeyStoreObj jks = new JavaKeyStoreObj();
        for (int i = 0; i < items.Keys.Count; i++)
        {
            List<X509Certificate2> chain = items.ChainOf(items.Keys[i]);
            if (chain.Count == 0) throw new CryptographicException("Private key " + i + " has no certificate, which a keystore entry needs.");
            jks.AddKey(i == 0 ? alias : alias + (i + 1), items.Keys[i], chain, password);
        }
        foreach (X509Certificate2 c in items.Certs.Where(c => items.KeyFor(c) == null))
            jks.Trusted.Add((Pki.DnPart(c.SubjectName, "2.5.4.3").ToLowerInvariant() is { Length: > 0 } cn ? cn : c.Thumbprint.ToLowerInvariant(), c));
        return jks;
    }
}

public static class PemExports
{
    static PemObj O(IntPtr h) => H.Get<PemObj>(h);

    static int R(IntPtr h, Func<PemObj, bool> f) => H.Run<PemObj>(h, f);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_Create2W")]
    static IntPtr Create2(int bCallbackOwned) => H.New(new PemObj());

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h)
    {
    }

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getAppendModeW")]
    static int GetAppendMode(IntPtr h) => H.B(O(h).AppendMode);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_putAppendModeW")]
    static void PutAppendMode(IntPtr h, int newPropVal) => O(h).AppendMode = newPropVal != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr newPropVal) => H.PutDebugLogFilePath(h, newPropVal);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int newPropVal) => H.PutHeartbeatMs(h, newPropVal);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int newPropVal) => H.PutSuccess(h, newPropVal);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getNumCertsW")]
    static int GetNumCerts(IntPtr h) => O(h).Items.Certs.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getNumCrlsW")]
    static int GetNumCrls(IntPtr h) => O(h).Items.Crls.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getNumCsrsW")]
    static int GetNumCsrs(IntPtr h) => O(h).Items.Csrs.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getNumPrivateKeysW")]
    static int GetNumPrivateKeys(IntPtr h) => O(h).Items.Keys.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getNumPublicKeysW")]
    static int GetNumPublicKeys(IntPtr h) => O(h).Items.PublicKeys.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_privateKeyFormatW")]
    static IntPtr PrivateKeyFormat(IntPtr h) => O(h).Out(O(h).PrivateKeyFormat);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_putPrivateKeyFormatW")]
    static void PutPrivateKeyFormat(IntPtr h, IntPtr newPropVal) => O(h).PrivateKeyFormat = H.S(newPropVal) ?? "pkcs8";

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_publicKeyFormatW")]
    static IntPtr PublicKeyFormat(IntPtr h) => O(h).Out(O(h).PublicKeyFormat);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_putPublicKeyFormatW")]
    static void PutPublicKeyFormat(IntPtr h, IntPtr newPropVal) => O(h).PublicKeyFormat = H.S(newPropVal) ?? "pkcs8";

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int newPropVal) => H.PutVerbose(h, newPropVal);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_AddCertW")]
    static int AddCert(IntPtr h, IntPtr cert, int includeChain) => R(h, o => o.AddCert(H.Get<CertObj>(cert), includeChain != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_AddItemW")]
    static int AddItem(IntPtr h, IntPtr itemType, IntPtr encoding, IntPtr itemData) => R(h, o => o.AddItem(H.S(itemType), H.S(encoding), H.S(itemData)));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_AddPrivateKeyW")]
    static int AddPrivateKey(IntPtr h, IntPtr privateKey) => R(h, o => o.AddKey(H.Get<PrivateKeyObj>(privateKey)?.Key, null));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_AddPrivateKey2W")]
    static int AddPrivateKey2(IntPtr h, IntPtr privKey, IntPtr certChain) => R(h, o => o.AddKey(H.Get<PrivateKeyObj>(privKey)?.Key, H.Get<CertChainObj>(certChain)));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_AddPublicKeyW")]
    static int AddPublicKey(IntPtr h, IntPtr pubkey) => R(h, o =>
    {
        AsymmetricAlgorithm k = H.Get<PublicKeyObj>(pubkey)?.Key;
        if (k == null) return o.Fail("No public key was given.");
        o.Items.PublicKeys.Add(k);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_ClearW")]
    static int Clear(IntPtr h) => R(h, o => { o.Items.Clear(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_GetCertW")]
    static IntPtr GetCert(IntPtr h, int index) => H.NewObj<PemObj>(h, o => o.Items.CertAt(index));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_getEncodedItemW")]
    static IntPtr GetEncodedItem(IntPtr h, IntPtr itemType, IntPtr itemSubType, IntPtr encoding, int index) =>
        H.Str<PemObj>(h, o => o.EncodedItem(H.S(itemType), H.S(itemSubType), H.S(encoding), index));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_GetPrivateKeyW")]
    static IntPtr GetPrivateKey(IntPtr h, int index) => H.NewObj<PemObj>(h, o => new PrivateKeyObj { Key = o.Items.KeyAt(index) });

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_GetPublicKeyW")]
    static IntPtr GetPublicKey(IntPtr h, int index) => H.NewObj<PemObj>(h, o =>
        index >= 0 && index < o.Items.PublicKeys.Count ? new PublicKeyObj { Key = o.Items.PublicKeys[index] } : Pki.None(o, "No public key at index " + index + "."));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_LoadP7bW")]
    static int LoadP7b(IntPtr h, IntPtr p7bData) => R(h, o => o.LoadP7b(H.In(p7bData)));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_LoadP7bAsyncW")]
    static IntPtr LoadP7bAsync(IntPtr h, IntPtr p7bData)
    {
        byte[] d = (byte[])H.In(p7bData).Clone();
        return Tasks.Async<PemObj>(h, o => o.LoadP7b(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_LoadP7bFileW")]
    static int LoadP7bFile(IntPtr h, IntPtr path) => R(h, o => o.LoadP7b(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_LoadP7bFileAsyncW")]
    static IntPtr LoadP7bFileAsync(IntPtr h, IntPtr path)
    {
        string p = H.S(path);
        return Tasks.Async<PemObj>(h, o => o.LoadP7b(File.ReadAllBytes(p)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_LoadPemW")]
    static int LoadPem(IntPtr h, IntPtr pemContent, IntPtr password) => R(h, o => o.Load(H.S(pemContent), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_LoadPemAsyncW")]
    static IntPtr LoadPemAsync(IntPtr h, IntPtr pemContent, IntPtr password)
    {
        string text = H.S(pemContent), pw = H.S(password);
        return Tasks.Async<PemObj>(h, o => o.Load(text, pw));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_LoadPemFileW")]
    static int LoadPemFile(IntPtr h, IntPtr path, IntPtr password) => R(h, o => o.Load(File.ReadAllText(H.S(path)), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_LoadPemFileAsyncW")]
    static IntPtr LoadPemFileAsync(IntPtr h, IntPtr path, IntPtr password)
    {
        string p = H.S(path), pw = H.S(password);
        return Tasks.Async<PemObj>(h, o => o.Load(File.ReadAllText(p), pw));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<PemObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_RemoveCertW")]
    static int RemoveCert(IntPtr h, int index) => R(h, o =>
    {
        if (index < 0 || index >= o.Items.Certs.Count) return o.Fail("No certificate at index " + index + ".");
        o.Items.Certs.RemoveAt(index);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_RemovePrivateKeyW")]
    static int RemovePrivateKey(IntPtr h, int index) => R(h, o =>
    {
        if (index < 0 || index >= o.Items.Keys.Count) return o.Fail("No private key at index " + index + ".");
        o.Items.Keys.RemoveAt(index);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_ToJksW")]
    static IntPtr ToJks(IntPtr h, IntPtr alias, IntPtr password) => H.NewObj<PemObj>(h, o => PemObj.ToJks(o.Items, H.S(alias), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_toPemW")]
    static IntPtr ToPem(IntPtr h) => H.Str<PemObj>(h, o => o.Items.ToPem(o.PrivateKeyFormat, o.PublicKeyFormat));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_toPemExW")]
    static IntPtr ToPemEx(IntPtr h, int extendedAttrs, int noKeys, int noCerts, int noCaCerts, IntPtr encryptAlg, IntPtr password) =>
        H.Str<PemObj>(h, o => o.Items.ToPem(o.PrivateKeyFormat, o.PublicKeyFormat, extendedAttrs != 0, noKeys != 0, noCerts != 0, noCaCerts != 0, H.S(encryptAlg), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_ToPfxW")]
    static IntPtr ToPfx(IntPtr h) => H.NewObj<PemObj>(h, o => new PfxObj { Items = o.Items.Copy() });

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkPemU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);
}
