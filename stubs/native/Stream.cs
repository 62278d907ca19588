// Part of the stand-in for the native library: Stream.
// A data pipe: RunStream copies the source file to the sink file; what is written without a sink is read back.
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace StandIn;

public class StreamObj : CkObj
{
    public string SourceFile = "";
    public string SinkFile = "";
    public List<byte> Pending = new List<byte>();
    public bool WriteClosed;
    public bool SourceRead;
    public FileStream SinkOut;
    /// <summary>Other sources: bytes or a string given up front, or another Stream whose data is read.</summary>
    public byte[] SourceBytes;
    public StreamObj SourceStream, SinkStream;
    /// <summary>With a part size, only part SourceFilePart (from 0) of the source file is read.</summary>
    public int SourceFilePart, SourceFilePartSize;
    public long LengthSet = -1;
    public long NumReceived, NumSent;
    /// <summary>Why the last read or write failed: 0 none, 1 timed out, 2 end of stream (reads) or closed for writing (writes), 3 other.</summary>
    public int ReadFailReason, WriteFailReason;
    /// <summary>
    /// DefaultChunkSize and WriteTimeoutMs are only stored. Here a read takes everything that is
    /// pending, and a write never waits. The native library uses both values when it reads and
    /// writes.
    /// </summary>
    public int ReadTimeoutMs, WriteTimeoutMs, DefaultChunkSize = 65536;
    public bool StringBom;
    public string StringCharset = "utf-8";
    bool bomWritten;

    /// <summary>No more data will come: the writer closed, or the source was read whole.</summary>
    public bool Ended => WriteClosed || ((SourceFile != "" || SourceBytes != null) && SourceRead) || (SourceStream != null && SourceStream.EndOfStream);
    public bool EndOfStream
    {
        get
        {
            lock (Pending) return Pending.Count == 0 && Ended;
        }
    }

    /// <summary>Moves source data that nobody ran into the readable data.</summary>
    public void Fill()
    {
        lock (Pending)
        {
            if (SourceFile != "" && !SourceRead)
            {
                byte[] all = File.ReadAllBytes(SourceFile);
                if (SourceFilePartSize > 0)
                {
                    long start = (long)SourceFilePart * SourceFilePartSize;
                    all = start >= all.Length ? Array.Empty<byte>() : all.AsSpan((int)start, (int)Math.Min(SourceFilePartSize, all.Length - start)).ToArray();
                }
                Pending.AddRange(all);
                SourceRead = true;
            }
            if (SourceBytes != null && !SourceRead)
            {
                Pending.AddRange(SourceBytes);
                SourceRead = true;
            }
            if (SourceStream != null) Pending.AddRange(SourceStream.TakeAll());
        }
    }

    /// <summary>Everything readable now, taken out.</summary>
    public byte[] TakeAll()
    {
        Fill();
        lock (Pending)
        {
            byte[] b = Pending.ToArray();
            Pending.Clear();
            NumReceived += b.Length;
            return b;
        }
    }

    /// <summary>
    /// Takes bytes once count(Pending) gives how many (-1: not yet), waiting up to ReadTimeoutMs for more data;
    /// at the end of the stream, partial takes what is left. Null (with ReadFailReason) when nothing can be read.
    /// </summary>
    public byte[] Take(Func<List<byte>, int> count, bool partial, string what)
    {
        DateTime until = DateTime.UtcNow.AddMilliseconds(ReadTimeoutMs);
        lock (Pending)
        {
            while (true)
            {
                Fill();
                int n = count(Pending);
                if (n < 0 && Ended && partial && Pending.Count > 0) n = Pending.Count;
                if (n >= 0)
                {
                    byte[] b = Pending.GetRange(0, n).ToArray();
                    Pending.RemoveRange(0, n);
                    NumReceived += n;
                    ReadFailReason = 0;
                    return b;
                }
                if (Ended)
                {
                    ReadFailReason = 2;
                    Fail(what + ": at the end of the stream.");
                    return null;
                }
                int left = (int)(until - DateTime.UtcNow).TotalMilliseconds;
                if (left <= 0)
                {
                    ReadFailReason = 1;
                    Fail(what + ": no data available (the writer has not closed the stream)" + (ReadTimeoutMs > 0 ? " within " + ReadTimeoutMs + " ms." : "."));
                    return null;
                }
                Monitor.Wait(Pending, Math.Min(left, 50));
            }
        }
    }

    /// <summary>The index just past the first match of m in the data, or -1.</summary>
    public static int After(List<byte> data, byte[] m)
    {
        int i = CollectionsMarshal.AsSpan(data).IndexOf(m);
        return i < 0 ? -1 : i + m.Length;
    }

    public Encoding Charset => Enc.Charset(StringCharset);

    public bool WriteString(string str)
    {
        byte[] body = Charset.GetBytes(str ?? "");
        if (StringBom && !bomWritten)
        {
            bomWritten = true;
            body = StringBuilderObj.WithBom(Charset, body, true);
        }
        return Write(body);
    }

    public bool Write(byte[] data)
    {
        if (WriteClosed)
        {
            WriteFailReason = 2;
            return Fail("Write: the stream is closed for writing.");
        }
        WriteFailReason = 0;
        NumSent += data.Length;
        if (SinkStream != null) return SinkStream.Receive(data);
        if (SinkFile != "")
        {
            SinkOut ??= new FileStream(SinkFile, FileMode.Create, System.IO.FileAccess.Write);
            SinkOut.Write(data);
            return true;
        }
        return Receive(data);
    }

    /// <summary>Adds data for the reader and wakes a waiting read.</summary>
    public bool Receive(byte[] data)
    {
        lock (Pending)
        {
            Pending.AddRange(data);
            Monitor.PulseAll(Pending);
        }
        return true;
    }

    public void CloseWrite()
    {
        lock (Pending)
        {
            WriteClosed = true;
            CloseSink();
            if (SinkStream != null)
            {
                lock (SinkStream.Pending)
                {
                    SinkStream.WriteClosed = true;
                    Monitor.PulseAll(SinkStream.Pending);
                }
            }
            Monitor.PulseAll(Pending);
        }
    }

    public void CloseSink()
    {
        SinkOut?.Dispose();
        SinkOut = null;
    }

    /// <summary>Copies the whole source to the sink (file or stream), or into the readable data when no sink is set.</summary>
    public bool Run()
    {
        if (SourceFile == "" && SourceBytes == null && SourceStream == null) return Fail("RunStream: no source (SourceFile is not set).");
        if ((SourceFile != "" || SourceBytes != null) && SourceRead) return Fail("RunStream: the source was already read.");
        if (SinkFile == "" && SinkStream == null)
        {
            Fill();
            return true;
        }
        if (SourceFile != "" && SourceFilePartSize == 0)
        {
            using FileStream src = new FileStream(SourceFile, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read);
            SourceRead = true;
            if (SinkStream != null)
            {
                MemoryStream m = new MemoryStream();
                src.CopyTo(m);
                return Write(m.ToArray());
            }
            CloseSink();
            using FileStream dst = new FileStream(SinkFile, FileMode.Create, System.IO.FileAccess.Write);
            src.CopyTo(dst);
            NumSent += src.Length;
            return true;
        }
        Fill();
        byte[] all = TakeAll();
        CloseSink();
        if (SinkStream != null) return Write(all);
        File.WriteAllBytes(SinkFile, all);
        NumSent += all.Length;
        return true;
    }

    /// <summary>The whole length when it is known (set, the source file or part, or source bytes); -1 otherwise.</summary>
    public long Length => LengthSet >= 0 ? LengthSet
        : SourceFile != "" && File.Exists(SourceFile) ? (SourceFilePartSize > 0 ? Math.Max(0, Math.Min(SourceFilePartSize, new FileInfo(SourceFile).Length - (long)SourceFilePart * SourceFilePartSize)) : new FileInfo(SourceFile).Length)
        : SourceBytes?.Length ?? -1;

    public void Reset()
    {
        lock (Pending)
        {
            CloseSink();
            Pending.Clear();
            SourceFile = SinkFile = "";
            SourceBytes = null;
            SourceStream = SinkStream = null;
            WriteClosed = SourceRead = bomWritten = false;
            NumReceived = NumSent = 0;
            ReadFailReason = WriteFailReason = 0;
            LengthSet = -1;
        }
    }
}

public static class StreamExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_Create2W")]
    static IntPtr Create2(int callbackOwned) => H.New(new StreamObj());

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_DisposeW")]
    static void Dispose(IntPtr h)
    {
        H.Get<StreamObj>(h)?.CloseSink();
        H.Free(h);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_sourceFileW")]
    static IntPtr GetSourceFile(IntPtr h) => H.Obj(h).Out(H.Get<StreamObj>(h).SourceFile);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putSourceFileW")]
    static void PutSourceFile(IntPtr h, IntPtr v)
    {
        StreamObj o = H.Get<StreamObj>(h);
        o.SourceFile = H.S(v) ?? "";
        o.SourceRead = false;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_sinkFileW")]
    static IntPtr GetSinkFile(IntPtr h) => H.Obj(h).Out(H.Get<StreamObj>(h).SinkFile);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putSinkFileW")]
    static void PutSinkFile(IntPtr h, IntPtr v)
    {
        StreamObj o = H.Get<StreamObj>(h);
        o.CloseSink();
        o.SinkFile = H.S(v) ?? "";
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getEndOfStreamW")]
    static int GetEndOfStream(IntPtr h) => H.B(H.Get<StreamObj>(h).EndOfStream);

    /// <summary>Copies the whole source file to the sink file, or into the readable data when no sink is set.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_RunStreamW")]
    static int RunStream(IntPtr h) => H.Run<StreamObj>(h, o => o.Run());

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteStringW")]
    static int WriteString(IntPtr h, IntPtr s) =>
        H.Run<StreamObj>(h, o => o.WriteString(H.S(s)));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteCloseW")]
    static int WriteClose(IntPtr h) =>
        H.Run<StreamObj>(h, o =>
        {
            o.CloseWrite();
            return true;
        });

    /// <summary>Reads all the data that is there (waiting up to ReadTimeoutMs for some); at the end of the stream it fails.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readStringW")]
    static IntPtr ReadString(IntPtr h) => H.Str<StreamObj>(h, o => ReadStr(o, "ReadString"));

    static string ReadStr(StreamObj o, string what)
    {
        byte[] b = o.Take(d => d.Count > 0 ? d.Count : -1, true, what);
        return b == null ? null : o.Charset.GetString(b);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<StreamObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    static StreamObj O(IntPtr h) => H.Get<StreamObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getCanReadW")]
    static int GetCanRead(IntPtr h) => H.B(!O(h).EndOfStream);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getCanWriteW")]
    static int GetCanWrite(IntPtr h) => H.B(!O(h).WriteClosed);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getDataAvailableW")]
    static int GetDataAvailable(IntPtr h)
    {
        StreamObj o = O(h);
        o.Fill();
        lock (o.Pending) return H.B(o.Pending.Count > 0);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getDefaultChunkSizeW")]
    static int GetDefaultChunkSize(IntPtr h) => O(h).DefaultChunkSize;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putDefaultChunkSizeW")]
    static void PutDefaultChunkSize(IntPtr h, int v) => O(h).DefaultChunkSize = v;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getIsWriteClosedW")]
    static int GetIsWriteClosed(IntPtr h) => H.B(O(h).WriteClosed);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getLengthW")]
    static long GetLength(IntPtr h) => O(h).Length;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putLengthW")]
    static void PutLength(IntPtr h, long v) => O(h).LengthSet = v;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getLength32W")]
    static int GetLength32(IntPtr h) => O(h).Length > int.MaxValue ? -1 : (int)O(h).Length;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putLength32W")]
    static void PutLength32(IntPtr h, int v) => O(h).LengthSet = v;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getNumReceivedW")]
    static long GetNumReceived(IntPtr h) => O(h).NumReceived;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getNumSentW")]
    static long GetNumSent(IntPtr h) => O(h).NumSent;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getReadFailReasonW")]
    static int GetReadFailReason(IntPtr h) => O(h).ReadFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getWriteFailReasonW")]
    static int GetWriteFailReason(IntPtr h) => O(h).WriteFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getReadTimeoutMsW")]
    static int GetReadTimeoutMs(IntPtr h) => O(h).ReadTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putReadTimeoutMsW")]
    static void PutReadTimeoutMs(IntPtr h, int v) => O(h).ReadTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getWriteTimeoutMsW")]
    static int GetWriteTimeoutMs(IntPtr h) => O(h).WriteTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putWriteTimeoutMsW")]
    static void PutWriteTimeoutMs(IntPtr h, int v) => O(h).WriteTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getSourceFilePartW")]
    static int GetSourceFilePart(IntPtr h) => O(h).SourceFilePart;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putSourceFilePartW")]
    static void PutSourceFilePart(IntPtr h, int v) => O(h).SourceFilePart = v;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getSourceFilePartSizeW")]
    static int GetSourceFilePartSize(IntPtr h) => O(h).SourceFilePartSize;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putSourceFilePartSizeW")]
    static void PutSourceFilePartSize(IntPtr h, int v) => O(h).SourceFilePartSize = v;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getStringBomW")]
    static int GetStringBom(IntPtr h) => H.B(O(h).StringBom);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putStringBomW")]
    static void PutStringBom(IntPtr h, int v) => O(h).StringBom = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_stringCharsetW")]
    static IntPtr StringCharset(IntPtr h) => O(h).Out(O(h).StringCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putStringCharsetW")]
    static void PutStringCharset(IntPtr h, IntPtr v) => O(h).StringCharset = string.IsNullOrEmpty(H.S(v)) ? "utf-8" : H.S(v);

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ResetW")]
    static void Reset(IntPtr h) => O(h).Reset();

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SetSourceBytesW")]
    static int SetSourceBytes(IntPtr h, IntPtr data) => H.Run<StreamObj>(h, o =>
    {
        o.SourceBytes = (byte[])H.In(data).Clone();
        o.SourceRead = false;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SetSourceStringW")]
    static int SetSourceString(IntPtr h, IntPtr srcStr, IntPtr charset) => H.Run<StreamObj>(h, o =>
    {
        o.SourceBytes = Enc.Charset(H.S(charset)).GetBytes(H.S(srcStr) ?? "");
        o.SourceRead = false;
        return true;
    });

    /// <summary>This stream reads what is written to strm.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SetSourceStreamW")]
    static int SetSourceStream(IntPtr h, IntPtr strm) => H.Run<StreamObj>(h, o =>
    {
        StreamObj src = O(strm);
        if (src == null || src == o) return o.Fail("SetSourceStream: another Stream is needed.");
        o.SourceStream = src;
        return true;
    });

    /// <summary>What is written to this stream goes to strm, to be read from it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SetSinkStreamW")]
    static int SetSinkStream(IntPtr h, IntPtr strm) => H.Run<StreamObj>(h, o =>
    {
        StreamObj sink = O(strm);
        if (sink == null || sink == o) return o.Fail("SetSinkStream: another Stream is needed.");
        o.SinkStream = sink;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_RunStreamAsyncW")]
    static IntPtr RunStreamAsync(IntPtr h) => Tasks.Async<StreamObj>(h, o => o.Run());

    static byte[] ReadAll(StreamObj o, string what) => o.Take(d => d.Count > 0 ? d.Count : -1, true, what);

    static byte[] ReadN(StreamObj o, int n, string what) => n < 0 ? throw new ArgumentException(what + ": numBytes is negative") : o.Take(d => d.Count >= n ? n : -1, true, what);

    static string ReadUntil(StreamObj o, string match, string what)
    {
        byte[] m = o.Charset.GetBytes(match ?? "");
        if (m.Length == 0) throw new ArgumentException(what + ": nothing to match");
        byte[] b = o.Take(d => StreamObj.After(d, m), false, what);
        return b == null ? null : o.Charset.GetString(b);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBytesW")]
    static int ReadBytes(IntPtr h, IntPtr outBytes) => H.Bytes<StreamObj>(h, outBytes, o => ReadAll(o, "ReadBytes"));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBytesAsyncW")]
    static IntPtr ReadBytesAsync(IntPtr h) => Tasks.Async<StreamObj>(h, o => ReadAll(o, "ReadBytes"));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readBytesENCW")]
    static IntPtr ReadBytesENC(IntPtr h, IntPtr encoding) => H.Str<StreamObj>(h, o =>
    {
        byte[] b = ReadAll(o, "ReadBytesENC");
        return b == null ? null : Enc.Encode(b, H.S(encoding));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBytesENCAsyncW")]
    static IntPtr ReadBytesENCAsync(IntPtr h, IntPtr encoding)
    {
        string e = H.S(encoding);
        return Tasks.Async<StreamObj>(h, o =>
        {
            byte[] b = ReadAll(o, "ReadBytesENC");
            return b == null ? null : Enc.Encode(b, e);
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadNBytesW")]
    static int ReadNBytes(IntPtr h, int numBytes, IntPtr outBytes) => H.Bytes<StreamObj>(h, outBytes, o => ReadN(o, numBytes, "ReadNBytes"));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadNBytesAsyncW")]
    static IntPtr ReadNBytesAsync(IntPtr h, int numBytes) => Tasks.Async<StreamObj>(h, o => ReadN(o, numBytes, "ReadNBytes"));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readNBytesENCW")]
    static IntPtr ReadNBytesENC(IntPtr h, int numBytes, IntPtr encoding) => H.Str<StreamObj>(h, o =>
    {
        byte[] b = ReadN(o, numBytes, "ReadNBytesENC");
        return b == null ? null : Enc.Encode(b, H.S(encoding));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadNBytesENCAsyncW")]
    static IntPtr ReadNBytesENCAsync(IntPtr h, int numBytes, IntPtr encoding)
    {
        string e = H.S(encoding);
        return Tasks.Async<StreamObj>(h, o =>
        {
            byte[] b = ReadN(o, numBytes, "ReadNBytesENC");
            return b == null ? null : Enc.Encode(b, e);
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBdW")]
    static int ReadBd(IntPtr h, IntPtr bd) => H.Run<StreamObj>(h, o => ReadBd(o, H.Get<BinDataObj>(bd)));

    static bool ReadBd(StreamObj o, BinDataObj bd)
    {
        byte[] b = ReadAll(o, "ReadBd");
        if (b == null) return false;
        bd.Append(b);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBdAsyncW")]
    static IntPtr ReadBdAsync(IntPtr h, IntPtr bd)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<StreamObj>(h, o => ReadBd(o, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadSbW")]
    static int ReadSb(IntPtr h, IntPtr sb) => H.Run<StreamObj>(h, o => ReadSb(o, H.Get<StringBuilderObj>(sb)));

    static bool ReadSb(StreamObj o, StringBuilderObj sb)
    {
        string s = ReadStr(o, "ReadSb");
        if (s == null) return false;
        sb.Text.Append(s);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadSbAsyncW")]
    static IntPtr ReadSbAsync(IntPtr h, IntPtr sb)
    {
        StringBuilderObj b = H.Get<StringBuilderObj>(sb);
        return Tasks.Async<StreamObj>(h, o => ReadSb(o, b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadStringAsyncW")]
    static IntPtr ReadStringAsync(IntPtr h) => Tasks.Async<StreamObj>(h, o => ReadStr(o, "ReadString"));

    /// <summary>Reads through the next CRLF, which is returned with the line.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readToCRLFW")]
    static IntPtr ReadToCRLF(IntPtr h) => H.Str<StreamObj>(h, o => ReadUntil(o, "\r\n", "ReadToCRLF"));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadToCRLFAsyncW")]
    static IntPtr ReadToCRLFAsync(IntPtr h) => Tasks.Async<StreamObj>(h, o => ReadUntil(o, "\r\n", "ReadToCRLF"));

    /// <summary>Reads through the first matchStr, which is returned with what comes before it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readUntilMatchW")]
    static IntPtr ReadUntilMatch(IntPtr h, IntPtr matchStr) => H.Str<StreamObj>(h, o => ReadUntil(o, H.S(matchStr), "ReadUntilMatch"));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadUntilMatchAsyncW")]
    static IntPtr ReadUntilMatchAsync(IntPtr h, IntPtr matchStr)
    {
        string m = H.S(matchStr);
        return Tasks.Async<StreamObj>(h, o => ReadUntil(o, m, "ReadUntilMatch"));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBdW")]
    static int WriteBd(IntPtr h, IntPtr bd) => H.Run<StreamObj>(h, o => o.Write(H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBdAsyncW")]
    static IntPtr WriteBdAsync(IntPtr h, IntPtr bd)
    {
        byte[] b = H.Get<BinDataObj>(bd).Bytes();
        return Tasks.Async<StreamObj>(h, o => o.Write(b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteByteW")]
    static int WriteByte(IntPtr h, int byteVal) => H.Run<StreamObj>(h, o => o.Write(new[] { (byte)byteVal }));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteByteAsyncW")]
    static IntPtr WriteByteAsync(IntPtr h, int byteVal) => Tasks.Async<StreamObj>(h, o => o.Write(new[] { (byte)byteVal }));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBytesW")]
    static int WriteBytes(IntPtr h, IntPtr data) => H.Run<StreamObj>(h, o => o.Write((byte[])H.In(data).Clone()));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBytesAsyncW")]
    static IntPtr WriteBytesAsync(IntPtr h, IntPtr data)
    {
        byte[] b = (byte[])H.In(data).Clone();
        return Tasks.Async<StreamObj>(h, o => o.Write(b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBytesENCW")]
    static int WriteBytesENC(IntPtr h, IntPtr byteData, IntPtr encoding) => H.Run<StreamObj>(h, o => o.Write(Enc.Decode(H.S(byteData), H.S(encoding))));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBytesENCAsyncW")]
    static IntPtr WriteBytesENCAsync(IntPtr h, IntPtr byteData, IntPtr encoding)
    {
        byte[] b = Enc.Decode(H.S(byteData), H.S(encoding));
        return Tasks.Async<StreamObj>(h, o => o.Write(b));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteSbW")]
    static int WriteSb(IntPtr h, IntPtr sb) => H.Run<StreamObj>(h, o => o.WriteString(H.Get<StringBuilderObj>(sb).Text.ToString()));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteSbAsyncW")]
    static IntPtr WriteSbAsync(IntPtr h, IntPtr sb)
    {
        string t = H.Get<StringBuilderObj>(sb).Text.ToString();
        return Tasks.Async<StreamObj>(h, o => o.WriteString(t));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteStringAsyncW")]
    static IntPtr WriteStringAsync(IntPtr h, IntPtr str)
    {
        string t = H.S(str);
        return Tasks.Async<StreamObj>(h, o => o.WriteString(t));
    }
}
