// Part of the stand-in for the native library: Compression.
// Deflate, zlib and bzip2 of strings and bytes, with the text encodings of Core.cs.
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace StandIn;

public class CompressionObj : CkObj
{
    public override bool Locked => true;
    public string Algorithm = "deflate";
    public string Charset = "utf-8";
    public string EncodingMode = "base64";
    public int DeflateLevel = 6;

    public byte[] Compress(byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        ZLibCompressionOptions level = new ZLibCompressionOptions { CompressionLevel = Math.Clamp(DeflateLevel, 0, 9) };
        switch ((Algorithm ?? "").ToLowerInvariant())
        {
            case "deflate":
                using (DeflateStream d = new DeflateStream(ms, level, true)) d.Write(data);
                break;
            case "zlib":
                using (ZLibStream z = new ZLibStream(ms, level, true)) z.Write(data);
                break;
            case "bzip2":
                return Bz2Obj.Compress(data);
            default:
                throw new NotSupportedException("Unsupported compression algorithm: " + Algorithm);
        }
        return ms.ToArray();
    }

    public byte[] Decompress(byte[] data)
    {
        MemoryStream input = new MemoryStream(data);
        MemoryStream ms = new MemoryStream();
        switch ((Algorithm ?? "").ToLowerInvariant())
        {
            case "deflate":
                using (DeflateStream d = new DeflateStream(input, CompressionMode.Decompress)) d.CopyTo(ms);
                break;
            case "zlib":
                using (ZLibStream z = new ZLibStream(input, CompressionMode.Decompress)) z.CopyTo(ms);
                break;
            case "bzip2":
                return Bz2Obj.Uncompress(data);
            default:
                throw new NotSupportedException("Unsupported compression algorithm: " + Algorithm);
        }
        return ms.ToArray();
    }
}

public static class CompressionExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new CompressionObj());

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_algorithmW")]
    static IntPtr GetAlgorithm(IntPtr h) => H.Get<CompressionObj>(h).Out(H.Get<CompressionObj>(h).Algorithm);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putAlgorithmW")]
    static void PutAlgorithm(IntPtr h, IntPtr v) => H.Get<CompressionObj>(h).Algorithm = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_charsetW")]
    static IntPtr GetCharset(IntPtr h) => H.Get<CompressionObj>(h).Out(H.Get<CompressionObj>(h).Charset);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putCharsetW")]
    static void PutCharset(IntPtr h, IntPtr v) => H.Get<CompressionObj>(h).Charset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_encodingModeW")]
    static IntPtr GetEncodingMode(IntPtr h) => H.Get<CompressionObj>(h).Out(H.Get<CompressionObj>(h).EncodingMode);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putEncodingModeW")]
    static void PutEncodingMode(IntPtr h, IntPtr v) => H.Get<CompressionObj>(h).EncodingMode = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getDeflateLevelW")]
    static int GetDeflateLevel(IntPtr h) => H.Get<CompressionObj>(h).DeflateLevel;

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putDeflateLevelW")]
    static void PutDeflateLevel(IntPtr h, int v) => H.Get<CompressionObj>(h).DeflateLevel = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_compressStringENCW")]
    static IntPtr CompressStringENC(IntPtr h, IntPtr str) =>
        H.Str<CompressionObj>(h, o => Enc.Encode(o.Compress(Enc.Charset(o.Charset).GetBytes(H.S(str) ?? "")), o.EncodingMode));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_decompressStringENCW")]
    static IntPtr DecompressStringENC(IntPtr h, IntPtr str) =>
        H.Str<CompressionObj>(h, o => Enc.Charset(o.Charset).GetString(o.Decompress(Enc.Decode(H.S(str), o.EncodingMode))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBytesW")]
    static int CompressBytes(IntPtr h, IntPtr data, IntPtr outBytes) =>
        H.Bytes<CompressionObj>(h, outBytes, o => o.Compress(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBytesW")]
    static int DecompressBytes(IntPtr h, IntPtr data, IntPtr outBytes) =>
        H.Bytes<CompressionObj>(h, outBytes, o => o.Decompress(H.In(data)));
}
