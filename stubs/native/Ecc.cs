// Part of the stand-in for the native library: Ecc.
// EC keys from a Prng or a given private value, ECDSA over a given hash, ECDH shared secrets; System.Security.Cryptography, curve arithmetic by BouncyCastle.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X9;

namespace StandIn;

public class EccObj : CkObj
{
    /// <summary>The OID of a curve by its usual names (secp256r1, prime256v1, P-256, secp256k1, brainpoolP256r1, ...).</summary>
    public static string CurveOid(string name)
    {
        switch ((name ?? "").ToLowerInvariant().Replace("-", "").Replace("_", ""))
        {
            case "secp256r1": case "prime256v1": case "p256": case "nistp256": return "1.2.840.10045.3.1.7";
            case "secp384r1": case "p384": case "nistp384": return "1.3.132.0.34";
            case "secp521r1": case "p521": case "nistp521": return "1.3.132.0.35";
            case "secp256k1": return "1.3.132.0.10";
            case "brainpoolp256r1": return "1.3.36.3.3.2.8.1.1.7";
            case "brainpoolp384r1": return "1.3.36.3.3.2.8.1.1.11";
            case "brainpoolp512r1": return "1.3.36.3.3.2.8.1.1.13";
        }
        throw new CryptographicException("EC curve \"" + name + "\" is not supported (secp256r1, secp384r1, secp521r1, secp256k1, brainpoolP256r1/384r1/512r1 are).");
    }

    /// <summary>The EC private key d on the named curve, with its public point Q = d*G.</summary>
    public static ECDsa FromD(string curveName, byte[] d)
    {
        string oid = CurveOid(curveName);
        X9ECParameters x9 = ECNamedCurveTable.GetByOid(new DerObjectIdentifier(oid));
        Org.BouncyCastle.Math.BigInteger k = new Org.BouncyCastle.Math.BigInteger(1, d);
        if (k.SignValue <= 0 || k.CompareTo(x9.N) >= 0) throw new CryptographicException("The private value is out of range for curve " + curveName + ".");
        Org.BouncyCastle.Math.EC.ECPoint q = x9.G.Multiply(k).Normalize();
        int len = (x9.Curve.FieldSize + 7) / 8;
        ECParameters p = new ECParameters
        {
            Curve = ECCurve.CreateFromValue(oid),
            D = PrivateKeyObj.Pad(d, (x9.N.BitLength + 7) / 8),
            Q = new ECPoint { X = q.AffineXCoord.GetEncoded(), Y = q.AffineYCoord.GetEncoded() },
        };
        if (p.Q.X.Length != len) throw new CryptographicException("Unexpected point size.");
        return ECDsa.Create(p);
    }

    /// <summary>A new key: d drawn from the Prng's random bytes (its entropy mixed in), in [1, n-1].</summary>
    public static ECDsa Generate(string curveName, PrngObj prng)
    {
        X9ECParameters x9 = ECNamedCurveTable.GetByOid(new DerObjectIdentifier(CurveOid(curveName)));
        int n = (x9.N.BitLength + 7) / 8;
        Org.BouncyCastle.Math.BigInteger d = new Org.BouncyCastle.Math.BigInteger(1, prng.Random(n + 8)).Mod(x9.N.Subtract(Org.BouncyCastle.Math.BigInteger.One)).Add(Org.BouncyCastle.Math.BigInteger.One);
        return FromD(curveName, d.ToByteArrayUnsigned());
    }

    public static ECDsa Ec(AsymmetricAlgorithm k) => k as ECDsa ?? throw new CryptographicException("The key is not an EC key (it is " + PrivateKeyObj.KeyType(k) + ").");

    /// <summary>ECDH: the raw shared secret (the x coordinate) of a private key and the other side's public key.</summary>
    public static byte[] SharedSecret(ECDsa priv, ECDsa pub)
    {
        using ECDiffieHellman a = ECDiffieHellman.Create(priv.ExportParameters(true));
        using ECDiffieHellman b = ECDiffieHellman.Create(pub.ExportParameters(false));
        return a.DeriveRawSecretAgreement(b.PublicKey);
    }

    /// <summary>Verifies a DER (or r||s) ECDSA signature over a hash: 1 valid, 0 not valid.</summary>
    public static int Verify(ECDsa k, byte[] hash, byte[] sig)
    {
        DSASignatureFormat f = sig.Length > 0 && sig[0] == 0x30 && sig.Length != 2 * ((k.KeySize + 7) / 8) ? DSASignatureFormat.Rfc3279DerSequence : DSASignatureFormat.IeeeP1363FixedFieldConcatenation;
        return k.VerifyHash(hash, sig, f) ? 1 : 0;
    }
}

public static class EccExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkEccU_CreateW")]
    static IntPtr Create() => H.New(new EccObj());

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_GenEccKeyW")]
    static IntPtr GenEccKey(IntPtr h, IntPtr curveName, IntPtr prng) => H.NewObj<EccObj>(h, o =>
    {
        PrngObj p = H.Get<PrngObj>(prng) ?? throw new ArgumentException("A Prng object is needed.");
        return new PrivateKeyObj { Key = EccObj.Generate(H.S(curveName), p) };
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_GenEccKey2W")]
    static IntPtr GenEccKey2(IntPtr h, IntPtr curveName, IntPtr encodedK, IntPtr encoding) =>
        H.NewObj<EccObj>(h, o => new PrivateKeyObj { Key = EccObj.FromD(H.S(curveName), Enc.Decode(H.S(encodedK), H.S(encoding))) });

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_sharedSecretENCW")]
    static IntPtr SharedSecretENC(IntPtr h, IntPtr privKey, IntPtr pubKey, IntPtr encoding) => H.Str<EccObj>(h, o =>
    {
        ECDsa priv = EccObj.Ec(H.Get<PrivateKeyObj>(privKey)?.Key ?? throw new ArgumentException("No private key was given."));
        ECDsa pub = EccObj.Ec(H.Get<PublicKeyObj>(pubKey)?.Key ?? throw new ArgumentException("No public key was given."));
        return Enc.Encode(EccObj.SharedSecret(priv, pub), H.S(encoding));
    });

    /// <summary>
    /// The prng argument is never read in this stub; the signing nonce comes from the platform's
    /// ECDsa, while the library draws its signing randomness from the given Prng.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkEccU_signHashENCW")]
    static IntPtr SignHashENC(IntPtr h, IntPtr encodedHash, IntPtr encoding, IntPtr privKey, IntPtr prng) => H.Str<EccObj>(h, o =>
    {
        ECDsa k = EccObj.Ec(H.Get<PrivateKeyObj>(privKey)?.Key ?? throw new ArgumentException("No private key was given."));
        byte[] hash = Enc.Decode(H.S(encodedHash), H.S(encoding));
        return Enc.Encode(k.SignHash(hash, DSASignatureFormat.Rfc3279DerSequence), H.S(encoding));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkEccU_VerifyHashENCW")]
    static int VerifyHashENC(IntPtr h, IntPtr encodedHash, IntPtr encodedSig, IntPtr encoding, IntPtr pubKey) => H.Int<EccObj>(h, o =>
    {
        ECDsa k = EccObj.Ec(H.Get<PublicKeyObj>(pubKey)?.Key ?? throw new ArgumentException("No public key was given."));
        int r = EccObj.Verify(k, Enc.Decode(H.S(encodedHash), H.S(encoding)), Enc.Decode(H.S(encodedSig), H.S(encoding)));
        if (r == 0) o.Fail("The ECDSA signature does not verify for this hash and public key.");
        return r;
    });
}
