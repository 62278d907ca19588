// Part of the stand-in for the native library: Tar.
// Writes .tar and .tar.gz from folder trees and extracts them, with System.Formats.Tar.
using System;
using System.Collections.Generic;
using System.Formats.Tar;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace StandIn;

public class TarObj : CkObj
{
    public override bool Locked => true;
    /// <summary>Folder trees to write: the path, and the name they take in the archive (null: the folder's own name).</summary>
    public List<(string Prefix, string Path)> Roots = new List<(string, string)>();
    /// <summary>Single files to write, with their names in the archive.</summary>
    public List<(string Path, string Name)> Files = new List<(string, string)>();
    public string UntarFromDir = "";
    public string Charset = "utf-8";
    public string DirPrefix = "";
    public int DirMode = 493, FileMode = 420, ScriptFileMode = 493, UserId, GroupId, PercentDoneScale = 100;
    public string UserName = "", GroupName = "";
    public bool MatchCaseSensitive, NoAbsolutePaths = true, UntarCaseSensitive, UntarDebugLog, UntarDiscardPaths, SuppressOutput, CaptureXmlListing;
    public string MustMatch = "", MustNotMatch = "", UntarMatchPattern = "";
    public int UntarMaxCount;
    public string WriteFormat = "gnu";
    public string XmlListing = "";

    /// <summary>A wildcard pattern (* and ?) as a test of a name; an empty pattern matches everything.</summary>
    public static bool Matches(string name, string pattern, bool caseSensitive)
    {
        return string.IsNullOrEmpty(pattern) || Wildcard.IsMatch(name, pattern, caseSensitive);
    }

    /// <summary>Whether a file to be written passes MustMatch and MustNotMatch (on its name in the archive or its file name).</summary>
    bool Wanted(string name)
    {
        string file = name.Substring(name.LastIndexOf('/') + 1);
        if (MustMatch != "" && !Matches(name, MustMatch, MatchCaseSensitive) && !Matches(file, MustMatch, MatchCaseSensitive)) return false;
        if (MustNotMatch != "" && (Matches(name, MustNotMatch, MatchCaseSensitive) || Matches(file, MustNotMatch, MatchCaseSensitive))) return false;
        return true;
    }

    string EntryName(string name)
    {
        name = (DirPrefix == "" ? "" : DirPrefix.TrimEnd('/') + "/") + name.Replace('\\', '/');
        return NoAbsolutePaths ? name.TrimStart('/') : name;
    }

    TarEntry NewEntry(TarEntryType type, string name, string source)
    {
        TarEntryFormat f = Format;
        TarEntry e = f switch
        {
            TarEntryFormat.Ustar => new UstarTarEntry(type, name),
            TarEntryFormat.Pax => new PaxTarEntry(type, name),
            TarEntryFormat.V7 => new V7TarEntry(type == TarEntryType.RegularFile ? TarEntryType.V7RegularFile : type, name),
            _ => new GnuTarEntry(type, name),
        };
        bool script = name.EndsWith(".sh", StringComparison.OrdinalIgnoreCase);
        e.Mode = (UnixFileMode)(type == TarEntryType.Directory ? DirMode : script ? ScriptFileMode : FileMode);
        e.Uid = UserId;
        e.Gid = GroupId;
        if (e is PosixTarEntry px)
        {
            px.UserName = UserName;
            px.GroupName = GroupName;
        }
        if (source != null) e.ModificationTime = File.GetLastWriteTimeUtc(source);
        return e;
    }

    public TarEntryFormat Format => (WriteFormat ?? "").ToLowerInvariant() switch
    {
        "pax" => TarEntryFormat.Pax,
        "ustar" => TarEntryFormat.Ustar,
        "v7" => TarEntryFormat.V7,
        _ => TarEntryFormat.Gnu,
    };

    /// <summary>Writes every root as a tree (named by its prefix, or the root folder's own name), then the single files.</summary>
    public void Write(Stream output)
    {
        using TarWriter w = new TarWriter(output, Format, true);
        foreach ((string prefix, string root) in Roots)
        {
            string full = Path.TrimEndingDirectorySeparator(Path.GetFullPath(root));
            string top = prefix ?? Path.GetFileName(full);
            List<string> paths = new List<string> { full };
            paths.AddRange(Directory.EnumerateFileSystemEntries(full, "*", SearchOption.AllDirectories));
            paths.Sort(StringComparer.Ordinal);
            foreach (string p in paths)
            {
                string rel = Path.GetRelativePath(full, p).Replace('\\', '/');
                string name = rel == "." ? top : (top == "" ? rel : top.TrimEnd('/') + "/" + rel);
                if (Directory.Exists(p))
                {
                    if (name != "") w.WriteEntry(NewEntry(TarEntryType.Directory, EntryName(name) + "/", p));
                }
                else if (Wanted(name)) WriteFile(w, p, name);
            }
        }
        foreach ((string path, string name) in Files)
        {
            if (Wanted(name)) WriteFile(w, path, name);
        }
    }

    void WriteFile(TarWriter w, string path, string name)
    {
        TarEntry e = NewEntry(TarEntryType.RegularFile, EntryName(name), path);
        using FileStream data = File.OpenRead(path);
        e.DataStream = data;
        w.WriteEntry(e);
    }

    /// <summary>
    /// Extracts the files that match UntarMatchPattern into UntarFromDir (or the current folder), up to UntarMaxCount
    /// (0: all); UntarDiscardPaths drops their folders, SuppressOutput writes nothing, CaptureXmlListing lists them in
    /// XmlListing. Returns the number of files extracted.
    /// </summary>
    public int Untar(Stream input)
    {
        string root = Path.GetFullPath(string.IsNullOrEmpty(UntarFromDir) ? "." : UntarFromDir);
        int n = 0;
        System.Text.StringBuilder xml = new System.Text.StringBuilder("<tar>");
        using TarReader r = new TarReader(input, true);
        TarEntry e;
        while ((e = r.GetNextEntry()) != null)
        {
            bool isFile = e.EntryType is TarEntryType.RegularFile or TarEntryType.V7RegularFile;
            if (isFile && !Matches(e.Name, UntarMatchPattern, UntarCaseSensitive) && !Matches(Path.GetFileName(e.Name), UntarMatchPattern, UntarCaseSensitive)) continue;
            if (isFile && UntarMaxCount > 0 && n >= UntarMaxCount) break;
            string name = UntarDiscardPaths && isFile ? Path.GetFileName(e.Name) : e.Name;
            string target = Path.GetFullPath(Path.Combine(root, name.TrimStart('/')));
            if (!target.StartsWith(Path.TrimEndingDirectorySeparator(root), StringComparison.Ordinal))
                throw new IOException("Entry path leaves the target directory: " + e.Name);
            if (CaptureXmlListing) xml.Append(ListEntry(e));
            if (UntarDebugLog) Log(e.Name);
            if (e.EntryType == TarEntryType.Directory)
            {
                if (!SuppressOutput && !UntarDiscardPaths) Directory.CreateDirectory(target);
            }
            else if (isFile)
            {
                if (!SuppressOutput)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    e.ExtractToFile(target, true);
                }
                n++;
            }
        }
        if (CaptureXmlListing) XmlListing = xml.Append("</tar>").ToString();
        return n;
    }

    public static string ListEntry(TarEntry e) =>
        "<file><path>" + SecurityElement.Escape(e.Name) + "</path><size>" + e.Length + "</size><mode>" + Convert.ToString((int)e.Mode, 8)
        + "</mode><type>" + (e.EntryType == TarEntryType.Directory ? "dir" : e.EntryType is TarEntryType.RegularFile or TarEntryType.V7RegularFile ? "file" : e.EntryType.ToString().ToLowerInvariant())
        + "</type><mtime>" + e.ModificationTime.ToUnixTimeSeconds() + "</mtime></file>";

    /// <summary>An XML listing of every entry of a tar stream.</summary>
    public static string List(Stream input)
    {
        System.Text.StringBuilder xml = new System.Text.StringBuilder("<tar>");
        using TarReader r = new TarReader(input, true);
        TarEntry e;
        while ((e = r.GetNextEntry()) != null) xml.Append(ListEntry(e));
        return xml.Append("</tar>").ToString();
    }

    /// <summary>The bytes of the first file whose name matches the pattern; null when none does.</summary>
    public byte[] FirstMatching(Stream input, string pattern)
    {
        using TarReader r = new TarReader(input, true);
        TarEntry e;
        while ((e = r.GetNextEntry()) != null)
        {
            if (e.EntryType is not (TarEntryType.RegularFile or TarEntryType.V7RegularFile)) continue;
            if (!Matches(e.Name, pattern, UntarCaseSensitive) && !Matches(Path.GetFileName(e.Name), pattern, UntarCaseSensitive)) continue;
            MemoryStream ms = new MemoryStream();
            e.DataStream?.CopyTo(ms);
            return ms.ToArray();
        }
        Fail("No file in the archive matches " + pattern);
        return null;
    }

    /// <summary>Reads every entry and its data through; a bad header checksum or a cut-short archive throws.</summary>
    public static bool Verify(Stream input)
    {
        using TarReader r = new TarReader(input, true);
        TarEntry e;
        while ((e = r.GetNextEntry()) != null) e.DataStream?.CopyTo(Stream.Null);
        return true;
    }

    /// <summary>
    /// A Debian package: an ar archive of debian-binary ("2.0\n"), then the control and data archives (already
    /// compressed tar files, e.g. control.tar.gz and data.tar.gz), each under its own file name.
    /// </summary>
    public static void WriteDeb(string controlPath, string dataPath, string debPath)
    {
        using FileStream f = File.Create(debPath);
        f.Write(Encoding.ASCII.GetBytes("!<arch>\n"));
        ArMember(f, "debian-binary", Encoding.ASCII.GetBytes("2.0\n"));
        ArMember(f, Path.GetFileName(controlPath), File.ReadAllBytes(controlPath));
        ArMember(f, Path.GetFileName(dataPath), File.ReadAllBytes(dataPath));
    }

    static void ArMember(Stream f, string name, byte[] data)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string header = name.PadRight(16) + now.ToString().PadRight(12) + "0".PadRight(6) + "0".PadRight(6) + "100644".PadRight(8) + data.Length.ToString().PadRight(10) + "`\n";
        f.Write(Encoding.ASCII.GetBytes(header));
        f.Write(data);
        if (data.Length % 2 == 1) f.WriteByte((byte)'\n');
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
        o.Roots.Add((null, d));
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
    static int UntarGz(IntPtr h, IntPtr path) => H.Run<TarObj>(h, o => UntarFile(o, H.S(path), "gz") >= 0);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<TarObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnNextTarFileW")]
    static void SetFnNextTarFile(IntPtr h, IntPtr fn) => H.SetCallback(h, "NextTarFile", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    static TarObj O(IntPtr h) => H.Get<TarObj>(h);

    /// <summary>The tar stream inside a file: plain, gz, bz2 or Z.</summary>
    static Stream Open(string path, string kind)
    {
        byte[] data = File.ReadAllBytes(path);
        return kind switch
        {
            "gz" => new MemoryStream(GzipObj.Uncompress(data)),
            "bz2" => new MemoryStream(Bz2Obj.Uncompress(data)),
            "Z" => new MemoryStream(UnixCompressObj.Uncompress(data)),
            _ => new MemoryStream(data),
        };
    }

    static int UntarFile(TarObj o, string path, string kind)
    {
        using Stream s = Open(path, kind);
        return o.Untar(s);
    }

    static bool WriteTo(TarObj o, string path, string kind)
    {
        MemoryStream tar = new MemoryStream();
        o.Write(tar);
        byte[] t = tar.ToArray();
        File.WriteAllBytes(path, kind switch
        {
            "gz" => GzipObj.Compress(t),
            "bz2" => Bz2Obj.Compress(t),
            _ => t,
        });
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_charsetW")]
    static IntPtr Charset(IntPtr h) => O(h).Out(O(h).Charset);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putCharsetW")]
    static void PutCharset(IntPtr h, IntPtr v) => O(h).Charset = H.S(v) ?? "utf-8";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_dirPrefixW")]
    static IntPtr DirPrefix(IntPtr h) => O(h).Out(O(h).DirPrefix);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putDirPrefixW")]
    static void PutDirPrefix(IntPtr h, IntPtr v) => O(h).DirPrefix = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getCaptureXmlListingW")]
    static int GetCaptureXmlListing(IntPtr h) => H.B(O(h).CaptureXmlListing);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putCaptureXmlListingW")]
    static void PutCaptureXmlListing(IntPtr h, int v) => O(h).CaptureXmlListing = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getDirModeW")]
    static int GetDirMode(IntPtr h) => O(h).DirMode;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putDirModeW")]
    static void PutDirMode(IntPtr h, int v) => O(h).DirMode = v;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getFileModeW")]
    static int GetFileMode(IntPtr h) => O(h).FileMode;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putFileModeW")]
    static void PutFileMode(IntPtr h, int v) => O(h).FileMode = v;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getScriptFileModeW")]
    static int GetScriptFileMode(IntPtr h) => O(h).ScriptFileMode;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putScriptFileModeW")]
    static void PutScriptFileMode(IntPtr h, int v) => O(h).ScriptFileMode = v;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getGroupIdW")]
    static int GetGroupId(IntPtr h) => O(h).GroupId;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putGroupIdW")]
    static void PutGroupId(IntPtr h, int v) => O(h).GroupId = v;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUserIdW")]
    static int GetUserId(IntPtr h) => O(h).UserId;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUserIdW")]
    static void PutUserId(IntPtr h, int v) => O(h).UserId = v;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_groupNameW")]
    static IntPtr GroupName(IntPtr h) => O(h).Out(O(h).GroupName);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putGroupNameW")]
    static void PutGroupName(IntPtr h, IntPtr v) => O(h).GroupName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_userNameW")]
    static IntPtr UserName(IntPtr h) => O(h).Out(O(h).UserName);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUserNameW")]
    static void PutUserName(IntPtr h, IntPtr v) => O(h).UserName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getMatchCaseSensitiveW")]
    static int GetMatchCaseSensitive(IntPtr h) => H.B(O(h).MatchCaseSensitive);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putMatchCaseSensitiveW")]
    static void PutMatchCaseSensitive(IntPtr h, int v) => O(h).MatchCaseSensitive = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_mustMatchW")]
    static IntPtr MustMatch(IntPtr h) => O(h).Out(O(h).MustMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putMustMatchW")]
    static void PutMustMatch(IntPtr h, IntPtr v) => O(h).MustMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_mustNotMatchW")]
    static IntPtr MustNotMatch(IntPtr h) => O(h).Out(O(h).MustNotMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putMustNotMatchW")]
    static void PutMustNotMatch(IntPtr h, IntPtr v) => O(h).MustNotMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getNoAbsolutePathsW")]
    static int GetNoAbsolutePaths(IntPtr h) => H.B(O(h).NoAbsolutePaths);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putNoAbsolutePathsW")]
    static void PutNoAbsolutePaths(IntPtr h, int v) => O(h).NoAbsolutePaths = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getNumDirRootsW")]
    static int GetNumDirRoots(IntPtr h) => O(h).Roots.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getDirRootW")]
    static IntPtr GetDirRoot(IntPtr h, int index) => H.Str<TarObj>(h, o => index >= 0 && index < o.Roots.Count ? o.Roots[index].Path : throw new ArgumentOutOfRangeException(nameof(index), "no dir root " + index));

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getPercentDoneScaleW")]
    static int GetPercentDoneScale(IntPtr h) => O(h).PercentDoneScale;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putPercentDoneScaleW")]
    static void PutPercentDoneScale(IntPtr h, int v) => O(h).PercentDoneScale = v;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getSuppressOutputW")]
    static int GetSuppressOutput(IntPtr h) => H.B(O(h).SuppressOutput);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putSuppressOutputW")]
    static void PutSuppressOutput(IntPtr h, int v) => O(h).SuppressOutput = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUntarCaseSensitiveW")]
    static int GetUntarCaseSensitive(IntPtr h) => H.B(O(h).UntarCaseSensitive);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarCaseSensitiveW")]
    static void PutUntarCaseSensitive(IntPtr h, int v) => O(h).UntarCaseSensitive = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUntarDebugLogW")]
    static int GetUntarDebugLog(IntPtr h) => H.B(O(h).UntarDebugLog);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarDebugLogW")]
    static void PutUntarDebugLog(IntPtr h, int v) => O(h).UntarDebugLog = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUntarDiscardPathsW")]
    static int GetUntarDiscardPaths(IntPtr h) => H.B(O(h).UntarDiscardPaths);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarDiscardPathsW")]
    static void PutUntarDiscardPaths(IntPtr h, int v) => O(h).UntarDiscardPaths = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUntarMaxCountW")]
    static int GetUntarMaxCount(IntPtr h) => O(h).UntarMaxCount;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarMaxCountW")]
    static void PutUntarMaxCount(IntPtr h, int v) => O(h).UntarMaxCount = v;

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_untarMatchPatternW")]
    static IntPtr UntarMatchPattern(IntPtr h) => O(h).Out(O(h).UntarMatchPattern);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarMatchPatternW")]
    static void PutUntarMatchPattern(IntPtr h, IntPtr v) => O(h).UntarMatchPattern = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_writeFormatW")]
    static IntPtr WriteFormat(IntPtr h) => O(h).Out(O(h).WriteFormat);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putWriteFormatW")]
    static void PutWriteFormat(IntPtr h, IntPtr v) => O(h).WriteFormat = H.S(v) ?? "gnu";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_xmlListingW")]
    static IntPtr XmlListing(IntPtr h) => O(h).Out(O(h).XmlListing);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putXmlListingW")]
    static void PutXmlListing(IntPtr h, IntPtr v) => O(h).XmlListing = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_AddDirRoot2W")]
    static int AddDirRoot2(IntPtr h, IntPtr rootPrefix, IntPtr rootPath) => H.Run<TarObj>(h, o =>
    {
        string d = H.S(rootPath);
        if (!Directory.Exists(d)) return o.Fail("Directory not found: " + d);
        o.Roots.Add(((H.S(rootPrefix) ?? "").Replace('\\', '/').TrimEnd('/'), d));
        return true;
    });

    /// <summary>Adds one file under its path as given (relative paths stay relative).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_AddFileW")]
    static int AddFile(IntPtr h, IntPtr path) => H.Run<TarObj>(h, o =>
    {
        string p = H.S(path);
        if (!File.Exists(p)) return o.Fail("File not found: " + p);
        o.Files.Add((p, p));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_AddFile2W")]
    static int AddFile2(IntPtr h, IntPtr filePath, IntPtr pathWithinTar) => H.Run<TarObj>(h, o =>
    {
        string p = H.S(filePath);
        if (!File.Exists(p)) return o.Fail("File not found: " + p);
        o.Files.Add((p, H.S(pathWithinTar) ?? Path.GetFileName(p)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_CreateDebW")]
    static int CreateDeb(IntPtr h, IntPtr controlPath, IntPtr dataPath, IntPtr debPath) => H.Run<TarObj>(h, o =>
    {
        TarObj.WriteDeb(H.S(controlPath), H.S(dataPath), H.S(debPath));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_listXmlW")]
    static IntPtr ListXml(IntPtr h, IntPtr tarPath) => H.Str<TarObj>(h, o =>
    {
        using Stream s = Open(H.S(tarPath), "");
        return TarObj.List(s);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_ListXmlAsyncW")]
    static IntPtr ListXmlAsync(IntPtr h, IntPtr tarPath)
    {
        string p = H.S(tarPath);
        return Tasks.Async<TarObj>(h, o =>
        {
            using Stream s = Open(p, "");
            return TarObj.List(s);
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarAsyncW")]
    static IntPtr UntarAsync(IntPtr h, IntPtr tarPath)
    {
        string p = H.S(tarPath);
        return Tasks.Async<TarObj>(h, o => UntarFile(o, p, ""));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarGzAsyncW")]
    static IntPtr UntarGzAsync(IntPtr h, IntPtr tarPath)
    {
        string p = H.S(tarPath);
        return Tasks.Async<TarObj>(h, o => UntarFile(o, p, "gz") >= 0);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarBz2W")]
    static int UntarBz2(IntPtr h, IntPtr tarPath) => H.Run<TarObj>(h, o => UntarFile(o, H.S(tarPath), "bz2") >= 0);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarBz2AsyncW")]
    static IntPtr UntarBz2Async(IntPtr h, IntPtr tarPath)
    {
        string p = H.S(tarPath);
        return Tasks.Async<TarObj>(h, o => UntarFile(o, p, "bz2") >= 0);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarZW")]
    static int UntarZ(IntPtr h, IntPtr tarPath) => H.Run<TarObj>(h, o => UntarFile(o, H.S(tarPath), "Z") >= 0);

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarZAsyncW")]
    static IntPtr UntarZAsync(IntPtr h, IntPtr tarPath)
    {
        string p = H.S(tarPath);
        return Tasks.Async<TarObj>(h, o => UntarFile(o, p, "Z") >= 0);
    }

    /// <summary>Extracts a tar archive held in memory; returns the number of files extracted.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarFromMemoryW")]
    static int UntarFromMemory(IntPtr h, IntPtr tarFileBytes) => H.Int<TarObj>(h, o => o.Untar(new MemoryStream(H.In(tarFileBytes))));

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarFromMemoryAsyncW")]
    static IntPtr UntarFromMemoryAsync(IntPtr h, IntPtr tarFileBytes)
    {
        byte[] d = (byte[])H.In(tarFileBytes).Clone();
        return Tasks.Async<TarObj>(h, o => o.Untar(new MemoryStream(d)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarFirstMatchingToBdW")]
    static int UntarFirstMatchingToBd(IntPtr h, IntPtr tarPath, IntPtr matchPattern, IntPtr bd) => H.Run<TarObj>(h, o =>
    {
        using Stream s = Open(H.S(tarPath), "");
        byte[] b = o.FirstMatching(s, H.S(matchPattern));
        if (b == null) return false;
        H.Get<BinDataObj>(bd).Append(b);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarFirstMatchingToMemoryW")]
    static int UntarFirstMatchingToMemory(IntPtr h, IntPtr tarFileBytes, IntPtr matchPattern, IntPtr outBytes) =>
        H.Bytes<TarObj>(h, outBytes, o => o.FirstMatching(new MemoryStream(H.In(tarFileBytes)), H.S(matchPattern)));

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_VerifyTarW")]
    static int VerifyTar(IntPtr h, IntPtr tarPath) => H.Run<TarObj>(h, o =>
    {
        using Stream s = Open(H.S(tarPath), "");
        return TarObj.Verify(s);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_VerifyTarAsyncW")]
    static IntPtr VerifyTarAsync(IntPtr h, IntPtr tarPath)
    {
        string p = H.S(tarPath);
        return Tasks.Async<TarObj>(h, o =>
        {
            using Stream s = Open(p, "");
            return TarObj.Verify(s);
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarAsyncW")]
    static IntPtr WriteTarAsync(IntPtr h, IntPtr tarPath)
    {
        string p = H.S(tarPath);
        return Tasks.Async<TarObj>(h, o => WriteTo(o, p, ""));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarGzAsyncW")]
    static IntPtr WriteTarGzAsync(IntPtr h, IntPtr gzPath)
    {
        string p = H.S(gzPath);
        return Tasks.Async<TarObj>(h, o => WriteTo(o, p, "gz"));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarBz2W")]
    static int WriteTarBz2(IntPtr h, IntPtr bz2Path) => H.Run<TarObj>(h, o => WriteTo(o, H.S(bz2Path), "bz2"));

    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarBz2AsyncW")]
    static IntPtr WriteTarBz2Async(IntPtr h, IntPtr bz2Path)
    {
        string p = H.S(bz2Path);
        return Tasks.Async<TarObj>(h, o => WriteTo(o, p, "bz2"));
    }
}
