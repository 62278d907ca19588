// Part of the stand-in for the native library: Bz2.
// bzip2 files and memory buffers through SharpZipLib's BZip2 streams.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.BZip2;

namespace StandIn;

public class Bz2Obj : CkObj
{
    public override bool Locked => true;

    public static byte[] Compress(byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        BZip2.Compress(new MemoryStream(data), ms, false, 9);
        return ms.ToArray();
    }

    public static byte[] Uncompress(byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        BZip2.Decompress(new MemoryStream(data), ms, false);
        return ms.ToArray();
    }
}

public static class Bz2Exports
{
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new Bz2Obj());

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    /// <summary>
    /// Always refuses here, whatever code is passed, unlike the native library, where a valid
    /// unlock code unlocks the class.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressFileW")]
    static int CompressFile(IntPtr h, IntPtr inPath, IntPtr toPath) => H.Run<Bz2Obj>(h, o =>
    {
        File.WriteAllBytes(H.S(toPath), Bz2Obj.Compress(File.ReadAllBytes(H.S(inPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressFileW")]
    static int UncompressFile(IntPtr h, IntPtr inPath, IntPtr toPath) => H.Run<Bz2Obj>(h, o =>
    {
        File.WriteAllBytes(H.S(toPath), Bz2Obj.Uncompress(File.ReadAllBytes(H.S(inPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressMemoryW")]
    static int CompressMemory(IntPtr h, IntPtr data, IntPtr outBytes) =>
        H.Bytes<Bz2Obj>(h, outBytes, o => Bz2Obj.Compress(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressMemoryW")]
    static int UncompressMemory(IntPtr h, IntPtr data, IntPtr outBytes) =>
        H.Bytes<Bz2Obj>(h, outBytes, o => Bz2Obj.Uncompress(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<Bz2Obj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressFileAsyncW")]
    static IntPtr CompressFileAsync(IntPtr h, IntPtr inPath, IntPtr toPath)
    {
        string src = H.S(inPath), dst = H.S(toPath);
        return Tasks.Async<Bz2Obj>(h, o =>
        {
            File.WriteAllBytes(dst, Bz2Obj.Compress(File.ReadAllBytes(src)));
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressFileAsyncW")]
    static IntPtr UncompressFileAsync(IntPtr h, IntPtr inPath, IntPtr toPath)
    {
        string src = H.S(inPath), dst = H.S(toPath);
        return Tasks.Async<Bz2Obj>(h, o =>
        {
            File.WriteAllBytes(dst, Bz2Obj.Uncompress(File.ReadAllBytes(src)));
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressFileToMemW")]
    static int CompressFileToMem(IntPtr h, IntPtr inPath, IntPtr outBytes) => H.Bytes<Bz2Obj>(h, outBytes, o => Bz2Obj.Compress(File.ReadAllBytes(H.S(inPath))));

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressFileToMemAsyncW")]
    static IntPtr CompressFileToMemAsync(IntPtr h, IntPtr inPath)
    {
        string src = H.S(inPath);
        return Tasks.Async<Bz2Obj>(h, o => Bz2Obj.Compress(File.ReadAllBytes(src)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressFileToMemW")]
    static int UncompressFileToMem(IntPtr h, IntPtr inPath, IntPtr outBytes) => H.Bytes<Bz2Obj>(h, outBytes, o => Bz2Obj.Uncompress(File.ReadAllBytes(H.S(inPath))));

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressFileToMemAsyncW")]
    static IntPtr UncompressFileToMemAsync(IntPtr h, IntPtr inPath)
    {
        string src = H.S(inPath);
        return Tasks.Async<Bz2Obj>(h, o => Bz2Obj.Uncompress(File.ReadAllBytes(src)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressMemToFileW")]
    static int CompressMemToFile(IntPtr h, IntPtr data, IntPtr toPath) => H.Run<Bz2Obj>(h, o =>
    {
        File.WriteAllBytes(H.S(toPath), Bz2Obj.Compress(H.In(data)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressMemToFileAsyncW")]
    static IntPtr CompressMemToFileAsync(IntPtr h, IntPtr data, IntPtr toPath)
    {
        byte[] d = (byte[])H.In(data).Clone();
        string dst = H.S(toPath);
        return Tasks.Async<Bz2Obj>(h, o =>
        {
            File.WriteAllBytes(dst, Bz2Obj.Compress(d));
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressMemToFileW")]
    static int UncompressMemToFile(IntPtr h, IntPtr data, IntPtr toPath) => H.Run<Bz2Obj>(h, o =>
    {
        File.WriteAllBytes(H.S(toPath), Bz2Obj.Uncompress(H.In(data)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressMemToFileAsyncW")]
    static IntPtr UncompressMemToFileAsync(IntPtr h, IntPtr data, IntPtr toPath)
    {
        byte[] d = (byte[])H.In(data).Clone();
        string dst = H.S(toPath);
        return Tasks.Async<Bz2Obj>(h, o =>
        {
            File.WriteAllBytes(dst, Bz2Obj.Uncompress(d));
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressMemoryAsyncW")]
    static IntPtr CompressMemoryAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<Bz2Obj>(h, o => Bz2Obj.Compress(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressMemoryAsyncW")]
    static IntPtr UncompressMemoryAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<Bz2Obj>(h, o => Bz2Obj.Uncompress(d));
    }
}
