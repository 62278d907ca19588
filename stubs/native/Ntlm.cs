// Part of the stand-in for the native library: Ntlm.
// NTLM Type1/2/3 messages (MS-NLMP), NTLMv1 and v2 responses: MD4 and DES from BouncyCastle, HMAC-MD5/MD5 from .NET; locked behind the licence check.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace StandIn;

public class NtlmObj : CkObj
{
    /// <summary>
    /// Locked is fixed at true in this stub, so every method behind the licence check stays
    /// refused; the library reports it unlocked once a valid unlock code has been accepted.
    /// </summary>
    public override bool Locked => true;

    public string ClientChallenge = "", DnsComputerName = "", DnsDomainName = "", Domain = "", EncodingMode = "base64";
    public string NetBiosComputerName = "", NetBiosDomainName = "", Password = "", ServerChallenge = "", TargetName = "";
    public string UserName = "", Workstation = "";
    public int NtlmVersion = 1;
    public int OemCodePage = 437;
    public uint FlagBits;

    /// <summary>The flag letters, A.. in the order of the negotiate flag bits of MS-NLMP 2.2.2.5 that they stand for.</summary>
    public static readonly (char Letter, uint Bit, string Name)[] FlagTable =
    {
        ('A', 0x00000001, "NegotiateUnicode"), ('B', 0x00000002, "NegotiateOEM"), ('C', 0x00000004, "RequestTarget"),
        ('D', 0x00000010, "NegotiateSign"), ('E', 0x00000020, "NegotiateSeal"), ('F', 0x00000040, "NegotiateDatagram"),
        ('G', 0x00000080, "NegotiateLmKey"), ('H', 0x00000200, "NegotiateNTLM"), ('I', 0x00000800, "Anonymous"),
        ('J', 0x00001000, "OemDomainSupplied"), ('K', 0x00002000, "OemWorkstationSupplied"), ('L', 0x00008000, "NegotiateAlwaysSign"),
        ('M', 0x00010000, "TargetTypeDomain"), ('N', 0x00020000, "TargetTypeServer"), ('O', 0x00080000, "NegotiateExtendedSessionSecurity"),
        ('P', 0x00100000, "NegotiateIdentify"), ('Q', 0x00400000, "RequestNonNTSessionKey"), ('R', 0x00800000, "NegotiateTargetInfo"),
        ('S', 0x02000000, "NegotiateVersion"), ('T', 0x20000000, "Negotiate128"), ('U', 0x40000000, "NegotiateKeyExchange"),
        ('V', 0x80000000, "Negotiate56"),
    };

    const uint Unicode = 0x1, OemDomain = 0x1000, OemWorkstation = 0x2000, Ess = 0x80000, TargetInfo = 0x800000, DomainType = 0x10000;

    public NtlmObj()
    {
        Flags = "ABCHLOT";
    }

    public string Flags
    {
        get => new string(FlagTable.Where(f => (FlagBits & f.Bit) != 0).Select(f => f.Letter).ToArray());
        set
        {
            FlagBits = 0;
            foreach (char c in (value ?? "").ToUpperInvariant()) SetFlag(c, true);
        }
    }

    public void SetFlag(char letter, bool on)
    {
        var f = FlagTable.FirstOrDefault(x => x.Letter == char.ToUpperInvariant(letter));
        if (f.Bit == 0) throw new ArgumentException("unknown NTLM flag letter '" + letter + "'");
        FlagBits = on ? FlagBits | f.Bit : FlagBits & ~f.Bit;
    }

    // Messages: text in EncodingMode, fields as in MS-NLMP 2.2.1.

    string Out(byte[] msg) => Enc.Encode(msg, EncodingMode);

    byte[] In(string msg, int type)
    {
        byte[] m = Enc.Decode(msg, EncodingMode);
        if (m.Length < 12 || Encoding.ASCII.GetString(m, 0, 8) != "NTLMSSP\0") throw new FormatException("not an NTLM message: no NTLMSSP signature");
        if (BitConverter.ToInt32(m, 8) != type) throw new FormatException("this is an NTLM type " + BitConverter.ToInt32(m, 8) + " message, not type " + type);
        return m;
    }

    static byte[] Field(byte[] m, int at)
    {
        int len = BitConverter.ToUInt16(m, at), off = BitConverter.ToInt32(m, at + 4);
        if (len == 0) return Array.Empty<byte>();
        if (off < 0 || off + len > m.Length) throw new FormatException("an NTLM message field points outside the message");
        return m[off..(off + len)];
    }

    Encoding TextEnc(uint flags) => (flags & Unicode) != 0 ? Encoding.Unicode : OemEncoding();

    Encoding OemEncoding()
    {
        try { return Enc.Charset(OemCodePage == 65001 ? "utf-8" : "ibm" + OemCodePage); }
        catch (Exception) { return Encoding.Latin1; }
    }

    /// <summary>Builds a message: the fixed header, then each payload item as a (len, maxlen, offset) field pointing into the payload.</summary>
    static byte[] Build(int type, Action<BinaryWriter> before, byte[][] payload, Action<BinaryWriter> between, int fixedLen)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write(Encoding.ASCII.GetBytes("NTLMSSP\0"));
        w.Write(type);
        before?.Invoke(w);
        int offset = fixedLen;
        foreach (byte[] p in payload)
        {
            w.Write((ushort)p.Length);
            w.Write((ushort)p.Length);
            w.Write(offset);
            offset += p.Length;
        }
        between?.Invoke(w);
        while (ms.Length < fixedLen) w.Write((byte)0);
        foreach (byte[] p in payload) w.Write(p);
        return ms.ToArray();
    }

    static byte[] Challenge(string hex) => string.IsNullOrEmpty(hex) ? RandomNumberGenerator.GetBytes(8) : Convert.FromHexString(hex);

    public string GenType1()
    {
        uint flags = FlagBits;
        byte[] dom = Domain.Length > 0 ? OemEncoding().GetBytes(Domain) : Array.Empty<byte>();
        byte[] ws = Workstation.Length > 0 ? OemEncoding().GetBytes(Workstation) : Array.Empty<byte>();
        if (dom.Length > 0) flags |= OemDomain;
        if (ws.Length > 0) flags |= OemWorkstation;
        return Out(Build(1, w => w.Write(flags), new[] { dom, ws }, w => w.Write(new byte[8]), 40));
    }

    public string GenType2(string type1)
    {
        byte[] t1 = In(type1, 1);
        uint clientFlags = BitConverter.ToUInt32(t1, 12);
        uint flags = (clientFlags & FlagBits) | TargetInfo | DomainType | 0x4 | ((clientFlags & Unicode) != 0 ? Unicode : 0x2);
        byte[] chal = Challenge(ServerChallenge);
        ServerChallenge = Convert.ToHexString(chal);
        Encoding te = TextEnc(flags);
        byte[] target = te.GetBytes(TargetName.Length > 0 ? TargetName : NetBiosDomainName);
        MemoryStream info = new MemoryStream();
        BinaryWriter iw = new BinaryWriter(info);
        void Av(ushort id, byte[] v) { iw.Write(id); iw.Write((ushort)v.Length); iw.Write(v); }
        foreach ((ushort id, string v) in new[] { ((ushort)2, NetBiosDomainName), ((ushort)1, NetBiosComputerName), ((ushort)4, DnsDomainName), ((ushort)3, DnsComputerName) })
            if (v.Length > 0) Av(id, Encoding.Unicode.GetBytes(v));
        Av(7, BitConverter.GetBytes(DateTime.UtcNow.ToFileTimeUtc()));
        Av(0, Array.Empty<byte>());
        byte[] ti = info.ToArray();
        // TargetNameFields, NegotiateFlags, ServerChallenge, Reserved, TargetInfoFields, Version.
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write(Encoding.ASCII.GetBytes("NTLMSSP\0"));
        w.Write(2);
        w.Write((ushort)target.Length); w.Write((ushort)target.Length); w.Write(56);
        w.Write(flags);
        w.Write(chal);
        w.Write(new byte[8]);
        w.Write((ushort)ti.Length); w.Write((ushort)ti.Length); w.Write(56 + target.Length);
        w.Write(new byte[8]);
        w.Write(target);
        w.Write(ti);
        return Out(ms.ToArray());
    }

    static byte[] Md4(byte[] data)
    {
        MD4Digest d = new MD4Digest();
        d.BlockUpdate(data, 0, data.Length);
        byte[] r = new byte[16];
        d.DoFinal(r, 0);
        return r;
    }

    /// <summary>DES of one block under a 7-byte key spread to 8 bytes (parity bits unset, as DES ignores them).</summary>
    static byte[] Des7(byte[] key7, byte[] data)
    {
        byte[] k = new byte[8];
        k[0] = key7[0];
        for (int i = 1; i < 7; i++) k[i] = (byte)((key7[i - 1] << (8 - i)) | (key7[i] >> i));
        k[7] = (byte)(key7[6] << 1);
        DesEngine e = new DesEngine();
        e.Init(true, new KeyParameter(k));
        byte[] r = new byte[8];
        e.ProcessBlock(data, 0, r, 0);
        return r;
    }

    static byte[] Desl(byte[] key16, byte[] data)
    {
        byte[] k = new byte[21];
        key16.CopyTo(k, 0);
        return [.. Des7(k[0..7], data), .. Des7(k[7..14], data), .. Des7(k[14..21], data)];
    }

    public byte[] NtOwfV1() => Md4(Encoding.Unicode.GetBytes(Password));

    byte[] LmOwfV1()
    {
        byte[] p = new byte[14];
        byte[] up = OemEncoding().GetBytes(Password.ToUpperInvariant());
        Array.Copy(up, p, Math.Min(14, up.Length));
        byte[] magic = Encoding.ASCII.GetBytes("KGS!@#$%");
        return [.. Des7(p[0..7], magic), .. Des7(p[7..14], magic)];
    }

    byte[] NtOwfV2() => HMACMD5.HashData(NtOwfV1(), Encoding.Unicode.GetBytes(UserName.ToUpperInvariant() + Domain));

    /// <summary>The Type3 answer to a Type2: LM and NT responses from the password (v1 or v2, by NtlmVersion).</summary>
    public string GenType3(string type2)
    {
        byte[] t2 = In(type2, 2);
        uint flags = BitConverter.ToUInt32(t2, 20) & (FlagBits | TargetInfo | DomainType | 0x4 | 0x2);
        if ((BitConverter.ToUInt32(t2, 20) & Unicode) != 0) flags |= Unicode;
        byte[] serverChal = t2[24..32];
        byte[] targetInfo = t2.Length >= 48 ? Field(t2, 40) : Array.Empty<byte>();
        byte[] clientChal = Challenge(ClientChallenge);
        ClientChallenge = Convert.ToHexString(clientChal);
        byte[] lm, nt;
        if (NtlmVersion >= 2)
        {
            long ts = DateTime.UtcNow.ToFileTimeUtc();
            for (int i = 0; i + 4 <= targetInfo.Length;)
            {
                ushort id = BitConverter.ToUInt16(targetInfo, i), len = BitConverter.ToUInt16(targetInfo, i + 2);
                if (id == 7 && len == 8) ts = BitConverter.ToInt64(targetInfo, i + 4);
                if (id == 0) break;
                i += 4 + len;
            }
            byte[] temp = [1, 1, 0, 0, 0, 0, 0, 0, .. BitConverter.GetBytes(ts), .. clientChal, 0, 0, 0, 0, .. targetInfo, 0, 0, 0, 0];
            byte[] key = NtOwfV2();
            nt = [.. HMACMD5.HashData(key, (byte[])[.. serverChal, .. temp]), .. temp];
            lm = [.. HMACMD5.HashData(key, (byte[])[.. serverChal, .. clientChal]), .. clientChal];
        }
        else if ((flags & Ess) != 0)
        {
            nt = Desl(NtOwfV1(), MD5.HashData((byte[])[.. serverChal, .. clientChal])[0..8]);
            lm = [.. clientChal, .. new byte[16]];
        }
        else
        {
            nt = Desl(NtOwfV1(), serverChal);
            lm = Desl(LmOwfV1(), serverChal);
        }
        Encoding te = TextEnc(flags);
        byte[][] payload = { lm, nt, te.GetBytes(Domain), te.GetBytes(UserName), te.GetBytes(Workstation), Array.Empty<byte>() };
        return Out(Build(3, null, payload, w => { w.Write(flags); w.Write(new byte[8]); }, 72));
    }

    public class Type3
    {
        public byte[] Lm, Nt;
        public string Domain, User, Workstation;
        public uint Flags;
    }

    public Type3 ReadType3(string msg)
    {
        byte[] m = In(msg, 3);
        uint flags = m.Length >= 64 ? BitConverter.ToUInt32(m, 60) : Unicode;
        Encoding te = TextEnc(flags);
        return new Type3
        {
            Lm = Field(m, 12),
            Nt = Field(m, 20),
            Domain = te.GetString(Field(m, 28)),
            User = te.GetString(Field(m, 36)),
            Workstation = te.GetString(Field(m, 44)),
            Flags = flags,
        };
    }

    /// <summary>Takes the user, domain, workstation, version and client challenge from a Type3 message.</summary>
    public void LoadType3(string msg)
    {
        Type3 t = ReadType3(msg);
        UserName = t.User;
        Domain = t.Domain;
        Workstation = t.Workstation;
        NtlmVersion = t.Nt.Length > 24 ? 2 : 1;
        if (t.Nt.Length > 24) ClientChallenge = Convert.ToHexString(t.Nt[32..40]);
        else if (t.Lm.Length == 24 && t.Lm[8..].All(b => b == 0)) ClientChallenge = Convert.ToHexString(t.Lm[0..8]);
        FlagBits = t.Flags;
    }

    public string Parse(string msg, int type)
    {
        StringBuilder sb = new StringBuilder();
        void Add(string name, string value) => sb.Append('<').Append(name).Append('>').Append(System.Security.SecurityElement.Escape(value)).Append("</").Append(name).Append(">\r\n");
        sb.Append("<ntlmType").Append(type).Append(">\r\n");
        byte[] m = In(msg, type);
        if (type == 3)
        {
            Type3 t = ReadType3(msg);
            Add("flags", FlagLetters(t.Flags));
            Add("domain", t.Domain);
            Add("user", t.User);
            Add("workstation", t.Workstation);
            Add("lmResponse", Convert.ToHexString(t.Lm));
            Add("ntResponse", Convert.ToHexString(t.Nt));
        }
        else if (type == 2)
        {
            uint flags = BitConverter.ToUInt32(m, 20);
            Add("flags", FlagLetters(flags));
            Add("targetName", TextEnc(flags).GetString(Field(m, 12)));
            Add("serverChallenge", Convert.ToHexString(m[24..32]));
            Add("targetInfo", Convert.ToHexString(Field(m, 40)));
        }
        else
        {
            uint flags = BitConverter.ToUInt32(m, 12);
            Add("flags", FlagLetters(flags));
            Add("domain", OemEncoding().GetString(Field(m, 16)));
            Add("workstation", OemEncoding().GetString(Field(m, 24)));
        }
        return sb.Append("</ntlmType").Append(type).Append(">\r\n").ToString();
    }

    static string FlagLetters(uint bits) => new string(FlagTable.Where(f => (bits & f.Bit) != 0).Select(f => f.Letter).ToArray());
}

public static class NtlmExports
{
    static NtlmObj O(IntPtr h) => H.Get<NtlmObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_CreateW")]
    static IntPtr Create() => H.New(new NtlmObj());

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_clientChallengeW")]
    static IntPtr GetClientChallenge(IntPtr h) => O(h).Out(O(h).ClientChallenge);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putClientChallengeW")]
    static void PutClientChallenge(IntPtr h, IntPtr v) => O(h).ClientChallenge = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_dnsComputerNameW")]
    static IntPtr GetDnsComputerName(IntPtr h) => O(h).Out(O(h).DnsComputerName);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putDnsComputerNameW")]
    static void PutDnsComputerName(IntPtr h, IntPtr v) => O(h).DnsComputerName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_dnsDomainNameW")]
    static IntPtr GetDnsDomainName(IntPtr h) => O(h).Out(O(h).DnsDomainName);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putDnsDomainNameW")]
    static void PutDnsDomainName(IntPtr h, IntPtr v) => O(h).DnsDomainName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_domainW")]
    static IntPtr GetDomain(IntPtr h) => O(h).Out(O(h).Domain);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putDomainW")]
    static void PutDomain(IntPtr h, IntPtr v) => O(h).Domain = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_encodingModeW")]
    static IntPtr GetEncodingMode(IntPtr h) => O(h).Out(O(h).EncodingMode);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putEncodingModeW")]
    static void PutEncodingMode(IntPtr h, IntPtr v) => O(h).EncodingMode = H.S(v) ?? "base64";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_flagsW")]
    static IntPtr GetFlags(IntPtr h) => O(h).Out(O(h).Flags);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putFlagsW")]
    static void PutFlags(IntPtr h, IntPtr v)
    {
        try { O(h).Flags = H.S(v); }
        catch (ArgumentException e) { O(h).Fail(e.Message); }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_netBiosComputerNameW")]
    static IntPtr GetNetBiosComputerName(IntPtr h) => O(h).Out(O(h).NetBiosComputerName);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putNetBiosComputerNameW")]
    static void PutNetBiosComputerName(IntPtr h, IntPtr v) => O(h).NetBiosComputerName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_netBiosDomainNameW")]
    static IntPtr GetNetBiosDomainName(IntPtr h) => O(h).Out(O(h).NetBiosDomainName);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putNetBiosDomainNameW")]
    static void PutNetBiosDomainName(IntPtr h, IntPtr v) => O(h).NetBiosDomainName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_getNtlmVersionW")]
    static int GetNtlmVersion(IntPtr h) => O(h).NtlmVersion;

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putNtlmVersionW")]
    static void PutNtlmVersion(IntPtr h, int v) => O(h).NtlmVersion = v;

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_getOemCodePageW")]
    static int GetOemCodePage(IntPtr h) => O(h).OemCodePage;

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putOemCodePageW")]
    static void PutOemCodePage(IntPtr h, int v) => O(h).OemCodePage = v;

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_passwordW")]
    static IntPtr GetPassword(IntPtr h) => O(h).Out(O(h).Password);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putPasswordW")]
    static void PutPassword(IntPtr h, IntPtr v) => O(h).Password = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_serverChallengeW")]
    static IntPtr GetServerChallenge(IntPtr h) => O(h).Out(O(h).ServerChallenge);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putServerChallengeW")]
    static void PutServerChallenge(IntPtr h, IntPtr v) => O(h).ServerChallenge = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_targetNameW")]
    static IntPtr GetTargetName(IntPtr h) => O(h).Out(O(h).TargetName);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putTargetNameW")]
    static void PutTargetName(IntPtr h, IntPtr v) => O(h).TargetName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_userNameW")]
    static IntPtr GetUserName(IntPtr h) => O(h).Out(O(h).UserName);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putUserNameW")]
    static void PutUserName(IntPtr h, IntPtr v) => O(h).UserName = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_workstationW")]
    static IntPtr GetWorkstation(IntPtr h) => O(h).Out(O(h).Workstation);

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_putWorkstationW")]
    static void PutWorkstation(IntPtr h, IntPtr v) => O(h).Workstation = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    /// <summary>
    /// The unlock code argument is ignored in this stub, unlike the library, which checks the code
    /// it is given and unlocks the component when the code is valid.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    /// <summary>True when two Type3 messages carry the same user, domain and LM/NT responses (a server checks a client's answer this way).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_CompareType3W")]
    static int CompareType3(IntPtr h, IntPtr msg1, IntPtr msg2) => H.Run<NtlmObj>(h, o =>
    {
        NtlmObj.Type3 a = o.ReadType3(H.S(msg1)), b = o.ReadType3(H.S(msg2));
        if (!string.Equals(a.User, b.User, StringComparison.OrdinalIgnoreCase) || !string.Equals(a.Domain, b.Domain, StringComparison.OrdinalIgnoreCase))
            return o.Fail("the messages are for different users or domains");
        if (!a.Nt.AsSpan().SequenceEqual(b.Nt) || !a.Lm.AsSpan().SequenceEqual(b.Lm)) return o.Fail("the LM/NT responses differ (wrong password?)");
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_genType1W")]
    static IntPtr GenType1(IntPtr h) => H.Str<NtlmObj>(h, o => o.GenType1());

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_genType2W")]
    static IntPtr GenType2(IntPtr h, IntPtr t1) => H.Str<NtlmObj>(h, o => o.GenType2(H.S(t1)));

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_genType3W")]
    static IntPtr GenType3(IntPtr h, IntPtr t2) => H.Str<NtlmObj>(h, o => o.GenType3(H.S(t2)));

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_LoadType3W")]
    static int LoadType3(IntPtr h, IntPtr t3) => H.Run<NtlmObj>(h, o =>
    {
        o.LoadType3(H.S(t3));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_parseType1W")]
    static IntPtr ParseType1(IntPtr h, IntPtr msg) => H.Str<NtlmObj>(h, o => o.Parse(H.S(msg), 1));

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_parseType2W")]
    static IntPtr ParseType2(IntPtr h, IntPtr msg) => H.Str<NtlmObj>(h, o => o.Parse(H.S(msg), 2));

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_parseType3W")]
    static IntPtr ParseType3(IntPtr h, IntPtr msg) => H.Str<NtlmObj>(h, o => o.Parse(H.S(msg), 3));

    [UnmanagedCallersOnly(EntryPoint = "CkNtlmU_SetFlagW")]
    static int SetFlag(IntPtr h, IntPtr letter, int on) => H.Run<NtlmObj>(h, o =>
    {
        string l = H.S(letter) ?? "";
        if (l.Length != 1) return o.Fail("give one flag letter");
        o.SetFlag(l[0], on != 0);
        return true;
    });
}
