// Part of the stand-in for the native library: Xml.
// An XML tree of nodes (tag, attributes, text, children); every handle is one node of a shared tree.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace StandIn;

/// <summary>The document-level settings, shared by every node of one tree.</summary>
public class XmlTree
{
    public bool EmitXmlDecl = true;
    public bool EmitCompact;
    public string Encoding = "utf-8";
    public bool Standalone;
    public bool EmitBom;
    public bool SortCaseInsensitive;
    /// <summary>The DOCTYPE declaration, as written (empty for none).</summary>
    public string DocType = "";
    /// <summary>xml-stylesheet processing instructions, written after the declaration.</summary>
    public List<string> StyleSheets = new List<string>();
    public int Id = XmlOps.NewTreeId();
}

/// <summary>One element of a tree.</summary>
public class XmlElem
{
    public string Tag;
    public List<KeyValuePair<string, string>> Attrs = new List<KeyValuePair<string, string>>();
    public string Content = "";
    public List<XmlElem> Children = new List<XmlElem>();
    public XmlElem Parent;
    public XmlTree Tree;
    /// <summary>The content is written as a CDATA section.</summary>
    public bool Cdata;

    public XmlElem(string tag, XmlTree tree)
    {
        Tag = tag;
        Tree = tree;
    }

    public XmlElem AddChild(string tag, string content)
    {
        XmlElem c = new XmlElem(tag, Tree) { Parent = this, Content = content ?? "" };
        Children.Add(c);
        return c;
    }

    public string Attr(string name)
    {
        foreach (KeyValuePair<string, string> a in Attrs)
            if (a.Key == name) return a.Value;
        return null;
    }

    public void SetAttr(string name, string value)
    {
        for (int i = 0; i < Attrs.Count; i++)
        {
            if (Attrs[i].Key != name) continue;
            Attrs[i] = new KeyValuePair<string, string>(name, value ?? "");
            return;
        }
        Attrs.Add(new KeyValuePair<string, string>(name, value ?? ""));
    }

    /// <summary>
    /// Follows a tag path from this node: steps separated by "/", each a tag with an optional
    /// zero-based "[n]" (the n-th child having that tag). Null when a step is missing.
    /// </summary>
    public XmlElem Find(string path)
    {
        XmlElem cur = this;
        foreach (string step in (path ?? "").Split('/'))
        {
            cur = cur.Step(step, false);
            if (cur == null) return null;
        }
        return cur;
    }

    /// <summary>As Find, but creates the missing steps.</summary>
    public XmlElem FindOrCreate(string path)
    {
        XmlElem cur = this;
        foreach (string step in (path ?? "").Split('/')) cur = cur.Step(step, true);
        return cur;
    }

    XmlElem Step(string step, bool create)
    {
        string tag = step;
        int n = 0;
        int b = step.IndexOf('[');
        if (b > 0 && step.EndsWith("]"))
        {
            tag = step.Substring(0, b);
            n = int.Parse(step.Substring(b + 1, step.Length - b - 2));
        }
        if (tag.Length == 0) throw new ArgumentException("empty step in tag path");
        int seen = 0;
        foreach (XmlElem c in Children)
            if (c.Tag == tag && seen++ == n) return c;
        if (!create) return null;
        XmlElem last = null;
        while (seen <= n) { last = AddChild(tag, ""); seen++; }
        return last;
    }

    /// <summary>Writes this subtree; a node with text and children is written compact, so its text reads back unchanged.</summary>
    public void Emit(StringBuilder sb, int depth, bool compact)
    {
        if (!compact) sb.Append(' ', depth * 4);
        sb.Append('<').Append(Tag);
        foreach (KeyValuePair<string, string> a in Attrs)
            sb.Append(' ').Append(a.Key).Append("=\"").Append(Escape(a.Value, true)).Append('"');
        if (Content.Length == 0 && Children.Count == 0)
        {
            sb.Append(" />");
            if (!compact) sb.Append("\r\n");
            return;
        }
        sb.Append('>').Append(Cdata ? "<![CDATA[" + Content.Replace("]]>", "]]]]><![CDATA[>") + "]]>" : Escape(Content, false));
        if (Children.Count > 0)
        {
            bool inner = compact || Content.Length > 0;
            if (!inner) sb.Append("\r\n");
            foreach (XmlElem c in Children) c.Emit(sb, depth + 1, inner);
            if (!inner) sb.Append(' ', depth * 4);
        }
        sb.Append("</").Append(Tag).Append('>');
        if (!compact) sb.Append("\r\n");
    }

    static string Escape(string s, bool attr)
    {
        StringBuilder sb = new StringBuilder(s.Length);
        foreach (char c in s)
        {
            switch (c)
            {
                case '&': sb.Append("&amp;"); break;
                case '<': sb.Append("&lt;"); break;
                case '>': sb.Append("&gt;"); break;
                case '"' when attr: sb.Append("&quot;"); break;
                default: sb.Append(c); break;
            }
        }
        return sb.ToString();
    }
}

/// <summary>
/// The object behind one Xml handle: a node of a tree. Child handles (FindChild etc.) are new
/// XmlObj objects onto nodes of the same tree, so disposing one leaves the tree to the others.
/// </summary>
public class XmlObj : CkObj
{
    public XmlElem Node;
    /// <summary>The index variables that tag paths use as [i], [j], [k].</summary>
    public int I, J, K;

    /// <summary>A tag path with [i], [j], [k] replaced by this object's I, J, K.</summary>
    public string Path(string path) => (path ?? "").Replace("[i]", "[" + I + "]").Replace("[j]", "[" + J + "]").Replace("[k]", "[" + K + "]");

    public XmlElem Find(string path) => Node.Find(Path(path));

    public XmlElem FindOrCreate(string path) => Node.FindOrCreate(Path(path));

    /// <summary>Adds a node at the end of tagPath; missing intermediate nodes are created.</summary>
    public XmlElem NewChildAt(string path, string content)
    {
        string p = Path(path);
        int slash = p.LastIndexOf('/');
        XmlElem parent = slash < 0 ? Node : Node.FindOrCreate(p.Substring(0, slash));
        string tag = p.Substring(slash + 1);
        if (tag.Length == 0) throw new ArgumentException("NewChild: empty tag");
        return parent.AddChild(tag, content);
    }

    public XmlObj(XmlElem node)
    {
        Node = node;
    }

    /// <summary>A new tree with one empty root node.</summary>
    public XmlObj() : this(new XmlElem("unnamed", new XmlTree()))
    {
    }

    /// <summary>Parses a document into a new tree; throws XmlException when it is not well-formed.</summary>
    public static XmlObj Parse(string xml)
    {
        XmlTree tree = new XmlTree();
        XmlElem root = null, cur = null;
        using XmlTextReader r = new XmlTextReader(new StringReader(xml ?? ""))
        {
            Namespaces = false,
            DtdProcessing = DtdProcessing.Ignore,
            WhitespaceHandling = WhitespaceHandling.None,
        };
        while (r.Read())
        {
            switch (r.NodeType)
            {
                case XmlNodeType.XmlDeclaration:
                    string enc = r.GetAttribute("encoding");
                    if (!string.IsNullOrEmpty(enc)) tree.Encoding = enc;
                    tree.Standalone = r.GetAttribute("standalone") == "yes";
                    break;
                case XmlNodeType.Element:
                    XmlElem e = cur == null ? new XmlElem(r.Name, tree) : cur.AddChild(r.Name, "");
                    root ??= e;
                    bool empty = r.IsEmptyElement;
                    while (r.MoveToNextAttribute()) e.Attrs.Add(new KeyValuePair<string, string>(r.Name, r.Value));
                    if (!empty) cur = e;
                    break;
                case XmlNodeType.EndElement:
                    cur = cur.Parent;
                    break;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                case XmlNodeType.SignificantWhitespace:
                    if (cur != null) cur.Content += r.Value;
                    if (cur != null && r.NodeType == XmlNodeType.CDATA) cur.Cdata = true;
                    break;
                case XmlNodeType.ProcessingInstruction:
                    if (root == null && r.Name == "xml-stylesheet") tree.StyleSheets.Add("<?xml-stylesheet " + r.Value + "?>");
                    break;
            }
        }
        if (root == null) throw new XmlException("no root element");
        System.Text.RegularExpressions.Match dt = System.Text.RegularExpressions.Regex.Match(xml, "<!DOCTYPE[^\\[>]*(\\[[^\\]]*\\])?\\s*>");
        if (dt.Success) tree.DocType = dt.Value;
        return new XmlObj(root);
    }

    /// <summary>The XML of this node's subtree, with the declaration when this node is the tree's root.</summary>
    public string ToXmlString()
    {
        XmlTree t = Node.Tree;
        StringBuilder sb = new StringBuilder();
        if (t.EmitXmlDecl && Node.Parent == null)
        {
            sb.Append("<?xml version=\"1.0\" encoding=\"").Append(t.Encoding).Append('"');
            if (t.Standalone) sb.Append(" standalone=\"yes\"");
            sb.Append("?>");
            if (!t.EmitCompact) sb.Append("\r\n");
        }
        if (Node.Parent == null)
        {
            foreach (string ss in t.StyleSheets) sb.Append(ss).Append(t.EmitCompact ? "" : "\r\n");
            if (t.DocType.Length > 0) sb.Append(t.DocType).Append(t.EmitCompact ? "" : "\r\n");
        }
        Node.Emit(sb, 0, t.EmitCompact);
        return sb.ToString();
    }

    public XmlElem Root()
    {
        XmlElem r = Node;
        while (r.Parent != null) r = r.Parent;
        return r;
    }
}

public static class XmlExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_CreateW")]
    static IntPtr Create() => H.New(new XmlObj());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getEmitXmlDeclW")]
    static int GetEmitXmlDecl(IntPtr h) => H.B(H.Get<XmlObj>(h).Node.Tree.EmitXmlDecl);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putEmitXmlDeclW")]
    static void PutEmitXmlDecl(IntPtr h, int v) => H.Get<XmlObj>(h).Node.Tree.EmitXmlDecl = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getNumChildrenW")]
    static int GetNumChildren(IntPtr h) => H.Get<XmlObj>(h).Node.Children.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_tagW")]
    static IntPtr GetTag(IntPtr h) => H.Obj(h).Out(H.Get<XmlObj>(h).Node.Tag);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putTagW")]
    static void PutTag(IntPtr h, IntPtr v)
    {
        string tag = H.S(v);
        if (!string.IsNullOrEmpty(tag)) H.Get<XmlObj>(h).Node.Tag = tag;
    }

    /// <summary>Replaces the whole tree this node belongs to; the node becomes the new root.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_LoadXmlW")]
    static int LoadXml(IntPtr h, IntPtr xml) => H.Run<XmlObj>(h, o =>
    {
        XmlObj parsed;
        try
        {
            parsed = XmlObj.Parse(H.S(xml));
        }
        catch (XmlException e)
        {
            return o.Fail("LoadXml: the XML is not well-formed: " + e.Message);
        }
        o.Node = parsed.Node;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getChildContentW")]
    static IntPtr GetChildContent(IntPtr h, IntPtr path) => H.Str<XmlObj>(h, o => o.Find(H.S(path))?.Content);

    /// <summary>The child's content as an integer; 0 when the child is missing or holds no number.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChildIntValueW")]
    static int GetChildIntValue(IntPtr h, IntPtr path) => H.Int<XmlObj>(h, o =>
    {
        XmlElem c = o.Find(H.S(path));
        if (c == null) { o.Fail("no child at " + H.S(path)); return 0; }
        return int.TryParse(c.Content.Trim(), out int v) ? v : 0;
    }, 0);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_FindChildW")]
    static IntPtr FindChild(IntPtr h, IntPtr path) => H.NewObj<XmlObj>(h, o =>
    {
        XmlElem c = o.Find(H.S(path));
        return c == null ? null : new XmlObj(c);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getAttrValueW")]
    static IntPtr GetAttrValue(IntPtr h, IntPtr name) => H.Str<XmlObj>(h, o => o.Node.Attr(H.S(name)));

    /// <summary>Adds a node at the end of tagPath; missing intermediate nodes are created.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NewChild2W")]
    static void NewChild2(IntPtr h, IntPtr path, IntPtr content) => H.Run<XmlObj>(h, o => o.NewChildAt(H.S(path), H.S(content)) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_UpdateAttrAtW")]
    static int UpdateAttrAt(IntPtr h, IntPtr path, int autoCreate, IntPtr name, IntPtr value) => H.Run<XmlObj>(h, o =>
    {
        XmlElem c = autoCreate != 0 ? o.FindOrCreate(H.S(path)) : o.Find(H.S(path));
        if (c == null) return o.Fail("UpdateAttrAt: no node at " + H.S(path));
        c.SetAttr(H.S(name), H.S(value));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getXmlW")]
    static IntPtr GetXml(IntPtr h) => H.Str<XmlObj>(h, o => o.ToXmlString());

    /// <summary>Saves the whole tree (from its root) in the tree's Encoding.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SaveXmlW")]
    static int SaveXml(IntPtr h, IntPtr path) => H.Run<XmlObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), XmlBytes(o));
        return true;
    });

    static XmlObj X(IntPtr h) => H.Get<XmlObj>(h);

    static IntPtr S(IntPtr h, Func<XmlObj, string> f) => H.Str(h, f);

    static int R(IntPtr h, Func<XmlObj, bool> f) => H.Run(h, f);

    static void Do(IntPtr h, Action<XmlObj> f) => H.Run<XmlObj>(h, o =>
    {
        f(o);
        return true;
    });

    static int Flag(IntPtr h, Func<XmlObj, bool> f) => H.Int<XmlObj>(h, o => H.B(f(o)), 0);

    /// <summary>A new handle onto node n, or null (failure) when there is none.</summary>
    static IntPtr Node(IntPtr h, Func<XmlObj, XmlElem> f) => H.NewObj<XmlObj>(h, o =>
    {
        XmlElem n = f(o);
        return n == null ? null : new XmlObj(n);
    });

    /// <summary>Moves this handle to node n; false (staying put) when there is none.</summary>
    static int Move(IntPtr h, Func<XmlObj, XmlElem> f) => R(h, o =>
    {
        XmlElem n = f(o);
        if (n == null) return o.Fail("No such node: the node pointer stays where it was.");
        o.Node = n;
        return true;
    });

    static XmlElem ChildAt(XmlObj o, int index) => index >= 0 && index < o.Node.Children.Count ? o.Node.Children[index] : null;

    static XmlElem Sibling(XmlElem n, int step)
    {
        if (n.Parent == null) return null;
        int i = n.Parent.Children.IndexOf(n) + step;
        return i >= 0 && i < n.Parent.Children.Count ? n.Parent.Children[i] : null;
    }

    static XmlElem NthWithTag(XmlElem n, string tag, int nth) => n.Children.Where(c => c.Tag == tag).ElementAtOrDefault(nth);

    static XmlElem Arg(IntPtr tree) => H.Get<XmlObj>(tree)?.Node ?? throw new ArgumentException("No Xml was given.");

    static XmlObj Parsed(string xml, bool autoTrim)
    {
        XmlObj p = XmlObj.Parse(xml);
        if (autoTrim) foreach (XmlElem e in new[] { p.Node }.Concat(XmlOps.Descendants(p.Node))) e.Content = e.Content.Trim();
        return p;
    }

    static bool Load(XmlObj o, string xml, bool autoTrim)
    {
        try
        {
            o.Node = Parsed(xml, autoTrim).Node;
            return true;
        }
        catch (XmlException e)
        {
            return o.Fail("LoadXml: the XML is not well-formed: " + e.Message);
        }
    }

    static byte[] XmlBytes(XmlObj o)
    {
        XmlObj root = new XmlObj(o.Root());
        byte[] body = Enc.Charset(o.Node.Tree.Encoding).GetBytes(root.ToXmlString());
        byte[] bom = o.Node.Tree.EmitBom ? Enc.Charset(o.Node.Tree.Encoding).GetPreamble() : Array.Empty<byte>();
        if (bom.Length == 0 && o.Node.Tree.EmitBom && o.Node.Tree.Encoding.Replace("-", "").Equals("utf8", StringComparison.OrdinalIgnoreCase)) bom = new byte[] { 0xEF, 0xBB, 0xBF };
        return bom.Concat(body).ToArray();
    }

    // Members every class has.

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    // Properties.

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getCdataW")]
    static int GetCdata(IntPtr h) => H.B(X(h).Node.Cdata);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putCdataW")]
    static void PutCdata(IntPtr h, int v) => X(h).Node.Cdata = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_contentW")]
    static IntPtr Content(IntPtr h) => S(h, o => o.Node.Content);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putContentW")]
    static void PutContent(IntPtr h, IntPtr v) => X(h).Node.Content = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getContentIntW")]
    static int GetContentInt(IntPtr h) => XmlOps.ToInt(X(h).Node.Content);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putContentIntW")]
    static void PutContentInt(IntPtr h, int v) => X(h).Node.Content = v.ToString();

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_docTypeW")]
    static IntPtr DocType(IntPtr h) => S(h, o => o.Node.Tree.DocType);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putDocTypeW")]
    static void PutDocType(IntPtr h, IntPtr v) => X(h).Node.Tree.DocType = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getEmitBomW")]
    static int GetEmitBom(IntPtr h) => H.B(X(h).Node.Tree.EmitBom);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putEmitBomW")]
    static void PutEmitBom(IntPtr h, int v) => X(h).Node.Tree.EmitBom = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getEmitCompactW")]
    static int GetEmitCompact(IntPtr h) => H.B(X(h).Node.Tree.EmitCompact);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putEmitCompactW")]
    static void PutEmitCompact(IntPtr h, int v) => X(h).Node.Tree.EmitCompact = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_encodingW")]
    static IntPtr EncodingGet(IntPtr h) => S(h, o => o.Node.Tree.Encoding);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putEncodingW")]
    static void PutEncoding(IntPtr h, IntPtr v) => Do(h, o =>
    {
        Enc.Charset(H.S(v));
        o.Node.Tree.Encoding = H.S(v);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getStandaloneW")]
    static int GetStandalone(IntPtr h) => H.B(X(h).Node.Tree.Standalone);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putStandaloneW")]
    static void PutStandalone(IntPtr h, int v) => X(h).Node.Tree.Standalone = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getSortCaseInsensitiveW")]
    static int GetSortCaseInsensitive(IntPtr h) => H.B(X(h).Node.Tree.SortCaseInsensitive);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putSortCaseInsensitiveW")]
    static void PutSortCaseInsensitive(IntPtr h, int v) => X(h).Node.Tree.SortCaseInsensitive = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getIW")]
    static int GetI(IntPtr h) => X(h).I;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putIW")]
    static void PutI(IntPtr h, int v) => X(h).I = v;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getJW")]
    static int GetJ(IntPtr h) => X(h).J;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putJW")]
    static void PutJ(IntPtr h, int v) => X(h).J = v;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getKW")]
    static int GetK(IntPtr h) => X(h).K;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putKW")]
    static void PutK(IntPtr h, int v) => X(h).K = v;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getIsBase64W")]
    static int GetIsBase64(IntPtr h) => H.B(System.Text.RegularExpressions.Regex.IsMatch(X(h).Node.Content.Trim(), "^([A-Za-z0-9+/]{4}\\s*)*([A-Za-z0-9+/]{2}==|[A-Za-z0-9+/]{3}=)?$") && X(h).Node.Content.Trim().Length > 0);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getNumAttributesW")]
    static int GetNumAttributes(IntPtr h) => X(h).Node.Attrs.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_tagNsPrefixW")]
    static IntPtr TagNsPrefix(IntPtr h) => S(h, o => o.Node.Tag.Contains(':') ? o.Node.Tag.Substring(0, o.Node.Tag.IndexOf(':')) : "");

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putTagNsPrefixW")]
    static void PutTagNsPrefix(IntPtr h, IntPtr v) => Do(h, o =>
    {
        string unp = o.Node.Tag.Substring(o.Node.Tag.IndexOf(':') + 1);
        o.Node.Tag = string.IsNullOrEmpty(H.S(v)) ? unp : H.S(v) + ":" + unp;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_tagUnprefixedW")]
    static IntPtr TagUnprefixed(IntPtr h) => S(h, o => o.Node.Tag.Substring(o.Node.Tag.IndexOf(':') + 1));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_putTagUnprefixedW")]
    static void PutTagUnprefixed(IntPtr h, IntPtr v) => Do(h, o =>
    {
        if (string.IsNullOrEmpty(H.S(v))) return;
        int c = o.Node.Tag.IndexOf(':');
        o.Node.Tag = c < 0 ? H.S(v) : o.Node.Tag.Substring(0, c + 1) + H.S(v);
    });

    /// <summary>The tags from the root down to this node, joined by "|".</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_tagPathW")]
    static IntPtr TagPath(IntPtr h) => S(h, o =>
    {
        List<string> tags = new List<string>();
        for (XmlElem n = o.Node; n != null; n = n.Parent) tags.Insert(0, n.Tag);
        return string.Join("|", tags);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getTreeIdW")]
    static int GetTreeId(IntPtr h) => X(h).Node.Tree.Id;

    // Attributes.

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AddAttributeW")]
    static int AddAttribute(IntPtr h, IntPtr name, IntPtr value) => R(h, o => AddAttr(o, H.S(name), H.S(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AddAttributeIntW")]
    static int AddAttributeInt(IntPtr h, IntPtr name, int value) => R(h, o => AddAttr(o, H.S(name), value.ToString()));

    static bool AddAttr(XmlObj o, string name, string value)
    {
        if (string.IsNullOrEmpty(name)) return o.Fail("No attribute name was given.");
        o.Node.Attrs.Add(new KeyValuePair<string, string>(name, value ?? ""));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AddOrUpdateAttributeW")]
    static void AddOrUpdateAttribute(IntPtr h, IntPtr name, IntPtr value) => Do(h, o => o.Node.SetAttr(H.S(name), H.S(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AddOrUpdateAttributeIW")]
    static void AddOrUpdateAttributeI(IntPtr h, IntPtr name, int value) => Do(h, o => o.Node.SetAttr(H.S(name), value.ToString()));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_UpdateAttributeW")]
    static int UpdateAttribute(IntPtr h, IntPtr name, IntPtr value) => R(h, o =>
    {
        o.Node.SetAttr(H.S(name), H.S(value));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_UpdateAttributeIntW")]
    static int UpdateAttributeInt(IntPtr h, IntPtr name, int value) => R(h, o =>
    {
        o.Node.SetAttr(H.S(name), value.ToString());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AddToAttributeW")]
    static void AddToAttribute(IntPtr h, IntPtr name, int amount) => Do(h, o => o.Node.SetAttr(H.S(name), (XmlOps.ToInt(o.Node.Attr(H.S(name))) + amount).ToString()));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getAttributeNameW")]
    static IntPtr GetAttributeName(IntPtr h, int index) => S(h, o => index >= 0 && index < o.Node.Attrs.Count ? o.Node.Attrs[index].Key : null);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getAttributeValueW")]
    static IntPtr GetAttributeValue(IntPtr h, int index) => S(h, o => index >= 0 && index < o.Node.Attrs.Count ? o.Node.Attrs[index].Value : null);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetAttributeValueIntW")]
    static int GetAttributeValueInt(IntPtr h, int index) => H.Int<XmlObj>(h, o => index >= 0 && index < o.Node.Attrs.Count ? XmlOps.ToInt(o.Node.Attrs[index].Value) : 0, 0);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetAttrValueIntW")]
    static int GetAttrValueInt(IntPtr h, IntPtr name) => H.Int<XmlObj>(h, o => XmlOps.ToInt(o.Node.Attr(H.S(name))), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_HasAttributeW")]
    static int HasAttribute(IntPtr h, IntPtr name) => Flag(h, o => o.Node.Attr(H.S(name)) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_HasAttrWithValueW")]
    static int HasAttrWithValue(IntPtr h, IntPtr name, IntPtr value) => Flag(h, o => o.Node.Attrs.Any(a => a.Key == H.S(name) && a.Value == H.S(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_RemoveAttributeW")]
    static int RemoveAttribute(IntPtr h, IntPtr name) => R(h, o =>
    {
        int i = o.Node.Attrs.FindIndex(a => a.Key == H.S(name));
        if (i < 0) return o.Fail("No attribute named " + H.S(name) + ".");
        o.Node.Attrs.RemoveAt(i);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_RemoveAllAttributesW")]
    static int RemoveAllAttributes(IntPtr h) => R(h, o =>
    {
        o.Node.Attrs.Clear();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_PruneAttributeW")]
    static int PruneAttribute(IntPtr h, IntPtr attrName) => H.Int<XmlObj>(h, o => new[] { o.Node }.Concat(XmlOps.Descendants(o.Node)).Sum(n => n.Attrs.RemoveAll(a => a.Key == H.S(attrName))), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getChildAttrValueW")]
    static IntPtr GetChildAttrValue(IntPtr h, IntPtr tagPath, IntPtr attrName) => S(h, o => o.Find(H.S(tagPath))?.Attr(H.S(attrName)));

    // Content.

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AppendToContentW")]
    static int AppendToContent(IntPtr h, IntPtr str) => R(h, o =>
    {
        o.Node.Content += H.S(str) ?? "";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AddToContentW")]
    static void AddToContent(IntPtr h, int amount) => Do(h, o => o.Node.Content = (XmlOps.ToInt(o.Node.Content) + amount).ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AddToChildContentW")]
    static void AddToChildContent(IntPtr h, IntPtr tag, int amount) => Do(h, o =>
    {
        XmlElem c = o.FindOrCreate(H.S(tag));
        c.Content = (XmlOps.ToInt(c.Content) + amount).ToString();
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_ContentMatchesW")]
    static int ContentMatches(IntPtr h, IntPtr pattern, int caseSensitive) => Flag(h, o => XmlOps.Wild(H.S(pattern), o.Node.Content, caseSensitive != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_ChildContentMatchesW")]
    static int ChildContentMatches(IntPtr h, IntPtr tagPath, IntPtr pattern, int caseSensitive) => Flag(h, o => o.Find(H.S(tagPath)) is XmlElem c && XmlOps.Wild(H.S(pattern), c.Content, caseSensitive != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_BEncodeContentW")]
    static int BEncodeContent(IntPtr h, IntPtr charset, IntPtr inData) => R(h, o =>
    {
        o.Node.Content = "=?" + H.S(charset) + "?B?" + Convert.ToBase64String(H.In(inData)) + "?=";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_QEncodeContentW")]
    static int QEncodeContent(IntPtr h, IntPtr charset, IntPtr inData) => R(h, o =>
    {
        o.Node.Content = XmlOps.QWord(H.In(inData), H.S(charset));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_DecodeContentW")]
    static int DecodeContent(IntPtr h, IntPtr outBytes) => H.Bytes<XmlObj>(h, outBytes, o => XmlOps.DecodeContent(o.Node.Content));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_decodeEntitiesW")]
    static IntPtr DecodeEntities(IntPtr h, IntPtr str) => S(h, o => System.Net.WebUtility.HtmlDecode(H.S(str) ?? ""));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_EncryptContentW")]
    static int EncryptContent(IntPtr h, IntPtr password) => R(h, o =>
    {
        o.Node.Content = Convert.ToBase64String(XmlOps.Encrypt(System.Text.Encoding.UTF8.GetBytes(o.Node.Content), H.S(password)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_DecryptContentW")]
    static int DecryptContent(IntPtr h, IntPtr password) => R(h, o =>
    {
        o.Node.Content = System.Text.Encoding.UTF8.GetString(XmlOps.Decrypt(XmlOps.FromB64(o.Node.Content), H.S(password)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_ZipContentW")]
    static int ZipContent(IntPtr h) => R(h, o =>
    {
        o.Node.Content = Convert.ToBase64String(CompressionObj.Compress("deflate", System.Text.Encoding.UTF8.GetBytes(o.Node.Content)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_UnzipContentW")]
    static int UnzipContent(IntPtr h) => R(h, o =>
    {
        o.Node.Content = System.Text.Encoding.UTF8.GetString(CompressionObj.Decompress("deflate", XmlOps.FromB64(o.Node.Content)));
        return true;
    });

    /// <summary>Zips the content of every node of the subtree that has content.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_ZipTreeW")]
    static int ZipTree(IntPtr h) => R(h, o =>
    {
        foreach (XmlElem n in new[] { o.Node }.Concat(XmlOps.Descendants(o.Node)).Where(n => n.Content.Length > 0))
            n.Content = Convert.ToBase64String(CompressionObj.Compress("deflate", System.Text.Encoding.UTF8.GetBytes(n.Content)));
        return true;
    });

    /// <summary>Unzips the content of every node of the subtree whose content is zipped base64; other content stays.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_UnzipTreeW")]
    static int UnzipTree(IntPtr h) => R(h, o =>
    {
        foreach (XmlElem n in new[] { o.Node }.Concat(XmlOps.Descendants(o.Node)).Where(n => n.Content.Length > 0))
        {
            try
            {
                n.Content = System.Text.Encoding.UTF8.GetString(CompressionObj.Decompress("deflate", XmlOps.FromB64(n.Content)));
            }
            catch (Exception e) when (e is FormatException || e is InvalidDataException)
            {
            }
        }
        return true;
    });

    /// <summary>Base64 of the data, zipped first and/or encrypted (AES with the password) when asked.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SetBinaryContentW")]
    static int SetBinaryContent(IntPtr h, IntPtr inData, int zipFlag, int encryptFlag, IntPtr password) => R(h, o => SetBinary(o, H.In(inData), zipFlag != 0, encryptFlag != 0, H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SetBinaryContentFromFileW")]
    static int SetBinaryContentFromFile(IntPtr h, IntPtr filename, int zipFlag, int encryptFlag, IntPtr password) => R(h, o => SetBinary(o, File.ReadAllBytes(H.S(filename)), zipFlag != 0, encryptFlag != 0, H.S(password)));

    static bool SetBinary(XmlObj o, byte[] d, bool zip, bool encrypt, string password)
    {
        if (zip) d = CompressionObj.Compress("deflate", d);
        if (encrypt) d = XmlOps.Encrypt(d, password);
        o.Node.Content = Convert.ToBase64String(d);
        return true;
    }

    static byte[] GetBinary(XmlObj o, bool unzip, bool decrypt, string password)
    {
        byte[] d = XmlOps.FromB64(o.Node.Content);
        if (decrypt) d = XmlOps.Decrypt(d, password);
        if (unzip) d = CompressionObj.Decompress("deflate", d);
        return d;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetBinaryContentW")]
    static int GetBinaryContent(IntPtr h, int unzipFlag, int decryptFlag, IntPtr password, IntPtr outBytes) => H.Bytes<XmlObj>(h, outBytes, o => GetBinary(o, unzipFlag != 0, decryptFlag != 0, H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SaveBinaryContentW")]
    static int SaveBinaryContent(IntPtr h, IntPtr filename, int unzipFlag, int decryptFlag, IntPtr password) => R(h, o =>
    {
        File.WriteAllBytes(H.S(filename), GetBinary(o, unzipFlag != 0, decryptFlag != 0, H.S(password)));
        return true;
    });

    /// <summary>The content of the first node (this one or below) with the tag, and of all its descendants, in order; subtrees whose tag is in skipTags ("|" separated) are left out.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_accumulateTagContentW")]
    static IntPtr AccumulateTagContent(IntPtr h, IntPtr tag, IntPtr skipTags) => S(h, o =>
    {
        string t = H.S(tag) ?? "*";
        XmlElem start = t == "*" || o.Node.Tag == t ? o.Node : XmlOps.Descendants(o.Node).FirstOrDefault(n => n.Tag == t);
        if (start == null) return o.Fail("No node with tag " + t + ".") ? null : null;
        HashSet<string> skip = new HashSet<string>((H.S(skipTags) ?? "").Split('|', StringSplitOptions.RemoveEmptyEntries));
        StringBuilder sb = new StringBuilder();
        Accumulate(start, skip, sb);
        return sb.ToString();
    });

    static void Accumulate(XmlElem n, HashSet<string> skip, StringBuilder sb)
    {
        sb.Append(n.Content);
        foreach (XmlElem c in n.Children)
            if (!skip.Contains(c.Tag)) Accumulate(c, skip, sb);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_tagContentW")]
    static IntPtr TagContent(IntPtr h, IntPtr tagName) => S(h, o => (o.Node.Tag == H.S(tagName) ? o.Node : XmlOps.Descendants(o.Node).FirstOrDefault(n => n.Tag == H.S(tagName)))?.Content);

    // Children.

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NewChildW")]
    static IntPtr NewChild(IntPtr h, IntPtr tagPath, IntPtr content) => Node(h, o => o.NewChildAt(H.S(tagPath), H.S(content)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NewChildInt2W")]
    static void NewChildInt2(IntPtr h, IntPtr tagPath, int value) => Do(h, o => o.NewChildAt(H.S(tagPath), value.ToString()));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NewChildAfterW")]
    static IntPtr NewChildAfter(IntPtr h, int index, IntPtr tag, IntPtr content) => Node(h, o => Insert(o, index + 1, H.S(tag), H.S(content)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NewChildBeforeW")]
    static IntPtr NewChildBefore(IntPtr h, int index, IntPtr tag, IntPtr content) => Node(h, o => Insert(o, index, H.S(tag), H.S(content)));

    static XmlElem Insert(XmlObj o, int at, string tag, string content)
    {
        if (string.IsNullOrEmpty(tag)) throw new ArgumentException("No tag was given.");
        XmlElem c = new XmlElem(tag, o.Node.Tree) { Parent = o.Node, Content = content ?? "" };
        o.Node.Children.Insert(Math.Clamp(at, 0, o.Node.Children.Count), c);
        return c;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_FindOrAddNewChildW")]
    static IntPtr FindOrAddNewChild(IntPtr h, IntPtr tagPath) => Node(h, o => o.FindOrCreate(H.S(tagPath)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AddChildTreeW")]
    static int AddChildTree(IntPtr h, IntPtr tree) => R(h, o =>
    {
        XmlOps.Graft(o.Node, o.Node.Children.Count, Arg(tree));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_InsertChildTreeAfterW")]
    static void InsertChildTreeAfter(IntPtr h, int index, IntPtr tree) => Do(h, o => XmlOps.Graft(o.Node, index + 1, Arg(tree)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_InsertChildTreeBeforeW")]
    static void InsertChildTreeBefore(IntPtr h, int index, IntPtr tree) => Do(h, o => XmlOps.Graft(o.Node, index, Arg(tree)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChildW")]
    static IntPtr GetChild(IntPtr h, int index) => Node(h, o => ChildAt(o, index));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChild2W")]
    static int GetChild2(IntPtr h, int index) => Move(h, o => ChildAt(o, index));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_FirstChildW")]
    static IntPtr FirstChild(IntPtr h) => Node(h, o => o.Node.Children.FirstOrDefault());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_FirstChild2W")]
    static int FirstChild2(IntPtr h) => Move(h, o => o.Node.Children.FirstOrDefault());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_LastChildW")]
    static IntPtr LastChild(IntPtr h) => Node(h, o => o.Node.Children.LastOrDefault());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_LastChild2W")]
    static int LastChild2(IntPtr h) => Move(h, o => o.Node.Children.LastOrDefault());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NextSiblingW")]
    static IntPtr NextSibling(IntPtr h) => Node(h, o => Sibling(o.Node, 1));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NextSibling2W")]
    static int NextSibling2(IntPtr h) => Move(h, o => Sibling(o.Node, 1));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_PreviousSiblingW")]
    static IntPtr PreviousSibling(IntPtr h) => Node(h, o => Sibling(o.Node, -1));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_PreviousSibling2W")]
    static int PreviousSibling2(IntPtr h) => Move(h, o => Sibling(o.Node, -1));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetParentW")]
    static IntPtr GetParent(IntPtr h) => Node(h, o => o.Node.Parent);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetParent2W")]
    static int GetParent2(IntPtr h) => Move(h, o => o.Node.Parent);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetRootW")]
    static IntPtr GetRoot(IntPtr h) => Node(h, o => o.Root());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetRoot2W")]
    static void GetRoot2(IntPtr h) => Do(h, o => o.Node = o.Root());

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetSelfW")]
    static IntPtr GetSelf(IntPtr h) => Node(h, o => o.Node);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_FindChild2W")]
    static int FindChild2(IntPtr h, IntPtr tagPath) => Move(h, o => o.Find(H.S(tagPath)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChildWithTagW")]
    static IntPtr GetChildWithTag(IntPtr h, IntPtr tagPath) => Node(h, o => o.Find(H.S(tagPath)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetNthChildWithTagW")]
    static IntPtr GetNthChildWithTag(IntPtr h, IntPtr tag, int n) => Node(h, o => NthWithTag(o.Node, H.S(tag), n));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetNthChildWithTag2W")]
    static int GetNthChildWithTag2(IntPtr h, IntPtr tag, int n) => Move(h, o => NthWithTag(o.Node, H.S(tag), n));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChildExactW")]
    static IntPtr GetChildExact(IntPtr h, IntPtr tag, IntPtr content) => Node(h, o => o.Node.Children.FirstOrDefault(c => c.Tag == H.S(tag) && c.Content == (H.S(content) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChildWithContentW")]
    static IntPtr GetChildWithContent(IntPtr h, IntPtr content) => Node(h, o => o.Node.Children.FirstOrDefault(c => c.Content == (H.S(content) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChildWithAttrW")]
    static IntPtr GetChildWithAttr(IntPtr h, IntPtr tagPath, IntPtr attrName, IntPtr attrValue) => Node(h, o => WithAttr(o, H.S(tagPath), H.S(attrName), H.S(attrValue)));

    /// <summary>The first node at tagPath (its last step matching any sibling with that tag) having attrName=attrValue.</summary>
    static XmlElem WithAttr(XmlObj o, string tagPath, string attrName, string attrValue)
    {
        string p = o.Path(tagPath);
        int slash = p.LastIndexOf('/');
        XmlElem parent = slash < 0 ? o.Node : o.Node.Find(p.Substring(0, slash));
        string tag = p.Substring(slash + 1);
        return parent?.Children.FirstOrDefault(c => c.Tag == tag && (string.IsNullOrEmpty(attrName) || c.Attrs.Any(a => a.Key == attrName && a.Value == attrValue)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getChildTagW")]
    static IntPtr GetChildTag(IntPtr h, int index) => S(h, o => ChildAt(o, index)?.Tag);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getChildTagByIndexW")]
    static IntPtr GetChildTagByIndex(IntPtr h, int index) => S(h, o => ChildAt(o, index)?.Tag);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getChildContentByIndexW")]
    static IntPtr GetChildContentByIndex(IntPtr h, int index) => S(h, o => ChildAt(o, index)?.Content);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChildContentSbW")]
    static int GetChildContentSb(IntPtr h, IntPtr tagPath, IntPtr sb) => R(h, o =>
    {
        XmlElem c = o.Find(H.S(tagPath));
        if (c == null) return o.Fail("No child at " + H.S(tagPath) + ".");
        H.Get<StringBuilderObj>(sb).Text.Append(c.Content);
        return true;
    });

    /// <summary>true for content "true", "yes" or "1" (any case), false for anything else.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChildBoolValueW")]
    static int GetChildBoolValue(IntPtr h, IntPtr tagPath) => Flag(h, o => o.Find(H.S(tagPath))?.Content.Trim().ToLowerInvariant() is "true" or "yes" or "1");

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_HasChildWithTagW")]
    static int HasChildWithTag(IntPtr h, IntPtr tagPath) => Flag(h, o => o.Find(H.S(tagPath)) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_HasChildWithContentW")]
    static int HasChildWithContent(IntPtr h, IntPtr content) => Flag(h, o => o.Node.Children.Any(c => XmlOps.Wild(H.S(content), c.Content, true)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_HasChildWithTagAndContentW")]
    static int HasChildWithTagAndContent(IntPtr h, IntPtr tagPath, IntPtr content) => Flag(h, o => o.Find(H.S(tagPath)) is XmlElem c && XmlOps.Wild(H.S(content), c.Content, true));

    /// <summary>The number of children of the node at tagPath; -1 when there is no such node.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NumChildrenAtW")]
    static int NumChildrenAt(IntPtr h, IntPtr tagPath) => H.Int<XmlObj>(h, o => o.Find(H.S(tagPath))?.Children.Count ?? -1);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NumChildrenHavingTagW")]
    static int NumChildrenHavingTag(IntPtr h, IntPtr tag) => H.Int<XmlObj>(h, o => o.Node.Children.Count(c => c.Tag == H.S(tag)), 0);

    /// <summary>The index among this node's children of the first child that the first step of tagPath names; -1 when none.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_TagIndexW")]
    static int TagIndex(IntPtr h, IntPtr tagPath) => H.Int<XmlObj>(h, o =>
    {
        XmlElem c = o.Find(H.S(tagPath));
        while (c != null && c.Parent != o.Node) c = c.Parent;
        return c == null ? -1 : o.Node.Children.IndexOf(c);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_TagEqualsW")]
    static int TagEquals(IntPtr h, IntPtr tag) => Flag(h, o => o.Node.Tag == H.S(tag));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_TagNsEqualsW")]
    static int TagNsEquals(IntPtr h, IntPtr ns) => Flag(h, o => o.Node.Tag.Contains(':') && o.Node.Tag.Substring(0, o.Node.Tag.IndexOf(':')) == H.S(ns));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_TagUnpEqualsW")]
    static int TagUnpEquals(IntPtr h, IntPtr unprefixedTag) => Flag(h, o => o.Node.Tag.Substring(o.Node.Tag.IndexOf(':') + 1) == H.S(unprefixedTag));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_UpdateAtW")]
    static int UpdateAt(IntPtr h, IntPtr tagPath, int autoCreate, IntPtr value) => R(h, o =>
    {
        XmlElem c = autoCreate != 0 ? o.FindOrCreate(H.S(tagPath)) : o.Find(H.S(tagPath));
        if (c == null) return o.Fail("No node at " + H.S(tagPath) + ".");
        c.Content = H.S(value) ?? "";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_UpdateChildContentW")]
    static void UpdateChildContent(IntPtr h, IntPtr tagPath, IntPtr value) => Do(h, o => o.FindOrCreate(H.S(tagPath)).Content = H.S(value) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_UpdateChildContentIntW")]
    static void UpdateChildContentInt(IntPtr h, IntPtr tagPath, int value) => Do(h, o => o.FindOrCreate(H.S(tagPath)).Content = value.ToString());

    // Removing and moving nodes.

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_ClearW")]
    static void Clear(IntPtr h) => Do(h, o =>
    {
        // Only content, attributes and children are cleared here and the tag stays as it was,
        // while the library's Clear also resets the tag to "unnamed".
        o.Node.Content = "";
        o.Node.Attrs.Clear();
        foreach (XmlElem c in o.Node.Children.ToList()) XmlOps.NewRoot(c);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_RemoveAllChildrenW")]
    static void RemoveAllChildren(IntPtr h) => Do(h, o =>
    {
        foreach (XmlElem c in o.Node.Children.ToList()) XmlOps.NewRoot(c);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_RemoveChildW")]
    static void RemoveChild(IntPtr h, IntPtr tagPath) => Do(h, o =>
    {
        XmlElem c = o.Find(H.S(tagPath));
        if (c != null && c != o.Node) XmlOps.NewRoot(c);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_RemoveChildByIndexW")]
    static void RemoveChildByIndex(IntPtr h, int index) => Do(h, o =>
    {
        XmlElem c = ChildAt(o, index);
        if (c != null) XmlOps.NewRoot(c);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_RemoveChildWithContentW")]
    static void RemoveChildWithContent(IntPtr h, IntPtr content) => Do(h, o =>
    {
        foreach (XmlElem c in o.Node.Children.Where(c => c.Content == (H.S(content) ?? "")).ToList()) XmlOps.NewRoot(c);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_RemoveFromTreeW")]
    static void RemoveFromTree(IntPtr h) => Do(h, o => XmlOps.NewRoot(o.Node));

    /// <summary>Removes every node below this one that has the tag; returns how many.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_PruneTagW")]
    static int PruneTag(IntPtr h, IntPtr tag) => H.Int<XmlObj>(h, o =>
    {
        List<XmlElem> gone = XmlOps.Descendants(o.Node).Where(n => n.Tag == H.S(tag)).ToList();
        int count = 0;
        foreach (XmlElem n in gone)
        {
            if (n.Parent == null || !n.Parent.Children.Contains(n)) continue;
            XmlOps.NewRoot(n);
            count++;
        }
        return count;
    }, 0);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_ExtractChildByIndexW")]
    static IntPtr ExtractChildByIndex(IntPtr h, int index) => Node(h, o => ChildAt(o, index) is XmlElem c ? XmlOps.NewRoot(c) : null);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_ExtractChildByNameW")]
    static IntPtr ExtractChildByName(IntPtr h, IntPtr tagPath, IntPtr attrName, IntPtr attrValue) => Node(h, o => WithAttr(o, H.S(tagPath), H.S(attrName), H.S(attrValue)) is XmlElem c ? XmlOps.NewRoot(c) : null);

    /// <summary>This node takes a deep copy of node's tag, content, attributes and children.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_CopyW")]
    static void Copy(IntPtr h, IntPtr node) => Do(h, o =>
    {
        XmlElem src = XmlOps.DeepCopy(Arg(node), null, o.Node.Tree);
        o.Node.Tag = src.Tag;
        o.Node.Content = src.Content;
        o.Node.Cdata = src.Cdata;
        o.Node.Attrs = src.Attrs;
        o.Node.Children = src.Children;
        foreach (XmlElem c in o.Node.Children) c.Parent = o.Node;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_CopyRefW")]
    static void CopyRef(IntPtr h, IntPtr copyFromNode) => Do(h, o => o.Node = Arg(copyFromNode));

    /// <summary>The two nodes change places (in their trees).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SwapNodeW")]
    static int SwapNode(IntPtr h, IntPtr node) => R(h, o =>
    {
        XmlElem a = o.Node, b = Arg(node);
        if (a == b) return true;
        if (a.Parent == null || b.Parent == null) return o.Fail("A root node cannot be swapped.");
        for (XmlElem p = b.Parent; p != null; p = p.Parent) if (p == a) return o.Fail("A node cannot be swapped with one below it.");
        for (XmlElem p = a.Parent; p != null; p = p.Parent) if (p == b) return o.Fail("A node cannot be swapped with one above it.");
        XmlElem pa = a.Parent, pb = b.Parent;
        int ia = pa.Children.IndexOf(a), ib = pb.Children.IndexOf(b);
        pa.Children[ia] = b;
        pb.Children[ib] = a;
        a.Parent = pb;
        b.Parent = pa;
        XmlTree ta = a.Tree;
        XmlOps.SetTree(a, b.Tree);
        XmlOps.SetTree(b, ta);
        return true;
    });

    /// <summary>The two nodes exchange their tag, content, attributes and children.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SwapTreeW")]
    static int SwapTree(IntPtr h, IntPtr tree) => R(h, o =>
    {
        XmlElem a = o.Node, b = Arg(tree);
        (a.Tag, b.Tag) = (b.Tag, a.Tag);
        (a.Content, b.Content) = (b.Content, a.Content);
        (a.Cdata, b.Cdata) = (b.Cdata, a.Cdata);
        (a.Attrs, b.Attrs) = (b.Attrs, a.Attrs);
        (a.Children, b.Children) = (b.Children, a.Children);
        foreach (XmlElem c in a.Children) { c.Parent = a; XmlOps.SetTree(c, a.Tree); }
        foreach (XmlElem c in b.Children) { c.Parent = b; XmlOps.SetTree(c, b.Tree); }
        return true;
    });

    // Searching.

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SearchForTagW")]
    static IntPtr SearchForTag(IntPtr h, IntPtr afterPtr, IntPtr tag) => Node(h, o => XmlOps.Search(o.Node, H.Get<XmlObj>(afterPtr)?.Node, n => XmlOps.Wild(H.S(tag), n.Tag, true)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SearchForTag2W")]
    static int SearchForTag2(IntPtr h, IntPtr afterPtr, IntPtr tag) => Move(h, o => XmlOps.Search(o.Node, H.Get<XmlObj>(afterPtr)?.Node, n => XmlOps.Wild(H.S(tag), n.Tag, true)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SearchForAttributeW")]
    static IntPtr SearchForAttribute(IntPtr h, IntPtr afterPtr, IntPtr tag, IntPtr attr, IntPtr valuePattern) => Node(h, o => XmlOps.Search(o.Node, H.Get<XmlObj>(afterPtr)?.Node, n => AttrMatch(n, H.S(tag), H.S(attr), H.S(valuePattern))));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SearchForAttribute2W")]
    static int SearchForAttribute2(IntPtr h, IntPtr afterPtr, IntPtr tag, IntPtr attr, IntPtr valuePattern) => Move(h, o => XmlOps.Search(o.Node, H.Get<XmlObj>(afterPtr)?.Node, n => AttrMatch(n, H.S(tag), H.S(attr), H.S(valuePattern))));

    static bool AttrMatch(XmlElem n, string tag, string attr, string pattern) => XmlOps.Wild(string.IsNullOrEmpty(tag) ? "*" : tag, n.Tag, true) && n.Attrs.Any(a => a.Key == attr && XmlOps.Wild(pattern, a.Value, true));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SearchForContentW")]
    static IntPtr SearchForContent(IntPtr h, IntPtr afterPtr, IntPtr tag, IntPtr contentPattern) => Node(h, o => XmlOps.Search(o.Node, H.Get<XmlObj>(afterPtr)?.Node, n => XmlOps.Wild(string.IsNullOrEmpty(H.S(tag)) ? "*" : H.S(tag), n.Tag, true) && XmlOps.Wild(H.S(contentPattern), n.Content, true)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SearchForContent2W")]
    static int SearchForContent2(IntPtr h, IntPtr afterPtr, IntPtr tag, IntPtr contentPattern) => Move(h, o => XmlOps.Search(o.Node, H.Get<XmlObj>(afterPtr)?.Node, n => XmlOps.Wild(string.IsNullOrEmpty(H.S(tag)) ? "*" : H.S(tag), n.Tag, true) && XmlOps.Wild(H.S(contentPattern), n.Content, true)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SearchAllForContentW")]
    static IntPtr SearchAllForContent(IntPtr h, IntPtr afterPtr, IntPtr contentPattern) => Node(h, o => XmlOps.Search(o.Node, H.Get<XmlObj>(afterPtr)?.Node, n => XmlOps.Wild(H.S(contentPattern), n.Content, true)));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SearchAllForContent2W")]
    static int SearchAllForContent2(IntPtr h, IntPtr afterPtr, IntPtr contentPattern) => Move(h, o => XmlOps.Search(o.Node, H.Get<XmlObj>(afterPtr)?.Node, n => XmlOps.Wild(H.S(contentPattern), n.Content, true)));

    /// <summary>The next sibling after this node whose node at tagPath has content matching the pattern.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_FindNextRecordW")]
    static IntPtr FindNextRecord(IntPtr h, IntPtr tagPath, IntPtr contentPattern) => Node(h, o =>
    {
        if (o.Node.Parent == null) return null;
        List<XmlElem> sibs = o.Node.Parent.Children;
        string p = o.Path(H.S(tagPath));
        for (int i = sibs.IndexOf(o.Node) + 1; i < sibs.Count; i++)
            if (sibs[i].Find(p) is XmlElem c && XmlOps.Wild(H.S(contentPattern), c.Content, true)) return sibs[i];
        return null;
    });

    /// <summary>
    /// Depth-first traversal below the node where it began; sbState holds the child indexes from there to the
    /// current node (empty to begin). False when the traversal is over.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NextInTraversal2W")]
    static int NextInTraversal2(IntPtr h, IntPtr sbState) => R(h, o =>
    {
        StringBuilderObj sb = H.Get<StringBuilderObj>(sbState) ?? throw new ArgumentException("No state StringBuilder was given.");
        List<int> path = sb.Text.ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        XmlElem cur = o.Node;
        if (cur.Children.Count > 0) { path.Add(0); cur = cur.Children[0]; }
        else
        {
            while (true)
            {
                if (path.Count == 0) return o.Fail("The traversal is over.");
                XmlElem next = Sibling(cur, 1);
                if (next != null) { path[path.Count - 1]++; cur = next; break; }
                path.RemoveAt(path.Count - 1);
                cur = cur.Parent;
            }
        }
        o.Node = cur;
        sb.Text.Clear().Append(string.Join(",", path));
        return true;
    });

    /// <summary>
    /// A path of steps separated by "|" from this node (a tag, tag[n], ".." for the parent), ending in a command:
    /// "*" gives the content, "(name)" the attribute's value, "$" moves this node there and gives "".
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_chilkatPathW")]
    static IntPtr ChilkatPath(IntPtr h, IntPtr pathCmd) => S(h, o =>
    {
        string[] parts = (H.S(pathCmd) ?? "").Split('|');
        string cmd = parts[parts.Length - 1];
        XmlElem cur = o.Node;
        foreach (string step in parts.Take(parts.Length - 1))
        {
            cur = step == ".." ? cur.Parent : step == "" ? cur : cur.Find(o.Path(step));
            if (cur == null) return o.Fail("The path step " + step + " leads nowhere.") ? null : null;
        }
        if (cmd == "*") return cur.Content;
        if (cmd == "$") { o.Node = cur; return ""; }
        if (cmd.StartsWith("(") && cmd.EndsWith(")")) return cur.Attr(cmd.Substring(1, cmd.Length - 2)) ?? (o.Fail("No attribute " + cmd + ".") ? null : null);
        return o.Fail("Unknown path command " + cmd + " (use *, $ or (attrName)).") ? null : null;
    });

    // Sorting children.

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SortByAttributeW")]
    static void SortByAttribute(IntPtr h, IntPtr attrName, int ascending) => Do(h, o => XmlOps.Sort(o.Node, n => true, n => n.Attr(H.S(attrName)), false, ascending != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SortByAttributeIntW")]
    static void SortByAttributeInt(IntPtr h, IntPtr attrName, int ascending) => Do(h, o => XmlOps.Sort(o.Node, n => true, n => n.Attr(H.S(attrName)), true, ascending != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SortByContentW")]
    static void SortByContent(IntPtr h, int ascending) => Do(h, o => XmlOps.Sort(o.Node, n => true, n => n.Content, false, ascending != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SortByTagW")]
    static void SortByTag(IntPtr h, int ascending) => Do(h, o => XmlOps.Sort(o.Node, n => true, n => n.Tag, false, ascending != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SortRecordsByAttributeW")]
    static void SortRecordsByAttribute(IntPtr h, IntPtr sortTag, IntPtr attrName, int ascending) => Do(h, o => XmlOps.Sort(o.Node, n => n.Tag == H.S(sortTag), n => n.Attr(H.S(attrName)), false, ascending != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SortRecordsByContentW")]
    static void SortRecordsByContent(IntPtr h, IntPtr sortTag, int ascending) => Do(h, o => XmlOps.Sort(o.Node, n => n.Tag == H.S(sortTag), n => n.Content, false, ascending != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_SortRecordsByContentIntW")]
    static void SortRecordsByContentInt(IntPtr h, IntPtr sortTag, int ascending) => Do(h, o => XmlOps.Sort(o.Node, n => n.Tag == H.S(sortTag), n => n.Content, true, ascending != 0));

    // Document in and out.

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_LoadXml2W")]
    static int LoadXml2(IntPtr h, IntPtr xmlData, int autoTrim) => R(h, o => Load(o, H.S(xmlData), autoTrim != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_LoadXmlFileW")]
    static int LoadXmlFile(IntPtr h, IntPtr fileName) => R(h, o => Load(o, FileText(File.ReadAllBytes(H.S(fileName))), false));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_LoadXmlFile2W")]
    static int LoadXmlFile2(IntPtr h, IntPtr fileName, int autoTrim) => R(h, o => Load(o, FileText(File.ReadAllBytes(H.S(fileName))), autoTrim != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_LoadBdW")]
    static int LoadBd(IntPtr h, IntPtr bd, int autoTrim) => R(h, o => Load(o, FileText(H.Get<BinDataObj>(bd).Bytes()), autoTrim != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_LoadSbW")]
    static int LoadSb(IntPtr h, IntPtr sb, int autoTrim) => R(h, o => Load(o, H.Get<StringBuilderObj>(sb).Text.ToString(), autoTrim != 0));

    /// <summary>XML bytes to text: a BOM, else the declaration's encoding, else utf-8.</summary>
    static string FileText(byte[] b)
    {
        using StreamReader r = new StreamReader(new MemoryStream(b), new System.Text.UTF8Encoding(false), true);
        string s = r.ReadToEnd();
        System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(s, "^\\s*<\\?xml[^>]*encoding=[\"']([^\"']+)[\"']");
        if (m.Success && r.CurrentEncoding is System.Text.UTF8Encoding && !m.Groups[1].Value.Replace("-", "").Equals("utf8", StringComparison.OrdinalIgnoreCase) && !(b.Length >= 3 && b[0] == 0xEF))
            s = Enc.Charset(m.Groups[1].Value).GetString(b);
        return s;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetXmlBdW")]
    static int GetXmlBd(IntPtr h, IntPtr bd) => R(h, o =>
    {
        H.Get<BinDataObj>(bd).Append(XmlBytes(o));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetXmlSbW")]
    static int GetXmlSb(IntPtr h, IntPtr sb) => R(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(o.ToXmlString());
        return true;
    });

    /// <summary>Adds an xml-stylesheet processing instruction; the argument is the instruction or its attributes.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_AddStyleSheetW")]
    static void AddStyleSheet(IntPtr h, IntPtr styleSheet) => Do(h, o =>
    {
        string s = (H.S(styleSheet) ?? "").Trim();
        o.Node.Tree.StyleSheets.Add(s.StartsWith("<?") ? s : "<?xml-stylesheet " + s + "?>");
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_RemoveStyleSheetW")]
    static int RemoveStyleSheet(IntPtr h, IntPtr attrName, IntPtr attrValue) => H.Int<XmlObj>(h, o =>
        o.Node.Tree.StyleSheets.RemoveAll(s => System.Text.RegularExpressions.Regex.IsMatch(s, "\\b" + System.Text.RegularExpressions.Regex.Escape(H.S(attrName) ?? "") + "\\s*=\\s*[\"']" + System.Text.RegularExpressions.Regex.Escape(H.S(attrValue) ?? "") + "[\"']")), 0);

    /// <summary>
    /// Comma-separated directives: AttrTrimEnds, AttrTrimInside, ContentTrimEnds, ContentTrimInside (runs of white space
    /// become one space), LowercaseAttrs, LowercaseTags, RemoveCtrl (control characters), applied to the whole subtree.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_ScrubW")]
    static void Scrub(IntPtr h, IntPtr directives) => Do(h, o =>
    {
        HashSet<string> d = new HashSet<string>((H.S(directives) ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries), StringComparer.OrdinalIgnoreCase);
        string Inside(string s) => System.Text.RegularExpressions.Regex.Replace(s, "\\s+", " ");
        string Ctrl(string s) => new string(s.Where(c => !char.IsControl(c) || c == '\n' || c == '\r' || c == '\t').ToArray());
        foreach (XmlElem n in new[] { o.Node }.Concat(XmlOps.Descendants(o.Node)))
        {
            if (d.Contains("LowercaseTags")) n.Tag = n.Tag.ToLowerInvariant();
            if (d.Contains("ContentTrimEnds")) n.Content = n.Content.Trim();
            if (d.Contains("ContentTrimInside")) n.Content = Inside(n.Content);
            if (d.Contains("RemoveCtrl")) n.Content = Ctrl(n.Content);
            for (int i = 0; i < n.Attrs.Count; i++)
            {
                string k = n.Attrs[i].Key, v = n.Attrs[i].Value;
                if (d.Contains("LowercaseAttrs")) k = k.ToLowerInvariant();
                if (d.Contains("AttrTrimEnds")) v = v.Trim();
                if (d.Contains("AttrTrimInside")) v = Inside(v);
                if (d.Contains("RemoveCtrl")) v = Ctrl(v);
                n.Attrs[i] = new KeyValuePair<string, string>(k, v);
            }
        }
    });
}

/// <summary>Tree walks, wildcard matches and content codings used by the Xml members.</summary>
public static class XmlOps
{
    static int nextTreeId;

    public static int NewTreeId() => System.Threading.Interlocked.Increment(ref nextTreeId);

    /// <summary>A match where * is any run of characters and ? any one character.</summary>
    public static bool Wild(string pattern, string value, bool caseSensitive)
    {
        return Wildcard.IsMatch(value, pattern, caseSensitive);
    }

    /// <summary>The nodes below n (n excluded), in document order.</summary>
    public static IEnumerable<XmlElem> Descendants(XmlElem n)
    {
        foreach (XmlElem c in n.Children)
        {
            yield return c;
            foreach (XmlElem d in Descendants(c)) yield return d;
        }
    }

    /// <summary>The first node below root in document order that comes after 'after' (or the first one) and satisfies match.</summary>
    public static XmlElem Search(XmlElem root, XmlElem after, Func<XmlElem, bool> match)
    {
        bool started = after == null;
        foreach (XmlElem d in Descendants(root))
        {
            if (!started) { started = d == after; continue; }
            if (match(d)) return d;
        }
        return null;
    }

    public static void Detach(XmlElem n)
    {
        n.Parent?.Children.Remove(n);
        n.Parent = null;
    }

    /// <summary>Makes n (detached) the root of a tree of its own.</summary>
    public static XmlElem NewRoot(XmlElem n)
    {
        Detach(n);
        XmlTree t = new XmlTree { Encoding = n.Tree.Encoding, EmitCompact = n.Tree.EmitCompact, EmitXmlDecl = n.Tree.EmitXmlDecl };
        SetTree(n, t);
        return n;
    }

    public static void SetTree(XmlElem n, XmlTree t)
    {
        n.Tree = t;
        foreach (XmlElem c in n.Children) SetTree(c, t);
    }

    /// <summary>Puts another tree's root (detached from wherever it was) under parent at index.</summary>
    public static void Graft(XmlElem parent, int index, XmlElem sub)
    {
        for (XmlElem p = parent; p != null; p = p.Parent)
            if (p == sub) throw new InvalidOperationException("A node cannot be put under itself.");
        Detach(sub);
        sub.Parent = parent;
        SetTree(sub, parent.Tree);
        parent.Children.Insert(Math.Clamp(index, 0, parent.Children.Count), sub);
    }

    public static XmlElem DeepCopy(XmlElem n, XmlElem parent, XmlTree tree)
    {
        XmlElem c = new XmlElem(n.Tag, tree) { Parent = parent, Content = n.Content, Cdata = n.Cdata, Attrs = new List<KeyValuePair<string, string>>(n.Attrs) };
        foreach (XmlElem k in n.Children) c.Children.Add(DeepCopy(k, c, tree));
        return c;
    }

    public static int ToInt(string s) => int.TryParse((s ?? "").Trim(), out int v) ? v : 0;

    /// <summary>AES-256-CBC with a key from SHA-256 of the password; the random IV leads the output.</summary>
    public static byte[] Encrypt(byte[] d, string password)
    {
        using System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create();
        aes.Key = System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(password ?? ""));
        byte[] c = aes.EncryptCbc(d, aes.IV);
        byte[] r = new byte[16 + c.Length];
        aes.IV.CopyTo(r, 0);
        c.CopyTo(r, 16);
        return r;
    }

    public static byte[] Decrypt(byte[] d, string password)
    {
        if (d.Length < 32) throw new System.Security.Cryptography.CryptographicException("The content is too short to be encrypted data.");
        using System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create();
        aes.Key = System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(password ?? ""));
        try
        {
            return aes.DecryptCbc(d.AsSpan(16).ToArray(), d.AsSpan(0, 16).ToArray());
        }
        catch (System.Security.Cryptography.CryptographicException)
        {
            throw new System.Security.Cryptography.CryptographicException("Decryption failed: wrong password or not encrypted content.");
        }
    }

    public static byte[] FromB64(string s) => Convert.FromBase64String(System.Text.RegularExpressions.Regex.Replace(s ?? "", "\\s", ""));

    /// <summary>Stable sort of a node's children by key (string or int), honouring the tree's SortCaseInsensitive.</summary>
    public static void Sort(XmlElem n, Func<XmlElem, bool> which, Func<XmlElem, string> key, bool numeric, bool ascending)
    {
        List<int> slots = new List<int>();
        List<XmlElem> items = new List<XmlElem>();
        for (int i = 0; i < n.Children.Count; i++)
            if (which(n.Children[i])) { slots.Add(i); items.Add(n.Children[i]); }
        StringComparer cmp = n.Tree.SortCaseInsensitive ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;
        List<XmlElem> sorted = numeric
            ? (ascending ? items.OrderBy(x => ToInt(key(x))) : items.OrderByDescending(x => ToInt(key(x)))).ToList()
            : (ascending ? items.OrderBy(x => key(x) ?? "", cmp) : items.OrderByDescending(x => key(x) ?? "", cmp)).ToList();
        for (int i = 0; i < slots.Count; i++) n.Children[slots[i]] = sorted[i];
    }

    public static string QWord(byte[] data, string charset)
    {
        StringBuilder sb = new StringBuilder("=?" + charset + "?Q?");
        foreach (byte b in data)
        {
            if (b == ' ') sb.Append('_');
            else if (b > 32 && b < 127 && b != '=' && b != '?' && b != '_') sb.Append((char)b);
            else sb.Append('=').Append(b.ToString("X2"));
        }
        return sb.Append("?=").ToString();
    }

    /// <summary>The bytes of B/Q encoded words, or of plain base64 content.</summary>
    public static byte[] DecodeContent(string s)
    {
        System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match((s ?? "").Trim(), "^=\\?[^?]+\\?([BbQq])\\?(.*)\\?=$", System.Text.RegularExpressions.RegexOptions.Singleline);
        if (!m.Success) return FromB64(s);
        if (m.Groups[1].Value.ToUpperInvariant() == "B") return FromB64(m.Groups[2].Value);
        List<byte> r = new List<byte>();
        string q = m.Groups[2].Value;
        for (int i = 0; i < q.Length; i++)
        {
            if (q[i] == '_') r.Add((byte)' ');
            else if (q[i] == '=' && i + 2 < q.Length) { r.Add(Convert.ToByte(q.Substring(i + 1, 2), 16)); i += 2; }
            else r.Add((byte)q[i]);
        }
        return r.ToArray();
    }
}
