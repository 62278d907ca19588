// Part of the stand-in for the native library: JsonArray.
// A JSON array in the same System.Text.Json.Nodes tree model as JsonObject (see Json in JsonObject.cs).
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace StandIn;

public class JsonArrayObj : CkObj
{
    public JsonArray Node = new JsonArray();
    public bool EmitCompact = true;
    public bool EmitCrlf = true;

    public JsonNode Item(int index)
    {
        if (index < 0 || index >= Node.Count) throw new ArgumentOutOfRangeException(nameof(index), "index " + index + " is outside the array of " + Node.Count);
        return Node[index];
    }

    /// <summary>Inserts v at index; -1 (or past the end) appends.</summary>
    public bool Insert(int index, JsonNode v)
    {
        if (index < 0 || index >= Node.Count) Node.Add(v);
        else Node.Insert(index, v);
        return true;
    }

    /// <summary>Replaces the item at index.</summary>
    public bool Set(int index, JsonNode v)
    {
        Item(index);
        Node[index] = v;
        return true;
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
    static IntPtr Emit(IntPtr h) => H.Str<JsonArrayObj>(h, o => Json.Emit(o.Node, o.EmitCompact, o.EmitCrlf));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getEmitCrlfW")]
    static int GetEmitCrlf(IntPtr h) => H.B(H.Get<JsonArrayObj>(h).EmitCrlf);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putEmitCrlfW")]
    static void PutEmitCrlf(IntPtr h, int v) => H.Get<JsonArrayObj>(h).EmitCrlf = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddArrayAtW")]
    static int AddArrayAt(IntPtr h, int index) => H.Run<JsonArrayObj>(h, o => o.Insert(index, new JsonArray()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddBoolAtW")]
    static int AddBoolAt(IntPtr h, int index, int value) => H.Run<JsonArrayObj>(h, o => o.Insert(index, JsonValue.Create(value != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddIntAtW")]
    static int AddIntAt(IntPtr h, int index, int value) => H.Run<JsonArrayObj>(h, o => o.Insert(index, JsonValue.Create(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddNullAtW")]
    static int AddNullAt(IntPtr h, int index) => H.Run<JsonArrayObj>(h, o => o.Insert(index, null));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddNumberAtW")]
    static int AddNumberAt(IntPtr h, int index, IntPtr numericStr) => H.Run<JsonArrayObj>(h, o => o.Insert(index, Json.Number(H.S(numericStr))));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddObjectAtW")]
    static int AddObjectAt(IntPtr h, int index) => H.Run<JsonArrayObj>(h, o => o.Insert(index, new JsonObject()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddObjectCopyAtW")]
    static int AddObjectCopyAt(IntPtr h, int index, IntPtr jsonObj) => H.Run<JsonArrayObj>(h, o => o.Insert(index, H.Get<JsonObjectObj>(jsonObj).Node.DeepClone()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AppendArrayItemsW")]
    static int AppendArrayItems(IntPtr h, IntPtr jarr) => H.Run<JsonArrayObj>(h, o =>
    {
        foreach (JsonNode n in ((JsonArray)H.Get<JsonArrayObj>(jarr).Node.DeepClone()).ToArray())
        {
            n?.Parent?.AsArray().Remove(n);
            o.Node.Add(n);
        }
        return true;
    });

    /// <summary>A new handle on the array at index, sharing the document.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_ArrayAtW")]
    static IntPtr ArrayAt(IntPtr h, int index) => H.NewObj<JsonArrayObj>(h, o =>
    {
        if (o.Item(index) is JsonArray a) return new JsonArrayObj { Node = a, EmitCompact = o.EmitCompact, EmitCrlf = o.EmitCrlf };
        o.Fail("the item at " + index + " is not an array");
        return null;
    });

    /// <summary>A new handle on the object at index, sharing the document.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_ObjectAtW")]
    static IntPtr ObjectAt(IntPtr h, int index) => H.NewObj<JsonArrayObj>(h, o =>
    {
        if (o.Item(index) is JsonObject n) return new JsonObjectObj { Node = n, EmitCompact = o.EmitCompact };
        o.Fail("the item at " + index + " is not an object");
        return null;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_ClearW")]
    static void Clear(IntPtr h) => H.Get<JsonArrayObj>(h).Node.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_DateAtW")]
    static int DateAt(IntPtr h, int index, IntPtr dateTime) => H.Run<JsonArrayObj>(h, o =>
    {
        H.Get<CkDateTimeObj>(dateTime).Utc = Json.Date(o.Item(index));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_DtAtW")]
    static int DtAt(IntPtr h, int index, int bLocal, IntPtr dt) => H.Run<JsonArrayObj>(h, o =>
    {
        Json.FillDt(H.Get<DtObjObj>(dt), Json.Date(o.Item(index)), bLocal != 0);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_DeleteAtW")]
    static int DeleteAt(IntPtr h, int index) => H.Run<JsonArrayObj>(h, o =>
    {
        o.Item(index);
        o.Node.RemoveAt(index);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_EmitSbW")]
    static int EmitSb(IntPtr h, IntPtr sb) => H.Run<JsonArrayObj>(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(Json.Emit(o.Node, o.EmitCompact, o.EmitCrlf));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_FindObjectW")]
    static int FindObject(IntPtr h, IntPtr name, IntPtr value, int caseSensitive) => H.Int<JsonArrayObj>(h, o =>
    {
        string n = H.S(name), v = H.S(value) ?? "";
        for (int i = 0; i < o.Node.Count; i++)
        {
            if (o.Node[i] is JsonObject obj && obj.TryGetPropertyValue(n, out JsonNode m) && Json.TypeCode(m) is 1 or 2 or 5
                && string.Equals(Json.Text(m), v, StringBuilderObj.Cmp(caseSensitive))) return i;
        }
        return -1;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_FindStringW")]
    static int FindString(IntPtr h, IntPtr value, int caseSensitive) => H.Int<JsonArrayObj>(h, o =>
    {
        string v = H.S(value) ?? "";
        for (int i = 0; i < o.Node.Count; i++)
        {
            if (Json.TypeCode(o.Node[i]) == 1 && string.Equals(Json.Text(o.Node[i]), v, StringBuilderObj.Cmp(caseSensitive))) return i;
        }
        return -1;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_LoadSbW")]
    static int LoadSb(IntPtr h, IntPtr sb) => H.Run<JsonArrayObj>(h, o =>
    {
        if (Json.Parse(H.Get<StringBuilderObj>(sb).Text.ToString()) is not JsonArray parsed) return o.Fail("LoadSb: the JSON is not an array");
        Json.MoveInto(parsed, o.Node);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetBoolAtW")]
    static int SetBoolAt(IntPtr h, int index, int value) => H.Run<JsonArrayObj>(h, o => o.Set(index, JsonValue.Create(value != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetIntAtW")]
    static int SetIntAt(IntPtr h, int index, int value) => H.Run<JsonArrayObj>(h, o => o.Set(index, JsonValue.Create(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetNullAtW")]
    static int SetNullAt(IntPtr h, int index) => H.Run<JsonArrayObj>(h, o => o.Set(index, null));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetNumberAtW")]
    static int SetNumberAt(IntPtr h, int index, IntPtr value) => H.Run<JsonArrayObj>(h, o => o.Set(index, Json.Number(H.S(value))));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetStringAtW")]
    static int SetStringAt(IntPtr h, int index, IntPtr value) => H.Run<JsonArrayObj>(h, o => o.Set(index, JsonValue.Create(H.S(value) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SwapW")]
    static int Swap(IntPtr h, int index1, int index2) => H.Run<JsonArrayObj>(h, o =>
    {
        JsonNode a = o.Item(index1)?.DeepClone(), b = o.Item(index2)?.DeepClone();
        o.Node[index1] = b;
        o.Node[index2] = a;
        return true;
    });

    /// <summary>The type code at index (see Json.TypeCode), or -1 when the index is outside the array.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_TypeAtW")]
    static int TypeAt(IntPtr h, int index) => H.Int<JsonArrayObj>(h, o => Json.TypeCode(o.Item(index)));
}
