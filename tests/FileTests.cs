using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group C of JOBS.md, the file jobs: Stream, FileAccess, DirTree.</summary>
public class FileTests
{
    /// <summary>Size and hex of a file's bytes, as python sees them.</summary>
    static string[] PySizeHex(string path) =>
        StandIn.Sh("/usr/bin/python3", "-c \"import sys;b=open(sys.argv[1],'rb').read();print(len(b),b.hex())\" " + path).Split();

    /// <summary>"path|type|size" for every entry under dir, as find sees them (no size for directories).</summary>
    static string[] Find(string dir, string depth) =>
        StandIn.Sh("find", dir + " -mindepth 1 " + depth + " -printf %P|%y|%s\\n")
            .Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Select(l => l.Split('|')).Select(f => f[0] + "|" + f[1] + "|" + (f[1] == "d" ? "-" : f[2]))
            .OrderBy(s => s, StringComparer.Ordinal).ToArray();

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
        StandIn.Sh("/usr/bin/python3", "-c \"import os,sys;open(sys.argv[1],'wb').write(os.urandom(300000))\" " + src);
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
    public void FileAccess_WritesReadsSizesReadsPiecesAndDeletes()
    {
        string p = Path.Combine(StandIn.TempDir(), "t.txt");
        string text = "héllo wörld";
        Chilkat.FileAccess fa = new Chilkat.FileAccess();
        Assert.True(fa.WriteEntireTextFile(p, text, "utf-8", false), fa.LastErrorText);
        string[] py = PySizeHex(p);
        Assert.Equal(Convert.ToHexString(Encoding.UTF8.GetBytes(text)).ToLowerInvariant(), py[1]);
        Assert.Equal(text, fa.ReadEntireTextFile(p, "utf-8"));
        Assert.Equal(int.Parse(py[0]), fa.FileSize(p));

        Assert.True(fa.OpenForRead(p), fa.LastErrorText);
        Assert.Equal(py[1].Substring(0, 6), Convert.ToHexString(fa.FileRead(3)).ToLowerInvariant());
        fa.FileClose();

        Assert.True(fa.FileExists(p));
        Assert.True(fa.FileDelete(p), fa.LastErrorText);
        Assert.False(fa.FileExists(p));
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
        Assert.Equal("efbbbf68656c6c6f", PySizeHex(p)[1]);
        Assert.Equal("hello", fa.ReadEntireTextFile(p, "utf-8"));

        // 8 bytes read 3 at a time: 3, 3, then the last 2 with EndOfFile; one more read fails.
        Assert.True(fa.OpenForRead(p));
        Assert.Equal(3, fa.FileRead(3).Length);
        Assert.Equal(3, fa.FileRead(3).Length);
        Assert.False(fa.EndOfFile);
        Assert.Equal("6C6F", Convert.ToHexString(fa.FileRead(3)));
        Assert.True(fa.EndOfFile);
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
        Assert.Equal(Find(d, "-maxdepth 1"), Walk(top));
    }
}
