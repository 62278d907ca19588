// Part of the stand-in for the native library: Task.
// A Task holds one captured call of some object's ...Async member, runs it (in the background or not) and keeps its result.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace StandIn;

public class TaskObj : CkObj
{
    readonly CkObj owner;
    public CkObj Owner => owner;
    readonly Func<object> call;
    readonly ManualResetEventSlim done = new ManualResetEventSlim(false);
    readonly object gate = new object();
    static readonly CountdownEvent running = new CountdownEvent(1);

    /// <summary>"empty", "loaded" (not yet run), "queued", "running", "canceled", "aborted", "completed".</summary>
    public string Status { get; private set; }
    static int lastId;
    public readonly int TaskId = Interlocked.Increment(ref lastId);
    public string UserData = "";
    public bool KeepProgressLog;
    /// <summary>The progress events of the run (name, value), kept when KeepProgressLog is on.</summary>
    public readonly System.Collections.Generic.List<(string Name, string Value)> ProgressLog = new System.Collections.Generic.List<(string, string)>();
    volatile bool canceled;

    static readonly string[] StatusNames = { "empty", "loaded", "queued", "running", "canceled", "aborted", "completed" };

    /// <summary>Status as a number: 1 empty, 2 loaded, 3 queued, 4 running, 5 canceled, 6 aborted, 7 completed.</summary>
    public int StatusInt => Array.IndexOf(StatusNames, Status) + 1;

    /// <summary>True before a run has started (empty or loaded).</summary>
    public bool Inert => Status == "empty" || Status == "loaded";

    /// <summary>True while queued or running.</summary>
    public bool Live => Status == "queued" || Status == "running";

    /// <summary>The kind of result: "bool", "int", "string", "bytes", "object", or "void" before there is one.</summary>
    public string ResultType => Result switch
    {
        bool => "bool",
        int => "int",
        string => "string",
        byte[] => "bytes",
        null => "void",
        _ => "object",
    };

    void Progress(string name, string value)
    {
        if (KeepProgressLog) lock (ProgressLog) ProgressLog.Add((name, value));
    }

    /// <summary>
    /// Cancels a task that has not started yet (it will not run), or asks a running one to stop through its
    /// object's AbortCurrent; false for a finished task.
    /// </summary>
    public bool Cancel()
    {
        lock (gate)
        {
            if (Inert || Finished) return Fail("The task is " + Status + ": there is nothing to cancel.");
            canceled = true;
            if (Status == "queued")
            {
                Status = "canceled";
                done.Set();
                return true;
            }
        }
        owner.AbortCurrent = true;
        return true;
    }
    public bool TaskSuccess { get; private set; }
    public string ResultErrorText { get; private set; } = "";
    /// <summary>What the call returned: a bool, an int, a string, a byte[] or an object.</summary>
    public object Result { get; private set; }

    /// <summary>A task with no call (made by the Task's own constructor): running it fails.</summary>
    public TaskObj() : this(null, null)
    {
    }

    public TaskObj(CkObj owner, Func<object> call)
    {
        this.owner = owner;
        this.call = call;
        Status = call == null ? "empty" : "loaded";
    }

    public bool Finished => Status == "completed" || Status == "aborted" || Status == "canceled";

    /// <summary>Starts the call on a background thread; false if it can't start.</summary>
    public bool Start(bool background)
    {
        lock (gate)
        {
            if (call == null) return Fail("The task holds no call to run.");
            if (Status != "loaded") return Fail("The task has already been started (status " + Status + ").");
            Status = background ? "queued" : "running";
        }
        running.AddCount();
        if (background) ThreadPool.QueueUserWorkItem(_ => Execute());
        else Execute();
        return true;
    }

    /// <summary>Runs the call the way the owner's synchronous member would: licence check, errors caught.</summary>
    void Execute()
    {
        object r = null;
        bool ok;
        string err;
        lock (gate)
        {
            if (canceled && Status == "canceled")
            {
                running.Signal();
                return;
            }
            Status = "running";
        }
        Progress("TaskStarted", TaskId.ToString());
        lock (owner)
        {
            ok = owner.Begin();
            if (ok)
            {
                try
                {
                    r = call();
                    ok = owner.LastMethodSuccess && r != null && !(r is bool b && !b);
                }
                catch (Exception e)
                {
                    owner.Fail(e.Message);
                    ok = false;
                }
            }
            if (!ok) owner.LastMethodSuccess = false;
            err = owner.LastErrorText;
        }
        lock (gate)
        {
            Result = r;
            TaskSuccess = ok;
            ResultErrorText = err;
            Status = canceled ? "aborted" : "completed";
        }
        Progress("TaskCompleted", ok ? "success" : "failed");
        done.Set();
        running.Signal();
    }

    /// <summary>Waits until no started task is still running (Global.FinalizeThreadPool).</summary>
    public static bool WaitAllRunning()
    {
        while (running.CurrentCount > 1) Thread.Sleep(10);
        return true;
    }

    /// <summary>Waits for a started task; maxWaitMs 0 or less waits without limit. True when it has finished.</summary>
    public bool WaitFor(int maxWaitMs)
    {
        if (Inert) return Fail("The task has not been started: call Run first.");
        if (done.Wait(maxWaitMs <= 0 ? Timeout.Infinite : maxWaitMs)) return true;
        return Fail("The task did not finish within " + maxWaitMs + " ms.");
    }
}

/// <summary>The way every class's ...Async member makes its Task.</summary>
public static class Tasks
{
    /// <summary>
    /// Captures call on the object behind h as a new Task (read all arguments before calling this).
    /// A locked class that is not unlocked refuses here, as its synchronous member would.
    /// </summary>
    public static IntPtr Async<T>(IntPtr h, Func<T, object> call) where T : CkObj
    {
        T o = H.Get<T>(h);
        if (o == null || !o.Begin()) return IntPtr.Zero;
        return H.New(new TaskObj(o, () => call(o)));
    }
}

public static class TaskExports
{
    static TaskObj T(IntPtr h) => H.Get<TaskObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_CreateW")]
    static IntPtr Create() => H.New(new TaskObj());

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => T(h).Out(T(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(T(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => T(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getFinishedW")]
    static int GetFinished(IntPtr h) => H.B(T(h).Finished);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_statusW")]
    static IntPtr Status(IntPtr h) => T(h).Out(T(h).Status);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getTaskSuccessW")]
    static int GetTaskSuccess(IntPtr h) => H.B(T(h).TaskSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_resultErrorTextW")]
    static IntPtr ResultErrorText(IntPtr h) => T(h).Out(T(h).ResultErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getInertW")]
    static int GetInert(IntPtr h) => H.B(T(h).Inert);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getLiveW")]
    static int GetLive(IntPtr h) => H.B(T(h).Live);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getStatusIntW")]
    static int GetStatusInt(IntPtr h) => T(h).StatusInt;

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getTaskIdW")]
    static int GetTaskId(IntPtr h) => T(h).TaskId;

    /// <summary>0 until the task has completed, then 100 (the stand-in's calls report no steps in between).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getPercentDoneW")]
    static int GetPercentDone(IntPtr h) => T(h).Status == "completed" ? 100 : 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_resultTypeW")]
    static IntPtr ResultType(IntPtr h) => T(h).Out(T(h).ResultType);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_userDataW")]
    static IntPtr GetUserData(IntPtr h) => T(h).Out(T(h).UserData);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_putUserDataW")]
    static void PutUserData(IntPtr h, IntPtr v) => T(h).UserData = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getKeepProgressLogW")]
    static int GetKeepProgressLog(IntPtr h) => H.B(T(h).KeepProgressLog);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_putKeepProgressLogW")]
    static void PutKeepProgressLog(IntPtr h, int v) => T(h).KeepProgressLog = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getProgressLogSizeW")]
    static int GetProgressLogSize(IntPtr h) => T(h).ProgressLog.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_progressInfoNameW")]
    static IntPtr ProgressInfoName(IntPtr h, int index) => H.Str<TaskObj>(h, t => LogEntry(t, index).Name);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_progressInfoValueW")]
    static IntPtr ProgressInfoValue(IntPtr h, int index) => H.Str<TaskObj>(h, t => LogEntry(t, index).Value);

    static (string Name, string Value) LogEntry(TaskObj t, int index)
    {
        lock (t.ProgressLog)
        {
            if (index < 0 || index >= t.ProgressLog.Count) throw new ArgumentOutOfRangeException(nameof(index), "the progress log has " + t.ProgressLog.Count + " entries; there is no " + index);
            return t.ProgressLog[index];
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_RemoveProgressInfoW")]
    static void RemoveProgressInfo(IntPtr h, int index)
    {
        TaskObj t = T(h);
        lock (t.ProgressLog)
            if (index >= 0 && index < t.ProgressLog.Count) t.ProgressLog.RemoveAt(index);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_ClearProgressLogW")]
    static void ClearProgressLog(IntPtr h)
    {
        TaskObj t = T(h);
        lock (t.ProgressLog) t.ProgressLog.Clear();
    }

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_CancelW")]
    static int Cancel(IntPtr h) => H.Run<TaskObj>(h, t => t.Cancel());

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_SleepMsW")]
    static void SleepMs(IntPtr h, int ms) => Thread.Sleep(Math.Max(0, ms));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_RunW")]
    static int Run(IntPtr h) => H.Run<TaskObj>(h, t => t.Start(true));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_RunSynchronouslyW")]
    static int RunSynchronously(IntPtr h) => H.Run<TaskObj>(h, t => t.Start(false) && t.TaskSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_WaitW")]
    static int Wait(IntPtr h, int maxWaitMs) => H.Run<TaskObj>(h, t => t.WaitFor(maxWaitMs));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_getResultStringW")]
    static IntPtr GetResultString(IntPtr h) => H.Str<TaskObj>(h, t => Result<string>(t));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_GetResultBoolW")]
    static int GetResultBool(IntPtr h) => H.Run<TaskObj>(h, t => Result<bool>(t));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_GetResultIntW")]
    static int GetResultInt(IntPtr h) => H.Int<TaskObj>(h, t => Result<int>(t));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_GetResultBytesW")]
    static int GetResultBytes(IntPtr h, IntPtr outBytes) => H.Bytes<TaskObj>(h, outBytes, t => Result<byte[]>(t));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_CopyResultBytesW")]
    static int CopyResultBytes(IntPtr h, IntPtr outBytes) => H.Bytes<TaskObj>(h, outBytes, t => (byte[])Result<byte[]>(t)?.Clone());

    /// <summary>The finished task's result as a T; a task not finished, or a result of another kind, is an error.</summary>
    static R Result<R>(TaskObj t)
    {
        if (!t.Finished) throw new InvalidOperationException("The task has not finished (status " + t.Status + ").");
        if (t.Result is R r) return r;
        if (t.Result == null) throw new InvalidOperationException("The task's call gave no result: " + t.ResultErrorText);
        throw new InvalidOperationException("The task's result is a " + t.Result.GetType().Name + ", not a " + typeof(R).Name + ".");
    }
}
