// Part of the stand-in for the native library: Pdf.
// Reads a PDF with PdfPig: page count, page text by lines, a page's content stream, objects by path, signature fields
// (their CMS signatures checked over the signed byte ranges with System.Security.Cryptography.Pkcs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Cryptography.Pkcs;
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
    /// <summary>The file's bytes: signatures cover byte ranges of them.</summary>
    public byte[] Data;
    public int I;

    public bool Open(byte[] data)
    {
        Doc?.Dispose();
        Doc = null;
        Doc = PdfDocument.Open(data);
        Data = data;
        return true;
    }

    public IToken Resolve(IToken t)
    {
        while (t is IndirectReferenceToken r) t = Doc.Structure.GetObject(r.Data).Data;
        return t;
    }

    /// <summary>
    /// The object at a path such as "/Root/Pages/Kids[0]" or "/Info/Producer": dictionary keys from the catalog
    /// (or the document information dictionary), "[n]" picks an array item; indirect objects are followed.
    /// </summary>
    public string ObjectInfo(string path)
    {
        if (Doc == null) { Fail("No PDF is open."); return null; }
        IToken cur = Doc.Structure.Catalog.CatalogDictionary;
        List<string> steps = (path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries).ToList();
        if (steps.Count > 0 && steps[0] == "Root") steps.RemoveAt(0);
        else if (steps.Count > 0 && steps[0] == "Info")
        {
            steps.RemoveAt(0);
            if (Doc.Structure.CrossReferenceTable.Trailer.Info == null) { Fail("The PDF has no /Info dictionary."); return null; }
            cur = Doc.Structure.CrossReferenceTable.Trailer.Info;
        }
        foreach (string step in steps)
        {
            int b = step.IndexOf('[');
            string key = b < 0 ? step : step.Substring(0, b);
            if (key != "" && (Resolve(cur) is not DictionaryToken d || !d.TryGet(NameToken.Create(key), out cur))) { Fail("No /" + key + " at " + path + "."); return null; }
            if (b >= 0)
            {
                int n = int.Parse(step.Substring(b + 1).TrimEnd(']'));
                if (Resolve(cur) is not ArrayToken a || n < 0 || n >= a.Length) { Fail("No item [" + n + "] at " + path + "."); return null; }
                cur = a.Data[n];
            }
        }
        return Resolve(cur).ToString();
    }

    /// <summary>The signature dictionaries (the /V of each signed signature field), in field order.</summary>
    public List<DictionaryToken> SignatureDicts()
    {
        if (Doc == null || !Doc.TryGetForm(out AcroForm form)) return new List<DictionaryToken>();
        return Signatures(form.Fields).Select(f => f.Dictionary.TryGet(NameToken.V, out IToken v) ? Resolve(v) as DictionaryToken : null).Where(d => d != null).ToList();
    }

    public DictionaryToken Sig(int index)
    {
        List<DictionaryToken> all = SignatureDicts();
        if (index < 0 || index >= all.Count) throw new ArgumentOutOfRangeException(nameof(index), "No signature at index " + index + ": the PDF has " + all.Count + ".");
        return all[index];
    }

    public string SigString(int index, string key) =>
        Resolve(Sig(index).TryGet(NameToken.Create(key), out IToken t) ? t : null) switch
        {
            StringToken s => s.Data,
            HexToken x => x.Data,
            NameToken n => n.Data,
            _ => null,
        };

    /// <summary>The signature's CMS (its /Contents, without the zero padding) and the bytes its /ByteRange covers.</summary>
    public (SignedCms Cms, byte[] Signed) Cms(int index)
    {
        DictionaryToken d = Sig(index);
        byte[] der = Resolve(d.TryGet(NameToken.Contents, out IToken c) ? c : null) switch
        {
            HexToken x => x.Bytes.ToArray(),
            StringToken s => s.GetBytes(),
            _ => throw new InvalidDataException("Signature " + index + " has no /Contents."),
        };
        der = der.Take(new System.Formats.Asn1.AsnReader(der, System.Formats.Asn1.AsnEncodingRules.BER).PeekEncodedValue().Length).ToArray();
        if (Resolve(d.TryGet(NameToken.Create("ByteRange"), out IToken br) ? br : null) is not ArrayToken range || range.Length % 2 != 0) throw new InvalidDataException("Signature " + index + " has no /ByteRange.");
        MemoryStream signed = new MemoryStream();
        for (int i = 0; i < range.Length; i += 2)
        {
            long off = ((NumericToken)Resolve(range.Data[i])).Long, len = ((NumericToken)Resolve(range.Data[i + 1])).Long;
            signed.Write(Data, (int)off, (int)len);
        }
        SignedCms cms = new SignedCms(new ContentInfo(signed.ToArray()), true);
        cms.Decode(der);
        return (cms, signed.ToArray());
    }

    /// <summary>/M as a date ("D:YYYYMMDDHHmmSS+hh'mm'"); null when the signature has none.</summary>
    public DateTime? SigningTime(int index)
    {
        string m = SigString(index, "M");
        if (m == null) return null;
        System.Text.RegularExpressions.Match x = System.Text.RegularExpressions.Regex.Match(m, @"^D?:?(\d{4})(\d{2})?(\d{2})?(\d{2})?(\d{2})?(\d{2})?([Zz+\-])?(\d{2})?'?(\d{2})?");
        if (!x.Success) return null;
        int G(int i, int dflt) => x.Groups[i].Success ? int.Parse(x.Groups[i].Value) : dflt;
        DateTime t = new DateTime(G(1, 1), G(2, 1), G(3, 1), G(4, 0), G(5, 0), G(6, 0), DateTimeKind.Utc);
        int sign = x.Groups[7].Value == "-" ? -1 : x.Groups[7].Value == "+" ? 1 : 0;
        return t.AddMinutes(-sign * (G(8, 0) * 60 + G(9, 0)));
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

    static PdfObj P(IntPtr h) => H.Get<PdfObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_getIW")] static int GetI(IntPtr h) => P(h).I;
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_putIW")] static void PutI(IntPtr h, int v) => P(h).I = v;

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_OpenBdW")]
    static int OpenBd(IntPtr h, IntPtr bd) => H.Run<PdfObj>(h, o => o.Open(H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_getObjectInfoW")]
    static IntPtr GetObjectInfo(IntPtr h, IntPtr path) => H.Str<PdfObj>(h, o => o.ObjectInfo(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_getSignerNameW")]
    static IntPtr GetSignerName(IntPtr h, int index) => H.Str<PdfObj>(h, o =>
        o.SigString(index, "Name") ?? o.Cms(index).Cms.SignerInfos[0].Certificate?.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, false) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_getSigningReasonW")]
    static IntPtr GetSigningReason(IntPtr h, int index) => H.Str<PdfObj>(h, o => o.SigString(index, "Reason") ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_HasSignatureSigningTimeW")]
    static int HasSignatureSigningTime(IntPtr h, int index) => H.Run<PdfObj>(h, o => o.SigningTime(index) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_GetSignatureSigningTimeW")]
    static int GetSignatureSigningTime(IntPtr h, int index, IntPtr dt) => H.Run<PdfObj>(h, o =>
    {
        DateTime? t = o.SigningTime(index);
        if (t == null) return o.Fail("Signature " + index + " has no signing time (/M).");
        H.Get<CkDateTimeObj>(dt).Utc = t.Value;
        return true;
    });

    /// <summary>The certificate that made signature index, into the Cert object.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_GetSignerCertW")]
    static int GetSignerCert(IntPtr h, int index, IntPtr cert) => H.Run<PdfObj>(h, o =>
    {
        System.Security.Cryptography.X509Certificates.X509Certificate2 c = o.Cms(index).Cms.SignerInfos[0].Certificate;
        if (c == null) return o.Fail("Signature " + index + " carries no signer certificate.");
        CertObj target = H.Get<CertObj>(cert);
        target.Cert = c;
        target.Key = null;
        return true;
    });

    /// <summary>True when the PDF has signatures and each one's CMS signature holds over its byte ranges; false for none.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkPdfU_VerifySignaturesW")]
    static int VerifySignatures(IntPtr h) => H.Run<PdfObj>(h, o =>
    {
        int n = o.SignatureDicts().Count;
        if (n == 0) return o.Fail("The PDF holds no signatures to verify.");
        for (int i = 0; i < n; i++)
        {
            try { o.Cms(i).Cms.CheckSignature(true); }
            catch (System.Security.Cryptography.CryptographicException e) { return o.Fail("Signature " + i + " does not verify: " + e.Message); }
        }
        return true;
    });
}
