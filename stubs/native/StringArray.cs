// Part of the stand-in for the native library: StringArray.
// Minimal part kept by the Pdf side (ExtractPageTextSa fills one); the StringArray job's file replaces it.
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

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getCountW")]
    static int GetCount(IntPtr h) => H.Get<StringArrayObj>(h).Items.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getStringW")]
    static IntPtr GetString(IntPtr h, int index) => H.Str<StringArrayObj>(h, o =>
    {
        if (index < 0 || index >= o.Items.Count) { o.Fail("Index " + index + " is out of range (count " + o.Items.Count + ")."); return null; }
        return o.Items[index];
    });
}
