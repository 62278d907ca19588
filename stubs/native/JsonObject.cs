// Part of the stand-in for the native library: JsonObject.
// A JSON object in a System.Text.Json.Nodes tree (member order kept), read and built through paths like "b.c" or "arr[1]".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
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
    public bool EmitCrLf = true;
    public string PathPrefix = "";
    /// <summary>The emit options I, J and K, kept as set.</summary>
    public int I, J, K;

    /// <summary>JSON texts saved by Predefine, by name, for LoadPredefined.</summary>
    public static readonly Dictionary<string, string> Predefined = new Dictionary<string, string>();

    /// <summary>A path with PathPrefix applied.</summary>
    public string P(string path) => PathPrefix + (path ?? "");

    /// <summary>A new handle on another node of the same document, with this handle's settings.</summary>
    public JsonObjectObj Share(JsonObject n) => new JsonObjectObj { Node = n, EmitCompact = EmitCompact, Delimiter = Delimiter, EmitCrLf = EmitCrLf };

    public JsonArrayObj ShareArray(JsonArray a) => new JsonArrayObj { Node = a, EmitCompact = EmitCompact, EmitCrlf = EmitCrLf };

    public string Emit() => Json.Emit(Node, EmitCompact, EmitCrLf);

    /// <summary>The member at index, or an error naming the index.</summary>
    public KeyValuePair<string, JsonNode> Member(int index)
    {
        if (index < 0 || index >= Node.Count) throw new ArgumentOutOfRangeException(nameof(index), "index " + index + " is outside the object's " + Node.Count + " members");
        return Node.GetAt(index);
    }

    /// <summary>Inserts a member at index (-1 or past the end appends); a member of that name moves there.</summary>
    public bool Insert(int index, string name, JsonNode v)
    {
        if (name == null) return Fail("no member name given");
        Node.Remove(name);
        if (index < 0 || index >= Node.Count) Node.Add(name, v);
        else Node.Insert(index, name, v);
        return true;
    }

    /// <summary>Replaces the value of the member at index.</summary>
    public bool SetAt(int index, JsonNode v)
    {
        Node.SetAt(index, Member(index).Key, v);
        return true;
    }

    /// <summary>Replaces the value at an existing path; a missing path is a failure.</summary>
    public bool SetOf(string path, JsonNode v)
    {
        if (!Json.Find(Node, P(path), Delimiter, out _)) return Fail("no value at path \"" + path + "\"");
        Json.Update(Node, P(path), Delimiter, v);
        return true;
    }

    public bool Update(string path, JsonNode v)
    {
        Json.Update(Node, P(path), Delimiter, v);
        return true;
    }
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
                // A path index written as i, j or k (as in "a[i].b") fails here as a bad array
                // index, unlike the library, which puts the value of the I, J or K property in its
                // place; this stub only stores those three properties.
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

    /// <summary>The type code of a value: 1 string, 2 number, 3 object, 4 array, 5 boolean, 6 null.</summary>
    public static int TypeCode(JsonNode n)
    {
        if (n == null) return 6;
        switch (n.GetValueKind())
        {
            case JsonValueKind.String: return 1;
            case JsonValueKind.Number: return 2;
            case JsonValueKind.Object: return 3;
            case JsonValueKind.Array: return 4;
            case JsonValueKind.True:
            case JsonValueKind.False: return 5;
            default: return 6;
        }
    }

    /// <summary>A boolean value; anything else is an error.</summary>
    public static bool Bool(JsonNode n)
    {
        JsonValueKind k = n == null ? JsonValueKind.Null : n.GetValueKind();
        if (k == JsonValueKind.True) return true;
        if (k == JsonValueKind.False) return false;
        throw new InvalidOperationException("the value is not a boolean");
    }

    /// <summary>A number value from its text as given (so "1.50" stays as written); not a number is an error.</summary>
    public static JsonNode Number(string numericStr)
    {
        if (!double.TryParse(numericStr, NumberStyles.Float, CultureInfo.InvariantCulture, out _)) throw new FormatException("\"" + numericStr + "\" is not a number");
        return JsonNode.Parse(numericStr.Trim());
    }

    /// <summary>A date value (UTC): a timestamp string (RFC 3339 or RFC 822) or a number of seconds since 1970.</summary>
    public static DateTime Date(JsonNode n)
    {
        if (n != null && n.GetValueKind() == JsonValueKind.Number) return DateTime.UnixEpoch.AddSeconds(n.GetValue<double>());
        string t = Text(n);
        if (DateTimeOffset.TryParse(t, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out DateTimeOffset d)) return d.UtcDateTime;
        string rfc822 = System.Text.RegularExpressions.Regex.Replace(t, @"\s*([+-]\d\d)(\d\d)$", " $1:$2");
        if (DateTimeOffset.TryParse(rfc822, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out d)) return d.UtcDateTime;
        throw new FormatException("\"" + t + "\" is not a date");
    }

    /// <summary>Fills a DtObj with a UTC time, as UTC or as local wall-clock time.</summary>
    public static void FillDt(DtObjObj dt, DateTime utc, bool local)
    {
        DtObjObj f = DtObjObj.From(local ? TimeZoneInfo.ConvertTimeFromUtc(utc, TimeZoneInfo.Local) : utc, !local);
        dt.Year = f.Year; dt.Month = f.Month; dt.Day = f.Day;
        dt.Hour = f.Hour; dt.Minute = f.Minute; dt.Second = f.Second;
        dt.StructTmYear = f.StructTmYear; dt.StructTmMonth = f.StructTmMonth; dt.Utc = f.Utc;
    }

    /// <summary>Emits n; emitCrlf writes CRLF line ends in the indented form.</summary>
    public static string Emit(JsonNode n, bool compact, bool emitCrlf) => emitCrlf && !compact ? Emit(n, compact).Replace("\n", "\r\n") : Emit(n, compact);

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
        if (!Json.Find(o.Node, o.P(path), o.Delimiter, out JsonNode n)) throw new KeyNotFoundException("no value at path \"" + path + "\"");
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
        return o.Share(n);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateStringW")]
    static int UpdateString(IntPtr h, IntPtr path, IntPtr value) => H.Run<JsonObjectObj>(h, o =>
    {
        return o.Update(H.S(path), JsonValue.Create(H.S(value) ?? ""));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateIntW")]
    static int UpdateInt(IntPtr h, IntPtr path, int value) => H.Run<JsonObjectObj>(h, o =>
    {
        return o.Update(H.S(path), JsonValue.Create(value));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_emitW")]
    static IntPtr Emit(IntPtr h) => H.Str<JsonObjectObj>(h, o => o.Emit());

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    static JsonObjectObj O(IntPtr h) => H.Get<JsonObjectObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_delimiterCharW")]
    static IntPtr DelimiterChar(IntPtr h) => O(h).Out(O(h).Delimiter);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putDelimiterCharW")]
    static void PutDelimiterChar(IntPtr h, IntPtr v) => O(h).Delimiter = string.IsNullOrEmpty(H.S(v)) ? "." : H.S(v).Substring(0, 1);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_getEmitCrLfW")]
    static int GetEmitCrLf(IntPtr h) => H.B(O(h).EmitCrLf);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putEmitCrLfW")]
    static void PutEmitCrLf(IntPtr h, int v) => O(h).EmitCrLf = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_getIW")]
    static int GetI(IntPtr h) => O(h).I;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putIW")]
    static void PutI(IntPtr h, int v) => O(h).I = v;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_getJW")]
    static int GetJ(IntPtr h) => O(h).J;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putJW")]
    static void PutJ(IntPtr h, int v) => O(h).J = v;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_getKW")]
    static int GetK(IntPtr h) => O(h).K;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putKW")]
    static void PutK(IntPtr h, int v) => O(h).K = v;

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_pathPrefixW")]
    static IntPtr PathPrefix(IntPtr h) => O(h).Out(O(h).PathPrefix);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_putPathPrefixW")]
    static void PutPathPrefix(IntPtr h, IntPtr v) => O(h).PathPrefix = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AddArrayAtW")]
    static int AddArrayAt(IntPtr h, int index, IntPtr name) => H.Run<JsonObjectObj>(h, o => o.Insert(index, H.S(name), new JsonArray()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AddArrayCopyAtW")]
    static int AddArrayCopyAt(IntPtr h, int index, IntPtr name, IntPtr jarr) => H.Run<JsonObjectObj>(h, o => o.Insert(index, H.S(name), H.Get<JsonArrayObj>(jarr).Node.DeepClone()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AddBoolAtW")]
    static int AddBoolAt(IntPtr h, int index, IntPtr name, int value) => H.Run<JsonObjectObj>(h, o => o.Insert(index, H.S(name), JsonValue.Create(value != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AddIntAtW")]
    static int AddIntAt(IntPtr h, int index, IntPtr name, int value) => H.Run<JsonObjectObj>(h, o => o.Insert(index, H.S(name), JsonValue.Create(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AddNullAtW")]
    static int AddNullAt(IntPtr h, int index, IntPtr name) => H.Run<JsonObjectObj>(h, o => o.Insert(index, H.S(name), null));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AddNumberAtW")]
    static int AddNumberAt(IntPtr h, int index, IntPtr name, IntPtr numericStr) => H.Run<JsonObjectObj>(h, o => o.Insert(index, H.S(name), Json.Number(H.S(numericStr))));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AddObjectAtW")]
    static int AddObjectAt(IntPtr h, int index, IntPtr name) => H.Run<JsonObjectObj>(h, o => o.Insert(index, H.S(name), new JsonObject()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AddObjectCopyAtW")]
    static int AddObjectCopyAt(IntPtr h, int index, IntPtr name, IntPtr jsonObj) => H.Run<JsonObjectObj>(h, o => o.Insert(index, H.S(name), O(jsonObj).Node.DeepClone()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AddStringAtW")]
    static int AddStringAt(IntPtr h, int index, IntPtr name, IntPtr value) => H.Run<JsonObjectObj>(h, o => o.Insert(index, H.S(name), JsonValue.Create(H.S(value) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AppendArrayCopyW")]
    static int AppendArrayCopy(IntPtr h, IntPtr name, IntPtr jarr) => H.Run<JsonObjectObj>(h, o => o.Insert(-1, H.S(name), H.Get<JsonArrayObj>(jarr).Node.DeepClone()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AppendArrayW")]
    static IntPtr AppendArray(IntPtr h, IntPtr name) => H.NewObj<JsonObjectObj>(h, o =>
    {
        JsonArray a = new JsonArray();
        return o.Insert(-1, H.S(name), a) ? o.ShareArray(a) : null;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AppendBoolW")]
    static int AppendBool(IntPtr h, IntPtr name, int value) => H.Run<JsonObjectObj>(h, o => o.Insert(-1, H.S(name), JsonValue.Create(value != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AppendIntW")]
    static int AppendInt(IntPtr h, IntPtr name, int value) => H.Run<JsonObjectObj>(h, o => o.Insert(-1, H.S(name), JsonValue.Create(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AppendObjectCopyW")]
    static int AppendObjectCopy(IntPtr h, IntPtr name, IntPtr jsonObj) => H.Run<JsonObjectObj>(h, o => o.Insert(-1, H.S(name), O(jsonObj).Node.DeepClone()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AppendObjectW")]
    static IntPtr AppendObject(IntPtr h, IntPtr name) => H.NewObj<JsonObjectObj>(h, o =>
    {
        JsonObject n = new JsonObject();
        return o.Insert(-1, H.S(name), n) ? o.Share(n) : null;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AppendStringW")]
    static int AppendString(IntPtr h, IntPtr name, IntPtr value) => H.Run<JsonObjectObj>(h, o => o.Insert(-1, H.S(name), JsonValue.Create(H.S(value) ?? "")));

    /// <summary>Appends name: [the StringTable's strings] at the end of the JSON object.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_AppendStringArrayW")]
    static int AppendStringArray(IntPtr h, IntPtr name, IntPtr values) => H.Run<JsonObjectObj>(h, o =>
    {
        StringTableObj t = H.Get<StringTableObj>(values);
        if (t == null) return o.Fail("No StringTable was given.");
        if (name == IntPtr.Zero) return o.Fail("No member name was given.");
        o.Node.Add(H.S(name), new JsonArray(t.Strings.Select(v => (JsonNode)JsonValue.Create(v)).ToArray()));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_ArrayAtW")]
    static IntPtr ArrayAt(IntPtr h, int index) => H.NewObj<JsonObjectObj>(h, o =>
    {
        if (o.Member(index).Value is JsonArray a) return o.ShareArray(a);
        o.Fail("the member at " + index + " is not an array");
        return null;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_ArrayOfW")]
    static IntPtr ArrayOf(IntPtr h, IntPtr path) => H.NewObj<JsonObjectObj>(h, o =>
    {
        if (At(o, H.S(path)) is JsonArray a) return o.ShareArray(a);
        o.Fail("no array at path \"" + H.S(path) + "\"");
        return null;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_ObjectAtW")]
    static IntPtr ObjectAt(IntPtr h, int index) => H.NewObj<JsonObjectObj>(h, o =>
    {
        if (o.Member(index).Value is JsonObject n) return o.Share(n);
        o.Fail("the member at " + index + " is not an object");
        return null;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_BoolAtW")]
    static int BoolAt(IntPtr h, int index) => H.Int<JsonObjectObj>(h, o => H.B(Json.Bool(o.Member(index).Value)), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_BoolOfW")]
    static int BoolOf(IntPtr h, IntPtr path) => H.Int<JsonObjectObj>(h, o => H.B(Json.Bool(At(o, H.S(path)))), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_IntAtW")]
    static int IntAt(IntPtr h, int index) => H.Int<JsonObjectObj>(h, o => Json.Int(o.Member(index).Value), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_stringAtW")]
    static IntPtr StringAt(IntPtr h, int index) => H.Str<JsonObjectObj>(h, o => Json.Text(o.Member(index).Value));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_nameAtW")]
    static IntPtr NameAt(IntPtr h, int index) => H.Str<JsonObjectObj>(h, o => o.Member(index).Key);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_IsNullAtW")]
    static int IsNullAt(IntPtr h, int index) => H.Int<JsonObjectObj>(h, o => H.B(o.Member(index).Value == null), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_IsNullOfW")]
    static int IsNullOf(IntPtr h, IntPtr path) => H.Int<JsonObjectObj>(h, o => H.B(At(o, H.S(path)) == null), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_TypeAtW")]
    static int TypeAt(IntPtr h, int index) => H.Int<JsonObjectObj>(h, o => Json.TypeCode(o.Member(index).Value));

    /// <summary>The type code at the path (see Json.TypeCode), or -1 when nothing is there.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_JsonTypeOfW")]
    static int JsonTypeOf(IntPtr h, IntPtr path) => H.Int<JsonObjectObj>(h, o => Json.Find(o.Node, o.P(H.S(path)), o.Delimiter, out JsonNode n) ? Json.TypeCode(n) : -1);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_HasMemberW")]
    static int HasMember(IntPtr h, IntPtr path) => H.Int<JsonObjectObj>(h, o => H.B(Json.Find(o.Node, o.P(H.S(path)), o.Delimiter, out _)), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_IndexOfW")]
    static int IndexOf(IntPtr h, IntPtr name) => H.Int<JsonObjectObj>(h, o => o.Node.IndexOf(H.S(name) ?? ""));

    /// <summary>Decodes the string at the path and appends the bytes to bd.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_BytesOfW")]
    static int BytesOf(IntPtr h, IntPtr path, IntPtr encoding, IntPtr bd) => H.Run<JsonObjectObj>(h, o =>
    {
        H.Get<BinDataObj>(bd).Append(Enc.Decode(Json.Text(At(o, H.S(path))), H.S(encoding)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_StringOfSbW")]
    static int StringOfSb(IntPtr h, IntPtr path, IntPtr sb) => H.Run<JsonObjectObj>(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(Json.Text(At(o, H.S(path))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_DateOfW")]
    static int DateOf(IntPtr h, IntPtr path, IntPtr dateTime) => H.Run<JsonObjectObj>(h, o =>
    {
        H.Get<CkDateTimeObj>(dateTime).Utc = Json.Date(At(o, H.S(path)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_DtOfW")]
    static int DtOf(IntPtr h, IntPtr path, int bLocal, IntPtr dt) => H.Run<JsonObjectObj>(h, o =>
    {
        Json.FillDt(H.Get<DtObjObj>(dt), Json.Date(At(o, H.S(path))), bLocal != 0);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_ClearW")]
    static void Clear(IntPtr h) => O(h).Node.Clear();

    /// <summary>A deep copy of this object as the root of a new document.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_CloneW")]
    static IntPtr Clone(IntPtr h) => H.NewObj<JsonObjectObj>(h, o => o.Share((JsonObject)o.Node.DeepClone()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_GetDocRootW")]
    static IntPtr GetDocRoot(IntPtr h) => H.NewObj<JsonObjectObj>(h, o => o.Share((JsonObject)o.Node.Root));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_DeleteW")]
    static int Delete(IntPtr h, IntPtr name) => H.Run<JsonObjectObj>(h, o => o.Node.Remove(H.S(name) ?? "") || o.Fail("no member named \"" + H.S(name) + "\""));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_DeleteAtW")]
    static int DeleteAt(IntPtr h, int index) => H.Run<JsonObjectObj>(h, o =>
    {
        o.Member(index);
        o.Node.RemoveAt(index);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_EmitBdW")]
    static int EmitBd(IntPtr h, IntPtr bd) => H.Run<JsonObjectObj>(h, o =>
    {
        H.Get<BinDataObj>(bd).Append(System.Text.Encoding.UTF8.GetBytes(o.Emit()));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_EmitSbW")]
    static int EmitSb(IntPtr h, IntPtr sb) => H.Run<JsonObjectObj>(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(o.Emit());
        return true;
    });

    /// <summary>
    /// Emits with "{$name}" in string values replaced by the Hashtable's value for name; omitEmpty drops
    /// members whose string value is empty after the substitution.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_emitWithSubsW")]
    static IntPtr EmitWithSubs(IntPtr h, IntPtr subs, int omitEmpty) => H.Str<JsonObjectObj>(h, o =>
    {
        HashtableObj t = H.Get<HashtableObj>(subs);
        JsonNode copy = o.Node.DeepClone();
        Substitute(copy, t, omitEmpty != 0);
        return Json.Emit(copy, o.EmitCompact, o.EmitCrLf);
    });

    static void Substitute(JsonNode n, HashtableObj t, bool omitEmpty)
    {
        if (n is JsonObject obj)
        {
            foreach (KeyValuePair<string, JsonNode> m in obj.ToList())
            {
                if (Json.TypeCode(m.Value) == 1)
                {
                    string v = System.Text.RegularExpressions.Regex.Replace(Json.Text(m.Value), @"\{\$([^}]*)\}", x => t != null && t.Values.TryGetValue(x.Groups[1].Value, out string r) ? r : x.Value);
                    if (omitEmpty && v == "") obj.Remove(m.Key);
                    else obj[m.Key] = v;
                }
                else Substitute(m.Value, t, omitEmpty);
            }
        }
        else if (n is JsonArray a)
        {
            for (int i = 0; i < a.Count; i++)
            {
                if (Json.TypeCode(a[i]) == 1) a[i] = System.Text.RegularExpressions.Regex.Replace(Json.Text(a[i]), @"\{\$([^}]*)\}", x => t != null && t.Values.TryGetValue(x.Groups[1].Value, out string r) ? r : x.Value);
                else Substitute(a[i], t, omitEmpty);
            }
        }
    }

    /// <summary>Depth-first search for the first object that has a member of that name.</summary>
    static JsonObject FindWithMember(JsonNode n, string name)
    {
        if (n is JsonObject obj)
        {
            if (obj.ContainsKey(name)) return obj;
            foreach (KeyValuePair<string, JsonNode> m in obj)
            {
                JsonObject r = FindWithMember(m.Value, name);
                if (r != null) return r;
            }
        }
        else if (n is JsonArray a)
        {
            foreach (JsonNode item in a)
            {
                JsonObject r = FindWithMember(item, name);
                if (r != null) return r;
            }
        }
        return null;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_FindObjectWithMemberW")]
    static IntPtr FindObjectWithMember(IntPtr h, IntPtr name) => H.NewObj<JsonObjectObj>(h, o =>
    {
        JsonObject r = FindWithMember(o.Node, H.S(name) ?? "");
        if (r == null) o.Fail("no object has a member named \"" + H.S(name) + "\"");
        return r == null ? null : o.Share(r);
    });

    /// <summary>The first object in the array at arrayPath whose value at relPath equals value ("*" in value matches any run of characters).</summary>
    static JsonObject Record(JsonObjectObj o, string arrayPath, string relPath, string value, int caseSensitive)
    {
        if (At(o, arrayPath) is not JsonArray a) throw new InvalidOperationException("no array at path \"" + arrayPath + "\"");
        System.Text.RegularExpressions.Regex pattern = Wildcard.ToRegex(value, caseSensitive != 0, false);
        foreach (JsonNode item in a)
        {
            if (item is JsonObject rec && Json.Find(rec, relPath, o.Delimiter, out JsonNode v) && Json.TypeCode(v) is 1 or 2 or 5
                && pattern.IsMatch(Json.Text(v))) return rec;
        }
        return null;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_FindRecordW")]
    static IntPtr FindRecord(IntPtr h, IntPtr arrayPath, IntPtr relPath, IntPtr value, int caseSensitive) => H.NewObj<JsonObjectObj>(h, o =>
    {
        JsonObject r = Record(o, H.S(arrayPath), H.S(relPath), H.S(value), caseSensitive);
        if (r == null) o.Fail("no record matches");
        return r == null ? null : o.Share(r);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_findRecordStringW")]
    static IntPtr FindRecordString(IntPtr h, IntPtr arrayPath, IntPtr relPath, IntPtr value, int caseSensitive, IntPtr retRelPath) => H.Str<JsonObjectObj>(h, o =>
    {
        JsonObject r = Record(o, H.S(arrayPath), H.S(relPath), H.S(value), caseSensitive);
        if (r == null || !Json.Find(r, H.S(retRelPath), o.Delimiter, out JsonNode v))
        {
            o.Fail("no record matches, or it has nothing at \"" + H.S(retRelPath) + "\"");
            return null;
        }
        return Json.Text(v);
    });

    /// <summary>A Firebase path ("/a/b") as a path of this object; "" is the root.</summary>
    static string FirebasePath(JsonObjectObj o, string path) => string.Join(o.Delimiter, (path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries));

    /// <summary>A Firebase put: the value (JSON text) replaces what is at the path; null removes it.</summary>
    static bool FirebasePut(JsonObjectObj o, string path, JsonNode value)
    {
        string p = FirebasePath(o, path);
        if (p == "")
        {
            if (value is not JsonObject root) return o.Fail("FirebasePut: only an object can replace the whole document");
            Json.MoveInto(root, o.Node);
            return true;
        }
        if (value == null)
        {
            int cut = p.LastIndexOf(o.Delimiter, StringComparison.Ordinal);
            JsonNode parent = o.Node;
            if (cut >= 0 && !Json.Find(o.Node, p.Substring(0, cut), o.Delimiter, out parent)) return true;
            (parent as JsonObject)?.Remove(cut >= 0 ? p.Substring(cut + 1) : p);
            return true;
        }
        Json.Update(o.Node, p, o.Delimiter, value);
        return true;
    }

    /// <summary>A Firebase patch: each member of jsonData is put under the path.</summary>
    static bool FirebasePatch(JsonObjectObj o, string path, JsonNode data)
    {
        if (data is not JsonObject members) return o.Fail("FirebasePatch: the data is not a JSON object");
        foreach (KeyValuePair<string, JsonNode> m in members.ToList())
        {
            members.Remove(m.Key);
            FirebasePut(o, (path ?? "").TrimEnd('/') + "/" + m.Key, m.Value);
        }
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_FirebasePutW")]
    static int FirebasePutW(IntPtr h, IntPtr jsonPath, IntPtr value) => H.Run<JsonObjectObj>(h, o => FirebasePut(o, H.S(jsonPath), Json.Parse(H.S(value))));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_FirebasePatchW")]
    static int FirebasePatchW(IntPtr h, IntPtr jsonPath, IntPtr jsonData) => H.Run<JsonObjectObj>(h, o => FirebasePatch(o, H.S(jsonPath), Json.Parse(H.S(jsonData))));

    /// <summary>Applies a Firebase event: name "put" or "patch", data {"path": ..., "data": ...}.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_FirebaseApplyEventW")]
    static int FirebaseApplyEvent(IntPtr h, IntPtr name, IntPtr data) => H.Run<JsonObjectObj>(h, o =>
    {
        if (Json.Parse(H.S(data)) is not JsonObject ev || !ev.TryGetPropertyValue("path", out JsonNode path)) return o.Fail("FirebaseApplyEvent: the data has no path");
        ev.TryGetPropertyValue("data", out JsonNode d);
        ev.Remove("data");
        switch (H.S(name))
        {
            case "put": return FirebasePut(o, Json.Text(path), d);
            case "patch": return FirebasePatch(o, Json.Text(path), d);
            default: return o.Fail("FirebaseApplyEvent: the event \"" + H.S(name) + "\" is neither put nor patch");
        }
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_LoadBdW")]
    static int LoadBd(IntPtr h, IntPtr bd) => H.Run<JsonObjectObj>(h, o => Load(o, System.Text.Encoding.UTF8.GetString(H.Get<BinDataObj>(bd).Bytes()).TrimStart('\uFEFF')));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_LoadSbW")]
    static int LoadSb(IntPtr h, IntPtr sb) => H.Run<JsonObjectObj>(h, o => Load(o, H.Get<StringBuilderObj>(sb).Text.ToString()));

    /// <summary>Saves this object's JSON under a name, for LoadPredefined.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_PredefineW")]
    static int Predefine(IntPtr h, IntPtr name) => H.Run<JsonObjectObj>(h, o =>
    {
        lock (JsonObjectObj.Predefined) JsonObjectObj.Predefined[H.S(name) ?? ""] = Json.Emit(o.Node, true);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_LoadPredefinedW")]
    static int LoadPredefined(IntPtr h, IntPtr name) => H.Run<JsonObjectObj>(h, o =>
    {
        string json;
        lock (JsonObjectObj.Predefined)
        {
            if (!JsonObjectObj.Predefined.TryGetValue(H.S(name) ?? "", out json)) return o.Fail("nothing is predefined under the name \"" + H.S(name) + "\"");
        }
        return Load(o, json);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_MoveMemberW")]
    static int MoveMember(IntPtr h, int fromIndex, int toIndex) => H.Run<JsonObjectObj>(h, o =>
    {
        KeyValuePair<string, JsonNode> m = o.Member(fromIndex);
        o.Node.RemoveAt(fromIndex);
        return o.Insert(toIndex, m.Key, m.Value);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_RenameAtW")]
    static int RenameAt(IntPtr h, int index, IntPtr name) => H.Run<JsonObjectObj>(h, o =>
    {
        KeyValuePair<string, JsonNode> m = o.Member(index);
        if (H.S(name) != m.Key && o.Node.ContainsKey(H.S(name) ?? "")) return o.Fail("a member named \"" + H.S(name) + "\" already exists");
        o.Node.RemoveAt(index);
        o.Node.Insert(index, H.S(name), m.Value);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_RenameW")]
    static int Rename(IntPtr h, IntPtr oldName, IntPtr newName) => H.Run<JsonObjectObj>(h, o =>
    {
        int i = o.Node.IndexOf(H.S(oldName) ?? "");
        if (i < 0) return o.Fail("no member named \"" + H.S(oldName) + "\"");
        if (H.S(newName) != H.S(oldName) && o.Node.ContainsKey(H.S(newName) ?? "")) return o.Fail("a member named \"" + H.S(newName) + "\" already exists");
        KeyValuePair<string, JsonNode> m = o.Member(i);
        o.Node.RemoveAt(i);
        o.Node.Insert(i, H.S(newName), m.Value);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetBoolAtW")]
    static int SetBoolAt(IntPtr h, int index, int value) => H.Run<JsonObjectObj>(h, o => o.SetAt(index, JsonValue.Create(value != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetIntAtW")]
    static int SetIntAt(IntPtr h, int index, int value) => H.Run<JsonObjectObj>(h, o => o.SetAt(index, JsonValue.Create(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetNullAtW")]
    static int SetNullAt(IntPtr h, int index) => H.Run<JsonObjectObj>(h, o => o.SetAt(index, null));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetNumberAtW")]
    static int SetNumberAt(IntPtr h, int index, IntPtr value) => H.Run<JsonObjectObj>(h, o => o.SetAt(index, Json.Number(H.S(value))));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetStringAtW")]
    static int SetStringAt(IntPtr h, int index, IntPtr value) => H.Run<JsonObjectObj>(h, o => o.SetAt(index, JsonValue.Create(H.S(value) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetBoolOfW")]
    static int SetBoolOf(IntPtr h, IntPtr path, int value) => H.Run<JsonObjectObj>(h, o => o.SetOf(H.S(path), JsonValue.Create(value != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetIntOfW")]
    static int SetIntOf(IntPtr h, IntPtr path, int value) => H.Run<JsonObjectObj>(h, o => o.SetOf(H.S(path), JsonValue.Create(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetNullOfW")]
    static int SetNullOf(IntPtr h, IntPtr path) => H.Run<JsonObjectObj>(h, o => o.SetOf(H.S(path), null));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetNumberOfW")]
    static int SetNumberOf(IntPtr h, IntPtr path, IntPtr value) => H.Run<JsonObjectObj>(h, o => o.SetOf(H.S(path), Json.Number(H.S(value))));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SetStringOfW")]
    static int SetStringOf(IntPtr h, IntPtr path, IntPtr value) => H.Run<JsonObjectObj>(h, o => o.SetOf(H.S(path), JsonValue.Create(H.S(value) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_SwapW")]
    static int Swap(IntPtr h, int index1, int index2) => H.Run<JsonObjectObj>(h, o =>
    {
        KeyValuePair<string, JsonNode> a = o.Member(index1), b = o.Member(index2);
        if (index1 == index2) return true;
        int lo = Math.Min(index1, index2), hi = Math.Max(index1, index2);
        KeyValuePair<string, JsonNode> first = lo == index1 ? a : b, second = lo == index1 ? b : a;
        o.Node.RemoveAt(hi);
        o.Node.RemoveAt(lo);
        o.Node.Insert(lo, second.Key, second.Value);
        o.Node.Insert(hi, first.Key, first.Value);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateBdW")]
    static int UpdateBd(IntPtr h, IntPtr path, IntPtr encoding, IntPtr bd) => H.Run<JsonObjectObj>(h, o => o.Update(H.S(path), JsonValue.Create(Enc.Encode(H.Get<BinDataObj>(bd).Bytes(), H.S(encoding)))));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateBoolW")]
    static int UpdateBool(IntPtr h, IntPtr path, int value) => H.Run<JsonObjectObj>(h, o => o.Update(H.S(path), JsonValue.Create(value != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateNewArrayW")]
    static int UpdateNewArray(IntPtr h, IntPtr path) => H.Run<JsonObjectObj>(h, o => o.Update(H.S(path), new JsonArray()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateNewObjectW")]
    static int UpdateNewObject(IntPtr h, IntPtr path) => H.Run<JsonObjectObj>(h, o => o.Update(H.S(path), new JsonObject()));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateNullW")]
    static int UpdateNull(IntPtr h, IntPtr path) => H.Run<JsonObjectObj>(h, o => o.Update(H.S(path), null));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateNumberW")]
    static int UpdateNumber(IntPtr h, IntPtr path, IntPtr numericStr) => H.Run<JsonObjectObj>(h, o => o.Update(H.S(path), Json.Number(H.S(numericStr))));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_UpdateSbW")]
    static int UpdateSb(IntPtr h, IntPtr path, IntPtr sb) => H.Run<JsonObjectObj>(h, o => o.Update(H.S(path), JsonValue.Create(H.Get<StringBuilderObj>(sb).Text.ToString())));

    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_WriteFileW")]
    static int WriteFile(IntPtr h, IntPtr path) => H.Run<JsonObjectObj>(h, o =>
    {
        File.WriteAllText(H.S(path), o.Emit());
        return true;
    });
}
