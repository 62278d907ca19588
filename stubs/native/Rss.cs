// Part of the stand-in for the native library: Rss.
// An RSS 2.0 document as an XML tree: the feed, its channels and items are handles on elements of one tree.
// DownloadRss fetches a feed with HttpClient and loads it through the same parsing.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace StandIn;

public class RssObj : CkObj
{
    /// <summary>The element this object stands for: rss (the feed), channel, item or image.</summary>
    public XElement Node;

    public RssObj(XElement node = null)
    {
        Node = node;
    }

    public bool Load(string xml)
    {
        XDocument doc = XDocument.Parse(xml);
        if (doc.Root.Name.LocalName != "rss") return Fail("Not an RSS document: the root element is <" + doc.Root.Name.LocalName + ">.");
        Node = doc.Root;
        return true;
    }

    public XElement[] Children(string tag) => Node == null ? Array.Empty<XElement>() : Node.Elements(tag).ToArray();

    /// <summary>The index-th child with this tag as a new object on the same tree; null (and the reason) if there is none.</summary>
    public RssObj Child(string tag, int index)
    {
        XElement e = Children(tag).ElementAtOrDefault(index);
        if (e == null) { Fail("No <" + tag + "> at index " + index + "; there are " + Children(tag).Length + "."); return null; }
        return new RssObj(e);
    }

    public string GetString(string tag)
    {
        XElement e = Children(tag).FirstOrDefault();
        if (e == null) { Fail("No <" + tag + "> here."); return null; }
        return e.Value;
    }

    public bool SetString(string tag, string value)
    {
        if (Node == null) return Fail("No document: call NewRss or LoadRssString first.");
        XElement e = Children(tag).FirstOrDefault();
        if (e == null) Node.Add(new XElement(tag, value ?? ""));
        else e.Value = value ?? "";
        return true;
    }

    public RssObj AddChild(string tag)
    {
        if (Node == null) { Fail("No document: call NewRss or LoadRssString first."); return null; }
        XElement e = new XElement(tag);
        Node.Add(e);
        return new RssObj(e);
    }

    /// <summary>The index-th element with this tag, made (appended) when index is the count; null and the reason when out of range.</summary>
    public XElement At(string tag, int index, bool create)
    {
        XElement[] all = Children(tag);
        if (index >= 0 && index < all.Length) return all[index];
        if (create && Node != null && index == all.Length)
        {
            XElement e = new XElement(tag);
            Node.Add(e);
            return e;
        }
        Fail("No <" + tag + "> at index " + index + "; there are " + all.Length + ".");
        return null;
    }

    /// <summary>An RSS date (RFC 822, as "Sun, 22 Mar 2009 00:43:06 GMT"); other text is kept as written.</summary>
    public static string Rfc822(string s) =>
        DateTimeOffset.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out DateTimeOffset d)
            ? d.UtcDateTime.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : s;

    public string ToXml()
    {
        if (Node == null) { Fail("No document: call NewRss or LoadRssString first."); return null; }
        XElement root = Node;
        while (root.Parent != null) root = root.Parent;
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + root.ToString();
    }
}

public static class RssExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_Create2W")]
    static IntPtr Create2(int callbackOwned) => H.New(new RssObj());

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_getNumChannelsW")]
    static int GetNumChannels(IntPtr h) => H.Get<RssObj>(h).Children("channel").Length;

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_getNumItemsW")]
    static int GetNumItems(IntPtr h) => H.Get<RssObj>(h).Children("item").Length;

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_LoadRssStringW")]
    static int LoadRssString(IntPtr h, IntPtr s) => H.Run<RssObj>(h, o => o.Load(H.S(s)));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_GetChannelW")]
    static IntPtr GetChannel(IntPtr h, int index) => H.NewObj<RssObj>(h, o => o.Child("channel", index));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_GetItemW")]
    static IntPtr GetItem(IntPtr h, int index) => H.NewObj<RssObj>(h, o => o.Child("item", index));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_getStringW")]
    static IntPtr GetString(IntPtr h, IntPtr tag) => H.Str<RssObj>(h, o => o.GetString(H.S(tag)));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_NewRssW")]
    static void NewRss(IntPtr h) => H.Run<RssObj>(h, o =>
    {
        o.Node = new XElement("rss", new XAttribute("version", "2.0"));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_AddNewChannelW")]
    static IntPtr AddNewChannel(IntPtr h) => H.NewObj<RssObj>(h, o => o.AddChild("channel"));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_AddNewItemW")]
    static IntPtr AddNewItem(IntPtr h) => H.NewObj<RssObj>(h, o => o.AddChild("item"));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_SetStringW")]
    static void SetString(IntPtr h, IntPtr tag, IntPtr value) => H.Run<RssObj>(h, o => o.SetString(H.S(tag), H.S(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_toXmlStringW")]
    static IntPtr ToXmlString(IntPtr h) => H.Str<RssObj>(h, o => o.ToXml());

    static RssObj R(IntPtr h) => H.Get<RssObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_LoadTaskCallerW")] static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<RssObj>(h, task);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_setFnAbortCheckW")] static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_setFnPercentDoneW")] static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_setFnProgressInfoW")] static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_setFnTaskIdCompletedW")] static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_setFnTextDataW")] static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_LoadRssFileW")]
    static int LoadRssFile(IntPtr h, IntPtr path) => H.Run<RssObj>(h, o => o.Load(File.ReadAllText(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_AddNewImageW")]
    static IntPtr AddNewImage(IntPtr h) => H.NewObj<RssObj>(h, o => o.AddChild("image"));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_GetImageW")]
    static IntPtr GetImage(IntPtr h) => H.NewObj<RssObj>(h, o => o.Child("image", 0));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_GetCountW")]
    static int GetCount(IntPtr h, IntPtr tag) => R(h).Children(H.S(tag)).Length;

    /// <summary>The tag's text as an integer; -1 (and the reason) when it is missing or not a number.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_GetIntW")]
    static int GetInt(IntPtr h, IntPtr tag) => H.Int<RssObj>(h, o =>
    {
        string v = o.GetString(H.S(tag));
        if (v == null) return -1;
        if (int.TryParse(v.Trim(), out int n)) return n;
        o.Fail("<" + H.S(tag) + "> is not an integer: \"" + v + "\".");
        return -1;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_SetIntW")]
    static void SetInt(IntPtr h, IntPtr tag, int value) => H.Run<RssObj>(h, o => o.SetString(H.S(tag), value.ToString()));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_getDateStrW")]
    static IntPtr GetDateStr(IntPtr h, IntPtr tag) => H.Str<RssObj>(h, o => o.GetString(H.S(tag)) is string v ? RssObj.Rfc822(v.Trim()) : null);

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_SetDateStrW")]
    static void SetDateStr(IntPtr h, IntPtr tag, IntPtr date) => H.Run<RssObj>(h, o => o.SetString(H.S(tag), RssObj.Rfc822(H.S(date) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_SetDateNowW")]
    static void SetDateNow(IntPtr h, IntPtr tag) => H.Run<RssObj>(h, o => o.SetString(H.S(tag), DateTime.UtcNow.ToString("R", System.Globalization.CultureInfo.InvariantCulture)));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_RemoveW")]
    static void Remove(IntPtr h, IntPtr tag) => H.Run<RssObj>(h, o => { foreach (XElement e in o.Children(H.S(tag))) e.Remove(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_getAttrW")]
    static IntPtr GetAttr(IntPtr h, IntPtr tag, IntPtr attr) => H.Str<RssObj>(h, o => Attr(o, o.At(H.S(tag), 0, false), H.S(attr)));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_mGetAttrW")]
    static IntPtr MGetAttr(IntPtr h, IntPtr tag, int index, IntPtr attr) => H.Str<RssObj>(h, o => Attr(o, o.At(H.S(tag), index, false), H.S(attr)));

    static string Attr(RssObj o, XElement e, string name)
    {
        if (e == null) return null;
        string v = e.Attribute(name ?? "")?.Value;
        if (v == null) o.Fail("<" + e.Name + "> has no attribute " + name + ".");
        return v;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_mGetStringW")]
    static IntPtr MGetString(IntPtr h, IntPtr tag, int index) => H.Str<RssObj>(h, o => o.At(H.S(tag), index, false)?.Value);

    /// <summary>Sets the text of the idx-th element with the tag; idx equal to the count appends a new one.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkRssU_MSetStringW")]
    static int MSetString(IntPtr h, IntPtr tag, int idx, IntPtr value) => H.Run<RssObj>(h, o =>
    {
        XElement e = o.At(H.S(tag), idx, true);
        if (e == null) return false;
        e.Value = H.S(value) ?? "";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_MSetAttrW")]
    static int MSetAttr(IntPtr h, IntPtr tag, int idx, IntPtr attr, IntPtr value) => H.Run<RssObj>(h, o =>
    {
        XElement e = o.At(H.S(tag), idx, true);
        if (e == null) return false;
        e.SetAttributeValue(H.S(attr), H.S(value) ?? "");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_SetAttrW")]
    static void SetAttr(IntPtr h, IntPtr tag, IntPtr attr, IntPtr value) => H.Run<RssObj>(h, o =>
    {
        XElement e = o.At(H.S(tag), 0, true);
        e?.SetAttributeValue(H.S(attr), H.S(value) ?? "");
        return e != null;
    });

    static bool Download(RssObj o, string url)
    {
        using HttpClient c = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        using HttpResponseMessage r = c.GetAsync(url).Result;
        if (!r.IsSuccessStatusCode) return o.Fail(url + " answered " + (int)r.StatusCode + " " + r.ReasonPhrase + ".");
        return o.Load(r.Content.ReadAsStringAsync().Result);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_DownloadRssW")]
    static int DownloadRss(IntPtr h, IntPtr url) => H.Run<RssObj>(h, o => Download(o, H.S(url)));

    [UnmanagedCallersOnly(EntryPoint = "CkRssU_DownloadRssAsyncW")]
    static IntPtr DownloadRssAsync(IntPtr h, IntPtr url)
    {
        string u = H.S(url);
        return Tasks.Async<RssObj>(h, o => Download(o, u));
    }
}
