// Part of the stand-in for the native library: Gzip.
// .gz files and buffers (RFC 1952) through System.IO.Compression.GZipStream; locked behind the licence check.
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace StandIn;

public class GzipObj : CkObj
{
    public override bool Locked => true;

    public static byte[] Compress(byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        using (GZipStream gz = new GZipStream(ms, CompressionLevel.Optimal, true)) gz.Write(data, 0, data.Length);
        return ms.ToArray();
    }

    public static byte[] Uncompress(byte[] data)
    {
        using MemoryStream ms = new MemoryStream(data);
        CheckMagic(ms);
        MemoryStream outStream = new MemoryStream();
        using (GZipStream gz = new GZipStream(ms, CompressionMode.Decompress)) gz.CopyTo(outStream);
        return outStream.ToArray();
    }

    /// <summary>A gzip member starts with 1F 8B; anything else is refused before inflating.</summary>
    public static void CheckMagic(Stream s)
    {
        int a = s.ReadByte(), b = s.ReadByte();
        if (a != 0x1F || b != 0x8B) throw new InvalidDataException("not gzip data: it does not start with the gzip signature 1F 8B");
        s.Position = 0;
    }
}

public static class GzipExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new GzipObj());

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h)
    {
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressFileW")]
    static int CompressFile(IntPtr h, IntPtr inFilename, IntPtr destPath) => H.Run<GzipObj>(h, o =>
    {
        using FileStream src = File.OpenRead(H.S(inFilename));
        using FileStream dst = File.Create(H.S(destPath));
        using GZipStream gz = new GZipStream(dst, CompressionLevel.Optimal);
        src.CopyTo(gz);
        return true;
    });

    /// <summary>Inflates a .gz file into destPath; on failure no partial destPath is left behind.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressFileW")]
    static int UncompressFile(IntPtr h, IntPtr srcPath, IntPtr destPath) => H.Run<GzipObj>(h, o =>
    {
        string dest = H.S(destPath);
        using FileStream src = File.OpenRead(H.S(srcPath));
        GzipObj.CheckMagic(src);
        try
        {
            using FileStream dst = File.Create(dest);
            using GZipStream gz = new GZipStream(src, CompressionMode.Decompress);
            gz.CopyTo(dst);
        }
        catch
        {
            File.Delete(dest);
            throw;
        }
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressStringW")]
    static int CompressString(IntPtr h, IntPtr inStr, IntPtr destCharset, IntPtr outBytes) =>
        H.Bytes<GzipObj>(h, outBytes, o => GzipObj.Compress(Enc.Charset(H.S(destCharset)).GetBytes(H.S(inStr) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_uncompressStringW")]
    static IntPtr UncompressString(IntPtr h, IntPtr inData, IntPtr inCharset) =>
        H.Str<GzipObj>(h, o => Enc.Charset(H.S(inCharset)).GetString(GzipObj.Uncompress(H.In(inData))));
}
