// Part of the stand-in for the native library: HtmlToXml.
// Parses HTML with HtmlAgilityPack and writes the tree out as well-formed XML, keeping the text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using HtmlAgilityPack;

namespace StandIn;

public class HtmlToXmlObj : CkObj
{
    public override bool Locked => true;
    public string Html = "";
    public string XmlCharset = "utf-8";

    /// <summary>
    /// The XML for the HTML: elements keep their (lower-case) names and attributes, text is
    /// entity-decoded and escaped for XML; comments and the DOCTYPE are left out. When the HTML has
    /// no single top element, the nodes are wrapped in a root element.
    /// </summary>
    public string ToXml(string html)
    {
        HtmlDocument doc = new HtmlDocument();
        doc.LoadHtml(html ?? "");
        List<HtmlNode> top = doc.DocumentNode.ChildNodes.Where(n => n.NodeType == HtmlNodeType.Element ||
            (n.NodeType == HtmlNodeType.Text && !string.IsNullOrWhiteSpace(n.InnerText))).ToList();

        StringBuilder sb = new StringBuilder();
        sb.Append("<?xml version=\"1.0\" encoding=\"").Append(XmlCharset).Append("\"?>\r\n");
        using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
        {
            bool wrap = top.Count != 1 || top[0].NodeType != HtmlNodeType.Element;
            if (wrap) w.WriteStartElement("root");
            foreach (HtmlNode n in top) Write(w, n);
            if (wrap) w.WriteEndElement();
        }
        return sb.ToString();
    }

    static void Write(XmlWriter w, HtmlNode n)
    {
        switch (n.NodeType)
        {
            case HtmlNodeType.Text:
                string text = n.ParentNode != null && (n.ParentNode.Name == "script" || n.ParentNode.Name == "style")
                    ? ((HtmlTextNode)n).Text
                    : HtmlEntity.DeEntitize(((HtmlTextNode)n).Text);
                w.WriteString(XmlChars(text));
                break;
            case HtmlNodeType.Element:
                w.WriteStartElement(XmlName(n.Name));
                HashSet<string> seen = new HashSet<string>();
                foreach (HtmlAttribute a in n.Attributes)
                {
                    string name = XmlName(a.Name);
                    if (seen.Add(name)) w.WriteAttributeString(name, XmlChars(a.DeEntitizeValue ?? ""));
                }
                foreach (HtmlNode c in n.ChildNodes) Write(w, c);
                w.WriteEndElement();
                break;
        }
    }

    /// <summary>An XML name for an HTML tag or attribute name: characters XML does not allow become '_'.</summary>
    static string XmlName(string name)
    {
        StringBuilder sb = new StringBuilder();
        foreach (char c in name ?? "") sb.Append(XmlConvert.IsNCNameChar(c) ? c : '_');
        if (sb.Length == 0 || !XmlConvert.IsStartNCNameChar(sb[0])) sb.Insert(0, '_');
        return sb.ToString();
    }

    /// <summary>Drops the characters that XML 1.0 cannot hold (control characters, lone surrogates).</summary>
    static string XmlChars(string s)
    {
        StringBuilder sb = new StringBuilder(s.Length);
        for (int i = 0; i < s.Length; i++)
        {
            if (char.IsHighSurrogate(s[i]) && i + 1 < s.Length && char.IsLowSurrogate(s[i + 1])) { sb.Append(s[i]).Append(s[++i]); continue; }
            if (XmlConvert.IsXmlChar(s[i])) sb.Append(s[i]);
        }
        return sb.ToString();
    }
}

public static class HtmlToXmlExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_CreateW")]
    static IntPtr Create() => H.New(new HtmlToXmlObj());

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_htmlW")]
    static IntPtr GetHtml(IntPtr h) => H.Obj(h).Out(H.Get<HtmlToXmlObj>(h).Html);

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_putHtmlW")]
    static void PutHtml(IntPtr h, IntPtr v) => H.Get<HtmlToXmlObj>(h).Html = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_toXmlW")]
    static IntPtr ToXml(IntPtr h) => H.Str<HtmlToXmlObj>(h, o => o.ToXml(o.Html));

    /// <summary>Reads the HTML file (UTF-8 unless it has another BOM), writes the XML in XmlCharset.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_ConvertFileW")]
    static int ConvertFile(IntPtr h, IntPtr inPath, IntPtr outPath) => H.Run<HtmlToXmlObj>(h, o =>
    {
        string xml = o.ToXml(File.ReadAllText(H.S(inPath)));
        File.WriteAllBytes(H.S(outPath), Enc.Charset(o.XmlCharset).GetBytes(xml));
        return true;
    });
}
