// Part of the stand-in for the native library: HtmlToText.
// Turns HTML into plain text (HtmlAgilityPack tree; block elements break lines, scripts and styles are dropped, lines wrap at RightMargin).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace StandIn;

public class HtmlToTextObj : CkObj
{
    public override bool Locked => true;
    public bool DecodeHtmlEntities = true;
    /// <summary>Lines longer than this wrap at a space; 0 leaves lines as they are.</summary>
    public int RightMargin = 80;
    /// <summary>False: a link whose URL is not its text is written "text &lt;url&gt;". True: the URL is left out.</summary>
    public bool SuppressLinks;

    static readonly HashSet<string> Skip = new HashSet<string> { "head", "script", "style", "noscript", "template" };

    static readonly HashSet<string> Block = new HashSet<string>
    {
        "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "li", "table", "tr", "blockquote",
        "pre", "section", "article", "header", "footer", "nav", "aside", "form", "hr", "address",
        "dl", "dt", "dd", "fieldset", "figure", "main", "body", "html",
    };

    static readonly HashSet<string> Para = new HashSet<string> { "p", "h1", "h2", "h3", "h4", "h5", "h6" };

    public string ToText(string html)
    {
        HtmlDocument doc = new HtmlDocument();
        doc.LoadHtml(html ?? "");
        StringBuilder sb = new StringBuilder();
        Walk(doc.DocumentNode, sb, false);
        string text = Regex.Replace(sb.ToString(), "[ \t]+\n", "\n");
        text = Regex.Replace(text, "\n{3,}", "\n\n");
        if (RightMargin > 0) text = string.Join("\n", text.Split('\n').Select(Wrap));
        return text.Trim('\n', ' ') + (text.Trim('\n', ' ').Length > 0 ? "\n" : "");
    }

    void Walk(HtmlNode n, StringBuilder sb, bool pre)
    {
        foreach (HtmlNode c in n.ChildNodes)
        {
            if (c.NodeType == HtmlNodeType.Text)
            {
                string t = ((HtmlTextNode)c).Text;
                if (DecodeHtmlEntities) t = HtmlEntity.DeEntitize(t);
                if (!pre)
                {
                    t = Regex.Replace(t, "\\s+", " ");
                    if (AtLineStart(sb) || (sb.Length > 0 && sb[sb.Length - 1] == ' ')) t = t.TrimStart(' ');
                }
                sb.Append(t);
                continue;
            }
            if (c.NodeType != HtmlNodeType.Element || Skip.Contains(c.Name)) continue;
            if (c.Name == "br") { sb.Append('\n'); continue; }
            bool block = Block.Contains(c.Name);
            if (block) EndLine(sb, Para.Contains(c.Name));
            if ((c.Name == "td" || c.Name == "th") && !AtLineStart(sb)) sb.Append('\t');
            Walk(c, sb, pre || c.Name == "pre");
            string href = c.Name == "a" ? c.GetAttributeValue("href", "") : "";
            if (!SuppressLinks && href != "" && !href.StartsWith('#') && HtmlEntity.DeEntitize(c.InnerText).Trim() != href) sb.Append(" <").Append(href).Append('>');
            if (block) EndLine(sb, Para.Contains(c.Name));
        }
    }

    /// <summary>Breaks a line at the last space before RightMargin, as often as needed (a longer word stays whole).</summary>
    string Wrap(string line)
    {
        StringBuilder sb = new StringBuilder();
        while (line.Length > RightMargin)
        {
            int cut = line.LastIndexOf(' ', RightMargin);
            if (cut <= 0) cut = line.IndexOf(' ');
            if (cut <= 0) break;
            sb.Append(line, 0, cut).Append('\n');
            line = line.Substring(cut + 1);
        }
        return sb.Append(line).ToString();
    }

    static bool AtLineStart(StringBuilder sb) => sb.Length == 0 || sb[sb.Length - 1] == '\n';

    /// <summary>Ends the current line (if any text is on it); a paragraph also leaves one blank line.</summary>
    static void EndLine(StringBuilder sb, bool blank)
    {
        if (sb.Length == 0) return;
        if (!AtLineStart(sb)) sb.Append('\n');
        if (blank && !(sb.Length >= 2 && sb[sb.Length - 2] == '\n')) sb.Append('\n');
    }
}

public static class HtmlToTextExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_CreateW")]
    static IntPtr Create() => H.New(new HtmlToTextObj());

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_getDecodeHtmlEntitiesW")]
    static int GetDecodeHtmlEntities(IntPtr h) => H.B(H.Get<HtmlToTextObj>(h).DecodeHtmlEntities);

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_putDecodeHtmlEntitiesW")]
    static void PutDecodeHtmlEntities(IntPtr h, int v) => H.Get<HtmlToTextObj>(h).DecodeHtmlEntities = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_toTextW")]
    static IntPtr ToText(IntPtr h, IntPtr html) => H.Str<HtmlToTextObj>(h, o => o.ToText(H.S(html)));

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_readFileToStringW")]
    static IntPtr ReadFileToString(IntPtr h, IntPtr path, IntPtr charset) =>
        H.Str<HtmlToTextObj>(h, o => Enc.Charset(H.S(charset)).GetString(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_IsUnlockedW")] static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_getRightMarginW")] static int GetRightMargin(IntPtr h) => H.Get<HtmlToTextObj>(h).RightMargin;
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_putRightMarginW")] static void PutRightMargin(IntPtr h, int v) => H.Get<HtmlToTextObj>(h).RightMargin = v;
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_getSuppressLinksW")] static int GetSuppressLinks(IntPtr h) => H.B(H.Get<HtmlToTextObj>(h).SuppressLinks);
    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_putSuppressLinksW")] static void PutSuppressLinks(IntPtr h, int v) => H.Get<HtmlToTextObj>(h).SuppressLinks = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkHtmlToTextU_WriteStringToFileW")]
    static int WriteStringToFile(IntPtr h, IntPtr text, IntPtr path, IntPtr charset) =>
        H.Run<HtmlToTextObj>(h, o => { File.WriteAllBytes(H.S(path), Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "")); return true; });
}
