using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group G of JOBS.md: email, against local mail servers.</summary>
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

        Email html = new Email();
        html.SetHtmlBody("<p>Hello</p>");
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
        StandIn.Unlocked(m, m.getImpl());
        Assert.True(m.NewMultipartMixed());
        Mime part = new Mime();
        StandIn.Unlocked(part, part.getImpl());
        Assert.True(part.SetBodyFromPlainText("first part"));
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
        string dsn = "From: MAILER-DAEMON@mx.example.com\r\nTo: alice@example.com\r\nSubject: Undelivered Mail\r\nMIME-Version: 1.0\r\n" +
            "Content-Type: multipart/report; report-type=delivery-status; boundary=\"b1\"\r\n\r\n" +
            "--b1\r\nContent-Type: text/plain\r\n\r\nYour message could not be delivered.\r\n" +
            "--b1\r\nContent-Type: message/delivery-status\r\n\r\nReporting-MTA: dns; mx.example.com\r\n\r\n" +
            "Final-Recipient: rfc822; nobody@example.org\r\nAction: failed\r\nStatus: 5.1.1\r\n\r\n--b1--\r\n";
        Bounce b = new Bounce();
        StandIn.Unlocked(b, b.getImpl());
        Assert.True(b.ExamineMime(dsn), b.LastErrorText);
        Assert.Equal(1000, b.BounceType);
        Assert.Equal("nobody@example.org", b.BounceAddress);

        Assert.True(b.ExamineMime(dsn.Replace("failed", "delayed").Replace("5.1.1", "4.4.1")));
        Assert.Equal(2000, b.BounceType);
        Assert.True(b.ExamineMime("From: bob@example.com\r\nSubject: lunch?\r\n\r\nSee you at noon.\r\n"));
        Assert.Equal(0, b.BounceType);
        Assert.Equal("nobody@example.org", b.BounceAddress);
    }

    [Fact]
    public void EmailMimeBounce_RefuseBadMimeAndLockedUse()
    {
        Email e = new Email();
        Assert.False(e.SetFromMimeText("just some words, no header at all"));
        Assert.Contains("header", e.LastErrorText);

        Mime locked = new Mime();
        Assert.False(locked.NewMultipartMixed());
        Assert.Contains("not unlocked", locked.LastErrorText);
        Assert.False(new Bounce().ExamineMime("From: a@b.c\r\n\r\nx"));

        Mime m = new Mime();
        StandIn.Unlocked(m, m.getImpl());
        Assert.False(m.LoadMime(""));
        Assert.True(m.SetBodyFromPlainText("leaf"));
        Assert.False(m.AppendPart(m));
        Assert.Contains("not multipart", m.LastErrorText);
    }

    // MailMan, Imap, MessageSet, Mailboxes
}
