// Part of the stand-in for the native library: MessageSet.
// A set of IMAP message ids (sequence numbers or UIDs) in insertion order, with the compact "1:3,5" form.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace StandIn;

public class MessageSetObj : CkObj
{
    /// <summary>The ids, in the order they were inserted; no id twice.</summary>
    public List<int> Ids = new List<int>();
    public bool HasUids = true;

    public void Insert(int id)
    {
        if (!Ids.Contains(id)) Ids.Add(id);
    }

    /// <summary>Runs of consecutive ids written as "a:b", joined by commas.</summary>
    public string Compact()
    {
        List<string> parts = new List<string>();
        for (int i = 0; i < Ids.Count; i++)
        {
            int j = i;
            while (j + 1 < Ids.Count && Ids[j + 1] == Ids[j] + 1) j++;
            parts.Add(j > i ? Ids[i] + ":" + Ids[j] : Ids[i].ToString());
            i = j;
        }
        return string.Join(",", parts);
    }

    public bool Parse(string s)
    {
        List<int> ids = new List<int>();
        foreach (string part in (s ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            string[] r = part.Split(':');
            if (r.Length > 2 || !int.TryParse(r[0], out int a) || !int.TryParse(r[^1], out int b) || a < 1 || b < 1)
                return Fail("Not a compact message set: \"" + part + "\" is not an id or a range a:b.");
            for (int id = Math.Min(a, b); id <= Math.Max(a, b); id++) ids.Add(id);
        }
        Ids.Clear();
        foreach (int id in ids) Insert(id);
        return true;
    }
}

public static class MessageSetExports
{
    static MessageSetObj O(IntPtr h) => H.Get<MessageSetObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_CreateW")]
    static IntPtr Create() => H.New(new MessageSetObj());

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_getCountW")]
    static int GetCount(IntPtr h) => O(h).Ids.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_getHasUidsW")]
    static int GetHasUids(IntPtr h) => H.B(O(h).HasUids);

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_putHasUidsW")]
    static void PutHasUids(IntPtr h, int v) => O(h).HasUids = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_ContainsIdW")]
    static int ContainsId(IntPtr h, int msgId) => H.B(O(h).Ids.Contains(msgId));

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_FromCompactStringW")]
    static int FromCompactString(IntPtr h, IntPtr str) => H.Run<MessageSetObj>(h, o => o.Parse(H.S(str)));

    /// <summary>The id at index, or -1 past the end.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_GetIdW")]
    static int GetId(IntPtr h, int index) => index >= 0 && index < O(h).Ids.Count ? O(h).Ids[index] : -1;

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_InsertIdW")]
    static void InsertId(IntPtr h, int id) => O(h).Insert(id);

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_RemoveIdW")]
    static void RemoveId(IntPtr h, int id) => O(h).Ids.Remove(id);

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_toCommaSeparatedStrW")]
    static IntPtr ToCommaSeparatedStr(IntPtr h) => O(h).Out(string.Join(",", O(h).Ids));

    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_toCompactStringW")]
    static IntPtr ToCompactString(IntPtr h) => O(h).Out(O(h).Compact());

    /// <summary>Takes the message set that an Imap ...Async task (Search, GetAllUids, ...) produced.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_LoadTaskResultW")]
    static int LoadTaskResult(IntPtr h, IntPtr task) => H.Run<MessageSetObj>(h, o =>
    {
        if (H.Get<TaskObj>(task) is not { Finished: true, Result: MessageSetObj r }) return o.Fail("The task has no message set as its result.");
        o.Ids = r.Ids.ToList();
        o.HasUids = r.HasUids;
        return true;
    });
}
