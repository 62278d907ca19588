// Part of the stand-in for the native library: Dsa.
// DSA keys (generation, PEM/DER/XML, explicit parameters) and signatures over a given hash, with BouncyCastle and System.Security.Cryptography; locked behind the licence check.
using System;
using System.IO;
using System.Numerics;
using System.Formats.Asn1;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Security;

namespace StandIn;

public class DsaObj : CkObj
{
    public override bool Locked => true;

    public DSA Key;
    /// <summary>The size of q in bytes used by GenKey: 20 (160 bits) or 32 (256 bits).</summary>
    public int GroupSize = 20;
    public byte[] Hash = Array.Empty<byte>();
    /// <summary>The signature: DER SEQUENCE { r, s }.</summary>
    public byte[] Signature = Array.Empty<byte>();

    public DSA K => Key ?? throw new CryptographicException("No DSA key: call GenKey or load a key first.");

    public bool Set(AsymmetricAlgorithm k)
    {
        Key = k as DSA ?? throw new CryptographicException("The key is not a DSA key (it is " + PrivateKeyObj.KeyType(k) + ").");
        return true;
    }

    public string Hex(Func<DSAParameters, byte[]> part, bool priv = false)
    {
        if (Key == null || priv && !SshKeyObj.HasPrivate(Key)) return "";
        return Convert.ToHexString(PrivateKeyObj.Trim(part(Key.ExportParameters(priv))));
    }

    /// <summary>New DSA domain parameters of numBits (L) and GroupSize (N) through BouncyCastle (FIPS 186-3 for N = 32 bytes).</summary>
    public static DsaParameters GenParams(int numBits, int groupSize)
    {
        Org.BouncyCastle.Crypto.Generators.DsaParametersGenerator g;
        if (groupSize <= 20 && numBits <= 1024)
        {
            g = new Org.BouncyCastle.Crypto.Generators.DsaParametersGenerator();
            g.Init(numBits, 80, new SecureRandom());
        }
        else
        {
            g = new Org.BouncyCastle.Crypto.Generators.DsaParametersGenerator(new Org.BouncyCastle.Crypto.Digests.Sha256Digest());
            g.Init(new DsaParameterGenerationParameters(numBits, groupSize * 8, 80, new SecureRandom()));
        }
        return g.GenerateParameters();
    }

    /// <summary>A new key pair within the given domain parameters: x random in [1, q-1], y = g^x mod p.</summary>
    public static DSA KeyFromParams(byte[] p, byte[] q, byte[] g)
    {
        BigInteger Q = PrivateKeyObj.Big(q), x;
        do
        {
            x = new BigInteger(RandomNumberGenerator.GetBytes(q.Length + 8), true, true) % Q;
        } while (x.IsZero);
        return PrivateKeyObj.DsaFrom(PrivateKeyObj.Trim(p), PrivateKeyObj.Trim(q), g, null, x.ToByteArray(true, true));
    }

    /// <summary>Domain parameters from DER: Dss-Parms SEQUENCE { p, q, g }.</summary>
    public static DSA KeyFromParamsDer(byte[] der)
    {
        AsnReader seq = new AsnReader(der, AsnEncodingRules.BER).ReadSequence();
        return KeyFromParams(PrivateKeyObj.U(seq.ReadIntegerBytes()), PrivateKeyObj.U(seq.ReadIntegerBytes()), PrivateKeyObj.U(seq.ReadIntegerBytes()));
    }

    public static DSA KeyFromParamsPem(string pem)
    {
        foreach ((string label, bool _, byte[] der) in PrivateKeyObj.PemBlocks(pem))
        {
            if (label == "DSA PARAMETERS") return KeyFromParamsDer(der);
        }
        throw new CryptographicException("The text holds no -----BEGIN DSA PARAMETERS----- block.");
    }

    static DsaParameters Bc(DSAParameters p) => new DsaParameters(Bi(p.P), Bi(p.Q), Bi(p.G));

    static Org.BouncyCastle.Math.BigInteger Bi(byte[] v) => new Org.BouncyCastle.Math.BigInteger(1, v);

    /// <summary>Signs Hash with the private key (the hash is truncated to q's size as FIPS 186 says).</summary>
    public bool SignHash()
    {
        if (Hash.Length == 0) return Fail("No hash to sign: set Hash or call SetEncodedHash first.");
        if (!SshKeyObj.HasPrivate(K)) return Fail("Only a DSA public key is loaded: signing needs the private key.");
        DSAParameters p = K.ExportParameters(true);
        DsaSigner s = new DsaSigner();
        s.Init(true, new ParametersWithRandom(new DsaPrivateKeyParameters(Bi(p.X), Bc(p)), new SecureRandom()));
        Org.BouncyCastle.Math.BigInteger[] rs = s.GenerateSignature(Hash);
        Signature = RsDer(rs[0].ToByteArrayUnsigned(), rs[1].ToByteArrayUnsigned());
        return true;
    }

    public bool Verify()
    {
        if (Hash.Length == 0 || Signature.Length == 0) return Fail("Set both the hash and the signature before Verify.");
        DSAParameters p = K.ExportParameters(false);
        AsnReader seq = new AsnReader(Signature, AsnEncodingRules.BER).ReadSequence();
        byte[] r = PrivateKeyObj.U(seq.ReadIntegerBytes()), sv = PrivateKeyObj.U(seq.ReadIntegerBytes());
        DsaSigner s = new DsaSigner();
        s.Init(false, new DsaPublicKeyParameters(Bi(p.Y), Bc(p)));
        return s.VerifySignature(Hash, Bi(r), Bi(sv)) || Fail("The DSA signature does not verify for this hash and key.");
    }

    public static byte[] RsDer(byte[] r, byte[] s)
    {
        AsnWriter w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        {
            w.WriteIntegerUnsigned(PrivateKeyObj.Trim(r));
            w.WriteIntegerUnsigned(PrivateKeyObj.Trim(s));
        }
        return w.Encode();
    }

    /// <summary>The key's consistency: 1 &lt; g &lt; p, g^q = 1 mod p, y = g^x mod p (when private), 1 &lt; y &lt; p.</summary>
    public bool VerifyKey()
    {
        bool priv = SshKeyObj.HasPrivate(K);
        DSAParameters d = K.ExportParameters(priv);
        BigInteger p = PrivateKeyObj.Big(d.P), q = PrivateKeyObj.Big(d.Q), g = PrivateKeyObj.Big(d.G), y = PrivateKeyObj.Big(d.Y);
        if (g <= 1 || g >= p || !BigInteger.ModPow(g, q, p).IsOne) return Fail("The DSA domain parameters are not consistent (g^q mod p != 1).");
        if (y <= 1 || y >= p || !BigInteger.ModPow(y, q, p).IsOne) return Fail("The DSA public value y is not in the group.");
        if (priv && BigInteger.ModPow(g, PrivateKeyObj.Big(d.X), p) != y) return Fail("The DSA private key does not match its public value (y != g^x mod p).");
        return true;
    }

    /// <summary>Traditional encrypted PEM ("DSA PRIVATE KEY" with DEK-Info AES-128-CBC), as openssl dsa -aes128 writes.</summary>
    public static string EncryptedPem(DSA k, string password) => SshKeyObj.EncryptedPem(k, password);
}

public static class DsaExports
{
    static DsaObj D(IntPtr h) => H.Get<DsaObj>(h);

    static int Load(IntPtr h, Func<AsymmetricAlgorithm> f) => H.Run<DsaObj>(h, o => o.Set(f()));

    static AsymmetricAlgorithm Priv(byte[] der)
    {
        try
        {
            return PrivateKeyObj.FromDsaDer(der);
        }
        catch (Exception)
        {
            return PrivateKeyObj.FromPkcs8(der);
        }
    }

    static byte[] PrivDer(DsaObj o) => SshKeyObj.HasPrivate(o.K) ? PrivateKeyObj.Traditional(o.K) : throw new CryptographicException("Only a DSA public key is loaded.");

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_CreateW")]
    static IntPtr Create() => H.New(new DsaObj());

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    /// <summary>
    /// The unlock code is never read, so this stub always refuses to unlock, whereas the library
    /// unlocks when it is given a valid code.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_getGroupSizeW")]
    static int GetGroupSize(IntPtr h) => D(h).GroupSize;

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_putGroupSizeW")]
    static void PutGroupSize(IntPtr h, int v) => D(h).GroupSize = v;

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_getHashW")]
    static void GetHash(IntPtr h, IntPtr outBytes) => H.Get<ByteData>(outBytes).Data = (byte[])D(h).Hash.Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_putHashW")]
    static void PutHash(IntPtr h, IntPtr v) => D(h).Hash = (byte[])H.In(v).Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_getSignatureW")]
    static void GetSignature(IntPtr h, IntPtr outBytes) => H.Get<ByteData>(outBytes).Data = (byte[])D(h).Signature.Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_putSignatureW")]
    static void PutSignature(IntPtr h, IntPtr v) => D(h).Signature = (byte[])H.In(v).Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_hexGW")]
    static IntPtr HexG(IntPtr h) => D(h).Out(D(h).Hex(p => p.G));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_hexPW")]
    static IntPtr HexP(IntPtr h) => D(h).Out(D(h).Hex(p => p.P));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_hexQW")]
    static IntPtr HexQ(IntPtr h) => D(h).Out(D(h).Hex(p => p.Q));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_hexXW")]
    static IntPtr HexX(IntPtr h) => D(h).Out(D(h).Hex(p => p.X, true));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_hexYW")]
    static IntPtr HexY(IntPtr h) => D(h).Out(D(h).Hex(p => p.Y));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_FromDerW")]
    static int FromDer(IntPtr h, IntPtr der) => Load(h, () => Priv(H.In(der)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_FromDerFileW")]
    static int FromDerFile(IntPtr h, IntPtr path) => Load(h, () => Priv(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_FromEncryptedPemW")]
    static int FromEncryptedPem(IntPtr h, IntPtr password, IntPtr pem) => Load(h, () => PrivateKeyObj.FromPem(H.S(pem), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_FromPemW")]
    static int FromPem(IntPtr h, IntPtr pem) => Load(h, () => PrivateKeyObj.FromPem(H.S(pem), null));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_FromPublicDerW")]
    static int FromPublicDer(IntPtr h, IntPtr der) => Load(h, () => PublicKeyObj.FromSpki(H.In(der)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_FromPublicDerFileW")]
    static int FromPublicDerFile(IntPtr h, IntPtr path) => Load(h, () => PublicKeyObj.FromSpki(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_FromPublicPemW")]
    static int FromPublicPem(IntPtr h, IntPtr pem) => Load(h, () => PublicKeyObj.FromText(H.S(pem)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_FromXmlW")]
    static int FromXml(IntPtr h, IntPtr xml) => Load(h, () => PrivateKeyObj.FromXml(H.S(xml)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_GenKeyW")]
    static int GenKey(IntPtr h, int numBits) => H.Run<DsaObj>(h, o =>
    {
        DsaParameters p = DsaObj.GenParams(numBits, o.GroupSize);
        return o.Set(DsaObj.KeyFromParams(p.P.ToByteArrayUnsigned(), p.Q.ToByteArrayUnsigned(), p.G.ToByteArrayUnsigned()));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_GenKeyFromParamsDerW")]
    static int GenKeyFromParamsDer(IntPtr h, IntPtr der) => Load(h, () => DsaObj.KeyFromParamsDer(H.In(der)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_GenKeyFromParamsDerFileW")]
    static int GenKeyFromParamsDerFile(IntPtr h, IntPtr path) => Load(h, () => DsaObj.KeyFromParamsDer(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_GenKeyFromParamsPemW")]
    static int GenKeyFromParamsPem(IntPtr h, IntPtr pem) => Load(h, () => DsaObj.KeyFromParamsPem(H.S(pem)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_GenKeyFromParamsPemFileW")]
    static int GenKeyFromParamsPemFile(IntPtr h, IntPtr path) => Load(h, () => DsaObj.KeyFromParamsPem(File.ReadAllText(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_getEncodedHashW")]
    static IntPtr GetEncodedHash(IntPtr h, IntPtr encoding) => H.Str<DsaObj>(h, o => Enc.Encode(o.Hash, H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_getEncodedSignatureW")]
    static IntPtr GetEncodedSignature(IntPtr h, IntPtr encoding) => H.Str<DsaObj>(h, o => Enc.Encode(o.Signature, H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_loadTextW")]
    static IntPtr LoadText(IntPtr h, IntPtr path) => H.Str<DsaObj>(h, o => File.ReadAllText(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_SaveTextW")]
    static int SaveText(IntPtr h, IntPtr text, IntPtr path) => H.Run<DsaObj>(h, o =>
    {
        File.WriteAllText(H.S(path), H.S(text) ?? "");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_SetEncodedHashW")]
    static int SetEncodedHash(IntPtr h, IntPtr encoding, IntPtr hash) => H.Run<DsaObj>(h, o =>
    {
        o.Hash = Enc.Decode(H.S(hash), H.S(encoding));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_SetEncodedSignatureW")]
    static int SetEncodedSignature(IntPtr h, IntPtr encoding, IntPtr sig) => H.Run<DsaObj>(h, o =>
    {
        o.Signature = Enc.Decode(H.S(sig), H.S(encoding));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_SetEncodedSignatureRSW")]
    static int SetEncodedSignatureRS(IntPtr h, IntPtr encoding, IntPtr r, IntPtr s) => H.Run<DsaObj>(h, o =>
    {
        o.Signature = DsaObj.RsDer(Enc.Decode(H.S(r), H.S(encoding)), Enc.Decode(H.S(s), H.S(encoding)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_SetKeyExplicitW")]
    static int SetKeyExplicit(IntPtr h, int groupSize, IntPtr p, IntPtr q, IntPtr g, IntPtr x) => H.Run<DsaObj>(h, o =>
    {
        o.GroupSize = groupSize;
        return o.Set(PrivateKeyObj.DsaFrom(Hex(p), PrivateKeyObj.Pad(Hex(q), groupSize), Hex(g), null, Hex(x)));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_SetPubKeyExplicitW")]
    static int SetPubKeyExplicit(IntPtr h, int groupSize, IntPtr p, IntPtr q, IntPtr g, IntPtr y) => H.Run<DsaObj>(h, o =>
    {
        o.GroupSize = groupSize;
        return o.Set(PrivateKeyObj.DsaFrom(Hex(p), PrivateKeyObj.Pad(Hex(q), groupSize), Hex(g), Hex(y), null));
    });

    static byte[] Hex(IntPtr s) => DhObj.FromHex(H.S(s)).ToByteArray(true, true);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_SignHashW")]
    static int SignHash(IntPtr h) => H.Run<DsaObj>(h, o => o.SignHash());

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_VerifyW")]
    static int Verify(IntPtr h) => H.Run<DsaObj>(h, o => o.Verify());

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_VerifyKeyW")]
    static int VerifyKey(IntPtr h) => H.Run<DsaObj>(h, o => o.VerifyKey());

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_ToDerW")]
    static int ToDer(IntPtr h, IntPtr outBytes) => H.Bytes<DsaObj>(h, outBytes, PrivDer);

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_ToDerFileW")]
    static int ToDerFile(IntPtr h, IntPtr path) => H.Run<DsaObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), PrivDer(o));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_toEncryptedPemW")]
    static IntPtr ToEncryptedPem(IntPtr h, IntPtr password) => H.Str<DsaObj>(h, o => DsaObj.EncryptedPem(o.K, H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_toPemW")]
    static IntPtr ToPem(IntPtr h) => H.Str<DsaObj>(h, o => PrivateKeyObj.Pem("DSA PRIVATE KEY", PrivDer(o)));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_ToPublicDerW")]
    static int ToPublicDer(IntPtr h, IntPtr outBytes) => H.Bytes<DsaObj>(h, outBytes, o => PublicKeyObj.Spki(o.K));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_ToPublicDerFileW")]
    static int ToPublicDerFile(IntPtr h, IntPtr path) => H.Run<DsaObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), PublicKeyObj.Spki(o.K));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_toPublicPemW")]
    static IntPtr ToPublicPem(IntPtr h) => H.Str<DsaObj>(h, o => PublicKeyObj.Pem(o.K, false));

    [UnmanagedCallersOnly(EntryPoint = "CkDsaU_toXmlW")]
    static IntPtr ToXml(IntPtr h, int publicOnly) => H.Str<DsaObj>(h, o => o.K.ToXmlString(publicOnly == 0 && SshKeyObj.HasPrivate(o.K)));
}
