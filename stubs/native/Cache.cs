// Part of the stand-in for the native library: Cache.
// A disk cache: one file per key under a root folder, holding the key, ETag, expiry and the data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

public class CacheObj : CkObj
{
    public List<string> Roots = new List<string>();
    public bool LastHitExpired;
    /// <summary>0: item files sit in the root; 1 or 2: in that many levels of subfolders named from the key's hash.</summary>
    public int Level;
    public string LastEtagFetched = "", LastKeyFetched = "";
    public DateTime? LastExpirationFetched;

    const string Magic = "STANDIN-CACHE-1";

    /// <summary>One cached item, as stored in its file.</summary>
    public class Item
    {
        public string Key = "", ETag = "";
        /// <summary>UTC expiry; null for an item that never expires.</summary>
        public DateTime? Expires;
        public byte[] Data = Array.Empty<byte>();
        public bool Expired => Expires.HasValue && Expires.Value <= DateTime.UtcNow;
    }

    /// <summary>The file for a key: the root is picked by the key's hash, the name is the hash.</summary>
    public string PathOf(string key)
    {
        if (Roots.Count == 0) throw new InvalidOperationException("The cache has no root: call AddRoot first.");
        byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(key));
        string root = Roots[(int)(BitConverter.ToUInt32(hash, 0) % (uint)Roots.Count)];
        string name = Convert.ToHexString(hash).ToLowerInvariant();
        for (int i = 0; i < Math.Clamp(Level, 0, 2); i++) root = Path.Combine(root, name.Substring(2 * i, 2));
        return Path.Combine(root, name + ".cache");
    }

    public void Save(Item item)
    {
        string p = PathOf(item.Key);
        Directory.CreateDirectory(Path.GetDirectoryName(p));
        string head = Magic + "\n" + Uri.EscapeDataString(item.Key) + "\n" + Uri.EscapeDataString(item.ETag ?? "") + "\n"
            + (item.Expires.HasValue ? item.Expires.Value.Ticks.ToString() : "") + "\n";
        using FileStream f = File.Create(p);
        byte[] hb = Encoding.UTF8.GetBytes(head);
        f.Write(hb, 0, hb.Length);
        f.Write(item.Data, 0, item.Data.Length);
    }

    /// <summary>Reads an item file; null when the file is missing or is not a cache file.</summary>
    public static Item Read(string path)
    {
        if (!File.Exists(path)) return null;
        byte[] all = File.ReadAllBytes(path);
        int pos = 0;
        string[] lines = new string[4];
        for (int i = 0; i < 4; i++)
        {
            int nl = Array.IndexOf(all, (byte)'\n', pos);
            if (nl < 0) return null;
            lines[i] = Encoding.UTF8.GetString(all, pos, nl - pos);
            pos = nl + 1;
            if (i == 0 && lines[0] != Magic) return null;
        }
        Item item = new Item
        {
            Key = Uri.UnescapeDataString(lines[1]),
            ETag = Uri.UnescapeDataString(lines[2]),
            Expires = lines[3].Length == 0 ? null : new DateTime(long.Parse(lines[3]), DateTimeKind.Utc),
            Data = all[pos..],
        };
        return item;
    }

    public Item Fetch(string key)
    {
        Item item = Read(PathOf(key));
        if (item == null) { Fail("Not in the cache: " + key); return null; }
        LastHitExpired = item.Expired;
        LastKeyFetched = item.Key;
        LastEtagFetched = item.ETag;
        LastExpirationFetched = item.Expires;
        return item;
    }

    /// <summary>Every item file under every root.</summary>
    public IEnumerable<string> Files() => Roots.Where(Directory.Exists).SelectMany(r => Directory.EnumerateFiles(r, "*.cache", SearchOption.AllDirectories));

    /// <summary>Deletes the items that match; returns how many went.</summary>
    public int Delete(Func<string, Item, bool> which)
    {
        int n = 0;
        foreach (string p in Files().ToList())
        {
            Item item = Read(p);
            if (item != null && which(p, item)) { File.Delete(p); n++; }
        }
        return n;
    }

    /// <summary>An expiry in RFC 822 form, as HTTP gives it ("Sun, 13 Dec 2026 12:00:00 GMT"), or any date .NET reads.</summary>
    public static DateTime ParseDate(string s) =>
        DateTime.Parse(s ?? "", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);

    public static string Rfc822(DateTime? t) => t.HasValue ? t.Value.ToString("r", System.Globalization.CultureInfo.InvariantCulture) : "";

    public void Update(string key, DateTime expires)
    {
        Item item = Read(PathOf(key)) ?? throw new InvalidOperationException("Not in the cache: " + key);
        item.Expires = expires;
        Save(item);
    }
}

public static class CacheExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_CreateW")]
    static IntPtr Create() => H.New(new CacheObj());

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_getLastHitExpiredW")]
    static int GetLastHitExpired(IntPtr h) => H.B(H.Get<CacheObj>(h).LastHitExpired);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_getNumRootsW")]
    static int GetNumRoots(IntPtr h) => H.Get<CacheObj>(h).Roots.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_AddRootW")]
    static void AddRoot(IntPtr h, IntPtr path) => H.Run<CacheObj>(h, o =>
    {
        if (string.IsNullOrEmpty(H.S(path))) return o.Fail("No root path was given.");
        o.Roots.Add(H.S(path));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_SaveTextNoExpireW")]
    static int SaveTextNoExpire(IntPtr h, IntPtr key, IntPtr eTag, IntPtr text) => H.Run<CacheObj>(h, o =>
    {
        o.Save(new CacheObj.Item { Key = H.S(key) ?? "", ETag = H.S(eTag), Data = Encoding.UTF8.GetBytes(H.S(text) ?? "") });
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_SaveTextDtW")]
    static int SaveTextDt(IntPtr h, IntPtr key, IntPtr expire, IntPtr eTag, IntPtr text) => H.Run<CacheObj>(h, o =>
    {
        CkDateTimeObj dt = H.Get<CkDateTimeObj>(expire);
        if (dt == null) return o.Fail("No expiry date/time was given.");
        o.Save(new CacheObj.Item { Key = H.S(key) ?? "", ETag = H.S(eTag), Expires = dt.Utc, Data = Encoding.UTF8.GetBytes(H.S(text) ?? "") });
        return true;
    });

    /// <summary>True when the key has an item in the cache, expired or not.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_IsCachedW")]
    static int IsCached(IntPtr h, IntPtr key) => H.Int<CacheObj>(h, o => H.B(CacheObj.Read(o.PathOf(H.S(key) ?? "")) != null), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_fetchTextW")]
    static IntPtr FetchText(IntPtr h, IntPtr key) => H.Str<CacheObj>(h, o =>
    {
        CacheObj.Item item = o.Fetch(H.S(key) ?? "");
        return item == null ? null : Encoding.UTF8.GetString(item.Data);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_getEtagW")]
    static IntPtr GetEtag(IntPtr h, IntPtr key) => H.Str<CacheObj>(h, o => o.Fetch(H.S(key) ?? "")?.ETag);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_DeleteFromCacheW")]
    static int DeleteFromCache(IntPtr h, IntPtr key) => H.Run<CacheObj>(h, o =>
    {
        string p = o.PathOf(H.S(key) ?? "");
        if (CacheObj.Read(p) == null) return o.Fail("Not in the cache: " + H.S(key));
        File.Delete(p);
        return true;
    });

    /// <summary>Deletes every expired item under every root; returns how many went.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_DeleteAllExpiredW")]
    static int DeleteAllExpired(IntPtr h) => H.Int<CacheObj>(h, o =>
    {
        int n = 0;
        foreach (string root in o.Roots)
        {
            if (!Directory.Exists(root)) continue;
            foreach (string p in Directory.EnumerateFiles(root, "*.cache", SearchOption.AllDirectories))
            {
                CacheObj.Item item = CacheObj.Read(p);
                if (item != null && item.Expired) { File.Delete(p); n++; }
            }
        }
        return n;
    });

    static CacheObj O(IntPtr h) => H.Get<CacheObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_getLevelW")]
    static int GetLevel(IntPtr h) => O(h).Level;

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_putLevelW")]
    static void PutLevel(IntPtr h, int v) => O(h).Level = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_lastEtagFetchedW")]
    static IntPtr LastEtagFetched(IntPtr h) => O(h).Out(O(h).LastEtagFetched);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_lastKeyFetchedW")]
    static IntPtr LastKeyFetched(IntPtr h) => O(h).Out(O(h).LastKeyFetched);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_lastExpirationFetchedStrW")]
    static IntPtr LastExpirationFetchedStr(IntPtr h) => O(h).Out(CacheObj.Rfc822(O(h).LastExpirationFetched));

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_getRootW")]
    static IntPtr GetRoot(IntPtr h, int index) => H.Str<CacheObj>(h, o => index >= 0 && index < o.Roots.Count ? o.Roots[index]
        : throw new ArgumentOutOfRangeException(nameof(index), "there is no root " + index + " (" + o.Roots.Count + " roots)"));

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_getFilenameW")]
    static IntPtr GetFilename(IntPtr h, IntPtr key) => H.Str<CacheObj>(h, o => o.PathOf(H.S(key) ?? ""));

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_DeleteAllW")]
    static int DeleteAll(IntPtr h) => H.Int<CacheObj>(h, o => o.Delete((p, i) => true));

    /// <summary>Deletes the items last saved before the given time.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_DeleteOlderDtW")]
    static int DeleteOlderDt(IntPtr h, IntPtr dt) => H.Int<CacheObj>(h, o =>
    {
        DateTime t = (H.Get<CkDateTimeObj>(dt) ?? throw new InvalidOperationException("no date/time given")).Utc;
        return o.Delete((p, i) => File.GetLastWriteTimeUtc(p) < t);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_DeleteOlderStrW")]
    static int DeleteOlderStr(IntPtr h, IntPtr dt) => H.Int<CacheObj>(h, o =>
    {
        DateTime t = CacheObj.ParseDate(H.S(dt));
        return o.Delete((p, i) => File.GetLastWriteTimeUtc(p) < t);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_FetchFromCacheW")]
    static int FetchFromCache(IntPtr h, IntPtr key, IntPtr outBytes) => H.Bytes<CacheObj>(h, outBytes, o => o.Fetch(H.S(key) ?? "")?.Data);

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_GetExpirationDtW")]
    static IntPtr GetExpirationDt(IntPtr h, IntPtr key) => H.NewObj<CacheObj>(h, o =>
    {
        CacheObj.Item item = o.Fetch(H.S(key) ?? "");
        if (item == null) return null;
        if (!item.Expires.HasValue) { o.Fail("The item never expires."); return null; }
        return new CkDateTimeObj { Utc = item.Expires.Value };
    });

    /// <summary>The item's expiry in RFC 822 form; empty for an item that never expires.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_getExpirationStrW")]
    static IntPtr GetExpirationStr(IntPtr h, IntPtr key) => H.Str<CacheObj>(h, o =>
    {
        CacheObj.Item item = o.Fetch(H.S(key) ?? "");
        return item == null ? null : CacheObj.Rfc822(item.Expires);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_SaveTextStrW")]
    static int SaveTextStr(IntPtr h, IntPtr key, IntPtr expire, IntPtr eTag, IntPtr text) => H.Run<CacheObj>(h, o =>
    {
        o.Save(new CacheObj.Item { Key = H.S(key) ?? "", ETag = H.S(eTag), Expires = CacheObj.ParseDate(H.S(expire)), Data = Encoding.UTF8.GetBytes(H.S(text) ?? "") });
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_SaveToCacheDtW")]
    static int SaveToCacheDt(IntPtr h, IntPtr key, IntPtr expire, IntPtr eTag, IntPtr data) => H.Run<CacheObj>(h, o =>
    {
        DateTime t = (H.Get<CkDateTimeObj>(expire) ?? throw new InvalidOperationException("No expiry date/time was given.")).Utc;
        o.Save(new CacheObj.Item { Key = H.S(key) ?? "", ETag = H.S(eTag), Expires = t, Data = H.In(data) });
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_SaveToCacheNoExpireW")]
    static int SaveToCacheNoExpire(IntPtr h, IntPtr key, IntPtr eTag, IntPtr data) => H.Run<CacheObj>(h, o =>
    {
        o.Save(new CacheObj.Item { Key = H.S(key) ?? "", ETag = H.S(eTag), Data = H.In(data) });
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_SaveToCacheStrW")]
    static int SaveToCacheStr(IntPtr h, IntPtr key, IntPtr expire, IntPtr eTag, IntPtr data) => H.Run<CacheObj>(h, o =>
    {
        o.Save(new CacheObj.Item { Key = H.S(key) ?? "", ETag = H.S(eTag), Expires = CacheObj.ParseDate(H.S(expire)), Data = H.In(data) });
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_UpdateExpirationDtW")]
    static int UpdateExpirationDt(IntPtr h, IntPtr key, IntPtr expire) => H.Run<CacheObj>(h, o =>
    {
        o.Update(H.S(key) ?? "", (H.Get<CkDateTimeObj>(expire) ?? throw new InvalidOperationException("No expiry date/time was given.")).Utc);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCacheU_UpdateExpirationStrW")]
    static int UpdateExpirationStr(IntPtr h, IntPtr key, IntPtr expire) => H.Run<CacheObj>(h, o =>
    {
        o.Update(H.S(key) ?? "", CacheObj.ParseDate(H.S(expire)));
        return true;
    });
}
