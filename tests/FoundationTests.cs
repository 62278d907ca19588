using System.IO;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Global, StringBuilder, BinData, JsonObject, JsonArray, Gzip.</summary>
public class FoundationTests
{
    /// <summary>
    /// No unlock code works, and a class that is still locked refuses its work without creating any
    /// output.
    /// </summary>
    [Fact]
    public void Licence_NoCodeUnlocksAndALockedClassRefusesItsWork()
    {
        Global glob = new Global();
        Assert.False(glob.UnlockBundle("any"));
        Assert.Equal(0, glob.UnlockStatus);
        Assert.Contains("accepts no unlock code", glob.LastErrorText);

        string dir = StandIn.TempDir();
        File.WriteAllText(Path.Combine(dir, "a.txt"), "hello");
        Gzip gz = new Gzip();
        Assert.False(gz.UnlockComponent("any"));
        // A locked Gzip returns an empty array from CompressString, not null. Non-gzip input
        // returns null instead (see the refusal test).
        Assert.Empty(gz.CompressString("hello", "utf-8"));
        Assert.Contains("not unlocked", gz.LastErrorText);
        Assert.False(gz.CompressFile(Path.Combine(dir, "a.txt"), Path.Combine(dir, "a.txt.gz")));
        Assert.Contains("not unlocked", gz.LastErrorText);
        // The refusal comes before the destination file is created.
        Assert.False(File.Exists(Path.Combine(dir, "a.txt.gz")));
    }

    [Fact]
    public void StringBuilder_AppendReplaceEncodeDecode()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("Hello ");
        sb.Append("World");
        // Length counts characters: 6 + 5 = 11.
        Assert.Equal(11, sb.Length);
        // Replace returns how many occurrences it changed.
        Assert.Equal(1, sb.Replace("World", "There"));
        Assert.Equal("Hello There", sb.GetAsString());
        // Encode replaces the content with the base64 of its UTF-8 bytes, and Decode turns it back
        // in place.
        Assert.True(sb.Encode("base64", "utf-8"));
        Assert.Equal("SGVsbG8gVGhlcmU=", sb.GetAsString());
        Assert.True(sb.Decode("base64", "utf-8"));
        Assert.Equal("Hello There", sb.GetAsString());
    }

    [Fact]
    public void StringBuilder_FieldsMarksAndWords()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("a,\"b,c\",d");
        // The index is zero-based. With quotes honoured, "b,c" stays one field, and the fourth
        // argument false keeps its quote marks.
        Assert.Equal("\"b,c\"", sb.GetNth(1, ",", true, false));
        // With quotes ignored, the fields are a, "b, c" and d, so index 2 is c".
        Assert.Equal("c\"", sb.GetNth(2, ",", false, false));
        // Index 3 is past the last field, so SetNth appends a new field.
        Assert.True(sb.SetNth(3, "e", ",", true, false));
        Assert.Equal("a,\"b,c\",d,e", sb.GetAsString());

        sb.SetString("<a>1</a><b>1</b><a>21</a>");
        Assert.Equal("1", sb.GetBetween("<b>", "</b>"));
        // The search starts after "</b>", so the first <a>1</a> is skipped.
        Assert.Equal("21", sb.GetAfterBetween("</b>", "<a>", "</a>"));
        // Only text inside <a>…</a> spans is replaced, so <b>1</b> keeps its 1. The result is one
        // replacement in each span.
        Assert.Equal(2, sb.ReplaceBetween("<a>", "</a>", "1", "9"));
        Assert.Equal("<a>9</a><b>1</b><a>29</a>", sb.GetAsString());

        sb.SetString("the cat scattered");
        // Only whole words match: "scattered" contains "cat" but is left alone.
        Assert.Equal(1, sb.ReplaceWord("cat", "dog"));
        Assert.Equal("the dog scattered", sb.GetAsString());
        Assert.False(sb.ContainsWord("scat", true));
        // With true, both the returned part and the marker are cut out. Nothing follows the
        // marker, so the builder ends up empty.
        Assert.Equal("the dog", sb.GetBefore(" scattered", true));
        Assert.Equal("", sb.GetAsString());
    }

    [Fact]
    public void BinData_AppendEncodeWriteLoadCompare()
    {
        BinData bd = new BinData();
        bd.AppendString("hello", "utf-8");
        Assert.Equal(5, bd.NumBytes);
        Assert.Equal("aGVsbG8=", bd.GetEncoded("base64"));
        Assert.True(bd.AppendEncoded("0102", "hex"));
        // The bytes of "hello" followed by the two decoded hex bytes.
        byte[] expected = { 0x68, 0x65, 0x6C, 0x6C, 0x6F, 0x01, 0x02 };
        Assert.Equal(expected, bd.GetBinary());

        string p = Path.Combine(StandIn.TempDir(), "bd.bin");
        Assert.True(bd.WriteFile(p));
        Assert.Equal(expected, File.ReadAllBytes(p));
        BinData back = new BinData();
        Assert.True(back.LoadFile(p));
        Assert.True(bd.ContentsEqual(back));
        back.AppendString("x", "utf-8");
        Assert.False(bd.ContentsEqual(back));

        // base32 (RFC 4648) and base58 (Bitcoin alphabet: the bytes as one number in base 58, a '1' per leading zero byte) as python computes them.
        BinData z = new BinData();
        Assert.True(z.AppendEncoded("0000FF3C26E9", "hex"));
        // Python prints the base32 line, then the base58 line. The input has two leading zero
        // bytes, so the base58 text starts with "11".
        string[] py = StandIn.Sh("/usr/bin/python3", "-c \"import base64;b=bytes.fromhex('0000FF3C26E9');A='123456789ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz';"
            + "f=lambda n:f(n//58)+A[n%58] if n else '';print(base64.b32encode(b).decode());print('1'*(len(b)-len(b.lstrip(bytes(1))))+f(int.from_bytes(b,'big')))\"").Split('\n');
        Assert.Equal(py[0], z.GetEncoded("base32"));
        Assert.Equal(py[1], z.GetEncoded("base58"));
        // LoadEncoded replaces what back held, so equality shows the base58 text decodes to
        // exactly the six bytes.
        Assert.True(back.LoadEncoded(py[1], "base58"));
        Assert.True(z.ContentsEqual(back));

        // uu as python's binascii writes its lines (45 bytes a line; a space or, with backtick, '`' for zero), between begin and end lines.
        string[] uu = StandIn.Sh("/usr/bin/python3", "-c \"import binascii as a;b=bytes(range(50));u=lambda t:a.b2a_uu(b[:45],backtick=t)+a.b2a_uu(b[45:],backtick=t);"
            + "print(b.hex(),u(False).decode(),u(True).decode(),sep='|',end='')\"").Split('|');
        BinData want = new BinData(), u = new BinData();
        Assert.True(want.AppendEncoded(uu[0], "hex"));
        // The input is bare uu lines with spaces for zero: 50 bytes make one 45-byte line and one
        // 5-byte line.
        Assert.True(u.AppendEncoded(uu[1], "uu"));
        Assert.True(u.ContentsEqual(want));
        // Output uses backticks for zero, with a begin line, a zero-length "`" line and an end
        // line.
        Assert.Equal("begin 644 file.dat\n" + uu[2] + "`\nend\n", u.GetEncoded("uu"));

        // "none": the text's own UTF-8 bytes, and back.
        BinData n = new BinData();
        // é (U+00E9) is C3 A9 in UTF-8, so the hex is 68C3A9.
        Assert.True(n.AppendEncoded("h\u00e9", "none"));
        Assert.Equal("68C3A9", n.GetEncoded("hex"));
        Assert.Equal("h\u00e9", n.GetEncoded("none"));
    }

    [Fact]
    public void BinData_IntegersPaddingAndChunks()
    {
        BinData bd = new BinData();
        // With false the integer is written big-endian (01 02 03 04). With true below it is
        // little-endian (06 05).
        Assert.True(bd.AppendInt4(0x01020304, false));
        Assert.True(bd.AppendInt2(0x0506, true));
        // "ab" is padded with spaces up to 4 bytes: 61 62 20 20.
        Assert.True(bd.AppendPadded("ab", "utf-8", true, 4));
        Assert.Equal("0102030406056162 2020".Replace(" ", ""), bd.GetEncoded("hex"));
        // Removes the 3 bytes at offsets 1–3 (02 03 04), leaving 01 06 05 61 62 20 20.
        Assert.True(bd.RemoveChunk(1, 3));
        Assert.Equal("0106", bd.GetEncodedChunk(0, 2, "hex"));
        // Only 7 bytes remain, so 4 + 10 runs past the end. The result is null and a failed
        // LastMethodSuccess.
        Assert.Null(bd.GetEncodedChunk(4, 10, "hex"));
        Assert.False(bd.LastMethodSuccess);
        // 256 does not fit in a byte, so it is refused.
        Assert.False(bd.AppendByte(256));
    }

    [Fact]
    public void JsonObject_ReadByPathsAndBuild()
    {
        JsonObject json = new JsonObject();
        Assert.True(json.Load("{\"a\":1,\"b\":{\"c\":\"x\"},\"arr\":[1,2,3]}"));
        Assert.Equal(1, json.IntOf("a"));
        Assert.Equal("x", json.StringOf("b.c"));
        Assert.Equal(3, json.SizeOfArray("arr"));
        // Array indexes in a path are zero-based.
        Assert.Equal(2, json.IntOf("arr[1]"));
        Assert.Equal("x", json.ObjectOf("b").StringOf("c"));

        JsonObject built = new JsonObject();
        // UpdateString creates the missing "user" object on the way.
        Assert.True(built.UpdateString("user.name", "bob"));
        Assert.True(built.UpdateInt("user.age", 7));
        built.EmitCompact = true;
        Assert.Equal("{\"user\":{\"name\":\"bob\",\"age\":7}}", built.Emit());
    }

    [Fact]
    public void JsonObject_RecordsMembersAndFirebaseEvents()
    {
        JsonObject json = new JsonObject();
        Assert.True(json.Load("{\"items\":[{\"color\":{\"name\":\"red\",\"h\":0}},{\"color\":{\"name\":\"blue\",\"h\":240}}]}"));
        // The lookup is case-sensitive (true), and the found record's "color.h" comes back as a
        // string.
        Assert.Equal("240", json.FindRecordString("items", "color.name", "blue", true, "color.h"));
        // With false, "RED" matches "red".
        JsonObject rec = json.FindRecord("items", "color.name", "RED", false);
        Assert.Equal(0, rec.IntOf("color.h"));
        Assert.Null(json.FindRecord("items", "color.name", "green", true));

        JsonObject doc = new JsonObject();
        doc.UpdateString("a.b", "x");
        Assert.True(doc.FirebasePut("/a/c", "{\"d\":1}"));
        // A patch merges into /a: b is overwritten and e is added, while c stays.
        Assert.True(doc.FirebaseApplyEvent("patch", "{\"path\":\"/a\",\"data\":{\"b\":\"y\",\"e\":true}}"));
        // Putting null at a path deletes that member.
        Assert.True(doc.FirebasePut("/a/c", "null"));
        Assert.Equal("{\"a\":{\"b\":\"y\",\"e\":true}}", doc.Emit());
        Assert.False(doc.FirebaseApplyEvent("keep-alive", "{\"path\":\"/\"}"));

        Assert.True(doc.Rename("a", "z"));
        Assert.Equal(-1, doc.IndexOf("a"));
        // z.e holds the boolean merged in by the patch.
        Assert.Equal(5, doc.JsonTypeOf("z.e"));
        // Unlike UpdateString, SetStringOf does not create a missing path.
        Assert.False(doc.SetStringOf("z.missing", "v"));
        Hashtable subs = new Hashtable();
        subs.AddStr("who", "bob");
        doc.UpdateString("z.b", "hi {$who}");
        doc.UpdateString("z.empty", "");
        // {$who} is filled from the table, and true drops the empty-string member.
        Assert.Equal("{\"z\":{\"b\":\"hi bob\",\"e\":true}}", doc.EmitWithSubs(subs, true));
    }

    [Fact]
    public void JsonArray_ReadItemsAndAppend()
    {
        JsonArray arr = new JsonArray();
        Assert.True(arr.Load("[1,\"two\",true,null]"));
        Assert.Equal(4, arr.Size);
        Assert.Equal(1, arr.IntAt(0));
        Assert.Equal("two", arr.StringAt(1));
        Assert.True(arr.BoolAt(2));
        Assert.True(arr.IsNullAt(3));
        Assert.False(arr.IsNullAt(2));
        // Index -1 appends at the end.
        Assert.True(arr.AddStringAt(-1, "x"));
        arr.EmitCompact = true;
        Assert.Equal("[1,\"two\",true,null,\"x\"]", arr.Emit());
    }

    [Fact]
    public void Gzip_FilesAndStringsAgreeWithGzipTool()
    {
        string dir = StandIn.TempDir();
        string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
        string text = "hello gzip\nsecond line\n";
        File.WriteAllText(a, text);
        Gzip gz = new Gzip();
        // Each Gzip instance is unlocked on its own; the reader below needs the same call.
        StandIn.Unlocked(gz, gz.getImpl());

        Assert.True(gz.CompressFile(a, a + ".gz"), gz.LastErrorText);
        Assert.Equal(text, StandIn.Sh("gzip", "-dc " + a + ".gz"));

        File.WriteAllText(Path.Combine(dir, "t.txt"), text + "from gzip\n");
        // The gzip tool replaces t.txt with t.txt.gz.
        StandIn.Sh("gzip", Path.Combine(dir, "t.txt"));
        Assert.True(gz.UncompressFile(Path.Combine(dir, "t.txt.gz"), b), gz.LastErrorText);
        Assert.Equal(text + "from gzip\n", File.ReadAllText(b));

        byte[] c = gz.CompressString("hello", "utf-8");
        // 1F 8B is the gzip magic number that starts every member.
        Assert.Equal(new byte[] { 0x1F, 0x8B }, c[..2]);
        File.WriteAllBytes(Path.Combine(dir, "s.gz"), c);
        Assert.Equal("hello", StandIn.Sh("gzip", "-dc " + Path.Combine(dir, "s.gz")));
        Assert.Equal("hello", gz.UncompressString(c, "utf-8"));
    }

    [Fact]
    public void Gzip_HeaderNameAndCommentAgreeWithGzipTool()
    {
        string dir = StandIn.TempDir();
        string a = Path.Combine(dir, "a.txt");
        File.WriteAllText(a, "hello header");
        Gzip gz = new Gzip();
        StandIn.Unlocked(gz, gz.getImpl());
        gz.Comment = "made here";
        Assert.True(gz.CompressFile2(a, "inner.txt", Path.Combine(dir, "x.gz")));
        // -N restores the name stored in the header, so the output file is inner.txt.
        StandIn.Sh("gzip", "-d -N " + Path.Combine(dir, "x.gz"));
        Assert.Equal("hello header", File.ReadAllText(Path.Combine(dir, "inner.txt")));

        // -k keeps a.txt, and the tool stores "a.txt" as the header name.
        StandIn.Sh("gzip", "-k " + a);
        Gzip reader = new Gzip();
        StandIn.Unlocked(reader, reader.getImpl());
        Assert.True(reader.ExamineFile(a + ".gz"));
        Assert.Equal("a.txt", reader.Filename);
        Assert.Equal("hello header", reader.UncompressFileToString(a + ".gz", "utf-8"));
    }

    [Fact]
    public void Gzip_RefusesDataThatIsNotGzip()
    {
        string dir = StandIn.TempDir();
        string plain = Path.Combine(dir, "plain.txt"), dest = Path.Combine(dir, "out.txt");
        File.WriteAllText(plain, "just text, not gzip");
        Gzip gz = new Gzip();
        StandIn.Unlocked(gz, gz.getImpl());

        Assert.False(gz.UncompressFile(plain, dest));
        Assert.Contains("not gzip", gz.LastErrorText);
        // No output file is created for input that is not gzip.
        Assert.False(File.Exists(dest));
        Assert.Null(gz.UncompressString(new byte[] { 1, 2, 3, 4 }, "utf-8"));
        Assert.False(gz.LastMethodSuccess);
    }

    [Fact]
    public void Json_MalformedTextAndMissingPathsFail()
    {
        JsonObject json = new JsonObject();
        Assert.True(json.Load("{\"a\":1,\"s\":\"t\"}"));
        Assert.False(json.Load("{\"a\":"));
        Assert.NotEqual("", json.LastErrorText);

        Assert.Null(json.StringOf("a.b"));
        Assert.False(json.LastMethodSuccess);
        Assert.Contains("a.b", json.LastErrorText);
        // -1 when the member exists but is not an array.
        Assert.Equal(-1, json.SizeOfArray("s"));
        Assert.Null(json.ObjectOf("s"));

        JsonArray arr = new JsonArray();
        // Object text is refused by JsonArray.Load.
        Assert.False(arr.Load("{\"a\":1}"));
        Assert.True(arr.Load("[\"x\"]"));
        Assert.Null(arr.StringAt(5));
        Assert.False(arr.LastMethodSuccess);
    }
}
