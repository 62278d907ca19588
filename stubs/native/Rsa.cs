// Part of the stand-in for the native library: Rsa.
// RSA encryption (PKCS#1 v1.5, OAEP, raw) and signatures (PKCS#1 v1.5, PSS) with BouncyCastle and System.Security.Cryptography; locked behind the licence check.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Security;

namespace StandIn;

public class RsaObj : CkObj
{
    public override bool Locked => true;

    /// <summary>The key: private, or public only after ImportPublicKey.</summary>
    public RSA Key;
    public string Charset = "utf-8";
    public string EncodingMode = "base64";
    public bool LittleEndian;
    public bool NoUnpad;
    public string OaepHash = "sha1";
    public string OaepMgfHash = "sha1";
    public bool OaepPadding;
    public int PssSaltLen = -1;

    RSA K => Key ?? throw new CryptographicException("No RSA key: call GenerateKey or import a key first.");

    public bool Set(AsymmetricAlgorithm k)
    {
        Key = PrivateKeyObj.Rsa(k);
        return true;
    }

    /// <summary>A new RSA key; exponents other than 65537 through BouncyCastle.</summary>
    public static RSA Generate(int bits, int exponent)
    {
        if (exponent == 65537) return RSA.Create(bits);
        if (exponent < 3 || exponent % 2 == 0) throw new CryptographicException("The RSA exponent must be odd and at least 3.");
        Org.BouncyCastle.Crypto.Generators.RsaKeyPairGenerator g = new Org.BouncyCastle.Crypto.Generators.RsaKeyPairGenerator();
        g.Init(new RsaKeyGenerationParameters(Org.BouncyCastle.Math.BigInteger.ValueOf(exponent), new SecureRandom(), bits, 100));
        RsaPrivateCrtKeyParameters p = (RsaPrivateCrtKeyParameters)g.GenerateKeyPair().Private;
        return SshKeyObj.RsaFrom(p.Modulus.ToByteArrayUnsigned(), p.PublicExponent.ToByteArrayUnsigned(), p.Exponent.ToByteArrayUnsigned(),
            p.P.ToByteArrayUnsigned(), p.Q.ToByteArrayUnsigned(), p.QInv.ToByteArrayUnsigned());
    }

    static Org.BouncyCastle.Math.BigInteger Bi(byte[] v) => new Org.BouncyCastle.Math.BigInteger(1, v);

    /// <summary>The key as BouncyCastle parameters: the private part or the public one.</summary>
    public static RsaKeyParameters Bc(RSA k, bool usePrivate)
    {
        if (!usePrivate)
        {
            RSAParameters pub = k.ExportParameters(false);
            return new RsaKeyParameters(false, Bi(pub.Modulus), Bi(pub.Exponent));
        }
        if (!SshKeyObj.HasPrivate(k)) throw new CryptographicException("Only a public key is loaded: the private key is needed here.");
        RSAParameters p = k.ExportParameters(true);
        return new RsaPrivateCrtKeyParameters(Bi(p.Modulus), Bi(p.Exponent), Bi(p.D), Bi(p.P), Bi(p.Q), Bi(p.DP), Bi(p.DQ), Bi(p.InverseQ));
    }

    public static IDigest Digest(string name) => DigestUtilities.GetDigest(Crypt2Obj.HashName(name).Name.Replace("_", "-"));

    byte[] Order(byte[] b) => LittleEndian ? b.Reverse().ToArray() : b;

    IAsymmetricBlockCipher Cipher(bool encrypt, bool usePrivate)
    {
        IAsymmetricBlockCipher c = new RsaBlindedEngine();
        if (encrypt || !NoUnpad) c = OaepPadding ? new OaepEncoding(c, Digest(OaepHash), Digest(OaepMgfHash), null) : new Pkcs1Encoding(c);
        ICipherParameters p = Bc(K, usePrivate);
        c.Init(encrypt, encrypt ? new ParametersWithRandom(p, new SecureRandom()) : p);
        return c;
    }

    public byte[] Encrypt(byte[] data, bool usePrivate) => Order(Cipher(true, usePrivate).ProcessBlock(data, 0, data.Length));

    public byte[] Decrypt(byte[] data, bool usePrivate)
    {
        data = Order(data);
        try
        {
            return Cipher(false, usePrivate).ProcessBlock(data, 0, data.Length);
        }
        catch (InvalidCipherTextException e)
        {
            throw new CryptographicException("RSA decryption failed (wrong key or padding): " + e.Message);
        }
    }

    /// <summary>"openssl rsautl -sign": the data itself, PKCS#1 type 1 padded, with the private key.</summary>
    public byte[] OpenSslSign(byte[] data)
    {
        Pkcs1Encoding c = new Pkcs1Encoding(new RsaBlindedEngine());
        c.Init(true, Bc(K, true));
        return c.ProcessBlock(data, 0, data.Length);
    }

    /// <summary>"openssl rsautl -verify": recovers the signed data with the public key.</summary>
    public byte[] OpenSslVerify(byte[] sig)
    {
        Pkcs1Encoding c = new Pkcs1Encoding(new RsaBlindedEngine());
        c.Init(false, Bc(K, false));
        try
        {
            return c.ProcessBlock(sig, 0, sig.Length);
        }
        catch (InvalidCipherTextException e)
        {
            throw new CryptographicException("The signature does not verify with this public key: " + e.Message);
        }
    }

    /// <summary>Signs a hash: PKCS#1 v1.5, or PSS (salt PssSaltLen, -1 for the hash length) when OaepPadding is true.</summary>
    public byte[] SignHash(byte[] hash, string alg)
    {
        if (!SshKeyObj.HasPrivate(K)) throw new CryptographicException("Only a public key is loaded: signing needs the private key.");
        if (!OaepPadding) return Order(K.SignHash(hash, Crypt2Obj.HashName(alg), RSASignaturePadding.Pkcs1));
        PssSigner s = Pss(alg);
        s.Init(true, new ParametersWithRandom(Bc(K, true), new SecureRandom()));
        s.BlockUpdate(hash, 0, hash.Length);
        return Order(s.GenerateSignature());
    }

    public bool VerifyHash(byte[] hash, string alg, byte[] sig)
    {
        sig = Order(sig);
        bool ok;
        if (!OaepPadding) ok = K.VerifyHash(hash, sig, Crypt2Obj.HashName(alg), RSASignaturePadding.Pkcs1);
        else
        {
            PssSigner s = Pss(alg);
            s.Init(false, Bc(K, false));
            s.BlockUpdate(hash, 0, hash.Length);
            ok = s.VerifySignature(sig);
        }
        return ok || Fail("The signature does not verify: the data, the hash algorithm or the key differ.");
    }

    PssSigner Pss(string alg)
    {
        IDigest d = Digest(alg);
        return PssSigner.CreateRawSigner(new RsaBlindedEngine(), d, Digest(alg), PssSaltLen < 0 ? d.GetDigestSize() : PssSaltLen, PssSigner.TrailerImplicit);
    }

    public byte[] Sign(byte[] data, string alg) => SignHash(Crypt2Obj.Hash(alg, data), alg);

    public bool Verify(byte[] data, string alg, byte[] sig) => VerifyHash(Crypt2Obj.Hash(alg, data), alg, sig);

    public byte[] Str(string s) => Enc.Charset(Charset).GetBytes(s ?? "");

    public string Text(byte[] b) => Enc.Charset(Charset).GetString(b);

    public string E(byte[] b) => Enc.Encode(b, EncodingMode);

    public byte[] D(string s) => Enc.Decode(s, EncodingMode);

    /// <summary>A private key is consistent: n = p*q and e*d = 1 mod lcm(p-1, q-1) hold.</summary>
    public static bool Consistent(RSA k)
    {
        RSAParameters p = k.ExportParameters(true);
        System.Numerics.BigInteger n = PrivateKeyObj.Big(p.Modulus), e = PrivateKeyObj.Big(p.Exponent), d = PrivateKeyObj.Big(p.D),
            P = PrivateKeyObj.Big(p.P), Q = PrivateKeyObj.Big(p.Q);
        System.Numerics.BigInteger g = System.Numerics.BigInteger.GreatestCommonDivisor(P - 1, Q - 1), lcm = (P - 1) * (Q - 1) / g;
        return n == P * Q && e * d % lcm == 1;
    }
}

public static class RsaExports
{
    static RsaObj R(IntPtr h) => H.Get<RsaObj>(h);

    static byte[] Bd(IntPtr bd) => H.Get<BinDataObj>(bd)?.Bytes() ?? throw new ArgumentException("No BinData was given.");

    static bool SetBd(IntPtr bd, byte[] data)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        b.Data = new MemoryStream();
        b.Append(data);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_CreateW")]
    static IntPtr Create() => H.New(new RsaObj());

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_charsetW")]
    static IntPtr GetCharset(IntPtr h) => R(h).Out(R(h).Charset);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putCharsetW")]
    static void PutCharset(IntPtr h, IntPtr v) => R(h).Charset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_encodingModeW")]
    static IntPtr GetEncodingMode(IntPtr h) => R(h).Out(R(h).EncodingMode);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putEncodingModeW")]
    static void PutEncodingMode(IntPtr h, IntPtr v) => R(h).EncodingMode = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getLittleEndianW")]
    static int GetLittleEndian(IntPtr h) => H.B(R(h).LittleEndian);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putLittleEndianW")]
    static void PutLittleEndian(IntPtr h, int v) => R(h).LittleEndian = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getNoUnpadW")]
    static int GetNoUnpad(IntPtr h) => H.B(R(h).NoUnpad);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putNoUnpadW")]
    static void PutNoUnpad(IntPtr h, int v) => R(h).NoUnpad = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getNumBitsW")]
    static int GetNumBits(IntPtr h) => R(h).Key?.KeySize ?? 0;

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_oaepHashW")]
    static IntPtr GetOaepHash(IntPtr h) => R(h).Out(R(h).OaepHash);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putOaepHashW")]
    static void PutOaepHash(IntPtr h, IntPtr v) => R(h).OaepHash = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_oaepMgfHashW")]
    static IntPtr GetOaepMgfHash(IntPtr h) => R(h).Out(R(h).OaepMgfHash);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putOaepMgfHashW")]
    static void PutOaepMgfHash(IntPtr h, IntPtr v) => R(h).OaepMgfHash = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getOaepPaddingW")]
    static int GetOaepPadding(IntPtr h) => H.B(R(h).OaepPadding);

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putOaepPaddingW")]
    static void PutOaepPadding(IntPtr h, int v) => R(h).OaepPadding = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getPssSaltLenW")]
    static int GetPssSaltLen(IntPtr h) => R(h).PssSaltLen;

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putPssSaltLenW")]
    static void PutPssSaltLen(IntPtr h, int v) => R(h).PssSaltLen = v;

    // Encryption and decryption.

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_DecryptBdW")]
    static int DecryptBd(IntPtr h, IntPtr bd, int usePrivateKey) => H.Run<RsaObj>(h, o => SetBd(bd, o.Decrypt(Bd(bd), usePrivateKey != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_DecryptBytesW")]
    static int DecryptBytes(IntPtr h, IntPtr inData, int usePrivateKey, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.Decrypt(H.In(inData), usePrivateKey != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_DecryptBytesENCW")]
    static int DecryptBytesENC(IntPtr h, IntPtr str, int usePrivateKey, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.Decrypt(o.D(H.S(str)), usePrivateKey != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_decryptStringW")]
    static IntPtr DecryptString(IntPtr h, IntPtr data, int usePrivateKey) => H.Str<RsaObj>(h, o => o.Text(o.Decrypt(H.In(data), usePrivateKey != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_decryptStringENCW")]
    static IntPtr DecryptStringENC(IntPtr h, IntPtr str, int usePrivateKey) => H.Str<RsaObj>(h, o => o.Text(o.Decrypt(o.D(H.S(str)), usePrivateKey != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_EncryptBdW")]
    static int EncryptBd(IntPtr h, IntPtr bd, int usePrivateKey) => H.Run<RsaObj>(h, o => SetBd(bd, o.Encrypt(Bd(bd), usePrivateKey != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_EncryptBytesW")]
    static int EncryptBytes(IntPtr h, IntPtr data, int usePrivateKey, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.Encrypt(H.In(data), usePrivateKey != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_encryptBytesENCW")]
    static IntPtr EncryptBytesENC(IntPtr h, IntPtr data, int usePrivateKey) => H.Str<RsaObj>(h, o => o.E(o.Encrypt(H.In(data), usePrivateKey != 0)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_EncryptStringW")]
    static int EncryptString(IntPtr h, IntPtr str, int usePrivateKey, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.Encrypt(o.Str(H.S(str)), usePrivateKey != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_encryptStringENCW")]
    static IntPtr EncryptStringENC(IntPtr h, IntPtr str, int usePrivateKey) => H.Str<RsaObj>(h, o => o.E(o.Encrypt(o.Str(H.S(str)), usePrivateKey != 0)));

    // Keys.

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_GenerateKeyW")]
    static int GenerateKey(IntPtr h, int numBits) => H.Run<RsaObj>(h, o => o.Set(RsaObj.Generate(numBits, 65537)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_exportPrivateKeyW")]
    static IntPtr ExportPrivateKey(IntPtr h) => H.Str<RsaObj>(h, o => SshKeyObj.HasPrivate(o.Key) ? o.Key.ToXmlString(true) : throw new CryptographicException("No RSA private key is loaded."));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ExportPrivateKeyObjW")]
    static IntPtr ExportPrivateKeyObj(IntPtr h) =>
        H.NewObj<RsaObj>(h, o => SshKeyObj.HasPrivate(o.Key) ? new PrivateKeyObj { Key = RSA.Create(o.Key.ExportParameters(true)) } : throw new CryptographicException("No RSA private key is loaded."));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_exportPublicKeyW")]
    static IntPtr ExportPublicKey(IntPtr h) => H.Str<RsaObj>(h, o => (o.Key ?? throw new CryptographicException("No RSA key is loaded.")).ToXmlString(false));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ExportPublicKeyObjW")]
    static IntPtr ExportPublicKeyObj(IntPtr h) =>
        H.NewObj<RsaObj>(h, o => new PublicKeyObj { Key = PrivateKeyObj.PublicOnly(o.Key ?? throw new CryptographicException("No RSA key is loaded.")) });

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ImportPrivateKeyW")]
    static int ImportPrivateKey(IntPtr h, IntPtr key) => H.Run<RsaObj>(h, o => o.Set(PrivateKeyObj.FromAny(Encoding.UTF8.GetBytes(H.S(key) ?? ""), null)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ImportPrivateKeyObjW")]
    static int ImportPrivateKeyObj(IntPtr h, IntPtr key) =>
        H.Run<RsaObj>(h, o => o.Set(H.Get<PrivateKeyObj>(key)?.Key ?? throw new CryptographicException("The PrivateKey holds no key.")));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ImportPublicKeyW")]
    static int ImportPublicKey(IntPtr h, IntPtr key) => H.Run<RsaObj>(h, o => o.Set(PrivateKeyObj.PublicOnly(PublicKeyObj.FromText(H.S(key)))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ImportPublicKeyObjW")]
    static int ImportPublicKeyObj(IntPtr h, IntPtr key) =>
        H.Run<RsaObj>(h, o => o.Set(H.Get<PublicKeyObj>(key)?.Key ?? throw new CryptographicException("The PublicKey holds no key.")));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SetX509CertW")]
    static int SetX509Cert(IntPtr h, IntPtr cert, int usePrivateKey) => H.Run<RsaObj>(h, o =>
    {
        CertObj c = H.Get<CertObj>(cert);
        if (c?.Cert == null) return o.Fail("No certificate is loaded.");
        if (usePrivateKey == 0) return o.Set(c.Cert.GetRSAPublicKey() ?? throw new CryptographicException("The certificate's key is not RSA."));
        AsymmetricAlgorithm k = c.Key ?? c.Cert.GetRSAPrivateKey();
        if (k == null) return o.Fail("The certificate has no private key.");
        return o.Set(k);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_snkToXmlW")]
    static IntPtr SnkToXml(IntPtr h, IntPtr filename) => H.Str<RsaObj>(h, o =>
    {
        RSA k = PrivateKeyObj.FromRsaBlob(File.ReadAllBytes(H.S(filename)));
        return k.ToXmlString(SshKeyObj.HasPrivate(k));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyPrivateKeyW")]
    static int VerifyPrivateKey(IntPtr h, IntPtr xml) => H.Run<RsaObj>(h, o =>
    {
        RSA k = PrivateKeyObj.Rsa(PrivateKeyObj.FromAny(Encoding.UTF8.GetBytes(H.S(xml) ?? ""), null));
        if (!SshKeyObj.HasPrivate(k)) return o.Fail("The key is a public key only.");
        return RsaObj.Consistent(k) || o.Fail("The private key is not consistent (n != p*q or e*d != 1).");
    });

    // OpenSSL-style raw signatures (rsautl -sign / -verify).

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslSignBdW")]
    static int OpenSslSignBd(IntPtr h, IntPtr bd) => H.Run<RsaObj>(h, o => SetBd(bd, o.OpenSslSign(Bd(bd))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslSignBytesW")]
    static int OpenSslSignBytes(IntPtr h, IntPtr data, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.OpenSslSign(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_openSslSignBytesENCW")]
    static IntPtr OpenSslSignBytesENC(IntPtr h, IntPtr data) => H.Str<RsaObj>(h, o => o.E(o.OpenSslSign(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslSignStringW")]
    static int OpenSslSignString(IntPtr h, IntPtr str, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.OpenSslSign(o.Str(H.S(str))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_openSslSignStringENCW")]
    static IntPtr OpenSslSignStringENC(IntPtr h, IntPtr str) => H.Str<RsaObj>(h, o => o.E(o.OpenSslSign(o.Str(H.S(str)))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslVerifyBdW")]
    static int OpenSslVerifyBd(IntPtr h, IntPtr bd) => H.Run<RsaObj>(h, o => SetBd(bd, o.OpenSslVerify(Bd(bd))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslVerifyBytesW")]
    static int OpenSslVerifyBytes(IntPtr h, IntPtr sig, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.OpenSslVerify(H.In(sig)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslVerifyBytesENCW")]
    static int OpenSslVerifyBytesENC(IntPtr h, IntPtr str, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.OpenSslVerify(o.D(H.S(str))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_openSslVerifyStringW")]
    static IntPtr OpenSslVerifyString(IntPtr h, IntPtr sig) => H.Str<RsaObj>(h, o => o.Text(o.OpenSslVerify(H.In(sig))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_openSslVerifyStringENCW")]
    static IntPtr OpenSslVerifyStringENC(IntPtr h, IntPtr str) => H.Str<RsaObj>(h, o => o.Text(o.OpenSslVerify(o.D(H.S(str)))));

    // Signatures.

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SignBdW")]
    static int SignBd(IntPtr h, IntPtr bdData, IntPtr hashAlg, IntPtr bdSig) => H.Run<RsaObj>(h, o => SetBd(bdSig, o.Sign(Bd(bdData), H.S(hashAlg))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SignBytesW")]
    static int SignBytes(IntPtr h, IntPtr data, IntPtr hashAlg, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.Sign(H.In(data), H.S(hashAlg)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_signBytesENCW")]
    static IntPtr SignBytesENC(IntPtr h, IntPtr data, IntPtr hashAlg) => H.Str<RsaObj>(h, o => o.E(o.Sign(H.In(data), H.S(hashAlg))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SignHashW")]
    static int SignHash(IntPtr h, IntPtr hash, IntPtr hashAlg, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.SignHash(H.In(hash), H.S(hashAlg)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_signHashENCW")]
    static IntPtr SignHashENC(IntPtr h, IntPtr hash, IntPtr hashAlg) => H.Str<RsaObj>(h, o => o.E(o.SignHash(o.D(H.S(hash)), H.S(hashAlg))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SignStringW")]
    static int SignString(IntPtr h, IntPtr str, IntPtr hashAlg, IntPtr outBytes) => H.Bytes<RsaObj>(h, outBytes, o => o.Sign(o.Str(H.S(str)), H.S(hashAlg)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_signStringENCW")]
    static IntPtr SignStringENC(IntPtr h, IntPtr str, IntPtr hashAlg) => H.Str<RsaObj>(h, o => o.E(o.Sign(o.Str(H.S(str)), H.S(hashAlg))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyBdW")]
    static int VerifyBd(IntPtr h, IntPtr bdData, IntPtr hashAlg, IntPtr bdSig) => H.Run<RsaObj>(h, o => o.Verify(Bd(bdData), H.S(hashAlg), Bd(bdSig)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyBytesW")]
    static int VerifyBytes(IntPtr h, IntPtr data, IntPtr hashAlg, IntPtr sig) => H.Run<RsaObj>(h, o => o.Verify(H.In(data), H.S(hashAlg), H.In(sig)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyBytesENCW")]
    static int VerifyBytesENC(IntPtr h, IntPtr data, IntPtr hashAlg, IntPtr sig) => H.Run<RsaObj>(h, o => o.Verify(H.In(data), H.S(hashAlg), o.D(H.S(sig))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyHashW")]
    static int VerifyHash(IntPtr h, IntPtr hash, IntPtr hashAlg, IntPtr sig) => H.Run<RsaObj>(h, o => o.VerifyHash(H.In(hash), H.S(hashAlg), H.In(sig)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyHashENCW")]
    static int VerifyHashENC(IntPtr h, IntPtr hash, IntPtr hashAlg, IntPtr sig) => H.Run<RsaObj>(h, o => o.VerifyHash(o.D(H.S(hash)), H.S(hashAlg), o.D(H.S(sig))));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyStringW")]
    static int VerifyString(IntPtr h, IntPtr str, IntPtr hashAlg, IntPtr sig) => H.Run<RsaObj>(h, o => o.Verify(o.Str(H.S(str)), H.S(hashAlg), H.In(sig)));

    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyStringENCW")]
    static int VerifyStringENC(IntPtr h, IntPtr str, IntPtr hashAlg, IntPtr sig) => H.Run<RsaObj>(h, o => o.Verify(o.Str(H.S(str)), H.S(hashAlg), o.D(H.S(sig))));
}
