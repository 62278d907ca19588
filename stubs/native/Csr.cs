// Part of the stand-in for the native library: Csr.
// PKCS#10 certificate signing requests through System.Security.Cryptography.X509Certificates.CertificateRequest.
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace StandIn;

public class CsrObj : CkObj
{
    public const string CN = "2.5.4.3", O = "2.5.4.10", OU = "2.5.4.11", C = "2.5.4.6", ST = "2.5.4.8", L = "2.5.4.7", E = "1.2.840.113549.1.9.1";

    /// <summary>The subject's fields in the order that they go into the name.</summary>
    static readonly string[] Order = { C, ST, L, O, OU, CN, E };

    /// <summary>The subject: OID, value and ASN.1 string type.</summary>
    public List<(string Oid, string Value, UniversalTagNumber Type)> Fields = new List<(string, string, UniversalTagNumber)>();
    public string HashAlgorithm = "sha256";
    /// <summary>The public key of a loaded CSR.</summary>
    public AsymmetricAlgorithm PublicKey;

    public string Get(string oid) => Fields.FirstOrDefault(f => f.Oid == oid).Value ?? "";

    public void Set(string oid, string value, UniversalTagNumber type)
    {
        Fields.RemoveAll(f => f.Oid == oid);
        if (!string.IsNullOrEmpty(value)) Fields.Add((oid, value, type));
    }

    public void Set(string oid, IntPtr value) => Set(oid, H.S(value), oid == C ? UniversalTagNumber.PrintableString : oid == E ? UniversalTagNumber.IA5String : UniversalTagNumber.UTF8String);

    public static UniversalTagNumber AsnType(string name) => (name ?? "").ToLowerInvariant() switch
    {
        "printablestr" or "printablestring" or "printable" => UniversalTagNumber.PrintableString,
        "ia5str" or "ia5string" or "ia5" => UniversalTagNumber.IA5String,
        "utf8string" or "utf8str" or "utf8" => UniversalTagNumber.UTF8String,
        _ => throw new ArgumentException("asnType must be PrintableStr, UTF8String or IA5Str, not \"" + name + "\"."),
    };

    public X500DistinguishedName Subject()
    {
        if (Fields.Count == 0) throw new CryptographicException("The CSR has no subject fields.");
        X500DistinguishedNameBuilder b = new X500DistinguishedNameBuilder();
        foreach ((string oid, string value, UniversalTagNumber type) in Fields.OrderBy(f => Array.IndexOf(Order, f.Oid) is int i && i >= 0 ? i : Order.Length))
            b.Add(oid, value, type);
        return b.Build();
    }

    public CertificateRequest Request(AsymmetricAlgorithm key)
    {
        HashAlgorithmName hash = Crypt2Obj.HashName(HashAlgorithm);
        return key switch
        {
            RSA r => new CertificateRequest(Subject(), r, hash, RSASignaturePadding.Pkcs1),
            ECDsa e => new CertificateRequest(Subject(), e, hash),
            null => throw new CryptographicException("No private key was given."),
            _ => throw new CryptographicException("CSRs are signed here with RSA or ECDSA keys only."),
        };
    }

    /// <summary>Loads a CSR after checking its self-signature; its subject becomes this object's fields.</summary>
    public bool Load(string pem)
    {
        CertificateRequest req = CertificateRequest.LoadSigningRequestPem(pem, HashAlgorithmName.SHA256, CertificateRequestLoadOptions.UnsafeLoadCertificateExtensions);
        Fields.Clear();
        foreach (X500RelativeDistinguishedName rdn in req.SubjectName.EnumerateRelativeDistinguishedNames())
        {
            if (rdn.HasMultipleElements) continue;
            AsnReader r = new AsnReader(rdn.RawData, AsnEncodingRules.DER).ReadSetOf().ReadSequence();
            r.ReadObjectIdentifier();
            UniversalTagNumber t = (UniversalTagNumber)r.PeekTag().TagValue;
            Fields.Add((rdn.GetSingleElementType().Value, rdn.GetSingleElementValue(), t));
        }
        PublicKey = Pki.FromSpki(req.PublicKey.ExportSubjectPublicKeyInfo());
        return true;
    }
}

public static class CsrExports
{
    static CsrObj O(IntPtr h) => H.Get<CsrObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_CreateW")]
    static IntPtr Create() => H.New(new CsrObj());

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_commonNameW")]
    static IntPtr CommonName(IntPtr h) => O(h).Out(O(h).Get(CsrObj.CN));

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putCommonNameW")]
    static void PutCommonName(IntPtr h, IntPtr newVal) => O(h).Set(CsrObj.CN, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_companyW")]
    static IntPtr Company(IntPtr h) => O(h).Out(O(h).Get(CsrObj.O));

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putCompanyW")]
    static void PutCompany(IntPtr h, IntPtr newVal) => O(h).Set(CsrObj.O, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_companyDivisionW")]
    static IntPtr CompanyDivision(IntPtr h) => O(h).Out(O(h).Get(CsrObj.OU));

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putCompanyDivisionW")]
    static void PutCompanyDivision(IntPtr h, IntPtr newVal) => O(h).Set(CsrObj.OU, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_countryW")]
    static IntPtr Country(IntPtr h) => O(h).Out(O(h).Get(CsrObj.C));

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putCountryW")]
    static void PutCountry(IntPtr h, IntPtr newVal) => O(h).Set(CsrObj.C, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr newVal) => H.PutDebugLogFilePath(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_emailAddressW")]
    static IntPtr EmailAddress(IntPtr h) => O(h).Out(O(h).Get(CsrObj.E));

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putEmailAddressW")]
    static void PutEmailAddress(IntPtr h, IntPtr newVal) => O(h).Set(CsrObj.E, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_hashAlgorithmW")]
    static IntPtr HashAlgorithm(IntPtr h) => O(h).Out(O(h).HashAlgorithm);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putHashAlgorithmW")]
    static void PutHashAlgorithm(IntPtr h, IntPtr newVal) => O(h).HashAlgorithm = H.S(newVal) ?? "sha256";

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int newVal) => H.PutSuccess(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_localityW")]
    static IntPtr Locality(IntPtr h) => O(h).Out(O(h).Get(CsrObj.L));

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putLocalityW")]
    static void PutLocality(IntPtr h, IntPtr newVal) => O(h).Set(CsrObj.L, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_stateW")]
    static IntPtr State(IntPtr h) => O(h).Out(O(h).Get(CsrObj.ST));

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putStateW")]
    static void PutState(IntPtr h, IntPtr newVal) => O(h).Set(CsrObj.ST, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int newVal) => H.PutVerbose(h, newVal);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_GenCsrBdW")]
    static int GenCsrBd(IntPtr h, IntPtr privKey, IntPtr csrData) => H.Run<CsrObj>(h, o =>
    {
        H.Get<BinDataObj>(csrData).Append(o.Request(H.Get<PrivateKeyObj>(privKey)?.Key).CreateSigningRequest());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_genCsrPemW")]
    static IntPtr GenCsrPem(IntPtr h, IntPtr privKey) => H.Str<CsrObj>(h, o => o.Request(H.Get<PrivateKeyObj>(privKey)?.Key).CreateSigningRequestPem() + "\n");

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_GetPublicKeyW")]
    static int GetPublicKey(IntPtr h, IntPtr pubkey) => H.Run<CsrObj>(h, o =>
    {
        if (o.PublicKey == null) return o.Fail("No CSR is loaded.");
        H.Get<PublicKeyObj>(pubkey).Key = o.PublicKey;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_getSubjectFieldW")]
    static IntPtr GetSubjectField(IntPtr h, IntPtr oid) => H.Str<CsrObj>(h, o => o.Get(H.S(oid)));

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_LoadCsrPemW")]
    static int LoadCsrPem(IntPtr h, IntPtr csrPemStr) => H.Run<CsrObj>(h, o => o.Load(H.S(csrPemStr)));

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_SetSubjectFieldW")]
    static int SetSubjectField(IntPtr h, IntPtr oid, IntPtr value, IntPtr asnType) => H.Run<CsrObj>(h, o =>
    {
        o.Set(H.S(oid), H.S(value), CsrObj.AsnType(H.S(asnType)));
        return true;
    });
}
