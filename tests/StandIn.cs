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
        string err = "";
        System.Threading.Tasks.Task<string> errTask = p.StandardError.ReadToEndAsync();
        string outText = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        err = errTask.Result;
        if (p.ExitCode != 0) throw new Exception(file + " " + args + " exited " + p.ExitCode + ": " + err);
        return outText;
    }
}
