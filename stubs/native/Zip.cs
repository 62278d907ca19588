// Part of the stand-in for the native library: Zip.
// Builds, writes, opens and extracts .zip archives with System.IO.Compression.ZipArchive.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace StandIn;

/// <summary>One entry of a zip held in memory: its path inside the zip and its uncompressed bytes.</summary>
public class ZipItem
{
    static int nextId;

    public string Name = "";
    byte[] data = Array.Empty<byte>();
    /// <summary>Reads the data of an entry of an opened zip when it is first needed (it may need the password).</summary>
    public Func<byte[]> Loader;
    public bool IsDir;
    public DateTimeOffset Time = DateTimeOffset.Now;
    public string Comment = "";
    public int CompressionLevel = -1;
    /// <summary>0 stored, 8 deflate, 12 bzip2.</summary>
    public int CompressionMethod = 8;
    public bool TextFlag;
    public int EntryId = Interlocked.Increment(ref nextId);
    /// <summary>As read from an opened zip: encryption and compressed size (-1: not known until written).</summary>
    public bool Encrypted;
    public int AesKeyLength;
    public long CompressedLength = -1;

    public byte[] Data
    {
        get
        {
            if (Loader != null)
            {
                data = Loader();
                Loader = null;
            }
            return data;
        }
        set
        {
            data = value;
            Loader = null;
            CompressedLength = -1;
        }
    }

    public uint Crc => ZipCrcObj.Of(Data);
}

public class ZipObj : CkObj
{
    public override bool Locked => true;
    public string FileName = "";
    public string AppendFromDir = "";
    public List<ZipItem> Items = new List<ZipItem>();
    /// <summary>
    /// TempDir, PwdProtCharset and ZipxDefaultAlg are only stored; nothing in this file reads them.
    /// The library uses them for its temporary files, for the bytes of a zip password, and for the
    /// algorithm of .zipx entries.
    /// </summary>
    public string Comment = "", PathPrefix = "", TempDir = "", PwdProtCharset = "ansi", ZipxDefaultAlg = "deflate";
    public string EncryptPassword = "", DecryptPassword = "";
    /// <summary>0 none, 4 WinZip AES (EncryptKeyLength 128, 192 or 256 bits); PasswordProtect is the older zip password scheme.</summary>
    public int Encryption, EncryptKeyLength = 128, CompressionLevel = 6, OemCodePage = 437, PercentDoneScale = 100;
    /// <summary>
    /// ClearArchiveAttribute, ClearReadOnlyAttr, IgnoreAccessDenied, AutoTemp and Zipx are only
    /// stored here. The library applies them when it adds, writes or unzips files.
    /// </summary>
    public bool PasswordProtect, DiscardPaths, OverwriteExisting = true, CaseSensitive, ClearArchiveAttribute, ClearReadOnlyAttr, IgnoreAccessDenied = true, AutoTemp, TextFlag, Zipx, HasZipFormatErrors;
    public List<string> Exclusions = new List<string>();
    public HashSet<string> NoCompressExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    /// <summary>Settings of a self-extracting .exe; no .exe can be made on this system (see WriteExe).</summary>
    public Dictionary<string, string> ExeSettings = new Dictionary<string, string>();
    public bool ExeFinishNotifier, ExeNoInterface, ExeSilentProgress, ExeWaitForSetup;

    public void Open(string path)
    {
        OpenBytes(File.ReadAllBytes(path));
        FileName = path;
    }

    /// <summary>Reads the directory of a zip; each entry's data is read (and decrypted with DecryptPassword) when first needed.</summary>
    public void OpenBytes(byte[] raw)
    {
        List<ZipItem> items = new List<ZipItem>();
        HasZipFormatErrors = false;
        using (ICSharpCode.SharpZipLib.Zip.ZipFile zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(new MemoryStream(raw)))
        {
            Comment = zf.ZipFileComment ?? "";
            HasZipFormatErrors = !zf.TestArchive(false);
            foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry e in zf)
            {
                ZipItem it = new ZipItem
                {
                    Name = e.Name, IsDir = e.IsDirectory, Time = new DateTimeOffset(e.DateTime), Comment = e.Comment ?? "",
                    CompressionMethod = (int)e.CompressionMethod, Encrypted = e.IsCrypted, AesKeyLength = e.AESKeySize,
                };
                it.CompressedLength = e.CompressedSize;
                long index = e.ZipFileIndex;
                if (!e.IsDirectory) it.Loader = () => ReadEntry(raw, index);
                items.Add(it);
            }
        }
        Items = items;
    }

    byte[] ReadEntry(byte[] raw, long index)
    {
        using ICSharpCode.SharpZipLib.Zip.ZipFile zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(new MemoryStream(raw));
        if (DecryptPassword != "") zf.Password = DecryptPassword;
        ICSharpCode.SharpZipLib.Zip.ZipEntry e = zf[(int)index];
        if (e.IsCrypted && DecryptPassword == "") throw new InvalidOperationException("the entry " + e.Name + " is encrypted: set DecryptPassword (or SetPassword)");
        MemoryStream ms = new MemoryStream();
        try
        {
            using Stream s = zf.GetInputStream(e);
            s.CopyTo(ms);
        }
        catch (ICSharpCode.SharpZipLib.Zip.ZipException ex) when (e.IsCrypted)
        {
            throw new InvalidOperationException("the entry " + e.Name + " could not be decrypted: wrong password (" + ex.Message + ")");
        }
        return ms.ToArray();
    }

    public void Write() => File.WriteAllBytes(FileName, ToBytes());

    /// <summary>The zip as bytes: deflate, bzip2 or stored entries, with the zip password or WinZip AES when set.</summary>
    public byte[] ToBytes()
    {
        MemoryStream ms = new MemoryStream();
        using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zos = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ms) { IsStreamOwner = false })
        {
            // Zip64 is always turned off here, so no Zip64 records are ever written. The library
            // writes them when an entry's size or the entry count needs them.
            zos.UseZip64 = ICSharpCode.SharpZipLib.Zip.UseZip64.Off;
            if (Comment != "") zos.SetComment(Comment);
            string pw = Encryption == 4 ? EncryptPassword : PasswordProtect ? (EncryptPassword != "" ? EncryptPassword : DecryptPassword) : "";
            // Encryption values 1 to 3 throw in this stub. The library accepts them as its own
            // non-WinZip encryption schemes and writes entries with them.
            if (Encryption != 0 && Encryption != 4) throw new NotSupportedException("Encryption " + Encryption + " is not supported: use 4 (WinZip AES) or PasswordProtect");
            if (pw != "") zos.Password = pw;
            foreach (ZipItem it in Items)
            {
                ICSharpCode.SharpZipLib.Zip.ZipEntry e = new ICSharpCode.SharpZipLib.Zip.ZipEntry(it.IsDir && !it.Name.EndsWith("/") ? it.Name + "/" : it.Name)
                {
                    DateTime = it.Time.LocalDateTime,
                };
                if (it.Comment != "") e.Comment = it.Comment;
                if (Encryption == 4 && pw != "") e.AESKeySize = EncryptKeyLength;
                bool store = it.IsDir || it.CompressionMethod == 0 || it.CompressionLevel == 0 || (it.CompressionLevel < 0 && CompressionLevel == 0)
                    || NoCompressExtensions.Contains(Path.GetExtension(it.Name).TrimStart('.'));
                e.CompressionMethod = store ? ICSharpCode.SharpZipLib.Zip.CompressionMethod.Stored
                    : it.CompressionMethod == 12 ? ICSharpCode.SharpZipLib.Zip.CompressionMethod.BZip2 : ICSharpCode.SharpZipLib.Zip.CompressionMethod.Deflated;
                zos.SetLevel(Math.Clamp(it.CompressionLevel >= 0 ? it.CompressionLevel : CompressionLevel, 0, 9));
                byte[] d = it.IsDir ? Array.Empty<byte>() : it.Data;
                if (store)
                {
                    e.Size = d.Length;
                    e.Crc = ZipCrcObj.Of(d);
                }
                zos.PutNextEntry(e);
                zos.Write(d, 0, d.Length);
                zos.CloseEntry();
                it.CompressedLength = e.CompressedSize;
            }
        }
        return ms.ToArray();
    }

    /// <summary>The name an appended file takes: PathPrefix, then its path (or only its file name with DiscardPaths).</summary>
    public string NameFor(string name)
    {
        name = name.Replace('\\', '/');
        if (DiscardPaths && !name.EndsWith("/")) name = name.Substring(name.LastIndexOf('/') + 1);
        return PathPrefix == "" ? name : PathPrefix.TrimEnd('/') + "/" + name;
    }

    public ZipItem Add(string name, byte[] data)
    {
        ZipItem it = new ZipItem { Name = NameFor(name), Data = data, TextFlag = TextFlag };
        Items.Add(it);
        return it;
    }

    /// <summary>Whether an exclusion pattern matches the path, or any one of its folder or file names.</summary>
    public bool Excluded(string relPath)
    {
        string path = relPath.TrimEnd('/');
        foreach (string x in Exclusions)
        {
            if (TarObj.Matches(path, x, CaseSensitive) || path.Split('/').Any(part => TarObj.Matches(part, x, CaseSensitive))) return true;
        }
        return false;
    }

    public bool Matches(string name, string pattern) => TarObj.Matches(name, pattern, CaseSensitive) || TarObj.Matches(name.Substring(name.LastIndexOf('/') + 1), pattern, CaseSensitive);

    /// <summary>Writes the entries that pass keep into dir (flat when noPaths); returns the number of files written.</summary>
    public int Extract(string dir, Func<ZipItem, bool> keep, bool noPaths)
    {
        string root = Path.GetFullPath(dir);
        Directory.CreateDirectory(root);
        int n = 0;
        foreach (ZipItem it in Items)
        {
            if (!keep(it)) continue;
            string name = noPaths ? Path.GetFileName(it.Name.TrimEnd('/')) : it.Name;
            if (noPaths && it.IsDir) continue;
            string target = Path.GetFullPath(Path.Combine(root, name));
            if (!target.StartsWith(Path.TrimEndingDirectorySeparator(root), StringComparison.Ordinal))
                throw new IOException("Entry path leaves the target directory: " + it.Name);
            if (it.IsDir)
            {
                Directory.CreateDirectory(target);
                continue;
            }
            if (File.Exists(target) && !OverwriteExisting) continue;
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.WriteAllBytes(target, it.Data);
            File.SetLastWriteTime(target, it.Time.LocalDateTime);
            n++;
        }
        return n;
    }

    /// <summary>True when the file at dir/entry is missing or older than the entry.</summary>
    public static bool Newer(ZipItem it, string dir)
    {
        string target = Path.Combine(dir, it.Name);
        return !File.Exists(target) || File.GetLastWriteTimeUtc(target) < it.Time.UtcDateTime.AddSeconds(-2);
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
            if (Excluded(kv.Key)) continue;
            if (kv.Value == null)
            {
                if (!DiscardPaths) Items.Add(new ZipItem { Name = NameFor(kv.Key), IsDir = true });
            }
            else Add(kv.Key, File.ReadAllBytes(kv.Value)).Time = File.GetLastWriteTime(kv.Value);
        }
    }

    /// <summary>Writes the entries under dir, keeping their paths; returns the number of files written.</summary>
    public int Unzip(string dir) => Extract(dir, it => true, false);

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

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_IsUnlockedW")]
    static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<ZipObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnAddFilesBeginW")]
    static void SetFnAddFilesBegin(IntPtr h, IntPtr fn) => H.SetCallback(h, "AddFilesBegin", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnAddFilesEndW")]
    static void SetFnAddFilesEnd(IntPtr h, IntPtr fn) => H.SetCallback(h, "AddFilesEnd", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnDirToBeAddedW")]
    static void SetFnDirToBeAdded(IntPtr h, IntPtr fn) => H.SetCallback(h, "DirToBeAdded", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnFileAddedW")]
    static void SetFnFileAdded(IntPtr h, IntPtr fn) => H.SetCallback(h, "FileAdded", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnFileUnzippedW")]
    static void SetFnFileUnzipped(IntPtr h, IntPtr fn) => H.SetCallback(h, "FileUnzipped", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnFileZippedW")]
    static void SetFnFileZipped(IntPtr h, IntPtr fn) => H.SetCallback(h, "FileZipped", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnSkippedForUnzipW")]
    static void SetFnSkippedForUnzip(IntPtr h, IntPtr fn) => H.SetCallback(h, "SkippedForUnzip", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnToBeAddedW")]
    static void SetFnToBeAdded(IntPtr h, IntPtr fn) => H.SetCallback(h, "ToBeAdded", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnToBeUnzippedW")]
    static void SetFnToBeUnzipped(IntPtr h, IntPtr fn) => H.SetCallback(h, "ToBeUnzipped", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnToBeZippedW")]
    static void SetFnToBeZipped(IntPtr h, IntPtr fn) => H.SetCallback(h, "ToBeZipped", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnUnzipBeginW")]
    static void SetFnUnzipBegin(IntPtr h, IntPtr fn) => H.SetCallback(h, "UnzipBegin", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnUnzipEndW")]
    static void SetFnUnzipEnd(IntPtr h, IntPtr fn) => H.SetCallback(h, "UnzipEnd", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnWriteZipBeginW")]
    static void SetFnWriteZipBegin(IntPtr h, IntPtr fn) => H.SetCallback(h, "WriteZipBegin", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_setFnWriteZipEndW")]
    static void SetFnWriteZipEnd(IntPtr h, IntPtr fn) => H.SetCallback(h, "WriteZipEnd", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    static ZipObj O(IntPtr h) => H.Get<ZipObj>(h);

    static IntPtr NewEntry(IntPtr h, Func<ZipObj, ZipItem> add) => H.NewObj<ZipObj>(h, o =>
    {
        ZipItem it = add(o);
        return it == null ? null : new ZipEntryObj { Zip = o, Item = it };
    });

    /// <summary>Needs what this system can't make: a self-extracting Windows .exe, or resources inside one.</summary>
    static int NoExe(IntPtr h, string what) => H.Run<ZipObj>(h, o => o.Fail(what + ": self-extracting Windows .exe files (and resources embedded in them) can't be made or read on this system."));

    static string Setting(ZipObj o, string name) => o.ExeSettings.TryGetValue(name, out string v) ? v : "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_commentW")]
    static IntPtr GetComment(IntPtr h) => O(h).Out(O(h).Comment);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putCommentW")]
    static void PutComment(IntPtr h, IntPtr v) => O(h).Comment = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_pathPrefixW")]
    static IntPtr GetPathPrefix(IntPtr h) => O(h).Out(O(h).PathPrefix);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putPathPrefixW")]
    static void PutPathPrefix(IntPtr h, IntPtr v) => O(h).PathPrefix = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_tempDirW")]
    static IntPtr GetTempDir(IntPtr h) => O(h).Out(O(h).TempDir);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putTempDirW")]
    static void PutTempDir(IntPtr h, IntPtr v) => O(h).TempDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_pwdProtCharsetW")]
    static IntPtr GetPwdProtCharset(IntPtr h) => O(h).Out(O(h).PwdProtCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putPwdProtCharsetW")]
    static void PutPwdProtCharset(IntPtr h, IntPtr v) => O(h).PwdProtCharset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_zipxDefaultAlgW")]
    static IntPtr GetZipxDefaultAlg(IntPtr h) => O(h).Out(O(h).ZipxDefaultAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putZipxDefaultAlgW")]
    static void PutZipxDefaultAlg(IntPtr h, IntPtr v) => O(h).ZipxDefaultAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_encryptPasswordW")]
    static IntPtr GetEncryptPassword(IntPtr h) => O(h).Out(O(h).EncryptPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putEncryptPasswordW")]
    static void PutEncryptPassword(IntPtr h, IntPtr v) => O(h).EncryptPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_decryptPasswordW")]
    static IntPtr GetDecryptPassword(IntPtr h) => O(h).Out(O(h).DecryptPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putDecryptPasswordW")]
    static void PutDecryptPassword(IntPtr h, IntPtr v) => O(h).DecryptPassword = H.S(v) ?? "";

    /// <summary>The password for both writing (PasswordProtect) and reading.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipU_SetPasswordW")]
    static void SetPassword(IntPtr h, IntPtr password)
    {
        ZipObj o = O(h);
        o.EncryptPassword = o.DecryptPassword = H.S(password) ?? "";
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getEncryptionW")]
    static int GetEncryption(IntPtr h) => O(h).Encryption;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putEncryptionW")]
    static void PutEncryption(IntPtr h, int v) => O(h).Encryption = v;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getEncryptKeyLengthW")]
    static int GetEncryptKeyLength(IntPtr h) => O(h).EncryptKeyLength;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putEncryptKeyLengthW")]
    static void PutEncryptKeyLength(IntPtr h, int v) => O(h).EncryptKeyLength = v;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getOemCodePageW")]
    static int GetOemCodePage(IntPtr h) => O(h).OemCodePage;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putOemCodePageW")]
    static void PutOemCodePage(IntPtr h, int v) => O(h).OemCodePage = v;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getPercentDoneScaleW")]
    static int GetPercentDoneScale(IntPtr h) => O(h).PercentDoneScale;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putPercentDoneScaleW")]
    static void PutPercentDoneScale(IntPtr h, int v) => O(h).PercentDoneScale = v;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getPasswordProtectW")]
    static int GetPasswordProtect(IntPtr h) => H.B(O(h).PasswordProtect);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putPasswordProtectW")]
    static void PutPasswordProtect(IntPtr h, int v) => O(h).PasswordProtect = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getDiscardPathsW")]
    static int GetDiscardPaths(IntPtr h) => H.B(O(h).DiscardPaths);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putDiscardPathsW")]
    static void PutDiscardPaths(IntPtr h, int v) => O(h).DiscardPaths = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getOverwriteExistingW")]
    static int GetOverwriteExisting(IntPtr h) => H.B(O(h).OverwriteExisting);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putOverwriteExistingW")]
    static void PutOverwriteExisting(IntPtr h, int v) => O(h).OverwriteExisting = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getCaseSensitiveW")]
    static int GetCaseSensitive(IntPtr h) => H.B(O(h).CaseSensitive);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putCaseSensitiveW")]
    static void PutCaseSensitive(IntPtr h, int v) => O(h).CaseSensitive = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getClearArchiveAttributeW")]
    static int GetClearArchiveAttribute(IntPtr h) => H.B(O(h).ClearArchiveAttribute);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putClearArchiveAttributeW")]
    static void PutClearArchiveAttribute(IntPtr h, int v) => O(h).ClearArchiveAttribute = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getClearReadOnlyAttrW")]
    static int GetClearReadOnlyAttr(IntPtr h) => H.B(O(h).ClearReadOnlyAttr);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putClearReadOnlyAttrW")]
    static void PutClearReadOnlyAttr(IntPtr h, int v) => O(h).ClearReadOnlyAttr = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getIgnoreAccessDeniedW")]
    static int GetIgnoreAccessDenied(IntPtr h) => H.B(O(h).IgnoreAccessDenied);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putIgnoreAccessDeniedW")]
    static void PutIgnoreAccessDenied(IntPtr h, int v) => O(h).IgnoreAccessDenied = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getAutoTempW")]
    static int GetAutoTemp(IntPtr h) => H.B(O(h).AutoTemp);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putAutoTempW")]
    static void PutAutoTemp(IntPtr h, int v) => O(h).AutoTemp = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getTextFlagW")]
    static int GetTextFlag(IntPtr h) => H.B(O(h).TextFlag);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putTextFlagW")]
    static void PutTextFlag(IntPtr h, int v) => O(h).TextFlag = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getZipxW")]
    static int GetZipx(IntPtr h) => H.B(O(h).Zipx);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putZipxW")]
    static void PutZipx(IntPtr h, int v) => O(h).Zipx = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getHasZipFormatErrorsW")]
    static int GetHasZipFormatErrors(IntPtr h) => H.B(O(h).HasZipFormatErrors);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getFileCountW")]
    static int GetFileCount(IntPtr h) => O(h).Items.Count(it => !it.IsDir);

    /// <summary>The entries as XML: &lt;zip&gt;&lt;file&gt; or &lt;dir&gt; elements with name, size, compressed size and date.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getDirectoryAsXMLW")]
    static IntPtr GetDirectoryAsXML(IntPtr h) => H.Str<ZipObj>(h, o =>
    {
        System.Text.StringBuilder x = new System.Text.StringBuilder("<zip>");
        foreach (ZipItem it in o.Items)
        {
            string tag = it.IsDir ? "dir" : "file";
            x.Append('<').Append(tag).Append("><name>").Append(System.Security.SecurityElement.Escape(it.Name)).Append("</name>");
            if (!it.IsDir) x.Append("<size>").Append(it.Data.Length).Append("</size><compressedSize>").Append(it.CompressedLength).Append("</compressedSize>");
            x.Append("<lastModified>").Append(it.Time.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)).Append("</lastModified></").Append(tag).Append('>');
        }
        return x.Append("</zip>").ToString();
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_autoRunW")]
    static IntPtr GetAutoRun(IntPtr h) => O(h).Out(Setting(O(h), "AutoRun"));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putAutoRunW")]
    static void PutAutoRun(IntPtr h, IntPtr v) => O(h).ExeSettings["AutoRun"] = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_autoRunParamsW")]
    static IntPtr GetAutoRunParams(IntPtr h) => O(h).Out(Setting(O(h), "AutoRunParams"));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putAutoRunParamsW")]
    static void PutAutoRunParams(IntPtr h, IntPtr v) => O(h).ExeSettings["AutoRunParams"] = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_exeDefaultDirW")]
    static IntPtr GetExeDefaultDir(IntPtr h) => O(h).Out(Setting(O(h), "ExeDefaultDir"));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeDefaultDirW")]
    static void PutExeDefaultDir(IntPtr h, IntPtr v) => O(h).ExeSettings["ExeDefaultDir"] = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_exeIconFileW")]
    static IntPtr GetExeIconFile(IntPtr h) => O(h).Out(Setting(O(h), "ExeIconFile"));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeIconFileW")]
    static void PutExeIconFile(IntPtr h, IntPtr v) => O(h).ExeSettings["ExeIconFile"] = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_exeTitleW")]
    static IntPtr GetExeTitle(IntPtr h) => O(h).Out(Setting(O(h), "ExeTitle"));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeTitleW")]
    static void PutExeTitle(IntPtr h, IntPtr v) => O(h).ExeSettings["ExeTitle"] = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_exeUnzipCaptionW")]
    static IntPtr GetExeUnzipCaption(IntPtr h) => O(h).Out(Setting(O(h), "ExeUnzipCaption"));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeUnzipCaptionW")]
    static void PutExeUnzipCaption(IntPtr h, IntPtr v) => O(h).ExeSettings["ExeUnzipCaption"] = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_exeUnzipDirW")]
    static IntPtr GetExeUnzipDir(IntPtr h) => O(h).Out(Setting(O(h), "ExeUnzipDir"));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeUnzipDirW")]
    static void PutExeUnzipDir(IntPtr h, IntPtr v) => O(h).ExeSettings["ExeUnzipDir"] = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_exeXmlConfigW")]
    static IntPtr GetExeXmlConfig(IntPtr h) => O(h).Out(Setting(O(h), "ExeXmlConfig"));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeXmlConfigW")]
    static void PutExeXmlConfig(IntPtr h, IntPtr v) => O(h).ExeSettings["ExeXmlConfig"] = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_SetExeConfigParamW")]
    static void SetExeConfigParam(IntPtr h, IntPtr name, IntPtr value) => O(h).ExeSettings["param:" + H.S(name)] = H.S(value) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getExeConfigParamW")]
    static IntPtr GetExeConfigParam(IntPtr h, IntPtr name) => O(h).Out(Setting(O(h), "param:" + H.S(name)));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getExeFinishNotifierW")]
    static int GetExeFinishNotifier(IntPtr h) => H.B(O(h).ExeFinishNotifier);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeFinishNotifierW")]
    static void PutExeFinishNotifier(IntPtr h, int v) => O(h).ExeFinishNotifier = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getExeNoInterfaceW")]
    static int GetExeNoInterface(IntPtr h) => H.B(O(h).ExeNoInterface);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeNoInterfaceW")]
    static void PutExeNoInterface(IntPtr h, int v) => O(h).ExeNoInterface = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getExeSilentProgressW")]
    static int GetExeSilentProgress(IntPtr h) => H.B(O(h).ExeSilentProgress);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeSilentProgressW")]
    static void PutExeSilentProgress(IntPtr h, int v) => O(h).ExeSilentProgress = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_getExeWaitForSetupW")]
    static int GetExeWaitForSetup(IntPtr h) => H.B(O(h).ExeWaitForSetup);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_putExeWaitForSetupW")]
    static void PutExeWaitForSetup(IntPtr h, int v) => O(h).ExeWaitForSetup = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AddEmbeddedW")]
    static int AddEmbedded(IntPtr h, IntPtr exeFilename, IntPtr resourceName, IntPtr zipFilename) => NoExe(h, "AddEmbedded");

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_RemoveEmbeddedW")]
    static int RemoveEmbedded(IntPtr h, IntPtr exeFilename, IntPtr resourceName) => NoExe(h, "RemoveEmbedded");

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ReplaceEmbeddedW")]
    static int ReplaceEmbedded(IntPtr h, IntPtr exeFilename, IntPtr resourceName, IntPtr zipFilename) => NoExe(h, "ReplaceEmbedded");

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_OpenEmbeddedW")]
    static int OpenEmbedded(IntPtr h, IntPtr exeFilename, IntPtr resourceName) => NoExe(h, "OpenEmbedded");

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_OpenMyEmbeddedW")]
    static int OpenMyEmbedded(IntPtr h, IntPtr resourceName) => NoExe(h, "OpenMyEmbedded");

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ExtractExeW")]
    static int ExtractExe(IntPtr h, IntPtr exePath, IntPtr dirPath) => NoExe(h, "ExtractExe");

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ExtractExeAsyncW")]
    static IntPtr ExtractExeAsync(IntPtr h, IntPtr exePath, IntPtr dirPath) => Tasks.Async<ZipObj>(h, o => o.Fail("ExtractExe: self-extracting Windows .exe files can't be read on this system."));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteExeW")]
    static int WriteExe(IntPtr h, IntPtr exeFilename) => NoExe(h, "WriteExe");

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteExeToMemoryW")]
    static int WriteExeToMemory(IntPtr h, IntPtr outBytes) => NoExe(h, "WriteExeToMemory");

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AddNoCompressExtensionW")]
    static void AddNoCompressExtension(IntPtr h, IntPtr ext) => O(h).NoCompressExtensions.Add((H.S(ext) ?? "").TrimStart('.'));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_RemoveNoCompressExtensionW")]
    static void RemoveNoCompressExtension(IntPtr h, IntPtr ext) => O(h).NoCompressExtensions.Remove((H.S(ext) ?? "").TrimStart('.'));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_IsNoCompressExtensionW")]
    static int IsNoCompressExtension(IntPtr h, IntPtr ext) => H.B(O(h).NoCompressExtensions.Contains((H.S(ext) ?? "").TrimStart('.')));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ExcludeDirW")]
    static void ExcludeDir(IntPtr h, IntPtr dirName) => O(h).Exclusions.Add((H.S(dirName) ?? "").Trim('/'));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_SetExclusionsW")]
    static void SetExclusions(IntPtr h, IntPtr patterns) => O(h).Exclusions = new List<string>(H.Get<StringArrayObj>(patterns)?.Items ?? new List<string>());

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_GetExclusionsW")]
    static IntPtr GetExclusions(IntPtr h) => H.NewObj<ZipObj>(h, o => new StringArrayObj { Items = new List<string>(o.Exclusions) });

    /// <summary>The level for every entry (0 to 9; 0 stores).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipU_SetCompressionLevelW")]
    static void SetCompressionLevel(IntPtr h, int level)
    {
        ZipObj o = O(h);
        o.CompressionLevel = level;
        foreach (ZipItem it in o.Items) it.CompressionLevel = level;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendBase64W")]
    static IntPtr AppendBase64(IntPtr h, IntPtr fileName, IntPtr data) => NewEntry(h, o => o.Add(H.S(fileName), CompressionObj.Decompress("deflate", Convert.FromBase64String(H.S(data) ?? ""))));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendHexW")]
    static IntPtr AppendHex(IntPtr h, IntPtr fileName, IntPtr data) => NewEntry(h, o => o.Add(H.S(fileName), CompressionObj.Decompress("deflate", Convert.FromHexString(H.S(data) ?? ""))));

    /// <summary>inData is deflate-compressed; the entry holds what it inflates to.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendCompressedW")]
    static IntPtr AppendCompressed(IntPtr h, IntPtr fileName, IntPtr inData) => NewEntry(h, o => o.Add(H.S(fileName), CompressionObj.Decompress("deflate", H.In(inData))));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendBdW")]
    static IntPtr AppendBd(IntPtr h, IntPtr pathInZip, IntPtr bd) => NewEntry(h, o => o.Add(H.S(pathInZip), H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendDataW")]
    static IntPtr AppendData(IntPtr h, IntPtr fileName, IntPtr inData) => NewEntry(h, o => o.Add(H.S(fileName), (byte[])H.In(inData).Clone()));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendDataEncodedW")]
    static IntPtr AppendDataEncoded(IntPtr h, IntPtr fileName, IntPtr encoding, IntPtr data) => NewEntry(h, o => o.Add(H.S(fileName), Enc.Decode(H.S(data), H.S(encoding))));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendNewW")]
    static IntPtr AppendNew(IntPtr h, IntPtr fileName) => NewEntry(h, o => o.Add(H.S(fileName), Array.Empty<byte>()));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendNewDirW")]
    static IntPtr AppendNewDir(IntPtr h, IntPtr dirName) => NewEntry(h, o =>
    {
        ZipItem it = new ZipItem { Name = o.NameFor((H.S(dirName) ?? "").TrimEnd('/') + "/"), IsDir = true };
        o.Items.Add(it);
        return it;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendString2W")]
    static IntPtr AppendString2(IntPtr h, IntPtr path, IntPtr text, IntPtr charset) => NewEntry(h, o => o.Add(H.S(path), Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_InsertNewW")]
    static IntPtr InsertNew(IntPtr h, IntPtr fileName, int beforeIndex) => NewEntry(h, o =>
    {
        ZipItem it = new ZipItem { Name = o.NameFor(H.S(fileName) ?? "") };
        o.Items.Insert(Math.Clamp(beforeIndex, 0, o.Items.Count), it);
        return it;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendFilesAsyncW")]
    static IntPtr AppendFilesAsync(IntPtr h, IntPtr pattern, int recurse)
    {
        string p = H.S(pattern);
        return Tasks.Async<ZipObj>(h, o =>
        {
            o.AppendFiles(p, recurse != 0);
            return true;
        });
    }

    /// <summary>
    /// AppendFiles with options: saveExtraPath keeps the pattern's own folders in the names; archiveOnly, includeHidden
    /// and includeSystem choose by attribute (hidden means a name starting with '.' here; nothing is a system file).
    /// </summary>
    static bool AppendFilesEx(ZipObj o, string pattern, bool recurse, bool saveExtraPath, bool archiveOnly, bool includeHidden, bool includeSystem)
    {
        // archiveOnly is ignored in this stub. In the library it limits the files added to those
        // whose archive attribute is set.
        int before = o.Items.Count;
        o.AppendFiles(pattern, recurse);
        if (!includeHidden) o.Items.RemoveAll(it => o.Items.IndexOf(it) >= before && it.Name.Split('/').Any(part => part.StartsWith('.')));
        if (saveExtraPath)
        {
            string dir = Path.GetDirectoryName(Path.IsPathRooted(pattern) || o.AppendFromDir == "" ? pattern : Path.Combine(o.AppendFromDir, pattern)) ?? "";
            string extra = Path.GetFullPath(dir == "" ? "." : dir).TrimStart('/').Replace('\\', '/');
            for (int i = before; i < o.Items.Count; i++) o.Items[i].Name = extra + "/" + o.Items[i].Name;
        }
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendFilesExW")]
    static int AppendFilesExW(IntPtr h, IntPtr pattern, int recurse, int saveExtraPath, int archiveOnly, int includeHidden, int includeSystem) =>
        H.Run<ZipObj>(h, o => AppendFilesEx(o, H.S(pattern), recurse != 0, saveExtraPath != 0, archiveOnly != 0, includeHidden != 0, includeSystem != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendFilesExAsyncW")]
    static IntPtr AppendFilesExAsync(IntPtr h, IntPtr pattern, int recurse, int saveExtraPath, int archiveOnly, int includeHidden, int includeSystem)
    {
        string p = H.S(pattern);
        return Tasks.Async<ZipObj>(h, o => AppendFilesEx(o, p, recurse != 0, saveExtraPath != 0, archiveOnly != 0, includeHidden != 0, includeSystem != 0));
    }

    static bool AppendMultiple(ZipObj o, List<string> specs, bool recurse)
    {
        foreach (string spec in specs) o.AppendFiles(spec, recurse);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendMultipleW")]
    static int AppendMultipleW(IntPtr h, IntPtr fileSpecs, int recurse) => H.Run<ZipObj>(h, o => AppendMultiple(o, H.Get<StringArrayObj>(fileSpecs).Items, recurse != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendMultipleAsyncW")]
    static IntPtr AppendMultipleAsync(IntPtr h, IntPtr fileSpecs, int recurse)
    {
        List<string> specs = new List<string>(H.Get<StringArrayObj>(fileSpecs).Items);
        return Tasks.Async<ZipObj>(h, o => AppendMultiple(o, specs, recurse != 0));
    }

    /// <summary>Adds one file, or one folder with everything below it; saveExtraPath keeps the path given, else names start at the file or folder.</summary>
    static bool AppendOneFileOrDir(ZipObj o, string path, bool saveExtraPath)
    {
        string full = Path.IsPathRooted(path) || o.AppendFromDir == "" ? path : Path.Combine(o.AppendFromDir, path);
        if (File.Exists(full))
        {
            o.Add(saveExtraPath ? path.TrimStart('/') : Path.GetFileName(full), File.ReadAllBytes(full)).Time = File.GetLastWriteTime(full);
            return true;
        }
        if (!Directory.Exists(full)) return o.Fail("AppendOneFileOrDir: no such file or folder: " + full);
        int before = o.Items.Count;
        o.AppendFiles(full, true);
        if (saveExtraPath)
        {
            string extra = (Path.GetDirectoryName(path.TrimEnd('/')) ?? "").TrimStart('/').Replace('\\', '/');
            if (extra != "") for (int i = before; i < o.Items.Count; i++) o.Items[i].Name = extra + "/" + o.Items[i].Name;
        }
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendOneFileOrDirW")]
    static int AppendOneFileOrDirW(IntPtr h, IntPtr path, int saveExtraPath) => H.Run<ZipObj>(h, o => AppendOneFileOrDir(o, H.S(path), saveExtraPath != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendOneFileOrDirAsyncW")]
    static IntPtr AppendOneFileOrDirAsync(IntPtr h, IntPtr path, int saveExtraPath)
    {
        string p = H.S(path);
        return Tasks.Async<ZipObj>(h, o => AppendOneFileOrDir(o, p, saveExtraPath != 0));
    }

    /// <summary>Adds every entry of another zip file (read with DecryptPassword).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipU_AppendZipW")]
    static int AppendZip(IntPtr h, IntPtr zipFileName) => H.Run<ZipObj>(h, o =>
    {
        ZipObj other = new ZipObj { DecryptPassword = o.DecryptPassword };
        other.Open(H.S(zipFileName));
        foreach (ZipItem it in other.Items)
        {
            if (!it.IsDir) it.Data = it.Data;
            it.Name = o.NameFor(it.Name);
            o.Items.Add(it);
        }
        return true;
    });

    /// <summary>Adds this object's entries to an existing zip file, which is rewritten; this object is unchanged.</summary>
    static bool QuickAppend(ZipObj o, string zipFileName)
    {
        ZipObj target = new ZipObj { DecryptPassword = o.DecryptPassword, EncryptPassword = o.EncryptPassword, PasswordProtect = o.PasswordProtect, Encryption = o.Encryption, EncryptKeyLength = o.EncryptKeyLength };
        target.Open(zipFileName);
        foreach (ZipItem it in target.Items) if (!it.IsDir) it.Data = it.Data;
        target.Items.AddRange(o.Items);
        target.Write();
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_QuickAppendW")]
    static int QuickAppendW(IntPtr h, IntPtr zipFileName) => H.Run<ZipObj>(h, o => QuickAppend(o, H.S(zipFileName)));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_QuickAppendAsyncW")]
    static IntPtr QuickAppendAsync(IntPtr h, IntPtr zipFileName)
    {
        string p = H.S(zipFileName);
        return Tasks.Async<ZipObj>(h, o => QuickAppend(o, p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_DeleteEntryW")]
    static int DeleteEntry(IntPtr h, IntPtr entry) => H.Run<ZipObj>(h, o =>
    {
        ZipEntryObj e = H.Get<ZipEntryObj>(entry);
        if (e == null || !o.Items.Remove(e.Item)) return o.Fail("DeleteEntry: the entry is not in this zip.");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ExtractW")]
    static int Extract(IntPtr h, IntPtr dirPath) => H.Run<ZipObj>(h, o => o.Extract(H.S(dirPath), it => true, false) >= 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ExtractAsyncW")]
    static IntPtr ExtractAsync(IntPtr h, IntPtr dirPath)
    {
        string d = H.S(dirPath);
        return Tasks.Async<ZipObj>(h, o => o.Extract(d, it => true, false) >= 0);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ExtractIntoW")]
    static int ExtractInto(IntPtr h, IntPtr dirPath) => H.Run<ZipObj>(h, o => o.Extract(H.S(dirPath), it => true, true) >= 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ExtractMatchingW")]
    static int ExtractMatching(IntPtr h, IntPtr dirPath, IntPtr pattern) => H.Run<ZipObj>(h, o => o.Extract(H.S(dirPath), it => o.Matches(it.Name, H.S(pattern)), false) >= 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ExtractNewerW")]
    static int ExtractNewer(IntPtr h, IntPtr dirPath) => H.Run<ZipObj>(h, o => o.Extract(H.S(dirPath), it => ZipObj.Newer(it, H.S(dirPath)), false) >= 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_ExtractOneW")]
    static int ExtractOne(IntPtr h, IntPtr entry, IntPtr dirPath) => H.Run<ZipObj>(h, o =>
    {
        ZipItem item = H.Get<ZipEntryObj>(entry)?.Item;
        if (item == null) return o.Fail("ExtractOne: no entry given.");
        o.Extract(H.S(dirPath), it => it == item, false);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipAsyncW")]
    static IntPtr UnzipAsync(IntPtr h, IntPtr dirPath)
    {
        string d = H.S(dirPath);
        return Tasks.Async<ZipObj>(h, o => o.Unzip(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipIntoW")]
    static int UnzipInto(IntPtr h, IntPtr dirPath) => H.Int<ZipObj>(h, o => o.Extract(H.S(dirPath), it => true, true));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipIntoAsyncW")]
    static IntPtr UnzipIntoAsync(IntPtr h, IntPtr dirPath)
    {
        string d = H.S(dirPath);
        return Tasks.Async<ZipObj>(h, o => o.Extract(d, it => true, true));
    }

    static int UnzipMatching(ZipObj o, string dir, string pattern, bool verbose, bool into)
    {
        int n = o.Extract(dir, it => o.Matches(it.Name, pattern), into);
        if (verbose) o.Log("Unzipped " + n + " files matching " + pattern + " into " + dir);
        return n;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipMatchingW")]
    static int UnzipMatchingW(IntPtr h, IntPtr dirPath, IntPtr pattern, int verbose) => H.Int<ZipObj>(h, o => UnzipMatching(o, H.S(dirPath), H.S(pattern), verbose != 0, false));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipMatchingAsyncW")]
    static IntPtr UnzipMatchingAsync(IntPtr h, IntPtr dirPath, IntPtr pattern, int verbose)
    {
        string d = H.S(dirPath), p = H.S(pattern);
        return Tasks.Async<ZipObj>(h, o => UnzipMatching(o, d, p, verbose != 0, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipMatchingIntoW")]
    static int UnzipMatchingIntoW(IntPtr h, IntPtr dirPath, IntPtr pattern, int verbose) => H.Int<ZipObj>(h, o => UnzipMatching(o, H.S(dirPath), H.S(pattern), verbose != 0, true));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipMatchingIntoAsyncW")]
    static IntPtr UnzipMatchingIntoAsync(IntPtr h, IntPtr dirPath, IntPtr pattern, int verbose)
    {
        string d = H.S(dirPath), p = H.S(pattern);
        return Tasks.Async<ZipObj>(h, o => UnzipMatching(o, d, p, verbose != 0, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipNewerW")]
    static int UnzipNewer(IntPtr h, IntPtr dirPath) => H.Int<ZipObj>(h, o => o.Extract(H.S(dirPath), it => ZipObj.Newer(it, H.S(dirPath)), false));

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_UnzipNewerAsyncW")]
    static IntPtr UnzipNewerAsync(IntPtr h, IntPtr dirPath)
    {
        string d = H.S(dirPath);
        return Tasks.Async<ZipObj>(h, o => o.Extract(d, it => ZipObj.Newer(it, d), false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_FirstMatchingEntryW")]
    static IntPtr FirstMatchingEntry(IntPtr h, IntPtr pattern) => H.NewObj<ZipObj>(h, o =>
    {
        ZipEntryObj e = o.Entry(o.Items.FindIndex(it => o.Matches(it.Name, H.S(pattern))));
        if (e == null) o.Fail("No entry matches " + H.S(pattern));
        return e;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_GetEntryByIDW")]
    static IntPtr GetEntryByID(IntPtr h, int entryID) => H.NewObj<ZipObj>(h, o =>
    {
        ZipEntryObj e = o.Entry(o.Items.FindIndex(it => it.EntryId == entryID));
        if (e == null) o.Fail("No entry has the ID " + entryID);
        return e;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_IsPasswordProtectedW")]
    static int IsPasswordProtected(IntPtr h, IntPtr zipFilename) => H.Run<ZipObj>(h, o =>
    {
        ZipObj z = new ZipObj();
        z.Open(H.S(zipFilename));
        return z.Items.Any(it => it.Encrypted);
    });

    /// <summary>True when DecryptPassword opens the first encrypted entry (or nothing is encrypted).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipU_VerifyPasswordW")]
    static int VerifyPassword(IntPtr h) => H.Run<ZipObj>(h, o =>
    {
        ZipItem it = o.Items.FirstOrDefault(i => i.Encrypted && !i.IsDir);
        if (it == null) return true;
        try
        {
            if (it.Loader != null) _ = it.Loader();
            return true;
        }
        catch (Exception e)
        {
            return o.Fail(e.Message);
        }
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_OpenZipAsyncW")]
    static IntPtr OpenZipAsync(IntPtr h, IntPtr path)
    {
        string p = H.S(path);
        return Tasks.Async<ZipObj>(h, o =>
        {
            o.Open(p);
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_OpenBdW")]
    static int OpenBd(IntPtr h, IntPtr bd) => H.Run<ZipObj>(h, o =>
    {
        o.OpenBytes(H.Get<BinDataObj>(bd).Bytes());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_OpenFromByteDataW")]
    static int OpenFromByteData(IntPtr h, IntPtr byteData) => H.Run<ZipObj>(h, o =>
    {
        o.OpenBytes((byte[])H.In(byteData).Clone());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_OpenFromMemoryW")]
    static int OpenFromMemory(IntPtr h, IntPtr inData) => H.Run<ZipObj>(h, o =>
    {
        o.OpenBytes((byte[])H.In(inData).Clone());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteBdW")]
    static int WriteBd(IntPtr h, IntPtr bd) => H.Run<ZipObj>(h, o =>
    {
        H.Get<BinDataObj>(bd).Load(o.ToBytes());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteBdAsyncW")]
    static IntPtr WriteBdAsync(IntPtr h, IntPtr bd)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<ZipObj>(h, o =>
        {
            b.Load(o.ToBytes());
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteToMemoryW")]
    static int WriteToMemory(IntPtr h, IntPtr outBytes) => H.Bytes<ZipObj>(h, outBytes, o => o.ToBytes());

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteToMemoryAsyncW")]
    static IntPtr WriteToMemoryAsync(IntPtr h) => Tasks.Async<ZipObj>(h, o => o.ToBytes());

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteZipAsyncW")]
    static IntPtr WriteZipAsync(IntPtr h) => Tasks.Async<ZipObj>(h, o =>
    {
        o.Write();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipU_WriteZipAndCloseAsyncW")]
    static IntPtr WriteZipAndCloseAsync(IntPtr h) => Tasks.Async<ZipObj>(h, o =>
    {
        o.Write();
        o.Items = new List<ZipItem>();
        o.FileName = "";
        return true;
    });
}
