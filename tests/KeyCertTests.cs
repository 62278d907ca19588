using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group E of JOBS.md: keys and certificates.</summary>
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

    // Pem, Pfx, JavaKeyStore, Csr, Cert, CertChain, TrustedRoots, CertStore

    /// <summary>Made once with openssl: a CA, a leaf signed by it (leaf.key), and leaf.pfx (password "pw") holding both.</summary>
    static readonly Lazy<string> Pki = new Lazy<string>(() =>
    {
        string d = StandIn.TempDir();
        string Ossl(string args) => StandIn.Sh("openssl", args.Replace("@", d + "/"));
        Ossl("req -x509 -newkey rsa:2048 -nodes -keyout @ca.key -out @ca.pem -subj /CN=Test-CA/O=Test-Org/C=US -days 30");
        Ossl("req -newkey rsa:2048 -nodes -keyout @leaf.key -out @leaf.csr -subj /CN=leaf.test/O=Test-Org/C=US");
        Ossl("x509 -req -in @leaf.csr -CA @ca.pem -CAkey @ca.key -set_serial 4660 -out @leaf.pem -days 30");
        Ossl("pkcs12 -export -in @leaf.pem -inkey @leaf.key -certfile @ca.pem -out @leaf.pfx -passout pass:pw");
        return d;
    });

    static string P(string name) => Path.Combine(Pki.Value, name);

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
}
