// Part of the stand-in for the native library: Jwe.
// JSON Web Encryption (RFC 7516/7518): AES-GCM and AES-CBC-HMAC content, keys by dir, AES key wrap (BouncyCastle), AES-GCM wrap, RSA and PBES2.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace StandIn;

public class JweObj : CkObj
{
    public class Recipient
    {
        public string Header;
        public byte[] EncryptedKey = Array.Empty<byte>();
        public byte[] WrappingKey;
        public string Password;
        public AsymmetricAlgorithm PrivateKey;
        public AsymmetricAlgorithm PublicKey;
    }

    public string Protected;
    public string Unprotected;
    public byte[] Aad;
    public List<Recipient> Recipients = new List<Recipient>();
    public bool PreferCompact = true;
    public bool PreferFlattened = true;
    // What the last JWE loaded (or made) holds.
    string protectedB64 = "";
    string aadB64;
    byte[] iv, cipherText, tag;

    public Recipient At(int index)
    {
        if (index < 0 || index > 100) throw new ArgumentOutOfRangeException(nameof(index), "recipient index " + index + " is out of range");
        while (Recipients.Count <= index) Recipients.Add(new Recipient());
        return Recipients[index];
    }

    JsonObject Merged(Recipient r, string prot)
    {
        JsonObject m = Jose.Obj(prot);
        foreach (string part in new[] { Unprotected, r.Header })
            foreach (var kv in Jose.Obj(part)) m[kv.Key] = kv.Value?.DeepClone();
        return m;
    }

    static int CekLength(string enc) => enc switch
    {
        "A128GCM" => 16,
        "A192GCM" => 24,
        "A256GCM" => 32,
        "A128CBC-HS256" => 32,
        "A192CBC-HS384" => 48,
        "A256CBC-HS512" => 64,
        _ => throw new NotSupportedException("unsupported content encryption \"" + enc + "\""),
    };

    static byte[] AesKw(bool wrap, byte[] kek, byte[] data)
    {
        AesWrapEngine e = new AesWrapEngine();
        e.Init(wrap, new KeyParameter(kek));
        return wrap ? e.Wrap(data, 0, data.Length) : e.Unwrap(data, 0, data.Length);
    }

    static int KwLength(string alg) => alg.Contains("128") ? 16 : alg.Contains("192") ? 24 : 32;

    static RSAEncryptionPadding RsaPadding(string alg) => alg switch
    {
        "RSA1_5" => RSAEncryptionPadding.Pkcs1,
        "RSA-OAEP" => RSAEncryptionPadding.OaepSHA1,
        "RSA-OAEP-256" => RSAEncryptionPadding.OaepSHA256,
        _ => null,
    };

    /// <summary>PBES2: the key-encryption key from the password, the alg name and the salt input (RFC 7518 4.8).</summary>
    static byte[] Pbes2Key(string alg, string password, byte[] p2s, int p2c)
    {
        byte[] salt = new byte[alg.Length + 1 + p2s.Length];
        Encoding.ASCII.GetBytes(alg).CopyTo(salt, 0);
        p2s.CopyTo(salt, alg.Length + 1);
        return Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, p2c, Jose.Hash(alg.Substring(6, 5)), KwLength(alg));
    }

    /// <summary>The recipient's AES key-encryption key; ECDH-ES and its key-wrap forms have none here.</summary>
    static byte[] Kek(string alg, Recipient r)
    {
        // ECDH-ES and its key-wrap forms always throw in this stub, unlike the native library's
        // Jwe, which performs the ECDH-ES key agreement with an EC key.
        if (alg.StartsWith("ECDH-ES")) throw new NotSupportedException("alg " + alg + ": ECDH-ES key agreement isn't available in the stand-in");
        return r.WrappingKey ?? throw new InvalidOperationException("alg " + alg + " needs a wrapping key (SetWrappingKey)");
    }

    /// <summary>Makes the recipient's encrypted key for cek; header members that the algorithm adds go into extra.</summary>
    static byte[] WrapCek(string alg, Recipient r, byte[] cek, JsonObject extra)
    {
        if (alg == "dir") return Array.Empty<byte>();
        if (RsaPadding(alg) != null)
        {
            if (r.PublicKey is not RSA rsa) throw new InvalidOperationException("alg " + alg + " needs an RSA public key (SetPublicKey)");
            return rsa.Encrypt(cek, RsaPadding(alg));
        }
        if (alg.StartsWith("PBES2-"))
        {
            if (r.Password == null) throw new InvalidOperationException("alg " + alg + " needs a password (SetPassword)");
            byte[] p2s = RandomNumberGenerator.GetBytes(16);
            extra["p2s"] = Jose.B64(p2s);
            extra["p2c"] = 2048;
            return AesKw(true, Pbes2Key(alg, r.Password, p2s, 2048), cek);
        }
        byte[] kek = Kek(alg, r);
        if (alg.EndsWith("GCMKW"))
        {
            byte[] kiv = RandomNumberGenerator.GetBytes(12), ktag = new byte[16], wrapped = new byte[cek.Length];
            using AesGcm g = new AesGcm(kek, 16);
            g.Encrypt(kiv, cek, wrapped, ktag);
            extra["iv"] = Jose.B64(kiv);
            extra["tag"] = Jose.B64(ktag);
            return wrapped;
        }
        if (alg.EndsWith("KW")) return AesKw(true, kek, cek);
        throw new NotSupportedException("unsupported key management algorithm \"" + alg + "\"");
    }

    static byte[] UnwrapCek(string alg, Recipient r, JsonObject h)
    {
        if (alg == "dir") return r.WrappingKey ?? throw new InvalidOperationException("alg dir needs the key (SetWrappingKey)");
        if (RsaPadding(alg) != null)
        {
            if (r.PrivateKey is not RSA rsa) throw new InvalidOperationException("alg " + alg + " needs an RSA private key (SetPrivateKey)");
            return rsa.Decrypt(r.EncryptedKey, RsaPadding(alg));
        }
        if (alg.StartsWith("PBES2-"))
        {
            if (r.Password == null) throw new InvalidOperationException("alg " + alg + " needs a password (SetPassword)");
            return AesKw(false, Pbes2Key(alg, r.Password, Jose.UnB64(Jose.Str(h, "p2s")), Json.Int(h["p2c"])), r.EncryptedKey);
        }
        byte[] kek = Kek(alg, r);
        if (alg.EndsWith("GCMKW"))
        {
            byte[] cek = new byte[r.EncryptedKey.Length];
            using AesGcm g = new AesGcm(kek, 16);
            g.Decrypt(Jose.UnB64(Jose.Str(h, "iv")), r.EncryptedKey, Jose.UnB64(Jose.Str(h, "tag")), cek);
            return cek;
        }
        if (alg.EndsWith("KW")) return AesKw(false, kek, r.EncryptedKey);
        throw new NotSupportedException("unsupported key management algorithm \"" + alg + "\"");
    }

    /// <summary>Content encryption (encrypt) or decryption with tag check; returns the output, sets tag when encrypting.</summary>
    static byte[] Content(bool encrypt, string enc, byte[] cek, byte[] iv, byte[] aad, byte[] input, ref byte[] tag)
    {
        if (cek.Length != CekLength(enc)) throw new CryptographicException(enc + " needs a " + CekLength(enc) * 8 + "-bit key, not " + cek.Length * 8);
        if (enc.EndsWith("GCM"))
        {
            byte[] output = new byte[input.Length];
            using AesGcm g = new AesGcm(cek, 16);
            if (encrypt)
            {
                tag = new byte[16];
                g.Encrypt(iv, input, output, tag, aad);
            }
            else g.Decrypt(iv, input, tag, output, aad);
            return output;
        }
        int half = cek.Length / 2;
        byte[] macKey = cek[..half];
        using Aes aes = Aes.Create();
        aes.Key = cek[half..];
        byte[] ct = encrypt ? aes.EncryptCbc(input, iv) : input;
        byte[] al = BitConverter.GetBytes((long)aad.Length * 8);
        if (BitConverter.IsLittleEndian) Array.Reverse(al);
        byte[] macInput = [.. aad, .. iv, .. ct, .. al];
        HashAlgorithmName hn = Jose.Hash(enc);
        byte[] mac = hn == HashAlgorithmName.SHA512 ? HMACSHA512.HashData(macKey, macInput)
            : hn == HashAlgorithmName.SHA384 ? HMACSHA384.HashData(macKey, macInput) : HMACSHA256.HashData(macKey, macInput);
        mac = mac[..half];
        if (encrypt)
        {
            tag = mac;
            return ct;
        }
        if (!CryptographicOperations.FixedTimeEquals(mac, tag)) throw new CryptographicException("the authentication tag does not match: wrong key or tampered JWE");
        return aes.DecryptCbc(ct, iv);
    }

    public string Encrypt(byte[] content)
    {
        if (Recipients.Count == 0) At(0);
        JsonObject prot = Jose.Obj(Protected);
        bool compact = Recipients.Count == 1 && PreferCompact && Unprotected == null && Recipients[0].Header == null && Aad == null;
        JsonObject first = Merged(Recipients[0], Protected);
        string enc = Jose.Str(first, "enc") ?? throw new InvalidOperationException("no \"enc\" in the headers");
        string alg0 = Jose.Str(first, "alg") ?? throw new InvalidOperationException("no \"alg\" in the headers");
        byte[] cek = alg0 == "dir" ? Recipients[0].WrappingKey ?? throw new InvalidOperationException("alg dir needs the key (SetWrappingKey)") : RandomNumberGenerator.GetBytes(CekLength(enc));
        JsonArray recips = new JsonArray();
        foreach (Recipient r in Recipients)
        {
            string alg = Jose.Str(Merged(r, Protected), "alg") ?? throw new InvalidOperationException("no \"alg\" for a recipient");
            JsonObject extra = compact ? prot : (Jose.Obj(r.Header));
            r.EncryptedKey = WrapCek(alg, r, cek, extra);
            JsonObject entry = new JsonObject();
            if (!compact && extra.Count > 0) entry["header"] = extra;
            if (r.EncryptedKey.Length > 0) entry["encrypted_key"] = Jose.B64(r.EncryptedKey);
            recips.Add(entry);
        }
        if (Jose.Str(Merged(Recipients[0], Json.Emit(prot, true)), "zip") == "DEF") content = CompressionObj.Compress("deflate", content);
        protectedB64 = Jose.B64(Encoding.UTF8.GetBytes(Json.Emit(prot, true)));
        aadB64 = Aad == null ? null : Jose.B64(Aad);
        iv = RandomNumberGenerator.GetBytes(enc.EndsWith("GCM") ? 12 : 16);
        byte[] aad = Encoding.ASCII.GetBytes(protectedB64 + (aadB64 == null ? "" : "." + aadB64));
        cipherText = Content(true, enc, cek, iv, aad, content, ref tag);
        if (compact) return protectedB64 + "." + Jose.B64(Recipients[0].EncryptedKey) + "." + Jose.B64(iv) + "." + Jose.B64(cipherText) + "." + Jose.B64(tag);
        JsonObject doc = new JsonObject { ["protected"] = protectedB64 };
        if (Unprotected != null) doc["unprotected"] = Jose.Obj(Unprotected);
        if (Recipients.Count == 1 && PreferFlattened)
            foreach (var kv in (JsonObject)recips[0]) doc[kv.Key] = kv.Value?.DeepClone();
        else doc["recipients"] = recips;
        if (aadB64 != null) doc["aad"] = aadB64;
        doc["iv"] = Jose.B64(iv);
        doc["ciphertext"] = Jose.B64(cipherText);
        doc["tag"] = Jose.B64(tag);
        return Json.Emit(doc, true);
    }

    public void Load(string jwe)
    {
        jwe = (jwe ?? "").Trim();
        List<Recipient> keep = Recipients;
        Recipients = new List<Recipient>();
        Unprotected = null;
        aadB64 = null;
        if (!jwe.StartsWith("{"))
        {
            string[] p = jwe.Split('.');
            if (p.Length != 5) throw new FormatException("a compact JWE has five dot-separated parts; this has " + p.Length);
            protectedB64 = p[0];
            Recipients.Add(new Recipient { EncryptedKey = Jose.UnB64(p[1]) });
            iv = Jose.UnB64(p[2]);
            cipherText = Jose.UnB64(p[3]);
            tag = Jose.UnB64(p[4]);
        }
        else
        {
            JsonObject doc = (JsonObject)Json.Parse(jwe);
            protectedB64 = Jose.Str(doc, "protected") ?? "";
            Unprotected = doc["unprotected"]?.ToJsonString();
            aadB64 = Jose.Str(doc, "aad");
            foreach (JsonNode n in doc["recipients"] as JsonArray ?? new JsonArray(doc.DeepClone()))
                Recipients.Add(new Recipient { Header = n["header"]?.ToJsonString(), EncryptedKey = Jose.UnB64(Jose.Str((JsonObject)n, "encrypted_key") ?? "") });
            iv = Jose.UnB64(Jose.Str(doc, "iv") ?? "");
            cipherText = Jose.UnB64(Jose.Str(doc, "ciphertext") ?? throw new FormatException("the JWE has no ciphertext"));
            tag = Jose.UnB64(Jose.Str(doc, "tag") ?? "");
        }
        Protected = protectedB64.Length == 0 ? null : Encoding.UTF8.GetString(Jose.UnB64(protectedB64));
        // Keys set before loading stay with their index.
        for (int i = 0; i < Recipients.Count && i < keep.Count; i++)
        {
            Recipients[i].WrappingKey = keep[i].WrappingKey;
            Recipients[i].Password = keep[i].Password;
            Recipients[i].PrivateKey = keep[i].PrivateKey;
            Recipients[i].PublicKey = keep[i].PublicKey;
        }
    }

    public byte[] Decrypt(int index)
    {
        if (cipherText == null) throw new InvalidOperationException("no JWE is loaded");
        if (index < 0 || index >= Recipients.Count) throw new ArgumentOutOfRangeException(nameof(index), "there is no recipient " + index);
        Recipient r = Recipients[index];
        JsonObject h = Merged(r, protectedB64.Length == 0 ? null : Encoding.UTF8.GetString(Jose.UnB64(protectedB64)));
        string enc = Jose.Str(h, "enc") ?? throw new InvalidOperationException("no \"enc\" in the headers");
        byte[] cek = UnwrapCek(Jose.Str(h, "alg") ?? "", r, h);
        byte[] aad = Encoding.ASCII.GetBytes(protectedB64 + (aadB64 == null ? "" : "." + aadB64));
        byte[] t = tag;
        byte[] plain = Content(false, enc, cek, iv, aad, cipherText, ref t);
        return Jose.Str(h, "zip") == "DEF" ? CompressionObj.Decompress("deflate", plain) : plain;
    }

    public int Find(string name, string value, bool caseSensitive)
    {
        for (int i = 0; i < Recipients.Count; i++)
        {
            string v = Jose.Str(Merged(Recipients[i], Protected), name);
            if (v != null && string.Equals(v, value, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase)) return i;
        }
        return -1;
    }
}

public static class JweExports
{
    static JweObj O(IntPtr h) => H.Get<JweObj>(h);

    static string JsonOf(IntPtr json) => Json.Emit(H.Get<JsonObjectObj>(json).Node, true);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_CreateW")]
    static IntPtr Create() => H.New(new JweObj());

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_getNumRecipientsW")]
    static int GetNumRecipients(IntPtr h) => O(h).Recipients.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_getPreferCompactW")]
    static int GetPreferCompact(IntPtr h) => H.B(O(h).PreferCompact);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_putPreferCompactW")]
    static void PutPreferCompact(IntPtr h, int v) => O(h).PreferCompact = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_getPreferFlattenedW")]
    static int GetPreferFlattened(IntPtr h) => H.B(O(h).PreferFlattened);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_putPreferFlattenedW")]
    static void PutPreferFlattened(IntPtr h, int v) => O(h).PreferFlattened = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_decryptW")]
    static IntPtr Decrypt(IntPtr h, int index, IntPtr charset) => H.Str<JweObj>(h, o => Jose.Text(o.Decrypt(index), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_DecryptBdW")]
    static int DecryptBd(IntPtr h, int index, IntPtr bd) => H.Run<JweObj>(h, o =>
    {
        H.Get<BinDataObj>(bd).Append(o.Decrypt(index));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_DecryptSbW")]
    static int DecryptSb(IntPtr h, int index, IntPtr charset, IntPtr sb) => H.Run<JweObj>(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(Jose.Text(o.Decrypt(index), H.S(charset)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_encryptW")]
    static IntPtr Encrypt(IntPtr h, IntPtr content, IntPtr charset) => H.Str<JweObj>(h, o => o.Encrypt(Jose.Bytes(H.S(content), H.S(charset), false)));

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_EncryptBdW")]
    static int EncryptBd(IntPtr h, IntPtr bd, IntPtr sb) => H.Run<JweObj>(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(o.Encrypt(H.Get<BinDataObj>(bd).Bytes()));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_EncryptSbW")]
    static int EncryptSb(IntPtr h, IntPtr contentSb, IntPtr charset, IntPtr sb) => H.Run<JweObj>(h, o =>
    {
        H.Get<StringBuilderObj>(sb).Text.Append(o.Encrypt(Jose.Bytes(H.Get<StringBuilderObj>(contentSb).Text.ToString(), H.S(charset), false)));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_FindRecipientW")]
    static int FindRecipient(IntPtr h, IntPtr name, IntPtr value, int caseSensitive) => H.Int<JweObj>(h, o => o.Find(H.S(name), H.S(value), caseSensitive != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_LoadJweW")]
    static int LoadJwe(IntPtr h, IntPtr jwe) => H.Run<JweObj>(h, o =>
    {
        o.Load(H.S(jwe));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_LoadJweSbW")]
    static int LoadJweSb(IntPtr h, IntPtr sb) => H.Run<JweObj>(h, o =>
    {
        o.Load(H.Get<StringBuilderObj>(sb).Text.ToString());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SetAadW")]
    static int SetAad(IntPtr h, IntPtr aad, IntPtr charset) => H.Run<JweObj>(h, o =>
    {
        o.Aad = Jose.Bytes(H.S(aad), H.S(charset), false);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SetAadBdW")]
    static int SetAadBd(IntPtr h, IntPtr bd) => H.Run<JweObj>(h, o =>
    {
        o.Aad = H.Get<BinDataObj>(bd).Bytes();
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SetPasswordW")]
    static int SetPassword(IntPtr h, int index, IntPtr password) => H.Run<JweObj>(h, o =>
    {
        o.At(index).Password = H.S(password) ?? "";
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SetPrivateKeyW")]
    static int SetPrivateKey(IntPtr h, int index, IntPtr key) => H.Run<JweObj>(h, o =>
    {
        o.At(index).PrivateKey = H.Get<PrivateKeyObj>(key)?.Key ?? throw new InvalidOperationException("the private key is empty");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SetPublicKeyW")]
    static int SetPublicKey(IntPtr h, int index, IntPtr key) => H.Run<JweObj>(h, o =>
    {
        o.At(index).PublicKey = H.Get<PublicKeyObj>(key)?.Key ?? throw new InvalidOperationException("the public key is empty");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SetProtectedHeaderW")]
    static int SetProtectedHeader(IntPtr h, IntPtr json) => H.Run<JweObj>(h, o =>
    {
        o.Protected = JsonOf(json);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SetRecipientHeaderW")]
    static int SetRecipientHeader(IntPtr h, int index, IntPtr json) => H.Run<JweObj>(h, o =>
    {
        o.At(index).Header = JsonOf(json);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SetUnprotectedHeaderW")]
    static int SetUnprotectedHeader(IntPtr h, IntPtr json) => H.Run<JweObj>(h, o =>
    {
        o.Unprotected = JsonOf(json);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkJweU_SetWrappingKeyW")]
    static int SetWrappingKey(IntPtr h, int index, IntPtr key, IntPtr encoding) => H.Run<JweObj>(h, o =>
    {
        o.At(index).WrappingKey = Enc.Decode(H.S(key), H.S(encoding));
        return true;
    });
}
