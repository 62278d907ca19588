// Part of the stand-in for the native library: StringArray.
// An ordered list of strings: append, sort, find, split.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace StandIn;

public class StringArrayObj : CkObj
{
    /// <summary>The strings, in order. Other classes that fill a StringArray add to this list.</summary>
    public List<string> Items = new List<string>();
}

public static class StringArrayExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_CreateW")]
    static IntPtr Create() => H.New(new StringArrayObj());

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getCountW")]
    static int GetCount(IntPtr h) => H.Get<StringArrayObj>(h).Items.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_AppendW")]
    static int Append(IntPtr h, IntPtr s) => H.Run<StringArrayObj>(h, o =>
    {
        if (s == IntPtr.Zero) return o.Fail("No string was given.");
        o.Items.Add(H.S(s));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getStringW")]
    static IntPtr GetString(IntPtr h, int index) => H.Str<StringArrayObj>(h, o =>
    {
        if (index < 0 || index >= o.Items.Count) { o.Fail("Index " + index + " is out of range (count " + o.Items.Count + ")."); return null; }
        return o.Items[index];
    });

    /// <summary>Ordinal (case-sensitive) order.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_SortW")]
    static void Sort(IntPtr h, int ascending) => H.Run<StringArrayObj>(h, o =>
    {
        o.Items.Sort(string.CompareOrdinal);
        if (ascending == 0) o.Items.Reverse();
        return true;
    });

    /// <summary>The index of the first exact match at or after startIndex, or -1.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_FindW")]
    static int Find(IntPtr h, IntPtr findStr, int startIndex) => H.Int<StringArrayObj>(h, o =>
    {
        string s = H.S(findStr);
        for (int i = Math.Max(0, startIndex); i < o.Items.Count; i++)
            if (o.Items[i] == s) return i;
        return -1;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_ContainsW")]
    static int Contains(IntPtr h, IntPtr s) => H.Int<StringArrayObj>(h, o => H.B(o.Items.Contains(H.S(s))), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_SplitAndAppendW")]
    static void SplitAndAppend(IntPtr h, IntPtr str, IntPtr boundary) => H.Run<StringArrayObj>(h, o =>
    {
        string s = H.S(str), b = H.S(boundary);
        if (string.IsNullOrEmpty(s)) return true;
        if (string.IsNullOrEmpty(b)) { o.Items.Add(s); return true; }
        o.Items.AddRange(s.Split(b));
        return true;
    });
}
