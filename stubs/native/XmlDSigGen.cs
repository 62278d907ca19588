// Part of the stand-in for the native library: XmlDSigGen.
// Creating XML signatures (XML-DSig): same-document, object and external references, RSA/ECDSA/HMAC, through Dsig (XmlDSig.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace StandIn;

public class XmlDSigGenObj : CkObj
{
    public string Behaviors = "", CustomKeyInfoXml = "", IncNamespacePrefix = "ec", IncNamespaceUri = Dsig.ExcC14N, KeyInfoId = "", KeyInfoKeyName = "";
    public string KeyInfoType = "", SigId = "", SigLocation = "", SigNamespacePrefix = "ds", SigNamespaceUri = Dsig.Ns, SignedInfoCanonAlg = "EXCL_C14N";
    public string SignedInfoDigestMethod = "sha256", SignedInfoId = "", SignedInfoPrefixList = "", SigningAlg = "PKCS1-v1_5", SigValueId = "", X509Type = "Certificate";
    public int SigLocationMod;
    public AsymmetricAlgorithm Key;
    public X509Certificate2 Cert;
    public List<X509Certificate2> Chain = new List<X509Certificate2>();
    public byte[] HmacKey;

    public class Ref
    {
        /// <summary>"same" (an element of the signed document or the whole of it), "object" (an Object of the Signature), "external".</summary>
        public string Kind, Uri, Digest, Canon, PrefixList, RefType, IdAttr;
        public byte[] Data;
        public bool DataIsXml;
    }

    public List<Ref> Refs = new List<Ref>();
    public List<(string Id, string Content, string MimeType, string Encoding)> Objects = new List<(string, string, string, string)>();
    public List<(string Prefix, string Uri)> SigNamespaces = new List<(string, string)>();

    XmlDocument doc;
    XmlElement sig;

    XmlElement E(string name, XmlElement parent = null)
    {
        XmlElement e = doc.CreateElement(SigNamespacePrefix, name, SigNamespaceUri);
        parent?.AppendChild(e);
        return e;
    }

    static void Attr(XmlElement e, string name, string value)
    {
        if (!string.IsNullOrEmpty(value)) e.SetAttribute(name, value);
    }

    XmlElement Location()
    {
        XmlElement at = doc.DocumentElement;
        string[] path = SigLocation.Split('|', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        for (int i = 0; i < path.Length; i++)
        {
            if (i == 0)
            {
                if (at.Name != path[0] && at.LocalName != path[0]) throw new InvalidOperationException("SigLocation \"" + SigLocation + "\": the root is <" + at.Name + ">");
                continue;
            }
            at = at.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.Name == path[i] || c.LocalName == path[i])
                ?? throw new InvalidOperationException("SigLocation \"" + SigLocation + "\": no <" + path[i] + "> there");
        }
        return at;
    }

    /// <summary>Builds and inserts the Signature with its digests; signs it unless onlySignedInfo.</summary>
    public XmlElement Build(string xml, bool sign)
    {
        if (Refs.Count == 0) throw new InvalidOperationException("no reference has been added (AddSameDocRef, AddObjectRef, ...)");
        doc = Dsig.Load(xml);
        sig = E("Signature");
        foreach (var ns in SigNamespaces) sig.SetAttribute("xmlns:" + ns.Prefix, ns.Uri);
        Attr(sig, "Id", SigId);
        XmlElement si = E("SignedInfo", sig);
        Attr(si, "Id", SignedInfoId);
        string canonUri = Dsig.CanonUri(SignedInfoCanonAlg);
        XmlElement cm = E("CanonicalizationMethod", si);
        cm.SetAttribute("Algorithm", canonUri);
        AddPrefixList(cm, canonUri, SignedInfoPrefixList);
        bool hmac = HmacKey != null && Key == null;
        if (!hmac && Key == null) throw new InvalidOperationException("no signing key: call SetPrivateKey, SetX509Cert or SetHmacKey");
        string sigUri = Dsig.SigUri(Key, hmac, Dsig.HashOf(Dsig.DigestUri(SignedInfoDigestMethod)), SigningAlg.ToUpperInvariant().Contains("PSS"));
        E("SignatureMethod", si).SetAttribute("Algorithm", sigUri);
        XmlElement sv = E("SignatureValue", sig);
        Attr(sv, "Id", SigValueId);
        KeyInfo(sig);
        foreach (var o in Objects) AddObjectElement(o.Id, o.Content, o.MimeType, o.Encoding);

        XmlElement at = Location();
        if (SigLocationMod == 1 && at != doc.DocumentElement) at.ParentNode.InsertBefore(sig, at);
        else if (SigLocationMod == 2 && at != doc.DocumentElement) at.ParentNode.InsertAfter(sig, at);
        else at.AppendChild(sig);

        foreach (Ref r in Refs) si.AppendChild(Reference(r));
        if (sign) sv.InnerText = Convert.ToBase64String(Dsig.Sign(sigUri, Key, HmacKey, Dsig.Canon(si, canonUri, SignedInfoPrefixList)));
        return sig;
    }

    void AddPrefixList(XmlElement parent, string canonUri, string prefixList)
    {
        if (!canonUri.StartsWith(Dsig.ExcC14N) || string.IsNullOrWhiteSpace(prefixList)) return;
        XmlElement inc = doc.CreateElement(IncNamespacePrefix, "InclusiveNamespaces", IncNamespaceUri);
        inc.SetAttribute("PrefixList", prefixList);
        parent.AppendChild(inc);
    }

    void AddObjectElement(string id, string content, string mimeType, string encoding)
    {
        XmlElement o = E("Object", sig);
        Attr(o, "Id", id);
        Attr(o, "MimeType", mimeType);
        Attr(o, "Encoding", encoding);
        try
        {
            XmlDocumentFragment f = doc.CreateDocumentFragment();
            f.InnerXml = content ?? "";
            o.AppendChild(f);
        }
        catch (XmlException)
        {
            o.InnerText = content ?? "";
        }
    }

    XmlElement Reference(Ref r)
    {
        XmlElement re = E("Reference");
        Attr(re, "Id", r.IdAttr);
        re.SetAttribute("URI", r.Kind == "external" ? r.Uri : r.Uri.Length == 0 ? "" : "#" + r.Uri);
        Attr(re, "Type", r.RefType);
        string canon = string.IsNullOrEmpty(r.Canon) ? null : Dsig.CanonUri(r.Canon);
        byte[] data;
        XmlElement transforms = E("Transforms");
        if (r.Kind == "external")
        {
            data = r.Data;
            if (r.DataIsXml)
            {
                canon ??= Dsig.C14N;
                data = Dsig.Canon(Dsig.Load(Jose.Text(r.Data, "utf-8")), canon, r.PrefixList);
                Transform(transforms, canon, r.PrefixList);
            }
        }
        else
        {
            XmlNode node = r.Uri.Length == 0 ? doc : Dsig.ById(doc, r.Uri);
            // Of all the Behaviors keywords, this stub acts only on
            // ForceAddEnvelopedSignatureTransform and ignores every other keyword, whereas the
            // native class reads several more.
            bool enveloped = node == doc || (node is XmlElement ne && IsAncestor(ne, sig)) || Behaviors.Contains("ForceAddEnvelopedSignatureTransform", StringComparison.OrdinalIgnoreCase);
            if (enveloped) Transform(transforms, Dsig.Enveloped, null);
            canon ??= Dsig.ExcC14N;
            if (r.Uri.Length == 0 && canon.EndsWith("WithComments")) canon = canon[..^"WithComments".Length].TrimEnd('#');
            Transform(transforms, canon, r.PrefixList);
            data = Dsig.Canon(node, canon, r.PrefixList, enveloped ? sig : null);
        }
        if (transforms.HasChildNodes) re.AppendChild(transforms);
        string digestUri = Dsig.DigestUri(r.Digest);
        E("DigestMethod", re).SetAttribute("Algorithm", digestUri);
        E("DigestValue", re).InnerText = Convert.ToBase64String(Dsig.Digest(digestUri, data));
        return re;
    }

    static bool IsAncestor(XmlElement a, XmlElement of)
    {
        for (XmlNode n = of.ParentNode; n != null; n = n.ParentNode)
            if (n == a) return true;
        return false;
    }

    void Transform(XmlElement transforms, string alg, string prefixList)
    {
        XmlElement t = E("Transform", transforms);
        t.SetAttribute("Algorithm", alg);
        AddPrefixList(t, alg, prefixList);
    }

    void KeyInfo(XmlElement parent)
    {
        string type = KeyInfoType.Length > 0 ? KeyInfoType : Cert != null ? "X509Data" : HmacKey != null && Key == null ? "None" : "KeyValue";
        if (type.Equals("None", StringComparison.OrdinalIgnoreCase)) return;
        XmlElement ki = E("KeyInfo", parent);
        Attr(ki, "Id", KeyInfoId);
        if (type.Equals("Custom", StringComparison.OrdinalIgnoreCase))
        {
            XmlDocumentFragment f = doc.CreateDocumentFragment();
            f.InnerXml = CustomKeyInfoXml;
            ki.AppendChild(f);
            return;
        }
        if (type.Contains("KeyName", StringComparison.OrdinalIgnoreCase)) E("KeyName", ki).InnerText = KeyInfoKeyName;
        if (type.Contains("KeyValue", StringComparison.OrdinalIgnoreCase))
        {
            XmlElement kv = E("KeyValue", ki);
            // A KeyValue is written here only for an RSA key, and an ECDSA key throws
            // NotSupportedException, unlike the native class, which writes an ECKeyValue for an EC
            // key.
            if (Key is RSA rsa)
            {
                RSAParameters p = rsa.ExportParameters(false);
                XmlElement rv = E("RSAKeyValue", kv);
                E("Modulus", rv).InnerText = Convert.ToBase64String(p.Modulus);
                E("Exponent", rv).InnerText = Convert.ToBase64String(p.Exponent);
            }
            else throw new NotSupportedException("KeyValue is written for RSA keys only");
        }
        if (type.Contains("X509Data", StringComparison.OrdinalIgnoreCase))
        {
            if (Cert == null) throw new InvalidOperationException("KeyInfoType X509Data needs a certificate (SetX509Cert)");
            XmlElement xd = E("X509Data", ki);
            string xt = X509Type.ToLowerInvariant();
            if (xt.Contains("issuerserial"))
            {
                XmlElement isr = E("X509IssuerSerial", xd);
                E("X509IssuerName", isr).InnerText = Cert.IssuerName.Name;
                E("X509SerialNumber", isr).InnerText = new System.Numerics.BigInteger(Cert.GetSerialNumber()).ToString();
            }
            if (xt.Contains("subjectname")) E("X509SubjectName", xd).InnerText = Cert.SubjectName.Name;
            if (xt.Contains("ski"))
            {
                X509SubjectKeyIdentifierExtension ski = Cert.Extensions.OfType<X509SubjectKeyIdentifierExtension>().FirstOrDefault()
                    ?? throw new InvalidOperationException("the certificate has no subject key identifier");
                E("X509SKI", xd).InnerText = Convert.ToBase64String(Convert.FromHexString(ski.SubjectKeyIdentifier));
            }
            if (xt.Contains("certificate") || xt.Contains("certchain") || xd.ChildNodes.Count == 0)
                foreach (X509Certificate2 c in xt.Contains("certchain") ? Chain.Prepend(Cert) : new[] { Cert })
                    E("X509Certificate", xd).InnerText = Convert.ToBase64String(c.RawData);
        }
    }

    public string Create(string xml)
    {
        Build(xml, true);
        return doc.OuterXml;
    }

    public string SignedInfo(string xml) => Dsig.Child(Build(xml, false), "SignedInfo").OuterXml;
}

public static class XmlDSigGenExports
{
    static XmlDSigGenObj O(IntPtr h) => H.Get<XmlDSigGenObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_CreateW")]
    static IntPtr Create() => H.New(new XmlDSigGenObj());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_behaviorsW")]
    static IntPtr GetBehaviors(IntPtr h) => O(h).Out(O(h).Behaviors);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putBehaviorsW")]
    static void PutBehaviors(IntPtr h, IntPtr v) => O(h).Behaviors = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_customKeyInfoXmlW")]
    static IntPtr GetCustomKeyInfoXml(IntPtr h) => O(h).Out(O(h).CustomKeyInfoXml);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putCustomKeyInfoXmlW")]
    static void PutCustomKeyInfoXml(IntPtr h, IntPtr v) => O(h).CustomKeyInfoXml = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_incNamespacePrefixW")]
    static IntPtr GetIncNamespacePrefix(IntPtr h) => O(h).Out(O(h).IncNamespacePrefix);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putIncNamespacePrefixW")]
    static void PutIncNamespacePrefix(IntPtr h, IntPtr v) => O(h).IncNamespacePrefix = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_incNamespaceUriW")]
    static IntPtr GetIncNamespaceUri(IntPtr h) => O(h).Out(O(h).IncNamespaceUri);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putIncNamespaceUriW")]
    static void PutIncNamespaceUri(IntPtr h, IntPtr v) => O(h).IncNamespaceUri = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_keyInfoIdW")]
    static IntPtr GetKeyInfoId(IntPtr h) => O(h).Out(O(h).KeyInfoId);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putKeyInfoIdW")]
    static void PutKeyInfoId(IntPtr h, IntPtr v) => O(h).KeyInfoId = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_keyInfoKeyNameW")]
    static IntPtr GetKeyInfoKeyName(IntPtr h) => O(h).Out(O(h).KeyInfoKeyName);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putKeyInfoKeyNameW")]
    static void PutKeyInfoKeyName(IntPtr h, IntPtr v) => O(h).KeyInfoKeyName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_keyInfoTypeW")]
    static IntPtr GetKeyInfoType(IntPtr h) => O(h).Out(O(h).KeyInfoType);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putKeyInfoTypeW")]
    static void PutKeyInfoType(IntPtr h, IntPtr v) => O(h).KeyInfoType = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_sigIdW")]
    static IntPtr GetSigId(IntPtr h) => O(h).Out(O(h).SigId);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSigIdW")]
    static void PutSigId(IntPtr h, IntPtr v) => O(h).SigId = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_sigLocationW")]
    static IntPtr GetSigLocation(IntPtr h) => O(h).Out(O(h).SigLocation);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSigLocationW")]
    static void PutSigLocation(IntPtr h, IntPtr v) => O(h).SigLocation = H.S(v) ?? "";

    /// <summary>0: the Signature is the last child of SigLocation; 1: just before it; 2: just after it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_getSigLocationModW")]
    static int GetSigLocationMod(IntPtr h) => O(h).SigLocationMod;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSigLocationModW")]
    static void PutSigLocationMod(IntPtr h, int v) => O(h).SigLocationMod = v;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_sigNamespacePrefixW")]
    static IntPtr GetSigNamespacePrefix(IntPtr h) => O(h).Out(O(h).SigNamespacePrefix);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSigNamespacePrefixW")]
    static void PutSigNamespacePrefix(IntPtr h, IntPtr v) => O(h).SigNamespacePrefix = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_sigNamespaceUriW")]
    static IntPtr GetSigNamespaceUri(IntPtr h) => O(h).Out(O(h).SigNamespaceUri);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSigNamespaceUriW")]
    static void PutSigNamespaceUri(IntPtr h, IntPtr v) => O(h).SigNamespaceUri = H.S(v) ?? Dsig.Ns;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_signedInfoCanonAlgW")]
    static IntPtr GetSignedInfoCanonAlg(IntPtr h) => O(h).Out(O(h).SignedInfoCanonAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSignedInfoCanonAlgW")]
    static void PutSignedInfoCanonAlg(IntPtr h, IntPtr v) => O(h).SignedInfoCanonAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_signedInfoDigestMethodW")]
    static IntPtr GetSignedInfoDigestMethod(IntPtr h) => O(h).Out(O(h).SignedInfoDigestMethod);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSignedInfoDigestMethodW")]
    static void PutSignedInfoDigestMethod(IntPtr h, IntPtr v) => O(h).SignedInfoDigestMethod = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_signedInfoIdW")]
    static IntPtr GetSignedInfoId(IntPtr h) => O(h).Out(O(h).SignedInfoId);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSignedInfoIdW")]
    static void PutSignedInfoId(IntPtr h, IntPtr v) => O(h).SignedInfoId = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_signedInfoPrefixListW")]
    static IntPtr GetSignedInfoPrefixList(IntPtr h) => O(h).Out(O(h).SignedInfoPrefixList);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSignedInfoPrefixListW")]
    static void PutSignedInfoPrefixList(IntPtr h, IntPtr v) => O(h).SignedInfoPrefixList = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_signingAlgW")]
    static IntPtr GetSigningAlg(IntPtr h) => O(h).Out(O(h).SigningAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSigningAlgW")]
    static void PutSigningAlg(IntPtr h, IntPtr v) => O(h).SigningAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_sigValueIdW")]
    static IntPtr GetSigValueId(IntPtr h) => O(h).Out(O(h).SigValueId);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putSigValueIdW")]
    static void PutSigValueId(IntPtr h, IntPtr v) => O(h).SigValueId = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_x509TypeW")]
    static IntPtr GetX509Type(IntPtr h) => O(h).Out(O(h).X509Type);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_putX509TypeW")]
    static void PutX509Type(IntPtr h, IntPtr v) => O(h).X509Type = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    static int AddRef(IntPtr h, XmlDSigGenObj.Ref r) => H.Run<XmlDSigGenObj>(h, o =>
    {
        o.Refs.Add(r);
        return true;
    });

    /// <summary>The XML in content goes into an Object of the Signature with the given Id, and is referenced from it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_AddEnvelopedRefW")]
    static int AddEnvelopedRef(IntPtr h, IntPtr id, IntPtr content, IntPtr digest, IntPtr canon, IntPtr refType) => H.Run<XmlDSigGenObj>(h, o =>
    {
        string i = H.S(id) ?? "";
        if (i.Length == 0) return o.Fail("the Object needs an id");
        o.Objects.Add((i, H.Get<StringBuilderObj>(content).Text.ToString(), null, null));
        o.Refs.Add(new XmlDSigGenObj.Ref { Kind = "object", Uri = i, Digest = H.S(digest), Canon = H.S(canon), RefType = H.S(refType) });
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_AddExternalBinaryRefW")]
    static int AddExternalBinaryRef(IntPtr h, IntPtr uri, IntPtr content, IntPtr digest, IntPtr refType) =>
        AddRef(h, new XmlDSigGenObj.Ref { Kind = "external", Uri = H.S(uri) ?? "", Data = H.Get<BinDataObj>(content).Bytes(), Digest = H.S(digest), RefType = H.S(refType) });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_AddExternalFileRefW")]
    static int AddExternalFileRef(IntPtr h, IntPtr uri, IntPtr path, IntPtr digest, IntPtr refType)
    {
        string u = H.S(uri) ?? "", p = H.S(path), d = H.S(digest), t = H.S(refType);
        return H.Run<XmlDSigGenObj>(h, o =>
        {
            o.Refs.Add(new XmlDSigGenObj.Ref { Kind = "external", Uri = u, Data = File.ReadAllBytes(p), Digest = d, RefType = t });
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_AddExternalTextRefW")]
    static int AddExternalTextRef(IntPtr h, IntPtr uri, IntPtr content, IntPtr charset, int includeBom, IntPtr digest, IntPtr refType) =>
        AddRef(h, new XmlDSigGenObj.Ref { Kind = "external", Uri = H.S(uri) ?? "", Data = Jose.Bytes(H.Get<StringBuilderObj>(content).Text.ToString(), H.S(charset), includeBom != 0), Digest = H.S(digest), RefType = H.S(refType) });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_AddExternalXmlRefW")]
    static int AddExternalXmlRef(IntPtr h, IntPtr uri, IntPtr content, IntPtr digest, IntPtr canon, IntPtr refType) =>
        AddRef(h, new XmlDSigGenObj.Ref { Kind = "external", Uri = H.S(uri) ?? "", Data = Encoding.UTF8.GetBytes(H.Get<StringBuilderObj>(content).Text.ToString()), DataIsXml = true, Digest = H.S(digest), Canon = H.S(canon), RefType = H.S(refType) });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_AddObjectW")]
    static int AddObject(IntPtr h, IntPtr id, IntPtr content, IntPtr mimeType, IntPtr encoding) => H.Run<XmlDSigGenObj>(h, o =>
    {
        o.Objects.Add((H.S(id) ?? "", H.S(content) ?? "", H.S(mimeType), H.S(encoding)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_AddObjectRefW")]
    static int AddObjectRef(IntPtr h, IntPtr id, IntPtr digest, IntPtr canon, IntPtr prefixList, IntPtr refType) =>
        AddRef(h, new XmlDSigGenObj.Ref { Kind = "object", Uri = H.S(id) ?? "", Digest = H.S(digest), Canon = H.S(canon), PrefixList = H.S(prefixList), RefType = H.S(refType) });

    /// <summary>A reference to the element with this Id, or to the whole document for an empty id (with the enveloped-signature transform).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_AddSameDocRefW")]
    static int AddSameDocRef(IntPtr h, IntPtr id, IntPtr digest, IntPtr canon, IntPtr prefixList, IntPtr refType) =>
        AddRef(h, new XmlDSigGenObj.Ref { Kind = "same", Uri = (H.S(id) ?? "").TrimStart('#'), Digest = H.S(digest), Canon = H.S(canon), PrefixList = H.S(prefixList), RefType = H.S(refType) });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_AddSignatureNamespaceW")]
    static int AddSignatureNamespace(IntPtr h, IntPtr prefix, IntPtr uri) => H.Run<XmlDSigGenObj>(h, o =>
    {
        o.SigNamespaces.Add((H.S(prefix) ?? "", H.S(uri) ?? ""));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_constructSignedInfoW")]
    static IntPtr ConstructSignedInfo(IntPtr h, IntPtr sb) => H.Str<XmlDSigGenObj>(h, o => o.SignedInfo(H.Get<StringBuilderObj>(sb).Text.ToString()));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_createXmlDSigW")]
    static IntPtr CreateXmlDSig(IntPtr h, IntPtr xml) => H.Str<XmlDSigGenObj>(h, o => o.Create(H.S(xml)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_CreateXmlDSigSbW")]
    static int CreateXmlDSigSb(IntPtr h, IntPtr sb) => H.Run<XmlDSigGenObj>(h, o =>
    {
        System.Text.StringBuilder text = H.Get<StringBuilderObj>(sb).Text;
        string signed = o.Create(text.ToString());
        text.Clear().Append(signed);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_SetHmacKeyW")]
    static int SetHmacKey(IntPtr h, IntPtr key, IntPtr encoding) => H.Run<XmlDSigGenObj>(h, o =>
    {
        o.HmacKey = Enc.Decode(H.S(key), H.S(encoding));
        o.Key = null;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_SetPrivateKeyW")]
    static int SetPrivateKey(IntPtr h, IntPtr key) => H.Run<XmlDSigGenObj>(h, o =>
    {
        o.Key = H.Get<PrivateKeyObj>(key)?.Key ?? throw new InvalidOperationException("the private key is empty");
        return true;
    });

    /// <summary>Sets the Id attribute of the Reference whose URI (or id) is uri_or_id.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_SetRefIdAttrW")]
    static int SetRefIdAttr(IntPtr h, IntPtr uriOrId, IntPtr value) => H.Run<XmlDSigGenObj>(h, o =>
    {
        string u = (H.S(uriOrId) ?? "").TrimStart('#');
        XmlDSigGenObj.Ref r = o.Refs.FirstOrDefault(x => x.Uri == u);
        if (r == null) return o.Fail("no reference has the URI or id \"" + u + "\"");
        r.IdAttr = H.S(value);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigGenU_SetX509CertW")]
    static int SetX509Cert(IntPtr h, IntPtr cert, int usePrivateKey) => H.Run<XmlDSigGenObj>(h, o =>
    {
        CertObj c = H.Get<CertObj>(cert) ?? throw new InvalidOperationException("no certificate given");
        o.Cert = c.C;
        o.Chain = new List<X509Certificate2>(c.Others);
        if (usePrivateKey != 0)
        {
            o.Key = c.Key ?? (AsymmetricAlgorithm)c.C.GetRSAPrivateKey() ?? c.C.GetECDsaPrivateKey() ?? throw new InvalidOperationException("the certificate has no private key");
            o.HmacKey = null;
        }
        return true;
    });
}
