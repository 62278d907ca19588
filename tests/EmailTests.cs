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

    // MailMan, Imap, MessageSet, Mailboxes
}
