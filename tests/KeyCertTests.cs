using System;
using System.IO;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group E of JOBS.md: keys and certificates.</summary>
public class KeyCertTests
{
    // PrivateKey, PublicKey, Rsa, Dsa, Ecc, Dh, SshKey, Asn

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
