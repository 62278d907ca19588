using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Signatures, tokens and sign-in messages: Jws, Jwt, Jwe, XmlDSigGen, XmlDSig, Dkim, OAuth1, OAuth2, AuthAzureSAS, Ntlm and Crypt2 with certificates.</summary>
public class SignatureTokenTests
{
    // Jws, Jwt, Jwe, XmlDSigGen, XmlDSig, Dkim, OAuth1, OAuth2, AuthAzureSAS, Ntlm

    static JsonObject JsonOf(string json)
    {
        JsonObject j = new JsonObject();
        Assert.True(j.Load(json));
        return j;
    }

    /// <summary>
    /// Unpadded base64url. A 32-byte HMAC gives 44 base64 characters ending in one '=', which
    /// leaves 43.
    /// </summary>
    static string B64Url(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    [Fact]
    public void Jws_Hs256CreatesAndValidates()
    {
        Jws jws = new Jws();
        Assert.True(jws.SetProtectedHeader(0, JsonOf("{\"alg\":\"HS256\"}")));
        Assert.True(jws.SetMacKey(0, "secret", "ascii"));
        Assert.True(jws.SetPayload("hello", "utf-8", false));
        string s = jws.CreateJws();
        string[] p = s.Split('.');
        // The signing input is the ASCII of header "." payload; recomputing it with .NET checks
        // the signature independently of the library.
        Assert.Equal(B64Url(HMACSHA256.HashData(Encoding.ASCII.GetBytes("secret"), Encoding.ASCII.GetBytes(p[0] + "." + p[1]))), p[2]);

        Jws v = new Jws();
        Assert.True(v.LoadJws(s));
        Assert.True(v.SetMacKey(0, "secret", "ascii"));
        Assert.Equal(1, v.Validate(0));
        Assert.Equal("hello", v.GetPayload("utf-8"));
        Assert.Equal("HS256", v.GetProtectedHeader(0).StringOf("alg"));

        // Tampered payload, then the wrong key.
        Assert.True(v.LoadJws(p[0] + "." + B64Url(Encoding.UTF8.GetBytes("hellO")) + "." + p[2]));
        // The original signature no longer covers the changed payload.
        Assert.Equal(0, v.Validate(0));
        Assert.True(v.LoadJws(s));
        Assert.True(v.SetMacKey(0, "other", "ascii"));
        Assert.Equal(0, v.Validate(0));
    }

    [Fact]
    public void Jwt_Hs256MatchesTheJwtIoExample()
    {
        Jwt jwt = new Jwt();
        string token = jwt.CreateJwt("{\"alg\":\"HS256\",\"typ\":\"JWT\"}", "{\"sub\":\"1234567890\",\"name\":\"John Doe\",\"iat\":1516239022}", "your-256-bit-secret");
        // Only the signature part is compared. It depends on the exact bytes of header and
        // payload, so any reordering or added whitespace would change it.
        Assert.EndsWith(".SflKxwRJSMeKKF2QT4fwpMeJf36POk6yJV_adQssw5c", token);
        Assert.True(jwt.VerifyJwt(token, "your-256-bit-secret"));
        Assert.Contains("\"name\":\"John Doe\"", jwt.GetPayload(token));
        Assert.False(jwt.VerifyJwt(token, "wrong-secret"));
        // One changed character in the signature is enough: base64url is case-sensitive.
        Assert.False(jwt.VerifyJwt(token.Replace(".SflK", ".Sflk"), "your-256-bit-secret"));
        // exp an hour ago: not time-valid.
        string old = jwt.CreateJwt("{\"alg\":\"HS256\"}", "{\"exp\":" + jwt.GenNumericDate(-3600) + "}", "k");
        // The 60-second leeway is far smaller than the 3600 seconds since exp.
        Assert.False(jwt.IsTimeValid(old, 60));
    }

    [Fact]
    public void Jwe_A256KwA256GcmRoundTripsAndPythonDecrypts()
    {
        // 64 hex digits are 32 bytes, the key size A256KW requires.
        const string kek = "000102030405060708090A0B0C0D0E0F101112131415161718191A1B1C1D1E1F";
        Jwe jwe = new Jwe();
        Assert.True(jwe.SetProtectedHeader(JsonOf("{\"alg\":\"A256KW\",\"enc\":\"A256GCM\"}")));
        Assert.True(jwe.SetWrappingKey(0, kek, "hex"));
        string s = jwe.Encrypt("hello", "utf-8");
        // Compact form: header, encrypted key, IV, ciphertext and tag.
        Assert.Equal(5, s.Split('.').Length);
        // Python unwraps the content key and decrypts with AES-GCM, passing ciphertext followed by
        // tag and using the ASCII header part as associated data.
        string py = "import base64,sys; from cryptography.hazmat.primitives.keywrap import aes_key_unwrap; from cryptography.hazmat.primitives.ciphers.aead import AESGCM\n"
            + "d=lambda x: base64.urlsafe_b64decode(x+'='*(-len(x)%4)); h,k,iv,c,t=sys.argv[1].split('.')\n"
            + "sys.stdout.write(AESGCM(aes_key_unwrap(bytes.fromhex('" + kek + "'),d(k))).decrypt(d(iv),d(c)+d(t),h.encode()).decode())";
        Assert.Equal("hello", StandIn.Sh("/usr/bin/python3", "- " + s, py));

        Jwe d = new Jwe();
        Assert.True(d.LoadJwe(s));
        Assert.True(d.SetWrappingKey(0, kek, "hex"));
        Assert.Equal("hello", d.Decrypt(0, "utf-8"));
        // A tampered ciphertext and a wrong key are refused.
        string[] p = s.Split('.');
        // The GCM tag no longer matches the new ciphertext, so Decrypt returns null.
        p[3] = B64Url(Encoding.UTF8.GetBytes("jello"));
        Assert.True(d.LoadJwe(string.Join(".", p)));
        Assert.Null(d.Decrypt(0, "utf-8"));
        Assert.True(d.LoadJwe(s));
        // With a different key-encryption key, the key-unwrap integrity check fails.
        Assert.True(d.SetWrappingKey(0, kek.Replace("00", "FF"), "hex"));
        Assert.Null(d.Decrypt(0, "utf-8"));

        // ECDH-ES and its key-wrap forms fail plainly, even with an AES key set, and a JWE that names one isn't opened with it.
        foreach (string alg in new[] { "ECDH-ES", "ECDH-ES+A128KW" })
        {
            Assert.True(jwe.SetProtectedHeader(JsonOf("{\"alg\":\"" + alg + "\",\"enc\":\"A256GCM\"}")));
            Assert.Null(jwe.Encrypt("hello", "utf-8"));
            Assert.Contains("ECDH-ES key agreement isn't available", jwe.LastErrorText);
        }
        Assert.True(jwe.SetProtectedHeader(JsonOf("{\"enc\":\"A256GCM\"}")));
        Assert.True(jwe.SetUnprotectedHeader(JsonOf("{\"alg\":\"A256KW\"}")));
        // alg is now in the unprotected header, which the GCM tag doesn't cover. Renaming it
        // leaves decryption intact, so the refusal has to come from the alg check itself.
        Assert.True(d.LoadJwe(jwe.Encrypt("hello", "utf-8").Replace("\"A256KW\"", "\"ECDH-ES+A256KW\"")));
        Assert.True(d.SetWrappingKey(0, kek, "hex"));
        Assert.Null(d.Decrypt(0, "utf-8"));
        Assert.Contains("ECDH-ES key agreement isn't available", d.LastErrorText);
    }

    [Fact]
    public void Jwe_DecryptsTheRfc7516A128KwExample()
    {
        Jwe d = new Jwe();
        Assert.True(d.LoadJwe("eyJhbGciOiJBMTI4S1ciLCJlbmMiOiJBMTI4Q0JDLUhTMjU2In0.6KB707dM9YTIgHtLvtgWQ8mKwboJW3of9locizkDTHzBC2IlrT1oOQ."
            + "AxY8DCtDaGlsbGljb3RoZQ.KDlTtXchhZTGufMYmOYGS4HffxPSUrfmqCHXaI9wOGY.U0m_YmjN04DJvceFICbCVQ"));
        // 22 base64url characters are 16 bytes, the size an A128KW key needs.
        Assert.True(d.SetWrappingKey(0, "GawgguFyGrWKav7AX4VKUg", "base64url"));
        Assert.Equal("Live long and prosper.", d.Decrypt(0, "utf-8"));
    }

    [Fact]
    public void OAuth1_SignsThePublishedPhotosExample()
    {
        OAuth1 o = new OAuth1();
        // The query parameters join the oauth_ parameters in the sorted base string. The HMAC key
        // is consumer secret "&" token secret.
        o.OauthUrl = "http://photos.example.net/photos?file=vacation.jpg&size=original";
        o.OauthMethod = "GET";
        o.ConsumerKey = "dpf43f3p2l4k3l03";
        o.ConsumerSecret = "kd24iq12o263ja94";
        o.Token = "nnch734d00sl2jdk";
        o.TokenSecret = "pfsferu6ol9j7j98";
        o.Nonce = "kllo9940pd9333jh";
        o.Timestamp = "1191242096";
        o.SignatureMethod = "HMAC-SHA1";
        Assert.True(o.Generate());
        Assert.Equal("tR3+Ty81lMeYAr/Fid0kMTYa/WM=", o.Signature);
        // Method, URL without query, and sorted parameters are each percent-encoded and joined
        // with '&', so the parameters end up encoded twice ('=' becomes %3D).
        Assert.Equal("GET&http%3A%2F%2Fphotos.example.net%2Fphotos&file%3Dvacation.jpg%26oauth_consumer_key%3Ddpf43f3p2l4k3l03%26oauth_nonce%3Dkllo9940pd9333jh"
            + "%26oauth_signature_method%3DHMAC-SHA1%26oauth_timestamp%3D1191242096%26oauth_token%3Dnnch734d00sl2jdk%26oauth_version%3D1.0%26size%3Doriginal", o.BaseString);
        Assert.StartsWith("OAuth ", o.AuthorizationHeader);
        // In the header the base64 signature is percent-encoded: '+' becomes %2B, '/' becomes %2F
        // and '=' becomes %3D.
        Assert.Contains("oauth_signature=\"tR3%2BTy81lMeYAr%2FFid0kMTYa%2FWM%3D\"", o.AuthorizationHeader);

        // A '+' in the query is a space (form decoding); python signs the same request independently.
        o.OauthUrl = "https://api.example.test/search?q=winter+sale&lang=nb";
        Assert.True(o.Generate());
        // parse_qsl turns '+' into a space; quote with safe='~' encodes every other reserved
        // character, as OAuth 1.0 requires.
        string py = "import sys,hmac,hashlib,base64; from urllib.parse import urlsplit,parse_qsl,quote\n"
            + "u=urlsplit(sys.argv[1]); e=lambda s: quote(s,safe='~')\n"
            + "p=parse_qsl(u.query)+[('oauth_consumer_key','dpf43f3p2l4k3l03'),('oauth_nonce','kllo9940pd9333jh'),('oauth_signature_method','HMAC-SHA1'),"
            + "('oauth_timestamp','1191242096'),('oauth_token','nnch734d00sl2jdk'),('oauth_version','1.0')]\n"
            + "b='GET&'+e(u.scheme+'://'+u.netloc+u.path)+'&'+e('&'.join(k+'='+v for k,v in sorted((e(k),e(v)) for k,v in p)))\n"
            + "sys.stdout.write(base64.b64encode(hmac.new(b'kd24iq12o263ja94&pfsferu6ol9j7j98',b.encode(),hashlib.sha1).digest()).decode())";
        Assert.Equal(StandIn.Sh("/usr/bin/python3", "- \"" + o.OauthUrl + "\"", py), o.Signature);
        // The space is encoded twice: first as %20 in the parameter, then its '%' as %25 in the
        // base string.
        Assert.Contains("q%3Dwinter%2520sale", o.BaseString);
    }

    static OAuth2 NewOAuth2()
    {
        OAuth2 o = new OAuth2();
        o.AuthorizationEndpoint = OAuthTokenServer.Url + "authorize";
        o.TokenEndpoint = OAuthTokenServer.Url + "token";
        o.ClientId = "cid";
        o.ClientSecret = "csecret";
        return o;
    }

    [Fact]
    public void OAuth2_RefreshGivesNewTokensAndA400GivesTheReason()
    {
        OAuth2 o = NewOAuth2();
        // The server accepts only R1, so a single refresh moves the client on to R2.
        o.RefreshToken = "R1";
        Assert.True(o.RefreshAccessToken(), o.LastErrorText);
        Assert.Equal("A2", o.AccessToken);
        Assert.Equal("R2", o.RefreshToken);
        Assert.Equal("Bearer", o.TokenType);
        // R2 is unknown to the server: 400 invalid_grant.
        Assert.False(o.RefreshAccessToken());
        Assert.Contains("400", o.LastErrorText);
        Assert.Contains("invalid_grant", o.LastErrorText);
    }

    [Fact]
    public void OAuth2_AuthorizationCodeFlowWithPkce()
    {
        OAuth2 o = NewOAuth2();
        // With this set, StartAuth sends a code_challenge that the server keeps and checks against
        // the verifier at /token.
        o.CodeChallenge = true;
        string url = o.StartAuth();
        Assert.StartsWith(OAuthTokenServer.Url + "authorize?response_type=code&client_id=cid", url);
        Assert.Equal(1, o.AuthFlowState);
        // The browser: the authorization server redirects it to the local listener.
        using (HttpClient browser = new HttpClient()) Assert.Contains("Thank you", browser.GetStringAsync(url).Result);
        // Monitor waits for the redirect carrying code C1 and then exchanges it, with the
        // verifier, at the token endpoint.
        Assert.True(o.Monitor(), o.LastErrorText + o.FailureInfo);
        Assert.Equal(3, o.AuthFlowState);
        Assert.Equal("A1", o.AccessToken);
        Assert.Equal("C1", o.GetRedirectRequestParam("code"));
    }

    [Fact]
    public void AuthAzureSAS_SigIsTheHmacOfTheFilledStringToSign()
    {
        // HMAC takes a key of any length. AccessKey holds the key as base64.
        byte[] key = Encoding.ASCII.GetBytes("a storage account key of any length");
        AuthAzureSAS sas = new AuthAzureSAS();
        sas.AccessKey = Convert.ToBase64String(key);
        // Each name is replaced by its value and the values are joined with "\n", as the expected
        // string at the end shows.
        sas.StringToSign = "signedpermissions,signedexpiry,canonicalizedresource";
        Assert.True(sas.SetTokenParam("signedpermissions", "sp", "r"));
        Assert.True(sas.SetTokenParam("signedexpiry", "se", "2030-01-01T00:00:00Z"));
        Assert.True(sas.SetNonTokenParam("canonicalizedresource", "/blob/acct/c"));
        string token = sas.GenerateToken();
        // Only token parameters appear in the token, in the order set and URL-encoded (':' becomes
        // %3A). The resource is signed but not sent.
        Assert.StartsWith("sp=r&se=2030-01-01T00%3A00%3A00Z&sig=", token);
        // sig comes last. It is unescaped because base64's '+', '/' and '=' are percent-encoded in
        // the token.
        string sig = Uri.UnescapeDataString(token.Substring(token.IndexOf("sig=") + 4));
        Assert.Equal(Convert.ToBase64String(HMACSHA256.HashData(key, Encoding.UTF8.GetBytes("r\n2030-01-01T00:00:00Z\n/blob/acct/c"))), sig);
    }

    [Fact]
    public void Ntlm_Type123BetweenClientAndServer()
    {
        Ntlm client = new Ntlm(), server = new Ntlm();
        Assert.Null(client.GenType1());
        Assert.Contains("not unlocked", client.LastErrorText);
        StandIn.Unlocked(client, client.getImpl());
        StandIn.Unlocked(server, server.getImpl());
        client.UserName = "alice";
        client.Password = "Secret1";
        client.Domain = "CORP";
        client.NtlmVersion = 2;
        server.NetBiosDomainName = "CORP";
        // Type 1 goes to the server, the server's Type 2 carries the challenge, and the client
        // answers with Type 3.
        string t2 = server.GenType2(client.GenType1());
        string t3 = client.GenType3(t2);
        Assert.NotNull(t3);
        Assert.True(server.LoadType3(t3));
        Assert.Equal("alice", server.UserName);
        Assert.Equal("CORP", server.Domain);
        // The server checks the answer by computing its own from the password it knows.
        server.Password = "Secret1";
        Assert.True(server.CompareType3(t3, server.GenType3(t2)));
        server.Password = "wrong";
        Assert.False(server.CompareType3(t3, server.GenType3(t2)));
    }

    [Fact]
    public void Ntlm_V1ResponsesMatchTheMsNlmpVectors()
    {
        Ntlm client = new Ntlm(), server = new Ntlm();
        StandIn.Unlocked(client, client.getImpl());
        StandIn.Unlocked(server, server.getImpl());
        client.UserName = "User";
        client.Domain = "Domain";
        client.Password = "Password";
        client.Flags = "ABCHT";
        // A fixed server challenge together with fixed credentials makes the responses repeatable,
        // so exact hex can be asserted.
        server.ServerChallenge = "0123456789ABCDEF";
        string xml = client.ParseType3(client.GenType3(server.GenType2(client.GenType1())));
        Assert.Contains("<ntResponse>67C43011F30298A2AD35ECE64F16331C44BDBED927841F94</ntResponse>", xml);
        Assert.Contains("<lmResponse>98DEF7B87F88AA5DAFE2DF779688A172DEF11C7D5CCDEF13</lmResponse>", xml);
    }

    /// <summary>A self-signed RSA certificate and its key made by openssl: (dir, cert.pem, key.pem).</summary>
    static (string Dir, string CertPem, string KeyPem) Signer()
    {
        string d = StandIn.TempDir();
        // -nodes leaves the key unencrypted, so LoadPemFile needs no password. Every call makes a
        // new directory and a new key.
        StandIn.Sh("openssl", $"req -x509 -newkey rsa:2048 -nodes -keyout {d}/key.pem -out {d}/cert.pem -subj /CN=signer -days 2");
        return (d, d + "/cert.pem", d + "/key.pem");
    }

    [Fact]
    public void XmlDSig_SignatureVerifiesWithXmlsec1AndFailsAfterAnEdit()
    {
        var s = Signer();
        PrivateKey key = new PrivateKey();
        Assert.True(key.LoadPemFile(s.KeyPem), key.LastErrorText);
        XmlDSigGen gen = new XmlDSigGen();
        gen.SigLocation = "root";
        gen.SignedInfoCanonAlg = "EXCL_C14N";
        gen.SignedInfoDigestMethod = "sha256";
        // An empty URI references the whole document.
        Assert.True(gen.AddSameDocRef("", "sha256", "EXCL_C14N", "", ""));
        Assert.True(gen.SetPrivateKey(key));
        Chilkat.StringBuilder sb = new Chilkat.StringBuilder();
        // The namespace declaration and the whitespace text are part of what gets digested, so the
        // canonicalization must agree with xmlsec1's.
        sb.Append("<?xml version=\"1.0\"?>\n<root xmlns:x=\"urn:x\"><x:a>hello</x:a>\n  <b>2</b></root>");
        Assert.True(gen.CreateXmlDSigSb(sb), gen.LastErrorText);
        string signed = sb.GetAsString();
        System.IO.File.WriteAllText(s.Dir + "/signed.xml", signed);
        // --insecure skips trust checks on the self-signed certificate, so only the signature
        // itself is checked.
        StandIn.Sh("xmlsec1", $"--verify --insecure --pubkey-cert-pem {s.CertPem} {s.Dir}/signed.xml");

        XmlDSig v = new XmlDSig();
        Assert.True(v.LoadSignature(signed));
        Assert.Equal(1, v.NumSignatures);
        // true also checks the reference digests. false checks only the SignedInfo signature,
        // which an edit to the content doesn't touch; that is why the last call passes.
        Assert.True(v.VerifySignature(true), v.LastErrorText);
        Assert.True(v.LoadSignature(signed.Replace("hello", "hellO")));
        Assert.False(v.VerifySignature(true));
        Assert.Equal(1, v.RefFailReason);
        Assert.True(v.VerifySignature(false));
    }

    [Fact]
    public void Jwt_Rs256VerifiesWithOpensslAndWithThePublicKey()
    {
        var s = Signer();
        PrivateKey key = new PrivateKey();
        Assert.True(key.LoadPemFile(s.KeyPem), key.LastErrorText);
        Jwt jwt = new Jwt();
        string token = jwt.CreateJwtPk("{\"alg\":\"RS256\",\"typ\":\"JWT\"}", "{\"sub\":\"me\"}", key);
        string[] p = token.Split('.');
        System.IO.File.WriteAllText(s.Dir + "/in.txt", p[0] + "." + p[1]);
        // base64url goes back to padded base64. A 256-byte RSA-2048 signature is 342 characters,
        // and 342 % 4 = 2, so two '=' are added.
        System.IO.File.WriteAllBytes(s.Dir + "/sig.bin", Convert.FromBase64String(p[2].Replace('-', '+').Replace('_', '/') + new string('=', (4 - p[2].Length % 4) % 4)));
        StandIn.Sh("openssl", $"pkey -in {s.KeyPem} -pubout -out {s.Dir}/pub.pem");
        // openssl verifies over the same header "." payload bytes; WriteAllText adds no trailing
        // newline.
        Assert.Contains("Verified OK", StandIn.Sh("openssl", $"dgst -sha256 -verify {s.Dir}/pub.pem -signature {s.Dir}/sig.bin {s.Dir}/in.txt"));
        Assert.True(jwt.VerifyJwtPk(token, key.GetPublicKey()));
        // The payload changes but the signature stays the same, so verification fails.
        Assert.False(jwt.VerifyJwtPk(p[0] + "." + p[1].Replace('J', 'K') + "." + p[2], key.GetPublicKey()));
    }

    const string Mime = "From: a@example.com\r\nTo: b@example.com\r\nSubject: Hi\r\nDate: Sun, 13 Dec 2026 12:00:00 +0000\r\nMessage-ID: <1@example.com>\r\n\r\nHello DKIM\r\n";

    [Fact]
    public void Dkim_SignsAndVerifiesAndABodyEditFails()
    {
        var s = Signer();
        Dkim dkim = new Dkim();
        // A locked Dkim gives null or an empty array.
        Assert.True(dkim.AddDkimSignature(Encoding.ASCII.GetBytes(Mime)) is null or { Length: 0 });
        Assert.Contains("not unlocked", dkim.LastErrorText);
        StandIn.Unlocked(dkim, dkim.getImpl());
        dkim.DkimDomain = "example.com";
        dkim.DkimSelector = "sel";
        Assert.True(dkim.LoadDkimPk(System.IO.File.ReadAllText(s.KeyPem), ""), dkim.LastErrorText);
        byte[] signed = dkim.AddDkimSignature(Encoding.ASCII.GetBytes(Mime));
        Assert.StartsWith("DKIM-Signature:", Encoding.ASCII.GetString(signed));
        // The signature header is prepended and the message follows unchanged.
        Assert.EndsWith(Mime, Encoding.ASCII.GetString(signed));

        Dkim v = new Dkim();
        StandIn.Unlocked(v, v.getImpl());
        // The public key is given directly for selector sel at example.com.
        Assert.True(v.LoadPublicKey("sel", "example.com", StandIn.Sh("openssl", $"pkey -in {s.KeyPem} -pubout")));
        Assert.Equal(1, v.NumDkimSignatures(signed));
        Assert.True(v.VerifyDkimSignature(0, signed), v.LastErrorText);
        // A body edit breaks the body hash.
        Assert.False(v.VerifyDkimSignature(0, Encoding.ASCII.GetBytes(Encoding.ASCII.GetString(signed).Replace("Hello DKIM", "Hello DKIN"))));

        // DomainKeys, the same way.
        dkim.DomainKeyDomain = "example.com";
        dkim.DomainKeySelector = "sel";
        Assert.True(dkim.LoadDomainKeyPkFile(s.KeyPem, ""));
        byte[] dk = dkim.AddDomainKeySignature(Encoding.ASCII.GetBytes(Mime));
        Assert.True(v.VerifyDomainKeySignature(0, dk), v.LastErrorText);
        // DomainKeys also signs the headers, so a Subject edit fails.
        Assert.False(v.VerifyDomainKeySignature(0, Encoding.ASCII.GetBytes(Encoding.ASCII.GetString(dk).Replace("Subject: Hi", "Subject: Ho"))));
    }

    // Crypt2 with certificates

    [Fact]
    public void Crypt2_CmsSignaturesAndEncryptionThatOpensslAccepts()
    {
        string P(string f) => KeyCertTests.P(f);
        Cert cert = new Cert();
        Assert.True(cert.LoadFromFile(P("leaf.pem")));
        PrivateKey key = new PrivateKey();
        Assert.True(key.LoadPemFile(P("leaf.key")));
        Crypt2 c = new Crypt2();
        StandIn.Unlocked(c, c.getImpl());
        c.HashAlgorithm = "sha256";
        Assert.True(c.SetSigningCert2(cert, key));
        // The opaque signature carries the content, and verifying it returns that content.
        Assert.Equal("hello", c.OpaqueVerifyStringENC(c.OpaqueSignStringENC("hello")));
        string sig = c.SignStringENC("hello");
        Assert.True(c.VerifyStringENC("hello", sig));
        Assert.False(c.VerifyStringENC("hellO", sig));
        Assert.Contains("does not verify", c.LastErrorText);

        string dir = StandIn.TempDir(), input = dir + "/in.txt", p7s = dir + "/in.p7s", p7m = dir + "/in.p7m";
        System.IO.File.WriteAllText(input, "file content\n");
        Assert.True(c.CreateP7S(input, p7s));
        Assert.True(c.VerifyP7S(input, p7s));
        // -binary stops openssl from translating line endings in the detached content. The CA file
        // lets it check the chain.
        StandIn.Sh("openssl", $"cms -verify -binary -inform DER -in {p7s} -content {input} -CAfile {P("ca.pem")} -out /dev/null");

        c.CryptAlgorithm = "pki";
        Assert.True(c.SetEncryptCert(cert));
        // The result is base64 of a DER CMS message, as the next line relies on.
        string enc = c.EncryptStringENC("secret text");
        System.IO.File.WriteAllBytes(p7m, Convert.FromBase64String(enc));
        // openssl opening it with the leaf's key shows the leaf is the recipient.
        Assert.Equal("secret text", StandIn.Sh("openssl", $"cms -decrypt -inform DER -in {p7m} -recip {P("leaf.pem")} -inkey {P("leaf.key")}"));
        Crypt2 d = new Crypt2();
        StandIn.Unlocked(d, d.getImpl());
        d.CryptAlgorithm = "pki";
        Cert ca = new Cert();
        Assert.True(ca.LoadFromFile(P("ca.pem")));
        PrivateKey caKey = new PrivateKey();
        Assert.True(caKey.LoadPemFile(P("ca.key")));
        Assert.True(d.SetDecryptCert2(ca, caKey));
        // The CA isn't a recipient, so decryption gives null.
        Assert.Null(d.DecryptStringENC(enc));
        Assert.True(d.SetDecryptCert2(cert, key));
        Assert.Equal("secret text", d.DecryptStringENC(enc));
    }
}
