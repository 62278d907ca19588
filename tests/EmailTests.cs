using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group G of JOBS.md: email, against local mail servers.</summary>
public class EmailTests
{
    // Email, Mime, Bounce, S/MIME

    // MailMan, Imap, MessageSet, Mailboxes
}
