// Part of the stand-in for the native library: Asn.
// An ASN.1 tree built, read and written as DER (BER read), with System.Formats.Asn1 for OIDs, integers and times; XML view through System.Xml.Linq.
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace StandIn;

/// <summary>One ASN.1 item: class (0 universal, 1 application, 2 context, 3 private), tag number, and content or sub-items.</summary>
public class AsnNode
{
    public int Cls;
    public int Tag;
    public bool Constructed;
    public byte[] Content = Array.Empty<byte>();
    public List<AsnNode> Kids = new List<AsnNode>();

    static readonly Dictionary<int, string> Names = new Dictionary<int, string>
    {
        [1] = "bool", [2] = "int", [3] = "bits", [4] = "octets", [5] = "null", [6] = "oid", [10] = "enum", [12] = "utf8", [16] = "sequence",
        [17] = "set", [18] = "numeric", [19] = "printable", [20] = "t61", [22] = "ia5", [23] = "utctime", [24] = "gentime", [26] = "visible",
        [28] = "universalstr", [30] = "bmp",
    };

    /// <summary>The item's name: "sequence", "int", "oid", "utf8", ... "contextSpecific", "application", "private".</summary>
    public string Name => Cls switch
    {
        0 => Names.TryGetValue(Tag, out string n) ? n : "unknown",
        1 => "application",
        2 => "contextSpecific",
        _ => "private",
    };

    public static int TagOf(string name) => Names.FirstOrDefault(p => p.Value == name).Key;

    public bool IsString => Cls == 0 && Tag is 12 or 18 or 19 or 20 or 22 or 23 or 24 or 26 or 28 or 30;

    Encoding Charset => Tag switch
    {
        12 => new UTF8Encoding(false),
        30 => Encoding.BigEndianUnicode,
        28 => new UTF32Encoding(true, false),
        _ => Encoding.Latin1,
    };

    public static AsnNode Universal(int tag, byte[] content) => new AsnNode { Tag = tag, Content = content };

    public static AsnNode Container(int cls, int tag) => new AsnNode { Cls = cls, Tag = tag, Constructed = true };

    public static AsnNode Str(int tag, string value)
    {
        AsnNode n = Universal(tag, Array.Empty<byte>());
        n.Content = n.Charset.GetBytes(value ?? "");
        return n;
    }

    public string Text
    {
        get
        {
            if (IsString) return Charset.GetString(Content);
            if (Cls == 0 && Tag == 6) return new AsnReader(Encode(), AsnEncodingRules.BER).ReadObjectIdentifier();
            if (Cls == 0 && Tag == 1) return Content.Length > 0 && Content[0] != 0 ? "true" : "false";
            if (Cls == 0 && Tag is 2 or 10) return Int().ToString();
            return Convert.ToHexString(Constructed ? EncodedContent() : Content);
        }
        set
        {
            if (IsString) Content = Charset.GetBytes(value ?? "");
            else if (Cls == 0 && Tag == 6) Content = Oid(value);
            else if (Cls == 0 && Tag == 1) Content = new[] { value == "true" || value == "1" ? (byte)0xFF : (byte)0 };
            else if (Cls == 0 && Tag is 2 or 10) Content = IntContent(BigInteger.Parse(value, CultureInfo.InvariantCulture));
            else if (!Constructed) Content = Convert.FromHexString(value ?? "");
        }
    }

    public static byte[] Oid(string dotted)
    {
        AsnWriter w = new AsnWriter(AsnEncodingRules.DER);
        w.WriteObjectIdentifier((dotted ?? "").Trim());
        return Parse(w.Encode()).Content;
    }

    public static byte[] IntContent(BigInteger v)
    {
        AsnWriter w = new AsnWriter(AsnEncodingRules.DER);
        w.WriteInteger(v);
        return Parse(w.Encode()).Content;
    }

    public BigInteger Int() => Content.Length == 0 ? BigInteger.Zero : new BigInteger(Content, false, true);

    public byte[] EncodedContent() => Constructed ? Kids.SelectMany(k => k.Encode()).ToArray() : Content;

    /// <summary>DER: identifier octets, definite length, content.</summary>
    public byte[] Encode()
    {
        byte[] c = EncodedContent();
        List<byte> o = new List<byte>();
        byte first = (byte)(Cls << 6 | (Constructed ? 0x20 : 0));
        if (Tag < 31) o.Add((byte)(first | Tag));
        else
        {
            o.Add((byte)(first | 31));
            List<byte> t = new List<byte>();
            for (int v = Tag; v > 0; v >>= 7) t.Insert(0, (byte)(v & 0x7F | (t.Count > 0 ? 0x80 : 0)));
            o.AddRange(t);
        }
        if (c.Length < 128) o.Add((byte)c.Length);
        else
        {
            byte[] len = new BigInteger(c.Length).ToByteArray(true, true);
            o.Add((byte)(0x80 | len.Length));
            o.AddRange(len);
        }
        o.AddRange(c);
        return o.ToArray();
    }

    public static AsnNode Parse(byte[] data)
    {
        int pos = 0;
        return Parse(data, ref pos, data.Length);
    }

    /// <summary>Reads one BER item at pos (definite or indefinite length).</summary>
    static AsnNode Parse(byte[] d, ref int pos, int end)
    {
        if (pos >= end) throw new InvalidDataException("ASN.1: the data ends where an item was expected.");
        byte b = d[pos++];
        AsnNode n = new AsnNode { Cls = b >> 6, Constructed = (b & 0x20) != 0, Tag = b & 31 };
        if (n.Tag == 31)
        {
            n.Tag = 0;
            do
            {
                if (pos >= end) throw new InvalidDataException("ASN.1: truncated tag.");
                b = d[pos++];
                n.Tag = n.Tag << 7 | b & 0x7F;
            } while ((b & 0x80) != 0);
        }
        if (pos >= end) throw new InvalidDataException("ASN.1: truncated length.");
        int l = d[pos++];
        if (l == 0x80)
        {
            if (!n.Constructed) throw new InvalidDataException("ASN.1: indefinite length on a primitive item.");
            while (!(pos + 1 < end && d[pos] == 0 && d[pos + 1] == 0)) n.Kids.Add(Parse(d, ref pos, end));
            pos += 2;
            return n;
        }
        if (l > 0x80)
        {
            int k = l & 0x7F;
            if (k > 4 || pos + k > end) throw new InvalidDataException("ASN.1: bad length.");
            l = 0;
            for (int i = 0; i < k; i++) l = l << 8 | d[pos++];
        }
        if (l < 0 || pos + l > end) throw new InvalidDataException("ASN.1: the item's length runs past the end of the data.");
        if (n.Constructed)
        {
            int stop = pos + l;
            while (pos < stop) n.Kids.Add(Parse(d, ref pos, stop));
        }
        else
        {
            n.Content = d.Skip(pos).Take(l).ToArray();
            pos += l;
        }
        return n;
    }

    /// <summary>The XML view: one element per item, named as Tag; text for strings/OIDs/ints/bools, hex otherwise.</summary>
    public XElement ToXml()
    {
        string name = Name;
        XElement e = new XElement(name);
        if (name is "unknown" or "contextSpecific" or "application" or "private") e.Add(new XAttribute("tag", Tag));
        if (name == "unknown") e.Add(new XAttribute("cls", Cls));
        if (Constructed)
        {
            if (Cls != 0 || name == "unknown") e.Add(new XAttribute("constructed", "1"));
            foreach (AsnNode k in Kids) e.Add(k.ToXml());
        }
        else if (!(Cls == 0 && Tag == 5)) e.Value = Text;
        return e;
    }

    public static AsnNode FromXml(XElement e)
    {
        string name = e.Name.LocalName;
        AsnNode n = new AsnNode();
        switch (name)
        {
            case "contextSpecific": n.Cls = 2; break;
            case "application": n.Cls = 1; break;
            case "private": n.Cls = 3; break;
            case "unknown": n.Cls = (int)e.Attribute("cls"); break;
            default:
                n.Tag = TagOf(name);
                if (n.Tag == 0) throw new InvalidDataException("ASN.1 XML: unknown element <" + name + ">.");
                break;
        }
        if (e.Attribute("tag") != null) n.Tag = (int)e.Attribute("tag");
        n.Constructed = n.Cls == 0 && n.Tag is 16 or 17 || (string)e.Attribute("constructed") == "1";
        if (n.Constructed) n.Kids.AddRange(e.Elements().Select(FromXml));
        else if (!(n.Cls == 0 && n.Tag == 5)) n.Text = e.Value;
        return n;
    }
}

public class AsnObj : CkObj
{
    /// <summary>The item this object stands for; a new object is an empty SEQUENCE. Sub-item objects share the parent's nodes.</summary>
    public AsnNode Node = AsnNode.Container(0, 16);

    public bool Add(AsnNode n)
    {
        if (!Node.Constructed) return Fail("This item (" + Node.Name + ") is primitive: it can hold no sub-items.");
        Node.Kids.Add(n);
        return true;
    }

    public bool Load(byte[] der)
    {
        Node = AsnNode.Parse(der);
        return true;
    }

    /// <summary>An UTCTime or GeneralizedTime from "now" (or empty) or a date text (RFC 822, ISO 8601, ...), as UTC.</summary>
    public static AsnNode Time(string format, string when)
    {
        DateTimeOffset t = string.IsNullOrWhiteSpace(when) || when.Trim().Equals("now", StringComparison.OrdinalIgnoreCase)
            ? DateTimeOffset.UtcNow
            : DateTimeOffset.Parse(when, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
        bool utc = (format ?? "").ToLowerInvariant().Contains("utc");
        AsnWriter w = new AsnWriter(AsnEncodingRules.DER);
        if (utc) w.WriteUtcTime(t);
        else w.WriteGeneralizedTime(t, true);
        return AsnNode.Parse(w.Encode());
    }

    public static int StringTag(string type)
    {
        switch ((type ?? "").ToLowerInvariant().Replace("string", ""))
        {
            case "utf8": return 12;
            case "ia5": case "ascii": return 22;
            case "printable": return 19;
            case "t61": case "teletex": return 20;
            case "visible": return 26;
            case "numeric": return 18;
            case "bmp": return 30;
            case "universal": return 28;
        }
        throw new ArgumentException("String type \"" + type + "\" is not one of utf8, ia5, printable, t61, visible, numeric, bmp, universal.");
    }
}

public static class AsnExports
{
    static AsnObj A(IntPtr h) => H.Get<AsnObj>(h);

    static AsnNode N(IntPtr h) => A(h).Node;

    static int Add(IntPtr h, Func<AsnNode> f) => H.Run<AsnObj>(h, o => o.Add(f()));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_CreateW")]
    static IntPtr Create() => H.New(new AsnObj());

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getBoolValueW")]
    static int GetBoolValue(IntPtr h) => H.B(N(h).Cls == 0 && N(h).Tag == 1 && N(h).Content.Length > 0 && N(h).Content[0] != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putBoolValueW")]
    static void PutBoolValue(IntPtr h, int v)
    {
        if (N(h).Cls == 0 && N(h).Tag == 1) N(h).Content = new[] { v != 0 ? (byte)0xFF : (byte)0 };
        else A(h).Fail("BoolValue: this item is a " + N(h).Name + ", not a boolean.");
    }

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getConstructedW")]
    static int GetConstructed(IntPtr h) => H.B(N(h).Constructed);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_contentStrW")]
    static IntPtr GetContentStr(IntPtr h) => A(h).Out(N(h).Text);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putContentStrW")]
    static void PutContentStr(IntPtr h, IntPtr v)
    {
        try
        {
            N(h).Text = H.S(v) ?? "";
        }
        catch (Exception e)
        {
            A(h).Fail("ContentStr: " + e.Message);
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getIntValueW")]
    static int GetIntValue(IntPtr h)
    {
        AsnNode n = N(h);
        if (n.Cls != 0 || n.Tag is not (2 or 10)) return 0;
        BigInteger v = n.Int();
        return v > int.MaxValue || v < int.MinValue ? 0 : (int)v;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putIntValueW")]
    static void PutIntValue(IntPtr h, int v)
    {
        if (N(h).Cls == 0 && N(h).Tag is 2 or 10) N(h).Content = AsnNode.IntContent(v);
        else A(h).Fail("IntValue: this item is a " + N(h).Name + ", not an integer.");
    }

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getNumSubItemsW")]
    static int GetNumSubItems(IntPtr h) => N(h).Kids.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_tagW")]
    static IntPtr GetTag(IntPtr h) => A(h).Out(N(h).Name);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getTagValueW")]
    static int GetTagValue(IntPtr h) => N(h).Tag;

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendBigIntW")]
    static int AppendBigInt(IntPtr h, IntPtr bytes, IntPtr encoding) =>
        Add(h, () => AsnNode.Universal(2, AsnNode.IntContent(new BigInteger(Enc.Decode(H.S(bytes), H.S(encoding)), true, true))));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendBitsW")]
    static int AppendBits(IntPtr h, IntPtr bytes, IntPtr encoding) =>
        Add(h, () => AsnNode.Universal(3, new byte[] { 0 }.Concat(Enc.Decode(H.S(bytes), H.S(encoding))).ToArray()));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendBoolW")]
    static int AppendBool(IntPtr h, int value) => Add(h, () => AsnNode.Universal(1, new[] { value != 0 ? (byte)0xFF : (byte)0 }));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendContextConstructedW")]
    static int AppendContextConstructed(IntPtr h, int tag) => Add(h, () => AsnNode.Container(2, tag));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendContextPrimitiveW")]
    static int AppendContextPrimitive(IntPtr h, int tag, IntPtr bytes, IntPtr encoding) =>
        Add(h, () => new AsnNode { Cls = 2, Tag = tag, Content = Enc.Decode(H.S(bytes), H.S(encoding)) });

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendIntW")]
    static int AppendInt(IntPtr h, int value) => Add(h, () => AsnNode.Universal(2, AsnNode.IntContent(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendNullW")]
    static int AppendNull(IntPtr h) => Add(h, () => AsnNode.Universal(5, Array.Empty<byte>()));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendOctetsW")]
    static int AppendOctets(IntPtr h, IntPtr bytes, IntPtr encoding) => Add(h, () => AsnNode.Universal(4, Enc.Decode(H.S(bytes), H.S(encoding))));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendOidW")]
    static int AppendOid(IntPtr h, IntPtr oid) => Add(h, () => AsnNode.Universal(6, AsnNode.Oid(H.S(oid))));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSequenceW")]
    static int AppendSequence(IntPtr h) => Add(h, () => AsnNode.Container(0, 16));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSetW")]
    static int AppendSet(IntPtr h) => Add(h, () => AsnNode.Container(0, 17));

    /// <summary>Appends and moves this object to the new item.</summary>
    static int AppendAndEnter(IntPtr h, int tag) => H.Run<AsnObj>(h, o =>
    {
        AsnNode n = AsnNode.Container(0, tag);
        if (!o.Add(n)) return false;
        o.Node = n;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSequence2W")]
    static int AppendSequence2(IntPtr h) => AppendAndEnter(h, 16);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSet2W")]
    static int AppendSet2(IntPtr h) => AppendAndEnter(h, 17);

    static IntPtr AppendReturn(IntPtr h, int tag) => H.NewObj<AsnObj>(h, o =>
    {
        AsnNode n = AsnNode.Container(0, tag);
        return o.Add(n) ? new AsnObj { Node = n } : null;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSequenceRW")]
    static IntPtr AppendSequenceR(IntPtr h) => AppendReturn(h, 16);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSetRW")]
    static IntPtr AppendSetR(IntPtr h) => AppendReturn(h, 17);

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendStringW")]
    static int AppendString(IntPtr h, IntPtr type, IntPtr value) => Add(h, () => AsnNode.Str(AsnObj.StringTag(H.S(type)), H.S(value)));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendTimeW")]
    static int AppendTime(IntPtr h, IntPtr format, IntPtr when) => Add(h, () => AsnObj.Time(H.S(format), H.S(when)));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_asnToXmlW")]
    static IntPtr AsnToXml(IntPtr h) => H.Str<AsnObj>(h, o => o.Node.ToXml().ToString(SaveOptions.DisableFormatting));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_LoadAsnXmlW")]
    static int LoadAsnXml(IntPtr h, IntPtr xml) => H.Run<AsnObj>(h, o =>
    {
        o.Node = AsnNode.FromXml(XElement.Parse(H.S(xml) ?? ""));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_DeleteSubItemW")]
    static int DeleteSubItem(IntPtr h, int index) => H.Run<AsnObj>(h, o =>
    {
        if (index < 0 || index >= o.Node.Kids.Count) return o.Fail("DeleteSubItem: index " + index + " is out of range (" + o.Node.Kids.Count + " sub-items).");
        o.Node.Kids.RemoveAt(index);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_GetBinaryDerW")]
    static int GetBinaryDer(IntPtr h, IntPtr outBytes) => H.Bytes<AsnObj>(h, outBytes, o => o.Node.Encode());

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getEncodedContentW")]
    static IntPtr GetEncodedContent(IntPtr h, IntPtr encoding) => H.Str<AsnObj>(h, o => Enc.Encode(o.Node.EncodedContent(), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getEncodedDerW")]
    static IntPtr GetEncodedDer(IntPtr h, IntPtr encoding) => H.Str<AsnObj>(h, o => Enc.Encode(o.Node.Encode(), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_GetLastSubItemW")]
    static IntPtr GetLastSubItem(IntPtr h) => H.NewObj<AsnObj>(h, o =>
        o.Node.Kids.Count == 0 ? throw new InvalidOperationException("This item has no sub-items.") : new AsnObj { Node = o.Node.Kids[^1] });

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_GetSubItemW")]
    static IntPtr GetSubItem(IntPtr h, int index) => H.NewObj<AsnObj>(h, o =>
        index < 0 || index >= o.Node.Kids.Count ? throw new ArgumentOutOfRangeException(nameof(index), "GetSubItem: index " + index + " is out of range (" + o.Node.Kids.Count + " sub-items).")
        : new AsnObj { Node = o.Node.Kids[index] });

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_LoadBdW")]
    static int LoadBd(IntPtr h, IntPtr bd) => H.Run<AsnObj>(h, o => o.Load(H.Get<BinDataObj>(bd)?.Bytes() ?? throw new ArgumentException("No BinData was given.")));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_LoadBinaryW")]
    static int LoadBinary(IntPtr h, IntPtr der) => H.Run<AsnObj>(h, o => o.Load(H.In(der)));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_LoadBinaryFileW")]
    static int LoadBinaryFile(IntPtr h, IntPtr path) => H.Run<AsnObj>(h, o => o.Load(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_LoadEncodedW")]
    static int LoadEncoded(IntPtr h, IntPtr content, IntPtr encoding) => H.Run<AsnObj>(h, o => o.Load(Enc.Decode(H.S(content), H.S(encoding))));

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_SetEncodedContentW")]
    static int SetEncodedContent(IntPtr h, IntPtr bytes, IntPtr encoding) => H.Run<AsnObj>(h, o =>
    {
        if (o.Node.Constructed) return o.Fail("SetEncodedContent: this item is constructed; its content is its sub-items.");
        o.Node.Content = Enc.Decode(H.S(bytes), H.S(encoding));
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_WriteBdW")]
    static int WriteBd(IntPtr h, IntPtr bd) => H.Run<AsnObj>(h, o =>
    {
        BinDataObj b = H.Get<BinDataObj>(bd) ?? throw new ArgumentException("No BinData was given.");
        b.Data = new MemoryStream();
        b.Append(o.Node.Encode());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_WriteBinaryDerW")]
    static int WriteBinaryDer(IntPtr h, IntPtr path) => H.Run<AsnObj>(h, o =>
    {
        File.WriteAllBytes(H.S(path), o.Node.Encode());
        return true;
    });
}
