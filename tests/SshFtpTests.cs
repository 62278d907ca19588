using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group H1 of JOBS.md: SSH and FTP, against local servers.</summary>
public class SshFtpTests
{
    // Ssh, SshTunnel, Scp, SFtp, SFtpDir, SFtpFile

    static Ssh Login()
    {
        Ssh ssh = new Ssh();
        StandIn.Unlocked(ssh, ssh.getImpl());
        Assert.True(ssh.Connect("127.0.0.1", SshServer.Port), ssh.LastErrorText);
        Assert.True(ssh.AuthenticatePw(SshServer.User, SshServer.Password), ssh.LastErrorText);
        return ssh;
    }

    [Fact]
    public void SshRunsCommands()
    {
        Ssh ssh = Login();
        Assert.Equal("hello\n", ssh.QuickCommand("echo hello", "utf-8"));
        int ch = ssh.OpenSessionChannel();
        Assert.True(ch >= 0, ssh.LastErrorText);
        Assert.True(ssh.SendReqExec(ch, "echo out; echo err >&2; exit 3"), ssh.LastErrorText);
        Assert.True(ssh.ChannelReceiveToClose(ch), ssh.LastErrorText);
        Assert.Equal("out\n", ssh.GetReceivedText(ch, "utf-8"));
        Assert.Equal("err\n", ssh.GetReceivedStderrText(ch, "utf-8"));
        Assert.Equal(3, ssh.GetChannelExitStatus(ch));
        ssh.Disconnect();
    }

    // Ftp2
}
