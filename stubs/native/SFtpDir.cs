// Part of the stand-in for the native library: SFtpDir.
// A remote directory listing (SFtp.ReadDir): its entries as SFtpFile objects.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace StandIn;

public class SFtpDirObj : CkObj
{
    public string OriginalPath = "";
    public List<SFtpFileObj> Files = new List<SFtpFileObj>();

    public SFtpFileObj At(int i) => i >= 0 && i < Files.Count ? Files[i] : null;

    /// <summary>Sorts by "filename", "filenameNoCase", "lastModifiedTime", "lastAccessTime" or "size".</summary>
    public void Sort(string field, bool ascending)
    {
        Comparison<SFtpFileObj> c = (field ?? "").ToLowerInvariant() switch
        {
            "filenamenocase" => (a, b) => string.Compare(a.Filename, b.Filename, StringComparison.OrdinalIgnoreCase),
            "lastmodifiedtime" => (a, b) => a.LastModifiedUtc.CompareTo(b.LastModifiedUtc),
            "lastaccesstime" => (a, b) => a.LastAccessUtc.CompareTo(b.LastAccessUtc),
            "size" or "size64" => (a, b) => a.Size64.CompareTo(b.Size64),
            _ => (a, b) => string.CompareOrdinal(a.Filename, b.Filename),
        };
        Files.Sort(ascending ? c : (a, b) => c(b, a));
    }
}

public static class SFtpDirExports
{
    static SFtpDirObj O(IntPtr h) => H.Get<SFtpDirObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_CreateW")]
    static IntPtr Create() => H.New(new SFtpDirObj());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_getNumFilesAndDirsW")]
    static int NumFilesAndDirs(IntPtr h) => O(h).Files.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_originalPathW")]
    static IntPtr OriginalPath(IntPtr h) => O(h).Out(O(h).OriginalPath);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_getFilenameW")]
    static IntPtr GetFilename(IntPtr h, int index) => H.Str<SFtpDirObj>(h, o => o.At(index)?.Filename ?? throw new ArgumentOutOfRangeException(nameof(index), "No entry " + index + "."));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_GetFileObjectW")]
    static IntPtr GetFileObject(IntPtr h, int index) => H.NewObj<SFtpDirObj>(h, o => o.At(index) ?? throw new ArgumentOutOfRangeException(nameof(index), "No entry " + index + "."));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_LoadTaskResultW")]
    static int LoadTaskResult(IntPtr h, IntPtr task) => H.Run<SFtpDirObj>(h, o =>
    {
        if (H.Get<TaskObj>(task)?.Result is not SFtpDirObj d) return o.Fail("LoadTaskResult: the task's result is not a directory listing.");
        o.OriginalPath = d.OriginalPath;
        o.Files = new List<SFtpFileObj>(d.Files);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpDirU_SortW")]
    static void Sort(IntPtr h, IntPtr field, int ascending) => O(h).Sort(H.S(field), ascending != 0);
}
