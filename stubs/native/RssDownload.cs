// Part of the stand-in for the native library: Rss (DownloadRss).
// Fetches a feed with HttpClient and loads it through RssObj's own parsing (Rss.cs).
using System;
using System.Net.Http;
using System.Runtime.InteropServices;

namespace StandIn;

public static class RssDownloadExports
{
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
