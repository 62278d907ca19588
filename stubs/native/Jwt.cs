// Part of the stand-in for the native library: Jwt.
// JSON Web Tokens (RFC 7519) in compact form: HMAC with a password, RSA/ECDSA with a key, through Jose (Jws.cs).
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace StandIn;

public class JwtObj : CkObj
{
    public bool AutoCompact = true;

    /// <summary>The header or payload as it goes into the token: compacted JSON when AutoCompact is on.</summary>
    string Part(string json) => Jose.B64(Encoding.UTF8.GetBytes(AutoCompact ? Json.Emit(Json.Parse(json), true) : json ?? ""));

    public string Create(string header, string payload, byte[] macKey, AsymmetricAlgorithm key)
    {
        string alg = Jose.Str(Jose.Obj(header), "alg") ?? throw new InvalidOperationException("the header has no \"alg\"");
        string input = Part(header) + "." + Part(payload);
        return input + "." + Jose.B64(Jose.Sign(alg, macKey, key, Encoding.ASCII.GetBytes(input)));
    }

    public static string[] Split(string token)
    {
        string[] p = (token ?? "").Trim().Split('.');
        if (p.Length != 3) throw new FormatException("a JWT has three dot-separated parts; this has " + p.Length);
        return p;
    }

    public bool Verify(string token, byte[] macKey, AsymmetricAlgorithm key)
    {
        string[] p = Split(token);
        string alg = Jose.Str(Jose.Obj(Decode(p[0])), "alg") ?? throw new InvalidOperationException("the header has no \"alg\"");
        if (Jose.Verify(alg, macKey, key, Encoding.ASCII.GetBytes(p[0] + "." + p[1]), Jose.UnB64(p[2]))) return true;
        return Fail("the " + alg + " signature does not verify");
    }

    public static string Decode(string part) => Encoding.UTF8.GetString(Jose.UnB64(part));

    /// <summary>True when now (give or take leeway seconds) is before "exp" and not before "nbf".</summary>
    public bool TimeValid(string token, int leeway)
    {
        JsonObject claims = Jose.Obj(Decode(Split(token)[1]));
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (claims["exp"] != null && now - leeway >= Json.Int(claims["exp"])) return Fail("the token expired at " + Json.Text(claims["exp"]));
        if (claims["nbf"] != null && now + leeway < Json.Int(claims["nbf"])) return Fail("the token is not valid before " + Json.Text(claims["nbf"]));
        return true;
    }
}

public static class JwtExports
{
    static JwtObj O(IntPtr h) => H.Get<JwtObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_CreateW")]
    static IntPtr Create() => H.New(new JwtObj());

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_getAutoCompactW")]
    static int GetAutoCompact(IntPtr h) => H.B(O(h).AutoCompact);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_putAutoCompactW")]
    static void PutAutoCompact(IntPtr h, int v) => O(h).AutoCompact = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_createJwtW")]
    static IntPtr CreateJwt(IntPtr h, IntPtr header, IntPtr payload, IntPtr password) =>
        H.Str<JwtObj>(h, o => o.Create(H.S(header), H.S(payload), Encoding.UTF8.GetBytes(H.S(password) ?? ""), null));

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_createJwtPkW")]
    static IntPtr CreateJwtPk(IntPtr h, IntPtr header, IntPtr payload, IntPtr key) =>
        H.Str<JwtObj>(h, o => o.Create(H.S(header), H.S(payload), null, H.Get<PrivateKeyObj>(key)?.Key ?? throw new InvalidOperationException("the private key is empty")));

    /// <summary>A NumericDate (seconds since 1970 UTC) numSecOffset seconds from now.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_GenNumericDateW")]
    static int GenNumericDate(IntPtr h, int numSecOffset) => (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + numSecOffset);

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_getHeaderW")]
    static IntPtr GetHeader(IntPtr h, IntPtr token) => H.Str<JwtObj>(h, o => JwtObj.Decode(JwtObj.Split(H.S(token))[0]));

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_getPayloadW")]
    static IntPtr GetPayload(IntPtr h, IntPtr token) => H.Str<JwtObj>(h, o => JwtObj.Decode(JwtObj.Split(H.S(token))[1]));

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_IsTimeValidW")]
    static int IsTimeValid(IntPtr h, IntPtr jwt, int leeway) => H.Run<JwtObj>(h, o => o.TimeValid(H.S(jwt), leeway));

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_VerifyJwtW")]
    static int VerifyJwt(IntPtr h, IntPtr token, IntPtr password) =>
        H.Run<JwtObj>(h, o => o.Verify(H.S(token), Encoding.UTF8.GetBytes(H.S(password) ?? ""), null));

    [UnmanagedCallersOnly(EntryPoint = "CkJwtU_VerifyJwtPkW")]
    static int VerifyJwtPk(IntPtr h, IntPtr token, IntPtr key) =>
        H.Run<JwtObj>(h, o => o.Verify(H.S(token), null, H.Get<PublicKeyObj>(key)?.Key ?? throw new InvalidOperationException("the public key is empty")));
}
