// Part of the stand-in for the native library: Mime.
// A MIME tree through MimeKit (parts are MimeKit entities, a Mime handle is one node); S/MIME through MimeKit's BouncyCastle context and System.Security.Cryptography.Pkcs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MimeKit;
using MimeKit.Cryptography;

namespace StandIn;

/// <summary>MIME helpers shared by Mime, Email and Bounce.</summary>
public static class Mim
{
    /// <summary>MIME is written with CRLF line ends.</summary>
    public static readonly FormatOptions Fmt = Dos();

    static FormatOptions Dos()
    {
        FormatOptions f = FormatOptions.Default.Clone();
        f.NewLineFormat = NewLineFormat.Dos;
        return f;
    }

    public static byte[] Bytes(MimeMessage m)
    {
        MemoryStream ms = new MemoryStream();
        m.WriteTo(Fmt, ms);
        return ms.ToArray();
    }

    public static byte[] Bytes(MimeEntity e)
    {
        MemoryStream ms = new MemoryStream();
        e.WriteTo(Fmt, ms);
        return ms.ToArray();
    }

    public static string Text(byte[] mime) => Encoding.UTF8.GetString(mime);

    public static MimeMessage LoadMessage(byte[] mime)
    {
        if (mime.Length == 0) throw new FormatException("The MIME is empty.");
        MimeMessage m = MimeMessage.Load(new MemoryStream(mime));
        if (m.Headers.Count == 0 && m.Body != null && m.Body.Headers.Count == 0) throw new FormatException("The text is not MIME: it has no header fields.");
        return m;
    }

    public static MimeEntity LoadEntity(byte[] mime)
    {
        if (mime.Length == 0) throw new FormatException("The MIME is empty.");
        MimeEntity e = MimeEntity.Load(new MemoryStream(mime));
        if (e.Headers.Count == 0) throw new FormatException("The text is not MIME: it has no header fields.");
        return e;
    }

    public static MimeMessage Clone(MimeMessage m) => LoadMessage(Bytes(m));

    public static MimeEntity Clone(MimeEntity e) => LoadEntity(Bytes(e));

    /// <summary>The decoded content of a leaf part.</summary>
    public static byte[] Content(MimeEntity e)
    {
        if (e is MessagePart mp) return mp.Message == null ? Array.Empty<byte>() : Bytes(mp.Message);
        if (e is not MimePart p || p.Content == null) return Array.Empty<byte>();
        MemoryStream ms = new MemoryStream();
        p.Content.DecodeTo(ms);
        return ms.ToArray();
    }

    /// <summary>The text of a leaf part, decoded with its charset (or the one given).</summary>
    public static string TextOf(MimeEntity e, string charset = null)
    {
        if (e == null) return null;
        if (charset == null && e is TextPart t) return t.Text;
        return Enc.Charset(charset ?? e.ContentType.Charset ?? "utf-8").GetString(Content(e));
    }

    public static TextPart NewText(string subtype, string text, string charset)
    {
        TextPart t = new TextPart(subtype);
        t.SetText(string.IsNullOrEmpty(charset) ? "utf-8" : charset, text ?? "");
        t.ContentTransferEncoding = t.GetBestEncoding(EncodingConstraint.SevenBit);
        return t;
    }

    public static MimePart NewData(string mimeType, byte[] data, string fileName, string disposition)
    {
        if (string.IsNullOrEmpty(mimeType)) mimeType = string.IsNullOrEmpty(fileName) ? "application/octet-stream" : MimeTypes.GetMimeType(fileName);
        ContentType ct = ContentType.Parse(mimeType);
        MimePart p = ct.MediaType.Equals("text", StringComparison.OrdinalIgnoreCase) ? new TextPart(ct.MediaSubtype) : new MimePart(ct);
        foreach (Parameter pa in ct.Parameters) p.ContentType.Parameters[pa.Name] = pa.Value;
        p.Content = new MimeContent(new MemoryStream(data));
        p.ContentTransferEncoding = p is TextPart ? p.GetBestEncoding(EncodingConstraint.SevenBit) : ContentEncoding.Base64;
        if (disposition != null) p.ContentDisposition = new ContentDisposition(disposition);
        if (!string.IsNullOrEmpty(fileName))
        {
            p.ContentType.Name = fileName;
            if (p.ContentDisposition != null) p.ContentDisposition.FileName = fileName;
        }
        return p;
    }

    /// <summary>Replaces the decoded content of a leaf part.</summary>
    public static void SetContent(MimePart p, byte[] data)
    {
        p.Content = new MimeContent(new MemoryStream(data));
        if (p.ContentTransferEncoding == ContentEncoding.Default) p.ContentTransferEncoding = p.GetBestEncoding(EncodingConstraint.SevenBit);
    }

    /// <summary>Every entity below e (e included), depth first; attached messages are not entered.</summary>
    public static IEnumerable<MimeEntity> All(MimeEntity e)
    {
        if (e == null) yield break;
        yield return e;
        if (e is Multipart mp)
            foreach (MimeEntity c in mp)
                foreach (MimeEntity d in All(c)) yield return d;
    }

    public static bool Is(MimeEntity e, string mimeType) => e != null && e.ContentType.IsMimeType(mimeType.Split('/')[0], mimeType.Split('/')[1]);

    /// <summary>A match with * wildcards.</summary>
    public static bool Wild(string pattern, string value, bool caseSensitive)
    {
        return Wildcard.IsMatch(value, pattern, caseSensitive, false);
    }

    /// <summary>A header value's attribute (a parameter such as charset, name, filename, boundary).</summary>
    public static string Attr(HeaderList headers, string field, string attr)
    {
        string v = headers[field];
        if (v == null) return null;
        if (ContentType.TryParse(field.Equals("Content-Type", StringComparison.OrdinalIgnoreCase) ? v : "x/x; " + v.Substring(v.IndexOf(';') < 0 ? v.Length : v.IndexOf(';') + 1), out ContentType ct))
            if (ct.Parameters.TryGetValue(attr, out string pv)) return pv;
        Match m = Regex.Match(v, "(?:^|;)\\s*" + Regex.Escape(attr) + "\\s*=\\s*(\"([^\"]*)\"|[^;\\s]*)", RegexOptions.IgnoreCase);
        return m.Success ? (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[1].Value) : null;
    }

    /// <summary>Sets a header field on an entity; Content-* fields go through MimeKit's parsed properties.</summary>
    public static void SetHeader(HeaderList headers, string name, string value, bool replace)
    {
        if (replace) headers.RemoveAll(name);
        if (value != null) headers.Add(name, value);
    }

    // The XML form of MIME: <mime> with <header><field name="..">value</field></header> and either <body encoding="base64">
    // (a leaf), <message> (an attached message) or nested <mime> parts (a multipart).

    public static XElement ToXml(string tag, IEnumerable<Header> headers, MimeEntity body)
    {
        XElement x = new XElement(tag);
        XElement hx = new XElement("header");
        foreach (Header h in headers) hx.Add(new XElement("field", new XAttribute("name", h.Field), h.Value));
        x.Add(hx);
        if (body is Multipart mp)
        {
            foreach (MimeEntity c in mp) x.Add(ToXml("mime", c.Headers, c));
            if (!string.IsNullOrEmpty(mp.Preamble)) x.Add(new XElement("preamble", mp.Preamble));
        }
        else if (body is MessagePart msg && msg.Message != null) x.Add(ToXml("message", msg.Message.Headers.Concat(msg.Message.Body?.Headers ?? new HeaderList()), msg.Message.Body));
        else if (body != null) x.Add(new XElement("body", new XAttribute("encoding", "base64"), Convert.ToBase64String(Content(body))));
        return x;
    }

    public static MimeEntity FromXml(XElement x)
    {
        HeaderList hl = new HeaderList();
        foreach (XElement f in x.Element("header")?.Elements("field") ?? Enumerable.Empty<XElement>()) hl.Add((string)f.Attribute("name"), f.Value);
        ContentType ct = ContentType.Parse(hl["Content-Type"] ?? "text/plain");
        MimeEntity e;
        if (ct.MediaType.Equals("multipart", StringComparison.OrdinalIgnoreCase))
        {
            Multipart mp = new Multipart(ct.MediaSubtype);
            foreach (XElement c in x.Elements("mime")) mp.Add(FromXml(c));
            if (x.Element("preamble") != null) mp.Preamble = x.Element("preamble").Value;
            e = mp;
        }
        else if (x.Element("message") != null) e = new MessagePart { Message = MessageFromXml(x.Element("message")) };
        else
        {
            MimePart p = ct.MediaType.Equals("text", StringComparison.OrdinalIgnoreCase) ? new TextPart(ct.MediaSubtype) : new MimePart(ct.MediaType, ct.MediaSubtype);
            p.Content = new MimeContent(new MemoryStream(Convert.FromBase64String(x.Element("body")?.Value ?? "")));
            e = p;
        }
        e.Headers.Clear();
        foreach (Header h in hl) e.Headers.Add(h.Field, h.Value);
        return e;
    }

    public static XElement MessageToXml(MimeMessage m) => ToXml("email", m.Headers.Concat(m.Body?.Headers ?? new HeaderList()), m.Body);

    public static MimeMessage MessageFromXml(XElement x)
    {
        if (x == null) throw new FormatException("The XML holds no email.");
        MimeEntity body = FromXml(x);
        MimeMessage m = new MimeMessage();
        m.Headers.Clear();
        foreach (Header h in body.Headers.ToList())
        {
            if (h.Field.StartsWith("Content-", StringComparison.OrdinalIgnoreCase)) continue;
            m.Headers.Add(h.Field, h.Value);
            body.Headers.Remove(h);
        }
        m.Body = body;
        return m;
    }
}

/// <summary>A certificate with its private key (the key may be null).</summary>
public class CertKey
{
    public X509Certificate2 Cert;
    public AsymmetricAlgorithm Key;

    public CertKey(X509Certificate2 cert, AsymmetricAlgorithm key)
    {
        Cert = cert;
        Key = key ?? KeyOf(cert);
    }

    public static AsymmetricAlgorithm KeyOf(X509Certificate2 c)
    {
        if (c == null || !c.HasPrivateKey) return null;
        return (AsymmetricAlgorithm)c.GetRSAPrivateKey() ?? (AsymmetricAlgorithm)c.GetECDsaPrivateKey() ?? c.GetDSAPrivateKey();
    }

    /// <summary>The certificates and keys of a PFX.</summary>
    public static List<CertKey> FromPfx(byte[] pfx, string password)
    {
        X509Certificate2Collection all = X509CertificateLoader.LoadPkcs12Collection(pfx, password, X509KeyStorageFlags.Exportable);
        return all.Cast<X509Certificate2>().Select(c => new CertKey(c, null)).ToList();
    }
}

/// <summary>S/MIME: detached signatures (multipart/signed) and enveloped data (application/pkcs7-mime).</summary>
public static class Smime
{
    public static Org.BouncyCastle.X509.X509Certificate Bc(X509Certificate2 c) => new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(c.RawData);

    public static X509Certificate2 Net(Org.BouncyCastle.X509.X509Certificate c) => X509CertificateLoader.LoadCertificate(c.GetEncoded());

    static DigestAlgorithm Digest(string name)
    {
        switch ((name ?? "sha256").ToLowerInvariant().Replace("-", ""))
        {
            case "sha1": return DigestAlgorithm.Sha1;
            case "sha384": return DigestAlgorithm.Sha384;
            case "sha512": return DigestAlgorithm.Sha512;
            case "md5": return DigestAlgorithm.MD5;
            case "sha256": return DigestAlgorithm.Sha256;
            default: throw new ArgumentException("Unknown signing hash algorithm: " + name);
        }
    }

    /// <summary>Wraps entity in a multipart/signed with a detached CMS signature by cert and key.</summary>
    public static MultipartSigned Sign(MimeEntity entity, CertKey signer, string hashAlg, string signingAlg)
    {
        using TemporarySecureMimeContext ctx = new TemporarySecureMimeContext();
        return MultipartSigned.Create(ctx, Signer(signer, hashAlg, signingAlg), entity);
    }

    /// <summary>Signs entity as opaque signed-data (application/pkcs7-mime; smime-type=signed-data).</summary>
    public static ApplicationPkcs7Mime SignOpaque(MimeEntity entity, CertKey signer, string hashAlg, string signingAlg)
    {
        using TemporarySecureMimeContext ctx = new TemporarySecureMimeContext();
        return ApplicationPkcs7Mime.Sign(ctx, Signer(signer, hashAlg, signingAlg), entity);
    }

    static CmsSigner Signer(CertKey signer, string hashAlg, string signingAlg)
    {
        if (signer?.Cert == null) throw new InvalidOperationException("No signing certificate has been set.");
        if (signer.Key == null) throw new InvalidOperationException("The signing certificate has no private key.");
        Org.BouncyCastle.Crypto.AsymmetricKeyParameter key = Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(signer.Key.ExportPkcs8PrivateKey());
        CmsSigner s = new CmsSigner(Bc(signer.Cert), key) { DigestAlgorithm = Digest(hashAlg) };
        if ((signingAlg ?? "").Contains("pss", StringComparison.OrdinalIgnoreCase)) s.RsaSignaturePadding = MimeKit.Cryptography.RsaSignaturePadding.Pss;
        return s;
    }

    /// <summary>Checks the signatures of a multipart/signed (or opaque signed-data); gives the signed content and the signers' certificates.</summary>
    public static bool Verify(MimeEntity signed, out MimeEntity content, out List<X509Certificate2> signers, out List<DateTime?> times, out string why, IEnumerable<X509Certificate2> extraCerts = null)
    {
        signers = new List<X509Certificate2>();
        times = new List<DateTime?>();
        content = null;
        why = "";
        using TemporarySecureMimeContext ctx = new TemporarySecureMimeContext();
        foreach (X509Certificate2 c in extraCerts ?? Enumerable.Empty<X509Certificate2>()) ctx.Import(Bc(c));
        DigitalSignatureCollection sigs;
        if (signed is MultipartSigned ms)
        {
            if (ms.Count < 2) { why = "The multipart/signed has no signature part."; return false; }
            content = ms[0];
            sigs = ms.Verify(ctx);
        }
        else if (signed is ApplicationPkcs7Mime p7 && p7.SecureMimeType == SecureMimeType.SignedData) sigs = p7.Verify(ctx, out content);
        else { why = "The MIME is not signed."; return false; }
        bool ok = sigs.Count > 0;
        if (!ok) why = "The signature holds no signer.";
        foreach (IDigitalSignature sig in sigs)
        {
            if (sig is SecureMimeDigitalSignature sm && sm.SignerCertificate is SecureMimeDigitalCertificate dc) signers.Add(Net(dc.Certificate));
            DateTime t = sig.CreationDate;
            times.Add(t == default ? null : t.ToUniversalTime());
            try
            {
                if (!((SecureMimeDigitalSignature)sig).Verify(true)) { ok = false; why = "A signature does not match the signed content."; }
            }
            catch (DigitalSignatureVerifyException e)
            {
                ok = false;
                why = "A signature does not verify: " + e.Message;
            }
        }
        return ok;
    }

    static EncryptionAlgorithm Cipher(string alg, int keyLength)
    {
        switch ((alg ?? "aes").ToLowerInvariant())
        {
            case "aes": return keyLength >= 256 ? EncryptionAlgorithm.Aes256 : keyLength >= 192 ? EncryptionAlgorithm.Aes192 : EncryptionAlgorithm.Aes128;
            case "3des": return EncryptionAlgorithm.TripleDes;
            case "des": return EncryptionAlgorithm.Des;
            case "rc2": return keyLength >= 128 ? EncryptionAlgorithm.RC2128 : keyLength >= 64 ? EncryptionAlgorithm.RC264 : EncryptionAlgorithm.RC240;
            default: throw new ArgumentException("Unknown PKCS7 encryption algorithm: " + alg);
        }
    }

    /// <summary>Envelopes entity for each recipient certificate (application/pkcs7-mime; smime-type=enveloped-data).</summary>
    public static ApplicationPkcs7Mime Encrypt(MimeEntity entity, IList<X509Certificate2> certs, string alg, int keyLength, bool oaep, string oaepHash)
    {
        if (certs == null || certs.Count == 0) throw new InvalidOperationException("No encryption certificate has been set.");
        CmsRecipientCollection rs = new CmsRecipientCollection();
        foreach (X509Certificate2 c in certs)
        {
            CmsRecipient r = new CmsRecipient(Bc(c)) { EncryptionAlgorithms = new[] { Cipher(alg, keyLength) } };
            if (oaep) r.RsaEncryptionPadding = MimeKit.Cryptography.RsaEncryptionPadding.CreateOaep(Digest(oaepHash));
            rs.Add(r);
        }
        using TemporarySecureMimeContext ctx = new TemporarySecureMimeContext();
        return ApplicationPkcs7Mime.Encrypt(ctx, rs, entity);
    }

    /// <summary>Opens enveloped data with the first of keys that is a recipient; gives the inner entity and the certificate used.</summary>
    public static MimeEntity Decrypt(MimeEntity encrypted, IEnumerable<CertKey> keys, out X509Certificate2 usedCert)
    {
        usedCert = null;
        if (encrypted is not ApplicationPkcs7Mime p7 || p7.SecureMimeType != SecureMimeType.EnvelopedData) throw new InvalidOperationException("The MIME is not encrypted (application/pkcs7-mime enveloped-data).");
        System.Security.Cryptography.Pkcs.EnvelopedCms env = new System.Security.Cryptography.Pkcs.EnvelopedCms();
        env.Decode(Mim.Content(p7));
        foreach (CertKey ck in keys)
        {
            if (ck?.Cert == null || ck.Key == null) continue;
            foreach (System.Security.Cryptography.Pkcs.RecipientInfo ri in env.RecipientInfos)
            {
                if (!Matches(ri.RecipientIdentifier, ck.Cert)) continue;
                env.Decrypt(ri, ck.Key);
                usedCert = ck.Cert;
                return Mim.LoadEntity(env.ContentInfo.Content);
            }
        }
        throw new CryptographicException("None of the certificates with a private key is a recipient of the encrypted MIME.");
    }

    static bool Matches(System.Security.Cryptography.Pkcs.SubjectIdentifier id, X509Certificate2 c)
    {
        if (id.Type == System.Security.Cryptography.Pkcs.SubjectIdentifierType.IssuerAndSerialNumber && id.Value is System.Security.Cryptography.Xml.X509IssuerSerial s)
            return s.IssuerName == c.IssuerName.Name && string.Equals(s.SerialNumber, c.SerialNumber, StringComparison.OrdinalIgnoreCase);
        if (id.Type == System.Security.Cryptography.Pkcs.SubjectIdentifierType.SubjectKeyIdentifier)
            return c.Extensions.OfType<X509SubjectKeyIdentifierExtension>().Any(x => string.Equals(x.SubjectKeyIdentifier, id.Value as string, StringComparison.OrdinalIgnoreCase));
        return false;
    }

    /// <summary>The certificates carried inside a signature (multipart/signed or signed-data).</summary>
    public static List<X509Certificate2> EmbeddedCerts(MimeEntity signed)
    {
        byte[] der = signed is MultipartSigned ms && ms.Count > 1 ? Mim.Content(ms[1]) : signed is ApplicationPkcs7Mime p ? Mim.Content(p) : null;
        if (der == null) return new List<X509Certificate2>();
        System.Security.Cryptography.Pkcs.SignedCms cms = new System.Security.Cryptography.Pkcs.SignedCms();
        cms.Decode(der);
        return cms.Certificates.Cast<X509Certificate2>().ToList();
    }

    /// <summary>leaf, its issuer, that one's issuer... as far as pool reaches (stops at a self-signed certificate).</summary>
    public static List<X509Certificate2> Chain(X509Certificate2 leaf, IEnumerable<X509Certificate2> pool)
    {
        List<X509Certificate2> chain = new List<X509Certificate2> { leaf };
        List<X509Certificate2> p = pool.ToList();
        while (chain.Count < 16)
        {
            X509Certificate2 last = chain[chain.Count - 1];
            if (last.SubjectName.RawData.SequenceEqual(last.IssuerName.RawData)) break;
            X509Certificate2 issuer = FindIssuer(last, p);
            if (issuer == null || chain.Any(c => c.RawData.SequenceEqual(issuer.RawData))) break;
            chain.Add(issuer);
        }
        return chain;
    }

    public static bool IsSigned(MimeEntity e) => e is MultipartSigned || (e is ApplicationPkcs7Mime p && p.SecureMimeType == SecureMimeType.SignedData);

    public static bool IsEncrypted(MimeEntity e) => e is ApplicationPkcs7Mime p && p.SecureMimeType == SecureMimeType.EnvelopedData;

    /// <summary>The issuer of cert among known certificates, checked by signature.</summary>
    public static X509Certificate2 FindIssuer(X509Certificate2 cert, IEnumerable<X509Certificate2> known)
    {
        foreach (X509Certificate2 c in known)
        {
            if (c == null || c.SubjectName.RawData.SequenceEqual(cert.SubjectName.RawData) && c.RawData.SequenceEqual(cert.RawData)) continue;
            if (!c.SubjectName.RawData.SequenceEqual(cert.IssuerName.RawData)) continue;
            try
            {
                Bc(cert).Verify(Bc(c).GetPublicKey());
                return c;
            }
            catch (Exception)
            {
            }
        }
        return null;
    }
}

/// <summary>One node of a MIME tree. GetPart gives a node that shares its parent's tree.</summary>
public class MimeObj : CkObj
{
    public override bool Locked => true;

    /// <summary>This node's entity; its parent multipart holds the same object.</summary>
    public MimeEntity Part = NewEmpty();
    public MimeObj Parent;

    /// <summary>
    /// Only stored and read back in this stub; nothing here applies these options when signing or
    /// encrypting, unlike the native library, which does.
    /// </summary>
    public string CmsOptions = "";
    public string OaepHash = "sha256";
    /// <summary>
    /// Only stored in this stub. Encrypt passes only OaepHash to the OAEP padding, while the native
    /// library uses this value as the separate MGF1 hash.
    /// </summary>
    public string OaepMgfHash = "sha256";
    public bool OaepPadding;
    public string Pkcs7CryptAlg = "aes";
    public int Pkcs7KeyLength = 128;
    public string SigningAlg = "pkcs";
    public string SigningHashAlg = "sha256";
    /// <summary>
    /// No unwrap step in this stub reads this flag. In the native library it controls whether
    /// UnwrapSecurity adds extra details to LastJsonData.
    /// </summary>
    public bool UnwrapExtras = true;
    public bool UseMmDescription;
    public bool UseXPkcs7;
    public List<X509Certificate2> EncryptCerts = new List<X509Certificate2>();
    public List<CertKey> DecryptKeys = new List<CertKey>();
    public X509Certificate2 VerifyCert;
    /// <summary>What the last Verify/UnwrapSecurity found: the signers and their signing times.</summary>
    public List<X509Certificate2> SignerCerts = new List<X509Certificate2>();
    public List<DateTime?> SigningTimes = new List<DateTime?>();
    /// <summary>The certificates that the verified signatures carried.</summary>
    public List<X509Certificate2> SignaturePool = new List<X509Certificate2>();
    public System.Text.Json.Nodes.JsonObject LastJson = new System.Text.Json.Nodes.JsonObject();

    static MimeEntity NewEmpty()
    {
        MimePart p = new MimePart("text", "plain");
        p.Content = new MimeContent(new MemoryStream());
        return p;
    }

    /// <summary>A child node sharing this tree (and this object's licence state and settings).</summary>
    public MimeObj Child(MimeEntity e)
    {
        return new MimeObj
        {
            Part = e, Parent = this, Unlocked = Unlocked, VerboseLogging = VerboseLogging, DebugLogFilePath = DebugLogFilePath,
            CmsOptions = CmsOptions, OaepHash = OaepHash, OaepMgfHash = OaepMgfHash, OaepPadding = OaepPadding, Pkcs7CryptAlg = Pkcs7CryptAlg,
            Pkcs7KeyLength = Pkcs7KeyLength, SigningAlg = SigningAlg, SigningHashAlg = SigningHashAlg, UnwrapExtras = UnwrapExtras,
            UseMmDescription = UseMmDescription, UseXPkcs7 = UseXPkcs7, EncryptCerts = EncryptCerts, DecryptKeys = DecryptKeys, VerifyCert = VerifyCert,
        };
    }

    /// <summary>Puts n in this node's place in the tree.</summary>
    public void Replace(MimeEntity n)
    {
        if (Parent?.Part is Multipart mp)
        {
            int i = mp.IndexOf(Part);
            if (i >= 0) mp[i] = n;
        }
        Part = n;
    }

    public static bool IsContentHeader(Header h) => h.Field.StartsWith("Content-", StringComparison.OrdinalIgnoreCase) || h.Field.Equals("MIME-Version", StringComparison.OrdinalIgnoreCase);

    /// <summary>This node without its message header fields (From, Subject...), which ReplaceKeepingHeaders puts back on the outside.</summary>
    public MimeEntity ContentOnly(out List<Header> outer)
    {
        outer = Part.Headers.Where(h => !IsContentHeader(h)).ToList();
        MimeEntity c = Mim.Clone(Part);
        foreach (Header h in c.Headers.Where(h => !IsContentHeader(h)).ToList()) c.Headers.Remove(h);
        return c;
    }

    public void ReplaceKeepingHeaders(MimeEntity n, List<Header> outer)
    {
        for (int i = outer.Count - 1; i >= 0; i--) n.Headers.Insert(0, new Header(outer[i].Field, outer[i].Value));
        Replace(n);
    }

    /// <summary>A new leaf in this node's place, keeping the node's message header fields.</summary>
    public void SetLeaf(MimePart p)
    {
        List<Header> outer = Part.Headers.Where(h => !IsContentHeader(h)).ToList();
        ReplaceKeepingHeaders(p, outer);
    }

    public Multipart Multi => Part as Multipart ?? throw new InvalidOperationException("The MIME is not multipart (it is " + Part.ContentType.MimeType + ").");

    public MimeEntity At(int index)
    {
        Multipart mp = Multi;
        if (index < 0 || index >= mp.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no part at index " + index + " (there are " + mp.Count + ").");
        return mp[index];
    }

    public void LoadBytes(byte[] mime)
    {
        Replace(Mim.LoadEntity(mime));
    }

    public string Head()
    {
        string s = Mim.Text(Mim.Bytes(Part));
        int i = s.IndexOf("\r\n\r\n", StringComparison.Ordinal);
        return i < 0 ? s : s.Substring(0, i + 2);
    }

    public string EntireBody()
    {
        string s = Mim.Text(Mim.Bytes(Part));
        int i = s.IndexOf("\r\n\r\n", StringComparison.Ordinal);
        return i < 0 ? "" : s.Substring(i + 4);
    }

    public CertKey Signer(IntPtr cert, IntPtr key)
    {
        CertObj c = H.Get<CertObj>(cert) ?? throw new ArgumentException("No certificate was given.");
        if (c.Cert == null) throw new ArgumentException("The certificate object holds no certificate.");
        CertKey ck = new CertKey(c.Cert, key != IntPtr.Zero ? H.Get<PrivateKeyObj>(key)?.Key : c.Key);
        ck.Key ??= DecryptKeys.FirstOrDefault(k => k.Key != null && k.Cert.RawData.SequenceEqual(c.Cert.RawData))?.Key;
        if (ck.Key == null) throw new InvalidOperationException("The certificate has no private key to sign with.");
        return ck;
    }

    /// <summary>Signs this node: detached (multipart/signed) or opaque (signed-data).</summary>
    public bool Sign(CertKey signer, bool detached, bool transferHeaders)
    {
        MimeEntity content;
        List<Header> outer = new List<Header>();
        if (transferHeaders) content = ContentOnly(out outer);
        else content = Mim.Clone(Part);
        MimeEntity signed = detached ? Smime.Sign(content, signer, SigningHashAlg, SigningAlg) : Smime.SignOpaque(content, signer, SigningHashAlg, SigningAlg);
        Finish(signed);
        ReplaceKeepingHeaders(signed, outer);
        return true;
    }

    /// <summary>The x-pkcs7 content types and the S/MIME description, when asked for.</summary>
    void Finish(MimeEntity e)
    {
        if (UseMmDescription) e.Headers["Content-Description"] = "S/MIME message";
        if (!UseXPkcs7) return;
        foreach (MimeEntity x in Mim.All(e))
        {
            if (x.ContentType.MimeType.StartsWith("application/pkcs7-", StringComparison.OrdinalIgnoreCase)) x.ContentType.MediaSubtype = "x-" + x.ContentType.MediaSubtype;
            if (x is Multipart && x.ContentType.Parameters.TryGetValue("protocol", out string p) && p.StartsWith("application/pkcs7-", StringComparison.OrdinalIgnoreCase))
                x.ContentType.Parameters["protocol"] = "application/x-" + p.Substring("application/".Length);
        }
    }

    public bool Encrypt(IList<X509Certificate2> certs)
    {
        MimeEntity content = ContentOnly(out List<Header> outer);
        MimeEntity enc = Smime.Encrypt(content, certs, Pkcs7CryptAlg, Pkcs7KeyLength, OaepPadding, OaepHash);
        Finish(enc);
        ReplaceKeepingHeaders(enc, outer);
        return true;
    }

    public bool Decrypt(IEnumerable<CertKey> keys)
    {
        if (!Smime.IsEncrypted(Part)) return Fail("The MIME is not encrypted (application/pkcs7-mime enveloped-data).");
        List<Header> outer = Part.Headers.Where(h => !IsContentHeader(h)).ToList();
        MimeEntity inner = Smime.Decrypt(Part, keys, out _);
        ReplaceKeepingHeaders(inner, outer);
        return true;
    }

    /// <summary>Checks the signature and replaces this node with the signed content.</summary>
    public bool Verify()
    {
        SignerCerts.Clear();
        SigningTimes.Clear();
        if (!Smime.IsSigned(Part)) return Fail("The MIME is not signed.");
        List<Header> outer = Part.Headers.Where(h => !IsContentHeader(h)).ToList();
        SignaturePool.AddRange(Smime.EmbeddedCerts(Part));
        bool ok = Smime.Verify(Part, out MimeEntity content, out List<X509Certificate2> signers, out List<DateTime?> times, out string why, VerifyCert == null ? null : new[] { VerifyCert });
        SignerCerts.AddRange(signers);
        SigningTimes.AddRange(times);
        LastJson = new System.Text.Json.Nodes.JsonObject();
        System.Text.Json.Nodes.JsonArray arr = new System.Text.Json.Nodes.JsonArray();
        for (int i = 0; i < signers.Count; i++)
            arr.Add(new System.Text.Json.Nodes.JsonObject { ["subject"] = signers[i].Subject, ["serial"] = signers[i].SerialNumber, ["signingTime"] = times.Count > i && times[i] != null ? times[i].Value.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'") : null });
        LastJson["signerInfos"] = arr;
        LastJson["valid"] = ok;
        if (!ok) return Fail(why);
        if (VerifyCert != null && !signers.Any(s => s.RawData.SequenceEqual(VerifyCert.RawData))) return Fail("The MIME is not signed by the certificate given to SetVerifyCert.");
        ReplaceKeepingHeaders(content, outer);
        return true;
    }

    /// <summary>Removes every layer of signing and encryption in the tree, verifying and decrypting.</summary>
    public bool Unwrap()
    {
        bool ok = true;
        SignerCerts.Clear();
        SigningTimes.Clear();
        for (int guard = 0; guard < 64; guard++)
        {
            MimeEntity target = Mim.All(Part).FirstOrDefault(e => Smime.IsSigned(e) || Smime.IsEncrypted(e));
            if (target == null) break;
            MimeObj node = target == Part ? this : Child(target);
            if (target != Part) node.Parent = new MimeObj { Part = Mim.All(Part).OfType<Multipart>().First(m => m.Contains(target)) };
            if (Smime.IsEncrypted(target))
            {
                if (!node.Decrypt(DecryptKeys.Any() ? DecryptKeys : throw new InvalidOperationException("No certificate with a private key for decrypting (AddDecryptCert, AddPfxSourceData)."))) return false;
            }
            else
            {
                ok &= node.Verify();
                if (node != this) { SignerCerts.AddRange(node.SignerCerts); SigningTimes.AddRange(node.SigningTimes); SignaturePool.AddRange(node.SignaturePool); }
                if (!ok) return Fail(node.LastErrorText);
            }
            if (target == Part) Part = node.Part;
        }
        return ok;
    }
}

public static class MimeExports
{
    static IntPtr Str(IntPtr h, Func<MimeObj, string> f) => H.Str(h, f);

    static int Run(IntPtr h, Func<MimeObj, bool> f) => H.Run(h, f);

    static void Do(IntPtr h, Action<MimeObj> f) => H.Run<MimeObj>(h, o =>
    {
        f(o);
        return true;
    });

    static int Flag(IntPtr h, Func<MimeObj, bool> f) => H.Int<MimeObj>(h, o => H.B(f(o)), 0);

    // Property reads leave the last call's LastErrorText and LastMethodSuccess as they are.

    static IntPtr Prop(IntPtr h, Func<MimeObj, string> f) => H.Obj(h).Out(H.Prop(h, f));

    static int PropInt(IntPtr h, Func<MimeObj, int> f) => H.Prop(h, f);

    static int PropFlag(IntPtr h, Func<MimeObj, bool> f) => H.B(H.Prop(h, f));

    static X509Certificate2 CertOf(IntPtr cert) => H.Get<CertObj>(cert)?.Cert ?? throw new ArgumentException("No certificate was given (or it holds none).");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_CreateW")]
    static IntPtr Create() => H.New(new MimeObj());

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsUnlockedW")]
    static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    // Properties of this node.

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_boundaryW")]
    static IntPtr Boundary(IntPtr h) => Prop(h, o => o.Part.ContentType.Boundary ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putBoundaryW")]
    static void PutBoundary(IntPtr h, IntPtr v) => Do(h, o => o.Part.ContentType.Boundary = H.S(v));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_charsetW")]
    static IntPtr Charset(IntPtr h) => Prop(h, o => o.Part.ContentType.Charset ?? "");

    /// <summary>Sets the charset; a text body is re-encoded in it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putCharsetW")]
    static void PutCharset(IntPtr h, IntPtr v) => Do(h, o =>
    {
        string cs = H.S(v);
        if (o.Part is TextPart t && t.Content != null && !string.IsNullOrEmpty(cs))
        {
            string text = t.Text;
            t.SetText(cs, text);
        }
        else o.Part.ContentType.Charset = string.IsNullOrEmpty(cs) ? null : cs;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_cmsOptionsW")]
    static IntPtr CmsOptions(IntPtr h) => Prop(h, o => o.CmsOptions);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putCmsOptionsW")]
    static void PutCmsOptions(IntPtr h, IntPtr v) => Do(h, o => o.CmsOptions = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_contentTypeW")]
    static IntPtr ContentTypeGet(IntPtr h) => Prop(h, o => o.Part.ContentType.MimeType);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putContentTypeW")]
    static void PutContentType(IntPtr h, IntPtr v) => Do(h, o =>
    {
        ContentType ct = ContentType.Parse(H.S(v));
        o.Part.ContentType.MediaType = ct.MediaType;
        o.Part.ContentType.MediaSubtype = ct.MediaSubtype;
        foreach (Parameter p in ct.Parameters) o.Part.ContentType.Parameters[p.Name] = p.Value;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_currentDateTimeW")]
    static IntPtr CurrentDateTime(IntPtr h) => Prop(h, o => MimeKit.Utils.DateUtils.FormatDate(DateTimeOffset.Now));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_dispositionW")]
    static IntPtr Disposition(IntPtr h) => Prop(h, o => o.Part.ContentDisposition?.Disposition ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putDispositionW")]
    static void PutDisposition(IntPtr h, IntPtr v) => Do(h, o =>
    {
        if (string.IsNullOrEmpty(H.S(v))) { o.Part.ContentDisposition = null; return; }
        if (o.Part.ContentDisposition == null) o.Part.ContentDisposition = new ContentDisposition(H.S(v));
        else o.Part.ContentDisposition.Disposition = H.S(v);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_encodingW")]
    static IntPtr EncodingGet(IntPtr h) => Prop(h, o => o.Part.Headers["Content-Transfer-Encoding"]?.Trim() ?? "");

    /// <summary>Sets Content-Transfer-Encoding (base64, quoted-printable, 7bit, 8bit, binary); the body is written in it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putEncodingW")]
    static void PutEncoding(IntPtr h, IntPtr v) => Do(h, o =>
    {
        if (o.Part is not MimePart p) throw new InvalidOperationException("A multipart has no transfer encoding of its own.");
        string e = (H.S(v) ?? "").Trim().ToLowerInvariant();
        p.ContentTransferEncoding = e switch
        {
            "base64" => ContentEncoding.Base64,
            "quoted-printable" => ContentEncoding.QuotedPrintable,
            "7bit" => ContentEncoding.SevenBit,
            "8bit" => ContentEncoding.EightBit,
            "binary" => ContentEncoding.Binary,
            "" => ContentEncoding.Default,
            _ => throw new ArgumentException("Unknown transfer encoding: " + H.S(v)),
        };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_filenameW")]
    static IntPtr Filename(IntPtr h) => Prop(h, o => o.Part.ContentDisposition?.FileName ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putFilenameW")]
    static void PutFilename(IntPtr h, IntPtr v) => Do(h, o => (o.Part.ContentDisposition ??= new ContentDisposition(ContentDisposition.Attachment)).FileName = string.IsNullOrEmpty(H.S(v)) ? null : H.S(v));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_micalgW")]
    static IntPtr Micalg(IntPtr h) => Prop(h, o => o.Part.ContentType.Parameters["micalg"] ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putMicalgW")]
    static void PutMicalg(IntPtr h, IntPtr v) => Do(h, o => o.Part.ContentType.Parameters["micalg"] = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_nameW")]
    static IntPtr Name(IntPtr h) => Prop(h, o => o.Part.ContentType.Name ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putNameW")]
    static void PutName(IntPtr h, IntPtr v) => Do(h, o => o.Part.ContentType.Name = string.IsNullOrEmpty(H.S(v)) ? null : H.S(v));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_protocolW")]
    static IntPtr Protocol(IntPtr h) => Prop(h, o => o.Part.ContentType.Parameters["protocol"] ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putProtocolW")]
    static void PutProtocol(IntPtr h, IntPtr v) => Do(h, o => o.Part.ContentType.Parameters["protocol"] = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getNumEncryptCertsW")]
    static int GetNumEncryptCerts(IntPtr h) => PropInt(h, o => o.EncryptCerts.Count);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getNumHeaderFieldsW")]
    static int GetNumHeaderFields(IntPtr h) => PropInt(h, o => o.Part.Headers.Count);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getNumPartsW")]
    static int GetNumParts(IntPtr h) => PropInt(h, o => o.Part is Multipart mp ? mp.Count : 0);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getNumSignerCertsW")]
    static int GetNumSignerCerts(IntPtr h) => PropInt(h, o => o.SignerCerts.Count);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_oaepHashW")]
    static IntPtr OaepHash(IntPtr h) => Prop(h, o => o.OaepHash);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putOaepHashW")]
    static void PutOaepHash(IntPtr h, IntPtr v) => Do(h, o => o.OaepHash = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_oaepMgfHashW")]
    static IntPtr OaepMgfHash(IntPtr h) => Prop(h, o => o.OaepMgfHash);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putOaepMgfHashW")]
    static void PutOaepMgfHash(IntPtr h, IntPtr v) => Do(h, o => o.OaepMgfHash = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getOaepPaddingW")]
    static int GetOaepPadding(IntPtr h) => PropFlag(h, o => o.OaepPadding);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putOaepPaddingW")]
    static void PutOaepPadding(IntPtr h, int v) => Do(h, o => o.OaepPadding = v != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_pkcs7CryptAlgW")]
    static IntPtr Pkcs7CryptAlg(IntPtr h) => Prop(h, o => o.Pkcs7CryptAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putPkcs7CryptAlgW")]
    static void PutPkcs7CryptAlg(IntPtr h, IntPtr v) => Do(h, o => o.Pkcs7CryptAlg = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getPkcs7KeyLengthW")]
    static int GetPkcs7KeyLength(IntPtr h) => PropInt(h, o => o.Pkcs7KeyLength);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putPkcs7KeyLengthW")]
    static void PutPkcs7KeyLength(IntPtr h, int v) => Do(h, o => o.Pkcs7KeyLength = v);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_signingAlgW")]
    static IntPtr SigningAlg(IntPtr h) => Prop(h, o => o.SigningAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putSigningAlgW")]
    static void PutSigningAlg(IntPtr h, IntPtr v) => Do(h, o => o.SigningAlg = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_signingHashAlgW")]
    static IntPtr SigningHashAlg(IntPtr h) => Prop(h, o => o.SigningHashAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putSigningHashAlgW")]
    static void PutSigningHashAlg(IntPtr h, IntPtr v) => Do(h, o => o.SigningHashAlg = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getUnwrapExtrasW")]
    static int GetUnwrapExtras(IntPtr h) => PropFlag(h, o => o.UnwrapExtras);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putUnwrapExtrasW")]
    static void PutUnwrapExtras(IntPtr h, int v) => Do(h, o => o.UnwrapExtras = v != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getUseMmDescriptionW")]
    static int GetUseMmDescription(IntPtr h) => PropFlag(h, o => o.UseMmDescription);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putUseMmDescriptionW")]
    static void PutUseMmDescription(IntPtr h, int v) => Do(h, o => o.UseMmDescription = v != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getUseXPkcs7W")]
    static int GetUseXPkcs7(IntPtr h) => PropFlag(h, o => o.UseXPkcs7);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_putUseXPkcs7W")]
    static void PutUseXPkcs7(IntPtr h, int v) => Do(h, o => o.UseXPkcs7 = v != 0);

    // Structure.

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_NewMultipartMixedW")]
    static int NewMultipartMixed(IntPtr h) => Run(h, o => NewMulti(o, "mixed"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_NewMultipartAlternativeW")]
    static int NewMultipartAlternative(IntPtr h) => Run(h, o => NewMulti(o, "alternative"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_NewMultipartRelatedW")]
    static int NewMultipartRelated(IntPtr h) => Run(h, o => NewMulti(o, "related"));

    /// <summary>Discards the content and starts an empty multipart of the subtype.</summary>
    static bool NewMulti(MimeObj o, string subtype)
    {
        o.Replace(new Multipart(subtype));
        return true;
    }

    /// <summary>This node becomes a message/rfc822 holding the given MIME.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_NewMessageRfc822W")]
    static int NewMessageRfc822(IntPtr h, IntPtr mimeObject) => Run(h, o =>
    {
        MimeObj m = H.Get<MimeObj>(mimeObject) ?? throw new ArgumentException("No MIME was given.");
        o.Replace(new MessagePart("rfc822") { Message = MimeMessage.Load(new MemoryStream(Mim.Bytes(m.Part))) });
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_ConvertToMultipartAltW")]
    static int ConvertToMultipartAlt(IntPtr h) => Run(h, o => Wrap(o, "alternative"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_ConvertToMultipartMixedW")]
    static int ConvertToMultipartMixed(IntPtr h) => Run(h, o => Wrap(o, "mixed"));

    /// <summary>The current content becomes the first part of a new multipart; message header fields stay outside.</summary>
    static bool Wrap(MimeObj o, string subtype)
    {
        if (o.Part is Multipart mp && mp.ContentType.MediaSubtype.Equals(subtype, StringComparison.OrdinalIgnoreCase)) return true;
        MimeEntity inner = o.ContentOnly(out List<Header> outer);
        Multipart m = new Multipart(subtype) { inner };
        o.ReplaceKeepingHeaders(m, outer);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AppendPartW")]
    static int AppendPart(IntPtr h, IntPtr mime) => Run(h, o =>
    {
        MimeObj m = H.Get<MimeObj>(mime) ?? throw new ArgumentException("No MIME part was given.");
        o.Multi.Add(Mim.Clone(m.Part));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AppendPartFromFileW")]
    static int AppendPartFromFile(IntPtr h, IntPtr filename) => Run(h, o =>
    {
        string f = H.S(filename);
        o.Multi.Add(Mim.NewData(null, File.ReadAllBytes(f), Path.GetFileName(f), ContentDisposition.Attachment));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_GetPartW")]
    static IntPtr GetPart(IntPtr h, int index) => H.NewObj<MimeObj>(h, o => o.Child(o.At(index)));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_RemovePartW")]
    static int RemovePart(IntPtr h, int index) => Run(h, o =>
    {
        o.Multi.Remove(o.At(index));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsMultipartW")]
    static int IsMultipart(IntPtr h) => Flag(h, o => o.Part is Multipart);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsMultipartAlternativeW")]
    static int IsMultipartAlternative(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "multipart/alternative"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsMultipartMixedW")]
    static int IsMultipartMixed(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "multipart/mixed"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsMultipartRelatedW")]
    static int IsMultipartRelated(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "multipart/related"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsApplicationDataW")]
    static int IsApplicationData(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "application/*"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsAttachmentW")]
    static int IsAttachment(IntPtr h) => Flag(h, o => o.Part.ContentDisposition?.IsAttachment == true);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsAudioW")]
    static int IsAudio(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "audio/*"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsImageW")]
    static int IsImage(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "image/*"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsVideoW")]
    static int IsVideo(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "video/*"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsTextW")]
    static int IsText(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "text/*"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsPlainTextW")]
    static int IsPlainText(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "text/plain"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsHtmlW")]
    static int IsHtml(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "text/html"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsXmlW")]
    static int IsXml(IntPtr h) => Flag(h, o => Mim.Is(o.Part, "text/xml") || Mim.Is(o.Part, "application/xml") || o.Part.ContentType.MimeType.EndsWith("+xml", StringComparison.OrdinalIgnoreCase));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsSignedW")]
    static int IsSigned(IntPtr h) => Flag(h, o => Smime.IsSigned(o.Part));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_IsEncryptedW")]
    static int IsEncrypted(IntPtr h) => Flag(h, o => Smime.IsEncrypted(o.Part));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_ContainsSignedPartsW")]
    static int ContainsSignedParts(IntPtr h) => Flag(h, o => Mim.All(o.Part).Any(Smime.IsSigned));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_ContainsEncryptedPartsW")]
    static int ContainsEncryptedParts(IntPtr h) => Flag(h, o => Mim.All(o.Part).Any(Smime.IsEncrypted));

    /// <summary>The tree of content types: "text" gives indented lines, "xml" nested elements.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getStructureW")]
    static IntPtr GetStructure(IntPtr h, IntPtr fmt) => Str(h, o =>
    {
        if ((H.S(fmt) ?? "text").Equals("xml", StringComparison.OrdinalIgnoreCase)) return StructXml(o.Part).ToString();
        StringBuilder sb = new StringBuilder();
        StructText(o.Part, 0, sb);
        return sb.ToString();
    });

    static void StructText(MimeEntity e, int depth, StringBuilder sb)
    {
        sb.Append(new string(' ', depth * 4)).Append(e.ContentType.MimeType).Append('\n');
        if (e is Multipart mp) foreach (MimeEntity c in mp) StructText(c, depth + 1, sb);
    }

    static XElement StructXml(MimeEntity e)
    {
        XElement x = new XElement("mime", new XAttribute("contentType", e.ContentType.MimeType));
        if (e is Multipart mp) foreach (MimeEntity c in mp) x.Add(StructXml(c));
        return x;
    }

    // Header fields of this node.

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddHeaderFieldW")]
    static int AddHeaderField(IntPtr h, IntPtr name, IntPtr value) => Run(h, o =>
    {
        if (string.IsNullOrEmpty(H.S(name))) return o.Fail("No header field name was given.");
        o.Part.Headers.Add(H.S(name), H.S(value) ?? "");
        return true;
    });

    /// <summary>Replaces the field (or adds it); an empty value removes it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetHeaderFieldW")]
    static int SetHeaderField(IntPtr h, IntPtr name, IntPtr value) => Run(h, o =>
    {
        if (string.IsNullOrEmpty(H.S(name))) return o.Fail("No header field name was given.");
        if (string.IsNullOrEmpty(H.S(value))) o.Part.Headers.RemoveAll(H.S(name));
        else o.Part.Headers[H.S(name)] = H.S(value);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_RemoveHeaderFieldW")]
    static void RemoveHeaderField(IntPtr h, IntPtr fieldName, int bAllOccurrences) => Do(h, o =>
    {
        if (bAllOccurrences != 0) o.Part.Headers.RemoveAll(H.S(fieldName));
        else o.Part.Headers.Remove(H.S(fieldName));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getHeaderFieldW")]
    static IntPtr GetHeaderField(IntPtr h, IntPtr fieldName) => Str(h, o => o.Part.Headers[H.S(fieldName)]?.Trim() ?? throw new InvalidOperationException("No " + H.S(fieldName) + " header field."));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getHeaderFieldAttributeW")]
    static IntPtr GetHeaderFieldAttribute(IntPtr h, IntPtr name, IntPtr attrName) => Str(h, o => Mim.Attr(o.Part.Headers, H.S(name), H.S(attrName)) ?? throw new InvalidOperationException("No " + H.S(attrName) + " attribute in the " + H.S(name) + " header field."));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getHeaderFieldNameW")]
    static IntPtr GetHeaderFieldName(IntPtr h, int index) => Str(h, o => HeaderAt(o, index).Field);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getHeaderFieldValueW")]
    static IntPtr GetHeaderFieldValue(IntPtr h, int index) => Str(h, o => HeaderAt(o, index).Value.Trim());

    static Header HeaderAt(MimeObj o, int index)
    {
        if (index < 0 || index >= o.Part.Headers.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no header field at index " + index + " (there are " + o.Part.Headers.Count + ").");
        return o.Part.Headers[index];
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getEntireHeadW")]
    static IntPtr GetEntireHead(IntPtr h) => Str(h, o => o.Head());

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddContentLengthW")]
    static void AddContentLength(IntPtr h) => Do(h, o => o.Part.Headers["Content-Length"] = Encoding.UTF8.GetByteCount(o.EntireBody()).ToString());

    // Body of this node.

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getBodyDecodedW")]
    static IntPtr GetBodyDecoded(IntPtr h) => Str(h, o => o.Part is Multipart ? o.EntireBody() : Mim.TextOf(o.Part, o.Part is TextPart ? null : o.Part.ContentType.Charset ?? "utf-8"));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getBodyEncodedW")]
    static IntPtr GetBodyEncoded(IntPtr h) => Str(h, o => o.EntireBody());

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getEntireBodyW")]
    static IntPtr GetEntireBody(IntPtr h) => Str(h, o => o.EntireBody());

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_GetBodyBinaryW")]
    static int GetBodyBinary(IntPtr h, IntPtr outBytes) => H.Bytes<MimeObj>(h, outBytes, o => Body(o));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_GetBodyBdW")]
    static int GetBodyBd(IntPtr h, IntPtr binDat) => Run(h, o =>
    {
        H.Get<BinDataObj>(binDat).Append(Body(o));
        return true;
    });

    static byte[] Body(MimeObj o) => o.Part is Multipart ? Encoding.UTF8.GetBytes(o.EntireBody()) : Mim.Content(o.Part);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SaveBodyW")]
    static int SaveBody(IntPtr h, IntPtr filename) => Run(h, o =>
    {
        File.WriteAllBytes(H.S(filename), Body(o));
        return true;
    });

    /// <summary>Sets the body's content in the part's charset, keeping its Content-Type.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetBodyW")]
    static void SetBody(IntPtr h, IntPtr str) => Do(h, o =>
    {
        if (o.Part is not MimePart p) throw new InvalidOperationException("A multipart has no body of its own.");
        Mim.SetContent(p, Enc.Charset(p.ContentType.Charset ?? "utf-8").GetBytes(H.S(str) ?? ""));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetBodyFromPlainTextW")]
    static int SetBodyFromPlainText(IntPtr h, IntPtr str) => Run(h, o => SetText(o, "plain", H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetBodyFromHtmlW")]
    static int SetBodyFromHtml(IntPtr h, IntPtr str) => Run(h, o => SetText(o, "html", H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetBodyFromXmlW")]
    static int SetBodyFromXml(IntPtr h, IntPtr str) => Run(h, o => SetText(o, "xml", H.S(str)));

    static bool SetText(MimeObj o, string subtype, string text)
    {
        string cs = o.Part.ContentType.Charset;
        if (string.IsNullOrEmpty(cs)) cs = text != null && text.Any(c => c > 127) ? "utf-8" : "us-ascii";
        o.SetLeaf(Mim.NewText(subtype, text, cs));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetBodyFromBinaryW")]
    static int SetBodyFromBinary(IntPtr h, IntPtr binData) => Run(h, o =>
    {
        string type = o.Part is MimePart && !Mim.Is(o.Part, "text/*") ? o.Part.ContentType.MimeType : "application/octet-stream";
        o.SetLeaf(Mim.NewData(type, H.In(binData), null, null));
        return true;
    });

    /// <summary>The body given in an encoding (base64, quoted-printable, hex...): decoded and set, written back in base64 or quoted-printable.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetBodyFromEncodedW")]
    static int SetBodyFromEncoded(IntPtr h, IntPtr encoding, IntPtr str) => Run(h, o =>
    {
        string enc = (H.S(encoding) ?? "").ToLowerInvariant();
        byte[] data = Enc.Decode(H.S(str), enc);
        if (o.Part is not MimePart p) throw new InvalidOperationException("A multipart has no body of its own.");
        Mim.SetContent(p, data);
        p.ContentTransferEncoding = enc == "quoted-printable" ? ContentEncoding.QuotedPrintable : ContentEncoding.Base64;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetBodyFromFileW")]
    static int SetBodyFromFile(IntPtr h, IntPtr fileName) => Run(h, o =>
    {
        string f = H.S(fileName);
        MimePart p = Mim.NewData(null, File.ReadAllBytes(f), Path.GetFileName(f), ContentDisposition.Attachment);
        o.SetLeaf(p);
        return true;
    });

    /// <summary>The body text becomes application/x-www-form-urlencoded bytes of its text in charset.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_UrlEncodeBodyW")]
    static void UrlEncodeBody(IntPtr h, IntPtr charset) => Do(h, o =>
    {
        if (o.Part is not MimePart p) throw new InvalidOperationException("A multipart has no body of its own.");
        string text = Mim.TextOf(p);
        StringBuilder sb = new StringBuilder();
        foreach (byte b in Enc.Charset(H.S(charset)).GetBytes(text))
        {
            if ((b >= 'a' && b <= 'z') || (b >= 'A' && b <= 'Z') || (b >= '0' && b <= '9') || b == '-' || b == '_' || b == '.' || b == '*') sb.Append((char)b);
            else if (b == ' ') sb.Append('+');
            else sb.Append('%').Append(b.ToString("X2"));
        }
        Mim.SetContent(p, Encoding.ASCII.GetBytes(sb.ToString()));
    });

    /// <summary>Parts in 8bit or binary transfer encoding are re-encoded to 7-bit-safe quoted-printable or base64.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_Convert8BitW")]
    static void Convert8Bit(IntPtr h) => Do(h, o =>
    {
        foreach (MimePart p in Mim.All(o.Part).OfType<MimePart>())
            if (p.ContentTransferEncoding is ContentEncoding.EightBit or ContentEncoding.Binary or ContentEncoding.Default)
                p.ContentTransferEncoding = p.GetBestEncoding(EncodingConstraint.SevenBit);
    });

    // Whole MIME in and out.

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getMimeW")]
    static IntPtr GetMime(IntPtr h) => Str(h, o => Mim.Text(Mim.Bytes(o.Part)));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_GetMimeBdW")]
    static int GetMimeBd(IntPtr h, IntPtr bindat) => Run(h, o =>
    {
        H.Get<BinDataObj>(bindat).Append(Mim.Bytes(o.Part));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_GetMimeBytesW")]
    static int GetMimeBytes(IntPtr h, IntPtr outBytes) => H.Bytes<MimeObj>(h, outBytes, o => Mim.Bytes(o.Part));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_GetMimeSbW")]
    static int GetMimeSb(IntPtr h, IntPtr sb) => Run(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(Mim.Text(Mim.Bytes(o.Part)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SaveMimeW")]
    static int SaveMime(IntPtr h, IntPtr filename) => Run(h, o =>
    {
        File.WriteAllBytes(H.S(filename), Mim.Bytes(o.Part));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_LoadMimeW")]
    static int LoadMime(IntPtr h, IntPtr mimeMsg) => Run(h, o =>
    {
        o.LoadBytes(Encoding.UTF8.GetBytes(H.S(mimeMsg) ?? ""));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_LoadMimeBdW")]
    static int LoadMimeBd(IntPtr h, IntPtr bindat) => Run(h, o =>
    {
        o.LoadBytes(H.Get<BinDataObj>(bindat).Bytes());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_LoadMimeBytesW")]
    static int LoadMimeBytes(IntPtr h, IntPtr binData) => Run(h, o =>
    {
        o.LoadBytes(H.In(binData));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_LoadMimeFileW")]
    static int LoadMimeFile(IntPtr h, IntPtr fileName) => Run(h, o =>
    {
        o.LoadBytes(File.ReadAllBytes(H.S(fileName)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_LoadMimeSbW")]
    static int LoadMimeSb(IntPtr h, IntPtr sb) => Run(h, o =>
    {
        o.LoadBytes(Encoding.UTF8.GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString()));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getXmlW")]
    static IntPtr GetXml(IntPtr h) => Str(h, o => Mim.ToXml("mime", o.Part.Headers, o.Part).ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SaveXmlW")]
    static int SaveXml(IntPtr h, IntPtr filename) => Run(h, o =>
    {
        File.WriteAllText(H.S(filename), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + Mim.ToXml("mime", o.Part.Headers, o.Part));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_LoadXmlW")]
    static int LoadXml(IntPtr h, IntPtr xml) => Run(h, o =>
    {
        o.Replace(Mim.FromXml(XElement.Parse(H.S(xml) ?? "")));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_LoadXmlFileW")]
    static int LoadXmlFile(IntPtr h, IntPtr fileName) => Run(h, o =>
    {
        o.Replace(Mim.FromXml(XElement.Load(H.S(fileName))));
        return true;
    });

    /// <summary>Writes each leaf part that has a filename into dirPath; returns the paths written.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_ExtractPartsToFilesW")]
    static IntPtr ExtractPartsToFiles(IntPtr h, IntPtr dirPath) => H.NewObj<MimeObj>(h, o =>
    {
        StringArrayObj a = new StringArrayObj();
        Directory.CreateDirectory(H.S(dirPath));
        foreach (MimeEntity e in Mim.All(o.Part).Where(e => e is MimePart))
        {
            string name = EmailObj.FileName(e);
            if (string.IsNullOrEmpty(name)) continue;
            string path = Path.Combine(H.S(dirPath), Path.GetFileName(name));
            File.WriteAllBytes(path, Mim.Content(e));
            a.Items.Add(path);
        }
        return a;
    });

    /// <summary>The body as DER (a PKCS7 blob, a certificate...) shown as nested XML elements, one per ASN.1 value.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_asnBodyToXmlW")]
    static IntPtr AsnBodyToXml(IntPtr h) => Str(h, o =>
    {
        System.Formats.Asn1.AsnReader r = new System.Formats.Asn1.AsnReader(Mim.Content(o.Part), System.Formats.Asn1.AsnEncodingRules.BER);
        XElement root = new XElement("asn");
        while (r.HasData) root.Add(Asn(r));
        return root.ToString();
    });

    static XElement Asn(System.Formats.Asn1.AsnReader r)
    {
        System.Formats.Asn1.Asn1Tag tag = r.PeekTag();
        if (tag.IsConstructed)
        {
            System.Formats.Asn1.AsnReader inner;
            string name;
            if (tag.TagClass == System.Formats.Asn1.TagClass.Universal && tag.TagValue == 16) { inner = r.ReadSequence(); name = "sequence"; }
            else if (tag.TagClass == System.Formats.Asn1.TagClass.Universal && tag.TagValue == 17) { inner = r.ReadSetOf(skipSortOrderValidation: true); name = "set"; }
            else { inner = r.ReadSequence(tag); name = "contextSpecific"; }
            XElement x = new XElement(name, new XAttribute("tag", tag.TagValue));
            while (inner.HasData) x.Add(Asn(inner));
            return x;
        }
        if (tag.TagClass == System.Formats.Asn1.TagClass.Universal)
        {
            switch ((System.Formats.Asn1.UniversalTagNumber)tag.TagValue)
            {
                case System.Formats.Asn1.UniversalTagNumber.ObjectIdentifier: return new XElement("oid", r.ReadObjectIdentifier());
                case System.Formats.Asn1.UniversalTagNumber.Integer: return new XElement("int", Convert.ToHexString(r.ReadIntegerBytes().Span));
                case System.Formats.Asn1.UniversalTagNumber.Null: r.ReadNull(); return new XElement("null");
                case System.Formats.Asn1.UniversalTagNumber.Boolean: return new XElement("bool", r.ReadBoolean() ? "1" : "0");
                case System.Formats.Asn1.UniversalTagNumber.UTF8String:
                case System.Formats.Asn1.UniversalTagNumber.PrintableString:
                case System.Formats.Asn1.UniversalTagNumber.IA5String: return new XElement("string", r.ReadCharacterString((System.Formats.Asn1.UniversalTagNumber)tag.TagValue));
                case System.Formats.Asn1.UniversalTagNumber.UtcTime: return new XElement("utctime", r.ReadUtcTime().UtcDateTime.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"));
            }
        }
        return new XElement("value", new XAttribute("tag", tag.TagValue), Convert.ToBase64String(r.ReadEncodedValue().Span));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_LastJsonDataW")]
    static IntPtr LastJsonData(IntPtr h) => H.NewObj<MimeObj>(h, o => new JsonObjectObj { Node = (System.Text.Json.Nodes.JsonObject)o.LastJson.DeepClone() });

    // S/MIME.

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_ConvertToSignedW")]
    static int ConvertToSigned(IntPtr h, IntPtr cert) => Run(h, o => o.Sign(o.Signer(cert, IntPtr.Zero), false, true));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_ConvertToSignedPkW")]
    static int ConvertToSignedPk(IntPtr h, IntPtr cert, IntPtr privateKey) => Run(h, o => o.Sign(o.Signer(cert, privateKey), false, true));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddDetachedSignatureW")]
    static int AddDetachedSignature(IntPtr h, IntPtr cert) => Run(h, o => o.Sign(o.Signer(cert, IntPtr.Zero), true, true));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddDetachedSignature2W")]
    static int AddDetachedSignature2(IntPtr h, IntPtr cert, int transferHeaderFields) => Run(h, o => o.Sign(o.Signer(cert, IntPtr.Zero), true, transferHeaderFields != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddDetachedSignaturePkW")]
    static int AddDetachedSignaturePk(IntPtr h, IntPtr cert, IntPtr privateKey) => Run(h, o => o.Sign(o.Signer(cert, privateKey), true, true));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddDetachedSignaturePk2W")]
    static int AddDetachedSignaturePk2(IntPtr h, IntPtr cert, IntPtr privateKey, int transferHeaderFields) => Run(h, o => o.Sign(o.Signer(cert, privateKey), true, transferHeaderFields != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_VerifyW")]
    static int Verify(IntPtr h) => Run(h, o => o.Verify());

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_UnwrapSecurityW")]
    static int UnwrapSecurity(IntPtr h) => Run(h, o => o.Unwrap());

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetVerifyCertW")]
    static int SetVerifyCert(IntPtr h, IntPtr cert) => Run(h, o =>
    {
        o.VerifyCert = CertOf(cert);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddEncryptCertW")]
    static int AddEncryptCert(IntPtr h, IntPtr cert) => Run(h, o =>
    {
        o.EncryptCerts.Add(CertOf(cert));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_ClearEncryptCertsW")]
    static void ClearEncryptCerts(IntPtr h) => Do(h, o => o.EncryptCerts.Clear());

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_GetEncryptCertW")]
    static IntPtr GetEncryptCert(IntPtr h, int index) => H.NewObj<MimeObj>(h, o => new CertObj { Cert = o.EncryptCerts.ElementAtOrDefault(index) ?? throw new ArgumentOutOfRangeException(nameof(index), "There is no encryption certificate at index " + index + ".") });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_EncryptW")]
    static int Encrypt(IntPtr h, IntPtr cert) => Run(h, o => o.Encrypt(new[] { CertOf(cert) }));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_EncryptNW")]
    static int EncryptN(IntPtr h) => Run(h, o => o.Encrypt(o.EncryptCerts));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddDecryptCertW")]
    static int AddDecryptCert(IntPtr h, IntPtr cert) => Run(h, o =>
    {
        CertObj c = H.Get<CertObj>(cert);
        CertKey ck = new CertKey(CertOf(cert), c.Key);
        if (ck.Key == null) return o.Fail("The certificate has no private key.");
        o.DecryptKeys.Add(ck);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddPfxSourceDataW")]
    static int AddPfxSourceData(IntPtr h, IntPtr pfxFileData, IntPtr pfxPassword) => Run(h, o =>
    {
        o.DecryptKeys.AddRange(CertKey.FromPfx(H.In(pfxFileData), H.S(pfxPassword)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_AddPfxSourceFileW")]
    static int AddPfxSourceFile(IntPtr h, IntPtr pfxFilePath, IntPtr password) => Run(h, o =>
    {
        o.DecryptKeys.AddRange(CertKey.FromPfx(File.ReadAllBytes(H.S(pfxFilePath)), H.S(password)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_DecryptW")]
    static int Decrypt(IntPtr h) => Run(h, o => o.Decrypt(o.DecryptKeys));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_Decrypt2W")]
    static int Decrypt2(IntPtr h, IntPtr cert, IntPtr privateKey) => Run(h, o => o.Decrypt(new[] { new CertKey(CertOf(cert), H.Get<PrivateKeyObj>(privateKey)?.Key ?? throw new ArgumentException("No private key was given.")) }));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_DecryptUsingCertW")]
    static int DecryptUsingCert(IntPtr h, IntPtr cert) => Run(h, o =>
    {
        CertKey ck = new CertKey(CertOf(cert), H.Get<CertObj>(cert).Key);
        return ck.Key == null ? o.Fail("The certificate has no private key.") : o.Decrypt(new[] { ck });
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_DecryptUsingPfxDataW")]
    static int DecryptUsingPfxData(IntPtr h, IntPtr pfxData, IntPtr password) => Run(h, o => o.Decrypt(CertKey.FromPfx(H.In(pfxData), H.S(password))));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_DecryptUsingPfxFileW")]
    static int DecryptUsingPfxFile(IntPtr h, IntPtr pfxFilePath, IntPtr pfxPassword) => Run(h, o => o.Decrypt(CertKey.FromPfx(File.ReadAllBytes(H.S(pfxFilePath)), H.S(pfxPassword))));

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_GetSignerCertW")]
    static IntPtr GetSignerCert(IntPtr h, int index) => H.NewObj<MimeObj>(h, o => new CertObj { Cert = o.SignerCerts.ElementAtOrDefault(index) ?? throw new ArgumentOutOfRangeException(nameof(index), "There is no signer certificate at index " + index + " (verify first).") });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_GetSignerCertChainW")]
    static IntPtr GetSignerCertChain(IntPtr h, int index) => H.NewObj<MimeObj>(h, o =>
    {
        X509Certificate2 leaf = o.SignerCerts.ElementAtOrDefault(index) ?? throw new ArgumentOutOfRangeException(nameof(index), "There is no signer certificate at index " + index + " (verify first).");
        IEnumerable<X509Certificate2> pool = o.SignaturePool.Concat(o.DecryptKeys.Select(k => k.Cert));
        if (o.VerifyCert != null) pool = pool.Append(o.VerifyCert);
        return new CertChainObj { Certs = Smime.Chain(leaf, pool) };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_HasSignatureSigningTimeW")]
    static int HasSignatureSigningTime(IntPtr h, int index) => Flag(h, o => o.SigningTimes.ElementAtOrDefault(index) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_getSignatureSigningTimeStrW")]
    static IntPtr GetSignatureSigningTimeStr(IntPtr h, int index) => Str(h, o =>
    {
        DateTime t = o.SigningTimes.ElementAtOrDefault(index) ?? throw new InvalidOperationException("Signature " + index + " has no signing time.");
        return MimeKit.Utils.DateUtils.FormatDate(new DateTimeOffset(t, TimeSpan.Zero));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_FindIssuerW")]
    static IntPtr FindIssuer(IntPtr h, IntPtr cert) => H.NewObj<MimeObj>(h, o =>
    {
        X509Certificate2 c = CertOf(cert);
        IEnumerable<X509Certificate2> known = o.DecryptKeys.Select(k => k.Cert).Concat(o.EncryptCerts).Concat(o.SignerCerts);
        if (o.VerifyCert != null) known = known.Append(o.VerifyCert);
        X509Certificate2 issuer = Smime.FindIssuer(c, known);
        return issuer == null ? throw new InvalidOperationException("The issuer of " + c.Subject + " is not among the certificates this object knows.") : new CertObj { Cert = issuer };
    });

    /// <summary>
    /// Fails on every platform in this stub. The native library can select a Windows cryptographic
    /// provider when it runs on Windows.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_SetCSPW")]
    static int SetCSP(IntPtr h, IntPtr csp) => Run(h, o => o.Fail("SetCSP needs a Windows cryptographic service provider, which this machine does not have."));

    /// <summary>The vault's certificates (with their keys) become sources for signing, decrypting and finding issuers.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMimeU_UseCertVaultW")]
    static int UseCertVault(IntPtr h, IntPtr vault) => Run(h, o =>
    {
        XmlCertVaultObj v = H.Get<XmlCertVaultObj>(vault);
        if (v == null) return o.Fail("No certificate vault was given.");
        o.DecryptKeys.AddRange(v.Certs.Select(c => new CertKey(c, null)));
        return true;
    });
}
