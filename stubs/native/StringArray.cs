// Part of the stand-in for the native library: StringArray.
// An ordered list of strings: append, sort, find, split.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace StandIn;

public class StringArrayObj : CkObj
{
    /// <summary>The strings, in order. Other classes that fill a StringArray add to this list.</summary>
    public List<string> Items = new List<string>();
    /// <summary>Trim: strings lose leading and trailing whitespace as they are added. Unique: a string already present is not added again.</summary>
    public bool Trim, Unique, Crlf;

    /// <summary>Adds (at index, or at the end for -1) under the Trim and Unique rules; false when Unique keeps it out.</summary>
    public bool Add(string s, int index = -1)
    {
        s ??= "";
        if (Trim) s = s.Trim();
        if (Unique && Items.Contains(s)) return false;
        if (index < 0 || index > Items.Count) Items.Add(s);
        else Items.Insert(index, s);
        return true;
    }

    /// <summary>The lines of a text (CRLF or LF), without the empty piece after a final line end.</summary>
    public void AddLines(string text)
    {
        List<string> lines = new List<string>((text ?? "").Replace("\r\n", "\n").Split('\n'));
        if (lines.Count > 0 && lines[^1].Length == 0) lines.RemoveAt(lines.Count - 1);
        foreach (string l in lines) Add(l);
    }

    public string Text() => string.Concat(Items.Select(i => i + (Crlf ? "\r\n" : "\n")));

    public string At(int index) => index >= 0 && index < Items.Count ? Items[index]
        : throw new ArgumentOutOfRangeException(nameof(index), "Index " + index + " is out of range (count " + Items.Count + ").");

    /// <summary>Serialize's form: each string base64 (UTF-8), joined by commas.</summary>
    public string Serialize() => string.Join(",", Items.Select(i => Convert.ToBase64String(Encoding.UTF8.GetBytes(i))));

    /// <summary>A "*" wildcard match (any run of characters), case-sensitive.</summary>
    public static bool Matches(string s, string pattern) =>
        Wildcard.IsMatch(s, pattern, true, false);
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
        o.Add(H.S(s));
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
        if (string.IsNullOrEmpty(b)) { o.Add(s); return true; }
        foreach (string part in s.Split(b)) o.Add(part);
        return true;
    });

    static StringArrayObj A(IntPtr h) => H.Get<StringArrayObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getCrlfW")]
    static int GetCrlf(IntPtr h) => H.B(A(h).Crlf);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_putCrlfW")]
    static void PutCrlf(IntPtr h, int v) => A(h).Crlf = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getTrimW")]
    static int GetTrim(IntPtr h) => H.B(A(h).Trim);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_putTrimW")]
    static void PutTrim(IntPtr h, int v) => A(h).Trim = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getUniqueW")]
    static int GetUnique(IntPtr h) => H.B(A(h).Unique);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_putUniqueW")]
    static void PutUnique(IntPtr h, int v) => A(h).Unique = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_getLengthW")]
    static int GetLength(IntPtr h) => A(h).Items.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_AppendSerializedW")]
    static int AppendSerialized(IntPtr h, IntPtr encoded) => H.Run<StringArrayObj>(h, o =>
    {
        foreach (string part in (H.S(encoded) ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            o.Add(Encoding.UTF8.GetString(Convert.FromBase64String(part)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_serializeW")]
    static IntPtr Serialize(IntPtr h) => H.Str<StringArrayObj>(h, o => o.Serialize());

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_ClearW")]
    static void Clear(IntPtr h) => A(h).Items.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_FindFirstMatchW")]
    static int FindFirstMatch(IntPtr h, IntPtr pattern, int startIndex) => H.Int<StringArrayObj>(h, o =>
    {
        string p = H.S(pattern) ?? "";
        for (int i = Math.Max(0, startIndex); i < o.Items.Count; i++)
            if (StringArrayObj.Matches(o.Items[i], p)) return i;
        return -1;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_GetStringLenW")]
    static int GetStringLen(IntPtr h, int index) => H.Int<StringArrayObj>(h, o => o.At(index).Length, 0);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_InsertAtW")]
    static void InsertAt(IntPtr h, int index, IntPtr str) => H.Run<StringArrayObj>(h, o => o.Add(H.S(str), Math.Max(0, index)));

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_PrependW")]
    static void Prepend(IntPtr h, IntPtr str) => H.Run<StringArrayObj>(h, o => o.Add(H.S(str), 0));

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_lastStringW")]
    static IntPtr LastString(IntPtr h) => H.Str<StringArrayObj>(h, o => o.At(o.Items.Count - 1));

    /// <summary>Removes and returns the last string.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_popW")]
    static IntPtr Pop(IntPtr h) => H.Str<StringArrayObj>(h, o =>
    {
        string last = o.At(o.Items.Count - 1);
        o.Items.RemoveAt(o.Items.Count - 1);
        return last;
    });

    /// <summary>Removes every occurrence of the string.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_RemoveW")]
    static void Remove(IntPtr h, IntPtr str) => H.Run<StringArrayObj>(h, o => o.Items.RemoveAll(i => i == H.S(str)) > 0);

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_RemoveAtW")]
    static int RemoveAt(IntPtr h, int index) => H.Run<StringArrayObj>(h, o =>
    {
        o.At(index);
        o.Items.RemoveAt(index);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_ReplaceAtW")]
    static void ReplaceAt(IntPtr h, int index, IntPtr str) => H.Run<StringArrayObj>(h, o =>
    {
        o.At(index);
        o.Items[index] = o.Trim ? (H.S(str) ?? "").Trim() : H.S(str) ?? "";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_LoadFromTextW")]
    static void LoadFromText(IntPtr h, IntPtr text) => H.Run<StringArrayObj>(h, o =>
    {
        o.AddLines(H.S(text));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_LoadFromFileW")]
    static int LoadFromFile(IntPtr h, IntPtr path) => H.Run<StringArrayObj>(h, o =>
    {
        o.AddLines(File.ReadAllText(H.S(path)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_LoadFromFile2W")]
    static int LoadFromFile2(IntPtr h, IntPtr path, IntPtr charset) => H.Run<StringArrayObj>(h, o =>
    {
        o.AddLines(File.ReadAllText(H.S(path), Enc.Charset(H.S(charset))));
        return true;
    });

    /// <summary>Appends the strings of a finished task whose result is a StringArray.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_LoadTaskResultW")]
    static int LoadTaskResult(IntPtr h, IntPtr task) => H.Run<StringArrayObj>(h, o =>
    {
        TaskObj t = H.Get<TaskObj>(task) ?? throw new InvalidOperationException("no task given");
        if (!t.Finished) return o.Fail("The task has not finished.");
        if (t.Result is not StringArrayObj r) return o.Fail("The task's result is not a StringArray.");
        foreach (string i in r.Items) o.Add(i);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_SaveNthToFileW")]
    static int SaveNthToFile(IntPtr h, int index, IntPtr path) => H.Run<StringArrayObj>(h, o =>
    {
        File.WriteAllText(H.S(path), o.At(index), new UTF8Encoding(false));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_SaveToFileW")]
    static int SaveToFile(IntPtr h, IntPtr path) => H.Run<StringArrayObj>(h, o =>
    {
        File.WriteAllText(H.S(path), o.Text(), new UTF8Encoding(false));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_SaveToFile2W")]
    static int SaveToFile2(IntPtr h, IntPtr path, IntPtr charset) => H.Run<StringArrayObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), Enc.Charset(H.S(charset)).GetBytes(o.Text()));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_saveToTextW")]
    static IntPtr SaveToText(IntPtr h) => H.Str<StringArrayObj>(h, o => o.Text());

    /// <summary>Removes every string that the other array holds.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_SubtractW")]
    static void Subtract(IntPtr h, IntPtr other) => H.Run<StringArrayObj>(h, o =>
    {
        HashSet<string> remove = new HashSet<string>(H.Get<StringArrayObj>(other)?.Items ?? new List<string>());
        o.Items.RemoveAll(remove.Contains);
        return true;
    });

    /// <summary>Adds the strings of the other array that this one lacks.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_UnionW")]
    static void Union(IntPtr h, IntPtr other) => H.Run<StringArrayObj>(h, o =>
    {
        foreach (string i in (H.Get<StringArrayObj>(other)?.Items ?? new List<string>()).ToList())
            if (!o.Items.Contains(i)) o.Add(i);
        return true;
    });
}
