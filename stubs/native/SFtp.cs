// Part of the stand-in for the native library: SFtp.
// SFTP (version 3) through SSH.NET's SftpClient: remote files by handle or by name, directories, attributes, tree sync.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;

namespace StandIn;

/// <summary>An open remote file or directory of an SFtp object, under its handle string.</summary>
public class SftpHandle
{
    public string Path = "";
    public SftpFileStream Stream;
    public bool IsDir, DirRead, Eof, LastReadFailed;
    public int LastReadNumBytes;
}

public class SFtpObj : SshSession
{
    public SftpClient Client;
    public Dictionary<string, SftpHandle> Handles = new Dictionary<string, SftpHandle>();
    int nextDirHandle;
    public MemoryStream AccumulateBuffer = new MemoryStream();
    /// <summary>
    /// BandwidthThrottleDown and BandwidthThrottleUp are only stored and read back; no transfer
    /// here looks at them, while the library limits the transfer rate to them when they are
    /// non-zero.
    /// </summary>
    public int BandwidthThrottleDown, BandwidthThrottleUp;
    /// <summary>
    /// EnableCache is only stored. Every attribute call here asks the server again, while the
    /// library keeps attributes in a cache while this is true.
    /// </summary>
    public bool EnableCache = true;
    public string FilenameCharset = "";
    /// <summary>
    /// ForceV3 is only stored. SSH.NET's SftpClient speaks SFTP version 3 whatever this holds,
    /// while the library may negotiate a higher version when it is false.
    /// </summary>
    public bool ForceV3 = true;
    public bool IncludeDotDirs;
    public int InitializeFailCode;
    public string InitializeFailReason = "";
    /// <summary>Set when the SSH login worked but the sftp subsystem did not start (reported by InitializeSftp).</summary>
    public Exception SubsystemError;
    public bool Initialized;
    public int PercentDoneScale = 100;
    public bool PreserveDate;
    public string ReadDirMustMatch = "", ReadDirMustNotMatch = "";
    public bool SyncCreateAllLocalDirs = true;
    public string SyncDirectives = "", SyncedFiles = "", SyncMustMatch = "", SyncMustMatchDir = "", SyncMustNotMatch = "", SyncMustNotMatchDir = "";
    public int UploadChunkSize = 32768;
    public bool UtcMode;
    public long XferByteCount64;

    public uint XferByteCount => (uint)XferByteCount64;
    public bool IsConnected => Client != null ? Client.IsConnected : Probed;
    public int ProtocolVersion => Client?.IsConnected == true ? Client.ProtocolVersion : 0;
    public override bool SessionConnected => Client?.IsConnected == true;

    protected override void OpenSession(ConnectionInfo info)
    {
        if (FilenameCharset != "") info.Encoding = Enc.Charset(FilenameCharset);
        SftpClient c = new SftpClient(info);
        Watch(c);
        SubsystemError = null;
        Initialized = false;
        try
        {
            c.Connect();
        }
        catch (SshAuthenticationException)
        {
            c.Dispose();
            throw;
        }
        catch (Exception e) when (info.IsAuthenticated)
        {
            SubsystemError = e;
            c.Dispose();
            return;
        }
        catch
        {
            c.Dispose();
            throw;
        }
        Client = c;
    }

    public override void CloseSession()
    {
        foreach (SftpHandle s in Handles.Values) s.Stream?.Dispose();
        Handles.Clear();
        Client?.Dispose();
        Client = null;
        Initialized = false;
    }

    public SftpClient Sftp()
    {
        if (Client == null || !Client.IsConnected) throw new InvalidOperationException("Not connected and authenticated: call Connect and Authenticate first.");
        if (!Initialized) throw new InvalidOperationException("The SFTP subsystem is not initialized: call InitializeSftp first.");
        return Client;
    }

    public bool InitializeSftp()
    {
        if (SubsystemError != null)
        {
            InitializeFailCode = 1;
            InitializeFailReason = SubsystemError.Message;
            return Fail("InitializeSftp: the server did not start the sftp subsystem: " + SubsystemError.Message);
        }
        if (Client == null || !Client.IsConnected) return Fail("InitializeSftp: not connected and authenticated.");
        InitializeFailCode = 0;
        InitializeFailReason = "";
        Initialized = true;
        SLog("SFTP version " + Client.ProtocolVersion + " initialized.");
        return true;
    }

    public SftpHandle Handle(string h)
    {
        if (h != null && Handles.TryGetValue(h, out SftpHandle s)) return s;
        throw new ArgumentException("Unknown handle " + h + ": open it with OpenFile or OpenDir.");
    }

    public SftpFileStream File(string h) => Handle(h).Stream ?? throw new ArgumentException("Handle " + h + " is a directory handle.");

    /// <summary>
    /// OpenFile: access is readOnly, writeOnly or readWrite; createDisposition is createNew, createTruncate,
    /// openExisting, openOrCreate, truncateExisting or appendToExisting/appendOrCreate. Returns the server's handle (hex).
    /// </summary>
    public string OpenFile(string path, string access, string disposition)
    {
        string a = (access ?? "").ToLowerInvariant(), d = (disposition ?? "").ToLowerInvariant();
        FileAccess fa = a.Contains("readwrite") ? FileAccess.ReadWrite : a.Contains("write") || a.Contains("append") ? FileAccess.Write : FileAccess.Read;
        FileMode fm = d.Contains("createnew") ? FileMode.CreateNew
            : d.Contains("createtruncate") ? FileMode.Create
            : d.Contains("openorcreate") || d.Contains("appendorcreate") ? FileMode.OpenOrCreate
            : d.Contains("truncateexisting") ? FileMode.Truncate
            : d.Contains("openexisting") || d.Contains("appendtoexisting") || d == "" ? FileMode.Open
            : throw new ArgumentException("OpenFile: unknown createDisposition " + disposition + ".");
        if (fa == FileAccess.Read && fm != FileMode.Open) fa = FileAccess.ReadWrite;
        SftpFileStream s = Sftp().Open(path, fm, fa);
        if (d.Contains("append") || a.Contains("append")) s.Seek(0, SeekOrigin.End);
        string h = Convert.ToHexString(s.Handle);
        Handles[h] = new SftpHandle { Path = path, Stream = s };
        return h;
    }

    public string OpenDir(string path)
    {
        if (!Sftp().GetAttributes(path).IsDirectory) throw new IOException(path + " is not a directory.");
        string h = "dir" + (nextDirHandle++).ToString("x4");
        Handles[h] = new SftpHandle { Path = path, IsDir = true };
        return h;
    }

    /// <summary>ReadDir: the whole listing on the first call; null (end of directory) after that.</summary>
    public SFtpDirObj ReadDir(string h)
    {
        SftpHandle d = Handle(h);
        if (!d.IsDir) throw new ArgumentException("Handle " + h + " is not a directory handle.");
        if (d.DirRead)
        {
            Fail("ReadDir: no more entries (end of directory).");
            return null;
        }
        SFtpDirObj r = new SFtpDirObj { OriginalPath = d.Path };
        foreach (ISftpFile f in Sftp().ListDirectory(d.Path))
        {
            if (!IncludeDotDirs && (f.Name == "." || f.Name == "..")) continue;
            if (!f.IsDirectory && !SyncFilter.Passes(f.Name, ReadDirMustMatch, ReadDirMustNotMatch)) continue;
            r.Files.Add(SFtpFileObj.From(f.Name, f.Attributes));
        }
        d.DirRead = true;
        return r;
    }

    public byte[] Read(string h, long offset, int n)
    {
        SftpHandle s = Handle(h);
        SftpFileStream f = File(h);
        if (offset >= 0) f.Seek(offset, SeekOrigin.Begin);
        byte[] buf = new byte[Math.Max(0, n)];
        int got = 0, k;
        try
        {
            while (got < buf.Length && (k = f.Read(buf, got, buf.Length - got)) > 0) got += k;
        }
        catch
        {
            s.LastReadFailed = true;
            throw;
        }
        s.LastReadFailed = false;
        s.LastReadNumBytes = got;
        s.Eof = got < buf.Length;
        XferByteCount64 = got;
        return buf.Take(got).ToArray();
    }

    public bool Write(string h, long offset, byte[] data)
    {
        SftpFileStream f = File(h);
        if (offset >= 0) f.Seek(offset, SeekOrigin.Begin);
        f.Write(data, 0, data.Length);
        f.Flush();
        XferByteCount64 = data.Length;
        return true;
    }

    public bool CloseHandle(string h)
    {
        SftpHandle s = Handle(h);
        s.Stream?.Dispose();
        Handles.Remove(h);
        return true;
    }

    /// <summary>The remote path behind pathOrHandle.</summary>
    public string PathOf(string pathOrHandle, bool isHandle) => isHandle ? Handle(pathOrHandle).Path : pathOrHandle;

    public SftpFileAttributes Attrs(string pathOrHandle, bool isHandle) => Sftp().GetAttributes(PathOf(pathOrHandle, isHandle));

    public string TimeStr(DateTime utc) => UtcMode ? SFtpFileObj.Rfc822(utc)
        : utc.ToLocalTime().ToString("ddd, dd MMM yyyy HH:mm:ss ", CultureInfo.InvariantCulture) + utc.ToLocalTime().ToString("zzz", CultureInfo.InvariantCulture).Replace(":", "");

    public static DateTime ParseTime(string s) => DateTimeOffset.Parse(s.Replace(" GMT", " +0000").Replace(" UTC", " +0000"), CultureInfo.InvariantCulture).UtcDateTime;

    public bool SetTimes(string pathOrHandle, bool isHandle, DateTime? access, DateTime? modified)
    {
        string p = PathOf(pathOrHandle, isHandle);
        SftpFileAttributes a = Sftp().GetAttributes(p);
        if (access != null) a.LastAccessTimeUtc = access.Value;
        if (modified != null) a.LastWriteTimeUtc = modified.Value;
        Sftp().SetAttributes(p, a);
        return true;
    }

    public bool SetPermissions(string pathOrHandle, bool isHandle, int perm)
    {
        Sftp().ChangePermissions(PathOf(pathOrHandle, isHandle), short.Parse(Convert.ToString(perm & 0xFFF, 8)));
        return true;
    }

    /// <summary>SetOwnerAndGroup: SFTP version 3 sets numeric ids only.</summary>
    public bool SetOwnerAndGroup(string pathOrHandle, bool isHandle, string owner, string group)
    {
        if (!int.TryParse(owner, out int uid) || !int.TryParse(group, out int gid))
            return Fail("SetOwnerAndGroup: SFTP version 3 takes numeric user and group ids, not names.");
        string p = PathOf(pathOrHandle, isHandle);
        SftpFileAttributes a = Sftp().GetAttributes(p);
        a.UserId = uid;
        a.GroupId = gid;
        Sftp().SetAttributes(p, a);
        return true;
    }

    /// <summary>FileExists: 1 regular file, 2 directory, 3 symbolic link, 4 other, 0 missing, -1 error.</summary>
    public int FileExists(string path)
    {
        SftpFileAttributes a;
        try
        {
            a = Sftp().GetAttributes(path);
        }
        catch (SftpPathNotFoundException)
        {
            return 0;
        }
        return a.IsRegularFile ? 1 : a.IsDirectory ? 2 : a.IsSymbolicLink ? 3 : 4;
    }

    /// <summary>RealPath: the canonical absolute path of originalPath (joined with composePath when given).</summary>
    public string RealPath(string original, string compose)
    {
        SftpClient c = Sftp();
        string p = string.IsNullOrEmpty(compose) ? original : original.TrimEnd('/') + "/" + compose;
        string home = c.WorkingDirectory;
        try
        {
            if (c.Exists(p) && c.GetAttributes(p).IsDirectory)
            {
                c.ChangeDirectory(p);
                return c.WorkingDirectory;
            }
            int i = p.LastIndexOf('/');
            string dir = i < 0 ? "." : i == 0 ? "/" : p.Substring(0, i);
            c.ChangeDirectory(dir);
            return c.WorkingDirectory.TrimEnd('/') + "/" + p.Substring(i + 1);
        }
        finally
        {
            c.ChangeDirectory(home);
        }
    }

    public bool Upload(Stream src, string remote)
    {
        SftpClient c = Sftp();
        c.BufferSize = (uint)Math.Max(1024, UploadChunkSize);
        long start = src.CanSeek ? src.Position : 0;
        c.UploadFile(src, remote, true);
        XferByteCount64 = src.CanSeek ? src.Position - start : 0;
        return true;
    }

    public byte[] Download(string remote)
    {
        MemoryStream ms = new MemoryStream();
        Sftp().DownloadFile(remote, ms);
        XferByteCount64 = ms.Length;
        return ms.ToArray();
    }

    public bool UploadFileByName(string remote, string local)
    {
        using (FileStream f = System.IO.File.OpenRead(local)) Upload(f, remote);
        if (PreserveDate) SetTimes(remote, false, System.IO.File.GetLastAccessTimeUtc(local), System.IO.File.GetLastWriteTimeUtc(local));
        return true;
    }

    public bool DownloadFileByName(string remote, string local)
    {
        using (SftpFileStream src = Sftp().OpenRead(remote))
        using (FileStream f = System.IO.File.Create(local))
        {
            src.CopyTo(f);
            XferByteCount64 = f.Length;
        }
        if (PreserveDate)
        {
            SftpFileAttributes a = Sftp().GetAttributes(remote);
            System.IO.File.SetLastWriteTimeUtc(local, a.LastWriteTimeUtc);
            System.IO.File.SetLastAccessTimeUtc(local, a.LastAccessTimeUtc);
        }
        return true;
    }

    /// <summary>ResumeUploadFileByName: sends the part of the local file past the remote file's current size.</summary>
    public bool ResumeUpload(string remote, string local)
    {
        long have = Sftp().Exists(remote) ? Sftp().GetAttributes(remote).Size : 0;
        using FileStream src = System.IO.File.OpenRead(local);
        if (have > src.Length) return Fail("ResumeUploadFileByName: the remote file is larger than the local file.");
        src.Seek(have, SeekOrigin.Begin);
        using SftpFileStream dst = Sftp().Open(remote, FileMode.OpenOrCreate, FileAccess.Write);
        dst.Seek(have, SeekOrigin.Begin);
        src.CopyTo(dst);
        XferByteCount64 = src.Length - have;
        return true;
    }

    /// <summary>ResumeDownloadFileByName: fetches the part of the remote file past the local file's current size.</summary>
    public bool ResumeDownload(string remote, string local)
    {
        using FileStream dst = new FileStream(local, FileMode.Append);
        long have = dst.Length;
        using SftpFileStream src = Sftp().Open(remote, FileMode.Open, FileAccess.Read);
        if (have > src.Length) return Fail("ResumeDownloadFileByName: the local file is larger than the remote file.");
        src.Seek(have, SeekOrigin.Begin);
        src.CopyTo(dst);
        XferByteCount64 = dst.Length - have;
        return true;
    }

    /// <summary>CopyFileAttr: gives the remote file the local file's times and permissions.</summary>
    public bool CopyFileAttr(string local, string remote, bool isHandle)
    {
        SetTimes(remote, isHandle, System.IO.File.GetLastAccessTimeUtc(local), System.IO.File.GetLastWriteTimeUtc(local));
        if (!OperatingSystem.IsWindows()) SetPermissions(remote, isHandle, (int)System.IO.File.GetUnixFileMode(local));
        return true;
    }

    public SyncPatterns Patterns => new SyncPatterns(SyncMustMatch, SyncMustNotMatch, SyncMustMatchDir, SyncMustNotMatchDir);

    public bool DownloadHandle(string h, string local)
    {
        using FileStream f = System.IO.File.Create(local);
        File(h).CopyTo(f);
        XferByteCount64 = f.Length;
        return true;
    }

    public int Accumulate(string h, int max)
    {
        byte[] b = Read(h, -1, max);
        AccumulateBuffer.Write(b);
        return b.Length;
    }

    /// <summary>SyncTreeUpload through this connection; the files sent are listed in SyncedFiles.</summary>
    public bool SyncUpload(string localDir, string remoteDir, int mode, bool recurse)
    {
        SftpClient c = Sftp();
        List<string> sent = SyncFilter.Upload(c, localDir, remoteDir, mode, recurse, Patterns, (local, remote) => UploadFileByName(remote, local));
        SyncedFiles = string.Join("\r\n", sent);
        return true;
    }

    public bool SyncDownload(string remoteDir, string localDir, int mode, bool recurse)
    {
        SftpClient c = Sftp();
        List<string> got = SyncFilter.Download(c, remoteDir, localDir, mode, recurse, SyncCreateAllLocalDirs, Patterns, (remote, local) => DownloadFileByName(remote, local));
        SyncedFiles = string.Join("\r\n", got);
        return true;
    }
}

/// <summary>The Sync* filename and directory-name patterns of SFtp and Scp.</summary>
public record SyncPatterns(string MustMatch, string MustNotMatch, string MustMatchDir, string MustNotMatchDir);

/// <summary>
/// Tree synchronisation shared by SFtp and Scp: the remote side is listed over SFTP, files go through the given transfer.
/// Modes: 0 all files, 1 missing files only, 2 missing or newer, 3 newer existing files only, 5 missing, newer or of other size, 6 missing or of other size.
/// </summary>
public static class SyncFilter
{
    /// <summary>The MustMatch/MustNotMatch patterns: ';'-separated wildcards (* and ?), case-insensitive.</summary>
    public static bool Passes(string name, string mustMatch, string mustNotMatch)
    {
        if (!string.IsNullOrEmpty(mustMatch) && !Any(name, mustMatch)) return false;
        return string.IsNullOrEmpty(mustNotMatch) || !Any(name, mustNotMatch);
    }

    static bool Any(string name, string patterns) => patterns.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
        .Any(p => Wildcard.IsMatch(name, p, false));

    static bool Wanted(int mode, bool exists, DateTime srcTime, long srcSize, DateTime dstTime, long dstSize) => mode switch
    {
        0 => true,
        1 => !exists,
        2 => !exists || srcTime > dstTime,
        3 => exists && srcTime > dstTime,
        5 => !exists || srcTime > dstTime || srcSize != dstSize,
        6 => !exists || srcSize != dstSize,
        _ => throw new ArgumentException("Sync mode " + mode + " is not one of 0, 1, 2, 3, 5, 6."),
    };

    public static List<string> Upload(SftpClient c, string localDir, string remoteDir, int mode, bool recurse, SyncPatterns filters, Action<string, string> put)
    {
        List<string> sent = new List<string>();
        if (!c.Exists(remoteDir)) c.CreateDirectory(remoteDir);
        foreach (string f in Directory.GetFiles(localDir).OrderBy(x => x, StringComparer.Ordinal))
        {
            string name = Path.GetFileName(f), remote = remoteDir.TrimEnd('/') + "/" + name;
            if (!Passes(name, filters.MustMatch, filters.MustNotMatch)) continue;
            bool exists = c.Exists(remote);
            SftpFileAttributes a = exists ? c.GetAttributes(remote) : null;
            FileInfo fi = new FileInfo(f);
            if (!Wanted(mode, exists, fi.LastWriteTimeUtc, fi.Length, a?.LastWriteTimeUtc ?? DateTime.MinValue, a?.Size ?? -1)) continue;
            put(f, remote);
            sent.Add(f);
        }
        if (recurse)
            foreach (string d in Directory.GetDirectories(localDir).OrderBy(x => x, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(d);
                if (!Passes(name, filters.MustMatchDir, filters.MustNotMatchDir)) continue;
                sent.AddRange(Upload(c, d, remoteDir.TrimEnd('/') + "/" + name, mode, recurse, filters, put));
            }
        return sent;
    }

    public static List<string> Download(SftpClient c, string remoteDir, string localDir, int mode, bool recurse, bool createAllDirs, SyncPatterns filters, Action<string, string> get)
    {
        List<string> got = new List<string>();
        if (createAllDirs) Directory.CreateDirectory(localDir);
        foreach (ISftpFile f in c.ListDirectory(remoteDir).OrderBy(x => x.Name, StringComparer.Ordinal))
        {
            if (f.Name == "." || f.Name == "..") continue;
            string local = Path.Combine(localDir, f.Name);
            if (f.IsDirectory)
            {
                if (recurse && Passes(f.Name, filters.MustMatchDir, filters.MustNotMatchDir))
                    got.AddRange(Download(c, f.FullName, local, mode, recurse, createAllDirs, filters, get));
                continue;
            }
            if (!f.IsRegularFile || !Passes(f.Name, filters.MustMatch, filters.MustNotMatch)) continue;
            bool exists = File.Exists(local);
            FileInfo fi = exists ? new FileInfo(local) : null;
            if (!Wanted(mode, exists, f.LastWriteTimeUtc, f.Length, fi?.LastWriteTimeUtc ?? DateTime.MinValue, fi?.Length ?? -1)) continue;
            Directory.CreateDirectory(localDir);
            get(f.FullName, local);
            got.Add(f.FullName);
        }
        return got;
    }
}

public static class SFtpExports
{
    static SFtpObj O(IntPtr h) => H.Get<SFtpObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new SFtpObj());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getAuthFailReasonW")]
    static int GetAuthFailReason(IntPtr h) => H.Get<SFtpObj>(h).AuthFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getBandwidthThrottleDownW")]
    static int GetBandwidthThrottleDown(IntPtr h) => H.Get<SFtpObj>(h).BandwidthThrottleDown;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putBandwidthThrottleDownW")]
    static void PutBandwidthThrottleDown(IntPtr h, int v) => H.Get<SFtpObj>(h).BandwidthThrottleDown = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getBandwidthThrottleUpW")]
    static int GetBandwidthThrottleUp(IntPtr h) => H.Get<SFtpObj>(h).BandwidthThrottleUp;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putBandwidthThrottleUpW")]
    static void PutBandwidthThrottleUp(IntPtr h, int v) => H.Get<SFtpObj>(h).BandwidthThrottleUp = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_clientIdentifierW")]
    static IntPtr GetClientIdentifier(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).ClientIdentifier);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putClientIdentifierW")]
    static void PutClientIdentifier(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).ClientIdentifier = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_clientIpAddressW")]
    static IntPtr GetClientIpAddress(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).ClientIpAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putClientIpAddressW")]
    static void PutClientIpAddress(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).ClientIpAddress = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getConnectTimeoutMsW")]
    static int GetConnectTimeoutMs(IntPtr h) => H.Get<SFtpObj>(h).ConnectTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putConnectTimeoutMsW")]
    static void PutConnectTimeoutMs(IntPtr h, int v) => H.Get<SFtpObj>(h).ConnectTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getDisconnectCodeW")]
    static int GetDisconnectCode(IntPtr h) => H.Get<SFtpObj>(h).DisconnectCode;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_disconnectReasonW")]
    static IntPtr GetDisconnectReason(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).DisconnectReason);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getEnableCacheW")]
    static int GetEnableCache(IntPtr h) => H.B(H.Get<SFtpObj>(h).EnableCache);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putEnableCacheW")]
    static void PutEnableCache(IntPtr h, int v) => H.Get<SFtpObj>(h).EnableCache = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getEnableCompressionW")]
    static int GetEnableCompression(IntPtr h) => H.B(H.Get<SFtpObj>(h).EnableCompression);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putEnableCompressionW")]
    static void PutEnableCompression(IntPtr h, int v) => H.Get<SFtpObj>(h).EnableCompression = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_filenameCharsetW")]
    static IntPtr GetFilenameCharset(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).FilenameCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putFilenameCharsetW")]
    static void PutFilenameCharset(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).FilenameCharset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_forceCipherW")]
    static IntPtr GetForceCipher(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).ForceCipher);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putForceCipherW")]
    static void PutForceCipher(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).ForceCipher = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getForceV3W")]
    static int GetForceV3(IntPtr h) => H.B(H.Get<SFtpObj>(h).ForceV3);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putForceV3W")]
    static void PutForceV3(IntPtr h, int v) => H.Get<SFtpObj>(h).ForceV3 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_hostKeyAlgW")]
    static IntPtr GetHostKeyAlg(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).HostKeyAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putHostKeyAlgW")]
    static void PutHostKeyAlg(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).HostKeyAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_hostKeyFingerprintW")]
    static IntPtr GetHostKeyFingerprint(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).HostKeyFingerprint);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_httpProxyAuthMethodW")]
    static IntPtr GetHttpProxyAuthMethod(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).HttpProxyAuthMethod);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putHttpProxyAuthMethodW")]
    static void PutHttpProxyAuthMethod(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).HttpProxyAuthMethod = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_httpProxyDomainW")]
    static IntPtr GetHttpProxyDomain(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).HttpProxyDomain);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putHttpProxyDomainW")]
    static void PutHttpProxyDomain(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).HttpProxyDomain = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_httpProxyHostnameW")]
    static IntPtr GetHttpProxyHostname(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).HttpProxyHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putHttpProxyHostnameW")]
    static void PutHttpProxyHostname(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).HttpProxyHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_httpProxyPasswordW")]
    static IntPtr GetHttpProxyPassword(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).HttpProxyPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putHttpProxyPasswordW")]
    static void PutHttpProxyPassword(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).HttpProxyPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getHttpProxyPortW")]
    static int GetHttpProxyPort(IntPtr h) => H.Get<SFtpObj>(h).HttpProxyPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putHttpProxyPortW")]
    static void PutHttpProxyPort(IntPtr h, int v) => H.Get<SFtpObj>(h).HttpProxyPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_httpProxyUsernameW")]
    static IntPtr GetHttpProxyUsername(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).HttpProxyUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putHttpProxyUsernameW")]
    static void PutHttpProxyUsername(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).HttpProxyUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getIdleTimeoutMsW")]
    static int GetIdleTimeoutMs(IntPtr h) => H.Get<SFtpObj>(h).IdleTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putIdleTimeoutMsW")]
    static void PutIdleTimeoutMs(IntPtr h, int v) => H.Get<SFtpObj>(h).IdleTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getIncludeDotDirsW")]
    static int GetIncludeDotDirs(IntPtr h) => H.B(H.Get<SFtpObj>(h).IncludeDotDirs);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putIncludeDotDirsW")]
    static void PutIncludeDotDirs(IntPtr h, int v) => H.Get<SFtpObj>(h).IncludeDotDirs = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getInitializeFailCodeW")]
    static int GetInitializeFailCode(IntPtr h) => H.Get<SFtpObj>(h).InitializeFailCode;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_initializeFailReasonW")]
    static IntPtr GetInitializeFailReason(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).InitializeFailReason);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getIsConnectedW")]
    static int GetIsConnected(IntPtr h) => H.B(H.Get<SFtpObj>(h).IsConnected);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getKeepSessionLogW")]
    static int GetKeepSessionLog(IntPtr h) => H.B(H.Get<SFtpObj>(h).KeepSessionLog);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putKeepSessionLogW")]
    static void PutKeepSessionLog(IntPtr h, int v) => H.Get<SFtpObj>(h).KeepSessionLog = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getMaxPacketSizeW")]
    static int GetMaxPacketSize(IntPtr h) => H.Get<SFtpObj>(h).MaxPacketSize;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putMaxPacketSizeW")]
    static void PutMaxPacketSize(IntPtr h, int v) => H.Get<SFtpObj>(h).MaxPacketSize = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getPasswordChangeRequestedW")]
    static int GetPasswordChangeRequested(IntPtr h) => H.B(H.Get<SFtpObj>(h).PasswordChangeRequested);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getPercentDoneScaleW")]
    static int GetPercentDoneScale(IntPtr h) => H.Get<SFtpObj>(h).PercentDoneScale;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putPercentDoneScaleW")]
    static void PutPercentDoneScale(IntPtr h, int v) => H.Get<SFtpObj>(h).PercentDoneScale = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getPreferIpv6W")]
    static int GetPreferIpv6(IntPtr h) => H.B(H.Get<SFtpObj>(h).PreferIpv6);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putPreferIpv6W")]
    static void PutPreferIpv6(IntPtr h, int v) => H.Get<SFtpObj>(h).PreferIpv6 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getPreserveDateW")]
    static int GetPreserveDate(IntPtr h) => H.B(H.Get<SFtpObj>(h).PreserveDate);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putPreserveDateW")]
    static void PutPreserveDate(IntPtr h, int v) => H.Get<SFtpObj>(h).PreserveDate = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getProtocolVersionW")]
    static int GetProtocolVersion(IntPtr h) => H.Get<SFtpObj>(h).ProtocolVersion;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_readDirMustMatchW")]
    static IntPtr GetReadDirMustMatch(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).ReadDirMustMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putReadDirMustMatchW")]
    static void PutReadDirMustMatch(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).ReadDirMustMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_readDirMustNotMatchW")]
    static IntPtr GetReadDirMustNotMatch(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).ReadDirMustNotMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putReadDirMustNotMatchW")]
    static void PutReadDirMustNotMatch(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).ReadDirMustNotMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_serverIdentifierW")]
    static IntPtr GetServerIdentifier(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).ServerIdentifier);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_sessionLogW")]
    static IntPtr GetSessionLog(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SessionLog);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_socksHostnameW")]
    static IntPtr GetSocksHostname(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SocksHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSocksHostnameW")]
    static void PutSocksHostname(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).SocksHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_socksPasswordW")]
    static IntPtr GetSocksPassword(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SocksPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSocksPasswordW")]
    static void PutSocksPassword(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).SocksPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getSocksPortW")]
    static int GetSocksPort(IntPtr h) => H.Get<SFtpObj>(h).SocksPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSocksPortW")]
    static void PutSocksPort(IntPtr h, int v) => H.Get<SFtpObj>(h).SocksPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_socksUsernameW")]
    static IntPtr GetSocksUsername(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SocksUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSocksUsernameW")]
    static void PutSocksUsername(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).SocksUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getSocksVersionW")]
    static int GetSocksVersion(IntPtr h) => H.Get<SFtpObj>(h).SocksVersion;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSocksVersionW")]
    static void PutSocksVersion(IntPtr h, int v) => H.Get<SFtpObj>(h).SocksVersion = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getSoRcvBufW")]
    static int GetSoRcvBuf(IntPtr h) => H.Get<SFtpObj>(h).SoRcvBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSoRcvBufW")]
    static void PutSoRcvBuf(IntPtr h, int v) => H.Get<SFtpObj>(h).SoRcvBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getSoSndBufW")]
    static int GetSoSndBuf(IntPtr h) => H.Get<SFtpObj>(h).SoSndBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSoSndBufW")]
    static void PutSoSndBuf(IntPtr h, int v) => H.Get<SFtpObj>(h).SoSndBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getSyncCreateAllLocalDirsW")]
    static int GetSyncCreateAllLocalDirs(IntPtr h) => H.B(H.Get<SFtpObj>(h).SyncCreateAllLocalDirs);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSyncCreateAllLocalDirsW")]
    static void PutSyncCreateAllLocalDirs(IntPtr h, int v) => H.Get<SFtpObj>(h).SyncCreateAllLocalDirs = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_syncDirectivesW")]
    static IntPtr GetSyncDirectives(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SyncDirectives);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSyncDirectivesW")]
    static void PutSyncDirectives(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).SyncDirectives = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_syncedFilesW")]
    static IntPtr GetSyncedFiles(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SyncedFiles);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSyncedFilesW")]
    static void PutSyncedFiles(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).SyncedFiles = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_syncMustMatchW")]
    static IntPtr GetSyncMustMatch(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SyncMustMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSyncMustMatchW")]
    static void PutSyncMustMatch(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).SyncMustMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_syncMustMatchDirW")]
    static IntPtr GetSyncMustMatchDir(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SyncMustMatchDir);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSyncMustMatchDirW")]
    static void PutSyncMustMatchDir(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).SyncMustMatchDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_syncMustNotMatchW")]
    static IntPtr GetSyncMustNotMatch(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SyncMustNotMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSyncMustNotMatchW")]
    static void PutSyncMustNotMatch(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).SyncMustNotMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_syncMustNotMatchDirW")]
    static IntPtr GetSyncMustNotMatchDir(IntPtr h) => H.Get<SFtpObj>(h).Out(H.Get<SFtpObj>(h).SyncMustNotMatchDir);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putSyncMustNotMatchDirW")]
    static void PutSyncMustNotMatchDir(IntPtr h, IntPtr v) => H.Get<SFtpObj>(h).SyncMustNotMatchDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getTcpNoDelayW")]
    static int GetTcpNoDelay(IntPtr h) => H.B(H.Get<SFtpObj>(h).TcpNoDelay);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putTcpNoDelayW")]
    static void PutTcpNoDelay(IntPtr h, int v) => H.Get<SFtpObj>(h).TcpNoDelay = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_uncommonOptionsW")]
    static IntPtr GetUncommonOptions(IntPtr h) => H.GetUncommonOptions(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putUncommonOptionsW")]
    static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getUploadChunkSizeW")]
    static int GetUploadChunkSize(IntPtr h) => H.Get<SFtpObj>(h).UploadChunkSize;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putUploadChunkSizeW")]
    static void PutUploadChunkSize(IntPtr h, int v) => H.Get<SFtpObj>(h).UploadChunkSize = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getUtcModeW")]
    static int GetUtcMode(IntPtr h) => H.B(H.Get<SFtpObj>(h).UtcMode);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putUtcModeW")]
    static void PutUtcMode(IntPtr h, int v) => H.Get<SFtpObj>(h).UtcMode = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getXferByteCountW")]
    static uint GetXferByteCount(IntPtr h) => H.Get<SFtpObj>(h).XferByteCount;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getXferByteCount64W")]
    static long GetXferByteCount64(IntPtr h) => H.Get<SFtpObj>(h).XferByteCount64;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<SFtpObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_setFnDownloadRateW")]
    static void SetFnDownloadRate(IntPtr h, IntPtr fn) => H.SetCallback(h, "DownloadRate", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_setFnUploadRateW")]
    static void SetFnUploadRate(IntPtr h, IntPtr fn) => H.SetCallback(h, "UploadRate", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ConnectW")]
    static int Connect(IntPtr h, IntPtr host, int port) => H.Run<SFtpObj>(h, o => o.Connect(H.S(host), port));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ConnectAsyncW")]
    static IntPtr ConnectAsync(IntPtr h, IntPtr host, int port)
    {
        string hostS = H.S(host);
        return Tasks.Async<SFtpObj>(h, o => o.Connect(hostS, port));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ConnectThroughSshW")]
    static int ConnectThroughSsh(IntPtr h, IntPtr ssh, IntPtr host, int port) => H.Run<SFtpObj>(h, o => o.ConnectThroughSsh(ssh, H.S(host), port));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ConnectThroughSshAsyncW")]
    static IntPtr ConnectThroughSshAsync(IntPtr h, IntPtr ssh, IntPtr host, int port)
    {
        string hostS = H.S(host);
        return Tasks.Async<SFtpObj>(h, o => o.ConnectThroughSsh(ssh, hostS, port));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticatePwW")]
    static int AuthenticatePw(IntPtr h, IntPtr login, IntPtr password) => H.Run<SFtpObj>(h, o => o.AuthenticatePw(H.S(login), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticatePwAsyncW")]
    static IntPtr AuthenticatePwAsync(IntPtr h, IntPtr login, IntPtr password)
    {
        string loginS = H.S(login);
        string passwordS = H.S(password);
        return Tasks.Async<SFtpObj>(h, o => o.AuthenticatePw(loginS, passwordS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticatePkW")]
    static int AuthenticatePk(IntPtr h, IntPtr user, IntPtr key) => H.Run<SFtpObj>(h, o => o.AuthenticatePk(H.S(user), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticatePkAsyncW")]
    static IntPtr AuthenticatePkAsync(IntPtr h, IntPtr user, IntPtr key)
    {
        string userS = H.S(user);
        return Tasks.Async<SFtpObj>(h, o => o.AuthenticatePk(userS, key));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticatePwPkW")]
    static int AuthenticatePwPk(IntPtr h, IntPtr user, IntPtr password, IntPtr key) =>
        H.Run<SFtpObj>(h, o => o.AuthenticatePwPk(H.S(user), H.S(password), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticatePwPkAsyncW")]
    static IntPtr AuthenticatePwPkAsync(IntPtr h, IntPtr user, IntPtr password, IntPtr key)
    {
        string userS = H.S(user);
        string passwordS = H.S(password);
        return Tasks.Async<SFtpObj>(h, o => o.AuthenticatePwPk(userS, passwordS, key));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticateSecPwW")]
    static int AuthenticateSecPw(IntPtr h, IntPtr login, IntPtr password) =>
        H.Run<SFtpObj>(h, o => o.AuthenticatePw(SshSession.Secure(login), SshSession.Secure(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticateSecPwAsyncW")]
    static IntPtr AuthenticateSecPwAsync(IntPtr h, IntPtr login, IntPtr password) => Tasks.Async<SFtpObj>(h, o => o.AuthenticatePw(SshSession.Secure(login), SshSession.Secure(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticateSecPwPkW")]
    static int AuthenticateSecPwPk(IntPtr h, IntPtr user, IntPtr password, IntPtr key) =>
        H.Run<SFtpObj>(h, o => o.AuthenticatePwPk(SshSession.Secure(user), SshSession.Secure(password), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AuthenticateSecPwPkAsyncW")]
    static IntPtr AuthenticateSecPwPkAsync(IntPtr h, IntPtr user, IntPtr password, IntPtr key) => Tasks.Async<SFtpObj>(h, o => o.AuthenticatePwPk(SshSession.Secure(user), SshSession.Secure(password), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_InitializeSftpW")]
    static int InitializeSftp(IntPtr h) => H.Run<SFtpObj>(h, o => o.InitializeSftp());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_InitializeSftpAsyncW")]
    static IntPtr InitializeSftpAsync(IntPtr h) => Tasks.Async<SFtpObj>(h, o => o.InitializeSftp());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SendIgnoreW")]
    static int SendIgnore(IntPtr h) => H.Run<SFtpObj>(h, o => SendIgnore(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SendIgnoreAsyncW")]
    static IntPtr SendIgnoreAsync(IntPtr h) => Tasks.Async<SFtpObj>(h, o => SendIgnore(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_openFileW")]
    static IntPtr OpenFile(IntPtr h, IntPtr path, IntPtr access, IntPtr disposition) =>
        H.Str<SFtpObj>(h, o => o.OpenFile(H.S(path), H.S(access), H.S(disposition)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_OpenFileAsyncW")]
    static IntPtr OpenFileAsync(IntPtr h, IntPtr path, IntPtr access, IntPtr disposition)
    {
        string pathS = H.S(path);
        string accessS = H.S(access);
        string dispositionS = H.S(disposition);
        return Tasks.Async<SFtpObj>(h, o => o.OpenFile(pathS, accessS, dispositionS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_openDirW")]
    static IntPtr OpenDir(IntPtr h, IntPtr path) => H.Str<SFtpObj>(h, o => o.OpenDir(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_OpenDirAsyncW")]
    static IntPtr OpenDirAsync(IntPtr h, IntPtr path)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => o.OpenDir(pathS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadDirW")]
    static IntPtr ReadDir(IntPtr h, IntPtr handle) => H.NewObj<SFtpObj>(h, o => o.ReadDir(H.S(handle)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadDirAsyncW")]
    static IntPtr ReadDirAsync(IntPtr h, IntPtr handle)
    {
        string handleS = H.S(handle);
        return Tasks.Async<SFtpObj>(h, o => o.ReadDir(handleS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_CloseHandleW")]
    static int CloseHandle(IntPtr h, IntPtr handle) => H.Run<SFtpObj>(h, o => o.CloseHandle(H.S(handle)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_CloseHandleAsyncW")]
    static IntPtr CloseHandleAsync(IntPtr h, IntPtr handle)
    {
        string handleS = H.S(handle);
        return Tasks.Async<SFtpObj>(h, o => o.CloseHandle(handleS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadFileBytesW")]
    static int ReadFileBytes(IntPtr h, IntPtr handle, int n, IntPtr outBytes) => H.Bytes<SFtpObj>(h, outBytes, o => o.Read(H.S(handle), -1, n));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadFileBytesAsyncW")]
    static IntPtr ReadFileBytesAsync(IntPtr h, IntPtr handle, int n)
    {
        string handleS = H.S(handle);
        return Tasks.Async<SFtpObj>(h, o => o.Read(handleS, -1, n));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadFileBytes32W")]
    static int ReadFileBytes32(IntPtr h, IntPtr handle, int offset, int n, IntPtr outBytes) =>
        H.Bytes<SFtpObj>(h, outBytes, o => o.Read(H.S(handle), offset, n));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadFileBytes64W")]
    static int ReadFileBytes64(IntPtr h, IntPtr handle, long offset, int n, IntPtr outBytes) =>
        H.Bytes<SFtpObj>(h, outBytes, o => o.Read(H.S(handle), offset, n));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadFileBytes64sW")]
    static int ReadFileBytes64s(IntPtr h, IntPtr handle, IntPtr offset, int n, IntPtr outBytes) =>
        H.Bytes<SFtpObj>(h, outBytes, o => o.Read(H.S(handle), long.Parse(H.S(offset)), n));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_readFileTextW")]
    static IntPtr ReadFileText(IntPtr h, IntPtr handle, int n, IntPtr charset) =>
        H.Str<SFtpObj>(h, o => Enc.Charset(H.S(charset)).GetString(o.Read(H.S(handle), -1, n)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadFileTextAsyncW")]
    static IntPtr ReadFileTextAsync(IntPtr h, IntPtr handle, int n, IntPtr charset)
    {
        string handleS = H.S(handle);
        string charsetS = H.S(charset);
        return Tasks.Async<SFtpObj>(h, o => Enc.Charset(charsetS).GetString(o.Read(handleS, -1, n)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_readFileText32W")]
    static IntPtr ReadFileText32(IntPtr h, IntPtr handle, int offset, int n, IntPtr charset) =>
        H.Str<SFtpObj>(h, o => Enc.Charset(H.S(charset)).GetString(o.Read(H.S(handle), offset, n)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_readFileText64W")]
    static IntPtr ReadFileText64(IntPtr h, IntPtr handle, long offset, int n, IntPtr charset) =>
        H.Str<SFtpObj>(h, o => Enc.Charset(H.S(charset)).GetString(o.Read(H.S(handle), offset, n)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_readFileText64sW")]
    static IntPtr ReadFileText64s(IntPtr h, IntPtr handle, IntPtr offset, int n, IntPtr charset) =>
        H.Str<SFtpObj>(h, o => Enc.Charset(H.S(charset)).GetString(o.Read(H.S(handle), long.Parse(H.S(offset)), n)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadFileBdW")]
    static int ReadFileBd(IntPtr h, IntPtr handle, int n, IntPtr bd) => H.Run<SFtpObj>(h, o => AppendBd(bd, o.Read(H.S(handle), -1, n)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadFileBdAsyncW")]
    static IntPtr ReadFileBdAsync(IntPtr h, IntPtr handle, int n, IntPtr bd)
    {
        string handleS = H.S(handle);
        return Tasks.Async<SFtpObj>(h, o => AppendBd(bd, o.Read(handleS, -1, n)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileBytesW")]
    static int WriteFileBytes(IntPtr h, IntPtr handle, IntPtr data) => H.Run<SFtpObj>(h, o => o.Write(H.S(handle), -1, H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileBytesAsyncW")]
    static IntPtr WriteFileBytesAsync(IntPtr h, IntPtr handle, IntPtr data)
    {
        string handleS = H.S(handle);
        byte[] dataB = (byte[])H.In(data).Clone();
        return Tasks.Async<SFtpObj>(h, o => o.Write(handleS, -1, dataB));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileBytes32W")]
    static int WriteFileBytes32(IntPtr h, IntPtr handle, int offset, IntPtr data) => H.Run<SFtpObj>(h, o => o.Write(H.S(handle), offset, H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileBytes64W")]
    static int WriteFileBytes64(IntPtr h, IntPtr handle, long offset, IntPtr data) => H.Run<SFtpObj>(h, o => o.Write(H.S(handle), offset, H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileBytes64sW")]
    static int WriteFileBytes64s(IntPtr h, IntPtr handle, IntPtr offset, IntPtr data) =>
        H.Run<SFtpObj>(h, o => o.Write(H.S(handle), long.Parse(H.S(offset)), H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileTextW")]
    static int WriteFileText(IntPtr h, IntPtr handle, IntPtr charset, IntPtr text) =>
        H.Run<SFtpObj>(h, o => o.Write(H.S(handle), -1, Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileTextAsyncW")]
    static IntPtr WriteFileTextAsync(IntPtr h, IntPtr handle, IntPtr charset, IntPtr text)
    {
        string handleS = H.S(handle);
        string charsetS = H.S(charset);
        string textS = H.S(text);
        return Tasks.Async<SFtpObj>(h, o => o.Write(handleS, -1, Enc.Charset(charsetS).GetBytes(textS ?? "")));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileText32W")]
    static int WriteFileText32(IntPtr h, IntPtr handle, int offset, IntPtr charset, IntPtr text) =>
        H.Run<SFtpObj>(h, o => o.Write(H.S(handle), offset, Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileText64W")]
    static int WriteFileText64(IntPtr h, IntPtr handle, long offset, IntPtr charset, IntPtr text) =>
        H.Run<SFtpObj>(h, o => o.Write(H.S(handle), offset, Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileText64sW")]
    static int WriteFileText64s(IntPtr h, IntPtr handle, IntPtr offset, IntPtr charset, IntPtr text) =>
        H.Run<SFtpObj>(h, o => o.Write(H.S(handle), long.Parse(H.S(offset)), Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileBdW")]
    static int WriteFileBd(IntPtr h, IntPtr handle, IntPtr bd) => H.Run<SFtpObj>(h, o => o.Write(H.S(handle), -1, H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_WriteFileBdAsyncW")]
    static IntPtr WriteFileBdAsync(IntPtr h, IntPtr handle, IntPtr bd)
    {
        string handleS = H.S(handle);
        return Tasks.Async<SFtpObj>(h, o => o.Write(handleS, -1, H.Get<BinDataObj>(bd).Bytes()));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AccumulateBytesW")]
    static int AccumulateBytes(IntPtr h, IntPtr handle, int max) => H.Int<SFtpObj>(h, o => o.Accumulate(H.S(handle), max));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_AccumulateBytesAsyncW")]
    static IntPtr AccumulateBytesAsync(IntPtr h, IntPtr handle, int max)
    {
        string handleS = H.S(handle);
        return Tasks.Async<SFtpObj>(h, o => o.Accumulate(handleS, max));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_EofW")]
    static int Eof(IntPtr h, IntPtr handle) => H.Run<SFtpObj>(h, o => o.Handle(H.S(handle)).Eof);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_LastReadFailedW")]
    static int LastReadFailed(IntPtr h, IntPtr handle) => H.Run<SFtpObj>(h, o => o.Handle(H.S(handle)).LastReadFailed);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_LastReadNumBytesW")]
    static int LastReadNumBytes(IntPtr h, IntPtr handle) => H.Int<SFtpObj>(h, o => o.Handle(H.S(handle)).LastReadNumBytes);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_FsyncW")]
    static int Fsync(IntPtr h, IntPtr handle) => H.Run<SFtpObj>(h, o => Fsync(o, H.S(handle)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_FsyncAsyncW")]
    static IntPtr FsyncAsync(IntPtr h, IntPtr handle)
    {
        string handleS = H.S(handle);
        return Tasks.Async<SFtpObj>(h, o => Fsync(o, handleS));
    }

    /// <summary>
    /// followLinks is ignored here and in the other attribute getters that take it, while the
    /// library follows symbolic links when it is non-zero. Attributes come from whatever SSH.NET's
    /// GetAttributes returns for the path.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_FileExistsW")]
    static int FileExists(IntPtr h, IntPtr path, int followLinks) => H.Int<SFtpObj>(h, o => o.FileExists(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_FileExistsAsyncW")]
    static IntPtr FileExistsAsync(IntPtr h, IntPtr path, int followLinks)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => o.FileExists(pathS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileSize32W")]
    static int GetFileSize32(IntPtr h, IntPtr path, int followLinks, int isHandle) =>
        H.Int<SFtpObj>(h, o => (int)Math.Min(int.MaxValue, o.Attrs(H.S(path), isHandle != 0).Size));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getFileSizeStrW")]
    static IntPtr GetFileSizeStr(IntPtr h, IntPtr path, int followLinks, int isHandle) =>
        H.Str<SFtpObj>(h, o => o.Attrs(H.S(path), isHandle != 0).Size.ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFilePermissionsW")]
    static int GetFilePermissions(IntPtr h, IntPtr path, int followLinks, int isHandle) =>
        H.Int<SFtpObj>(h, o => SFtpFileObj.Mode(o.Attrs(H.S(path), isHandle != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFilePermissionsAsyncW")]
    static IntPtr GetFilePermissionsAsync(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => SFtpFileObj.Mode(o.Attrs(pathS, isHandle != 0)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getFileOwnerW")]
    static IntPtr GetFileOwner(IntPtr h, IntPtr path, int followLinks, int isHandle) =>
        H.Str<SFtpObj>(h, o => o.Attrs(H.S(path), isHandle != 0).UserId.ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileOwnerAsyncW")]
    static IntPtr GetFileOwnerAsync(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => o.Attrs(pathS, isHandle != 0).UserId.ToString());
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getFileGroupW")]
    static IntPtr GetFileGroup(IntPtr h, IntPtr path, int followLinks, int isHandle) =>
        H.Str<SFtpObj>(h, o => o.Attrs(H.S(path), isHandle != 0).GroupId.ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileGroupAsyncW")]
    static IntPtr GetFileGroupAsync(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => o.Attrs(pathS, isHandle != 0).GroupId.ToString());
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileLastModifiedDtW")]
    static IntPtr GetFileLastModifiedDt(IntPtr h, IntPtr path, int followLinks, int isHandle) =>
        H.NewObj<SFtpObj>(h, o => new CkDateTimeObj { Utc = o.Attrs(H.S(path), isHandle != 0).LastWriteTimeUtc });

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileLastModifiedDtAsyncW")]
    static IntPtr GetFileLastModifiedDtAsync(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => new CkDateTimeObj { Utc = o.Attrs(pathS, isHandle != 0).LastWriteTimeUtc });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileLastAccessDtW")]
    static IntPtr GetFileLastAccessDt(IntPtr h, IntPtr path, int followLinks, int isHandle) =>
        H.NewObj<SFtpObj>(h, o => new CkDateTimeObj { Utc = o.Attrs(H.S(path), isHandle != 0).LastAccessTimeUtc });

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileLastAccessDtAsyncW")]
    static IntPtr GetFileLastAccessDtAsync(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => new CkDateTimeObj { Utc = o.Attrs(pathS, isHandle != 0).LastAccessTimeUtc });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getFileLastModifiedStrW")]
    static IntPtr GetFileLastModifiedStr(IntPtr h, IntPtr path, int followLinks, int isHandle) =>
        H.Str<SFtpObj>(h, o => o.TimeStr(o.Attrs(H.S(path), isHandle != 0).LastWriteTimeUtc));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileLastModifiedStrAsyncW")]
    static IntPtr GetFileLastModifiedStrAsync(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => o.TimeStr(o.Attrs(pathS, isHandle != 0).LastWriteTimeUtc));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getFileLastAccessStrW")]
    static IntPtr GetFileLastAccessStr(IntPtr h, IntPtr path, int followLinks, int isHandle) =>
        H.Str<SFtpObj>(h, o => o.TimeStr(o.Attrs(H.S(path), isHandle != 0).LastAccessTimeUtc));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileLastAccessStrAsyncW")]
    static IntPtr GetFileLastAccessStrAsync(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => o.TimeStr(o.Attrs(pathS, isHandle != 0).LastAccessTimeUtc));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileCreateDtW")]
    static IntPtr GetFileCreateDt(IntPtr h, IntPtr path, int followLinks, int isHandle) => H.NewObj<SFtpObj>(h, o => NoCreateTime(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileCreateDtAsyncW")]
    static IntPtr GetFileCreateDtAsync(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => NoCreateTime(o));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getFileCreateTimeStrW")]
    static IntPtr GetFileCreateTimeStr(IntPtr h, IntPtr path, int followLinks, int isHandle) => H.Str<SFtpObj>(h, o => NoCreateTime(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileCreateTimeStrAsyncW")]
    static IntPtr GetFileCreateTimeStrAsync(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => NoCreateTime(o));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetLastModifiedDtW")]
    static int SetLastModifiedDt(IntPtr h, IntPtr path, int isHandle, IntPtr dt) =>
        H.Run<SFtpObj>(h, o => o.SetTimes(H.S(path), isHandle != 0, null, H.Get<CkDateTimeObj>(dt).Utc));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetLastModifiedDtAsyncW")]
    static IntPtr SetLastModifiedDtAsync(IntPtr h, IntPtr path, int isHandle, IntPtr dt)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => o.SetTimes(pathS, isHandle != 0, null, H.Get<CkDateTimeObj>(dt).Utc));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetLastAccessDtW")]
    static int SetLastAccessDt(IntPtr h, IntPtr path, int isHandle, IntPtr dt) =>
        H.Run<SFtpObj>(h, o => o.SetTimes(H.S(path), isHandle != 0, H.Get<CkDateTimeObj>(dt).Utc, null));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetLastAccessDtAsyncW")]
    static IntPtr SetLastAccessDtAsync(IntPtr h, IntPtr path, int isHandle, IntPtr dt)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => o.SetTimes(pathS, isHandle != 0, H.Get<CkDateTimeObj>(dt).Utc, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetLastModifiedTimeStrW")]
    static int SetLastModifiedTimeStr(IntPtr h, IntPtr path, int isHandle, IntPtr time) =>
        H.Run<SFtpObj>(h, o => o.SetTimes(H.S(path), isHandle != 0, null, SFtpObj.ParseTime(H.S(time))));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetLastModifiedTimeStrAsyncW")]
    static IntPtr SetLastModifiedTimeStrAsync(IntPtr h, IntPtr path, int isHandle, IntPtr time)
    {
        string pathS = H.S(path);
        string timeS = H.S(time);
        return Tasks.Async<SFtpObj>(h, o => o.SetTimes(pathS, isHandle != 0, null, SFtpObj.ParseTime(timeS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetLastAccessTimeStrW")]
    static int SetLastAccessTimeStr(IntPtr h, IntPtr path, int isHandle, IntPtr time) =>
        H.Run<SFtpObj>(h, o => o.SetTimes(H.S(path), isHandle != 0, SFtpObj.ParseTime(H.S(time)), null));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetLastAccessTimeStrAsyncW")]
    static IntPtr SetLastAccessTimeStrAsync(IntPtr h, IntPtr path, int isHandle, IntPtr time)
    {
        string pathS = H.S(path);
        string timeS = H.S(time);
        return Tasks.Async<SFtpObj>(h, o => o.SetTimes(pathS, isHandle != 0, SFtpObj.ParseTime(timeS), null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetCreateDtW")]
    static int SetCreateDt(IntPtr h, IntPtr path, int isHandle, IntPtr dt) => H.Run<SFtpObj>(h, o => NoCreateTime(o) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetCreateDtAsyncW")]
    static IntPtr SetCreateDtAsync(IntPtr h, IntPtr path, int isHandle, IntPtr dt)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => NoCreateTime(o) != null);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetCreateTimeStrW")]
    static int SetCreateTimeStr(IntPtr h, IntPtr path, int isHandle, IntPtr time) => H.Run<SFtpObj>(h, o => NoCreateTime(o) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetCreateTimeStrAsyncW")]
    static IntPtr SetCreateTimeStrAsync(IntPtr h, IntPtr path, int isHandle, IntPtr time)
    {
        string pathS = H.S(path);
        string timeS = H.S(time);
        return Tasks.Async<SFtpObj>(h, o => NoCreateTime(o) != null);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetPermissionsW")]
    static int SetPermissions(IntPtr h, IntPtr path, int isHandle, int permissions) =>
        H.Run<SFtpObj>(h, o => o.SetPermissions(H.S(path), isHandle != 0, permissions));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetPermissionsAsyncW")]
    static IntPtr SetPermissionsAsync(IntPtr h, IntPtr path, int isHandle, int permissions)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => o.SetPermissions(pathS, isHandle != 0, permissions));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetOwnerAndGroupW")]
    static int SetOwnerAndGroup(IntPtr h, IntPtr path, int isHandle, IntPtr owner, IntPtr group) =>
        H.Run<SFtpObj>(h, o => o.SetOwnerAndGroup(H.S(path), isHandle != 0, H.S(owner), H.S(group)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SetOwnerAndGroupAsyncW")]
    static IntPtr SetOwnerAndGroupAsync(IntPtr h, IntPtr path, int isHandle, IntPtr owner, IntPtr group)
    {
        string pathS = H.S(path);
        string ownerS = H.S(owner);
        string groupS = H.S(group);
        return Tasks.Async<SFtpObj>(h, o => o.SetOwnerAndGroup(pathS, isHandle != 0, ownerS, groupS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_CopyFileAttrW")]
    static int CopyFileAttr(IntPtr h, IntPtr local, IntPtr remote, int isHandle) =>
        H.Run<SFtpObj>(h, o => o.CopyFileAttr(H.S(local), H.S(remote), isHandle != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_CopyFileAttrAsyncW")]
    static IntPtr CopyFileAttrAsync(IntPtr h, IntPtr local, IntPtr remote, int isHandle)
    {
        string localS = H.S(local);
        string remoteS = H.S(remote);
        return Tasks.Async<SFtpObj>(h, o => o.CopyFileAttr(localS, remoteS, isHandle != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_CreateDirW")]
    static int CreateDir(IntPtr h, IntPtr path) => H.Run<SFtpObj>(h, o => Done(() => o.Sftp().CreateDirectory(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_CreateDirAsyncW")]
    static IntPtr CreateDirAsync(IntPtr h, IntPtr path)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => Done(() => o.Sftp().CreateDirectory(pathS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_RemoveDirW")]
    static int RemoveDir(IntPtr h, IntPtr path) => H.Run<SFtpObj>(h, o => Done(() => o.Sftp().DeleteDirectory(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_RemoveDirAsyncW")]
    static IntPtr RemoveDirAsync(IntPtr h, IntPtr path)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => Done(() => o.Sftp().DeleteDirectory(pathS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_RemoveFileW")]
    static int RemoveFile(IntPtr h, IntPtr path) => H.Run<SFtpObj>(h, o => Done(() => o.Sftp().DeleteFile(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_RemoveFileAsyncW")]
    static IntPtr RemoveFileAsync(IntPtr h, IntPtr path)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => Done(() => o.Sftp().DeleteFile(pathS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_RenameFileOrDirW")]
    static int RenameFileOrDir(IntPtr h, IntPtr oldPath, IntPtr newPath) =>
        H.Run<SFtpObj>(h, o => Done(() => o.Sftp().RenameFile(H.S(oldPath), H.S(newPath))));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_RenameFileOrDirAsyncW")]
    static IntPtr RenameFileOrDirAsync(IntPtr h, IntPtr oldPath, IntPtr newPath)
    {
        string oldPathS = H.S(oldPath);
        string newPathS = H.S(newPath);
        return Tasks.Async<SFtpObj>(h, o => Done(() => o.Sftp().RenameFile(oldPathS, newPathS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SymLinkW")]
    static int SymLink(IntPtr h, IntPtr oldPath, IntPtr newPath) => H.Run<SFtpObj>(h, o => Done(() => o.Sftp().SymbolicLink(H.S(oldPath), H.S(newPath))));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SymLinkAsyncW")]
    static IntPtr SymLinkAsync(IntPtr h, IntPtr oldPath, IntPtr newPath)
    {
        string oldPathS = H.S(oldPath);
        string newPathS = H.S(newPath);
        return Tasks.Async<SFtpObj>(h, o => Done(() => o.Sftp().SymbolicLink(oldPathS, newPathS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_HardLinkW")]
    static int HardLink(IntPtr h, IntPtr oldPath, IntPtr newPath) =>
        H.Run<SFtpObj>(h, o => o.Fail("HardLink: SSH.NET sends no hardlink@openssh.com request."));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_HardLinkAsyncW")]
    static IntPtr HardLinkAsync(IntPtr h, IntPtr oldPath, IntPtr newPath)
    {
        string oldPathS = H.S(oldPath);
        string newPathS = H.S(newPath);
        return Tasks.Async<SFtpObj>(h, o => o.Fail("HardLink: SSH.NET sends no hardlink@openssh.com request."));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_readLinkW")]
    static IntPtr ReadLink(IntPtr h, IntPtr path) => H.Str<SFtpObj>(h, o => NoReadLink(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ReadLinkAsyncW")]
    static IntPtr ReadLinkAsync(IntPtr h, IntPtr path)
    {
        string pathS = H.S(path);
        return Tasks.Async<SFtpObj>(h, o => NoReadLink(o));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_realPathW")]
    static IntPtr RealPath(IntPtr h, IntPtr path, IntPtr compose) => H.Str<SFtpObj>(h, o => o.RealPath(H.S(path), H.S(compose)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_RealPathAsyncW")]
    static IntPtr RealPathAsync(IntPtr h, IntPtr path, IntPtr compose)
    {
        string pathS = H.S(path);
        string composeS = H.S(compose);
        return Tasks.Async<SFtpObj>(h, o => o.RealPath(pathS, composeS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_UploadFileByNameW")]
    static int UploadFileByName(IntPtr h, IntPtr remote, IntPtr local) => H.Run<SFtpObj>(h, o => o.UploadFileByName(H.S(remote), H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_UploadFileByNameAsyncW")]
    static IntPtr UploadFileByNameAsync(IntPtr h, IntPtr remote, IntPtr local)
    {
        string remoteS = H.S(remote);
        string localS = H.S(local);
        return Tasks.Async<SFtpObj>(h, o => o.UploadFileByName(remoteS, localS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DownloadFileByNameW")]
    static int DownloadFileByName(IntPtr h, IntPtr remote, IntPtr local) => H.Run<SFtpObj>(h, o => o.DownloadFileByName(H.S(remote), H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DownloadFileByNameAsyncW")]
    static IntPtr DownloadFileByNameAsync(IntPtr h, IntPtr remote, IntPtr local)
    {
        string remoteS = H.S(remote);
        string localS = H.S(local);
        return Tasks.Async<SFtpObj>(h, o => o.DownloadFileByName(remoteS, localS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ResumeUploadFileByNameW")]
    static int ResumeUploadFileByName(IntPtr h, IntPtr remote, IntPtr local) => H.Run<SFtpObj>(h, o => o.ResumeUpload(H.S(remote), H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ResumeUploadFileByNameAsyncW")]
    static IntPtr ResumeUploadFileByNameAsync(IntPtr h, IntPtr remote, IntPtr local)
    {
        string remoteS = H.S(remote);
        string localS = H.S(local);
        return Tasks.Async<SFtpObj>(h, o => o.ResumeUpload(remoteS, localS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ResumeDownloadFileByNameW")]
    static int ResumeDownloadFileByName(IntPtr h, IntPtr remote, IntPtr local) => H.Run<SFtpObj>(h, o => o.ResumeDownload(H.S(remote), H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ResumeDownloadFileByNameAsyncW")]
    static IntPtr ResumeDownloadFileByNameAsync(IntPtr h, IntPtr remote, IntPtr local)
    {
        string remoteS = H.S(remote);
        string localS = H.S(local);
        return Tasks.Async<SFtpObj>(h, o => o.ResumeDownload(remoteS, localS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_UploadFileW")]
    static int UploadFile(IntPtr h, IntPtr handle, IntPtr local) => H.Run<SFtpObj>(h, o => o.Write(H.S(handle), -1, File.ReadAllBytes(H.S(local))));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_UploadFileAsyncW")]
    static IntPtr UploadFileAsync(IntPtr h, IntPtr handle, IntPtr local)
    {
        string handleS = H.S(handle);
        string localS = H.S(local);
        return Tasks.Async<SFtpObj>(h, o => o.Write(handleS, -1, File.ReadAllBytes(localS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DownloadFileW")]
    static int DownloadFile(IntPtr h, IntPtr handle, IntPtr local) => H.Run<SFtpObj>(h, o => o.DownloadHandle(H.S(handle), H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DownloadFileAsyncW")]
    static IntPtr DownloadFileAsync(IntPtr h, IntPtr handle, IntPtr local)
    {
        string handleS = H.S(handle);
        string localS = H.S(local);
        return Tasks.Async<SFtpObj>(h, o => o.DownloadHandle(handleS, localS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_UploadBdW")]
    static int UploadBd(IntPtr h, IntPtr bd, IntPtr remote) => H.Run<SFtpObj>(h, o => o.Upload(new MemoryStream(H.Get<BinDataObj>(bd).Bytes()), H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_UploadBdAsyncW")]
    static IntPtr UploadBdAsync(IntPtr h, IntPtr bd, IntPtr remote)
    {
        string remoteS = H.S(remote);
        return Tasks.Async<SFtpObj>(h, o => o.Upload(new MemoryStream(H.Get<BinDataObj>(bd).Bytes()), remoteS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DownloadBdW")]
    static int DownloadBd(IntPtr h, IntPtr remote, IntPtr bd) => H.Run<SFtpObj>(h, o => AppendBd(bd, o.Download(H.S(remote))));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DownloadBdAsyncW")]
    static IntPtr DownloadBdAsync(IntPtr h, IntPtr remote, IntPtr bd)
    {
        string remoteS = H.S(remote);
        return Tasks.Async<SFtpObj>(h, o => AppendBd(bd, o.Download(remoteS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_UploadSbW")]
    static int UploadSb(IntPtr h, IntPtr sb, IntPtr remote, IntPtr charset, int bom) =>
        H.Run<SFtpObj>(h, o => o.Upload(new MemoryStream(SbBytes(sb, H.S(charset), bom != 0)), H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_UploadSbAsyncW")]
    static IntPtr UploadSbAsync(IntPtr h, IntPtr sb, IntPtr remote, IntPtr charset, int bom)
    {
        string remoteS = H.S(remote);
        string charsetS = H.S(charset);
        return Tasks.Async<SFtpObj>(h, o => o.Upload(new MemoryStream(SbBytes(sb, charsetS, bom != 0)), remoteS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DownloadSbW")]
    static int DownloadSb(IntPtr h, IntPtr remote, IntPtr charset, IntPtr sb) =>
        H.Run<SFtpObj>(h, o => Done(() => H.Get<StringBuilderObj>(sb).Text.Append(Enc.Charset(H.S(charset)).GetString(o.Download(H.S(remote))))));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DownloadSbAsyncW")]
    static IntPtr DownloadSbAsync(IntPtr h, IntPtr remote, IntPtr charset, IntPtr sb)
    {
        string remoteS = H.S(remote);
        string charsetS = H.S(charset);
        return Tasks.Async<SFtpObj>(h, o => Done(() => H.Get<StringBuilderObj>(sb).Text.Append(Enc.Charset(charsetS).GetString(o.Download(remoteS)))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SyncTreeUploadW")]
    static int SyncTreeUpload(IntPtr h, IntPtr local, IntPtr remote, int mode, int recurse) =>
        H.Run<SFtpObj>(h, o => o.SyncUpload(H.S(local), H.S(remote), mode, recurse != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SyncTreeUploadAsyncW")]
    static IntPtr SyncTreeUploadAsync(IntPtr h, IntPtr local, IntPtr remote, int mode, int recurse)
    {
        string localS = H.S(local);
        string remoteS = H.S(remote);
        return Tasks.Async<SFtpObj>(h, o => o.SyncUpload(localS, remoteS, mode, recurse != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SyncTreeDownloadW")]
    static int SyncTreeDownload(IntPtr h, IntPtr remote, IntPtr local, int mode, int recurse) =>
        H.Run<SFtpObj>(h, o => o.SyncDownload(H.S(remote), H.S(local), mode, recurse != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_SyncTreeDownloadAsyncW")]
    static IntPtr SyncTreeDownloadAsync(IntPtr h, IntPtr remote, IntPtr local, int mode, int recurse)
    {
        string remoteS = H.S(remote);
        string localS = H.S(local);
        return Tasks.Async<SFtpObj>(h, o => o.SyncDownload(remoteS, localS, mode, recurse != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_GetFileSize64W")]
    static long GetFileSize64(IntPtr h, IntPtr path, int followLinks, int isHandle)
    {
        SFtpObj o = O(h);
        if (!o.Begin()) return -1;
        try
        {
            return o.Attrs(H.S(path), isHandle != 0).Size;
        }
        catch (Exception e)
        {
            o.Fail(e.Message);
            return -1;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_getAccumulateBufferW")]
    static void GetAccumulateBuffer(IntPtr h, IntPtr outBytes) => H.Get<ByteData>(outBytes).Data = O(h).AccumulateBuffer.ToArray();

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ClearAccumulateBufferW")]
    static void ClearAccumulateBuffer(IntPtr h) => O(h).AccumulateBuffer = new MemoryStream();

    /// <summary>ClearCache: the stand-in keeps no attribute cache (each call asks the server), so there is nothing to drop.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ClearCacheW")]
    static void ClearCache(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_ClearSessionLogW")]
    static void ClearSessionLog(IntPtr h) => O(h).SessionLog = "";

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_DisconnectW")]
    static void Disconnect(IntPtr h)
    {
        O(h).CloseSession();
        O(h).Probed = false;
        O(h).Through?.Stop();
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_LastJsonDataW")]
    static IntPtr LastJsonData(IntPtr h) => H.NewObj<SFtpObj>(h, o => new JsonObjectObj { Node = o.LastJson() });

    /// <summary>add64: the sum of two 64-bit integers written in decimal.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSFtpU_add64W")]
    static IntPtr Add64(IntPtr h, IntPtr n1, IntPtr n2) => H.Str<SFtpObj>(h, o => checked(long.Parse(H.S(n1)) + long.Parse(H.S(n2))).ToString());

    static bool SendIgnore(SFtpObj o)
    {
        if (!o.SessionConnected) return o.Fail("Not connected.");
        o.Client.SendKeepAlive();
        return true;
    }

    static bool AppendBd(IntPtr bd, byte[] data)
    {
        H.Get<BinDataObj>(bd).Append(data);
        return true;
    }

    static byte[] SbBytes(IntPtr sb, string charset, bool bom)
    {
        Encoding e = Enc.Charset(charset);
        byte[] body = e.GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString());
        return bom ? e.GetPreamble().Length > 0 ? e.GetPreamble().Concat(body).ToArray() : new UTF8Encoding(true).GetPreamble().Concat(body).ToArray() : body;
    }

    /// <summary>Fsync: sends the handle's buffered writes to the server (SSH.NET has no fsync@openssh.com request).</summary>
    static bool Fsync(SFtpObj o, string handle)
    {
        o.File(handle).Flush();
        return true;
    }

    static string NoCreateTime(SFtpObj o)
    {
        o.Fail("SFTP version 3 (the version SSH.NET speaks) carries no creation time.");
        return null;
    }

    static string NoReadLink(SFtpObj o)
    {
        o.Fail("ReadLink: SSH.NET sends no SFTP readlink request.");
        return null;
    }

    static bool Done(Action a)
    {
        a();
        return true;
    }
}
