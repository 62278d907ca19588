using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Ssh, SshTunnel, Scp, SFtp and Ftp2, against local servers.</summary>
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

    [Fact]
    public void SshConnectsThroughHttpProxyToANameOnlyItKnows()
    {
        Ssh ssh = new Ssh();
        StandIn.Unlocked(ssh, ssh.getImpl());
        ssh.HttpProxyHostname = "127.0.0.1";
        ssh.HttpProxyPort = HttpPeers.Shared.Port;
        ssh.HttpProxyUsername = HttpPeers.ProxyUser;
        ssh.HttpProxyPassword = HttpPeers.ProxyPassword;
        // The target name is known only to the proxy. Success therefore shows that the name was
        // handed to the proxy rather than looked up locally.
        Assert.True(ssh.Connect(HttpPeers.ProxyOnlyHost, SshServer.Port), ssh.LastErrorText);
        Assert.True(ssh.AuthenticatePw(SshServer.User, SshServer.Password), ssh.LastErrorText);
        Assert.Equal("hello\n", ssh.QuickCommand("echo hello", "utf-8"));
        ssh.Disconnect();
    }

    [Fact]
    public void NtlmProxyLoginIsRefusedBeforeAnythingReachesTheProxy()
    {
        TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
        proxy.Start();
        bool seen = false;
        // The accept loop runs until the process ends and marks every connection it takes. The
        // listener stays open until Stop, so any attempt to reach the proxy ends up either
        // accepted here or still pending.
        System.Threading.Tasks.Task.Run(() => { while (true) using (proxy.AcceptTcpClient()) seen = true; });
        // Using dynamic lets one loop set the same proxy properties and read LastErrorText on
        // classes that share no common type.
        foreach (dynamic o in new object[] { new Ssh(), new SFtp(), new SshTunnel(), NewFtp(), new Imap(), new MailMan { SmtpHost = "127.0.0.1" } })
        {
            // The cast gives the handle, which comes back as a dynamic value, the IntPtr type that
            // Unlocked takes.
            StandIn.Unlocked(o, (IntPtr)o.getImpl());
            o.HttpProxyHostname = "127.0.0.1";
            o.HttpProxyPort = ((IPEndPoint)proxy.LocalEndpoint).Port;
            o.HttpProxyUsername = "proxyuser";
            o.HttpProxyPassword = "proxy-pw";
            o.HttpProxyAuthMethod = "NTLM";
            // Each class connects with a different call. Ftp2 takes its host and port from the
            // properties set in NewFtp, and MailMan takes its host from SmtpHost.
            bool ok = o is Ftp2 ? o.Connect() : o is Imap ? o.Connect("127.0.0.1") : o is MailMan ? o.SmtpConnect() : o.Connect("127.0.0.1", SshServer.Port);
            Assert.False(ok, o.GetType().Name);
            Assert.Contains("NTLM", (string)o.LastErrorText);
        }
        // A connection queued before the background loop accepted it would not yet have set seen,
        // so Pending covers that case too.
        Assert.False(seen || proxy.Pending());
        proxy.Stop();
    }

    [Fact]
    public void SshTunnelForwardsGet()
    {
        TcpListener dest = new TcpListener(IPAddress.Loopback, 0);
        dest.Start();
        // The fake destination reads one request line and answers with Content-Length and
        // Connection: close, so HttpClient can finish the body. The line it read is returned so
        // the test can check what arrived through the tunnel.
        System.Threading.Tasks.Task<string> served = System.Threading.Tasks.Task.Run(() =>
        {
            using TcpClient c = dest.AcceptTcpClient();
            NetworkStream s = c.GetStream();
            string line = new StreamReader(s).ReadLine();
            byte[] body = Encoding.ASCII.GetBytes("dest saw " + line);
            s.Write(Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
            s.Write(body);
            return line;
        });
        SshTunnel t = new SshTunnel();
        StandIn.Unlocked(t, t.getImpl());
        Assert.True(t.Connect("127.0.0.1", SshServer.Port), t.LastErrorText);
        Assert.True(t.AuthenticatePw(SshServer.User, SshServer.Password), t.LastErrorText);
        t.DestHostname = "127.0.0.1";
        t.DestPort = ((IPEndPoint)dest.LocalEndpoint).Port;
        // The port is free only when checked, so another process could take it before
        // BeginAccepting binds it.
        int port = StandIn.FreePort();
        Assert.True(t.BeginAccepting(port), t.LastErrorText);
        using (HttpClient http = new HttpClient())
            Assert.Equal("dest saw GET /through HTTP/1.1", http.GetStringAsync("http://127.0.0.1:" + port + "/through").Result);
        Assert.Equal("GET /through HTTP/1.1", served.Result);
        Assert.True(t.StopAccepting(true));
        // Once StopAccepting returns, the local port must refuse new connections.
        Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
        Assert.True(t.CloseTunnel(true));
        Assert.False(t.IsSshConnected());
        dest.Stop();
    }

    [Fact]
    public void ScpCopiesFilesByteIdentical()
    {
        Ssh ssh = Login();
        Scp scp = new Scp();
        Assert.True(scp.UseSsh(ssh), scp.LastErrorText);
        // GUID-based names keep runs from colliding. The server is local, so the remote home
        // directory can be read straight from disk.
        string name = "scp-" + Guid.NewGuid().ToString("N"), home = "/home/" + SshServer.User + "/";
        // The é checks that the utf-8 charset is honoured in both directions.
        Assert.True(scp.UploadString(name + ".txt", "héllo scp\n", "utf-8"), scp.LastErrorText);
        Assert.Equal("héllo scp\n", File.ReadAllText(home + name + ".txt"));
        Assert.Equal("héllo scp\n", scp.DownloadString(name + ".txt", "utf-8"));
        string dir = StandIn.TempDir();
        // Random data has no pattern to hide corruption, and 70000 bytes runs past the 65536-byte
        // mark.
        byte[] data = RandomNumberGenerator.GetBytes(70000);
        File.WriteAllBytes(dir + "/a.bin", data);
        Assert.True(scp.UploadFile(dir + "/a.bin", name + ".bin"), scp.LastErrorText);
        Assert.Equal(data, File.ReadAllBytes(home + name + ".bin"));
        Assert.True(scp.DownloadFile(name + ".bin", dir + "/b.bin"), scp.LastErrorText);
        Assert.Equal(data, File.ReadAllBytes(dir + "/b.bin"));
        ssh.Disconnect();
    }

    [Fact]
    public void SFtpFilesAndDirectories()
    {
        SFtp sftp = new SFtp();
        StandIn.Unlocked(sftp, sftp.getImpl());
        Assert.True(sftp.Connect("127.0.0.1", SshServer.Port), sftp.LastErrorText);
        Assert.True(sftp.AuthenticatePw(SshServer.User, SshServer.Password), sftp.LastErrorText);
        Assert.True(sftp.InitializeSftp(), sftp.LastErrorText);
        string name = "sftp-" + Guid.NewGuid().ToString("N"), home = "/home/" + SshServer.User + "/";
        string h = sftp.OpenFile(name + ".txt", "writeOnly", "createTruncate");
        Assert.NotNull(h);
        Assert.True(sftp.WriteFileText(h, "utf-8", "line one\n"), sftp.LastErrorText);
        Assert.True(sftp.CloseHandle(h));
        Assert.Equal("line one\n", File.ReadAllText(home + name + ".txt"));
        h = sftp.OpenFile(name + ".txt", "readOnly", "openExisting");
        Assert.Equal("line one\n", sftp.ReadFileText(h, 100, "utf-8"));
        Assert.True(sftp.CloseHandle(h));
        // "line one\n" is 9 bytes.
        Assert.Equal(9, sftp.GetFileSize32(name + ".txt", true, false));

        Assert.True(sftp.CreateDir(name), sftp.LastErrorText);
        string dir = StandIn.TempDir();
        byte[] data = RandomNumberGenerator.GetBytes(50000);
        File.WriteAllBytes(dir + "/up.bin", data);
        Assert.True(sftp.UploadFileByName(name + "/up.bin", dir + "/up.bin"), sftp.LastErrorText);
        string dh = sftp.OpenDir(name);
        SFtpDir listing = sftp.ReadDir(dh);
        Assert.True(sftp.CloseHandle(dh));
        // The directory holds only up.bin, so a count of 1 shows that "." and ".." are not listed.
        Assert.Equal(1, listing.NumFilesAndDirs);
        Assert.Equal("up.bin", listing.GetFilename(0));
        SFtpFile f = listing.GetFileObject(0);
        Assert.Equal("up.bin", f.Filename);
        Assert.Equal(50000, f.Size32);
        Assert.True(f.IsRegular);
        Assert.True(sftp.DownloadFileByName(name + "/up.bin", dir + "/down.bin"), sftp.LastErrorText);
        Assert.Equal(data, File.ReadAllBytes(dir + "/down.bin"));
        // A failed download of a missing file must leave the existing local file as it was. The
        // next line checks this.
        Assert.False(sftp.DownloadFileByName(name + "/none.bin", dir + "/down.bin"));
        Assert.Equal(data, File.ReadAllBytes(dir + "/down.bin"));
        // The file is removed first so that the directory is empty when RemoveDir runs.
        Assert.True(sftp.RemoveFile(name + "/up.bin"), sftp.LastErrorText);
        Assert.True(sftp.RemoveDir(name), sftp.LastErrorText);
        Assert.True(sftp.RemoveFile(name + ".txt"), sftp.LastErrorText);
        Assert.False(Directory.Exists(home + name));
        Assert.False(File.Exists(home + name + ".txt"));
    }

    [Fact]
    public void SshFaultsAreReported()
    {
        // Without Unlocked, every call must fail with "not unlocked".
        Ssh locked = new Ssh();
        Assert.False(locked.Connect("127.0.0.1", SshServer.Port));
        Assert.Contains("not unlocked", locked.LastErrorText);
        SFtp lockedSftp = new SFtp();
        Assert.False(lockedSftp.Connect("127.0.0.1", SshServer.Port));
        Assert.Contains("not unlocked", lockedSftp.LastErrorText);

        Ssh ssh = new Ssh();
        StandIn.Unlocked(ssh, ssh.getImpl());
        Assert.True(ssh.Connect("127.0.0.1", SshServer.Port), ssh.LastErrorText);
        Assert.False(ssh.AuthenticatePw(SshServer.User, "wrong-password"));
        Assert.Contains("Authentication failed", ssh.LastErrorText);
        // After a failed login, a command returns null instead of output.
        Assert.Null(ssh.QuickCommand("echo no", "utf-8"));

        Ssh good = Login();
        Scp scp = new Scp();
        Assert.True(scp.UseSsh(good), scp.LastErrorText);
        Assert.Null(scp.DownloadString("no-such-file-" + Guid.NewGuid().ToString("N"), "utf-8"));
        Assert.False(scp.LastMethodSuccess);
        SFtp sftp = new SFtp();
        StandIn.Unlocked(sftp, sftp.getImpl());
        Assert.True(sftp.Connect("127.0.0.1", SshServer.Port) && sftp.AuthenticatePw(SshServer.User, SshServer.Password) && sftp.InitializeSftp());
        Assert.Null(sftp.OpenFile("no-such-file", "readOnly", "openExisting"));
        Assert.False(string.IsNullOrEmpty(sftp.LastErrorText));
        good.Disconnect();
    }

    // Ftp2

    static Ftp2 NewFtp(string password = "pass")
    {
        Ftp2 ftp = new Ftp2();
        StandIn.Unlocked(ftp, ftp.getImpl());
        ftp.Hostname = "127.0.0.1";
        ftp.Port = FtpServer.Port;
        ftp.Username = "user";
        ftp.Password = password;
        // In passive mode the client opens the data connections.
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
        // Remote paths are reported from the server root "/".
        Assert.Equal("/" + dir, ftp.GetCurrentRemoteDir());

        string local = System.IO.Path.Combine(StandIn.TempDir(), "a.txt");
        System.IO.File.WriteAllText(local, "hello ftp");
        Assert.True(ftp.PutFile(local, "a.txt"), ftp.LastErrorText);
        Assert.Equal("hello ftp", System.IO.File.ReadAllText(System.IO.Path.Combine(serverDir, "a.txt")));
        // The count reflects the file just uploaded into the new directory.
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
        // The test steps back to the parent so that the directory being removed is not the current
        // one.
        Assert.True(ftp.ChangeRemoteDir(".."));
        Assert.True(ftp.RemoveRemoteDir(dir), ftp.LastErrorText);
        Assert.False(System.IO.Directory.Exists(serverDir));
        Assert.True(ftp.Disconnect());
    }

    [Fact]
    public void Ftp2WithBothProxiesSetGreetsTheSocksOne()
    {
        TcpListener socks = new TcpListener(IPAddress.Loopback, 0);
        socks.Start();
        // This returns the first byte the client sends. A SOCKS5 greeting starts with the version
        // byte 5.
        System.Threading.Tasks.Task<int> first = System.Threading.Tasks.Task.Run(() => { using TcpClient c = socks.AcceptTcpClient(); return c.GetStream().ReadByte(); });
        Ftp2 ftp = NewFtp();
        ftp.SocksHostname = "127.0.0.1";
        ftp.SocksPort = ((IPEndPoint)socks.LocalEndpoint).Port;
        ftp.SocksVersion = 5;
        ftp.HttpProxyHostname = "127.0.0.1";
        // Nothing listens on this port, so only the SOCKS listener can receive the first byte.
        ftp.HttpProxyPort = StandIn.FreePort();
        ftp.ConnectTimeout = 5;
        ftp.ReadTimeout = 5;
        Assert.False(ftp.Connect());
        Assert.True(first.Wait(5000));
        Assert.Equal(5, first.Result);
        socks.Stop();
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
        // The server's FTP 550 reply is carried into LastErrorText.
        Assert.Contains("550", ftp.LastErrorText);

        Ftp2 locked = new Ftp2();
        locked.Hostname = "127.0.0.1";
        locked.Port = FtpServer.Port;
        Assert.False(locked.Connect());
        Assert.Contains("not unlocked", locked.LastErrorText);
    }
}
