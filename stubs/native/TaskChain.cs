// Part of the stand-in for the native library: TaskChain.
// A TaskChain runs its tasks one after another, in the background or not.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace StandIn;

public class TaskChainObj : CkObj
{
    public readonly List<TaskObj> Tasks = new List<TaskObj>();
    readonly ManualResetEventSlim done = new ManualResetEventSlim(false);
    /// <summary>"empty", "loaded", "running", "canceled", "aborted" (stopped at a failed task), "completed".</summary>
    public volatile string Status = "empty";
    /// <summary>When true, a task that fails stops the chain: the tasks after it are not run.</summary>
    public bool StopOnFailedTask = true;
    volatile bool canceled;
    TaskObj current;

    public bool Finished => Status == "completed" || Status == "aborted" || Status == "canceled";

    static readonly string[] StatusNames = { "empty", "loaded", "queued", "running", "canceled", "aborted", "completed" };

    /// <summary>Status as a number, as for a Task: 1 empty, 2 loaded, 4 running, 5 canceled, 6 aborted, 7 completed.</summary>
    public int StatusInt => Array.IndexOf(StatusNames, Status) + 1;

    /// <summary>Stops the chain: no further task starts, and the running one is asked to stop.</summary>
    public bool Cancel()
    {
        if (Status != "running" && Status != "loaded") return Fail("The chain is " + Status + ": there is nothing to cancel.");
        canceled = true;
        if (Status == "loaded")
        {
            Status = "canceled";
            done.Set();
        }
        else current?.Cancel();
        return true;
    }

    public bool Append(TaskObj t)
    {
        if (t == null) return Fail("Append: no task given.");
        if (Status == "running" || Status == "completed") return Fail("Append: the chain has already been started.");
        Tasks.Add(t);
        Status = "loaded";
        return true;
    }

    public bool Start(bool background)
    {
        lock (Tasks)
        {
            if (Status != "loaded") return Fail(Status == "empty" ? "The chain holds no tasks." : "The chain has already been started.");
            Status = "running";
        }
        if (background) ThreadPool.QueueUserWorkItem(_ => Execute());
        else Execute();
        return true;
    }

    /// <summary>Runs each task in turn on this thread; a task that can't start is left as it is.</summary>
    void Execute()
    {
        string end = "completed";
        foreach (TaskObj t in Tasks)
        {
            if (canceled)
            {
                end = "canceled";
                break;
            }
            current = t;
            if (!t.Start(false)) Log("Task not run: " + t.LastErrorText);
            else if (!t.TaskSuccess && StopOnFailedTask)
            {
                Log("Task " + t.TaskId + " failed, so the chain stops (StopOnFailedTask): " + t.ResultErrorText);
                end = "aborted";
                break;
            }
        }
        Status = end;
        done.Set();
    }

    public bool WaitFor(int maxWaitMs)
    {
        if (Status == "loaded" || Status == "empty") return Fail("The chain has not been started: call Run first.");
        if (done.Wait(maxWaitMs <= 0 ? Timeout.Infinite : maxWaitMs)) return true;
        return Fail("The chain did not finish within " + maxWaitMs + " ms.");
    }
}

public static class TaskChainExports
{
    static TaskChainObj C(IntPtr h) => H.Get<TaskChainObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_CreateW")]
    static IntPtr Create() => H.New(new TaskChainObj());

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => C(h).Out(C(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(C(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => C(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getFinishedW")]
    static int GetFinished(IntPtr h) => H.B(C(h).Finished);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_statusW")]
    static IntPtr Status(IntPtr h) => C(h).Out(C(h).Status);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getNumTasksW")]
    static int GetNumTasks(IntPtr h) => C(h).Tasks.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_AppendW")]
    static int Append(IntPtr h, IntPtr task)
    {
        TaskObj t = H.Get<TaskObj>(task);
        return H.Run<TaskChainObj>(h, c => c.Append(t));
    }

    /// <summary>A fresh handle to the index-th task; the wrapper disposes it without touching the chain.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_GetTaskW")]
    static IntPtr GetTask(IntPtr h, int index) => H.NewObj<TaskChainObj>(h, c =>
    {
        if (index < 0 || index >= c.Tasks.Count) throw new ArgumentOutOfRangeException(nameof(index), "GetTask: index " + index + " is outside 0.." + (c.Tasks.Count - 1) + ".");
        return c.Tasks[index];
    });

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getInertW")]
    static int GetInert(IntPtr h) => H.B(C(h).Status == "empty" || C(h).Status == "loaded");

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getLiveW")]
    static int GetLive(IntPtr h) => H.B(C(h).Status == "running");

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getStatusIntW")]
    static int GetStatusInt(IntPtr h) => C(h).StatusInt;

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getStopOnFailedTaskW")]
    static int GetStopOnFailedTask(IntPtr h) => H.B(C(h).StopOnFailedTask);

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putStopOnFailedTaskW")]
    static void PutStopOnFailedTask(IntPtr h, int v) => C(h).StopOnFailedTask = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_CancelW")]
    static int Cancel(IntPtr h) => H.Run<TaskChainObj>(h, c => c.Cancel());

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_SleepMsW")]
    static void SleepMs(IntPtr h, int ms) => Thread.Sleep(Math.Max(0, ms));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_RunW")]
    static int Run(IntPtr h) => H.Run<TaskChainObj>(h, c => c.Start(true));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_RunSynchronouslyW")]
    static int RunSynchronously(IntPtr h) => H.Run<TaskChainObj>(h, c => c.Start(false));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_WaitW")]
    static int Wait(IntPtr h, int maxWaitMs) => H.Run<TaskChainObj>(h, c => c.WaitFor(maxWaitMs));
}
