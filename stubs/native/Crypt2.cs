// Part of the stand-in for the native library: Crypt2.
// Symmetric ciphers and modes (BouncyCastle engines), hashes, HMAC/Poly1305, PBKDF1/2, bcrypt, TOTP/HOTP, AES key wrap,
// and CMS signatures and encryption with certificates (System.Security.Cryptography.Pkcs).
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace StandIn;

public class Crypt2Obj : CkObj
{
    public override bool Locked => true;

    public string CryptAlgorithm = "aes";
    public string CipherMode = "cbc";
    public int KeyLength = 256;
    public string Charset = "utf-8";
    public string EncodingMode = "base64";
    public string HashAlgorithm = "sha1";
    public byte[] Key = Array.Empty<byte>();
    public byte[] IV = Array.Empty<byte>();
    public byte[] HmacKey = Array.Empty<byte>();
    /// <summary>
    /// Only stored: nothing in this class reads TsaHttp, so setting it adds no timestamp to a
    /// signature here.
    /// </summary>
    public HttpObj TsaHttp;

    public int PaddingScheme;
    public int Rc2EffectiveKeyLength = 128;
    public int InitialCount;
    public bool FirstChunk = true, LastChunk = true;
    public byte[] Aad = Array.Empty<byte>(), AuthTag = Array.Empty<byte>();
    public byte[] Salt = Array.Empty<byte>();
    public int IterationCount = 1024;
    public string PbesAlgorithm = "aes", PbesPassword = "";
    public string MacAlgorithm = "hmac";
    public byte[] MacKey = Array.Empty<byte>();
    public string CompressionAlgorithm = "deflate";
    public int BCryptWorkFactor = 10;
    /// <summary>
    /// Only stored: "haval" is not a hash name this stub accepts, so HavalRounds changes no output,
    /// unlike the native library, whose haval hash takes its number of rounds from it.
    /// </summary>
    public int HavalRounds = 3;
    public string UuMode = "644", UuFilename = "file.dat";
    public string Pkcs7CryptAlg = "aes";
    public bool OaepPadding;
    public string OaepHash = "sha256", OaepMgfHash = "sha256";
    public string SigningAlg = "PKCS1-v1_5";
    public string SigningAttributes = "{\"contentType\":1,\"signingTime\":1,\"messageDigest\":1}";
    public bool IncludeCertChain = true;
    public bool CadesEnabled;
    public string CadesSigPolicyId = "", CadesSigPolicyUri = "", CadesSigPolicyHash = "";
    /// <summary>
    /// Only stored: nothing in this class reads CmsOptions, so it has no effect on Sign or Verify
    /// here.
    /// </summary>
    public string CmsOptions = "";
    public XmlCertVaultObj Vault;

    /// <summary>Signing certificates with their keys; encryption (recipient) certificates; decryption certificate and key; certificates that verify.</summary>
    public List<(X509Certificate2 Cert, AsymmetricAlgorithm Key, List<X509Certificate2> Chain)> Signers = new();
    public List<X509Certificate2> EncryptCerts = new List<X509Certificate2>();
    public X509Certificate2 DecryptCert;
    public AsymmetricAlgorithm DecryptKey;
    public List<X509Certificate2> VerifyCerts = new List<X509Certificate2>();
    /// <summary>Certificates with keys from AddPfxSource*: tried when decrypting.</summary>
    public CertKeys PfxSources = new CertKeys();
    /// <summary>The signers of the last verified signature, and the certificates that came with it.</summary>
    public List<SignerInfo> LastSigners = new List<SignerInfo>();
    public X509Certificate2Collection LastCerts = new X509Certificate2Collection();
    public X509Certificate2 LastCert;
    public JsonObject LastJson = new JsonObject();

    IBufferedCipher chunk;
    IncrementalHash hashing;

    string Alg => (CryptAlgorithm ?? "").ToLowerInvariant();

    bool Pbes => Alg == "pbes1" || Alg == "pbes2";

    string CipherName => Pbes ? (PbesAlgorithm ?? "").ToLowerInvariant() : Alg;

    /// <summary>The secret key cut or zero-padded to KeyLength bits, as openssl enc -K does with a short key; derived from PbesPassword for pbes1/pbes2.</summary>
    byte[] SizedKey()
    {
        string a = CipherName;
        int bytes = a switch
        {
            "aes" when KeyLength != 128 && KeyLength != 192 && KeyLength != 256 => throw new CryptographicException("KeyLength " + KeyLength + " is not an AES key length (128, 192 or 256)."),
            "3des" or "des3" or "tripledes" => 24,
            "des" => 8,
            "chacha20" => 32,
            _ => KeyLength / 8,
        };
        if (Alg == "pbes2") return Rfc2898DeriveBytes.Pbkdf2(Enc.Charset(Charset).GetBytes(PbesPassword ?? ""), Salt, Math.Max(1, IterationCount), HashName(HashAlgorithm), bytes);
        if (Alg == "pbes1") return Pbkdf1(Enc.Charset(Charset).GetBytes(PbesPassword ?? ""), Salt, Math.Max(1, IterationCount), HashAlgorithm, bytes);
        byte[] k = new byte[bytes];
        Array.Copy(Key, k, Math.Min(Key.Length, k.Length));
        return k;
    }

    IBlockCipher Engine() => CipherName switch
    {
        "aes" => new AesEngine(),
        "3des" or "des3" or "tripledes" => new DesEdeEngine(),
        "des" => new DesEngine(),
        "blowfish" or "blowfish2" => new BlowfishEngine(),
        "twofish" => new TwofishEngine(),
        "rc2" => new RC2Engine(),
        "serpent" => new SerpentEngine(),
        "camellia" => new CamelliaEngine(),
        _ => throw new CryptographicException("CryptAlgorithm \"" + CryptAlgorithm + "\" is not supported (aes, 3des, des, blowfish2, twofish, rc2, serpent, camellia, chacha20, pki, pbes1, pbes2, none)."),
    };

    /// <summary>The IV that the cipher takes: 12 bytes for GCM and ChaCha20, else one block.</summary>
    public int IvLength => CipherName == "chacha20" || (CipherMode ?? "").ToLowerInvariant() == "gcm" ? 12 : Math.Max(8, BlockSize);

    public int BlockSize => CipherName switch { "chacha20" or "none" or "pki" => 1, _ => Engine().GetBlockSize() };

    byte[] SizedIV(int n)
    {
        byte[] iv = new byte[n];
        Array.Copy(IV, iv, Math.Min(IV.Length, n));
        return iv;
    }

    ICipherParameters KeyParams()
    {
        byte[] k = SizedKey();
        return CipherName == "rc2" ? new RC2Parameters(k, Rc2EffectiveKeyLength) : new KeyParameter(k);
    }

    IBufferedCipher MakeCipher(bool encrypt)
    {
        if (CipherName == "chacha20")
        {
            ChaCha7539Engine cc = new ChaCha7539Engine();
            cc.Init(encrypt, new ParametersWithIV(new KeyParameter(SizedKey()), SizedIV(12)));
            byte[] skip = new byte[64 * (long)InitialCount > int.MaxValue ? 0 : 64 * InitialCount];
            cc.ProcessBytes(skip, 0, skip.Length, new byte[skip.Length], 0);
            return new BufferedStreamCipher(cc);
        }
        IBlockCipher engine = Engine();
        int bs = engine.GetBlockSize();
        string mode = (CipherMode ?? "").ToLowerInvariant();
        IBufferedCipher c;
        switch (mode)
        {
            case "gcm":
                c = new BufferedAeadBlockCipher(new GcmBlockCipher(engine));
                c.Init(encrypt, new AeadParameters(new KeyParameter(SizedKey()), 128, IV.Length == 0 ? new byte[12] : IV, Aad));
                return c;
            case "ctr": c = new BufferedBlockCipher(new SicBlockCipher(engine)); break;
            case "cfb": c = new BufferedBlockCipher(new CfbBlockCipher(engine, bs * 8)); break;
            case "ofb": c = new BufferedBlockCipher(new OfbBlockCipher(engine, bs * 8)); break;
            case "ecb":
            case "cbc":
                IBlockCipher m = mode == "cbc" ? new CbcBlockCipher(engine) : engine;
                // Scheme 1 throws in this stub, while the native library also accepts 1 (FIPS 81
                // padding).
                c = PaddingScheme switch
                {
                    0 => new PaddedBufferedBlockCipher(m, new Pkcs7Padding()),
                    2 => new PaddedBufferedBlockCipher(m, new ISO10126d2Padding()),
                    3 or 4 => new BufferedBlockCipher(m),
                    _ => throw new CryptographicException("PaddingScheme " + PaddingScheme + " is not supported (0 PKCS#5, 2 random, 3 spaces, 4 NULLs)."),
                };
                break;
            default: throw new CryptographicException("CipherMode \"" + CipherMode + "\" is not supported (cbc, ecb, ctr, cfb, ofb, gcm).");
        }
        c.Init(encrypt, mode == "ecb" ? KeyParams() : new ParametersWithIV(KeyParams(), SizedIV(bs)));
        return c;
    }

    /// <summary>Runs a chunk through the cipher: FirstChunk starts a new one, LastChunk finishes it (padding, GCM tag).</summary>
    byte[] Run(bool encrypt, byte[] data)
    {
        bool pad = (PaddingScheme == 3 || PaddingScheme == 4) && (CipherMode ?? "").ToLowerInvariant() is "cbc" or "ecb" && CipherName != "chacha20";
        if (FirstChunk || chunk == null) chunk = MakeCipher(encrypt);
        bool gcm = (CipherMode ?? "").ToLowerInvariant() == "gcm" && CipherName != "chacha20";
        if (!encrypt && gcm && LastChunk) data = data.Concat(AuthTag).ToArray();
        if (encrypt && pad && LastChunk)
        {
            int bs = BlockSize, n = (bs - data.Length % bs) % bs;
            data = data.Concat(Enumerable.Repeat(PaddingScheme == 3 ? (byte)' ' : (byte)0, n)).ToArray();
        }
        MemoryStream ms = new MemoryStream();
        ms.Write(chunk.ProcessBytes(data) ?? Array.Empty<byte>());
        if (LastChunk)
        {
            try
            {
                ms.Write(chunk.DoFinal());
            }
            catch (InvalidCipherTextException e)
            {
                throw new CryptographicException((encrypt ? "Encryption" : "Decryption") + " failed (wrong key, IV, tag or data?): " + e.Message);
            }
            finally
            {
                chunk = null;
            }
        }
        byte[] r = ms.ToArray();
        if (encrypt && gcm && LastChunk)
        {
            AuthTag = r.AsSpan(r.Length - 16).ToArray();
            r = r.AsSpan(0, r.Length - 16).ToArray();
        }
        if (!encrypt && pad && LastChunk)
        {
            int n = r.Length;
            while (n > 0 && r[n - 1] == (PaddingScheme == 3 ? (byte)' ' : (byte)0)) n--;
            r = r.AsSpan(0, n).ToArray();
        }
        return r;
    }

    public byte[] Encrypt(byte[] data)
    {
        if (Alg == "none") return data;
        if (Alg == "pki") return Envelope(data);
        return Run(true, data);
    }

    public byte[] Decrypt(byte[] data)
    {
        if (Alg == "none") return data;
        if (Alg == "pki") return Open(data);
        return Run(false, data);
    }

    public string EncryptStringEnc(string s) => Encode(Encrypt(Enc.Charset(Charset).GetBytes(s ?? "")));

    public string DecryptStringEnc(string s) => Enc.Charset(Charset).GetString(Decrypt(Decode(s)));

    /// <summary>Bytes to text in EncodingMode (uu encoding included).</summary>
    public string Encode(byte[] b) => Encode(b, EncodingMode);

    public byte[] Decode(string s) => Decode(s, EncodingMode);

    public string Encode(byte[] b, string encoding) => Enc.Encode(b, encoding, UuMode, UuFilename);

    public byte[] Decode(string s, string encoding) => Enc.Decode(s, encoding);

    public static HashAlgorithmName HashName(string alg)
    {
        switch ((alg ?? "").ToLowerInvariant().Replace("-", ""))
        {
            case "md5": return HashAlgorithmName.MD5;
            case "sha1": return HashAlgorithmName.SHA1;
            case "sha256": return HashAlgorithmName.SHA256;
            case "sha384": return HashAlgorithmName.SHA384;
            case "sha512": return HashAlgorithmName.SHA512;
            case "sha3256": return HashAlgorithmName.SHA3_256;
            case "sha3384": return HashAlgorithmName.SHA3_384;
            case "sha3512": return HashAlgorithmName.SHA3_512;
            default: throw new CryptographicException("Hash algorithm \"" + alg + "\" is not supported.");
        }
    }

    /// <summary>A BouncyCastle digest for the algorithms that .NET lacks (md2, md4, ripemd, sha3-224, blake2b...).</summary>
    static IDigest BcDigest(string alg) => (alg ?? "").ToLowerInvariant().Replace("-", "") switch
    {
        "md2" => new MD2Digest(),
        "md4" => new MD4Digest(),
        "ripemd128" => new RipeMD128Digest(),
        "ripemd160" => new RipeMD160Digest(),
        "ripemd256" => new RipeMD256Digest(),
        "ripemd320" => new RipeMD320Digest(),
        "sha224" => new Sha224Digest(),
        "sha3224" => new Sha3Digest(224),
        "blake2b256" => new Blake2bDigest(256),
        "blake2b512" => new Blake2bDigest(512),
        _ => null,
    };

    public static byte[] Hash(string alg, byte[] data)
    {
        IDigest d = BcDigest(alg);
        if (d != null)
        {
            byte[] r = new byte[d.GetDigestSize()];
            d.BlockUpdate(data, 0, data.Length);
            d.DoFinal(r, 0);
            return r;
        }
        using IncrementalHash h = IncrementalHash.CreateHash(HashName(alg));
        h.AppendData(data);
        return h.GetHashAndReset();
    }

    public static byte[] Hmac(string alg, byte[] key, byte[] data)
    {
        IDigest d = BcDigest(alg);
        if (d != null)
        {
            HMac m = new HMac(d);
            m.Init(new KeyParameter(key));
            m.BlockUpdate(data, 0, data.Length);
            byte[] r = new byte[m.GetMacSize()];
            m.DoFinal(r, 0);
            return r;
        }
        using IncrementalHash h = IncrementalHash.CreateHMAC(HashName(alg), key);
        h.AppendData(data);
        return h.GetHashAndReset();
    }

    public string HashStringEnc(string s) => Encode(Hash(HashAlgorithm, Enc.Charset(Charset).GetBytes(s ?? "")));

    public byte[] HashFile(string path)
    {
        if (BcDigest(HashAlgorithm) != null) return Hash(HashAlgorithm, File.ReadAllBytes(path));
        using IncrementalHash h = IncrementalHash.CreateHash(HashName(HashAlgorithm));
        using FileStream f = File.OpenRead(path);
        byte[] buf = new byte[65536];
        int n;
        while ((n = f.Read(buf, 0, buf.Length)) > 0) h.AppendData(buf, 0, n);
        return h.GetHashAndReset();
    }

    public string HashFileEnc(string path) => Encode(HashFile(path));

    public string HmacStringEnc(string s) => Encode(Hmac(HashAlgorithm, HmacKey, Enc.Charset(Charset).GetBytes(s ?? "")));

    /// <summary>HashBeginBytes/HashMoreBytes/HashFinal: one hash over several calls.</summary>
    public bool HashBegin(byte[] data)
    {
        hashing?.Dispose();
        hashing = IncrementalHash.CreateHash(HashName(HashAlgorithm));
        hashing.AppendData(data);
        return true;
    }

    public bool HashMore(byte[] data)
    {
        if (hashing == null) return Fail("HashMore: no hash was begun (call HashBeginBytes or HashBeginString first).");
        hashing.AppendData(data);
        return true;
    }

    public byte[] HashFinal()
    {
        if (hashing == null) throw new CryptographicException("HashFinal: no hash was begun.");
        byte[] r = hashing.GetHashAndReset();
        hashing.Dispose();
        hashing = null;
        return r;
    }

    /// <summary>MacAlgorithm "hmac" (with HashAlgorithm) or "poly1305" (32-byte key).</summary>
    public byte[] Mac(byte[] data)
    {
        switch ((MacAlgorithm ?? "").ToLowerInvariant())
        {
            case "hmac": return Hmac(HashAlgorithm, MacKey, data);
            case "poly1305":
                if (MacKey.Length != 32) throw new CryptographicException("Poly1305 needs a 32-byte MAC key.");
                Poly1305 p = new Poly1305();
                p.Init(new KeyParameter(MacKey));
                p.BlockUpdate(data, 0, data.Length);
                byte[] r = new byte[16];
                p.DoFinal(r, 0);
                return r;
            default: throw new CryptographicException("MacAlgorithm \"" + MacAlgorithm + "\" is not supported (hmac or poly1305).");
        }
    }

    /// <summary>PBKDF2 (RFC 8018); the salt comes hex-encoded, the length in bits.</summary>
    public static string Pbkdf2(string password, string charset, string hashAlg, string saltHex, int iterations, int bits, string encoding)
    {
        if (iterations < 1) throw new ArgumentException("Pbkdf2: the iteration count must be at least 1.");
        if (bits < 8 || bits % 8 != 0) throw new ArgumentException("Pbkdf2: the output length must be a positive multiple of 8 bits.");
        byte[] pw = Enc.Charset(charset).GetBytes(password ?? "");
        byte[] salt = Enc.Decode(saltHex, "hex");
        return Enc.Encode(Rfc2898DeriveBytes.Pbkdf2(pw, salt, iterations, HashName(hashAlg), bits / 8), encoding);
    }

    /// <summary>PBKDF1 (RFC 8018 5.1): T1 = Hash(P || S), Ti = Hash(Ti-1); the key is the first bytes of Tc.</summary>
    public static byte[] Pbkdf1(byte[] password, byte[] salt, int iterations, string hashAlg, int bytes)
    {
        byte[] t = Hash(hashAlg, password.Concat(salt).ToArray());
        for (int i = 1; i < iterations; i++) t = Hash(hashAlg, t);
        if (bytes > t.Length) throw new ArgumentException("PBKDF1: the key can be no longer than the hash (" + t.Length + " bytes).");
        return t.AsSpan(0, bytes).ToArray();
    }

    /// <summary>A secret key from a password: SHA-256 of the password, stretched by re-hashing to KeyLength bits.</summary>
    public byte[] KeyFromPassword(string password)
    {
        int n = CipherName switch { "3des" or "des3" or "tripledes" => 24, "des" => 8, "chacha20" => 32, _ => Math.Max(1, KeyLength / 8) };
        List<byte> k = new List<byte>();
        byte[] h = Enc.Charset(Charset).GetBytes(password ?? "");
        while (k.Count < n) { h = Hash("sha256", h); k.AddRange(h); }
        return k.Take(n).ToArray();
    }

    public byte[] Compress(byte[] data) => CompressionObj.Compress(CompressionAlgorithm, data);

    public byte[] Inflate(byte[] data) => CompressionObj.Decompress(CompressionAlgorithm, data);

    /// <summary>HOTP (RFC 4226): HMAC over the 8-byte counter, dynamic truncation (truncOffset -1) or a fixed offset, numDigits decimal digits.</summary>
    public static string Hotp(byte[] secret, ulong counter, int digits, int truncOffset, string hashAlg)
    {
        byte[] c = new byte[8];
        System.Buffers.Binary.BinaryPrimitives.WriteUInt64BigEndian(c, counter);
        byte[] mac = Hmac(string.IsNullOrEmpty(hashAlg) ? "sha1" : hashAlg, secret, c);
        int off = truncOffset >= 0 && truncOffset < mac.Length - 4 ? truncOffset : mac[mac.Length - 1] & 0x0F;
        long bin = ((mac[off] & 0x7F) << 24) | (mac[off + 1] << 16) | (mac[off + 2] << 8) | mac[off + 3];
        return (bin % (long)Math.Pow(10, digits)).ToString().PadLeft(digits, '0');
    }

    /// <summary>CRC-32 (as zip computes it) or CRC-8 (polynomial 0x07).</summary>
    public static uint Crc(string alg, byte[] data)
    {
        switch ((alg ?? "").ToLowerInvariant().Replace("-", ""))
        {
            case "crc32": return ZipCrcObj.Of(data);
            case "crc8":
                uint c = 0;
                foreach (byte b in data)
                {
                    c ^= b;
                    for (int i = 0; i < 8; i++) c = (c & 0x80) != 0 ? ((c << 1) ^ 0x07) & 0xFF : (c << 1) & 0xFF;
                }
                return c;
            default: throw new CryptographicException("CRC algorithm \"" + alg + "\" is not supported (crc-32 or crc8).");
        }
    }

    /// <summary>MySQL's AES_ENCRYPT key: the password's bytes XOR-folded into 16 bytes.</summary>
    public byte[] MySqlKey(string password)
    {
        byte[] k = new byte[16];
        byte[] p = Enc.Charset(Charset).GetBytes(password ?? "");
        for (int i = 0; i < p.Length; i++) k[i % 16] ^= p[i];
        return k;
    }

    static string HashOid(string alg) => (alg ?? "").ToLowerInvariant().Replace("-", "") switch
    {
        "sha1" => "1.3.14.3.2.26",
        "sha256" => "2.16.840.1.101.3.4.2.1",
        "sha384" => "2.16.840.1.101.3.4.2.2",
        "sha512" => "2.16.840.1.101.3.4.2.3",
        "md5" => "1.2.840.113549.2.5",
        _ => throw new CryptographicException("Hash algorithm \"" + alg + "\" is not supported for CMS signatures (sha1, sha256, sha384, sha512, md5)."),
    };

    string ContentOid() => (Pkcs7CryptAlg ?? "").ToLowerInvariant() switch
    {
        "aes" => KeyLength switch { 128 => "2.16.840.1.101.3.4.1.2", 192 => "2.16.840.1.101.3.4.1.22", _ => "2.16.840.1.101.3.4.1.42" },
        "3des" or "des3" => "1.2.840.113549.3.7",
        "des" => "1.3.14.3.2.7",
        "rc2" => "1.2.840.113549.3.2",
        _ => throw new CryptographicException("Pkcs7CryptAlg \"" + Pkcs7CryptAlg + "\" is not supported (aes, 3des, des, rc2)."),
    };

    /// <summary>CMS EnvelopedData (CryptAlgorithm "pki") for every encryption certificate.</summary>
    public byte[] Envelope(byte[] data)
    {
        if (EncryptCerts.Count == 0) throw new CryptographicException("No encryption certificate was set (SetEncryptCert or AddEncryptCert).");
        if (OaepPadding && !string.Equals(OaepHash, OaepMgfHash, StringComparison.OrdinalIgnoreCase))
            throw new CryptographicException("OAEP with a MGF hash other than OaepHash is not supported here.");
        EnvelopedCms env = new EnvelopedCms(new ContentInfo(data), new AlgorithmIdentifier(new Oid(ContentOid()), KeyLength));
        CmsRecipientCollection rc = new CmsRecipientCollection();
        foreach (X509Certificate2 c in EncryptCerts)
            rc.Add(c.GetRSAPublicKey() != null
                ? new CmsRecipient(SubjectIdentifierType.IssuerAndSerialNumber, c, OaepPadding ? RSAEncryptionPadding.CreateOaep(HashName(OaepHash)) : RSAEncryptionPadding.Pkcs1)
                : new CmsRecipient(SubjectIdentifierType.IssuerAndSerialNumber, c));
        env.Encrypt(rc);
        return env.Encode();
    }

    /// <summary>Opens CMS EnvelopedData with the decryption certificate's key, or a key from the PFX sources.</summary>
    public byte[] Open(byte[] data)
    {
        EnvelopedCms env = new EnvelopedCms();
        env.Decode(data);
        List<(X509Certificate2 C, AsymmetricAlgorithm K)> keys = new();
        if (DecryptCert != null && DecryptKey != null) keys.Add((DecryptCert, DecryptKey));
        foreach (X509Certificate2 c in PfxSources.Certs) if (PfxSources.KeyFor(c) is AsymmetricAlgorithm k) keys.Add((c, k));
        if (keys.Count == 0) throw new CryptographicException("No decryption certificate with a private key was set (SetDecryptCert2 or AddPfxSourceFile).");
        foreach (RecipientInfo ri in env.RecipientInfos)
            foreach ((X509Certificate2 c, AsymmetricAlgorithm k) in keys)
                if (Matches(ri.RecipientIdentifier, c))
                {
                    env.Decrypt(ri, k);
                    LastCert = c;
                    return env.ContentInfo.Content;
                }
        throw new CryptographicException("The message is not encrypted for any of the decryption certificates.");
    }

    static bool Matches(SubjectIdentifier id, X509Certificate2 c)
    {
        if (id.Value is System.Security.Cryptography.Xml.X509IssuerSerial s) return s.IssuerName == c.Issuer && string.Equals(s.SerialNumber, c.SerialNumber, StringComparison.OrdinalIgnoreCase);
        if (id.Value is string ski) return string.Equals(ski, c.Extensions.OfType<X509SubjectKeyIdentifierExtension>().FirstOrDefault()?.SubjectKeyIdentifier, StringComparison.OrdinalIgnoreCase);
        return false;
    }

    bool WantAttr(string name)
    {
        try
        {
            JsonNode n = JsonNode.Parse(string.IsNullOrEmpty(SigningAttributes) ? "{}" : SigningAttributes)?[name];
            return n == null || n.GetValueKind() != System.Text.Json.JsonValueKind.Number || (int)n != 0;
        }
        catch (Exception)
        {
            return true;
        }
    }

    /// <summary>CMS SignedData over data by every signing certificate; detached leaves the content out.</summary>
    public byte[] Sign(byte[] data, bool detached)
    {
        if (Signers.Count == 0) throw new CryptographicException("No signing certificate with a private key was set (SetSigningCert or SetSigningCert2).");
        SignedCms cms = new SignedCms(new ContentInfo(data), detached);
        foreach ((X509Certificate2 cert, AsymmetricAlgorithm key, List<X509Certificate2> chain) in Signers)
        {
            bool pss = (SigningAlg ?? "").Contains("pss", StringComparison.OrdinalIgnoreCase);
            CmsSigner s = key is RSA rsa
                ? new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, cert, rsa, pss ? RSASignaturePadding.Pss : RSASignaturePadding.Pkcs1)
                : new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, cert, key);
            s.DigestAlgorithm = new Oid(HashOid(HashAlgorithm));
            s.IncludeOption = X509IncludeOption.EndCertOnly;
            if (IncludeCertChain) foreach (X509Certificate2 c in chain.Skip(1)) s.Certificates.Add(c);
            if (WantAttr("signingTime")) s.SignedAttributes.Add(new Pkcs9SigningTime(DateTime.UtcNow));
            if (CadesEnabled) s.SignedAttributes.Add(SigningCertificateV2(cert));
            if (CadesEnabled && !string.IsNullOrEmpty(CadesSigPolicyId)) s.SignedAttributes.Add(SigPolicy());
            cms.ComputeSignature(s, true);
            LastCert = cert;
        }
        return cms.Encode();
    }

    /// <summary>ESS signing-certificate-v2 (RFC 5035): SHA-256 of the signer's certificate.</summary>
    static AsnEncodedData SigningCertificateV2(X509Certificate2 c)
    {
        AsnWriter w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        using (w.PushSequence())
        using (w.PushSequence())
            w.WriteOctetString(SHA256.HashData(c.RawData));
        return new AsnEncodedData("1.2.840.113549.1.9.16.2.47", w.Encode());
    }

    /// <summary>CAdES signature-policy-identifier: the policy OID, its hash (SHA-256, base64 CadesSigPolicyHash) and its URI.</summary>
    AsnEncodedData SigPolicy()
    {
        AsnWriter w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        {
            w.WriteObjectIdentifier(CadesSigPolicyId);
            using (w.PushSequence())
            {
                using (w.PushSequence()) w.WriteObjectIdentifier("2.16.840.1.101.3.4.2.1");
                w.WriteOctetString(string.IsNullOrEmpty(CadesSigPolicyHash) ? Array.Empty<byte>() : Convert.FromBase64String(CadesSigPolicyHash));
            }
            if (!string.IsNullOrEmpty(CadesSigPolicyUri))
                using (w.PushSequence())
                using (w.PushSequence())
                {
                    w.WriteObjectIdentifier("1.2.840.113549.1.9.16.5.1");
                    w.WriteCharacterString(UniversalTagNumber.IA5String, CadesSigPolicyUri);
                }
        }
        return new AsnEncodedData("1.2.840.113549.1.9.16.2.15", w.Encode());
    }

    /// <summary>Checks a CMS signature (detached when content is given); returns the signed content. Keeps the signers for GetSignerCert and LastJsonData.</summary>
    public byte[] Verify(byte[] content, byte[] p7)
    {
        SignedCms cms = content == null ? new SignedCms() : new SignedCms(new ContentInfo(content), true);
        cms.Decode(p7);
        LastSigners = cms.SignerInfos.Cast<SignerInfo>().ToList();
        LastCerts = cms.Certificates;
        X509Certificate2Collection extra = new X509Certificate2Collection(VerifyCerts.ToArray());
        JsonArray signers = new JsonArray();
        foreach (SignerInfo si in LastSigners)
        {
            JsonObject j = new JsonObject { ["digestAlgorithm"] = si.DigestAlgorithm.Value };
            if (si.Certificate != null) { j["subject"] = si.Certificate.Subject; j["serial"] = si.Certificate.SerialNumber; }
            if (SigningTime(si) is DateTime t) j["signingTime"] = Pki.Iso(t);
            signers.Add(j);
        }
        LastJson = new JsonObject { ["signers"] = signers };
        try
        {
            cms.CheckSignature(extra, true);
        }
        catch (CryptographicException e)
        {
            LastJson["verified"] = false;
            throw new CryptographicException("The signature does not verify: " + e.Message);
        }
        LastJson["verified"] = true;
        LastCert = LastSigners.FirstOrDefault()?.Certificate;
        return cms.ContentInfo.Content;
    }

    public static DateTime? SigningTime(SignerInfo si)
    {
        foreach (CryptographicAttributeObject a in si.SignedAttributes)
            if (a.Oid.Value == "1.2.840.113549.1.9.5")
                return new Pkcs9SigningTime(a.Values[0].RawData).SigningTime.ToUniversalTime();
        return null;
    }

    public SignerInfo SignerAt(int i) =>
        i >= 0 && i < LastSigners.Count ? LastSigners[i] : throw new ArgumentOutOfRangeException(nameof(i), "No signer at index " + i + " (verify a signature first).");

    /// <summary>The chain of a signer's certificate, from the certificates in the signature, the verify certificates and the vault.</summary>
    public List<X509Certificate2> SignerChain(int i)
    {
        X509Certificate2 c = SignerAt(i).Certificate ?? throw new CryptographicException("The signature does not carry the signer's certificate.");
        IEnumerable<X509Certificate2> pool = LastCerts.Cast<X509Certificate2>().Concat(VerifyCerts);
        if (Vault != null) pool = pool.Concat(Vault.Certs);
        return Pki.BuildChain(c, pool.Concat(TrustedRootsObj.ActiveOrSystem()));
    }
}

public static class Crypt2Exports
{
    static Crypt2Obj C(IntPtr h) => H.Get<Crypt2Obj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new Crypt2Obj());

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => C(h).Out(C(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(C(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => C(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => C(h).RefuseUnlock();

    /// <summary>Keeps the Http object that a caller hands in for timestamp-authority requests.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetTsaHttpObjW")]
    static void SetTsaHttpObj(IntPtr h, IntPtr http) => C(h).TsaHttp = H.Get<HttpObj>(http);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cryptAlgorithmW")]
    static IntPtr GetCryptAlgorithm(IntPtr h) => C(h).Out(C(h).CryptAlgorithm);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCryptAlgorithmW")]
    static void PutCryptAlgorithm(IntPtr h, IntPtr v) => C(h).CryptAlgorithm = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cipherModeW")]
    static IntPtr GetCipherMode(IntPtr h) => C(h).Out(C(h).CipherMode);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCipherModeW")]
    static void PutCipherMode(IntPtr h, IntPtr v) => C(h).CipherMode = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getKeyLengthW")]
    static int GetKeyLength(IntPtr h) => C(h).KeyLength;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putKeyLengthW")]
    static void PutKeyLength(IntPtr h, int v) => C(h).KeyLength = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_charsetW")]
    static IntPtr GetCharset(IntPtr h) => C(h).Out(C(h).Charset);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCharsetW")]
    static void PutCharset(IntPtr h, IntPtr v) => C(h).Charset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encodingModeW")]
    static IntPtr GetEncodingMode(IntPtr h) => C(h).Out(C(h).EncodingMode);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putEncodingModeW")]
    static void PutEncodingMode(IntPtr h, IntPtr v) => C(h).EncodingMode = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashAlgorithmW")]
    static IntPtr GetHashAlgorithm(IntPtr h) => C(h).Out(C(h).HashAlgorithm);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putHashAlgorithmW")]
    static void PutHashAlgorithm(IntPtr h, IntPtr v) => C(h).HashAlgorithm = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedKeyW")]
    static void SetEncodedKey(IntPtr h, IntPtr keyStr, IntPtr encoding)
    {
        string k = H.S(keyStr), e = H.S(encoding);
        H.Run<Crypt2Obj>(h, c => { c.Key = Enc.Decode(k, e); return true; });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedIVW")]
    static void SetEncodedIV(IntPtr h, IntPtr ivStr, IntPtr encoding)
    {
        string v = H.S(ivStr), e = H.S(encoding);
        H.Run<Crypt2Obj>(h, c => { c.IV = Enc.Decode(v, e); return true; });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFhpcb4V_CjkCzwmGyvBmgizhA")]
    static void SetHmacKeyString(IntPtr h, IntPtr key)
    {
        string k = H.S(key);
        H.Run<Crypt2Obj>(h, c => { c.HmacKey = Enc.Charset(c.Charset).GetBytes(k ?? ""); return true; });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encryptStringENCW")]
    static IntPtr EncryptStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.EncryptStringEnc(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_decryptStringENCW")]
    static IntPtr DecryptStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.DecryptStringEnc(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashStringENCW")]
    static IntPtr HashStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.HashStringEnc(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashFileENCW")]
    static IntPtr HashFileENC(IntPtr h, IntPtr path) => H.Str<Crypt2Obj>(h, c => c.HashFileEnc(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashFileENCAsyncW")]
    static IntPtr HashFileENCAsync(IntPtr h, IntPtr path)
    {
        string p = H.S(path);
        return Tasks.Async<Crypt2Obj>(h, c => c.HashFileEnc(p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hmacStringENCW")]
    static IntPtr HmacStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.HmacStringEnc(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pbkdf2W")]
    static IntPtr Pbkdf2(IntPtr h, IntPtr password, IntPtr charset, IntPtr hashAlg, IntPtr salt, int iterationCount, int outputKeyBitLen, IntPtr encoding) =>
        H.Str<Crypt2Obj>(h, c => Crypt2Obj.Pbkdf2(H.S(password), H.S(charset), H.S(hashAlg), H.S(salt), iterationCount, outputKeyBitLen, H.S(encoding)));

    // Properties.

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getBCryptWorkFactorW")]
    static int GetBCryptWorkFactor(IntPtr h) => C(h).BCryptWorkFactor;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putBCryptWorkFactorW")]
    static void PutBCryptWorkFactor(IntPtr h, int v) => C(h).BCryptWorkFactor = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getBlockSizeW")]
    static int GetBlockSize(IntPtr h)
    {
        try
        {
            return C(h).BlockSize;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getCadesEnabledW")]
    static int GetCadesEnabled(IntPtr h) => H.B(C(h).CadesEnabled);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCadesEnabledW")]
    static void PutCadesEnabled(IntPtr h, int v) => C(h).CadesEnabled = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cadesSigPolicyHashW")]
    static IntPtr CadesSigPolicyHash(IntPtr h) => C(h).Out(C(h).CadesSigPolicyHash);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCadesSigPolicyHashW")]
    static void PutCadesSigPolicyHash(IntPtr h, IntPtr v) => C(h).CadesSigPolicyHash = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cadesSigPolicyIdW")]
    static IntPtr CadesSigPolicyId(IntPtr h) => C(h).Out(C(h).CadesSigPolicyId);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCadesSigPolicyIdW")]
    static void PutCadesSigPolicyId(IntPtr h, IntPtr v) => C(h).CadesSigPolicyId = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cadesSigPolicyUriW")]
    static IntPtr CadesSigPolicyUri(IntPtr h) => C(h).Out(C(h).CadesSigPolicyUri);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCadesSigPolicyUriW")]
    static void PutCadesSigPolicyUri(IntPtr h, IntPtr v) => C(h).CadesSigPolicyUri = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cmsOptionsW")]
    static IntPtr CmsOptions(IntPtr h) => C(h).Out(C(h).CmsOptions);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCmsOptionsW")]
    static void PutCmsOptions(IntPtr h, IntPtr v) => C(h).CmsOptions = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_compressionAlgorithmW")]
    static IntPtr CompressionAlgorithm(IntPtr h) => C(h).Out(C(h).CompressionAlgorithm);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCompressionAlgorithmW")]
    static void PutCompressionAlgorithm(IntPtr h, IntPtr v) => C(h).CompressionAlgorithm = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getFirstChunkW")]
    static int GetFirstChunk(IntPtr h) => H.B(C(h).FirstChunk);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putFirstChunkW")]
    static void PutFirstChunk(IntPtr h, int v) => C(h).FirstChunk = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getHavalRoundsW")]
    static int GetHavalRounds(IntPtr h) => C(h).HavalRounds;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putHavalRoundsW")]
    static void PutHavalRounds(IntPtr h, int v) => C(h).HavalRounds = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getIncludeCertChainW")]
    static int GetIncludeCertChain(IntPtr h) => H.B(C(h).IncludeCertChain);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putIncludeCertChainW")]
    static void PutIncludeCertChain(IntPtr h, int v) => C(h).IncludeCertChain = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getInitialCountW")]
    static int GetInitialCount(IntPtr h) => C(h).InitialCount;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putInitialCountW")]
    static void PutInitialCount(IntPtr h, int v) => C(h).InitialCount = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getIterationCountW")]
    static int GetIterationCount(IntPtr h) => C(h).IterationCount;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putIterationCountW")]
    static void PutIterationCount(IntPtr h, int v) => C(h).IterationCount = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getIVW")]
    static void GetIV(IntPtr h, IntPtr outBytes) => H.Get<ByteData>(outBytes).Data = (byte[])C(h).IV.Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putIVW")]
    static void PutIV(IntPtr h, IntPtr v) => C(h).IV = (byte[])H.In(v).Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getLastChunkW")]
    static int GetLastChunk(IntPtr h) => H.B(C(h).LastChunk);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putLastChunkW")]
    static void PutLastChunk(IntPtr h, int v) => C(h).LastChunk = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_macAlgorithmW")]
    static IntPtr MacAlgorithm(IntPtr h) => C(h).Out(C(h).MacAlgorithm);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putMacAlgorithmW")]
    static void PutMacAlgorithm(IntPtr h, IntPtr v) => C(h).MacAlgorithm = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getNumSignerCertsW")]
    static int GetNumSignerCerts(IntPtr h) => C(h).LastSigners.Count(s => s.Certificate != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_oaepHashW")]
    static IntPtr OaepHash(IntPtr h) => C(h).Out(C(h).OaepHash);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putOaepHashW")]
    static void PutOaepHash(IntPtr h, IntPtr v) => C(h).OaepHash = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_oaepMgfHashW")]
    static IntPtr OaepMgfHash(IntPtr h) => C(h).Out(C(h).OaepMgfHash);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putOaepMgfHashW")]
    static void PutOaepMgfHash(IntPtr h, IntPtr v) => C(h).OaepMgfHash = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getOaepPaddingW")]
    static int GetOaepPadding(IntPtr h) => H.B(C(h).OaepPadding);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putOaepPaddingW")]
    static void PutOaepPadding(IntPtr h, int v) => C(h).OaepPadding = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getPaddingSchemeW")]
    static int GetPaddingScheme(IntPtr h) => C(h).PaddingScheme;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putPaddingSchemeW")]
    static void PutPaddingScheme(IntPtr h, int v) => C(h).PaddingScheme = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pbesAlgorithmW")]
    static IntPtr PbesAlgorithm(IntPtr h) => C(h).Out(C(h).PbesAlgorithm);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putPbesAlgorithmW")]
    static void PutPbesAlgorithm(IntPtr h, IntPtr v) => C(h).PbesAlgorithm = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pbesPasswordW")]
    static IntPtr PbesPassword(IntPtr h) => C(h).Out(C(h).PbesPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putPbesPasswordW")]
    static void PutPbesPassword(IntPtr h, IntPtr v) => C(h).PbesPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pkcs7CryptAlgW")]
    static IntPtr Pkcs7CryptAlg(IntPtr h) => C(h).Out(C(h).Pkcs7CryptAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putPkcs7CryptAlgW")]
    static void PutPkcs7CryptAlg(IntPtr h, IntPtr v) => C(h).Pkcs7CryptAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getRc2EffectiveKeyLengthW")]
    static int GetRc2EffectiveKeyLength(IntPtr h) => C(h).Rc2EffectiveKeyLength;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putRc2EffectiveKeyLengthW")]
    static void PutRc2EffectiveKeyLength(IntPtr h, int v) => C(h).Rc2EffectiveKeyLength = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getSaltW")]
    static void GetSalt(IntPtr h, IntPtr outBytes) => H.Get<ByteData>(outBytes).Data = (byte[])C(h).Salt.Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putSaltW")]
    static void PutSalt(IntPtr h, IntPtr v) => C(h).Salt = (byte[])H.In(v).Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getSecretKeyW")]
    static void GetSecretKey(IntPtr h, IntPtr outBytes) => H.Get<ByteData>(outBytes).Data = (byte[])C(h).Key.Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putSecretKeyW")]
    static void PutSecretKey(IntPtr h, IntPtr v) => C(h).Key = (byte[])H.In(v).Clone();

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signingAlgW")]
    static IntPtr SigningAlg(IntPtr h) => C(h).Out(C(h).SigningAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putSigningAlgW")]
    static void PutSigningAlg(IntPtr h, IntPtr v) => C(h).SigningAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signingAttributesW")]
    static IntPtr SigningAttributes(IntPtr h) => C(h).Out(C(h).SigningAttributes);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putSigningAttributesW")]
    static void PutSigningAttributes(IntPtr h, IntPtr v) => C(h).SigningAttributes = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_uuFilenameW")]
    static IntPtr UuFilename(IntPtr h) => C(h).Out(C(h).UuFilename);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putUuFilenameW")]
    static void PutUuFilename(IntPtr h, IntPtr v) => C(h).UuFilename = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_uuModeW")]
    static IntPtr UuMode(IntPtr h) => C(h).Out(C(h).UuMode);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putUuModeW")]
    static void PutUuMode(IntPtr h, IntPtr v) => C(h).UuMode = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_IsUnlockedW")]
    static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<Crypt2Obj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    // Keys, IVs, salts.

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedAadW")]
    static IntPtr GetEncodedAad(IntPtr h, IntPtr encoding) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Aad, H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedAuthTagW")]
    static IntPtr GetEncodedAuthTag(IntPtr h, IntPtr encoding) => H.Str<Crypt2Obj>(h, c => c.Encode(c.AuthTag, H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedIVW")]
    static IntPtr GetEncodedIV(IntPtr h, IntPtr encoding) => H.Str<Crypt2Obj>(h, c => c.Encode(c.IV, H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedKeyW")]
    static IntPtr GetEncodedKey(IntPtr h, IntPtr encoding) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Key, H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedSaltW")]
    static IntPtr GetEncodedSalt(IntPtr h, IntPtr encoding) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Salt, H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedAadW")]
    static int SetEncodedAad(IntPtr h, IntPtr aadStr, IntPtr encoding) => H.Run<Crypt2Obj>(h, c => { c.Aad = c.Decode(H.S(aadStr), H.S(encoding)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedAuthTagW")]
    static int SetEncodedAuthTag(IntPtr h, IntPtr authTagStr, IntPtr encoding) => H.Run<Crypt2Obj>(h, c => { c.AuthTag = c.Decode(H.S(authTagStr), H.S(encoding)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedSaltW")]
    static void SetEncodedSalt(IntPtr h, IntPtr saltStr, IntPtr encoding) => H.Run<Crypt2Obj>(h, c => { c.Salt = c.Decode(H.S(saltStr), H.S(encoding)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_RandomizeIVW")]
    static void RandomizeIV(IntPtr h) => H.Run<Crypt2Obj>(h, c => { c.IV = RandomNumberGenerator.GetBytes(c.IvLength); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_RandomizeKeyW")]
    static void RandomizeKey(IntPtr h) => H.Run<Crypt2Obj>(h, c => { c.Key = RandomNumberGenerator.GetBytes(Math.Max(1, c.KeyLength / 8)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GenerateSecretKeyW")]
    static int GenerateSecretKey(IntPtr h, IntPtr password, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.KeyFromPassword(H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_genEncodedSecretKeyW")]
    static IntPtr GenEncodedSecretKey(IntPtr h, IntPtr password, IntPtr encoding) => H.Str<Crypt2Obj>(h, c => c.Encode(c.KeyFromPassword(H.S(password)), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetSecretKeyViaPasswordW")]
    static void SetSecretKeyViaPassword(IntPtr h, IntPtr password) => H.Run<Crypt2Obj>(h, c => { c.Key = c.KeyFromPassword(H.S(password)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkWylbg9S_TuiKvbeNckHeukaM")]
    static void SetHmacKeyBytes(IntPtr h, IntPtr keyBytes)
    {
        byte[] k = (byte[])H.In(keyBytes).Clone();
        H.Run<Crypt2Obj>(h, c => { c.HmacKey = k; return true; });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkPiudc3P_OugSqemXtyRugnezuR")]
    static void SetHmacKeyEncoded(IntPtr h, IntPtr key, IntPtr encoding) => H.Run<Crypt2Obj>(h, c => { c.HmacKey = c.Decode(H.S(key), H.S(encoding)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetMacKeyBytesW")]
    static int SetMacKeyBytes(IntPtr h, IntPtr keyBytes)
    {
        byte[] k = (byte[])H.In(keyBytes).Clone();
        return H.Run<Crypt2Obj>(h, c => { c.MacKey = k; return true; });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetMacKeyEncodedW")]
    static int SetMacKeyEncoded(IntPtr h, IntPtr key, IntPtr encoding) => H.Run<Crypt2Obj>(h, c => { c.MacKey = c.Decode(H.S(key), H.S(encoding)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetMacKeyStringW")]
    static int SetMacKeyString(IntPtr h, IntPtr key) => H.Run<Crypt2Obj>(h, c => { c.MacKey = Enc.Charset(c.Charset).GetBytes(H.S(key) ?? ""); return true; });

    /// <summary>A Windows cryptographic service provider: not on this machine.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetCSPW")]
    static int SetCSP(IntPtr h, IntPtr csp) => H.Run<Crypt2Obj>(h, c => c.Fail("SetCSP needs a Windows cryptographic service provider, which this machine lacks."));

    // Symmetric encryption.

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptBytesW")]
    static int EncryptBytes(IntPtr h, IntPtr data, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Encrypt(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptBytesW")]
    static int DecryptBytes(IntPtr h, IntPtr data, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Decrypt(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encryptBytesENCW")]
    static IntPtr EncryptBytesENC(IntPtr h, IntPtr data) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Encrypt(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptBytesENCW")]
    static int DecryptBytesENC(IntPtr h, IntPtr str, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Decrypt(c.Decode(H.S(str))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptStringW")]
    static int EncryptString(IntPtr h, IntPtr str, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Encrypt(Enc.Charset(c.Charset).GetBytes(H.S(str) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_decryptStringW")]
    static IntPtr DecryptString(IntPtr h, IntPtr data) => H.Str<Crypt2Obj>(h, c => Enc.Charset(c.Charset).GetString(c.Decrypt(H.In(data))));

    /// <summary>The input is encoded (EncodingMode) plain data; the result is the encoded ciphertext.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encryptEncodedW")]
    static IntPtr EncryptEncoded(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Encrypt(c.Decode(H.S(str)))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_decryptEncodedW")]
    static IntPtr DecryptEncoded(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Decrypt(c.Decode(H.S(str)))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptBdW")]
    static int EncryptBd(IntPtr h, IntPtr bd) => H.Run<Crypt2Obj>(h, c => Replace(H.Get<BinDataObj>(bd), c.Encrypt(H.Get<BinDataObj>(bd).Bytes())));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptBdW")]
    static int DecryptBd(IntPtr h, IntPtr bd) => H.Run<Crypt2Obj>(h, c => Replace(H.Get<BinDataObj>(bd), c.Decrypt(H.Get<BinDataObj>(bd).Bytes())));

    static bool Replace(BinDataObj bd, byte[] data)
    {
        bd.Data.SetLength(0);
        bd.Append(data);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptSbW")]
    static int EncryptSb(IntPtr h, IntPtr sbIn, IntPtr bdOut) =>
        H.Run<Crypt2Obj>(h, c => { H.Get<BinDataObj>(bdOut).Append(c.Encrypt(Enc.Charset(c.Charset).GetBytes(H.Get<StringBuilderObj>(sbIn).Text.ToString()))); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptSbW")]
    static int DecryptSb(IntPtr h, IntPtr bdIn, IntPtr sbOut) =>
        H.Run<Crypt2Obj>(h, c => { H.Get<StringBuilderObj>(sbOut).Text.Append(Enc.Charset(c.Charset).GetString(c.Decrypt(H.Get<BinDataObj>(bdIn).Bytes()))); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encryptSecureENCW")]
    static IntPtr EncryptSecureENC(IntPtr h, IntPtr secureStr) =>
        H.Str<Crypt2Obj>(h, c => c.Encode(c.Encrypt(Enc.Charset(c.Charset).GetBytes(H.Get<SecureStringObj>(secureStr).Access()))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptSecureENCW")]
    static int DecryptSecureENC(IntPtr h, IntPtr cipherText, IntPtr secureStr) =>
        H.Run<Crypt2Obj>(h, c => H.Get<SecureStringObj>(secureStr).Append(Enc.Charset(c.Charset).GetString(c.Decrypt(c.Decode(H.S(cipherText))))));

    /// <summary>Reads the stream's source to its end, writes the result to the stream's sink and closes it.</summary>
    static bool Through(Crypt2Obj c, StreamObj s, bool encrypt)
    {
        byte[] data = s.TakeAll();
        byte[] r = encrypt ? c.Encrypt(data) : c.Decrypt(data);
        bool ok = s.Write(r);
        s.CloseWrite();
        return ok || c.Fail(s.LastErrorText);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptStreamW")]
    static int EncryptStream(IntPtr h, IntPtr strm) => H.Run<Crypt2Obj>(h, c => Through(c, H.Get<StreamObj>(strm), true));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptStreamW")]
    static int DecryptStream(IntPtr h, IntPtr strm) => H.Run<Crypt2Obj>(h, c => Through(c, H.Get<StreamObj>(strm), false));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptStreamAsyncW")]
    static IntPtr EncryptStreamAsync(IntPtr h, IntPtr strm)
    {
        StreamObj s = H.Get<StreamObj>(strm);
        return Tasks.Async<Crypt2Obj>(h, c => Through(c, s, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptStreamAsyncW")]
    static IntPtr DecryptStreamAsync(IntPtr h, IntPtr strm)
    {
        StreamObj s = H.Get<StreamObj>(strm);
        return Tasks.Async<Crypt2Obj>(h, c => Through(c, s, false));
    }

    static bool FileThrough(Crypt2Obj c, string src, string dest, bool encrypt)
    {
        byte[] data = File.ReadAllBytes(src);
        File.WriteAllBytes(dest, encrypt ? c.Encrypt(data) : c.Decrypt(data));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CkEncryptFileW")]
    static int CkEncryptFile(IntPtr h, IntPtr srcFile, IntPtr destFile) => H.Run<Crypt2Obj>(h, c => FileThrough(c, H.S(srcFile), H.S(destFile), true));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CkDecryptFileW")]
    static int CkDecryptFile(IntPtr h, IntPtr srcFile, IntPtr destFile) => H.Run<Crypt2Obj>(h, c => FileThrough(c, H.S(srcFile), H.S(destFile), false));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CkEncryptFileAsyncW")]
    static IntPtr CkEncryptFileAsync(IntPtr h, IntPtr srcFile, IntPtr destFile)
    {
        string s = H.S(srcFile), d = H.S(destFile);
        return Tasks.Async<Crypt2Obj>(h, c => FileThrough(c, s, d, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CkDecryptFileAsyncW")]
    static IntPtr CkDecryptFileAsync(IntPtr h, IntPtr srcFile, IntPtr destFile)
    {
        string s = H.S(srcFile), d = H.S(destFile);
        return Tasks.Async<Crypt2Obj>(h, c => FileThrough(c, s, d, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_aesKeyWrapW")]
    static IntPtr AesKeyWrap(IntPtr h, IntPtr kek, IntPtr keyData, IntPtr encoding) => H.Str<Crypt2Obj>(h, c =>
    {
        string e = H.S(encoding);
        AesWrapEngine w = new AesWrapEngine();
        w.Init(true, new KeyParameter(c.Decode(H.S(kek), e)));
        byte[] k = c.Decode(H.S(keyData), e);
        return c.Encode(w.Wrap(k, 0, k.Length), e);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_aesKeyUnwrapW")]
    static IntPtr AesKeyUnwrap(IntPtr h, IntPtr kek, IntPtr wrappedKeyData, IntPtr encoding) => H.Str<Crypt2Obj>(h, c =>
    {
        string e = H.S(encoding);
        AesWrapEngine w = new AesWrapEngine();
        w.Init(false, new KeyParameter(c.Decode(H.S(kek), e)));
        byte[] k = c.Decode(H.S(wrappedKeyData), e);
        try
        {
            return c.Encode(w.Unwrap(k, 0, k.Length), e);
        }
        catch (InvalidCipherTextException x)
        {
            return Pki.NoText(c, "The wrapped key does not unwrap with this KEK (integrity check failed): " + x.Message);
        }
    });

    /// <summary>MySQL's AES_ENCRYPT: AES-128-ECB with PKCS#7 padding under the folded password; hex out.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_mySqlAesEncryptW")]
    static IntPtr MySqlAesEncrypt(IntPtr h, IntPtr strData, IntPtr strPassword) => H.Str<Crypt2Obj>(h, c =>
    {
        using Aes a = Aes.Create();
        a.Key = c.MySqlKey(H.S(strPassword));
        return Convert.ToHexString(a.EncryptEcb(Enc.Charset(c.Charset).GetBytes(H.S(strData) ?? ""), PaddingMode.PKCS7));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_mySqlAesDecryptW")]
    static IntPtr MySqlAesDecrypt(IntPtr h, IntPtr strEncryptedHex, IntPtr strPassword) => H.Str<Crypt2Obj>(h, c =>
    {
        using Aes a = Aes.Create();
        a.Key = c.MySqlKey(H.S(strPassword));
        return Enc.Charset(c.Charset).GetString(a.DecryptEcb(Convert.FromHexString(H.S(strEncryptedHex) ?? ""), PaddingMode.PKCS7));
    });

    // Hashes, MACs, one-time passwords, bcrypt.

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashBytesW")]
    static int HashBytes(IntPtr h, IntPtr data, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => Crypt2Obj.Hash(c.HashAlgorithm, H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashBytesENCW")]
    static IntPtr HashBytesENC(IntPtr h, IntPtr data) => H.Str<Crypt2Obj>(h, c => c.Encode(Crypt2Obj.Hash(c.HashAlgorithm, H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashStringW")]
    static int HashString(IntPtr h, IntPtr str, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => Crypt2Obj.Hash(c.HashAlgorithm, Enc.Charset(c.Charset).GetBytes(H.S(str) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashBdENCW")]
    static IntPtr HashBdENC(IntPtr h, IntPtr bd) => H.Str<Crypt2Obj>(h, c => c.Encode(Crypt2Obj.Hash(c.HashAlgorithm, H.Get<BinDataObj>(bd).Bytes())));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashFileW")]
    static int HashFile(IntPtr h, IntPtr path, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.HashFile(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashFileAsyncW")]
    static IntPtr HashFileAsync(IntPtr h, IntPtr path)
    {
        string p = H.S(path);
        return Tasks.Async<Crypt2Obj>(h, c => c.HashFile(p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashBeginBytesW")]
    static int HashBeginBytes(IntPtr h, IntPtr data) => H.Run<Crypt2Obj>(h, c => c.HashBegin(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashBeginStringW")]
    static int HashBeginString(IntPtr h, IntPtr strData) => H.Run<Crypt2Obj>(h, c => c.HashBegin(Enc.Charset(c.Charset).GetBytes(H.S(strData) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashMoreBytesW")]
    static int HashMoreBytes(IntPtr h, IntPtr data) => H.Run<Crypt2Obj>(h, c => c.HashMore(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashMoreStringW")]
    static int HashMoreString(IntPtr h, IntPtr strData) => H.Run<Crypt2Obj>(h, c => c.HashMore(Enc.Charset(c.Charset).GetBytes(H.S(strData) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashFinalW")]
    static int HashFinal(IntPtr h, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.HashFinal());

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashFinalENCW")]
    static IntPtr HashFinalENC(IntPtr h) => H.Str<Crypt2Obj>(h, c => c.Encode(c.HashFinal()));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HmacBytesW")]
    static int HmacBytes(IntPtr h, IntPtr inBytes, IntPtr outBytes) => H.Bytes<Crypt2Obj>(h, outBytes, c => Crypt2Obj.Hmac(c.HashAlgorithm, c.HmacKey, H.In(inBytes)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hmacBytesENCW")]
    static IntPtr HmacBytesENC(IntPtr h, IntPtr inBytes) => H.Str<Crypt2Obj>(h, c => c.Encode(Crypt2Obj.Hmac(c.HashAlgorithm, c.HmacKey, H.In(inBytes))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HmacStringW")]
    static int HmacString(IntPtr h, IntPtr inText, IntPtr outBytes) =>
        H.Bytes<Crypt2Obj>(h, outBytes, c => Crypt2Obj.Hmac(c.HashAlgorithm, c.HmacKey, Enc.Charset(c.Charset).GetBytes(H.S(inText) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_MacBytesW")]
    static int MacBytes(IntPtr h, IntPtr inBytes, IntPtr outBytes) => H.Bytes<Crypt2Obj>(h, outBytes, c => c.Mac(H.In(inBytes)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_macBytesENCW")]
    static IntPtr MacBytesENC(IntPtr h, IntPtr inBytes) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Mac(H.In(inBytes))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_MacStringW")]
    static int MacString(IntPtr h, IntPtr inText, IntPtr outBytes) => H.Bytes<Crypt2Obj>(h, outBytes, c => c.Mac(Enc.Charset(c.Charset).GetBytes(H.S(inText) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_macStringENCW")]
    static IntPtr MacStringENC(IntPtr h, IntPtr inText) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Mac(Enc.Charset(c.Charset).GetBytes(H.S(inText) ?? ""))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_macBdENCW")]
    static IntPtr MacBdENC(IntPtr h, IntPtr bd) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Mac(H.Get<BinDataObj>(bd).Bytes())));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pbkdf1W")]
    static IntPtr Pbkdf1(IntPtr h, IntPtr password, IntPtr charset, IntPtr hashAlg, IntPtr salt, int iterationCount, int outputKeyBitLen, IntPtr encoding) =>
        H.Str<Crypt2Obj>(h, c => c.Encode(Crypt2Obj.Pbkdf1(Enc.Charset(H.S(charset)).GetBytes(H.S(password) ?? ""), Enc.Decode(H.S(salt), "hex"), Math.Max(1, iterationCount), H.S(hashAlg), outputKeyBitLen / 8), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hotpW")]
    static IntPtr Hotp(IntPtr h, IntPtr secret, IntPtr secretEnc, IntPtr counterHex, int numDigits, int truncOffset, IntPtr hashAlg) => H.Str<Crypt2Obj>(h, c =>
        Crypt2Obj.Hotp(c.Decode(H.S(secret), H.S(secretEnc)), Convert.ToUInt64(string.IsNullOrEmpty(H.S(counterHex)) ? "0" : H.S(counterHex), 16), numDigits, truncOffset, H.S(hashAlg)));

    /// <summary>TOTP (RFC 6238): the counter is (tNow - t0) / tStep, with times in Unix seconds (tNow empty: now).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_totpW")]
    static IntPtr Totp(IntPtr h, IntPtr secret, IntPtr secretEnc, IntPtr t0, IntPtr tNow, int tStep, int numDigits, int truncOffset, IntPtr hashAlg) => H.Str<Crypt2Obj>(h, c =>
    {
        long start = string.IsNullOrEmpty(H.S(t0)) ? 0 : long.Parse(H.S(t0));
        long now = string.IsNullOrEmpty(H.S(tNow)) ? DateTimeOffset.UtcNow.ToUnixTimeSeconds() : long.Parse(H.S(tNow));
        if (tStep <= 0) return Pki.NoText(c, "tStep must be a positive number of seconds.");
        return Crypt2Obj.Hotp(c.Decode(H.S(secret), H.S(secretEnc)), (ulong)((now - start) / tStep), numDigits, truncOffset, H.S(hashAlg));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_bCryptHashW")]
    static IntPtr BCryptHash(IntPtr h, IntPtr password) => H.Str<Crypt2Obj>(h, c =>
        Org.BouncyCastle.Crypto.Generators.OpenBsdBCrypt.Generate("2b", (H.S(password) ?? "").ToCharArray(), RandomNumberGenerator.GetBytes(16), c.BCryptWorkFactor));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_BCryptVerifyW")]
    static int BCryptVerify(IntPtr h, IntPtr password, IntPtr bcryptHash) => H.Run<Crypt2Obj>(h, c =>
        Org.BouncyCastle.Crypto.Generators.OpenBsdBCrypt.CheckPassword(H.S(bcryptHash), (H.S(password) ?? "").ToCharArray()) || c.Fail("The password does not match the bcrypt hash."));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CrcBytesW")]
    static uint CrcBytes(IntPtr h, IntPtr crcAlg, IntPtr byteData) => Crc(h, H.S(crcAlg), H.In(byteData));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CrcFileW")]
    static uint CrcFile(IntPtr h, IntPtr crcAlg, IntPtr path)
    {
        string p = H.S(path);
        return File.Exists(p) ? Crc(h, H.S(crcAlg), File.ReadAllBytes(p)) : (uint)H.Run<Crypt2Obj>(h, c => c.Fail("File not found: " + p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CrcFileAsyncW")]
    static IntPtr CrcFileAsync(IntPtr h, IntPtr crcAlg, IntPtr path)
    {
        string a = H.S(crcAlg), p = H.S(path);
        return Tasks.Async<Crypt2Obj>(h, c => (int)Crypt2Obj.Crc(a, File.ReadAllBytes(p)));
    }

    static uint Crc(IntPtr h, string alg, byte[] data)
    {
        uint r = 0;
        H.Run<Crypt2Obj>(h, c => { r = Crypt2Obj.Crc(alg, data); return true; });
        return r;
    }

    // Encodings and small utilities.

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encodeW")]
    static IntPtr Encode(IntPtr h, IntPtr byteData, IntPtr encoding) => H.Str<Crypt2Obj>(h, c => c.Encode(H.In(byteData), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecodeW")]
    static int Decode(IntPtr h, IntPtr str, IntPtr encoding, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Decode(H.S(str), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encodeStringW")]
    static IntPtr EncodeString(IntPtr h, IntPtr strToEncode, IntPtr charsetName, IntPtr toEncodingName) =>
        H.Str<Crypt2Obj>(h, c => c.Encode(Enc.Charset(H.S(charsetName)).GetBytes(H.S(strToEncode) ?? ""), H.S(toEncodingName)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_decodeStringW")]
    static IntPtr DecodeString(IntPtr h, IntPtr inStr, IntPtr charset, IntPtr encoding) =>
        H.Str<Crypt2Obj>(h, c => Enc.Charset(H.S(charset)).GetString(c.Decode(H.S(inStr), H.S(encoding))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_reEncodeW")]
    static IntPtr ReEncode(IntPtr h, IntPtr encodedData, IntPtr fromEncoding, IntPtr toEncoding) =>
        H.Str<Crypt2Obj>(h, c => c.Encode(c.Decode(H.S(encodedData), H.S(fromEncoding)), H.S(toEncoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encodeIntW")]
    static IntPtr EncodeInt(IntPtr h, int value, int numBytes, int littleEndian, IntPtr encoding) => H.Str<Crypt2Obj>(h, c =>
    {
        if (numBytes < 1 || numBytes > 8) return Pki.NoText(c, "numBytes must be 1 to 8.");
        byte[] b = new byte[numBytes];
        long v = value;
        for (int i = 0; i < numBytes; i++) b[littleEndian != 0 ? i : numBytes - 1 - i] = (byte)(v >> (8 * i));
        return c.Encode(b, H.S(encoding));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_bytesToStringW")]
    static IntPtr BytesToString(IntPtr h, IntPtr inData, IntPtr charset) => H.Str<Crypt2Obj>(h, c => Enc.Charset(H.S(charset)).GetString(H.In(inData)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_StringToBytesW")]
    static int StringToBytes(IntPtr h, IntPtr inStr, IntPtr charset, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => Enc.Charset(H.S(charset)).GetBytes(H.S(inStr) ?? ""));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_trimEndingWithW")]
    static IntPtr TrimEndingWith(IntPtr h, IntPtr inStr, IntPtr ending) => H.Str<Crypt2Obj>(h, c =>
    {
        string s = H.S(inStr) ?? "", e = H.S(ending) ?? "";
        return e.Length > 0 && s.EndsWith(e, StringComparison.Ordinal) ? s.Substring(0, s.Length - e.Length) : s;
    });

    /// <summary>Reverses the byte order within each 4-byte group; the length must be a multiple of 4.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_ByteSwap4321W")]
    static int ByteSwap4321(IntPtr h, IntPtr data, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c =>
    {
        byte[] d = (byte[])H.In(data).Clone();
        if (d.Length % 4 != 0) return (byte[])Pki.None(c, "ByteSwap4321: the data length must be a multiple of 4.");
        for (int i = 0; i < d.Length; i += 4) Array.Reverse(d, i, 4);
        return d;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_generateUuidW")]
    static IntPtr GenerateUuid(IntPtr h) => H.Str<Crypt2Obj>(h, c => Guid.NewGuid().ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_genRandomBytesENCW")]
    static IntPtr GenRandomBytesENC(IntPtr h, int numBytes) => H.Str<Crypt2Obj>(h, c => c.Encode(RandomNumberGenerator.GetBytes(Math.Max(0, numBytes))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_ReadFileW")]
    static int ReadFile(IntPtr h, IntPtr filename, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => File.ReadAllBytes(H.S(filename)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_WriteFileW")]
    static int WriteFile(IntPtr h, IntPtr filename, IntPtr fileData) => H.Run<Crypt2Obj>(h, c => { File.WriteAllBytes(H.S(filename), H.In(fileData)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CompressBytesW")]
    static int CompressBytes(IntPtr h, IntPtr data, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Compress(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_compressBytesENCW")]
    static IntPtr CompressBytesENC(IntPtr h, IntPtr data) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Compress(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CompressStringW")]
    static int CompressString(IntPtr h, IntPtr str, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Compress(Enc.Charset(c.Charset).GetBytes(H.S(str) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_compressStringENCW")]
    static IntPtr CompressStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Compress(Enc.Charset(c.Charset).GetBytes(H.S(str) ?? ""))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_InflateBytesW")]
    static int InflateBytes(IntPtr h, IntPtr data, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Inflate(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_InflateBytesENCW")]
    static int InflateBytesENC(IntPtr h, IntPtr str, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Inflate(c.Decode(H.S(str))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_inflateStringW")]
    static IntPtr InflateString(IntPtr h, IntPtr data) => H.Str<Crypt2Obj>(h, c => Enc.Charset(c.Charset).GetString(c.Inflate(H.In(data))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_inflateStringENCW")]
    static IntPtr InflateStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => Enc.Charset(c.Charset).GetString(c.Inflate(c.Decode(H.S(str)))));

    // Certificates: CMS signatures and public-key encryption.

    static CertObj Cert(IntPtr cert) => H.Get<CertObj>(cert) is CertObj c && c.Cert != null ? c : throw new CryptographicException("No certificate was given (or it holds none).");

    static bool AddSigner(Crypt2Obj c, CertObj cert, AsymmetricAlgorithm key, bool replace)
    {
        if (key == null) return c.Fail("The signing certificate has no private key (use SetSigningCert2 with its key).");
        if (!Pki.Matches(cert.Cert, key)) return c.Fail("The private key does not match the signing certificate.");
        if (replace) c.Signers.Clear();
        c.Signers.Add((cert.Cert, key, cert.Chain()));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetSigningCertW")]
    static int SetSigningCert(IntPtr h, IntPtr cert) => H.Run<Crypt2Obj>(h, c => AddSigner(c, Cert(cert), Cert(cert).Key, true));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetSigningCert2W")]
    static int SetSigningCert2(IntPtr h, IntPtr cert, IntPtr privateKey) => H.Run<Crypt2Obj>(h, c => AddSigner(c, Cert(cert), H.Get<PrivateKeyObj>(privateKey)?.Key, true));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetVerifyCertW")]
    static int SetVerifyCert(IntPtr h, IntPtr cert) => H.Run<Crypt2Obj>(h, c => { c.VerifyCerts.Clear(); c.VerifyCerts.Add(Cert(cert).Cert); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncryptCertW")]
    static int SetEncryptCert(IntPtr h, IntPtr cert) => H.Run<Crypt2Obj>(h, c => { c.EncryptCerts.Clear(); c.EncryptCerts.Add(Cert(cert).Cert); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_AddEncryptCertW")]
    static void AddEncryptCert(IntPtr h, IntPtr cert) => H.Run<Crypt2Obj>(h, c => { c.EncryptCerts.Add(Cert(cert).Cert); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_ClearEncryptCertsW")]
    static void ClearEncryptCerts(IntPtr h) => H.Run<Crypt2Obj>(h, c => { c.EncryptCerts.Clear(); return true; });

    static bool SetDecrypt(Crypt2Obj c, CertObj cert, AsymmetricAlgorithm key)
    {
        if (key == null) return c.Fail("The decryption certificate has no private key (use SetDecryptCert2 with its key).");
        if (!Pki.Matches(cert.Cert, key)) return c.Fail("The private key does not match the decryption certificate.");
        c.DecryptCert = cert.Cert;
        c.DecryptKey = key;
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetDecryptCertW")]
    static int SetDecryptCert(IntPtr h, IntPtr cert) => H.Run<Crypt2Obj>(h, c => SetDecrypt(c, Cert(cert), Cert(cert).Key));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetDecryptCert2W")]
    static int SetDecryptCert2(IntPtr h, IntPtr cert, IntPtr key) => H.Run<Crypt2Obj>(h, c => SetDecrypt(c, Cert(cert), H.Get<PrivateKeyObj>(key)?.Key));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GetDecryptCertW")]
    static IntPtr GetDecryptCert(IntPtr h) => H.NewObj<Crypt2Obj>(h, c => c.DecryptCert == null ? Pki.None(c, "No decryption certificate was set.") : CertObj.Of(c.DecryptCert, c.DecryptKey));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GetLastCertW")]
    static IntPtr GetLastCert(IntPtr h) => H.NewObj<Crypt2Obj>(h, c => c.LastCert == null ? Pki.None(c, "No certificate was used yet.") : CertObj.Of(c.LastCert, null));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_AddPfxSourceDataW")]
    static int AddPfxSourceData(IntPtr h, IntPtr pfxBytes, IntPtr pfxPassword) => H.Run<Crypt2Obj>(h, c => { c.PfxSources.AddPfx(H.In(pfxBytes), H.S(pfxPassword)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_AddPfxSourceFileW")]
    static int AddPfxSourceFile(IntPtr h, IntPtr pfxFilePath, IntPtr pfxPassword) => H.Run<Crypt2Obj>(h, c => { c.PfxSources.AddPfx(File.ReadAllBytes(H.S(pfxFilePath)), H.S(pfxPassword)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_UseCertVaultW")]
    static int UseCertVault(IntPtr h, IntPtr vault) => H.Run<Crypt2Obj>(h, c => (c.Vault = H.Get<XmlCertVaultObj>(vault)) != null || c.Fail("No vault was given."));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GetSignerCertW")]
    static IntPtr GetSignerCert(IntPtr h, int index) => H.NewObj<Crypt2Obj>(h, c =>
        c.SignerAt(index).Certificate is X509Certificate2 x ? CertObj.Of(x, null, c.LastCerts.Cast<X509Certificate2>()) : Pki.None(c, "The signature does not carry signer " + index + "'s certificate."));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GetSignerCertChainW")]
    static IntPtr GetSignerCertChain(IntPtr h, int index) => H.NewObj<Crypt2Obj>(h, c => new CertChainObj { Certs = c.SignerChain(index) });

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HasSignatureSigningTimeW")]
    static int HasSignatureSigningTime(IntPtr h, int index) => H.Run<Crypt2Obj>(h, c => Crypt2Obj.SigningTime(c.SignerAt(index)) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getSignatureSigningTimeStrW")]
    static IntPtr GetSignatureSigningTimeStr(IntPtr h, int index) => H.Str<Crypt2Obj>(h, c =>
        Crypt2Obj.SigningTime(c.SignerAt(index)) is DateTime t ? t.ToString("r") : Pki.NoText(c, "Signer " + index + " has no signing time."));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_LastJsonDataW")]
    static IntPtr LastJsonData(IntPtr h) => H.NewObj<Crypt2Obj>(h, c => new JsonObjectObj { Node = (JsonObject)c.LastJson.DeepClone() });

    /// <summary>The signed attributes of one signer of a CMS signature, as JSON: OID, name and base64 DER of each.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GetSignedAttributesW")]
    static int GetSignedAttributes(IntPtr h, int signerIndex, IntPtr pkcs7Der, IntPtr sbJson) => H.Run<Crypt2Obj>(h, c =>
    {
        SignedCms cms = new SignedCms();
        cms.Decode(H.Get<BinDataObj>(pkcs7Der).Bytes());
        if (signerIndex < 0 || signerIndex >= cms.SignerInfos.Count) return c.Fail("No signer at index " + signerIndex + ".");
        JsonArray attrs = new JsonArray();
        foreach (CryptographicAttributeObject a in cms.SignerInfos[signerIndex].SignedAttributes)
            attrs.Add(new JsonObject { ["oid"] = a.Oid.Value, ["name"] = a.Oid.FriendlyName ?? "", ["der"] = Convert.ToBase64String(a.Values[0].RawData) });
        H.Get<StringBuilderObj>(sbJson).Text.Append(new JsonObject { ["signedAttributes"] = attrs }.ToJsonString());
        return true;
    });

    /// <summary>The message digest that a signer signed (its messageDigest attribute), encoded with EncodingMode; the signature comes base64.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pkcs7ExtractDigestW")]
    static IntPtr Pkcs7ExtractDigest(IntPtr h, int signerIndex, IntPtr pkcs7) => H.Str<Crypt2Obj>(h, c =>
    {
        SignedCms cms = new SignedCms();
        cms.Decode(Convert.FromBase64String(H.S(pkcs7) ?? ""));
        if (signerIndex < 0 || signerIndex >= cms.SignerInfos.Count) return Pki.NoText(c, "No signer at index " + signerIndex + ".");
        foreach (CryptographicAttributeObject a in cms.SignerInfos[signerIndex].SignedAttributes)
            if (a.Oid.Value == "1.2.840.113549.1.9.4") return c.Encode(new Pkcs9MessageDigest { RawData = a.Values[0].RawData }.MessageDigest);
        return Pki.NoText(c, "The signer has no messageDigest attribute.");
    });

    static byte[] Text(Crypt2Obj c, IntPtr s) => Enc.Charset(c.Charset).GetBytes(H.S(s) ?? "");

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignBytesW")]
    static int SignBytes(IntPtr h, IntPtr data, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Sign(H.In(data), true));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signBytesENCW")]
    static IntPtr SignBytesENC(IntPtr h, IntPtr data) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Sign(H.In(data), true)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignStringW")]
    static int SignString(IntPtr h, IntPtr str, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Sign(Text(c, str), true));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signStringENCW")]
    static IntPtr SignStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Sign(Text(c, str), true)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signBdENCW")]
    static IntPtr SignBdENC(IntPtr h, IntPtr dataToSign) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Sign(H.Get<BinDataObj>(dataToSign).Bytes(), true)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signSbENCW")]
    static IntPtr SignSbENC(IntPtr h, IntPtr sb) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Sign(Enc.Charset(c.Charset).GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString()), true)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignBytesAsyncW")]
    static IntPtr SignBytesAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<Crypt2Obj>(h, c => c.Sign(d, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignBytesENCAsyncW")]
    static IntPtr SignBytesENCAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<Crypt2Obj>(h, c => c.Encode(c.Sign(d, true)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignStringAsyncW")]
    static IntPtr SignStringAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str);
        return Tasks.Async<Crypt2Obj>(h, c => c.Sign(Enc.Charset(c.Charset).GetBytes(s ?? ""), true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignStringENCAsyncW")]
    static IntPtr SignStringENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str);
        return Tasks.Async<Crypt2Obj>(h, c => c.Encode(c.Sign(Enc.Charset(c.Charset).GetBytes(s ?? ""), true)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignBdENCAsyncW")]
    static IntPtr SignBdENCAsync(IntPtr h, IntPtr dataToSign)
    {
        byte[] d = H.Get<BinDataObj>(dataToSign).Bytes();
        return Tasks.Async<Crypt2Obj>(h, c => c.Encode(c.Sign(d, true)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignSbENCAsyncW")]
    static IntPtr SignSbENCAsync(IntPtr h, IntPtr sb)
    {
        string s = H.Get<StringBuilderObj>(sb).Text.ToString();
        return Tasks.Async<Crypt2Obj>(h, c => c.Encode(c.Sign(Enc.Charset(c.Charset).GetBytes(s), true)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignBytesW")]
    static int OpaqueSignBytes(IntPtr h, IntPtr data, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Sign(H.In(data), false));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_opaqueSignBytesENCW")]
    static IntPtr OpaqueSignBytesENC(IntPtr h, IntPtr data) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Sign(H.In(data), false)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignStringW")]
    static int OpaqueSignString(IntPtr h, IntPtr str, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Sign(Text(c, str), false));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_opaqueSignStringENCW")]
    static IntPtr OpaqueSignStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.Encode(c.Sign(Text(c, str), false)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignBdW")]
    static int OpaqueSignBd(IntPtr h, IntPtr bd) => H.Run<Crypt2Obj>(h, c => Replace(H.Get<BinDataObj>(bd), c.Sign(H.Get<BinDataObj>(bd).Bytes(), false)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignBdAsyncW")]
    static IntPtr OpaqueSignBdAsync(IntPtr h, IntPtr bd)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        return Tasks.Async<Crypt2Obj>(h, c => Replace(b, c.Sign(b.Bytes(), false)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignBytesAsyncW")]
    static IntPtr OpaqueSignBytesAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<Crypt2Obj>(h, c => c.Sign(d, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignBytesENCAsyncW")]
    static IntPtr OpaqueSignBytesENCAsync(IntPtr h, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<Crypt2Obj>(h, c => c.Encode(c.Sign(d, false)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignStringAsyncW")]
    static IntPtr OpaqueSignStringAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str);
        return Tasks.Async<Crypt2Obj>(h, c => c.Sign(Enc.Charset(c.Charset).GetBytes(s ?? ""), false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignStringENCAsyncW")]
    static IntPtr OpaqueSignStringENCAsync(IntPtr h, IntPtr str)
    {
        string s = H.S(str);
        return Tasks.Async<Crypt2Obj>(h, c => c.Encode(c.Sign(Enc.Charset(c.Charset).GetBytes(s ?? ""), false)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueVerifyBytesW")]
    static int OpaqueVerifyBytes(IntPtr h, IntPtr p7s, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Verify(null, H.In(p7s)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueVerifyBytesENCW")]
    static int OpaqueVerifyBytesENC(IntPtr h, IntPtr p7s, IntPtr outData) => H.Bytes<Crypt2Obj>(h, outData, c => c.Verify(null, c.Decode(H.S(p7s))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_opaqueVerifyStringW")]
    static IntPtr OpaqueVerifyString(IntPtr h, IntPtr p7s) => H.Str<Crypt2Obj>(h, c => Enc.Charset(c.Charset).GetString(c.Verify(null, H.In(p7s))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_opaqueVerifyStringENCW")]
    static IntPtr OpaqueVerifyStringENC(IntPtr h, IntPtr p7s) => H.Str<Crypt2Obj>(h, c => Enc.Charset(c.Charset).GetString(c.Verify(null, c.Decode(H.S(p7s)))));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueVerifyBdW")]
    static int OpaqueVerifyBd(IntPtr h, IntPtr bd) => H.Run<Crypt2Obj>(h, c => Replace(H.Get<BinDataObj>(bd), c.Verify(null, H.Get<BinDataObj>(bd).Bytes())));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyBytesW")]
    static int VerifyBytes(IntPtr h, IntPtr data, IntPtr sig) => H.Run<Crypt2Obj>(h, c => c.Verify(H.In(data), H.In(sig)) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyBytesENCW")]
    static int VerifyBytesENC(IntPtr h, IntPtr data, IntPtr encodedSig) => H.Run<Crypt2Obj>(h, c => c.Verify(H.In(data), c.Decode(H.S(encodedSig))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyStringW")]
    static int VerifyString(IntPtr h, IntPtr str, IntPtr sig) => H.Run<Crypt2Obj>(h, c => c.Verify(Text(c, str), H.In(sig)) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyStringENCW")]
    static int VerifyStringENC(IntPtr h, IntPtr str, IntPtr encodedSig) => H.Run<Crypt2Obj>(h, c => c.Verify(Text(c, str), c.Decode(H.S(encodedSig))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyBdENCW")]
    static int VerifyBdENC(IntPtr h, IntPtr data, IntPtr encodedSig) => H.Run<Crypt2Obj>(h, c => c.Verify(H.Get<BinDataObj>(data).Bytes(), c.Decode(H.S(encodedSig))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifySbENCW")]
    static int VerifySbENC(IntPtr h, IntPtr sb, IntPtr encodedSig) =>
        H.Run<Crypt2Obj>(h, c => c.Verify(Enc.Charset(c.Charset).GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString()), c.Decode(H.S(encodedSig))) != null);

    /// <summary>A detached signature of a file, written as DER (.p7s).</summary>
    static bool P7s(Crypt2Obj c, string inFile, string p7sPath)
    {
        File.WriteAllBytes(p7sPath, c.Sign(File.ReadAllBytes(inFile), true));
        return true;
    }

    static bool P7m(Crypt2Obj c, string inFile, string p7mPath)
    {
        File.WriteAllBytes(p7mPath, c.Sign(File.ReadAllBytes(inFile), false));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CreateP7SW")]
    static int CreateP7S(IntPtr h, IntPtr inFilename, IntPtr p7sPath) => H.Run<Crypt2Obj>(h, c => P7s(c, H.S(inFilename), H.S(p7sPath)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CreateDetachedSignatureW")]
    static int CreateDetachedSignature(IntPtr h, IntPtr inFilePath, IntPtr sigFilePath) => H.Run<Crypt2Obj>(h, c => P7s(c, H.S(inFilePath), H.S(sigFilePath)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CreateP7MW")]
    static int CreateP7M(IntPtr h, IntPtr inFilename, IntPtr p7mPath) => H.Run<Crypt2Obj>(h, c => P7m(c, H.S(inFilename), H.S(p7mPath)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CreateP7SAsyncW")]
    static IntPtr CreateP7SAsync(IntPtr h, IntPtr inFilename, IntPtr p7sPath)
    {
        string i = H.S(inFilename), o = H.S(p7sPath);
        return Tasks.Async<Crypt2Obj>(h, c => P7s(c, i, o));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CreateP7MAsyncW")]
    static IntPtr CreateP7MAsync(IntPtr h, IntPtr inFilename, IntPtr p7mPath)
    {
        string i = H.S(inFilename), o = H.S(p7mPath);
        return Tasks.Async<Crypt2Obj>(h, c => P7m(c, i, o));
    }

    /// <summary>A .p7s/.p7m may be DER or PEM/base64.</summary>
    static byte[] ReadCms(string path)
    {
        byte[] d = File.ReadAllBytes(path);
        if (d.Length > 0 && d[0] == 0x30) return d;
        string t = Encoding.ASCII.GetString(d);
        List<(string Label, byte[] Der)> blocks = Pki.PemBlocks(t);
        return blocks.Count > 0 ? blocks[0].Der : Convert.FromBase64String(t.Trim());
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyP7SW")]
    static int VerifyP7S(IntPtr h, IntPtr inFilename, IntPtr p7sFilename) => H.Run<Crypt2Obj>(h, c => c.Verify(File.ReadAllBytes(H.S(inFilename)), ReadCms(H.S(p7sFilename))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyDetachedSignatureW")]
    static int VerifyDetachedSignature(IntPtr h, IntPtr inFilename, IntPtr p7sFilename) => H.Run<Crypt2Obj>(h, c => c.Verify(File.ReadAllBytes(H.S(inFilename)), ReadCms(H.S(p7sFilename))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyP7MW")]
    static int VerifyP7M(IntPtr h, IntPtr p7mPath, IntPtr destPath) => H.Run<Crypt2Obj>(h, c =>
    {
        File.WriteAllBytes(H.S(destPath), c.Verify(null, ReadCms(H.S(p7mPath))));
        return true;
    });
}
