// Part of the stand-in for the native library: ZipCrc.
// The CRC-32 of zip and gzip (SharpZipLib's Crc32), over strings, bytes, files and streamed chunks.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Checksum;

namespace StandIn;

public class ZipCrcObj : CkObj
{
    public Crc32 Stream = new Crc32();

    public static uint Of(byte[] data)
    {
        Crc32 c = new Crc32();
        c.Update(data);
        return (uint)c.Value;
    }
}

public static class ZipCrcExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new ZipCrcObj());

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_CrcStringW")]
    static uint CrcString(IntPtr h, IntPtr str, IntPtr charset) =>
        (uint)H.Int<ZipCrcObj>(h, o => (int)ZipCrcObj.Of(Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? "")), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_CalculateCrcW")]
    static uint CalculateCrc(IntPtr h, IntPtr data) => (uint)H.Int<ZipCrcObj>(h, o => (int)ZipCrcObj.Of(H.In(data)), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_FileCrcW")]
    static uint FileCrc(IntPtr h, IntPtr path) => (uint)H.Int<ZipCrcObj>(h, o => (int)ZipCrcObj.Of(File.ReadAllBytes(H.S(path))), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_BeginStreamW")]
    static void BeginStream(IntPtr h) => H.Get<ZipCrcObj>(h).Stream.Reset();

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_MoreDataW")]
    static void MoreData(IntPtr h, IntPtr data) => H.Get<ZipCrcObj>(h).Stream.Update(H.In(data));

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_EndStreamW")]
    static uint EndStream(IntPtr h) => (uint)H.Get<ZipCrcObj>(h).Stream.Value;

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_toHexW")]
    static IntPtr ToHex(IntPtr h, int crc) => H.Obj(h).Out(((uint)crc).ToString("X8"));

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<ZipCrcObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_CrcBdW")]
    static uint CrcBd(IntPtr h, IntPtr bd) => (uint)H.Int<ZipCrcObj>(h, o => (int)ZipCrcObj.Of(H.Get<BinDataObj>(bd).Bytes()), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_CrcSbW")]
    static uint CrcSb(IntPtr h, IntPtr sb, IntPtr charset) =>
        (uint)H.Int<ZipCrcObj>(h, o => (int)ZipCrcObj.Of(Enc.Charset(H.S(charset)).GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString())), 0);

    /// <summary>The task's result is the CRC as an int (GetResultInt).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkZipCrcU_FileCrcAsyncW")]
    static IntPtr FileCrcAsync(IntPtr h, IntPtr path)
    {
        string p = H.S(path);
        return Tasks.Async<ZipCrcObj>(h, o => (int)ZipCrcObj.Of(File.ReadAllBytes(p)));
    }
}
