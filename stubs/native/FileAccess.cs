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
}
