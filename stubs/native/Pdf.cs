// Part of the stand-in for the native library: Pdf.
// Reads a PDF with PdfPig: page count, page text by lines, a page's content stream, signature fields.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Graphics.Operations;
using UglyToad.PdfPig.Tokens;

namespace StandIn;

public class PdfObj : CkObj
{
    public PdfDocument Doc;

    public bool Open(byte[] data)
    {
        Doc?.Dispose();
        Doc = null;
        Doc = PdfDocument.Open(data);
        return true;
    }

    /// <summary>Pages are numbered from 1, as in the PDF itself; null (and the reason) for a number out of range.</summary>
    public Page GetPage(int pageNum)
    {
        if (Doc == null) { Fail("No PDF is open."); return null; }
        if (pageNum < 1 || pageNum > Doc.NumberOfPages) { Fail("Page " + pageNum + " is out of range: the pages are 1.." + Doc.NumberOfPages + "."); return null; }
        return Doc.GetPage(pageNum);
    }

    /// <summary>The page's text as lines, top to bottom: words on one baseline, left to right, joined by a space.</summary>
    public static List<string> Lines(Page page)
    {
        return page.GetWords()
            .GroupBy(w => Math.Round(w.BoundingBox.Bottom, 1))
            .OrderByDescending(g => g.Key)
            .Select(g => string.Join(" ", g.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text)))
            .ToList();
    }

    /// <summary>The page's content stream: its operators as PdfPig parsed them, written out again.</summary>
    public static string Contents(Page page)
    {
        using MemoryStream ms = new MemoryStream();
        foreach (IGraphicsStateOperation op in page.Operations) op.Write(ms);
        return Encoding.Latin1.GetString(ms.ToArray());
    }

    /// <summary>Signature fields that hold a value (a signature dictionary); an empty field is not a signature.</summary>
    public int NumSignatures()
    {
        if (Doc == null || !Doc.TryGetForm(out AcroForm form)) return 0;
        return Signatures(form.Fields).Count(f => f.Dictionary.ContainsKey(NameToken.V));
    }

    static IEnumerable<AcroSignatureField> Signatures(IEnumerable<AcroFieldBase> fields)
    {
        foreach (AcroFieldBase f in fields)
        {
            if (f is AcroSignatureField s) yield return s;
            if (f is AcroNonTerminalField n)
                foreach (AcroSignatureField c in Signatures(n.Children)) yield return c;
        }
    }
}

public static class PdfExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_CreateW")]
    static IntPtr Create() => H.New(new PdfObj());

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_DisposeW")]
    static void Dispose(IntPtr h)
    {
        H.Get<PdfObj>(h)?.Doc?.Dispose();
        H.Free(h);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_OpenW")]
    static int Open(IntPtr h, IntPtr path) => H.Run<PdfObj>(h, o => o.Open(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_getNumPagesW")]
    static int GetNumPages(IntPtr h) => H.Get<PdfObj>(h).Doc?.NumberOfPages ?? 0;

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_getNumSignaturesW")]
    static int GetNumSignatures(IntPtr h)
    {
        try
        {
            return H.Get<PdfObj>(h).NumSignatures();
        }
        catch (Exception e)
        {
            H.Obj(h).Fail(e.Message);
            return 0;
        }
    }

    /// <summary>Appends the page's lines of text to the StringArray.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_ExtractPageTextSaW")]
    static int ExtractPageTextSa(IntPtr h, int pageNum, IntPtr sa) => H.Run<PdfObj>(h, o =>
    {
        StringArrayObj target = H.Get<StringArrayObj>(sa);
        if (target == null) return o.Fail("No StringArray was given.");
        Page page = o.GetPage(pageNum);
        if (page == null) return false;
        foreach (string line in PdfObj.Lines(page)) target.Items.Add(line);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_getPageContentsW")]
    static IntPtr GetPageContents(IntPtr h, int pageNum) => H.Str<PdfObj>(h, o =>
    {
        Page page = o.GetPage(pageNum);
        return page == null ? null : PdfObj.Contents(page);
    });
}
