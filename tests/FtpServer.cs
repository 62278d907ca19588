using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Security.Tests;

/// <summary>Debian's pyftpdlib on 127.0.0.1 serving a temp folder (user "user", password "pass"), started once, ended with the test process.</summary>
public static class FtpServer
{
    static readonly Lazy<(int Port, string Root)> server = new Lazy<(int, string)>(Start);

    public static int Port => server.Value.Port;

    /// <summary>The folder the server serves: the test checks the server's side here.</summary>
    public static string Root => server.Value.Root;


    static (int, string) Start()
    {
        int port = StandIn.FreePort();
        string root = StandIn.TempDir();
        ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3") { RedirectStandardOutput = true, RedirectStandardError = true };
        // pyftpdlib's main, plus a thread that ends the server once the test process is gone (its parent changes).
        psi.ArgumentList.Add("-c");
        psi.ArgumentList.Add(string.Join("\n",
            "import os, sys, threading, time, runpy",
            "parent = os.getppid()",
            "def watch():",
            "    while os.getppid() == parent: time.sleep(0.5)",
            "    os._exit(0)",
            "threading.Thread(target=watch, daemon=True).start()",
            "sys.argv = ['pyftpdlib'] + sys.argv[1:]",
            "runpy.run_module('pyftpdlib', run_name='__main__')"));
        foreach (string a in new[] { "-i", "127.0.0.1", "-p", port.ToString(), "-w", "-d", root, "-u", "user", "-P", "pass" }) psi.ArgumentList.Add(a);
        Process p = Process.Start(psi);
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
