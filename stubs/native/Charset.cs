// Part of the stand-in for the native library: Charset.
// Conversion between character encodings, code pages and HTML entities with .NET's Encoding classes.
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace StandIn;

public class CharsetObj : CkObj
{
    public override bool Locked => true;

    public string FromCharset = "";
    public string ToCharset = "";

    public byte[] Convert(byte[] data)
    {
        if (string.IsNullOrEmpty(FromCharset) || string.IsNullOrEmpty(ToCharset)) throw new InvalidOperationException("Set FromCharset and ToCharset first.");
        return Enc.Charset(ToCharset).GetBytes(Enc.Charset(FromCharset).GetString(data));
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
}
