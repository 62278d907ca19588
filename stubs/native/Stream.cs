// Part of the stand-in for the native library: Stream.
// A data pipe: RunStream copies the source file to the sink file; what is written without a sink is read back.
using System;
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

    /// <summary>No more data will come: the writer closed, or the source file was read whole.</summary>
    public bool Ended => WriteClosed || (SourceFile != "" && SourceRead);
    public bool EndOfStream => Pending.Count == 0 && Ended;

    /// <summary>Moves a source file that nobody ran into the readable data.</summary>
    public void Fill()
    {
        if (SourceFile == "" || SourceRead) return;
        Pending.AddRange(File.ReadAllBytes(SourceFile));
        SourceRead = true;
    }

    public bool Write(byte[] data)
    {
        if (WriteClosed) return Fail("Write: the stream is closed for writing.");
        if (SinkFile != "")
        {
            SinkOut ??= new FileStream(SinkFile, FileMode.Create, System.IO.FileAccess.Write);
            SinkOut.Write(data);
        }
        else Pending.AddRange(data);
        return true;
    }

    public void CloseSink()
    {
        SinkOut?.Dispose();
        SinkOut = null;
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
    static int RunStream(IntPtr h) =>
        H.Run<StreamObj>(h, o =>
        {
            if (o.SourceFile == "") return o.Fail("RunStream: no source (SourceFile is not set).");
            if (o.SourceRead) return o.Fail("RunStream: the source was already read.");
            using FileStream src = new FileStream(o.SourceFile, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read);
            o.SourceRead = true;
            if (o.SinkFile == "")
            {
                MemoryStream m = new MemoryStream();
                src.CopyTo(m);
                o.Pending.AddRange(m.ToArray());
                return true;
            }
            o.CloseSink();
            using FileStream dst = new FileStream(o.SinkFile, FileMode.Create, System.IO.FileAccess.Write);
            src.CopyTo(dst);
            return true;
        });

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteStringW")]
    static int WriteString(IntPtr h, IntPtr s) =>
        H.Run<StreamObj>(h, o => o.Write(Encoding.UTF8.GetBytes(H.S(s) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteCloseW")]
    static int WriteClose(IntPtr h) =>
        H.Run<StreamObj>(h, o =>
        {
            o.WriteClosed = true;
            o.CloseSink();
            return true;
        });

    /// <summary>Reads all the data that is there; at the end of the stream, or with nothing written yet, it fails (it does not wait).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readStringW")]
    static IntPtr ReadString(IntPtr h) =>
        H.Str<StreamObj>(h, o =>
        {
            o.Fill();
            if (o.Pending.Count == 0)
            {
                o.Fail(o.Ended ? "ReadString: at the end of the stream." : "ReadString: no data available (the writer has not closed the stream).");
                return null;
            }
            string s = Encoding.UTF8.GetString(o.Pending.ToArray());
            o.Pending.Clear();
            return s;
        });
}
