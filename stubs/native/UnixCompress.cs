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

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_IsUnlockedW")]
    static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<UnixCompressObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    static bool WriteFile(string path, byte[] data)
    {
        File.WriteAllBytes(path, data);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressFileAsyncW")]
    static IntPtr CompressFileAsync(IntPtr h, IntPtr inPath, IntPtr destPath)
    {
        string src = H.S(inPath), dst = H.S(destPath);
        return Tasks.Async<UnixCompressObj>(h, o => WriteFile(dst, Lzw.Compress(File.ReadAllBytes(src))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileAsyncW")]
    static IntPtr UncompressFileAsync(IntPtr h, IntPtr inPath, IntPtr destPath)
    {
        string src = H.S(inPath), dst = H.S(destPath);
        return Tasks.Async<UnixCompressObj>(h, o => WriteFile(dst, UnixCompressObj.Uncompress(File.ReadAllBytes(src))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressFileToMemW")]
    static int CompressFileToMem(IntPtr h, IntPtr inPath, IntPtr outBytes) => H.Bytes<UnixCompressObj>(h, outBytes, o => Lzw.Compress(File.ReadAllBytes(H.S(inPath))));

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressFileToMemAsyncW")]
    static IntPtr CompressFileToMemAsync(IntPtr h, IntPtr inPath)
    {
        string src = H.S(inPath);
        return Tasks.Async<UnixCompressObj>(h, o => Lzw.Compress(File.ReadAllBytes(src)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileToMemW")]
    static int UncompressFileToMem(IntPtr h, IntPtr inPath, IntPtr outBytes) => H.Bytes<UnixCompressObj>(h, outBytes, o => UnixCompressObj.Uncompress(File.ReadAllBytes(H.S(inPath))));

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileToMemAsyncW")]
    static IntPtr UncompressFileToMemAsync(IntPtr h, IntPtr inPath)
    {
        string src = H.S(inPath);
        return Tasks.Async<UnixCompressObj>(h, o => UnixCompressObj.Uncompress(File.ReadAllBytes(src)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_uncompressFileToStringW")]
    static IntPtr UncompressFileToString(IntPtr h, IntPtr zFilename, IntPtr charset) =>
        H.Str<UnixCompressObj>(h, o => Enc.Charset(H.S(charset)).GetString(UnixCompressObj.Uncompress(File.ReadAllBytes(H.S(zFilename)))));

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileToStringAsyncW")]
    static IntPtr UncompressFileToStringAsync(IntPtr h, IntPtr zFilename, IntPtr charset)
    {
        string src = H.S(zFilename), cs = H.S(charset);
        return Tasks.Async<UnixCompressObj>(h, o => Enc.Charset(cs).GetString(UnixCompressObj.Uncompress(File.ReadAllBytes(src))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressMemoryW")]
    static int CompressMemory(IntPtr h, IntPtr data, IntPtr outBytes) => H.Bytes<UnixCompressObj>(h, outBytes, o => Lzw.Compress(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressMemoryW")]
    static int UncompressMemory(IntPtr h, IntPtr data, IntPtr outBytes) => H.Bytes<UnixCompressObj>(h, outBytes, o => UnixCompressObj.Uncompress(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressMemToFileW")]
    static int CompressMemToFile(IntPtr h, IntPtr data, IntPtr destPath) => H.Run<UnixCompressObj>(h, o => WriteFile(H.S(destPath), Lzw.Compress(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressMemToFileW")]
    static int UncompressMemToFile(IntPtr h, IntPtr data, IntPtr destPath) => H.Run<UnixCompressObj>(h, o => WriteFile(H.S(destPath), UnixCompressObj.Uncompress(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressStringToFileW")]
    static int CompressStringToFile(IntPtr h, IntPtr str, IntPtr charset, IntPtr destPath) =>
        H.Run<UnixCompressObj>(h, o => WriteFile(H.S(destPath), Lzw.Compress(Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? ""))));

    /// <summary>Extracts a .tar.Z (or .taz) archive into destDir.</summary>
    static bool UnTarZ(string zFile, string destDir, bool noAbsolute)
    {
        GzipObj.ExtractTar(new MemoryStream(UnixCompressObj.Uncompress(File.ReadAllBytes(zFile))), destDir, noAbsolute);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UnTarZW")]
    static int UnTarZW(IntPtr h, IntPtr zFilename, IntPtr destDir, int bNoAbsolute) => H.Run<UnixCompressObj>(h, o => UnTarZ(H.S(zFilename), H.S(destDir), bNoAbsolute != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UnTarZAsyncW")]
    static IntPtr UnTarZAsync(IntPtr h, IntPtr zFilename, IntPtr destDir, int bNoAbsolute)
    {
        string src = H.S(zFilename), dst = H.S(destDir);
        return Tasks.Async<UnixCompressObj>(h, o => UnTarZ(src, dst, bNoAbsolute != 0));
    }
}
