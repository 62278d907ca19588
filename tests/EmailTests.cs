using System;
using System.IO;
using System.Linq;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Email, Mime, Bounce, MailMan, Imap with MessageSet and Mailboxes, EmailBundle and S/MIME, against local mail servers.</summary>
public class EmailTests
{
    // Email, Mime, Bounce, S/MIME

    const string Py = "/usr/bin/python3";

    /// <summary>Python's email package reads MIME from stdin and runs the given lines on m.</summary>
    static string PyMail(string mime, string code) =>
        StandIn.Sh(Py, "-c \"import email,sys; from email import policy; m=email.message_from_string(sys.stdin.read(), policy=policy.default); " + code + "\"", mime);

    [Fact]
    public void Email_BuildsMimeThatPythonAndAnotherEmailReadBack()
    {
        Email e = new Email();
        e.Subject = "Hi Bob, caf\u00e9";
        e.From = "Alice <alice@example.com>";
        Assert.True(e.AddTo("Bob", "bob@example.com"));
        e.Body = "Hello Bob";
        Assert.True(e.AddStringAttachment("a.txt", "data"));
        string mime = e.GetMime();
        // Python's email package reads the MIME independently. The non-ASCII subject has to come
        // back decoded, not as raw encoded text.
        Assert.Equal("Hi Bob, caf\u00e9|Bob <bob@example.com>|a.txt:data|Hello Bob",
            PyMail(mime, "a=next(m.iter_attachments()); print(m['subject'], m['to'], a.get_filename()+':'+a.get_content(), m.get_body(('plain',)).get_content().strip(), sep='|')").Trim());

        Email r = new Email();
        Assert.True(r.SetFromMimeText(mime), r.LastErrorText);
        Assert.Equal("Hi Bob, caf\u00e9", r.Subject);
        Assert.Equal("alice@example.com", r.FromAddress);
        Assert.Equal("Bob", r.GetToName(0));
        Assert.Equal("Hello Bob", r.Body);
        Assert.Equal(1, r.NumAttachments);
        Assert.Equal("a.txt", r.GetAttachmentFilename(0));
        Assert.Equal("data", r.GetAttachmentString(0, "utf-8"));
        // A missing header gives null and leaves the loaded message as it was. LastErrorText names
        // the header that was asked for.
        Assert.Null(r.GetHeaderField("X-Absent"));
        Assert.Equal("Hi Bob, caf\u00e9", r.Subject);
        Assert.Contains("X-Absent", r.LastErrorText);

        Email dessert = new Email();
        // The attachment text is not ASCII, so the attachment part has to declare utf-8 for Python
        // to read it back unchanged.
        Assert.True(dessert.AddStringAttachment("dessert.txt", "Cr\u00e8me br\u00fbl\u00e9e"));
        Assert.Equal("utf-8|Cr\u00e8me br\u00fbl\u00e9e",
            PyMail(dessert.GetMime(), "a=next(m.iter_attachments()); print(a.get_content_charset(), a.get_content(), sep='|')").Trim());

        Email html = new Email();
        html.SetHtmlBody("<p>Hello</p>");
        // Adding a plain-text alternative to an HTML body gives a multipart/alternative with
        // exactly two alternatives.
        Assert.True(html.AddPlainTextAlternativeBody("Hello"));
        Assert.Equal(2, html.NumAlternatives);
        Assert.Equal("multipart/alternative|Hello|<p>Hello</p>",
            PyMail(html.GetMime(), "print(m.get_content_type(), m.get_body(('plain',)).get_content().strip(), m.get_body(('html',)).get_content().strip(), sep='|')").Trim());
        Email back = new Email();
        Assert.True(back.SetFromMimeText(html.GetMime()));
        Assert.Equal("<p>Hello</p>", back.GetHtmlBody());
        Assert.Equal("Hello", back.GetPlainTextBody());
    }

    [Fact]
    public void Mime_BuildsMultipartThatPythonAndLoadMimeReadBack()
    {
        Mime m = new Mime();
        // A Mime that is not unlocked refuses its work with "not unlocked", as
        // EmailMimeBounce_RefuseBadMimeAndLockedUse checks.
        StandIn.Unlocked(m, m.getImpl());
        Assert.True(m.NewMultipartMixed());
        Mime part = new Mime();
        StandIn.Unlocked(part, part.getImpl());
        Assert.True(part.SetBodyFromPlainText("first part"));
        // The same part object is appended twice. The assertion below requires the first appended
        // part to keep its plain-text body after part is changed to HTML.
        Assert.True(m.AppendPart(part));
        Assert.True(part.SetBodyFromHtml("<b>second</b>"));
        Assert.True(m.AppendPart(part));
        Assert.True(m.SetHeaderField("Subject", "parts"));
        string mime = m.GetMime();
        Assert.Equal("multipart/mixed|parts|text/plain:first part|text/html:<b>second</b>",
            PyMail(mime, "print(m.get_content_type(), m['subject'], *[p.get_content_type()+':'+p.get_content().strip() for p in m.iter_parts()], sep='|')").Trim());

        Mime back = new Mime();
        StandIn.Unlocked(back, back.getImpl());
        Assert.True(back.LoadMime(mime), back.LastErrorText);
        Assert.Equal(2, back.NumParts);
        Assert.Equal("first part", back.GetPart(0).GetBodyDecoded());
        Assert.Equal("parts", back.GetHeaderField("Subject"));
    }

    [Fact]
    public void Bounce_ReadsPermanentFailureFromDsn()
    {
        // A delivery-status report with a single per-recipient group: Action failed, Status 5.1.1.
        string dsn = "From: MAILER-DAEMON@mx.example.com\r\nTo: alice@example.com\r\nSubject: Undelivered Mail\r\nMIME-Version: 1.0\r\n" +
            "Content-Type: multipart/report; report-type=delivery-status; boundary=\"b1\"\r\n\r\n" +
            "--b1\r\nContent-Type: text/plain\r\n\r\nYour message could not be delivered.\r\n" +
            "--b1\r\nContent-Type: message/delivery-status\r\n\r\nReporting-MTA: dns; mx.example.com\r\n\r\n" +
            "Final-Recipient: rfc822; nobody@example.org\r\nAction: failed\r\nStatus: 5.1.1\r\n\r\n--b1--\r\n";
        Bounce b = new Bounce();
        StandIn.Unlocked(b, b.getImpl());
        Assert.True(b.ExamineMime(dsn), b.LastErrorText);
        // A failed action with a 5.x status gives BounceType 1000, and the address comes from
        // Final-Recipient.
        Assert.Equal(1000, b.BounceType);
        Assert.Equal("nobody@example.org", b.BounceAddress);

        // The same report turned into a delay (Action delayed, Status 4.4.1) gives 2000.
        Assert.True(b.ExamineMime(dsn.Replace("failed", "delayed").Replace("5.1.1", "4.4.1")));
        Assert.Equal(2000, b.BounceType);
        // A message that is not a bounce gives 0, but BounceAddress still holds the address from
        // the previous ExamineMime.
        Assert.True(b.ExamineMime("From: bob@example.com\r\nSubject: lunch?\r\n\r\nSee you at noon.\r\n"));
        Assert.Equal(0, b.BounceType);
        Assert.Equal("nobody@example.org", b.BounceAddress);

        // With two recipient groups, the first (failed) group decides both the type and the
        // address.
        string twoGroups = dsn.Replace("Final-Recipient: rfc822; nobody@example.org\r\nAction: failed\r\nStatus: 5.1.1\r\n",
            "Final-Recipient: rfc822; gone@harbor.test\r\nAction: failed\r\nStatus: 5.2.1\r\n\r\nFinal-Recipient: rfc822; slow@harbor.test\r\nAction: delayed\r\nStatus: 4.4.7\r\n");
        Bounce two = new Bounce();
        StandIn.Unlocked(two, two.getImpl());
        Assert.True(two.ExamineMime(twoGroups), two.LastErrorText);
        Assert.Equal(1000, two.BounceType);
        Assert.Equal("gone@harbor.test", two.BounceAddress);
    }

    [Fact]
    public void EmailMimeBounce_RefuseBadMimeAndLockedUse()
    {
        Email e = new Email();
        // Text with no header block is refused, and the error says so.
        Assert.False(e.SetFromMimeText("just some words, no header at all"));
        Assert.Contains("header", e.LastErrorText);

        Mime locked = new Mime();
        Assert.False(locked.NewMultipartMixed());
        Assert.Contains("not unlocked", locked.LastErrorText);
        // Bounce also refuses to work while not unlocked.
        Assert.False(new Bounce().ExamineMime("From: a@b.c\r\n\r\nx"));

        Mime m = new Mime();
        StandIn.Unlocked(m, m.getImpl());
        Assert.False(m.LoadMime(""));
        Assert.True(m.SetBodyFromPlainText("leaf"));
        // m is a single leaf part, so nothing can be appended to it, not even itself; the error
        // says "not multipart".
        Assert.False(m.AppendPart(m));
        Assert.Contains("not multipart", m.LastErrorText);
    }

    /// <summary>Two openssl-made self-signed certificates with their keys: a.pem/a.key (Alice), b.pem/b.key (Bob).</summary>
    static readonly Lazy<string> CertDir = new Lazy<string>(() =>
    {
        // Made once per run. -nodes leaves the keys without a passphrase, so LoadPemFile reads
        // them with no password. The certificates last two days.
        string d = StandIn.TempDir();
        foreach (string n in new[] { "a", "b" })
            StandIn.Sh("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN={n}/emailAddress={n}@example.com -keyout {d}/{n}.key -out {d}/{n}.pem");
        return d;
    });

    static string CF(string name) => System.IO.Path.Combine(CertDir.Value, name);

    static (Cert, PrivateKey) CertAndKey(string n)
    {
        Cert c = new Cert();
        Assert.True(c.LoadFromFile(CF(n + ".pem")), c.LastErrorText);
        PrivateKey k = new PrivateKey();
        Assert.True(k.LoadPemFile(CF(n + ".key")), k.LastErrorText);
        return (c, k);
    }

    static string Openssl(string args, string input)
    {
        // A fresh name per call keeps concurrent openssl runs from overwriting each other's input
        // file.
        string f = System.IO.Path.Combine(CertDir.Value, Guid.NewGuid().ToString("N") + ".eml");
        System.IO.File.WriteAllText(f, input);
        return StandIn.Sh("openssl", "smime -in " + f + " " + args);
    }

    [Fact]
    public void SMime_EmailRendersSignedAndEncryptedThatOpensslReadsAndEmailOpens()
    {
        (Cert cert, PrivateKey key) = CertAndKey("a");
        MailMan mm = new MailMan();
        StandIn.Unlocked(mm, mm.getImpl());
        Email e = new Email();
        e.Subject = "secure";
        e.From = "a@example.com";
        e.AddTo("B", "b@example.com");
        e.Body = "signed body";
        Assert.True(e.SetSigningCert2(cert, key), e.LastErrorText);
        e.SendSigned = true;
        string signedMime = mm.RenderToMime(e);
        Assert.Contains("multipart/signed", signedMime);
        // -noverify skips the certificate chain check, which a self-signed certificate cannot
        // pass; the signature itself is still checked.
        Assert.Contains("signed body", Openssl("-verify -noverify", signedMime));
        Email r = new Email();
        Assert.True(r.SetFromMimeText(signedMime), r.LastErrorText);
        Assert.True(r.ReceivedSigned && r.SignaturesValid, r.LastErrorText);
        Assert.Equal("signed body", r.Body.TrimEnd());
        Assert.Equal("a", r.GetSignedByCert().SubjectCN);

        // Signing is turned off so this message is encrypted only. It is encrypted to Alice's own
        // certificate, so her key opens it.
        e.SendSigned = false;
        Assert.True(e.SetEncryptCert(cert));
        e.SendEncrypted = true;
        string encMime = mm.RenderToMime(e);
        Assert.Contains("signed body", Openssl($"-decrypt -recip {CF("a.pem")} -inkey {CF("a.key")}", encMime));
        Email d = new Email();
        // The decrypt certificate is set before loading, because Decrypted is checked right after
        // SetFromMimeText with no further call.
        Assert.True(d.SetDecryptCert2(cert, key));
        Assert.True(d.SetFromMimeText(encMime), d.LastErrorText);
        Assert.True(d.ReceivedEncrypted && d.Decrypted);
        Assert.Equal("signed body", d.Body.TrimEnd());
        Assert.Equal("secure", d.Subject);

        // Signed and encrypted together. After decryption the signature must still verify.
        e.SendSigned = true;
        Email both = new Email();
        Assert.True(both.SetDecryptCert2(cert, key));
        Assert.True(both.SetFromMimeText(mm.RenderToMime(e)), both.LastErrorText);
        Assert.True(both.Decrypted && both.ReceivedSigned);
        Assert.True(both.SignaturesValid, both.LastErrorText);
    }

    [Fact]
    public void SMime_MimeSignsVerifiesEncryptsDecryptsAsOpensslDoes()
    {
        (Cert cert, PrivateKey key) = CertAndKey("a");
        // ConvertToSigned takes only the certificate, so the private key is attached to it first.
        Assert.True(cert.SetPrivateKey(key), cert.LastErrorText);
        Mime m = new Mime();
        StandIn.Unlocked(m, m.getImpl());
        Assert.True(m.SetBodyFromPlainText("mime body"));
        Assert.True(m.ConvertToSigned(cert), m.LastErrorText);
        Assert.Contains("mime body", Openssl("-verify -noverify", m.GetMime()));
        Assert.True(m.Verify(), m.LastErrorText);
        Assert.Equal(1, m.NumSignerCerts);
        Assert.Equal("mime body", m.GetBodyDecoded());

        Assert.True(m.Encrypt(cert), m.LastErrorText);
        Assert.Contains("mime body", Openssl($"-decrypt -recip {CF("a.pem")} -inkey {CF("a.key")}", m.GetMime()));
        Assert.True(m.Decrypt2(cert, key), m.LastErrorText);
        Assert.Equal("mime body", m.GetBodyDecoded());

        // openssl's own S/MIME, read by Mime.
        Mime fromOpenssl = new Mime();
        StandIn.Unlocked(fromOpenssl, fromOpenssl.getImpl());
        // openssl signs the message itself, so Mime must read a signature it did not make.
        Assert.True(fromOpenssl.LoadMime(Openssl($"-sign -signer {CF("a.pem")} -inkey {CF("a.key")}", "Content-Type: text/plain\r\n\r\nfrom openssl\r\n")));
        Assert.True(fromOpenssl.Verify(), fromOpenssl.LastErrorText);
        Assert.Equal("from openssl", fromOpenssl.GetBodyDecoded().Trim());
        Assert.True(fromOpenssl.LoadMime(Openssl($"-encrypt -aes256 {CF("a.pem")}", "Content-Type: text/plain\r\n\r\nsecret\r\n")));
        Assert.True(fromOpenssl.Decrypt2(cert, key), fromOpenssl.LastErrorText);
        Assert.Equal("secret", fromOpenssl.GetBodyDecoded().Trim());
    }

    [Fact]
    public void SMime_TamperedSignatureAndWrongKeyFail()
    {
        (Cert cert, PrivateKey key) = CertAndKey("a");
        (Cert other, PrivateKey otherKey) = CertAndKey("b");
        Mime m = new Mime();
        StandIn.Unlocked(m, m.getImpl());
        Assert.True(m.SetBodyFromPlainText("pay 10 dollars"));
        // The signature is detached, so the body stays readable text that Replace can alter
        // without touching the signature.
        Assert.True(m.AddDetachedSignaturePk(cert, key), m.LastErrorText);
        Mime tampered = new Mime();
        StandIn.Unlocked(tampered, tampered.getImpl());
        Assert.True(tampered.LoadMime(m.GetMime().Replace("pay 10 dollars", "pay 99 dollars")));
        Assert.False(tampered.Verify());
        // Verification fails, but the message is still recognised as signed.
        Assert.True(tampered.IsSigned());

        Assert.True(m.SetBodyFromPlainText("for a only"));
        Assert.True(m.Encrypt(cert));
        // The message was encrypted for Alice, so Bob's certificate and key cannot open it, and
        // the error mentions the recipient.
        Assert.False(m.Decrypt2(other, otherKey));
        Assert.Contains("recipient", m.LastErrorText);
        Assert.True(m.IsEncrypted());

        Email e = new Email();
        e.Body = "x";
        // CertAndKey leaves Bob's key unattached to his certificate, so signing with the
        // certificate alone fails.
        Assert.False(e.SetSigningCert(other));
        e.SendEncrypted = true;
        MailMan mm = new MailMan();
        StandIn.Unlocked(mm, mm.getImpl());
        Assert.Null(mm.RenderToMime(e));
    }

    // MailMan, Imap, MessageSet, Mailboxes

    static MailMan Mail()
    {
        MailMan mm = new MailMan();
        StandIn.Unlocked(mm, mm.getImpl());
        mm.SmtpHost = "127.0.0.1";
        mm.SmtpPort = MailServers.Smtp;
        mm.MailHost = "127.0.0.1";
        mm.MailPort = MailServers.Pop3;
        mm.PopUsername = "pop";
        mm.PopPassword = MailServers.Password;
        return mm;
    }

    static Imap ImapLogin()
    {
        Imap imap = new Imap();
        StandIn.Unlocked(imap, imap.getImpl());
        imap.Port = MailServers.Imap;
        imap.Ssl = false;
        Assert.True(imap.Connect("127.0.0.1"), imap.LastErrorText);
        Assert.True(imap.Login("imap", MailServers.Password), imap.LastErrorText);
        return imap;
    }

    static Email NewEmail(string subject)
    {
        Email e = new Email { Subject = subject, Body = "hello", From = "sender@example.com" };
        e.AddTo("Pop", "pop@example.com");
        return e;
    }

    /// <summary>SMTP delivers into the maildir (read from disk), then POP3 counts, lists, fetches and deletes it.</summary>
    [Fact]
    public void MailMan_SendsOverSmtpAndReadsBackOverPop3()
    {
        MailMan mm = Mail();
        // A GUID subject keeps this message apart from any other mail in the shared mailbox.
        string subject = "Pop " + Guid.NewGuid().ToString("N");
        Email e = NewEmail(subject);
        string mime = mm.RenderToMime(e);
        Assert.Contains("Subject: " + subject, mime);
        Assert.Contains("pop@example.com", mime);
        int before = mm.GetMailboxCount();
        // GetMailboxCount opened a POP3 session. Ending it here means the count after sending
        // comes from a new session that can see the new mail.
        Assert.True(mm.Pop3EndSession(), mm.LastErrorText);

        Assert.True(mm.SendEmail(e), mm.LastErrorText);
        Assert.True(mm.CloseSmtpConnection());
        // Delivery is checked on disk first, apart from POP3.
        Assert.Contains(Directory.GetFiles(MailServers.PopMaildir, "*", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains(subject));

        Assert.Equal(before + 1, mm.GetMailboxCount());
        StringArray uidls = mm.GetUidls();
        // The last UIDL is taken to be the message just delivered.
        string uidl = uidls.GetString(uidls.Count - 1);
        Assert.Equal(subject, mm.FetchEmail(uidl).Subject);
        Assert.True(mm.DeleteByUidl(uidl), mm.LastErrorText);
        Assert.Equal(before, mm.GetMailboxCount());
    }

    /// <summary>A signed Email goes out over SMTP signed (openssl verifies the delivered file); an encrypted one comes back over POP3 decrypted.</summary>
    [Fact]
    public void MailMan_SendsSignedAndFetchesEncryptedSmime()
    {
        (Cert cert, PrivateKey key) = CertAndKey("a");
        MailMan mm = Mail();
        string subject = "Signed " + Guid.NewGuid().ToString("N");
        Email signedEmail = NewEmail(subject);
        Assert.True(signedEmail.SetSigningCert2(cert, key), signedEmail.LastErrorText);
        signedEmail.SendSigned = true;
        Assert.True(mm.SendEmail(signedEmail), mm.LastErrorText);
        // Single requires exactly one delivered file with this subject.
        string file = Directory.GetFiles(MailServers.PopMaildir, "*", SearchOption.AllDirectories).Single(f => File.ReadAllText(f).Contains(subject));
        Assert.Contains("hello", StandIn.Sh("openssl", $"smime -verify -noverify -in {file}"));

        Email sealedEmail = NewEmail("Sealed " + subject);
        Assert.True(sealedEmail.SetEncryptCert(cert), sealedEmail.LastErrorText);
        sealedEmail.SendEncrypted = true;
        Assert.True(mm.SendEmail(sealedEmail), mm.LastErrorText);
        // The decrypt certificate must be on the MailMan before FetchEmail, or back.Decrypted is
        // false.
        Assert.True(mm.SetDecryptCert2(cert, key), mm.LastErrorText);
        StringArray uidls = mm.GetUidls();
        Email back = mm.FetchEmail(uidls.GetString(uidls.Count - 1));
        Assert.Equal("Sealed " + subject, back.Subject);
        Assert.True(back.Decrypted);
        Assert.Equal("hello", back.Body.Trim());
        // The UIDL list comes from this session, so both messages sent above are deleted too.
        Assert.True(mm.DeleteMultiple(uidls), mm.LastErrorText);
    }

    [Fact]
    public void Imap_AppendsSearchesFetchesFlagsAndExpunges()
    {
        Imap imap = ImapLogin();
        string hi = "Hi " + Guid.NewGuid().ToString("N");
        Assert.True(imap.AppendMime("INBOX", "From: a@example.com\r\nSubject: " + hi + "\r\n\r\nbody\r\n"), imap.LastErrorText);
        Assert.True(imap.AppendMime("INBOX", "Subject: Other\r\n\r\nx\r\n"), imap.LastErrorText);
        Assert.True(imap.SelectMailbox("INBOX"), imap.LastErrorText);

        // The true argument is passed the same way to Search, FetchSingle, FetchFlags and SetFlag,
        // so the id found here means the same thing in each call.
        MessageSet found = imap.Search("SUBJECT \"" + hi + "\"", true);
        Assert.Equal(1, found.Count);
        int uid = found.GetId(0);
        Assert.Equal(hi, imap.FetchSingle(uid, true).Subject);
        // This fetch is expected to mark the message \Seen.
        Assert.Contains("\\Seen", imap.FetchFlags(uid, true));

        // Deleted is set to 1, and then Expunge removes the message, so the search finds nothing.
        Assert.True(imap.SetFlag(uid, true, "Deleted", 1), imap.LastErrorText);
        Assert.True(imap.Expunge(), imap.LastErrorText);
        Assert.Equal(0, imap.Search("SUBJECT \"" + hi + "\"", true).Count);
        Assert.True(imap.Disconnect());
    }

    [Fact]
    public void Imap_CreatesListsAndDeletesMailboxes_MessageSetCompactForm()
    {
        Imap imap = ImapLogin();
        // The non-ASCII name must come back equal from the listing. The suffix keeps runs from
        // colliding.
        string name = "Entw\u00fcrfe" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Assert.True(imap.CreateMailbox(name), imap.LastErrorText);
        Mailboxes boxes = imap.ListMailboxes("", "*");
        Assert.True(boxes.GetMailboxIndex(name) >= 0);
        Assert.True(boxes.IsSelectable(boxes.GetMailboxIndex("INBOX")));
        Assert.True(imap.DeleteMailbox(name), imap.LastErrorText);
        Assert.Equal(-1, imap.ListMailboxes("", "*").GetMailboxIndex(name));

        MessageSet set = new MessageSet();
        set.InsertId(1);
        set.InsertId(2);
        set.InsertId(3);
        // Consecutive ids collapse into a range: 1, 2, 3 becomes "1:3".
        Assert.Equal("1:3", set.ToCompactString());
        Assert.True(set.FromCompactString("7,3:5"));
        // The compact form keeps its order, and ranges are expanded: "7,3:5" becomes 7, 3, 4, 5.
        Assert.Equal("7,3,4,5", set.ToCommaSeparatedStr());
        Assert.True(set.ContainsId(4));
    }

    [Fact]
    public void Imap_LogsInAndSearchesThroughSocketSshTunnel()
    {
        Socket tunnel = new Socket();
        StandIn.Unlocked(tunnel, tunnel.getImpl());
        Assert.True(tunnel.SshOpenTunnel("127.0.0.1", SshServer.Port), tunnel.LastErrorText);
        Assert.True(tunnel.SshAuthenticatePw(SshServer.User, SshServer.Password), tunnel.LastErrorText);
        Imap imap = new Imap();
        StandIn.Unlocked(imap, imap.getImpl());
        imap.Port = MailServers.Imap;
        Assert.True(imap.UseSshTunnel(tunnel), imap.LastErrorText);
        Assert.True(imap.Connect("127.0.0.1"), imap.LastErrorText);
        Assert.True(imap.Login("imap", MailServers.Password), imap.LastErrorText);
        string subject = "Tunnel " + Guid.NewGuid().ToString("N");
        Assert.True(imap.AppendMime("INBOX", "Subject: " + subject + "\r\n\r\nx\r\n"), imap.LastErrorText);
        Assert.True(imap.SelectMailbox("INBOX"), imap.LastErrorText);
        Assert.Equal(1, imap.Search("SUBJECT \"" + subject + "\"", true).Count);
    }

    /// <summary>After STARTTLS (POP3: STLS) the commands written past the MailKit clients go on the TLS connection too.</summary>
    [Fact]
    public void StartTls_ImapSearchesAndLists_SmtpVerifiesRecips_Pop3ReadsHeader()
    {
        Imap imap = new Imap();
        StandIn.Unlocked(imap, imap.getImpl());
        imap.Port = MailServers.Imap;
        imap.Ssl = false;
        imap.StartTls = true;
        Assert.True(imap.Connect("127.0.0.1"), imap.LastErrorText);
        Assert.True(imap.Login("imap", MailServers.Password), imap.LastErrorText);
        string subject = "Tls " + Guid.NewGuid().ToString("N");
        Assert.True(imap.AppendMime("INBOX", "Subject: " + subject + "\r\n\r\nx\r\n"), imap.LastErrorText);
        Assert.True(imap.SelectMailbox("INBOX"), imap.LastErrorText);
        MessageSet all = imap.Search("ALL", true);
        Assert.True(all?.Count > 0, imap.LastErrorText);
        Assert.True(imap.ListMailboxes("", "*")?.GetMailboxIndex("INBOX") >= 0, imap.LastErrorText);

        MailMan mm = Mail();
        mm.StartTLS = true;
        mm.Pop3Stls = true;
        Email e = NewEmail(subject);
        e.AddTo("J\u00f6rg", "j\u00f6rg@example.com"); // the server takes no SMTPUTF8, so it refuses this one
        StringArray bad = new StringArray();
        // VerifyRecips is false when any recipient is refused, and only the refused address goes
        // into bad.
        Assert.False(mm.VerifyRecips(e, bad), mm.LastErrorText);
        Assert.Equal(1, bad.Count);
        Assert.Equal("j\u00f6rg@example.com", bad.GetString(0));

        Assert.True(mm.SendEmail(NewEmail(subject)), mm.LastErrorText);
        int n = mm.GetMailboxCount();
        // POP3 numbers messages from 1, so n from GetMailboxCount is the newest message.
        Email header = mm.FetchSingleHeader(0, n);
        Assert.True(header != null, mm.LastErrorText);
        Assert.Equal(subject, header.Subject);
        Assert.True(mm.DeleteByMsgnum(n), mm.LastErrorText);
    }

    /// <summary>After STARTTLS (POP3: STLS) the server key must match TlsPinSet (pin from openssl), and TlsVersion tells the negotiated version.</summary>
    [Fact]
    public void StartTls_ServerKeyPinConnects_OtherPinFails()
    {
        _ = MailServers.Imap; // starts the servers, which make the certificate
        // The pin is the base64 SHA-256 of the server's DER-encoded public key, made the same way
        // the pin set expects.
        string pin = StandIn.Sh("bash", $"-c \"openssl x509 -pubkey -noout -in {MailServers.CertFile} | openssl pkey -pubin -outform der | openssl dgst -sha256 -binary | base64\"").Trim();
        foreach (string p in new[] { pin, Convert.ToBase64String(new byte[32]) })
        {
            Imap imap = new Imap();
            StandIn.Unlocked(imap, imap.getImpl());
            imap.Port = MailServers.Imap;
            imap.StartTls = true;
            imap.TlsPinSet = "sha256, base64, " + p;
            MailMan mm = Mail();
            mm.StartTLS = true;
            mm.Pop3Stls = true;
            mm.TlsPinSet = imap.TlsPinSet;
            // Every connection must succeed exactly when the pin is the real one.
            Assert.True(imap.Connect("127.0.0.1") == (p == pin), imap.LastErrorText);
            Assert.True(mm.SmtpConnect() == (p == pin), mm.LastErrorText);
            Assert.True(mm.Pop3BeginSession() == (p == pin), mm.LastErrorText);
            // TlsVersion is read only after connections that succeeded.
            if (p != pin) continue;
            Assert.StartsWith("TLS 1.", imap.TlsVersion);
            Assert.StartsWith("TLS 1.", mm.TlsVersion);
        }
    }

    /// <summary>Imap's FetchBundle feeds MailMan's SendBundle; POP3's CopyMail bundle then goes to DeleteBundle.</summary>
    [Fact]
    public void Bundles_CarryMessagesFromImapToSmtpAndPop3()
    {
        Imap imap = ImapLogin();
        string tag = Guid.NewGuid().ToString("N");
        for (int i = 0; i < 2; i++)
            Assert.True(imap.AppendMime("INBOX", "From: a@example.com\r\nTo: pop@example.com\r\nSubject: Bundle " + tag + " " + i + "\r\n\r\nb\r\n"), imap.LastErrorText);
        Assert.True(imap.SelectMailbox("INBOX"), imap.LastErrorText);
        // The tag is a hex GUID with no spaces, so the search key needs no quotes.
        EmailBundle bundle = imap.FetchBundle(imap.Search("SUBJECT " + tag, true));
        Assert.NotNull(bundle);

        MailMan mm = Mail();
        int before = mm.GetMailboxCount();
        // The session is ended so that the counts after SendBundle come from a new session.
        Assert.True(mm.Pop3EndSession());
        Assert.True(mm.SendBundle(bundle), mm.LastErrorText);
        EmailBundle all = mm.CopyMail();
        Assert.Equal(before + 2, mm.GetMailboxCount());
        Assert.True(mm.DeleteBundle(all), mm.LastErrorText);
        // CopyMail took every message in the mailbox, so deleting that bundle leaves it empty.
        Assert.Equal(0, mm.GetMailboxCount());
    }

    [Fact]
    public void Faults_WrongPasswordUnknownMailboxAndLockedClasses()
    {
        Imap imap = ImapLogin();
        Assert.False(imap.SelectMailbox("NoSuchBox"));
        // After the failed select no mailbox is selected, so Search returns null.
        Assert.Null(imap.Search("ALL", true));

        Imap bad = new Imap();
        StandIn.Unlocked(bad, bad.getImpl());
        bad.Port = MailServers.Imap;
        // The connection succeeds; only Login fails with the wrong password.
        Assert.True(bad.Connect("127.0.0.1"), bad.LastErrorText);
        Assert.False(bad.Login("imap", "wrong"));
        Assert.False(bad.IsLoggedIn());

        MailMan mm = Mail();
        mm.PopPassword = "wrong";
        Assert.False(mm.VerifyPopLogin());
        // A failed POP3 login makes GetMailboxCount return -1.
        Assert.Equal(-1, mm.GetMailboxCount());

        // Neither object is unlocked, so both fail before doing any network work.
        Imap locked = new Imap { Port = MailServers.Imap };
        Assert.False(locked.Connect("127.0.0.1"));
        Assert.Contains("not unlocked", locked.LastErrorText);
        MailMan lockedMail = new MailMan { SmtpHost = "127.0.0.1", SmtpPort = MailServers.Smtp };
        Assert.False(lockedMail.SendEmail(NewEmail("locked")));
        Assert.Contains("not unlocked", lockedMail.LastErrorText);
    }
}
