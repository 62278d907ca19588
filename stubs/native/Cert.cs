// Part of the stand-in for the native library: Cert.
// X.509 certificates through System.Security.Cryptography.X509Certificates, System.Formats.Asn1 and BouncyCastle (signature checks).
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;

namespace StandIn;

public class CertObj : CkObj
{
    /// <summary>The certificate; null until one is loaded.</summary>
    public X509Certificate2 Cert;
    /// <summary>Its private key (RSA, DSA or ECDsa) when one is known; null otherwise.</summary>
    public AsymmetricAlgorithm Key;
    /// <summary>Certificates that came with this one (the rest of its PFX or PEM): searched for issuers.</summary>
    public List<X509Certificate2> Others = new List<X509Certificate2>();
    public XmlCertVaultObj Vault;
    public bool AvoidWindowsPkAccess;
    public bool SmartCardNoDialog;
    public string SmartCardPin = "";

    public X509Certificate2 C => Cert ?? throw new InvalidOperationException("No certificate is loaded.");

    public static CertObj Of(X509Certificate2 c, AsymmetricAlgorithm key, IEnumerable<X509Certificate2> others = null) =>
        new CertObj { Cert = c, Key = key, Others = others?.Where(o => o != c).ToList() ?? new List<X509Certificate2>() };

    /// <summary>Loads a certificate (DER, PEM or base64 DER); a PEM holding a key gives the key as well.</summary>
    public bool Load(byte[] data)
    {
        string text = Encoding.ASCII.GetString(data);
        if (text.Contains("-----BEGIN"))
        {
            List<X509Certificate2> certs = Pki.PemCerts(text);
            if (certs.Count == 0) return Fail("The PEM holds no CERTIFICATE block.");
            Cert = certs[0];
            Others = certs.Skip(1).ToList();
            Key = Pki.PemBlocks(text).Where(b => b.Label != "ENCRYPTED PRIVATE KEY")
                .Select(b => Pki.KeyFromBlock(b.Label, b.Der, null)).FirstOrDefault(k => k != null && Pki.Matches(Cert, k));
            return true;
        }
        Cert = Pki.LoadCert(data);
        Key = null;
        Others.Clear();
        return true;
    }

    public bool LoadPfx(byte[] pfx, string password)
    {
        X509Certificate2Collection all = Pki.LoadPfx(pfx, password);
        X509Certificate2 withKey = all.Cast<X509Certificate2>().FirstOrDefault(c => c.HasPrivateKey);
        X509Certificate2 c0 = withKey ?? (all.Count > 0 ? all[0] : throw new CryptographicException("The PFX holds no certificate."));
        Key = withKey == null ? null : Pki.KeyOf(withKey);
        Cert = Pki.Plain(c0);
        Others = all.Cast<X509Certificate2>().Where(c => c != c0).Select(Pki.Plain).ToList();
        return true;
    }

    /// <summary>Where issuers are looked for: the certificates that came along, the vault, the active trusted roots, the system's roots.</summary>
    public IEnumerable<X509Certificate2> Pool()
    {
        IEnumerable<X509Certificate2> p = Others;
        if (Vault != null) p = p.Concat(Vault.Certs);
        return p.Concat(TrustedRootsObj.ActiveOrSystem());
    }

    public List<X509Certificate2> Chain() => Pki.BuildChain(C, Pool());

    public byte[] ToPfx(string password, bool includeChain)
    {
        List<X509Certificate2> extra = includeChain ? Chain().Skip(1).ToList() : new List<X509Certificate2>();
        return Pki.BuildPfx(new[] { (C, Key) }, extra, password);
    }

    public bool SetKey(AsymmetricAlgorithm k)
    {
        if (k == null) return Fail("No private key was given.");
        if (!Pki.Matches(C, k)) return Fail("The private key does not match the certificate's public key.");
        Key = k;
        return true;
    }

    public string Dn(bool issuer, string oid) => Pki.DnPart(issuer ? C.IssuerName : C.SubjectName, oid);

    public bool HasEku(string oid)
    {
        X509EnhancedKeyUsageExtension e = C.Extensions.OfType<X509EnhancedKeyUsageExtension>().FirstOrDefault();
        return e != null && e.EnhancedKeyUsages.Cast<Oid>().Any(o => o.Value == oid || o.Value == "2.5.29.37.0");
    }

    public bool SignatureVerified()
    {
        X509Certificate2 issuer = Pki.FindIssuer(C, Pool().Prepend(C));
        return issuer != null;
    }

    public bool TrustedRoot()
    {
        List<X509Certificate2> chain = Chain();
        X509Certificate2 top = chain[chain.Count - 1];
        return Pki.SelfSigned(top) && TrustedRootsObj.ActiveOrSystem().Any(r => r.Thumbprint == top.Thumbprint);
    }

    public string Hash(string part, string alg, string encoding)
    {
        byte[] d = (part ?? "").ToLowerInvariant() switch
        {
            "issuerdn" => C.IssuerName.RawData,
            "subjectdn" => C.SubjectName.RawData,
            "subjectpublickey" => C.PublicKey.EncodedKeyValue.RawData,
            "issuerpublickey" => (Pki.FindIssuer(C, Pool().Prepend(C)) ?? throw new CryptographicException("The issuer certificate was not found.")).PublicKey.EncodedKeyValue.RawData,
            _ => throw new ArgumentException("part must be IssuerDN, SubjectDN, SubjectPublicKey or IssuerPublicKey, not \"" + part + "\"."),
        };
        return Enc.Encode(Crypt2Obj.Hash(alg, d), encoding);
    }

    public string Xml()
    {
        StringBuilder sb = new StringBuilder("<Certificate>");
        void Add(string tag, string v) => sb.Append('<').Append(tag).Append('>').Append(System.Security.SecurityElement.Escape(v)).Append("</").Append(tag).Append('>');
        Add("Version", C.Version.ToString());
        Add("SerialNumber", C.SerialNumber);
        Add("Subject", C.SubjectName.Name);
        Add("Issuer", C.IssuerName.Name);
        Add("NotBefore", Pki.Iso(C.NotBefore));
        Add("NotAfter", Pki.Iso(C.NotAfter));
        Add("SignatureAlgorithm", C.SignatureAlgorithm.Value);
        Add("Der", Convert.ToBase64String(C.RawData));
        return sb.Append("</Certificate>").ToString();
    }

    /// <summary>X509PKIPathv1: a DER SEQUENCE of the chain's certificates, root first, base64.</summary>
    public string PkiPath()
    {
        AsnWriter w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
            foreach (X509Certificate2 c in Enumerable.Reverse(Chain())) w.WriteEncodedValue(c.RawData);
        return Convert.ToBase64String(w.Encode());
    }

    public string Rfc822Names()
    {
        List<string> r = new List<string>();
        X509Extension e = C.Extensions["2.5.29.17"];
        if (e == null) return "";
        AsnReader seq = new AsnReader(e.RawData, AsnEncodingRules.DER).ReadSequence();
        while (seq.HasData)
        {
            Asn1Tag t = seq.PeekTag();
            if (t.TagClass == TagClass.ContextSpecific && t.TagValue == 1) r.Add(seq.ReadCharacterString(UniversalTagNumber.IA5String, t));
            else seq.ReadEncodedValue();
        }
        return string.Join(",", r);
    }
}

/// <summary>Helpers for certificates, keys, PEM and PFX, shared by Cert, Pem, Pfx, CertChain, CertStore, JavaKeyStore, TrustedRoots, Csr.</summary>
public static class Pki
{
    /// <summary>Fails o with why and gives null, for members that return an object or a string.</summary>
    public static object None(CkObj o, string why)
    {
        o.Fail(why);
        return null;
    }

    public static string NoText(CkObj o, string why)
    {
        o.Fail(why);
        return null;
    }

    public static string Iso(DateTime t) => t.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", System.Globalization.CultureInfo.InvariantCulture);

    public static X509Certificate2 LoadCert(byte[] data)
    {
        string text = Encoding.ASCII.GetString(data).Trim();
        if (text.StartsWith("-----")) return PemCerts(text).FirstOrDefault() ?? throw new CryptographicException("The PEM holds no CERTIFICATE block.");
        if (text.Length > 0 && text.All(ch => char.IsLetterOrDigit(ch) || ch == '+' || ch == '/' || ch == '=' || char.IsWhiteSpace(ch)) && text.StartsWith("MI"))
            data = Convert.FromBase64String(text);
        return X509CertificateLoader.LoadCertificate(data);
    }

    /// <summary>The certificate without any key attached (keys are kept apart, as CertObj.Key).</summary>
    public static X509Certificate2 Plain(X509Certificate2 c) => c.HasPrivateKey ? X509CertificateLoader.LoadCertificate(c.RawData) : c;

    public static List<(string Label, byte[] Der)> PemBlocks(string text) => PrivateKeyObj.PemBlocks(text).Select(b => (b.Label, b.Der)).ToList();

    public static string Pem(string label, byte[] der) => PrivateKeyObj.Pem(label, der);

    public static List<X509Certificate2> PemCerts(string text) =>
        PemBlocks(text).Where(b => b.Label == "CERTIFICATE" || b.Label == "X509 CERTIFICATE" || b.Label == "TRUSTED CERTIFICATE")
            .Select(b => X509CertificateLoader.LoadCertificate(b.Der)).ToList();

    public static List<AsymmetricAlgorithm> PemKeys(string text, string password) =>
        PemBlocks(text).Select(b => KeyFromBlock(b.Label, b.Der, password)).Where(k => k != null).ToList();

    /// <summary>The private key in one PEM block; null for a block that holds no private key.</summary>
    public static AsymmetricAlgorithm KeyFromBlock(string label, byte[] der, string password)
    {
        switch (label)
        {
            case "PRIVATE KEY": return FromPkcs8(der, null);
            case "ENCRYPTED PRIVATE KEY":
                if (string.IsNullOrEmpty(password)) throw new CryptographicException("The PEM holds an encrypted private key and no password was given.");
                return FromPkcs8(der, password);
            case "RSA PRIVATE KEY": return PrivateKeyObj.FromRsaDer(der);
            case "EC PRIVATE KEY": return PrivateKeyObj.FromSec1(der);
            case "DSA PRIVATE KEY": return PrivateKeyObj.FromDsaDer(der);
            default: return null;
        }
    }

    /// <summary>The public key in one PEM block; null for a block that holds no public key.</summary>
    public static AsymmetricAlgorithm PublicFromBlock(string label, byte[] der)
    {
        if (label == "PUBLIC KEY") return FromSpki(der);
        if (label != "RSA PUBLIC KEY") return null;
        RSA k = RSA.Create();
        k.ImportRSAPublicKey(der, out _);
        return k;
    }

    public static string AlgOid(byte[] pkcs8) => Pkcs8PrivateKeyInfo.Decode(pkcs8, out _).AlgorithmId.Value;

    public static AsymmetricAlgorithm FromPkcs8(byte[] der, string password)
    {
        if (password != null)
        {
            Pkcs8PrivateKeyInfo info = Pkcs8PrivateKeyInfo.DecryptAndDecode(password, der, out _);
            der = info.Encode();
        }
        AsymmetricAlgorithm k = AlgOid(der) switch
        {
            "1.2.840.113549.1.1.1" or "1.2.840.113549.1.1.10" => RSA.Create(),
            "1.2.840.10045.2.1" => ECDsa.Create(),
            "1.2.840.10040.4.1" => DSA.Create(),
            string o => throw new CryptographicException("Unsupported private key algorithm " + o + "."),
        };
        k.ImportPkcs8PrivateKey(der, out _);
        return k;
    }

    /// <summary>A DER private key: PKCS#8, or PKCS#1 RSA, or SEC1 EC.</summary>
    public static AsymmetricAlgorithm FromPkcs8OrPkcs1(byte[] der)
    {
        try
        {
            return FromPkcs8(der, null);
        }
        catch (Exception)
        {
            try
            {
                return KeyFromBlock("RSA PRIVATE KEY", der, null);
            }
            catch (CryptographicException)
            {
                return KeyFromBlock("EC PRIVATE KEY", der, null);
            }
        }
    }

    public static AsymmetricAlgorithm FromSpki(byte[] der)
    {
        AsnReader s = new AsnReader(der, AsnEncodingRules.DER).ReadSequence().ReadSequence();
        AsymmetricAlgorithm k = s.ReadObjectIdentifier() switch
        {
            "1.2.840.113549.1.1.1" or "1.2.840.113549.1.1.10" => RSA.Create(),
            "1.2.840.10045.2.1" => ECDsa.Create(),
            "1.2.840.10040.4.1" => DSA.Create(),
            string o => throw new CryptographicException("Unsupported public key algorithm " + o + "."),
        };
        k.ImportSubjectPublicKeyInfo(der, out _);
        return k;
    }

    /// <summary>A private key as PEM: "pkcs1" gives the traditional form (RSA/EC), anything else PKCS#8.</summary>
    public static string KeyPem(AsymmetricAlgorithm k, string format)
    {
        if ((format ?? "").ToLowerInvariant() == "pkcs1")
        {
            if (k is RSA r) return r.ExportRSAPrivateKeyPem() + "\n";
            if (k is ECDsa e) return e.ExportECPrivateKeyPem() + "\n";
        }
        return k.ExportPkcs8PrivateKeyPem() + "\n";
    }

    public static string PublicPem(AsymmetricAlgorithm k, string format)
    {
        if ((format ?? "").ToLowerInvariant() == "pkcs1" && k is RSA r) return r.ExportRSAPublicKeyPem() + "\n";
        return k.ExportSubjectPublicKeyInfoPem() + "\n";
    }

    public static PbeParameters Pbe(string alg)
    {
        return (alg ?? "").ToLowerInvariant() switch
        {
            "aes128" => new PbeParameters(PbeEncryptionAlgorithm.Aes128Cbc, HashAlgorithmName.SHA256, 2048),
            "aes192" => new PbeParameters(PbeEncryptionAlgorithm.Aes192Cbc, HashAlgorithmName.SHA256, 2048),
            "3des" or "des3" => new PbeParameters(PbeEncryptionAlgorithm.TripleDes3KeyPkcs12, HashAlgorithmName.SHA1, 2048),
            _ => new PbeParameters(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 2048),
        };
    }

    public static string EncryptedKeyPem(AsymmetricAlgorithm k, string alg, string password) =>
        k.ExportEncryptedPkcs8PrivateKeyPem(password.AsSpan(), Pbe(alg)) + "\n";

    public static AsymmetricAlgorithm PublicOf(X509Certificate2 c) =>
        (AsymmetricAlgorithm)c.GetRSAPublicKey() ?? (AsymmetricAlgorithm)c.GetECDsaPublicKey() ?? c.GetDSAPublicKey();

    public static AsymmetricAlgorithm PublicOf(AsymmetricAlgorithm k) => FromSpki(k.ExportSubjectPublicKeyInfo());

    /// <summary>A key object of its own, copied out of a certificate that carries one.</summary>
    public static AsymmetricAlgorithm KeyOf(X509Certificate2 c)
    {
        AsymmetricAlgorithm k = (AsymmetricAlgorithm)c.GetRSAPrivateKey() ?? (AsymmetricAlgorithm)c.GetECDsaPrivateKey() ?? c.GetDSAPrivateKey();
        if (k == null) return null;
        byte[] pkcs8 = k.ExportEncryptedPkcs8PrivateKey("x", new PbeParameters(PbeEncryptionAlgorithm.Aes128Cbc, HashAlgorithmName.SHA256, 1));
        return FromPkcs8(pkcs8, "x");
    }

    public static bool Matches(X509Certificate2 c, AsymmetricAlgorithm k) =>
        c != null && k != null && c.PublicKey.ExportSubjectPublicKeyInfo().AsSpan().SequenceEqual(k.ExportSubjectPublicKeyInfo());

    public static X509Certificate2 WithKey(X509Certificate2 c, AsymmetricAlgorithm k) => k switch
    {
        RSA r => c.CopyWithPrivateKey(r),
        ECDsa e => c.CopyWithPrivateKey(e),
        DSA d => c.CopyWithPrivateKey(d),
        _ => throw new CryptographicException("Unsupported key type."),
    };

    public static X509Certificate2Collection LoadPfx(byte[] pfx, string password)
    {
        try
        {
            return X509CertificateLoader.LoadPkcs12Collection(pfx, password ?? "", X509KeyStorageFlags.Exportable, Pkcs12LoaderLimits.DangerousNoLimits);
        }
        catch (CryptographicException e)
        {
            throw new CryptographicException("The PFX could not be opened (wrong password or damaged data): " + e.Message);
        }
    }

    /// <summary>A PKCS#12 (AES-256-CBC, SHA-256 MAC) holding each key with its certificate, plus the extra certificates.</summary>
    public static byte[] BuildPfx(IEnumerable<(X509Certificate2 Cert, AsymmetricAlgorithm Key)> items, IEnumerable<X509Certificate2> extra, string password)
    {
        password ??= "";
        PbeParameters pbe = new PbeParameters(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 2048);
        Pkcs12SafeContents certs = new Pkcs12SafeContents(), keys = new Pkcs12SafeContents();
        HashSet<string> seen = new HashSet<string>();
        foreach ((X509Certificate2 c, AsymmetricAlgorithm k) in items)
        {
            if (c != null && seen.Add(c.Thumbprint))
            {
                Pkcs12CertBag bag = certs.AddCertificate(Plain(c));
                if (k != null) bag.Attributes.Add(new Pkcs9LocalKeyId(Convert.FromHexString(c.Thumbprint)));
            }
            if (k != null)
            {
                Pkcs12ShroudedKeyBag kb = keys.AddShroudedKey(k, password, pbe);
                if (c != null) kb.Attributes.Add(new Pkcs9LocalKeyId(Convert.FromHexString(c.Thumbprint)));
            }
        }
        foreach (X509Certificate2 c in extra)
            if (seen.Add(c.Thumbprint)) certs.AddCertificate(Plain(c));
        Pkcs12Builder b = new Pkcs12Builder();
        b.AddSafeContentsEncrypted(certs, password, pbe);
        b.AddSafeContentsUnencrypted(keys);
        b.SealWithMac(password, HashAlgorithmName.SHA256, 2048);
        return b.Encode();
    }

    public static string DnPart(X500DistinguishedName dn, string oid)
    {
        List<string> r = new List<string>();
        foreach (X500RelativeDistinguishedName rdn in dn.EnumerateRelativeDistinguishedNames())
            if (!rdn.HasMultipleElements && rdn.GetSingleElementType().Value == oid) r.Add(rdn.GetSingleElementValue());
        return string.Join(",", r);
    }

    public static Org.BouncyCastle.X509.X509Certificate Bc(X509Certificate2 c) => new Org.BouncyCastle.X509.X509Certificate(c.RawData);

    /// <summary>True when issuer's key verifies c's signature.</summary>
    public static bool SignedBy(X509Certificate2 c, X509Certificate2 issuer)
    {
        if (!c.IssuerName.RawData.AsSpan().SequenceEqual(issuer.SubjectName.RawData)) return false;
        try
        {
            Bc(c).Verify(Bc(issuer).GetPublicKey());
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static bool SelfSigned(X509Certificate2 c) => SignedBy(c, c);

    public static X509Certificate2 FindIssuer(X509Certificate2 c, IEnumerable<X509Certificate2> pool) => pool.FirstOrDefault(i => SignedBy(c, i));

    /// <summary>The chain from c (first) upwards, as far as issuers are found in the pool.</summary>
    public static List<X509Certificate2> BuildChain(X509Certificate2 c, IEnumerable<X509Certificate2> pool)
    {
        List<X509Certificate2> chain = new List<X509Certificate2> { c };
        List<X509Certificate2> p = pool.ToList();
        while (chain.Count < 10 && !SelfSigned(chain[chain.Count - 1]))
        {
            X509Certificate2 i = FindIssuer(chain[chain.Count - 1], p);
            if (i == null || chain.Any(x => x.Thumbprint == i.Thumbprint)) break;
            chain.Add(i);
        }
        return chain;
    }

    /// <summary>DER-encoded ASN.1 as XML: one element per value (sequence, set, int, oid, octets, bits, bool, null, string, contextN).</summary>
    public static string AsnXml(byte[] der)
    {
        StringBuilder sb = new StringBuilder();
        AsnReader r = new AsnReader(der, AsnEncodingRules.BER);
        while (r.HasData) AsnXml(r, sb);
        return sb.ToString();
    }

    static void AsnXml(AsnReader r, StringBuilder sb)
    {
        Asn1Tag t = r.PeekTag();
        if (t.TagClass != TagClass.Universal)
        {
            string name = "context" + t.TagValue;
            if (t.IsConstructed)
            {
                AsnReader inner = r.ReadSequence(t);
                sb.Append('<').Append(name).Append('>');
                while (inner.HasData) AsnXml(inner, sb);
                sb.Append("</").Append(name).Append('>');
            }
            else sb.Append('<').Append(name).Append('>').Append(Convert.ToHexString(r.ReadOctetString(t))).Append("</").Append(name).Append('>');
            return;
        }
        void El(string tag, string v) => sb.Append('<').Append(tag).Append('>').Append(System.Security.SecurityElement.Escape(v)).Append("</").Append(tag).Append('>');
        switch ((UniversalTagNumber)t.TagValue)
        {
            case UniversalTagNumber.Sequence:
            case UniversalTagNumber.Set:
                string tag = t.TagValue == (int)UniversalTagNumber.Set ? "set" : "sequence";
                AsnReader inner = t.TagValue == (int)UniversalTagNumber.Set ? r.ReadSetOf(skipSortOrderValidation: true) : r.ReadSequence();
                sb.Append('<').Append(tag).Append('>');
                while (inner.HasData) AsnXml(inner, sb);
                sb.Append("</").Append(tag).Append('>');
                break;
            case UniversalTagNumber.Integer: El("int", Convert.ToHexString(r.ReadIntegerBytes().Span)); break;
            case UniversalTagNumber.ObjectIdentifier: El("oid", r.ReadObjectIdentifier()); break;
            case UniversalTagNumber.OctetString: El("octets", Convert.ToBase64String(r.ReadOctetString())); break;
            case UniversalTagNumber.BitString: El("bits", Convert.ToHexString(r.ReadBitString(out _))); break;
            case UniversalTagNumber.Boolean: El("bool", r.ReadBoolean() ? "1" : "0"); break;
            case UniversalTagNumber.Null: r.ReadNull(); sb.Append("<null />"); break;
            case UniversalTagNumber.UTF8String:
            case UniversalTagNumber.PrintableString:
            case UniversalTagNumber.IA5String:
            case UniversalTagNumber.BMPString:
            case UniversalTagNumber.T61String:
            case UniversalTagNumber.VisibleString:
                El(((UniversalTagNumber)t.TagValue).ToString().Replace("String", "").ToLowerInvariant(), r.ReadCharacterString((UniversalTagNumber)t.TagValue));
                break;
            case UniversalTagNumber.UtcTime: El("utctime", Iso(r.ReadUtcTime().UtcDateTime)); break;
            case UniversalTagNumber.GeneralizedTime: El("gentime", Iso(r.ReadGeneralizedTime().UtcDateTime)); break;
            default: El("asn" + t.TagValue, Convert.ToHexString(r.ReadEncodedValue().Span)); break;
        }
    }
}

public static class CertExports
{
    static CertObj O(IntPtr h) => H.Get<CertObj>(h);

    static IntPtr S(IntPtr h, Func<CertObj, string> f) => H.Str<CertObj>(h, f);

    static int R(IntPtr h, Func<CertObj, bool> f) => H.Run<CertObj>(h, f);

    /// <summary>A property read off the loaded certificate; 0 when none is loaded.</summary>
    static int Flag(IntPtr h, Func<CertObj, bool> f)
    {
        CertObj o = O(h);
        try
        {
            return H.B(o.Cert != null && f(o));
        }
        catch (Exception e)
        {
            o.Fail(e.Message);
            return 0;
        }
    }

    static IntPtr Prop(IntPtr h, Func<CertObj, string> f)
    {
        CertObj o = O(h);
        try
        {
            return o.Out(o.Cert == null ? "" : f(o));
        }
        catch (Exception e)
        {
            o.Fail(e.Message);
            return o.Out("");
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_CreateW")]
    static IntPtr Create() => H.New(new CertObj());

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_authorityKeyIdW")]
    static IntPtr AuthorityKeyId(IntPtr h) => Prop(h, o =>
    {
        X509AuthorityKeyIdentifierExtension e = o.C.Extensions.OfType<X509AuthorityKeyIdentifierExtension>().FirstOrDefault();
        return e?.KeyIdentifier == null ? "" : Convert.ToHexString(e.KeyIdentifier.Value.Span);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getAvoidWindowsPkAccessW")]
    static int GetAvoidWindowsPkAccess(IntPtr h) => H.B(O(h).AvoidWindowsPkAccess);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_putAvoidWindowsPkAccessW")]
    static void PutAvoidWindowsPkAccess(IntPtr h, int newVal) => O(h).AvoidWindowsPkAccess = newVal != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getCertVersionW")]
    static int GetCertVersion(IntPtr h) => O(h).Cert?.Version ?? 0;

    /// <summary>No Windows CSP here: empty.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_cspNameW")]
    static IntPtr CspName(IntPtr h) => O(h).Out("");

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr newVal) => H.PutDebugLogFilePath(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getExpiredW")]
    static int GetExpired(IntPtr h) => Flag(h, o => o.C.NotAfter.ToUniversalTime() < DateTime.UtcNow);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getForClientAuthenticationW")]
    static int GetForClientAuthentication(IntPtr h) => Flag(h, o => o.HasEku("1.3.6.1.5.5.7.3.2"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getForCodeSigningW")]
    static int GetForCodeSigning(IntPtr h) => Flag(h, o => o.HasEku("1.3.6.1.5.5.7.3.3"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getForSecureEmailW")]
    static int GetForSecureEmail(IntPtr h) => Flag(h, o => o.HasEku("1.3.6.1.5.5.7.3.4"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getForServerAuthenticationW")]
    static int GetForServerAuthentication(IntPtr h) => Flag(h, o => o.HasEku("1.3.6.1.5.5.7.3.1"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getForTimeStampingW")]
    static int GetForTimeStamping(IntPtr h) => Flag(h, o => o.HasEku("1.3.6.1.5.5.7.3.8"));

    /// <summary>Key containers are a Windows thing: never.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getHasKeyContainerW")]
    static int GetHasKeyContainer(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getIntendedKeyUsageW")]
    static uint GetIntendedKeyUsage(IntPtr h) => (uint)(O(h).Cert?.Extensions.OfType<X509KeyUsageExtension>().FirstOrDefault()?.KeyUsages ?? 0);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getIsRootW")]
    static int GetIsRoot(IntPtr h) => Flag(h, o => Pki.SelfSigned(o.C));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_issuerCW")]
    static IntPtr IssuerC(IntPtr h) => Prop(h, o => o.Dn(true, "2.5.4.6"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_issuerCNW")]
    static IntPtr IssuerCN(IntPtr h) => Prop(h, o => o.Dn(true, "2.5.4.3"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_issuerDNW")]
    static IntPtr IssuerDN(IntPtr h) => Prop(h, o => o.C.IssuerName.Name);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_issuerEW")]
    static IntPtr IssuerE(IntPtr h) => Prop(h, o => o.Dn(true, "1.2.840.113549.1.9.1"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_issuerLW")]
    static IntPtr IssuerL(IntPtr h) => Prop(h, o => o.Dn(true, "2.5.4.7"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_issuerOW")]
    static IntPtr IssuerO(IntPtr h) => Prop(h, o => o.Dn(true, "2.5.4.10"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_issuerOUW")]
    static IntPtr IssuerOU(IntPtr h) => Prop(h, o => o.Dn(true, "2.5.4.11"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_issuerSW")]
    static IntPtr IssuerS(IntPtr h) => Prop(h, o => o.Dn(true, "2.5.4.8"));

    /// <summary>
    /// Always empty in this stub. On Windows the real library gives the name of the key container
    /// that holds the certificate's private key.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_keyContainerNameW")]
    static IntPtr KeyContainerName(IntPtr h) => O(h).Out("");

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int newVal) => H.PutSuccess(h, newVal);

    /// <summary>
    /// Always 0 in this stub, whatever the key. On Windows the real library reports whether the
    /// private key sits in the machine key set rather than the user's.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getMachineKeysetW")]
    static int GetMachineKeyset(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ocspUrlW")]
    static IntPtr OcspUrl(IntPtr h) => Prop(h, o => o.C.Extensions.OfType<X509AuthorityInformationAccessExtension>().FirstOrDefault()?.EnumerateOcspUris().FirstOrDefault() ?? "");

    /// <summary>
    /// This stub reports only whether a private key is held. The real library gives false for a key
    /// that is marked as not exportable, even when the certificate has one.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getPrivateKeyExportableW")]
    static int GetPrivateKeyExportable(IntPtr h) => H.B(O(h).Key != null);

    /// <summary>Only CheckRevoked can tell, and it needs the CA's OCSP responder: false until then.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getRevokedW")]
    static int GetRevoked(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_rfc822NameW")]
    static IntPtr Rfc822Name(IntPtr h) => Prop(h, o => o.Rfc822Names());

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getSelfSignedW")]
    static int GetSelfSigned(IntPtr h) => Flag(h, o => Pki.SelfSigned(o.C));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_serialDecimalW")]
    static IntPtr SerialDecimal(IntPtr h) => Prop(h, o => new BigInteger(o.C.SerialNumberBytes.Span, true, true).ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_serialNumberW")]
    static IntPtr SerialNumber(IntPtr h) => Prop(h, o => o.C.SerialNumber);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_sha1ThumbprintW")]
    static IntPtr Sha1Thumbprint(IntPtr h) => Prop(h, o => o.C.Thumbprint);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getSignatureVerifiedW")]
    static int GetSignatureVerified(IntPtr h) => Flag(h, o => o.SignatureVerified());

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getSilentW")]
    static int GetSilent(IntPtr h) => 1;

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getSmartCardNoDialogW")]
    static int GetSmartCardNoDialog(IntPtr h) => H.B(O(h).SmartCardNoDialog);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_putSmartCardNoDialogW")]
    static void PutSmartCardNoDialog(IntPtr h, int newVal) => O(h).SmartCardNoDialog = newVal != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_smartCardPinW")]
    static IntPtr SmartCardPin(IntPtr h) => O(h).Out(O(h).SmartCardPin);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_putSmartCardPinW")]
    static void PutSmartCardPin(IntPtr h, IntPtr newVal) => O(h).SmartCardPin = H.S(newVal) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_subjectCW")]
    static IntPtr SubjectC(IntPtr h) => Prop(h, o => o.Dn(false, "2.5.4.6"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_subjectCNW")]
    static IntPtr SubjectCN(IntPtr h) => Prop(h, o => o.Dn(false, "2.5.4.3"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_subjectDNW")]
    static IntPtr SubjectDN(IntPtr h) => Prop(h, o => o.C.SubjectName.Name);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_subjectEW")]
    static IntPtr SubjectE(IntPtr h) => Prop(h, o => o.Dn(false, "1.2.840.113549.1.9.1"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_subjectKeyIdW")]
    static IntPtr SubjectKeyId(IntPtr h) => Prop(h, o => o.C.Extensions.OfType<X509SubjectKeyIdentifierExtension>().FirstOrDefault()?.SubjectKeyIdentifier ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_subjectLW")]
    static IntPtr SubjectL(IntPtr h) => Prop(h, o => o.Dn(false, "2.5.4.7"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_subjectOW")]
    static IntPtr SubjectO(IntPtr h) => Prop(h, o => o.Dn(false, "2.5.4.10"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_subjectOUW")]
    static IntPtr SubjectOU(IntPtr h) => Prop(h, o => o.Dn(false, "2.5.4.11"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_subjectSW")]
    static IntPtr SubjectS(IntPtr h) => Prop(h, o => o.Dn(false, "2.5.4.8"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getTrustedRootW")]
    static int GetTrustedRoot(IntPtr h) => Flag(h, o => o.TrustedRoot());

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_validFromStrW")]
    static IntPtr ValidFromStr(IntPtr h) => Prop(h, o => o.C.NotBefore.ToUniversalTime().ToString("r"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_validToStrW")]
    static IntPtr ValidToStr(IntPtr h) => Prop(h, o => o.C.NotAfter.ToUniversalTime().ToString("r"));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int newVal) => H.PutVerbose(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    /// <summary>1 revoked, 0 good, -1 unknown: an OCSP request needs the CA's responder, which no local server plays.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_CheckRevokedW")]
    static int CheckRevoked(IntPtr h) => H.Int<CertObj>(h, o =>
    {
        string url = o.C.Extensions.OfType<X509AuthorityInformationAccessExtension>().FirstOrDefault()?.EnumerateOcspUris().FirstOrDefault();
        o.Fail(url == null ? "The certificate names no OCSP responder, so its revocation status is unknown." : "Checking revocation needs the OCSP responder " + url + ", which is not reachable here.");
        return -1;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_CheckSmartCardPinW")]
    static int CheckSmartCardPin(IntPtr h) => H.Int<CertObj>(h, o => { o.Fail("CheckSmartCardPin needs a smart card reader, which this machine lacks."); return -1; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ExportCertDerW")]
    static int ExportCertDer(IntPtr h, IntPtr pRetVal) => H.Bytes<CertObj>(h, pRetVal, o => o.C.RawData);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ExportCertDerBdW")]
    static int ExportCertDerBd(IntPtr h, IntPtr cerData) => R(h, o => { H.Get<BinDataObj>(cerData).Append(o.C.RawData); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ExportCertDerFileW")]
    static int ExportCertDerFile(IntPtr h, IntPtr path) => R(h, o => { File.WriteAllBytes(H.S(path), o.C.RawData); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_exportCertPemW")]
    static IntPtr ExportCertPem(IntPtr h) => S(h, o => Pki.Pem("CERTIFICATE", o.C.RawData));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ExportCertPemFileW")]
    static int ExportCertPemFile(IntPtr h, IntPtr path) => R(h, o => { File.WriteAllText(H.S(path), Pki.Pem("CERTIFICATE", o.C.RawData)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_exportCertXmlW")]
    static IntPtr ExportCertXml(IntPtr h) => S(h, o => o.Xml());

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ExportPrivateKeyW")]
    static IntPtr ExportPrivateKey(IntPtr h) => H.NewObj<CertObj>(h, o =>
        o.Key == null ? Pki.None(o, "The certificate has no private key.") : new PrivateKeyObj { Key = o.Key });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ExportPublicKeyW")]
    static IntPtr ExportPublicKey(IntPtr h) => H.NewObj<CertObj>(h, o => new PublicKeyObj { Key = Pki.PublicOf(o.C) });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ExportToPfxBdW")]
    static int ExportToPfxBd(IntPtr h, IntPtr password, int includeCertChain, IntPtr pfxData) =>
        R(h, o => { H.Get<BinDataObj>(pfxData).Append(o.ToPfx(H.S(password), includeCertChain != 0)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ExportToPfxDataW")]
    static int ExportToPfxData(IntPtr h, IntPtr password, int includeCertChain, IntPtr pRetVal) =>
        H.Bytes<CertObj>(h, pRetVal, o => o.ToPfx(H.S(password), includeCertChain != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_ExportToPfxFileW")]
    static int ExportToPfxFile(IntPtr h, IntPtr pfxFilename, IntPtr pfxPassword, int bIncludeCertChain) =>
        R(h, o => { File.WriteAllBytes(H.S(pfxFilename), o.ToPfx(H.S(pfxPassword), bIncludeCertChain != 0)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_FindIssuerW")]
    static IntPtr FindIssuer(IntPtr h) => H.NewObj<CertObj>(h, o =>
    {
        X509Certificate2 i = Pki.FindIssuer(o.C, o.Pool().Prepend(o.C));
        if (i == null) o.Fail("The issuer's certificate was not found (looked in the certificates loaded with it, the vault and the trusted roots).");
        return i == null ? null : CertObj.Of(i, null, o.Others);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_GetCertChainW")]
    static IntPtr GetCertChain(IntPtr h) => H.NewObj<CertObj>(h, o => new CertChainObj { Certs = o.Chain() });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getEncodedW")]
    static IntPtr GetEncoded(IntPtr h) => S(h, o => Convert.ToBase64String(o.C.RawData));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getExtensionAsXmlW")]
    static IntPtr GetExtensionAsXml(IntPtr h, IntPtr oid) => S(h, o =>
    {
        X509Extension e = o.C.Extensions[H.S(oid)];
        if (e == null) o.Fail("The certificate has no extension " + H.S(oid) + ".");
        return e == null ? null : Pki.AsnXml(e.RawData);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getPrivateKeyPemW")]
    static IntPtr GetPrivateKeyPem(IntPtr h) => S(h, o =>
    {
        if (o.Key == null) o.Fail("The certificate has no private key.");
        return o.Key == null ? null : Pki.KeyPem(o.Key, "pkcs8");
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_getSpkiFingerprintW")]
    static IntPtr GetSpkiFingerprint(IntPtr h, IntPtr hashAlg, IntPtr encoding) =>
        S(h, o => Enc.Encode(Crypt2Obj.Hash(H.S(hashAlg), o.C.PublicKey.ExportSubjectPublicKeyInfo()), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_GetValidFromDtW")]
    static IntPtr GetValidFromDt(IntPtr h) => H.NewObj<CertObj>(h, o => new CkDateTimeObj { Utc = o.C.NotBefore.ToUniversalTime() });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_GetValidToDtW")]
    static IntPtr GetValidToDt(IntPtr h) => H.NewObj<CertObj>(h, o => new CkDateTimeObj { Utc = o.C.NotAfter.ToUniversalTime() });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_hashOfW")]
    static IntPtr HashOf(IntPtr h, IntPtr part, IntPtr hashAlg, IntPtr encoding) => S(h, o => o.Hash(H.S(part), H.S(hashAlg), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_HasPrivateKeyW")]
    static int HasPrivateKey(IntPtr h) => H.B(O(h).Key != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LinkPrivateKeyW")]
    static int LinkPrivateKey(IntPtr h, IntPtr keyContainerName, int bMachineKeyset, int bForSigning) =>
        R(h, o => o.Fail("LinkPrivateKey needs a Windows key container, which this machine lacks."));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadByCommonNameW")]
    static int LoadByCommonName(IntPtr h, IntPtr cn) => R(h, o => o.Fail("LoadByCommonName searches the Windows certificate stores, which this machine lacks."));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadByEmailAddressW")]
    static int LoadByEmailAddress(IntPtr h, IntPtr emailAddress) => R(h, o => o.Fail("LoadByEmailAddress searches the Windows certificate stores, which this machine lacks."));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadByIssuerAndSerialNumberW")]
    static int LoadByIssuerAndSerialNumber(IntPtr h, IntPtr issuerCN, IntPtr serialNumber) =>
        R(h, o => o.Fail("LoadByIssuerAndSerialNumber searches the Windows certificate stores, which this machine lacks."));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadFromBase64W")]
    static int LoadFromBase64(IntPtr h, IntPtr encodedCert) => R(h, o => o.Load(Encoding.ASCII.GetBytes(H.S(encodedCert) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadFromBdW")]
    static int LoadFromBd(IntPtr h, IntPtr certBytes) => R(h, o => o.Load(H.Get<BinDataObj>(certBytes).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadFromBinaryW")]
    static int LoadFromBinary(IntPtr h, IntPtr data) => R(h, o => o.Load(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadFromFileW")]
    static int LoadFromFile(IntPtr h, IntPtr path) => R(h, o => o.Load(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadFromSmartcardW")]
    static int LoadFromSmartcard(IntPtr h, IntPtr csp) => R(h, o => o.Fail("LoadFromSmartcard needs a smart card reader, which this machine lacks."));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadPemW")]
    static int LoadPem(IntPtr h, IntPtr strPem) => R(h, o => o.Load(Encoding.ASCII.GetBytes(H.S(strPem) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadPfxBdW")]
    static int LoadPfxBd(IntPtr h, IntPtr pfxData, IntPtr password) => R(h, o => o.LoadPfx(H.Get<BinDataObj>(pfxData).Bytes(), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadPfxDataW")]
    static int LoadPfxData(IntPtr h, IntPtr pfxData, IntPtr password) => R(h, o => o.LoadPfx(H.In(pfxData), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadPfxFileW")]
    static int LoadPfxFile(IntPtr h, IntPtr pfxPath, IntPtr password) => R(h, o => o.LoadPfx(File.ReadAllBytes(H.S(pfxPath)), H.S(password)));

    /// <summary>Takes the certificate that a finished task returned.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_LoadTaskResultW")]
    static int LoadTaskResult(IntPtr h, IntPtr task) => R(h, o =>
    {
        if (H.Get<TaskObj>(task)?.Result is not CertObj c) return o.Fail("The task has no certificate as its result.");
        o.Cert = c.Cert; o.Key = c.Key; o.Others = c.Others;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_PemFileToDerFileW")]
    static int PemFileToDerFile(IntPtr h, IntPtr fromPath, IntPtr toPath) =>
        R(h, o => { File.WriteAllBytes(H.S(toPath), Pki.LoadCert(File.ReadAllBytes(H.S(fromPath))).RawData); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    /// <summary>Writes the certificate as DER (PEM when the file name ends in .pem).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_SaveToFileW")]
    static int SaveToFile(IntPtr h, IntPtr path) => R(h, o =>
    {
        string p = H.S(path);
        if (p.EndsWith(".pem", StringComparison.OrdinalIgnoreCase)) File.WriteAllText(p, Pki.Pem("CERTIFICATE", o.C.RawData));
        else File.WriteAllBytes(p, o.C.RawData);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_SetFromEncodedW")]
    static int SetFromEncoded(IntPtr h, IntPtr encodedCert) => R(h, o => o.Load(Encoding.ASCII.GetBytes(H.S(encodedCert) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_SetPrivateKeyW")]
    static int SetPrivateKey(IntPtr h, IntPtr privKey) => R(h, o => o.SetKey(H.Get<PrivateKeyObj>(privKey)?.Key));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_SetPrivateKeyPemW")]
    static int SetPrivateKeyPem(IntPtr h, IntPtr privKeyPem) => R(h, o => o.SetKey(Pki.PemKeys(H.S(privKeyPem), null).FirstOrDefault()));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_UseCertVaultW")]
    static int UseCertVault(IntPtr h, IntPtr vault) => R(h, o => (o.Vault = H.Get<XmlCertVaultObj>(vault)) != null || o.Fail("No vault was given."));

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_VerifySignatureW")]
    static int VerifySignature(IntPtr h) => R(h, o =>
    {
        X509Certificate2 i = Pki.FindIssuer(o.C, o.Pool().Prepend(o.C));
        return i != null || o.Fail("The certificate's signature was not verified: no issuer certificate whose key verifies it was found.");
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCertU_x509PKIPathv1W")]
    static IntPtr X509PKIPathv1(IntPtr h) => S(h, o => o.PkiPath());
}

/// <summary>Certificates and keys held together, as a PEM file or a PFX holds them (Pem, Pfx, CertStore).</summary>
public class CertKeys
{
    public List<X509Certificate2> Certs = new List<X509Certificate2>();
    public List<AsymmetricAlgorithm> Keys = new List<AsymmetricAlgorithm>();
    public List<AsymmetricAlgorithm> PublicKeys = new List<AsymmetricAlgorithm>();
    public List<byte[]> Csrs = new List<byte[]>();
    public List<byte[]> Crls = new List<byte[]>();

    public void Clear()
    {
        Certs.Clear(); Keys.Clear(); PublicKeys.Clear(); Csrs.Clear(); Crls.Clear();
    }

    public CertKeys Copy() => new CertKeys { Certs = Certs.ToList(), Keys = Keys.ToList(), PublicKeys = PublicKeys.ToList(), Csrs = Csrs.ToList(), Crls = Crls.ToList() };

    public void AddCert(X509Certificate2 c)
    {
        if (!Certs.Any(x => x.Thumbprint == c.Thumbprint)) Certs.Add(Pki.Plain(c));
    }

    public void AddKey(AsymmetricAlgorithm k)
    {
        byte[] spki = k.ExportSubjectPublicKeyInfo();
        if (!Keys.Any(x => x.ExportSubjectPublicKeyInfo().AsSpan().SequenceEqual(spki))) Keys.Add(k);
    }

    /// <summary>Adds a PFX's certificates and keys.</summary>
    public void AddPfx(byte[] pfx, string password)
    {
        foreach (X509Certificate2 c in Pki.LoadPfx(pfx, password).OrderBy(c => !c.HasPrivateKey))
        {
            if (c.HasPrivateKey) AddKey(Pki.KeyOf(c));
            AddCert(c);
        }
    }

    /// <summary>Adds what a PEM holds: certificates, private keys (decrypted with password), public keys, CSRs, CRLs, PKCS#7 bundles.</summary>
    public void AddPem(string text, string password)
    {
        List<(string Label, byte[] Der)> blocks = Pki.PemBlocks(text);
        if (blocks.Count == 0) throw new CryptographicException("The text holds no PEM blocks.");
        foreach ((string label, byte[] der) in blocks)
        {
            AsymmetricAlgorithm k = Pki.KeyFromBlock(label, der, password), pub = Pki.PublicFromBlock(label, der);
            if (k != null) AddKey(k);
            else if (pub != null) PublicKeys.Add(pub);
            else if (label.EndsWith("CERTIFICATE")) AddCert(X509CertificateLoader.LoadCertificate(der));
            else if (label.EndsWith("CERTIFICATE REQUEST")) Csrs.Add(der);
            else if (label == "X509 CRL") Crls.Add(der);
            else if (label == "PKCS7") AddP7b(der);
        }
    }

    /// <summary>Adds the certificates of a PKCS#7 SignedData (a .p7b/.p7c bundle), DER or PEM.</summary>
    public void AddP7b(byte[] data)
    {
        string text = Encoding.ASCII.GetString(data);
        if (text.Contains("-----BEGIN")) data = Pki.PemBlocks(text).First(b => b.Label == "PKCS7").Der;
        SignedCms cms = new SignedCms();
        cms.Decode(data);
        foreach (X509Certificate2 c in cms.Certificates) AddCert(c);
    }

    public AsymmetricAlgorithm KeyFor(X509Certificate2 c) => Keys.FirstOrDefault(k => Pki.Matches(c, k));

    public X509Certificate2 CertFor(AsymmetricAlgorithm k) => Certs.FirstOrDefault(c => Pki.Matches(c, k));

    public CertObj CertAt(int i)
    {
        if (i < 0 || i >= Certs.Count) throw new ArgumentOutOfRangeException(nameof(i), "No certificate at index " + i + ".");
        return CertObj.Of(Certs[i], KeyFor(Certs[i]), Certs);
    }

    public AsymmetricAlgorithm KeyAt(int i) =>
        i >= 0 && i < Keys.Count ? Keys[i] : throw new ArgumentOutOfRangeException(nameof(i), "No private key at index " + i + ".");

    /// <summary>The chain of the certificate that goes with key k, leaf first, as far as it goes in these certificates.</summary>
    public List<X509Certificate2> ChainOf(AsymmetricAlgorithm k)
    {
        X509Certificate2 c = CertFor(k);
        return c == null ? new List<X509Certificate2>() : Pki.BuildChain(c, Certs);
    }

    public byte[] ToPfx(string password) => Pki.BuildPfx(Keys.Select(k => (CertFor(k), k)), Certs, password);

    static bool IsCa(X509Certificate2 c) =>
        c.Extensions.OfType<X509BasicConstraintsExtension>().FirstOrDefault()?.CertificateAuthority ?? Pki.SelfSigned(c);

    /// <summary>The items as PEM: private keys, public keys, then certificates (leaf first), CSRs and CRLs.</summary>
    public string ToPem(string keyFormat, string pubFormat, bool extendedAttrs = false, bool noKeys = false, bool noCerts = false,
        bool noCaCerts = false, string encryptAlg = null, string password = null)
    {
        StringBuilder sb = new StringBuilder();
        if (!noKeys)
            foreach (AsymmetricAlgorithm k in Keys)
            {
                X509Certificate2 c = CertFor(k);
                if (extendedAttrs && c != null) sb.Append("Key Attributes: subject=").Append(c.Subject).Append('\n');
                sb.Append(string.IsNullOrEmpty(password) ? Pki.KeyPem(k, keyFormat) : Pki.EncryptedKeyPem(k, encryptAlg, password));
            }
        foreach (AsymmetricAlgorithm k in PublicKeys) sb.Append(Pki.PublicPem(k, pubFormat));
        if (!noCerts)
            foreach (X509Certificate2 c in Certs)
            {
                if (noCaCerts && IsCa(c)) continue;
                if (extendedAttrs) sb.Append("subject=").Append(c.Subject).Append('\n').Append("issuer=").Append(c.Issuer).Append('\n');
                sb.Append(Pki.Pem("CERTIFICATE", c.RawData));
            }
        foreach (byte[] csr in Csrs) sb.Append(Pki.Pem("CERTIFICATE REQUEST", csr));
        foreach (byte[] crl in Crls) sb.Append(Pki.Pem("X509 CRL", crl));
        return sb.ToString();
    }
}
