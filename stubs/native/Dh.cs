// Part of the stand-in for the native library: Dh.
// Diffie-Hellman key agreement over a safe prime: the RFC 2409/3526 groups from BouncyCastle or generated ones, System.Numerics arithmetic; locked behind the licence check.
using System;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Crypto.Parameters;

namespace StandIn;

public class DhObj : CkObj
{
    public override bool Locked => true;

    public BigInteger P;
    public int G = 2;
    BigInteger x;

    static readonly DHParameters[] Known =
    {
        DHStandardGroups.rfc2409_768, DHStandardGroups.rfc2409_1024, DHStandardGroups.rfc3526_1536, DHStandardGroups.rfc3526_2048,
        DHStandardGroups.rfc3526_3072, DHStandardGroups.rfc3526_4096, DHStandardGroups.rfc3526_6144, DHStandardGroups.rfc3526_8192,
    };

    static BigInteger Big(Org.BouncyCastle.Math.BigInteger v) => new BigInteger(v.ToByteArrayUnsigned(), true, true);

    public static string Hex(BigInteger v) => Convert.ToHexString(v.ToByteArray(true, true));

    public static BigInteger FromHex(string s) => BigInteger.Parse("0" + (s ?? "").Trim(), System.Globalization.NumberStyles.HexNumber);

    /// <summary>Index 1..8: the 768- and 1024-bit Oakley groups (RFC 2409), then the 1536- to 8192-bit MODP groups (RFC 3526).</summary>
    public bool UseKnownPrime(int index)
    {
        if (index < 1 || index > Known.Length) return Fail("UseKnownPrime: index " + index + " is not 1 to " + Known.Length + ".");
        P = Big(Known[index - 1].P);
        G = (int)Big(Known[index - 1].G);
        x = BigInteger.Zero;
        return true;
    }

    public bool SetPG(string p, int g)
    {
        BigInteger v = FromHex(p);
        if (v < 5 || v.IsEven) return Fail("SetPG: p must be an odd prime given in hex.");
        if (g < 2 || g >= v - 1) return Fail("SetPG: g must be between 2 and p-2.");
        P = v;
        G = g;
        x = BigInteger.Zero;
        return true;
    }

    /// <summary>A safe prime P = 2Q + 1 of numBits bits (BouncyCastle), with the given generator.</summary>
    public bool GenPG(int numBits, int g)
    {
        Org.BouncyCastle.Crypto.Generators.DHParametersGenerator gen = new Org.BouncyCastle.Crypto.Generators.DHParametersGenerator();
        gen.Init(numBits, 80, new Org.BouncyCastle.Security.SecureRandom());
        return SetPG(Hex(Big(gen.GenerateParameters().P)), g);
    }

    /// <summary>Picks a random private x of numBits bits and returns E = G^x mod P in hex.</summary>
    public string CreateE(int numBits)
    {
        if (P.IsZero) throw new CryptographicException("Set the prime first (UseKnownPrime, SetPG or GenPG).");
        if (numBits < 8) throw new CryptographicException("CreateE: numBits must be at least 8.");
        byte[] b = RandomNumberGenerator.GetBytes((numBits + 7) / 8);
        int extra = b.Length * 8 - numBits;
        b[0] &= (byte)(0xFF >> extra);
        b[0] |= (byte)(0x80 >> extra);
        x = new BigInteger(b, true, true) % (P - 2) + 1;
        return Hex(BigInteger.ModPow(G, x, P));
    }

    /// <summary>The agreed key K = E^x mod P from the other side's E (hex).</summary>
    public string FindK(string e)
    {
        if (x.IsZero) throw new CryptographicException("Call CreateE before FindK.");
        BigInteger E = FromHex(e);
        if (E <= 1 || E >= P - 1) throw new CryptographicException("FindK: the other party's value is out of range (1 < E < P-1).");
        return Hex(BigInteger.ModPow(E, x, P));
    }
}

public static class DhExports
{
    static DhObj D(IntPtr h) => H.Get<DhObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_CreateW")]
    static IntPtr Create() => H.New(new DhObj());

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    /// <summary>
    /// The unlock code is ignored in this stub, and Locked is fixed at true, so the component can
    /// never be unlocked here. This is unlike the native library, where a valid unlock code enables
    /// the component.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_getGW")]
    static int GetG(IntPtr h) => D(h).G;

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_pW")]
    static IntPtr GetP(IntPtr h) => D(h).Out(D(h).P.IsZero ? "" : DhObj.Hex(D(h).P));

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_UseKnownPrimeW")]
    static void UseKnownPrime(IntPtr h, int index) => H.Run<DhObj>(h, o => o.UseKnownPrime(index));

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_SetPGW")]
    static int SetPG(IntPtr h, IntPtr p, int g) => H.Run<DhObj>(h, o => o.SetPG(H.S(p), g));

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_GenPGW")]
    static int GenPG(IntPtr h, int numBits, int g) => H.Run<DhObj>(h, o => o.GenPG(numBits, g));

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_createEW")]
    static IntPtr CreateE(IntPtr h, int numBits) => H.Str<DhObj>(h, o => o.CreateE(numBits));

    [UnmanagedCallersOnly(EntryPoint = "CkDhU_findKW")]
    static IntPtr FindK(IntPtr h, IntPtr e) => H.Str<DhObj>(h, o => o.FindK(H.S(e)));
}
