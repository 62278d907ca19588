// Part of the stand-in for the native library: StringTable.
// A list of strings that other classes fill (Hashtable.GetKeys) or read (JsonObject.AppendStringArray).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace StandIn;

public class StringTableObj : CkObj
{
    public List<string> Strings = new List<string>();
}

public static class StringTableExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkStringTableU_CreateW")]
    static IntPtr Create() => H.New(new StringTableObj());

    [UnmanagedCallersOnly(EntryPoint = "CkStringTableU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);
}
