using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Keys and certificates: PrivateKey, PublicKey, Rsa, Dsa, Ecc, Dh, SshKey, Asn, Pem, Pfx, JavaKeyStore, Csr, Cert, CertChain, TrustedRoots, CertStore.</summary>
public class KeyCertTests
{
    // PrivateKey, PublicKey, Rsa, Dsa, Ecc, Dh, SshKey, Asn

    /// <summary>One openssl-made 2048-bit RSA key for the class: key.pem (PKCS#8), rsa.pem (traditional), pub.pem, pub.der.</summary>
    static readonly Lazy<string> RsaDir = new Lazy<string>(() =>
    {
        string d = StandIn.TempDir();
        StandIn.Sh("openssl", $"genpkey -algorithm RSA -pkeyopt rsa_keygen_bits:2048 -out {d}/key.pem");
        StandIn.Sh("openssl", $"pkey -in {d}/key.pem -traditional -out {d}/rsa.pem");
        StandIn.Sh("openssl", $"pkey -in {d}/key.pem -pubout -out {d}/pub.pem");
        StandIn.Sh("openssl", $"pkey -in {d}/key.pem -pubout -outform DER -out {d}/pub.der");
        return d;
    });

    static string F(string name) => Path.Combine(RsaDir.Value, name);

    [Fact]
    public void PrivateKey_LoadsOpensslKeyExportsPkcs8AndRoundTripsEncrypted()
    {
        PrivateKey k = new PrivateKey();
        Assert.True(k.LoadPem(File.ReadAllText(F("rsa.pem"))), k.LastErrorText);
        Assert.Equal(2048, k.BitLength);
        Assert.Equal("rsa", k.KeyType);
        Assert.Equal(File.ReadAllText(F("key.pem")), k.GetPkcs8Pem());

        // RFC 7638 thumbprint computed here from openssl's modulus.
        byte[] n = Convert.FromHexString(StandIn.Sh("openssl", $"rsa -in {F("key.pem")} -modulus -noout").Trim().Split('=')[1]);
        string json = "{\"e\":\"AQAB\",\"kty\":\"RSA\",\"n\":\"" + B64Url(n) + "\"}";
        string thumb = B64Url(SHA256.HashData(Encoding.UTF8.GetBytes(json)));
        Assert.Equal(thumb, k.GetJwkThumbprint("SHA256"));

        k.Pkcs8EncryptAlg = "aes256";
        string enc = k.GetPkcs8EncryptedPem("pw");
        Assert.StartsWith("-----BEGIN ENCRYPTED PRIVATE KEY-----", enc);
        File.WriteAllText(F("enc.pem"), enc);
        Assert.Contains(":aes-256-cbc", StandIn.Sh("openssl", $"asn1parse -in {F("enc.pem")}"));
        Assert.Equal(File.ReadAllText(F("key.pem")), StandIn.Sh("openssl", $"pkey -in {F("enc.pem")} -passin pass:pw"));
        PrivateKey k2 = new PrivateKey();
        Assert.True(k2.LoadEncryptedPem(enc, "pw"), k2.LastErrorText);
        Assert.Equal(thumb, k2.GetJwkThumbprint("SHA256"));
    }

    static string B64Url(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    [Fact]
    public void PublicKey_LoadsOpensslPemAndGivesOpensslsDer()
    {
        PublicKey p = new PublicKey();
        Assert.True(p.LoadFromString(File.ReadAllText(F("pub.pem"))), p.LastErrorText);
        Assert.Equal("rsa", p.KeyType);
        Assert.Equal(2048, p.KeySize);
        Assert.Equal(File.ReadAllBytes(F("pub.der")), p.GetDer(false));
        Assert.Equal(File.ReadAllText(F("pub.pem")), p.GetPem(false));
        string pkcs1 = p.GetPem(true);
        Assert.StartsWith("-----BEGIN RSA PUBLIC KEY-----", pkcs1);
        File.WriteAllText(F("pkcs1.pem"), pkcs1);
        StandIn.Sh("openssl", $"rsa -RSAPublicKey_in -in {F("pkcs1.pem")} -pubout -outform DER -out {F("pkcs1.der")}");
        Assert.Equal(File.ReadAllBytes(F("pub.der")), File.ReadAllBytes(F("pkcs1.der")));
    }

    [Fact]
    public void Rsa_EncryptsAndSignsWhatOpensslVerifies()
    {
        Rsa r = new Rsa();
        StandIn.Unlocked(r, r.getImpl());
        Assert.True(r.GenerateKey(2048), r.LastErrorText);
        Assert.Equal(2048, r.NumBits);
        string enc = r.EncryptStringENC("secret text", false);
        Assert.Equal("secret text", r.DecryptStringENC(enc, true));

        string sig = r.SignStringENC("hello", "sha256");
        Assert.True(r.VerifyStringENC("hello", "sha256", sig));
        Assert.False(r.VerifyStringENC("hello!", "sha256", sig));
        string d = StandIn.TempDir();
        File.WriteAllText(Path.Combine(d, "data"), "hello");
        File.WriteAllBytes(Path.Combine(d, "sig"), Convert.FromBase64String(sig));
        File.WriteAllText(Path.Combine(d, "pub.pem"), r.ExportPublicKeyObj().GetPem(false));
        Assert.Contains("Verified OK", StandIn.Sh("openssl", $"dgst -sha256 -verify {d}/pub.pem -signature {d}/sig {d}/data"));
    }

    [Fact]
    public void Dsa_SignsAHashThatAPublicOnlyObjectAndOpensslVerify()
    {
        Dsa a = new Dsa();
        StandIn.Unlocked(a, a.getImpl());
        Assert.True(a.GenKey(1024), a.LastErrorText);
        string hash = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes("hello")));
        Assert.True(a.SetEncodedHash("hex", hash));
        Assert.True(a.SignHash(), a.LastErrorText);
        Assert.True(a.Verify(), a.LastErrorText);

        Dsa b = new Dsa();
        StandIn.Unlocked(b, b.getImpl());
        Assert.True(b.FromPublicPem(a.ToPublicPem()), b.LastErrorText);
        Assert.True(b.SetEncodedHash("hex", hash));
        Assert.True(b.SetEncodedSignature("base64", a.GetEncodedSignature("base64")));
        Assert.True(b.Verify(), b.LastErrorText);

        string d = StandIn.TempDir();
        File.WriteAllText(Path.Combine(d, "pub.pem"), a.ToPublicPem());
        File.WriteAllBytes(Path.Combine(d, "hash"), Convert.FromHexString(hash));
        File.WriteAllBytes(Path.Combine(d, "sig"), a.Signature);
        Assert.Contains("Signature Verified Successfully",
            StandIn.Sh("openssl", $"pkeyutl -verify -pubin -inkey {d}/pub.pem -in {d}/hash -sigfile {d}/sig"));

        // A key printed unpadded, as python's format(x, 'x') does, here with an x of odd length; python signs "hello".
        string[] k = StandIn.Sh("/usr/bin/python3", "-c \"from cryptography.hazmat.primitives.asymmetric import dsa;from cryptography.hazmat.primitives import hashes;"
            + "pp=dsa.generate_parameters(1024);k=next(k for k in iter(pp.generate_private_key,0) if len(format(k.private_numbers().x,'x'))%2);"
            + "n=k.private_numbers();u=n.public_numbers;m=u.parameter_numbers;[print(format(v,'x')) for v in (m.p,m.q,m.g,n.x,u.y)];print(k.sign(b'hello',hashes.SHA1()).hex())\"").Split('\n');
        Assert.Equal(1, k[3].Length % 2);
        Dsa c = new Dsa(), v = new Dsa();
        StandIn.Unlocked(c, c.getImpl());
        StandIn.Unlocked(v, v.getImpl());
        Assert.True(v.SetPubKeyExplicit(20, k[0], k[1], k[2], k[4]), v.LastErrorText);
        Assert.True(v.SetEncodedHash("hex", hash));
        Assert.True(v.SetEncodedSignature("hex", k[5]));
        Assert.True(v.Verify(), v.LastErrorText);
        Assert.True(c.SetKeyExplicit(20, k[0], k[1], k[2], k[3]), c.LastErrorText);
        Assert.True(c.SetEncodedHash("hex", hash));
        Assert.True(c.SignHash(), c.LastErrorText);
        Assert.True(v.SetEncodedSignature("base64", c.GetEncodedSignature("base64")));
        Assert.True(v.Verify(), v.LastErrorText);
    }

    [Fact]
    public void Ecc_SignsVerifiesAndAgreesOnASharedSecret()
    {
        Ecc ecc = new Ecc();
        Prng prng = new Prng();
        PrivateKey a = ecc.GenEccKey("secp256r1", prng), b = ecc.GenEccKey("secp256r1", prng);
        Assert.NotNull(a);
        Assert.Equal("ecc", a.KeyType);
        string hash = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes("hello")));
        string sig = ecc.SignHashENC(hash, "base64", a, prng);
        Assert.Equal(1, ecc.VerifyHashENC(hash, sig, "base64", a.GetPublicKey()));
        string other = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes("hullo")));
        Assert.Equal(0, ecc.VerifyHashENC(other, sig, "base64", a.GetPublicKey()));

        string ab = ecc.SharedSecretENC(a, b.GetPublicKey(), "hex"), ba = ecc.SharedSecretENC(b, a.GetPublicKey(), "hex");
        Assert.Equal(64, ab.Length);
        Assert.Equal(ab, ba);
    }

    [Fact]
    public void Dh_BothSidesFindTheSameKey()
    {
        Dh a = new Dh(), b = new Dh();
        StandIn.Unlocked(a, a.getImpl());
        StandIn.Unlocked(b, b.getImpl());
        a.UseKnownPrime(2);
        Assert.Equal(256, a.P.Length);
        Assert.True(b.SetPG(a.P, a.G), b.LastErrorText);
        string ea = a.CreateE(256), eb = b.CreateE(256);
        Assert.NotEqual(ea, eb);
        string k = a.FindK(eb);
        Assert.NotNull(k);
        Assert.Equal(k, b.FindK(ea));
        // A peer that prints its E unpadded, as python's format(e, 'x') does, here of odd length.
        string[] peer = StandIn.Sh("/usr/bin/python3", $"-c \"import sys;p=int(sys.argv[1],16);e=int(sys.argv[2],16);y=next(y for y in range(1100,9999) if len(format(pow({a.G},y,p),'x'))%2);"
            + $"print(format(pow({a.G},y,p),'x'));print(format(pow(e,y,p),'X'))\" {a.P} {ea}").Split('\n');
        Assert.Equal(1, peer[0].Length % 2);
        Assert.Equal(peer[1], a.FindK(peer[0]).TrimStart('0'));
    }

    [Fact]
    public void SshKey_RoundTripsOpenSshFormatsThatSshKeygenReads()
    {
        SshKey k = new SshKey();
        Assert.True(k.GenerateRsaKey(2048, 65537), k.LastErrorText);
        k.Comment = "me@test";
        string pub = k.ToOpenSshPublicKey();
        Assert.StartsWith("ssh-rsa ", pub);
        string priv = k.ToOpenSshPrivateKey(false);
        SshKey k2 = new SshKey();
        Assert.True(k2.FromOpenSshPrivateKey(priv), k2.LastErrorText);
        Assert.Equal(k.GenFingerprint(), k2.GenFingerprint());
        Assert.Equal("me@test", k2.Comment);

        string d = StandIn.TempDir(), f = Path.Combine(d, "id_rsa");
        File.WriteAllText(f, priv);
        File.SetUnixFileMode(f, UnixFileMode.UserRead | UnixFileMode.UserWrite);
        Assert.Equal(pub.Split(' ')[1], StandIn.Sh("ssh-keygen", $"-y -f {f}").Split(' ')[1]);
        Assert.Contains(k.GenFingerprint().Split(' ')[2], StandIn.Sh("ssh-keygen", $"-l -E md5 -f {f}"));
    }

    [Fact]
    public void Asn_BuildsDerThatOpensslParsesAndReadsItBack()
    {
        Asn root = new Asn();
        Asn seq = root.AppendSequenceR();
        Assert.True(seq.AppendInt(42));
        Assert.True(seq.AppendOid("1.2.840.113549.1.1.1"));
        Assert.True(seq.AppendString("utf8", "hi"));
        string hex = seq.GetEncodedDer("hex");
        string d = StandIn.TempDir();
        File.WriteAllBytes(Path.Combine(d, "a.der"), Convert.FromHexString(hex));
        string parsed = StandIn.Sh("openssl", $"asn1parse -inform DER -in {d}/a.der");
        Assert.Contains("INTEGER           :2A", parsed);
        Assert.Contains(":rsaEncryption", parsed);
        Assert.Contains("UTF8STRING        :hi", parsed);

        Asn back = new Asn();
        Assert.True(back.LoadEncoded(hex, "hex"));
        Assert.Equal(3, back.NumSubItems);
        Assert.Equal(42, back.GetSubItem(0).IntValue);
        Assert.Equal("1.2.840.113549.1.1.1", back.GetSubItem(1).ContentStr);
        Assert.Equal("hi", back.GetSubItem(2).ContentStr);
    }

    [Fact]
    public void Keys_RefuseWrongPasswordsTamperedSignaturesAndTheLicence()
    {
        PrivateKey k = new PrivateKey();
        Assert.True(k.LoadPem(File.ReadAllText(F("key.pem"))));
        string enc = k.GetPkcs8EncryptedPem("pw");
        PrivateKey k2 = new PrivateKey();
        Assert.False(k2.LoadEncryptedPem(enc, "wrong"));
        Assert.Contains("wrong password", k2.LastErrorText);
        Assert.False(k2.LoadPem(enc));
        Assert.Contains("password is needed", k2.LastErrorText);

        Rsa r = new Rsa();
        StandIn.Unlocked(r, r.getImpl());
        Assert.True(r.ImportPrivateKeyObj(k));
        byte[] sig = r.SignString("hello", "sha256");
        sig[10] ^= 1;
        Assert.False(r.VerifyString("hello", "sha256", sig));
        Assert.Contains("does not verify", r.LastErrorText);

        Rsa locked = new Rsa();
        Assert.False(locked.UnlockComponent("anything"));
        Assert.False(locked.GenerateKey(1024));
        Assert.Contains("not unlocked", locked.LastErrorText);
        Dsa dsa = new Dsa();
        Assert.False(dsa.GenKey(1024));
        Assert.Contains("not unlocked", dsa.LastErrorText);
        Dh dh = new Dh();
        dh.UseKnownPrime(2);
        Assert.Null(dh.CreateE(256));
        Assert.Contains("not unlocked", dh.LastErrorText);
    }

    // Pem, Pfx, JavaKeyStore, Csr, Cert, CertChain, TrustedRoots, CertStore

    /// <summary>Made once with openssl: a CA, a leaf signed by it (leaf.key), leaf.pfx (password "pw") holding both, and another CA of the same name.</summary>
    static readonly Lazy<string> Pki = new Lazy<string>(() =>
    {
        string d = StandIn.TempDir();
        string Ossl(string args) => StandIn.Sh("openssl", args.Replace("@", d + "/"));
        Ossl("req -x509 -newkey rsa:2048 -nodes -keyout @ca.key -out @ca.pem -subj /CN=Test-CA/O=Test-Org/C=US -days 30");
        Ossl("req -newkey rsa:2048 -nodes -keyout @leaf.key -out @leaf.csr -subj /CN=leaf.test/O=Test-Org/C=US");
        Ossl("x509 -req -in @leaf.csr -CA @ca.pem -CAkey @ca.key -set_serial 4660 -out @leaf.pem -days 30");
        Ossl("pkcs12 -export -in @leaf.pem -inkey @leaf.key -certfile @ca.pem -out @leaf.pfx -passout pass:pw");
        Ossl("req -x509 -newkey rsa:2048 -nodes -keyout @other.key -out @other.pem -subj /CN=Test-CA/O=Test-Org/C=US -days 30");
        return d;
    });

    internal static string P(string name) => Path.Combine(Pki.Value, name);

    static string Ossl(string args) => StandIn.Sh("openssl", args.Replace("@", Pki.Value + "/"));

    [Fact]
    public void Cert_FieldsMatchOpensslAndPfxKeepsTheKey()
    {
        Cert c = new Cert();
        Assert.True(c.LoadFromFile(P("leaf.pem")));
        Assert.Equal("leaf.test", c.SubjectCN);
        Assert.Equal("Test-CA", c.IssuerCN);
        Assert.Equal(Ossl("x509 -in @leaf.pem -noout -serial").Trim().Split('=')[1], c.SerialNumber);
        Assert.Equal(Ossl("x509 -in @leaf.pem -noout -fingerprint -sha1").Trim().Split('=')[1].Replace(":", ""), c.Sha1Thumbprint);

        Cert withKey = new Cert();
        Assert.True(withKey.LoadPfxFile(P("leaf.pfx"), "pw"));
        Assert.True(c.SetPrivateKey(withKey.ExportPrivateKey()));
        string pfx = Path.Combine(StandIn.TempDir(), "out.pfx");
        Assert.True(c.ExportToPfxFile(pfx, "pw2", true));
        Assert.Contains("subject=CN=leaf.test", Ossl($"pkcs12 -in {pfx} -passin pass:pw2 -nokeys").Replace(" = ", "="));
        Cert back = new Cert();
        Assert.True(back.LoadPfxFile(pfx, "pw2"));
        Assert.True(back.HasPrivateKey());
        Assert.Equal(c.Sha1Thumbprint, back.Sha1Thumbprint);
    }

    [Fact]
    public void Cert_RefusesAWrongPfxPasswordAndAKeyThatIsNotItsOwn()
    {
        Cert c = new Cert();
        Assert.False(c.LoadPfxFile(P("leaf.pfx"), "wrong"));
        Assert.Contains("password", c.LastErrorText);
        Cert ca = new Cert();
        Assert.True(ca.LoadFromFile(P("ca.pem")));
        Assert.True(c.LoadPfxFile(P("leaf.pfx"), "pw"));
        Assert.False(ca.SetPrivateKey(c.ExportPrivateKey()));
        Assert.Contains("does not match", ca.LastErrorText);
    }

    [Fact]
    public void Pem_LoadsCertAndKeyAndMakesAPfxThatOpensslReads()
    {
        Pem pem = new Pem();
        Assert.True(pem.LoadPem(File.ReadAllText(P("leaf.pem")) + File.ReadAllText(P("leaf.key")), ""));
        Assert.Equal(1, pem.NumCerts);
        Assert.Equal(1, pem.NumPrivateKeys);
        Assert.Equal("leaf.test", pem.GetCert(0).SubjectCN);
        Assert.Equal(2048, pem.GetPrivateKey(0).BitLength);
        Assert.Contains("-----BEGIN CERTIFICATE-----", pem.ToPem());
        string pfx = Path.Combine(StandIn.TempDir(), "pem.pfx");
        Assert.True(pem.ToPfx().ToFile("pw", pfx));
        string dump = Ossl($"pkcs12 -in {pfx} -passin pass:pw -nodes");
        Assert.Contains("-----BEGIN PRIVATE KEY-----", dump);
        Assert.Contains("CN=leaf.test", dump.Replace(" = ", "="));
    }

    [Fact]
    public void Pfx_LoadsOpensslsPfxAndWritesOneOpensslReads()
    {
        Pfx pfx = new Pfx();
        Assert.True(pfx.LoadPfxFile(P("leaf.pfx"), "pw"));
        Assert.Equal(2, pfx.NumCerts);
        Assert.Equal(1, pfx.NumPrivateKeys);
        Assert.True(pfx.GetCert(0).HasPrivateKey());
        string p2 = Path.Combine(StandIn.TempDir(), "two.pfx");
        Assert.True(pfx.ToFile("pw2", p2));
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(Ossl($"pkcs12 -in {p2} -passin pass:pw2 -nokeys"), "BEGIN CERTIFICATE").Count);
    }

    [Fact]
    public void JavaKeyStore_WritesAKeystoreThatKeytoolListsAndReadsItBack()
    {
        JavaKeyStore jks = new JavaKeyStore();
        StandIn.Unlocked(jks, jks.getImpl());
        Cert ca = new Cert();
        Assert.True(ca.LoadFromFile(P("ca.pem")));
        Assert.True(jks.AddTrustedCert(ca, "CA"));
        Assert.True(jks.AddTrustedCert(ca, "ca"));
        Pfx pfx = new Pfx();
        Assert.True(pfx.LoadPfxFile(P("leaf.pfx"), "pw"));
        Assert.True(jks.AddPfx(pfx, "k", "pw"));
        string path = Path.Combine(StandIn.TempDir(), "store.jks");
        Assert.True(jks.ToFile("changeit", path));
        string list = StandIn.Sh("keytool", $"-list -keystore {path} -storepass changeit -storetype JKS");
        Assert.Contains("ca, ", list);
        Assert.Contains("k, ", list);

        JavaKeyStore back = new JavaKeyStore();
        StandIn.Unlocked(back, back.getImpl());
        Assert.True(back.LoadFile("changeit", path));
        Assert.Equal(1, back.NumTrustedCerts);
        Assert.Equal("ca", back.GetTrustedCertAlias(0));
        Assert.Equal(2048, back.GetPrivateKey("pw", 0).BitLength);
        Assert.Null(back.GetPrivateKey("wrong", 0));
        Assert.False(back.LoadFile("wrong", path));
        Assert.Contains("keyed digest", back.LastErrorText);
    }

    [Fact]
    public void JavaKeyStore_RefusesWhileLocked()
    {
        JavaKeyStore jks = new JavaKeyStore();
        Assert.False(jks.UnlockComponent("anything"));
        Assert.False(jks.LoadFile("changeit", P("ca.pem")));
        Assert.Contains("not unlocked", jks.LastErrorText);
    }

    [Fact]
    public void Csr_MakesARequestThatOpensslVerifiesAndReadsItBack()
    {
        PrivateKey key = new PrivateKey();
        Assert.True(key.LoadPemFile(P("leaf.key")));
        Csr csr = new Csr();
        csr.CommonName = "csr.test";
        csr.Country = "US";
        csr.Company = "Test-Org";
        string pem = csr.GenCsrPem(key);
        string csrPath = Path.Combine(StandIn.TempDir(), "req.csr");
        File.WriteAllText(csrPath, pem);
        string text = StandIn.Sh("openssl", $"req -in {csrPath} -verify -noout -subject").Replace(" = ", "=");
        Assert.Contains("CN=csr.test", text);
        Csr back = new Csr();
        Assert.True(back.LoadCsrPem(pem));
        Assert.Equal("csr.test", back.CommonName);
        Assert.Equal("Test-Org", back.Company);
        // A request whose signed part was changed no longer verifies.
        byte[] der = Convert.FromBase64String(string.Concat(pem.Split('\n').Where(l => !l.StartsWith("-----"))));
        der[der.Length - 10] ^= 1;
        Assert.False(back.LoadCsrPem("-----BEGIN CERTIFICATE REQUEST-----\n" + Convert.ToBase64String(der) + "\n-----END CERTIFICATE REQUEST-----\n"));
    }

    [Fact]
    public void CertChain_VerifiesSignaturesAndTrustsOnlyTheLoadedRoot()
    {
        string B64(string f) => Convert.ToBase64String(Convert.FromBase64String(string.Concat(File.ReadAllLines(P(f)).Where(l => !l.StartsWith("-----")))));
        JsonObject jwk = new JsonObject();
        Assert.True(jwk.Load("{\"kty\":\"RSA\",\"x5c\":[\"" + B64("leaf.pem") + "\",\"" + B64("ca.pem") + "\"]}"));
        CertChain chain = new CertChain();
        Assert.True(chain.LoadX5C(jwk));
        Assert.Equal(2, chain.NumCerts);
        Assert.True(chain.VerifyCertSignatures());
        Assert.True(chain.ReachesRoot);

        TrustedRoots roots = new TrustedRoots();
        Assert.False(chain.IsRootTrusted(roots));
        Assert.True(roots.LoadCaCertsPem(P("ca.pem")));
        Assert.Equal(1, roots.NumCerts);
        Assert.True(chain.IsRootTrusted(roots));
        Assert.True(roots.Activate());
        Cert leaf = new Cert();
        Assert.True(leaf.LoadFromFile(P("leaf.pem")));
        Assert.True(leaf.TrustedRoot);
        Assert.True(roots.Deactivate());

        // The leaf followed by a CA that did not sign it: the signature check fails.
        Assert.True(jwk.Load("{\"x5c\":[\"" + B64("leaf.pem") + "\",\"" + B64("other.pem") + "\"]}"));
        Assert.True(chain.LoadX5C(jwk));
        Assert.False(chain.VerifyCertSignatures());
    }

    [Fact]
    public void CertStore_FindsCertificatesLoadedFromPem()
    {
        string both = Path.Combine(StandIn.TempDir(), "both.pem");
        File.WriteAllText(both, File.ReadAllText(P("leaf.pem")) + File.ReadAllText(P("ca.pem")));
        CertStore store = new CertStore();
        Assert.True(store.LoadPemFile(both));
        Assert.Equal(2, store.NumCertificates);
        Assert.Equal("Test-CA", store.FindCertBySubjectCN("test-ca").SubjectCN);
        string thumb = Ossl("x509 -in @ca.pem -noout -fingerprint -sha1").Trim().Split('=')[1];
        Assert.Equal("Test-CA", store.FindCertBySha1Thumbprint(thumb).SubjectCN);
        Assert.Equal("Test-CA", store.GetCertificate(1).SubjectCN);
        Assert.Null(store.FindCertBySubjectCN("nobody"));
    }
}
