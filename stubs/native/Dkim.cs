// Part of the stand-in for the native library: Dkim.
// DKIM signatures (RFC 6376) through MimeKit's DkimSigner/DkimVerifier, DomainKeys (RFC 4870) by hand; keys from LoadPublicKey, no DNS; locked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using MimeKit;
using MimeKit.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace StandIn;

public class DkimObj : CkObj
{
    public override bool Locked => true;

    const string DefaultHeaders = "From:Sender:Reply-To:Subject:Date:Message-ID:To:Cc:MIME-Version:Content-Type:Content-Transfer-Encoding:Content-ID:"
        + "Content-Description:Resent-Date:Resent-From:Resent-Sender:Resent-To:Resent-Cc:Resent-Message-ID:In-Reply-To:References:List-Id:List-Help:"
        + "List-Unsubscribe:List-Subscribe:List-Post:List-Owner:List-Archive";

    public string DkimAlg = "rsa-sha256", DkimCanon = "relaxed", DkimDomain = "", DkimHeaders = "", DkimSelector = "";
    public string DomainKeyAlg = "rsa-sha1", DomainKeyCanon = "nofws", DomainKeyDomain = "", DomainKeyHeaders = "", DomainKeySelector = "";
    public int DkimBodyLengthCount;
    public string VerifyInfo = "";
    public AsymmetricAlgorithm DkimKey, DomainKeyKey;
    /// <summary>Public keys by "selector._domainkey.domain" (lower case); the first one loaded for a name stays.</summary>
    public Dictionary<string, AsymmetricAlgorithm> PublicKeys = new Dictionary<string, AsymmetricAlgorithm>();

    static string KeyName(string selector, string domain) => (selector + "._domainkey." + domain).ToLowerInvariant();

    /// <summary>A public key from PEM, base64 DER, or a DNS TXT record ("v=DKIM1; k=rsa; p=...").</summary>
    public void LoadPublicKey(string selector, string domain, string text)
    {
        string t = (text ?? "").Trim();
        int p = t.IndexOf("p=", StringComparison.Ordinal);
        AsymmetricAlgorithm k = !t.Contains("-----BEGIN") && p >= 0
            ? PublicKeyObj.FromSpki(Convert.FromBase64String(new string(t[(p + 2)..].TakeWhile(c => c != ';').Where(c => !char.IsWhiteSpace(c)).ToArray())))
            : PublicKeyObj.FromText(t);
        PublicKeys.TryAdd(KeyName(selector, domain), k);
    }

    AsymmetricAlgorithm PublicKey(string selector, string domain) =>
        PublicKeys.TryGetValue(KeyName(selector, domain), out AsymmetricAlgorithm k) ? k
        : throw new InvalidOperationException("no public key for " + KeyName(selector, domain) + ": load it with LoadPublicKey (the stand-in does no DNS lookups)");

    class Locator : IDkimPublicKeyLocator
    {
        readonly DkimObj o;
        public Locator(DkimObj o) => this.o = o;

        public AsymmetricKeyParameter LocatePublicKey(string methods, string domain, string selector, CancellationToken cancellationToken = default) =>
            PublicKeyFactory.CreateKey(o.PublicKey(selector, domain).ExportSubjectPublicKeyInfo());

        public System.Threading.Tasks.Task<AsymmetricKeyParameter> LocatePublicKeyAsync(string methods, string domain, string selector, CancellationToken cancellationToken = default) =>
            System.Threading.Tasks.Task.FromResult(LocatePublicKey(methods, domain, selector, cancellationToken));
    }

    static MimeMessage Parse(byte[] mime) => MimeMessage.Load(new MemoryStream(mime));

    static string NewLine(byte[] mime) => Encoding.Latin1.GetString(mime).Contains("\r\n") ? "\r\n" : "\n";

    static string[] HeaderList(string list) => (string.IsNullOrWhiteSpace(list) ? DefaultHeaders : list).Split(':', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

    public byte[] AddDkim(byte[] mime)
    {
        if (DkimKey == null) throw new InvalidOperationException("no DKIM private key: call LoadDkimPk or SetDkimPrivateKey");
        if (DkimDomain.Length == 0 || DkimSelector.Length == 0) throw new InvalidOperationException("DkimDomain and DkimSelector must be set");
        // The native library hashes only the first DkimBodyLengthCount bytes of the body when this
        // is not 0. This stub throws instead.
        if (DkimBodyLengthCount != 0) throw new NotSupportedException("DkimBodyLengthCount: the stand-in signs whole bodies only (no l= tag)");
        DkimSignatureAlgorithm alg = DkimAlg.Equals("rsa-sha1", StringComparison.OrdinalIgnoreCase) ? DkimSignatureAlgorithm.RsaSha1
            : DkimAlg.Equals("rsa-sha256", StringComparison.OrdinalIgnoreCase) ? DkimSignatureAlgorithm.RsaSha256
            : throw new NotSupportedException("DkimAlg \"" + DkimAlg + "\" is not supported (rsa-sha1, rsa-sha256)");
        DkimSigner signer = new DkimSigner(PrivateKeyFactory.CreateKey(DkimKey.ExportPkcs8PrivateKey()), DkimDomain, DkimSelector, alg);
        string[] canon = DkimCanon.ToLowerInvariant().Split('/');
        signer.HeaderCanonicalizationAlgorithm = canon[0] == "simple" ? DkimCanonicalizationAlgorithm.Simple : DkimCanonicalizationAlgorithm.Relaxed;
        signer.BodyCanonicalizationAlgorithm = (canon.Length > 1 ? canon[1] : canon[0]) == "simple" ? DkimCanonicalizationAlgorithm.Simple : DkimCanonicalizationAlgorithm.Relaxed;
        MimeMessage m = Parse(mime);
        List<string> names = HeaderList(DkimHeaders).Where(n => m.Headers.Contains(n)).ToList();
        if (!names.Contains("From", StringComparer.OrdinalIgnoreCase)) throw new InvalidOperationException("the message has no From header, which DKIM must sign");
        signer.Sign(m, names);
        return Prepend(mime, "DKIM-Signature", Encoding.ASCII.GetString(m.Headers.First(h => h.Id == HeaderId.DkimSignature).RawValue));
    }

    /// <summary>The original MIME with one header added at the top, in the message's own line endings.</summary>
    static byte[] Prepend(byte[] mime, string name, string rawValue)
    {
        string nl = NewLine(mime);
        string v = rawValue.Replace("\r\n", "\n").TrimEnd('\n').Replace("\n", nl);
        return [.. Encoding.ASCII.GetBytes(name + ":" + v + nl), .. mime];
    }

    public bool VerifyDkim(int index, byte[] mime)
    {
        MimeMessage m = Parse(mime);
        List<Header> sigs = m.Headers.Where(h => h.Id == HeaderId.DkimSignature).ToList();
        if (index < 0 || index >= sigs.Count) throw new ArgumentOutOfRangeException(nameof(index), "the message has " + sigs.Count + " DKIM signatures; there is no " + index);
        DkimVerifier verifier = new DkimVerifier(new Locator(this));
        verifier.Enable(DkimSignatureAlgorithm.RsaSha1);
        VerifyInfo = "DKIM-Signature " + index + ": " + sigs[index].Value.Trim() + "\n";
        bool ok = verifier.Verify(m, sigs[index]);
        VerifyInfo += ok ? "verified\n" : "not verified: the body or signed headers changed, or the key does not match\n";
        return ok || Fail("DKIM signature " + index + " does not verify");
    }

    public static int Count(byte[] mime, string name) => Parse(mime).Headers.Count(h => h.Field.Equals(name, StringComparison.OrdinalIgnoreCase));

    // DomainKeys (RFC 4870): headers and body canonicalized "simple" or "nofws", signed with RSA.

    /// <summary>The header block as (name, raw text with its folding) and the body, from the MIME bytes.</summary>
    static (List<(string Name, string Raw)> Headers, string Body) Split(byte[] mime)
    {
        string s = Encoding.Latin1.GetString(mime).Replace("\r\n", "\n");
        int end = s.StartsWith("\n") ? 0 : s.IndexOf("\n\n", StringComparison.Ordinal);
        string head = end < 0 ? s : s[..end], body = end < 0 ? "" : s[(end + (end == 0 ? 1 : 2))..];
        List<(string, string)> headers = new List<(string, string)>();
        foreach (string line in head.Split('\n'))
        {
            if ((line.StartsWith(" ") || line.StartsWith("\t")) && headers.Count > 0) headers[^1] = (headers[^1].Item1, headers[^1].Item2 + "\r\n" + line);
            else if (line.Length > 0) headers.Add((line.Split(':')[0].Trim(), line));
        }
        return (headers, body);
    }

    static string Canon(string text, bool nofws) => nofws ? new string(text.Where(c => c != ' ' && c != '\t' && c != '\r' && c != '\n').ToArray()) : text;

    static byte[] DomainKeyData(List<(string Name, string Raw)> headers, string body, string[] names, bool nofws)
    {
        StringBuilder sb = new StringBuilder();
        foreach (var h in headers.Where(h => names == null || names.Contains(h.Name, StringComparer.OrdinalIgnoreCase)))
            sb.Append(Canon(h.Raw, nofws)).Append("\r\n");
        sb.Append("\r\n");
        List<string> lines = body.Split('\n').Select(l => Canon(l, nofws)).ToList();
        while (lines.Count > 0 && lines[^1].Length == 0) lines.RemoveAt(lines.Count - 1);
        foreach (string l in lines) sb.Append(l).Append("\r\n");
        return Encoding.Latin1.GetBytes(sb.ToString());
    }

    static HashAlgorithmName DkHash(string alg) => alg.Equals("rsa-sha256", StringComparison.OrdinalIgnoreCase) ? HashAlgorithmName.SHA256
        : alg.Equals("rsa-sha1", StringComparison.OrdinalIgnoreCase) ? HashAlgorithmName.SHA1 : throw new NotSupportedException("DomainKey algorithm \"" + alg + "\" is not supported");

    public byte[] AddDomainKey(byte[] mime)
    {
        RSA key = DomainKeyKey as RSA ?? throw new InvalidOperationException("no DomainKey RSA private key: call LoadDomainKeyPk or SetDomainKeyPrivateKey");
        if (DomainKeyDomain.Length == 0 || DomainKeySelector.Length == 0) throw new InvalidOperationException("DomainKeyDomain and DomainKeySelector must be set");
        var (headers, body) = Split(mime);
        string[] want = HeaderList(DomainKeyHeaders);
        string[] names = headers.Select(h => h.Name).Where(n => want.Contains(n, StringComparer.OrdinalIgnoreCase)).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
        bool nofws = DomainKeyCanon.Equals("nofws", StringComparison.OrdinalIgnoreCase);
        byte[] sig = key.SignData(DomainKeyData(headers, body, names, nofws), DkHash(DomainKeyAlg), RSASignaturePadding.Pkcs1);
        string value = " a=" + DomainKeyAlg.ToLowerInvariant() + "; s=" + DomainKeySelector + "; d=" + DomainKeyDomain + "; c=" + (nofws ? "nofws" : "simple")
            + "; q=dns; h=" + string.Join(":", names) + ";\n b=" + Convert.ToBase64String(sig);
        return Prepend(mime, "DomainKey-Signature", value);
    }

    public bool VerifyDomainKey(int index, byte[] mime)
    {
        var (headers, body) = Split(mime);
        List<int> at = headers.Select((h, i) => (h, i)).Where(x => x.h.Name.Equals("DomainKey-Signature", StringComparison.OrdinalIgnoreCase)).Select(x => x.i).ToList();
        if (index < 0 || index >= at.Count) throw new ArgumentOutOfRangeException(nameof(index), "the message has " + at.Count + " DomainKey signatures; there is no " + index);
        string raw = headers[at[index]].Raw;
        Dictionary<string, string> tags = raw[(raw.IndexOf(':') + 1)..].Split(';', StringSplitOptions.RemoveEmptyEntries)
            .Select(t => t.Split('=', 2)).Where(kv => kv.Length == 2).ToDictionary(kv => kv[0].Trim(), kv => new string(kv[1].Where(c => !char.IsWhiteSpace(c)).ToArray()));
        // The signed headers are those after the signature header (and among h= when it is given).
        string[] names = tags.TryGetValue("h", out string h) ? h.Split(':') : null;
        byte[] data = DomainKeyData(headers.Skip(at[index] + 1).ToList(), body, names, tags.GetValueOrDefault("c", "simple") == "nofws");
        RSA key = PublicKey(tags.GetValueOrDefault("s", ""), tags.GetValueOrDefault("d", "")) as RSA ?? throw new InvalidOperationException("the public key is not an RSA key");
        VerifyInfo = "DomainKey-Signature " + index + ": " + raw + "\n";
        bool ok = key.VerifyData(data, Convert.FromBase64String(tags.GetValueOrDefault("b", "")), DkHash(tags.GetValueOrDefault("a", "rsa-sha1")), RSASignaturePadding.Pkcs1);
        VerifyInfo += ok ? "verified\n" : "not verified\n";
        return ok || Fail("DomainKey signature " + index + " does not verify");
    }
}

public static class DkimExports
{
    static DkimObj O(IntPtr h) => H.Get<DkimObj>(h);

    static AsymmetricAlgorithm KeyFrom(byte[] data, string password) => PrivateKeyObj.FromAny(data, password);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new DkimObj());

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h)
    {
    }

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_dkimAlgW")]
    static IntPtr GetDkimAlg(IntPtr h) => O(h).Out(O(h).DkimAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDkimAlgW")]
    static void PutDkimAlg(IntPtr h, IntPtr v) => O(h).DkimAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_getDkimBodyLengthCountW")]
    static int GetDkimBodyLengthCount(IntPtr h) => O(h).DkimBodyLengthCount;

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDkimBodyLengthCountW")]
    static void PutDkimBodyLengthCount(IntPtr h, int v) => O(h).DkimBodyLengthCount = v;

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_dkimCanonW")]
    static IntPtr GetDkimCanon(IntPtr h) => O(h).Out(O(h).DkimCanon);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDkimCanonW")]
    static void PutDkimCanon(IntPtr h, IntPtr v) => O(h).DkimCanon = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_dkimDomainW")]
    static IntPtr GetDkimDomain(IntPtr h) => O(h).Out(O(h).DkimDomain);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDkimDomainW")]
    static void PutDkimDomain(IntPtr h, IntPtr v) => O(h).DkimDomain = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_dkimHeadersW")]
    static IntPtr GetDkimHeaders(IntPtr h) => O(h).Out(O(h).DkimHeaders);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDkimHeadersW")]
    static void PutDkimHeaders(IntPtr h, IntPtr v) => O(h).DkimHeaders = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_dkimSelectorW")]
    static IntPtr GetDkimSelector(IntPtr h) => O(h).Out(O(h).DkimSelector);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDkimSelectorW")]
    static void PutDkimSelector(IntPtr h, IntPtr v) => O(h).DkimSelector = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_domainKeyAlgW")]
    static IntPtr GetDomainKeyAlg(IntPtr h) => O(h).Out(O(h).DomainKeyAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDomainKeyAlgW")]
    static void PutDomainKeyAlg(IntPtr h, IntPtr v) => O(h).DomainKeyAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_domainKeyCanonW")]
    static IntPtr GetDomainKeyCanon(IntPtr h) => O(h).Out(O(h).DomainKeyCanon);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDomainKeyCanonW")]
    static void PutDomainKeyCanon(IntPtr h, IntPtr v) => O(h).DomainKeyCanon = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_domainKeyDomainW")]
    static IntPtr GetDomainKeyDomain(IntPtr h) => O(h).Out(O(h).DomainKeyDomain);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDomainKeyDomainW")]
    static void PutDomainKeyDomain(IntPtr h, IntPtr v) => O(h).DomainKeyDomain = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_domainKeyHeadersW")]
    static IntPtr GetDomainKeyHeaders(IntPtr h) => O(h).Out(O(h).DomainKeyHeaders);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDomainKeyHeadersW")]
    static void PutDomainKeyHeaders(IntPtr h, IntPtr v) => O(h).DomainKeyHeaders = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_domainKeySelectorW")]
    static IntPtr GetDomainKeySelector(IntPtr h) => O(h).Out(O(h).DomainKeySelector);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putDomainKeySelectorW")]
    static void PutDomainKeySelector(IntPtr h, IntPtr v) => O(h).DomainKeySelector = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_verifyInfoW")]
    static IntPtr GetVerifyInfo(IntPtr h) => O(h).Out(O(h).VerifyInfo);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    /// <summary>
    /// The code argument is ignored here. The native library checks the code and unlocks the
    /// component when the code is valid.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<DkimObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_AddDkimSignatureW")]
    static int AddDkimSignature(IntPtr h, IntPtr mimeIn, IntPtr outBytes) => H.Bytes<DkimObj>(h, outBytes, o => o.AddDkim(H.In(mimeIn)));

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_AddDomainKeySignatureW")]
    static int AddDomainKeySignature(IntPtr h, IntPtr mimeIn, IntPtr outBytes) => H.Bytes<DkimObj>(h, outBytes, o => o.AddDomainKey(H.In(mimeIn)));

    /// <summary>Signs the MIME held in a BinData, in place.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_DkimSignW")]
    static int DkimSign(IntPtr h, IntPtr bd) => H.Run<DkimObj>(h, o => Replace(bd, o.AddDkim(H.Get<BinDataObj>(bd).Bytes())));

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_DomainKeySignW")]
    static int DomainKeySign(IntPtr h, IntPtr bd) => H.Run<DkimObj>(h, o => Replace(bd, o.AddDomainKey(H.Get<BinDataObj>(bd).Bytes())));

    static bool Replace(IntPtr bd, byte[] data)
    {
        BinDataObj b = H.Get<BinDataObj>(bd);
        b.Data.SetLength(0);
        b.Append(data);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_DkimVerifyW")]
    static int DkimVerify(IntPtr h, int index, IntPtr bd) => H.Run<DkimObj>(h, o => o.VerifyDkim(index, H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_DomainKeyVerifyW")]
    static int DomainKeyVerify(IntPtr h, int index, IntPtr bd) => H.Run<DkimObj>(h, o => o.VerifyDomainKey(index, H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_VerifyDkimSignatureW")]
    static int VerifyDkimSignature(IntPtr h, int index, IntPtr mime) => H.Run<DkimObj>(h, o => o.VerifyDkim(index, H.In(mime)));

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_VerifyDkimSignatureAsyncW")]
    static IntPtr VerifyDkimSignatureAsync(IntPtr h, int index, IntPtr mime)
    {
        byte[] data = (byte[])H.In(mime).Clone();
        return Tasks.Async<DkimObj>(h, o => o.VerifyDkim(index, data));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_VerifyDomainKeySignatureW")]
    static int VerifyDomainKeySignature(IntPtr h, int index, IntPtr mime) => H.Run<DkimObj>(h, o => o.VerifyDomainKey(index, H.In(mime)));

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_VerifyDomainKeySignatureAsyncW")]
    static IntPtr VerifyDomainKeySignatureAsync(IntPtr h, int index, IntPtr mime)
    {
        byte[] data = (byte[])H.In(mime).Clone();
        return Tasks.Async<DkimObj>(h, o => o.VerifyDomainKey(index, data));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_LoadDkimPkW")]
    static int LoadDkimPk(IntPtr h, IntPtr key, IntPtr password) => H.Run<DkimObj>(h, o =>
    {
        o.DkimKey = KeyFrom(Encoding.UTF8.GetBytes(H.S(key) ?? ""), H.S(password));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_LoadDkimPkBytesW")]
    static int LoadDkimPkBytes(IntPtr h, IntPtr der, IntPtr password) => H.Run<DkimObj>(h, o =>
    {
        o.DkimKey = KeyFrom(H.In(der), H.S(password));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_LoadDkimPkFileW")]
    static int LoadDkimPkFile(IntPtr h, IntPtr path, IntPtr password) => H.Run<DkimObj>(h, o =>
    {
        o.DkimKey = KeyFrom(File.ReadAllBytes(H.S(path)), H.S(password));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_LoadDomainKeyPkW")]
    static int LoadDomainKeyPk(IntPtr h, IntPtr key, IntPtr password) => H.Run<DkimObj>(h, o =>
    {
        o.DomainKeyKey = KeyFrom(Encoding.UTF8.GetBytes(H.S(key) ?? ""), H.S(password));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_LoadDomainKeyPkBytesW")]
    static int LoadDomainKeyPkBytes(IntPtr h, IntPtr der, IntPtr password) => H.Run<DkimObj>(h, o =>
    {
        o.DomainKeyKey = KeyFrom(H.In(der), H.S(password));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_LoadDomainKeyPkFileW")]
    static int LoadDomainKeyPkFile(IntPtr h, IntPtr path, IntPtr password) => H.Run<DkimObj>(h, o =>
    {
        o.DomainKeyKey = KeyFrom(File.ReadAllBytes(H.S(path)), H.S(password));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_SetDkimPrivateKeyW")]
    static int SetDkimPrivateKey(IntPtr h, IntPtr key) => H.Run<DkimObj>(h, o =>
    {
        o.DkimKey = H.Get<PrivateKeyObj>(key)?.Key ?? throw new InvalidOperationException("the private key is empty");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_SetDomainKeyPrivateKeyW")]
    static int SetDomainKeyPrivateKey(IntPtr h, IntPtr key) => H.Run<DkimObj>(h, o =>
    {
        o.DomainKeyKey = H.Get<PrivateKeyObj>(key)?.Key ?? throw new InvalidOperationException("the private key is empty");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_LoadPublicKeyW")]
    static int LoadPublicKey(IntPtr h, IntPtr selector, IntPtr domain, IntPtr key) => H.Run<DkimObj>(h, o =>
    {
        o.LoadPublicKey(H.S(selector), H.S(domain), H.S(key));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_LoadPublicKeyFileW")]
    static int LoadPublicKeyFile(IntPtr h, IntPtr selector, IntPtr domain, IntPtr path) => H.Run<DkimObj>(h, o =>
    {
        o.LoadPublicKey(H.S(selector), H.S(domain), File.ReadAllText(H.S(path)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_NumDkimSignaturesW")]
    static int NumDkimSignatures(IntPtr h, IntPtr mime) => H.Int<DkimObj>(h, o => DkimObj.Count(H.In(mime), "DKIM-Signature"), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_NumDkimSigsW")]
    static int NumDkimSigs(IntPtr h, IntPtr bd) => H.Int<DkimObj>(h, o => DkimObj.Count(H.Get<BinDataObj>(bd).Bytes(), "DKIM-Signature"), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_NumDomainKeySignaturesW")]
    static int NumDomainKeySignatures(IntPtr h, IntPtr mime) => H.Int<DkimObj>(h, o => DkimObj.Count(H.In(mime), "DomainKey-Signature"), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_NumDomainKeySigsW")]
    static int NumDomainKeySigs(IntPtr h, IntPtr bd) => H.Int<DkimObj>(h, o => DkimObj.Count(H.Get<BinDataObj>(bd).Bytes(), "DomainKey-Signature"), 0);

    const string NoDns = "PrefetchPublicKey needs a DNS TXT lookup of the selector's _domainkey record, which the stand-in does not make: load the key with LoadPublicKey.";

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_PrefetchPublicKeyW")]
    static int PrefetchPublicKey(IntPtr h, IntPtr selector, IntPtr domain) => H.Run<DkimObj>(h, o => o.Fail(NoDns));

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_PrefetchPublicKeyAsyncW")]
    static IntPtr PrefetchPublicKeyAsync(IntPtr h, IntPtr selector, IntPtr domain) => Tasks.Async<DkimObj>(h, o => o.Fail(NoDns));

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkDkimU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);
}
