using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Security.Tests;

/// <summary>Test helpers: the test-only way behind the licence check, temp folders, and shell tools.</summary>
public static class StandIn
{
    [DllImport("chilkatMono-9_5_0")]
    static extern void CkStandIn_UnlockForTest(IntPtr handle);

    /// <summary>Begins a test behind the licence check for one native object. Tests alone call this.</summary>
    public static T Unlocked<T>(T wrapper, IntPtr handle)
    {
        CkStandIn_UnlockForTest(handle);
        return wrapper;
    }

    /// <summary>
    /// Stops the given server processes once the test process is gone (the test host may end without
    /// running exit handlers): a detached shell watches the test process, then kills them.
    /// </summary>
    public static void StopWithTestProcess(params Process[] servers)
    {
        string pids = string.Join(" ", System.Linq.Enumerable.Select(servers, p => p.Id));
        Process.Start("/bin/sh", $"-c \"(while kill -0 {Environment.ProcessId} 2>/dev/null; do sleep 1; done; kill {pids}) >/dev/null 2>&1 &\"").WaitForExit();
    }

    /// <summary>A TCP port on 127.0.0.1 that is free now.</summary>
    public static int FreePort()
    {
        System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public static string TempDir()
    {
        string d = Path.Combine(Path.GetTempPath(), "sec-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    /// <summary>Runs a program and returns its standard output; throws if it exits non-zero.</summary>
    public static string Sh(string file, string args, string stdin = null)
    {
        ProcessStartInfo psi = new ProcessStartInfo(file, args)
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            RedirectStandardInput = stdin != null,
        };
        using Process p = Process.Start(psi);
        if (stdin != null) { p.StandardInput.Write(stdin); p.StandardInput.Close(); }
        System.Threading.Tasks.Task<string> errTask = p.StandardError.ReadToEndAsync();
        string outText = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        string err = errTask.Result;
        if (p.ExitCode != 0) throw new Exception(file + " " + args + " exited " + p.ExitCode + ": " + err);
        return outText;
    }
}
