// Part of the stand-in for the native library: Prng.
// Random bytes, numbers, strings, passwords and Firebase push IDs from .NET's cryptographic RandomNumberGenerator, with an entropy pool mixed in.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

public class PrngObj : CkObj
{
    public string PrngName = "fortuna";
    /// <summary>Entropy the caller added; mixed into GenRandom* output through SHA-256 in counter mode.</summary>
    public byte[] Pool = Array.Empty<byte>();
    long lastPushMs = -1;
    readonly int[] lastPushRandom = new int[12];

    public void AddEntropy(byte[] b) => Pool = SHA256.HashData(Pool.Concat(b).ToArray());

    /// <summary>n random bytes: the system generator XOR a SHA-256 stream keyed by the entropy pool (when there is one).</summary>
    public byte[] Random(int n)
    {
        byte[] r = Bytes(n);
        if (Pool.Length == 0) return r;
        for (int i = 0; i < n; i += 32)
        {
            byte[] k = SHA256.HashData(Pool.Concat(BitConverter.GetBytes((long)i)).ToArray());
            for (int j = 0; j < 32 && i + j < n; j++) r[i + j] ^= k[j];
        }
        return r;
    }

    const string PushChars = "-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_abcdefghijklmnopqrstuvwxyz";

    /// <summary>A Firebase push ID: 8 characters of the time in ms, then 12 random ones, incremented within the same ms so IDs sort in order.</summary>
    public string FirebasePushId()
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        if (now == lastPushMs)
        {
            int i = 11;
            for (; i >= 0 && lastPushRandom[i] == 63; i--) lastPushRandom[i] = 0;
            if (i >= 0) lastPushRandom[i]++;
        }
        else
        {
            for (int i = 0; i < 12; i++) lastPushRandom[i] = RandomNumberGenerator.GetInt32(64);
        }
        lastPushMs = now;
        char[] t = new char[8];
        for (int i = 7; i >= 0; i--, now /= 64) t[i] = PushChars[(int)(now % 64)];
        return new string(t) + string.Concat(lastPushRandom.Select(v => PushChars[v]));
    }

    /// <summary>
    /// A random password of lowercase letters, plus uppercase (upperAndLowercase), digits (mustIncludeDigit) and the mustHaveOneOf
    /// characters, without excludeChars; each chosen class appears at least once.
    /// </summary>
    public static string RandomPassword(int length, bool digit, bool upperLower, string oneOf, string exclude)
    {
        string Keep(string set) => new string(set.Where(c => !(exclude ?? "").Contains(c)).ToArray());
        string lower = Keep("abcdefghijklmnopqrstuvwxyz"), upper = Keep("ABCDEFGHIJKLMNOPQRSTUVWXYZ"), digits = Keep("0123456789"), special = Keep(oneOf ?? "");
        var required = new System.Collections.Generic.List<string> { lower };
        if (upperLower) required.Add(upper);
        if (digit) required.Add(digits);
        if (!string.IsNullOrEmpty(oneOf)) required.Add(special);
        if (required.Any(r => r.Length == 0)) throw new ArgumentException("RandomPassword: excludeChars removes every character of a required kind.");
        if (length < required.Count) throw new ArgumentException("RandomPassword: the length " + length + " is too short for the " + required.Count + " required kinds of character.");
        string all = string.Concat(required);
        char[] p = RandomNumberGenerator.GetString(all, length).ToCharArray();
        int[] slots = Enumerable.Range(0, length).OrderBy(_ => RandomNumberGenerator.GetInt32(int.MaxValue)).Take(required.Count).ToArray();
        for (int i = 0; i < required.Count; i++) p[slots[i]] = required[i][RandomNumberGenerator.GetInt32(required[i].Length)];
        return new string(p);
    }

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
    static IntPtr GenRandom(IntPtr h, int numBytes, IntPtr encoding) => H.Str<PrngObj>(h, p => Enc.Encode(p.Random(numBytes), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_GenRandomBytesW")]
    static int GenRandomBytes(IntPtr h, int numBytes, IntPtr outBytes) => H.Bytes<PrngObj>(h, outBytes, p => p.Random(numBytes));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_GenRandomBdW")]
    static int GenRandomBd(IntPtr h, int numBytes, IntPtr bd) => H.Run<PrngObj>(h, p =>
    {
        (H.Get<BinDataObj>(bd) ?? throw new ArgumentException("No BinData was given.")).Append(p.Random(numBytes));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_prngNameW")]
    static IntPtr GetPrngName(IntPtr h) => P(h).Out(P(h).PrngName);

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_putPrngNameW")]
    static void PutPrngName(IntPtr h, IntPtr v) => P(h).PrngName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_AddEntropyW")]
    static int AddEntropy(IntPtr h, IntPtr entropy, IntPtr encoding) => H.Run<PrngObj>(h, p =>
    {
        p.AddEntropy(Enc.Decode(H.S(entropy), H.S(encoding)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_AddEntropyBytesW")]
    static int AddEntropyBytes(IntPtr h, IntPtr entropy) => H.Run<PrngObj>(h, p =>
    {
        p.AddEntropy(H.In(entropy));
        return true;
    });

    /// <summary>The entropy pool, base64; ImportEntropy puts it back.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_exportEntropyW")]
    static IntPtr ExportEntropy(IntPtr h) => H.Str<PrngObj>(h, p => Convert.ToBase64String(p.Pool));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_ImportEntropyW")]
    static int ImportEntropy(IntPtr h, IntPtr entropy) => H.Run<PrngObj>(h, p =>
    {
        p.Pool = Convert.FromBase64String((H.S(entropy) ?? "").Trim());
        return true;
    });

    /// <summary>Fresh entropy from the operating system's generator.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_getEntropyW")]
    static IntPtr GetEntropy(IntPtr h, int numBytes, IntPtr encoding) => H.Str<PrngObj>(h, p => Enc.Encode(PrngObj.Bytes(numBytes), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_GetEntropyBytesW")]
    static int GetEntropyBytes(IntPtr h, int numBytes, IntPtr outBytes) => H.Bytes<PrngObj>(h, outBytes, p => PrngObj.Bytes(numBytes));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_firebasePushIdW")]
    static IntPtr FirebasePushId(IntPtr h) => H.Str<PrngObj>(h, p => p.FirebasePushId());

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_randomPasswordW")]
    static IntPtr RandomPassword(IntPtr h, int length, int digit, int upperLower, IntPtr oneOf, IntPtr exclude) =>
        H.Str<PrngObj>(h, p => PrngObj.RandomPassword(length, digit != 0, upperLower != 0, H.S(oneOf), H.S(exclude)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_RandomIntW")]
    static int RandomInt(IntPtr h, int low, int high) => H.Int<PrngObj>(h, p => PrngObj.RandomInt(low, high));

    [UnmanagedCallersOnly(EntryPoint = "CkPrngU_randomStringW")]
    static IntPtr RandomString(IntPtr h, int length, int digits, int lower, int upper) =>
        H.Str<PrngObj>(h, p => PrngObj.RandomString(length, digits != 0, lower != 0, upper != 0));
}
