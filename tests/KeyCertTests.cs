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
}
