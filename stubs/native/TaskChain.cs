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
    /// <summary>"empty", "loaded", "running", "completed".</summary>
    public volatile string Status = "empty";

    public bool Finished => Status == "completed";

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
        foreach (TaskObj t in Tasks)
        {
            if (t.Start(false)) continue;
            Log("Task not run: " + t.LastErrorText);
        }
        Status = "completed";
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

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_RunW")]
    static int Run(IntPtr h) => H.Run<TaskChainObj>(h, c => c.Start(true));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_RunSynchronouslyW")]
    static int RunSynchronously(IntPtr h) => H.Run<TaskChainObj>(h, c => c.Start(false));

    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_WaitW")]
    static int Wait(IntPtr h, int maxWaitMs) => H.Run<TaskChainObj>(h, c => c.WaitFor(maxWaitMs));
}
