// Part of the stand-in for the native library: Prng.
// Random bytes, numbers and strings from .NET's cryptographic RandomNumberGenerator.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

public class PrngObj : CkObj
{
    public static int RandomInt(int low, int high)
    {
        if (low > high) throw new ArgumentException("RandomInt: low (" + low + ") is greater than high (" + high + ").");
        return (int)(low + (long)RandomNumberGenerator.GetInt32(0, (int)Math.Min(int.MaxValue, (long)high - low + 1)));
    }

    public static string RandomString(int length, bool digits, bool lower, bool upper)
    {
        if (length < 0) throw new ArgumentException("RandomString: the length is negative.");
        StringBuilder chars = new StringBuilder();
        if (digits) chars.Append("0123456789");
        if (lower) chars.Append("abcdefghijklmnopqrstuvwxyz");
        if (upper) chars.Append("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
        if (chars.Length == 0) throw new ArgumentException("RandomString: no kind of character (digits, lower, upper) was chosen.");
        return RandomNumberGenerator.GetString(chars.ToString(), length);
    }

    public static byte[] Bytes(int n)
    {
        if (n < 0) throw new ArgumentException("The number of bytes is negative.");
        return RandomNumberGenerator.GetBytes(n);
    }
}

public static class PrngExports
{
    static PrngObj P(IntPtr h) => H.Get<PrngObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_CreateW")]
    static IntPtr Create() => H.New(new PrngObj());

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => P(h).Out(P(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(P(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => P(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_genRandomW")]
    static IntPtr GenRandom(IntPtr h, int numBytes, IntPtr encoding) => H.Str<PrngObj>(h, p => Enc.Encode(PrngObj.Bytes(numBytes), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_GenRandomBytesW")]
    static int GenRandomBytes(IntPtr h, int numBytes, IntPtr outBytes) => H.Bytes<PrngObj>(h, outBytes, p => PrngObj.Bytes(numBytes));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_RandomIntW")]
    static int RandomInt(IntPtr h, int low, int high) => H.Int<PrngObj>(h, p => PrngObj.RandomInt(low, high));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_randomStringW")]
    static IntPtr RandomString(IntPtr h, int length, int digits, int lower, int upper) =>
        H.Str<PrngObj>(h, p => PrngObj.RandomString(length, digits != 0, lower != 0, upper != 0));
}
