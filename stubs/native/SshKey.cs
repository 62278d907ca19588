// Part of the stand-in for the native library: SshKey.
// SSH keys: OpenSSH public/private (openssh-key-v1), RFC 4716, PuTTY .ppk and XML, with System.Security.Cryptography, SSH.NET and BouncyCastle.
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace StandIn;

public class SshKeyObj : CkObj
{
    /// <summary>The key: an RSA, DSA or ECDsa object (public part only when only a public key was loaded).</summary>
    public AsymmetricAlgorithm Key;
    public string Comment = "";
    /// <summary>The passphrase of encrypted private keys, read and written.</summary>
    public string Password = "";

    public AsymmetricAlgorithm K => Key ?? throw new InvalidOperationException("No SSH key is loaded.");

    public bool Set(SshKeyObj from, bool keepComment = false)
    {
        Key = from.Key;
        if (!keepComment || from.Comment != "") Comment = from.Comment;
        return true;
    }

    // SSH key forms: public key blobs, OpenSSH public and private keys, RFC 4716, PuTTY and fingerprints.

    /// <summary>The SSH name of a key's algorithm: ssh-rsa, ssh-dss, ecdsa-sha2-nistp256/384/521.</summary>
    public static string AlgName(AsymmetricAlgorithm k) => k switch
    {
        RSA => "ssh-rsa",
        DSA => "ssh-dss",
        ECDsa e => "ecdsa-sha2-" + Nist(e),
        _ => throw new CryptographicException("Unsupported key type."),
    };

    static string Nist(ECDsa e) => PrivateKeyObj.CurveName(e.ExportParameters(false).Curve) switch
    {
        "P-256" => "nistp256",
        "P-384" => "nistp384",
        "P-521" => "nistp521",
        string c => throw new CryptographicException("EC curve " + c + " has no SSH name."),
    };

    /// <summary>The SSH wire public key blob (RFC 4253 section 6.6, RFC 5656).</summary>
    public static byte[] PublicBlob(AsymmetricAlgorithm k)
    {
        W w = new W();
        w.Str(AlgName(k));
        PublicParts(w, k);
        return w.Bytes();
    }

    static void PublicParts(W w, AsymmetricAlgorithm k)
    {
        switch (k)
        {
            case RSA r:
                RSAParameters p = r.ExportParameters(false);
                w.Mpint(p.Exponent);
                w.Mpint(p.Modulus);
                break;
            case DSA d:
                DSAParameters dp = d.ExportParameters(false);
                w.Mpint(dp.P);
                w.Mpint(dp.Q);
                w.Mpint(dp.G);
                w.Mpint(dp.Y);
                break;
            case ECDsa e:
                ECParameters ep = e.ExportParameters(false);
                w.Str(Nist(e));
                w.Str(new byte[] { 4 }.Concat(ep.Q.X).Concat(ep.Q.Y).ToArray());
                break;
        }
    }

    /// <summary>A public key from its SSH wire blob.</summary>
    public static AsymmetricAlgorithm FromPublicBlob(byte[] blob)
    {
        R r = new R(blob);
        string alg = r.Text();
        return ReadKey(r, alg, false);
    }

    /// <summary>Reads the parts of a key of type alg (public parts, then the private ones when priv) in openssh-key-v1 order.</summary>
    static AsymmetricAlgorithm ReadKey(R r, string alg, bool priv)
    {
        switch (alg)
        {
            case "ssh-rsa":
                if (!priv)
                {
                    byte[] e = r.Mpint(), n = r.Mpint();
                    return RSA.Create(new RSAParameters { Exponent = e, Modulus = n });
                }
                byte[] n2 = r.Mpint(), e2 = r.Mpint(), d = r.Mpint(), iqmp = r.Mpint(), p = r.Mpint(), q = r.Mpint();
                return RsaFrom(n2, e2, d, p, q, iqmp);
            case "ssh-dss":
                byte[] dp = r.Mpint(), dq = r.Mpint(), dg = r.Mpint(), dy = r.Mpint(), dx = priv ? r.Mpint() : null;
                return PrivateKeyObj.DsaFrom(dp, dq, dg, dy, dx);
            case "ecdsa-sha2-nistp256":
            case "ecdsa-sha2-nistp384":
            case "ecdsa-sha2-nistp521":
                ECCurve c = PrivateKeyObj.Curve(r.Text());
                byte[] pt = r.Str();
                int len = (pt.Length - 1) / 2;
                ECParameters ep = new ECParameters { Curve = c, Q = new ECPoint { X = pt.Skip(1).Take(len).ToArray(), Y = pt.Skip(1 + len).ToArray() } };
                if (priv) ep.D = PrivateKeyObj.Pad(r.Mpint(), len);
                return ECDsa.Create(ep);
        }
        // This stub reads only RSA, DSA and NIST ECDSA keys, so an ssh-ed25519 key fails here even
        // though the library also handles Ed25519 keys.
        throw new CryptographicException("SSH key type \"" + alg + "\" is not supported (ssh-rsa, ssh-dss, ecdsa-sha2-nistp256/384/521 are).");
    }

    /// <summary>An RSA private key from n, e, d, p, q, iqmp (dp and dq are computed).</summary>
    public static RSA RsaFrom(byte[] n, byte[] e, byte[] d, byte[] p, byte[] q, byte[] iqmp)
    {
        n = PrivateKeyObj.Trim(n);
        int h = (n.Length + 1) / 2;
        BigInteger bd = PrivateKeyObj.Big(d);
        RSAParameters rp = new RSAParameters
        {
            Modulus = n,
            Exponent = PrivateKeyObj.Trim(e),
            D = PrivateKeyObj.Pad(d, n.Length),
            P = PrivateKeyObj.Pad(p, h),
            Q = PrivateKeyObj.Pad(q, h),
            DP = PrivateKeyObj.Pad((bd % (PrivateKeyObj.Big(p) - 1)).ToByteArray(true, true), h),
            DQ = PrivateKeyObj.Pad((bd % (PrivateKeyObj.Big(q) - 1)).ToByteArray(true, true), h),
            InverseQ = PrivateKeyObj.Pad(iqmp, h),
        };
        return RSA.Create(rp);
    }

    /// <summary>"ssh-rsa AAAA... comment".</summary>
    public static string OpenSshPublic(AsymmetricAlgorithm k, string comment) =>
        AlgName(k) + " " + Convert.ToBase64String(PublicBlob(k)) + (string.IsNullOrEmpty(comment) ? "" : " " + comment);

    public static SshKeyObj FromOpenSshPublic(string text)
    {
        string[] f = (text ?? "").Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
        if (f.Length < 2) throw new CryptographicException("Not an OpenSSH public key line (\"type base64 [comment]\").");
        byte[] blob = Convert.FromBase64String(f[1]);
        if (new R(blob).Text() != f[0]) throw new CryptographicException("The key type \"" + f[0] + "\" does not match the key data.");
        return new SshKeyObj { Key = FromPublicBlob(blob), Comment = f.Length > 2 ? f[2] : "" };
    }

    public static SshKeyObj FromRfc4716(string text)
    {
        Match m = Regex.Match(text ?? "", @"---- BEGIN SSH2 PUBLIC KEY ----(.*?)---- END SSH2 PUBLIC KEY ----", RegexOptions.Singleline);
        if (!m.Success) throw new CryptographicException("Not an RFC 4716 public key (no ---- BEGIN SSH2 PUBLIC KEY ---- block).");
        string body = Regex.Replace(m.Groups[1].Value.Replace("\r", ""), "\\\\\n", "");
        string comment = "";
        StringBuilder b64 = new StringBuilder();
        foreach (string line in body.Split('\n'))
        {
            int c = line.IndexOf(':');
            if (c > 0)
            {
                if (line.Substring(0, c).Trim().Equals("Comment", StringComparison.OrdinalIgnoreCase)) comment = line.Substring(c + 1).Trim().Trim('"');
            }
            else b64.Append(line.Trim());
        }
        return new SshKeyObj { Key = FromPublicBlob(Convert.FromBase64String(b64.ToString())), Comment = comment };
    }

    public static string ToRfc4716(AsymmetricAlgorithm k, string comment)
    {
        StringBuilder s = new StringBuilder("---- BEGIN SSH2 PUBLIC KEY ----\n");
        if (!string.IsNullOrEmpty(comment)) s.Append("Comment: \"").Append(comment).Append("\"\n");
        string b = Convert.ToBase64String(PublicBlob(k));
        for (int i = 0; i < b.Length; i += 70) s.Append(b.Substring(i, Math.Min(70, b.Length - i))).Append('\n');
        return s.Append("---- END SSH2 PUBLIC KEY ----\n").ToString();
    }

    /// <summary>The private parts in openssh-key-v1 / PPK order after the public ones.</summary>
    static void PrivateParts(W w, AsymmetricAlgorithm k)
    {
        switch (k)
        {
            case RSA r:
                RSAParameters p = r.ExportParameters(true);
                w.Mpint(p.Modulus);
                w.Mpint(p.Exponent);
                w.Mpint(p.D);
                w.Mpint(p.InverseQ);
                w.Mpint(p.P);
                w.Mpint(p.Q);
                break;
            case DSA d:
                PublicParts(w, d);
                w.Mpint(d.ExportParameters(true).X);
                break;
            case ECDsa e:
                PublicParts(w, e);
                w.Mpint(e.ExportParameters(true).D);
                break;
        }
    }

    /// <summary>An unencrypted OpenSSH private key (openssh-key-v1), as ssh-keygen writes it.</summary>
    public static string OpenSshPrivate(AsymmetricAlgorithm k, string comment)
    {
        W priv = new W();
        uint check = (uint)RandomNumberGenerator.GetInt32(int.MaxValue);
        priv.U32(check);
        priv.U32(check);
        priv.Str(AlgName(k));
        PrivateParts(priv, k);
        priv.Str(comment ?? "");
        for (byte i = 1; priv.Length % 8 != 0; i++) priv.Byte(i);
        W w = new W();
        w.Raw(Encoding.ASCII.GetBytes("openssh-key-v1\0"));
        w.Str("none");
        w.Str("none");
        w.Str(Array.Empty<byte>());
        w.U32(1);
        w.Str(PublicBlob(k));
        w.Str(priv.Bytes());
        return PrivateKeyObj.Pem("OPENSSH PRIVATE KEY", w.Bytes());
    }

    /// <summary>
    /// An OpenSSH private key: openssh-key-v1 (unencrypted read here; encrypted through SSH.NET) or a PEM key
    /// (PKCS#1/PKCS#8/EC, plain or encrypted) as OpenSSH also reads it.
    /// </summary>
    public static SshKeyObj FromOpenSshPrivate(string text, string password)
    {
        var blocks = PrivateKeyObj.PemBlocks(text);
        if (blocks.Length == 0) throw new CryptographicException("The text holds no PEM private key.");
        if (blocks[0].Label != "OPENSSH PRIVATE KEY") return new SshKeyObj { Key = PrivateKeyObj.FromPem(text, password) };
        R r = new R(blocks[0].Der);
        if (Encoding.ASCII.GetString(r.Raw(15)) != "openssh-key-v1\0") throw new CryptographicException("Not an openssh-key-v1 private key.");
        string cipher = r.Text();
        if (cipher != "none") return ViaSshNet(text, password);
        r.Str();
        r.Str();
        if (r.U32() != 1) throw new CryptographicException("Only OpenSSH files holding one key are supported.");
        r.Str();
        R p = new R(r.Str());
        if (p.U32() != p.U32()) throw new CryptographicException("The OpenSSH private key is corrupt (check values differ).");
        AsymmetricAlgorithm k = ReadKey(p, p.Text(), true);
        return new SshKeyObj { Key = k, Comment = p.Text() };
    }

    /// <summary>Encrypted openssh-key-v1 and PuTTY keys through SSH.NET's PrivateKeyFile (RSA and ECDSA).</summary>
    public static SshKeyObj ViaSshNet(string text, string password)
    {
        Renci.SshNet.PrivateKeyFile f;
        try
        {
            f = new Renci.SshNet.PrivateKeyFile(new MemoryStream(Encoding.UTF8.GetBytes(text)), string.IsNullOrEmpty(password) ? null : password);
        }
        catch (Exception e)
        {
            throw new CryptographicException("Could not read the private key (wrong password?): " + e.Message);
        }
        AsymmetricAlgorithm k = f.Key switch
        {
            Renci.SshNet.Security.RsaKey r => RsaFrom(r.Modulus.ToByteArray(true, true), r.Exponent.ToByteArray(true, true), r.D.ToByteArray(true, true),
                r.P.ToByteArray(true, true), r.Q.ToByteArray(true, true), r.InverseQ.ToByteArray(true, true)),
            Renci.SshNet.Security.EcdsaKey e => ECDsa.Create(e.Ecdsa.ExportParameters(true)),
            _ => throw new CryptographicException("SSH key type " + f.Key.GetType().Name + " is not supported (RSA and ECDSA are)."),
        };
        return new SshKeyObj { Key = k, Comment = f.Key.Comment ?? "" };
    }

    /// <summary>An encrypted private key for OpenSSH: PEM with AES-128-CBC (Proc-Type/DEK-Info), written with BouncyCastle.</summary>
    public static string EncryptedPem(AsymmetricAlgorithm k, string password)
    {
        if (string.IsNullOrEmpty(password)) throw new CryptographicException("Set Password before exporting an encrypted key.");
        Org.BouncyCastle.Crypto.AsymmetricKeyParameter p = Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(k.ExportPkcs8PrivateKey());
        StringWriter sw = new StringWriter();
        Org.BouncyCastle.OpenSsl.PemWriter pw = new Org.BouncyCastle.OpenSsl.PemWriter(sw);
        pw.WriteObject(new Org.BouncyCastle.OpenSsl.MiscPemGenerator(p, "AES-128-CBC", password.ToCharArray(), new Org.BouncyCastle.Security.SecureRandom()));
        pw.Writer.Flush();
        return sw.ToString().Replace("\r\n", "\n");
    }

    /// <summary>A PuTTY private key file, version 2 (aes256-cbc when encrypted, HMAC-SHA1 MAC).</summary>
    public static string ToPutty(AsymmetricAlgorithm k, string comment, string password)
    {
        bool enc = !string.IsNullOrEmpty(password);
        string alg = AlgName(k), encName = enc ? "aes256-cbc" : "none";
        byte[] pub = PublicBlob(k);
        W pw = new W();
        switch (k)
        {
            case RSA r:
                RSAParameters p = r.ExportParameters(true);
                pw.Mpint(p.D);
                pw.Mpint(p.P);
                pw.Mpint(p.Q);
                pw.Mpint(p.InverseQ);
                break;
            case DSA d:
                pw.Mpint(d.ExportParameters(true).X);
                break;
            case ECDsa e:
                pw.Mpint(e.ExportParameters(true).D);
                break;
        }
        byte[] priv = pw.Bytes();
        if (enc)
        {
            byte[] h = SHA1.HashData(priv);
            priv = priv.Concat(h.Take((16 - priv.Length % 16) % 16)).ToArray();
        }
        W mac = new W();
        mac.Str(alg);
        mac.Str(encName);
        mac.Str(comment ?? "");
        mac.Str(pub);
        mac.Str(priv);
        byte[] macKey = SHA1.HashData(Encoding.ASCII.GetBytes("putty-private-key-file-mac-key" + (password ?? "")));
        string macHex = Convert.ToHexString(HMACSHA1.HashData(macKey, mac.Bytes())).ToLowerInvariant();
        if (enc)
        {
            byte[] pass = Encoding.UTF8.GetBytes(password);
            byte[] key = SHA1.HashData(new byte[] { 0, 0, 0, 0 }.Concat(pass).ToArray()).Concat(SHA1.HashData(new byte[] { 0, 0, 0, 1 }.Concat(pass).ToArray())).Take(32).ToArray();
            using Aes aes = Aes.Create();
            aes.Key = key;
            priv = aes.EncryptCbc(priv, new byte[16], PaddingMode.None);
        }
        StringBuilder s = new StringBuilder();
        s.Append("PuTTY-User-Key-File-2: ").Append(alg).Append('\n');
        s.Append("Encryption: ").Append(encName).Append('\n');
        s.Append("Comment: ").Append(comment ?? "").Append('\n');
        Lines(s, "Public-Lines", pub);
        Lines(s, "Private-Lines", priv);
        s.Append("Private-MAC: ").Append(macHex).Append('\n');
        return s.ToString();
    }

    static void Lines(StringBuilder s, string name, byte[] data)
    {
        string b = Convert.ToBase64String(data);
        int n = (b.Length + 63) / 64;
        s.Append(name).Append(": ").Append(n).Append('\n');
        for (int i = 0; i < b.Length; i += 64) s.Append(b.Substring(i, Math.Min(64, b.Length - i))).Append('\n');
    }

    /// <summary>"ssh-rsa 2048 xx:xx:..": the key type, its bits and the MD5 of the public blob (as ssh-keygen -l -E md5).</summary>
    public static string Fingerprint(AsymmetricAlgorithm k) =>
        AlgName(k) + " " + k.KeySize + " " + string.Join(":", MD5.HashData(PublicBlob(k)).Select(b => b.ToString("x2")));

    public static bool HasPrivate(AsymmetricAlgorithm k)
    {
        try
        {
            switch (k)
            {
                case RSA r: return r.ExportParameters(true).D != null;
                case DSA d: return d.ExportParameters(true).X != null;
                case ECDsa e: return e.ExportParameters(true).D != null;
            }
        }
        catch (CryptographicException)
        {
        }
        return false;
    }

    /// <summary>SSH wire-format writer.</summary>
    public class W
    {
        readonly MemoryStream m = new MemoryStream();
        public int Length => (int)m.Length;
        public byte[] Bytes() => m.ToArray();
        public void Byte(byte b) => m.WriteByte(b);
        public void Raw(byte[] b) => m.Write(b, 0, b.Length);

        public void U32(uint v)
        {
            Raw(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
        }

        public void Str(byte[] b)
        {
            U32((uint)b.Length);
            Raw(b);
        }

        public void Str(string s) => Str(Encoding.UTF8.GetBytes(s));

        /// <summary>An mpint from an unsigned big-endian number.</summary>
        public void Mpint(byte[] v)
        {
            v = PrivateKeyObj.Trim(v);
            if (v.Length == 1 && v[0] == 0) v = Array.Empty<byte>();
            if (v.Length > 0 && v[0] >= 0x80) v = new byte[] { 0 }.Concat(v).ToArray();
            Str(v);
        }
    }

    /// <summary>SSH wire-format reader.</summary>
    public class R
    {
        readonly byte[] b;
        int o;
        public R(byte[] b) => this.b = b;

        public byte[] Raw(int n)
        {
            if (n < 0 || o + n > b.Length) throw new CryptographicException("The SSH key data is truncated.");
            byte[] r = b.Skip(o).Take(n).ToArray();
            o += n;
            return r;
        }

        public uint U32()
        {
            byte[] r = Raw(4);
            return (uint)(r[0] << 24 | r[1] << 16 | r[2] << 8 | r[3]);
        }

        public byte[] Str() => Raw((int)U32());
        public string Text() => Encoding.UTF8.GetString(Str());

        /// <summary>An mpint as an unsigned big-endian number.</summary>
        public byte[] Mpint()
        {
            byte[] v = Str();
            return v.Length == 0 ? new byte[] { 0 } : PrivateKeyObj.Trim(v);
        }
    }
}

public static class SshKeyExports
{
    static SshKeyObj S(IntPtr h) => H.Get<SshKeyObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_CreateW")]
    static IntPtr Create() => H.New(new SshKeyObj());

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_commentW")]
    static IntPtr GetComment(IntPtr h) => S(h).Out(S(h).Comment);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putCommentW")]
    static void PutComment(IntPtr h, IntPtr v) => S(h).Comment = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_passwordW")]
    static IntPtr GetPassword(IntPtr h) => S(h).Out(S(h).Password);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putPasswordW")]
    static void PutPassword(IntPtr h, IntPtr v) => S(h).Password = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getIsDsaKeyW")]
    static int GetIsDsaKey(IntPtr h) => H.B(S(h).Key is DSA);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getIsRsaKeyW")]
    static int GetIsRsaKey(IntPtr h) => H.B(S(h).Key is RSA);

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getIsPrivateKeyW")]
    static int GetIsPrivateKey(IntPtr h) => H.B(S(h).Key != null && SshKeyObj.HasPrivate(S(h).Key));

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromOpenSshPrivateKeyW")]
    static int FromOpenSshPrivateKey(IntPtr h, IntPtr keyStr) => H.Run<SshKeyObj>(h, o => o.Set(SshKeyObj.FromOpenSshPrivate(H.S(keyStr), o.Password), true));

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromOpenSshPublicKeyW")]
    static int FromOpenSshPublicKey(IntPtr h, IntPtr keyStr) => H.Run<SshKeyObj>(h, o => o.Set(SshKeyObj.FromOpenSshPublic(H.S(keyStr))));

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromPuttyPrivateKeyW")]
    static int FromPuttyPrivateKey(IntPtr h, IntPtr keyStr) => H.Run<SshKeyObj>(h, o =>
    {
        string t = H.S(keyStr) ?? "";
        if (!t.TrimStart().StartsWith("PuTTY-User-Key-File-")) return o.Fail("Not a PuTTY private key (no PuTTY-User-Key-File- line).");
        return o.Set(SshKeyObj.ViaSshNet(t, o.Password));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromRfc4716PublicKeyW")]
    static int FromRfc4716PublicKey(IntPtr h, IntPtr keyStr) => H.Run<SshKeyObj>(h, o => o.Set(SshKeyObj.FromRfc4716(H.S(keyStr))));

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromXmlW")]
    static int FromXml(IntPtr h, IntPtr xml) => H.Run<SshKeyObj>(h, o =>
    {
        o.Key = PrivateKeyObj.FromXml(H.S(xml));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_GenerateDsaKeyW")]
    static int GenerateDsaKey(IntPtr h, int numBits) => H.Run<SshKeyObj>(h, o =>
    {
        o.Key = DSA.Create(numBits);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_GenerateRsaKeyW")]
    static int GenerateRsaKey(IntPtr h, int numBits, int exponent) => H.Run<SshKeyObj>(h, o =>
    {
        o.Key = RsaObj.Generate(numBits, exponent);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_genFingerprintW")]
    static IntPtr GenFingerprint(IntPtr h) => H.Str<SshKeyObj>(h, o => SshKeyObj.Fingerprint(o.K));

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_loadTextW")]
    static IntPtr LoadText(IntPtr h, IntPtr path) => H.Str<SshKeyObj>(h, o => File.ReadAllText(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_SaveTextW")]
    static int SaveText(IntPtr h, IntPtr text, IntPtr path) => H.Run<SshKeyObj>(h, o =>
    {
        File.WriteAllText(H.S(path), H.S(text) ?? "");
        return true;
    });

    static AsymmetricAlgorithm Private(SshKeyObj o) => SshKeyObj.HasPrivate(o.K) ? o.K : throw new CryptographicException("The loaded SSH key is a public key only.");

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toOpenSshPrivateKeyW")]
    static IntPtr ToOpenSshPrivateKey(IntPtr h, int bEncrypt) =>
        H.Str<SshKeyObj>(h, o => bEncrypt != 0 ? SshKeyObj.EncryptedPem(Private(o), o.Password) : SshKeyObj.OpenSshPrivate(Private(o), o.Comment));

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toOpenSshPublicKeyW")]
    static IntPtr ToOpenSshPublicKey(IntPtr h) => H.Str<SshKeyObj>(h, o => SshKeyObj.OpenSshPublic(o.K, o.Comment));

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toPuttyPrivateKeyW")]
    static IntPtr ToPuttyPrivateKey(IntPtr h, int bEncrypt) => H.Str<SshKeyObj>(h, o =>
    {
        if (bEncrypt != 0 && string.IsNullOrEmpty(o.Password)) throw new CryptographicException("Set Password before exporting an encrypted key.");
        return SshKeyObj.ToPutty(Private(o), o.Comment, bEncrypt != 0 ? o.Password : null);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toRfc4716PublicKeyW")]
    static IntPtr ToRfc4716PublicKey(IntPtr h) => H.Str<SshKeyObj>(h, o => SshKeyObj.ToRfc4716(o.K, o.Comment));

    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toXmlW")]
    static IntPtr ToXml(IntPtr h) => H.Str<SshKeyObj>(h, o => PrivateKeyObj.Xml(o.K, SshKeyObj.HasPrivate(o.K)));
}
