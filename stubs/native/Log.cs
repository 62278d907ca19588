// Part of the stand-in for the native library: Log.
// A nested text log: contexts hold lines and inner contexts; LastErrorText shows the whole tree, indented.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace StandIn;

public class LogObj : CkObj
{
    public class Context
    {
        public string Tag;
        /// <summary>Lines (string) and inner contexts (Context), in order.</summary>
        public List<object> Entries = new List<object>();
    }

    public Context Root = new Context { Tag = "Log" };
    /// <summary>The open contexts, the root first; new entries go to the last.</summary>
    public List<Context> Open = new List<Context>();

    public LogObj()
    {
        Open.Add(Root);
    }

    public void Clear(string tag)
    {
        Root = new Context { Tag = tag ?? "" };
        Open.Clear();
        Open.Add(Root);
    }

    public void Enter(string tag)
    {
        Context c = new Context { Tag = tag ?? "" };
        Open[^1].Entries.Add(c);
        Open.Add(c);
    }

    /// <summary>Closes the innermost context; the root stays open.</summary>
    public void Leave()
    {
        if (Open.Count > 1) Open.RemoveAt(Open.Count - 1);
    }

    public void Add(string line) => Open[^1].Entries.Add(line ?? "");

    public string Render()
    {
        StringBuilder sb = new StringBuilder();
        Render(Root, 0, sb);
        return sb.ToString();
    }

    static void Render(Context c, int depth, StringBuilder sb)
    {
        string pad = new string(' ', depth * 2);
        sb.Append(pad).Append(c.Tag).Append(":\n");
        foreach (object e in c.Entries)
        {
            if (e is Context inner) Render(inner, depth + 1, sb);
            else sb.Append(pad).Append("  ").Append((string)e).Append('\n');
        }
        sb.Append(pad).Append("--").Append(c.Tag).Append('\n');
    }
}

public static class LogExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_CreateW")]
    static IntPtr Create() => H.New(new LogObj());

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    /// <summary>The log itself: every context and line written so far.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Get<LogObj>(h).Render());

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_ClearW")]
    static void Clear(IntPtr h, IntPtr initialTag) => H.Run<LogObj>(h, o => { o.Clear(H.S(initialTag)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_EnterContextW")]
    static void EnterContext(IntPtr h, IntPtr tag) => H.Run<LogObj>(h, o => { o.Enter(H.S(tag)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LeaveContextW")]
    static void LeaveContext(IntPtr h) => H.Run<LogObj>(h, o => { o.Leave(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogInfoW")]
    static void LogInfo(IntPtr h, IntPtr message) => H.Run<LogObj>(h, o => { o.Add(H.S(message)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogErrorW")]
    static void LogError(IntPtr h, IntPtr message) => H.Run<LogObj>(h, o => { o.Add("Error: " + H.S(message)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDataW")]
    static void LogData(IntPtr h, IntPtr tag, IntPtr message) => H.Run<LogObj>(h, o => { o.Add(H.S(tag) + ": " + H.S(message)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogIntW")]
    static void LogInt(IntPtr h, IntPtr tag, int value) =>
        H.Run<LogObj>(h, o => { o.Add(H.S(tag) + ": " + value.ToString(CultureInfo.InvariantCulture)); return true; });

    static LogObj L(IntPtr h) => H.Get<LogObj>(h);

    /// <summary>The log is the error text: copied there before the shared helpers read it.</summary>
    static IntPtr Sync(IntPtr h)
    {
        L(h).LastErrorText = L(h).Render();
        return h;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(Sync(h));

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(Sync(h));

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(Sync(h), path);

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    static void Data(IntPtr h, IntPtr tag, string value) => H.Run<LogObj>(h, o => { o.Add(H.S(tag) + ": " + value); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDataBase64W")]
    static void LogDataBase64(IntPtr h, IntPtr tag, IntPtr data) => Data(h, tag, Convert.ToBase64String(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDataHexW")]
    static void LogDataHex(IntPtr h, IntPtr tag, IntPtr data) => Data(h, tag, Convert.ToHexString(H.In(data)));

    /// <summary>At most maxNumChars characters of the message.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDataMaxW")]
    static void LogDataMax(IntPtr h, IntPtr tag, IntPtr message, int maxNumChars)
    {
        string m = H.S(message) ?? "";
        Data(h, tag, m.Length > Math.Max(0, maxNumChars) ? m.Substring(0, Math.Max(0, maxNumChars)) : m);
    }

    /// <summary>The current date/time in RFC 822 form, GMT or local.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDateTimeW")]
    static void LogDateTime(IntPtr h, IntPtr tag, int gmt) =>
        Data(h, tag, CkDateTimeObj.Rfc822(gmt != 0 ? DateTimeOffset.UtcNow : DateTimeOffset.Now));

    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogInt64W")]
    static void LogInt64(IntPtr h, IntPtr tag, long value) => Data(h, tag, value.ToString(CultureInfo.InvariantCulture));

    /// <summary>The current local time with milliseconds and offset (ISO 8601).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogTimestampW")]
    static void LogTimestamp(IntPtr h, IntPtr tag) => Data(h, tag, DateTimeOffset.Now.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture));
}
