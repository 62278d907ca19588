// Part of the stand-in for the native library: Hashtable.
// A string-keyed dictionary of string values: query strings in, keys out to a StringTable, XML in and out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace StandIn;

public class HashtableObj : CkObj
{
    /// <summary>Keys in the order first added.</summary>
    public List<string> Keys = new List<string>();
    public Dictionary<string, string> Values = new Dictionary<string, string>();

    public void Put(string key, string value)
    {
        if (!Values.ContainsKey(key)) Keys.Add(key);
        Values[key] = value;
    }

    public bool Remove(string key) => Values.Remove(key) && Keys.Remove(key);
}

public static class HashtableExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_CreateW")]
    static IntPtr Create() => H.New(new HashtableObj());

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_AddStrW")]
    static int AddStr(IntPtr h, IntPtr key, IntPtr value) => H.Run<HashtableObj>(h, o =>
    {
        if (key == IntPtr.Zero) return o.Fail("No key was given.");
        o.Put(H.S(key), H.S(value) ?? "");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_AddIntW")]
    static int AddInt(IntPtr h, IntPtr key, int value) => H.Run<HashtableObj>(h, o =>
    {
        if (key == IntPtr.Zero) return o.Fail("No key was given.");
        o.Put(H.S(key), value.ToString(CultureInfo.InvariantCulture));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_lookupStrW")]
    static IntPtr LookupStr(IntPtr h, IntPtr key) => H.Str<HashtableObj>(h, o =>
    {
        if (o.Values.TryGetValue(H.S(key) ?? "", out string v)) return v;
        o.Fail("No such key: " + H.S(key));
        return null;
    });

    /// <summary>0 (and LastMethodSuccess false) when the key is missing or its value is not an integer.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_LookupIntW")]
    static int LookupInt(IntPtr h, IntPtr key) => H.Int<HashtableObj>(h, o =>
    {
        if (o.Values.TryGetValue(H.S(key) ?? "", out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n)) return n;
        o.Fail("No integer under the key: " + H.S(key));
        return 0;
    }, 0);

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_ContainsW")]
    static int Contains(IntPtr h, IntPtr key) => H.Int<HashtableObj>(h, o => H.B(o.Values.ContainsKey(H.S(key) ?? "")), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_RemoveW")]
    static int Remove(IntPtr h, IntPtr key) => H.Run<HashtableObj>(h, o => o.Remove(H.S(key) ?? ""));

    /// <summary>name=value pairs split on '&amp;', both sides URL-decoded ('+' is a space).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_AddQueryParamsW")]
    static int AddQueryParams(IntPtr h, IntPtr queryParams) => H.Run<HashtableObj>(h, o =>
    {
        string q = H.S(queryParams) ?? "";
        if (q.StartsWith('?')) q = q.Substring(1);
        foreach (string pair in q.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            string name = eq < 0 ? pair : pair.Substring(0, eq);
            string value = eq < 0 ? "" : pair.Substring(eq + 1);
            o.Put(WebUtility.UrlDecode(name), WebUtility.UrlDecode(value));
        }
        return true;
    });

    /// <summary>Replaces the table's strings with the keys, in the order first added.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_GetKeysW")]
    static int GetKeys(IntPtr h, IntPtr strTable) => H.Run<HashtableObj>(h, o =>
    {
        StringTableObj t = H.Get<StringTableObj>(strTable);
        if (t == null) return o.Fail("No StringTable was given.");
        t.Strings.Clear();
        t.Strings.AddRange(o.Keys);
        return true;
    });

    /// <summary>Appends the table to the StringBuilder as &lt;hashtable&gt;&lt;e&gt;&lt;k&gt;key&lt;/k&gt;&lt;v&gt;value&lt;/v&gt;&lt;/e&gt;...&lt;/hashtable&gt;.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_ToXmlSbW")]
    static int ToXmlSb(IntPtr h, IntPtr sbXml) => H.Run<HashtableObj>(h, o =>
    {
        StringBuilderObj sb = H.Get<StringBuilderObj>(sbXml);
        if (sb == null) return o.Fail("No StringBuilder was given.");
        XElement root = new XElement("hashtable");
        foreach (string k in o.Keys) root.Add(new XElement("e", new XElement("k", k), new XElement("v", o.Values[k])));
        sb.Text.Append(root.ToString(SaveOptions.DisableFormatting));
        return true;
    });

    /// <summary>Adds the entries of XML in the form that ToXmlSb writes.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_AddFromXmlSbW")]
    static int AddFromXmlSb(IntPtr h, IntPtr sbXml) => H.Run<HashtableObj>(h, o =>
    {
        StringBuilderObj sb = H.Get<StringBuilderObj>(sbXml);
        if (sb == null) return o.Fail("No StringBuilder was given.");
        XElement root = XElement.Parse(sb.Text.ToString());
        if (root.Name != "hashtable") return o.Fail("The XML is not a hashtable: its root is <" + root.Name + ">.");
        foreach (XElement e in root.Elements("e"))
        {
            XElement k = e.Element("k");
            if (k == null) return o.Fail("An entry has no <k> key.");
            o.Put(k.Value, e.Element("v")?.Value ?? "");
        }
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_ContainsIntKeyW")]
    static int ContainsIntKey(IntPtr h, int key) => H.Int<HashtableObj>(h, o => H.B(o.Values.ContainsKey(key.ToString(CultureInfo.InvariantCulture))), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_ClearW")]
    static void Clear(IntPtr h) => H.Run<HashtableObj>(h, o =>
    {
        o.Keys.Clear();
        o.Values.Clear();
        return true;
    });

    /// <summary>Empties the table and sizes it for about capacity entries.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkHashtableU_ClearWithNewCapacityW")]
    static int ClearWithNewCapacity(IntPtr h, int capacity) => H.Run<HashtableObj>(h, o =>
    {
        if (capacity < 0) return o.Fail("ClearWithNewCapacity: the capacity is negative.");
        o.Keys = new List<string>(capacity);
        o.Values = new Dictionary<string, string>(capacity);
        return true;
    });
}
