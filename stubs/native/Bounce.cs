// Part of the stand-in for the native library: Bounce.
// Tells bounce messages apart: DSNs (multipart/report, RFC 3464) by their Status and Action fields, other bounces by their SMTP codes and wording; locked behind the licence check.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using MimeKit;

namespace StandIn;

public class BounceObj : CkObj
{
    public override bool Locked => true;

    /// <summary>1000 permanent failure, 2000 temporary failure, 0 not a bounce (the last message examined).</summary>
    public int BounceType;
    public string BounceAddress = "";
    public string BounceData = "";
    bool permanentSeen;

    /// <summary>Examines one message; what it finds is combined with the messages examined before.</summary>
    public bool Examine(MimeMessage m)
    {
        if (m.Headers.Count == 0) return Fail("The message has no header fields: it is not an email.");
        int type = 0;
        string address = null;
        EmailObj e = new EmailObj { Msg = m };
        foreach (HeaderList g in e.StatusGroups())
        {
            string status = g["Status"]?.Trim();
            string action = g["Action"]?.Trim().ToLowerInvariant();
            string rcpt = g["Final-Recipient"] ?? g["Original-Recipient"];
            if (status == null && action == null) continue;
            int t = status != null && status.StartsWith("5") || action == "failed" ? 1000 : status != null && status.StartsWith("4") || action == "delayed" ? 2000 : 0;
            if (t == 0) continue;
            if (rcpt != null && (address == null || t == 1000 && type == 2000)) address = rcpt.Substring(rcpt.IndexOf(';') + 1).Trim();
            if (type == 0 || t == 1000) type = t;
        }
        string text = Mim.TextOf(e.Layout().Plain) ?? "";
        if (type == 0 && Regex.IsMatch((m.Subject ?? "") + "\n" + (m.From.ToString()), "undeliver|delivery (status notification|failure|has failed)|returned mail|failure notice|mailer-daemon|postmaster|delivery delayed", RegexOptions.IgnoreCase))
        {
            Match code = Regex.Match(text, "\\b([45])[0-9]{2}[ -]([45]\\.[0-9]{1,3}\\.[0-9]{1,3})?|\\b([45])\\.[0-9]{1,3}\\.[0-9]{1,3}\\b");
            if (code.Success) type = (code.Groups[1].Success ? code.Groups[1].Value : code.Groups[3].Value) == "5" ? 1000 : 2000;
            else if (Regex.IsMatch(text, "delayed|will (retry|keep trying)|temporar", RegexOptions.IgnoreCase)) type = 2000;
            else if (Regex.IsMatch(text, "could not be delivered|does not exist|unknown user|no such user|permanent", RegexOptions.IgnoreCase)) type = 1000;
            Match addr = Regex.Match(text, "<?([A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\\.[A-Za-z]{2,})>?");
            if (type != 0 && addr.Success) address = addr.Groups[1].Value;
        }
        BounceType = type;
        if (address != null && (type == 1000 || !permanentSeen)) BounceAddress = address;
        if (type == 1000 && !permanentSeen)
        {
            permanentSeen = true;
            BounceData = text != "" ? text : string.Join("\n", e.Reports().Select(r => Mim.Text(Mim.Content(r))));
        }
        return true;
    }
}

public static class BounceExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_CreateW")]
    static IntPtr Create() => H.New(new BounceObj());

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    /// <summary>
    /// Always refuses here, whatever code is passed, unlike the native library, where a valid
    /// unlock code unlocks the class.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_getBounceTypeW")]
    static int GetBounceType(IntPtr h) => H.Get<BounceObj>(h).BounceType;

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_bounceAddressW")]
    static IntPtr BounceAddress(IntPtr h) => H.Obj(h).Out(H.Get<BounceObj>(h).BounceAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_bounceDataW")]
    static IntPtr BounceData(IntPtr h) => H.Obj(h).Out(H.Get<BounceObj>(h).BounceData);

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_ExamineEmailW")]
    static int ExamineEmail(IntPtr h, IntPtr email) => H.Run<BounceObj>(h, o => o.Examine(H.Get<EmailObj>(email)?.Msg ?? throw new ArgumentException("No email was given.")));

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_ExamineEmlW")]
    static int ExamineEml(IntPtr h, IntPtr emlFilename) => H.Run<BounceObj>(h, o => o.Examine(Mim.LoadMessage(System.IO.File.ReadAllBytes(H.S(emlFilename)))));

    [UnmanagedCallersOnly(EntryPoint = "CkBounceU_ExamineMimeW")]
    static int ExamineMime(IntPtr h, IntPtr mimeText) => H.Run<BounceObj>(h, o => o.Examine(Mim.LoadMessage(System.Text.Encoding.UTF8.GetBytes(H.S(mimeText) ?? ""))));
}
