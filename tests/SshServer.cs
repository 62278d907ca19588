using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Security.Tests;

/// <summary>
/// A real OpenSSH server on 127.0.0.1 for the SSH tests: its own config, host key and port, started once
/// (lazily) and killed at process exit. Logs in the test user, made once with useradd + chpasswd.
/// </summary>
public static class SshServer
{
    public const string User = "cksshtest";
    public const string Password = "Ssh-Test-pw1";
    /// <summary>
    /// The first read of Port starts sshd. Lazy is thread-safe by default, so tests running in
    /// parallel share one server.
    /// </summary>
    static readonly Lazy<int> port = new Lazy<int>(Start);

    public static int Port => port.Value;


    static int Start()
    {
        // id exits non-zero for an unknown user and Sh then throws, so useradd runs only when the
        // user is missing.
        try { StandIn.Sh("id", User); }
        catch (Exception)
        {
            StandIn.Sh("useradd", "-m -s /bin/sh " + User);
        }
        // chpasswd reads "user:password" lines from stdin. The password is reset on every start.
        StandIn.Sh("chpasswd", "", User + ":" + Password + "\n");
        string dir = StandIn.TempDir();
        StandIn.Sh("ssh-keygen", "-q -t ed25519 -N \"\" -f " + dir + "/hostkey");
        int p = StandIn.FreePort();
        // UsePAM no leaves password checks to sshd itself. StrictModes no avoids ownership checks
        // on the temp folder. Forwarding serves the tunnel test, and internal-sftp serves the SFtp
        // tests.
        File.WriteAllText(dir + "/sshd_config", "Port " + p + "\nListenAddress 127.0.0.1\nHostKey " + dir + "/hostkey\n" +
            "PidFile " + dir + "/sshd.pid\nPasswordAuthentication yes\nKbdInteractiveAuthentication no\nUsePAM no\n" +
            "AllowTcpForwarding yes\nSubsystem sftp internal-sftp\nStrictModes no\n");
        // sshd expects its privilege-separation directory to exist.
        Directory.CreateDirectory("/run/sshd");
        Process sshd = Process.Start(new ProcessStartInfo("/usr/sbin/sshd", "-D -e -f " + dir + "/sshd_config") { RedirectStandardError = true });
        // With -e, sshd logs to stderr. The pipe is drained so that it cannot fill up and stall
        // sshd.
        sshd.ErrorDataReceived += (s, e) => { };
        sshd.BeginErrorReadLine();
        // Two shutdown paths are set up: the watcher covers a test host that ends without running
        // ProcessExit handlers.
        StandIn.StopWithTestProcess(sshd);
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { sshd.Kill(); } catch (Exception) { } };
        // The loop tries up to 100 times, 50 ms apart, which is about 5 s in all.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using TcpClient c = new TcpClient("127.0.0.1", p);
                return p;
            }
            catch (SocketException)
            {
                Thread.Sleep(50);
            }
        }
        throw new Exception("sshd did not start on port " + p);
    }
}
