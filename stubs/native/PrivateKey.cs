// Part of the stand-in for the native library: PrivateKey.
// Private keys (RSA, DSA, EC) in PKCS#8, PKCS#1/SEC1, PEM, JWK, XML, PVK and PFX through System.Security.Cryptography and BouncyCastle.
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Formats.Asn1;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace StandIn;

public class PrivateKeyObj : CkObj
{
    /// <summary>The key: an RSA, DSA or ECDsa object; null until one is loaded.</summary>
    public AsymmetricAlgorithm Key;
    /// <summary>The cipher of password-protected PKCS#8 exports: "3des", "aes128", "aes192" or "aes256".</summary>
    public string Pkcs8EncryptAlg = "3des";

    public AsymmetricAlgorithm K => Key ?? throw new InvalidOperationException("No private key is loaded.");

    public bool Load(AsymmetricAlgorithm k)
    {
        Key = k;
        return true;
    }

    // Private key reading and writing: PEM, PKCS#1/PKCS#8 (encrypted too), SEC1, PFX, PVK, JWK and XML forms, and key facts.

    /// <summary>The PEM blocks of a text: (label, headers present, DER body).</summary>
    public static (string Label, bool Encrypted, byte[] Der)[] PemBlocks(string text)
    {
        MatchCollection ms = Regex.Matches(text ?? "", @"-----BEGIN ([A-Z0-9 ]+)-----(.*?)-----END \1-----", RegexOptions.Singleline);
        return ms.Select(m =>
        {
            string body = m.Groups[2].Value;
            bool enc = body.Contains("Proc-Type:") && body.Contains("ENCRYPTED");
            string b64 = string.Concat(body.Split('\n').Where(l => !l.Contains(':')).Select(l => l.Trim()));
            return (m.Groups[1].Value, enc, Convert.FromBase64String(b64));
        }).ToArray();
    }

    /// <summary>PEM text with 64-character lines and a final newline, as openssl writes it.</summary>
    public static string Pem(string label, byte[] der) => PemEncoding.WriteString(label, der) + "\n";

    public static bool IsPem(byte[] data) => data.Length > 0 && Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 4096)).Contains("-----BEGIN ");

    /// <summary>Loads a private key from a PEM text (PKCS#8, encrypted PKCS#8, PKCS#1 RSA, SEC1 EC, DSA, legacy encrypted PEM, OpenSSH).</summary>
    public static AsymmetricAlgorithm FromPem(string text, string password)
    {
        foreach ((string label, bool encrypted, byte[] der) in PemBlocks(text))
        {
            if (!label.EndsWith("PRIVATE KEY")) continue;
            if (encrypted) return FromLegacyEncryptedPem(text, password);
            switch (label)
            {
                case "PRIVATE KEY": return FromPkcs8(der);
                case "ENCRYPTED PRIVATE KEY": return FromEncryptedPkcs8(der, password);
                case "RSA PRIVATE KEY": return FromRsaDer(der);
                case "EC PRIVATE KEY": return FromSec1(der);
                case "DSA PRIVATE KEY": return FromDsaDer(der);
                case "OPENSSH PRIVATE KEY": return SshKeyObj.FromOpenSshPrivate(text, password).Key;
            }
            throw new CryptographicException("PEM label \"" + label + "\" is not a private key format this library reads.");
        }
        throw new CryptographicException("The text holds no PEM private key (no -----BEGIN ... PRIVATE KEY----- block).");
    }

    /// <summary>A PEM key encrypted the old OpenSSL way (Proc-Type/DEK-Info headers), read with BouncyCastle.</summary>
    static AsymmetricAlgorithm FromLegacyEncryptedPem(string text, string password)
    {
        if (string.IsNullOrEmpty(password)) throw new CryptographicException("The PEM private key is encrypted: a password is needed.");
        object o;
        try
        {
            o = new Org.BouncyCastle.OpenSsl.PemReader(new StringReader(text), new Pw(password)).ReadObject();
        }
        catch (Exception e)
        {
            throw new CryptographicException("Could not decrypt the PEM private key (wrong password?): " + e.Message);
        }
        Org.BouncyCastle.Crypto.AsymmetricKeyParameter priv = o is Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair kp ? kp.Private : o as Org.BouncyCastle.Crypto.AsymmetricKeyParameter;
        if (priv == null || !priv.IsPrivate) throw new CryptographicException("The encrypted PEM holds no private key.");
        return FromPkcs8(Org.BouncyCastle.Pkcs.PrivateKeyInfoFactory.CreatePrivateKeyInfo(priv).GetDerEncoded());
    }

    class Pw : Org.BouncyCastle.OpenSsl.IPasswordFinder
    {
        readonly string p;
        public Pw(string p) => this.p = p;
        public char[] GetPassword() => p.ToCharArray();
    }

    /// <summary>An unencrypted PKCS#8 PrivateKeyInfo (RSA, DSA or EC).</summary>
    public static AsymmetricAlgorithm FromPkcs8(byte[] der)
    {
        Pkcs8PrivateKeyInfo info = Pkcs8PrivateKeyInfo.Decode(der, out _, true);
        AsymmetricAlgorithm k = info.AlgorithmId.Value switch
        {
            "1.2.840.113549.1.1.1" => RSA.Create(),
            "1.2.840.10040.4.1" => DSA.Create(),
            "1.2.840.10045.2.1" => ECDsa.Create(),
            _ => throw new CryptographicException("Private keys of algorithm " + info.AlgorithmId.Value + " are not supported (RSA, DSA and EC are)."),
        };
        k.ImportPkcs8PrivateKey(der, out _);
        return k;
    }

    public static AsymmetricAlgorithm FromEncryptedPkcs8(byte[] der, string password)
    {
        if (string.IsNullOrEmpty(password)) throw new CryptographicException("The PKCS#8 private key is encrypted: a password is needed.");
        Pkcs8PrivateKeyInfo info;
        try
        {
            info = Pkcs8PrivateKeyInfo.DecryptAndDecode(password.AsSpan(), der, out _);
        }
        catch (CryptographicException e)
        {
            throw new CryptographicException("Could not decrypt the PKCS#8 private key (wrong password?): " + e.Message);
        }
        return FromPkcs8(info.Encode());
    }

    /// <summary>PKCS#1 RSAPrivateKey.</summary>
    public static AsymmetricAlgorithm FromRsaDer(byte[] der)
    {
        RSA r = RSA.Create();
        r.ImportRSAPrivateKey(der, out _);
        return r;
    }

    /// <summary>SEC1 ECPrivateKey (with its named curve).</summary>
    public static AsymmetricAlgorithm FromSec1(byte[] der)
    {
        ECDsa e = ECDsa.Create();
        e.ImportECPrivateKey(der, out _);
        return e;
    }

    /// <summary>OpenSSL's DSA private key: SEQUENCE { 0, p, q, g, y, x }.</summary>
    public static AsymmetricAlgorithm FromDsaDer(byte[] der)
    {
        AsnReader seq = new AsnReader(der, AsnEncodingRules.BER).ReadSequence();
        seq.ReadInteger();
        byte[] p = U(seq.ReadIntegerBytes()), q = U(seq.ReadIntegerBytes()), g = U(seq.ReadIntegerBytes()), y = U(seq.ReadIntegerBytes()), x = U(seq.ReadIntegerBytes());
        return DsaFrom(p, q, g, y, x);
    }

    public static DSA DsaFrom(byte[] p, byte[] q, byte[] g, byte[] y, byte[] x)
    {
        int n = p.Length, m = q.Length;
        DSAParameters d = new DSAParameters { P = p, Q = q, G = Pad(g, n), Y = y == null ? null : Pad(y, n), X = x == null ? null : Pad(x, m) };
        if (d.Y == null) d.Y = Pad(BigInteger.ModPow(Big(g), Big(x), Big(p)).ToByteArray(true, true), n);
        DSA k = DSA.Create();
        k.ImportParameters(d);
        return k;
    }

    /// <summary>The traditional (openssl "rsa"/"ec"/"dsa") DER of a private key: PKCS#1, SEC1 or the DSA sequence.</summary>
    public static byte[] Traditional(AsymmetricAlgorithm k)
    {
        switch (k)
        {
            case RSA r: return r.ExportRSAPrivateKey();
            case ECDsa e: return e.ExportECPrivateKey();
            case DSA d:
                DSAParameters p = d.ExportParameters(true);
                AsnWriter w = new AsnWriter(AsnEncodingRules.DER);
                using (w.PushSequence())
                {
                    w.WriteInteger(0);
                    foreach (byte[] v in new[] { p.P, p.Q, p.G, p.Y, p.X }) w.WriteIntegerUnsigned(Trim(v));
                }
                return w.Encode();
        }
        throw new CryptographicException("Unsupported key type.");
    }

    public static string TraditionalLabel(AsymmetricAlgorithm k) => k is RSA ? "RSA PRIVATE KEY" : k is ECDsa ? "EC PRIVATE KEY" : "DSA PRIVATE KEY";

    public static RSA Rsa(AsymmetricAlgorithm k) => k as RSA ?? throw new CryptographicException("This is not an RSA key (it is " + KeyType(k) + ").");

    /// <summary>Password-protected PKCS#8 (PBES2 with PBKDF2-SHA256 for AES; PKCS#12 PBE-SHA1 for 3DES).</summary>
    public static byte[] EncryptedPkcs8(AsymmetricAlgorithm k, string password, string alg)
    {
        PbeParameters pbe = (alg ?? "").ToLowerInvariant().Replace("-", "") switch
        {
            "aes" or "aes256" => new PbeParameters(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 2048),
            "aes192" => new PbeParameters(PbeEncryptionAlgorithm.Aes192Cbc, HashAlgorithmName.SHA256, 2048),
            "aes128" => new PbeParameters(PbeEncryptionAlgorithm.Aes128Cbc, HashAlgorithmName.SHA256, 2048),
            "3des" or "des3" or "" => new PbeParameters(PbeEncryptionAlgorithm.TripleDes3KeyPkcs12, HashAlgorithmName.SHA1, 2048),
            _ => throw new CryptographicException("Pkcs8EncryptAlg \"" + alg + "\" is not supported (3des, aes128, aes192, aes256)."),
        };
        return k.ExportEncryptedPkcs8PrivateKey(password ?? "", pbe);
    }

    /// <summary>A private key in any form: PEM, JWK, XML, PVK, PKCS#12, or DER (PKCS#8, encrypted PKCS#8, PKCS#1, SEC1, DSA).</summary>
    public static AsymmetricAlgorithm FromAny(byte[] data, string password)
    {
        if (IsPem(data)) return FromPem(Encoding.UTF8.GetString(data), password);
        string head = Encoding.UTF8.GetString(data, 0, Math.Min(data.Length, 64)).TrimStart('\uFEFF', ' ', '\r', '\n', '\t');
        if (head.StartsWith("{")) return FromJwk(Encoding.UTF8.GetString(data));
        if (head.StartsWith("<")) return FromXml(Encoding.UTF8.GetString(data));
        if (data.Length > 4 && BitConverter.ToUInt32(data, 0) == 0xb0b5f11e) return FromPvk(data, password);
        foreach (Func<byte[], AsymmetricAlgorithm> f in new Func<byte[], AsymmetricAlgorithm>[] { FromPkcs8, FromRsaDer, FromSec1, FromDsaDer })
        {
            try
            {
                return f(data);
            }
            catch (Exception)
            {
            }
        }
        try
        {
            return FromPfx(data, password);
        }
        catch (Exception)
        {
        }
        return FromEncryptedPkcs8(data, password);
    }

    /// <summary>The first private key of a PKCS#12 (.pfx/.p12) file.</summary>
    public static AsymmetricAlgorithm FromPfx(byte[] data, string password)
    {
        Pkcs12Info info = Pkcs12Info.Decode(data, out _, true);
        foreach (Pkcs12SafeContents sc in info.AuthenticatedSafe)
        {
            if (sc.ConfidentialityMode == Pkcs12ConfidentialityMode.Password)
            {
                try
                {
                    sc.Decrypt(password ?? "");
                }
                catch (CryptographicException)
                {
                    continue;
                }
            }
            foreach (Pkcs12SafeBag bag in sc.GetBags())
            {
                if (bag is Pkcs12ShroudedKeyBag s) return FromEncryptedPkcs8(s.EncryptedPkcs8PrivateKey.ToArray(), password ?? "");
                if (bag is Pkcs12KeyBag kb) return FromPkcs8(kb.Pkcs8PrivateKey.ToArray());
            }
        }
        throw new CryptographicException("The PKCS#12 data holds no private key.");
    }

    /// <summary>Microsoft's PVK file: a PRIVATEKEYBLOB, plain or RC4-encrypted with SHA1(salt + password).</summary>
    public static AsymmetricAlgorithm FromPvk(byte[] data, string password)
    {
        BinaryReader r = new BinaryReader(new MemoryStream(data));
        if (r.ReadUInt32() != 0xb0b5f11e) throw new CryptographicException("Not a PVK file.");
        r.ReadUInt32();
        r.ReadUInt32();
        uint encrypted = r.ReadUInt32(), saltLen = r.ReadUInt32(), keyLen = r.ReadUInt32();
        byte[] salt = r.ReadBytes((int)saltLen), blob = r.ReadBytes((int)keyLen);
        if (encrypted != 0)
        {
            if (string.IsNullOrEmpty(password)) throw new CryptographicException("The PVK key is encrypted: a password is needed.");
            byte[] key = SHA1.HashData(salt.Concat(Encoding.ASCII.GetBytes(password)).ToArray());
            foreach (int n in new[] { 16, 5 })
            {
                byte[] k = key.Take(n).Concat(new byte[16 - n]).ToArray();
                Org.BouncyCastle.Crypto.Engines.RC4Engine rc4 = new Org.BouncyCastle.Crypto.Engines.RC4Engine();
                rc4.Init(false, new Org.BouncyCastle.Crypto.Parameters.KeyParameter(k));
                byte[] plain = (byte[])blob.Clone();
                rc4.ProcessBytes(blob, 8, blob.Length - 8, plain, 8);
                if (Encoding.ASCII.GetString(plain, 8, 4) == "RSA2") return FromRsaBlob(plain);
            }
            throw new CryptographicException("Could not decrypt the PVK key (wrong password?).");
        }
        return FromRsaBlob(blob);
    }

    /// <summary>A CryptoAPI PRIVATEKEYBLOB (RSA2) or PUBLICKEYBLOB (RSA1), little-endian numbers (as in .pvk and .snk files).</summary>
    public static RSA FromRsaBlob(byte[] b)
    {
        string magic = b.Length > 20 ? Encoding.ASCII.GetString(b, 8, 4) : "";
        if (magic != "RSA2" && magic != "RSA1") throw new CryptographicException("The data is not a CryptoAPI RSA key blob.");
        int bits = BitConverter.ToInt32(b, 12), n = bits / 8, h = n / 2, o = 20;
        byte[] Take(int len)
        {
            byte[] v = b.Skip(o).Take(len).Reverse().ToArray();
            o += len;
            return v;
        }
        byte[] e = Trim(BitConverter.GetBytes(BitConverter.ToUInt32(b, 16)).Reverse().ToArray());
        RSAParameters p = new RSAParameters { Exponent = e };
        p.Modulus = Take(n);
        if (magic == "RSA1") return RSA.Create(p);
        p.P = Take(h);
        p.Q = Take(h);
        p.DP = Take(h);
        p.DQ = Take(h);
        p.InverseQ = Take(h);
        p.D = Take(n);
        RSA r = RSA.Create();
        r.ImportParameters(p);
        return r;
    }

    public static string KeyType(AsymmetricAlgorithm k) => k switch
    {
        RSA => "rsa",
        DSA => "dsa",
        ECDsa => "ecc",
        _ => "",
    };

    public static int BitLength(AsymmetricAlgorithm k) => k == null ? 0 : k.KeySize;

    /// <summary>The same key with only its public part.</summary>
    public static AsymmetricAlgorithm PublicOnly(AsymmetricAlgorithm k)
    {
        switch (k)
        {
            case RSA r: return RSA.Create(r.ExportParameters(false));
            case DSA d: return DSA.Create(d.ExportParameters(false));
            case ECDsa e: return ECDsa.Create(e.ExportParameters(false));
        }
        throw new CryptographicException("Unsupported key type.");
    }

    /// <summary>The JWK curve name ("P-256", "P-384", "P-521", "secp256k1") of an EC key.</summary>
    public static string CurveName(ECCurve c)
    {
        string oid = c.Oid?.Value, f = c.Oid?.FriendlyName ?? "";
        if (oid == "1.2.840.10045.3.1.7" || f is "nistP256" or "ECDSA_P256" or "secp256r1" or "prime256v1") return "P-256";
        if (oid == "1.3.132.0.34" || f is "nistP384" or "ECDSA_P384" or "secp384r1") return "P-384";
        if (oid == "1.3.132.0.35" || f is "nistP521" or "ECDSA_P521" or "secp521r1") return "P-521";
        if (oid == "1.3.132.0.10" || f.Equals("secp256k1", StringComparison.OrdinalIgnoreCase)) return "secp256k1";
        throw new CryptographicException("EC curve " + (oid ?? f) + " has no JWK name.");
    }

    /// <summary>An EC curve by any of its usual names (secp256r1, prime256v1, P-256, ...).</summary>
    public static ECCurve Curve(string name)
    {
        switch ((name ?? "").ToLowerInvariant().Replace("-", "").Replace("_", ""))
        {
            case "secp256r1": case "prime256v1": case "p256": case "nistp256": return ECCurve.NamedCurves.nistP256;
            case "secp384r1": case "p384": case "nistp384": return ECCurve.NamedCurves.nistP384;
            case "secp521r1": case "p521": case "nistp521": return ECCurve.NamedCurves.nistP521;
            case "secp256k1": return ECCurve.CreateFromValue("1.3.132.0.10");
            case "brainpoolp256r1": return ECCurve.NamedCurves.brainpoolP256r1;
            case "brainpoolp384r1": return ECCurve.NamedCurves.brainpoolP384r1;
            case "brainpoolp512r1": return ECCurve.NamedCurves.brainpoolP512r1;
        }
        throw new CryptographicException("EC curve \"" + name + "\" is not supported.");
    }

    static string B64u(byte[] b) => Enc.Encode(b, "base64url");

    /// <summary>The key as a JWK (RFC 7517); includePrivate adds the private members.</summary>
    public static string Jwk(AsymmetricAlgorithm k, bool includePrivate)
    {
        StringBuilder s = new StringBuilder("{");
        void M(string n, byte[] v) => s.Append(s.Length > 1 ? "," : "").Append('"').Append(n).Append("\":\"").Append(B64u(v)).Append('"');
        switch (k)
        {
            case RSA r:
                RSAParameters p = r.ExportParameters(includePrivate);
                s.Append("\"kty\":\"RSA\"");
                M("n", p.Modulus);
                M("e", p.Exponent);
                if (includePrivate)
                {
                    M("d", p.D);
                    M("p", p.P);
                    M("q", p.Q);
                    M("dp", p.DP);
                    M("dq", p.DQ);
                    M("qi", p.InverseQ);
                }
                break;
            case ECDsa e:
                ECParameters ep = e.ExportParameters(includePrivate);
                s.Append("\"kty\":\"EC\",\"crv\":\"").Append(CurveName(ep.Curve)).Append('"');
                M("x", ep.Q.X);
                M("y", ep.Q.Y);
                if (includePrivate) M("d", ep.D);
                break;
            default:
                throw new CryptographicException("JWK has no form for " + KeyType(k) + " keys (RSA and EC only).");
        }
        return s.Append('}').ToString();
    }

    /// <summary>The JWK thumbprint (RFC 7638), base64url.</summary>
    public static string JwkThumbprint(AsymmetricAlgorithm k, string hashAlg)
    {
        string j;
        switch (k)
        {
            case RSA r:
                RSAParameters p = r.ExportParameters(false);
                j = "{\"e\":\"" + B64u(p.Exponent) + "\",\"kty\":\"RSA\",\"n\":\"" + B64u(p.Modulus) + "\"}";
                break;
            case ECDsa e:
                ECParameters ep = e.ExportParameters(false);
                j = "{\"crv\":\"" + CurveName(ep.Curve) + "\",\"kty\":\"EC\",\"x\":\"" + B64u(ep.Q.X) + "\",\"y\":\"" + B64u(ep.Q.Y) + "\"}";
                break;
            default:
                throw new CryptographicException("JWK has no form for " + KeyType(k) + " keys (RSA and EC only).");
        }
        return B64u(Crypt2Obj.Hash(hashAlg, Encoding.UTF8.GetBytes(j)));
    }

    /// <summary>A key from a JWK: private when it has "d", else public.</summary>
    public static AsymmetricAlgorithm FromJwk(string json)
    {
        JsonNode j = JsonNode.Parse(json);
        byte[] V(string n) => j[n] == null ? null : Enc.Decode((string)j[n], "base64url");
        switch ((string)j["kty"])
        {
            case "RSA":
                RSAParameters p = new RSAParameters { Modulus = V("n"), Exponent = V("e") };
                if (j["d"] != null)
                {
                    int n = p.Modulus.Length, h = (n + 1) / 2;
                    p.D = Pad(V("d"), n);
                    p.P = Pad(V("p"), h);
                    p.Q = Pad(V("q"), h);
                    p.DP = Pad(V("dp"), h);
                    p.DQ = Pad(V("dq"), h);
                    p.InverseQ = Pad(V("qi"), h);
                }
                return RSA.Create(p);
            case "EC":
                ECParameters e = new ECParameters { Curve = Curve((string)j["crv"]), Q = new ECPoint { X = V("x"), Y = V("y") }, D = V("d") };
                return ECDsa.Create(e);
        }
        throw new CryptographicException("JWK key type \"" + (string)j["kty"] + "\" is not supported (RSA and EC are).");
    }

    /// <summary>The .NET XML key format (RSAKeyValue / DSAKeyValue).</summary>
    public static string Xml(AsymmetricAlgorithm k, bool includePrivate)
    {
        if (k is ECDsa) throw new CryptographicException("The XML key format is defined for RSA and DSA keys only.");
        return k.ToXmlString(includePrivate);
    }

    public static AsymmetricAlgorithm FromXml(string xml)
    {
        AsymmetricAlgorithm k = (xml ?? "").Contains("DSAKeyValue") ? DSA.Create() : RSA.Create();
        k.FromXmlString(xml);
        return k;
    }

    /// <summary>Unsigned big-endian bytes without leading zeros.</summary>
    public static byte[] U(ReadOnlyMemory<byte> asnInteger) => Trim(asnInteger.ToArray());

    public static byte[] Trim(byte[] v)
    {
        int i = 0;
        while (i < v.Length - 1 && v[i] == 0) i++;
        return v.Skip(i).ToArray();
    }

    /// <summary>Left-pads (or trims leading zeros of) an unsigned big-endian number to n bytes.</summary>
    public static byte[] Pad(byte[] v, int n)
    {
        v = Trim(v);
        if (v.Length >= n) return v;
        return new byte[n - v.Length].Concat(v).ToArray();
    }

    public static BigInteger Big(byte[] v) => new BigInteger(v, true, true);
}

public static class PrivateKeyExports
{
    static PrivateKeyObj P(IntPtr h) => H.Get<PrivateKeyObj>(h);

    static int Load(IntPtr h, Func<AsymmetricAlgorithm> f) => H.Run<PrivateKeyObj>(h, o => o.Load(f()));

    static int Save(IntPtr h, IntPtr path, Func<PrivateKeyObj, byte[]> f) => H.Run<PrivateKeyObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), f(o));
        return true;
    });

    static int SaveText(IntPtr h, IntPtr path, Func<PrivateKeyObj, string> f) => Save(h, path, o => Encoding.UTF8.GetBytes(f(o)));

    static byte[] Pkcs8(PrivateKeyObj o) => o.K.ExportPkcs8PrivateKey();

    static byte[] Enc8(PrivateKeyObj o, string pw) => PrivateKeyObj.EncryptedPkcs8(o.K, pw, o.Pkcs8EncryptAlg);

    static string Text(string path) => File.ReadAllText(path);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_CreateW")]
    static IntPtr Create() => H.New(new PrivateKeyObj());

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getBitLengthW")]
    static int GetBitLength(IntPtr h) => PrivateKeyObj.BitLength(P(h).Key);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_keyTypeW")]
    static IntPtr KeyType(IntPtr h) => P(h).Out(P(h).Key == null ? "empty" : PrivateKeyObj.KeyType(P(h).Key));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_pkcs8EncryptAlgW")]
    static IntPtr GetPkcs8EncryptAlg(IntPtr h) => P(h).Out(P(h).Pkcs8EncryptAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putPkcs8EncryptAlgW")]
    static void PutPkcs8EncryptAlg(IntPtr h, IntPtr v) => P(h).Pkcs8EncryptAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getJwkW")]
    static IntPtr GetJwk(IntPtr h) => H.Str<PrivateKeyObj>(h, o => PrivateKeyObj.Jwk(o.K, true));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getJwkThumbprintW")]
    static IntPtr GetJwkThumbprint(IntPtr h, IntPtr hashAlg) => H.Str<PrivateKeyObj>(h, o => PrivateKeyObj.JwkThumbprint(o.K, H.S(hashAlg)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetPkcs1W")]
    static int GetPkcs1(IntPtr h, IntPtr outBytes) => H.Bytes<PrivateKeyObj>(h, outBytes, o => PrivateKeyObj.Traditional(o.K));

    [UnmanagedCallersOnly(EntryPoint = "CkEchoxhxChrT_lmbFdwc1ERBK")]
    static IntPtr GetPkcs1ENC(IntPtr h, IntPtr encoding) => H.Str<PrivateKeyObj>(h, o => Enc.Encode(PrivateKeyObj.Traditional(o.K), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkDgwpcipMuiZ_ytsUruo4FlnQ")]
    static IntPtr GetPkcs1Pem(IntPtr h) => H.Str<PrivateKeyObj>(h, o => PrivateKeyObj.Pem(PrivateKeyObj.TraditionalLabel(o.K), PrivateKeyObj.Traditional(o.K)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetPkcs8W")]
    static int GetPkcs8(IntPtr h, IntPtr outBytes) => H.Bytes<PrivateKeyObj>(h, outBytes, Pkcs8);

    [UnmanagedCallersOnly(EntryPoint = "CkPucrjgvIuvP_aigVqvp0JKCZ")]
    static IntPtr GetPkcs8ENC(IntPtr h, IntPtr encoding) => H.Str<PrivateKeyObj>(h, o => Enc.Encode(Pkcs8(o), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkFzspwztHijN_blbNlvy8QsmB")]
    static IntPtr GetPkcs8Pem(IntPtr h) => H.Str<PrivateKeyObj>(h, o => PrivateKeyObj.Pem("PRIVATE KEY", Pkcs8(o)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetPkcs8EncryptedW")]
    static int GetPkcs8Encrypted(IntPtr h, IntPtr password, IntPtr outBytes) => H.Bytes<PrivateKeyObj>(h, outBytes, o => Enc8(o, H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getPkcs8EncryptedENCW")]
    static IntPtr GetPkcs8EncryptedENC(IntPtr h, IntPtr encoding, IntPtr password) =>
        H.Str<PrivateKeyObj>(h, o => Enc.Encode(Enc8(o, H.S(password)), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getPkcs8EncryptedPemW")]
    static IntPtr GetPkcs8EncryptedPem(IntPtr h, IntPtr password) => H.Str<PrivateKeyObj>(h, o => PrivateKeyObj.Pem("ENCRYPTED PRIVATE KEY", Enc8(o, H.S(password))));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetPublicKeyW")]
    static IntPtr GetPublicKey(IntPtr h) => H.NewObj<PrivateKeyObj>(h, o => new PublicKeyObj { Key = PrivateKeyObj.PublicOnly(o.K) });

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetRsaDerW")]
    static int GetRsaDer(IntPtr h, IntPtr outBytes) => H.Bytes<PrivateKeyObj>(h, outBytes, o => PrivateKeyObj.Rsa(o.K).ExportRSAPrivateKey());

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getRsaPemW")]
    static IntPtr GetRsaPem(IntPtr h) => H.Str<PrivateKeyObj>(h, o => PrivateKeyObj.Pem("RSA PRIVATE KEY", PrivateKeyObj.Rsa(o.K).ExportRSAPrivateKey()));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getXmlW")]
    static IntPtr GetXml(IntPtr h) => H.Str<PrivateKeyObj>(h, o => PrivateKeyObj.Xml(o.K, true));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadAnyFormatW")]
    static int LoadAnyFormat(IntPtr h, IntPtr bd, IntPtr password) =>
        Load(h, () => PrivateKeyObj.FromAny(H.Get<BinDataObj>(bd)?.Bytes() ?? throw new ArgumentException("No BinData was given."), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadEncryptedPemW")]
    static int LoadEncryptedPem(IntPtr h, IntPtr pem, IntPtr password) => Load(h, () => PrivateKeyObj.FromPem(H.S(pem), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadEncryptedPemFileW")]
    static int LoadEncryptedPemFile(IntPtr h, IntPtr path, IntPtr password) => Load(h, () => PrivateKeyObj.FromPem(Text(H.S(path)), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadJwkW")]
    static int LoadJwk(IntPtr h, IntPtr json) => H.Run<PrivateKeyObj>(h, o =>
    {
        if (JsonNode.Parse(H.S(json))?["d"] == null) return o.Fail("The JWK holds no private key (no \"d\" member).");
        return o.Load(PrivateKeyObj.FromJwk(H.S(json)));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPemW")]
    static int LoadPem(IntPtr h, IntPtr pem) => Load(h, () => PrivateKeyObj.FromPem(H.S(pem), null));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPemFileW")]
    static int LoadPemFile(IntPtr h, IntPtr path) => Load(h, () => PrivateKeyObj.FromPem(Text(H.S(path)), null));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs1W")]
    static int LoadPkcs1(IntPtr h, IntPtr data) => Load(h, () => Pkcs1(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs1FileW")]
    static int LoadPkcs1File(IntPtr h, IntPtr path) => Load(h, () => Pkcs1(File.ReadAllBytes(H.S(path))));

    /// <summary>A "PKCS#1" buffer: RSAPrivateKey, or the traditional EC/DSA forms that share its place.</summary>
    static AsymmetricAlgorithm Pkcs1(byte[] der)
    {
        try
        {
            return PrivateKeyObj.FromRsaDer(der);
        }
        catch (CryptographicException)
        {
        }
        try
        {
            return PrivateKeyObj.FromSec1(der);
        }
        catch (CryptographicException)
        {
        }
        try
        {
            return PrivateKeyObj.FromDsaDer(der);
        }
        catch (Exception)
        {
            throw new CryptographicException("The data is not a PKCS#1 (RSAPrivateKey), SEC1 EC or DSA private key.");
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs8W")]
    static int LoadPkcs8(IntPtr h, IntPtr data) => Load(h, () => PrivateKeyObj.FromPkcs8(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs8FileW")]
    static int LoadPkcs8File(IntPtr h, IntPtr path) => Load(h, () => PrivateKeyObj.FromPkcs8(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs8EncryptedW")]
    static int LoadPkcs8Encrypted(IntPtr h, IntPtr data, IntPtr password) => Load(h, () => PrivateKeyObj.FromEncryptedPkcs8(H.In(data), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs8EncryptedFileW")]
    static int LoadPkcs8EncryptedFile(IntPtr h, IntPtr path, IntPtr password) =>
        Load(h, () => PrivateKeyObj.FromEncryptedPkcs8(File.ReadAllBytes(H.S(path)), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPvkW")]
    static int LoadPvk(IntPtr h, IntPtr data, IntPtr password) => Load(h, () => PrivateKeyObj.FromPvk(H.In(data), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPvkFileW")]
    static int LoadPvkFile(IntPtr h, IntPtr path, IntPtr password) => Load(h, () => PrivateKeyObj.FromPvk(File.ReadAllBytes(H.S(path)), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadRsaDerW")]
    static int LoadRsaDer(IntPtr h, IntPtr data) => Load(h, () => PrivateKeyObj.FromRsaDer(H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadRsaDerFileW")]
    static int LoadRsaDerFile(IntPtr h, IntPtr path) => Load(h, () => PrivateKeyObj.FromRsaDer(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadXmlW")]
    static int LoadXml(IntPtr h, IntPtr xml) => Load(h, () => PrivateKeyObj.FromXml(H.S(xml)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadXmlFileW")]
    static int LoadXmlFile(IntPtr h, IntPtr path) => Load(h, () => PrivateKeyObj.FromXml(Text(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePemFileW")]
    static int SavePemFile(IntPtr h, IntPtr path) => SaveText(h, path, o => PrivateKeyObj.Pem("PRIVATE KEY", Pkcs8(o)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs1FileW")]
    static int SavePkcs1File(IntPtr h, IntPtr path) => Save(h, path, o => PrivateKeyObj.Traditional(o.K));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs8EncryptedFileW")]
    static int SavePkcs8EncryptedFile(IntPtr h, IntPtr password, IntPtr path) => Save(h, path, o => Enc8(o, H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs8EncryptedPemFileW")]
    static int SavePkcs8EncryptedPemFile(IntPtr h, IntPtr password, IntPtr path) =>
        SaveText(h, path, o => PrivateKeyObj.Pem("ENCRYPTED PRIVATE KEY", Enc8(o, H.S(password))));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs8FileW")]
    static int SavePkcs8File(IntPtr h, IntPtr path) => Save(h, path, Pkcs8);

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs8PemFileW")]
    static int SavePkcs8PemFile(IntPtr h, IntPtr path) => SaveText(h, path, o => PrivateKeyObj.Pem("PRIVATE KEY", Pkcs8(o)));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SaveRsaDerFileW")]
    static int SaveRsaDerFile(IntPtr h, IntPtr path) => Save(h, path, o => PrivateKeyObj.Rsa(o.K).ExportRSAPrivateKey());

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SaveRsaPemFileW")]
    static int SaveRsaPemFile(IntPtr h, IntPtr path) => SaveText(h, path, o => PrivateKeyObj.Pem("RSA PRIVATE KEY", PrivateKeyObj.Rsa(o.K).ExportRSAPrivateKey()));

    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SaveXmlFileW")]
    static int SaveXmlFile(IntPtr h, IntPtr path) => SaveText(h, path, o => PrivateKeyObj.Xml(o.K, true));
}
