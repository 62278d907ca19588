// Part of the stand-in for the native library: Jws.
// JSON Web Signatures (RFC 7515): compact, flattened and general JSON forms; HMAC, RSA, RSA-PSS and ECDSA through System.Security.Cryptography.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace StandIn;

/// <summary>The JOSE pieces shared by Jws, Jwt and Jwe: base64url, and signing by "alg".</summary>
public static class Jose
{
    public static string B64(byte[] b) => Enc.Encode(b, "base64url");

    public static byte[] UnB64(string s) => Enc.Decode(s, "base64url");

    /// <summary>The algorithm's hash, from the digits at the end of its name (HS256, RS384, ES512, PS256).</summary>
    public static HashAlgorithmName Hash(string alg)
    {
        if (alg.EndsWith("384")) return HashAlgorithmName.SHA384;
        if (alg.EndsWith("512")) return HashAlgorithmName.SHA512;
        if (alg.EndsWith("256")) return HashAlgorithmName.SHA256;
        throw new NotSupportedException("unsupported algorithm \"" + alg + "\"");
    }

    static byte[] Hmac(string alg, byte[] key, byte[] data)
    {
        HashAlgorithmName h = Hash(alg);
        if (h == HashAlgorithmName.SHA384) return HMACSHA384.HashData(key, data);
        if (h == HashAlgorithmName.SHA512) return HMACSHA512.HashData(key, data);
        return HMACSHA256.HashData(key, data);
    }

    /// <summary>Signs data by alg with a MAC key (HS*) or an asymmetric private key (RS*, PS*, ES*).</summary>
    public static byte[] Sign(string alg, byte[] macKey, AsymmetricAlgorithm key, byte[] data)
    {
        alg ??= "";
        if (alg == "none") return Array.Empty<byte>();
        if (alg.StartsWith("HS"))
        {
            if (macKey == null) throw new InvalidOperationException("alg " + alg + " needs a MAC key (SetMacKey)");
            return Hmac(alg, macKey, data);
        }
        if (key == null) throw new InvalidOperationException("alg " + alg + " needs a private key");
        if (alg.StartsWith("RS") && key is RSA r1) return r1.SignData(data, Hash(alg), RSASignaturePadding.Pkcs1);
        if (alg.StartsWith("PS") && key is RSA r2) return r2.SignData(data, Hash(alg), RSASignaturePadding.Pss);
        if (alg.StartsWith("ES") && key is ECDsa e) return e.SignData(data, Hash(alg));
        throw new NotSupportedException("alg \"" + alg + "\" is not supported with a " + key.GetType().Name + " key");
    }

    /// <summary>Checks a signature by alg with a MAC key or a public key.</summary>
    public static bool Verify(string alg, byte[] macKey, AsymmetricAlgorithm key, byte[] data, byte[] sig)
    {
        alg ??= "";
        if (alg == "none") return false;
        if (alg.StartsWith("HS"))
        {
            if (macKey == null) throw new InvalidOperationException("alg " + alg + " needs a MAC key");
            return CryptographicOperations.FixedTimeEquals(Hmac(alg, macKey, data), sig);
        }
        if (key == null) throw new InvalidOperationException("alg " + alg + " needs a public key");
        if (alg.StartsWith("RS") && key is RSA r1) return r1.VerifyData(data, sig, Hash(alg), RSASignaturePadding.Pkcs1);
        if (alg.StartsWith("PS") && key is RSA r2) return r2.VerifyData(data, sig, Hash(alg), RSASignaturePadding.Pss);
        if (alg.StartsWith("ES") && key is ECDsa e) return e.VerifyData(data, sig, Hash(alg));
        throw new NotSupportedException("alg \"" + alg + "\" is not supported with a " + key.GetType().Name + " key");
    }

    /// <summary>The members of a header (a JSON object), or an empty object for null text.</summary>
    public static JsonObject Obj(string json) => string.IsNullOrEmpty(json) ? new JsonObject() : (JsonObject)Json.Parse(json);

    public static string Str(JsonObject o, string name) => o != null && o.TryGetPropertyValue(name, out JsonNode n) && n != null ? Json.Text(n) : null;

    /// <summary>A new JsonObject handle holding a copy of a header; null when there is none.</summary>
    public static JsonObjectObj NewJson(string json) => json == null ? null : new JsonObjectObj { Node = Obj(json) };

    /// <summary>Text in a charset, with its byte order mark when asked.</summary>
    public static byte[] Bytes(string s, string charset, bool bom)
    {
        Encoding e = Enc.Charset(charset);
        byte[] b = e.GetBytes(s ?? "");
        if (!bom) return b;
        byte[] pre = e.GetPreamble().Length > 0 ? e.GetPreamble() : (e is UTF8Encoding ? new byte[] { 0xEF, 0xBB, 0xBF } : Array.Empty<byte>());
        byte[] r = new byte[pre.Length + b.Length];
        pre.CopyTo(r, 0);
        b.CopyTo(r, pre.Length);
        return r;
    }

    /// <summary>Bytes as text in a charset; a leading UTF-8 byte order mark is dropped.</summary>
    public static string Text(byte[] b, string charset)
    {
        if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) b = b[3..];
        return Enc.Charset(charset).GetString(b);
    }
}

public class JwsObj : CkObj
{
    public class Sig
    {
        public string ProtectedB64;
        public string Unprotected;
        public byte[] Signature;
        public byte[] MacKey;
        public AsymmetricAlgorithm PrivateKey;
        public AsymmetricAlgorithm PublicKey;
    }

    public List<Sig> Sigs = new List<Sig>();
    public byte[] Payload = Array.Empty<byte>();
    public bool PreferCompact = true;
    public bool PreferFlattened = true;
    /// <summary>The number of signatures in the last JWS loaded.</summary>
    public int NumLoaded;

    public Sig At(int index)
    {
        if (index < 0 || index > 100) throw new ArgumentOutOfRangeException(nameof(index), "signature index " + index + " is out of range");
        while (Sigs.Count <= index) Sigs.Add(new Sig());
        return Sigs[index];
    }

    public Sig Loaded(int index)
    {
        if (index < 0 || index >= Sigs.Count) throw new ArgumentOutOfRangeException(nameof(index), "there is no signature " + index + " (" + Sigs.Count + " in all)");
        return Sigs[index];
    }

    public static string HeaderOf(string b64) => b64 == null ? null : Encoding.UTF8.GetString(Jose.UnB64(b64));

    public string Create()
    {
        if (Sigs.Count == 0) throw new InvalidOperationException("no protected header is set: call SetProtectedHeader first");
        string payload = Jose.B64(Payload);
        JsonArray sigs = new JsonArray();
        foreach (Sig s in Sigs)
        {
            JsonObject header = Jose.Obj(HeaderOf(s.ProtectedB64));
            foreach (var m in Jose.Obj(s.Unprotected)) header[m.Key] = m.Value?.DeepClone();
            string alg = Jose.Str(header, "alg") ?? throw new InvalidOperationException("the header has no \"alg\"");
            s.Signature = Jose.Sign(alg, s.MacKey, s.PrivateKey, Encoding.ASCII.GetBytes((s.ProtectedB64 ?? "") + "." + payload));
            JsonObject entry = new JsonObject();
            if (s.ProtectedB64 != null) entry["protected"] = s.ProtectedB64;
            if (s.Unprotected != null) entry["header"] = Jose.Obj(s.Unprotected);
            entry["signature"] = Jose.B64(s.Signature);
            sigs.Add(entry);
        }
        NumLoaded = Sigs.Count;
        if (Sigs.Count == 1 && PreferCompact && Sigs[0].Unprotected == null)
            return Sigs[0].ProtectedB64 + "." + payload + "." + Jose.B64(Sigs[0].Signature);
        JsonObject doc = new JsonObject { ["payload"] = payload };
        if (Sigs.Count == 1 && PreferFlattened)
        {
            foreach (var m in (JsonObject)sigs[0]) doc[m.Key] = m.Value?.DeepClone();
        }
        else doc["signatures"] = sigs;
        return Json.Emit(doc, true);
    }

    public void Load(string jws)
    {
        jws = (jws ?? "").Trim();
        List<Sig> keep = Sigs;
        Sigs = new List<Sig>();
        if (!jws.StartsWith("{"))
        {
            string[] p = jws.Split('.');
            if (p.Length != 3) throw new FormatException("a compact JWS has three dot-separated parts; this has " + p.Length);
            Payload = Jose.UnB64(p[1]);
            Sigs.Add(new Sig { ProtectedB64 = p[0], Signature = Jose.UnB64(p[2]) });
        }
        else
        {
            JsonObject doc = (JsonObject)Json.Parse(jws);
            Payload = Jose.UnB64(Jose.Str(doc, "payload") ?? throw new FormatException("the JWS has no payload"));
            JsonArray list = doc["signatures"] as JsonArray ?? new JsonArray(doc.DeepClone());
            foreach (JsonNode n in list)
            {
                JsonObject e = (JsonObject)n;
                Sigs.Add(new Sig
                {
                    ProtectedB64 = Jose.Str(e, "protected"),
                    Unprotected = e["header"]?.ToJsonString(),
                    Signature = Jose.UnB64(Jose.Str(e, "signature") ?? ""),
                });
            }
        }
        // Keys set before loading stay with their index.
        for (int i = 0; i < Sigs.Count && i < keep.Count; i++)
        {
            Sigs[i].MacKey = keep[i].MacKey;
            Sigs[i].PublicKey = keep[i].PublicKey;
            Sigs[i].PrivateKey = keep[i].PrivateKey;
        }
        NumLoaded = Sigs.Count;
    }

    /// <summary>1 when signature index verifies, 0 when it does not.</summary>
    public int Validate(int index)
    {
        Sig s = Loaded(index);
        if (s.Signature == null) throw new InvalidOperationException("signature " + index + " has not been created or loaded");
        JsonObject header = Jose.Obj(HeaderOf(s.ProtectedB64));
        foreach (var m in Jose.Obj(s.Unprotected)) header[m.Key] = m.Value?.DeepClone();
        string alg = Jose.Str(header, "alg") ?? throw new InvalidOperationException("signature " + index + " has no \"alg\"");
        byte[] data = Encoding.ASCII.GetBytes((s.ProtectedB64 ?? "") + "." + Jose.B64(Payload));
        if (Jose.Verify(alg, s.MacKey, s.PublicKey ?? s.PrivateKey, data, s.Signature)) return 1;
        Fail("signature " + index + " (" + alg + ") does not verify");
        LastMethodSuccess = true;
        return 0;
    }
}

public static class JwsExports
{
    static JwsObj O(IntPtr h) => H.Get<JwsObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_CreateW")]
    static IntPtr Create() => H.New(new JwsObj());

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_getNumSignaturesW")]
    static int GetNumSignatures(IntPtr h) => O(h).NumLoaded;

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_getPreferCompactW")]
    static int GetPreferCompact(IntPtr h) => H.B(O(h).PreferCompact);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_putPreferCompactW")]
    static void PutPreferCompact(IntPtr h, int v) => O(h).PreferCompact = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_getPreferFlattenedW")]
    static int GetPreferFlattened(IntPtr h) => H.B(O(h).PreferFlattened);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_putPreferFlattenedW")]
    static void PutPreferFlattened(IntPtr h, int v) => O(h).PreferFlattened = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_createJwsW")]
    static IntPtr CreateJws(IntPtr h) => H.Str<JwsObj>(h, o => o.Create());

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_CreateJwsSbW")]
    static int CreateJwsSb(IntPtr h, IntPtr sb) => H.Run<JwsObj>(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(o.Create());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_getPayloadW")]
    static IntPtr GetPayload(IntPtr h, IntPtr charset) => H.Str<JwsObj>(h, o => Jose.Text(o.Payload, H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_GetPayloadBdW")]
    static int GetPayloadBd(IntPtr h, IntPtr bd) => H.Run<JwsObj>(h, o =>
    {
        H.Get<BinDataObj>(bd).Append(o.Payload);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_GetPayloadSbW")]
    static int GetPayloadSb(IntPtr h, IntPtr charset, IntPtr sb) => H.Run<JwsObj>(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(Jose.Text(o.Payload, H.S(charset)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_GetProtectedHeaderW")]
    static IntPtr GetProtectedHeader(IntPtr h, int index) => H.NewObj<JwsObj>(h, o => Jose.NewJson(JwsObj.HeaderOf(o.Loaded(index).ProtectedB64)));

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_GetUnprotectedHeaderW")]
    static IntPtr GetUnprotectedHeader(IntPtr h, int index) => H.NewObj<JwsObj>(h, o => Jose.NewJson(o.Loaded(index).Unprotected));

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_LoadJwsW")]
    static int LoadJws(IntPtr h, IntPtr jws) => H.Run<JwsObj>(h, o =>
    {
        o.Load(H.S(jws));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_LoadJwsSbW")]
    static int LoadJwsSb(IntPtr h, IntPtr sb) => H.Run<JwsObj>(h, o =>
    {
        o.Load(H.Get<StringBuilderObj>(sb).Text.ToString());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SetMacKeyW")]
    static int SetMacKey(IntPtr h, int index, IntPtr key, IntPtr encoding) => H.Run<JwsObj>(h, o =>
    {
        o.At(index).MacKey = Enc.Decode(H.S(key), H.S(encoding));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SetMacKeyBdW")]
    static int SetMacKeyBd(IntPtr h, int index, IntPtr key) => H.Run<JwsObj>(h, o =>
    {
        o.At(index).MacKey = H.Get<BinDataObj>(key).Bytes();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SetPayloadW")]
    static int SetPayload(IntPtr h, IntPtr payload, IntPtr charset, int includeBom) => H.Run<JwsObj>(h, o =>
    {
        o.Payload = Jose.Bytes(H.S(payload), H.S(charset), includeBom != 0);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SetPayloadBdW")]
    static int SetPayloadBd(IntPtr h, IntPtr bd) => H.Run<JwsObj>(h, o =>
    {
        o.Payload = H.Get<BinDataObj>(bd).Bytes();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SetPayloadSbW")]
    static int SetPayloadSb(IntPtr h, IntPtr sb, IntPtr charset, int includeBom) => H.Run<JwsObj>(h, o =>
    {
        o.Payload = Jose.Bytes(H.Get<StringBuilderObj>(sb).Text.ToString(), H.S(charset), includeBom != 0);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SetPrivateKeyW")]
    static int SetPrivateKey(IntPtr h, int index, IntPtr key) => H.Run<JwsObj>(h, o =>
    {
        o.At(index).PrivateKey = H.Get<PrivateKeyObj>(key)?.Key ?? throw new InvalidOperationException("the private key is empty");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SetPublicKeyW")]
    static int SetPublicKey(IntPtr h, int index, IntPtr key) => H.Run<JwsObj>(h, o =>
    {
        o.At(index).PublicKey = H.Get<PublicKeyObj>(key)?.Key ?? throw new InvalidOperationException("the public key is empty");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SetProtectedHeaderW")]
    static int SetProtectedHeader(IntPtr h, int index, IntPtr json) => H.Run<JwsObj>(h, o =>
    {
        o.At(index).ProtectedB64 = Jose.B64(Encoding.UTF8.GetBytes(Json.Emit(H.Get<JsonObjectObj>(json).Node, true)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_SetUnprotectedHeaderW")]
    static int SetUnprotectedHeader(IntPtr h, int index, IntPtr json) => H.Run<JwsObj>(h, o =>
    {
        o.At(index).Unprotected = Json.Emit(H.Get<JsonObjectObj>(json).Node, true);
        return true;
    });

    /// <summary>1 valid, 0 invalid, -1 when it can't be checked (no such signature, no key).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkJwsU_ValidateW")]
    static int Validate(IntPtr h, int index) => H.Int<JwsObj>(h, o => o.Validate(index));
}
