// Part of the stand-in for the native library: JsonArray.
// A JSON array in the same System.Text.Json.Nodes tree model as JsonObject (see Json in JsonObject.cs).
using System;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace StandIn;

public class JsonArrayObj : CkObj
{
    public JsonArray Node = new JsonArray();
    public bool EmitCompact = true;

    public JsonNode Item(int index)
    {
        if (index < 0 || index >= Node.Count) throw new ArgumentOutOfRangeException(nameof(index), "index " + index + " is outside the array of " + Node.Count);
        return Node[index];
    }
}

public static class JsonArrayExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_CreateW")]
    static IntPtr Create() => H.New(new JsonArrayObj());

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getEmitCompactW")]
    static int GetEmitCompact(IntPtr h) => H.B(H.Get<JsonArrayObj>(h).EmitCompact);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putEmitCompactW")]
    static void PutEmitCompact(IntPtr h, int v) => H.Get<JsonArrayObj>(h).EmitCompact = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getSizeW")]
    static int GetSize(IntPtr h) => H.Get<JsonArrayObj>(h).Node.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_LoadW")]
    static int Load(IntPtr h, IntPtr json) => H.Run<JsonArrayObj>(h, o =>
    {
        JsonNode n;
        try
        {
            n = Json.Parse(H.S(json));
        }
        catch (JsonException e)
        {
            return o.Fail("Load: the text is not valid JSON: " + e.Message);
        }
        if (n is not JsonArray parsed) return o.Fail("Load: the JSON is not an array");
        Json.MoveInto(parsed, o.Node);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_IntAtW")]
    static int IntAt(IntPtr h, int index) => H.Int<JsonArrayObj>(h, o => Json.Int(o.Item(index)), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_stringAtW")]
    static IntPtr StringAt(IntPtr h, int index) => H.Str<JsonArrayObj>(h, o => Json.Text(o.Item(index)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_BoolAtW")]
    static int BoolAt(IntPtr h, int index) => H.Int<JsonArrayObj>(h, o =>
    {
        JsonNode n = o.Item(index);
        JsonValueKind k = n == null ? JsonValueKind.Null : n.GetValueKind();
        if (k == JsonValueKind.True) return 1;
        if (k == JsonValueKind.False) return 0;
        o.Fail("the item at " + index + " is not a boolean");
        return 0;
    }, 0);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_IsNullAtW")]
    static int IsNullAt(IntPtr h, int index) => H.Int<JsonArrayObj>(h, o => H.B(o.Item(index) == null), 0);

    /// <summary>Inserts a string at index; -1 (or the size) appends.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddStringAtW")]
    static int AddStringAt(IntPtr h, int index, IntPtr value) => H.Run<JsonArrayObj>(h, o =>
    {
        JsonNode v = JsonValue.Create(H.S(value) ?? "");
        if (index < 0 || index >= o.Node.Count) o.Node.Add(v);
        else o.Node.Insert(index, v);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_emitW")]
    static IntPtr Emit(IntPtr h) => H.Str<JsonArrayObj>(h, o => Json.Emit(o.Node, o.EmitCompact));
}
