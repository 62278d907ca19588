// Part of the stand-in for the native library: StringBuilder.
// Mutable text held in a System.Text.StringBuilder; encoding goes through Enc in Core.cs.
using System;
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
}
