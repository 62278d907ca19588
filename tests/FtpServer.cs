using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Security.Tests;

/// <summary>Debian's pyftpdlib on 127.0.0.1 serving a temp folder (user "user", password "pass"), started once, stopped at exit.</summary>
public static class FtpServer
{
    static readonly Lazy<(int Port, string Root)> server = new Lazy<(int, string)>(Start);

    public static int Port => server.Value.Port;

    /// <summary>The folder the server serves: the test checks the server's side here.</summary>
    public static string Root => server.Value.Root;

    public static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static (int, string) Start()
    {
        int port = FreePort();
        string root = StandIn.TempDir();
        Process p = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {port} -w -d {root} -u user -P pass")
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        });
        p.OutputDataReceived += (s, e) => { };
        p.ErrorDataReceived += (s, e) => { };
        p.BeginOutputReadLine();
        p.BeginErrorReadLine();
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { p.Kill(); } catch (Exception) { } };
        WaitForPort(port);
        return (port, root);
    }

    public static void WaitForPort(int port)
    {
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using TcpClient c = new TcpClient("127.0.0.1", port);
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(50);
            }
        }
        throw new Exception("Nothing listens on port " + port);
    }
}
