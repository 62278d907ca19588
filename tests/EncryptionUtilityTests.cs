using System;
using System.IO;
using System.Linq;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Crypt2 (encryption, hashing, Task/TaskChain), Prng, SecureString, Charset, CkDateTime + DtObj, StringArray, Hashtable + StringTable, Cache, Log, Url.</summary>
public class EncryptionUtilityTests
{
    /// <summary>
    /// 64 hex characters give a 32-byte key for AES-256. The IV is 32 hex characters, 16 bytes, the
    /// AES block size.
    /// </summary>
    const string KeyHex = "000102030405060708090A0B0C0D0E0F101112131415161718191A1B1C1D1E1F";
    const string IvHex = "A0A1A2A3A4A5A6A7A8A9AAABACADAEAF";

    static Crypt2 Aes()
    {
        Crypt2 c = new Crypt2();
        StandIn.Unlocked(c, c.getImpl());
        c.CryptAlgorithm = "aes";
        c.CipherMode = "cbc";
        c.KeyLength = 256;
        c.SetEncodedKey(KeyHex, "hex");
        c.SetEncodedIV(IvHex, "hex");
        c.Charset = "utf-8";
        c.EncodingMode = "base64";
        return c;
    }

    [Fact]
    public void Crypt2_AesCbcMatchesOpensslAndDecryptsBack()
    {
        Crypt2 c = Aes();
        string enc = c.EncryptStringENC("Hello World");
        // openssl enc with -K and -iv uses the raw key and IV with no derivation, and -a gives
        // base64, so both outputs must match byte for byte.
        string expected = StandIn.Sh("openssl", $"enc -aes-256-cbc -K {KeyHex} -iv {IvHex} -a", "Hello World").Trim();
        Assert.Equal(expected, enc);
        Assert.Equal("Hello World", c.DecryptStringENC(enc));
    }

    [Fact]
    public void Crypt2_HashHmacAndPbkdf2GiveTheKnownAnswers()
    {
        Crypt2 c = new Crypt2();
        StandIn.Unlocked(c, c.getImpl());
        c.HashAlgorithm = "sha256";
        c.EncodingMode = "hex";
        Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", c.HashStringENC("abc"));
        c.SetHmacKeyString("key");
        // The hash above is compared in upper case. The HMAC is lowered so either case passes. The
        // PBKDF2 call below asks for 160 bits, which is 20 bytes or 40 hex characters.
        Assert.Equal("f7bc83f430538424b13298e6aa6fb143ef4d59a14946175997479dbc2d1a3cd8",
            c.HmacStringENC("The quick brown fox jumps over the lazy dog").ToLowerInvariant());
        // RFC 6070, first vector.
        Assert.Equal("0c60c80f961f0e71f3a9b524af6012062fe037a6",
            c.Pbkdf2("password", "utf-8", "sha1", "73616c74", 1, 160, "hex").ToLowerInvariant());
    }

    [Fact]
    public void Crypt2_AsyncHashRunsAsATaskAndInATaskChain()
    {
        string dir = StandIn.TempDir();
        string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
        File.WriteAllText(a, "first file\n");
        File.WriteAllText(b, "second file\n");
        Crypt2 c = new Crypt2();
        StandIn.Unlocked(c, c.getImpl());
        c.HashAlgorithm = "sha256";
        // Lower-case hex matches what sha256sum prints.
        c.EncodingMode = "hex_lower";

        Task t = c.HashFileENCAsync(a);
        // Run starts the task in the background. Wait(5000) allows up to 5 seconds for it to
        // finish.
        Assert.True(t.Run());
        Assert.True(t.Wait(5000));
        Assert.True(t.Finished);
        Assert.True(t.TaskSuccess);
        // sha256sum prints "hash  path", so the first field is the hash.
        Assert.Equal(StandIn.Sh("sha256sum", a).Split(' ')[0], t.GetResultString());

        TaskChain chain = new TaskChain();
        Assert.True(chain.Append(c.HashFileENCAsync(a)));
        Assert.True(chain.Append(c.HashFileENCAsync(b)));
        Assert.Equal(2, chain.NumTasks);
        Assert.True(chain.Run());
        Assert.True(chain.Wait(5000));
        Assert.True(chain.Finished);
        // The tasks run in the order they were appended; task 1 hashes b.
        Assert.Equal(StandIn.Sh("sha256sum", b).Split(' ')[0], chain.GetTask(1).GetResultString());
    }

    [Fact]
    public void TaskChain_StopsAtAFailedTaskUnlessToldNotTo()
    {
        string dir = StandIn.TempDir();
        File.WriteAllText(Path.Combine(dir, "a.txt"), "a\n");
        Crypt2 c = new Crypt2();
        StandIn.Unlocked(c, c.getImpl());
        foreach (bool stop in new[] { true, false })
        {
            TaskChain chain = new TaskChain();
            chain.StopOnFailedTask = stop;
            Assert.True(chain.Append(c.HashFileENCAsync(Path.Combine(dir, "missing.txt"))));
            Assert.True(chain.Append(c.HashFileENCAsync(Path.Combine(dir, "a.txt"))));
            // The chain has not run yet.
            Assert.True(chain.Inert);
            // RunSynchronously returns true even though the first task fails.
            Assert.True(chain.RunSynchronously());
            Assert.False(chain.GetTask(0).TaskSuccess);
            Task second = chain.GetTask(1);
            Assert.Equal(!stop, second.TaskSuccess);
            Assert.Equal(stop ? "loaded" : "completed", second.Status);
            // When the chain stops at the failure, the second task never runs and stays "loaded"
            // (StatusInt 6). Otherwise it completes (7).
            Assert.Equal(stop ? 6 : 7, chain.StatusInt);
        }
    }

    [Fact]
    public void Prng_GivesRandomDataOfTheAskedShape()
    {
        Prng p = new Prng();
        string hex = p.GenRandom(16, "hex");
        Assert.Matches("^[0-9A-Fa-f]{32}$", hex);
        // Two equal 16-byte draws would have a chance of 2^-128.
        Assert.NotEqual(hex, p.GenRandom(16, "hex"));
        int[] ints = Enumerable.Range(0, 200).Select(_ => p.RandomInt(1, 6)).ToArray();
        Assert.All(ints, i => Assert.InRange(i, 1, 6));
        // The chance that 200 fair draws from 1..6 miss any one value is about 6 × (5/6)^200 ≈
        // 9e-16.
        Assert.Equal(6, ints.Distinct().Count());
        Assert.Matches("^[0-9a-z]{12}$", p.RandomString(12, true, true, false));
        byte[] r = p.GenRandomBytes(16);
        Assert.Equal(16, r.Length);
        Assert.NotEqual(r, p.GenRandomBytes(16));
    }

    [Fact]
    public void Prng_RandomPasswordAndFirebasePushIdFollowTheirRules()
    {
        Prng p = new Prng();
        // Length 12 with a digit, an upper-case letter, a lower-case letter and one of "!@#", and
        // none of the excluded characters.
        string pw = p.RandomPassword(12, true, true, "!@#", "lI1O0");
        Assert.Equal(12, pw.Length);
        Assert.Contains(pw, char.IsDigit);
        Assert.Contains(pw, char.IsUpper);
        Assert.Contains(pw, char.IsLower);
        Assert.Contains(pw, c => "!@#".Contains(c));
        Assert.DoesNotContain(pw, c => "lI1O0".Contains(c));
        // Two characters are too few for all the required kinds, so the result is null.
        Assert.Null(p.RandomPassword(2, true, true, "!", ""));

        // Firebase push IDs: 8 characters of the time in ms (base 64, own alphabet), 12 random; later IDs sort after earlier ones.
        const string chars = "-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_abcdefghijklmnopqrstuvwxyz";
        string[] ids = Enumerable.Range(0, 50).Select(_ => p.FirebasePushId()).ToArray();
        Assert.All(ids, id => Assert.Equal(20, id.Length));
        // The alphabet is in ASCII order ('-' < digits < upper < '_' < lower), so ordinal sorting
        // of the strings matches time order.
        Assert.Equal(ids.OrderBy(x => x, StringComparer.Ordinal), ids);
        Assert.Equal(50, ids.Distinct().Count());
        // Each of the first 8 characters is a base-64 digit, most significant first. For example,
        // "-------0" would be 1 ms. 8 digits hold up to 64^8 = 2^48 ms.
        long ms = ids[0].Take(8).Aggregate(0L, (a, c) => a * 64 + chars.IndexOf(c));
        // The decoded time must not lie in the future and must be at most 10 seconds old.
        Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - ms, 0, 10000);
    }

    [Fact]
    public void SecureString_KeepsTextAndHashAndHonoursReadOnly()
    {
        SecureString s = new SecureString();
        s.MaintainHash = "sha256";
        Assert.True(s.Append("secret"));
        Assert.Equal("secret", s.Access());
        string h = s.HashVal("hex");
        Assert.Equal(StandIn.Sh("sha256sum", "-", "secret").Split(' ')[0], h.ToLowerInvariant());
        Assert.True(s.VerifyHash(h, "hex"));
        // ReadOnly blocks Append; the text and its hash stay as they were.
        s.ReadOnly = true;
        Assert.False(s.Append("more"));
        Assert.Equal("secret", s.Access());
        // A one-letter change in the text must not verify.
        Assert.False(s.VerifyHash(StandIn.Sh("sha256sum", "-", "secreT").Split(' ')[0], "hex"));
    }

    [Fact]
    public void Charset_ConvertsUtf8ToLatin1AndDecodesEntities()
    {
        Charset cs = new Charset();
        StandIn.Unlocked(cs, cs.getImpl());
        cs.FromCharset = "utf-8";
        cs.ToCharset = "iso-8859-1";
        // é is C3 A9 in UTF-8 and the single byte E9 in ISO-8859-1.
        Assert.Equal(new byte[] { 0x63, 0x61, 0x66, 0xE9 }, cs.ConvertData(new byte[] { 0x63, 0x61, 0x66, 0xC3, 0xA9 }));
        Assert.Equal(65001, cs.CharsetToCodePage("utf-8"));
        Assert.Equal("<b>", cs.HtmlDecodeToStr("&lt;b&gt;"));
    }

    [Fact]
    public void Charset_ErrorActionDecidesWhatALostCharacterBecomes()
    {
        Charset cs = new Charset();
        StandIn.Unlocked(cs, cs.getImpl());
        cs.ToCharset = "iso-8859-1";
        cs.ErrorAction = 0;
        // € has no ISO-8859-1 form. With ErrorAction 0 it is dropped and the space before it
        // stays.
        Assert.Equal("caf\u00e9 ", Encoding.Latin1.GetString(cs.ConvertFromUnicode("caf\u00e9 \u20ac")));
        cs.ErrorAction = 3;
        Assert.Equal("caf\u00e9 &#x20AC;", Encoding.Latin1.GetString(cs.ConvertFromUnicode("caf\u00e9 \u20ac")));
        cs.ErrorAction = 1;
        cs.SetErrorString("?", "us-ascii");
        Assert.Equal("caf\u00e9 ?", Encoding.Latin1.GetString(cs.ConvertFromUnicode("caf\u00e9 \u20ac")));
        Assert.True(cs.VerifyData("utf-8", new byte[] { 0x63, 0xC3, 0xA9 }));
        // C3 must be followed by a continuation byte from 80 to BF; 28 is not one, so the data is
        // not valid UTF-8.
        Assert.False(cs.VerifyData("utf-8", new byte[] { 0x63, 0xC3, 0x28 }));
    }

    [Fact]
    public void Crypt2_WrongKeyOrIvDoesNotGiveThePlaintext()
    {
        string enc = Aes().EncryptStringENC("Hello World");
        Crypt2 wrongKey = Aes();
        // Only the first key byte is changed, and even that must not give back the plaintext.
        wrongKey.SetEncodedKey("FF" + KeyHex.Substring(2), "hex");
        Assert.NotEqual("Hello World", wrongKey.DecryptStringENC(enc));
        Crypt2 wrongIv = Aes();
        wrongIv.SetEncodedIV("00" + IvHex.Substring(2), "hex");
        // In CBC an IV change alters only the first block. The first IV byte is changed, so only
        // plaintext byte 0 changes, and the padding bytes 11–15 of this 11-byte text stay valid.
        // Decryption still returns a string.
        string s = wrongIv.DecryptStringENC(enc);
        Assert.NotNull(s);
        Assert.NotEqual("Hello World", s);
    }

    [Fact]
    public void Crypt2_TotpKeyWrapAndBcryptGiveThePublishedAnswers()
    {
        Crypt2 c = new Crypt2();
        StandIn.Unlocked(c, c.getImpl());
        // RFC 6238 appendix B, SHA-1, T = 59 and T = 1111111109.
        Assert.Equal("94287082", c.Totp("12345678901234567890", "ascii", "0", "59", 30, 8, -1, "sha1"));
        // With a 30-second step, T = 59 gives counter 1 and T = 1111111109 gives counter 37037036.
        Assert.Equal("07081804", c.Totp("12345678901234567890", "ascii", "0", "1111111109", 30, 8, -1, "sha1"));
        // The same secret in base32, as authenticator apps take it.
        Assert.Equal("94287082", c.Totp("GEZDGNBVGY3TQOJQGEZDGNBVGY3TQOJQ", "base32", "0", "59", 30, 8, -1, "sha1"));
        // RFC 3394 4.1: 128-bit key data with a 128-bit KEK; a changed byte fails the integrity check.
        const string kek = "000102030405060708090A0B0C0D0E0F";
        string wrapped = c.AesKeyWrap(kek, "00112233445566778899AABBCCDDEEFF", "hex");
        Assert.Equal("1FA68B0A8112B447AEF34BD8FB5A7B829D3E862371D2CFE5", wrapped);
        Assert.Equal("00112233445566778899AABBCCDDEEFF", c.AesKeyUnwrap(kek, wrapped, "hex"));
        // Changing the first byte of the wrapped key breaks the integrity check, and the unwrap
        // gives null.
        Assert.Null(c.AesKeyUnwrap(kek, "00" + wrapped.Substring(2), "hex"));
        // OpenBSD's bcrypt test vector for "U*U".
        Assert.True(c.BCryptVerify("U*U", "$2a$05$CCCCCCCCCCCCCCCCCCCCC.E5YPO9kmyuRGyh0XouQYb4YMJKvyOeW"));
        Assert.False(c.BCryptVerify("U*V", "$2a$05$CCCCCCCCCCCCCCCCCCCCC.E5YPO9kmyuRGyh0XouQYb4YMJKvyOeW"));
        // Work factor 4 keeps this hash quick.
        c.BCryptWorkFactor = 4;
        Assert.True(c.BCryptVerify("pw", c.BCryptHash("pw")));
    }

    [Fact]
    public void Crypt2_TripleDesAndAesCtrMatchOpenssl()
    {
        Crypt2 c = new Crypt2();
        StandIn.Unlocked(c, c.getImpl());
        c.CryptAlgorithm = "3des";
        c.CipherMode = "cbc";
        c.KeyLength = 192;
        // 48 hex characters give a 24-byte, 192-bit key. 16 hex characters give an 8-byte IV, the
        // DES block size.
        c.SetEncodedKey(KeyHex.Substring(0, 48), "hex");
        c.SetEncodedIV(IvHex.Substring(0, 16), "hex");
        c.EncodingMode = "base64";
        Assert.Equal(StandIn.Sh("openssl", $"enc -des-ede3-cbc -K {KeyHex.Substring(0, 48)} -iv {IvHex.Substring(0, 16)} -a", "Hello World").Trim(), c.EncryptStringENC("Hello World"));
        c.CryptAlgorithm = "aes";
        c.CipherMode = "ctr";
        c.KeyLength = 128;
        // The key set above is left in place. openssl gets only its first 32 hex characters, so
        // the assertion requires KeyLength 128 to use the first 16 bytes.
        c.SetEncodedIV(IvHex, "hex");
        string enc = c.EncryptStringENC("Hello World");
        Assert.Equal(StandIn.Sh("openssl", $"enc -aes-128-ctr -K {KeyHex.Substring(0, 32)} -iv {IvHex} -a", "Hello World").Trim(), enc);
        Assert.Equal("Hello World", c.DecryptStringENC(enc));
    }

    [Fact]
    public void LockedClassesRefuseTheirWorkAndAFailedTaskSaysWhy()
    {
        Crypt2 c = new Crypt2();
        // An arbitrary unlock code is refused.
        Assert.False(c.UnlockComponent("anything"));
        c.SetEncodedKey(KeyHex, "hex");
        Assert.Null(c.EncryptStringENC("Hello World"));
        Assert.Contains("not unlocked", c.LastErrorText);
        // A locked object gives no Task at all rather than one that fails later.
        Assert.Null(c.HashFileENCAsync("/etc/hostname"));
        Assert.Contains("not unlocked", c.LastErrorText);

        Charset cs = new Charset();
        Assert.Null(cs.HtmlDecodeToStr("&lt;"));
        Assert.Contains("not unlocked", cs.LastErrorText);

        Crypt2 u = new Crypt2();
        StandIn.Unlocked(u, u.getImpl());
        // With a missing file, Run and Wait still succeed; the failure shows only in TaskSuccess
        // and ResultErrorText.
        Task t = u.HashFileENCAsync(Path.Combine(StandIn.TempDir(), "missing"));
        Assert.True(t.Run());
        Assert.True(t.Wait(5000));
        Assert.False(t.TaskSuccess);
        Assert.Null(t.GetResultString());
        Assert.Contains("missing", t.ResultErrorText);
    }

    [Fact]
    public void DateTime_UnixTimeTimestampDaysAndDtObjFields()
    {
        CkDateTime dt = new CkDateTime();
        // 86400 seconds is one day after the epoch.
        Assert.True(dt.SetFromUnixTime(false, 86400));
        string expected = StandIn.Sh("/usr/bin/python3", "-c \"import datetime;print(datetime.datetime.fromtimestamp(86400,datetime.timezone.utc).strftime('%Y-%m-%dT%H:%M:%SZ'))\"").Trim();
        Assert.Equal(expected, dt.GetAsTimestamp(false));
        Assert.True(dt.AddDays(1));
        // One more day: 2 × 86400 = 172800.
        Assert.Equal(172800u, dt.GetAsUnixTime(false));

        DtObj d = dt.GetDtObj(false);
        // 172800 seconds after the epoch is 1970-01-03 00:00.
        Assert.Equal((1970, 1, 3, 0), (d.Year, d.Month, d.Day, d.Hour));
        d.Day = 10;
        DtObj d2 = new DtObj();
        d2.DeSerialize(d.Serialize());
        Assert.True(dt.SetFromDtObj(d2));
        // Day 10 lies 9 days after the epoch: 9 × 86400 = 777600.
        Assert.Equal(9u * 86400, dt.GetAsUnixTime(false));

        CkDateTime copy = new CkDateTime();
        copy.DeSerialize(dt.Serialize());
        Assert.Equal("1970-01-10T00:00:00Z", copy.GetAsTimestamp(false));
    }

    [Fact]
    public void DateTime_ReadsAndWritesRfc822Iso8601AndNtpTime()
    {
        CkDateTime d = new CkDateTime();
        Assert.True(d.SetFromRfc822("Sat, 01 Jan 2000 08:00:00 -0500"));
        // 08:00 at -0500 is 13:00 UTC.
        Assert.Equal("2000-01-01T13:00:00Z", d.GetAsTimestamp(false));
        Assert.Equal("Sat, 01 Jan 2000 13:00:00 +0000", d.GetAsRfc822(false));
        Assert.Equal("2000-01-01T13:00Z", d.GetAsIso8601("YYYY-MM-DDThh:mmTZD", false));
        // Obsolete forms (RFC 5322 4.3): no day name, 2-digit year, no seconds, a named zone, a comment.
        Assert.True(d.SetFromRfc822("1 Jan 00 08:00 EST (Eastern)"));
        // EST is -0500, so this is 2000-01-01T13:00Z: 946684800 + 13 × 3600 = 946731600.
        Assert.Equal(946731600, d.GetAsUnixTime64(false));
        Assert.True(d.SetFromTimestamp("2000-01-01T15:00:00+02:00"));
        // 15:00 at +02:00 is the same instant.
        Assert.Equal(946731600, d.GetAsUnixTime64(false));
        // NTP counts from 1900: 2000-01-01T00:00:00Z is 3155673600, passed as a wrapped signed int.
        Assert.True(d.SetFromNtpTime(unchecked((int)3155673600u)));
        // 3155673600 is larger than int.MaxValue, so the unchecked cast passes 3155673600 −
        // 4294967296 = −1139293696.
        Assert.Equal("2000-01-01T00:00:00Z", d.GetAsTimestamp(false));
        Assert.False(d.SetFromRfc822("yesterday at noon"));
        // A failed parse leaves the stored time unchanged.
        Assert.Equal("2000-01-01T00:00:00Z", d.GetAsTimestamp(false));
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
        // Sorted ascending gives apple, fig, pear, so pear is at index 2.
        Assert.Equal(2, sa.Find("pear", 0));
        Assert.True(sa.Contains("fig"));
        sa.SplitAndAppend("x,y", ",");
        Assert.Equal(5, sa.Count);
        Assert.Equal("y", sa.GetString(4));
    }

    [Fact]
    public void StringArray_TrimUniqueSetsAndSerialize()
    {
        StringArray sa = new StringArray();
        sa.Trim = true;
        sa.Unique = true;
        // Trim turns " a " into "a", and Unique then drops the second "a": a, b, c*d. CRLF and LF
        // both end a line.
        sa.LoadFromText(" a \r\nb\na\nc*d\n");
        Assert.Equal(3, sa.Count);
        Assert.Equal("a", sa.GetString(0));
        // "c*" is matched as a pattern; "c*d" at index 2 is the first match.
        Assert.Equal(2, sa.FindFirstMatch("c*", 0));
        StringArray other = new StringArray();
        other.Append("b");
        other.Append("z");
        sa.Union(other);
        // b is already present, so Union adds only z.
        Assert.Equal("a,b,c*d,z", string.Join(",", Enumerable.Range(0, sa.Count).Select(sa.GetString)));
        sa.Subtract(other);
        // Subtract removes b and z; each remaining line ends with "\n".
        Assert.Equal("a\nc*d\n", sa.SaveToText());
        StringArray copy = new StringArray();
        Assert.True(copy.AppendSerialized(sa.Serialize()));
        // Pop takes the last string off the array.
        Assert.Equal("c*d", copy.Pop());
        Assert.Equal(1, copy.Count);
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
        // Searching from index 3, which equals Count, finds nothing.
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
        // February 30 is not a real date, so the date is refused.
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
        // With the default level, the one entry is one file directly in the root.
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

        // Only the entry whose expiry has passed is removed; the future entry and the no-expire
        // entry stay.
        Assert.Equal(1, c.DeleteAllExpired());
        Assert.False(c.IsCached("old"));
        Assert.Equal("fresh", c.FetchText("new"));
        Assert.False(c.LastHitExpired);
        Assert.Equal("always", c.FetchText("keep"));
        Assert.Null(c.FetchText("old"));
    }

    [Fact]
    public void Cache_LevelsAndRfc822Expiry()
    {
        string dir = StandIn.TempDir();
        Cache c = new Cache();
        c.AddRoot(dir);
        c.Level = 2;
        Assert.True(c.SaveToCacheStr("k", "Sun, 13 Dec 2099 12:00:00 GMT", "e", new byte[] { 1, 2, 3 }));
        string file = c.GetFilename("k");
        // Level 2 puts the file two directories below the root, hence three GetDirectoryName
        // calls.
        Assert.Equal(dir, Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(file))));
        Assert.Equal(new byte[] { 1, 2, 3 }, c.FetchFromCache("k"));
        Assert.Equal("e", c.LastEtagFetched);
        Assert.Equal("Sun, 13 Dec 2099 12:00:00 GMT", c.GetExpirationStr("k"));
        // Moving the expiry into the past lets DeleteAllExpired remove k.
        Assert.True(c.UpdateExpirationStr("k", "Mon, 01 Jan 2001 00:00:00 GMT"));
        Assert.Equal(1, c.DeleteAllExpired());
        Assert.True(c.SaveToCacheNoExpire("k2", "", new byte[] { 9 }));
        // k is already gone, so DeleteAll removes only k2.
        Assert.Equal(1, c.DeleteAll());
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
        // Each context indents its lines by two spaces and is closed by "--" followed by its name.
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
        // With no port in the URL, the scheme's default is used: 80 for http and 443 for https.
        Assert.Equal(80, u.Port);
        Assert.False(u.Ssl);
        Assert.True(u.ParseUrl("https://example.com"));
        Assert.Equal(443, u.Port);
        Assert.True(u.Ssl);
        // A path alone has no scheme or host, so parsing fails.
        Assert.False(u.ParseUrl("/only/a/path"));
        Assert.False(u.LastMethodSuccess);
    }
}
