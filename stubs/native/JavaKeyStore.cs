// Part of the stand-in for the native library: JavaKeyStore.
// Java keystores (JKS) through BouncyCastle's JksStore (keyed digest, key protection) and a small reader of the entry layout; locked.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace StandIn;

public class JavaKeyStoreObj : CkObj
{
    public override bool Locked => true;

    /// <summary>A private key entry: the key as the keystore protects it (Sun's key protector, under the entry's password), and its chain.</summary>
    public class KeyEntry
    {
        public string Alias;
        public byte[] Protected;
        public List<X509Certificate2> Chain;
    }

    public class SecretEntry
    {
        public string Alias;
        public byte[] Key;
        public string Algorithm;
        public string Password;
    }

    public List<(string Alias, X509Certificate2 Cert)> Trusted = new List<(string, X509Certificate2)>();
    public List<KeyEntry> Keys = new List<KeyEntry>();
    public List<SecretEntry> Secrets = new List<SecretEntry>();
    public bool RequireCompleteChain;
    public bool VerifyKeyedDigest = true;
    public XmlCertVaultObj Vault;

    static char[] Pw(string p) => (p ?? "").ToCharArray();

    static Org.BouncyCastle.X509.X509Certificate[] Bc(List<X509Certificate2> chain) => chain.Select(Pki.Bc).ToArray();

    /// <summary>Adds a key entry, protected with password.</summary>
    public void AddKey(string alias, AsymmetricAlgorithm key, List<X509Certificate2> chain, string password)
    {
        if (RequireCompleteChain && !Pki.SelfSigned(chain[chain.Count - 1])) throw new CryptographicException("The certificate chain of \"" + alias + "\" does not reach a root, and RequireCompleteChain is set.");
        JksStore s = new JksStore();
        s.SetKeyEntry(alias, PrivateKeyFactory.CreateKey(key.ExportPkcs8PrivateKey()), Pw(password), Bc(chain));
        MemoryStream ms = new MemoryStream();
        s.Save(ms, Pw(password));
        KeyEntry e = Parse(ms.ToArray()).Keys[0];
        Keys.RemoveAll(k => k.Alias == e.Alias);
        Keys.Add(e);
    }

    /// <summary>Recovers an entry's key with its password; a wrong password fails.</summary>
    public static AsymmetricAlgorithm Unprotect(KeyEntry e, string password)
    {
        JksStore s = new JksStore();
        s.SetKeyEntry(e.Alias, e.Protected, Bc(e.Chain));
        Org.BouncyCastle.Crypto.AsymmetricKeyParameter k;
        try
        {
            k = s.GetKey(e.Alias, Pw(password));
        }
        catch (Exception x)
        {
            throw new CryptographicException("The private key \"" + e.Alias + "\" could not be recovered (wrong password?): " + x.Message);
        }
        return Pki.FromPkcs8(PrivateKeyInfoFactory.CreatePrivateKeyInfo(k).GetEncoded(), null);
    }

    public byte[] ToBinary(string password)
    {
        if (Secrets.Count > 0) throw new CryptographicException("The keystore holds secret keys, which the JKS format cannot carry (that needs JCEKS).");
        JksStore s = new JksStore();
        foreach (KeyEntry e in Keys) s.SetKeyEntry(e.Alias, e.Protected, Bc(e.Chain));
        foreach ((string alias, X509Certificate2 c) in Trusted) s.SetCertificateEntry(alias, Pki.Bc(c));
        MemoryStream ms = new MemoryStream();
        s.Save(ms, Pw(password));
        return ms.ToArray();
    }

    public bool Load(string password, byte[] data)
    {
        if (VerifyKeyedDigest)
        {
            try
            {
                new JksStore().Load(new MemoryStream(data), Pw(password));
            }
            catch (Exception e)
            {
                return Fail("The keystore's keyed digest does not verify (wrong password or damaged data): " + e.Message);
            }
        }
        JavaKeyStoreObj parsed = Parse(data);
        Keys = parsed.Keys;
        Trusted = parsed.Trusted;
        Secrets.Clear();
        if (Vault != null) Vault.Certs.AddRange(Trusted.Select(t => t.Cert).Concat(Keys.SelectMany(k => k.Chain)));
        return true;
    }

    /// <summary>Reads the entries of a JKS file: magic FEEDFEED, version, count, then key (1) and trusted certificate (2) entries.</summary>
    public static JavaKeyStoreObj Parse(byte[] d)
    {
        int p = 0;
        int I() { int v = BinaryPrimitives.ReadInt32BigEndian(d.AsSpan(p)); p += 4; return v; }
        byte[] B(int n) { byte[] b = d.AsSpan(p, n).ToArray(); p += n; return b; }
        string U() { int n = BinaryPrimitives.ReadUInt16BigEndian(d.AsSpan(p)); p += 2; return Encoding.UTF8.GetString(B(n)); }
        X509Certificate2 Cert() { U(); return X509CertificateLoader.LoadCertificate(B(I())); }
        if (d.Length < 12 || (uint)I() != 0xFEEDFEED) throw new CryptographicException("Not a JKS keystore (no FEEDFEED magic).");
        I();
        int count = I();
        JavaKeyStoreObj r = new JavaKeyStoreObj();
        for (int i = 0; i < count; i++)
        {
            int tag = I();
            string alias = U();
            p += 8;
            if (tag == 1)
            {
                KeyEntry e = new KeyEntry { Alias = alias, Protected = B(I()), Chain = new List<X509Certificate2>() };
                int n = I();
                for (int j = 0; j < n; j++) e.Chain.Add(Cert());
                r.Keys.Add(e);
            }
            else if (tag == 2) r.Trusted.Add((alias, Cert()));
            else throw new CryptographicException("Keystore entry type " + tag + " is not a JKS entry (JCEKS secret keys are not read).");
        }
        return r;
    }

    public static bool Same(string a, string b, bool caseSensitive) => string.Equals(a, b, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);

    public KeyEntry KeyNamed(string alias, bool cs) => Keys.FirstOrDefault(k => Same(k.Alias, alias, cs)) ?? throw new KeyNotFoundException("No private key entry has the alias \"" + alias + "\".");

    public void AddJwkSet(string password, JsonObject set)
    {
        if (set?["keys"] is not JsonArray keys) throw new CryptographicException("The JWK set has no \"keys\" array.");
        int i = 0;
        foreach (JsonObject jwk in keys.OfType<JsonObject>())
        {
            string alias = (string)jwk["kid"] ?? "key" + (++i);
            if ((string)jwk["kty"] == "oct")
            {
                Secrets.Add(new SecretEntry { Alias = alias, Key = Enc.Decode((string)jwk["k"], "base64url"), Algorithm = (string)jwk["alg"] ?? "AES", Password = password });
                continue;
            }
            List<X509Certificate2> chain = (jwk["x5c"] as JsonArray)?.Select(n => X509CertificateLoader.LoadCertificate(Convert.FromBase64String((string)n))).ToList();
            if (jwk["d"] != null)
            {
                if (chain == null || chain.Count == 0) throw new CryptographicException("The private JWK \"" + alias + "\" has no x5c chain, which a keystore entry needs.");
                AddKey(alias, Jwk.ToKey(jwk), chain, password);
            }
            else if (chain != null && chain.Count > 0) Trusted.Add((alias, chain[0]));
        }
    }

    /// <summary>Key pairs (with password) and certificates as a JWK set; secret keys are left out.</summary>
    public string JwkSet(string password)
    {
        JsonArray keys = new JsonArray();
        JsonArray X5c(IEnumerable<X509Certificate2> chain) => new JsonArray(chain.Select(c => (JsonNode)Convert.ToBase64String(c.RawData)).ToArray());
        foreach (KeyEntry e in Keys)
        {
            JsonObject j = Jwk.FromKey(string.IsNullOrEmpty(password) ? Pki.PublicOf(e.Chain[0]) : Unprotect(e, password), !string.IsNullOrEmpty(password));
            j["kid"] = e.Alias;
            j["x5c"] = X5c(e.Chain);
            keys.Add(j);
        }
        foreach ((string alias, X509Certificate2 c) in Trusted)
        {
            JsonObject j = Jwk.FromKey(Pki.PublicOf(c), false);
            j["kid"] = alias;
            j["x5c"] = X5c(new[] { c });
            keys.Add(j);
        }
        return new JsonObject { ["keys"] = keys }.ToJsonString();
    }

    public CertKeys Contents(string password)
    {
        CertKeys items = new CertKeys();
        foreach (KeyEntry e in Keys)
        {
            items.AddKey(Unprotect(e, password));
            e.Chain.ForEach(items.AddCert);
        }
        Trusted.ForEach(t => items.AddCert(t.Cert));
        return items;
    }
}

/// <summary>JSON Web Keys (RFC 7517) for RSA and EC keys.</summary>
public static class Jwk
{
    static string B(byte[] b) => Enc.Encode(b, "base64url");

    static byte[] D(JsonObject j, string name) => Enc.Decode((string)j[name], "base64url");

    public static JsonObject FromKey(AsymmetricAlgorithm k, bool includePrivate)
    {
        if (k is RSA rsa)
        {
            RSAParameters p = rsa.ExportParameters(includePrivate);
            JsonObject j = new JsonObject { ["kty"] = "RSA", ["n"] = B(p.Modulus), ["e"] = B(p.Exponent) };
            if (includePrivate) { j["d"] = B(p.D); j["p"] = B(p.P); j["q"] = B(p.Q); j["dp"] = B(p.DP); j["dq"] = B(p.DQ); j["qi"] = B(p.InverseQ); }
            return j;
        }
        if (k is ECDsa ec)
        {
            ECParameters p = ec.ExportParameters(includePrivate);
            string crv = p.Curve.Oid.FriendlyName switch { "nistP256" or "ECDSA_P256" => "P-256", "nistP384" or "ECDSA_P384" => "P-384", "nistP521" or "ECDSA_P521" => "P-521", _ => p.Curve.Oid.Value switch { "1.2.840.10045.3.1.7" => "P-256", "1.3.132.0.34" => "P-384", "1.3.132.0.35" => "P-521", _ => throw new CryptographicException("The curve has no JWK name.") } };
            JsonObject j = new JsonObject { ["kty"] = "EC", ["crv"] = crv, ["x"] = B(p.Q.X), ["y"] = B(p.Q.Y) };
            if (includePrivate) j["d"] = B(p.D);
            return j;
        }
        throw new CryptographicException("Only RSA and EC keys have a JWK form here.");
    }

    public static AsymmetricAlgorithm ToKey(JsonObject j)
    {
        switch ((string)j["kty"])
        {
            case "RSA":
                RSAParameters rp = new RSAParameters { Modulus = D(j, "n"), Exponent = D(j, "e") };
                if (j["d"] != null) { rp.D = D(j, "d"); rp.P = D(j, "p"); rp.Q = D(j, "q"); rp.DP = D(j, "dp"); rp.DQ = D(j, "dq"); rp.InverseQ = D(j, "qi"); }
                RSA rsa = RSA.Create();
                rsa.ImportParameters(rp);
                return rsa;
            case "EC":
                ECCurve curve = (string)j["crv"] switch { "P-256" => ECCurve.NamedCurves.nistP256, "P-384" => ECCurve.NamedCurves.nistP384, "P-521" => ECCurve.NamedCurves.nistP521, string c => throw new CryptographicException("Unsupported curve " + c + ".") };
                ECParameters ep = new ECParameters { Curve = curve, Q = new ECPoint { X = D(j, "x"), Y = D(j, "y") }, D = j["d"] == null ? null : D(j, "d") };
                ECDsa ec = ECDsa.Create();
                ec.ImportParameters(ep);
                return ec;
            default:
                throw new CryptographicException("Unsupported JWK key type \"" + (string)j["kty"] + "\".");
        }
    }
}

public static class JavaKeyStoreExports
{
    static JavaKeyStoreObj O(IntPtr h) => H.Get<JavaKeyStoreObj>(h);

    static int R(IntPtr h, Func<JavaKeyStoreObj, bool> f) => H.Run<JavaKeyStoreObj>(h, f);

    static T At<T>(List<T> list, int i, string what) =>
        i >= 0 && i < list.Count ? list[i] : throw new ArgumentOutOfRangeException(nameof(i), "No " + what + " at index " + i + ".");

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_CreateW")]
    static IntPtr Create() => H.New(new JavaKeyStoreObj());

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getNumPrivateKeysW")]
    static int GetNumPrivateKeys(IntPtr h) => O(h).Keys.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getNumSecretKeysW")]
    static int GetNumSecretKeys(IntPtr h) => O(h).Secrets.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getNumTrustedCertsW")]
    static int GetNumTrustedCerts(IntPtr h) => O(h).Trusted.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getRequireCompleteChainW")]
    static int GetRequireCompleteChain(IntPtr h) => H.B(O(h).RequireCompleteChain);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putRequireCompleteChainW")]
    static void PutRequireCompleteChain(IntPtr h, int v) => O(h).RequireCompleteChain = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getVerifyKeyedDigestW")]
    static int GetVerifyKeyedDigest(IntPtr h) => H.B(O(h).VerifyKeyedDigest);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putVerifyKeyedDigestW")]
    static void PutVerifyKeyedDigest(IntPtr h, int v) => O(h).VerifyKeyedDigest = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    /// <summary>Each key of the PFX becomes an entry (alias, alias2, ...) with its chain.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_AddPfxW")]
    static int AddPfx(IntPtr h, IntPtr pfx, IntPtr alias, IntPtr password) => R(h, o =>
    {
        CertKeys items = H.Get<PfxObj>(pfx)?.Items;
        if (items == null || items.Keys.Count == 0) return o.Fail("The PFX holds no private key.");
        string a = H.S(alias), pw = H.S(password);
        for (int i = 0; i < items.Keys.Count; i++) o.AddKey(i == 0 ? a : a + (i + 1), items.Keys[i], items.ChainOf(items.Keys[i]), pw);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_AddPrivateKeyW")]
    static int AddPrivateKey(IntPtr h, IntPtr cert, IntPtr alias, IntPtr password) => R(h, o =>
    {
        CertObj c = H.Get<CertObj>(cert);
        if (c?.Key == null) return o.Fail("The certificate has no private key.");
        o.AddKey(H.S(alias), c.Key, c.Chain(), H.S(password));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_AddSecretKeyW")]
    static int AddSecretKey(IntPtr h, IntPtr encodedKeyBytes, IntPtr encoding, IntPtr algorithm, IntPtr alias, IntPtr password) => R(h, o =>
    {
        o.Secrets.Add(new JavaKeyStoreObj.SecretEntry { Key = Enc.Decode(H.S(encodedKeyBytes), H.S(encoding)), Algorithm = H.S(algorithm), Alias = H.S(alias), Password = H.S(password) ?? "" });
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_AddTrustedCertW")]
    static int AddTrustedCert(IntPtr h, IntPtr cert, IntPtr alias) => R(h, o =>
    {
        CertObj c = H.Get<CertObj>(cert);
        if (c?.Cert == null) return o.Fail("No certificate was given.");
        o.Trusted.RemoveAll(t => JavaKeyStoreObj.Same(t.Alias, H.S(alias), false));
        o.Trusted.Add((H.S(alias), Pki.Plain(c.Cert)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ChangePasswordW")]
    static int ChangePassword(IntPtr h, int index, IntPtr oldPassword, IntPtr newPassword) => R(h, o =>
    {
        JavaKeyStoreObj.KeyEntry e = At(o.Keys, index, "private key");
        AsymmetricAlgorithm k = JavaKeyStoreObj.Unprotect(e, H.S(oldPassword));
        int pos = o.Keys.IndexOf(e);
        o.AddKey(e.Alias, k, e.Chain, H.S(newPassword));
        JavaKeyStoreObj.KeyEntry n = o.Keys[o.Keys.Count - 1];
        o.Keys.RemoveAt(o.Keys.Count - 1);
        o.Keys.Insert(pos, n);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_FindCertChainW")]
    static IntPtr FindCertChain(IntPtr h, IntPtr alias, int caseSensitive) =>
        H.NewObj<JavaKeyStoreObj>(h, o => new CertChainObj { Certs = o.KeyNamed(H.S(alias), caseSensitive != 0).Chain.ToList() });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_FindPrivateKeyW")]
    static IntPtr FindPrivateKey(IntPtr h, IntPtr password, IntPtr alias, int caseSensitive) =>
        H.NewObj<JavaKeyStoreObj>(h, o => new PrivateKeyObj { Key = JavaKeyStoreObj.Unprotect(o.KeyNamed(H.S(alias), caseSensitive != 0), H.S(password)) });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_FindTrustedCertW")]
    static IntPtr FindTrustedCert(IntPtr h, IntPtr alias, int caseSensitive) => H.NewObj<JavaKeyStoreObj>(h, o =>
    {
        string a = H.S(alias);
        foreach ((string al, X509Certificate2 c) in o.Trusted)
            if (JavaKeyStoreObj.Same(al, a, caseSensitive != 0)) return CertObj.Of(c, null);
        return Pki.None(o, "No trusted certificate has the alias \"" + a + "\".");
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_GetCertChainW")]
    static IntPtr GetCertChain(IntPtr h, int index) => H.NewObj<JavaKeyStoreObj>(h, o => new CertChainObj { Certs = At(o.Keys, index, "private key").Chain.ToList() });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_GetPrivateKeyW")]
    static IntPtr GetPrivateKey(IntPtr h, IntPtr password, int index) =>
        H.NewObj<JavaKeyStoreObj>(h, o => new PrivateKeyObj { Key = JavaKeyStoreObj.Unprotect(At(o.Keys, index, "private key"), H.S(password)) });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getPrivateKeyAliasW")]
    static IntPtr GetPrivateKeyAlias(IntPtr h, int index) => H.Str<JavaKeyStoreObj>(h, o => At(o.Keys, index, "private key").Alias);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getSecretKeyW")]
    static IntPtr GetSecretKey(IntPtr h, IntPtr password, int index, IntPtr encoding) => H.Str<JavaKeyStoreObj>(h, o =>
    {
        JavaKeyStoreObj.SecretEntry e = At(o.Secrets, index, "secret key");
        if (e.Password != (H.S(password) ?? "")) return Pki.NoText(o, "Wrong password for the secret key \"" + e.Alias + "\".");
        return Enc.Encode(e.Key, H.S(encoding));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getSecretKeyAliasW")]
    static IntPtr GetSecretKeyAlias(IntPtr h, int index) => H.Str<JavaKeyStoreObj>(h, o => At(o.Secrets, index, "secret key").Alias);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_GetTrustedCertW")]
    static IntPtr GetTrustedCert(IntPtr h, int index) => H.NewObj<JavaKeyStoreObj>(h, o => CertObj.Of(At(o.Trusted, index, "trusted certificate").Cert, null));

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getTrustedCertAliasW")]
    static IntPtr GetTrustedCertAlias(IntPtr h, int index) => H.Str<JavaKeyStoreObj>(h, o => At(o.Trusted, index, "trusted certificate").Alias);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_LoadBdW")]
    static int LoadBd(IntPtr h, IntPtr password, IntPtr bd) => R(h, o => o.Load(H.S(password), H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_LoadBinaryW")]
    static int LoadBinary(IntPtr h, IntPtr password, IntPtr jksData) => R(h, o => o.Load(H.S(password), H.In(jksData)));

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_LoadEncodedW")]
    static int LoadEncoded(IntPtr h, IntPtr password, IntPtr jksEncData, IntPtr encoding) => R(h, o => o.Load(H.S(password), Enc.Decode(H.S(jksEncData), H.S(encoding))));

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_LoadFileW")]
    static int LoadFile(IntPtr h, IntPtr password, IntPtr path) => R(h, o => o.Load(H.S(password), File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_LoadJwkSetW")]
    static int LoadJwkSet(IntPtr h, IntPtr password, IntPtr jwkSet) => R(h, o => { o.AddJwkSet(H.S(password), H.Get<JsonObjectObj>(jwkSet)?.Node); return true; });

    /// <summary>entryType 1 is a private key, 2 a secret key, 3 a trusted certificate.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_RemoveEntryW")]
    static int RemoveEntry(IntPtr h, int entryType, int index) => R(h, o =>
    {
        switch (entryType)
        {
            case 1: o.Keys.Remove(At(o.Keys, index, "private key")); return true;
            case 2: o.Secrets.Remove(At(o.Secrets, index, "secret key")); return true;
            case 3: o.Trusted.RemoveAt(o.Trusted.IndexOf(At(o.Trusted, index, "trusted certificate"))); return true;
            default: return o.Fail("entryType must be 1 (private key), 2 (secret key) or 3 (trusted certificate).");
        }
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_SetAliasW")]
    static int SetAlias(IntPtr h, int entryType, int index, IntPtr alias) => R(h, o =>
    {
        string a = H.S(alias);
        switch (entryType)
        {
            case 1: At(o.Keys, index, "private key").Alias = a; return true;
            case 2: At(o.Secrets, index, "secret key").Alias = a; return true;
            case 3: o.Trusted[index] = (a, At(o.Trusted, index, "trusted certificate").Cert); return true;
            default: return o.Fail("entryType must be 1 (private key), 2 (secret key) or 3 (trusted certificate).");
        }
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToBinaryW")]
    static int ToBinary(IntPtr h, IntPtr password, IntPtr outData) => H.Bytes<JavaKeyStoreObj>(h, outData, o => o.ToBinary(H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_toEncodedStringW")]
    static IntPtr ToEncodedString(IntPtr h, IntPtr password, IntPtr encoding) => H.Str<JavaKeyStoreObj>(h, o => Enc.Encode(o.ToBinary(H.S(password)), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToFileW")]
    static int ToFile(IntPtr h, IntPtr password, IntPtr path) => R(h, o => { File.WriteAllBytes(H.S(path), o.ToBinary(H.S(password))); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToJwkSetW")]
    static int ToJwkSet(IntPtr h, IntPtr password, IntPtr sbJwkSet) => R(h, o =>
    {
        string s = o.JwkSet(H.S(password));
        H.Get<StringBuilderObj>(sbJwkSet).Text.Append(s);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToPemW")]
    static IntPtr ToPem(IntPtr h, IntPtr password) => H.NewObj<JavaKeyStoreObj>(h, o => new PemObj { Items = o.Contents(H.S(password)) });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToPfxW")]
    static IntPtr ToPfx(IntPtr h, IntPtr password) => H.NewObj<JavaKeyStoreObj>(h, o => new PfxObj { Items = o.Contents(H.S(password)) });

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_UseCertVaultW")]
    static int UseCertVault(IntPtr h, IntPtr vault) => R(h, o => (o.Vault = H.Get<XmlCertVaultObj>(vault)) != null || o.Fail("No vault was given."));
}
