// Part of the stand-in for the native library: SFtpFile.
// One remote file's attributes, as an SFTP (version 3) server reports them through SSH.NET.
using System;
using System.Runtime.InteropServices;
using Renci.SshNet.Sftp;

namespace StandIn;

public class SFtpFileObj : CkObj
{
    public string Filename = "";
    public string FileType = "unknown";
    public int Uid, Gid, Permissions;
    public long Size64;
    public DateTime LastAccessUtc, LastModifiedUtc;

    public static SFtpFileObj From(string name, SftpFileAttributes a) => new SFtpFileObj
    {
        Filename = name,
        FileType = a.IsRegularFile ? "regular" : a.IsDirectory ? "directory" : a.IsSymbolicLink ? "symLink" : a.IsSocket ? "socket"
            : a.IsCharacterDevice ? "charDevice" : a.IsBlockDevice ? "blockDevice" : a.IsNamedPipe ? "fifo" : "unknown",
        Uid = a.UserId,
        Gid = a.GroupId,
        Permissions = Mode(a),
        Size64 = a.Size,
        LastAccessUtc = a.LastAccessTimeUtc,
        LastModifiedUtc = a.LastWriteTimeUtc,
    };

    /// <summary>The POSIX permission bits (e.g. 0644) from the attributes.</summary>
    public static int Mode(SftpFileAttributes a)
    {
        bool[] bits = { a.OthersCanExecute, a.OthersCanWrite, a.OthersCanRead, a.GroupCanExecute, a.GroupCanWrite, a.GroupCanRead,
            a.OwnerCanExecute, a.OwnerCanWrite, a.OwnerCanRead, a.IsStickyBitSet, a.IsGroupIDBitSet, a.IsUIDBitSet };
        int m = 0;
        for (int i = 0; i < bits.Length; i++) if (bits[i]) m |= 1 << i;
        return m;
    }

    /// <summary>A time as an RFC 822 date string (GMT).</summary>
    public static string Rfc822(DateTime utc) => utc.ToString("ddd, dd MMM yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + " GMT";

    public bool Is(string type) => FileType == type;
}

public static class SFtpFileExports
{
    static SFtpFileObj O(IntPtr h) => H.Get<SFtpFileObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_CreateW")]
    static IntPtr Create() => H.New(new SFtpFileObj());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_filenameW")]
    static IntPtr Filename(IntPtr h) => O(h).Out(O(h).Filename);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_fileTypeW")]
    static IntPtr FileType(IntPtr h) => O(h).Out(O(h).FileType);

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getGidW")]
    static int Gid(IntPtr h) => O(h).Gid;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getUidW")]
    static int Uid(IntPtr h) => O(h).Uid;

    /// <summary>Version 3 of SFTP carries numeric ids only: the owner and group are those numbers.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_groupW")]
    static IntPtr Group(IntPtr h) => O(h).Out(O(h).Gid.ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_ownerW")]
    static IntPtr Owner(IntPtr h) => O(h).Out(O(h).Uid.ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsDirectoryW")]
    static int IsDirectory(IntPtr h) => H.B(O(h).Is("directory"));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsRegularW")]
    static int IsRegular(IntPtr h) => H.B(O(h).Is("regular"));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsSymLinkW")]
    static int IsSymLink(IntPtr h) => H.B(O(h).Is("symLink"));

    /// <summary>Read-only: nobody may write it (from the permission bits).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsReadOnlyW")]
    static int IsReadOnly(IntPtr h) => H.B((O(h).Permissions & 0x92) == 0);

    /// <summary>Hidden: a dot file, as Unix hides them.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsHiddenW")]
    static int IsHidden(IntPtr h) => H.B(O(h).Filename.StartsWith('.'));

    // The attribute bits below exist in SFTP version 6 only; a version 3 server (OpenSSH) never sets them.

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsAppendOnlyW")]
    static int IsAppendOnly(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsArchiveW")]
    static int IsArchive(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsCaseInsensitiveW")]
    static int IsCaseInsensitive(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsCompressedW")]
    static int IsCompressed(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsEncryptedW")]
    static int IsEncrypted(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsImmutableW")]
    static int IsImmutable(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsSparseW")]
    static int IsSparse(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsSyncW")]
    static int IsSync(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getIsSystemW")]
    static int IsSystem(IntPtr h) => 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getPermissionsW")]
    static int Permissions(IntPtr h) => O(h).Permissions;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getSize32W")]
    static int Size32(IntPtr h) => O(h).Size64 > int.MaxValue ? -1 : (int)O(h).Size64;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_getSize64W")]
    static long Size64(IntPtr h) => O(h).Size64;

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_sizeStrW")]
    static IntPtr SizeStr(IntPtr h) => O(h).Out(O(h).Size64.ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_lastAccessTimeStrW")]
    static IntPtr LastAccessTimeStr(IntPtr h) => O(h).Out(SFtpFileObj.Rfc822(O(h).LastAccessUtc));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_lastModifiedTimeStrW")]
    static IntPtr LastModifiedTimeStr(IntPtr h) => O(h).Out(SFtpFileObj.Rfc822(O(h).LastModifiedUtc));

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_GetLastAccessDtW")]
    static IntPtr GetLastAccessDt(IntPtr h) => H.New(new CkDateTimeObj { Utc = O(h).LastAccessUtc });

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_GetLastModifiedDtW")]
    static IntPtr GetLastModifiedDt(IntPtr h) => H.New(new CkDateTimeObj { Utc = O(h).LastModifiedUtc });

    /// <summary>SFTP version 3 carries no creation time: null (and "" for the string), LastMethodSuccess false.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_createTimeStrW")]
    static IntPtr CreateTimeStr(IntPtr h)
    {
        O(h).Fail("The server's SFTP version 3 attributes carry no creation time.");
        return O(h).Out("");
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSFtpFileU_GetCreateDtW")]
    static IntPtr GetCreateDt(IntPtr h)
    {
        O(h).Fail("The server's SFTP version 3 attributes carry no creation time.");
        return IntPtr.Zero;
    }
}
