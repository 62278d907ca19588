// Part of the stand-in for the native library: BinData.
// A growable byte buffer with encoded views and file I/O.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace StandIn;

public class BinDataObj : CkObj
{
    public MemoryStream Data = new MemoryStream();

    public void Append(byte[] b) => Data.Write(b, 0, b.Length);

    public byte[] Bytes() => Data.ToArray();
}

public static class BinDataExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_CreateW")]
    static IntPtr Create() => H.New(new BinDataObj());

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_getNumBytesW")]
    static int GetNumBytes(IntPtr h) => (int)H.Get<BinDataObj>(h).Data.Length;

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendStringW")]
    static int AppendString(IntPtr h, IntPtr str, IntPtr charset) => H.Run<BinDataObj>(h, o =>
    {
        o.Append(Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? ""));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendEncodedW")]
    static int AppendEncoded(IntPtr h, IntPtr encData, IntPtr encoding) => H.Run<BinDataObj>(h, o =>
    {
        o.Append(Enc.Decode(H.S(encData), H.S(encoding)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_getEncodedW")]
    static IntPtr GetEncoded(IntPtr h, IntPtr encoding) => H.Str<BinDataObj>(h, o => Enc.Encode(o.Bytes(), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_GetBinaryW")]
    static int GetBinary(IntPtr h, IntPtr outBytes) => H.Bytes<BinDataObj>(h, outBytes, o => o.Bytes());

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_ContentsEqualW")]
    static int ContentsEqual(IntPtr h, IntPtr other) => H.Int<BinDataObj>(h, o =>
    {
        BinDataObj b = H.Get<BinDataObj>(other);
        if (b == null) return H.B(o.Fail("ContentsEqual: no BinData given"));
        return H.B(o.Bytes().AsSpan().SequenceEqual(b.Bytes()));
    }, 0);

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_WriteFileW")]
    static int WriteFile(IntPtr h, IntPtr path) => H.Run<BinDataObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), o.Bytes());
        return true;
    });

    /// <summary>Replaces the contents with the file's bytes.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_LoadFileW")]
    static int LoadFile(IntPtr h, IntPtr path) => H.Run<BinDataObj>(h, o =>
    {
        byte[] b = File.ReadAllBytes(H.S(path));
        o.Data = new MemoryStream();
        o.Append(b);
        return true;
    });
}
