// Part of the stand-in for the native library: JsonObject.
// A JSON object in a System.Text.Json.Nodes tree (member order kept), read and built through paths like "b.c" or "arr[1]".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace StandIn;

/// <summary>A JsonObject handle: one object node, which may sit inside a larger document shared with other handles.</summary>
public class JsonObjectObj : CkObj
{
    public JsonObject Node = new JsonObject();
    public bool EmitCompact = true;
    public string Delimiter = ".";
}

/// <summary>The tree model shared by JsonObject and JsonArray: parsing, paths, values and emitting.</summary>
public static class Json
{
    /// <summary>One step of a path: a member name, or an array index when Name is null.</summary>
    record struct Step(string Name, int Index);

    static List<Step> Steps(string path, string delimiter)
    {
        List<Step> steps = new List<Step>();
        string d = string.IsNullOrEmpty(delimiter) ? "." : delimiter;
        foreach (string seg in (path ?? "").Split(d))
        {
            int b = seg.IndexOf('[');
            string name = b < 0 ? seg : seg.Substring(0, b);
            if (name.Length > 0) steps.Add(new Step(name, -1));
            else if (b < 0) throw new ArgumentException("empty member name in path \"" + path + "\"");
            while (b >= 0)
            {
                int e = seg.IndexOf(']', b);
                if (e < 0) throw new ArgumentException("missing ']' in path \"" + path + "\"");
                if (!int.TryParse(seg.AsSpan(b + 1, e - b - 1), NumberStyles.None, CultureInfo.InvariantCulture, out int i))
                    throw new ArgumentException("bad array index in path \"" + path + "\"");
                steps.Add(new Step(null, i));
                b = e + 1 < seg.Length ? (seg[e + 1] == '[' ? e + 1 : throw new ArgumentException("text after ']' in path \"" + path + "\"")) : -1;
            }
        }
        return steps;
    }

    /// <summary>Follows a path from root; false when some step is missing. A JSON null is found with node == null.</summary>
    public static bool Find(JsonNode root, string path, string delimiter, out JsonNode node)
    {
        node = root;
        foreach (Step s in Steps(path, delimiter))
        {
            if (s.Name != null)
            {
                if (node is not JsonObject o || !o.TryGetPropertyValue(s.Name, out node)) return false;
            }
            else
            {
                if (node is not JsonArray a || s.Index >= a.Count) return false;
                node = a[s.Index];
            }
        }
        return true;
    }

    /// <summary>Sets the value at a path, creating the missing objects and arrays on the way.</summary>
    public static void Update(JsonObject root, string path, string delimiter, JsonNode value)
    {
        List<Step> steps = Steps(path, delimiter);
        if (steps.Count == 0) throw new ArgumentException("empty path");
        JsonNode node = root;
        for (int k = 0; k < steps.Count; k++)
        {
            JsonNode next;
            if (k < steps.Count - 1)
            {
                next = Child(node, steps[k]);
                if (next != null) { node = next; continue; }
                next = steps[k + 1].Name != null ? new JsonObject() : new JsonArray();
            }
            else next = value;
            if (steps[k].Name != null)
            {
                if (node is not JsonObject o) throw new InvalidOperationException("\"" + path + "\": \"" + steps[k].Name + "\" is not inside an object");
                o[steps[k].Name] = next;
            }
            else
            {
                if (node is not JsonArray a) throw new InvalidOperationException("\"" + path + "\": an index is used on something that is not an array");
                while (a.Count < steps[k].Index) a.Add(null);
                if (steps[k].Index < a.Count) a[steps[k].Index] = next;
                else a.Add(next);
            }
            node = next;
        }
    }

    static JsonNode Child(JsonNode node, Step s)
    {
        if (s.Name != null) return node is JsonObject o && o.TryGetPropertyValue(s.Name, out JsonNode c) ? c : null;
        return node is JsonArray a && s.Index < a.Count ? a[s.Index] : null;
    }

    public static JsonNode Parse(string json)
    {
        return JsonNode.Parse(json ?? "", null, new JsonDocumentOptions { AllowTrailingCommas = false });
    }

    /// <summary>Moves the members of src into dst, so that handles that share dst see the new content.</summary>
    public static void MoveInto(JsonObject src, JsonObject dst)
    {
        List<KeyValuePair<string, JsonNode>> members = new List<KeyValuePair<string, JsonNode>>(src);
        src.Clear();
        dst.Clear();
        foreach (KeyValuePair<string, JsonNode> m in members) dst[m.Key] = m.Value;
    }

    public static void MoveInto(JsonArray src, JsonArray dst)
    {
        List<JsonNode> items = new List<JsonNode>(src);
        src.Clear();
        dst.Clear();
        foreach (JsonNode n in items) dst.Add(n);
    }

    /// <summary>A value as text: strings as they are, numbers and booleans as written, null as "null"; objects and arrays have none.</summary>
    public static string Text(JsonNode n)
    {
        if (n == null) return "null";
        switch (n.GetValueKind())
        {
            case JsonValueKind.String: return n.GetValue<string>();
            case JsonValueKind.Number:
            case JsonValueKind.True:
            case JsonValueKind.False: return n.ToJsonString();
            default: throw new InvalidOperationException("the value is an " + n.GetValueKind().ToString().ToLowerInvariant() + ", not a string, number or boolean");
        }
    }

    /// <summary>A value as an int: numbers (truncated), numeric strings, booleans as 1/0.</summary>
    public static int Int(JsonNode n)
    {
        string t = Text(n);
        if (n != null && n.GetValueKind() == JsonValueKind.True) return 1;
        if (n != null && n.GetValueKind() == JsonValueKind.False) return 0;
        if (long.TryParse(t, NumberStyles.Integer, CultureInfo.InvariantCulture, out long l)) return (int)l;
        if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return (int)d;
        throw new InvalidOperationException("the value \"" + t + "\" is not a number");
    }

    public static string Emit(JsonNode n, bool compact)
    {
        JsonSerializerOptions opts = new JsonSerializerOptions
        {
            WriteIndented = !compact,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        };
        return n.ToJsonString(opts);
    }
}

public static class JsonObjectExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_CreateW")]
    static IntPtr Create() => H.New(new JsonObjectObj());

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_getEmitCompactW")]
    static int GetEmitCompact(IntPtr h) => H.B(H.Get<JsonObjectObj>(h).EmitCompact);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putEmitCompactW")]
    static void PutEmitCompact(IntPtr h, int v) => H.Get<JsonObjectObj>(h).EmitCompact = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_getSizeW")]
    static int GetSize(IntPtr h) => H.Get<JsonObjectObj>(h).Node.Count;

    static bool Load(JsonObjectObj o, string json)
    {
        JsonNode n;
        try
        {
            n = Json.Parse(json);
        }
        catch (JsonException e)
        {
            return o.Fail("Load: the text is not valid JSON: " + e.Message);
        }
        if (n is not JsonObject parsed) return o.Fail("Load: the JSON is not an object (it is " + (n == null ? "null" : n.GetValueKind().ToString().ToLowerInvariant()) + ")");
        Json.MoveInto(parsed, o.Node);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_LoadW")]
    static int LoadW(IntPtr h, IntPtr json) => H.Run<JsonObjectObj>(h, o => Load(o, H.S(json)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_LoadFileW")]
    static int LoadFile(IntPtr h, IntPtr path) => H.Run<JsonObjectObj>(h, o => Load(o, File.ReadAllText(H.S(path))));

    /// <summary>Looks a path up; a missing path is a failure that names the path.</summary>
    static JsonNode At(JsonObjectObj o, string path)
    {
        if (!Json.Find(o.Node, path, o.Delimiter, out JsonNode n)) throw new KeyNotFoundException("no value at path \"" + path + "\"");
        return n;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_stringOfW")]
    static IntPtr StringOf(IntPtr h, IntPtr path) => H.Str<JsonObjectObj>(h, o => Json.Text(At(o, H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_IntOfW")]
    static int IntOf(IntPtr h, IntPtr path) => H.Int<JsonObjectObj>(h, o => Json.Int(At(o, H.S(path))), 0);

    /// <summary>The size of the array at the path, or -1 when there is none.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SizeOfArrayW")]
    static int SizeOfArray(IntPtr h, IntPtr path) => H.Int<JsonObjectObj>(h, o =>
    {
        if (At(o, H.S(path)) is JsonArray a) return a.Count;
        o.Fail("no array at path \"" + H.S(path) + "\"");
        return -1;
    });

    /// <summary>A new handle on the object at the path, sharing the document.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_ObjectOfW")]
    static IntPtr ObjectOf(IntPtr h, IntPtr path) => H.NewObj<JsonObjectObj>(h, o =>
    {
        if (At(o, H.S(path)) is not JsonObject n)
        {
            o.Fail("no object at path \"" + H.S(path) + "\"");
            return null;
        }
        return new JsonObjectObj { Node = n, EmitCompact = o.EmitCompact, Delimiter = o.Delimiter };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateStringW")]
    static int UpdateString(IntPtr h, IntPtr path, IntPtr value) => H.Run<JsonObjectObj>(h, o =>
    {
        Json.Update(o.Node, H.S(path), o.Delimiter, JsonValue.Create(H.S(value) ?? ""));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateIntW")]
    static int UpdateInt(IntPtr h, IntPtr path, int value) => H.Run<JsonObjectObj>(h, o =>
    {
        Json.Update(o.Node, H.S(path), o.Delimiter, JsonValue.Create(value));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_emitW")]
    static IntPtr Emit(IntPtr h) => H.Str<JsonObjectObj>(h, o => Json.Emit(o.Node, o.EmitCompact));
}
