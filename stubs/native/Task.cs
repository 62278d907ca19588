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

    /// <summary>"loaded" (not yet run), "running", "completed".</summary>
    public string Status { get; private set; }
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

    public bool Finished => Status == "completed";

    /// <summary>Starts the call on a background thread; false if it can't start.</summary>
    public bool Start(bool background)
    {
        lock (gate)
        {
            if (call == null) return Fail("The task holds no call to run.");
            if (Status != "loaded") return Fail("The task has already been started (status " + Status + ").");
            Status = "running";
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
            Status = "completed";
        }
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
        if (Status == "loaded" || Status == "empty") return Fail("The task has not been started: call Run first.");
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
