// Part of the stand-in for the native library: PublicKey.
// Public keys (RSA, DSA, EC) in SubjectPublicKeyInfo, PKCS#1, PEM, JWK, XML and SSH forms through System.Security.Cryptography.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace StandIn;

public class PublicKeyObj : CkObj
{
    /// <summary>The key: an RSA, DSA or ECDsa object holding only the public part; null until one is loaded.</summary>
    public AsymmetricAlgorithm Key;

    public AsymmetricAlgorithm K => Key ?? throw new InvalidOperationException("No public key is loaded.");

    public bool Load(AsymmetricAlgorithm k)
    {
        Key = PrivateKeyObj.PublicOnly(k);
        return true;
    }

    // Public key reading and writing: SubjectPublicKeyInfo, PKCS#1, certificates, PEM and DER.

    /// <summary>A key from a DER SubjectPublicKeyInfo.</summary>
    public static AsymmetricAlgorithm FromSpki(byte[] der)
    {
        PublicKey pk = PublicKey.CreateFromSubjectPublicKeyInfo(der, out _);
        // Only RSA, DSA and EC public keys load in this stub, and any other algorithm throws. The
        // native library also loads Ed25519 public keys.
        return (AsymmetricAlgorithm)pk.GetRSAPublicKey() ?? (AsymmetricAlgorithm)pk.GetECDsaPublicKey() ?? pk.GetDSAPublicKey()
            ?? throw new CryptographicException("Public keys of algorithm " + pk.Oid.Value + " are not supported (RSA, DSA and EC are).");
    }

    /// <summary>A PKCS#1 RSAPublicKey.</summary>
    public static AsymmetricAlgorithm FromRsaDer(byte[] der)
    {
        RSA r = RSA.Create();
        r.ImportRSAPublicKey(der, out _);
        return r;
    }

    /// <summary>The public key of a DER certificate.</summary>
    public static AsymmetricAlgorithm FromCert(byte[] der)
    {
        using X509Certificate2 c = X509CertificateLoader.LoadCertificate(der);
        return FromSpki(c.PublicKey.ExportSubjectPublicKeyInfo());
    }

    /// <summary>A public key from DER: SubjectPublicKeyInfo, PKCS#1 RSAPublicKey, a certificate, or a private key's public part.</summary>
    public static AsymmetricAlgorithm FromDer(byte[] der)
    {
        foreach (Func<byte[], AsymmetricAlgorithm> f in new Func<byte[], AsymmetricAlgorithm>[] { FromSpki, FromRsaDer, FromCert })
        {
            try
            {
                return f(der);
            }
            catch (Exception)
            {
            }
        }
        try
        {
            return PrivateKeyObj.PublicOnly(PrivateKeyObj.FromAny(der, null));
        }
        catch (Exception)
        {
            throw new CryptographicException("The data is not a public key (SubjectPublicKeyInfo, PKCS#1 RSAPublicKey or certificate).");
        }
    }

    /// <summary>A public key from text: PEM (public key, RSA public key, certificate, private key), XML, JWK, OpenSSH, RFC 4716, or base64 DER.</summary>
    public static AsymmetricAlgorithm FromText(string text)
    {
        string t = (text ?? "").Trim();
        if (t.Contains("-----BEGIN "))
        {
            foreach ((string label, bool _, byte[] der) in PrivateKeyObj.PemBlocks(t))
            {
                switch (label)
                {
                    case "PUBLIC KEY": return FromSpki(der);
                    case "RSA PUBLIC KEY": return FromRsaDer(der);
                    case "CERTIFICATE": return FromCert(der);
                }
                if (label.EndsWith("PRIVATE KEY")) return PrivateKeyObj.PublicOnly(PrivateKeyObj.FromPem(t, null));
            }
            throw new CryptographicException("The PEM text holds no public key, certificate or private key.");
        }
        if (t.StartsWith("<")) return PrivateKeyObj.PublicOnly(PrivateKeyObj.FromXml(t));
        if (t.StartsWith("{")) return PrivateKeyObj.PublicOnly(PrivateKeyObj.FromJwk(t));
        if (t.StartsWith("---- BEGIN SSH2")) return SshKeyObj.FromRfc4716(t).Key;
        if (t.StartsWith("ssh-") || t.StartsWith("ecdsa-")) return SshKeyObj.FromOpenSshPublic(t).Key;
        return FromDer(Convert.FromBase64String(t));
    }

    public static AsymmetricAlgorithm FromFile(string path)
    {
        byte[] b = File.ReadAllBytes(path);
        if (PrivateKeyObj.IsPem(b) || b.Length > 0 && (b[0] == '<' || b[0] == '{' || b[0] == 's' || b[0] == '-' || b[0] == 'e')) return FromText(Encoding.UTF8.GetString(b));
        return FromDer(b);
    }

    /// <summary>The DER SubjectPublicKeyInfo (OpenSSL's "PUBLIC KEY").</summary>
    public static byte[] Spki(AsymmetricAlgorithm k) => k.ExportSubjectPublicKeyInfo();

    /// <summary>PKCS#1 RSAPublicKey for an RSA key when preferred; SubjectPublicKeyInfo otherwise.</summary>
    public static byte[] Der(AsymmetricAlgorithm k, bool preferPkcs1) => preferPkcs1 && k is RSA r ? r.ExportRSAPublicKey() : Spki(k);

    public static string Pem(AsymmetricAlgorithm k, bool preferPkcs1) =>
        PrivateKeyObj.Pem(preferPkcs1 && k is RSA ? "RSA PUBLIC KEY" : "PUBLIC KEY", Der(k, preferPkcs1));
}

public static class PublicKeyExports
{
    static PublicKeyObj P(IntPtr h) => H.Get<PublicKeyObj>(h);

    static int Load(IntPtr h, Func<AsymmetricAlgorithm> f) => H.Run<PublicKeyObj>(h, o => o.Load(f()));

    static int Save(IntPtr h, IntPtr path, Func<PublicKeyObj, byte[]> f) => H.Run<PublicKeyObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), f(o));
        return true;
    });

    static int SaveText(IntPtr h, IntPtr path, Func<PublicKeyObj, string> f) => Save(h, path, o => Encoding.UTF8.GetBytes(f(o)));

    static string Text(string path) => File.ReadAllText(path);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_CreateW")]
    static IntPtr Create() => H.New(new PublicKeyObj());

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getKeySizeW")]
    static int GetKeySize(IntPtr h) => PrivateKeyObj.BitLength(P(h).Key);

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_keyTypeW")]
    static IntPtr KeyType(IntPtr h) => P(h).Out(P(h).Key == null ? "empty" : PrivateKeyObj.KeyType(P(h).Key));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_GetDerW")]
    static int GetDer(IntPtr h, int preferPkcs1, IntPtr outBytes) => H.Bytes<PublicKeyObj>(h, outBytes, o => PublicKeyObj.Der(o.K, preferPkcs1 != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getEncodedW")]
    static IntPtr GetEncoded(IntPtr h, int preferPkcs1, IntPtr encoding) =>
        H.Str<PublicKeyObj>(h, o => Enc.Encode(PublicKeyObj.Der(o.K, preferPkcs1 != 0), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getJwkW")]
    static IntPtr GetJwk(IntPtr h) => H.Str<PublicKeyObj>(h, o => PrivateKeyObj.Jwk(o.K, false));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getJwkThumbprintW")]
    static IntPtr GetJwkThumbprint(IntPtr h, IntPtr hashAlg) => H.Str<PublicKeyObj>(h, o => PrivateKeyObj.JwkThumbprint(o.K, H.S(hashAlg)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_GetOpenSslDerW")]
    static int GetOpenSslDer(IntPtr h, IntPtr outBytes) => H.Bytes<PublicKeyObj>(h, outBytes, o => PublicKeyObj.Spki(o.K));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getOpenSslPemW")]
    static IntPtr GetOpenSslPem(IntPtr h) => H.Str<PublicKeyObj>(h, o => PublicKeyObj.Pem(o.K, false));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getPemW")]
    static IntPtr GetPem(IntPtr h, int preferPkcs1) => H.Str<PublicKeyObj>(h, o => PublicKeyObj.Pem(o.K, preferPkcs1 != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getPkcs1ENCW")]
    static IntPtr GetPkcs1ENC(IntPtr h, IntPtr encoding) =>
        H.Str<PublicKeyObj>(h, o => Enc.Encode(PrivateKeyObj.Rsa(o.K).ExportRSAPublicKey(), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getPkcs8ENCW")]
    static IntPtr GetPkcs8ENC(IntPtr h, IntPtr encoding) => H.Str<PublicKeyObj>(h, o => Enc.Encode(PublicKeyObj.Spki(o.K), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_GetRsaDerW")]
    static int GetRsaDer(IntPtr h, IntPtr outBytes) => H.Bytes<PublicKeyObj>(h, outBytes, o => PrivateKeyObj.Rsa(o.K).ExportRSAPublicKey());

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getXmlW")]
    static IntPtr GetXml(IntPtr h) => H.Str<PublicKeyObj>(h, o => PrivateKeyObj.Xml(o.K, false));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadBase64W")]
    static int LoadBase64(IntPtr h, IntPtr keyStr) => Load(h, () => PublicKeyObj.FromDer(Convert.FromBase64String((H.S(keyStr) ?? "").Trim())));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadFromBinaryW")]
    static int LoadFromBinary(IntPtr h, IntPtr keyBytes) => Load(h, () =>
    {
        byte[] b = H.In(keyBytes);
        return b.Length > 0 && b[0] == 0x30 ? PublicKeyObj.FromDer(b) : PublicKeyObj.FromText(Encoding.UTF8.GetString(b));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadFromFileW")]
    static int LoadFromFile(IntPtr h, IntPtr path) => Load(h, () => PublicKeyObj.FromFile(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadFromStringW")]
    static int LoadFromString(IntPtr h, IntPtr keyString) => Load(h, () => PublicKeyObj.FromText(H.S(keyString)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadOpenSslDerW")]
    static int LoadOpenSslDer(IntPtr h, IntPtr data) => Load(h, () => PublicKeyObj.FromSpki(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadOpenSslDerFileW")]
    static int LoadOpenSslDerFile(IntPtr h, IntPtr path) => Load(h, () => PublicKeyObj.FromSpki(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadOpenSslPemW")]
    static int LoadOpenSslPem(IntPtr h, IntPtr str) => Load(h, () => PublicKeyObj.FromText(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadOpenSslPemFileW")]
    static int LoadOpenSslPemFile(IntPtr h, IntPtr path) => Load(h, () => PublicKeyObj.FromText(Text(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadPkcs1PemW")]
    static int LoadPkcs1Pem(IntPtr h, IntPtr str) => Load(h, () => PublicKeyObj.FromText(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadRsaDerW")]
    static int LoadRsaDer(IntPtr h, IntPtr data) => Load(h, () => PublicKeyObj.FromRsaDer(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadRsaDerFileW")]
    static int LoadRsaDerFile(IntPtr h, IntPtr path) => Load(h, () => PublicKeyObj.FromRsaDer(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadXmlW")]
    static int LoadXml(IntPtr h, IntPtr xml) => Load(h, () => PrivateKeyObj.FromXml(H.S(xml)));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadXmlFileW")]
    static int LoadXmlFile(IntPtr h, IntPtr path) => Load(h, () => PrivateKeyObj.FromXml(Text(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveDerFileW")]
    static int SaveDerFile(IntPtr h, int preferPkcs1, IntPtr path) => Save(h, path, o => PublicKeyObj.Der(o.K, preferPkcs1 != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveOpenSslDerFileW")]
    static int SaveOpenSslDerFile(IntPtr h, IntPtr path) => Save(h, path, o => PublicKeyObj.Spki(o.K));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveOpenSslPemFileW")]
    static int SaveOpenSslPemFile(IntPtr h, IntPtr path) => SaveText(h, path, o => PublicKeyObj.Pem(o.K, false));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SavePemFileW")]
    static int SavePemFile(IntPtr h, int preferPkcs1, IntPtr path) => SaveText(h, path, o => PublicKeyObj.Pem(o.K, preferPkcs1 != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveRsaDerFileW")]
    static int SaveRsaDerFile(IntPtr h, IntPtr path) => Save(h, path, o => PrivateKeyObj.Rsa(o.K).ExportRSAPublicKey());

    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveXmlFileW")]
    static int SaveXmlFile(IntPtr h, IntPtr path) => SaveText(h, path, o => PrivateKeyObj.Xml(o.K, false));
}
