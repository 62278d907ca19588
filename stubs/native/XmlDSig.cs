// Part of the stand-in for the native library: XmlDSig.
// Verifying XML signatures (XML-DSig): canonicalization by System.Security.Cryptography.Xml's C14N transforms, digests and signatures by .NET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace StandIn;

/// <summary>The XML-DSig pieces shared by XmlDSig and XmlDSigGen: algorithm URIs, canonicalization, digests.</summary>
public static class Dsig
{
    public const string Ns = "http://www.w3.org/2000/09/xmldsig#";
    public const string C14N = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
    public const string C14N11 = "http://www.w3.org/2006/12/xml-c14n11";
    public const string ExcC14N = "http://www.w3.org/2001/10/xml-exc-c14n#";
    public const string Enveloped = "http://www.w3.org/2000/09/xmldsig#enveloped-signature";

    /// <summary>The canonicalization URI for a name such as "EXCL_C14N", "C14N", "C14N_11", "Exc1.0", "1.0", "1.1" (with "Comments" for comments).</summary>
    public static string CanonUri(string name, bool withComments = false)
    {
        string n = (name ?? "").ToUpperInvariant();
        if (n.StartsWith("HTTP")) return name;
        withComments |= n.Contains("COMMENT");
        string uri = n.Contains("EXC") ? ExcC14N : n.Contains("11") || n.Contains("1.1") ? C14N11 : C14N;
        return uri + (withComments ? (uri == ExcC14N ? "WithComments" : "#WithComments") : "");
    }

    static readonly (string Name, string Uri)[] Digests =
    {
        ("sha1", "http://www.w3.org/2000/09/xmldsig#sha1"), ("sha256", "http://www.w3.org/2001/04/xmlenc#sha256"),
        ("sha384", "http://www.w3.org/2001/04/xmldsig-more#sha384"), ("sha512", "http://www.w3.org/2001/04/xmlenc#sha512"),
    };

    public static string DigestUri(string name)
    {
        string n = (name ?? "sha256").ToLowerInvariant().Replace("-", "");
        if (n.StartsWith("http")) return name;
        return Digests.FirstOrDefault(d => d.Name == (n.Length == 0 ? "sha256" : n)).Uri ?? throw new NotSupportedException("unsupported digest method \"" + name + "\"");
    }

    /// <summary>The hash of a digest or signature method URI, from the name in it (sha1, sha256, sha384, sha512).</summary>
    public static HashAlgorithmName HashOf(string uri)
    {
        string u = (uri ?? "").ToLowerInvariant();
        if (u.Contains("sha512")) return HashAlgorithmName.SHA512;
        if (u.Contains("sha384")) return HashAlgorithmName.SHA384;
        if (u.Contains("sha256")) return HashAlgorithmName.SHA256;
        if (u.Contains("sha1")) return HashAlgorithmName.SHA1;
        throw new NotSupportedException("unsupported algorithm \"" + uri + "\"");
    }

    public static byte[] Digest(string uri, byte[] data)
    {
        HashAlgorithmName h = HashOf(uri);
        if (h == HashAlgorithmName.SHA1) return SHA1.HashData(data);
        if (h == HashAlgorithmName.SHA384) return SHA384.HashData(data);
        if (h == HashAlgorithmName.SHA512) return SHA512.HashData(data);
        return SHA256.HashData(data);
    }

    public static string HashName(HashAlgorithmName h) => h.Name.ToLowerInvariant();

    /// <summary>The signature method URI for a key type and hash (PSS when pss).</summary>
    public static string SigUri(AsymmetricAlgorithm key, bool hmac, HashAlgorithmName h, bool pss)
    {
        string hn = HashName(h);
        if (hmac) return hn == "sha1" ? "http://www.w3.org/2000/09/xmldsig#hmac-sha1" : "http://www.w3.org/2001/04/xmldsig-more#hmac-" + hn;
        if (key is ECDsa) return "http://www.w3.org/2001/04/xmldsig-more#ecdsa-" + hn;
        if (key is RSA && pss) return "http://www.w3.org/2007/05/xmldsig-more#" + hn + "-rsa-MGF1";
        if (key is RSA) return hn == "sha1" ? "http://www.w3.org/2000/09/xmldsig#rsa-sha1" : "http://www.w3.org/2001/04/xmldsig-more#rsa-" + hn;
        throw new NotSupportedException("no XML signature method for a " + key?.GetType().Name + " key");
    }

    public static byte[] Sign(string sigUri, AsymmetricAlgorithm key, byte[] hmacKey, byte[] data)
    {
        HashAlgorithmName h = HashOf(sigUri);
        if (sigUri.Contains("hmac")) return Hmac(h, hmacKey ?? throw new InvalidOperationException("no HMAC key is set"), data);
        if (key is ECDsa e) return e.SignData(data, h);
        if (key is RSA r) return r.SignData(data, h, sigUri.Contains("MGF1") ? RSASignaturePadding.Pss : RSASignaturePadding.Pkcs1);
        throw new InvalidOperationException("no private key is set to sign with");
    }

    public static bool Verify(string sigUri, AsymmetricAlgorithm key, byte[] hmacKey, byte[] data, byte[] sig)
    {
        HashAlgorithmName h = HashOf(sigUri);
        if (sigUri.Contains("hmac")) return CryptographicOperations.FixedTimeEquals(Hmac(h, hmacKey ?? throw new InvalidOperationException("no HMAC key is set (SetHmacKey)"), data), sig);
        if (key is ECDsa e) return e.VerifyData(data, sig, h);
        if (key is RSA r) return r.VerifyData(data, sig, h, sigUri.Contains("MGF1") ? RSASignaturePadding.Pss : RSASignaturePadding.Pkcs1);
        throw new InvalidOperationException("no key to verify with: the signature has no usable KeyInfo and none was set");
    }

    static byte[] Hmac(HashAlgorithmName h, byte[] key, byte[] data)
    {
        if (h == HashAlgorithmName.SHA1) return HMACSHA1.HashData(key, data);
        if (h == HashAlgorithmName.SHA384) return HMACSHA384.HashData(key, data);
        if (h == HashAlgorithmName.SHA512) return HMACSHA512.HashData(key, data);
        return HMACSHA256.HashData(key, data);
    }

    public static XmlDocument Load(string xml)
    {
        XmlDocument d = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
        d.LoadXml(xml);
        return d;
    }

    /// <summary>The element whose Id (or ID, id, wsu:Id) attribute is id.</summary>
    public static XmlElement ById(XmlDocument doc, string id)
    {
        foreach (XmlElement e in doc.GetElementsByTagName("*"))
            foreach (XmlAttribute a in e.Attributes)
                if ((a.LocalName == "Id" || a.LocalName == "ID" || a.LocalName == "id") && a.Value == id) return e;
        throw new InvalidOperationException("no element has the Id \"" + id + "\"");
    }

    /// <summary>
    /// Canonical bytes of a whole document or of one element in its context (the namespaces in scope are carried
    /// onto a copy, as for a document subset). except (a Signature element) is left out, for the enveloped-signature transform.
    /// </summary>
    public static byte[] Canon(XmlNode node, string uri, string prefixList, XmlElement except = null)
    {
        XmlNode parent = except?.ParentNode, next = except?.NextSibling;
        parent?.RemoveChild(except);
        try
        {
            XmlDocument d;
            if (node is XmlDocument whole) d = whole;
            else
            {
                d = new XmlDocument { PreserveWhitespace = true };
                XmlElement copy = (XmlElement)d.ImportNode(node, true);
                d.AppendChild(copy);
                for (XmlNode a = node.ParentNode; a is XmlElement ae; a = a.ParentNode)
                    foreach (XmlAttribute attr in ae.Attributes)
                        if ((attr.Prefix == "xmlns" || attr.Name == "xmlns") && copy.GetAttributeNode(attr.Name) == null && !(attr.Name == "xmlns" && attr.Value.Length == 0))
                        {
                            XmlAttribute na = d.CreateAttribute(attr.Name, "http://www.w3.org/2000/xmlns/");
                            na.Value = attr.Value;
                            copy.Attributes.Append(na);
                        }
            }
            bool comments = uri.EndsWith("WithComments");
            // Every URI not starting with the exclusive one goes through the 1.0 transform, C14N
            // 1.1 included. So 1.1 input is canonicalized by the 1.0 rules in this stub, unlike
            // the native library, which applies C14N 1.1.
            Transform t = uri.StartsWith(ExcC14N) ? new XmlDsigExcC14NTransform(comments, string.IsNullOrWhiteSpace(prefixList) ? null : prefixList) : new XmlDsigC14NTransform(comments);
            t.LoadInput(d);
            MemoryStream ms = new MemoryStream();
            ((Stream)t.GetOutput(typeof(Stream))).CopyTo(ms);
            return ms.ToArray();
        }
        finally
        {
            if (parent != null) parent.InsertBefore(except, next);
        }
    }

    public static XmlElement Child(XmlElement e, string localName) => e?.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == localName && c.NamespaceURI == Ns);

    /// <summary>A key from KeyInfo: an X509Certificate, an RSAKeyValue, an issuer/serial or subject found in the vault.</summary>
    public static AsymmetricAlgorithm KeyFromKeyInfo(XmlElement keyInfo, XmlCertVaultObj vault, out X509Certificate2 cert)
    {
        cert = null;
        if (keyInfo == null) return null;
        foreach (XmlElement c in keyInfo.GetElementsByTagName("X509Certificate", Ns))
        {
            cert = X509CertificateLoader.LoadCertificate(Convert.FromBase64String(c.InnerText.Trim()));
            return (AsymmetricAlgorithm)cert.GetRSAPublicKey() ?? cert.GetECDsaPublicKey();
        }
        XmlElement rsa = keyInfo.GetElementsByTagName("RSAKeyValue", Ns).OfType<XmlElement>().FirstOrDefault();
        if (rsa != null)
        {
            RSA r = RSA.Create();
            r.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(Child(rsa, "Modulus").InnerText.Trim()), Exponent = Convert.FromBase64String(Child(rsa, "Exponent").InnerText.Trim()) });
            return r;
        }
        foreach (X509Certificate2 v in vault?.Certs ?? new List<X509Certificate2>())
        {
            string serial = keyInfo.GetElementsByTagName("X509SerialNumber", Ns).OfType<XmlElement>().FirstOrDefault()?.InnerText.Trim();
            string subject = keyInfo.GetElementsByTagName("X509SubjectName", Ns).OfType<XmlElement>().FirstOrDefault()?.InnerText.Trim();
            if ((serial != null && System.Numerics.BigInteger.Parse(serial).ToString() == new System.Numerics.BigInteger(v.GetSerialNumber()).ToString()) || (subject != null && v.SubjectName.Name == subject))
            {
                cert = v;
                return (AsymmetricAlgorithm)v.GetRSAPublicKey() ?? v.GetECDsaPublicKey();
            }
        }
        return null;
    }
}

public class XmlDSigObj : CkObj
{
    public string ExternalRefDirs = "";
    public bool IgnoreExternalRefs, WithComments;
    public int Selector, RefFailReason;
    public byte[] HmacKey;
    public AsymmetricAlgorithm PublicKey;
    public XmlCertVaultObj Vault;
    public XmlDocument Doc;
    public List<XmlElement> Signatures = new List<XmlElement>();
    public Dictionary<int, byte[]> RefData = new Dictionary<int, byte[]>();

    public void Load(string xml)
    {
        Doc = Dsig.Load(xml);
        Signatures = Doc.GetElementsByTagName("Signature", Dsig.Ns).OfType<XmlElement>().ToList();
        Selector = 0;
        RefData.Clear();
        if (Signatures.Count == 0) throw new InvalidOperationException("the XML has no Signature element");
    }

    public XmlElement Sig => Signatures.Count == 0 ? throw new InvalidOperationException("no signature is loaded") : Signatures[Math.Clamp(Selector, 0, Signatures.Count - 1)];

    public List<XmlElement> References => Dsig.Child(Sig, "SignedInfo").ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Reference").ToList();

    public XmlElement Reference(int i)
    {
        List<XmlElement> refs = References;
        if (i < 0 || i >= refs.Count) throw new ArgumentOutOfRangeException(nameof(i), "there is no reference " + i + " (" + refs.Count + " in all)");
        return refs[i];
    }

    public static bool IsExternal(XmlElement r)
    {
        string uri = r.GetAttribute("URI");
        return uri.Length > 0 && !uri.StartsWith("#");
    }

    /// <summary>
    /// Checks one reference's digest. RefFailReason: 0 ok, 1 digest mismatch, 2 external data not available,
    /// 3 an unsupported transform.
    /// </summary>
    public bool VerifyReference(int i)
    {
        XmlElement r = Reference(i);
        string uri = r.GetAttribute("URI");
        string digestUri = Dsig.Child(r, "DigestMethod")?.GetAttribute("Algorithm");
        byte[] expected = Convert.FromBase64String(Dsig.Child(r, "DigestValue")?.InnerText.Trim() ?? "");
        byte[] data;
        List<XmlElement> transforms = Dsig.Child(r, "Transforms")?.ChildNodes.OfType<XmlElement>().ToList() ?? new List<XmlElement>();
        if (IsExternal(r))
        {
            if (IgnoreExternalRefs) return true;
            if (!RefData.TryGetValue(i, out data))
            {
                string file = ExternalRefDirs.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(d => Path.Combine(d, Path.GetFileName(uri))).FirstOrDefault(File.Exists);
                if (file == null)
                {
                    RefFailReason = 2;
                    return Fail("the data of external reference " + i + " (" + uri + ") is not available: use SetRefData* or ExternalRefDirs");
                }
                data = File.ReadAllBytes(file);
            }
            foreach (XmlElement t in transforms)
            {
                string alg = t.GetAttribute("Algorithm");
                if (alg.StartsWith(Dsig.C14N) || alg.StartsWith(Dsig.ExcC14N) || alg.StartsWith(Dsig.C14N11))
                    data = Dsig.Canon(Dsig.Load(Encoding.UTF8.GetString(data)), alg, PrefixList(t));
            }
        }
        else
        {
            XmlNode node = uri.Length == 0 ? Doc : Dsig.ById(Doc, uri.Substring(1));
            string canon = Dsig.C14N + (WithComments && uri.Length > 0 ? "#WithComments" : "");
            string prefixes = null;
            bool enveloped = false;
            foreach (XmlElement t in transforms)
            {
                string alg = t.GetAttribute("Algorithm");
                if (alg == Dsig.Enveloped) enveloped = true;
                else if (alg.StartsWith(Dsig.C14N) || alg.StartsWith(Dsig.ExcC14N) || alg.StartsWith(Dsig.C14N11))
                {
                    canon = alg;
                    prefixes = PrefixList(t);
                }
                else
                {
                    RefFailReason = 3;
                    return Fail("reference " + i + " uses the transform " + alg + ", which is not supported");
                }
            }
            if (uri.Length == 0 && canon.EndsWith("WithComments")) canon = canon[..^"WithComments".Length].TrimEnd('#');
            data = Dsig.Canon(node, canon, prefixes, enveloped ? Sig : null);
        }
        if (CryptographicOperations.FixedTimeEquals(Dsig.Digest(digestUri, data), expected)) return true;
        RefFailReason = 1;
        return Fail("the digest of reference " + i + " (URI \"" + uri + "\") does not match: the referenced content has changed");
    }

    static string PrefixList(XmlElement transform) =>
        transform.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == "InclusiveNamespaces")?.GetAttribute("PrefixList");

    public bool VerifySignature(bool refs)
    {
        RefFailReason = 0;
        XmlElement sig = Sig;
        XmlElement si = Dsig.Child(sig, "SignedInfo") ?? throw new InvalidOperationException("the Signature has no SignedInfo");
        XmlElement cm = Dsig.Child(si, "CanonicalizationMethod");
        string sigUri = Dsig.Child(si, "SignatureMethod")?.GetAttribute("Algorithm") ?? throw new InvalidOperationException("no SignatureMethod");
        byte[] value = Convert.FromBase64String(Dsig.Child(sig, "SignatureValue")?.InnerText.Trim() ?? "");
        AsymmetricAlgorithm key = PublicKey ?? Dsig.KeyFromKeyInfo(Dsig.Child(sig, "KeyInfo"), Vault, out _);
        byte[] canon = Dsig.Canon(si, cm?.GetAttribute("Algorithm") ?? Dsig.C14N, cm == null ? null : PrefixList(cm));
        if (!Dsig.Verify(sigUri, key, HmacKey, canon, value)) return Fail("the SignatureValue does not verify over the SignedInfo");
        if (refs)
            for (int i = 0; i < References.Count; i++)
                if (!VerifyReference(i)) return false;
        return true;
    }
}

public static class XmlDSigExports
{
    static XmlDSigObj O(IntPtr h) => H.Get<XmlDSigObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_CreateW")]
    static IntPtr Create() => H.New(new XmlDSigObj());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_externalRefDirsW")]
    static IntPtr GetExternalRefDirs(IntPtr h) => O(h).Out(O(h).ExternalRefDirs);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putExternalRefDirsW")]
    static void PutExternalRefDirs(IntPtr h, IntPtr v) => O(h).ExternalRefDirs = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getIgnoreExternalRefsW")]
    static int GetIgnoreExternalRefs(IntPtr h) => H.B(O(h).IgnoreExternalRefs);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putIgnoreExternalRefsW")]
    static void PutIgnoreExternalRefs(IntPtr h, int v) => O(h).IgnoreExternalRefs = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getNumReferencesW")]
    static int GetNumReferences(IntPtr h) => O(h).Signatures.Count == 0 ? 0 : O(h).References.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getNumSignaturesW")]
    static int GetNumSignatures(IntPtr h) => O(h).Signatures.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getRefFailReasonW")]
    static int GetRefFailReason(IntPtr h) => O(h).RefFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getSelectorW")]
    static int GetSelector(IntPtr h) => O(h).Selector;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putSelectorW")]
    static void PutSelector(IntPtr h, int v) => O(h).Selector = v;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getWithCommentsW")]
    static int GetWithComments(IntPtr h) => H.B(O(h).WithComments);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putWithCommentsW")]
    static void PutWithComments(IntPtr h, int v) => O(h).WithComments = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_canonicalizeFragmentW")]
    static IntPtr CanonicalizeFragment(IntPtr h, IntPtr xml, IntPtr fragmentId, IntPtr version, IntPtr prefixList, int withComments) =>
        H.Str<XmlDSigObj>(h, o => Encoding.UTF8.GetString(Dsig.Canon(Dsig.ById(Dsig.Load(H.S(xml)), H.S(fragmentId)), Dsig.CanonUri(H.S(version), withComments != 0), H.S(prefixList))));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_canonicalizeXmlW")]
    static IntPtr CanonicalizeXml(IntPtr h, IntPtr xml, IntPtr version, int withComments) =>
        H.Str<XmlDSigObj>(h, o => Encoding.UTF8.GetString(Dsig.Canon(Dsig.Load(H.S(xml)), Dsig.CanonUri(H.S(version), withComments != 0), null)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_GetCertsW")]
    static int GetCerts(IntPtr h, IntPtr sa) => H.Run<XmlDSigObj>(h, o =>
    {
        XmlElement ki = Dsig.Child(o.Sig, "KeyInfo");
        List<string> certs = ki?.GetElementsByTagName("X509Certificate", Dsig.Ns).OfType<XmlElement>().Select(e => e.InnerText.Trim()).ToList() ?? new List<string>();
        if (certs.Count == 0) return o.Fail("the signature's KeyInfo holds no X509Certificate");
        H.Get<StringArrayObj>(sa).Items.AddRange(certs);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_GetKeyInfoW")]
    static IntPtr GetKeyInfo(IntPtr h) => H.NewObj<XmlDSigObj>(h, o =>
    {
        XmlElement ki = Dsig.Child(o.Sig, "KeyInfo");
        if (ki != null) return XmlObj.Parse(ki.OuterXml);
        o.Fail("the signature has no KeyInfo");
        return null;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_GetPublicKeyW")]
    static IntPtr GetPublicKey(IntPtr h) => H.NewObj<XmlDSigObj>(h, o =>
    {
        AsymmetricAlgorithm k = Dsig.KeyFromKeyInfo(Dsig.Child(o.Sig, "KeyInfo"), o.Vault, out _);
        if (k != null) return new PublicKeyObj { Key = k };
        o.Fail("the signature's KeyInfo holds no public key");
        return null;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_IsReferenceExternalW")]
    static int IsReferenceExternal(IntPtr h, int index) => H.Run<XmlDSigObj>(h, o => XmlDSigObj.IsExternal(o.Reference(index)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_LoadSignatureW")]
    static int LoadSignature(IntPtr h, IntPtr xml) => H.Run<XmlDSigObj>(h, o =>
    {
        o.Load(H.S(xml));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_LoadSignatureBdW")]
    static int LoadSignatureBd(IntPtr h, IntPtr bd) => H.Run<XmlDSigObj>(h, o =>
    {
        o.Load(Jose.Text(H.Get<BinDataObj>(bd).Bytes(), "utf-8"));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_LoadSignatureSbW")]
    static int LoadSignatureSb(IntPtr h, IntPtr sb) => H.Run<XmlDSigObj>(h, o =>
    {
        o.Load(H.Get<StringBuilderObj>(sb).Text.ToString());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_referenceUriW")]
    static IntPtr ReferenceUri(IntPtr h, int index) => H.Str<XmlDSigObj>(h, o => o.Reference(index).GetAttribute("URI"));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetHmacKeyW")]
    static int SetHmacKey(IntPtr h, IntPtr key, IntPtr encoding) => H.Run<XmlDSigObj>(h, o =>
    {
        o.HmacKey = Enc.Decode(H.S(key), H.S(encoding));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetPublicKeyW")]
    static int SetPublicKey(IntPtr h, IntPtr key) => H.Run<XmlDSigObj>(h, o =>
    {
        o.PublicKey = H.Get<PublicKeyObj>(key)?.Key ?? throw new InvalidOperationException("the public key is empty");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetRefDataBdW")]
    static int SetRefDataBd(IntPtr h, int index, IntPtr bd) => H.Run<XmlDSigObj>(h, o =>
    {
        o.RefData[index] = H.Get<BinDataObj>(bd).Bytes();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetRefDataFileW")]
    static int SetRefDataFile(IntPtr h, int index, IntPtr path) => H.Run<XmlDSigObj>(h, o =>
    {
        o.RefData[index] = File.ReadAllBytes(H.S(path));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetRefDataSbW")]
    static int SetRefDataSb(IntPtr h, int index, IntPtr sb, IntPtr charset) => H.Run<XmlDSigObj>(h, o =>
    {
        o.RefData[index] = Enc.Charset(H.S(charset)).GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_UseCertVaultW")]
    static int UseCertVault(IntPtr h, IntPtr vault) => H.Run<XmlDSigObj>(h, o =>
    {
        o.Vault = H.Get<XmlCertVaultObj>(vault) ?? throw new InvalidOperationException("no vault given");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_VerifyReferenceDigestW")]
    static int VerifyReferenceDigest(IntPtr h, int index) => H.Run<XmlDSigObj>(h, o =>
    {
        o.RefFailReason = 0;
        return o.VerifyReference(index);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_VerifySignatureW")]
    static int VerifySignature(IntPtr h, int refs) => H.Run<XmlDSigObj>(h, o => o.VerifySignature(refs != 0));
}
