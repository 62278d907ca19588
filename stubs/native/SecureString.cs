// Part of the stand-in for the native library: SecureString.
// A string kept as UTF-8 bytes that are wiped when replaced or freed, with an optional hash of its contents.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

public class SecureStringObj : CkObj
{
    /// <summary>
    /// Held as plain UTF-8 bytes in managed memory, unlike the native library, which keeps the
    /// string encrypted in memory.
    /// </summary>
    byte[] data = Array.Empty<byte>();
    public string MaintainHash = "";
    public bool ReadOnly;

    public string Access() => Encoding.UTF8.GetString(data);

    /// <summary>Constant-time comparison of the contents of two SecureStrings.</summary>
    public bool SameAs(SecureStringObj other) => other != null && CryptographicOperations.FixedTimeEquals(data, other.data);

    /// <summary>Replaces the contents (wiping the old ones).</summary>
    public bool Load(string s)
    {
        if (ReadOnly) return Fail("LoadFile: the SecureString is read-only.");
        CryptographicOperations.ZeroMemory(data);
        data = Encoding.UTF8.GetBytes(s ?? "");
        return true;
    }

    public bool Append(string s)
    {
        if (ReadOnly) return Fail("Append: the SecureString is read-only.");
        byte[] add = Encoding.UTF8.GetBytes(s ?? "");
        byte[] grown = new byte[data.Length + add.Length];
        data.CopyTo(grown, 0);
        add.CopyTo(grown, data.Length);
        CryptographicOperations.ZeroMemory(add);
        CryptographicOperations.ZeroMemory(data);
        data = grown;
        return true;
    }

    /// <summary>The hash of the contents with the MaintainHash algorithm.</summary>
    public byte[] Hash()
    {
        if (string.IsNullOrEmpty(MaintainHash)) throw new InvalidOperationException("No hash is kept: set MaintainHash to a hash algorithm first.");
        return Crypt2Obj.Hash(MaintainHash, data);
    }

    public bool VerifyHash(string hashVal, string encoding)
    {
        if (CryptographicOperations.FixedTimeEquals(Hash(), Enc.Decode(hashVal, encoding))) return true;
        return Fail("VerifyHash: the hash does not match the contents.");
    }

    public new void Release()
    {
        CryptographicOperations.ZeroMemory(data);
        base.Release();
    }
}

public static class SecureStringExports
{
    static SecureStringObj S(IntPtr h) => H.Get<SecureStringObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_CreateW")]
    static IntPtr Create() => H.New(new SecureStringObj());

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_DisposeW")]
    static void Dispose(IntPtr h)
    {
        S(h)?.Release();
        H.Free(h);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(S(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => S(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_maintainHashW")]
    static IntPtr GetMaintainHash(IntPtr h) => S(h).Out(S(h).MaintainHash);

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_putMaintainHashW")]
    static void PutMaintainHash(IntPtr h, IntPtr v) => S(h).MaintainHash = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_getReadOnlyW")]
    static int GetReadOnly(IntPtr h) => H.B(S(h).ReadOnly);

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_putReadOnlyW")]
    static void PutReadOnly(IntPtr h, int v) => S(h).ReadOnly = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_accessW")]
    static IntPtr Access(IntPtr h) => H.Str<SecureStringObj>(h, s => s.Access());

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_AppendW")]
    static int Append(IntPtr h, IntPtr str) => H.Run<SecureStringObj>(h, s => s.Append(H.S(str)));

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_hashValW")]
    static IntPtr HashVal(IntPtr h, IntPtr encoding) => H.Str<SecureStringObj>(h, s => Enc.Encode(s.Hash(), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_VerifyHashW")]
    static int VerifyHash(IntPtr h, IntPtr hashVal, IntPtr encoding) => H.Run<SecureStringObj>(h, s => s.VerifyHash(H.S(hashVal), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_AppendSbW")]
    static int AppendSb(IntPtr h, IntPtr sb) => H.Run<SecureStringObj>(h, s =>
        s.Append((H.Get<StringBuilderObj>(sb) ?? throw new ArgumentException("No StringBuilder was given.")).Text.ToString()));

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_AppendSecureW")]
    static int AppendSecure(IntPtr h, IntPtr secStr) => H.Run<SecureStringObj>(h, s =>
        s.Append((H.Get<SecureStringObj>(secStr) ?? throw new ArgumentException("No SecureString was given.")).Access()));

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_LoadFileW")]
    static int LoadFile(IntPtr h, IntPtr path, IntPtr charset) => H.Run<SecureStringObj>(h, s => s.Load(Enc.Charset(H.S(charset)).GetString(File.ReadAllBytes(H.S(path)))));

    [UnmanagedCallersOnly(EntryPoint = "CkSecureStringU_SecStrEqualsW")]
    static int SecStrEquals(IntPtr h, IntPtr secStr) => H.Run<SecureStringObj>(h, s => s.SameAs(H.Get<SecureStringObj>(secStr)));
}
