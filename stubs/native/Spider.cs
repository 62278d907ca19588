// Part of the stand-in for the native library: Spider.
// Crawls one domain's pages with HttpClient and HtmlAgilityPack: titles, meta tags, same-domain links to crawl, outbound links.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using HtmlAgilityPack;

namespace StandIn;

public class SpiderObj : CkObj
{
    public string Domain = "", CacheDir = "", UserAgent = "Mozilla/5.0 (compatible; Spider)", ProxyDomain = "", ProxyLogin = "", ProxyPassword = "";
    public string LastHtml = "", LastHtmlDescription = "", LastHtmlKeywords = "", LastHtmlTitle = "", LastModDateStr = "", LastUrl = "";
    public bool AvoidHttps, ChopAtQuery, FetchFromCache = true, UpdateCache = true, LastFromCache, PreferIpv6;
    public int ConnectTimeout = 10000, MaxResponseSize = 1050000, MaxUrlLen = 100, ProxyPort, ReadTimeout = 20, WindDownCount;
    public List<string> Unspidered = new List<string>(), Spidered = new List<string>(), Failed = new List<string>(), Outbound = new List<string>();
    public List<string> AvoidPatterns = new List<string>(), MustMatch = new List<string>(), AvoidOutbound = new List<string>();
    readonly Dictionary<string, List<string>> robots = new Dictionary<string, List<string>>();

    public void Initialize(string domain)
    {
        Domain = (domain ?? "").Trim().ToLowerInvariant();
        Unspidered.Clear();
        Spidered.Clear();
        Failed.Clear();
        Outbound.Clear();
        robots.Clear();
    }

    /// <summary>'*' matches any run of characters, '?' one character; case-insensitive.</summary>
    public static bool Matches(string pattern, string s) =>
        Wildcard.IsMatch(s, pattern, false);

    public string Canonicalize(string url)
    {
        Uri baseUri = LastUrl != "" ? new Uri(LastUrl) : null;
        // "/a/b.html" parses as an absolute file URI on Unix: only http(s) counts as absolute here.
        bool web = Uri.TryCreate(url, UriKind.Absolute, out Uri u) && (u.Scheme == "http" || u.Scheme == "https");
        if (!web && (baseUri == null || !Uri.TryCreate(baseUri, url, out u))) return null;
        if (u.Scheme != "http" && u.Scheme != "https") return null;
        string s = u.GetLeftPart(UriPartial.Query);
        if (ChopAtQuery && s.Contains('?')) s = s.Substring(0, s.IndexOf('?'));
        return s;
    }

    public static string UrlDomain(string url) => Uri.TryCreate(url, UriKind.Absolute, out Uri u) ? u.Host.ToLowerInvariant() : null;

    /// <summary>The registrable part of a domain: "www.example.com" gives "example.com", "a.b.co.uk" gives "b.co.uk".</summary>
    public static string BaseDomain(string domain)
    {
        domain = (domain ?? "").Trim().ToLowerInvariant();
        if (IPAddress.TryParse(domain, out _)) return domain;
        string[] l = domain.Split('.', StringSplitOptions.RemoveEmptyEntries);
        if (l.Length <= 2) return domain;
        int keep = l[^1].Length == 2 && new[] { "co", "com", "org", "net", "ac", "gov", "edu", "ne", "or" }.Contains(l[^2]) ? 3 : 2;
        return string.Join(".", l.Skip(Math.Max(0, l.Length - keep)));
    }

    bool InDomain(string url)
    {
        string host = UrlDomain(url);
        string d = Domain.StartsWith("www.") ? Domain.Substring(4) : Domain;
        return host != null && (host == d || host.EndsWith("." + d));
    }

    HttpClient Client()
    {
        SocketsHttpHandler handler = new SocketsHttpHandler { ConnectTimeout = TimeSpan.FromMilliseconds(ConnectTimeout > 0 ? ConnectTimeout : 10000), AllowAutoRedirect = true };
        if (ProxyDomain != "" && ProxyPort != 0)
        {
            handler.Proxy = new WebProxy(ProxyDomain, ProxyPort) { Credentials = ProxyLogin != "" ? new NetworkCredential(ProxyLogin, ProxyPassword) : null };
            handler.UseProxy = true;
        }
        HttpClient c = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(ReadTimeout > 0 ? Math.Max(ReadTimeout, 1) : 20) };
        c.DefaultRequestHeaders.UserAgent.TryParseAdd(UserAgent);
        return c;
    }

    public string Get(string url, out string lastModified)
    {
        using HttpClient c = Client();
        using HttpResponseMessage r = c.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).Result;
        lastModified = r.Content.Headers.LastModified?.ToString("R") ?? "";
        if (!r.IsSuccessStatusCode) throw new HttpRequestException(url + " answered " + (int)r.StatusCode + " " + r.ReasonPhrase + ".");
        if (r.Content.Headers.ContentLength > MaxResponseSize) throw new InvalidDataException(url + " is larger than MaxResponseSize (" + MaxResponseSize + " bytes).");
        byte[] b = r.Content.ReadAsByteArrayAsync().Result;
        if (b.Length > MaxResponseSize) throw new InvalidDataException(url + " is larger than MaxResponseSize (" + MaxResponseSize + " bytes).");
        string cs = r.Content.Headers.ContentType?.CharSet;
        return Enc.Charset(string.IsNullOrEmpty(cs) ? "utf-8" : cs.Trim('"')).GetString(b);
    }

    public string RobotsText(string authority)
    {
        try { return Get(authority + "/robots.txt", out _); }
        catch (Exception) { return null; }
    }

    /// <summary>The Disallow rules of robots.txt for all user agents ("User-agent: *"), fetched once per site.</summary>
    bool Allowed(string url)
    {
        Uri u = new Uri(url);
        string site = u.GetLeftPart(UriPartial.Authority);
        if (!robots.TryGetValue(site, out List<string> rules))
        {
            rules = new List<string>();
            bool all = false;
            foreach (string raw in (RobotsText(site) ?? "").Split('\n'))
            {
                string line = raw.Split('#')[0].Trim();
                int c = line.IndexOf(':');
                if (c < 0) continue;
                string k = line.Substring(0, c).Trim().ToLowerInvariant(), v = line.Substring(c + 1).Trim();
                if (k == "user-agent") all = v == "*";
                else if (k == "disallow" && all && v != "") rules.Add(v);
            }
            robots[site] = rules;
        }
        return !rules.Any(p => u.PathAndQuery.StartsWith(p, StringComparison.Ordinal));
    }

    string CachePath(string url) => Path.Combine(CacheDir, Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(url))) + ".html");

    /// <summary>Fetches one page (from the cache when allowed), reads its title and meta tags, and sorts its links.</summary>
    public bool Crawl(string url)
    {
        LastUrl = url;
        LastHtml = LastHtmlTitle = LastHtmlDescription = LastHtmlKeywords = LastModDateStr = "";
        LastFromCache = false;
        Outbound.Clear();
        try
        {
            if (CacheDir != "" && FetchFromCache && File.Exists(CachePath(url)))
            {
                LastHtml = File.ReadAllText(CachePath(url));
                LastFromCache = true;
            }
            else
            {
                LastHtml = Get(url, out LastModDateStr);
                if (CacheDir != "" && UpdateCache)
                {
                    Directory.CreateDirectory(CacheDir);
                    File.WriteAllText(CachePath(url), LastHtml);
                }
            }
        }
        catch (Exception e)
        {
            Failed.Add(url);
            return Fail("Fetching " + url + " failed: " + (e.InnerException ?? e).Message);
        }
        HtmlDocument doc = new HtmlDocument();
        doc.LoadHtml(LastHtml);
        LastHtmlTitle = WebUtility.HtmlDecode(doc.DocumentNode.SelectSingleNode("//title")?.InnerText.Trim() ?? "");
        LastHtmlDescription = Meta(doc, "description");
        LastHtmlKeywords = Meta(doc, "keywords");
        foreach (HtmlNode a in doc.DocumentNode.SelectNodes("//a[@href]")?.ToList() ?? new List<HtmlNode>())
        {
            string link = Canonicalize(WebUtility.HtmlDecode(a.GetAttributeValue("href", "")));
            if (link == null) continue;
            if (!InDomain(link))
            {
                if (!Outbound.Contains(link) && !AvoidOutbound.Any(p => Matches(p, link))) Outbound.Add(link);
                continue;
            }
            if (Spidered.Contains(link) || Unspidered.Contains(link) || Failed.Contains(link) || link == url) continue;
            if ((AvoidHttps && link.StartsWith("https:")) || link.Length > MaxUrlLen || AvoidPatterns.Any(p => Matches(p, link))) continue;
            if (MustMatch.Count > 0 && !MustMatch.Any(p => Matches(p, link))) continue;
            if (Allowed(link)) Unspidered.Add(link);
        }
        return true;
    }

    static string Meta(HtmlDocument doc, string name) =>
        WebUtility.HtmlDecode(doc.DocumentNode.SelectNodes("//meta[@name]")?.FirstOrDefault(m => m.GetAttributeValue("name", "").Equals(name, StringComparison.OrdinalIgnoreCase))?.GetAttributeValue("content", "") ?? "");

    public bool CrawlNext()
    {
        try
        {
            if (WindDownCount > 0 && Spidered.Count + Failed.Count >= WindDownCount) return Fail("WindDownCount (" + WindDownCount + ") URLs have been spidered.");
            if (Unspidered.Count == 0) return Fail("No URLs are left to spider.");
            string url = Unspidered[0];
            Unspidered.RemoveAt(0);
            if (!Crawl(url)) return false;
            Spidered.Add(url);
            return true;
        }
        finally
        {
            AbortCurrent = false;
        }
    }

    public bool RecrawlLast()
    {
        if (LastUrl == "") return Fail("No URL has been spidered yet.");
        try { return Crawl(LastUrl); }
        finally { AbortCurrent = false; }
    }

    public string FetchRobotsText()
    {
        if (Domain == "") { Fail("Call Initialize(domain) first."); return null; }
        return RobotsText("http://" + Domain) ?? "";
    }
}

public static class SpiderExports
{
    static SpiderObj S(IntPtr h) => H.Get<SpiderObj>(h);

    static string At(SpiderObj o, List<string> list, int index)
    {
        if (index < 0 || index >= list.Count) throw new ArgumentOutOfRangeException(nameof(index), "No entry at index " + index + "; there are " + list.Count + ".");
        return list[index];
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_Create2W")] static IntPtr Create2(int callbackOwned) => H.New(new SpiderObj());
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_setupReturnedObjCb")] static void SetupReturnedObjCb(IntPtr h) { }
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_DisposeW")] static void Dispose(IntPtr h) => H.Free(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_lastErrorTextW")] static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getLastMethodSuccessW")] static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putLastMethodSuccessW")] static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getAbortCurrentW")] static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putAbortCurrentW")] static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getHeartbeatMsW")] static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putHeartbeatMsW")] static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_LoadTaskCallerW")] static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<SpiderObj>(h, task);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_setFnAbortCheckW")] static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_setFnPercentDoneW")] static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_setFnProgressInfoW")] static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_setFnTaskIdCompletedW")] static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_setFnTextDataW")] static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getAvoidHttpsW")] static int GetAvoidHttps(IntPtr h) => H.B(S(h).AvoidHttps);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putAvoidHttpsW")] static void PutAvoidHttps(IntPtr h, int v) => S(h).AvoidHttps = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_cacheDirW")] static IntPtr CacheDir(IntPtr h) => S(h).Out(S(h).CacheDir);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putCacheDirW")] static void PutCacheDir(IntPtr h, IntPtr v) => S(h).CacheDir = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getChopAtQueryW")] static int GetChopAtQuery(IntPtr h) => H.B(S(h).ChopAtQuery);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putChopAtQueryW")] static void PutChopAtQuery(IntPtr h, int v) => S(h).ChopAtQuery = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getConnectTimeoutW")] static int GetConnectTimeout(IntPtr h) => S(h).ConnectTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putConnectTimeoutW")] static void PutConnectTimeout(IntPtr h, int v) => S(h).ConnectTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_domainW")] static IntPtr Domain(IntPtr h) => S(h).Out(S(h).Domain);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getFetchFromCacheW")] static int GetFetchFromCache(IntPtr h) => H.B(S(h).FetchFromCache);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putFetchFromCacheW")] static void PutFetchFromCache(IntPtr h, int v) => S(h).FetchFromCache = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getLastFromCacheW")] static int GetLastFromCache(IntPtr h) => H.B(S(h).LastFromCache);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_lastHtmlW")] static IntPtr LastHtml(IntPtr h) => S(h).Out(S(h).LastHtml);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_lastHtmlDescriptionW")] static IntPtr LastHtmlDescription(IntPtr h) => S(h).Out(S(h).LastHtmlDescription);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_lastHtmlKeywordsW")] static IntPtr LastHtmlKeywords(IntPtr h) => S(h).Out(S(h).LastHtmlKeywords);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_lastHtmlTitleW")] static IntPtr LastHtmlTitle(IntPtr h) => S(h).Out(S(h).LastHtmlTitle);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_lastModDateStrW")] static IntPtr LastModDateStr(IntPtr h) => S(h).Out(S(h).LastModDateStr);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_lastUrlW")] static IntPtr LastUrl(IntPtr h) => S(h).Out(S(h).LastUrl);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getMaxResponseSizeW")] static int GetMaxResponseSize(IntPtr h) => S(h).MaxResponseSize;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putMaxResponseSizeW")] static void PutMaxResponseSize(IntPtr h, int v) => S(h).MaxResponseSize = v;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getMaxUrlLenW")] static int GetMaxUrlLen(IntPtr h) => S(h).MaxUrlLen;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putMaxUrlLenW")] static void PutMaxUrlLen(IntPtr h, int v) => S(h).MaxUrlLen = v;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getNumAvoidPatternsW")] static int GetNumAvoidPatterns(IntPtr h) => S(h).AvoidPatterns.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getNumFailedW")] static int GetNumFailed(IntPtr h) => S(h).Failed.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getNumOutboundLinksW")] static int GetNumOutboundLinks(IntPtr h) => S(h).Outbound.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getNumSpideredW")] static int GetNumSpidered(IntPtr h) => S(h).Spidered.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getNumUnspideredW")] static int GetNumUnspidered(IntPtr h) => S(h).Unspidered.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getPreferIpv6W")] static int GetPreferIpv6(IntPtr h) => H.B(S(h).PreferIpv6);
    /// <summary>
    /// PreferIpv6 is only stored in this stub: Client never reads it, so connections use the
    /// handler's default address choice. The library instead uses IPv6 over IPv4 when a domain
    /// supports both.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putPreferIpv6W")] static void PutPreferIpv6(IntPtr h, int v) => S(h).PreferIpv6 = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_proxyDomainW")] static IntPtr ProxyDomain(IntPtr h) => S(h).Out(S(h).ProxyDomain);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putProxyDomainW")] static void PutProxyDomain(IntPtr h, IntPtr v) => S(h).ProxyDomain = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_proxyLoginW")] static IntPtr ProxyLogin(IntPtr h) => S(h).Out(S(h).ProxyLogin);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putProxyLoginW")] static void PutProxyLogin(IntPtr h, IntPtr v) => S(h).ProxyLogin = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_proxyPasswordW")] static IntPtr ProxyPassword(IntPtr h) => S(h).Out(S(h).ProxyPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putProxyPasswordW")] static void PutProxyPassword(IntPtr h, IntPtr v) => S(h).ProxyPassword = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getProxyPortW")] static int GetProxyPort(IntPtr h) => S(h).ProxyPort;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putProxyPortW")] static void PutProxyPort(IntPtr h, int v) => S(h).ProxyPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getReadTimeoutW")] static int GetReadTimeout(IntPtr h) => S(h).ReadTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putReadTimeoutW")] static void PutReadTimeout(IntPtr h, int v) => S(h).ReadTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getUpdateCacheW")] static int GetUpdateCache(IntPtr h) => H.B(S(h).UpdateCache);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putUpdateCacheW")] static void PutUpdateCache(IntPtr h, int v) => S(h).UpdateCache = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_userAgentW")] static IntPtr UserAgent(IntPtr h) => S(h).Out(S(h).UserAgent);
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putUserAgentW")] static void PutUserAgent(IntPtr h, IntPtr v) => S(h).UserAgent = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getWindDownCountW")] static int GetWindDownCount(IntPtr h) => S(h).WindDownCount;
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_putWindDownCountW")] static void PutWindDownCount(IntPtr h, int v) => S(h).WindDownCount = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_AddAvoidOutboundLinkPatternW")] static void AddAvoidOutboundLinkPattern(IntPtr h, IntPtr p) => S(h).AvoidOutbound.Add(H.S(p) ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_AddAvoidPatternW")] static void AddAvoidPattern(IntPtr h, IntPtr p) => S(h).AvoidPatterns.Add(H.S(p) ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_AddMustMatchPatternW")] static void AddMustMatchPattern(IntPtr h, IntPtr p) => S(h).MustMatch.Add(H.S(p) ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_ClearFailedUrlsW")] static void ClearFailedUrls(IntPtr h) => S(h).Failed.Clear();
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_ClearOutboundLinksW")] static void ClearOutboundLinks(IntPtr h) => S(h).Outbound.Clear();
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_ClearSpideredUrlsW")] static void ClearSpideredUrls(IntPtr h) => S(h).Spidered.Clear();
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_InitializeW")] static void Initialize(IntPtr h, IntPtr domain) => S(h).Initialize(H.S(domain));
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_SleepMsW")] static void SleepMs(IntPtr h, int ms) => Thread.Sleep(Math.Max(0, ms));

    /// <summary>Adds a URL (canonicalized) to the list to crawl, unless it is there or was spidered already.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_AddUnspideredW")]
    static void AddUnspidered(IntPtr h, IntPtr url)
    {
        SpiderObj o = S(h);
        string u = o.Canonicalize(H.S(url) ?? "") ?? H.S(url);
        if (!o.Unspidered.Contains(u) && !o.Spidered.Contains(u)) o.Unspidered.Add(u);
    }

    /// <summary>Moves the URL at index from the unspidered list to the spidered one without fetching it.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_SkipUnspideredW")]
    static void SkipUnspidered(IntPtr h, int index)
    {
        SpiderObj o = S(h);
        if (index < 0 || index >= o.Unspidered.Count) return;
        o.Spidered.Add(o.Unspidered[index]);
        o.Unspidered.RemoveAt(index);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_canonicalizeUrlW")]
    static IntPtr CanonicalizeUrl(IntPtr h, IntPtr url) => H.Str<SpiderObj>(h, o => o.Canonicalize(H.S(url) ?? "") ?? throw new ArgumentException("Not an http(s) URL: " + H.S(url)));

    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getBaseDomainW")]
    static IntPtr GetBaseDomain(IntPtr h, IntPtr domain) => H.Str<SpiderObj>(h, o => SpiderObj.BaseDomain(H.S(domain)));

    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getUrlDomainW")]
    static IntPtr GetUrlDomain(IntPtr h, IntPtr url) => H.Str<SpiderObj>(h, o => SpiderObj.UrlDomain(H.S(url)) ?? throw new ArgumentException("Not an absolute URL: " + H.S(url)));

    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getAvoidPatternW")] static IntPtr GetAvoidPattern(IntPtr h, int i) => H.Str<SpiderObj>(h, o => At(o, o.AvoidPatterns, i));
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getFailedUrlW")] static IntPtr GetFailedUrl(IntPtr h, int i) => H.Str<SpiderObj>(h, o => At(o, o.Failed, i));
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getOutboundLinkW")] static IntPtr GetOutboundLink(IntPtr h, int i) => H.Str<SpiderObj>(h, o => At(o, o.Outbound, i));
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getSpideredUrlW")] static IntPtr GetSpideredUrl(IntPtr h, int i) => H.Str<SpiderObj>(h, o => At(o, o.Spidered, i));
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_getUnspideredUrlW")] static IntPtr GetUnspideredUrl(IntPtr h, int i) => H.Str<SpiderObj>(h, o => At(o, o.Unspidered, i));

    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_CrawlNextW")] static int CrawlNext(IntPtr h) => H.Run<SpiderObj>(h, o => o.CrawlNext());
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_CrawlNextAsyncW")] static IntPtr CrawlNextAsync(IntPtr h) => Tasks.Async<SpiderObj>(h, o => o.CrawlNext());
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_RecrawlLastW")] static int RecrawlLast(IntPtr h) => H.Run<SpiderObj>(h, o => o.RecrawlLast());
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_RecrawlLastAsyncW")] static IntPtr RecrawlLastAsync(IntPtr h) => Tasks.Async<SpiderObj>(h, o => o.RecrawlLast());
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_fetchRobotsTextW")] static IntPtr FetchRobotsText(IntPtr h) => H.Str<SpiderObj>(h, o => o.FetchRobotsText());
    [UnmanagedCallersOnly(EntryPoint = "CkSpiderU_FetchRobotsTextAsyncW")] static IntPtr FetchRobotsTextAsync(IntPtr h) => Tasks.Async<SpiderObj>(h, o => o.FetchRobotsText());
}
