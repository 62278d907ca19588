using System;
using System.IO;
using System.Linq;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group B of JOBS.md, part one: Crypt2 (encryption, hashing, Task/TaskChain), Prng, SecureString, Charset.</summary>
public class CryptoUtilityTests
{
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
        c.EncodingMode = "hex_lower";

        Task t = c.HashFileENCAsync(a);
        Assert.True(t.Run());
        Assert.True(t.Wait(5000));
        Assert.True(t.Finished);
        Assert.True(t.TaskSuccess);
        Assert.Equal(StandIn.Sh("sha256sum", a).Split(' ')[0], t.GetResultString());

        TaskChain chain = new TaskChain();
        Assert.True(chain.Append(c.HashFileENCAsync(a)));
        Assert.True(chain.Append(c.HashFileENCAsync(b)));
        Assert.Equal(2, chain.NumTasks);
        Assert.True(chain.Run());
        Assert.True(chain.Wait(5000));
        Assert.True(chain.Finished);
        Assert.Equal(StandIn.Sh("sha256sum", b).Split(' ')[0], chain.GetTask(1).GetResultString());
    }

    [Fact]
    public void Prng_GivesRandomDataOfTheAskedShape()
    {
        Prng p = new Prng();
        string hex = p.GenRandom(16, "hex");
        Assert.Matches("^[0-9A-Fa-f]{32}$", hex);
        Assert.NotEqual(hex, p.GenRandom(16, "hex"));
        int[] ints = Enumerable.Range(0, 200).Select(_ => p.RandomInt(1, 6)).ToArray();
        Assert.All(ints, i => Assert.InRange(i, 1, 6));
        Assert.Equal(6, ints.Distinct().Count());
        Assert.Matches("^[0-9a-z]{12}$", p.RandomString(12, true, true, false));
        byte[] r = p.GenRandomBytes(16);
        Assert.Equal(16, r.Length);
        Assert.NotEqual(r, p.GenRandomBytes(16));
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
        s.ReadOnly = true;
        Assert.False(s.Append("more"));
        Assert.Equal("secret", s.Access());
        Assert.False(s.VerifyHash(StandIn.Sh("sha256sum", "-", "secreT").Split(' ')[0], "hex"));
    }

    [Fact]
    public void Charset_ConvertsUtf8ToLatin1AndDecodesEntities()
    {
        Charset cs = new Charset();
        StandIn.Unlocked(cs, cs.getImpl());
        cs.FromCharset = "utf-8";
        cs.ToCharset = "iso-8859-1";
        Assert.Equal(new byte[] { 0x63, 0x61, 0x66, 0xE9 }, cs.ConvertData(new byte[] { 0x63, 0x61, 0x66, 0xC3, 0xA9 }));
        Assert.Equal(65001, cs.CharsetToCodePage("utf-8"));
        Assert.Equal("<b>", cs.HtmlDecodeToStr("&lt;b&gt;"));
    }

    [Fact]
    public void Crypt2_WrongKeyOrIvDoesNotGiveThePlaintext()
    {
        string enc = Aes().EncryptStringENC("Hello World");
        Crypt2 wrongKey = Aes();
        wrongKey.SetEncodedKey("FF" + KeyHex.Substring(2), "hex");
        Assert.NotEqual("Hello World", wrongKey.DecryptStringENC(enc));
        Crypt2 wrongIv = Aes();
        wrongIv.SetEncodedIV("00" + IvHex.Substring(2), "hex");
        string s = wrongIv.DecryptStringENC(enc);
        Assert.NotNull(s);
        Assert.NotEqual("Hello World", s);
    }

    [Fact]
    public void LockedClassesRefuseTheirWorkAndAFailedTaskSaysWhy()
    {
        Crypt2 c = new Crypt2();
        Assert.False(c.UnlockComponent("anything"));
        c.SetEncodedKey(KeyHex, "hex");
        Assert.Null(c.EncryptStringENC("Hello World"));
        Assert.Contains("not unlocked", c.LastErrorText);
        Assert.Null(c.HashFileENCAsync("/etc/hostname"));
        Assert.Contains("not unlocked", c.LastErrorText);

        Charset cs = new Charset();
        Assert.Null(cs.HtmlDecodeToStr("&lt;"));
        Assert.Contains("not unlocked", cs.LastErrorText);

        Crypt2 u = new Crypt2();
        StandIn.Unlocked(u, u.getImpl());
        Task t = u.HashFileENCAsync(Path.Combine(StandIn.TempDir(), "missing"));
        Assert.True(t.Run());
        Assert.True(t.Wait(5000));
        Assert.False(t.TaskSuccess);
        Assert.Null(t.GetResultString());
        Assert.Contains("missing", t.ResultErrorText);
    }
}
