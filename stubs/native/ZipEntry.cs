// Part of the stand-in for the native library: ZipEntry.
// One entry of a Zip object: its name, size and data, extraction, and the walk to the next entry.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace StandIn;

public class ZipEntryObj : CkObj
{
    /// <summary>The zip this entry belongs to (null for an entry made on its own).</summary>
    public ZipObj Zip;
    public ZipItem Item = new ZipItem();

    public ZipEntryObj Next()
    {
        if (Zip == null) return null;
        return Zip.Entry(Zip.Items.IndexOf(Item) + 1);
    }
}

public static class ZipEntryExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new ZipEntryObj());

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_fileNameW")]
    static IntPtr GetFileName(IntPtr h) => H.Obj(h).Out(H.Get<ZipEntryObj>(h).Item.Name);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getIsDirectoryW")]
    static int GetIsDirectory(IntPtr h) => H.B(H.Get<ZipEntryObj>(h).Item.IsDir);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getUncompressedLengthW")]
    static uint GetUncompressedLength(IntPtr h) => (uint)H.Get<ZipEntryObj>(h).Item.Data.Length;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getUncompressedLength64W")]
    static long GetUncompressedLength64(IntPtr h) => H.Get<ZipEntryObj>(h).Item.Data.Length;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_NextEntryW")]
    static IntPtr NextEntry(IntPtr h) => H.NewObj<ZipEntryObj>(h, o => o.Next());

    /// <summary>lineEndingBehavior: 0 leaves line endings, 1 makes them LF, 2 makes them CRLF.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_unzipToStringW")]
    static IntPtr UnzipToString(IntPtr h, int lineEndingBehavior, IntPtr charset) => H.Str<ZipEntryObj>(h, o =>
    {
        string s = Enc.Charset(H.S(charset)).GetString(o.Item.Data);
        if (lineEndingBehavior == 1) s = s.Replace("\r\n", "\n");
        if (lineEndingBehavior == 2) s = s.Replace("\r\n", "\n").Replace("\n", "\r\n");
        return s;
    });

    /// <summary>Writes the entry into dir under its file name alone, without the entry's folders.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_ExtractIntoW")]
    static int ExtractInto(IntPtr h, IntPtr dir) => H.Run<ZipEntryObj>(h, o =>
    {
        string d = H.S(dir);
        Directory.CreateDirectory(d);
        if (o.Item.IsDir) return true;
        File.WriteAllBytes(Path.Combine(d, Path.GetFileName(o.Item.Name)), o.Item.Data);
        return true;
    });
}
