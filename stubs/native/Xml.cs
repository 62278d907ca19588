// Part of the stand-in for the native library: Xml.
// An XML tree of nodes (tag, attributes, text, children); every handle is one node of a shared tree.
using System;
using System.Collections.Generic;
using System.IO;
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
        sb.Append('>').Append(Escape(Content, false));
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
                    break;
            }
        }
        if (root == null) throw new XmlException("no root element");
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
    static IntPtr GetChildContent(IntPtr h, IntPtr path) => H.Str<XmlObj>(h, o => o.Node.Find(H.S(path))?.Content);

    /// <summary>The child's content as an integer; 0 when the child is missing or holds no number.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_GetChildIntValueW")]
    static int GetChildIntValue(IntPtr h, IntPtr path) => H.Int<XmlObj>(h, o =>
    {
        XmlElem c = o.Node.Find(H.S(path));
        if (c == null) { o.Fail("no child at " + H.S(path)); return 0; }
        return int.TryParse(c.Content.Trim(), out int v) ? v : 0;
    }, 0);

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_FindChildW")]
    static IntPtr FindChild(IntPtr h, IntPtr path) => H.NewObj<XmlObj>(h, o =>
    {
        XmlElem c = o.Node.Find(H.S(path));
        return c == null ? null : new XmlObj(c);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_getAttrValueW")]
    static IntPtr GetAttrValue(IntPtr h, IntPtr name) => H.Str<XmlObj>(h, o => o.Node.Attr(H.S(name)));

    /// <summary>Adds a node at the end of tagPath; missing intermediate nodes are created.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_NewChild2W")]
    static void NewChild2(IntPtr h, IntPtr path, IntPtr content) => H.Run<XmlObj>(h, o =>
    {
        string p = H.S(path) ?? "";
        int slash = p.LastIndexOf('/');
        XmlElem parent = slash < 0 ? o.Node : o.Node.FindOrCreate(p.Substring(0, slash));
        string tag = p.Substring(slash + 1);
        if (tag.Length == 0) return o.Fail("NewChild2: empty tag");
        parent.AddChild(tag, H.S(content));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_UpdateAttrAtW")]
    static int UpdateAttrAt(IntPtr h, IntPtr path, int autoCreate, IntPtr name, IntPtr value) => H.Run<XmlObj>(h, o =>
    {
        XmlElem c = autoCreate != 0 ? o.Node.FindOrCreate(H.S(path)) : o.Node.Find(H.S(path));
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
        string xml = new XmlObj(o.Root()).ToXmlString();
        File.WriteAllBytes(H.S(path), Enc.Charset(o.Node.Tree.Encoding).GetBytes(xml));
        return true;
    });
}
