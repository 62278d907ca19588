// Part of the stand-in for the native library: Email.
// An email held as a MimeKit MimeMessage (headers, bodies, attachments all live in Msg); S/MIME through Smime in Mime.cs.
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
using MimeKit.Utils;

namespace StandIn;

/// <summary>The parts of an email's body, as the email members see them; Build puts them back into one MIME tree.</summary>
public class EmailLayout
{
    public MimeEntity Plain;
    public MimeEntity Html;
    /// <summary>Other alternative bodies (text/calendar, text/xml...).</summary>
    public List<MimeEntity> OtherAlts = new List<MimeEntity>();
    /// <summary>The items of a multipart/related beside the HTML body (images, style sheets).</summary>
    public List<MimeEntity> Related = new List<MimeEntity>();
    /// <summary>Attachments and attached messages, in order.</summary>
    public List<MimeEntity> Attach = new List<MimeEntity>();

    public static EmailLayout Of(MimeEntity body)
    {
        EmailLayout l = new EmailLayout();
        l.Visit(body, false);
        return l;
    }

    void Visit(MimeEntity e, bool inAlt)
    {
        if (e == null) return;
        if (e is Multipart mp && !(e is MimeKit.Cryptography.MultipartSigned))
        {
            if (mp.ContentType.MediaSubtype.Equals("related", StringComparison.OrdinalIgnoreCase) && mp.Count > 0)
            {
                Visit(mp[0], inAlt);
                Related.AddRange(mp.Skip(1));
            }
            else
            {
                bool alt = mp.ContentType.MediaSubtype.Equals("alternative", StringComparison.OrdinalIgnoreCase);
                foreach (MimeEntity c in mp) Visit(c, alt);
            }
            return;
        }
        bool attachment = e.ContentDisposition?.IsAttachment == true || e is MessagePart;
        if (!attachment && Mim.Is(e, "text/plain") && Plain == null) Plain = e;
        else if (!attachment && Mim.Is(e, "text/html") && Html == null) Html = e;
        else if (!attachment && inAlt) OtherAlts.Add(e);
        else Attach.Add(e);
    }

    public MimeEntity Build(string charset)
    {
        MimeEntity html = Html;
        if (Related.Count > 0)
        {
            Multipart rel = new Multipart("related");
            rel.Add(Html ?? Mim.NewText("html", "", charset));
            foreach (MimeEntity r in Related) rel.Add(r);
            html = rel;
        }
        List<MimeEntity> alts = new List<MimeEntity>();
        if (Plain != null) alts.Add(Plain);
        if (html != null) alts.Add(html);
        alts.AddRange(OtherAlts);
        MimeEntity body = alts.Count == 0 ? null : alts.Count == 1 ? alts[0] : new Multipart("alternative");
        if (body is Multipart a && alts.Count > 1) foreach (MimeEntity x in alts) a.Add(x);
        if (Attach.Count > 0)
        {
            Multipart mixed = new Multipart("mixed");
            if (body != null) mixed.Add(body);
            foreach (MimeEntity x in Attach) mixed.Add(x);
            body = mixed;
        }
        return body ?? Mim.NewText("plain", "", charset);
    }

    public List<MimeEntity> Files => Attach.Where(e => e is not MessagePart).ToList();

    public List<MessagePart> Messages => Attach.OfType<MessagePart>().ToList();

    public List<MimeEntity> Alternatives
    {
        get
        {
            List<MimeEntity> r = new List<MimeEntity>();
            if (Plain != null) r.Add(Plain);
            if (Html != null) r.Add(Html);
            r.AddRange(OtherAlts);
            return r;
        }
    }
}

public class EmailObj : CkObj
{
    /// <summary>The message.</summary>
    public MimeMessage Msg = new MimeMessage();

    // Settings that are not part of the message.
    public string DefaultCharset = "utf-8";
    public string PreferredCharset = "";
    public string OaepHash = "sha256";
    public string OaepMgfHash = "sha256";
    public bool OaepPadding;
    public bool OverwriteExisting = true;
    public string Pkcs7CryptAlg = "aes";
    public int Pkcs7KeyLength = 128;
    public bool PrependHeaders;
    public bool SendEncrypted;
    public bool SendSigned;
    public string SigningAlg = "pkcs";
    public string SigningHashAlg = "sha256";
    public bool UnpackUseRelPaths = true;
    public string FileDistList = "";
    /// <summary>The envelope sender (SMTP MAIL FROM); empty means the From address. A received email gives its Return-Path.</summary>
    public string BounceAddress = "";
    /// <summary>The POP3 UIDL of a fetched email (set by the class that fetched it).</summary>
    public string Uidl = "";
    /// <summary>The IMAP UID of a fetched email, or -1 (set by the class that fetched it).</summary>
    public int ImapUid = -1;
    public List<KeyValuePair<string, string>> ReplacePatterns = new List<KeyValuePair<string, string>>();

    // S/MIME: what is used when sending, and what was found when loading.
    public CertKey SigningCert;
    public List<X509Certificate2> EncryptCerts = new List<X509Certificate2>();
    public List<CertKey> DecryptKeys = new List<CertKey>();
    public bool ReceivedSigned, ReceivedEncrypted, SignaturesValid, Decrypted;
    public X509Certificate2 SignedByCert, EncryptedByCert;
    public List<X509Certificate2> SignedByChain = new List<X509Certificate2>();

    public EmailObj()
    {
        Msg.Date = DateTimeOffset.Now;
        Msg.MessageId = MimeUtils.GenerateMessageId();
        Msg.Body = Mim.NewText("plain", "", "utf-8");
    }

    public EmailLayout Layout() => EmailLayout.Of(Msg.Body);

    public void Apply(EmailLayout l) => Msg.Body = l.Build(Charset);

    public string Charset => (Layout().Plain ?? Layout().Html)?.ContentType.Charset ?? DefaultCharset;

    /// <summary>Loads a message (parsed MIME, a fetched email): opens S/MIME layers with the keys this email knows.</summary>
    public void Load(MimeMessage m)
    {
        Msg = m;
        ReceivedSigned = ReceivedEncrypted = SignaturesValid = Decrypted = false;
        SignedByCert = EncryptedByCert = null;
        SignedByChain.Clear();
        Unwrap();
    }

    public bool Unwrap()
    {
        for (int guard = 0; guard < 8; guard++)
        {
            MimeEntity b = Msg.Body;
            if (Smime.IsSigned(b))
            {
                List<X509Certificate2> pool = Smime.EmbeddedCerts(b);
                bool ok = Smime.Verify(b, out MimeEntity content, out List<X509Certificate2> signers, out _, out string why);
                SignaturesValid = ok && (SignaturesValid || !ReceivedSigned);
                ReceivedSigned = true;
                if (!ok) Log(why);
                SignedByCert = signers.FirstOrDefault();
                SignedByChain = SignedByCert == null ? new List<X509Certificate2>() : Smime.Chain(SignedByCert, pool);
                if (content == null) return false;
                Msg.Body = content;
                continue;
            }
            if (Smime.IsEncrypted(b))
            {
                ReceivedEncrypted = true;
                try
                {
                    Msg.Body = Smime.Decrypt(b, DecryptKeys, out X509Certificate2 used);
                    EncryptedByCert = used;
                    Decrypted = true;
                }
                catch (CryptographicException e)
                {
                    Log("Not decrypted: " + e.Message);
                    return false;
                }
                continue;
            }
            break;
        }
        return true;
    }

    /// <summary>
    /// The message as it goes out: replace patterns applied, then signed (SendSigned, SetSigningCert) and encrypted
    /// (SendEncrypted, SetEncryptCert/AddEncryptCert). Msg itself is not changed.
    /// </summary>
    public MimeMessage Render()
    {
        MimeMessage m = Mim.Clone(Msg);
        if (ReplacePatterns.Count > 0)
        {
            m.Subject = Replace(m.Subject);
            foreach (TextPart t in Mim.All(m.Body).OfType<TextPart>().Where(t => t.ContentDisposition?.IsAttachment != true).ToList()) t.SetText(t.ContentType.Charset ?? "utf-8", Replace(t.Text));
        }
        if (SendSigned) m.Body = Smime.Sign(m.Body, SigningCert, SigningHashAlg, SigningAlg);
        // OaepMgfHash is not passed on here, so OAEP always uses the MGF hash that Smime.Encrypt
        // picks. In the native library that property selects the MGF1 hash for OAEP padding.
        if (SendEncrypted) m.Body = Smime.Encrypt(m.Body, EncryptCerts, Pkcs7CryptAlg, Pkcs7KeyLength, OaepPadding, OaepHash);
        return m;
    }

    string Replace(string s)
    {
        if (s == null) return s;
        foreach (KeyValuePair<string, string> p in ReplacePatterns) s = s.Replace(p.Key, p.Value);
        return s;
    }

    public EmailObj CloneEmail()
    {
        return new EmailObj
        {
            Msg = Mim.Clone(Msg), VerboseLogging = VerboseLogging, DebugLogFilePath = DebugLogFilePath,
            DefaultCharset = DefaultCharset, PreferredCharset = PreferredCharset, OaepHash = OaepHash, OaepMgfHash = OaepMgfHash, OaepPadding = OaepPadding,
            OverwriteExisting = OverwriteExisting, Pkcs7CryptAlg = Pkcs7CryptAlg, Pkcs7KeyLength = Pkcs7KeyLength, PrependHeaders = PrependHeaders,
            SendEncrypted = SendEncrypted, SendSigned = SendSigned, SigningAlg = SigningAlg, SigningHashAlg = SigningHashAlg, UnpackUseRelPaths = UnpackUseRelPaths,
            FileDistList = FileDistList, BounceAddress = BounceAddress, Uidl = Uidl, ImapUid = ImapUid,
            ReplacePatterns = new List<KeyValuePair<string, string>>(ReplacePatterns), SigningCert = SigningCert,
            EncryptCerts = new List<X509Certificate2>(EncryptCerts), DecryptKeys = new List<CertKey>(DecryptKeys),
            ReceivedSigned = ReceivedSigned, ReceivedEncrypted = ReceivedEncrypted, SignaturesValid = SignaturesValid, Decrypted = Decrypted,
            SignedByCert = SignedByCert, EncryptedByCert = EncryptedByCert, SignedByChain = new List<X509Certificate2>(SignedByChain),
        };
    }

    public byte[] MimeBytes() => Mim.Bytes(Msg);

    public string MimeText() => Mim.Text(MimeBytes());

    public void LoadBytes(byte[] mime) => Load(Mim.LoadMessage(mime));

    // Headers: the message's own fields, then its body's Content-* fields.

    public List<Header> AllHeaders() => Msg.Headers.Concat(Msg.Body?.Headers ?? new HeaderList()).ToList();

    public HeaderList ListFor(string name) => name.StartsWith("Content-", StringComparison.OrdinalIgnoreCase) && Msg.Body != null ? Msg.Body.Headers : Msg.Headers;

    public string Header(string name)
    {
        Header h = AllHeaders().FirstOrDefault(x => x.Field.Equals(name, StringComparison.OrdinalIgnoreCase));
        return h?.Value?.Trim();
    }

    public string HeaderText()
    {
        string s = MimeText();
        int i = s.IndexOf("\r\n\r\n", StringComparison.Ordinal);
        return i < 0 ? s : s.Substring(0, i + 2);
    }

    // Addresses.

    public InternetAddressList List(string which) => which == "To" ? Msg.To : which == "Cc" ? Msg.Cc : Msg.Bcc;

    public static MailboxAddress Mailbox(string text)
    {
        if (MailboxAddress.TryParse(text ?? "", out MailboxAddress m)) return m;
        throw new FormatException("Not an email address: " + text);
    }

    public MailboxAddress At(string which, int index)
    {
        List<MailboxAddress> l = List(which).Mailboxes.ToList();
        if (index < 0 || index >= l.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no " + which + " address at index " + index + " (there are " + l.Count + ").");
        return l[index];
    }

    public bool AddAddress(string which, string name, string address)
    {
        if (string.IsNullOrWhiteSpace(address)) return Fail("No email address was given.");
        List(which).Add(new MailboxAddress(name ?? "", address.Trim()));
        return true;
    }

    public bool AddMany(string which, string text)
    {
        InternetAddressList l = InternetAddressList.Parse(text ?? "");
        if (l.Count == 0) return Fail("No email address was given.");
        List(which).AddRange(l);
        return true;
    }

    // Attachments and related items.

    public MimeEntity File(int index)
    {
        List<MimeEntity> f = Layout().Files;
        if (index < 0 || index >= f.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no attachment at index " + index + " (there are " + f.Count + ").");
        return f[index];
    }

    public MimeEntity RelatedItem(int index)
    {
        List<MimeEntity> r = Layout().Related;
        if (index < 0 || index >= r.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no related item at index " + index + " (there are " + r.Count + ").");
        return r[index];
    }

    public MessagePart AttachedMessage(int index)
    {
        List<MessagePart> r = Layout().Messages;
        if (index < 0 || index >= r.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no attached message at index " + index + " (there are " + r.Count + ").");
        return r[index];
    }

    public static string FileName(MimeEntity e) => e.ContentDisposition?.FileName ?? e.ContentType.Name ?? (e is MimePart p ? p.FileName : null);

    public void AddAttachment(string fileName, byte[] data, string contentType)
    {
        EmailLayout l = Layout();
        l.Attach.Add(Mim.NewData(contentType, data, fileName, ContentDisposition.Attachment));
        Apply(l);
    }

    /// <summary>Adds a related item; by Content-ID (returned) or, when nameInHtml is given, by Content-Location.</summary>
    public string AddRelated(string fileName, byte[] data, string nameInHtml, string contentType = null)
    {
        EmailLayout l = Layout();
        MimePart p = Mim.NewData(contentType, data, Path.GetFileName(fileName ?? nameInHtml ?? ""), ContentDisposition.Inline);
        string cid = null;
        if (nameInHtml != null) p.ContentLocation = new Uri(nameInHtml, UriKind.RelativeOrAbsolute);
        else p.ContentId = cid = MimeUtils.GenerateMessageId();
        l.Related.Add(p);
        Apply(l);
        return cid;
    }

    public void SetAlt(string subtype, string text, bool keepOthers)
    {
        EmailLayout l = Layout();
        TextPart t = Mim.NewText(subtype, text, Charset);
        bool single = l.Alternatives.Count <= 1;
        if (subtype == "plain")
        {
            if (!keepOthers && single) l.Html = null;
            l.Plain = t;
        }
        else if (subtype == "html")
        {
            if (!keepOthers && single) l.Plain = null;
            l.Html = t;
        }
        else
        {
            l.OtherAlts.RemoveAll(x => Mim.Is(x, "text/" + subtype));
            if (!keepOthers) { l.Plain = null; l.Html = null; l.OtherAlts.Clear(); }
            l.OtherAlts.Add(t);
        }
        Apply(l);
    }

    /// <summary>The main body: the plain text body, else the HTML body, else the one text body.</summary>
    public MimeEntity MainBody()
    {
        EmailLayout l = Layout();
        return l.Plain ?? l.Html ?? l.OtherAlts.FirstOrDefault() ?? (Msg.Body is MimePart p && p.ContentDisposition?.IsAttachment != true ? p : null);
    }

    /// <summary>Leaves of the given content type (wildcards allowed).</summary>
    public List<MimeEntity> PartsOfType(string contentType, bool inlineOnly, bool excludeAttachments)
    {
        EmailLayout l = Layout();
        return Mim.All(Msg.Body).Where(e => e is MimePart && Mim.Wild(contentType, e.ContentType.MimeType, false))
            .Where(e => !inlineOnly || e.ContentDisposition?.IsAttachment != true)
            .Where(e => !excludeAttachments || !l.Attach.Contains(e)).ToList();
    }

    /// <summary>The message/delivery-status (or disposition-notification) fields, in groups.</summary>
    public List<HeaderList> StatusGroups()
    {
        List<HeaderList> r = new List<HeaderList>();
        foreach (MimeEntity e in Mim.All(Msg.Body))
        {
            if (e is MessageDeliveryStatus ds) r.AddRange(ds.StatusGroups);
            else if (e is MessageDispositionNotification dn) r.Add(dn.Fields);
        }
        return r;
    }

    public List<MimeEntity> Reports()
    {
        if (Msg.Body is not Multipart mp || !Mim.Is(mp, "multipart/report")) return new List<MimeEntity>();
        return mp.Skip(1).ToList();
    }

    public List<MessagePart> Digests()
    {
        return Mim.All(Msg.Body).OfType<Multipart>().Where(m => Mim.Is(m, "multipart/digest")).SelectMany(m => m.OfType<MessagePart>()).ToList();
    }

    /// <summary>Saves a part's content in dir under its filename; a taken name gets a number unless OverwriteExisting.</summary>
    public string SavePart(MimeEntity e, string dir, string fallbackName)
    {
        Directory.CreateDirectory(dir);
        string name = Path.GetFileName(FileName(e) ?? fallbackName);
        if (string.IsNullOrEmpty(name)) name = fallbackName;
        string path = Path.Combine(dir, name);
        for (int i = 1; !OverwriteExisting && System.IO.File.Exists(path); i++) path = Path.Combine(dir, Path.GetFileNameWithoutExtension(name) + "_" + i + Path.GetExtension(name));
        System.IO.File.WriteAllBytes(path, Mim.Content(e));
        return path;
    }

    /// <summary>A DSN or MDN: multipart/report with a human-readable part, the status fields from XML, and the original.</summary>
    public EmailObj Report(string reportType, string human, string xmlStatusFields, bool headerOnly)
    {
        EmailObj r = new EmailObj();
        Multipart report = new Multipart("report");
        report.ContentType.Parameters.Add("report-type", reportType);
        report.Add(Mim.NewText("plain", human, "utf-8"));
        StringBuilder fields = new StringBuilder();
        XElement x = string.IsNullOrWhiteSpace(xmlStatusFields) ? new XElement("x") : XElement.Parse(xmlStatusFields);
        foreach (XElement f in x.Elements()) fields.Append(f.Name.LocalName).Append(": ").Append(f.Value).Append("\r\n");
        MimePart status = new MimePart("message", reportType);
        status.Content = new MimeContent(new MemoryStream(Encoding.ASCII.GetBytes(fields.ToString())));
        report.Add(status);
        if (headerOnly) report.Add(Mim.NewData("text/rfc822-headers", Encoding.UTF8.GetBytes(HeaderText()), null, null));
        else report.Add(new MessagePart { Message = Mim.Clone(Msg) });
        r.Msg.Body = report;
        MailboxAddress to = (Msg.ReplyTo.Mailboxes.FirstOrDefault() ?? Msg.From.Mailboxes.FirstOrDefault());
        if (to != null) r.Msg.To.Add(to);
        if (Msg.MessageId != null) r.Msg.InReplyTo = Msg.MessageId;
        return r;
    }

    /// <summary>A reply or a forward: subject prefix, original bodies and (forward) attachments.</summary>
    public EmailObj Derive(bool reply)
    {
        EmailObj r = new EmailObj();
        string subject = Msg.Subject ?? "";
        string prefix = reply ? "Re: " : "Fwd: ";
        r.Msg.Subject = subject.StartsWith(prefix.Trim(), StringComparison.OrdinalIgnoreCase) ? subject : prefix + subject;
        EmailLayout l = Layout();
        if (reply)
        {
            l.Attach.Clear();
            InternetAddressList to = Msg.ReplyTo.Count > 0 ? Msg.ReplyTo : Msg.From;
            r.Msg.To.AddRange(to.Mailboxes);
            if (Msg.MessageId != null)
            {
                r.Msg.InReplyTo = Msg.MessageId;
                foreach (string id in Msg.References) r.Msg.References.Add(id);
                r.Msg.References.Add(Msg.MessageId);
            }
        }
        r.Msg.Body = Mim.LoadEntity(Mim.Bytes(l.Build(Charset)));
        return r;
    }

    /// <summary>Writes each related item to dir and points the HTML body's references at urlPrefix + file name.</summary>
    public string UnpackRelated(string dir, string urlPrefix, string prefix)
    {
        EmailLayout l = Layout();
        string html = Mim.TextOf(l.Html) ?? "";
        int n = 0;
        foreach (MimeEntity r in l.Related)
        {
            n++;
            string ext = MimeTypes.TryGetExtension(r.ContentType.MimeType, out string x) ? x : ".dat";
            string name = prefix + Path.GetFileName(FileName(r) ?? "part" + n + ext);
            Directory.CreateDirectory(dir);
            System.IO.File.WriteAllBytes(Path.Combine(dir, name), Mim.Content(r));
            string url = urlPrefix + name;
            if (!string.IsNullOrEmpty(r.ContentId)) html = html.Replace("cid:" + r.ContentId, url);
            if (r.ContentLocation != null) html = html.Replace("\"" + r.ContentLocation.OriginalString + "\"", "\"" + url + "\"");
        }
        return html;
    }
}

public static class EmailExports
{
    static IntPtr Str(IntPtr h, Func<EmailObj, string> f) => H.Str(h, f);

    static int Run(IntPtr h, Func<EmailObj, bool> f) => H.Run(h, f);

    static void Do(IntPtr h, Action<EmailObj> f) => H.Run<EmailObj>(h, o =>
    {
        f(o);
        return true;
    });

    static int Int(IntPtr h, Func<EmailObj, int> f) => H.Int(h, f, 0);

    static int Flag(IntPtr h, Func<EmailObj, bool> f) => H.Int<EmailObj>(h, o => H.B(f(o)), 0);

    // Property reads leave the last call's LastErrorText and LastMethodSuccess as they are.

    static IntPtr Prop(IntPtr h, Func<EmailObj, string> f) => H.Obj(h).Out(H.Prop(h, f));

    static int PropInt(IntPtr h, Func<EmailObj, int> f) => H.Prop(h, f);

    static int PropFlag(IntPtr h, Func<EmailObj, bool> f) => H.B(H.Prop(h, f));

    static CertKey CertKeyOf(IntPtr cert, IntPtr key)
    {
        CertObj c = H.Get<CertObj>(cert);
        if (c?.Cert == null) throw new ArgumentException("No certificate was given (or it holds none).");
        return new CertKey(c.Cert, key != IntPtr.Zero ? H.Get<PrivateKeyObj>(key)?.Key : c.Key);
    }

    static string Formatted(MailboxAddress m) => m.ToString();

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateW")]
    static IntPtr Create() => H.New(new EmailObj());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_uncommonOptionsW")]
    static IntPtr UncommonOptions(IntPtr h) => H.GetUncommonOptions(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putUncommonOptionsW")]
    static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);

    // Properties.

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_bodyW")]
    static IntPtr Body(IntPtr h) => Prop(h, o => Mim.TextOf(o.MainBody()) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putBodyW")]
    static void PutBody(IntPtr h, IntPtr v) => Do(h, o => o.SetAlt(o.Layout().Plain == null && o.Layout().Html != null ? "html" : "plain", H.S(v), true));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_bounceAddressW")]
    static IntPtr BounceAddress(IntPtr h) => Prop(h, o => o.BounceAddress != "" ? o.BounceAddress : (o.Header("Return-Path") ?? "").Trim('<', '>', ' '));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putBounceAddressW")]
    static void PutBounceAddress(IntPtr h, IntPtr v) => Do(h, o => o.BounceAddress = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_charsetW")]
    static IntPtr Charset(IntPtr h) => Prop(h, o => o.Charset);

    /// <summary>Re-encodes the text bodies in the charset (and uses it for bodies added later).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putCharsetW")]
    static void PutCharset(IntPtr h, IntPtr v) => Do(h, o =>
    {
        string cs = H.S(v);
        Enc.Charset(cs);
        o.DefaultCharset = cs;
        EmailLayout l = o.Layout();
        foreach (TextPart t in l.Alternatives.OfType<TextPart>())
        {
            t.SetText(cs, t.Text);
            t.ContentTransferEncoding = t.GetBestEncoding(EncodingConstraint.SevenBit);
        }
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getDecryptedW")]
    static int GetDecrypted(IntPtr h) => PropFlag(h, o => o.Decrypted);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_emailDateStrW")]
    static IntPtr EmailDateStr(IntPtr h) => Prop(h, o => DateUtils.FormatDate(o.Msg.Date.ToUniversalTime()));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putEmailDateStrW")]
    static void PutEmailDateStr(IntPtr h, IntPtr v) => Do(h, o =>
    {
        if (!DateUtils.TryParse(H.S(v) ?? "", out DateTimeOffset d)) throw new FormatException("Not an RFC 2822 date: " + H.S(v));
        o.Msg.Date = d;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_localDateStrW")]
    static IntPtr LocalDateStr(IntPtr h) => Prop(h, o => DateUtils.FormatDate(o.Msg.Date.ToLocalTime()));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putLocalDateStrW")]
    static void PutLocalDateStr(IntPtr h, IntPtr v) => Do(h, o =>
    {
        if (!DateUtils.TryParse(H.S(v) ?? "", out DateTimeOffset d)) throw new FormatException("Not an RFC 2822 date: " + H.S(v));
        o.Msg.Date = d;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_encryptedByW")]
    static IntPtr EncryptedBy(IntPtr h) => Prop(h, o => o.EncryptedByCert == null ? "" : o.EncryptedByCert.GetNameInfo(X509NameType.SimpleName, false) + " <" + o.EncryptedByCert.GetNameInfo(X509NameType.EmailName, false) + ">");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_signedByW")]
    static IntPtr SignedBy(IntPtr h) => Prop(h, o => o.SignedByCert == null ? "" : o.SignedByCert.GetNameInfo(X509NameType.EmailName, false) is string m && m != "" ? m : o.SignedByCert.GetNameInfo(X509NameType.SimpleName, false));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_fileDistListW")]
    static IntPtr FileDistList(IntPtr h) => Prop(h, o => o.FileDistList);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putFileDistListW")]
    static void PutFileDistList(IntPtr h, IntPtr v) => Do(h, o => o.FileDistList = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_fromW")]
    static IntPtr From(IntPtr h) => Prop(h, o => o.Msg.From.Mailboxes.FirstOrDefault()?.ToString() ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putFromW")]
    static void PutFrom(IntPtr h, IntPtr v) => Do(h, o =>
    {
        o.Msg.From.Clear();
        if (!string.IsNullOrWhiteSpace(H.S(v))) o.Msg.From.Add(EmailObj.Mailbox(H.S(v)));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_fromAddressW")]
    static IntPtr FromAddress(IntPtr h) => Prop(h, o => o.Msg.From.Mailboxes.FirstOrDefault()?.Address ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putFromAddressW")]
    static void PutFromAddress(IntPtr h, IntPtr v) => Do(h, o =>
    {
        string name = o.Msg.From.Mailboxes.FirstOrDefault()?.Name ?? "";
        o.Msg.From.Clear();
        o.Msg.From.Add(new MailboxAddress(name, H.S(v) ?? ""));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_fromNameW")]
    static IntPtr FromName(IntPtr h) => Prop(h, o => o.Msg.From.Mailboxes.FirstOrDefault()?.Name ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putFromNameW")]
    static void PutFromName(IntPtr h, IntPtr v) => Do(h, o =>
    {
        string address = o.Msg.From.Mailboxes.FirstOrDefault()?.Address ?? "";
        o.Msg.From.Clear();
        o.Msg.From.Add(new MailboxAddress(H.S(v) ?? "", address));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_headerW")]
    static IntPtr Header(IntPtr h) => Prop(h, o => o.HeaderText());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_languageW")]
    static IntPtr Language(IntPtr h) => Prop(h, o => o.Header("Content-Language") ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_mailerW")]
    static IntPtr Mailer(IntPtr h) => Prop(h, o => o.Header("X-Mailer") ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putMailerW")]
    static void PutMailer(IntPtr h, IntPtr v) => Do(h, o => Mim.SetHeader(o.Msg.Headers, "X-Mailer", string.IsNullOrEmpty(H.S(v)) ? null : H.S(v), true));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumAlternativesW")]
    static int GetNumAlternatives(IntPtr h) => PropInt(h, o => o.Layout().Alternatives.Count is int n && n > 1 ? n : 0);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumAttachedMessagesW")]
    static int GetNumAttachedMessages(IntPtr h) => PropInt(h, o => o.Layout().Messages.Count);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumAttachmentsW")]
    static int GetNumAttachments(IntPtr h) => PropInt(h, o => o.Layout().Files.Count);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumBccW")]
    static int GetNumBcc(IntPtr h) => PropInt(h, o => o.Msg.Bcc.Mailboxes.Count());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumCCW")]
    static int GetNumCC(IntPtr h) => PropInt(h, o => o.Msg.Cc.Mailboxes.Count());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumToW")]
    static int GetNumTo(IntPtr h) => PropInt(h, o => o.Msg.To.Mailboxes.Count());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumDaysOldW")]
    static int GetNumDaysOld(IntPtr h) => PropInt(h, o => (int)(DateTimeOffset.Now - o.Msg.Date).TotalDays);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumDigestsW")]
    static int GetNumDigests(IntPtr h) => PropInt(h, o => o.Digests().Count);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumHeaderFieldsW")]
    static int GetNumHeaderFields(IntPtr h) => PropInt(h, o => o.AllHeaders().Count);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumRelatedItemsW")]
    static int GetNumRelatedItems(IntPtr h) => PropInt(h, o => o.Layout().Related.Count);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumReplacePatternsW")]
    static int GetNumReplacePatterns(IntPtr h) => PropInt(h, o => o.ReplacePatterns.Count);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumReportsW")]
    static int GetNumReports(IntPtr h) => PropInt(h, o => o.Reports().Count);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_oaepHashW")]
    static IntPtr OaepHash(IntPtr h) => Prop(h, o => o.OaepHash);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putOaepHashW")]
    static void PutOaepHash(IntPtr h, IntPtr v) => Do(h, o => o.OaepHash = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_oaepMgfHashW")]
    static IntPtr OaepMgfHash(IntPtr h) => Prop(h, o => o.OaepMgfHash);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putOaepMgfHashW")]
    static void PutOaepMgfHash(IntPtr h, IntPtr v) => Do(h, o => o.OaepMgfHash = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getOaepPaddingW")]
    static int GetOaepPadding(IntPtr h) => PropFlag(h, o => o.OaepPadding);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putOaepPaddingW")]
    static void PutOaepPadding(IntPtr h, int v) => Do(h, o => o.OaepPadding = v != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getOverwriteExistingW")]
    static int GetOverwriteExisting(IntPtr h) => PropFlag(h, o => o.OverwriteExisting);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putOverwriteExistingW")]
    static void PutOverwriteExisting(IntPtr h, int v) => Do(h, o => o.OverwriteExisting = v != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_pkcs7CryptAlgW")]
    static IntPtr Pkcs7CryptAlg(IntPtr h) => Prop(h, o => o.Pkcs7CryptAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putPkcs7CryptAlgW")]
    static void PutPkcs7CryptAlg(IntPtr h, IntPtr v) => Do(h, o => o.Pkcs7CryptAlg = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getPkcs7KeyLengthW")]
    static int GetPkcs7KeyLength(IntPtr h) => PropInt(h, o => o.Pkcs7KeyLength);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putPkcs7KeyLengthW")]
    static void PutPkcs7KeyLength(IntPtr h, int v) => Do(h, o => o.Pkcs7KeyLength = v);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_preferredCharsetW")]
    static IntPtr PreferredCharset(IntPtr h) => Prop(h, o => o.PreferredCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putPreferredCharsetW")]
    static void PutPreferredCharset(IntPtr h, IntPtr v) => Do(h, o => o.PreferredCharset = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getPrependHeadersW")]
    static int GetPrependHeaders(IntPtr h) => PropFlag(h, o => o.PrependHeaders);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putPrependHeadersW")]
    static void PutPrependHeaders(IntPtr h, int v) => Do(h, o => o.PrependHeaders = v != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReceivedEncryptedW")]
    static int GetReceivedEncrypted(IntPtr h) => PropFlag(h, o => o.ReceivedEncrypted);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReceivedSignedW")]
    static int GetReceivedSigned(IntPtr h) => PropFlag(h, o => o.ReceivedSigned);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getSignaturesValidW")]
    static int GetSignaturesValid(IntPtr h) => PropFlag(h, o => o.SignaturesValid);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_replyToW")]
    static IntPtr ReplyTo(IntPtr h) => Prop(h, o => o.Msg.ReplyTo.ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putReplyToW")]
    static void PutReplyTo(IntPtr h, IntPtr v) => Do(h, o =>
    {
        o.Msg.ReplyTo.Clear();
        if (!string.IsNullOrWhiteSpace(H.S(v))) o.Msg.ReplyTo.AddRange(InternetAddressList.Parse(H.S(v)));
    });

    /// <summary>A return receipt is asked for with Disposition-Notification-To (RFC 8098), addressed to the sender.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReturnReceiptW")]
    static int GetReturnReceipt(IntPtr h) => PropFlag(h, o => o.Msg.Headers.Contains("Disposition-Notification-To"));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putReturnReceiptW")]
    static void PutReturnReceipt(IntPtr h, int v) => Do(h, o =>
    {
        o.Msg.Headers.RemoveAll("Disposition-Notification-To");
        if (v != 0) o.Msg.Headers.Add("Disposition-Notification-To", o.Msg.From.ToString());
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getSendEncryptedW")]
    static int GetSendEncrypted(IntPtr h) => PropFlag(h, o => o.SendEncrypted);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSendEncryptedW")]
    static void PutSendEncrypted(IntPtr h, int v) => Do(h, o => o.SendEncrypted = v != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getSendSignedW")]
    static int GetSendSigned(IntPtr h) => PropFlag(h, o => o.SendSigned);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSendSignedW")]
    static void PutSendSigned(IntPtr h, int v) => Do(h, o => o.SendSigned = v != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_senderW")]
    static IntPtr Sender(IntPtr h) => Prop(h, o => o.Msg.Sender?.ToString() ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSenderW")]
    static void PutSender(IntPtr h, IntPtr v) => Do(h, o => o.Msg.Sender = string.IsNullOrWhiteSpace(H.S(v)) ? null : EmailObj.Mailbox(H.S(v)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_signingAlgW")]
    static IntPtr SigningAlg(IntPtr h) => Prop(h, o => o.SigningAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSigningAlgW")]
    static void PutSigningAlg(IntPtr h, IntPtr v) => Do(h, o => o.SigningAlg = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_signingHashAlgW")]
    static IntPtr SigningHashAlg(IntPtr h) => Prop(h, o => o.SigningHashAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSigningHashAlgW")]
    static void PutSigningHashAlg(IntPtr h, IntPtr v) => Do(h, o => o.SigningHashAlg = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getSizeW")]
    static int GetSize(IntPtr h) => PropInt(h, o => o.MimeBytes().Length);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_subjectW")]
    static IntPtr Subject(IntPtr h) => Prop(h, o => o.Msg.Subject ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSubjectW")]
    static void PutSubject(IntPtr h, IntPtr v) => Do(h, o => o.Msg.Subject = H.S(v) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_uidlW")]
    static IntPtr Uidl(IntPtr h) => Prop(h, o => o.Uidl != "" ? o.Uidl : o.Header("X-UIDL") ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getUnpackUseRelPathsW")]
    static int GetUnpackUseRelPaths(IntPtr h) => PropFlag(h, o => o.UnpackUseRelPaths);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putUnpackUseRelPathsW")]
    static void PutUnpackUseRelPaths(IntPtr h, int v) => Do(h, o => o.UnpackUseRelPaths = v != 0);

    // Attachments.

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddAttachmentBdW")]
    static int AddAttachmentBd(IntPtr h, IntPtr filename, IntPtr binData, IntPtr contentType) => Run(h, o =>
    {
        o.AddAttachment(H.S(filename), H.Get<BinDataObj>(binData).Bytes(), H.S(contentType));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddAttachmentHeaderW")]
    static void AddAttachmentHeader(IntPtr h, int index, IntPtr fieldName, IntPtr fieldValue) => Do(h, o => Mim.SetHeader(o.File(index).Headers, H.S(fieldName), H.S(fieldValue), true));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddDataAttachmentW")]
    static int AddDataAttachment(IntPtr h, IntPtr fileName, IntPtr content) => Run(h, o =>
    {
        o.AddAttachment(H.S(fileName), H.In(content), null);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddDataAttachment2W")]
    static int AddDataAttachment2(IntPtr h, IntPtr fileName, IntPtr content, IntPtr contentType) => Run(h, o =>
    {
        o.AddAttachment(H.S(fileName), H.In(content), H.S(contentType));
        return true;
    });

    /// <summary>Attaches a file; returns the Content-Type it was given.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addFileAttachmentW")]
    static IntPtr AddFileAttachment(IntPtr h, IntPtr path) => Str(h, o =>
    {
        string p = H.S(path);
        o.AddAttachment(Path.GetFileName(p), System.IO.File.ReadAllBytes(p), null);
        return MimeTypes.GetMimeType(p);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddFileAttachment2W")]
    static int AddFileAttachment2(IntPtr h, IntPtr path, IntPtr contentType) => Run(h, o =>
    {
        string p = H.S(path);
        o.AddAttachment(Path.GetFileName(p), System.IO.File.ReadAllBytes(p), H.S(contentType));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddStringAttachmentW")]
    static int AddStringAttachment(IntPtr h, IntPtr path, IntPtr content) => Run(h, o =>
    {
        string name = Path.GetFileName(H.S(path));
        o.AddAttachment(name, Encoding.UTF8.GetBytes(H.S(content) ?? ""), MimeTypes.GetMimeType(name) + "; charset=utf-8");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddStringAttachment2W")]
    static int AddStringAttachment2(IntPtr h, IntPtr path, IntPtr content, IntPtr charset) => Run(h, o =>
    {
        string cs = H.S(charset);
        string name = Path.GetFileName(H.S(path));
        ContentType ct = ContentType.Parse(MimeTypes.GetMimeType(name));
        ct.Charset = cs;
        o.AddAttachment(name, Enc.Charset(cs).GetBytes(H.S(content) ?? ""), ct.ToString().Substring("Content-Type: ".Length));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DropAttachmentsW")]
    static void DropAttachments(IntPtr h) => Do(h, o =>
    {
        EmailLayout l = o.Layout();
        l.Attach.RemoveAll(e => e is not MessagePart);
        o.Apply(l);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DropSingleAttachmentW")]
    static int DropSingleAttachment(IntPtr h, int index) => Run(h, o =>
    {
        MimeEntity f = o.File(index);
        EmailLayout l = o.Layout();
        l.Attach.Remove(f);
        o.Apply(l);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentAttrW")]
    static IntPtr GetAttachmentAttr(IntPtr h, int index, IntPtr fieldName, IntPtr attrName) => Str(h, o => Mim.Attr(o.File(index).Headers, H.S(fieldName), H.S(attrName)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAttachmentBdW")]
    static int GetAttachmentBd(IntPtr h, int index, IntPtr binData) => Run(h, o =>
    {
        H.Get<BinDataObj>(binData).Append(Mim.Content(o.File(index)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentContentIDW")]
    static IntPtr GetAttachmentContentID(IntPtr h, int index) => Str(h, o => o.File(index).ContentId ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentContentTypeW")]
    static IntPtr GetAttachmentContentType(IntPtr h, int index) => Str(h, o => o.File(index).ContentType.MimeType);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAttachmentDataW")]
    static int GetAttachmentData(IntPtr h, int index, IntPtr outBytes) => H.Bytes<EmailObj>(h, outBytes, o => Mim.Content(o.File(index)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentFilenameW")]
    static IntPtr GetAttachmentFilename(IntPtr h, int index) => Str(h, o => EmailObj.FileName(o.File(index)) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentHeaderW")]
    static IntPtr GetAttachmentHeader(IntPtr h, int attachIndex, IntPtr fieldName) => Str(h, o => o.File(attachIndex).Headers[H.S(fieldName)]?.Trim());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAttachmentSizeW")]
    static int GetAttachmentSize(IntPtr h, int index) => H.Int<EmailObj>(h, o => Mim.Content(o.File(index)).Length);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentStringW")]
    static IntPtr GetAttachmentString(IntPtr h, int index, IntPtr charset) => Str(h, o => Mim.TextOf(o.File(index), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentStringCrLfW")]
    static IntPtr GetAttachmentStringCrLf(IntPtr h, int index, IntPtr charset) => Str(h, o => Regex.Replace(Mim.TextOf(o.File(index), H.S(charset)), "\r?\n", "\r\n"));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetAttachmentCharsetW")]
    static int SetAttachmentCharset(IntPtr h, int index, IntPtr charset) => Run(h, o =>
    {
        Enc.Charset(H.S(charset));
        o.File(index).ContentType.Charset = H.S(charset);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetAttachmentDispositionW")]
    static int SetAttachmentDisposition(IntPtr h, int index, IntPtr disposition) => Run(h, o =>
    {
        MimeEntity f = o.File(index);
        string name = EmailObj.FileName(f);
        f.ContentDisposition = new ContentDisposition(H.S(disposition));
        if (name != null) f.ContentDisposition.FileName = name;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetAttachmentFilenameW")]
    static int SetAttachmentFilename(IntPtr h, int index, IntPtr filename) => Run(h, o =>
    {
        MimeEntity f = o.File(index);
        f.ContentType.Name = H.S(filename);
        (f.ContentDisposition ??= new ContentDisposition(ContentDisposition.Attachment)).FileName = H.S(filename);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveAllAttachmentsW")]
    static int SaveAllAttachments(IntPtr h, IntPtr dirPath) => Run(h, o =>
    {
        List<MimeEntity> f = o.Layout().Files;
        for (int i = 0; i < f.Count; i++) o.SavePart(f[i], H.S(dirPath), "attachment" + (i + 1) + ".dat");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveAttachedFileW")]
    static int SaveAttachedFile(IntPtr h, int index, IntPtr dirPath) => Run(h, o =>
    {
        o.SavePart(o.File(index), H.S(dirPath), "attachment" + (index + 1) + ".dat");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveAttachmentPathsW")]
    static void RemoveAttachmentPaths(IntPtr h) => Do(h, o =>
    {
        foreach (MimeEntity f in o.Layout().Files)
        {
            string name = EmailObj.FileName(f);
            if (name == null) continue;
            name = name.Replace('\\', '/');
            name = name.Substring(name.LastIndexOf('/') + 1);
            if (f.ContentType.Name != null) f.ContentType.Name = name;
            if (f.ContentDisposition?.FileName != null) f.ContentDisposition.FileName = name;
        }
    });

    /// <summary>Replaces the attachments by one zip file that holds them.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ZipAttachmentsW")]
    static int ZipAttachments(IntPtr h, IntPtr zipFilename) => Run(h, o =>
    {
        EmailLayout l = o.Layout();
        List<MimeEntity> files = l.Files;
        if (files.Count == 0) return true;
        MemoryStream ms = new MemoryStream();
        using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
        {
            for (int i = 0; i < files.Count; i++)
            {
                using Stream s = zip.CreateEntry(Path.GetFileName(EmailObj.FileName(files[i]) ?? "attachment" + (i + 1) + ".dat")).Open();
                byte[] d = Mim.Content(files[i]);
                s.Write(d, 0, d.Length);
            }
        }
        int at = l.Attach.IndexOf(files[0]);
        l.Attach.RemoveAll(files.Contains);
        l.Attach.Insert(Math.Min(at, l.Attach.Count), Mim.NewData("application/zip", ms.ToArray(), Path.GetFileName(H.S(zipFilename)), ContentDisposition.Attachment));
        o.Apply(l);
        return true;
    });

    /// <summary>Replaces each zip attachment by the files it holds.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UnzipAttachmentsW")]
    static int UnzipAttachments(IntPtr h) => Run(h, o =>
    {
        EmailLayout l = o.Layout();
        List<MimeEntity> result = new List<MimeEntity>();
        foreach (MimeEntity a in l.Attach)
        {
            bool isZip = Mim.Is(a, "application/zip") || Mim.Is(a, "application/x-zip-compressed") || (EmailObj.FileName(a) ?? "").EndsWith(".zip", StringComparison.OrdinalIgnoreCase);
            if (!isZip || a is MessagePart) { result.Add(a); continue; }
            using System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(new MemoryStream(Mim.Content(a)), System.IO.Compression.ZipArchiveMode.Read);
            foreach (System.IO.Compression.ZipArchiveEntry e in zip.Entries)
            {
                if (e.FullName.EndsWith("/")) continue;
                MemoryStream ms = new MemoryStream();
                using (Stream s = e.Open()) s.CopyTo(ms);
                result.Add(Mim.NewData(null, ms.ToArray(), e.Name, ContentDisposition.Attachment));
            }
        }
        l.Attach = result;
        o.Apply(l);
        return true;
    });

    // Attached messages.

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AttachMessageW")]
    static int AttachMessage(IntPtr h, IntPtr mimeBytes) => Run(h, o =>
    {
        MimeMessage m = Mim.LoadMessage(H.In(mimeBytes));
        EmailLayout l = o.Layout();
        l.Attach.Add(new MessagePart { Message = m, ContentDisposition = new ContentDisposition(ContentDisposition.Attachment) });
        o.Apply(l);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAttachedMessageW")]
    static IntPtr GetAttachedMessage(IntPtr h, int index) => H.NewObj<EmailObj>(h, o =>
    {
        EmailObj e = new EmailObj();
        e.Load(Mim.Clone(o.AttachedMessage(index).Message));
        return e;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachedMessageAttrW")]
    static IntPtr GetAttachedMessageAttr(IntPtr h, int index, IntPtr fieldName, IntPtr attrName) => Str(h, o => Mim.Attr(o.AttachedMessage(index).Headers, H.S(fieldName), H.S(attrName)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachedMessageFilenameW")]
    static IntPtr GetAttachedMessageFilename(IntPtr h, int index) => Str(h, o => EmailObj.FileName(o.AttachedMessage(index)) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveAttachedMessageW")]
    static void RemoveAttachedMessage(IntPtr h, int idx) => Do(h, o =>
    {
        MessagePart m = o.AttachedMessage(idx);
        EmailLayout l = o.Layout();
        l.Attach.Remove(m);
        o.Apply(l);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveAttachedMessagesW")]
    static void RemoveAttachedMessages(IntPtr h) => Do(h, o =>
    {
        EmailLayout l = o.Layout();
        l.Attach.RemoveAll(e => e is MessagePart);
        o.Apply(l);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetDigestW")]
    static IntPtr GetDigest(IntPtr h, int index) => H.NewObj<EmailObj>(h, o =>
    {
        List<MessagePart> d = o.Digests();
        if (index < 0 || index >= d.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no digest message at index " + index + " (there are " + d.Count + ").");
        EmailObj e = new EmailObj();
        e.Load(Mim.Clone(d[index].Message));
        return e;
    });

    // Related items.

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addRelatedBdW")]
    static IntPtr AddRelatedBd(IntPtr h, IntPtr filename, IntPtr binData) => Str(h, o => o.AddRelated(H.S(filename), H.Get<BinDataObj>(binData).Bytes(), null));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedBd2W")]
    static int AddRelatedBd2(IntPtr h, IntPtr binData, IntPtr fileNameInHtml) => Run(h, o =>
    {
        o.AddRelated(null, H.Get<BinDataObj>(binData).Bytes(), H.S(fileNameInHtml));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addRelatedDataW")]
    static IntPtr AddRelatedData(IntPtr h, IntPtr fileName, IntPtr inData) => Str(h, o => o.AddRelated(H.S(fileName), H.In(inData), null));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedData2W")]
    static void AddRelatedData2(IntPtr h, IntPtr inData, IntPtr fileNameInHtml) => Do(h, o => o.AddRelated(null, H.In(inData), H.S(fileNameInHtml)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addRelatedFileW")]
    static IntPtr AddRelatedFile(IntPtr h, IntPtr path) => Str(h, o => o.AddRelated(H.S(path), System.IO.File.ReadAllBytes(H.S(path)), null));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedFile2W")]
    static int AddRelatedFile2(IntPtr h, IntPtr filenameOnDisk, IntPtr filenameInHtml) => Run(h, o =>
    {
        o.AddRelated(H.S(filenameOnDisk), System.IO.File.ReadAllBytes(H.S(filenameOnDisk)), H.S(filenameInHtml));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedHeaderW")]
    static void AddRelatedHeader(IntPtr h, int index, IntPtr fieldName, IntPtr fieldValue) => Do(h, o => Mim.SetHeader(o.RelatedItem(index).Headers, H.S(fieldName), H.S(fieldValue), true));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addRelatedStringW")]
    static IntPtr AddRelatedString(IntPtr h, IntPtr nameInHtml, IntPtr str, IntPtr charset) => Str(h, o => o.AddRelated(H.S(nameInHtml), Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? ""), null));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedString2W")]
    static void AddRelatedString2(IntPtr h, IntPtr fileNameInHtml, IntPtr content, IntPtr charset) => Do(h, o => o.AddRelated(null, Enc.Charset(H.S(charset)).GetBytes(H.S(content) ?? ""), H.S(fileNameInHtml)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DropRelatedItemW")]
    static void DropRelatedItem(IntPtr h, int index) => Do(h, o =>
    {
        MimeEntity r = o.RelatedItem(index);
        EmailLayout l = o.Layout();
        l.Related.Remove(r);
        o.Apply(l);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DropRelatedItemsW")]
    static void DropRelatedItems(IntPtr h) => Do(h, o =>
    {
        EmailLayout l = o.Layout();
        l.Related.Clear();
        o.Apply(l);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedAttrW")]
    static IntPtr GetRelatedAttr(IntPtr h, int index, IntPtr fieldName, IntPtr attrName) => Str(h, o => Mim.Attr(o.RelatedItem(index).Headers, H.S(fieldName), H.S(attrName)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedContentIDW")]
    static IntPtr GetRelatedContentID(IntPtr h, int index) => Str(h, o => o.RelatedItem(index).ContentId ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedContentLocationW")]
    static IntPtr GetRelatedContentLocation(IntPtr h, int index) => Str(h, o => o.RelatedItem(index).ContentLocation?.OriginalString ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedContentTypeW")]
    static IntPtr GetRelatedContentType(IntPtr h, int index) => Str(h, o => o.RelatedItem(index).ContentType.MimeType);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetRelatedDataW")]
    static int GetRelatedData(IntPtr h, int index, IntPtr outBytes) => H.Bytes<EmailObj>(h, outBytes, o => Mim.Content(o.RelatedItem(index)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedFilenameW")]
    static IntPtr GetRelatedFilename(IntPtr h, int index) => Str(h, o => EmailObj.FileName(o.RelatedItem(index)) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedStringW")]
    static IntPtr GetRelatedString(IntPtr h, int index, IntPtr charset) => Str(h, o => Mim.TextOf(o.RelatedItem(index), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedStringCrLfW")]
    static IntPtr GetRelatedStringCrLf(IntPtr h, int index, IntPtr charset) => Str(h, o => Regex.Replace(Mim.TextOf(o.RelatedItem(index), H.S(charset)), "\r?\n", "\r\n"));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveRelatedItemW")]
    static int SaveRelatedItem(IntPtr h, int index, IntPtr dirPath) => Run(h, o =>
    {
        o.SavePart(o.RelatedItem(index), H.S(dirPath), "related" + (index + 1) + ".dat");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetRelatedFilenameW")]
    static int SetRelatedFilename(IntPtr h, int index, IntPtr path) => Run(h, o =>
    {
        MimeEntity r = o.RelatedItem(index);
        r.ContentType.Name = H.S(path);
        (r.ContentDisposition ??= new ContentDisposition(ContentDisposition.Inline)).FileName = H.S(path);
        return true;
    });

    // Recipients.

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddToW")]
    static int AddTo(IntPtr h, IntPtr friendlyName, IntPtr emailAddress) => Run(h, o => o.AddAddress("To", H.S(friendlyName), H.S(emailAddress)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddCCW")]
    static int AddCC(IntPtr h, IntPtr friendlyName, IntPtr emailAddress) => Run(h, o => o.AddAddress("Cc", H.S(friendlyName), H.S(emailAddress)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddBccW")]
    static int AddBcc(IntPtr h, IntPtr friendlyName, IntPtr emailAddress) => Run(h, o => o.AddAddress("Bcc", H.S(friendlyName), H.S(emailAddress)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddMultipleToW")]
    static int AddMultipleTo(IntPtr h, IntPtr addresses) => Run(h, o => o.AddMany("To", H.S(addresses)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddMultipleCCW")]
    static int AddMultipleCC(IntPtr h, IntPtr addresses) => Run(h, o => o.AddMany("Cc", H.S(addresses)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddMultipleBccW")]
    static int AddMultipleBcc(IntPtr h, IntPtr addresses) => Run(h, o => o.AddMany("Bcc", H.S(addresses)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ClearToW")]
    static void ClearTo(IntPtr h) => Do(h, o => o.Msg.To.Clear());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ClearCCW")]
    static void ClearCC(IntPtr h) => Do(h, o => o.Msg.Cc.Clear());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ClearBccW")]
    static void ClearBcc(IntPtr h) => Do(h, o => o.Msg.Bcc.Clear());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getToW")]
    static IntPtr GetTo(IntPtr h, int index) => Str(h, o => Formatted(o.At("To", index)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getToAddrW")]
    static IntPtr GetToAddr(IntPtr h, int index) => Str(h, o => o.At("To", index).Address);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getToNameW")]
    static IntPtr GetToName(IntPtr h, int index) => Str(h, o => o.At("To", index).Name ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getCCW")]
    static IntPtr GetCC(IntPtr h, int index) => Str(h, o => Formatted(o.At("Cc", index)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getCcAddrW")]
    static IntPtr GetCcAddr(IntPtr h, int index) => Str(h, o => o.At("Cc", index).Address);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getCcNameW")]
    static IntPtr GetCcName(IntPtr h, int index) => Str(h, o => o.At("Cc", index).Name ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getBccW")]
    static IntPtr GetBcc(IntPtr h, int index) => Str(h, o => Formatted(o.At("Bcc", index)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getBccAddrW")]
    static IntPtr GetBccAddr(IntPtr h, int index) => Str(h, o => o.At("Bcc", index).Address);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getBccNameW")]
    static IntPtr GetBccName(IntPtr h, int index) => Str(h, o => o.At("Bcc", index).Name ?? "");

    // Bodies.

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddHtmlAlternativeBodyW")]
    static int AddHtmlAlternativeBody(IntPtr h, IntPtr body) => Run(h, o =>
    {
        o.SetAlt("html", H.S(body), true);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddPlainTextAlternativeBodyW")]
    static int AddPlainTextAlternativeBody(IntPtr h, IntPtr body) => Run(h, o =>
    {
        o.SetAlt("plain", H.S(body), true);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddiCalendarAlternativeBodyW")]
    static int AddiCalendarAlternativeBody(IntPtr h, IntPtr icalContent, IntPtr methodName) => Run(h, o =>
    {
        o.SetAlt("calendar", H.S(icalContent), true);
        o.Layout().OtherAlts.Last(x => Mim.Is(x, "text/calendar")).ContentType.Parameters["method"] = H.S(methodName);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetHtmlBodyW")]
    static void SetHtmlBody(IntPtr h, IntPtr html) => Do(h, o => o.SetAlt("html", H.S(html), false));

    /// <summary>Sets the text body of the given Content-Type (text/plain, text/xml, ...).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetTextBodyW")]
    static void SetTextBody(IntPtr h, IntPtr bodyText, IntPtr contentType) => Do(h, o =>
    {
        string ct = string.IsNullOrEmpty(H.S(contentType)) ? "text/plain" : H.S(contentType);
        ContentType t = ContentType.Parse(ct);
        if (!t.MediaType.Equals("text", StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("Not a text Content-Type: " + ct);
        o.SetAlt(t.MediaSubtype.ToLowerInvariant(), H.S(bodyText), false);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AppendToBodyW")]
    static void AppendToBody(IntPtr h, IntPtr str) => Do(h, o =>
    {
        MimeEntity b = o.MainBody();
        string sub = b == null ? "plain" : b.ContentType.MediaSubtype.ToLowerInvariant();
        o.SetAlt(sub, (Mim.TextOf(b) ?? "") + H.S(str), true);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getHtmlBodyW")]
    static IntPtr GetHtmlBody(IntPtr h) => Str(h, o => Mim.TextOf(o.Layout().Html) ?? throw new InvalidOperationException("The email has no HTML body."));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getPlainTextBodyW")]
    static IntPtr GetPlainTextBody(IntPtr h) => Str(h, o => Mim.TextOf(o.Layout().Plain) ?? throw new InvalidOperationException("The email has no plain text body."));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_HasHtmlBodyW")]
    static int HasHtmlBody(IntPtr h) => Flag(h, o => o.Layout().Html != null);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_HasPlainTextBodyW")]
    static int HasPlainTextBody(IntPtr h) => Flag(h, o => o.Layout().Plain != null);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMbHtmlBodyW")]
    static int GetMbHtmlBody(IntPtr h, IntPtr charset, IntPtr outBytes) => H.Bytes<EmailObj>(h, outBytes, o => Enc.Charset(H.S(charset)).GetBytes(Mim.TextOf(o.Layout().Html) ?? throw new InvalidOperationException("The email has no HTML body.")));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMbPlainTextBodyW")]
    static int GetMbPlainTextBody(IntPtr h, IntPtr charset, IntPtr outBytes) => H.Bytes<EmailObj>(h, outBytes, o => Enc.Charset(H.S(charset)).GetBytes(Mim.TextOf(o.Layout().Plain) ?? throw new InvalidOperationException("The email has no plain text body.")));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetMbHtmlBodyW")]
    static int SetMbHtmlBody(IntPtr h, IntPtr charset, IntPtr inData) => Run(h, o =>
    {
        string text = Enc.Charset(H.S(charset)).GetString(H.In(inData));
        o.SetAlt("html", text, false);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetMbPlainTextBodyW")]
    static int SetMbPlainTextBody(IntPtr h, IntPtr charset, IntPtr inData) => Run(h, o =>
    {
        string text = Enc.Charset(H.S(charset)).GetString(H.In(inData));
        o.SetAlt("plain", text, false);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveHtmlAlternativeW")]
    static void RemoveHtmlAlternative(IntPtr h) => Do(h, o =>
    {
        EmailLayout l = o.Layout();
        l.Html = null;
        l.Related.Clear();
        o.Apply(l);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemovePlainTextAlternativeW")]
    static void RemovePlainTextAlternative(IntPtr h) => Do(h, o =>
    {
        EmailLayout l = o.Layout();
        l.Plain = null;
        o.Apply(l);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAlternativeBodyW")]
    static IntPtr GetAlternativeBody(IntPtr h, int index) => Str(h, o => Mim.TextOf(Alt(o, index)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAlternativeBodyBdW")]
    static int GetAlternativeBodyBd(IntPtr h, int index, IntPtr binData) => Run(h, o =>
    {
        H.Get<BinDataObj>(binData).Append(Mim.Content(Alt(o, index)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAlternativeBodyByContentTypeW")]
    static IntPtr GetAlternativeBodyByContentType(IntPtr h, IntPtr contentType) => Str(h, o =>
    {
        MimeEntity a = o.Layout().Alternatives.FirstOrDefault(x => Mim.Wild(H.S(contentType), x.ContentType.MimeType, false));
        return a == null ? throw new InvalidOperationException("The email has no alternative body of type " + H.S(contentType) + ".") : Mim.TextOf(a);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAlternativeContentTypeW")]
    static IntPtr GetAlternativeContentType(IntPtr h, int index) => Str(h, o => Alt(o, index).ContentType.MimeType);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAltHeaderFieldW")]
    static IntPtr GetAltHeaderField(IntPtr h, int index, IntPtr fieldName) => Str(h, o => Alt(o, index).Headers[H.S(fieldName)]?.Trim());

    static MimeEntity Alt(EmailObj o, int index)
    {
        List<MimeEntity> a = o.Layout().Alternatives;
        if (index < 0 || index >= a.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no alternative body at index " + index + " (there are " + a.Count + ").");
        return a[index];
    }

    /// <summary>The whole body becomes one part with the given type, disposition and filename.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetBinaryBodyW")]
    static int SetBinaryBody(IntPtr h, IntPtr byteData, IntPtr contentType, IntPtr disposition, IntPtr filename) => Run(h, o =>
    {
        string disp = string.IsNullOrEmpty(H.S(disposition)) ? null : H.S(disposition);
        o.Msg.Body = Mim.NewData(H.S(contentType), H.In(byteData), H.S(filename), disp ?? (string.IsNullOrEmpty(H.S(filename)) ? null : ContentDisposition.Inline));
        return true;
    });

    /// <summary>An EDIFACT interchange as the body: application/EDIFACT with name and filename.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetEdifactBodyW")]
    static void SetEdifactBody(IntPtr h, IntPtr message, IntPtr name, IntPtr filename, IntPtr charset) => Do(h, o =>
    {
        MimePart p = Mim.NewData("application/EDIFACT", Enc.Charset(H.S(charset)).GetBytes(H.S(message) ?? ""), H.S(filename), ContentDisposition.Attachment);
        p.ContentType.Name = H.S(name);
        o.Msg.Body = p;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNthTextPartOfTypeW")]
    static IntPtr GetNthTextPartOfType(IntPtr h, int index, IntPtr contentType, int inlineOnly, int excludeAttachments) => Str(h, o => Mim.TextOf(Nth(o, index, H.S(contentType), inlineOnly, excludeAttachments)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetNthBinaryPartOfTypeW")]
    static int GetNthBinaryPartOfType(IntPtr h, int index, IntPtr contentType, int inlineOnly, int excludeAttachments, IntPtr outBytes) => H.Bytes<EmailObj>(h, outBytes, o => Mim.Content(Nth(o, index, H.S(contentType), inlineOnly, excludeAttachments)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetNumPartsOfTypeW")]
    static int GetNumPartsOfType(IntPtr h, IntPtr contentType, int inlineOnly, int excludeAttachments) => Int(h, o => o.PartsOfType(H.S(contentType), inlineOnly != 0, excludeAttachments != 0).Count);

    static MimeEntity Nth(EmailObj o, int index, string contentType, int inlineOnly, int excludeAttachments)
    {
        List<MimeEntity> p = o.PartsOfType(contentType, inlineOnly != 0, excludeAttachments != 0);
        if (index < 0 || index >= p.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no " + contentType + " part at index " + index + " (there are " + p.Count + ").");
        return p[index];
    }

    // Header fields.

    /// <summary>Adds a header field, replacing any of the same name.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddHeaderFieldW")]
    static void AddHeaderField(IntPtr h, IntPtr fieldName, IntPtr fieldValue) => Do(h, o => Mim.SetHeader(o.ListFor(H.S(fieldName)), H.S(fieldName), H.S(fieldValue), true));

    /// <summary>Adds a header field, keeping any of the same name.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddHeaderField2W")]
    static void AddHeaderField2(IntPtr h, IntPtr fieldName, IntPtr fieldValue) => Do(h, o => Mim.SetHeader(o.ListFor(H.S(fieldName)), H.S(fieldName), H.S(fieldValue), false));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveHeaderFieldW")]
    static void RemoveHeaderField(IntPtr h, IntPtr fieldName) => Do(h, o => o.ListFor(H.S(fieldName)).RemoveAll(H.S(fieldName)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getHeaderFieldW")]
    static IntPtr GetHeaderField(IntPtr h, IntPtr fieldName) => Str(h, o => o.Header(H.S(fieldName)) ?? throw new InvalidOperationException("The email has no " + H.S(fieldName) + " header field."));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getHeaderFieldNameW")]
    static IntPtr GetHeaderFieldName(IntPtr h, int index) => Str(h, o => HeaderAt(o, index).Field);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getHeaderFieldValueW")]
    static IntPtr GetHeaderFieldValue(IntPtr h, int index) => Str(h, o => HeaderAt(o, index).Value.Trim());

    static Header HeaderAt(EmailObj o, int index)
    {
        List<Header> a = o.AllHeaders();
        if (index < 0 || index >= a.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no header field at index " + index + " (there are " + a.Count + ").");
        return a[index];
    }

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMbHeaderFieldW")]
    static int GetMbHeaderField(IntPtr h, IntPtr fieldName, IntPtr charset, IntPtr outBytes) => H.Bytes<EmailObj>(h, outBytes, o => Enc.Charset(H.S(charset)).GetBytes(o.Header(H.S(fieldName)) ?? throw new InvalidOperationException("The email has no " + H.S(fieldName) + " header field.")));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_HasHeaderMatchingW")]
    static int HasHeaderMatching(IntPtr h, IntPtr fieldName, IntPtr valuePattern, int caseSensitive) => Flag(h, o => o.AllHeaders().Any(x => x.Field.Equals(H.S(fieldName), StringComparison.OrdinalIgnoreCase) && Mim.Wild(H.S(valuePattern), x.Value.Trim(), caseSensitive != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_IsMultipartReportW")]
    static int IsMultipartReport(IntPtr h) => Flag(h, o => Mim.Is(o.Msg.Body, "multipart/report"));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReportW")]
    static IntPtr GetReport(IntPtr h, int index) => Str(h, o =>
    {
        List<MimeEntity> r = o.Reports();
        if (index < 0 || index >= r.Count) throw new ArgumentOutOfRangeException(nameof(index), "There is no report at index " + index + " (there are " + r.Count + ").");
        return Mim.Text(Mim.Content(r[index]));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getDeliveryStatusInfoW")]
    static IntPtr GetDeliveryStatusInfo(IntPtr h, IntPtr fieldName) => Str(h, o =>
        o.StatusGroups().Select(g => g[H.S(fieldName)]).FirstOrDefault(v => v != null)?.Trim() ?? throw new InvalidOperationException("The email holds no delivery status field " + H.S(fieldName) + "."));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetDsnFinalRecipientsW")]
    static IntPtr GetDsnFinalRecipients(IntPtr h) => H.NewObj<EmailObj>(h, o =>
    {
        StringArrayObj a = new StringArrayObj();
        foreach (HeaderList g in o.StatusGroups())
        {
            string v = g["Final-Recipient"];
            if (v != null) a.Items.Add(v.Substring(v.IndexOf(';') + 1).Trim());
        }
        return a;
    });

    // MIME and XML.

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getMimeW")]
    static IntPtr GetMime(IntPtr h) => Str(h, o => o.MimeText());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMimeBdW")]
    static int GetMimeBd(IntPtr h, IntPtr bindat) => Run(h, o =>
    {
        H.Get<BinDataObj>(bindat).Append(o.MimeBytes());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMimeBinaryW")]
    static int GetMimeBinary(IntPtr h, IntPtr outBytes) => H.Bytes<EmailObj>(h, outBytes, o => o.MimeBytes());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMimeSbW")]
    static int GetMimeSb(IntPtr h, IntPtr sb) => Run(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(o.MimeText());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeTextW")]
    static int SetFromMimeText(IntPtr h, IntPtr mimeText) => Run(h, o =>
    {
        o.LoadBytes(Encoding.UTF8.GetBytes(H.S(mimeText) ?? ""));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeBdW")]
    static int SetFromMimeBd(IntPtr h, IntPtr bindat) => Run(h, o =>
    {
        o.LoadBytes(H.Get<BinDataObj>(bindat).Bytes());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeBytesW")]
    static int SetFromMimeBytes(IntPtr h, IntPtr mimeBytes) => Run(h, o =>
    {
        o.LoadBytes(H.In(mimeBytes));
        return true;
    });

    /// <summary>MIME bytes in the given charset: converted to utf-8 text first.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeBytes2W")]
    static int SetFromMimeBytes2(IntPtr h, IntPtr mimeBytes, IntPtr charset) => Run(h, o =>
    {
        o.LoadBytes(Encoding.UTF8.GetBytes(Enc.Charset(H.S(charset)).GetString(H.In(mimeBytes))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeSbW")]
    static int SetFromMimeSb(IntPtr h, IntPtr sb) => Run(h, o =>
    {
        o.LoadBytes(Encoding.UTF8.GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString()));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_LoadEmlW")]
    static int LoadEml(IntPtr h, IntPtr mimePath) => Run(h, o =>
    {
        o.LoadBytes(System.IO.File.ReadAllBytes(H.S(mimePath)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveEmlW")]
    static int SaveEml(IntPtr h, IntPtr emlFilePath) => Run(h, o =>
    {
        System.IO.File.WriteAllBytes(H.S(emlFilePath), o.MimeBytes());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getXmlW")]
    static IntPtr GetXml(IntPtr h) => Str(h, o => Mim.MessageToXml(o.Msg).ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveXmlW")]
    static int SaveXml(IntPtr h, IntPtr path) => Run(h, o =>
    {
        System.IO.File.WriteAllText(H.S(path), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + Mim.MessageToXml(o.Msg));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_LoadXmlW")]
    static int LoadXml(IntPtr h, IntPtr xmlPath) => Run(h, o =>
    {
        o.Load(Mim.MessageFromXml(XElement.Load(H.S(xmlPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_LoadXmlStringW")]
    static int LoadXmlString(IntPtr h, IntPtr xmlStr) => Run(h, o =>
    {
        o.Load(Mim.MessageFromXml(XElement.Parse(H.S(xmlStr) ?? "")));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromXmlTextW")]
    static int SetFromXmlText(IntPtr h, IntPtr xmlStr) => Run(h, o =>
    {
        o.Load(Mim.MessageFromXml(XElement.Parse(H.S(xmlStr) ?? "")));
        return true;
    });

    /// <summary>The result of a finished task that produced an email.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_LoadTaskResultW")]
    static int LoadTaskResult(IntPtr h, IntPtr task) => Run(h, o =>
    {
        TaskObj t = H.Get<TaskObj>(task);
        if (t == null || !t.Finished) return o.Fail("The task has not finished.");
        if (t.Result is not EmailObj e) return o.Fail("The task's result is not an email.");
        o.Load(Mim.Clone(e.Msg));
        o.Uidl = e.Uidl;
        o.ImapUid = e.ImapUid;
        return true;
    });

    // Whole-email operations.

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ClearW")]
    static void Clear(IntPtr h) => Do(h, o =>
    {
        EmailObj fresh = new EmailObj();
        o.Msg = fresh.Msg;
        o.ReplacePatterns.Clear();
        o.Uidl = "";
        o.ImapUid = -1;
        o.BounceAddress = "";
        o.ReceivedSigned = o.ReceivedEncrypted = o.SignaturesValid = o.Decrypted = false;
        o.SignedByCert = o.EncryptedByCert = null;
        o.SignedByChain.Clear();
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CloneW")]
    static IntPtr Clone(IntPtr h) => H.NewObj<EmailObj>(h, o => o.CloneEmail());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateReplyW")]
    static IntPtr CreateReply(IntPtr h) => H.NewObj<EmailObj>(h, o => o.Derive(true));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateForwardW")]
    static IntPtr CreateForward(IntPtr h) => H.NewObj<EmailObj>(h, o => o.Derive(false));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateDsnW")]
    static IntPtr CreateDsn(IntPtr h, IntPtr humanReadableMessage, IntPtr xmlStatusFields, int bHeaderOnly) => H.NewObj<EmailObj>(h, o => o.Report("delivery-status", H.S(humanReadableMessage), H.S(xmlStatusFields), bHeaderOnly != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateMdnW")]
    static IntPtr CreateMdn(IntPtr h, IntPtr humanReadableMessage, IntPtr xmlStatusFields, int bHeaderOnly) => H.NewObj<EmailObj>(h, o => o.Report("disposition-notification", H.S(humanReadableMessage), H.S(xmlStatusFields), bHeaderOnly != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetDtW")]
    static IntPtr GetDt(IntPtr h) => H.NewObj<EmailObj>(h, o => new CkDateTimeObj { Utc = o.Msg.Date.UtcDateTime });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetDtW")]
    static int SetDt(IntPtr h, IntPtr dt) => Run(h, o =>
    {
        CkDateTimeObj d = H.Get<CkDateTimeObj>(dt) ?? throw new ArgumentException("No date was given.");
        o.Msg.Date = new DateTimeOffset(DateTime.SpecifyKind(d.Utc, DateTimeKind.Utc));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetImapUidW")]
    static int GetImapUid(IntPtr h) => H.Int<EmailObj>(h, o => o.ImapUid >= 0 ? o.ImapUid : throw new InvalidOperationException("The email was not fetched from an IMAP server (it has no UID)."));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UidlEqualsW")]
    static int UidlEquals(IntPtr h, IntPtr e) => Run(h, o => (H.Get<EmailObj>(e)?.Uidl ?? null) == o.Uidl && o.Uidl != "");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetFileContentW")]
    static int GetFileContent(IntPtr h, IntPtr path, IntPtr outBytes) => H.Bytes<EmailObj>(h, outBytes, o => System.IO.File.ReadAllBytes(H.S(path)));

    /// <summary>The domains of the http(s) links and sources in the HTML body.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetLinkedDomainsW")]
    static IntPtr GetLinkedDomains(IntPtr h) => H.NewObj<EmailObj>(h, o =>
    {
        StringArrayObj a = new StringArrayObj();
        string html = Mim.TextOf(o.Layout().Html) ?? "";
        foreach (Match m in Regex.Matches(html, "(?:href|src)\\s*=\\s*[\"']?(https?://[^\"'\\s>]+)", RegexOptions.IgnoreCase))
            if (Uri.TryCreate(m.Groups[1].Value, UriKind.Absolute, out Uri u) && !a.Items.Contains(u.Host.ToLowerInvariant())) a.Items.Add(u.Host.ToLowerInvariant());
        return a;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetReplacePatternW")]
    static int SetReplacePattern(IntPtr h, IntPtr pattern, IntPtr replaceString) => Run(h, o =>
    {
        string p = H.S(pattern);
        if (string.IsNullOrEmpty(p)) return o.Fail("No pattern was given.");
        o.ReplacePatterns.RemoveAll(x => x.Key == p);
        o.ReplacePatterns.Add(new KeyValuePair<string, string>(p, H.S(replaceString) ?? ""));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReplacePatternW")]
    static IntPtr GetReplacePattern(IntPtr h, int index) => Str(h, o => o.ReplacePatterns[index].Key);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReplaceStringW")]
    static IntPtr GetReplaceString(IntPtr h, int index) => Str(h, o => o.ReplacePatterns[index].Value);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReplaceString2W")]
    static IntPtr GetReplaceString2(IntPtr h, IntPtr pattern) => Str(h, o => o.ReplacePatterns.Where(x => x.Key == H.S(pattern)).Select(x => x.Value).FirstOrDefault() ?? throw new InvalidOperationException("No replace pattern " + H.S(pattern) + "."));

    /// <summary>Removes spam-filter marks: X-Spam-* header fields and [SPAM]-style subject tags.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UnSpamifyW")]
    static void UnSpamify(IntPtr h) => Do(h, o =>
    {
        foreach (Header x in o.Msg.Headers.Where(x => x.Field.StartsWith("X-Spam", StringComparison.OrdinalIgnoreCase)).ToList()) o.Msg.Headers.Remove(x);
        o.Msg.Subject = Regex.Replace(o.Msg.Subject ?? "", "^\\s*(\\[SPAM\\]|\\*+\\s*SPAM\\s*\\*+|SPAM:)\\s*", "", RegexOptions.IgnoreCase);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_bEncodeBytesW")]
    static IntPtr BEncodeBytes(IntPtr h, IntPtr inData, IntPtr charset) => Str(h, o => "=?" + H.S(charset) + "?B?" + Convert.ToBase64String(H.In(inData)) + "?=");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_bEncodeStringW")]
    static IntPtr BEncodeString(IntPtr h, IntPtr str, IntPtr charset) => Str(h, o => "=?" + H.S(charset) + "?B?" + Convert.ToBase64String(Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? "")) + "?=");

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_qEncodeBytesW")]
    static IntPtr QEncodeBytes(IntPtr h, IntPtr inData, IntPtr charset) => Str(h, o => QWord(H.In(inData), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_qEncodeStringW")]
    static IntPtr QEncodeString(IntPtr h, IntPtr str, IntPtr charset) => Str(h, o => QWord(Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? ""), H.S(charset)));

    /// <summary>An RFC 2047 Q encoded word: space as _, specials and 8-bit bytes as =XX.</summary>
    static string QWord(byte[] data, string charset)
    {
        StringBuilder sb = new StringBuilder("=?" + charset + "?Q?");
        foreach (byte b in data)
        {
            if (b == ' ') sb.Append('_');
            else if (b > 32 && b < 127 && b != '=' && b != '?' && b != '_') sb.Append((char)b);
            else sb.Append('=').Append(b.ToString("X2"));
        }
        return sb.Append("?=").ToString();
    }

    /// <summary>A key for the email computed from Message-ID, Subject, From, Date and To: MD5 (Key) or SHA-256 (Key2), optionally folded in half by XOR.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_computeGlobalKeyW")]
    static IntPtr ComputeGlobalKey(IntPtr h, IntPtr encoding, int bFold) => Str(h, o => GlobalKey(o, MD5.HashData, H.S(encoding), bFold != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_computeGlobalKey2W")]
    static IntPtr ComputeGlobalKey2(IntPtr h, IntPtr encoding, int bFold) => Str(h, o => GlobalKey(o, SHA256.HashData, H.S(encoding), bFold != 0));

    static string GlobalKey(EmailObj o, Func<byte[], byte[]> hash, string encoding, bool fold)
    {
        string s = string.Join("\n", o.Msg.MessageId ?? "", o.Msg.Subject ?? "", o.Msg.From.ToString(), o.Header("Date") ?? "", o.Msg.To.ToString());
        byte[] d = hash(Encoding.UTF8.GetBytes(s));
        if (fold)
        {
            byte[] f = new byte[d.Length / 2];
            for (int i = 0; i < f.Length; i++) f[i] = (byte)(d[i] ^ d[i + f.Length]);
            d = f;
        }
        return Enc.Encode(d, string.IsNullOrEmpty(encoding) ? "base64" : encoding);
    }

    /// <summary>A file name for saving this email: a hash of its Message-ID (or MIME) with .eml.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_generateFilenameW")]
    static IntPtr GenerateFilename(IntPtr h) => Str(h, o => Convert.ToHexString(SHA1.HashData(o.Msg.MessageId != null ? Encoding.UTF8.GetBytes(o.Msg.MessageId) : o.MimeBytes())).ToLowerInvariant().Substring(0, 16) + ".eml");

    /// <summary>AES-256-CBC over every leaf's content with a key from SHA-256 of the password; AesDecrypt reverses it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AesEncryptW")]
    static int AesEncrypt(IntPtr h, IntPtr password) => Run(h, o => Aes(o, H.S(password), true));

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AesDecryptW")]
    static int AesDecrypt(IntPtr h, IntPtr password) => Run(h, o => Aes(o, H.S(password), false));

    static bool Aes(EmailObj o, string password, bool encrypt)
    {
        using System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create();
        aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(password ?? ""));
        List<MimePart> parts = Mim.All(o.Msg.Body).OfType<MimePart>().ToList();
        List<byte[]> results = new List<byte[]>();
        foreach (MimePart p in parts)
        {
            if (encrypt != (p.Headers["X-Aes-Encrypted"] == null)) return o.Fail(encrypt ? "The email is already AES encrypted." : "The email is not AES encrypted.");
            byte[] d = Mim.Content(p);
            if (encrypt)
            {
                aes.GenerateIV();
                results.Add(aes.IV.Concat(aes.EncryptCbc(d, aes.IV)).ToArray());
            }
            else
            {
                if (d.Length < 16) return o.Fail("The encrypted part is too short.");
                try
                {
                    results.Add(aes.DecryptCbc(d.AsSpan(16).ToArray(), d.AsSpan(0, 16).ToArray()));
                }
                catch (CryptographicException)
                {
                    return o.Fail("AES decryption failed: wrong password.");
                }
            }
        }
        for (int i = 0; i < parts.Count; i++)
        {
            parts[i].Content = new MimeContent(new MemoryStream(results[i]));
            if (encrypt)
            {
                parts[i].Headers.Add("X-Aes-Encrypted", parts[i].ContentTransferEncoding.ToString());
                parts[i].ContentTransferEncoding = ContentEncoding.Base64;
            }
            else
            {
                parts[i].ContentTransferEncoding = Enum.Parse<ContentEncoding>(parts[i].Headers["X-Aes-Encrypted"]);
                parts[i].Headers.RemoveAll("X-Aes-Encrypted");
            }
        }
        return true;
    }

    // HTML unpacking.

    /// <summary>Turns data: URI images of the HTML body into related items referenced by cid:.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ConvertInlineImagesW")]
    static int ConvertInlineImages(IntPtr h) => Run(h, o =>
    {
        EmailLayout l = o.Layout();
        if (l.Html == null) return o.Fail("The email has no HTML body.");
        string html = Mim.TextOf(l.Html);
        int n = 0;
        html = Regex.Replace(html, "data:(image/[a-zA-Z0-9.+-]+);base64,([A-Za-z0-9+/=\\s]+)", m =>
        {
            string cid = MimeUtils.GenerateMessageId();
            n++;
            string ext = MimeTypes.TryGetExtension(m.Groups[1].Value, out string x) ? x : ".dat";
            MimePart p = Mim.NewData(m.Groups[1].Value, Convert.FromBase64String(m.Groups[2].Value), "image" + n + ext, ContentDisposition.Inline);
            p.ContentId = cid;
            l.Related.Add(p);
            return "cid:" + cid;
        });
        l.Html = Mim.NewText("html", html, l.Html.ContentType.Charset);
        o.Apply(l);
        return true;
    });

    /// <summary>FixRelated: attachments that the HTML body references by cid: become related items.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ApplyFixupsW")]
    static int ApplyFixups(IntPtr h, IntPtr fixups) => Run(h, o =>
    {
        foreach (string f in (H.S(fixups) ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            if (!f.Equals("FixRelated", StringComparison.OrdinalIgnoreCase)) return o.Fail("Unknown fixup: " + f + " (known: FixRelated).");
            EmailLayout l = o.Layout();
            string html = Mim.TextOf(l.Html) ?? "";
            List<MimeEntity> moved = l.Attach.Where(a => a.ContentId != null && html.Contains("cid:" + a.ContentId)).ToList();
            l.Attach.RemoveAll(moved.Contains);
            l.Related.AddRange(moved);
            o.Apply(l);
        }
        return true;
    });

    /// <summary>Writes the HTML body to unpackDir/htmlFilename and the related items to unpackDir/partsSubdir, with the HTML pointing at them.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UnpackHtmlW")]
    static int UnpackHtml(IntPtr h, IntPtr unpackDir, IntPtr htmlFilename, IntPtr partsSubdir) => Run(h, o =>
    {
        if (o.Layout().Html == null) return o.Fail("The email has no HTML body.");
        string dir = H.S(unpackDir), sub = H.S(partsSubdir) ?? "";
        string partsDir = Path.Combine(dir, sub);
        string prefix = o.UnpackUseRelPaths ? (sub == "" ? "" : sub.TrimEnd('/') + "/") : Path.GetFullPath(partsDir).TrimEnd('/') + "/";
        string html = o.UnpackRelated(partsDir, prefix, "");
        Directory.CreateDirectory(dir);
        System.IO.File.WriteAllText(Path.Combine(dir, H.S(htmlFilename)), html);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AspUnpackW")]
    static int AspUnpack(IntPtr h, IntPtr prefix, IntPtr saveDir, IntPtr urlPath, int cleanFiles) => Run(h, o => AspHtml(o, H.S(prefix), H.S(saveDir), H.S(urlPath), cleanFiles != 0) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AspUnpack2W")]
    static int AspUnpack2(IntPtr h, IntPtr prefix, IntPtr saveDir, IntPtr urlPath, int cleanFiles, IntPtr outBytes) => H.Bytes<EmailObj>(h, outBytes, o => Encoding.UTF8.GetBytes(AspHtml(o, H.S(prefix), H.S(saveDir), H.S(urlPath), cleanFiles != 0)));

    /// <summary>For a web page: related items saved in saveDir as prefix+name (cleanFiles first deletes earlier prefix* files), the HTML pointing at urlPath.</summary>
    static string AspHtml(EmailObj o, string prefix, string saveDir, string urlPath, bool cleanFiles)
    {
        if (o.Layout().Html == null) throw new InvalidOperationException("The email has no HTML body.");
        if (cleanFiles && Directory.Exists(saveDir))
            foreach (string f in Directory.GetFiles(saveDir, (prefix ?? "") + "*")) System.IO.File.Delete(f);
        string url = string.IsNullOrEmpty(urlPath) ? "" : urlPath.TrimEnd('/') + "/";
        return o.UnpackRelated(saveDir, url, prefix ?? "");
    }

    /// <summary>Writes the email as an .mht (MIME HTML) file in the temp folder; returns its path.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_createTempMhtW")]
    static IntPtr CreateTempMht(IntPtr h, IntPtr inFilename) => Str(h, o =>
    {
        string name = Path.GetFileNameWithoutExtension(H.S(inFilename) ?? "");
        string path = Path.Combine(Path.GetTempPath(), (name == "" ? "email" : name) + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".mht");
        System.IO.File.WriteAllBytes(path, o.MimeBytes());
        return path;
    });

    // Certificates for S/MIME.

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddEncryptCertW")]
    static int AddEncryptCert(IntPtr h, IntPtr cert) => Run(h, o =>
    {
        o.EncryptCerts.Add(CertKeyOf(cert, IntPtr.Zero).Cert);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetEncryptCertW")]
    static int SetEncryptCert(IntPtr h, IntPtr cert) => Run(h, o =>
    {
        X509Certificate2 c = CertKeyOf(cert, IntPtr.Zero).Cert;
        o.EncryptCerts.Clear();
        o.EncryptCerts.Add(c);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ClearEncryptCertsW")]
    static void ClearEncryptCerts(IntPtr h) => Do(h, o => o.EncryptCerts.Clear());

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetEncryptCertW")]
    static IntPtr GetEncryptCert(IntPtr h) => H.NewObj<EmailObj>(h, o => o.EncryptCerts.Count == 0 ? throw new InvalidOperationException("No encryption certificate has been set.") : new CertObj { Cert = o.EncryptCerts[0] });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetSigningCertW")]
    static int SetSigningCert(IntPtr h, IntPtr cert) => Run(h, o =>
    {
        CertKey ck = CertKeyOf(cert, IntPtr.Zero);
        ck.Key ??= o.DecryptKeys.FirstOrDefault(k => k.Key != null && k.Cert.RawData.SequenceEqual(ck.Cert.RawData))?.Key;
        if (ck.Key == null) return o.Fail("The signing certificate has no private key (use SetSigningCert2 or AddPfxSourceData).");
        o.SigningCert = ck;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetSigningCert2W")]
    static int SetSigningCert2(IntPtr h, IntPtr cert, IntPtr key) => Run(h, o =>
    {
        CertKey ck = CertKeyOf(cert, key);
        if (ck.Key == null) return o.Fail("No private key was given.");
        o.SigningCert = ck;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetSigningCertW")]
    static IntPtr GetSigningCert(IntPtr h) => H.NewObj<EmailObj>(h, o => o.SigningCert == null ? throw new InvalidOperationException("No signing certificate has been set.") : new CertObj { Cert = o.SigningCert.Cert, Key = o.SigningCert.Key });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetDecryptCertW")]
    static int SetDecryptCert(IntPtr h, IntPtr cert) => Run(h, o =>
    {
        CertKey ck = CertKeyOf(cert, IntPtr.Zero);
        if (ck.Key == null) return o.Fail("The certificate has no private key (use SetDecryptCert2).");
        o.DecryptKeys.Insert(0, ck);
        return o.Msg.Body is not MimeKit.Cryptography.ApplicationPkcs7Mime || o.Unwrap();
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetDecryptCert2W")]
    static int SetDecryptCert2(IntPtr h, IntPtr cert, IntPtr key) => Run(h, o =>
    {
        CertKey ck = CertKeyOf(cert, key);
        if (ck.Key == null) return o.Fail("No private key was given.");
        o.DecryptKeys.Insert(0, ck);
        return o.Msg.Body is not MimeKit.Cryptography.ApplicationPkcs7Mime || o.Unwrap();
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddPfxSourceDataW")]
    static int AddPfxSourceData(IntPtr h, IntPtr pfxBytes, IntPtr pfxPassword) => Run(h, o =>
    {
        o.DecryptKeys.AddRange(CertKey.FromPfx(H.In(pfxBytes), H.S(pfxPassword)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddPfxSourceFileW")]
    static int AddPfxSourceFile(IntPtr h, IntPtr pfxFilePath, IntPtr pfxPassword) => Run(h, o =>
    {
        o.DecryptKeys.AddRange(CertKey.FromPfx(System.IO.File.ReadAllBytes(H.S(pfxFilePath)), H.S(pfxPassword)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetSignedByCertW")]
    static IntPtr GetSignedByCert(IntPtr h) => H.NewObj<EmailObj>(h, o => o.SignedByCert == null ? throw new InvalidOperationException("The email was not received signed.") : new CertObj { Cert = o.SignedByCert });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetSignedByCertChainW")]
    static IntPtr GetSignedByCertChain(IntPtr h) => H.NewObj<EmailObj>(h, o => o.SignedByCert == null ? throw new InvalidOperationException("The email was not received signed.") : new CertChainObj { Certs = new List<X509Certificate2>(o.SignedByChain) });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetEncryptedByCertW")]
    static IntPtr GetEncryptedByCert(IntPtr h) => H.NewObj<EmailObj>(h, o => o.EncryptedByCert == null ? throw new InvalidOperationException("The email was not received encrypted and decrypted.") : new CertObj { Cert = o.EncryptedByCert });

    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_FindIssuerW")]
    static IntPtr FindIssuer(IntPtr h, IntPtr cert) => H.NewObj<EmailObj>(h, o =>
    {
        X509Certificate2 c = CertKeyOf(cert, IntPtr.Zero).Cert;
        IEnumerable<X509Certificate2> known = o.DecryptKeys.Select(k => k.Cert).Concat(o.EncryptCerts).Concat(o.SignedByChain);
        if (o.SigningCert != null) known = known.Append(o.SigningCert.Cert);
        X509Certificate2 issuer = Smime.FindIssuer(c, known);
        return issuer == null ? throw new InvalidOperationException("The issuer of " + c.Subject + " is not among the certificates this email knows.") : new CertObj { Cert = issuer };
    });

    /// <summary>
    /// In this stub SetCSP always fails, on every platform. The native library, on Windows, uses
    /// the given cryptographic service provider for signing and encryption.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetCSPW")]
    static int SetCSP(IntPtr h, IntPtr csp) => Run(h, o => o.Fail("SetCSP needs a Windows cryptographic service provider, which this machine does not have."));

    /// <summary>The vault's certificates (with their keys) become sources for signing, decrypting and finding issuers.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UseCertVaultW")]
    static int UseCertVault(IntPtr h, IntPtr vault) => Run(h, o =>
    {
        XmlCertVaultObj v = H.Get<XmlCertVaultObj>(vault);
        if (v == null) return o.Fail("No certificate vault was given.");
        // Each vault certificate is added without a private key, so in this stub a vault alone
        // cannot decrypt or sign. The native library also takes the private keys from the vault.
        o.DecryptKeys.AddRange(v.Certs.Select(c => new CertKey(c, null)));
        return true;
    });
}
