// Part of the stand-in for the native library: ServerSideEvent.
// The same event parsing as ServerSentEvent (ServerSentEventObj.Load), under the older class name.
using System;
using System.Runtime.InteropServices;

namespace StandIn;

public class ServerSideEventObj : ServerSentEventObj
{
}

public static class ServerSideEventExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkServerSideEventU_CreateW")]
    static IntPtr Create() => H.New(new ServerSideEventObj());

    [UnmanagedCallersOnly(EntryPoint = "CkServerSideEventU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkServerSideEventU_eventNameW")]
    static IntPtr EventName(IntPtr h) => H.Obj(h).Out(H.Get<ServerSideEventObj>(h).EventName);

    [UnmanagedCallersOnly(EntryPoint = "CkServerSideEventU_dataW")]
    static IntPtr Data(IntPtr h) => H.Obj(h).Out(H.Get<ServerSideEventObj>(h).Data);

    [UnmanagedCallersOnly(EntryPoint = "CkServerSideEventU_lastEventIdW")]
    static IntPtr LastEventId(IntPtr h) => H.Obj(h).Out(H.Get<ServerSideEventObj>(h).LastEventId);

    [UnmanagedCallersOnly(EntryPoint = "CkServerSideEventU_getRetryW")]
    static int GetRetry(IntPtr h) => H.Get<ServerSideEventObj>(h).Retry;

    [UnmanagedCallersOnly(EntryPoint = "CkServerSideEventU_LoadEventW")]
    static int LoadEvent(IntPtr h, IntPtr text) => H.Run<ServerSideEventObj>(h, o => o.Load(H.S(text)));
}
