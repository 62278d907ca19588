using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Chilkat;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Security.Tests;

/// <summary>Xml, Csv, HtmlToXml, HtmlToText, Xmp, Pdf, Rss, ServerSentEvent and ServerSideEvent.</summary>
public class DocumentMarkupTests
{
    /// <summary>Runs a python3 script (Debian's) on one file and returns its trimmed output.</summary>
    static string Py(string script, string file)
    {
        string p = Path.Combine(StandIn.TempDir(), "check.py");
        File.WriteAllText(p, script);
        // Trim drops the newline that print adds, so expectations carry none.
        return StandIn.Sh("/usr/bin/python3", p + " " + file).Trim();
    }

    [Fact]
    public void Xml_ReadsATreeAndBuildsOneThatPythonParses()
    {
        Xml x = new Xml();
        Assert.True(x.LoadXml("<root><a id=\"1\">hi</a><b>2</b></root>"));
        Assert.Equal("hi", x.GetChildContent("a"));
        Assert.Equal(2, x.GetChildIntValue("b"));
        Assert.Equal("1", x.FindChild("a").GetAttrValue("id"));
        Assert.Equal(2, x.NumChildren);

        Xml y = new Xml();
        y.Tag = "root";
        y.NewChild2("item", "v1");
        Assert.True(y.UpdateAttrAt("item", true, "k", "1"));
        y.EmitXmlDecl = false;
        Assert.StartsWith("<root>", y.GetXml());
        string p = Path.Combine(StandIn.TempDir(), "a.xml");
        Assert.True(y.SaveXml(p));
        Assert.Equal("root 1 item v1 1", Py(
            "import sys, xml.etree.ElementTree as E\n" +
            "r = E.parse(sys.argv[1]).getroot()\n" +
            "print(r.tag, len(r), r[0].tag, r[0].text, r[0].get('k'))\n", p));
    }

    [Fact]
    public void Xml_ChildHandleEditsTheSameTreeAndDisposingItKeepsTheTree()
    {
        Xml x = new Xml();
        Assert.True(x.LoadXml("<root><a>hi</a></root>"));
        Xml a = x.FindChild("a");
        // With the create flag true, UpdateAttrAt adds the missing child b under a.
        Assert.True(a.UpdateAttrAt("b", true, "k", "2"));
        // Disposing a child handle releases only the handle. The node stays in the tree.
        a.Dispose();
        Assert.Equal("hi", x.GetChildContent("a"));
        Assert.Equal("2", x.FindChild("a/b").GetAttrValue("k"));
    }

    [Fact]
    public void Xml_MalformedDocumentAndMissingChildReportFailure()
    {
        Xml x = new Xml();
        Assert.False(x.LoadXml("<root><a></root>"));
        Assert.False(x.LastMethodSuccess);
        Assert.Contains("not well-formed", x.LastErrorText);
        Assert.True(x.LoadXml("<root><a/></root>"));
        Assert.Null(x.FindChild("b"));
        // With the create flag false, a missing child makes UpdateAttrAt return false.
        Assert.False(x.UpdateAttrAt("b", false, "k", "1"));
    }

    [Fact]
    public void Xml_SortsSearchesAndTraversesInDocumentOrder()
    {
        Xml x = new Xml();
        Assert.True(x.LoadXml("<r><p n=\"10\">b</p><q>z</q><p n=\"9\">a</p><p n=\"100\">c<s>deep</s></p></r>"));
        x.SortByAttributeInt("n", true);
        // Child q has no n attribute and yields null, so the filter leaves only the p order to
        // check. Its place among the four children is not asserted.
        Assert.Equal("9 10 100", string.Join(" ", Enumerable.Range(0, 4).Select(i => x.GetChild(i).GetAttrValue("n")).Where(v => v != null)));
        x.SortRecordsByContent("p", false);
        // Descending by content, q's "z" comes first. The p holding s sorts as "c", so only its
        // own text counts and not the child's.
        Assert.Equal("z,c,b,a", string.Join(",", Enumerable.Range(0, 4).Select(i => x.GetChild(i).Content)));

        // A null start searches from the top, and passing an earlier hit resumes after it.
        Xml first = x.SearchForTag(null, "?");
        Xml next = x.SearchForTag(first, "?");
        Assert.Equal("z/c", first.Content + "/" + next.Content);
        // "d*p" matches s's "deep". Its parent is the p carrying attribute n.
        Assert.Equal("n", x.SearchForContent(null, "*", "d*p").GetParent().GetAttributeName(0));

        Chilkat.StringBuilder state = new Chilkat.StringBuilder();
        // GetSelf gives a second handle, so walking does not move x. The root tag is still "r"
        // afterwards.
        Xml walker = x.GetSelf();
        string order = "";
        while (walker.NextInTraversal2(state)) order += walker.Tag;
        Assert.Equal("qpspp", order);
        Assert.Equal("r", x.Tag);
    }

    [Fact]
    public void Xml_BinaryContentZipsAndEncryptsAndPythonInflatesZippedContent()
    {
        Xml x = new Xml();
        x.Tag = "doc";
        byte[] data = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("zip me ", 50)));
        Assert.True(x.SetBinaryContent(data, true, true, "pw"));
        Assert.Equal(data, x.GetBinaryContent(true, true, "pw"));
        // A wrong password yields an empty array, not null, so only LastMethodSuccess tells
        // failure apart from empty content.
        Assert.Empty(x.GetBinaryContent(true, true, "wrong"));
        Assert.False(x.LastMethodSuccess);
        Assert.Contains("wrong password", x.LastErrorText);

        x.Content = "hello hello hello";
        Assert.True(x.ZipContent());
        string p = Path.Combine(StandIn.TempDir(), "z.b64");
        File.WriteAllText(p, x.Content);
        // Python's wbits of -15 means raw deflate with no zlib header or checksum. So ZipContent
        // must store base64 of a bare deflate stream.
        Assert.Equal("hello hello hello", Py("import base64,sys,zlib\nprint(zlib.decompress(base64.b64decode(open(sys.argv[1]).read()), -15).decode())\n", p));
        Assert.True(x.UnzipContent());
        Assert.Equal("hello hello hello", x.Content);
    }

    [Fact]
    public void Xml_TreeEditsCdataAndDoctypeComeOutAsPythonReadsThem()
    {
        Xml x = new Xml();
        Assert.True(x.LoadXml("<!DOCTYPE r><r><a><![CDATA[1 < 2]]></a><b/></r>"));
        Assert.True(x.FindChild("a").Cdata);
        Xml other = new Xml();
        Assert.True(other.LoadXml("<t><u>moved</u></t>"));
        Assert.True(x.AddChildTree(other.ExtractChildByIndex(0)));
        // The extracted subtree is moved, not copied, so the source loses it.
        Assert.Equal(0, other.NumChildren);
        x.NewChild2("u", "second");
        x.I = 1;
        Assert.Equal("second", x.GetChildContent("u[i]"));
        Assert.True(x.FindChild("a").SwapNode(x.FindChild("b")));
        x.EmitBom = true;
        BinData bd = new BinData();
        Assert.True(x.GetXmlBd(bd));
        byte[] bytes = bd.GetBinary();
        Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, bytes.Take(3).ToArray());
        // Skips the three BOM bytes that EmitBom puts in front before decoding the text.
        string text = Encoding.UTF8.GetString(bytes, 3, bytes.Length - 3);
        Assert.Contains("<!DOCTYPE r>", text);
        Assert.Contains("<![CDATA[1 < 2]]>", text);
        string p = Path.Combine(StandIn.TempDir(), "t.xml");
        File.WriteAllBytes(p, bytes);
        // The swap turns a, b into b, a. Python's parser also accepts the file with its BOM.
        Assert.Equal("b a u u | 1 < 2", Py("import sys, xml.etree.ElementTree as E\nr = E.parse(sys.argv[1]).getroot()\nprint(*[c.tag for c in r], '|', r.find('a').text)\n", p));
    }

    const string CsvRows = "import sys, csv\nprint(list(csv.reader(open(sys.argv[1], newline=''))))\n";

    [Fact]
    public void Csv_ReadsCellsAndSavesTheEditedTable()
    {
        Csv csv = new Csv();
        // The first line becomes column names, so row 0 is bob and NumRows excludes the header.
        csv.HasColumnNames = true;
        Assert.True(csv.LoadFromString("name,age\nbob,7\namy,9\n"));
        Assert.Equal(2, csv.NumRows);
        Assert.Equal("amy", csv.GetCell(1, 0));
        Assert.Equal("7", csv.GetCellByName(0, "age"));
        Assert.True(csv.SetCell(0, 1, "8"));
        string saved = csv.SaveToString();
        Assert.Contains("bob,8", saved);
        string p = Path.Combine(StandIn.TempDir(), "t.csv");
        File.WriteAllText(p, saved);
        // Saving writes the header row back out.
        Assert.Equal("[['name', 'age'], ['bob', '8'], ['amy', '9']]", Py(CsvRows, p));
    }

    [Fact]
    public void Csv_QuotedFieldsWithCommasAndQuotesRoundTripAndBrokenQuotesFail()
    {
        Csv csv = new Csv();
        // A doubled quote inside a quoted field reads as one quote, and the quoted comma stays in
        // the cell.
        Assert.True(csv.LoadFromString("\"Smith, John\",\"He said \"\"hi\"\"\",x\n"));
        Assert.Equal("Smith, John", csv.GetCell(0, 0));
        Assert.Equal("He said \"hi\"", csv.GetCell(0, 1));
        Assert.Equal("x", csv.GetCell(0, 2));
        string p = Path.Combine(StandIn.TempDir(), "q.csv");
        File.WriteAllText(p, csv.SaveToString());
        Assert.Equal("[['Smith, John', 'He said \"hi\"', 'x']]", Py(CsvRows, p));

        // An unterminated quoted field fails the whole load.
        Assert.False(csv.LoadFromString("a,\"b\nc"));
        Assert.Contains("not closed", csv.LastErrorText);
        // Text directly after a closing quote also fails the load.
        Assert.False(csv.LoadFromString("a,\"b\"c\n"));
        // A row index past the end gives null, not an exception.
        Assert.Null(csv.GetCell(5, 0));
    }

    [Fact]
    public void Csv_SortsDeletesAndMatchesRowsAsPythonReadsTheFile()
    {
        Csv csv = new Csv();
        csv.HasColumnNames = true;
        Assert.True(csv.LoadFromString("name,age,city\nbob,7,Rome\namy,9,Oslo\nCal,8,Nice\n"));
        Assert.Equal(3, csv.NumColumns);
        // Sorting is ascending and case-insensitive. The expected amy, bob, Cal would put Cal
        // first under an ordinal, case-sensitive order.
        Assert.True(csv.SortByColumn("name", true, false));
        Assert.True(csv.DeleteColumnByName("age"));
        // After the sort, row 0 is amy.
        Assert.True(csv.SetCellByName(0, "city", "Paris"));
        Assert.False(csv.SetCellByName(0, "zip", "1"));
        // With age deleted, row 1 reads "bob,Rome". The last argument sets case sensitivity, as
        // the next two lines show.
        Assert.True(csv.RowMatches(1, "bob,*", true));
        Assert.False(csv.RowMatches(2, "cal*", true));
        Assert.True(csv.RowMatches(2, "cal*", false));
        string p = Path.Combine(StandIn.TempDir(), "s.csv");
        Assert.True(csv.SaveFile(p));
        Assert.Equal("[['name', 'city'], ['amy', 'Paris'], ['bob', 'Rome'], ['Cal', 'Nice']]", Py(CsvRows, p));
    }

    [Fact]
    public void Csv_BackslashEscapesQuotesOffAndTrimming()
    {
        Csv csv = new Csv();
        csv.EscapeBackslash = true;
        // With EscapeBackslash, a backslash-comma is a literal comma, and a backslash-quote inside
        // quotes is a literal quote.
        Assert.True(csv.LoadFromString("a\\,b,\"q\\\"x\"\n"));
        Assert.Equal("a,b", csv.GetCell(0, 0));
        Assert.Equal("q\"x", csv.GetCell(0, 1));
        csv.EscapeBackslash = false;
        csv.EnableQuotes = false;
        csv.AutoTrim = true;
        // With quotes off, the quote marks stay as text. Under the default comma delimiter the
        // whole line is one cell, and AutoTrim strips only its outer spaces.
        Assert.True(csv.LoadFromString(" \"x\" ;  y \n"));
        Assert.Equal("\"x\" ;  y", csv.GetCell(0, 0));
        csv.Delimiter = ";";
        // The new delimiter takes effect only on the next load.
        Assert.True(csv.LoadFromString(" \"x\" ;  y \n"));
        Assert.Equal("\"x\"", csv.GetCell(0, 0));
        Assert.Equal("y", csv.GetCell(0, 1));
    }

    [Fact]
    public void HtmlToXml_ConvertsHtmlToXmlThatKeepsTheText()
    {
        HtmlToXml hx = new HtmlToXml();
        // Without unlocking, the converters in these tests do not run.
        StandIn.Unlocked(hx, hx.getImpl());
        string dir = StandIn.TempDir();
        string html = "<html><body><p>Hi<br>there</p></body></html>";
        hx.Html = html;
        string xml = hx.ToXml();
        Assert.NotNull(xml);
        File.WriteAllText(Path.Combine(dir, "a.xml"), xml);
        File.WriteAllText(Path.Combine(dir, "in.html"), html);
        Assert.True(hx.ConvertFile(Path.Combine(dir, "in.html"), Path.Combine(dir, "b.xml")));
        string check = "import sys, xml.etree.ElementTree as E\n" +
            "p = E.parse(sys.argv[1]).getroot().find('body/p')\n" +
            "print(p.text, p[0].tag, p[0].tail)\n";
        // The br becomes an empty element, and "there" becomes its tail text. The in-memory and
        // file conversions must agree.
        Assert.Equal("Hi br there", Py(check, Path.Combine(dir, "a.xml")));
        Assert.Equal("Hi br there", Py(check, Path.Combine(dir, "b.xml")));
    }

    [Fact]
    public void HtmlToXml_DroppedTagsGiveUpTheirTextAndNbspIsWrittenAsSet()
    {
        HtmlToXml hx = new HtmlToXml();
        StandIn.Unlocked(hx, hx.getImpl());
        hx.Html = "<html><body><p><b>Bold</b>&nbsp;and <widget>custom</widget> <i>it</i></p></body></html>";
        hx.DropTextFormattingTags();
        hx.DropCustomTags = true;
        // Nbsp 1 writes a plain space, which is why the text reads "Bold and". Nbsp 2 below writes
        // a character reference instead.
        hx.Nbsp = 1;
        XElement p = XDocument.Parse(hx.ToXml()).Root.Element("body").Element("p");
        // Dropped tags lose their elements but keep their text in place.
        Assert.Empty(p.Elements());
        Assert.Equal("Bold and custom it", p.Value);

        // Undropping restores b and i. The widget stays dropped because DropCustomTags is still
        // true.
        hx.UndropTextFormattingTags();
        hx.Nbsp = 2;
        string xml = hx.ToXml();
        Assert.Contains("<b>Bold</b>&#xA0;and", xml);
        Assert.Equal(new[] { "b", "i" }, XDocument.Parse(xml).Root.Element("body").Element("p").Elements().Select(e => e.Name.LocalName));
    }

    [Fact]
    public void HtmlToText_ConvertsHtmlAndReadsAFileInItsCharset()
    {
        HtmlToText ht = new HtmlToText();
        StandIn.Unlocked(ht, ht.getImpl());
        ht.DecodeHtmlEntities = true;
        Assert.Contains("Hello & world", ht.ToText("<p>Hello &amp; <b>world</b></p>"));
        ht.DecodeHtmlEntities = false;
        Assert.Contains("Hello &amp; world", ht.ToText("<p>Hello &amp; <b>world</b></p>"));

        string p = Path.Combine(StandIn.TempDir(), "latin1.html");
        // The file has no charset declaration, so the argument to ReadFileToString alone decides
        // how the last byte reads.
        File.WriteAllBytes(p, new byte[] { 0x63, 0x61, 0x66, 0xE9 });
        Assert.Equal("caf\u00e9", ht.ReadFileToString(p, "iso-8859-1"));
    }

    [Fact]
    public void HtmlToText_WrapsAtTheRightMarginAndWritesLinks()
    {
        HtmlToText ht = new HtmlToText();
        StandIn.Unlocked(ht, ht.getImpl());
        ht.RightMargin = 24;
        const string html = "<p>one two three four five six seven eight</p><p><a href=\"http://x.test/a\">site</a></p>";
        // "one two three four five" is 23 characters. Adding " six" would reach 27, past the
        // margin of 24, so the line breaks there. Paragraphs are split by a blank line, and a link
        // is written as "text <url>".
        Assert.Equal("one two three four five\nsix seven eight\n\nsite <http://x.test/a>\n", ht.ToText(html));
        ht.SuppressLinks = true;
        // SuppressLinks keeps the link text and drops the URL.
        Assert.EndsWith("\n\nsite\n", ht.ToText(html));
    }

    /// <summary>A 1x1 grayscale baseline JPEG, optionally with an XMP packet in an APP1 segment after SOI.</summary>
    static byte[] Jpeg(string xmpPacket = null)
    {
        byte[] img = Convert.FromHexString("FFD8FFDB004300" + string.Concat(Enumerable.Repeat("01", 64))
            + "FFC0000B080001000101011100"
            + "FFC40014" + "0001" + string.Concat(Enumerable.Repeat("00", 16))
            + "FFC40014" + "1001" + string.Concat(Enumerable.Repeat("00", 16))
            + "FFDA000801010000003F00" + "3F" + "FFD9");
        if (xmpPacket == null) return img;
        byte[] body = Encoding.UTF8.GetBytes("http://ns.adobe.com/xap/1.0/\0" + xmpPacket);
        // The APP1 length is big-endian and counts its own two bytes but not the marker. The
        // 29-byte namespace header plus a 100-byte packet gives 131, written as 0x00 0x83. The
        // byte casts keep only the low 8 bits of each half.
        byte[] app1 = new byte[] { 0xFF, 0xE1, (byte)((body.Length + 2) >> 8), (byte)(body.Length + 2) }.Concat(body).ToArray();
        // The segment goes straight after the 2-byte SOI, so the XMP packet is the first segment
        // that readers meet.
        return img.Take(2).Concat(app1).Concat(img.Skip(2)).ToArray();
    }

    /// <summary>Python's reading of a JPEG: the dc:title of each XMP APP1 packet, and the non-XMP segments in hex.</summary>
    const string PyXmp = @"
import sys, xml.etree.ElementTree as ET
d = open(sys.argv[1], 'rb').read(); p = 2; hdr = b'http://ns.adobe.com/xap/1.0/\x00'; other = []
while d[p + 1] != 0xDA:
    n = int.from_bytes(d[p + 2:p + 4], 'big'); seg = d[p:p + 2 + n]
    if seg[1] == 0xE1 and seg[4:4 + len(hdr)] == hdr:
        t = ET.fromstring(seg[4 + len(hdr):].decode('utf-8').split('?>', 1)[1].rsplit('<?xpacket', 1)[0])
        print('title=' + t.find('.//{http://purl.org/dc/elements/1.1/}title').text)
    else: other.append(seg.hex())
    p += 2 + n
print('rest=' + ''.join(other) + d[p:].hex())
";

    [Fact]
    public void Xmp_AddsATitleToAJpegAndReadsItBack()
    {
        string dir = StandIn.TempDir(), src = Path.Combine(dir, "in.jpg"), dst = Path.Combine(dir, "out.jpg");
        File.WriteAllBytes(src, Jpeg());
        Xmp xmp = new Xmp();
        StandIn.Unlocked(xmp, xmp.getImpl());
        Assert.True(xmp.LoadAppFile(src), xmp.LastErrorText);
        Assert.Equal(0, xmp.NumEmbedded);
        Xml x = xmp.NewXmp();
        Assert.True(xmp.AddSimpleStr(x, "dc:title", "Test"), xmp.LastErrorText);
        Assert.True(xmp.Append(x));
        Assert.True(xmp.SaveAppFile(dst), xmp.LastErrorText);

        File.WriteAllText(Path.Combine(dir, "xmp.py"), PyXmp);
        string py = StandIn.Sh("/usr/bin/python3", Path.Combine(dir, "xmp.py") + " " + dst);
        // The expected tail is the source image minus its SOI. This proves that saving adds only
        // the XMP segment and leaves every other segment and the scan data byte-for-byte
        // unchanged. Sh output is not trimmed here, so the final newline is part of the
        // expectation.
        Assert.Equal("title=Test\nrest=" + Convert.ToHexString(Jpeg().Skip(2).ToArray()).ToLowerInvariant() + "\n", py);

        Xmp back = new Xmp();
        StandIn.Unlocked(back, back.getImpl());
        Assert.True(back.LoadAppFile(dst), back.LastErrorText);
        Assert.Equal(1, back.NumEmbedded);
        Assert.Equal("Test", back.GetSimpleStr(back.GetEmbedded(0), "dc:title"));
    }

    [Fact]
    public void Xmp_Rules_AttributeForm_EditReplacesThePacket_NotAJpeg_Locked()
    {
        string dir = StandIn.TempDir(), src = Path.Combine(dir, "in.jpg"), dst = Path.Combine(dir, "out.jpg");
        // Another tool's packet: the value as an attribute, Dublin Core under another prefix.
        File.WriteAllBytes(src, Jpeg("<?xpacket begin='' id='W5M0MpCehiHzreSzNTczkc9d'?><x:xmpmeta xmlns:x='adobe:ns:meta/'>"
            + "<rdf:RDF xmlns:rdf='http://www.w3.org/1999/02/22-rdf-syntax-ns#'><rdf:Description rdf:about=''"
            + " xmlns:d='http://purl.org/dc/elements/1.1/' d:title='Old &amp; gray'/></rdf:RDF></x:xmpmeta><?xpacket end='w'?>"));
        Xmp xmp = new Xmp();
        StandIn.Unlocked(xmp, xmp.getImpl());
        Assert.True(xmp.LoadAppFile(src));
        Assert.Equal(1, xmp.NumEmbedded);
        Xml x = xmp.GetEmbedded(0);
        // The value is stored as an attribute under the prefix d, but it is read through the dc:
        // name, so lookup goes by namespace. The &amp; entity comes back decoded.
        Assert.Equal("Old & gray", xmp.GetSimpleStr(x, "dc:title"));
        Assert.Null(xmp.GetEmbedded(1));
        Assert.Null(xmp.GetSimpleStr(x, "dc:creator"));

        // Adding a title that already exists replaces it instead of adding a second packet, as the
        // single embedded packet after reload shows.
        Assert.True(xmp.AddSimpleStr(x, "dc:title", "New"));
        Assert.True(xmp.SaveAppFile(dst));
        Xmp back = new Xmp();
        StandIn.Unlocked(back, back.getImpl());
        Assert.True(back.LoadAppFile(dst));
        Assert.Equal(1, back.NumEmbedded);
        Assert.Equal("New", back.GetSimpleStr(back.GetEmbedded(0), "dc:title"));

        File.WriteAllText(Path.Combine(dir, "a.txt"), "not a jpeg");
        Assert.False(back.LoadAppFile(Path.Combine(dir, "a.txt")));
        Assert.Contains("Not a JPEG", back.LastErrorText);

        Xmp locked = new Xmp();
        // An arbitrary unlock code fails, and every load on this object then fails. This is why
        // the other tests call StandIn.Unlocked first.
        Assert.False(locked.UnlockComponent("any"));
        Assert.False(locked.LoadAppFile(src));
        Assert.Contains("not unlocked", locked.LastErrorText);
    }

    [Fact]
    public void Xmp_ArraysStructsAndIntsRoundTripThroughABuffer()
    {
        Xmp xmp = new Xmp();
        StandIn.Unlocked(xmp, xmp.getImpl());
        // The second argument is a file-type hint. "jpg" and ".jpeg" are both accepted, and "png"
        // is refused further down.
        Assert.True(xmp.LoadFromBuffer(Jpeg(), "jpg"), xmp.LastErrorText);
        Xml x = xmp.NewXmp();
        StringArray subjects = new StringArray();
        subjects.Append("red");
        subjects.Append("blue");
        Assert.True(xmp.AddArray(x, "seq", "dc:subject", subjects));
        Assert.True(xmp.AddStructProp(x, "Iptc4xmpCore:CreatorContactInfo", "Iptc4xmpCore:CiEmailWork", "a@b.test"));
        Assert.True(xmp.AddSimpleInt(x, "tiff:Orientation", 6));
        Assert.True(xmp.Append(x));
        byte[] saved = xmp.SaveToBuffer();

        Xmp back = new Xmp();
        StandIn.Unlocked(back, back.getImpl());
        Assert.True(back.LoadFromBuffer(saved, ".jpeg"));
        Xml y = back.GetEmbedded(0);
        StringArray got = back.GetArray(y, "dc:subject");
        Assert.Equal(new[] { "red", "blue" }, new[] { got.GetString(0), got.GetString(1) });
        Assert.Equal("a@b.test", back.GetStructValue(y, "Iptc4xmpCore:CreatorContactInfo", "Iptc4xmpCore:CiEmailWork"));
        Assert.Equal(6, back.GetSimpleInt(y, "tiff:Orientation"));
        Assert.True(back.RemoveArray(y, "dc:subject"));
        Assert.Null(back.GetArray(y, "dc:subject"));
        Assert.False(back.LoadFromBuffer(saved, "png"));
    }

    static string MakePdf(string dir)
    {
        PdfDocumentBuilder b = new PdfDocumentBuilder();
        PdfDocumentBuilder.AddedFont font = b.AddStandard14Font(Standard14Font.Helvetica);
        b.AddPage(595, 842).AddText("Hello PDF World", 12, new UglyToad.PdfPig.Core.PdfPoint(72, 720), font);
        PdfPageBuilder page2 = b.AddPage(595, 842);
        page2.AddText("Second page", 12, new UglyToad.PdfPig.Core.PdfPoint(72, 720), font);
        page2.AddText("last line", 12, new UglyToad.PdfPig.Core.PdfPoint(72, 700), font);
        string p = Path.Combine(dir, "doc.pdf");
        File.WriteAllBytes(p, b.Build());
        return p;
    }

    [Fact]
    public void Pdf_OpensAndExtractsPageText()
    {
        Pdf pdf = new Pdf();
        Assert.True(pdf.Open(MakePdf(StandIn.TempDir())), pdf.LastErrorText);
        Assert.Equal(2, pdf.NumPages);
        StringArray sa = new StringArray();
        // Pages are numbered from 1. Each text line on page 2 becomes one entry.
        Assert.True(pdf.ExtractPageTextSa(2, sa), pdf.LastErrorText);
        Assert.Equal(2, sa.Count);
        Assert.Equal("Second page", sa.GetString(0));
        Assert.Equal("last line", sa.GetString(1));
        string contents = pdf.GetPageContents(1);
        // The contents are the raw page stream as the PdfPig writer produced it, with the text in
        // hex-string form.
        Assert.StartsWith("BT\n/F1 12 Tf\n72 720 Td\n", contents);
        Assert.Contains("<48656C6C6F> Tj", contents);
        Assert.Equal(0, pdf.NumSignatures);
    }

    [Fact]
    public void Pdf_PagesAreNumberedFromOne()
    {
        Pdf pdf = new Pdf();
        Assert.True(pdf.Open(MakePdf(StandIn.TempDir())));
        StringArray sa = new StringArray();
        Assert.False(pdf.ExtractPageTextSa(0, sa));
        Assert.Contains("out of range", pdf.LastErrorText);
        // Past the last page, GetPageContents returns null instead of failing.
        Assert.Null(pdf.GetPageContents(3));
        Assert.True(pdf.ExtractPageTextSa(1, sa));
        Assert.Equal("Hello PDF World", sa.GetString(0));
    }

    [Fact]
    public void Pdf_ObjectsByPathAndAnUnsignedFileHasNoSigner()
    {
        Pdf pdf = new Pdf();
        BinData bd = new BinData();
        Assert.True(bd.LoadFile(MakePdf(StandIn.TempDir())));
        Assert.True(pdf.OpenBd(bd), pdf.LastErrorText);
        // Object paths start at the trailer's /Root and return values in PDF syntax, so a name
        // keeps its slash.
        Assert.Equal("/Catalog", pdf.GetObjectInfo("/Root/Type"));
        Assert.Equal("2", pdf.GetObjectInfo("/Root/Pages/Count"));
        Assert.Null(pdf.GetObjectInfo("/Root/Nothing"));
        // A file with no signatures does not verify, so false here does not mean a bad signature.
        Assert.False(pdf.VerifySignatures());
        Assert.Contains("no signatures", pdf.LastErrorText);
        Assert.False(pdf.GetSignerCert(0, new Cert()));
    }

    const string Feed = "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>News &amp; Notes</title>"
        + "<link>http://example.com/</link><item><title>First</title></item><item><title>Second</title></item></channel></rss>";

    [Fact]
    public void Rss_ParsesAFeed()
    {
        Rss rss = new Rss();
        Assert.True(rss.LoadRssString(Feed), rss.LastErrorText);
        Assert.Equal(1, rss.NumChannels);
        Rss ch = rss.GetChannel(0);
        // Entities in feed text come back decoded.
        Assert.Equal("News & Notes", ch.GetString("title"));
        Assert.Equal(2, ch.NumItems);
        Assert.Equal("Second", ch.GetItem(1).GetString("title"));
    }

    [Fact]
    public void Rss_BuildsAFeedThatParsesBack()
    {
        Rss rss = new Rss();
        rss.NewRss();
        Rss ch = rss.AddNewChannel();
        ch.SetString("title", "Built <feed>");
        ch.AddNewItem().SetString("title", "One");
        ch.AddNewItem().SetString("title", "Two");
        string xml = rss.ToXmlString();

        XElement root = XDocument.Parse(xml).Root;
        Assert.Equal("2.0", (string)root.Attribute("version"));
        // The < in the title has to be escaped on output for XDocument to parse it and return it
        // intact.
        Assert.Equal("Built <feed>", root.Element("channel").Element("title").Value);
        Assert.Equal(new[] { "One", "Two" }, root.Element("channel").Elements("item").Select(i => i.Element("title").Value));
        Rss back = new Rss();
        Assert.True(back.LoadRssString(xml));
        Assert.Equal("Two", back.GetChannel(0).GetItem(1).GetString("title"));
    }

    [Fact]
    public void Rss_DatesIntsAndIndexedTags()
    {
        Rss rss = new Rss();
        Assert.True(rss.LoadRssString(Feed));
        Rss ch = rss.GetChannel(0);
        ch.SetDateStr("pubDate", "2009-03-22T00:43:06Z");
        // An ISO 8601 input is stored in the RFC 822 form that RSS uses, in GMT.
        Assert.Equal("Sun, 22 Mar 2009 00:43:06 GMT", ch.GetDateStr("pubDate"));
        Assert.True(ch.MSetString("category", 0, "a"));
        Assert.True(ch.MSetString("category", 1, "b"));
        // An index may extend the list only by one. With indexes 0 and 1 set, index 3 is refused
        // and the count stays 2.
        Assert.False(ch.MSetString("category", 3, "x"));
        Assert.Equal(2, ch.GetCount("category"));
        Assert.Equal("b", ch.MGetString("category", 1));
        ch.SetInt("ttl", 60);
        Assert.Equal(60, ch.GetInt("ttl"));
    }

    [Fact]
    public void Rss_Rules_MissingPartsAndNotAFeed()
    {
        Rss rss = new Rss();
        Assert.True(rss.LoadRssString(Feed));
        Rss ch = rss.GetChannel(0);
        Assert.Null(ch.GetItem(2));
        // A missing tag gives null and clears LastMethodSuccess.
        Assert.Null(ch.GetString("description"));
        Assert.False(ch.LastMethodSuccess);
        Assert.Null(rss.GetChannel(1));
        // A document whose root is not rss is rejected.
        Assert.False(rss.LoadRssString("<feed><title>x</title></feed>"));
        Assert.Contains("Not an RSS document", rss.LastErrorText);
    }

    [Fact]
    public void ServerSentEvent_And_ServerSideEvent_LoadAnEvent()
    {
        // Both event classes must read the same text into the same four fields.
        const string text = "event: ping\ndata: hello\nid: 7\nretry: 3000\n";
        ServerSentEvent sent = new ServerSentEvent();
        Assert.True(sent.LoadEvent(text));
        Assert.Equal(("ping", "hello", "7", 3000), (sent.EventName, sent.Data, sent.LastEventId, sent.Retry));
        ServerSideEvent side = new ServerSideEvent();
        Assert.True(side.LoadEvent(text));
        Assert.Equal(("ping", "hello", "7", 3000), (side.EventName, side.Data, side.LastEventId, side.Retry));
    }

    [Fact]
    public void ServerSentEvent_Rules_MultiLineData_Comments_BadRetry_EndOfEvent()
    {
        ServerSentEvent ev = new ServerSentEvent();
        // The comment line is skipped. "data:line two" needs no space, and a bare "data" adds an
        // empty line. "12s" is not a number, so Retry stays 0. The id keeps everything after the
        // first colon. The blank line ends the event, so "next event" is never read.
        Assert.True(ev.LoadEvent(": keep-alive\r\ndata: line one\r\ndata:line two\r\ndata\r\nretry: 12s\r\nid: a:b\r\n\r\ndata: next event\r\n"));
        Assert.Equal("line one\nline two\n", ev.Data);
        Assert.Equal("a:b", ev.LastEventId);
        Assert.Equal(0, ev.Retry);
        // The text has no event field, so the name is empty rather than null.
        Assert.Equal("", ev.EventName);
    }
}
