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
        return MimeEntity.Load(new MemoryStream(mime));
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
        string rx = "^" + Regex.Escape(pattern ?? "").Replace("\\*", ".*") + "$";
        return Regex.IsMatch(value ?? "", rx, caseSensitive ? RegexOptions.Singleline : RegexOptions.Singleline | RegexOptions.IgnoreCase);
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
        if (signer?.Cert == null) throw new InvalidOperationException("No signing certificate has been set.");
        if (signer.Key == null) throw new InvalidOperationException("The signing certificate has no private key.");
        Org.BouncyCastle.Crypto.AsymmetricKeyParameter key = Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(signer.Key.ExportPkcs8PrivateKey());
        CmsSigner s = new CmsSigner(Bc(signer.Cert), key) { DigestAlgorithm = Digest(hashAlg) };
        if ((signingAlg ?? "").Contains("pss", StringComparison.OrdinalIgnoreCase)) s.RsaSignaturePadding = MimeKit.Cryptography.RsaSignaturePadding.Pss;
        using TemporarySecureMimeContext ctx = new TemporarySecureMimeContext();
        return MultipartSigned.Create(ctx, s, entity);
    }

    /// <summary>Checks the signatures of a multipart/signed (or opaque signed-data); gives the signed content and the signers' certificates.</summary>
    public static bool Verify(MimeEntity signed, out MimeEntity content, out List<X509Certificate2> signers, out List<DateTime?> times, out string why)
    {
        signers = new List<X509Certificate2>();
        times = new List<DateTime?>();
        content = null;
        why = "";
        using TemporarySecureMimeContext ctx = new TemporarySecureMimeContext();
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
