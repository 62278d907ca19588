using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group H1 of JOBS.md: SSH and FTP, against local servers.</summary>
public class SshFtpTests
{
    // Ssh, SshTunnel, Scp, SFtp, SFtpDir, SFtpFile

    // Ftp2
}
