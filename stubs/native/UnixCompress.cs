// Part of the stand-in for the native library: UnixCompress.
// .Z files (the LZW format of compress(1)): written by the encoder below, read by SharpZipLib's LzwInputStream.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Lzw;

namespace StandIn;

public class UnixCompressObj : CkObj
{
    public override bool Locked => true;

    public static byte[] Uncompress(byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        using (LzwInputStream z = new LzwInputStream(new MemoryStream(data))) z.CopyTo(ms);
        return ms.ToArray();
    }
}

/// <summary>
/// The compress(1) encoder: header 1F 9D and a flags byte (block mode, 16-bit codes at most), then
/// codes of 9 to 16 bits, low bit first. The width grows where the reader's does. No CLEAR code is
/// sent (a full table just stops growing), so each width carries a whole number of eight-code groups
/// and the readers' group padding never comes into play.
/// </summary>
public static class Lzw
{
    const int MaxBits = 16;
    const int MaxMaxCode = 1 << MaxBits;
    const int First = 257;

    public static byte[] Compress(byte[] data)
    {
        MemoryStream output = new MemoryStream();
        output.WriteByte(0x1F);
        output.WriteByte(0x9D);
        output.WriteByte(0x80 | MaxBits);
        if (data.Length == 0) return output.ToArray();

        Writer w = new Writer(output);
        Dictionary<int, int> table = new Dictionary<int, int>();
        int next = First;
        int prefix = data[0];
        for (int i = 1; i < data.Length; i++)
        {
            int key = (prefix << 8) | data[i];
            if (table.TryGetValue(key, out int code))
            {
                prefix = code;
                continue;
            }
            w.Emit(prefix);
            if (next < MaxMaxCode) table[key] = next++;
            prefix = data[i];
        }
        w.Emit(prefix);
        w.Flush();
        return output.ToArray();
    }

    /// <summary>Writes codes, tracking the reader's table size so that the width grows where the reader's does.</summary>
    class Writer
    {
        readonly Stream output;
        int width = 9;
        int maxCode = (1 << 9) - 1;
        int readerNext = First;
        long codes;
        ulong buffer;
        int bufferBits;

        public Writer(Stream output)
        {
            this.output = output;
        }

        public void Emit(int code)
        {
            Put(code, width);
            // The reader adds a table entry for every code but the first.
            if (codes > 0 && readerNext < MaxMaxCode) readerNext++;
            codes++;
            if (readerNext > maxCode)
            {
                width++;
                maxCode = width == MaxBits ? MaxMaxCode : (1 << width) - 1;
            }
        }

        void Put(int value, int bits)
        {
            while (bits > 0)
            {
                int n = Math.Min(bits, 16);
                buffer |= (ulong)(value & ((1 << n) - 1)) << bufferBits;
                bufferBits += n;
                value >>= n;
                bits -= n;
                while (bufferBits >= 8)
                {
                    output.WriteByte((byte)buffer);
                    buffer >>= 8;
                    bufferBits -= 8;
                }
            }
        }

        public void Flush()
        {
            if (bufferBits > 0) output.WriteByte((byte)buffer);
            buffer = 0;
            bufferBits = 0;
        }
    }
}

public static class UnixCompressExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new UnixCompressObj());

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressFileW")]
    static int CompressFile(IntPtr h, IntPtr inPath, IntPtr destPath) => H.Run<UnixCompressObj>(h, o =>
    {
        File.WriteAllBytes(H.S(destPath), Lzw.Compress(File.ReadAllBytes(H.S(inPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileW")]
    static int UncompressFile(IntPtr h, IntPtr inPath, IntPtr destPath) => H.Run<UnixCompressObj>(h, o =>
    {
        File.WriteAllBytes(H.S(destPath), UnixCompressObj.Uncompress(File.ReadAllBytes(H.S(inPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressStringW")]
    static int CompressString(IntPtr h, IntPtr str, IntPtr charset, IntPtr outBytes) =>
        H.Bytes<UnixCompressObj>(h, outBytes, o => Lzw.Compress(Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_uncompressStringW")]
    static IntPtr UncompressString(IntPtr h, IntPtr data, IntPtr charset) =>
        H.Str<UnixCompressObj>(h, o => Enc.Charset(H.S(charset)).GetString(UnixCompressObj.Uncompress(H.In(data))));
}
