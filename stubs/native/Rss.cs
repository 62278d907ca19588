// Part of the stand-in for the native library: Rss.
// An RSS 2.0 document as an XML tree: the feed, its channels and items are handles on elements of one tree.
using System;
using System.Linq;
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
}
