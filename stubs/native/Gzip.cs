// Part of the stand-in for the native library: Gzip.
// .gz files and buffers (RFC 1952) through System.IO.Compression.GZipStream; locked behind the licence check.
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace StandIn;

public class GzipObj : CkObj
{
    /// <summary>
    /// Fixed to true here; in the library a valid unlock code clears the lock.
    /// </summary>
    public override bool Locked => true;

    /// <summary>Header fields: written by the compress members, read back by the uncompress and Examine members.</summary>
    public string Comment = "";
    public string Filename = "";
    public byte[] ExtraData = Array.Empty<byte>();
    /// <summary>The header timestamp (UTC); null writes 0 ("no time") unless UseCurrentDate is set.</summary>
    public DateTime? LastMod;
    public bool UseCurrentDate;
    public int CompressionLevel = 6;

    /// <summary>
    /// The library takes deflate levels 0 to 9; this stub folds them into four .NET levels (0, 1–3,
    /// 4–6, 7–9), so levels 4, 5 and 6 give the same output here.
    /// </summary>
    CompressionLevel Level => CompressionLevel <= 0 ? System.IO.Compression.CompressionLevel.NoCompression
        : CompressionLevel <= 3 ? System.IO.Compression.CompressionLevel.Fastest
        : CompressionLevel <= 6 ? System.IO.Compression.CompressionLevel.Optimal : System.IO.Compression.CompressionLevel.SmallestSize;

    /// <summary>
    /// One gzip member (RFC 1952) with this object's header fields: the name (FNAME), Comment (FCOMMENT),
    /// ExtraData (FEXTRA) and the timestamp (UseCurrentDate, else LastMod, else fileTime, else 0).
    /// </summary>
    public byte[] Pack(byte[] data, string name, DateTime? fileTime)
    {
        MemoryStream ms = new MemoryStream();
        DateTime? t = UseCurrentDate ? DateTime.UtcNow : LastMod ?? fileTime;
        uint mtime = t == null ? 0 : (uint)Math.Max(0, (t.Value - DateTime.UnixEpoch).TotalSeconds);
        byte flags = (byte)((ExtraData.Length > 0 ? 4 : 0) | (!string.IsNullOrEmpty(name) ? 8 : 0) | (Comment != "" ? 16 : 0));
        ms.Write(new byte[] { 0x1F, 0x8B, 8, flags });
        ms.Write(BitConverter.GetBytes(mtime));
        ms.WriteByte((byte)(CompressionLevel >= 9 ? 2 : CompressionLevel == 1 ? 4 : 0));
        ms.WriteByte(3);
        if (ExtraData.Length > 0)
        {
            ms.Write(BitConverter.GetBytes((ushort)ExtraData.Length));
            ms.Write(ExtraData);
        }
        if (!string.IsNullOrEmpty(name)) ms.Write(Latin1Z(name));
        if (Comment != "") ms.Write(Latin1Z(Comment));
        using (DeflateStream d = new DeflateStream(ms, Level, true)) d.Write(data, 0, data.Length);
        ms.Write(BitConverter.GetBytes(ZipCrcObj.Of(data)));
        ms.Write(BitConverter.GetBytes((uint)data.Length));
        return ms.ToArray();
    }

    static byte[] Latin1Z(string s)
    {
        byte[] b = System.Text.Encoding.Latin1.GetBytes(s);
        Array.Resize(ref b, b.Length + 1);
        return b;
    }

    /// <summary>Reads the header of the first gzip member into Filename, Comment, ExtraData and LastMod.</summary>
    public bool Examine(byte[] gz)
    {
        if (gz.Length < 10 || gz[0] != 0x1F || gz[1] != 0x8B) return Fail("not gzip data: it does not start with the gzip signature 1F 8B");
        if (gz[2] != 8) return Fail("the gzip header names compression method " + gz[2] + ", not deflate (8)");
        byte flags = gz[3];
        uint mtime = BitConverter.ToUInt32(gz, 4);
        int pos = 10;
        ExtraData = Array.Empty<byte>();
        Filename = "";
        Comment = "";
        if ((flags & 4) != 0)
        {
            int xlen = BitConverter.ToUInt16(gz, pos);
            ExtraData = gz.AsSpan(pos + 2, xlen).ToArray();
            pos += 2 + xlen;
        }
        if ((flags & 8) != 0) Filename = ReadZ(gz, ref pos);
        if ((flags & 16) != 0) Comment = ReadZ(gz, ref pos);
        LastMod = mtime == 0 ? null : DateTime.UnixEpoch.AddSeconds(mtime);
        return true;
    }

    static string ReadZ(byte[] b, ref int pos)
    {
        int end = Array.IndexOf(b, (byte)0, pos);
        if (end < 0) throw new InvalidDataException("the gzip header is cut short");
        string s = System.Text.Encoding.Latin1.GetString(b, pos, end - pos);
        pos = end + 1;
        return s;
    }

    /// <summary>Uncompresses gzip data, keeping its header fields.</summary>
    public byte[] Unpack(byte[] gz)
    {
        if (!Examine(gz)) return null;
        return Uncompress(gz);
    }

    public byte[] CompressFileBytes(string path, string embeddedName) =>
        Pack(File.ReadAllBytes(path), embeddedName ?? Path.GetFileName(path), File.GetLastWriteTimeUtc(path));

    public bool CompressFileTo(string inPath, string embeddedName, string destPath)
    {
        File.WriteAllBytes(destPath, CompressFileBytes(inPath, embeddedName));
        return true;
    }

    public bool UncompressBytesToFile(byte[] gz, string destPath)
    {
        byte[] d = Unpack(gz);
        if (d == null) return false;
        File.WriteAllBytes(destPath, d);
        return true;
    }

    public bool UnTarGz(string tgz, string destDir, bool noAbsolute)
    {
        using FileStream f = File.OpenRead(tgz);
        CheckMagic(f);
        using GZipStream gz = new GZipStream(f, CompressionMode.Decompress);
        ExtractTar(gz, destDir, noAbsolute);
        return true;
    }

    /// <summary>Extracts a tar stream into destDir; noAbsolute makes absolute entry paths relative. No entry may land outside destDir.</summary>
    public static void ExtractTar(Stream tar, string destDir, bool noAbsolute)
    {
        Directory.CreateDirectory(destDir);
        using System.Formats.Tar.TarReader r = new System.Formats.Tar.TarReader(tar);
        string root = Path.GetFullPath(destDir);
        System.Formats.Tar.TarEntry e;
        while ((e = r.GetNextEntry()) != null)
        {
            string name = e.Name.Replace('\\', '/');
            if (noAbsolute) name = name.TrimStart('/');
            string target = Path.GetFullPath(Path.Combine(root, name));
            if (!target.StartsWith(root + Path.DirectorySeparatorChar) && target != root) throw new InvalidDataException("the entry " + e.Name + " would land outside " + destDir);
            if (e.EntryType == System.Formats.Tar.TarEntryType.Directory) Directory.CreateDirectory(target);
            else if (e.EntryType is System.Formats.Tar.TarEntryType.RegularFile or System.Formats.Tar.TarEntryType.V7RegularFile)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                e.ExtractToFile(target, true);
            }
        }
    }

    /// <summary>XFDL: an optional "application/vnd.xfdl" line, then base64 of gzip-compressed XML.</summary>
    public string XfdlToXml(string xfdl)
    {
        string body = (xfdl ?? "").Trim();
        if (body.StartsWith("application/vnd.xfdl", StringComparison.OrdinalIgnoreCase))
        {
            int nl = body.IndexOf('\n');
            body = nl < 0 ? "" : body.Substring(nl + 1);
        }
        return System.Text.Encoding.UTF8.GetString(Uncompress(Convert.FromBase64String(body.Trim())));
    }

    public static byte[] Compress(byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        using (GZipStream gz = new GZipStream(ms, System.IO.Compression.CompressionLevel.Optimal, true)) gz.Write(data, 0, data.Length);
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
    static int CompressFile(IntPtr h, IntPtr inFilename, IntPtr destPath) => H.Run<GzipObj>(h, o => o.CompressFileTo(H.S(inFilename), null, H.S(destPath)));

    /// <summary>Inflates a .gz file into destPath; on failure no partial destPath is left behind.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressFileW")]
    static int UncompressFile(IntPtr h, IntPtr srcPath, IntPtr destPath) => H.Run<GzipObj>(h, o =>
    {
        string dest = H.S(destPath);
        using FileStream src = File.OpenRead(H.S(srcPath));
        GzipObj.CheckMagic(src);
        byte[] head = new byte[Math.Min(src.Length, 65536)];
        src.ReadExactly(head);
        if (!o.Examine(head)) return false;
        src.Position = 0;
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
        H.Bytes<GzipObj>(h, outBytes, o => o.Pack(Enc.Charset(H.S(destCharset)).GetBytes(H.S(inStr) ?? ""), o.Filename, null));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_uncompressStringW")]
    static IntPtr UncompressString(IntPtr h, IntPtr inData, IntPtr inCharset) =>
        H.Str<GzipObj>(h, o => Enc.Charset(H.S(inCharset)).GetString(o.Unpack(H.In(inData))));

    static GzipObj O(IntPtr h) => H.Get<GzipObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_IsUnlockedW")]
    static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    /// <summary>Runs a task that was just made by this object's ...Async member (not yet started) on the calling thread.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.Run<GzipObj>(h, o =>
    {
        TaskObj t = H.Get<TaskObj>(task);
        if (t == null || t.Owner != o) return o.Fail("LoadTaskCaller: the task was not made by this object.");
        if (!t.Start(false)) return o.Fail(t.LastErrorText);
        return t.TaskSuccess;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_commentW")]
    static IntPtr GetComment(IntPtr h) => O(h).Out(O(h).Comment);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putCommentW")]
    static void PutComment(IntPtr h, IntPtr v) => O(h).Comment = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_filenameW")]
    static IntPtr GetFilename(IntPtr h) => O(h).Out(O(h).Filename);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putFilenameW")]
    static void PutFilename(IntPtr h, IntPtr v) => O(h).Filename = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_getExtraDataW")]
    static void GetExtraData(IntPtr h, IntPtr outBytes) => H.Get<ByteData>(outBytes).Data = (byte[])O(h).ExtraData.Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putExtraDataW")]
    static void PutExtraData(IntPtr h, IntPtr bytes) => O(h).ExtraData = (byte[])H.In(bytes).Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_getCompressionLevelW")]
    static int GetCompressionLevel(IntPtr h) => O(h).CompressionLevel;

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putCompressionLevelW")]
    static void PutCompressionLevel(IntPtr h, int v) => O(h).CompressionLevel = v;

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_getUseCurrentDateW")]
    static int GetUseCurrentDate(IntPtr h) => H.B(O(h).UseCurrentDate);

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putUseCurrentDateW")]
    static void PutUseCurrentDate(IntPtr h, int v) => O(h).UseCurrentDate = v != 0;

    /// <summary>The header timestamp in RFC 822 form; empty when there is none.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_lastModStrW")]
    static IntPtr GetLastModStr(IntPtr h) => O(h).Out(O(h).LastMod?.ToString("r", CultureInfo.InvariantCulture) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_putLastModStrW")]
    static void PutLastModStr(IntPtr h, IntPtr v)
    {
        string s = H.S(v) ?? "";
        O(h).LastMod = DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out DateTimeOffset d) ? d.UtcDateTime : null;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_GetDtW")]
    static IntPtr GetDt(IntPtr h) => H.NewObj<GzipObj>(h, o =>
    {
        if (o.LastMod == null) o.Fail("GetDt: the gzip header holds no timestamp.");
        return o.LastMod == null ? null : new CkDateTimeObj { Utc = o.LastMod.Value };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_SetDtW")]
    static int SetDt(IntPtr h, IntPtr dt) => H.Run<GzipObj>(h, o =>
    {
        CkDateTimeObj d = H.Get<CkDateTimeObj>(dt);
        if (d == null) return o.Fail("SetDt: no CkDateTime given.");
        o.LastMod = d.Utc;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressBdW")]
    static int CompressBd(IntPtr h, IntPtr bd) => H.Run<GzipObj>(h, o => CompressBd(o, H.Get<BinDataObj>(bd)));

    static bool CompressBd(GzipObj o, BinDataObj bd)
    {
        bd.Load(o.Pack(bd.Bytes(), o.Filename, null));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressBdAsyncW")]
    static IntPtr CompressBdAsync(IntPtr h, IntPtr bd)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<GzipObj>(h, o => CompressBd(o, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressBdW")]
    static int UncompressBd(IntPtr h, IntPtr bd) => H.Run<GzipObj>(h, o => UncompressBd(o, H.Get<BinDataObj>(bd)));

    static bool UncompressBd(GzipObj o, BinDataObj bd)
    {
        byte[] d = o.Unpack(bd.Bytes());
        if (d == null) return false;
        bd.Load(d);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressBdAsyncW")]
    static IntPtr UncompressBdAsync(IntPtr h, IntPtr bd)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<GzipObj>(h, o => UncompressBd(o, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressFileAsyncW")]
    static IntPtr CompressFileAsync(IntPtr h, IntPtr inFilename, IntPtr destPath)
    {
        string src = H.S(inFilename), dst = H.S(destPath);
        return Tasks.Async<GzipObj>(h, o => o.CompressFileTo(src, null, dst));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressFile2W")]
    static int CompressFile2(IntPtr h, IntPtr inFilename, IntPtr embeddedFilename, IntPtr destPath) =>
        H.Run<GzipObj>(h, o => o.CompressFileTo(H.S(inFilename), H.S(embeddedFilename) ?? "", H.S(destPath)));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressFile2AsyncW")]
    static IntPtr CompressFile2Async(IntPtr h, IntPtr inFilename, IntPtr embeddedFilename, IntPtr destPath)
    {
        string src = H.S(inFilename), name = H.S(embeddedFilename) ?? "", dst = H.S(destPath);
        return Tasks.Async<GzipObj>(h, o => o.CompressFileTo(src, name, dst));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressFileToMemW")]
    static int CompressFileToMem(IntPtr h, IntPtr inFilename, IntPtr outBytes) => H.Bytes<GzipObj>(h, outBytes, o => o.CompressFileBytes(H.S(inFilename), null));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressFileToMemAsyncW")]
    static IntPtr CompressFileToMemAsync(IntPtr h, IntPtr inFilename)
    {
        string src = H.S(inFilename);
        return Tasks.Async<GzipObj>(h, o => o.CompressFileBytes(src, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressMemoryW")]
    static int CompressMemory(IntPtr h, IntPtr inData, IntPtr outBytes) => H.Bytes<GzipObj>(h, outBytes, o => o.Pack(H.In(inData), o.Filename, null));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressMemoryAsyncW")]
    static IntPtr CompressMemoryAsync(IntPtr h, IntPtr inData)
    {
        byte[] d = (byte[])H.In(inData).Clone();
        return Tasks.Async<GzipObj>(h, o => o.Pack(d, o.Filename, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressMemToFileW")]
    static int CompressMemToFile(IntPtr h, IntPtr inData, IntPtr destPath) => H.Run<GzipObj>(h, o =>
    {
        File.WriteAllBytes(H.S(destPath), o.Pack(H.In(inData), o.Filename, null));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressMemToFileAsyncW")]
    static IntPtr CompressMemToFileAsync(IntPtr h, IntPtr inData, IntPtr destPath)
    {
        byte[] d = (byte[])H.In(inData).Clone();
        string dst = H.S(destPath);
        return Tasks.Async<GzipObj>(h, o =>
        {
            File.WriteAllBytes(dst, o.Pack(d, o.Filename, null));
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressStringAsyncW")]
    static IntPtr CompressStringAsync(IntPtr h, IntPtr inStr, IntPtr destCharset)
    {
        byte[] d = Enc.Charset(H.S(destCharset)).GetBytes(H.S(inStr) ?? "");
        return Tasks.Async<GzipObj>(h, o => o.Pack(d, o.Filename, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressStringToFileW")]
    static int CompressStringToFile(IntPtr h, IntPtr inStr, IntPtr destCharset, IntPtr destPath) => H.Run<GzipObj>(h, o =>
    {
        File.WriteAllBytes(H.S(destPath), o.Pack(Enc.Charset(H.S(destCharset)).GetBytes(H.S(inStr) ?? ""), o.Filename, null));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_CompressStringToFileAsyncW")]
    static IntPtr CompressStringToFileAsync(IntPtr h, IntPtr inStr, IntPtr destCharset, IntPtr destPath)
    {
        byte[] d = Enc.Charset(H.S(destCharset)).GetBytes(H.S(inStr) ?? "");
        string dst = H.S(destPath);
        return Tasks.Async<GzipObj>(h, o =>
        {
            File.WriteAllBytes(dst, o.Pack(d, o.Filename, null));
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_compressStringENCW")]
    static IntPtr CompressStringENC(IntPtr h, IntPtr inStr, IntPtr charset, IntPtr encoding) =>
        H.Str<GzipObj>(h, o => Enc.Encode(o.Pack(Enc.Charset(H.S(charset)).GetBytes(H.S(inStr) ?? ""), o.Filename, null), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_uncompressStringENCW")]
    static IntPtr UncompressStringENC(IntPtr h, IntPtr inStr, IntPtr charset, IntPtr encoding) =>
        H.Str<GzipObj>(h, o => Enc.Charset(H.S(charset)).GetString(o.Unpack(Enc.Decode(H.S(inStr), H.S(encoding)))));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_deflateStringENCW")]
    static IntPtr DeflateStringENC(IntPtr h, IntPtr inString, IntPtr charsetName, IntPtr outputEncoding) =>
        H.Str<GzipObj>(h, o => Enc.Encode(CompressionObj.Compress("deflate", Enc.Charset(H.S(charsetName)).GetBytes(H.S(inString) ?? "")), H.S(outputEncoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_inflateStringENCW")]
    static IntPtr InflateStringENC(IntPtr h, IntPtr inString, IntPtr convertFromCharset, IntPtr inputEncoding) =>
        H.Str<GzipObj>(h, o => Enc.Charset(H.S(convertFromCharset)).GetString(CompressionObj.Decompress("deflate", Enc.Decode(H.S(inString), H.S(inputEncoding)))));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_encodeW")]
    static IntPtr Encode(IntPtr h, IntPtr byteData, IntPtr encoding) => H.Str<GzipObj>(h, o => Enc.Encode(H.In(byteData), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_DecodeW")]
    static int Decode(IntPtr h, IntPtr str, IntPtr encoding, IntPtr outBytes) => H.Bytes<GzipObj>(h, outBytes, o => Enc.Decode(H.S(str), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_ExamineFileW")]
    static int ExamineFile(IntPtr h, IntPtr path) => H.Run<GzipObj>(h, o => o.Examine(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_ExamineMemoryW")]
    static int ExamineMemory(IntPtr h, IntPtr inGzData) => H.Run<GzipObj>(h, o => o.Examine(H.In(inGzData)));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_ReadFileW")]
    static int ReadFile(IntPtr h, IntPtr path, IntPtr outBytes) => H.Bytes<GzipObj>(h, outBytes, o => File.ReadAllBytes(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_WriteFileW")]
    static int WriteFile(IntPtr h, IntPtr path, IntPtr binaryData) => H.Run<GzipObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), H.In(binaryData));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UnTarGzW")]
    static int UnTarGz(IntPtr h, IntPtr tgz, IntPtr destDir, int bNoAbsolute) => H.Run<GzipObj>(h, o => o.UnTarGz(H.S(tgz), H.S(destDir), bNoAbsolute != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UnTarGzAsyncW")]
    static IntPtr UnTarGzAsync(IntPtr h, IntPtr tgz, IntPtr destDir, int bNoAbsolute)
    {
        string src = H.S(tgz), dst = H.S(destDir);
        return Tasks.Async<GzipObj>(h, o => o.UnTarGz(src, dst, bNoAbsolute != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressFileAsyncW")]
    static IntPtr UncompressFileAsync(IntPtr h, IntPtr srcPath, IntPtr destPath)
    {
        string src = H.S(srcPath), dst = H.S(destPath);
        return Tasks.Async<GzipObj>(h, o => o.UncompressBytesToFile(File.ReadAllBytes(src), dst));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressFileToMemW")]
    static int UncompressFileToMem(IntPtr h, IntPtr inFilename, IntPtr outBytes) => H.Bytes<GzipObj>(h, outBytes, o => o.Unpack(File.ReadAllBytes(H.S(inFilename))));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressFileToMemAsyncW")]
    static IntPtr UncompressFileToMemAsync(IntPtr h, IntPtr inFilename)
    {
        string src = H.S(inFilename);
        return Tasks.Async<GzipObj>(h, o => o.Unpack(File.ReadAllBytes(src)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_uncompressFileToStringW")]
    static IntPtr UncompressFileToString(IntPtr h, IntPtr gzFilename, IntPtr charset) =>
        H.Str<GzipObj>(h, o => Enc.Charset(H.S(charset)).GetString(o.Unpack(File.ReadAllBytes(H.S(gzFilename)))));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressFileToStringAsyncW")]
    static IntPtr UncompressFileToStringAsync(IntPtr h, IntPtr gzFilename, IntPtr charset)
    {
        string src = H.S(gzFilename), cs = H.S(charset);
        return Tasks.Async<GzipObj>(h, o => Enc.Charset(cs).GetString(o.Unpack(File.ReadAllBytes(src))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressMemoryW")]
    static int UncompressMemory(IntPtr h, IntPtr inData, IntPtr outBytes) => H.Bytes<GzipObj>(h, outBytes, o => o.Unpack(H.In(inData)));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressMemoryAsyncW")]
    static IntPtr UncompressMemoryAsync(IntPtr h, IntPtr inData)
    {
        byte[] d = (byte[])H.In(inData).Clone();
        return Tasks.Async<GzipObj>(h, o => o.Unpack(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressMemToFileW")]
    static int UncompressMemToFile(IntPtr h, IntPtr inData, IntPtr destPath) => H.Run<GzipObj>(h, o => o.UncompressBytesToFile(H.In(inData), H.S(destPath)));

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressMemToFileAsyncW")]
    static IntPtr UncompressMemToFileAsync(IntPtr h, IntPtr inData, IntPtr destPath)
    {
        byte[] d = (byte[])H.In(inData).Clone();
        string dst = H.S(destPath);
        return Tasks.Async<GzipObj>(h, o => o.UncompressBytesToFile(d, dst));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_UncompressStringAsyncW")]
    static IntPtr UncompressStringAsync(IntPtr h, IntPtr inData, IntPtr inCharset)
    {
        byte[] d = (byte[])H.In(inData).Clone();
        string cs = H.S(inCharset);
        return Tasks.Async<GzipObj>(h, o => Enc.Charset(cs).GetString(o.Unpack(d)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkGzipU_xfdlToXmlW")]
    static IntPtr XfdlToXml(IntPtr h, IntPtr xfdlData) => H.Str<GzipObj>(h, o => o.XfdlToXml(H.S(xfdlData)));
}
