using System;
using System.IO;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group B of JOBS.md, utilities: CkDateTime + DtObj, StringArray, Hashtable + StringTable, Cache, Log, Url.</summary>
public class UtilityTests
{
    [Fact]
    public void DateTime_UnixTimeTimestampDaysAndDtObjFields()
    {
        CkDateTime dt = new CkDateTime();
        Assert.True(dt.SetFromUnixTime(false, 86400));
        string expected = StandIn.Sh("/usr/bin/python3", "-c \"import datetime;print(datetime.datetime.fromtimestamp(86400,datetime.timezone.utc).strftime('%Y-%m-%dT%H:%M:%SZ'))\"").Trim();
        Assert.Equal(expected, dt.GetAsTimestamp(false));
        Assert.True(dt.AddDays(1));
        Assert.Equal(172800u, dt.GetAsUnixTime(false));

        DtObj d = dt.GetDtObj(false);
        Assert.Equal((1970, 1, 3, 0), (d.Year, d.Month, d.Day, d.Hour));
        d.Day = 10;
        DtObj d2 = new DtObj();
        d2.DeSerialize(d.Serialize());
        Assert.True(dt.SetFromDtObj(d2));
        Assert.Equal(9u * 86400, dt.GetAsUnixTime(false));

        CkDateTime copy = new CkDateTime();
        copy.DeSerialize(dt.Serialize());
        Assert.Equal("1970-01-10T00:00:00Z", copy.GetAsTimestamp(false));
    }

    [Fact]
    public void StringArray_SortFindContainsSplit()
    {
        StringArray sa = new StringArray();
        Assert.True(sa.Append("pear"));
        sa.Append("apple");
        sa.Append("fig");
        sa.Sort(true);
        Assert.Equal("apple", sa.GetString(0));
        Assert.Equal(2, sa.Find("pear", 0));
        Assert.True(sa.Contains("fig"));
        sa.SplitAndAppend("x,y", ",");
        Assert.Equal(5, sa.Count);
        Assert.Equal("y", sa.GetString(4));
    }

    [Fact]
    public void Hashtable_AddLookupQueryParamsRemoveAndKeys()
    {
        Hashtable ht = new Hashtable();
        Assert.True(ht.AddStr("name", "bob"));
        Assert.True(ht.AddInt("age", 7));
        Assert.Equal("bob", ht.LookupStr("name"));
        Assert.Equal(7, ht.LookupInt("age"));
        Assert.True(ht.AddQueryParams("a=1&b=x%20y"));
        Assert.Equal("x y", ht.LookupStr("b"));
        Assert.Equal(1, ht.LookupInt("a"));
        Assert.True(ht.Remove("name"));
        Assert.False(ht.Contains("name"));
        Assert.True(ht.Contains("b"));

        Chilkat.StringBuilder sb = new Chilkat.StringBuilder();
        Assert.True(ht.ToXmlSb(sb));
        Hashtable back = new Hashtable();
        Assert.True(back.AddFromXmlSb(sb));
        Assert.Equal("x y", back.LookupStr("b"));
        Assert.Equal(7, back.LookupInt("age"));

        StringTable keys = new StringTable();
        Assert.True(back.GetKeys(keys));
        JsonObject json = new JsonObject();
        json.EmitCompact = true;
        Assert.True(json.AppendStringArray("keys", keys));
        Assert.Equal("{\"keys\":[\"age\",\"a\",\"b\"]}", json.Emit());
    }

    [Fact]
    public void Misses_GiveMinusOneNullOrFalse()
    {
        StringArray sa = new StringArray();
        sa.SplitAndAppend("a,b,a", ",");
        Assert.Equal(2, sa.Find("a", 1));
        Assert.Equal(-1, sa.Find("a", 3));
        Assert.Null(sa.GetString(3));
        Assert.False(sa.LastMethodSuccess);

        Hashtable ht = new Hashtable();
        ht.AddStr("k", "v");
        Assert.Null(ht.LookupStr("missing"));
        Assert.False(ht.LastMethodSuccess);
        Assert.False(ht.Remove("missing"));

        CkDateTime dt = new CkDateTime();
        DtObj d = new DtObj();
        d.Year = 2021; d.Month = 2; d.Day = 30;
        Assert.False(dt.SetFromDtObj(d));
    }

    [Fact]
    public void Cache_SaveFetchEtagDelete()
    {
        string dir = StandIn.TempDir();
        Cache c = new Cache();
        c.AddRoot(dir);
        Assert.True(c.SaveTextNoExpire("http://example.com/a", "etag1", "hello"));
        Assert.True(c.IsCached("http://example.com/a"));
        Assert.Equal("hello", c.FetchText("http://example.com/a"));
        Assert.Equal("etag1", c.GetEtag("http://example.com/a"));
        Assert.Single(Directory.GetFiles(dir));
        Assert.True(c.DeleteFromCache("http://example.com/a"));
        Assert.False(c.IsCached("http://example.com/a"));
        Assert.Empty(Directory.GetFiles(dir));
    }

    [Fact]
    public void Cache_DeleteAllExpiredRemovesOnlyExpiredItems()
    {
        Cache c = new Cache();
        c.AddRoot(StandIn.TempDir());
        CkDateTime past = new CkDateTime();
        past.SetFromCurrentSystemTime();
        past.AddDays(-1);
        CkDateTime future = new CkDateTime();
        future.SetFromCurrentSystemTime();
        future.AddDays(1);
        Assert.True(c.SaveTextDt("old", past, "e1", "stale"));
        Assert.True(c.SaveTextDt("new", future, "e2", "fresh"));
        Assert.True(c.SaveTextNoExpire("keep", "e3", "always"));

        Assert.Equal(1, c.DeleteAllExpired());
        Assert.False(c.IsCached("old"));
        Assert.Equal("fresh", c.FetchText("new"));
        Assert.False(c.LastHitExpired);
        Assert.Equal("always", c.FetchText("keep"));
        Assert.Null(c.FetchText("old"));
    }

    [Fact]
    public void Log_NestedContextsAllInLastErrorText()
    {
        Log log = new Log();
        log.Clear("MyLog");
        log.EnterContext("Step1");
        log.LogInfo("starting");
        log.LogData("file", "a.txt");
        log.LogInt("count", 42);
        log.LeaveContext();
        log.LogInfo("done");
        string text = log.LastErrorText.Replace("\r\n", "\n");
        Assert.Equal("MyLog:\n  Step1:\n    starting\n    file: a.txt\n    count: 42\n  --Step1\n  done\n--MyLog\n", text);
    }

    [Fact]
    public void Url_ParseAllParts()
    {
        Url u = new Url();
        Assert.True(u.ParseUrl("https://user:pw@example.com:8443/a/b.html?x=1&y=2#frag"));
        Assert.Equal("example.com", u.Host);
        Assert.Equal(8443, u.Port);
        Assert.True(u.Ssl);
        Assert.Equal("/a/b.html", u.Path);
        Assert.Equal("x=1&y=2", u.Query);
        Assert.Equal("frag", u.Frag);
        Assert.Equal("user", u.Login);
        Assert.Equal("pw", u.Password);
    }

    [Fact]
    public void Url_NoPortGivesTheSchemeDefaultAndARelativeUrlFails()
    {
        Url u = new Url();
        Assert.True(u.ParseUrl("http://example.com/x"));
        Assert.Equal(80, u.Port);
        Assert.False(u.Ssl);
        Assert.True(u.ParseUrl("https://example.com"));
        Assert.Equal(443, u.Port);
        Assert.True(u.Ssl);
        Assert.False(u.ParseUrl("/only/a/path"));
        Assert.False(u.LastMethodSuccess);
    }
}
