// Part of the stand-in for the native library: Xmp.
// XMP packets in a JPEG's APP1 segments: read them out as Xml trees, add simple properties, write them back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace StandIn;

/// <summary>
/// The packets are Xml trees (XmlObj/XmlElem of Xml.cs, parsed with prefixed tag names): NewXmp and
/// GetEmbedded hand out XmlObj handles onto them, and the property calls edit the tree behind an Xml handle.
/// </summary>
public class XmpObj : CkObj
{
    public override bool Locked => true;

    const string XmpHeader = "http://ns.adobe.com/xap/1.0/\0";
    const string RdfUri = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";

    /// <summary>The file as loaded, to be written back with the packets replaced.</summary>
    public byte[] FileData;
    public List<XmlElem> Embedded = new List<XmlElem>();

    public Dictionary<string, string> Namespaces = new Dictionary<string, string>
    {
        ["dc"] = "http://purl.org/dc/elements/1.1/",
        ["xmp"] = "http://ns.adobe.com/xap/1.0/",
        ["xap"] = "http://ns.adobe.com/xap/1.0/",
        ["xmpRights"] = "http://ns.adobe.com/xap/1.0/rights/",
        ["xmpMM"] = "http://ns.adobe.com/xap/1.0/mm/",
        ["tiff"] = "http://ns.adobe.com/tiff/1.0/",
        ["exif"] = "http://ns.adobe.com/exif/1.0/",
        ["photoshop"] = "http://ns.adobe.com/photoshop/1.0/",
        ["pdf"] = "http://ns.adobe.com/pdf/1.3/",
        ["Iptc4xmpCore"] = "http://iptc.org/std/Iptc4xmpCore/1.0/xmlns/",
    };

    // ---- JPEG segments ----

    /// <summary>The marker segments before the image data: (offset, marker, total length with the 2 marker bytes).</summary>
    static List<(int Offset, byte Marker, int Length)> Segments(byte[] d)
    {
        if (d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8) throw new InvalidDataException("Not a JPEG file: it does not begin with FF D8.");
        List<(int, byte, int)> r = new List<(int, byte, int)>();
        int p = 2;
        while (p + 4 <= d.Length)
        {
            if (d[p] != 0xFF) throw new InvalidDataException("Bad JPEG marker at offset " + p + ".");
            byte m = d[p + 1];
            if (m == 0xFF) { p++; continue; }
            if (m == 0xDA || m == 0xD9) break;
            int len = (d[p + 2] << 8) | d[p + 3];
            if (len < 2 || p + 2 + len > d.Length) throw new InvalidDataException("A JPEG segment runs past the end of the file at offset " + p + ".");
            r.Add((p, m, 2 + len));
            p += 2 + len;
        }
        return r;
    }

    static bool IsXmp(byte[] d, (int Offset, byte Marker, int Length) s)
    {
        int n = XmpHeader.Length;
        return s.Marker == 0xE1 && s.Length >= 4 + n && Encoding.ASCII.GetString(d, s.Offset + 4, n) == XmpHeader;
    }

    public bool LoadJpeg(byte[] d)
    {
        List<XmlElem> packets = new List<XmlElem>();
        foreach (var s in Segments(d).Where(s => IsXmp(d, s)))
        {
            int start = s.Offset + 4 + XmpHeader.Length;
            packets.Add(XmlObj.Parse(Encoding.UTF8.GetString(d, start, s.Offset + s.Length - start)).Node);
        }
        FileData = d;
        Embedded = packets;
        return true;
    }

    /// <summary>The loaded file with its XMP segments replaced by one APP1 segment per packet, placed after the leading APP0/APP1 segments.</summary>
    public byte[] SaveJpeg()
    {
        if (FileData == null) { Fail("No file is loaded: call LoadAppFile first."); return null; }
        byte[] d = FileData;
        var segs = Segments(d);
        using MemoryStream ms = new MemoryStream();
        ms.Write(d, 0, 2);
        int i = 0;
        for (; i < segs.Count && (segs[i].Marker == 0xE0 || segs[i].Marker == 0xE1); i++)
            if (!IsXmp(d, segs[i])) ms.Write(d, segs[i].Offset, segs[i].Length);
        WritePackets(ms);
        for (; i < segs.Count; i++)
            if (!IsXmp(d, segs[i])) ms.Write(d, segs[i].Offset, segs[i].Length);
        int end = segs.Count == 0 ? 2 : segs[^1].Offset + segs[^1].Length;
        ms.Write(d, end, d.Length - end);
        return ms.ToArray();
    }

    void WritePackets(MemoryStream ms)
    {
        foreach (XmlElem root in Embedded)
        {
            StringBuilder sb = new StringBuilder("<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n");
            Emit(root, sb);
            sb.Append("<?xpacket end=\"w\"?>");
            byte[] body = Encoding.UTF8.GetBytes(XmpHeader + sb);
            if (body.Length + 2 > 0xFFFF) throw new InvalidDataException("The XMP packet is larger than one JPEG segment can hold.");
            ms.WriteByte(0xFF);
            ms.WriteByte(0xE1);
            ms.WriteByte((byte)((body.Length + 2) >> 8));
            ms.WriteByte((byte)((body.Length + 2) & 0xFF));
            ms.Write(body);
        }
    }

    /// <summary>The packet's XML, written compactly here so that the segment holds exactly the tree.</summary>
    static void Emit(XmlElem e, StringBuilder sb)
    {
        sb.Append('<').Append(e.Tag);
        foreach (KeyValuePair<string, string> a in e.Attrs)
            sb.Append(' ').Append(a.Key).Append("=\"").Append(SecurityElement.Escape(a.Value)).Append('"');
        if (e.Content.Length == 0 && e.Children.Count == 0) { sb.Append("/>"); return; }
        sb.Append('>').Append(SecurityElement.Escape(e.Content));
        foreach (XmlElem c in e.Children) Emit(c, sb);
        sb.Append("</").Append(e.Tag).Append('>');
    }

    // ---- properties ----

    public static XmlElem NewPacket()
    {
        return XmlObj.Parse("<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"" + RdfUri + "\">"
            + "<rdf:Description rdf:about=\"\" /></rdf:RDF></x:xmpmeta>").Node;
    }

    static IEnumerable<XmlElem> All(XmlElem e)
    {
        yield return e;
        foreach (XmlElem c in e.Children)
            foreach (XmlElem d in All(c)) yield return d;
    }

    /// <summary>The prefix that this node or an ancestor binds to uri, or null.</summary>
    static string PrefixFor(XmlElem e, string uri)
    {
        for (; e != null; e = e.Parent)
            foreach (KeyValuePair<string, string> a in e.Attrs)
                if (a.Key.StartsWith("xmlns:") && a.Value == uri) return a.Key.Substring(6);
        return null;
    }

    static string RdfPrefix(XmlElem root) => PrefixFor(All(root).FirstOrDefault(e => e.Tag.EndsWith(":RDF")) ?? root, RdfUri) ?? "rdf";

    /// <summary>The namespace URI of a "prefix:name" property, from the known and added mappings.</summary>
    string Uri(string propName)
    {
        int colon = propName?.IndexOf(':') ?? -1;
        if (colon <= 0) throw new ArgumentException("The property name \"" + propName + "\" has no namespace prefix (e.g. dc:title).");
        string prefix = propName.Substring(0, colon);
        if (!Namespaces.TryGetValue(prefix, out string uri)) throw new ArgumentException("No namespace is known for the prefix \"" + prefix + "\"; add it with AddNsMapping.");
        return uri;
    }

    static string Local(string propName) => propName.Substring(propName.IndexOf(':') + 1);

    /// <summary>The value of a simple property, written either as an attribute of rdf:Description or as a child element with text only.</summary>
    public string GetSimple(XmlElem root, string propName)
    {
        string uri = Uri(propName);
        string rdf = RdfPrefix(root);
        foreach (XmlElem desc in All(root).Where(e => e.Tag == rdf + ":Description"))
        {
            string prefix = PrefixFor(desc, uri);
            if (prefix == null) continue;
            string tag = prefix + ":" + Local(propName);
            string a = desc.Attr(tag);
            if (a != null) return a;
            XmlElem c = desc.Children.FirstOrDefault(x => x.Tag == tag);
            if (c == null) continue;
            if (c.Children.Count > 0) { Fail(propName + " is not a simple property: it holds " + c.Children[0].Tag + "."); return null; }
            return c.Content;
        }
        Fail("No " + propName + " property in the XMP.");
        return null;
    }

    /// <summary>The rdf:Description that holds propName (as a child element or an attribute) and its tag there; (null, null) when none does.</summary>
    public (XmlElem Desc, string Tag) Holder(XmlElem root, string propName)
    {
        string uri = Uri(propName);
        string rdf = RdfPrefix(root);
        foreach (XmlElem desc in All(root).Where(e => e.Tag == rdf + ":Description"))
        {
            string prefix = PrefixFor(desc, uri);
            if (prefix == null) continue;
            string tag = prefix + ":" + Local(propName);
            if (desc.Attr(tag) != null || desc.Children.Any(c => c.Tag == tag)) return (desc, tag);
        }
        return (null, null);
    }

    /// <summary>The property's element, or null (and the reason) when it is missing or written as an attribute.</summary>
    public XmlElem PropElem(XmlElem root, string propName)
    {
        (XmlElem desc, string tag) = Holder(root, propName);
        XmlElem e = desc?.Children.FirstOrDefault(c => c.Tag == tag);
        if (e == null) Fail("No " + propName + " element in the XMP.");
        return e;
    }

    /// <summary>The rdf:Description where propName goes (the one that binds its namespace, else the first; made if none), with its prefix bound, and the tag.</summary>
    public (XmlElem Desc, string Tag) Target(XmlElem root, string propName)
    {
        string uri = Uri(propName);
        string rdf = RdfPrefix(root);
        List<XmlElem> descs = All(root).Where(e => e.Tag == rdf + ":Description").ToList();
        XmlElem desc = descs.FirstOrDefault(e => PrefixFor(e, uri) != null) ?? descs.FirstOrDefault();
        if (desc == null)
        {
            XmlElem rdfElem = All(root).FirstOrDefault(e => e.Tag == rdf + ":RDF");
            if (rdfElem == null) throw new ArgumentException("The Xml is not an XMP packet: it has no " + rdf + ":RDF element.");
            desc = rdfElem.AddChild(rdf + ":Description", "");
            desc.SetAttr(rdf + ":about", "");
        }
        return (desc, Bind(desc, propName));
    }

    /// <summary>The "prefix:local" tag for propName under e, binding the property's own prefix there when no ancestor binds its namespace.</summary>
    string Bind(XmlElem e, string propName)
    {
        string uri = Uri(propName);
        string prefix = PrefixFor(e, uri);
        if (prefix == null)
        {
            prefix = propName.Substring(0, propName.IndexOf(':'));
            e.SetAttr("xmlns:" + prefix, uri);
        }
        return prefix + ":" + Local(propName);
    }

    static void RemoveTag(XmlElem e, string tag)
    {
        e.Attrs.RemoveAll(a => a.Key == tag);
        e.Children.RemoveAll(c => c.Tag == tag);
    }

    /// <summary>Sets a simple property as a child element, replacing an old value.</summary>
    public bool AddSimple(XmlElem root, string propName, string value)
    {
        (XmlElem desc, string tag) = Target(root, propName);
        RemoveTag(desc, tag);
        desc.AddChild(tag, value ?? "");
        return true;
    }

    public bool RemoveProp(XmlElem root, string propName)
    {
        (XmlElem desc, string tag) = Holder(root, propName);
        if (desc == null) return Fail("No " + propName + " property in the XMP.");
        RemoveTag(desc, tag);
        return true;
    }

    /// <summary>An array property: rdf:Bag (unordered), rdf:Seq (ordered) or rdf:Alt (alternatives, the first x-default) of rdf:li items.</summary>
    public bool AddArray(XmlElem root, string arrType, string propName, List<string> values)
    {
        string kind = (arrType ?? "").ToLowerInvariant() switch { "bag" => "Bag", "seq" => "Seq", "alt" => "Alt", _ => null };
        if (kind == null) return Fail("The array type must be bag, seq or alt, not \"" + arrType + "\".");
        (XmlElem desc, string tag) = Target(root, propName);
        RemoveTag(desc, tag);
        string rdf = RdfPrefix(root);
        XmlElem arr = desc.AddChild(tag, "").AddChild(rdf + ":" + kind, "");
        for (int i = 0; i < values.Count; i++)
        {
            XmlElem li = arr.AddChild(rdf + ":li", values[i]);
            if (kind == "Alt") li.SetAttr("xml:lang", i == 0 ? "x-default" : "x-" + i);
        }
        return true;
    }

    public List<string> GetArray(XmlElem root, string propName)
    {
        XmlElem arr = PropElem(root, propName)?.Children.FirstOrDefault(c => c.Tag.EndsWith(":Bag") || c.Tag.EndsWith(":Seq") || c.Tag.EndsWith(":Alt"));
        if (arr == null) { Fail(propName + " is not an array property (rdf:Bag, rdf:Seq or rdf:Alt)."); return null; }
        return arr.Children.Where(c => c.Tag.EndsWith(":li")).Select(c => c.Content).ToList();
    }

    /// <summary>Where a struct's fields are: its inner rdf:Description, or the struct element itself (rdf:parseType="Resource").</summary>
    static XmlElem StructBody(XmlElem s) => s.Children.FirstOrDefault(c => c.Tag.EndsWith(":Description")) ?? s;

    /// <summary>Sets one field of a struct property, making the struct (inner rdf:Description when StructInnerDescrip, else parseType Resource) if needed.</summary>
    public bool AddStructProp(XmlElem root, string structName, string propName, string value)
    {
        string rdf = RdfPrefix(root);
        (XmlElem desc, string tag) = Holder(root, structName);
        XmlElem s = desc?.Children.FirstOrDefault(c => c.Tag == tag);
        if (s == null)
        {
            (desc, tag) = Target(root, structName);
            RemoveTag(desc, tag);
            s = desc.AddChild(tag, "");
            if (StructInnerDescrip) s.AddChild(rdf + ":Description", "");
            else s.SetAttr(rdf + ":parseType", "Resource");
        }
        XmlElem body = StructBody(s);
        string field = Bind(body, propName);
        RemoveTag(body, field);
        body.AddChild(field, value ?? "");
        return true;
    }

    public string StructValue(XmlElem root, string structName, string propName)
    {
        XmlElem s = PropElem(root, structName);
        if (s == null) return null;
        XmlElem body = StructBody(s);
        string prefix = PrefixFor(body, Uri(propName));
        string tag = (prefix ?? "") + ":" + Local(propName);
        string v = body.Attr(tag) ?? body.Children.FirstOrDefault(c => c.Tag == tag)?.Content;
        if (v == null) Fail("The struct " + structName + " has no field " + propName + ".");
        return v;
    }

    public bool RemoveStructProp(XmlElem root, string structName, string propName)
    {
        XmlElem s = PropElem(root, structName);
        if (s == null) return false;
        XmlElem body = StructBody(s);
        string tag = (PrefixFor(body, Uri(propName)) ?? "") + ":" + Local(propName);
        if (body.Attr(tag) == null && !body.Children.Any(c => c.Tag == tag)) return Fail("The struct " + structName + " has no field " + propName + ".");
        RemoveTag(body, tag);
        return true;
    }

    /// <summary>The struct's field names as "prefix:name", in document order (fields written as attributes first).</summary>
    public List<string> StructPropNames(XmlElem root, string structName)
    {
        XmlElem s = PropElem(root, structName);
        if (s == null) return null;
        XmlElem body = StructBody(s);
        return body.Attrs.Select(a => a.Key).Where(k => !k.StartsWith("xmlns") && !k.StartsWith(RdfPrefix(root) + ":"))
            .Concat(body.Children.Select(c => c.Tag)).ToList();
    }

    public bool StructInnerDescrip;

    public XmlElem Node(IntPtr xml)
    {
        XmlObj x = H.Get<XmlObj>(xml);
        if (x == null) throw new ArgumentException("No Xml object was given.");
        return x.Node;
    }
}

public static class XmpExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_CreateW")]
    static IntPtr Create() => H.New(new XmpObj());

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_getNumEmbeddedW")]
    static int GetNumEmbedded(IntPtr h) => H.Get<XmpObj>(h).Embedded.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_LoadAppFileW")]
    static int LoadAppFile(IntPtr h, IntPtr path) => H.Run<XmpObj>(h, o => o.LoadJpeg(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_SaveAppFileW")]
    static int SaveAppFile(IntPtr h, IntPtr path) => H.Run<XmpObj>(h, o =>
    {
        byte[] d = o.SaveJpeg();
        if (d == null) return false;
        File.WriteAllBytes(H.S(path), d);
        return true;
    });

    /// <summary>A new packet (x:xmpmeta, rdf:RDF, one empty rdf:Description) as an Xml object; Append embeds it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_NewXmpW")]
    static IntPtr NewXmp(IntPtr h) => H.NewObj<XmpObj>(h, o => new XmlObj(XmpObj.NewPacket()));

    /// <summary>Embeds the tree of the Xml object; later edits through that object show in the saved file.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_AppendW")]
    static int Append(IntPtr h, IntPtr xml) => H.Run<XmpObj>(h, o =>
    {
        XmlElem root = o.Node(xml);
        while (root.Parent != null) root = root.Parent;
        if (!o.Embedded.Contains(root)) o.Embedded.Add(root);
        return true;
    });

    /// <summary>An Xml object onto the index-th packet's tree (edits through it change the packet); null when out of range.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_GetEmbeddedW")]
    static IntPtr GetEmbedded(IntPtr h, int index) => H.NewObj<XmpObj>(h, o =>
    {
        if (index < 0 || index >= o.Embedded.Count) { o.Fail("Index " + index + " is out of range: there are " + o.Embedded.Count + " packets."); return null; }
        return new XmlObj(o.Embedded[index]);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_AddSimpleStrW")]
    static int AddSimpleStr(IntPtr h, IntPtr xml, IntPtr name, IntPtr value) => H.Run<XmpObj>(h, o => o.AddSimple(o.Node(xml), H.S(name), H.S(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_getSimpleStrW")]
    static IntPtr GetSimpleStr(IntPtr h, IntPtr xml, IntPtr name) => H.Str<XmpObj>(h, o => o.GetSimple(o.Node(xml), H.S(name)));

    static XmpObj X(IntPtr h) => H.Get<XmpObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_uncommonOptionsW")] static IntPtr UncommonOptions(IntPtr h) => H.GetUncommonOptions(h);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_putUncommonOptionsW")] static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_getStructInnerDescripW")] static int GetStructInnerDescrip(IntPtr h) => H.B(X(h).StructInnerDescrip);
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_putStructInnerDescripW")] static void PutStructInnerDescrip(IntPtr h, int v) => X(h).StructInnerDescrip = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_AddNsMappingW")] static void AddNsMapping(IntPtr h, IntPtr ns, IntPtr uri) => X(h).Namespaces[H.S(ns) ?? ""] = H.S(uri) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_RemoveNsMappingW")] static void RemoveNsMapping(IntPtr h, IntPtr ns) => X(h).Namespaces.Remove(H.S(ns) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_AddSimpleIntW")]
    static int AddSimpleInt(IntPtr h, IntPtr xml, IntPtr name, int value) => H.Run<XmpObj>(h, o => o.AddSimple(o.Node(xml), H.S(name), value.ToString()));

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_GetSimpleIntW")]
    static int GetSimpleInt(IntPtr h, IntPtr xml, IntPtr name) => H.Int<XmpObj>(h, o =>
    {
        string v = o.GetSimple(o.Node(xml), H.S(name));
        if (v == null) return -1;
        if (!int.TryParse(v.Trim(), out int n)) { o.Fail(H.S(name) + " is not an integer: \"" + v + "\"."); return -1; }
        return n;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_RemoveSimpleW")]
    static int RemoveSimple(IntPtr h, IntPtr xml, IntPtr name) => H.Run<XmpObj>(h, o => o.RemoveProp(o.Node(xml), H.S(name)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_AddArrayW")]
    static int AddArray(IntPtr h, IntPtr xml, IntPtr arrType, IntPtr name, IntPtr values) =>
        H.Run<XmpObj>(h, o => o.AddArray(o.Node(xml), H.S(arrType), H.S(name), H.Get<StringArrayObj>(values)?.Items ?? new List<string>()));

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_GetArrayW")]
    static IntPtr GetArray(IntPtr h, IntPtr xml, IntPtr name) => H.NewObj<XmpObj>(h, o =>
    {
        List<string> items = o.GetArray(o.Node(xml), H.S(name));
        return items == null ? null : new StringArrayObj { Items = items };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_RemoveArrayW")]
    static int RemoveArray(IntPtr h, IntPtr xml, IntPtr name) => H.Run<XmpObj>(h, o => o.RemoveProp(o.Node(xml), H.S(name)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_AddStructPropW")]
    static int AddStructProp(IntPtr h, IntPtr xml, IntPtr structName, IntPtr name, IntPtr value) =>
        H.Run<XmpObj>(h, o => o.AddStructProp(o.Node(xml), H.S(structName), H.S(name), H.S(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_getStructValueW")]
    static IntPtr GetStructValue(IntPtr h, IntPtr xml, IntPtr structName, IntPtr name) => H.Str<XmpObj>(h, o => o.StructValue(o.Node(xml), H.S(structName), H.S(name)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_GetStructPropNamesW")]
    static IntPtr GetStructPropNames(IntPtr h, IntPtr xml, IntPtr structName) => H.NewObj<XmpObj>(h, o =>
    {
        List<string> names = o.StructPropNames(o.Node(xml), H.S(structName));
        return names == null ? null : new StringArrayObj { Items = names };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_RemoveStructPropW")]
    static int RemoveStructProp(IntPtr h, IntPtr xml, IntPtr structName, IntPtr name) => H.Run<XmpObj>(h, o => o.RemoveStructProp(o.Node(xml), H.S(structName), H.S(name)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_RemoveStructW")]
    static int RemoveStruct(IntPtr h, IntPtr xml, IntPtr structName) => H.Run<XmpObj>(h, o => o.RemoveProp(o.Node(xml), H.S(structName)));

    /// <summary>An Xml object onto the property's element (edits go into the packet); an attribute-form value comes as a new element holding it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_GetPropertyW")]
    static IntPtr GetProperty(IntPtr h, IntPtr xml, IntPtr name) => H.NewObj<XmpObj>(h, o =>
    {
        (XmlElem desc, string tag) = o.Holder(o.Node(xml), H.S(name));
        if (desc == null) { o.Fail("No " + H.S(name) + " property in the XMP."); return null; }
        XmlElem e = desc.Children.FirstOrDefault(c => c.Tag == tag);
        return new XmlObj(e ?? new XmlElem(tag, new XmlTree()) { Content = desc.Attr(tag) });
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_RemoveEmbeddedW")]
    static int RemoveEmbedded(IntPtr h, int index) => H.Run<XmpObj>(h, o =>
    {
        if (index < 0 || index >= o.Embedded.Count) return o.Fail("Index " + index + " is out of range: there are " + o.Embedded.Count + " packets.");
        o.Embedded.RemoveAt(index);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_RemoveAllEmbeddedW")]
    static int RemoveAllEmbedded(IntPtr h) => H.Run<XmpObj>(h, o => { o.Embedded.Clear(); return true; });

    /// <summary>Loads a JPEG from memory; ext names the file type ("jpg", ".jpeg"); other types are not read here.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_LoadFromBufferW")]
    static int LoadFromBuffer(IntPtr h, IntPtr data, IntPtr ext) => H.Run<XmpObj>(h, o =>
    {
        string e = (H.S(ext) ?? "").TrimStart('.').ToLowerInvariant();
        if (e != "jpg" && e != "jpeg") return o.Fail("Only JPEG files are read here (ext jpg or jpeg), not \"" + H.S(ext) + "\".");
        return o.LoadJpeg((byte[])H.In(data).Clone());
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmpU_SaveToBufferW")]
    static int SaveToBuffer(IntPtr h, IntPtr outBytes) => H.Bytes<XmpObj>(h, outBytes, o => o.SaveJpeg());
}
