// Part of the stand-in for the native library: Bz2.
// bzip2 files and memory buffers through SharpZipLib's BZip2 streams.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.BZip2;

namespace StandIn;

public class Bz2Obj : CkObj
{
    public override bool Locked => true;

    public static byte[] Compress(byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        BZip2.Compress(new MemoryStream(data), ms, false, 9);
        return ms.ToArray();
    }

    public static byte[] Uncompress(byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        BZip2.Decompress(new MemoryStream(data), ms, false);
        return ms.ToArray();
    }
}

public static class Bz2Exports
{
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new Bz2Obj());

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressFileW")]
    static int CompressFile(IntPtr h, IntPtr inPath, IntPtr toPath) => H.Run<Bz2Obj>(h, o =>
    {
        File.WriteAllBytes(H.S(toPath), Bz2Obj.Compress(File.ReadAllBytes(H.S(inPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressFileW")]
    static int UncompressFile(IntPtr h, IntPtr inPath, IntPtr toPath) => H.Run<Bz2Obj>(h, o =>
    {
        File.WriteAllBytes(H.S(toPath), Bz2Obj.Uncompress(File.ReadAllBytes(H.S(inPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressMemoryW")]
    static int CompressMemory(IntPtr h, IntPtr data, IntPtr outBytes) =>
        H.Bytes<Bz2Obj>(h, outBytes, o => Bz2Obj.Compress(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressMemoryW")]
    static int UncompressMemory(IntPtr h, IntPtr data, IntPtr outBytes) =>
        H.Bytes<Bz2Obj>(h, outBytes, o => Bz2Obj.Uncompress(H.In(data)));
}
