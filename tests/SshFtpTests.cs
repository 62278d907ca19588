using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group H1 of JOBS.md: SSH and FTP, against local servers.</summary>
public class SshFtpTests
{
    // Ssh, SshTunnel, Scp, SFtp, SFtpDir, SFtpFile

    // Ftp2

    static Ftp2 NewFtp(string password = "pass")
    {
        Ftp2 ftp = new Ftp2();
        StandIn.Unlocked(ftp, ftp.getImpl());
        ftp.Hostname = "127.0.0.1";
        ftp.Port = FtpServer.Port;
        ftp.Username = "user";
        ftp.Password = password;
        ftp.Passive = true;
        return ftp;
    }

    [Fact]
    public void Ftp2UploadsListsDownloadsAndRemoves()
    {
        Ftp2 ftp = NewFtp();
        Assert.True(ftp.Connect(), ftp.LastErrorText);
        string dir = "d" + System.Guid.NewGuid().ToString("N");
        string serverDir = System.IO.Path.Combine(FtpServer.Root, dir);
        Assert.True(ftp.CreateRemoteDir(dir), ftp.LastErrorText);
        Assert.True(ftp.ChangeRemoteDir(dir));
        Assert.Equal("/" + dir, ftp.GetCurrentRemoteDir());

        string local = System.IO.Path.Combine(StandIn.TempDir(), "a.txt");
        System.IO.File.WriteAllText(local, "hello ftp");
        Assert.True(ftp.PutFile(local, "a.txt"), ftp.LastErrorText);
        Assert.Equal("hello ftp", System.IO.File.ReadAllText(System.IO.Path.Combine(serverDir, "a.txt")));
        Assert.Equal(1, ftp.GetDirCount());
        Assert.Equal("a.txt", ftp.GetFilename(0));
        Assert.Equal(9, ftp.GetSizeByName("a.txt"));
        string back = local + ".back";
        Assert.True(ftp.GetFile("a.txt", back), ftp.LastErrorText);
        Assert.Equal("hello ftp", System.IO.File.ReadAllText(back));

        Assert.True(ftp.PutFileFromTextData("t.txt", "text data", "utf-8"), ftp.LastErrorText);
        Assert.Equal("text data", System.IO.File.ReadAllText(System.IO.Path.Combine(serverDir, "t.txt")));
        Assert.Equal("text data", ftp.GetRemoteFileTextData("t.txt"));

        Assert.True(ftp.DeleteRemoteFile("t.txt"));
        Assert.True(ftp.DeleteRemoteFile("a.txt"));
        Assert.False(System.IO.File.Exists(System.IO.Path.Combine(serverDir, "a.txt")));
        Assert.True(ftp.ChangeRemoteDir(".."));
        Assert.True(ftp.RemoveRemoteDir(dir), ftp.LastErrorText);
        Assert.False(System.IO.Directory.Exists(serverDir));
        Assert.True(ftp.Disconnect());
    }

    [Fact]
    public void Ftp2FaultsWrongPasswordMissingFileLocked()
    {
        Ftp2 bad = NewFtp("wrong");
        Assert.False(bad.Connect());
        Assert.Equal(301, bad.ConnectFailReason);

        Ftp2 ftp = NewFtp();
        Assert.True(ftp.Connect(), ftp.LastErrorText);
        Assert.False(ftp.GetFile("no-such-file.txt", System.IO.Path.Combine(StandIn.TempDir(), "x")));
        Assert.False(ftp.RemoveRemoteDir("no-such-dir"));
        Assert.Contains("550", ftp.LastErrorText);

        Ftp2 locked = new Ftp2();
        locked.Hostname = "127.0.0.1";
        locked.Port = FtpServer.Port;
        Assert.False(locked.Connect());
        Assert.Contains("not unlocked", locked.LastErrorText);
    }
}
