// Part of the stand-in for the native library: Zip.
// Builds, writes, opens and extracts .zip archives with System.IO.Compression.ZipArchive.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace StandIn;

/// <summary>One entry of a zip held in memory: its path inside the zip and its uncompressed bytes.</summary>
public class ZipItem
{
    public string Name = "";
    public byte[] Data = Array.Empty<byte>();
    public bool IsDir;
    public DateTimeOffset Time = DateTimeOffset.Now;
}

public class ZipObj : CkObj
{
    public override bool Locked => true;
    public string FileName = "";
    public string AppendFromDir = "";
    public List<ZipItem> Items = new List<ZipItem>();

    public void Open(string path)
    {
        List<ZipItem> items = new List<ZipItem>();
        using (ZipArchive za = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
        {
            foreach (ZipArchiveEntry e in za.Entries)
            {
                ZipItem it = new ZipItem { Name = e.FullName, IsDir = e.FullName.EndsWith("/"), Time = e.LastWriteTime };
                if (!it.IsDir)
                {
                    MemoryStream ms = new MemoryStream();
                    using (Stream s = e.Open()) s.CopyTo(ms);
                    it.Data = ms.ToArray();
                }
                items.Add(it);
            }
        }
        Items = items;
        FileName = path;
    }

    public void Write()
    {
        MemoryStream ms = new MemoryStream();
        using (ZipArchive za = new ZipArchive(ms, ZipArchiveMode.Create, true))
        {
            foreach (ZipItem it in Items)
            {
                ZipArchiveEntry e = za.CreateEntry(it.Name, it.IsDir ? CompressionLevel.NoCompression : CompressionLevel.Optimal);
                e.LastWriteTime = it.Time;
                if (!it.IsDir)
                    using (Stream s = e.Open()) s.Write(it.Data);
            }
        }
        File.WriteAllBytes(FileName, ms.ToArray());
    }

    /// <summary>
    /// Adds the files matching a pattern such as "dir/*" (paths kept relative to dir); recurse goes
    /// into subfolders, which get folder entries when the pattern is "*". A folder path adds that folder.
    /// </summary>
    public void AppendFiles(string pattern, bool recurse)
    {
        if (!Path.IsPathRooted(pattern) && !string.IsNullOrEmpty(AppendFromDir)) pattern = Path.Combine(AppendFromDir, pattern);
        SearchOption depth = recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
        SortedDictionary<string, string> found = new SortedDictionary<string, string>(StringComparer.Ordinal);
        string baseDir;
        string top;
        string mask;
        if (Directory.Exists(pattern))
        {
            top = Path.TrimEndingDirectorySeparator(Path.GetFullPath(pattern));
            baseDir = Path.GetDirectoryName(top);
            found[Path.GetFileName(top) + "/"] = null;
            mask = "*";
        }
        else
        {
            baseDir = Path.GetDirectoryName(pattern);
            if (string.IsNullOrEmpty(baseDir)) baseDir = ".";
            top = baseDir;
            mask = Path.GetFileName(pattern);
        }
        foreach (string f in Directory.EnumerateFiles(top, mask, depth))
            found[Path.GetRelativePath(baseDir, f).Replace('\\', '/')] = f;
        if (recurse && mask == "*")
            foreach (string d in Directory.EnumerateDirectories(top, "*", SearchOption.AllDirectories))
                found[Path.GetRelativePath(baseDir, d).Replace('\\', '/') + "/"] = null;
        foreach (KeyValuePair<string, string> kv in found)
        {
            if (kv.Value == null) Items.Add(new ZipItem { Name = kv.Key, IsDir = true });
            else Items.Add(new ZipItem { Name = kv.Key, Data = File.ReadAllBytes(kv.Value), Time = File.GetLastWriteTime(kv.Value) });
        }
    }

    /// <summary>Writes the entries under dir, keeping their paths; returns the number of files written.</summary>
    public int Unzip(string dir)
    {
        string root = Path.GetFullPath(dir);
        int n = 0;
        foreach (ZipItem it in Items)
        {
            string target = Path.GetFullPath(Path.Combine(root, it.Name));
            if (!target.StartsWith(Path.TrimEndingDirectorySeparator(root), StringComparison.Ordinal))
                throw new IOException("Entry path leaves the target directory: " + it.Name);
            if (it.IsDir)
            {
                Directory.CreateDirectory(target);
                continue;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.WriteAllBytes(target, it.Data);
            n++;
        }
        return n;
    }

    public ZipEntryObj Entry(int i) => i >= 0 && i < Items.Count ? new ZipEntryObj { Zip = this, Item = Items[i] } : null;
}

public static class ZipExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkZipU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new ZipObj());

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_fileNameW")]
    static IntPtr GetFileName(IntPtr h) => H.Get<ZipObj>(h).Out(H.Get<ZipObj>(h).FileName);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putFileNameW")]
    static void PutFileName(IntPtr h, IntPtr v) => H.Get<ZipObj>(h).FileName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_appendFromDirW")]
    static IntPtr GetAppendFromDir(IntPtr h) => H.Get<ZipObj>(h).Out(H.Get<ZipObj>(h).AppendFromDir);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putAppendFromDirW")]
    static void PutAppendFromDir(IntPtr h, IntPtr v) => H.Get<ZipObj>(h).AppendFromDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getNumEntriesW")]
    static int GetNumEntries(IntPtr h) => H.Get<ZipObj>(h).Items.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_NewZipW")]
    static int NewZip(IntPtr h, IntPtr path) => H.Run<ZipObj>(h, o =>
    {
        o.Items = new List<ZipItem>();
        o.FileName = H.S(path) ?? "";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_OpenZipW")]
    static int OpenZip(IntPtr h, IntPtr path) => H.Run<ZipObj>(h, o =>
    {
        o.Open(H.S(path));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_CloseZipW")]
    static void CloseZip(IntPtr h)
    {
        ZipObj o = H.Get<ZipObj>(h);
        o.Items = new List<ZipItem>();
        o.FileName = "";
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendStringW")]
    static IntPtr AppendString(IntPtr h, IntPtr name, IntPtr text) => H.NewObj<ZipObj>(h, o =>
    {
        ZipItem it = new ZipItem { Name = H.S(name), Data = Encoding.UTF8.GetBytes(H.S(text) ?? "") };
        o.Items.Add(it);
        return new ZipEntryObj { Zip = o, Item = it };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendFilesW")]
    static int AppendFiles(IntPtr h, IntPtr pattern, int recurse) => H.Run<ZipObj>(h, o =>
    {
        o.AppendFiles(H.S(pattern), recurse != 0);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteZipW")]
    static int WriteZip(IntPtr h) => H.Run<ZipObj>(h, o =>
    {
        o.Write();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteZipAndCloseW")]
    static int WriteZipAndClose(IntPtr h) => H.Run<ZipObj>(h, o =>
    {
        o.Write();
        o.Items = new List<ZipItem>();
        o.FileName = "";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_FirstEntryW")]
    static IntPtr FirstEntry(IntPtr h) => H.NewObj<ZipObj>(h, o => o.Entry(0));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_GetEntryByIndexW")]
    static IntPtr GetEntryByIndex(IntPtr h, int index) => H.NewObj<ZipObj>(h, o => o.Entry(index));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_GetEntryByNameW")]
    static IntPtr GetEntryByName(IntPtr h, IntPtr name) => H.NewObj<ZipObj>(h, o =>
    {
        string n = H.S(name);
        ZipEntryObj e = o.Entry(o.Items.FindIndex(it => it.Name == n));
        if (e == null) o.Fail("No entry named " + n);
        return e;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipW")]
    static int Unzip(IntPtr h, IntPtr dir) => H.Int<ZipObj>(h, o => o.Unzip(H.S(dir)));
}
