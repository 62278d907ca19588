// Part of the stand-in for the native library: ZipEntry.
// One entry of a Zip object: its name, size and data, extraction, and the walk to the next entry.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace StandIn;

public class ZipEntryObj : CkObj
{
    /// <summary>The zip this entry belongs to (null for an entry made on its own).</summary>
    public ZipObj Zip;
    public ZipItem Item = new ZipItem();

    public ZipEntryObj Next()
    {
        if (Zip == null) return null;
        return Zip.Entry(Zip.Items.IndexOf(Item) + 1);
    }

    /// <summary>Writes the entry under dir, keeping its path (withPath) or by its file name alone.</summary>
    public bool Extract(string dir, bool withPath)
    {
        string root = Path.GetFullPath(dir);
        string target = Path.GetFullPath(Path.Combine(root, withPath ? Item.Name : Path.GetFileName(Item.Name.TrimEnd('/'))));
        if (!target.StartsWith(Path.TrimEndingDirectorySeparator(root), StringComparison.Ordinal)) return Fail("Entry path leaves the target directory: " + Item.Name);
        if (Item.IsDir)
        {
            if (withPath) Directory.CreateDirectory(target);
            else Directory.CreateDirectory(root);
            return true;
        }
        Directory.CreateDirectory(Path.GetDirectoryName(target));
        File.WriteAllBytes(target, Item.Data);
        return true;
    }

    /// <summary>lineEndingBehavior: 0 leaves line endings, 1 makes them LF, 2 makes them CRLF.</summary>
    public string Text(int lineEndingBehavior, string charset)
    {
        string s = Enc.Charset(charset).GetString(Item.Data);
        if (lineEndingBehavior == 1) s = s.Replace("\r\n", "\n");
        if (lineEndingBehavior == 2) s = s.Replace("\r\n", "\n").Replace("\n", "\r\n");
        return s;
    }

    public bool Append(byte[] more)
    {
        byte[] d = Item.Data;
        byte[] all = new byte[d.Length + more.Length];
        d.CopyTo(all, 0);
        more.CopyTo(all, d.Length);
        Item.Data = all;
        return true;
    }
}

public static class ZipEntryExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new ZipEntryObj());

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_fileNameW")]
    static IntPtr GetFileName(IntPtr h) => H.Obj(h).Out(H.Get<ZipEntryObj>(h).Item.Name);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getIsDirectoryW")]
    static int GetIsDirectory(IntPtr h) => H.B(H.Get<ZipEntryObj>(h).Item.IsDir);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getUncompressedLengthW")]
    static uint GetUncompressedLength(IntPtr h) => (uint)H.Get<ZipEntryObj>(h).Item.Data.Length;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getUncompressedLength64W")]
    static long GetUncompressedLength64(IntPtr h) => H.Get<ZipEntryObj>(h).Item.Data.Length;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_NextEntryW")]
    static IntPtr NextEntry(IntPtr h) => H.NewObj<ZipEntryObj>(h, o => o.Next());

    /// <summary>lineEndingBehavior: 0 leaves line endings, 1 makes them LF, 2 makes them CRLF.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_unzipToStringW")]
    static IntPtr UnzipToString(IntPtr h, int lineEndingBehavior, IntPtr charset) => H.Str<ZipEntryObj>(h, o => o.Text(lineEndingBehavior, H.S(charset)));

    /// <summary>Writes the entry into dir under its file name alone, without the entry's folders.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_ExtractIntoW")]
    static int ExtractInto(IntPtr h, IntPtr dir) => H.Run<ZipEntryObj>(h, o =>
    {
        string d = H.S(dir);
        Directory.CreateDirectory(d);
        if (o.Item.IsDir) return true;
        File.WriteAllBytes(Path.Combine(d, Path.GetFileName(o.Item.Name)), o.Item.Data);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<ZipEntryObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    static ZipEntryObj O(IntPtr h) => H.Get<ZipEntryObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putFileNameW")]
    static void PutFileName(IntPtr h, IntPtr v) => O(h).Item.Name = (H.S(v) ?? "").Replace('\\', '/');

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_fileNameHexW")]
    static IntPtr FileNameHex(IntPtr h) => O(h).Out(Convert.ToHexString(System.Text.Encoding.UTF8.GetBytes(O(h).Item.Name)));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_commentW")]
    static IntPtr GetComment(IntPtr h) => O(h).Out(O(h).Item.Comment);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putCommentW")]
    static void PutComment(IntPtr h, IntPtr v) => O(h).Item.Comment = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getCompressionLevelW")]
    static int GetCompressionLevel(IntPtr h) => O(h).Item.CompressionLevel >= 0 ? O(h).Item.CompressionLevel : O(h).Zip?.CompressionLevel ?? 6;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putCompressionLevelW")]
    static void PutCompressionLevel(IntPtr h, int v) => O(h).Item.CompressionLevel = v;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getCompressionMethodW")]
    static int GetCompressionMethod(IntPtr h) => O(h).Item.CompressionMethod;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putCompressionMethodW")]
    static void PutCompressionMethod(IntPtr h, int v) => O(h).Item.CompressionMethod = v;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getTextFlagW")]
    static int GetTextFlag(IntPtr h) => H.B(O(h).Item.TextFlag);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putTextFlagW")]
    static void PutTextFlag(IntPtr h, int v) => O(h).Item.TextFlag = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getCrcW")]
    static int GetCrc(IntPtr h) => H.Int<ZipEntryObj>(h, o => o.Item.IsDir ? 0 : (int)o.Item.Crc, 0);

    /// <summary>The compressed size, as the zip was read or last written; before that, the size deflate gives now.</summary>
    static long Compressed(ZipEntryObj o) => o.Item.CompressedLength >= 0 ? o.Item.CompressedLength : o.Item.IsDir ? 0 : CompressionObj.Compress("deflate", o.Item.Data).Length;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getCompressedLengthW")]
    static uint GetCompressedLength(IntPtr h) => (uint)H.Int<ZipEntryObj>(h, o => (int)Compressed(o), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getCompressedLength64W")]
    static long GetCompressedLength64(IntPtr h) => Compressed(O(h));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getEncryptionKeyLenW")]
    static int GetEncryptionKeyLen(IntPtr h) => O(h).Item.AesKeyLength;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getIsAesEncryptedW")]
    static int GetIsAesEncrypted(IntPtr h) => H.B(O(h).Item.AesKeyLength > 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getEntryIDW")]
    static int GetEntryID(IntPtr h) => O(h).Item.EntryId;

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_getEntryTypeW")]
    static int GetEntryType(IntPtr h) => O(h).Item.IsDir ? 1 : 0;

    /// <summary>The entry's date/time as "H:M:S.mmm Y-M-D" (local time).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_fileDateTimeStrW")]
    static IntPtr FileDateTimeStr(IntPtr h) => O(h).Out(O(h).Item.Time.LocalDateTime.ToString("H:m:s.fff yyyy-M-d", CultureInfo.InvariantCulture));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_putFileDateTimeStrW")]
    static void PutFileDateTimeStr(IntPtr h, IntPtr v)
    {
        if (DateTime.TryParseExact(H.S(v) ?? "", new[] { "H:m:s.fff yyyy-M-d", "H:m:s yyyy-M-d" }, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTime t))
            O(h).Item.Time = new DateTimeOffset(t);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_GetDtW")]
    static IntPtr GetDt(IntPtr h) => H.NewObj<ZipEntryObj>(h, o => new CkDateTimeObj { Utc = o.Item.Time.UtcDateTime });

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_SetDtW")]
    static void SetDt(IntPtr h, IntPtr dt)
    {
        CkDateTimeObj d = H.Get<CkDateTimeObj>(dt);
        if (d != null) O(h).Item.Time = new DateTimeOffset(DateTime.SpecifyKind(d.Utc, DateTimeKind.Utc));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_AppendDataW")]
    static int AppendData(IntPtr h, IntPtr inData) => H.Run<ZipEntryObj>(h, o => o.Append(H.In(inData)));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_AppendDataAsyncW")]
    static IntPtr AppendDataAsync(IntPtr h, IntPtr inData)
    {
        byte[] d = (byte[])H.In(inData).Clone();
        return Tasks.Async<ZipEntryObj>(h, o => o.Append(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_AppendStringW")]
    static int AppendString(IntPtr h, IntPtr str, IntPtr charset) => H.Run<ZipEntryObj>(h, o => o.Append(Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_AppendStringAsyncW")]
    static IntPtr AppendStringAsync(IntPtr h, IntPtr str, IntPtr charset)
    {
        byte[] d = Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? "");
        return Tasks.Async<ZipEntryObj>(h, o => o.Append(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_ReplaceDataW")]
    static int ReplaceData(IntPtr h, IntPtr inData) => H.Run<ZipEntryObj>(h, o =>
    {
        o.Item.Data = (byte[])H.In(inData).Clone();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_ReplaceStringW")]
    static int ReplaceString(IntPtr h, IntPtr str, IntPtr charset) => H.Run<ZipEntryObj>(h, o =>
    {
        o.Item.Data = Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? "");
        return true;
    });

    /// <summary>
    /// Gives the entry's uncompressed bytes in this stub, the same as Inflate below, while the
    /// native Copy gives the entry's compressed data.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_CopyW")]
    static int Copy(IntPtr h, IntPtr outBytes) => H.Bytes<ZipEntryObj>(h, outBytes, o => (byte[])o.Item.Data.Clone());

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_InflateW")]
    static int Inflate(IntPtr h, IntPtr outBytes) => H.Bytes<ZipEntryObj>(h, outBytes, o => (byte[])o.Item.Data.Clone());

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_InflateAsyncW")]
    static IntPtr InflateAsync(IntPtr h) => Tasks.Async<ZipEntryObj>(h, o => (byte[])o.Item.Data.Clone());

    /// <summary>
    /// Base64 of the uncompressed bytes in this stub, while the native method encodes the
    /// compressed data.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_copyToBase64W")]
    static IntPtr CopyToBase64(IntPtr h) => H.Str<ZipEntryObj>(h, o => Convert.ToBase64String(o.Item.Data));

    /// <summary>
    /// Hex of the uncompressed bytes in this stub, where the native method gives the compressed
    /// data as hex.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_copyToHexW")]
    static IntPtr CopyToHex(IntPtr h) => H.Str<ZipEntryObj>(h, o => Convert.ToHexString(o.Item.Data));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_ExtractW")]
    static int Extract(IntPtr h, IntPtr dirPath) => H.Run<ZipEntryObj>(h, o => o.Extract(H.S(dirPath), true));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_ExtractAsyncW")]
    static IntPtr ExtractAsync(IntPtr h, IntPtr dirPath)
    {
        string d = H.S(dirPath);
        return Tasks.Async<ZipEntryObj>(h, o => o.Extract(d, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_ExtractIntoAsyncW")]
    static IntPtr ExtractIntoAsync(IntPtr h, IntPtr dirPath)
    {
        string d = H.S(dirPath);
        return Tasks.Async<ZipEntryObj>(h, o => o.Extract(d, false));
    }

    /// <summary>The next entry after this one whose name matches the pattern (* and ?); null when none does.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_NextMatchingEntryW")]
    static IntPtr NextMatchingEntry(IntPtr h, IntPtr matchStr) => H.NewObj<ZipEntryObj>(h, o =>
    {
        if (o.Zip == null) return null;
        string pattern = H.S(matchStr);
        for (int i = o.Zip.Items.IndexOf(o.Item) + 1; i < o.Zip.Items.Count; i++)
            if (o.Zip.Matches(o.Zip.Items[i].Name, pattern)) return o.Zip.Entry(i);
        return null;
    });

    static bool ToBd(ZipEntryObj o, BinDataObj bd)
    {
        bd.Append(o.Item.Data);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_UnzipToBdW")]
    static int UnzipToBd(IntPtr h, IntPtr bd) => H.Run<ZipEntryObj>(h, o => ToBd(o, H.Get<BinDataObj>(bd)));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_UnzipToBdAsyncW")]
    static IntPtr UnzipToBdAsync(IntPtr h, IntPtr bd)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<ZipEntryObj>(h, o => ToBd(o, b));
    }

    static bool ToSb(ZipEntryObj o, int lineEndingBehavior, string charset, StringBuilderObj sb)
    {
        sb.Text.Append(o.Text(lineEndingBehavior, charset));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_UnzipToSbW")]
    static int UnzipToSb(IntPtr h, int lineEndingBehavior, IntPtr srcCharset, IntPtr sb) => H.Run<ZipEntryObj>(h, o => ToSb(o, lineEndingBehavior, H.S(srcCharset), H.Get<StringBuilderObj>(sb)));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_UnzipToSbAsyncW")]
    static IntPtr UnzipToSbAsync(IntPtr h, int lineEndingBehavior, IntPtr srcCharset, IntPtr sb)
    {
        string cs = H.S(srcCharset);
        StringBuilderObj b = H.Get<StringBuilderObj>(sb);
        return Tasks.Async<ZipEntryObj>(h, o => ToSb(o, lineEndingBehavior, cs, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_UnzipToStringAsyncW")]
    static IntPtr UnzipToStringAsync(IntPtr h, int lineEndingBehavior, IntPtr srcCharset)
    {
        string cs = H.S(srcCharset);
        return Tasks.Async<ZipEntryObj>(h, o => o.Text(lineEndingBehavior, cs));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_UnzipToStreamW")]
    static int UnzipToStream(IntPtr h, IntPtr toStream) => H.Run<ZipEntryObj>(h, o => H.Get<StreamObj>(toStream).Write(o.Item.Data));

    [UnmanagedCallersOnly(EntryPoint = "CkZipEntryU_UnzipToStreamAsyncW")]
    static IntPtr UnzipToStreamAsync(IntPtr h, IntPtr toStream)
    {
        StreamObj st = H.Get<StreamObj>(toStream);
        return Tasks.Async<ZipEntryObj>(h, o => st.Write(o.Item.Data));
    }
}
