// Part of the stand-in for the native library: DirTree.
// Walks a directory (optionally its whole tree) one entry at a time; links to directories are not followed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace StandIn;

public class DirTreeObj : CkObj
{
    public string BaseDir = "";
    public bool Recurse = true;
    public List<FileSystemInfo> Entries = new List<FileSystemInfo>();
    public int Pos;
    public string Root = "";

    public bool Done => Pos >= Entries.Count;
    public FileSystemInfo Current => Done ? null : Entries[Pos];

    public void Walk(DirectoryInfo dir)
    {
        foreach (FileSystemInfo e in dir.EnumerateFileSystemInfos("*", new EnumerationOptions { AttributesToSkip = 0, RecurseSubdirectories = false }))
        {
            Entries.Add(e);
            if (Recurse && e is DirectoryInfo d && d.LinkTarget == null) Walk(d);
        }
    }
}

public static class DirTreeExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_CreateW")]
    static IntPtr Create() => H.New(new DirTreeObj());

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_baseDirW")]
    static IntPtr GetBaseDir(IntPtr h) => H.Obj(h).Out(H.Get<DirTreeObj>(h).BaseDir);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putBaseDirW")]
    static void PutBaseDir(IntPtr h, IntPtr v) => H.Get<DirTreeObj>(h).BaseDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getRecurseW")]
    static int GetRecurse(IntPtr h) => H.B(H.Get<DirTreeObj>(h).Recurse);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putRecurseW")]
    static void PutRecurse(IntPtr h, int v) => H.Get<DirTreeObj>(h).Recurse = v != 0;

    /// <summary>Lists the tree under BaseDir and stands on its first entry.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_BeginIterateW")]
    static int BeginIterate(IntPtr h) =>
        H.Run<DirTreeObj>(h, o =>
        {
            o.Entries.Clear();
            o.Pos = 0;
            DirectoryInfo root = new DirectoryInfo(o.BaseDir == "" ? "." : o.BaseDir);
            if (!root.Exists) return o.Fail("BeginIterate: no such directory: " + o.BaseDir);
            o.Root = root.FullName;
            o.Walk(root);
            return true;
        });

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_AdvancePositionW")]
    static int AdvancePosition(IntPtr h) =>
        H.Run<DirTreeObj>(h, o =>
        {
            if (o.Done) return o.Fail("AdvancePosition: the iteration is already done.");
            o.Pos++;
            return !o.Done;
        });

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getDoneIteratingW")]
    static int GetDoneIterating(IntPtr h) => H.B(H.Get<DirTreeObj>(h).Done);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_relativePathW")]
    static IntPtr RelativePath(IntPtr h)
    {
        DirTreeObj o = H.Get<DirTreeObj>(h);
        return o.Out(o.Current == null ? null : Path.GetRelativePath(o.Root, o.Current.FullName));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getIsDirectoryW")]
    static int GetIsDirectory(IntPtr h) => H.B(H.Get<DirTreeObj>(h).Current is DirectoryInfo);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getFileSize64W")]
    static long GetFileSize64(IntPtr h) => H.Get<DirTreeObj>(h).Current is FileInfo f ? f.Length : 0;

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_fullPathW")]
    static IntPtr FullPath(IntPtr h) => H.Get<DirTreeObj>(h).Out(H.Get<DirTreeObj>(h).Current?.FullName);

    /// <summary>The full path in UNC form; this system has no UNC paths, so it is the full path.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_fullUncPathW")]
    static IntPtr FullUncPath(IntPtr h) => H.Get<DirTreeObj>(h).Out(H.Get<DirTreeObj>(h).Current?.FullName);

    /// <summary>The size of the current file, or -1 when it does not fit in 32 bits.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getFileSize32W")]
    static int GetFileSize32(IntPtr h) => H.Get<DirTreeObj>(h).Current is FileInfo f ? (f.Length > int.MaxValue ? -1 : (int)f.Length) : 0;
}
