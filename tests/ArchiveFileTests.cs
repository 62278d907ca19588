using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Compression, Bz2, UnixCompress, ZipCrc, Zip, ZipEntry, Tar, Stream, FileAccess, DirTree.</summary>
public class ArchiveFileTests
{
    const string Py = "/usr/bin/python3";

    /// <summary>Deterministic mixed data: repeated text then random bytes, enough to fill an LZW table.</summary>
    static byte[] Mixed(int randomBytes)
    {
        // Precedence makes this (i * 7919) % 1000, so i = 1 gives 919 and i = 2 gives 838; the
        // lines repeat enough to compress well while the noise does not.
        byte[] text = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Range(0, 2000).Select(i => "line " + i * 7919 % 1000 + " of the archive test\n")));
        byte[] noise = new byte[randomBytes];
        // The fixed seed makes Mixed(n) return the same bytes on every call, which the Bz2 test
        // relies on when it calls Mixed(100) twice and compares.
        new Random(7).NextBytes(noise);
        return text.Concat(noise).ToArray();
    }

    /// <summary>A folder "tree" holding a.txt and sub/b.txt; returns its path.</summary>
    static string Tree(string parent)
    {
        string tree = Path.Combine(parent, "tree");
        Directory.CreateDirectory(Path.Combine(tree, "sub"));
        File.WriteAllText(Path.Combine(tree, "a.txt"), "one");
        File.WriteAllText(Path.Combine(tree, "sub", "b.txt"), "two");
        return tree;
    }

    /// <summary>
    /// Splits on newline, drops empty lines and sorts ordinally; duplicates are kept.
    /// </summary>
    static string[] Lines(string s) => s.Split('\n', StringSplitOptions.RemoveEmptyEntries).OrderBy(x => x, StringComparer.Ordinal).ToArray();

    [Fact]
    public void Compression_DeflateRoundTripsAndPythonReadsIt()
    {
        Compression c = new Compression();
        StandIn.Unlocked(c, c.getImpl());
        c.Algorithm = "deflate";
        c.EncodingMode = "base64";
        string text = "hello hello hello, deflated";
        string b64 = c.CompressStringENC(text);
        // The "deflate" algorithm yields a raw deflate stream with no zlib header or checksum, so
        // Python has to be told so with a window of -15; plain zlib.decompress would reject it.
        Assert.Equal(text, StandIn.Sh(Py, "-c \"import base64,sys,zlib; sys.stdout.write(zlib.decompress(base64.b64decode(sys.stdin.read()),-15).decode())\"", b64));
        Assert.Equal(text, c.DecompressStringENC(b64));

        byte[] data = Mixed(1000);
        byte[] packed = c.CompressBytes(data);
        Assert.True(packed.Length < data.Length);
        Assert.Equal(data, c.DecompressBytes(packed));
    }

    [Theory]
    [InlineData("zlib", "zlib.decompress")]
    [InlineData("bzip2", "bz2.decompress")]
    public void Compression_OtherAlgorithmsAreWhatPythonReads(string algorithm, string pythonCall)
    {
        Compression c = new Compression();
        StandIn.Unlocked(c, c.getImpl());
        c.Algorithm = algorithm;
        c.EncodingMode = "hex";
        string hex = c.CompressStringENC("abc abc abc");
        Assert.Equal("abc abc abc", StandIn.Sh(Py, "-c \"import binascii,bz2,sys,zlib; sys.stdout.write(" + pythonCall + "(binascii.unhexlify(sys.stdin.read().strip())).decode())\"", hex));
        Assert.Equal("abc abc abc", c.DecompressStringENC(hex));
    }

    [Fact]
    public void Compression_StreamedPiecesJoinToOneStreamBothWays()
    {
        Compression c = new Compression();
        StandIn.Unlocked(c, c.getImpl());
        c.Algorithm = "zlib";
        byte[] data = Mixed(3000);
        MemoryStream packed = new MemoryStream();
        packed.Write(c.BeginCompressBytes(data[..1000]));
        packed.Write(c.MoreCompressBytes(data[1000..2000]));
        packed.Write(c.MoreCompressBytes(data[2000..]));
        packed.Write(c.EndCompressBytes());
        string hex = StandIn.Sh(Py, "-c \"import sys,zlib; sys.stdout.write(zlib.decompress(bytes.fromhex(sys.stdin.read())).hex())\"", Convert.ToHexString(packed.ToArray()));
        // Python's hex() is lower case and Convert.ToHexString is upper case, hence the case
        // change before comparing.
        Assert.Equal(Convert.ToHexString(data), hex.ToUpperInvariant());

        byte[] z = packed.ToArray();
        MemoryStream back = new MemoryStream();
        // The compressed data is cut at an arbitrary midpoint to show the decompressor keeps its
        // state across pieces whatever the boundary.
        back.Write(c.BeginDecompressBytes(z[..(z.Length / 2)]));
        back.Write(c.MoreDecompressBytes(z[(z.Length / 2)..]));
        back.Write(c.EndDecompressBytes());
        Assert.Equal(data, back.ToArray());
        // After EndCompressBytes the streaming session is over, so a further MoreCompressBytes
        // returns nothing and the error names the missing BeginCompress.
        Assert.Empty(c.MoreCompressBytes(data));
        Assert.Contains("BeginCompress", c.LastErrorText);
    }

    [Fact]
    public void Bz2_FilesAndMemoryAgreeWithBzip2()
    {
        Bz2 bz = new Bz2();
        StandIn.Unlocked(bz, bz.getImpl());
        string dir = StandIn.TempDir();
        string a = Path.Combine(dir, "a.txt");
        File.WriteAllText(a, string.Concat(Enumerable.Repeat("bzip2 me please\n", 500)));
        Assert.True(bz.CompressFile(a, a + ".bz2"), bz.LastErrorText);
        Assert.Equal(File.ReadAllText(a), StandIn.Sh("bzip2", "-dc " + a + ".bz2"));

        string b = Path.Combine(dir, "b.bin");
        File.WriteAllBytes(b, Mixed(5000));
        StandIn.Sh("bzip2", "-k " + b);
        Assert.True(bz.UncompressFile(b + ".bz2", b + ".out"), bz.LastErrorText);
        Assert.Equal(File.ReadAllBytes(b), File.ReadAllBytes(b + ".out"));

        byte[] packed = bz.CompressMemory(Mixed(100));
        // A bzip2 stream starts with the magic "BZh".
        Assert.Equal("BZh", Encoding.ASCII.GetString(packed, 0, 3));
        Assert.Equal(Mixed(100), bz.UncompressMemory(packed));
    }

    /// <summary>200 KB of mixed data takes the LZW codes through every width up to 16 bits and a full table.</summary>
    [Fact]
    public void UnixCompress_DotZFilesReadByGzip()
    {
        UnixCompress uc = new UnixCompress();
        StandIn.Unlocked(uc, uc.getImpl());
        string dir = StandIn.TempDir();
        string a = Path.Combine(dir, "a.bin");
        byte[] data = Mixed(200000);
        File.WriteAllBytes(a, data);
        Assert.True(uc.CompressFile(a, Path.Combine(dir, "x.Z")), uc.LastErrorText);
        Assert.True(uc.UncompressFile(Path.Combine(dir, "x.Z"), Path.Combine(dir, "back.bin")), uc.LastErrorText);
        Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "back.bin")));
        // gzip -d removes x.Z and writes "x", so this must come after the library's own
        // UncompressFile of the same file.
        StandIn.Sh("gzip", "-d " + Path.Combine(dir, "x.Z"));
        Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "x")));

        byte[] z = uc.CompressString("to be or not to be, to be", "utf-8");
        // Every .Z stream starts with the two magic bytes 1F 9D.
        Assert.Equal(new byte[] { 0x1F, 0x9D }, z.Take(2).ToArray());
        Assert.Equal("to be or not to be, to be", uc.UncompressString(z, "utf-8"));
    }

    [Fact]
    public void ZipCrc_AllFormsGiveTheCheckValue()
    {
        ZipCrc crc = new ZipCrc();
        byte[] check = Encoding.ASCII.GetBytes("123456789");
        string file = Path.Combine(StandIn.TempDir(), "c.txt");
        File.WriteAllBytes(file, check);
        // 0xCBF43926 is the standard CRC-32 check value for the ASCII string "123456789"; each API
        // form must reach it.
        Assert.Equal(0xCBF43926u, crc.CrcString("123456789", "utf-8"));
        Assert.Equal(0xCBF43926u, crc.CalculateCrc(check));
        crc.BeginStream();
        // The split is uneven (4 + 5 bytes) to show the running CRC does not depend on where the
        // data is cut.
        crc.MoreData(check.Take(4).ToArray());
        crc.MoreData(check.Skip(4).ToArray());
        Assert.Equal(0xCBF43926u, crc.EndStream());
        Assert.Equal(0xCBF43926u, crc.FileCrc(file));
        // ToHex takes an int and the check value exceeds int.MaxValue, so the bits are
        // reinterpreted with unchecked.
        Assert.Equal("CBF43926", crc.ToHex(unchecked((int)0xCBF43926u)));
    }

    [Fact]
    public void Zip_WritesWhatUnzipListsAndReadsWhatZipWrites()
    {
        string dir = StandIn.TempDir();
        string tree = Tree(dir);
        string p = Path.Combine(dir, "made.zip");
        Zip zip = new Zip();
        StandIn.Unlocked(zip, zip.getImpl());
        Assert.True(zip.NewZip(p));
        Assert.NotNull(zip.AppendString("a.txt", "hello"));
        Assert.NotNull(zip.AppendString("d/b.txt", "world"));
        Assert.True(zip.AppendFiles(tree + "/*", true), zip.LastErrorText);
        Assert.True(zip.WriteZipAndClose(), zip.LastErrorText);
        Assert.Equal(new[] { "a.txt", "d/b.txt", "a.txt", "sub/", "sub/b.txt" }.OrderBy(x => x, StringComparer.Ordinal), Lines(StandIn.Sh("unzip", "-Z1 " + p)));
        Assert.Equal("world", StandIn.Sh("unzip", "-p " + p + " d/b.txt"));

        string theirs = Path.Combine(dir, "theirs.zip");
        // Zipping "." from inside the tree gives entry names with no "tree/" prefix: a.txt, sub/
        // and sub/b.txt.
        StandIn.Sh("sh", "-c \"cd " + tree + " && zip -qr " + theirs + " .\"");
        Zip r = new Zip();
        StandIn.Unlocked(r, r.getImpl());
        Assert.True(r.OpenZip(theirs), r.LastErrorText);
        Assert.Equal(3, r.NumEntries);
        Assert.Equal("two", r.GetEntryByName("sub/b.txt").UnzipToString(0, "utf-8"));
        string outDir = Path.Combine(dir, "out");
        // Unzip returns 2 while NumEntries is 3, so the "sub/" directory entry is not counted.
        Assert.Equal(2, r.Unzip(outDir));
        Assert.Equal("two", File.ReadAllText(Path.Combine(outDir, "sub", "b.txt")));
    }

    [Fact]
    public void Zip_PasswordsExclusionsAndMemoryAgreeWithUnzip()
    {
        string dir = StandIn.TempDir();
        string tree = Tree(dir);
        Zip zip = new Zip();
        StandIn.Unlocked(zip, zip.getImpl());
        Assert.True(zip.NewZip(Path.Combine(dir, "p.zip")));
        zip.ExcludeDir("sub");
        zip.PasswordProtect = true;
        zip.SetPassword("secret");
        Assert.True(zip.AppendFiles(tree + "/*", true));
        Assert.NotNull(zip.AppendString2("note.txt", "caf\u00e9", "utf-8"));
        Assert.True(zip.WriteZip());
        Assert.Equal("one", StandIn.Sh("unzip", "-P secret -p " + Path.Combine(dir, "p.zip") + " a.txt"));
        Assert.DoesNotContain("b.txt", StandIn.Sh("unzip", "-l " + Path.Combine(dir, "p.zip")));

        Zip reader = new Zip();
        StandIn.Unlocked(reader, reader.getImpl());
        Assert.True(reader.OpenZip(Path.Combine(dir, "p.zip")));
        Assert.True(reader.IsPasswordProtected(Path.Combine(dir, "p.zip")));
        reader.DecryptPassword = "wrong";
        // A wrong password fails verification; the right one must be set on the reader before any
        // entry is unzipped.
        Assert.False(reader.VerifyPassword());
        reader.DecryptPassword = "secret";
        Assert.Equal("caf\u00e9", reader.GetEntryByName("note.txt").UnzipToString(0, "utf-8"));

        Zip aes = new Zip();
        StandIn.Unlocked(aes, aes.getImpl());
        aes.NewZip(Path.Combine(dir, "a.zip"));
        aes.Encryption = 4;
        aes.EncryptKeyLength = 256;
        aes.EncryptPassword = "k";
        aes.AppendString2("x.txt", "aes data", "utf-8");
        byte[] mem = aes.WriteToMemory();
        Zip back = new Zip();
        StandIn.Unlocked(back, back.getImpl());
        Assert.True(back.OpenFromMemory(mem));
        ZipEntry e = back.FirstEntry();
        Assert.True(e.IsAesEncrypted);
        Assert.Equal(256, e.EncryptionKeyLen);
        // The entry was fetched before the password was set; it still decrypts because the
        // password is read at unzip time.
        back.DecryptPassword = "k";
        Assert.Equal("aes data", e.UnzipToString(0, "utf-8"));
    }

    [Fact]
    public void ZipEntry_WalkMatchesTheArchive()
    {
        string dir = StandIn.TempDir();
        string tree = Tree(dir);
        string theirs = Path.Combine(dir, "theirs.zip");
        StandIn.Sh("sh", "-c \"cd " + tree + " && zip -qr " + theirs + " .\"");
        Zip zip = new Zip();
        StandIn.Unlocked(zip, zip.getImpl());
        Assert.True(zip.OpenZip(theirs), zip.LastErrorText);

        var seen = new System.Collections.Generic.List<string>();
        string into = Path.Combine(dir, "into");
        for (ZipEntry e = zip.FirstEntry(); e != null; e = e.NextEntry())
        {
            seen.Add(e.FileName);
            // Directory entries are exactly the names ending in "/".
            Assert.Equal(e.FileName.EndsWith("/"), e.IsDirectory);
            if (e.FileName == "sub/b.txt")
            {
                // "two" is 3 bytes, so the uncompressed length is 3.
                Assert.Equal(3, e.UncompressedLength64);
                Assert.Equal("two", e.UnzipToString(0, "utf-8"));
                // ExtractInto drops the entry's folder, so b.txt lands directly in "into" and not
                // in into/sub.
                Assert.True(e.ExtractInto(into), e.LastErrorText);
            }
        }
        // The walk order is not asserted, only the set of names, so both sides are sorted.
        Assert.Equal(Lines(StandIn.Sh("unzip", "-Z1 " + theirs)), seen.OrderBy(x => x, StringComparer.Ordinal));
        Assert.Equal("two", File.ReadAllText(Path.Combine(into, "b.txt")));
    }

    [Fact]
    public void Tar_WritesWhatTarListsAndReadsWhatTarWrites()
    {
        string dir = StandIn.TempDir();
        string tree = Tree(dir);
        Tar tar = new Tar();
        StandIn.Unlocked(tar, tar.getImpl());
        // AddDirRoot names entries after the folder itself, so every path starts with "tree/".
        Assert.True(tar.AddDirRoot(tree), tar.LastErrorText);
        string t = Path.Combine(dir, "made.tar");
        Assert.True(tar.WriteTar(t), tar.LastErrorText);
        // The same Tar object is written twice; the added directory stays in it, so both archives
        // list the same entries.
        Assert.True(tar.WriteTarGz(t + ".gz"), tar.LastErrorText);
        string[] expected = { "tree/", "tree/a.txt", "tree/sub/", "tree/sub/b.txt" };
        Assert.Equal(expected, Lines(StandIn.Sh("tar", "tf " + t)));
        Assert.Equal(expected, Lines(StandIn.Sh("tar", "tzf " + t + ".gz")));
        Assert.Equal("two", StandIn.Sh("tar", "xOf " + t + " tree/sub/b.txt"));

        StandIn.Sh("tar", "cf " + Path.Combine(dir, "theirs.tar") + " -C " + dir + " tree");
        StandIn.Sh("tar", "czf " + Path.Combine(dir, "theirs.tgz") + " -C " + dir + " tree");
        tar.UntarFromDir = Path.Combine(dir, "out1");
        // The count is 2: only the two files, not the tree/ and tree/sub/ directories.
        Assert.Equal(2, tar.Untar(Path.Combine(dir, "theirs.tar")));
        Assert.Equal("two", File.ReadAllText(Path.Combine(dir, "out1", "tree", "sub", "b.txt")));
        tar.UntarFromDir = Path.Combine(dir, "out2");
        Assert.True(tar.UntarGz(Path.Combine(dir, "theirs.tgz")), tar.LastErrorText);
        Assert.Equal("one", File.ReadAllText(Path.Combine(dir, "out2", "tree", "a.txt")));
    }

    [Fact]
    public void Tar_FiltersFormatsAndDebianPackagesAgreeWithTheTools()
    {
        string dir = StandIn.TempDir();
        string tree = Tree(dir);
        File.WriteAllText(Path.Combine(tree, "run.sh"), "echo hi");
        Tar tar = new Tar();
        StandIn.Unlocked(tar, tar.getImpl());
        tar.WriteFormat = "ustar";
        // This filter is why run.sh is missing from the expected listing.
        tar.MustNotMatch = "*.sh";
        Assert.True(tar.AddDirRoot2("pkg", tree));
        string t = Path.Combine(dir, "t.tar");
        Assert.True(tar.WriteTar(t));
        Assert.Equal(new[] { "pkg/", "pkg/a.txt", "pkg/sub/", "pkg/sub/b.txt" }, Lines(StandIn.Sh("tar", "tf " + t)));
        // The ustar header carries the ASCII magic "ustar", so a text search of the file finds it.
        Assert.Contains("ustar", File.ReadAllText(t));

        Tar reader = new Tar();
        StandIn.Unlocked(reader, reader.getImpl());
        reader.UntarFromDir = Path.Combine(dir, "out");
        // The pattern matches only b.txt; with paths discarded it lands at out/b.txt, while the
        // XML listing keeps the full path from the archive.
        reader.UntarMatchPattern = "b.*";
        reader.UntarDiscardPaths = true;
        reader.CaptureXmlListing = true;
        Assert.Equal(1, reader.Untar(t));
        Assert.Equal("two", File.ReadAllText(Path.Combine(dir, "out", "b.txt")));
        Assert.Contains("<path>pkg/sub/b.txt</path>", reader.XmlListing);

        string ctl = Path.Combine(dir, "ctl");
        Directory.CreateDirectory(ctl);
        File.WriteAllText(Path.Combine(ctl, "control"), "Package: demo\nVersion: 1.0\nArchitecture: all\nMaintainer: T <t@example.com>\nDescription: demo\n");
        Tar control = new Tar();
        StandIn.Unlocked(control, control.getImpl());
        // The "." root puts the control file at ./control inside control.tar.gz.
        Assert.True(control.AddDirRoot2(".", ctl));
        Assert.True(control.WriteTarGz(Path.Combine(dir, "control.tar.gz")));
        // The filtered Tar from above is reused as the data part, so the package holds pkg/
        // without run.sh.
        Assert.True(tar.WriteTarGz(Path.Combine(dir, "data.tar.gz")));
        Assert.True(tar.CreateDeb(Path.Combine(dir, "control.tar.gz"), Path.Combine(dir, "data.tar.gz"), Path.Combine(dir, "demo.deb")));
        Assert.Contains("Package: demo", StandIn.Sh("dpkg-deb", "-I " + Path.Combine(dir, "demo.deb")));
        Assert.Contains("pkg/sub/b.txt", StandIn.Sh("dpkg-deb", "-c " + Path.Combine(dir, "demo.deb")));
    }

    [Fact]
    public void CorruptOrMissingInputFailsWithAReason()
    {
        string dir = StandIn.TempDir();
        string bad = Path.Combine(dir, "bad.bin");
        File.WriteAllText(bad, string.Concat(Enumerable.Repeat("this is not an archive. ", 100)));
        string missing = Path.Combine(dir, "missing.bin");
        string outFile = Path.Combine(dir, "out.bin");

        Zip zip = new Zip();
        StandIn.Unlocked(zip, zip.getImpl());
        Tar tar = new Tar();
        StandIn.Unlocked(tar, tar.getImpl());
        Bz2 bz = new Bz2();
        StandIn.Unlocked(bz, bz.getImpl());
        UnixCompress uc = new UnixCompress();
        StandIn.Unlocked(uc, uc.getImpl());
        Compression c = new Compression();
        StandIn.Unlocked(c, c.getImpl());
        c.Algorithm = "zlib";
        c.EncodingMode = "base64";
        ZipCrc crc = new ZipCrc();

        Assert.False(zip.OpenZip(bad));
        Assert.NotEqual("", zip.LastErrorText);
        // Untar signals failure with -1, not 0, since 0 is a valid count for an archive with no
        // matching files.
        Assert.Equal(-1, tar.Untar(bad));
        Assert.NotEqual("", tar.LastErrorText);
        Assert.False(bz.UncompressFile(bad, outFile));
        Assert.NotEqual("", bz.LastErrorText);
        Assert.False(uc.UncompressFile(bad, outFile));
        Assert.NotEqual("", uc.LastErrorText);
        Assert.Null(c.DecompressStringENC(Convert.ToBase64String(File.ReadAllBytes(bad))));
        Assert.False(c.LastMethodSuccess);
        Assert.NotEqual("", c.LastErrorText);

        Assert.False(zip.OpenZip(missing));
        Assert.Contains("missing.bin", zip.LastErrorText);
        Assert.Equal(-1, tar.Untar(missing));
        Assert.Contains("missing.bin", tar.LastErrorText);
        Assert.False(bz.CompressFile(missing, outFile));
        Assert.Contains("missing.bin", bz.LastErrorText);
        Assert.False(uc.CompressFile(missing, outFile));
        Assert.Contains("missing.bin", uc.LastErrorText);
        // FileCrc's result is ignored because any 32-bit value can be a real CRC; failure shows
        // only through LastMethodSuccess and LastErrorText.
        crc.FileCrc(missing);
        Assert.False(crc.LastMethodSuccess);
        Assert.Contains("missing.bin", crc.LastErrorText);
    }

    [Fact]
    public void LockedArchiveClassesRefuseTheirWork()
    {
        string dir = StandIn.TempDir();
        string a = Path.Combine(dir, "a.txt");
        File.WriteAllText(a, "x");
        // No Unlocked call here: each archive class must refuse its first operation and say why.
        Zip zip = new Zip();
        Assert.False(zip.NewZip(Path.Combine(dir, "z.zip")));
        Assert.Contains("not unlocked", zip.LastErrorText);
        Tar tar = new Tar();
        Assert.False(tar.AddDirRoot(dir));
        Assert.Contains("not unlocked", tar.LastErrorText);
        Bz2 bz = new Bz2();
        Assert.False(bz.CompressFile(a, a + ".bz2"));
        Assert.Contains("not unlocked", bz.LastErrorText);
        UnixCompress uc = new UnixCompress();
        Assert.False(uc.CompressFile(a, a + ".Z"));
        Assert.Contains("not unlocked", uc.LastErrorText);
        Compression c = new Compression();
        Assert.Null(c.CompressStringENC("x"));
        Assert.Contains("not unlocked", c.LastErrorText);
    }

    /// <summary>Size and hex of a file's bytes, as python sees them.</summary>
    static string[] PySizeHex(string path) =>
        StandIn.Sh(Py, "-c \"import sys;b=open(sys.argv[1],'rb').read();print(len(b),b.hex())\" " + path).Split();

    /// <summary>"path|type|size" for every entry under dir, as find sees them (no size for directories).</summary>
    static string[] Find(string dir, string depth) =>
        StandIn.Sh("find", dir + " -mindepth 1 " + depth + " -printf %P|%y|%s\\n")
            .Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Select(l => l.Split('|')).Select(f => f[0] + "|" + f[1] + "|" + (f[1] == "d" ? "-" : f[2]))
            .OrderBy(s => s, StringComparer.Ordinal).ToArray();

    /// <summary>
    /// Reads the current entry before advancing, so BeginIterate must already have placed the tree
    /// on its first entry; the result is sorted because walk order is not fixed.
    /// </summary>
    static string[] Walk(DirTree tree)
    {
        List<string> seen = new List<string>();
        while (!tree.DoneIterating)
        {
            seen.Add(tree.RelativePath + "|" + (tree.IsDirectory ? "d|-" : "f|" + tree.FileSize64));
            tree.AdvancePosition();
        }
        return seen.OrderBy(s => s, StringComparer.Ordinal).ToArray();
    }

    static string MakeTree()
    {
        string d = StandIn.TempDir();
        Directory.CreateDirectory(Path.Combine(d, "sub", "deep"));
        // The empty folder and the dot file check that the walk keeps entries that have no files
        // or are hidden.
        Directory.CreateDirectory(Path.Combine(d, "empty"));
        File.WriteAllText(Path.Combine(d, "a.txt"), "hello");
        File.WriteAllBytes(Path.Combine(d, "sub", "b.bin"), new byte[1000]);
        File.WriteAllText(Path.Combine(d, "sub", "deep", ".hidden"), "h");
        return d;
    }

    [Fact]
    public void Stream_CopiesAFileAndReadsBackWhatWasWritten()
    {
        string d = StandIn.TempDir();
        string src = Path.Combine(d, "src.bin"), dst = Path.Combine(d, "dst.bin");
        StandIn.Sh(Py, "-c \"import os,sys;open(sys.argv[1],'wb').write(os.urandom(300000))\" " + src);
        Chilkat.Stream copy = new Chilkat.Stream();
        copy.SourceFile = src;
        copy.SinkFile = dst;
        Assert.True(copy.RunStream(), copy.LastErrorText);
        StandIn.Sh("cmp", src + " " + dst);

        Chilkat.Stream pipe = new Chilkat.Stream();
        Assert.True(pipe.WriteString("abc"));
        Assert.True(pipe.WriteClose());
        Assert.Equal("abc", pipe.ReadString());
    }

    [Fact]
    public void Stream_ChainedStreamsReadLinesAndCountsAndTimeOut()
    {
        Chilkat.Stream writer = new Chilkat.Stream();
        Chilkat.Stream reader = new Chilkat.Stream();
        Assert.True(writer.SetSinkStream(reader));
        Assert.True(writer.WriteString("one\r\ntwo"));
        // ReadToCRLF returns the line with its CRLF; "two" has none and the writer is still open,
        // so the next read waits 100 ms and gives up.
        Assert.Equal("one\r\n", reader.ReadToCRLF());
        reader.ReadTimeoutMs = 100;
        Assert.Null(reader.ReadToCRLF());
        // 1 is the reason left by the timeout; after the writer closes and all data is read, the
        // reason becomes 2.
        Assert.Equal(1, reader.ReadFailReason);
        Assert.True(writer.WriteClose());
        Assert.Equal("tw", Encoding.UTF8.GetString(reader.ReadNBytes(2)));
        Assert.Equal("o", reader.ReadString());
        Assert.Null(reader.ReadString());
        Assert.Equal(2, reader.ReadFailReason);
        // "one\r\ntwo" is 8 bytes.
        Assert.Equal(8, writer.NumSent);
    }

    [Fact]
    public void FileAccess_WritesReadsSizesReadsPiecesAndDeletes()
    {
        string p = Path.Combine(StandIn.TempDir(), "t.txt");
        // é and ö take two bytes each in UTF-8, so these 11 characters are 13 bytes, the size both
        // Python and FileSize report.
        string text = "héllo wörld";
        Chilkat.FileAccess fa = new Chilkat.FileAccess();
        Assert.True(fa.WriteEntireTextFile(p, text, "utf-8", false), fa.LastErrorText);
        string[] py = PySizeHex(p);
        Assert.Equal(Convert.ToHexString(Encoding.UTF8.GetBytes(text)).ToLowerInvariant(), py[1]);
        Assert.Equal(text, fa.ReadEntireTextFile(p, "utf-8"));
        Assert.Equal(int.Parse(py[0]), fa.FileSize(p));

        Assert.True(fa.OpenForRead(p), fa.LastErrorText);
        // Three bytes are six hex digits: "h" followed by the two bytes of "é".
        Assert.Equal(py[1].Substring(0, 6), Convert.ToHexString(fa.FileRead(3)).ToLowerInvariant());
        fa.FileClose();

        Assert.True(fa.FileExists(p));
        Assert.True(fa.FileDelete(p), fa.LastErrorText);
        Assert.False(fa.FileExists(p));
    }

    [Fact]
    public void FileAccess_SplitsReassemblesAndReadsBlocksAndFragments()
    {
        string dir = StandIn.TempDir();
        string src = Path.Combine(dir, "src.bin");
        byte[] data = new byte[2500];
        new Random(3).NextBytes(data);
        File.WriteAllBytes(src, data);
        Chilkat.FileAccess fac = new Chilkat.FileAccess();
        Assert.True(fac.SplitFile(src, "part", "dat", 1000, dir));
        // 2500 bytes in 1000-byte parts gives part1, part2 and part3, the last one holding 500.
        Assert.Equal(500, new FileInfo(Path.Combine(dir, "part3.dat")).Length);
        Assert.True(fac.ReassembleFile(dir, "part", "dat", Path.Combine(dir, "joined.bin")));
        Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "joined.bin")));

        Assert.True(fac.OpenForRead(src));
        // Blocks are counted by rounding up, 2500 / 1000 giving 3; block index 2 starts at byte
        // 2000 and returns only the 500 bytes left.
        Assert.Equal(3, fac.GetNumBlocks(1000));
        Assert.Equal(data[2000..], fac.ReadBlock(2, 1000));
        fac.FileClose();

        string xml = Path.Combine(dir, "x.txt");
        File.WriteAllText(xml, "a<r>1</r>b<r>2</r>");
        Assert.True(fac.OpenForRead(xml));
        Chilkat.StringBuilder sb = new Chilkat.StringBuilder();
        // true starts from the beginning of the file; each call returns 1 when a fragment is found
        // and 0 when none is left, and appends it to sb with its delimiters.
        Assert.Equal(1, fac.ReadNextFragment(true, "<r>", "</r>", "utf-8", sb));
        Assert.Equal(1, fac.ReadNextFragment(false, "<r>", "</r>", "utf-8", sb));
        Assert.Equal(0, fac.ReadNextFragment(false, "<r>", "</r>", "utf-8", sb));
        Assert.Equal("<r>1</r><r>2</r>", sb.GetAsString());
        // The file is closed before ReplaceStrings rewrites it.
        fac.FileClose();
        Assert.Equal(2, fac.ReplaceStrings(xml, "utf-8", "<r>", "<q>"));
        // Only the "<r>" openings are replaced, 2 of them; the "</r>" closings stay.
        Assert.Equal("a<q>1</r>b<q>2</r>", File.ReadAllText(xml));
    }

    [Fact]
    public void DirTree_WalksTheSameEntriesAsFind()
    {
        string d = MakeTree();
        DirTree tree = new DirTree();
        tree.BaseDir = d;
        tree.Recurse = true;
        Assert.True(tree.BeginIterate(), tree.LastErrorText);
        Assert.Equal(Find(d, ""), Walk(tree));
    }

    [Fact]
    public void FileAccess_MissingFilesFailWithAReason_ReadingPastTheEndFails_PreambleRoundTrips()
    {
        string d = StandIn.TempDir();
        string missing = Path.Combine(d, "missing.txt");
        Chilkat.FileAccess fa = new Chilkat.FileAccess();
        Assert.Null(fa.ReadEntireTextFile(missing, "utf-8"));
        Assert.Contains("missing.txt", fa.LastErrorText);
        Assert.Equal(-1, fa.FileSize(missing));
        Assert.False(fa.OpenForRead(missing));
        Assert.Contains("missing.txt", fa.LastErrorText);
        Assert.False(fa.FileDelete(missing));
        Assert.NotEqual("", fa.LastErrorText);

        // With the preamble, python sees the UTF-8 BOM first; reading the text drops it again.
        string p = Path.Combine(d, "bom.txt");
        Assert.True(fa.WriteEntireTextFile(p, "hello", "utf-8", true));
        // The UTF-8 BOM is EF BB BF, so the file is those 3 bytes plus the 5 of "hello".
        Assert.Equal("efbbbf68656c6c6f", PySizeHex(p)[1]);
        Assert.Equal("hello", fa.ReadEntireTextFile(p, "utf-8"));

        // 8 bytes read 3 at a time: 3, 3, then the last 2 with EndOfFile; one more read fails.
        Assert.True(fa.OpenForRead(p));
        Assert.Equal(3, fa.FileRead(3).Length);
        Assert.Equal(3, fa.FileRead(3).Length);
        Assert.False(fa.EndOfFile);
        Assert.Equal("6C6F", Convert.ToHexString(fa.FileRead(3)));
        Assert.True(fa.EndOfFile);
        // Past the end the read returns an empty array, not null.
        Assert.Empty(fa.FileRead(3));
        Assert.False(fa.LastMethodSuccess);
        Assert.Contains("end of the file", fa.LastErrorText);
        fa.FileClose();
    }

    [Fact]
    public void Stream_MissingSourceFails_ReadingPastTheEndFails_NoWritingAfterClose()
    {
        string d = StandIn.TempDir();
        Chilkat.Stream copy = new Chilkat.Stream();
        copy.SourceFile = Path.Combine(d, "missing.bin");
        copy.SinkFile = Path.Combine(d, "out.bin");
        Assert.False(copy.RunStream());
        Assert.Contains("missing.bin", copy.LastErrorText);

        Chilkat.Stream pipe = new Chilkat.Stream();
        pipe.WriteString("ab");
        pipe.WriteString("c");
        pipe.WriteClose();
        // Writing after WriteClose fails, but what was written before stays readable.
        Assert.False(pipe.WriteString("d"));
        Assert.Equal("abc", pipe.ReadString());
        Assert.True(pipe.EndOfStream);
        Assert.Null(pipe.ReadString());
        Assert.Contains("end of the stream", pipe.LastErrorText);
    }

    [Fact]
    public void DirTree_MissingBaseDirFails_WithoutRecurseOnlyTheTopLevel()
    {
        DirTree missing = new DirTree();
        missing.BaseDir = Path.Combine(StandIn.TempDir(), "none");
        Assert.False(missing.BeginIterate());
        Assert.Contains("none", missing.LastErrorText);

        string d = MakeTree();
        DirTree top = new DirTree();
        top.BaseDir = d;
        top.Recurse = false;
        Assert.True(top.BeginIterate());
        // -maxdepth 1 matches Recurse = false: only a.txt, sub and empty.
        Assert.Equal(Find(d, "-maxdepth 1"), Walk(top));
    }
}
