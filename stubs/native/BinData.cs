// Part of the stand-in for the native library: BinData.
// A growable byte buffer with encoded views and file I/O.
using System;
using System.Buffers.Binary;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace StandIn;

public class BinDataObj : CkObj
{
    public MemoryStream Data = new MemoryStream();

    public void Append(byte[] b) => Data.Write(b, 0, b.Length);

    public byte[] Bytes() => Data.ToArray();

    public void Load(byte[] b)
    {
        Data = new MemoryStream();
        Append(b);
    }

    /// <summary>numBytes bytes from offset, or null (with the reason) when the range is outside the data.</summary>
    public byte[] Chunk(int offset, int numBytes)
    {
        byte[] d = Bytes();
        if (offset < 0 || numBytes < 0 || offset + numBytes > d.Length)
        {
            Fail("The chunk at offset " + offset + " of " + numBytes + " bytes is outside the " + d.Length + " bytes.");
            return null;
        }
        return d.AsSpan(offset, numBytes).ToArray();
    }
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

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendBdW")]
    static int AppendBd(IntPtr h, IntPtr bd)
    {
        byte[] b = H.Get<BinDataObj>(bd).Bytes();
        return H.Run<BinDataObj>(h, o =>
        {
            o.Append(b);
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendBinaryW")]
    static int AppendBinary(IntPtr h, IntPtr data) => H.Run<BinDataObj>(h, o =>
    {
        o.Append(H.In(data));
        return true;
    });

    /// <summary>The byte-order mark of the charset (utf-8, utf-16/unicode, utf-16be, utf-32...).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendBomW")]
    static int AppendBom(IntPtr h, IntPtr charset) => H.Run<BinDataObj>(h, o =>
    {
        string cs = (H.S(charset) ?? "").ToLowerInvariant();
        Encoding enc = cs is "utf-8" or "utf8" ? new UTF8Encoding(true) : cs is "unicode" or "utf-16" or "utf-16le" ? new UnicodeEncoding(false, true) : Enc.Charset(cs);
        byte[] bom = enc.GetPreamble();
        if (bom.Length == 0) return o.Fail("AppendBom: the charset " + cs + " has no byte-order mark.");
        o.Append(bom);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendByteW")]
    static int AppendByte(IntPtr h, int byteValue) => H.Run<BinDataObj>(h, o =>
    {
        if (byteValue < 0 || byteValue > 255) return o.Fail("AppendByte: " + byteValue + " is not a byte value (0-255).");
        o.Data.WriteByte((byte)byteValue);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendEncodedSbW")]
    static int AppendEncodedSb(IntPtr h, IntPtr sb, IntPtr encoding) => H.Run<BinDataObj>(h, o =>
    {
        o.Append(Enc.Decode(H.Get<StringBuilderObj>(sb).Text.ToString(), H.S(encoding)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendInt2W")]
    static int AppendInt2(IntPtr h, int value, int littleEndian) => H.Run<BinDataObj>(h, o =>
    {
        byte[] b = new byte[2];
        if (littleEndian != 0) BinaryPrimitives.WriteInt16LittleEndian(b, (short)value);
        else BinaryPrimitives.WriteInt16BigEndian(b, (short)value);
        o.Append(b);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendInt4W")]
    static int AppendInt4(IntPtr h, int value, int littleEndian) => H.Run<BinDataObj>(h, o =>
    {
        byte[] b = new byte[4];
        if (littleEndian != 0) BinaryPrimitives.WriteInt32LittleEndian(b, value);
        else BinaryPrimitives.WriteInt32BigEndian(b, value);
        o.Append(b);
        return true;
    });

    /// <summary>Appends str in charset, cut or padded to fieldLen bytes with spaces (padWithSpace) or NUL bytes.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendPaddedW")]
    static int AppendPadded(IntPtr h, IntPtr str, IntPtr charset, int padWithSpace, int fieldLen) => H.Run<BinDataObj>(h, o =>
    {
        if (fieldLen < 0) return o.Fail("AppendPadded: fieldLen is negative.");
        byte[] b = Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? "");
        byte[] field = new byte[fieldLen];
        if (padWithSpace != 0) Array.Fill(field, (byte)' ');
        Array.Copy(b, field, Math.Min(b.Length, fieldLen));
        o.Append(field);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_AppendSbW")]
    static int AppendSb(IntPtr h, IntPtr sb, IntPtr charset) => H.Run<BinDataObj>(h, o =>
    {
        o.Append(Enc.Charset(H.S(charset)).GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString()));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_ClearW")]
    static int Clear(IntPtr h) => H.Run<BinDataObj>(h, o =>
    {
        o.Data = new MemoryStream();
        return true;
    });

    /// <summary>Overwrites the buffer with zeros before dropping it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_SecureClearW")]
    static int SecureClear(IntPtr h) => H.Run<BinDataObj>(h, o =>
    {
        Array.Clear(o.Data.GetBuffer());
        o.Data = new MemoryStream();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_GetBinaryChunkW")]
    static int GetBinaryChunk(IntPtr h, int offset, int numBytes, IntPtr outBytes) => H.Bytes<BinDataObj>(h, outBytes, o => o.Chunk(offset, numBytes));

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_getEncodedChunkW")]
    static IntPtr GetEncodedChunk(IntPtr h, int offset, int numBytes, IntPtr encoding) => H.Str<BinDataObj>(h, o =>
    {
        byte[] c = o.Chunk(offset, numBytes);
        return c == null ? null : Enc.Encode(c, H.S(encoding));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_GetEncodedSbW")]
    static int GetEncodedSb(IntPtr h, IntPtr encoding, IntPtr sb) => H.Run<BinDataObj>(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(Enc.Encode(o.Bytes(), H.S(encoding)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_getStringW")]
    static IntPtr GetString(IntPtr h, IntPtr charset) => H.Str<BinDataObj>(h, o => Enc.Charset(H.S(charset)).GetString(o.Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_LoadBinaryW")]
    static int LoadBinary(IntPtr h, IntPtr data) => H.Run<BinDataObj>(h, o =>
    {
        o.Load(H.In(data));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_LoadEncodedW")]
    static int LoadEncoded(IntPtr h, IntPtr encData, IntPtr encoding) => H.Run<BinDataObj>(h, o =>
    {
        o.Load(Enc.Decode(H.S(encData), H.S(encoding)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_RemoveChunkW")]
    static int RemoveChunk(IntPtr h, int offset, int numBytes) => H.Run<BinDataObj>(h, o =>
    {
        if (o.Chunk(offset, numBytes) == null) return false;
        byte[] d = o.Bytes();
        o.Load(d.AsSpan(0, offset).ToArray());
        o.Append(d.AsSpan(offset + numBytes).ToArray());
        return true;
    });
}
