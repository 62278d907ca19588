// Part of the stand-in for the native library: ZipCrc.
// The CRC-32 of zip and gzip (SharpZipLib's Crc32), over strings, bytes, files and streamed chunks.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Checksum;

namespace StandIn;

public class ZipCrcObj : CkObj
{
    public Crc32 Stream = new Crc32();

    public static uint Of(byte[] data)
    {
        Crc32 c = new Crc32();
        c.Update(data);
        return (uint)c.Value;
    }
}

public static class ZipCrcExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new ZipCrcObj());

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_CrcStringW")]
    static uint CrcString(IntPtr h, IntPtr str, IntPtr charset) =>
        (uint)H.Int<ZipCrcObj>(h, o => (int)ZipCrcObj.Of(Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? "")), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_CalculateCrcW")]
    static uint CalculateCrc(IntPtr h, IntPtr data) => (uint)H.Int<ZipCrcObj>(h, o => (int)ZipCrcObj.Of(H.In(data)), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_FileCrcW")]
    static uint FileCrc(IntPtr h, IntPtr path) => (uint)H.Int<ZipCrcObj>(h, o => (int)ZipCrcObj.Of(File.ReadAllBytes(H.S(path))), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_BeginStreamW")]
    static void BeginStream(IntPtr h) => H.Get<ZipCrcObj>(h).Stream.Reset();

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_MoreDataW")]
    static void MoreData(IntPtr h, IntPtr data) => H.Get<ZipCrcObj>(h).Stream.Update(H.In(data));

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_EndStreamW")]
    static uint EndStream(IntPtr h) => (uint)H.Get<ZipCrcObj>(h).Stream.Value;

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_toHexW")]
    static IntPtr ToHex(IntPtr h, int crc) => H.Obj(h).Out(((uint)crc).ToString("X8"));
}
