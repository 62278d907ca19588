// Part of the stand-in for the native library: Crypt2.
// Symmetric encryption (AES), hashing, HMAC and PBKDF2 with .NET's System.Security.Cryptography.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace StandIn;

public class Crypt2Obj : CkObj
{
    public override bool Locked => true;

    public string CryptAlgorithm = "aes";
    public string CipherMode = "cbc";
    public int KeyLength = 256;
    public string Charset = "utf-8";
    public string EncodingMode = "base64";
    public string HashAlgorithm = "sha1";
    public byte[] Key = Array.Empty<byte>();
    public byte[] IV = Array.Empty<byte>();
    public byte[] HmacKey = Array.Empty<byte>();
    public HttpObj TsaHttp;

    /// <summary>The secret key cut or zero-padded to KeyLength bits, as openssl enc -K does with a short key.</summary>
    byte[] SizedKey()
    {
        if (KeyLength != 128 && KeyLength != 192 && KeyLength != 256) throw new CryptographicException("KeyLength " + KeyLength + " is not an AES key length (128, 192 or 256).");
        byte[] k = new byte[KeyLength / 8];
        Array.Copy(Key, k, Math.Min(Key.Length, k.Length));
        return k;
    }

    Aes Cipher()
    {
        if (!CryptAlgorithm.Equals("aes", StringComparison.OrdinalIgnoreCase)) throw new CryptographicException("CryptAlgorithm \"" + CryptAlgorithm + "\" is not supported (only aes).");
        Aes aes = Aes.Create();
        aes.Key = SizedKey();
        return aes;
    }

    byte[] SizedIV()
    {
        byte[] iv = new byte[16];
        Array.Copy(IV, iv, Math.Min(IV.Length, iv.Length));
        return iv;
    }

    public byte[] Encrypt(byte[] data)
    {
        using Aes aes = Cipher();
        switch (CipherMode.ToLowerInvariant())
        {
            case "cbc": return aes.EncryptCbc(data, SizedIV(), PaddingMode.PKCS7);
            case "ecb": return aes.EncryptEcb(data, PaddingMode.PKCS7);
            default: throw new CryptographicException("CipherMode \"" + CipherMode + "\" is not supported (cbc or ecb).");
        }
    }

    public byte[] Decrypt(byte[] data)
    {
        using Aes aes = Cipher();
        try
        {
            switch (CipherMode.ToLowerInvariant())
            {
                case "cbc": return aes.DecryptCbc(data, SizedIV(), PaddingMode.PKCS7);
                case "ecb": return aes.DecryptEcb(data, PaddingMode.PKCS7);
                default: throw new CryptographicException("CipherMode \"" + CipherMode + "\" is not supported (cbc or ecb).");
            }
        }
        catch (CryptographicException e)
        {
            throw new CryptographicException("Decryption failed (wrong key, IV or data?): " + e.Message);
        }
    }

    public string EncryptStringEnc(string s) => Enc.Encode(Encrypt(Enc.Charset(Charset).GetBytes(s ?? "")), EncodingMode);

    public string DecryptStringEnc(string s) => Enc.Charset(Charset).GetString(Decrypt(Enc.Decode(s, EncodingMode)));

    public static HashAlgorithmName HashName(string alg)
    {
        switch ((alg ?? "").ToLowerInvariant().Replace("-", ""))
        {
            case "md5": return HashAlgorithmName.MD5;
            case "sha1": return HashAlgorithmName.SHA1;
            case "sha256": return HashAlgorithmName.SHA256;
            case "sha384": return HashAlgorithmName.SHA384;
            case "sha512": return HashAlgorithmName.SHA512;
            case "sha3256": return HashAlgorithmName.SHA3_256;
            case "sha3384": return HashAlgorithmName.SHA3_384;
            case "sha3512": return HashAlgorithmName.SHA3_512;
            default: throw new CryptographicException("Hash algorithm \"" + alg + "\" is not supported.");
        }
    }

    public static byte[] Hash(string alg, byte[] data)
    {
        using IncrementalHash h = IncrementalHash.CreateHash(HashName(alg));
        h.AppendData(data);
        return h.GetHashAndReset();
    }

    public string HashStringEnc(string s) => Enc.Encode(Hash(HashAlgorithm, Enc.Charset(Charset).GetBytes(s ?? "")), EncodingMode);

    public string HashFileEnc(string path)
    {
        using IncrementalHash h = IncrementalHash.CreateHash(HashName(HashAlgorithm));
        using FileStream f = File.OpenRead(path);
        byte[] buf = new byte[65536];
        int n;
        while ((n = f.Read(buf, 0, buf.Length)) > 0) h.AppendData(buf, 0, n);
        return Enc.Encode(h.GetHashAndReset(), EncodingMode);
    }

    public string HmacStringEnc(string s)
    {
        using IncrementalHash h = IncrementalHash.CreateHMAC(HashName(HashAlgorithm), HmacKey);
        h.AppendData(Enc.Charset(Charset).GetBytes(s ?? ""));
        return Enc.Encode(h.GetHashAndReset(), EncodingMode);
    }

    /// <summary>PBKDF2 (RFC 8018); the salt comes hex-encoded, the length in bits.</summary>
    public static string Pbkdf2(string password, string charset, string hashAlg, string saltHex, int iterations, int bits, string encoding)
    {
        if (iterations < 1) throw new ArgumentException("Pbkdf2: the iteration count must be at least 1.");
        if (bits < 8 || bits % 8 != 0) throw new ArgumentException("Pbkdf2: the output length must be a positive multiple of 8 bits.");
        byte[] pw = Enc.Charset(charset).GetBytes(password ?? "");
        byte[] salt = Enc.Decode(saltHex, "hex");
        return Enc.Encode(Rfc2898DeriveBytes.Pbkdf2(pw, salt, iterations, HashName(hashAlg), bits / 8), encoding);
    }
}

public static class Crypt2Exports
{
    static Crypt2Obj C(IntPtr h) => H.Get<Crypt2Obj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new Crypt2Obj());

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => C(h).Out(C(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(C(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => C(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => C(h).RefuseUnlock();

    /// <summary>Keeps the Http object that a caller hands in for timestamp-authority requests.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetTsaHttpObjW")]
    static void SetTsaHttpObj(IntPtr h, IntPtr http) => C(h).TsaHttp = H.Get<HttpObj>(http);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cryptAlgorithmW")]
    static IntPtr GetCryptAlgorithm(IntPtr h) => C(h).Out(C(h).CryptAlgorithm);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCryptAlgorithmW")]
    static void PutCryptAlgorithm(IntPtr h, IntPtr v) => C(h).CryptAlgorithm = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cipherModeW")]
    static IntPtr GetCipherMode(IntPtr h) => C(h).Out(C(h).CipherMode);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCipherModeW")]
    static void PutCipherMode(IntPtr h, IntPtr v) => C(h).CipherMode = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getKeyLengthW")]
    static int GetKeyLength(IntPtr h) => C(h).KeyLength;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putKeyLengthW")]
    static void PutKeyLength(IntPtr h, int v) => C(h).KeyLength = v;

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_charsetW")]
    static IntPtr GetCharset(IntPtr h) => C(h).Out(C(h).Charset);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCharsetW")]
    static void PutCharset(IntPtr h, IntPtr v) => C(h).Charset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encodingModeW")]
    static IntPtr GetEncodingMode(IntPtr h) => C(h).Out(C(h).EncodingMode);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putEncodingModeW")]
    static void PutEncodingMode(IntPtr h, IntPtr v) => C(h).EncodingMode = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashAlgorithmW")]
    static IntPtr GetHashAlgorithm(IntPtr h) => C(h).Out(C(h).HashAlgorithm);

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putHashAlgorithmW")]
    static void PutHashAlgorithm(IntPtr h, IntPtr v) => C(h).HashAlgorithm = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedKeyW")]
    static void SetEncodedKey(IntPtr h, IntPtr keyStr, IntPtr encoding)
    {
        string k = H.S(keyStr), e = H.S(encoding);
        H.Run<Crypt2Obj>(h, c => { c.Key = Enc.Decode(k, e); return true; });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedIVW")]
    static void SetEncodedIV(IntPtr h, IntPtr ivStr, IntPtr encoding)
    {
        string v = H.S(ivStr), e = H.S(encoding);
        H.Run<Crypt2Obj>(h, c => { c.IV = Enc.Decode(v, e); return true; });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetHmacKeyStringW")]
    static void SetHmacKeyString(IntPtr h, IntPtr key)
    {
        string k = H.S(key);
        H.Run<Crypt2Obj>(h, c => { c.HmacKey = Enc.Charset(c.Charset).GetBytes(k ?? ""); return true; });
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encryptStringENCW")]
    static IntPtr EncryptStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.EncryptStringEnc(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_decryptStringENCW")]
    static IntPtr DecryptStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.DecryptStringEnc(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashStringENCW")]
    static IntPtr HashStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.HashStringEnc(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashFileENCW")]
    static IntPtr HashFileENC(IntPtr h, IntPtr path) => H.Str<Crypt2Obj>(h, c => c.HashFileEnc(H.S(path)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashFileENCAsyncW")]
    static IntPtr HashFileENCAsync(IntPtr h, IntPtr path)
    {
        string p = H.S(path);
        return Tasks.Async<Crypt2Obj>(h, c => c.HashFileEnc(p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hmacStringENCW")]
    static IntPtr HmacStringENC(IntPtr h, IntPtr str) => H.Str<Crypt2Obj>(h, c => c.HmacStringEnc(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pbkdf2W")]
    static IntPtr Pbkdf2(IntPtr h, IntPtr password, IntPtr charset, IntPtr hashAlg, IntPtr salt, int iterationCount, int outputKeyBitLen, IntPtr encoding) =>
        H.Str<Crypt2Obj>(h, c => Crypt2Obj.Pbkdf2(H.S(password), H.S(charset), H.S(hashAlg), H.S(salt), iterationCount, outputKeyBitLen, H.S(encoding)));
}
