// Part of the stand-in for the native library: StringTable.
// A list of strings that other classes fill (Hashtable.GetKeys) or read (JsonObject.AppendStringArray).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;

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

    /// <summary>JsonObject.AppendStringArray: appends name: [the table's strings] at the end of the JSON object.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AppendStringArrayW")]
    static int JsonAppendStringArray(IntPtr h, IntPtr name, IntPtr values) => H.Run<JsonObjectObj>(h, o =>
    {
        StringTableObj t = H.Get<StringTableObj>(values);
        if (t == null) return o.Fail("No StringTable was given.");
        if (name == IntPtr.Zero) return o.Fail("No member name was given.");
        o.Node.Add(H.S(name), new JsonArray(t.Strings.Select(v => (JsonNode)JsonValue.Create(v)).ToArray()));
        return true;
    });
}
