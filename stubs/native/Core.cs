// Part of the stand-in for the native library: handles, strings, byte buffers, errors and the licence.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text;

namespace StandIn;

/// <summary>The state that every native object keeps.</summary>
public class CkObj
{
    public string LastErrorText = "";
    public bool LastMethodSuccess = true;
    public string DebugLogFilePath = "";
    public bool VerboseLogging;
    public bool Unlocked;
    public bool AbortCurrent;
    public int HeartbeatMs;
    public string UncommonOptions = "";
    /// <summary>The callback functions that the wrapper handed in (AbortCheck, PercentDone, ...), by name.</summary>
    public Dictionary<string, IntPtr> Callbacks = new Dictionary<string, IntPtr>();
    /// <summary>True for a class that has UnlockComponent: its job members need the licence.</summary>
    public virtual bool Locked => false;

    IntPtr outString;

    /// <summary>Copies s to a UTF-16 buffer owned by this object, valid until the next call that returns a string.</summary>
    public IntPtr Out(string s)
    {
        if (outString != IntPtr.Zero) Marshal.FreeHGlobal(outString);
        outString = s == null ? IntPtr.Zero : Marshal.StringToHGlobalUni(s);
        return outString;
    }

    public void Release()
    {
        Out(null);
    }

    /// <summary>Marks the start of a job member: clears the error, applies the licence check.</summary>
    public bool Begin()
    {
        LastErrorText = "";
        LastMethodSuccess = true;
        if (Locked && !Unlocked) return Fail("not unlocked: the stand-in accepts no unlock code");
        return true;
    }

    public bool Fail(string why)
    {
        LastErrorText = why;
        LastMethodSuccess = false;
        return false;
    }

    public void Log(string line)
    {
        LastErrorText += line + "\n";
    }

    public int RefuseUnlock()
    {
        Fail("UnlockComponent: the stand-in accepts no unlock code.");
        return 0;
    }
}

/// <summary>Handles: a GCHandle to a managed object per native object.</summary>
public static class H
{
    public static IntPtr New(object o) => o == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(o));

    public static T Get<T>(IntPtr h) where T : class => h == IntPtr.Zero ? null : GCHandle.FromIntPtr(h).Target as T;

    public static CkObj Obj(IntPtr h) => Get<CkObj>(h);

    public static void Free(IntPtr h)
    {
        if (h == IntPtr.Zero) return;
        GCHandle g = GCHandle.FromIntPtr(h);
        if (g.Target is CkObj o) o.Release();
        if (g.Target is ByteData b) b.Release();
        g.Free();
    }

    // The members that every class has. Each class's export is one short line that calls one of these.

    public static IntPtr ErrorText(IntPtr h) => Obj(h).Out(Obj(h).LastErrorText);

    /// <summary>LastErrorXml: the error text as one XML element.</summary>
    public static IntPtr ErrorXml(IntPtr h) => Obj(h).Out("<error>" + System.Security.SecurityElement.Escape(Obj(h).LastErrorText) + "</error>");

    /// <summary>LastErrorHtml: the error text as an HTML fragment.</summary>
    public static IntPtr ErrorHtml(IntPtr h) => Obj(h).Out("<pre>" + System.Net.WebUtility.HtmlEncode(Obj(h).LastErrorText) + "</pre>");

    public static int GetSuccess(IntPtr h) => B(Obj(h).LastMethodSuccess);

    public static void PutSuccess(IntPtr h, int v) => Obj(h).LastMethodSuccess = v != 0;

    public static IntPtr GetDebugLogFilePath(IntPtr h) => Obj(h).Out(Obj(h).DebugLogFilePath);

    public static void PutDebugLogFilePath(IntPtr h, IntPtr v) => Obj(h).DebugLogFilePath = S(v) ?? "";

    public static int GetVerbose(IntPtr h) => B(Obj(h).VerboseLogging);

    public static void PutVerbose(IntPtr h, int v) => Obj(h).VerboseLogging = v != 0;

    /// <summary>The version of the native library that the wrappers import (chilkatMono-9_5_0).</summary>
    public static IntPtr Version(IntPtr h) => Obj(h).Out("9.5.0");

    /// <summary>SaveLastError: writes LastErrorText to a file.</summary>
    public static int SaveLastError(IntPtr h, IntPtr path)
    {
        try
        {
            System.IO.File.WriteAllText(S(path), Obj(h).LastErrorText);
            return 1;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    /// <summary>IsUnlocked: false unless the test-only entry point unlocked this object.</summary>
    public static int IsUnlocked(IntPtr h) => B(Obj(h).Unlocked);

    public static int GetAbortCurrent(IntPtr h) => B(Obj(h).AbortCurrent);

    public static void PutAbortCurrent(IntPtr h, int v) => Obj(h).AbortCurrent = v != 0;

    public static int GetHeartbeatMs(IntPtr h) => Obj(h).HeartbeatMs;

    public static void PutHeartbeatMs(IntPtr h, int v) => Obj(h).HeartbeatMs = v;

    public static IntPtr GetUncommonOptions(IntPtr h) => Obj(h).Out(Obj(h).UncommonOptions);

    public static void PutUncommonOptions(IntPtr h, IntPtr v) => Obj(h).UncommonOptions = S(v) ?? "";

    /// <summary>A setFn...W callback setter: keeps the function pointer under its name.</summary>
    public static void SetCallback(IntPtr h, string name, IntPtr fn) => Obj(h).Callbacks[name] = fn;

    /// <summary>
    /// LoadTaskCaller: this handle now stands for the object whose ...Async member made the task, so
    /// the wrapper reads the caller's properties after the call. The task must hold a call on a T.
    /// </summary>
    public static int LoadTaskCaller<T>(IntPtr h, IntPtr task) where T : CkObj
    {
        T o = Get<T>(h);
        if (o == null) return 0;
        if (Get<TaskObj>(task)?.Owner is not T caller)
        {
            o.Fail("LoadTaskCaller: the task holds no call on an object of this class.");
            return 0;
        }
        GCHandle g = GCHandle.FromIntPtr(h);
        g.Target = caller;
        return 1;
    }

    /// <summary>A UTF-16 string in; null for a zero pointer.</summary>
    public static string S(IntPtr p) => p == IntPtr.Zero ? null : Marshal.PtrToStringUni(p);

    public static int B(bool b) => b ? 1 : 0;

    /// <summary>Reads a property: LastErrorText and LastMethodSuccess stay as the last call left them; an exception gives fail and its message.</summary>
    public static R Prop<T, R>(IntPtr h, Func<T, R> f, R fail = default) where T : CkObj
    {
        try
        {
            return f(Get<T>(h));
        }
        catch (Exception e)
        {
            Obj(h).Fail(e.Message);
            return fail;
        }
    }

    /// <summary>Runs a job member that returns a bool.</summary>
    public static int Run<T>(IntPtr h, Func<T, bool> f) where T : CkObj
    {
        T o = Get<T>(h);
        if (o == null || !o.Begin()) return 0;
        try
        {
            bool ok = f(o);
            if (!ok) o.LastMethodSuccess = false;
            return B(ok);
        }
        catch (Exception e)
        {
            o.Fail(e.Message);
            return 0;
        }
    }

    /// <summary>Runs a job member that returns an int; fail gives that value on failure.</summary>
    public static int Int<T>(IntPtr h, Func<T, int> f, int fail = -1) where T : CkObj
    {
        T o = Get<T>(h);
        if (o == null || !o.Begin()) return fail;
        try
        {
            return f(o);
        }
        catch (Exception e)
        {
            o.Fail(e.Message);
            return fail;
        }
    }

    /// <summary>Runs a job member that returns a string; null means failure.</summary>
    public static IntPtr Str<T>(IntPtr h, Func<T, string> f) where T : CkObj
    {
        T o = Get<T>(h);
        if (o == null || !o.Begin()) return o == null ? IntPtr.Zero : o.Out(null);
        try
        {
            string s = f(o);
            if (s == null) o.LastMethodSuccess = false;
            return o.Out(s);
        }
        catch (Exception e)
        {
            o.Fail(e.Message);
            return o.Out(null);
        }
    }

    /// <summary>Runs a job member that returns a new object; null means failure.</summary>
    public static IntPtr NewObj<T>(IntPtr h, Func<T, object> f) where T : CkObj
    {
        T o = Get<T>(h);
        if (o == null || !o.Begin()) return IntPtr.Zero;
        try
        {
            object r = f(o);
            if (r == null) o.LastMethodSuccess = false;
            return New(r);
        }
        catch (Exception e)
        {
            o.Fail(e.Message);
            return IntPtr.Zero;
        }
    }

    /// <summary>Runs a job member that fills an output CkByteData; null means failure.</summary>
    public static int Bytes<T>(IntPtr h, IntPtr outBytes, Func<T, byte[]> f) where T : CkObj
    {
        return Run<T>(h, o =>
        {
            byte[] r = f(o);
            if (r == null) return false;
            Get<ByteData>(outBytes).Data = r;
            return true;
        });
    }

    /// <summary>The bytes of an input CkByteData.</summary>
    public static byte[] In(IntPtr hBytes) => Get<ByteData>(hBytes)?.Data ?? Array.Empty<byte>();
}

/// <summary>The native byte buffer behind the wrappers' CkByteData handles.</summary>
public class ByteData
{
    public byte[] Data = Array.Empty<byte>();
    IntPtr copy;

    public IntPtr Pin()
    {
        Release();
        copy = Marshal.AllocHGlobal(Math.Max(1, Data.Length));
        Marshal.Copy(Data, 0, copy, Data.Length);
        return copy;
    }

    public void Release()
    {
        if (copy != IntPtr.Zero) Marshal.FreeHGlobal(copy);
        copy = IntPtr.Zero;
    }
}

public static class ByteDataExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkByteData_CreateA")]
    static IntPtr Create() => H.New(new ByteData());

    [UnmanagedCallersOnly(EntryPoint = "CkByteData_DisposeA")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkByteData_getSize")]
    static uint GetSize(IntPtr h) => (uint)(H.Get<ByteData>(h)?.Data.Length ?? 0);

    [UnmanagedCallersOnly(EntryPoint = "CkByteData_getData")]
    static IntPtr GetData(IntPtr h) => H.Get<ByteData>(h)?.Pin() ?? IntPtr.Zero;

    /// <summary>The wrapper frees the memory right after the call, so it is copied here.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkByteData_borrowData")]
    static void BorrowData(IntPtr h, IntPtr p, uint n)
    {
        byte[] d = new byte[n];
        if (n > 0) Marshal.Copy(p, d, 0, (int)n);
        H.Get<ByteData>(h).Data = d;
    }
}

/// <summary>
/// The licence: no code unlocks. The one entry point below is for tests only: it marks one object
/// as unlocked so that a test can begin behind the check. Nothing in the library calls it.
/// </summary>
public static class LicenceExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkStandIn_UnlockForTest")]
    static void UnlockForTest(IntPtr h)
    {
        CkObj o = H.Obj(h);
        if (o != null) o.Unlocked = true;
    }
}

/// <summary>Binary-to-text encodings and charsets, shared by every class.</summary>
public static class Enc
{
    static Enc()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    }

    public static Encoding Charset(string name)
    {
        if (string.IsNullOrEmpty(name) || name.Equals("ansi", StringComparison.OrdinalIgnoreCase)) return new UTF8Encoding(false);
        if (name.Equals("utf-8", StringComparison.OrdinalIgnoreCase) || name.Equals("utf8", StringComparison.OrdinalIgnoreCase)) return new UTF8Encoding(false);
        if (name.Equals("unicode", StringComparison.OrdinalIgnoreCase)) return new UnicodeEncoding(false, false);
        return Encoding.GetEncoding(name);
    }

    /// <summary>Bytes to text; uu text begins with "begin uuMode uuFilename".</summary>
    public static string Encode(byte[] data, string encoding, string uuMode = "644", string uuFilename = "file.dat")
    {
        switch ((encoding ?? "").ToLowerInvariant())
        {
            case "base64": return Convert.ToBase64String(data);
            case "base64url": return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            case "modbase64":
            case "urlsafe_base64":
            case "modbase64url": return Convert.ToBase64String(data).Replace('+', '-').Replace('/', '_');
            case "crypt_base64": return Map(Convert.ToBase64String(data).TrimEnd('='), B64, Crypt64);
            case "base32": return Base32(data);
            case "base58": return Base58(data);
            case "html_encode": return string.Concat(Encoding.UTF8.GetString(data).EnumerateRunes().Select(r => r.Value >= 32 && r.Value < 127 && "<>&\"'".IndexOf((char)r.Value) < 0 ? r.ToString() : "&#" + r.Value + ";"));
            case "hex":
            case "base16": return Convert.ToHexString(data);
            case "hex_lower":
            case "hexlower": return Convert.ToHexString(data).ToLowerInvariant();
            case "url": return string.Concat(data.Select(b => char.IsAsciiLetterOrDigit((char)b) || "-_.~".IndexOf((char)b) >= 0 ? ((char)b).ToString() : "%" + b.ToString("X2")));
            case "ascii":
            case "us-ascii": return Encoding.ASCII.GetString(data);
            case "quoted-printable":
            case "qp": return QpEncode(data);
            case "uu": return UuEncode(data, uuMode, uuFilename);
            case "none": return Encoding.UTF8.GetString(data);
            default: return Charset(encoding).GetString(data);
        }
    }

    public static byte[] Decode(string s, string encoding)
    {
        s ??= "";
        switch ((encoding ?? "").ToLowerInvariant())
        {
            case "base64": return Convert.FromBase64String(s.Trim());
            case "base64url":
            case "modbase64":
            case "urlsafe_base64":
            case "modbase64url": return Unpadded(s.Trim().Replace('-', '+').Replace('_', '/'));
            case "crypt_base64": return Unpadded(Map(s.Trim(), Crypt64, B64));
            case "base32": return FromBase32(s);
            case "base58": return FromBase58(s);
            case "html_encode": return Encoding.UTF8.GetBytes(System.Net.WebUtility.HtmlDecode(s));
            case "hex":
            case "base16":
            case "hex_lower":
            case "hexlower": return Convert.FromHexString(s.Trim());
            case "url": return System.Web.HttpUtility.UrlDecodeToBytes(s.Replace("+", "%2B"));
            case "ascii":
            case "us-ascii": return Encoding.ASCII.GetBytes(s);
            case "quoted-printable":
            case "qp": return QpDecode(s);
            case "uu": return UuDecode(s);
            case "none": return Encoding.UTF8.GetBytes(s);
            default: return Charset(encoding).GetBytes(s);
        }
    }

    const string B64 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/", Crypt64 = "./0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
    const string B32 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567", B58 = "123456789ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz";

    /// <summary>Replaces each character of s found in one alphabet with the one at the same place in the other.</summary>
    static string Map(string s, string from, string to) => string.Concat(s.Select(c => from.IndexOf(c) is int i and >= 0 ? to[i] : c));

    static byte[] Unpadded(string b) => Convert.FromBase64String(b.PadRight(b.Length + (4 - b.Length % 4) % 4, '='));

    /// <summary>RFC 4648 base32: five bits a character, padded with '=' to a multiple of eight characters.</summary>
    static string Base32(byte[] data)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < data.Length * 8; i += 5)
        {
            int v = 0;
            for (int j = i; j < i + 5; j++) v = v << 1 | (j < data.Length * 8 ? data[j / 8] >> (7 - j % 8) & 1 : 0);
            sb.Append(B32[v]);
        }
        return sb.Append('=', (8 - sb.Length % 8) % 8).ToString();
    }

    static byte[] FromBase32(string s)
    {
        s = s.Trim().TrimEnd('=').ToUpperInvariant();
        byte[] r = new byte[s.Length * 5 / 8];
        for (int i = 0; i < r.Length * 8; i++)
        {
            int c = B32.IndexOf(s[i / 5]);
            if (c < 0) throw new FormatException("Not base32: '" + s[i / 5] + "'.");
            if ((c >> (4 - i % 5) & 1) != 0) r[i / 8] |= (byte)(0x80 >> (i % 8));
        }
        return r;
    }

    /// <summary>Base58 with the Bitcoin alphabet: the bytes as one big-endian number in base 58, a '1' for each leading zero byte.</summary>
    static string Base58(byte[] b)
    {
        BigInteger v = new BigInteger(b, true, true);
        StringBuilder s = new StringBuilder();
        while (v > 0)
        {
            s.Insert(0, B58[(int)(v % 58)]);
            v /= 58;
        }
        foreach (byte x in b)
        {
            if (x != 0) break;
            s.Insert(0, '1');
        }
        return s.ToString();
    }

    /// <summary>uuencode: a "begin" line, lines of up to 45 bytes (a length character, then four characters per three bytes, '`' for zero), a "`" line and "end".</summary>
    static string UuEncode(byte[] b, string mode, string filename)
    {
        StringBuilder sb = new StringBuilder("begin " + mode + " " + filename + "\n");
        for (int i = 0; i < b.Length; i += 45)
        {
            int n = Math.Min(45, b.Length - i);
            sb.Append((char)(32 + n));
            for (int j = 0; j < n; j += 3)
            {
                int v = (b[i + j] << 16) | ((j + 1 < n ? b[i + j + 1] : 0) << 8) | (j + 2 < n ? b[i + j + 2] : 0);
                for (int s = 18; s >= 0; s -= 6) sb.Append((char)(((v >> s) & 63) == 0 ? '`' : 32 + ((v >> s) & 63)));
            }
            sb.Append('\n');
        }
        return sb.Append("`\nend\n").ToString();
    }

    /// <summary>The bytes of uu lines; begin, end and empty lines are skipped.</summary>
    static byte[] UuDecode(string s)
    {
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        foreach (string line in s.Replace("\r", "").Split('\n'))
        {
            if (line.StartsWith("begin ") || line == "end" || line.Length == 0) continue;
            int n = (line[0] - 32) & 63;
            List<byte> bytes = new List<byte>();
            for (int i = 1; i + 3 < line.Length + 1 && bytes.Count < n; i += 4)
            {
                int v = 0;
                for (int k = 0; k < 4; k++) v = (v << 6) | ((i + k < line.Length ? line[i + k] - 32 : 0) & 63);
                bytes.Add((byte)(v >> 16)); bytes.Add((byte)(v >> 8)); bytes.Add((byte)v);
            }
            ms.Write(bytes.Take(n).ToArray());
        }
        return ms.ToArray();
    }

    static byte[] FromBase58(string s)
    {
        BigInteger v = 0;
        foreach (char c in s.Trim())
        {
            int i = B58.IndexOf(c);
            if (i < 0) throw new FormatException("Not base58: '" + c + "'.");
            v = v * 58 + i;
        }
        int zeros = s.Trim().TakeWhile(c => c == '1').Count();
        return new byte[zeros].Concat(v.IsZero ? Array.Empty<byte>() : v.ToByteArray(true, true)).ToArray();
    }

    static string QpEncode(byte[] data)
    {
        StringBuilder sb = new StringBuilder();
        foreach (byte c in data)
        {
            if ((c >= 33 && c <= 126 && c != '=') || c == ' ' || c == '\r' || c == '\n') sb.Append((char)c);
            else sb.Append('=').Append(c.ToString("X2"));
        }
        return sb.ToString();
    }

    static byte[] QpDecode(string s)
    {
        List<byte> r = new List<byte>();
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '=' && i + 2 < s.Length && s[i + 1] == '\r' && s[i + 2] == '\n') { i += 2; continue; }
            if (s[i] == '=' && i + 1 < s.Length && s[i + 1] == '\n') { i += 1; continue; }
            if (s[i] == '=' && i + 2 < s.Length) { r.Add(Convert.ToByte(s.Substring(i + 1, 2), 16)); i += 2; continue; }
            r.Add((byte)s[i]);
        }
        return r.ToArray();
    }
}

/// <summary>Wildcard patterns: '*' matches any run of characters and, where question is set, '?' any one character.</summary>
public static class Wildcard
{
    public static System.Text.RegularExpressions.Regex ToRegex(string pattern, bool caseSensitive, bool question = true)
    {
        string rx = System.Text.RegularExpressions.Regex.Escape(pattern ?? "").Replace("\\*", ".*");
        if (question) rx = rx.Replace("\\?", ".");
        return new System.Text.RegularExpressions.Regex("^" + rx + "$", System.Text.RegularExpressions.RegexOptions.Singleline
            | (caseSensitive ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase));
    }

    public static bool IsMatch(string value, string pattern, bool caseSensitive, bool question = true) => ToRegex(pattern, caseSensitive, question).IsMatch(value ?? "");
}
