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

    public byte[] Compress(byte[] data) => Compress(Algorithm, data, DeflateLevel);

    public byte[] Decompress(byte[] data) => Decompress(Algorithm, data);

    /// <summary>Compresses data with algorithm "deflate" (raw), "zlib" or "bzip2"; level is zlib's 0-9.</summary>
    public static byte[] Compress(string algorithm, byte[] data, int level = 6)
    {
        MemoryStream ms = new MemoryStream();
        using (Stream c = Compressor(algorithm, ms, level)) c.Write(data);
        return ms.ToArray();
    }

    /// <summary>Decompresses data made with algorithm "deflate" (raw), "zlib" or "bzip2".</summary>
    public static byte[] Decompress(string algorithm, byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        using (Stream d = Decompressor(algorithm, new MemoryStream(data))) d.CopyTo(ms);
        return ms.ToArray();
    }

    /// <summary>A stream that compresses what is written to it into output, which stays open.</summary>
    static Stream Compressor(string algorithm, Stream output, int level) => (algorithm ?? "").ToLowerInvariant() switch
    {
        "deflate" => new DeflateStream(output, new ZLibCompressionOptions { CompressionLevel = Math.Clamp(level, 0, 9) }, true),
        "zlib" => new ZLibStream(output, new ZLibCompressionOptions { CompressionLevel = Math.Clamp(level, 0, 9) }, true),
        "bzip2" => new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(output) { IsStreamOwner = false },
        _ => throw new NotSupportedException("Unsupported compression algorithm: " + algorithm),
    };

    /// <summary>A stream that reads input decompressed.</summary>
    static Stream Decompressor(string algorithm, Stream input) => (algorithm ?? "").ToLowerInvariant() switch
    {
        "deflate" => new DeflateStream(input, CompressionMode.Decompress),
        "zlib" => new ZLibStream(input, CompressionMode.Decompress),
        "bzip2" => new ICSharpCode.SharpZipLib.BZip2.BZip2InputStream(input),
        _ => throw new NotSupportedException("Unsupported compression algorithm: " + algorithm),
    };

    public System.Text.Encoding Cs => Enc.Charset(Charset);

    public string Encode(byte[] b) => Enc.Encode(b, EncodingMode);

    public byte[] Decode(string s) => Enc.Decode(s, EncodingMode);

    // Streaming compression: Begin starts a compressor, More feeds it, End finishes it; each returns the output made since the last call.
    MemoryStream cOut;
    Stream cStream;
    int cTaken;

    public byte[] BeginC(byte[] data)
    {
        cOut = new MemoryStream();
        cStream = Compressor(Algorithm, cOut, DeflateLevel);
        cTaken = 0;
        return MoreC(data);
    }

    public byte[] MoreC(byte[] data)
    {
        if (cStream == null) throw new InvalidOperationException("no compression was begun: call a BeginCompress method first");
        cStream.Write(data);
        return TakeC();
    }

    public byte[] EndC()
    {
        if (cStream == null) throw new InvalidOperationException("no compression was begun: call a BeginCompress method first");
        cStream.Dispose();
        cStream = null;
        return TakeC();
    }

    byte[] TakeC()
    {
        byte[] all = cOut.ToArray();
        byte[] r = all.AsSpan(cTaken).ToArray();
        cTaken = all.Length;
        return r;
    }

    // Streaming decompression: the input so far is inflated as far as it goes; each call returns the new output.
    MemoryStream dIn;
    int dGiven;
    System.Text.Decoder textDecoder;

    public byte[] BeginD(byte[] data)
    {
        dIn = new MemoryStream();
        dGiven = 0;
        textDecoder = Cs.GetDecoder();
        return MoreD(data);
    }

    public byte[] MoreD(byte[] data)
    {
        if (dIn == null) throw new InvalidOperationException("no decompression was begun: call a BeginDecompress method first");
        dIn.Write(data);
        return TakeD(false);
    }

    public byte[] EndD()
    {
        if (dIn == null) throw new InvalidOperationException("no decompression was begun: call a BeginDecompress method first");
        byte[] r = TakeD(true);
        dIn = null;
        return r;
    }

    byte[] TakeD(bool final)
    {
        byte[] all = final ? Decompress(dIn.ToArray()) : DecompressPrefix(dIn.ToArray());
        byte[] r = all.AsSpan(Math.Min(dGiven, all.Length)).ToArray();
        dGiven = Math.Max(dGiven, all.Length);
        return r;
    }

    /// <summary>As much of the output as the (possibly cut short) input gives.</summary>
    byte[] DecompressPrefix(byte[] data)
    {
        MemoryStream input = new MemoryStream(data), outStream = new MemoryStream();
        try
        {
            using Stream d = Decompressor(Algorithm, input);
            byte[] buf = new byte[4096];
            int n;
            while ((n = d.Read(buf, 0, buf.Length)) > 0) outStream.Write(buf, 0, n);
        }
        catch (NotSupportedException)
        {
            throw;
        }
        catch (Exception)
        {
        }
        return outStream.ToArray();
    }

    /// <summary>Decompressed bytes as text in Charset; a character cut between calls is kept for the next.</summary>
    public string TextD(byte[] b, bool flush)
    {
        textDecoder ??= Cs.GetDecoder();
        char[] chars = new char[textDecoder.GetCharCount(b, 0, b.Length, flush)];
        int n = textDecoder.GetChars(b, 0, b.Length, chars, 0, flush);
        return new string(chars, 0, n);
    }

    /// <summary>Reads the stream's whole source, then writes f of it to the stream's sink and closes it.</summary>
    public bool Pipe(StreamObj strm, Func<byte[], byte[]> f)
    {
        MemoryStream all = new MemoryStream();
        while (!strm.EndOfStream)
        {
            byte[] b = strm.Take(d => d.Count > 0 ? d.Count : -1, true, "stream");
            if (b == null) return Fail(strm.LastErrorText);
            all.Write(b);
        }
        if (!strm.Write(f(all.ToArray()))) return Fail(strm.LastErrorText);
        strm.CloseWrite();
        return true;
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

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<CompressionObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    static bool Replace(BinDataObj bd, byte[] data)
    {
        bd.Load(data);
        return true;
    }

    static bool Append(BinDataObj bd, byte[] data)
    {
        bd.Append(data);
        return true;
    }

    static bool WriteFile(string path, byte[] data)
    {
        File.WriteAllBytes(path, data);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressBytesW")]
    static int BeginCompressBytes(IntPtr h, IntPtr data, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.BeginC(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressBytesAsyncW")]
    static IntPtr BeginCompressBytesAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.BeginC(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_beginCompressBytesENCW")]
    static IntPtr BeginCompressBytesENC(IntPtr h, IntPtr data) => H.Str<CompressionObj>(h, o => o.Encode(o.BeginC(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressBytesENCAsyncW")]
    static IntPtr BeginCompressBytesENCAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.Encode(o.BeginC(d)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressStringW")]
    static int BeginCompressString(IntPtr h, IntPtr str, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.BeginC(o.Cs.GetBytes((H.S(str) ?? ""))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressStringAsyncW")]
    static IntPtr BeginCompressStringAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.BeginC(o.Cs.GetBytes(s)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_beginCompressStringENCW")]
    static IntPtr BeginCompressStringENC(IntPtr h, IntPtr str) => H.Str<CompressionObj>(h, o => o.Encode(o.BeginC(o.Cs.GetBytes((H.S(str) ?? "")))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressStringENCAsyncW")]
    static IntPtr BeginCompressStringENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.Encode(o.BeginC(o.Cs.GetBytes(s))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressBytesW")]
    static int BeginDecompressBytes(IntPtr h, IntPtr data, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.BeginD(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressBytesAsyncW")]
    static IntPtr BeginDecompressBytesAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.BeginD(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressBytesENCW")]
    static int BeginDecompressBytesENC(IntPtr h, IntPtr str, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.BeginD(o.Decode((H.S(str) ?? ""))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressBytesENCAsyncW")]
    static IntPtr BeginDecompressBytesENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.BeginD(o.Decode(s)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_beginDecompressStringW")]
    static IntPtr BeginDecompressString(IntPtr h, IntPtr data) => H.Str<CompressionObj>(h, o => o.TextD(o.BeginD(H.In(data)), false));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressStringAsyncW")]
    static IntPtr BeginDecompressStringAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.TextD(o.BeginD(d), false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_beginDecompressStringENCW")]
    static IntPtr BeginDecompressStringENC(IntPtr h, IntPtr str) => H.Str<CompressionObj>(h, o => o.TextD(o.BeginD(o.Decode((H.S(str) ?? ""))), false));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressStringENCAsyncW")]
    static IntPtr BeginDecompressStringENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.TextD(o.BeginD(o.Decode(s)), false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressBytesW")]
    static int MoreCompressBytes(IntPtr h, IntPtr data, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.MoreC(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressBytesAsyncW")]
    static IntPtr MoreCompressBytesAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.MoreC(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_moreCompressBytesENCW")]
    static IntPtr MoreCompressBytesENC(IntPtr h, IntPtr data) => H.Str<CompressionObj>(h, o => o.Encode(o.MoreC(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressBytesENCAsyncW")]
    static IntPtr MoreCompressBytesENCAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.Encode(o.MoreC(d)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressStringW")]
    static int MoreCompressString(IntPtr h, IntPtr str, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.MoreC(o.Cs.GetBytes((H.S(str) ?? ""))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressStringAsyncW")]
    static IntPtr MoreCompressStringAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.MoreC(o.Cs.GetBytes(s)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_moreCompressStringENCW")]
    static IntPtr MoreCompressStringENC(IntPtr h, IntPtr str) => H.Str<CompressionObj>(h, o => o.Encode(o.MoreC(o.Cs.GetBytes((H.S(str) ?? "")))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressStringENCAsyncW")]
    static IntPtr MoreCompressStringENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.Encode(o.MoreC(o.Cs.GetBytes(s))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressBytesW")]
    static int MoreDecompressBytes(IntPtr h, IntPtr data, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.MoreD(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressBytesAsyncW")]
    static IntPtr MoreDecompressBytesAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.MoreD(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressBytesENCW")]
    static int MoreDecompressBytesENC(IntPtr h, IntPtr str, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.MoreD(o.Decode((H.S(str) ?? ""))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressBytesENCAsyncW")]
    static IntPtr MoreDecompressBytesENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.MoreD(o.Decode(s)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_moreDecompressStringW")]
    static IntPtr MoreDecompressString(IntPtr h, IntPtr data) => H.Str<CompressionObj>(h, o => o.TextD(o.MoreD(H.In(data)), false));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressStringAsyncW")]
    static IntPtr MoreDecompressStringAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.TextD(o.MoreD(d), false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_moreDecompressStringENCW")]
    static IntPtr MoreDecompressStringENC(IntPtr h, IntPtr str) => H.Str<CompressionObj>(h, o => o.TextD(o.MoreD(o.Decode((H.S(str) ?? ""))), false));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressStringENCAsyncW")]
    static IntPtr MoreDecompressStringENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.TextD(o.MoreD(o.Decode(s)), false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressBytesW")]
    static int EndCompressBytes(IntPtr h, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.EndC());

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressBytesAsyncW")]
    static IntPtr EndCompressBytesAsync(IntPtr h)
    {
        return Tasks.Async<CompressionObj>(h, o => o.EndC());
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_endCompressBytesENCW")]
    static IntPtr EndCompressBytesENC(IntPtr h) => H.Str<CompressionObj>(h, o => o.Encode(o.EndC()));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressBytesENCAsyncW")]
    static IntPtr EndCompressBytesENCAsync(IntPtr h)
    {
        return Tasks.Async<CompressionObj>(h, o => o.Encode(o.EndC()));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressStringW")]
    static int EndCompressString(IntPtr h, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.EndC());

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressStringAsyncW")]
    static IntPtr EndCompressStringAsync(IntPtr h)
    {
        return Tasks.Async<CompressionObj>(h, o => o.EndC());
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_endCompressStringENCW")]
    static IntPtr EndCompressStringENC(IntPtr h) => H.Str<CompressionObj>(h, o => o.Encode(o.EndC()));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressStringENCAsyncW")]
    static IntPtr EndCompressStringENCAsync(IntPtr h)
    {
        return Tasks.Async<CompressionObj>(h, o => o.Encode(o.EndC()));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressBytesW")]
    static int EndDecompressBytes(IntPtr h, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.EndD());

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressBytesAsyncW")]
    static IntPtr EndDecompressBytesAsync(IntPtr h)
    {
        return Tasks.Async<CompressionObj>(h, o => o.EndD());
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressBytesENCW")]
    static int EndDecompressBytesENC(IntPtr h, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.EndD());

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressBytesENCAsyncW")]
    static IntPtr EndDecompressBytesENCAsync(IntPtr h)
    {
        return Tasks.Async<CompressionObj>(h, o => o.EndD());
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_endDecompressStringW")]
    static IntPtr EndDecompressString(IntPtr h) => H.Str<CompressionObj>(h, o => o.TextD(o.EndD(), true));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressStringAsyncW")]
    static IntPtr EndDecompressStringAsync(IntPtr h)
    {
        return Tasks.Async<CompressionObj>(h, o => o.TextD(o.EndD(), true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_endDecompressStringENCW")]
    static IntPtr EndDecompressStringENC(IntPtr h) => H.Str<CompressionObj>(h, o => o.TextD(o.EndD(), true));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressStringENCAsyncW")]
    static IntPtr EndDecompressStringENCAsync(IntPtr h)
    {
        return Tasks.Async<CompressionObj>(h, o => o.TextD(o.EndD(), true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBytesAsyncW")]
    static IntPtr CompressBytesAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.Compress(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_compressBytesENCW")]
    static IntPtr CompressBytesENC(IntPtr h, IntPtr data) => H.Str<CompressionObj>(h, o => o.Encode(o.Compress(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBytesENCAsyncW")]
    static IntPtr CompressBytesENCAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.Encode(o.Compress(d)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStringW")]
    static int CompressString(IntPtr h, IntPtr str, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.Compress(o.Cs.GetBytes((H.S(str) ?? ""))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStringAsyncW")]
    static IntPtr CompressStringAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.Compress(o.Cs.GetBytes(s)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStringENCAsyncW")]
    static IntPtr CompressStringENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.Encode(o.Compress(o.Cs.GetBytes(s))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBytesAsyncW")]
    static IntPtr DecompressBytesAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.Decompress(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBytesENCW")]
    static int DecompressBytesENC(IntPtr h, IntPtr str, IntPtr outBytes) => H.Bytes<CompressionObj>(h, outBytes, o => o.Decompress(o.Decode((H.S(str) ?? ""))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBytesENCAsyncW")]
    static IntPtr DecompressBytesENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.Decompress(o.Decode(s)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_decompressStringW")]
    static IntPtr DecompressString(IntPtr h, IntPtr data) => H.Str<CompressionObj>(h, o => o.Cs.GetString(o.Decompress(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressStringAsyncW")]
    static IntPtr DecompressStringAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<CompressionObj>(h, o => o.Cs.GetString(o.Decompress(d)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressStringENCAsyncW")]
    static IntPtr DecompressStringENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str) ?? "";
        return Tasks.Async<CompressionObj>(h, o => o.Cs.GetString(o.Decompress(o.Decode(s))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBdW")]
    static int CompressBd(IntPtr h, IntPtr bd) => H.Run<CompressionObj>(h, o => Replace(H.Get<BinDataObj>(bd), o.Compress(H.Get<BinDataObj>(bd).Bytes())));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBdAsyncW")]
    static IntPtr CompressBdAsync(IntPtr h, IntPtr bd)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<CompressionObj>(h, o => Replace(b, o.Compress(b.Bytes())));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBdW")]
    static int DecompressBd(IntPtr h, IntPtr bd) => H.Run<CompressionObj>(h, o => Replace(H.Get<BinDataObj>(bd), o.Decompress(H.Get<BinDataObj>(bd).Bytes())));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBdAsyncW")]
    static IntPtr DecompressBdAsync(IntPtr h, IntPtr bd)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<CompressionObj>(h, o => Replace(b, o.Decompress(b.Bytes())));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressFileW")]
    static int CompressFile(IntPtr h, IntPtr srcPath, IntPtr destPath) => H.Run<CompressionObj>(h, o => WriteFile(H.S(destPath), o.Compress(File.ReadAllBytes(H.S(srcPath)))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressFileAsyncW")]
    static IntPtr CompressFileAsync(IntPtr h, IntPtr srcPath, IntPtr destPath)
    {
        string src = H.S(srcPath);
        string dst = H.S(destPath);
        return Tasks.Async<CompressionObj>(h, o => WriteFile(dst, o.Compress(File.ReadAllBytes(src))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressFileW")]
    static int DecompressFile(IntPtr h, IntPtr srcPath, IntPtr destPath) => H.Run<CompressionObj>(h, o => WriteFile(H.S(destPath), o.Decompress(File.ReadAllBytes(H.S(srcPath)))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressFileAsyncW")]
    static IntPtr DecompressFileAsync(IntPtr h, IntPtr srcPath, IntPtr destPath)
    {
        string src = H.S(srcPath);
        string dst = H.S(destPath);
        return Tasks.Async<CompressionObj>(h, o => WriteFile(dst, o.Decompress(File.ReadAllBytes(src))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressSbW")]
    static int CompressSb(IntPtr h, IntPtr sb, IntPtr bd) => H.Run<CompressionObj>(h, o => Append(H.Get<BinDataObj>(bd), o.Compress(o.Cs.GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString()))));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressSbAsyncW")]
    static IntPtr CompressSbAsync(IntPtr h, IntPtr sb, IntPtr bd)
    {
        StringBuilderObj t = H.Get<StringBuilderObj>(sb);
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<CompressionObj>(h, o => Append(b, o.Compress(o.Cs.GetBytes(t.Text.ToString()))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressSbW")]
    static int DecompressSb(IntPtr h, IntPtr bd, IntPtr sb) => H.Run<CompressionObj>(h, o => H.Get<StringBuilderObj>(sb).Text.Append(o.Cs.GetString(o.Decompress(H.Get<BinDataObj>(bd).Bytes()))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressSbAsyncW")]
    static IntPtr DecompressSbAsync(IntPtr h, IntPtr bd, IntPtr sb)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        StringBuilderObj t = H.Get<StringBuilderObj>(sb);
        return Tasks.Async<CompressionObj>(h, o => t.Text.Append(o.Cs.GetString(o.Decompress(b.Bytes()))) != null);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStreamW")]
    static int CompressStream(IntPtr h, IntPtr strm) => H.Run<CompressionObj>(h, o => o.Pipe(H.Get<StreamObj>(strm), o.Compress));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStreamAsyncW")]
    static IntPtr CompressStreamAsync(IntPtr h, IntPtr strm)
    {
        StreamObj st = H.Get<StreamObj>(strm);
        return Tasks.Async<CompressionObj>(h, o => o.Pipe(st, o.Compress));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressStreamW")]
    static int DecompressStream(IntPtr h, IntPtr strm) => H.Run<CompressionObj>(h, o => o.Pipe(H.Get<StreamObj>(strm), o.Decompress));

    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressStreamAsyncW")]
    static IntPtr DecompressStreamAsync(IntPtr h, IntPtr strm)
    {
        StreamObj st = H.Get<StreamObj>(strm);
        return Tasks.Async<CompressionObj>(h, o => o.Pipe(st, o.Decompress));
    }
}
