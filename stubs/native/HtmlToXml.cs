// Part of the stand-in for the native library: HtmlToXml.
// Parses HTML with HtmlAgilityPack and writes the tree out as well-formed XML, keeping the text; dropped tags give up their content to their parent.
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
    /// <summary>Tags whose elements are left out of the XML (their content stays, in the parent).</summary>
    public HashSet<string> Dropped = new HashSet<string>();
    public bool DropCustomTags;
    /// <summary>How a non-breaking space is written: 0 the character U+00A0, 1 a plain space, 2 the reference &amp;#160;, 3 nothing.</summary>
    public int Nbsp;

    public static readonly string[] TextFormatting = { "font", "b", "i", "em", "underline", "u", "strike", "strong", "big" };

    static readonly HashSet<string> KnownTags = new HashSet<string>((
        "a abbr acronym address applet area article aside audio b base basefont bdi bdo big blink blockquote body br button canvas caption "
        + "center cite code col colgroup data datalist dd del details dfn dialog dir div dl dt em embed fieldset figcaption figure font footer "
        + "form frame frameset h1 h2 h3 h4 h5 h6 head header hgroup hr html i iframe img input ins isindex kbd keygen label legend li link main "
        + "map mark marquee menu meta meter nav nobr noframes noscript object ol optgroup option output p param picture pre progress q rp rt "
        + "ruby s samp script section select small source span strike strong style sub summary sup svg table tbody td template textarea tfoot "
        + "th thead time title tr track tt u ul underline var video wbr xmp").Split(' '));

    /// <summary>
    /// The XML for the HTML: elements keep their (lower-case) names and attributes, text is
    /// entity-decoded and escaped for XML; comments and the DOCTYPE are left out. When the HTML has
    /// no single top element, the nodes are wrapped in a root element.
    /// </summary>
    public string ToXml(string html)
    {
        HtmlDocument doc = new HtmlDocument();
        doc.LoadHtml(html ?? "");
        List<HtmlNode> top = new List<HtmlNode>();
        void Top(HtmlNode parent)
        {
            foreach (HtmlNode n in parent.ChildNodes)
            {
                if (n.NodeType == HtmlNodeType.Element && IsDropped(n.Name)) Top(n);
                else if (n.NodeType == HtmlNodeType.Element || (n.NodeType == HtmlNodeType.Text && !string.IsNullOrWhiteSpace(n.InnerText))) top.Add(n);
            }
        }
        Top(doc.DocumentNode);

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

    bool IsDropped(string tag) => Dropped.Contains(tag) || (DropCustomTags && !KnownTags.Contains(tag));

    void Text(XmlWriter w, string text)
    {
        string[] parts = XmlChars(text).Split('\u00A0');
        for (int i = 0; i < parts.Length; i++)
        {
            if (i > 0)
            {
                if (Nbsp == 0) w.WriteString("\u00A0");
                else if (Nbsp == 1) w.WriteString(" ");
                else if (Nbsp == 2) w.WriteCharEntity('\u00A0');
            }
            w.WriteString(parts[i]);
        }
    }

    void Write(XmlWriter w, HtmlNode n)
    {
        switch (n.NodeType)
        {
            case HtmlNodeType.Text:
                string text = n.ParentNode != null && (n.ParentNode.Name == "script" || n.ParentNode.Name == "style")
                    ? ((HtmlTextNode)n).Text
                    : HtmlEntity.DeEntitize(((HtmlTextNode)n).Text);
                Text(w, text);
                break;
            case HtmlNodeType.Element when IsDropped(n.Name):
                foreach (HtmlNode c in n.ChildNodes) Write(w, c);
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

    static HtmlToXmlObj X(IntPtr h) => H.Get<HtmlToXmlObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_IsUnlockedW")] static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_getDropCustomTagsW")] static int GetDropCustomTags(IntPtr h) => H.B(X(h).DropCustomTags);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_putDropCustomTagsW")] static void PutDropCustomTags(IntPtr h, int v) => X(h).DropCustomTags = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_getNbspW")] static int GetNbsp(IntPtr h) => X(h).Nbsp;
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_putNbspW")] static void PutNbsp(IntPtr h, int v) => X(h).Nbsp = v;
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_xmlCharsetW")] static IntPtr XmlCharset(IntPtr h) => X(h).Out(X(h).XmlCharset);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_putXmlCharsetW")] static void PutXmlCharset(IntPtr h, IntPtr v) => X(h).XmlCharset = H.S(v) ?? "utf-8";
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_DropTagTypeW")] static void DropTagType(IntPtr h, IntPtr tag) => X(h).Dropped.Add((H.S(tag) ?? "").ToLowerInvariant());
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_UndropTagTypeW")] static void UndropTagType(IntPtr h, IntPtr tag) => X(h).Dropped.Remove((H.S(tag) ?? "").ToLowerInvariant());
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_DropTextFormattingTagsW")] static void DropTextFormattingTags(IntPtr h) => X(h).Dropped.UnionWith(HtmlToXmlObj.TextFormatting);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_UndropTextFormattingTagsW")] static void UndropTextFormattingTags(IntPtr h) => X(h).Dropped.ExceptWith(HtmlToXmlObj.TextFormatting);

    /// <summary>HTML bytes as text: a BOM, else a charset named in the first kilobyte (meta), else utf-8.</summary>
    static string Decode(byte[] b)
    {
        bool bom = (b.Length >= 2 && ((b[0] == 0xFF && b[1] == 0xFE) || (b[0] == 0xFE && b[1] == 0xFF))) || (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF);
        if (bom) return new StreamReader(new MemoryStream(b), true).ReadToEnd();
        System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(Encoding.ASCII.GetString(b, 0, Math.Min(b.Length, 1024)), "charset=[\"']?([A-Za-z0-9_\\-]+)");
        return Enc.Charset(m.Success ? m.Groups[1].Value : "utf-8").GetString(b);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_SetHtmlBytesW")]
    static void SetHtmlBytes(IntPtr h, IntPtr data) => X(h).Html = Decode(H.In(data));

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_SetHtmlBdW")]
    static int SetHtmlBd(IntPtr h, IntPtr bd) => H.Run<HtmlToXmlObj>(h, o => { o.Html = Decode(H.Get<BinDataObj>(bd).Bytes()); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_SetHtmlFromFileW")]
    static int SetHtmlFromFile(IntPtr h, IntPtr path) => H.Run<HtmlToXmlObj>(h, o => { o.Html = Decode(File.ReadAllBytes(H.S(path))); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_ToXmlSbW")]
    static int ToXmlSb(IntPtr h, IntPtr sb) => H.Run<HtmlToXmlObj>(h, o => { H.Get<StringBuilderObj>(sb).Text.Append(o.ToXml(o.Html)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_ReadFileW")]
    static int ReadFile(IntPtr h, IntPtr path, IntPtr outBytes) => H.Bytes<HtmlToXmlObj>(h, outBytes, o => File.ReadAllBytes(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_WriteFileW")]
    static int WriteFile(IntPtr h, IntPtr path, IntPtr data) => H.Run<HtmlToXmlObj>(h, o => { File.WriteAllBytes(H.S(path), H.In(data)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_readFileToStringW")]
    static IntPtr ReadFileToString(IntPtr h, IntPtr path, IntPtr charset) =>
        H.Str<HtmlToXmlObj>(h, o => Enc.Charset(H.S(charset)).GetString(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToXmlU_WriteStringToFileW")]
    static int WriteStringToFile(IntPtr h, IntPtr text, IntPtr path, IntPtr charset) =>
        H.Run<HtmlToXmlObj>(h, o => { File.WriteAllBytes(H.S(path), Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "")); return true; });
}
