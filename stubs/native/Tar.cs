// Part of the stand-in for the native library: Tar.
// Writes .tar and .tar.gz from folder trees and extracts them, with System.Formats.Tar.
using System;
using System.Collections.Generic;
using System.Formats.Tar;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace StandIn;

public class TarObj : CkObj
{
    public override bool Locked => true;
    public List<string> DirRoots = new List<string>();
    public string UntarFromDir = "";

    /// <summary>Writes every root as a tree that starts with the root folder's own name.</summary>
    public void Write(Stream output)
    {
        using TarWriter w = new TarWriter(output, TarEntryFormat.Pax, true);
        foreach (string root in DirRoots)
        {
            string full = Path.TrimEndingDirectorySeparator(Path.GetFullPath(root));
            string parent = Path.GetDirectoryName(full);
            List<string> paths = new List<string> { full };
            paths.AddRange(Directory.EnumerateFileSystemEntries(full, "*", SearchOption.AllDirectories));
            paths.Sort(StringComparer.Ordinal);
            foreach (string p in paths)
            {
                string name = Path.GetRelativePath(parent, p).Replace('\\', '/');
                if (Directory.Exists(p)) name += "/";
                w.WriteEntry(p, name);
            }
        }
    }

    /// <summary>Extracts into UntarFromDir (or the current folder); returns the number of files written.</summary>
    public int Untar(Stream input)
    {
        string root = Path.GetFullPath(string.IsNullOrEmpty(UntarFromDir) ? "." : UntarFromDir);
        int n = 0;
        using TarReader r = new TarReader(input, true);
        TarEntry e;
        while ((e = r.GetNextEntry()) != null)
        {
            string target = Path.GetFullPath(Path.Combine(root, e.Name));
            if (!target.StartsWith(Path.TrimEndingDirectorySeparator(root), StringComparison.Ordinal))
                throw new IOException("Entry path leaves the target directory: " + e.Name);
            if (e.EntryType == TarEntryType.Directory)
            {
                Directory.CreateDirectory(target);
            }
            else if (e.EntryType == TarEntryType.RegularFile || e.EntryType == TarEntryType.V7RegularFile)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                e.ExtractToFile(target, true);
                n++;
            }
        }
        return n;
    }
}

public static class TarExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new TarObj());

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_untarFromDirW")]
    static IntPtr GetUntarFromDir(IntPtr h) => H.Get<TarObj>(h).Out(H.Get<TarObj>(h).UntarFromDir);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarFromDirW")]
    static void PutUntarFromDir(IntPtr h, IntPtr v) => H.Get<TarObj>(h).UntarFromDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_AddDirRootW")]
    static int AddDirRoot(IntPtr h, IntPtr dir) => H.Run<TarObj>(h, o =>
    {
        string d = H.S(dir);
        if (!Directory.Exists(d)) return o.Fail("Directory not found: " + d);
        o.DirRoots.Add(d);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarW")]
    static int WriteTar(IntPtr h, IntPtr path) => H.Run<TarObj>(h, o =>
    {
        using FileStream fs = File.Create(H.S(path));
        o.Write(fs);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarGzW")]
    static int WriteTarGz(IntPtr h, IntPtr path) => H.Run<TarObj>(h, o =>
    {
        using FileStream fs = File.Create(H.S(path));
        using GZipStream gz = new GZipStream(fs, CompressionLevel.Optimal);
        o.Write(gz);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarW")]
    static int Untar(IntPtr h, IntPtr path) => H.Int<TarObj>(h, o =>
    {
        using FileStream fs = File.OpenRead(H.S(path));
        return o.Untar(fs);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarGzW")]
    static int UntarGz(IntPtr h, IntPtr path) => H.Run<TarObj>(h, o =>
    {
        using FileStream fs = File.OpenRead(H.S(path));
        using GZipStream gz = new GZipStream(fs, CompressionMode.Decompress);
        o.Untar(gz);
        return true;
    });
}
