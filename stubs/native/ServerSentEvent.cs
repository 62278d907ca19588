// Part of the stand-in for the native library: ServerSentEvent.
// Parses the text of one server-sent event by the rules of the HTML event-stream format.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace StandIn;

public class ServerSentEventObj : CkObj
{
    public string EventName = "";
    public string Data = "";
    public string LastEventId = "";
    public int Retry;

    /// <summary>
    /// Lines end with CRLF, LF or CR; a line starting with ':' is a comment; the field name runs to the
    /// first ':' and one space after it is dropped; data lines are joined with LF; a retry that is not
    /// all digits and an id holding NUL are ignored; unknown fields are ignored. A blank line ends the event.
    /// </summary>
    public bool Load(string text)
    {
        EventName = "";
        Data = "";
        LastEventId = "";
        Retry = 0;
        if (text == null) return Fail("No event text.");
        StringBuilder data = new StringBuilder();
        bool seen = false;
        string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        foreach (string line in lines)
        {
            if (line.Length == 0)
            {
                if (seen) break;
                continue;
            }
            if (line[0] == ':') continue;
            seen = true;
            int colon = line.IndexOf(':');
            string name = colon < 0 ? line : line.Substring(0, colon);
            string value = colon < 0 ? "" : line.Substring(colon + 1);
            if (value.StartsWith(' ')) value = value.Substring(1);
            switch (name)
            {
                case "event": EventName = value; break;
                case "data": data.Append(value).Append('\n'); break;
                case "id": if (!value.Contains('\0')) LastEventId = value; break;
                case "retry":
                    if (value.Length > 0 && value.Length < 10 && IsDigits(value)) Retry = int.Parse(value);
                    break;
            }
        }
        if (data.Length > 0) data.Length--;
        Data = data.ToString();
        return true;
    }

    static bool IsDigits(string s)
    {
        foreach (char c in s) if (c < '0' || c > '9') return false;
        return true;
    }
}

public static class ServerSentEventExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkServerSentEventU_CreateW")]
    static IntPtr Create() => H.New(new ServerSentEventObj());

    [UnmanagedCallersOnly(EntryPoint = "CkServerSentEventU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkServerSentEventU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkServerSentEventU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkServerSentEventU_eventNameW")]
    static IntPtr EventName(IntPtr h) => H.Obj(h).Out(H.Get<ServerSentEventObj>(h).EventName);

    [UnmanagedCallersOnly(EntryPoint = "CkServerSentEventU_dataW")]
    static IntPtr Data(IntPtr h) => H.Obj(h).Out(H.Get<ServerSentEventObj>(h).Data);

    [UnmanagedCallersOnly(EntryPoint = "CkServerSentEventU_lastEventIdW")]
    static IntPtr LastEventId(IntPtr h) => H.Obj(h).Out(H.Get<ServerSentEventObj>(h).LastEventId);

    [UnmanagedCallersOnly(EntryPoint = "CkServerSentEventU_getRetryW")]
    static int GetRetry(IntPtr h) => H.Get<ServerSentEventObj>(h).Retry;

    [UnmanagedCallersOnly(EntryPoint = "CkServerSentEventU_LoadEventW")]
    static int LoadEvent(IntPtr h, IntPtr text) => H.Run<ServerSentEventObj>(h, o => o.Load(H.S(text)));
}
