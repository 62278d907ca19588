using System.IO;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group D of JOBS.md, first half: Xml, Csv, HtmlToXml, HtmlToText.</summary>
public class DocumentTests
{
    /// <summary>Runs a python3 script (Debian's) on one file and returns its trimmed output.</summary>
    static string Py(string script, string file)
    {
        string p = Path.Combine(StandIn.TempDir(), "check.py");
        File.WriteAllText(p, script);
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
        Assert.True(a.UpdateAttrAt("b", true, "k", "2"));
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
        Assert.False(x.UpdateAttrAt("b", false, "k", "1"));
    }

    const string CsvRows = "import sys, csv\nprint(list(csv.reader(open(sys.argv[1], newline=''))))\n";

    [Fact]
    public void Csv_ReadsCellsAndSavesTheEditedTable()
    {
        Csv csv = new Csv();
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
        Assert.Equal("[['name', 'age'], ['bob', '8'], ['amy', '9']]", Py(CsvRows, p));
    }

    [Fact]
    public void Csv_QuotedFieldsWithCommasAndQuotesRoundTripAndBrokenQuotesFail()
    {
        Csv csv = new Csv();
        Assert.True(csv.LoadFromString("\"Smith, John\",\"He said \"\"hi\"\"\",x\n"));
        Assert.Equal("Smith, John", csv.GetCell(0, 0));
        Assert.Equal("He said \"hi\"", csv.GetCell(0, 1));
        Assert.Equal("x", csv.GetCell(0, 2));
        string p = Path.Combine(StandIn.TempDir(), "q.csv");
        File.WriteAllText(p, csv.SaveToString());
        Assert.Equal("[['Smith, John', 'He said \"hi\"', 'x']]", Py(CsvRows, p));

        Assert.False(csv.LoadFromString("a,\"b\nc"));
        Assert.Contains("not closed", csv.LastErrorText);
        Assert.False(csv.LoadFromString("a,\"b\"c\n"));
        Assert.Null(csv.GetCell(5, 0));
    }

    [Fact]
    public void HtmlToXml_ConvertsHtmlToXmlThatKeepsTheText()
    {
        HtmlToXml hx = new HtmlToXml();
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
        Assert.Equal("Hi br there", Py(check, Path.Combine(dir, "a.xml")));
        Assert.Equal("Hi br there", Py(check, Path.Combine(dir, "b.xml")));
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
        File.WriteAllBytes(p, new byte[] { 0x63, 0x61, 0x66, 0xE9 });
        Assert.Equal("caf\u00e9", ht.ReadFileToString(p, "iso-8859-1"));
    }
}
