// Part of the stand-in for the native library: StringBuilder.
// Mutable text held in a System.Text.StringBuilder; encoding goes through Enc in Core.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace StandIn;

public class StringBuilderObj : CkObj
{
    public System.Text.StringBuilder Text = new System.Text.StringBuilder();

    /// <summary>Replaces every occurrence of value (ordinal); returns the count.</summary>
    public int ReplaceAll(string value, string replacement)
    {
        if (string.IsNullOrEmpty(value)) return 0;
        string s = Text.ToString();
        int count = 0;
        System.Text.StringBuilder r = new System.Text.StringBuilder();
        int pos = 0;
        while (true)
        {
            int i = s.IndexOf(value, pos, StringComparison.Ordinal);
            if (i < 0) break;
            r.Append(s, pos, i - pos).Append(replacement ?? "");
            pos = i + value.Length;
            count++;
        }
        r.Append(s, pos, s.Length - pos);
        Text = r;
        return count;
    }

    /// <summary>Replaces every match of a regular expression; returns the count.</summary>
    public int ReplaceRegex(string pattern, string replacement, RegexOptions options)
    {
        int count = 0;
        Text = new System.Text.StringBuilder(Regex.Replace(Text.ToString(), pattern, m =>
        {
            count++;
            return replacement ?? "";
        }, options));
        return count;
    }

    public static StringComparison Cmp(int caseSensitive) => caseSensitive != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

    /// <summary>
    /// Splits the text on a one-character delimiter. A delimiter inside double quotes (exceptDoubleQuoted) or
    /// after a backslash (exceptEscaped) does not split; the fields keep their characters as written.
    /// </summary>
    public static List<string> Fields(string s, char delim, bool exceptDoubleQuoted, bool exceptEscaped)
    {
        List<string> fields = new List<string>();
        System.Text.StringBuilder cur = new System.Text.StringBuilder();
        bool quoted = false;
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            if (exceptEscaped && c == '\\' && i + 1 < s.Length)
            {
                cur.Append(c).Append(s[++i]);
                continue;
            }
            if (exceptDoubleQuoted && c == '"') quoted = !quoted;
            if (c == delim && !quoted)
            {
                fields.Add(cur.ToString());
                cur.Clear();
                continue;
            }
            cur.Append(c);
        }
        fields.Add(cur.ToString());
        return fields;
    }

    /// <summary>The text between the first beginMark at or after start and the endMark that follows it; null if absent.</summary>
    public static string Between(string s, int start, string beginMark, string endMark)
    {
        if (start < 0) return null;
        int b = s.IndexOf(beginMark, start, StringComparison.Ordinal);
        if (b < 0) return null;
        b += beginMark.Length;
        int e = s.IndexOf(endMark, b, StringComparison.Ordinal);
        return e < 0 ? null : s.Substring(b, e - b);
    }

    /// <summary>Obfuscate/Unobfuscate: the UTF-8 bytes in base64 with the characters in reverse order, and back.</summary>
    public static string Obfuscate(string s)
    {
        char[] c = Convert.ToBase64String(Encoding.UTF8.GetBytes(s)).ToCharArray();
        Array.Reverse(c);
        return new string(c);
    }

    public static string Unobfuscate(string s)
    {
        char[] c = s.ToCharArray();
        Array.Reverse(c);
        return Encoding.UTF8.GetString(Convert.FromBase64String(new string(c)));
    }

    public static byte[] WithBom(Encoding enc, byte[] body, bool emitBom)
    {
        byte[] bom = emitBom ? enc.GetPreamble() : Array.Empty<byte>();
        if (emitBom && bom.Length == 0 && enc is UTF8Encoding) bom = new byte[] { 0xEF, 0xBB, 0xBF };
        byte[] all = new byte[bom.Length + body.Length];
        bom.CopyTo(all, 0);
        body.CopyTo(all, bom.Length);
        return all;
    }
}

public static class StringBuilderExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_CreateW")]
    static IntPtr Create() => H.New(new StringBuilderObj());

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getLengthW")]
    static int GetLength(IntPtr h) => H.Get<StringBuilderObj>(h).Text.Length;

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendW")]
    static int Append(IntPtr h, IntPtr value) => H.Run<StringBuilderObj>(h, o =>
    {
        o.Text.Append(H.S(value));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceW")]
    static int Replace(IntPtr h, IntPtr value, IntPtr replacement) =>
        H.Int<StringBuilderObj>(h, o => o.ReplaceAll(H.S(value), H.S(replacement)), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getAsStringW")]
    static IntPtr GetAsString(IntPtr h) => H.Str<StringBuilderObj>(h, o => o.Text.ToString());

    /// <summary>The text becomes its bytes in charset, written in the binary encoding (e.g. base64).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_EncodeW")]
    static int Encode(IntPtr h, IntPtr encoding, IntPtr charset) => H.Run<StringBuilderObj>(h, o =>
    {
        byte[] data = Enc.Charset(H.S(charset)).GetBytes(o.Text.ToString());
        o.Text = new System.Text.StringBuilder(Enc.Encode(data, H.S(encoding)));
        return true;
    });

    /// <summary>The text is decoded from the binary encoding, and the bytes are read in charset.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_DecodeW")]
    static int Decode(IntPtr h, IntPtr encoding, IntPtr charset) => H.Run<StringBuilderObj>(h, o =>
    {
        byte[] data = Enc.Decode(o.Text.ToString(), H.S(encoding));
        o.Text = new System.Text.StringBuilder(Enc.Charset(H.S(charset)).GetString(data));
        return true;
    });

    static StringBuilderObj O(IntPtr h) => H.Get<StringBuilderObj>(h);

    /// <summary>Runs f on the text, which it replaces; true.</summary>
    static int Edit(IntPtr h, Func<string, string> f) => H.Run<StringBuilderObj>(h, o =>
    {
        o.Text = new System.Text.StringBuilder(f(o.Text.ToString()));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendBdW")]
    static int AppendBd(IntPtr h, IntPtr bd, IntPtr charset, int offset, int numBytes) => H.Run<StringBuilderObj>(h, o =>
    {
        byte[] d = H.Get<BinDataObj>(bd).Bytes();
        if (offset < 0 || offset > d.Length) return o.Fail("AppendBd: offset " + offset + " is outside the " + d.Length + " bytes.");
        int n = numBytes <= 0 ? d.Length - offset : Math.Min(numBytes, d.Length - offset);
        o.Text.Append(Enc.Charset(H.S(charset)).GetString(d, offset, n));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendEncodedW")]
    static int AppendEncoded(IntPtr h, IntPtr bytes, IntPtr encoding) => H.Run<StringBuilderObj>(h, o =>
    {
        o.Text.Append(Enc.Encode(H.In(bytes), H.S(encoding)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendIntW")]
    static int AppendInt(IntPtr h, int v) => H.Run<StringBuilderObj>(h, o => o.Text.Append(v) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendInt64W")]
    static int AppendInt64(IntPtr h, long v) => H.Run<StringBuilderObj>(h, o => o.Text.Append(v) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendLineW")]
    static int AppendLine(IntPtr h, IntPtr value, int crlf) => H.Run<StringBuilderObj>(h, o => o.Text.Append(H.S(value)).Append(crlf != 0 ? "\r\n" : "\n") != null);

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendSbW")]
    static int AppendSb(IntPtr h, IntPtr sb)
    {
        string t = O(sb).Text.ToString();
        return H.Run<StringBuilderObj>(h, o => o.Text.Append(t) != null);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ClearW")]
    static void Clear(IntPtr h) => O(h).Text.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_SecureClearW")]
    static void SecureClear(IntPtr h)
    {
        System.Text.StringBuilder t = O(h).Text;
        for (int i = 0; i < t.Length; i++) t[i] = '\0';
        t.Clear();
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ContainsW")]
    static int Contains(IntPtr h, IntPtr str, int caseSensitive) => H.B(O(h).Text.ToString().Contains(H.S(str) ?? "", StringBuilderObj.Cmp(caseSensitive)));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ContainsWordW")]
    static int ContainsWord(IntPtr h, IntPtr word, int caseSensitive) =>
        H.B(Regex.IsMatch(O(h).Text.ToString(), @"\b" + Regex.Escape(H.S(word) ?? "") + @"\b", caseSensitive != 0 ? RegexOptions.None : RegexOptions.IgnoreCase));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ContentsEqualW")]
    static int ContentsEqual(IntPtr h, IntPtr str, int caseSensitive) => H.B(string.Equals(O(h).Text.ToString(), H.S(str) ?? "", StringBuilderObj.Cmp(caseSensitive)));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ContentsEqualSbW")]
    static int ContentsEqualSb(IntPtr h, IntPtr sb, int caseSensitive) => H.B(string.Equals(O(h).Text.ToString(), O(sb).Text.ToString(), StringBuilderObj.Cmp(caseSensitive)));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_StartsWithW")]
    static int StartsWith(IntPtr h, IntPtr substr, int caseSensitive) => H.B(O(h).Text.ToString().StartsWith(H.S(substr) ?? "", StringBuilderObj.Cmp(caseSensitive)));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_EndsWithW")]
    static int EndsWith(IntPtr h, IntPtr substr, int caseSensitive) => H.B(O(h).Text.ToString().EndsWith(H.S(substr) ?? "", StringBuilderObj.Cmp(caseSensitive)));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_EntityDecodeW")]
    static int EntityDecode(IntPtr h) => Edit(h, WebUtility.HtmlDecode);

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_GetDecodedW")]
    static int GetDecoded(IntPtr h, IntPtr encoding, IntPtr outBytes) =>
        H.Bytes<StringBuilderObj>(h, outBytes, o => Enc.Decode(o.Text.ToString(), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getEncodedW")]
    static IntPtr GetEncoded(IntPtr h, IntPtr encoding, IntPtr charset) =>
        H.Str<StringBuilderObj>(h, o => Enc.Encode(Enc.Charset(H.S(charset)).GetBytes(o.Text.ToString()), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_LoadFileW")]
    static int LoadFile(IntPtr h, IntPtr path, IntPtr charset) => H.Run<StringBuilderObj>(h, o =>
    {
        string text = File.ReadAllText(H.S(path), Enc.Charset(H.S(charset)));
        o.Text = new System.Text.StringBuilder(text.TrimStart('\uFEFF'));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_WriteFileW")]
    static int WriteFile(IntPtr h, IntPtr path, IntPtr charset, int emitBom) => H.Run<StringBuilderObj>(h, o =>
    {
        Encoding enc = Enc.Charset(H.S(charset));
        File.WriteAllBytes(H.S(path), StringBuilderObj.WithBom(enc, enc.GetBytes(o.Text.ToString()), emitBom != 0));
        return true;
    });

    /// <summary>Writes the file only when its bytes would change.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_WriteFileIfModifiedW")]
    static int WriteFileIfModified(IntPtr h, IntPtr path, IntPtr charset, int emitBom) => H.Run<StringBuilderObj>(h, o =>
    {
        string p = H.S(path);
        Encoding enc = Enc.Charset(H.S(charset));
        byte[] bytes = StringBuilderObj.WithBom(enc, enc.GetBytes(o.Text.ToString()), emitBom != 0);
        if (File.Exists(p) && File.ReadAllBytes(p).AsSpan().SequenceEqual(bytes)) return true;
        File.WriteAllBytes(p, bytes);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getAfterBetweenW")]
    static IntPtr GetAfterBetween(IntPtr h, IntPtr searchAfter, IntPtr beginMark, IntPtr endMark) => H.Str<StringBuilderObj>(h, o =>
    {
        string s = o.Text.ToString(), after = H.S(searchAfter) ?? "";
        int i = s.IndexOf(after, StringComparison.Ordinal);
        return StringBuilderObj.Between(s, i < 0 ? -1 : i + after.Length, H.S(beginMark) ?? "", H.S(endMark) ?? "");
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getBetweenW")]
    static IntPtr GetBetween(IntPtr h, IntPtr beginMark, IntPtr endMark) =>
        H.Str<StringBuilderObj>(h, o => StringBuilderObj.Between(o.Text.ToString(), 0, H.S(beginMark) ?? "", H.S(endMark) ?? ""));

    /// <summary>The text after the last marker (all of it when the marker is absent); removeFlag removes the marker and what follows.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getAfterFinalW")]
    static IntPtr GetAfterFinal(IntPtr h, IntPtr marker, int removeFlag) => H.Str<StringBuilderObj>(h, o =>
    {
        string s = o.Text.ToString(), m = H.S(marker) ?? "";
        int i = m == "" ? -1 : s.LastIndexOf(m, StringComparison.Ordinal);
        string r = i < 0 ? s : s.Substring(i + m.Length);
        if (removeFlag != 0) o.Text = new System.Text.StringBuilder(i < 0 ? "" : s.Substring(0, i));
        return r;
    });

    /// <summary>The text before the first marker (all of it when the marker is absent); removeFlag removes it and the marker.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getBeforeW")]
    static IntPtr GetBefore(IntPtr h, IntPtr marker, int removeFlag) => H.Str<StringBuilderObj>(h, o =>
    {
        string s = o.Text.ToString(), m = H.S(marker) ?? "";
        int i = m == "" ? -1 : s.IndexOf(m, StringComparison.Ordinal);
        string r = i < 0 ? s : s.Substring(0, i);
        if (removeFlag != 0) o.Text = new System.Text.StringBuilder(i < 0 ? "" : s.Substring(i + m.Length));
        return r;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getNthW")]
    static IntPtr GetNth(IntPtr h, int index, IntPtr delimiterChar, int exceptDoubleQuoted, int exceptEscaped) => H.Str<StringBuilderObj>(h, o =>
    {
        List<string> f = StringBuilderObj.Fields(o.Text.ToString(), (H.S(delimiterChar) ?? ",")[0], exceptDoubleQuoted != 0, exceptEscaped != 0);
        return index >= 0 && index < f.Count ? f[index] : "";
    });

    /// <summary>Sets the nth field, adding empty fields when the text has fewer.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_SetNthW")]
    static int SetNth(IntPtr h, int index, IntPtr value, IntPtr delimiterChar, int exceptDoubleQuoted, int exceptEscaped) => H.Run<StringBuilderObj>(h, o =>
    {
        if (index < 0) return o.Fail("SetNth: the index is negative.");
        char d = (H.S(delimiterChar) ?? ",")[0];
        List<string> f = StringBuilderObj.Fields(o.Text.ToString(), d, exceptDoubleQuoted != 0, exceptEscaped != 0);
        while (f.Count <= index) f.Add("");
        f[index] = H.S(value) ?? "";
        o.Text = new System.Text.StringBuilder(string.Join(d, f));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getIntValueW")]
    static int GetIntValue(IntPtr h) => int.TryParse(O(h).Text.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0;

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_putIntValueW")]
    static void PutIntValue(IntPtr h, int v) => O(h).Text = new System.Text.StringBuilder(v.ToString(CultureInfo.InvariantCulture));

    /// <summary>True when the text is non-empty base64 (whitespace ignored).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getIsBase64W")]
    static int GetIsBase64(IntPtr h)
    {
        string s = Regex.Replace(O(h).Text.ToString(), @"\s", "");
        return H.B(s.Length > 0 && s.Length % 4 == 0 && Regex.IsMatch(s, "^[A-Za-z0-9+/]+={0,2}$"));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_lastNLinesW")]
    static IntPtr LastNLines(IntPtr h, int numLines, int bCrlf) => H.Str<StringBuilderObj>(h, o =>
    {
        List<string> lines = new List<string>(o.Text.ToString().Replace("\r\n", "\n").Split('\n'));
        if (lines.Count > 0 && lines[^1] == "") lines.RemoveAt(lines.Count - 1);
        string nl = bCrlf != 0 ? "\r\n" : "\n";
        int n = Math.Max(0, Math.Min(numLines, lines.Count));
        return n == 0 ? "" : string.Join(nl, lines.GetRange(lines.Count - n, n)) + nl;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ObfuscateW")]
    static void Obfuscate(IntPtr h) => O(h).Text = new System.Text.StringBuilder(StringBuilderObj.Obfuscate(O(h).Text.ToString()));

    /// <summary>Reverses Obfuscate; text that Obfuscate did not make is left as it is.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_UnobfuscateW")]
    static void Unobfuscate(IntPtr h)
    {
        try
        {
            O(h).Text = new System.Text.StringBuilder(StringBuilderObj.Unobfuscate(O(h).Text.ToString()));
        }
        catch (FormatException)
        {
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_PrependW")]
    static int Prepend(IntPtr h, IntPtr value) => H.Run<StringBuilderObj>(h, o => o.Text.Insert(0, H.S(value)) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_PunyEncodeW")]
    static int PunyEncode(IntPtr h) => Edit(h, s => new IdnMapping().GetAscii(s));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_PunyDecodeW")]
    static int PunyDecode(IntPtr h) => Edit(h, s => new IdnMapping().GetUnicode(s));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_RemoveAfterFinalW")]
    static int RemoveAfterFinal(IntPtr h, IntPtr marker) => H.Run<StringBuilderObj>(h, o =>
    {
        string s = o.Text.ToString(), m = H.S(marker) ?? "";
        int i = m == "" ? -1 : s.LastIndexOf(m, StringComparison.Ordinal);
        if (i < 0) return false;
        o.Text.Length = i;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_RemoveBeforeW")]
    static int RemoveBefore(IntPtr h, IntPtr marker) => H.Run<StringBuilderObj>(h, o =>
    {
        string s = o.Text.ToString(), m = H.S(marker) ?? "";
        int i = m == "" ? -1 : s.IndexOf(m, StringComparison.Ordinal);
        if (i < 0) return false;
        o.Text.Remove(0, i + m.Length);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceAfterFinalW")]
    static int ReplaceAfterFinal(IntPtr h, IntPtr marker, IntPtr replacement) => H.Run<StringBuilderObj>(h, o =>
    {
        string s = o.Text.ToString(), m = H.S(marker) ?? "";
        int i = m == "" ? -1 : s.LastIndexOf(m, StringComparison.Ordinal);
        if (i < 0) return false;
        o.Text.Length = i + m.Length;
        o.Text.Append(H.S(replacement));
        return true;
    });

    /// <summary>Replaces each beginMark..endMark span (with the marks when replaceMarks, else only what is between them).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceAllBetweenW")]
    static int ReplaceAllBetween(IntPtr h, IntPtr beginMark, IntPtr endMark, IntPtr replacement, int replaceMarks) => H.Run<StringBuilderObj>(h, o =>
    {
        string b = Regex.Escape(H.S(beginMark) ?? ""), e = Regex.Escape(H.S(endMark) ?? ""), r = H.S(replacement) ?? "";
        string s = o.Text.ToString();
        string t = Regex.Replace(s, "(" + b + ")(.*?)(" + e + ")", m => replaceMarks != 0 ? r : m.Groups[1].Value + r + m.Groups[3].Value, RegexOptions.Singleline);
        o.Text = new System.Text.StringBuilder(t);
        return t != s;
    });

    /// <summary>Replaces value with replacement only inside beginMark..endMark spans; returns the count.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceBetweenW")]
    static int ReplaceBetween(IntPtr h, IntPtr beginMark, IntPtr endMark, IntPtr value, IntPtr replacement) => H.Int<StringBuilderObj>(h, o =>
    {
        string b = Regex.Escape(H.S(beginMark) ?? ""), e = Regex.Escape(H.S(endMark) ?? ""), v = H.S(value) ?? "", r = H.S(replacement) ?? "";
        int count = 0;
        string t = Regex.Replace(o.Text.ToString(), "(" + b + ")(.*?)(" + e + ")", m =>
        {
            string inner = m.Groups[2].Value;
            if (v != "")
            {
                int n = (inner.Length - inner.Replace(v, "").Length) / v.Length;
                count += n;
                inner = inner.Replace(v, r);
            }
            return m.Groups[1].Value + inner + m.Groups[3].Value;
        }, RegexOptions.Singleline);
        o.Text = new System.Text.StringBuilder(t);
        return count;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceFirstW")]
    static int ReplaceFirst(IntPtr h, IntPtr value, IntPtr replacement) => H.Run<StringBuilderObj>(h, o =>
    {
        string s = o.Text.ToString(), v = H.S(value) ?? "";
        int i = v == "" ? -1 : s.IndexOf(v, StringComparison.Ordinal);
        if (i < 0) return false;
        o.Text.Remove(i, v.Length).Insert(i, H.S(replacement));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceIW")]
    static int ReplaceI(IntPtr h, IntPtr value, int replacement) => H.Int<StringBuilderObj>(h, o => o.ReplaceAll(H.S(value), replacement.ToString(CultureInfo.InvariantCulture)));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceNoCaseW")]
    static int ReplaceNoCase(IntPtr h, IntPtr value, IntPtr replacement) => H.Int<StringBuilderObj>(h, o =>
        string.IsNullOrEmpty(H.S(value)) ? 0 : o.ReplaceRegex(Regex.Escape(H.S(value)), H.S(replacement), RegexOptions.IgnoreCase));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceWordW")]
    static int ReplaceWord(IntPtr h, IntPtr value, IntPtr replacement) => H.Int<StringBuilderObj>(h, o =>
        string.IsNullOrEmpty(H.S(value)) ? 0 : o.ReplaceRegex(@"\b" + Regex.Escape(H.S(value)) + @"\b", H.S(replacement), RegexOptions.None));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_SetStringW")]
    static int SetString(IntPtr h, IntPtr value) => Edit(h, s => H.S(value) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ToCRLFW")]
    static int ToCRLF(IntPtr h) => Edit(h, s => Regex.Replace(s, "\r?\n", "\r\n"));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ToLFW")]
    static int ToLF(IntPtr h) => Edit(h, s => s.Replace("\r\n", "\n"));

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ToLowercaseW")]
    static int ToLowercase(IntPtr h) => Edit(h, s => s.ToLowerInvariant());

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ToUppercaseW")]
    static int ToUppercase(IntPtr h) => Edit(h, s => s.ToUpperInvariant());

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_TrimW")]
    static int Trim(IntPtr h) => Edit(h, s => s.Trim());

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_TrimInsideSpacesW")]
    static int TrimInsideSpaces(IntPtr h) => Edit(h, s => Regex.Replace(s, @"[ \t]{2,}", " "));
}
