// Part of the stand-in for the native library: FileAccess.
// Whole-file text reads and writes, sizes, existence and deletion, and one open file read piece by piece.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace StandIn;

public class FileAccessObj : CkObj
{
    public FileStream Open;
    public bool EndOfFile;
    public bool LockFileOnOpen;
    /// <summary>Why the last open failed: 0 none, 1 not found, 2 access denied, 3 already exists, 4 in use, 5 other.</summary>
    public int FileOpenError;
    public string FileOpenErrorMsg = "";

    /// <summary>Opens a file as this object's open file, noting why an open fails.</summary>
    public bool OpenFile(string path, FileMode mode, System.IO.FileAccess access)
    {
        Close();
        EndOfFile = false;
        FileOpenError = 0;
        FileOpenErrorMsg = "";
        try
        {
            Open = new FileStream(path, mode, access, LockFileOnOpen ? FileShare.None : FileShare.ReadWrite);
            if (mode == FileMode.Append) Open.Seek(0, SeekOrigin.End);
            return true;
        }
        catch (Exception e)
        {
            FileOpenError = e is FileNotFoundException or DirectoryNotFoundException ? 1 : e is UnauthorizedAccessException ? 2
                : e is IOException && File.Exists(path) && mode == FileMode.CreateNew ? 3 : e is IOException ? 4 : 5;
            FileOpenErrorMsg = e.Message;
            return Fail(e.Message);
        }
    }

    /// <summary>The open file, or an error saying none is open.</summary>
    public FileStream F => Open ?? throw new InvalidOperationException("no file is open");

    public bool Write(byte[] b)
    {
        F.Write(b);
        return true;
    }

    public static DateTime Utc(CkDateTimeObj d) => DateTime.SpecifyKind(d.Utc, DateTimeKind.Utc);

    public void Close()
    {
        Open?.Dispose();
        Open = null;
    }

    /// <summary>The byte-order mark that the charset writes first, when asked for.</summary>
    public static byte[] Preamble(Encoding enc)
    {
        switch (enc.CodePage)
        {
            case 65001: return new byte[] { 0xEF, 0xBB, 0xBF };
            case 1200: return new byte[] { 0xFF, 0xFE };
            case 1201: return new byte[] { 0xFE, 0xFF };
            default: return enc.GetPreamble();
        }
    }
}

public static class FileAccessExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_CreateW")]
    static IntPtr Create() => H.New(new FileAccessObj());

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_DisposeW")]
    static void Dispose(IntPtr h)
    {
        H.Get<FileAccessObj>(h)?.Close();
        H.Free(h);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getEndOfFileW")]
    static int GetEndOfFile(IntPtr h) => H.B(H.Get<FileAccessObj>(h).EndOfFile);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_WriteEntireTextFileW")]
    static int WriteEntireTextFile(IntPtr h, IntPtr path, IntPtr text, IntPtr charset, int preamble) =>
        H.Run<FileAccessObj>(h, o =>
        {
            Encoding enc = Enc.Charset(H.S(charset));
            using FileStream f = new FileStream(H.S(path), FileMode.Create, System.IO.FileAccess.Write);
            if (preamble != 0) f.Write(FileAccessObj.Preamble(enc));
            f.Write(enc.GetBytes(H.S(text) ?? ""));
            return true;
        });

    /// <summary>Reads the file in the charset; a byte-order mark of that charset is dropped.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_readEntireTextFileW")]
    static IntPtr ReadEntireTextFile(IntPtr h, IntPtr path, IntPtr charset) =>
        H.Str<FileAccessObj>(h, o =>
        {
            Encoding enc = Enc.Charset(H.S(charset));
            byte[] data = File.ReadAllBytes(H.S(path));
            byte[] bom = FileAccessObj.Preamble(enc);
            int skip = bom.Length > 0 && data.AsSpan().StartsWith(bom) ? bom.Length : 0;
            return enc.GetString(data, skip, data.Length - skip);
        });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileSizeW")]
    static int FileSize(IntPtr h, IntPtr path) =>
        H.Int<FileAccessObj>(h, o => checked((int)new FileInfo(H.S(path)).Length));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileExistsW")]
    static int FileExists(IntPtr h, IntPtr path) =>
        H.Int<FileAccessObj>(h, o => H.B(File.Exists(H.S(path))), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileDeleteW")]
    static int FileDelete(IntPtr h, IntPtr path) =>
        H.Run<FileAccessObj>(h, o =>
        {
            string p = H.S(path);
            if (!File.Exists(p)) return o.Fail("FileDelete: no such file: " + p);
            File.Delete(p);
            return true;
        });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_OpenForReadW")]
    static int OpenForRead(IntPtr h, IntPtr path) =>
        H.Run<FileAccessObj>(h, o =>
        {
            o.Close();
            o.EndOfFile = false;
            o.Open = new FileStream(H.S(path), FileMode.Open, System.IO.FileAccess.Read, FileShare.Read);
            return true;
        });

    /// <summary>Reads up to max bytes from the open file; a read with nothing left fails.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileReadW")]
    static int FileRead(IntPtr h, int max, IntPtr outBytes) =>
        H.Bytes<FileAccessObj>(h, outBytes, o =>
        {
            if (o.Open == null) { o.Fail("FileRead: no file is open."); return null; }
            if (max < 0) { o.Fail("FileRead: maxNumBytes is negative."); return null; }
            if (o.Open.Position >= o.Open.Length)
            {
                o.EndOfFile = true;
                o.Fail("FileRead: already at the end of the file.");
                return null;
            }
            byte[] buf = new byte[max];
            int n = o.Open.ReadAtLeast(buf, max, false);
            o.EndOfFile = o.Open.Position >= o.Open.Length;
            return buf.AsSpan(0, n).ToArray();
        });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileCloseW")]
    static void FileClose(IntPtr h) => H.Get<FileAccessObj>(h)?.Close();

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    static FileAccessObj O(IntPtr h) => H.Get<FileAccessObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getLockFileOnOpenW")]
    static int GetLockFileOnOpen(IntPtr h) => H.B(O(h).LockFileOnOpen);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_putLockFileOnOpenW")]
    static void PutLockFileOnOpen(IntPtr h, int v) => O(h).LockFileOnOpen = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getFileOpenErrorW")]
    static int GetFileOpenError(IntPtr h) => O(h).FileOpenError;

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_fileOpenErrorMsgW")]
    static IntPtr FileOpenErrorMsg(IntPtr h) => O(h).Out(O(h).FileOpenErrorMsg);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_currentDirW")]
    static IntPtr CurrentDir(IntPtr h) => O(h).Out(Directory.GetCurrentDirectory());

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_SetCurrentDirW")]
    static int SetCurrentDir(IntPtr h, IntPtr dirPath) => H.Run<FileAccessObj>(h, o =>
    {
        Directory.SetCurrentDirectory(H.S(dirPath));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_OpenForAppendW")]
    static int OpenForAppend(IntPtr h, IntPtr path) => H.Run<FileAccessObj>(h, o => o.OpenFile(H.S(path), FileMode.Append, System.IO.FileAccess.Write));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_OpenForReadWriteW")]
    static int OpenForReadWrite(IntPtr h, IntPtr path) => H.Run<FileAccessObj>(h, o => o.OpenFile(H.S(path), FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_OpenForWriteW")]
    static int OpenForWrite(IntPtr h, IntPtr path) => H.Run<FileAccessObj>(h, o => o.OpenFile(H.S(path), FileMode.Create, System.IO.FileAccess.Write));

    /// <summary>
    /// Opens as CreateFile does: accessMode GENERIC_READ (0x80000000) and/or GENERIC_WRITE (0x40000000);
    /// createDisposition 1 CREATE_NEW, 2 CREATE_ALWAYS, 3 OPEN_EXISTING, 4 OPEN_ALWAYS, 5 TRUNCATE_EXISTING.
    /// A shareMode of 0 locks the file; attributes are not used on this system.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileOpenW")]
    static int FileOpen(IntPtr h, IntPtr path, uint accessMode, uint shareMode, uint createDisposition, uint attributes) => H.Run<FileAccessObj>(h, o =>
    {
        bool read = (accessMode & 0x80000000) != 0, write = (accessMode & 0x40000000) != 0;
        System.IO.FileAccess access = read && write ? System.IO.FileAccess.ReadWrite : write ? System.IO.FileAccess.Write : System.IO.FileAccess.Read;
        FileMode mode = createDisposition switch
        {
            1 => FileMode.CreateNew,
            2 => FileMode.Create,
            3 => FileMode.Open,
            4 => FileMode.OpenOrCreate,
            5 => FileMode.Truncate,
            _ => throw new ArgumentException("createDisposition " + createDisposition + " is not 1 to 5"),
        };
        bool keep = o.LockFileOnOpen;
        o.LockFileOnOpen = keep || shareMode == 0;
        try
        {
            return o.OpenFile(H.S(path), mode, access);
        }
        finally
        {
            o.LockFileOnOpen = keep;
        }
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileSeekW")]
    static int FileSeek(IntPtr h, int offset, int origin) => H.Run<FileAccessObj>(h, o =>
    {
        if (origin < 0 || origin > 2) return o.Fail("FileSeek: origin must be 0 (start), 1 (current) or 2 (end).");
        o.F.Seek(offset, (SeekOrigin)origin);
        o.EndOfFile = o.F.Position >= o.F.Length;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_TruncateW")]
    static int Truncate(IntPtr h) => H.Run<FileAccessObj>(h, o =>
    {
        o.F.SetLength(o.F.Position);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileWriteW")]
    static int FileWrite(IntPtr h, IntPtr data) => H.Run<FileAccessObj>(h, o => o.Write(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileWriteBdW")]
    static int FileWriteBd(IntPtr h, IntPtr bd, int offset, int numBytes) => H.Run<FileAccessObj>(h, o =>
    {
        byte[] d = H.Get<BinDataObj>(bd).Bytes();
        if (offset < 0 || offset > d.Length) return o.Fail("FileWriteBd: offset " + offset + " is outside the " + d.Length + " bytes.");
        int n = numBytes <= 0 ? d.Length - offset : Math.Min(numBytes, d.Length - offset);
        return o.Write(d.AsSpan(offset, n).ToArray());
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileReadBdW")]
    static int FileReadBd(IntPtr h, int maxNumBytes, IntPtr bd) => H.Run<FileAccessObj>(h, o =>
    {
        if (o.F.Position >= o.F.Length)
        {
            o.EndOfFile = true;
            return o.Fail("FileReadBd: already at the end of the file.");
        }
        byte[] buf = new byte[Math.Max(0, maxNumBytes)];
        int n = o.F.ReadAtLeast(buf, buf.Length, false);
        o.EndOfFile = o.F.Position >= o.F.Length;
        H.Get<BinDataObj>(bd).Append(buf.AsSpan(0, n).ToArray());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_AppendAnsiW")]
    static int AppendAnsi(IntPtr h, IntPtr text) => H.Run<FileAccessObj>(h, o => o.Write(Enc.Charset("windows-1252").GetBytes(H.S(text) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_AppendTextW")]
    static int AppendText(IntPtr h, IntPtr str, IntPtr charset) => H.Run<FileAccessObj>(h, o => o.Write(Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_AppendSbW")]
    static int AppendSb(IntPtr h, IntPtr sb, IntPtr charset) => H.Run<FileAccessObj>(h, o => o.Write(Enc.Charset(H.S(charset)).GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString())));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_AppendBdW")]
    static int AppendBd(IntPtr h, IntPtr bd) => H.Run<FileAccessObj>(h, o => o.Write(H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_AppendUnicodeBOMW")]
    static int AppendUnicodeBOM(IntPtr h) => H.Run<FileAccessObj>(h, o => o.Write(new byte[] { 0xFF, 0xFE }));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_AppendUtf8BOMW")]
    static int AppendUtf8BOM(IntPtr h) => H.Run<FileAccessObj>(h, o => o.Write(new byte[] { 0xEF, 0xBB, 0xBF }));

    /// <summary>The number of blockSize blocks in the open file (the last may be short).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_GetNumBlocksW")]
    static int GetNumBlocks(IntPtr h, int blockSize) => H.Int<FileAccessObj>(h, o =>
    {
        if (blockSize <= 0) throw new ArgumentException("blockSize must be positive");
        return (int)((o.F.Length + blockSize - 1) / blockSize);
    });

    static byte[] Block(FileAccessObj o, int blockIndex, int blockSize)
    {
        if (blockIndex < 0 || blockSize <= 0) throw new ArgumentException("blockIndex must be 0 or more and blockSize positive");
        long start = (long)blockIndex * blockSize;
        if (start >= o.F.Length) throw new ArgumentOutOfRangeException(nameof(blockIndex), "block " + blockIndex + " starts past the end of the file");
        o.F.Position = start;
        byte[] buf = new byte[blockSize];
        int n = o.F.ReadAtLeast(buf, blockSize, false);
        o.EndOfFile = o.F.Position >= o.F.Length;
        return buf.AsSpan(0, n).ToArray();
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_ReadBlockW")]
    static int ReadBlock(IntPtr h, int blockIndex, int blockSize, IntPtr outBytes) => H.Bytes<FileAccessObj>(h, outBytes, o => Block(o, blockIndex, blockSize));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_ReadBlockBdW")]
    static int ReadBlockBd(IntPtr h, int blockIndex, int blockSize, IntPtr bd) => H.Run<FileAccessObj>(h, o =>
    {
        H.Get<BinDataObj>(bd).Append(Block(o, blockIndex, blockSize));
        return true;
    });

    /// <summary>
    /// From the open file (from its start when startAtBeginning), finds the next beginMarker...endMarker
    /// fragment, appends it with its markers to sb and moves past it: 1 found, 0 no more fragments, -1 error.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_ReadNextFragmentW")]
    static int ReadNextFragment(IntPtr h, int startAtBeginning, IntPtr beginMarker, IntPtr endMarker, IntPtr charset, IntPtr sb) => H.Int<FileAccessObj>(h, o =>
    {
        Encoding enc = Enc.Charset(H.S(charset));
        if (startAtBeginning != 0) o.F.Position = 0;
        long pos = o.F.Position;
        byte[] rest = new byte[o.F.Length - pos];
        o.F.ReadExactly(rest);
        byte[] b = enc.GetBytes(H.S(beginMarker) ?? ""), e = enc.GetBytes(H.S(endMarker) ?? "");
        int i = rest.AsSpan().IndexOf(b);
        int j = i < 0 ? -1 : rest.AsSpan(i + b.Length).IndexOf(e);
        if (i < 0 || j < 0)
        {
            o.F.Position = o.F.Length;
            o.EndOfFile = true;
            return 0;
        }
        int end = i + b.Length + j + e.Length;
        H.Get<StringBuilderObj>(sb).Text.Append(enc.GetString(rest, i, end - i));
        o.F.Position = pos + end;
        o.EndOfFile = o.F.Position >= o.F.Length;
        return 1;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_ReadEntireFileW")]
    static int ReadEntireFile(IntPtr h, IntPtr path, IntPtr outBytes) => H.Bytes<FileAccessObj>(h, outBytes, o => File.ReadAllBytes(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_WriteEntireFileW")]
    static int WriteEntireFile(IntPtr h, IntPtr path, IntPtr data) => H.Run<FileAccessObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), H.In(data));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_readBinaryToEncodedW")]
    static IntPtr ReadBinaryToEncoded(IntPtr h, IntPtr path, IntPtr encoding) => H.Str<FileAccessObj>(h, o => Enc.Encode(File.ReadAllBytes(H.S(path)), H.S(encoding)));

    /// <summary>Replaces every occurrence in the file (read and written in charset); returns the count, -1 on failure.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_ReplaceStringsW")]
    static int ReplaceStrings(IntPtr h, IntPtr path, IntPtr charset, IntPtr existing, IntPtr replacement) => H.Int<FileAccessObj>(h, o =>
    {
        string p = H.S(path), find = H.S(existing) ?? "";
        if (find == "") throw new ArgumentException("no string to replace given");
        Encoding enc = Enc.Charset(H.S(charset));
        string text = enc.GetString(File.ReadAllBytes(p));
        int count = (text.Length - text.Replace(find, "").Length) / find.Length;
        if (count > 0) File.WriteAllBytes(p, enc.GetBytes(text.Replace(find, H.S(replacement) ?? "")));
        return count;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_DirAutoCreateW")]
    static int DirAutoCreate(IntPtr h, IntPtr filePath) => H.Run<FileAccessObj>(h, o =>
    {
        string d = Path.GetDirectoryName(Path.GetFullPath(H.S(filePath)));
        if (d != null) Directory.CreateDirectory(d);
        return true;
    });

    /// <summary>Creates one directory; its parent must exist. An existing directory is fine.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_DirCreateW")]
    static int DirCreate(IntPtr h, IntPtr dirPath) => H.Run<FileAccessObj>(h, o =>
    {
        string d = Path.GetFullPath(H.S(dirPath));
        string parent = Path.GetDirectoryName(d);
        if (parent != null && !Directory.Exists(parent)) return o.Fail("DirCreate: the parent directory " + parent + " does not exist.");
        Directory.CreateDirectory(d);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_DirEnsureExistsW")]
    static int DirEnsureExists(IntPtr h, IntPtr dirPath) => H.Run<FileAccessObj>(h, o => Directory.CreateDirectory(H.S(dirPath)).Exists);

    /// <summary>Deletes an empty directory.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_DirDeleteW")]
    static int DirDelete(IntPtr h, IntPtr dirPath) => H.Run<FileAccessObj>(h, o =>
    {
        Directory.Delete(H.S(dirPath), false);
        return true;
    });

    /// <summary>Deletes a directory and everything below it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_TreeDeleteW")]
    static int TreeDelete(IntPtr h, IntPtr path) => H.Run<FileAccessObj>(h, o =>
    {
        Directory.Delete(H.S(path), true);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileContentsEqualW")]
    static int FileContentsEqual(IntPtr h, IntPtr path1, IntPtr path2) => H.Run<FileAccessObj>(h, o => File.ReadAllBytes(H.S(path1)).AsSpan().SequenceEqual(File.ReadAllBytes(H.S(path2))));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileCopyW")]
    static int FileCopy(IntPtr h, IntPtr existing, IntPtr newPath, int failIfExists) => H.Run<FileAccessObj>(h, o =>
    {
        File.Copy(H.S(existing), H.S(newPath), failIfExists == 0);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileRenameW")]
    static int FileRename(IntPtr h, IntPtr existing, IntPtr newPath) => H.Run<FileAccessObj>(h, o =>
    {
        File.Move(H.S(existing), H.S(newPath));
        return true;
    });

    /// <summary>1 when the file exists, 0 when it does not, -1 when that can't be told.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileExists3W")]
    static int FileExists3(IntPtr h, IntPtr path) => H.Int<FileAccessObj>(h, o =>
    {
        FileInfo f = new FileInfo(H.S(path));
        if (f.Exists) return 1;
        string d = f.DirectoryName;
        return d == null || Directory.Exists(d) ? 0 : -1;
    });

    /// <summary>1 regular file, 2 directory, 3 symbolic link, 4 something else, -1 nothing there.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_FileTypeW")]
    static int FileType(IntPtr h, IntPtr path) => H.Int<FileAccessObj>(h, o =>
    {
        FileSystemInfo f = new FileInfo(H.S(path));
        if (!f.Exists && !Directory.Exists(H.S(path)) && f.LinkTarget == null) return -1;
        if (f.LinkTarget != null) return 3;
        if (Directory.Exists(H.S(path))) return 2;
        return (f.Attributes & (FileAttributes.Device | FileAttributes.System)) != 0 ? 4 : 1;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_fileSizeStrW")]
    static IntPtr FileSizeStr(IntPtr h, IntPtr path) => H.Str<FileAccessObj>(h, o => new FileInfo(H.S(path)).Length.ToString(System.Globalization.CultureInfo.InvariantCulture));

    /// <summary>A block ID: the index as a decimal number zero-padded to length digits, in the encoding (e.g. base64).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_genBlockIdW")]
    static IntPtr GenBlockId(IntPtr h, int index, int length, IntPtr encoding) =>
        H.Str<FileAccessObj>(h, o => Enc.Encode(Encoding.ASCII.GetBytes(index.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(length, '0')), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getDirectoryNameW")]
    static IntPtr GetDirectoryName(IntPtr h, IntPtr path) => H.Str<FileAccessObj>(h, o => Path.GetDirectoryName(H.S(path)) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getExtensionW")]
    static IntPtr GetExtension(IntPtr h, IntPtr path) => H.Str<FileAccessObj>(h, o => Path.GetExtension(H.S(path)) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getFileNameW")]
    static IntPtr GetFileName(IntPtr h, IntPtr path) => H.Str<FileAccessObj>(h, o => Path.GetFileName(H.S(path)) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getFileNameWithoutExtensionW")]
    static IntPtr GetFileNameWithoutExtension(IntPtr h, IntPtr path) => H.Str<FileAccessObj>(h, o => Path.GetFileNameWithoutExtension(H.S(path)) ?? "");

    /// <summary>A path in dirPath, starting with prefix, that names no existing file.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_getTempFilenameW")]
    static IntPtr GetTempFilename(IntPtr h, IntPtr dirPath, IntPtr prefix) => H.Str<FileAccessObj>(h, o =>
    {
        string d = string.IsNullOrEmpty(H.S(dirPath)) ? Path.GetTempPath() : H.S(dirPath);
        string p;
        do p = Path.Combine(d, (H.S(prefix) ?? "") + Path.GetRandomFileName().Replace(".", "") + ".tmp");
        while (File.Exists(p));
        return p;
    });

    /// <summary>which: 0 creation, 1 last access, 2 last modification.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_GetFileTimeW")]
    static IntPtr GetFileTime(IntPtr h, IntPtr path, int which) => H.NewObj<FileAccessObj>(h, o =>
    {
        string p = H.S(path);
        if (!File.Exists(p) && !Directory.Exists(p)) throw new FileNotFoundException("no such file: " + p);
        DateTime t = which switch
        {
            0 => File.GetCreationTimeUtc(p),
            1 => File.GetLastAccessTimeUtc(p),
            2 => File.GetLastWriteTimeUtc(p),
            _ => throw new ArgumentException("which must be 0 (created), 1 (last access) or 2 (last modified)"),
        };
        return new CkDateTimeObj { Utc = t };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_GetLastModifiedW")]
    static IntPtr GetLastModified(IntPtr h, IntPtr path) => H.NewObj<FileAccessObj>(h, o =>
    {
        string p = H.S(path);
        if (!File.Exists(p) && !Directory.Exists(p)) throw new FileNotFoundException("no such file: " + p);
        return new CkDateTimeObj { Utc = File.GetLastWriteTimeUtc(p) };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_SetLastModifiedW")]
    static int SetLastModified(IntPtr h, IntPtr path, IntPtr lastModified) => H.Run<FileAccessObj>(h, o =>
    {
        File.SetLastWriteTimeUtc(H.S(path), FileAccessObj.Utc(H.Get<CkDateTimeObj>(lastModified)));
        return true;
    });

    /// <summary>Sets the times that are given (a null CkDateTime leaves that time as it is).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_SetFileTimesW")]
    static int SetFileTimes(IntPtr h, IntPtr path, IntPtr createTime, IntPtr lastAccessTime, IntPtr lastModTime) => H.Run<FileAccessObj>(h, o =>
    {
        string p = H.S(path);
        if (!File.Exists(p)) return o.Fail("SetFileTimes: no such file: " + p);
        if (H.Get<CkDateTimeObj>(createTime) is CkDateTimeObj c) File.SetCreationTimeUtc(p, FileAccessObj.Utc(c));
        if (H.Get<CkDateTimeObj>(lastAccessTime) is CkDateTimeObj a) File.SetLastAccessTimeUtc(p, FileAccessObj.Utc(a));
        if (H.Get<CkDateTimeObj>(lastModTime) is CkDateTimeObj m) File.SetLastWriteTimeUtc(p, FileAccessObj.Utc(m));
        return true;
    });

    /// <summary>Writes the file in parts of partSize bytes: destDir/partPrefix1.partExtension, 2, ...</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_SplitFileW")]
    static int SplitFile(IntPtr h, IntPtr fileToSplit, IntPtr partPrefix, IntPtr partExtension, int partSize, IntPtr destDir) => H.Run<FileAccessObj>(h, o =>
    {
        if (partSize <= 0) return o.Fail("SplitFile: partSize must be positive.");
        using FileStream f = File.OpenRead(H.S(fileToSplit));
        byte[] buf = new byte[partSize];
        int n, i = 0;
        while ((n = f.ReadAtLeast(buf, partSize, false)) > 0)
            File.WriteAllBytes(Path.Combine(H.S(destDir), H.S(partPrefix) + (++i) + "." + H.S(partExtension)), buf.AsSpan(0, n).ToArray());
        return true;
    });

    /// <summary>Joins partPrefix1.partExtension, 2, ... from partsDirPath, in order, into reassembledFilename.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_ReassembleFileW")]
    static int ReassembleFile(IntPtr h, IntPtr partsDirPath, IntPtr partPrefix, IntPtr partExtension, IntPtr reassembledFilename) => H.Run<FileAccessObj>(h, o =>
    {
        string part(int i) => Path.Combine(H.S(partsDirPath), H.S(partPrefix) + i + "." + H.S(partExtension));
        if (!File.Exists(part(1))) return o.Fail("ReassembleFile: there is no first part " + part(1));
        using FileStream outFile = File.Create(H.S(reassembledFilename));
        for (int i = 1; File.Exists(part(i)); i++) outFile.Write(File.ReadAllBytes(part(i)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_SymlinkCreateW")]
    static int SymlinkCreate(IntPtr h, IntPtr targetPath, IntPtr linkPath) => H.Run<FileAccessObj>(h, o => File.CreateSymbolicLink(H.S(linkPath), H.S(targetPath)) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkFileAccessU_symlinkTargetW")]
    static IntPtr SymlinkTarget(IntPtr h, IntPtr linkPath) => H.Str<FileAccessObj>(h, o =>
    {
        string t = new FileInfo(H.S(linkPath)).LinkTarget;
        if (t == null) o.Fail("SymlinkTarget: " + H.S(linkPath) + " is not a symbolic link.");
        return t;
    });
}
