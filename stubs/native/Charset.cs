// Part of the stand-in for the native library: Charset.
// Conversion between character encodings, code pages and HTML entities with .NET's Encoding classes.
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace StandIn;

public class CharsetObj : CkObj
{
    public override bool Locked => true;

    public string FromCharset = "";
    public string ToCharset = "";
    public string AltToCharset = "iso-8859-1";
    /// <summary>
    /// What a character that ToCharset can't hold becomes: 0 nothing (dropped), 1 the error bytes (SetErrorBytes/SetErrorString),
    /// 2 the character in AltToCharset, 3 an HTML hex entity (&amp;#xHHHH;), 4 an HTML decimal entity.
    /// </summary>
    public int ErrorAction;
    public byte[] ErrorBytes = Array.Empty<byte>();
    public bool SaveLast;
    public byte[] LastInput = Array.Empty<byte>(), LastOutput = Array.Empty<byte>();

    public byte[] Convert(byte[] data)
    {
        if (string.IsNullOrEmpty(FromCharset) || string.IsNullOrEmpty(ToCharset)) throw new InvalidOperationException("Set FromCharset and ToCharset first.");
        return Encode(Enc.Charset(FromCharset).GetString(data), data);
    }

    /// <summary>Text in ToCharset, each character it can't hold handled by ErrorAction; keeps input and output when SaveLast.</summary>
    public byte[] Encode(string text, byte[] input, int errorAction = -1)
    {
        if (string.IsNullOrEmpty(ToCharset)) throw new InvalidOperationException("Set ToCharset first.");
        Encoding to = Strict(ToCharset);
        MemoryStream ms = new MemoryStream();
        for (int i = 0; i < text.Length; i += char.IsSurrogatePair(text, i) ? 2 : 1)
        {
            string c = text.Substring(i, char.IsSurrogatePair(text, i) ? 2 : 1);
            byte[] b;
            try
            {
                b = to.GetBytes(c);
            }
            catch (EncoderFallbackException)
            {
                int cp = char.ConvertToUtf32(c, 0);
                b = (errorAction < 0 ? ErrorAction : errorAction) switch
                {
                    1 => ErrorBytes,
                    2 => Enc.Charset(AltToCharset).GetBytes(c),
                    3 => Encoding.ASCII.GetBytes("&#x" + cp.ToString("X4") + ";"),
                    4 => Encoding.ASCII.GetBytes("&#" + cp + ";"),
                    _ => Array.Empty<byte>(),
                };
            }
            ms.Write(b);
        }
        byte[] r = ms.ToArray();
        if (SaveLast)
        {
            LastInput = input ?? Encoding.Unicode.GetBytes(text);
            LastOutput = r;
        }
        return r;
    }

    /// <summary>A charset that throws on what it can't encode or decode.</summary>
    public static Encoding Strict(string name)
    {
        Encoding e = Enc.Charset(name);
        return Encoding.GetEncoding(e.CodePage, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
    }

    /// <summary>The charset an HTML document declares in a meta tag; null when none.</summary>
    public static string HtmlCharset(byte[] html)
    {
        Match m = Regex.Match(Encoding.Latin1.GetString(html), "<meta[^>]+charset\\s*=\\s*[\"']?([A-Za-z0-9_:.-]+)", RegexOptions.IgnoreCase);
        return m.Success ? m.Groups[1].Value : null;
    }

    /// <summary>ConvertHtml: the HTML in ToCharset, its meta charset declaration changed to match, other characters as entities.</summary>
    public byte[] ConvertHtml(byte[] html)
    {
        string from = string.IsNullOrEmpty(FromCharset) ? HtmlCharset(html) ?? "utf-8" : FromCharset;
        string text = Enc.Charset(from).GetString(html);
        text = Regex.Replace(text, "(<meta[^>]+charset\\s*=\\s*[\"']?)([A-Za-z0-9_:.-]+)", m => m.Groups[1].Value + ToCharset, RegexOptions.IgnoreCase);
        return Encode(text, html, 3);
    }

    public byte[] EntityDecode(byte[] html)
    {
        string from = string.IsNullOrEmpty(FromCharset) ? HtmlCharset(html) ?? "utf-8" : FromCharset;
        return Encode(WebUtility.HtmlDecode(Enc.Charset(from).GetString(html)), html);
    }

    /// <summary>Every character outside ASCII as an HTML entity, decimal or hex.</summary>
    public static string EntityEncode(string s, bool hex)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < s.Length; i += char.IsSurrogatePair(s, i) ? 2 : 1)
        {
            int cp = char.ConvertToUtf32(s, i);
            if (cp < 128) sb.Append((char)cp);
            else sb.Append(hex ? "&#x" + cp.ToString("X") + ";" : "&#" + cp + ";");
        }
        return sb.ToString();
    }

    public static bool Valid(string charset, byte[] data)
    {
        try
        {
            Strict(charset).GetString(data);
            return true;
        }
        catch (DecoderFallbackException)
        {
            return false;
        }
    }
}

public static class CharsetExports
{
    static CharsetObj C(IntPtr h) => H.Get<CharsetObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_CreateW")]
    static IntPtr Create() => H.New(new CharsetObj());

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => C(h).Out(C(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(C(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => C(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => C(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_fromCharsetW")]
    static IntPtr GetFromCharset(IntPtr h) => C(h).Out(C(h).FromCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_putFromCharsetW")]
    static void PutFromCharset(IntPtr h, IntPtr v) => C(h).FromCharset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_toCharsetW")]
    static IntPtr GetToCharset(IntPtr h) => C(h).Out(C(h).ToCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_putToCharsetW")]
    static void PutToCharset(IntPtr h, IntPtr v) => C(h).ToCharset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_ConvertDataW")]
    static int ConvertData(IntPtr h, IntPtr inData, IntPtr outData)
    {
        byte[] d = H.In(inData);
        return H.Bytes<CharsetObj>(h, outData, c => c.Convert(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_CharsetToCodePageW")]
    static int CharsetToCodePage(IntPtr h, IntPtr name) => H.Int<CharsetObj>(h, c => Enc.Charset(H.S(name)).CodePage);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_htmlDecodeToStrW")]
    static IntPtr HtmlDecodeToStr(IntPtr h, IntPtr str) => H.Str<CharsetObj>(h, c => WebUtility.HtmlDecode(H.S(str) ?? ""));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_IsUnlockedW")]
    static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_altToCharsetW")]
    static IntPtr GetAltToCharset(IntPtr h) => C(h).Out(C(h).AltToCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_putAltToCharsetW")]
    static void PutAltToCharset(IntPtr h, IntPtr v) => C(h).AltToCharset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_getErrorActionW")]
    static int GetErrorAction(IntPtr h) => C(h).ErrorAction;

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_putErrorActionW")]
    static void PutErrorAction(IntPtr h, int v) => C(h).ErrorAction = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_getSaveLastW")]
    static int GetSaveLast(IntPtr h) => H.B(C(h).SaveLast);

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_putSaveLastW")]
    static void PutSaveLast(IntPtr h, int v) => C(h).SaveLast = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_lastInputAsHexW")]
    static IntPtr LastInputAsHex(IntPtr h) => C(h).Out(Enc.Encode(C(h).LastInput, "hex"));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_lastInputAsQPW")]
    static IntPtr LastInputAsQP(IntPtr h) => C(h).Out(Enc.Encode(C(h).LastInput, "qp"));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_lastOutputAsHexW")]
    static IntPtr LastOutputAsHex(IntPtr h) => C(h).Out(Enc.Encode(C(h).LastOutput, "hex"));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_lastOutputAsQPW")]
    static IntPtr LastOutputAsQP(IntPtr h) => C(h).Out(Enc.Encode(C(h).LastOutput, "qp"));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_SetErrorBytesW")]
    static void SetErrorBytes(IntPtr h, IntPtr data) => C(h).ErrorBytes = (byte[])H.In(data).Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_SetErrorStringW")]
    static void SetErrorString(IntPtr h, IntPtr str, IntPtr charset)
    {
        try { C(h).ErrorBytes = Enc.Charset(H.S(charset)).GetBytes(H.S(str) ?? ""); }
        catch (Exception e) { C(h).Fail(e.Message); }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_codePageToCharsetW")]
    static IntPtr CodePageToCharset(IntPtr h, int codePage) => H.Str<CharsetObj>(h, c =>
    {
        Enc.Charset("utf-8");
        return Encoding.GetEncoding(codePage).WebName;
    });

    /// <summary>ConvertFile: the file in ToCharset, with ToCharset's byte order mark when it has one.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_ConvertFileW")]
    static int ConvertFile(IntPtr h, IntPtr inPath, IntPtr destPath) => H.Run<CharsetObj>(h, c =>
    {
        byte[] outData = c.Convert(File.ReadAllBytes(H.S(inPath)));
        byte[] bom = Enc.Charset(c.ToCharset) is UTF8Encoding ? new byte[] { 0xEF, 0xBB, 0xBF } : Enc.Charset(c.ToCharset).GetPreamble();
        File.WriteAllBytes(H.S(destPath), [.. bom, .. outData]);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_ConvertFileNoPreambleW")]
    static int ConvertFileNoPreamble(IntPtr h, IntPtr inPath, IntPtr destPath) => H.Run<CharsetObj>(h, c =>
    {
        File.WriteAllBytes(H.S(destPath), c.Convert(File.ReadAllBytes(H.S(inPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_ConvertFromUnicodeW")]
    static int ConvertFromUnicode(IntPtr h, IntPtr str, IntPtr outData) => H.Bytes<CharsetObj>(h, outData, c => c.Encode(H.S(str) ?? "", null));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_ConvertFromUtf16W")]
    static int ConvertFromUtf16(IntPtr h, IntPtr uniData, IntPtr outData)
    {
        byte[] d = H.In(uniData);
        return H.Bytes<CharsetObj>(h, outData, c => c.Encode(Encoding.Unicode.GetString(d), d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_ConvertHtmlW")]
    static int ConvertHtml(IntPtr h, IntPtr inData, IntPtr outData)
    {
        byte[] d = H.In(inData);
        return H.Bytes<CharsetObj>(h, outData, c => c.ConvertHtml(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_ConvertHtmlFileW")]
    static int ConvertHtmlFile(IntPtr h, IntPtr inPath, IntPtr destPath) => H.Run<CharsetObj>(h, c =>
    {
        File.WriteAllBytes(H.S(destPath), c.ConvertHtml(File.ReadAllBytes(H.S(inPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_convertToUnicodeW")]
    static IntPtr ConvertToUnicode(IntPtr h, IntPtr inData)
    {
        byte[] d = H.In(inData);
        return H.Str<CharsetObj>(h, c => Enc.Charset(c.FromCharset.Length > 0 ? c.FromCharset : throw new InvalidOperationException("Set FromCharset first.")).GetString(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_ConvertToUtf16W")]
    static int ConvertToUtf16(IntPtr h, IntPtr mbData, IntPtr outData)
    {
        byte[] d = H.In(mbData);
        return H.Bytes<CharsetObj>(h, outData, c => Encoding.Unicode.GetBytes(Enc.Charset(c.FromCharset.Length > 0 ? c.FromCharset : throw new InvalidOperationException("Set FromCharset first.")).GetString(d)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_entityEncodeDecW")]
    static IntPtr EntityEncodeDec(IntPtr h, IntPtr str) => H.Str<CharsetObj>(h, c => CharsetObj.EntityEncode(H.S(str) ?? "", false));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_entityEncodeHexW")]
    static IntPtr EntityEncodeHex(IntPtr h, IntPtr str) => H.Str<CharsetObj>(h, c => CharsetObj.EntityEncode(H.S(str) ?? "", true));

    static string NoCharset(CharsetObj c)
    {
        c.Fail("The HTML declares no charset.");
        return null;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_getHtmlCharsetW")]
    static IntPtr GetHtmlCharset(IntPtr h, IntPtr inData)
    {
        byte[] d = H.In(inData);
        return H.Str<CharsetObj>(h, c => CharsetObj.HtmlCharset(d) ?? NoCharset(c));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_getHtmlFileCharsetW")]
    static IntPtr GetHtmlFileCharset(IntPtr h, IntPtr path) =>
        H.Str<CharsetObj>(h, c => CharsetObj.HtmlCharset(File.ReadAllBytes(H.S(path))) ?? NoCharset(c));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_HtmlEntityDecodeW")]
    static int HtmlEntityDecode(IntPtr h, IntPtr inHtml, IntPtr outData)
    {
        byte[] d = H.In(inHtml);
        return H.Bytes<CharsetObj>(h, outData, c => c.EntityDecode(d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_HtmlEntityDecodeFileW")]
    static int HtmlEntityDecodeFile(IntPtr h, IntPtr inPath, IntPtr destPath) => H.Run<CharsetObj>(h, c =>
    {
        File.WriteAllBytes(H.S(destPath), c.EntityDecode(File.ReadAllBytes(H.S(inPath))));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_lowerCaseW")]
    static IntPtr LowerCase(IntPtr h, IntPtr str) => H.Str<CharsetObj>(h, c => (H.S(str) ?? "").ToLowerInvariant());

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_upperCaseW")]
    static IntPtr UpperCase(IntPtr h, IntPtr str) => H.Str<CharsetObj>(h, c => (H.S(str) ?? "").ToUpperInvariant());

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_urlDecodeStrW")]
    static IntPtr UrlDecodeStr(IntPtr h, IntPtr str) => H.Str<CharsetObj>(h, c => WebUtility.UrlDecode(H.S(str) ?? ""));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_ReadFileW")]
    static int ReadFile(IntPtr h, IntPtr path, IntPtr outData) => H.Bytes<CharsetObj>(h, outData, c => File.ReadAllBytes(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_readFileToStringW")]
    static IntPtr ReadFileToString(IntPtr h, IntPtr path, IntPtr charset) => H.Str<CharsetObj>(h, c => Jose.Text(File.ReadAllBytes(H.S(path)), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_WriteFileW")]
    static int WriteFile(IntPtr h, IntPtr path, IntPtr data)
    {
        byte[] d = H.In(data);
        return H.Run<CharsetObj>(h, c =>
        {
            File.WriteAllBytes(H.S(path), d);
            return true;
        });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_WriteStringToFileW")]
    static int WriteStringToFile(IntPtr h, IntPtr text, IntPtr path, IntPtr charset) => H.Run<CharsetObj>(h, c =>
    {
        File.WriteAllBytes(H.S(path), Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? ""));
        return true;
    });

    /// <summary>True when the bytes are valid in the charset (they decode with no invalid sequence).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_VerifyDataW")]
    static int VerifyData(IntPtr h, IntPtr charset, IntPtr data)
    {
        byte[] d = H.In(data);
        return H.Run<CharsetObj>(h, c => CharsetObj.Valid(H.S(charset), d) || c.Fail("The data is not valid " + H.S(charset) + "."));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCharsetU_VerifyFileW")]
    static int VerifyFile(IntPtr h, IntPtr charset, IntPtr path) =>
        H.Run<CharsetObj>(h, c => CharsetObj.Valid(H.S(charset), File.ReadAllBytes(H.S(path))) || c.Fail("The file is not valid " + H.S(charset) + "."));
}
