// Part of the stand-in for the native library: MailMan.
// SMTP through MailKit's SmtpClient, POP3 through MailKit's Pop3Client, messages as MimeKit MimeMessages; mbox and .eml files through MimeKit's parser.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using MailKit;
using MailKit.Net.Pop3;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace StandIn;

public class MailManObj : MailNetObj
{
    public bool AllOrNone, AutoGenMessageId = true, AutoSmtpRset, AutoUnwrapSecurity = true, EmbedCertChain = true, ImmediateDelete = true, IncludeRootCert;
    public bool OpaqueSigning, Pop3SPA, Pop3Stls, PopSsl, ResetDateOnLoad, SendIndividual = true, SmtpPipelining = true, SmtpSsl, StartTLS, StartTLSifPossible = true, UseApop;
    public int MailPort = 110, MaxCount, SizeLimit, SmtpPort = 25, LastSmtpStatus, Pop3SessionId;
    public string DsnEnvid = "", DsnNotify = "", DsnRet = "", Filter = "", HeloHostname = "", LogMailReceivedFilename = "", LogMailSentFilename = "", MailHost = "";
    public string OAuth2AccessToken = "", P7mEncryptAttachFilename = "smime.p7m", P7mSigAttachFilename = "smime.p7m", P7sSigAttachFilename = "smime.p7s";
    public string PopPassword = "", PopUsername = "", SmtpAuthMethod = "", SmtpHost = "", SmtpLoginDomain = "", SmtpPassword = "", SmtpUsername = "", SmtpFailReason = "";
    public SessionLog PopLog = new SessionLog(), SmtpLog = new SessionLog();
    public List<string> BadAddrs = new List<string>(), SentTo = new List<string>();
    public JsonObject LastJson = new JsonObject();
    Pop3Client pop;
    Smtp smtp;
    public MailLink PopLink, SmtpLink;
    List<string> uidls;

    public bool PopConnected => pop?.IsConnected == true;
    public bool SmtpConnected => smtp?.IsConnected == true;
    public string TlsVersion => (SmtpLink ?? PopLink)?.TlsVersion ?? "";
    public string Cipher => (SmtpLink ?? PopLink)?.Cipher ?? "";

    /// <summary>MailKit's SmtpClient, told what to do with refused recipients and DSN by the properties.</summary>
    class Smtp : SmtpClient
    {
        readonly MailManObj owner;

        public Smtp(MailManObj owner) : base(owner.SmtpLog)
        {
            this.owner = owner;
        }

        protected override System.Net.Security.SslClientAuthenticationOptions GetSslClientAuthenticationOptions(string host, System.Net.Security.RemoteCertificateValidationCallback check) => owner.SmtpLink.StartTls(base.GetSslClientAuthenticationOptions(host, check));

        protected override void OnRecipientNotAccepted(MimeMessage message, MailboxAddress mailbox, SmtpResponse response)
        {
            owner.BadAddrs.Add(mailbox.Address);
            owner.LastSmtpStatus = (int)response.StatusCode;
            if (owner.AllOrNone) base.OnRecipientNotAccepted(message, mailbox, response);
        }

        protected override string GetEnvelopeId(MimeMessage message) => owner.DsnEnvid == "" ? null : owner.DsnEnvid;

        protected override DeliveryStatusNotification? GetDeliveryStatusNotifications(MimeMessage message, MailboxAddress mailbox)
        {
            if (owner.DsnNotify == "") return null;
            DeliveryStatusNotification n = DeliveryStatusNotification.Never;
            foreach (string w in owner.DsnNotify.ToUpperInvariant().Split(',', StringSplitOptions.TrimEntries))
                n |= w switch { "SUCCESS" => DeliveryStatusNotification.Success, "FAILURE" => DeliveryStatusNotification.Failure, "DELAY" => DeliveryStatusNotification.Delay, _ => 0 };
            return n;
        }
    }

    // SMTP.

    static SaslMechanism Sasl(string method, string user, string password, string domain, string token) => method.ToUpperInvariant() switch
    {
        "" or "LOGIN" when token == "" => null,
        "" or "XOAUTH2" => new SaslMechanismOAuth2(user, token),
        string m => SaslMechanism.Create(m, new NetworkCredential(user, password, domain)) ?? throw new NotSupportedException("The auth method " + method + " is not known."),
    };

    public bool SmtpConnect()
    {
        if (SmtpConnected) return true;
        SmtpLink = Open(SmtpHost, SmtpPort, SmtpSsl);
        smtp = new Smtp(this) { Timeout = ReadTimeout <= 0 ? -1 : ReadTimeout * 1000 };
        if (HeloHostname != "") smtp.LocalDomain = HeloHostname;
        if (ClientCert != null) smtp.ClientCertificates = new System.Security.Cryptography.X509Certificates.X509CertificateCollection { ClientCert };
        smtp.DeliveryStatusNotificationType = DsnRet.Equals("HDRS", StringComparison.OrdinalIgnoreCase) ? DeliveryStatusNotificationType.HeadersOnly
            : DsnRet.Equals("FULL", StringComparison.OrdinalIgnoreCase) ? DeliveryStatusNotificationType.Full : DeliveryStatusNotificationType.Unspecified;
        MailLink link = SmtpLink;
        smtp.ServerCertificateValidationCallback = (s, cert, chain, err) => CheckCert(link, cert, err);
        SecureSocketOptions tls = SmtpSsl ? SecureSocketOptions.None : StartTLS ? SecureSocketOptions.StartTls : StartTLSifPossible ? SecureSocketOptions.StartTlsWhenAvailable : SecureSocketOptions.None;
        try
        {
            smtp.Connect(link.Stream, SmtpHost, SmtpPort, tls);
            if (tls != SecureSocketOptions.None && smtp.IsSecure) link.Negotiated(smtp.SslProtocol, smtp.SslCipherSuite);
        }
        catch (Exception)
        {
            SmtpFailReason = "ConnectFailed";
            throw;
        }
        if (!SmtpPipelining) smtp.Capabilities &= ~SmtpCapabilities.Pipelining;
        return true;
    }

    public bool SmtpAuthenticate()
    {
        if (!SmtpConnected) return Fail("Not connected to the SMTP server.");
        if (smtp.IsAuthenticated || SmtpAuthMethod.Equals("NONE", StringComparison.OrdinalIgnoreCase) || SmtpUsername == "" && OAuth2AccessToken == "") return true;
        try
        {
            SaslMechanism m = Sasl(SmtpAuthMethod, SmtpUsername, SmtpPassword, SmtpLoginDomain, OAuth2AccessToken);
            if (m == null) smtp.Authenticate(new NetworkCredential(SmtpUsername, SmtpPassword, SmtpLoginDomain));
            else smtp.Authenticate(m);
        }
        catch (Exception)
        {
            SmtpFailReason = "AuthFailure";
            throw;
        }
        return true;
    }

    public bool OpenSmtp() => SmtpConnect() && SmtpAuthenticate();

    public bool CloseSmtp()
    {
        if (SmtpConnected) smtp.Disconnect(true);
        smtp = null;
        return true;
    }

    /// <summary>Connects (and logs in when login is set), then closes: tells whether the server can be used.</summary>
    public bool VerifySmtp(bool login)
    {
        CloseSmtp();
        try
        {
            return SmtpConnect() && (!login || SmtpAuthenticate());
        }
        finally
        {
            CloseSmtp();
        }
    }

    /// <summary>One SMTP command line past the MailKit client; the reply lines up to the one with a space after its code.</summary>
    public string SmtpRaw(string command)
    {
        OpenSmtp();
        SmtpLink.Write(SmtpLog, Encoding.UTF8.GetBytes(command + "\r\n"));
        StringBuilder sb = new StringBuilder();
        string line;
        do
        {
            line = SmtpLink.ReadLine(SmtpLog);
            sb.Append(line);
        } while (line.Length > 3 && line[3] == '-');
        LastSmtpStatus = int.TryParse(line.AsSpan(0, Math.Min(3, line.Length)), out int code) ? code : 0;
        return sb.ToString().TrimEnd();
    }

    public string SmtpRaw(string command, string charset, bool base64) => SmtpRaw(base64 ? Convert.ToBase64String(Enc.Charset(charset).GetBytes(command)) : command);

    public bool SmtpReset()
    {
        string r = SmtpRaw("RSET");
        return LastSmtpStatus == 250 ? true : Fail("The SMTP server answered RSET with: " + r);
    }

    /// <summary>MAIL FROM then RCPT TO for each recipient, then RSET: the refused ones go to bad. True when none was refused.</summary>
    public bool VerifyRecips(EmailObj e, StringArrayObj bad)
    {
        MimeMessage m = e.Msg;
        SmtpRaw("MAIL FROM:<" + (m.From.Mailboxes.FirstOrDefault()?.Address ?? "") + ">");
        if (LastSmtpStatus != 250) return Fail("The SMTP server refused the sender: " + LastSmtpStatus);
        int before = bad.Items.Count;
        foreach (string a in Recipients(m))
        {
            SmtpRaw("RCPT TO:<" + a + ">");
            if (LastSmtpStatus / 100 != 2) bad.Items.Add(a);
        }
        SmtpRaw("RSET");
        return bad.Items.Count == before;
    }

    static void Name(MimePart p, string name)
    {
        if (name == "") return;
        p.ContentType.Name = name;
        if (p.ContentDisposition != null) p.ContentDisposition.FileName = name;
    }

    public static List<string> Recipients(MimeMessage m) => m.To.Mailboxes.Concat(m.Cc.Mailboxes).Concat(m.Bcc.Mailboxes).Select(a => a.Address).ToList();

    /// <summary>
    /// The message as it is sent: the Email's rendering (signed and/or encrypted when the Email asks for it; with
    /// OpaqueSigning the signature is signed-data rather than multipart/signed), S/MIME parts named by the P7* properties,
    /// Date and Message-ID set as AutoGenMessageId says, and no Bcc header.
    /// </summary>
    public MimeMessage Render(EmailObj e)
    {
        if (e == null) throw new ArgumentException("No email was given.");
        MimeMessage m;
        if (OpaqueSigning && e.SendSigned)
        {
            EmailObj plain = e.CloneEmail();
            plain.SendSigned = plain.SendEncrypted = false;
            m = plain.Render();
            m.Body = Smime.SignOpaque(m.Body, e.SigningCert ?? throw new InvalidOperationException("The email has no signing certificate."), e.SigningHashAlg, e.SigningAlg);
            if (e.SendEncrypted) m.Body = Smime.Encrypt(m.Body, e.EncryptCerts, e.Pkcs7CryptAlg, e.Pkcs7KeyLength, e.OaepPadding, e.OaepHash);
        }
        else m = e.Render();
        if (m.Body is MimeKit.Cryptography.ApplicationPkcs7Mime p7) Name(p7, Smime.IsEncrypted(p7) ? P7mEncryptAttachFilename : P7mSigAttachFilename);
        if (m.Body is MimeKit.Cryptography.MultipartSigned ms && ms.Count > 1 && ms[1] is MimePart sig) Name(sig, P7sSigAttachFilename);
        if (AutoGenMessageId || string.IsNullOrEmpty(m.MessageId)) m.MessageId = MimeKit.Utils.MimeUtils.GenerateMessageId(HeloHostname == "" ? "localhost" : HeloHostname);
        if (!m.Headers.Contains(HeaderId.Date)) m.Date = DateTimeOffset.Now;
        m.Bcc.Clear();
        return m;
    }

    /// <summary>Sends one message to the given envelope recipients over the open (or a new) SMTP connection.</summary>
    public bool Send(MimeMessage m, string from, IList<string> to)
    {
        if (to.Count == 0)
        {
            SmtpFailReason = "NoRecipients";
            return Fail("The email has no recipients.");
        }
        OpenSmtp();
        if (AutoSmtpRset) SmtpReset();
        int bad = BadAddrs.Count;
        try
        {
            smtp.Send(m, MailboxAddress.Parse(from), to.Select(MailboxAddress.Parse));
        }
        catch (SmtpCommandException ex)
        {
            LastSmtpStatus = (int)ex.StatusCode;
            SmtpFailReason = ex.ErrorCode switch { SmtpErrorCode.RecipientNotAccepted => "RecipientRejected", SmtpErrorCode.SenderNotAccepted => "SenderRejected", _ => "MessageRejected" };
            throw;
        }
        LastSmtpStatus = 250;
        SmtpFailReason = "Success";
        SentTo = to.Where(a => !BadAddrs.Skip(bad).Contains(a)).ToList();
        if (LogMailSentFilename != "") File.AppendAllText(LogMailSentFilename, Mim.Text(Mim.Bytes(m)) + "\r\n");
        LastJson = new JsonObject { ["smtpStatus"] = LastSmtpStatus, ["sentTo"] = new JsonArray(SentTo.Select(a => (JsonNode)a).ToArray()) };
        return true;
    }

    /// <summary>Sends to the email's To, Cc and Bcc (or to the addresses in its FileDistList file); the envelope sender is its BounceAddress or From.</summary>
    public bool SendEmail(EmailObj e)
    {
        MimeMessage m = Render(e);
        List<string> to = e.FileDistList != "" ? File.ReadAllLines(e.FileDistList).Select(l => l.Trim()).Where(l => l != "").ToList() : Recipients(e.Msg);
        return Send(m, From(e), to);
    }

    static string From(EmailObj e) =>
        e.BounceAddress != "" ? e.BounceAddress : (e.Msg.Sender ?? e.Msg.From.Mailboxes.FirstOrDefault())?.Address ?? throw new ArgumentException("The email has no From address.");

    public bool SendMime(string from, string recipients, byte[] mime) =>
        Send(Mim.LoadMessage(mime), from, (recipients ?? "").Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries));

    public bool SendToList(EmailObj e, IList<string> list)
    {
        MimeMessage m = Render(e);
        if (!SendIndividual) return Send(m, From(e), list);
        foreach (string a in list) Send(m, From(e), new[] { a });
        return true;
    }

    public bool QuickSend(string from, string to, string subject, string body, string server)
    {
        if (!string.IsNullOrEmpty(server) && server != SmtpHost)
        {
            CloseSmtp();
            SmtpHost = server;
        }
        MimeMessage m = new MimeMessage();
        m.From.Add(MailboxAddress.Parse(from));
        m.To.AddRange(InternetAddressList.Parse(to));
        m.Subject = subject;
        m.Body = new TextPart("plain") { Text = body };
        return SendEmail(new EmailObj { Msg = m });
    }

    // POP3.

    Pop3Client P => pop is { IsConnected: true, IsAuthenticated: true } ? pop : PopBegin();

    public bool PopConnect()
    {
        PopClose(false);
        PopLink = Open(MailHost, MailPort, PopSsl);
        pop = new LinkPop3Client(PopLog, PopLink) { Timeout = ReadTimeout <= 0 ? -1 : ReadTimeout * 1000 };
        if (ClientCert != null) pop.ClientCertificates = new System.Security.Cryptography.X509Certificates.X509CertificateCollection { ClientCert };
        MailLink link = PopLink;
        pop.ServerCertificateValidationCallback = (s, cert, chain, err) => CheckCert(link, cert, err);
        pop.Connect(link.Stream, MailHost, MailPort, Pop3Stls && !PopSsl ? SecureSocketOptions.StartTls : SecureSocketOptions.None);
        if (Pop3Stls && !PopSsl) link.Negotiated(pop.SslProtocol, pop.SslCipherSuite);
        Pop3SessionId++;
        uidls = null;
        return true;
    }

    public bool PopAuthenticate()
    {
        if (!PopConnected) return Fail("Not connected to the POP3 server.");
        NetworkCredential cred = new NetworkCredential(PopUsername, PopPassword);
        if (UseApop)
        {
            if (!pop.Capabilities.HasFlag(Pop3Capabilities.Apop)) return Fail("UseApop: the POP3 server does not offer APOP.");
            pop.AuthenticationMechanisms.Clear();
        }
        if (Pop3SPA) pop.Authenticate(new SaslMechanismNtlm(cred));
        else if (OAuth2AccessToken != "") pop.Authenticate(new SaslMechanismOAuth2(PopUsername, OAuth2AccessToken));
        else pop.Authenticate(cred);
        return true;
    }

    Pop3Client PopBegin()
    {
        PopConnect();
        PopAuthenticate();
        return pop;
    }

    public bool PopSession()
    {
        PopBegin();
        return true;
    }

    /// <summary>Ends the POP3 session; with quit, QUIT commits the deletes, without it the connection is just dropped.</summary>
    public bool PopClose(bool quit)
    {
        if (PopConnected) pop.Disconnect(quit);
        pop = null;
        uidls = null;
        return true;
    }

    public bool VerifyPop(bool login)
    {
        try
        {
            PopConnect();
            return !login || PopAuthenticate();
        }
        finally
        {
            PopClose(true);
        }
    }

    List<string> Uidls() => uidls ??= P.GetMessageUids().ToList();

    public int Index(string uidl)
    {
        int i = Uidls().IndexOf(uidl);
        return i >= 0 ? i : throw new ArgumentException("The mailbox has no message with UIDL " + uidl + ".");
    }

    public int Msgnum(int n) => n >= 1 && n <= P.Count ? n - 1 : throw new ArgumentOutOfRangeException(nameof(n), "The mailbox has no message number " + n + " (it has " + P.Count + ").");

    public int Count() => P.GetMessageCount();

    public List<string> GetUidls() => Uidls().ToList();

    public int SizeOf(string uidl) => P.GetMessageSize(Index(uidl));

    public long MailboxSize() => P.GetMessageSizes().Sum(s => (long)s);

    public string InfoXml()
    {
        IList<int> sizes = P.GetMessageSizes();
        List<string> u = Uidls();
        StringBuilder sb = new StringBuilder("<mailbox count=\"" + sizes.Count + "\" size=\"" + sizes.Sum(s => (long)s) + "\">");
        for (int i = 0; i < sizes.Count; i++) sb.Append("<email msgnum=\"" + (i + 1) + "\" uidl=\"" + System.Security.SecurityElement.Escape(u[i]) + "\" size=\"" + sizes[i] + "\" />");
        return sb.Append("</mailbox>").ToString();
    }

    /// <summary>The message's MIME as the server sends it (RETR), or its header and numBodyLines lines of body (TOP) when top >= 0.</summary>
    public byte[] Mime(int index, int top = -1)
    {
        byte[] d;
        if (top < 0)
        {
            MemoryStream ms = new MemoryStream();
            using (Stream s = P.GetStream(index)) s.CopyTo(ms);
            d = ms.ToArray();
        }
        else d = Encoding.UTF8.GetBytes(PopRaw("TOP " + (index + 1) + " " + top, null, true));
        if (LogMailReceivedFilename != "" && top < 0) File.AppendAllText(LogMailReceivedFilename, Encoding.UTF8.GetString(d) + "\r\n");
        return d;
    }

    public EmailObj Email(int index, int top = -1)
    {
        byte[] d = Mime(index, top);
        return MailInfo.Email(NewEmail(Mim.LoadMessage(d), AutoUnwrapSecurity), new MailInfo { Uidl = Uidls()[index], SeqNum = index + 1, Size = top < 0 ? d.Length : P.GetMessageSize(index), HeaderOnly = top >= 0 });
    }

    /// <summary>The indexes of the messages that CopyMail/TransferMail/GetAllHeaders take: within SizeLimit, at most MaxCount.</summary>
    public IEnumerable<int> Selection()
    {
        IList<int> sizes = P.GetMessageSizes();
        IEnumerable<int> idx = Enumerable.Range(0, sizes.Count).Where(i => SizeLimit <= 0 || sizes[i] <= SizeLimit);
        return MaxCount > 0 ? idx.Take(MaxCount) : idx;
    }

    public EmailBundleObj Bundle(IEnumerable<int> indexes, int top = -1)
    {
        EmailBundleObj b = new EmailBundleObj();
        foreach (int i in indexes.ToList()) b.Emails.Add(Email(i, top));
        return b;
    }

    public EmailBundleObj CopyMail(bool delete)
    {
        List<int> idx = Selection().ToList();
        EmailBundleObj b = Bundle(idx);
        if (delete) Delete(idx);
        return b;
    }

    public EmailBundleObj Headers(int top, int from, int to) => Bundle(Enumerable.Range(Math.Max(0, from), Math.Max(0, Math.Min(to, P.Count - 1) - Math.Max(0, from) + 1)), Math.Max(0, top));

    public StringArrayObj MimeList(IEnumerable<string> uidlList, bool delete)
    {
        List<int> idx = uidlList.Select(Index).ToList();
        StringArrayObj a = new StringArrayObj();
        foreach (int i in idx) a.Items.Add(Encoding.UTF8.GetString(Mime(i)));
        if (delete) Delete(idx);
        return a;
    }

    /// <summary>Marks the messages deleted; with ImmediateDelete the session ends with QUIT so the server removes them now.</summary>
    public bool Delete(IEnumerable<int> indexes)
    {
        List<int> idx = indexes.ToList();
        if (idx.Count > 0) P.DeleteMessages(idx);
        if (ImmediateDelete) PopClose(true);
        return true;
    }

    public bool DeleteUidls(IEnumerable<string> u) => Delete(u.Select(Index).ToList());

    public static string UidlOf(EmailObj e) => e?.Uidl is { Length: > 0 } u ? u : throw new ArgumentException("The email was not fetched over POP3: it has no UIDL.");

    public EmailObj FullEmail(EmailObj e) => Email(Index(UidlOf(e)));

    /// <summary>One POP3 command past the MailKit client; multi is for the commands whose answer is a dot-ended list.</summary>
    public string PopRaw(string command, string charset, bool? multi = null)
    {
        if (pop is not { IsConnected: true }) _ = P;
        PopLink.Write(PopLog, Enc.Charset(charset).GetBytes(command + "\r\n"));
        string first = PopLink.ReadLine(PopLog);
        if (!first.StartsWith("+OK")) throw new InvalidOperationException("The POP3 server said: " + first.TrimEnd());
        string[] w = command.ToUpperInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        multi ??= w[0] is "RETR" or "TOP" or "CAPA" || (w[0] is "LIST" or "UIDL" && w.Length == 1);
        if (multi != true) return first.TrimEnd();
        StringBuilder sb = new StringBuilder();
        for (string line = PopLink.ReadLine(PopLog); line.TrimEnd() != "."; line = PopLink.ReadLine(PopLog)) sb.Append(line.StartsWith("..") ? line[1..] : line);
        return sb.ToString();
    }

    public bool PopNoop()
    {
        P.NoOp();
        return true;
    }

    /// <summary>RSET: the messages marked deleted in this session are kept after all.</summary>
    public bool PopReset()
    {
        P.Reset();
        return true;
    }

    public bool SmtpNoop()
    {
        OpenSmtp();
        smtp.NoOp();
        return true;
    }

    public bool DsnCapable()
    {
        OpenSmtp();
        return smtp.Capabilities.HasFlag(SmtpCapabilities.Dsn);
    }

    public bool SetPassword(string protocol, string password)
    {
        switch ((protocol ?? "").ToLowerInvariant())
        {
            case "pop3": PopPassword = password; return true;
            case "smtp": SmtpPassword = password; return true;
            default: return Fail("SetPassword: the protocol must be \"pop3\" or \"smtp\".");
        }
    }

    public const string NoQueue = "The queued-send members hand the email to a separate background SMTP queue service (a Windows service), which this machine lacks; use SendEmail.";

    /// <summary>The MX hosts of the address's domain, lowest preference first: one DNS query (RFC 1035) to the resolver in /etc/resolv.conf.</summary>
    public static List<string> Mx(string address)
    {
        string domain = (address ?? "").Split('@').Last().Trim().TrimEnd('.');
        string server = File.ReadAllLines("/etc/resolv.conf").Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            .FirstOrDefault(w => w.Length > 1 && w[0] == "nameserver")?[1] ?? throw new InvalidOperationException("No nameserver in /etc/resolv.conf.");
        List<byte> q = new List<byte> { 0x12, 0x34, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0 };
        foreach (string label in domain.Split('.')) q.AddRange(new[] { (byte)label.Length }.Concat(Encoding.ASCII.GetBytes(label)));
        q.AddRange(new byte[] { 0, 0, 15, 0, 1 });
        using System.Net.Sockets.UdpClient udp = new System.Net.Sockets.UdpClient();
        udp.Client.ReceiveTimeout = 5000;
        udp.Send(q.ToArray(), q.Count, server, 53);
        IPEndPoint from = null;
        byte[] r = udp.Receive(ref from);
        int an = r[6] << 8 | r[7], pos = q.Count;
        List<(int Pref, string Host)> mx = new List<(int, string)>();
        for (int i = 0; i < an; i++)
        {
            Name(r, ref pos);
            int type = r[pos] << 8 | r[pos + 1], len = r[pos + 8] << 8 | r[pos + 9];
            int next = pos + 10 + len;
            if (type == 15)
            {
                int p = pos + 12;
                mx.Add((r[pos + 10] << 8 | r[pos + 11], Name(r, ref p)));
            }
            pos = next;
        }
        return mx.OrderBy(m => m.Pref).Select(m => m.Host).ToList();
    }

    static string Name(byte[] r, ref int pos)
    {
        List<string> labels = new List<string>();
        int p = pos;
        bool jumped = false;
        while (r[p] != 0)
        {
            if ((r[p] & 0xC0) == 0xC0)
            {
                if (!jumped) pos = p + 2;
                jumped = true;
                p = (r[p] & 0x3F) << 8 | r[p + 1];
                continue;
            }
            labels.Add(Encoding.ASCII.GetString(r, p + 1, r[p]));
            p += r[p] + 1;
        }
        if (!jumped) pos = p + 1;
        return string.Join(".", labels);
    }

    // Files.

    EmailObj Loaded(MimeMessage m)
    {
        if (ResetDateOnLoad) m.Date = DateTimeOffset.Now;
        return NewEmail(m, AutoUnwrapSecurity);
    }

    public EmailObj LoadMime(byte[] mime) => Loaded(Mim.LoadMessage(mime));

    public EmailBundleObj LoadMbx(string path)
    {
        EmailBundleObj b = new EmailBundleObj();
        using FileStream f = File.OpenRead(path);
        MimeParser parser = new MimeParser(f, MimeFormat.Mbox);
        while (!parser.IsEndOfStream) b.Emails.Add(Loaded(parser.ParseMessage()));
        return b;
    }

    /// <summary>An email from its XML form (the form Email.GetXml writes).</summary>
    public EmailObj LoadXmlEmail(string xml) => Loaded(Mim.MessageFromXml(XElement.Parse(xml ?? "")));

    /// <summary>A bundle from XML: the email elements under the root, each in the form Email.GetXml writes.</summary>
    public EmailBundleObj LoadXmlBundle(string xml)
    {
        XElement root = XElement.Parse(xml ?? "");
        EmailBundleObj b = new EmailBundleObj();
        foreach (XElement x in root.Name == "email" ? new[] { root } : root.Elements("email")) b.Emails.Add(Loaded(Mim.MessageFromXml(x)));
        return b;
    }

    public StringArrayObj Strings(IEnumerable<string> items)
    {
        StringArrayObj a = new StringArrayObj();
        a.Items.AddRange(items);
        return a;
    }
}

public static class MailManExports
{
    static MailManObj O(IntPtr h) => H.Get<MailManObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new MailManObj());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h)
    {
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DisposeW")]
    static void Dispose(IntPtr h)
    {
        try
        {
            O(h)?.CloseSmtp();
            O(h)?.PopClose(false);
        }
        catch (Exception)
        {
        }
        H.Free(h);
    }

    // The members every class has.
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_lastErrorTextW")] static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getLastMethodSuccessW")] static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putLastMethodSuccessW")] static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_debugLogFilePathW")] static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_IsUnlockedW")] static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_UnlockComponentW")] static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getAbortCurrentW")] static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putAbortCurrentW")] static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getHeartbeatMsW")] static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putHeartbeatMsW")] static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_uncommonOptionsW")] static IntPtr GetUncommonOptions(IntPtr h) => H.GetUncommonOptions(h);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putUncommonOptionsW")] static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LoadTaskCallerW")] static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<MailManObj>(h, task);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_setFnAbortCheckW")] static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_setFnEmailReceivedW")] static void SetFnEmailReceived(IntPtr h, IntPtr fn) => H.SetCallback(h, "EmailReceived", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_setFnPercentDoneW")] static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_setFnProgressInfoW")] static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_setFnTaskIdCompletedW")] static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_setFnTextDataW")] static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    /// <summary>PopPasswordBase64: the POP3 password, base64-encoded (UTF-8).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_popPasswordBase64W")]
    static IntPtr GetPopPasswordBase64(IntPtr h) => O(h).Out(Convert.ToBase64String(Encoding.UTF8.GetBytes(O(h).PopPassword)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putPopPasswordBase64W")]
    static void PutPopPasswordBase64(IntPtr h, IntPtr v)
    {
        try
        {
            O(h).PopPassword = Encoding.UTF8.GetString(Convert.FromBase64String(H.S(v) ?? ""));
        }
        catch (FormatException)
        {
            O(h).Fail("PopPasswordBase64: not base64.");
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getAllOrNoneW")] static int GetAllOrNone(IntPtr h) => H.B(O(h).AllOrNone);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putAllOrNoneW")] static void PutAllOrNone(IntPtr h, int v) => O(h).AllOrNone = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getAutoFixW")] static int GetAutoFix(IntPtr h) => H.B(O(h).AutoFix);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putAutoFixW")] static void PutAutoFix(IntPtr h, int v) => O(h).AutoFix = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getAutoGenMessageIdW")] static int GetAutoGenMessageId(IntPtr h) => H.B(O(h).AutoGenMessageId);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putAutoGenMessageIdW")] static void PutAutoGenMessageId(IntPtr h, int v) => O(h).AutoGenMessageId = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getAutoSmtpRsetW")] static int GetAutoSmtpRset(IntPtr h) => H.B(O(h).AutoSmtpRset);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putAutoSmtpRsetW")] static void PutAutoSmtpRset(IntPtr h, int v) => O(h).AutoSmtpRset = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getAutoUnwrapSecurityW")] static int GetAutoUnwrapSecurity(IntPtr h) => H.B(O(h).AutoUnwrapSecurity);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putAutoUnwrapSecurityW")] static void PutAutoUnwrapSecurity(IntPtr h, int v) => O(h).AutoUnwrapSecurity = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_clientIpAddressW")] static IntPtr GetClientIpAddress(IntPtr h) => O(h).Out(O(h).ClientIpAddress);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putClientIpAddressW")] static void PutClientIpAddress(IntPtr h, IntPtr v) => O(h).ClientIpAddress = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getConnectTimeoutW")] static int GetConnectTimeout(IntPtr h) => O(h).ConnectTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putConnectTimeoutW")] static void PutConnectTimeout(IntPtr h, int v) => O(h).ConnectTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_dsnEnvidW")] static IntPtr GetDsnEnvid(IntPtr h) => O(h).Out(O(h).DsnEnvid);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putDsnEnvidW")] static void PutDsnEnvid(IntPtr h, IntPtr v) => O(h).DsnEnvid = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_dsnNotifyW")] static IntPtr GetDsnNotify(IntPtr h) => O(h).Out(O(h).DsnNotify);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putDsnNotifyW")] static void PutDsnNotify(IntPtr h, IntPtr v) => O(h).DsnNotify = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_dsnRetW")] static IntPtr GetDsnRet(IntPtr h) => O(h).Out(O(h).DsnRet);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putDsnRetW")] static void PutDsnRet(IntPtr h, IntPtr v) => O(h).DsnRet = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getEmbedCertChainW")] static int GetEmbedCertChain(IntPtr h) => H.B(O(h).EmbedCertChain);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putEmbedCertChainW")] static void PutEmbedCertChain(IntPtr h, int v) => O(h).EmbedCertChain = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_filterW")] static IntPtr GetFilter(IntPtr h) => O(h).Out(O(h).Filter);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putFilterW")] static void PutFilter(IntPtr h, IntPtr v) => O(h).Filter = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_heloHostnameW")] static IntPtr GetHeloHostname(IntPtr h) => O(h).Out(O(h).HeloHostname);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putHeloHostnameW")] static void PutHeloHostname(IntPtr h, IntPtr v) => O(h).HeloHostname = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_httpProxyAuthMethodW")] static IntPtr GetHttpProxyAuthMethod(IntPtr h) => O(h).Out(O(h).HttpProxyAuthMethod);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putHttpProxyAuthMethodW")] static void PutHttpProxyAuthMethod(IntPtr h, IntPtr v) => O(h).HttpProxyAuthMethod = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_httpProxyDomainW")] static IntPtr GetHttpProxyDomain(IntPtr h) => O(h).Out(O(h).HttpProxyDomain);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putHttpProxyDomainW")] static void PutHttpProxyDomain(IntPtr h, IntPtr v) => O(h).HttpProxyDomain = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_httpProxyHostnameW")] static IntPtr GetHttpProxyHostname(IntPtr h) => O(h).Out(O(h).HttpProxyHostname);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putHttpProxyHostnameW")] static void PutHttpProxyHostname(IntPtr h, IntPtr v) => O(h).HttpProxyHostname = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_httpProxyPasswordW")] static IntPtr GetHttpProxyPassword(IntPtr h) => O(h).Out(O(h).HttpProxyPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putHttpProxyPasswordW")] static void PutHttpProxyPassword(IntPtr h, IntPtr v) => O(h).HttpProxyPassword = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getHttpProxyPortW")] static int GetHttpProxyPort(IntPtr h) => O(h).HttpProxyPort;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putHttpProxyPortW")] static void PutHttpProxyPort(IntPtr h, int v) => O(h).HttpProxyPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_httpProxyUsernameW")] static IntPtr GetHttpProxyUsername(IntPtr h) => O(h).Out(O(h).HttpProxyUsername);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putHttpProxyUsernameW")] static void PutHttpProxyUsername(IntPtr h, IntPtr v) => O(h).HttpProxyUsername = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getImmediateDeleteW")] static int GetImmediateDelete(IntPtr h) => H.B(O(h).ImmediateDelete);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putImmediateDeleteW")] static void PutImmediateDelete(IntPtr h, int v) => O(h).ImmediateDelete = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getIncludeRootCertW")] static int GetIncludeRootCert(IntPtr h) => H.B(O(h).IncludeRootCert);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putIncludeRootCertW")] static void PutIncludeRootCert(IntPtr h, int v) => O(h).IncludeRootCert = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_logMailReceivedFilenameW")] static IntPtr GetLogMailReceivedFilename(IntPtr h) => O(h).Out(O(h).LogMailReceivedFilename);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putLogMailReceivedFilenameW")] static void PutLogMailReceivedFilename(IntPtr h, IntPtr v) => O(h).LogMailReceivedFilename = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_logMailSentFilenameW")] static IntPtr GetLogMailSentFilename(IntPtr h) => O(h).Out(O(h).LogMailSentFilename);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putLogMailSentFilenameW")] static void PutLogMailSentFilename(IntPtr h, IntPtr v) => O(h).LogMailSentFilename = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_mailHostW")] static IntPtr GetMailHost(IntPtr h) => O(h).Out(O(h).MailHost);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putMailHostW")] static void PutMailHost(IntPtr h, IntPtr v) => O(h).MailHost = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getMailPortW")] static int GetMailPort(IntPtr h) => O(h).MailPort;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putMailPortW")] static void PutMailPort(IntPtr h, int v) => O(h).MailPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getMaxCountW")] static int GetMaxCount(IntPtr h) => O(h).MaxCount;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putMaxCountW")] static void PutMaxCount(IntPtr h, int v) => O(h).MaxCount = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_oAuth2AccessTokenW")] static IntPtr GetOAuth2AccessToken(IntPtr h) => O(h).Out(O(h).OAuth2AccessToken);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putOAuth2AccessTokenW")] static void PutOAuth2AccessToken(IntPtr h, IntPtr v) => O(h).OAuth2AccessToken = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getOpaqueSigningW")] static int GetOpaqueSigning(IntPtr h) => H.B(O(h).OpaqueSigning);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putOpaqueSigningW")] static void PutOpaqueSigning(IntPtr h, int v) => O(h).OpaqueSigning = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_p7mEncryptAttachFilenameW")] static IntPtr GetP7mEncryptAttachFilename(IntPtr h) => O(h).Out(O(h).P7mEncryptAttachFilename);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putP7mEncryptAttachFilenameW")] static void PutP7mEncryptAttachFilename(IntPtr h, IntPtr v) => O(h).P7mEncryptAttachFilename = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_p7mSigAttachFilenameW")] static IntPtr GetP7mSigAttachFilename(IntPtr h) => O(h).Out(O(h).P7mSigAttachFilename);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putP7mSigAttachFilenameW")] static void PutP7mSigAttachFilename(IntPtr h, IntPtr v) => O(h).P7mSigAttachFilename = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_p7sSigAttachFilenameW")] static IntPtr GetP7sSigAttachFilename(IntPtr h) => O(h).Out(O(h).P7sSigAttachFilename);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putP7sSigAttachFilenameW")] static void PutP7sSigAttachFilename(IntPtr h, IntPtr v) => O(h).P7sSigAttachFilename = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getPercentDoneScaleW")] static int GetPercentDoneScale(IntPtr h) => O(h).PercentDoneScale;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putPercentDoneScaleW")] static void PutPercentDoneScale(IntPtr h, int v) => O(h).PercentDoneScale = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getPop3SPAW")] static int GetPop3SPA(IntPtr h) => H.B(O(h).Pop3SPA);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putPop3SPAW")] static void PutPop3SPA(IntPtr h, int v) => O(h).Pop3SPA = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getPop3StlsW")] static int GetPop3Stls(IntPtr h) => H.B(O(h).Pop3Stls);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putPop3StlsW")] static void PutPop3Stls(IntPtr h, int v) => O(h).Pop3Stls = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_popPasswordW")] static IntPtr GetPopPassword(IntPtr h) => O(h).Out(O(h).PopPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putPopPasswordW")] static void PutPopPassword(IntPtr h, IntPtr v) => O(h).PopPassword = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getPopSslW")] static int GetPopSsl(IntPtr h) => H.B(O(h).PopSsl);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putPopSslW")] static void PutPopSsl(IntPtr h, int v) => O(h).PopSsl = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_popUsernameW")] static IntPtr GetPopUsername(IntPtr h) => O(h).Out(O(h).PopUsername);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putPopUsernameW")] static void PutPopUsername(IntPtr h, IntPtr v) => O(h).PopUsername = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getPreferIpv6W")] static int GetPreferIpv6(IntPtr h) => H.B(O(h).PreferIpv6);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putPreferIpv6W")] static void PutPreferIpv6(IntPtr h, int v) => O(h).PreferIpv6 = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getReadTimeoutW")] static int GetReadTimeout(IntPtr h) => O(h).ReadTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putReadTimeoutW")] static void PutReadTimeout(IntPtr h, int v) => O(h).ReadTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getRequireSslCertVerifyW")] static int GetRequireSslCertVerify(IntPtr h) => H.B(O(h).RequireSslCertVerify);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putRequireSslCertVerifyW")] static void PutRequireSslCertVerify(IntPtr h, int v) => O(h).RequireSslCertVerify = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getResetDateOnLoadW")] static int GetResetDateOnLoad(IntPtr h) => H.B(O(h).ResetDateOnLoad);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putResetDateOnLoadW")] static void PutResetDateOnLoad(IntPtr h, int v) => O(h).ResetDateOnLoad = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSendBufferSizeW")] static int GetSendBufferSize(IntPtr h) => O(h).SendBufferSize;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSendBufferSizeW")] static void PutSendBufferSize(IntPtr h, int v) => O(h).SendBufferSize = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSendIndividualW")] static int GetSendIndividual(IntPtr h) => H.B(O(h).SendIndividual);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSendIndividualW")] static void PutSendIndividual(IntPtr h, int v) => O(h).SendIndividual = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSizeLimitW")] static int GetSizeLimit(IntPtr h) => O(h).SizeLimit;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSizeLimitW")] static void PutSizeLimit(IntPtr h, int v) => O(h).SizeLimit = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_smtpAuthMethodW")] static IntPtr GetSmtpAuthMethod(IntPtr h) => O(h).Out(O(h).SmtpAuthMethod);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSmtpAuthMethodW")] static void PutSmtpAuthMethod(IntPtr h, IntPtr v) => O(h).SmtpAuthMethod = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_smtpHostW")] static IntPtr GetSmtpHost(IntPtr h) => O(h).Out(O(h).SmtpHost);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSmtpHostW")] static void PutSmtpHost(IntPtr h, IntPtr v) => O(h).SmtpHost = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_smtpLoginDomainW")] static IntPtr GetSmtpLoginDomain(IntPtr h) => O(h).Out(O(h).SmtpLoginDomain);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSmtpLoginDomainW")] static void PutSmtpLoginDomain(IntPtr h, IntPtr v) => O(h).SmtpLoginDomain = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_smtpPasswordW")] static IntPtr GetSmtpPassword(IntPtr h) => O(h).Out(O(h).SmtpPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSmtpPasswordW")] static void PutSmtpPassword(IntPtr h, IntPtr v) => O(h).SmtpPassword = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSmtpPipeliningW")] static int GetSmtpPipelining(IntPtr h) => H.B(O(h).SmtpPipelining);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSmtpPipeliningW")] static void PutSmtpPipelining(IntPtr h, int v) => O(h).SmtpPipelining = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSmtpPortW")] static int GetSmtpPort(IntPtr h) => O(h).SmtpPort;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSmtpPortW")] static void PutSmtpPort(IntPtr h, int v) => O(h).SmtpPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSmtpSslW")] static int GetSmtpSsl(IntPtr h) => H.B(O(h).SmtpSsl);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSmtpSslW")] static void PutSmtpSsl(IntPtr h, int v) => O(h).SmtpSsl = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_smtpUsernameW")] static IntPtr GetSmtpUsername(IntPtr h) => O(h).Out(O(h).SmtpUsername);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSmtpUsernameW")] static void PutSmtpUsername(IntPtr h, IntPtr v) => O(h).SmtpUsername = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_socksHostnameW")] static IntPtr GetSocksHostname(IntPtr h) => O(h).Out(O(h).SocksHostname);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSocksHostnameW")] static void PutSocksHostname(IntPtr h, IntPtr v) => O(h).SocksHostname = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_socksPasswordW")] static IntPtr GetSocksPassword(IntPtr h) => O(h).Out(O(h).SocksPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSocksPasswordW")] static void PutSocksPassword(IntPtr h, IntPtr v) => O(h).SocksPassword = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSocksPortW")] static int GetSocksPort(IntPtr h) => O(h).SocksPort;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSocksPortW")] static void PutSocksPort(IntPtr h, int v) => O(h).SocksPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_socksUsernameW")] static IntPtr GetSocksUsername(IntPtr h) => O(h).Out(O(h).SocksUsername);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSocksUsernameW")] static void PutSocksUsername(IntPtr h, IntPtr v) => O(h).SocksUsername = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSocksVersionW")] static int GetSocksVersion(IntPtr h) => O(h).SocksVersion;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSocksVersionW")] static void PutSocksVersion(IntPtr h, int v) => O(h).SocksVersion = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSoRcvBufW")] static int GetSoRcvBuf(IntPtr h) => O(h).SoRcvBuf;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSoRcvBufW")] static void PutSoRcvBuf(IntPtr h, int v) => O(h).SoRcvBuf = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSoSndBufW")] static int GetSoSndBuf(IntPtr h) => O(h).SoSndBuf;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSoSndBufW")] static void PutSoSndBuf(IntPtr h, int v) => O(h).SoSndBuf = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_sslAllowedCiphersW")] static IntPtr GetSslAllowedCiphers(IntPtr h) => O(h).Out(O(h).SslAllowedCiphers);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSslAllowedCiphersW")] static void PutSslAllowedCiphers(IntPtr h, IntPtr v) => O(h).SslAllowedCiphers = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_sslProtocolW")] static IntPtr GetSslProtocol(IntPtr h) => O(h).Out(O(h).SslProtocol);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putSslProtocolW")] static void PutSslProtocol(IntPtr h, IntPtr v) => O(h).SslProtocol = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getStartTLSW")] static int GetStartTLS(IntPtr h) => H.B(O(h).StartTLS);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putStartTLSW")] static void PutStartTLS(IntPtr h, int v) => O(h).StartTLS = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getStartTLSifPossibleW")] static int GetStartTLSifPossible(IntPtr h) => H.B(O(h).StartTLSifPossible);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putStartTLSifPossibleW")] static void PutStartTLSifPossible(IntPtr h, int v) => O(h).StartTLSifPossible = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_tlsPinSetW")] static IntPtr GetTlsPinSet(IntPtr h) => O(h).Out(O(h).TlsPinSet);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putTlsPinSetW")] static void PutTlsPinSet(IntPtr h, IntPtr v) => O(h).TlsPinSet = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getUseApopW")] static int GetUseApop(IntPtr h) => H.B(O(h).UseApop);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_putUseApopW")] static void PutUseApop(IntPtr h, int v) => O(h).UseApop = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getConnectFailReasonW")] static int GetConnectFailReason(IntPtr h) => O(h).ConnectFailReason;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getIsPop3ConnectedW")] static int GetIsPop3Connected(IntPtr h) => H.B(O(h).PopConnected);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getIsSmtpConnectedW")] static int GetIsSmtpConnected(IntPtr h) => H.B(O(h).SmtpConnected);
    /// <summary>
    /// Always empty in this stub, because no member here queues an email. In the library it gives
    /// the file name that the last queued send wrote.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_lastSendQFilenameW")] static IntPtr GetLastSendQFilename(IntPtr h) => O(h).Out("");
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getLastSmtpStatusW")] static int GetLastSmtpStatus(IntPtr h) => O(h).LastSmtpStatus;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getPop3SessionIdW")] static int GetPop3SessionId(IntPtr h) => O(h).Pop3SessionId;
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_pop3SessionLogW")] static IntPtr GetPop3SessionLog(IntPtr h) => O(h).Out(O(h).PopLog.Text.ToString());
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getPop3SslServerCertVerifiedW")] static int GetPop3SslServerCertVerified(IntPtr h) => H.B(O(h).PopLink?.CertVerified == true);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_smtpFailReasonW")] static IntPtr GetSmtpFailReason(IntPtr h) => O(h).Out(O(h).SmtpFailReason);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_smtpSessionLogW")] static IntPtr GetSmtpSessionLog(IntPtr h) => O(h).Out(O(h).SmtpLog.Text.ToString());
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getSmtpSslServerCertVerifiedW")] static int GetSmtpSslServerCertVerified(IntPtr h) => H.B(O(h).SmtpLink?.CertVerified == true);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_tlsCipherSuiteW")] static IntPtr GetTlsCipherSuite(IntPtr h) => O(h).Out(O(h).Cipher);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_tlsVersionW")] static IntPtr GetTlsVersion(IntPtr h) => O(h).Out(O(h).TlsVersion);
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_AddPfxSourceDataW")]
    static int AddPfxSourceData(IntPtr h, IntPtr pfxData, IntPtr password) => H.Run<MailManObj>(h, o => o.AddPfx(H.In(pfxData), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_AddPfxSourceFileW")]
    static int AddPfxSourceFile(IntPtr h, IntPtr pfxFilePath, IntPtr password) => H.Run<MailManObj>(h, o => o.AddPfx(File.ReadAllBytes(H.S(pfxFilePath)), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_CheckMailW")]
    static int CheckMail(IntPtr h) => H.Int<MailManObj>(h, o => o.Count());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_CheckMailAsyncW")]
    static IntPtr CheckMailAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.Count());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_ClearBadEmailAddressesW")]
    static void ClearBadEmailAddresses(IntPtr h) => O(h).BadAddrs.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_ClearPop3SessionLogW")]
    static void ClearPop3SessionLog(IntPtr h) => O(h).PopLog.Text.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_ClearSmtpSessionLogW")]
    static void ClearSmtpSessionLog(IntPtr h) => O(h).SmtpLog.Text.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_CloseSmtpConnectionW")]
    static int CloseSmtpConnection(IntPtr h) => H.Run<MailManObj>(h, o => o.CloseSmtp());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_CloseSmtpConnectionAsyncW")]
    static IntPtr CloseSmtpConnectionAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.CloseSmtp());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_CopyMailW")]
    static IntPtr CopyMail(IntPtr h) => H.NewObj<MailManObj>(h, o => o.CopyMail(false));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_CopyMailAsyncW")]
    static IntPtr CopyMailAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.CopyMail(false));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteBundleW")]
    static int DeleteBundle(IntPtr h, IntPtr emailBundle) => H.Run<MailManObj>(h, o => o.DeleteUidls(H.Get<EmailBundleObj>(emailBundle).Emails.Select(MailManObj.UidlOf).ToList()));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteBundleAsyncW")]
    static IntPtr DeleteBundleAsync(IntPtr h, IntPtr emailBundle)
    {
        EmailBundleObj aemailBundle = H.Get<EmailBundleObj>(emailBundle);
        return Tasks.Async<MailManObj>(h, o => o.DeleteUidls(aemailBundle.Emails.Select(MailManObj.UidlOf).ToList()));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteByMsgnumW")]
    static int DeleteByMsgnum(IntPtr h, int msgnum) => H.Run<MailManObj>(h, o => o.Delete(new[] { o.Msgnum(msgnum) }));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteByMsgnumAsyncW")]
    static IntPtr DeleteByMsgnumAsync(IntPtr h, int msgnum)
    {
        int amsgnum = msgnum;
        return Tasks.Async<MailManObj>(h, o => o.Delete(new[] { o.Msgnum(amsgnum) }));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteByUidlW")]
    static int DeleteByUidl(IntPtr h, IntPtr uidl) => H.Run<MailManObj>(h, o => o.DeleteUidls(new[] { H.S(uidl) }));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteByUidlAsyncW")]
    static IntPtr DeleteByUidlAsync(IntPtr h, IntPtr uidl)
    {
        string auidl = H.S(uidl);
        return Tasks.Async<MailManObj>(h, o => o.DeleteUidls(new[] { auidl }));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteEmailW")]
    static int DeleteEmail(IntPtr h, IntPtr email) => H.Run<MailManObj>(h, o => o.DeleteUidls(new[] { MailManObj.UidlOf(H.Get<EmailObj>(email)) }));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteEmailAsyncW")]
    static IntPtr DeleteEmailAsync(IntPtr h, IntPtr email)
    {
        EmailObj aemail = H.Get<EmailObj>(email);
        return Tasks.Async<MailManObj>(h, o => o.DeleteUidls(new[] { MailManObj.UidlOf(aemail) }));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteMultipleW")]
    static int DeleteMultiple(IntPtr h, IntPtr uidlArray) => H.Run<MailManObj>(h, o => o.DeleteUidls(H.Get<StringArrayObj>(uidlArray).Items.ToList()));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_DeleteMultipleAsyncW")]
    static IntPtr DeleteMultipleAsync(IntPtr h, IntPtr uidlArray)
    {
        StringArrayObj auidlArray = H.Get<StringArrayObj>(uidlArray);
        return Tasks.Async<MailManObj>(h, o => o.DeleteUidls(auidlArray.Items.ToList()));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchByMsgnumW")]
    static IntPtr FetchByMsgnum(IntPtr h, int msgnum) => H.NewObj<MailManObj>(h, o => o.Email(o.Msgnum(msgnum)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchByMsgnumAsyncW")]
    static IntPtr FetchByMsgnumAsync(IntPtr h, int msgnum)
    {
        int amsgnum = msgnum;
        return Tasks.Async<MailManObj>(h, o => o.Email(o.Msgnum(amsgnum)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchEmailW")]
    static IntPtr FetchEmail(IntPtr h, IntPtr uidl) => H.NewObj<MailManObj>(h, o => o.Email(o.Index(H.S(uidl))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchEmailAsyncW")]
    static IntPtr FetchEmailAsync(IntPtr h, IntPtr uidl)
    {
        string auidl = H.S(uidl);
        return Tasks.Async<MailManObj>(h, o => o.Email(o.Index(auidl)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMimeW")]
    static int FetchMime(IntPtr h, IntPtr uidl, IntPtr outBytes) => H.Bytes<MailManObj>(h, outBytes, o => o.Mime(o.Index(H.S(uidl))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMimeAsyncW")]
    static IntPtr FetchMimeAsync(IntPtr h, IntPtr uidl)
    {
        string auidl = H.S(uidl);
        return Tasks.Async<MailManObj>(h, o => o.Mime(o.Index(auidl)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMimeBdW")]
    static int FetchMimeBd(IntPtr h, IntPtr uidl, IntPtr mimeData) => H.Run<MailManObj>(h, o => ImapObj.Put(H.Get<BinDataObj>(mimeData), o.Mime(o.Index(H.S(uidl)))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMimeBdAsyncW")]
    static IntPtr FetchMimeBdAsync(IntPtr h, IntPtr uidl, IntPtr mimeData)
    {
        string auidl = H.S(uidl);
        BinDataObj amimeData = H.Get<BinDataObj>(mimeData);
        return Tasks.Async<MailManObj>(h, o => ImapObj.Put(amimeData, o.Mime(o.Index(auidl))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMimeByMsgnumW")]
    static int FetchMimeByMsgnum(IntPtr h, int msgnum, IntPtr outBytes) => H.Bytes<MailManObj>(h, outBytes, o => o.Mime(o.Msgnum(msgnum)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMimeByMsgnumAsyncW")]
    static IntPtr FetchMimeByMsgnumAsync(IntPtr h, int msgnum)
    {
        int amsgnum = msgnum;
        return Tasks.Async<MailManObj>(h, o => o.Mime(o.Msgnum(amsgnum)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMultipleW")]
    static IntPtr FetchMultiple(IntPtr h, IntPtr uidlArray) => H.NewObj<MailManObj>(h, o => o.Bundle(H.Get<StringArrayObj>(uidlArray).Items.Select(o.Index)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMultipleAsyncW")]
    static IntPtr FetchMultipleAsync(IntPtr h, IntPtr uidlArray)
    {
        StringArrayObj auidlArray = H.Get<StringArrayObj>(uidlArray);
        return Tasks.Async<MailManObj>(h, o => o.Bundle(auidlArray.Items.Select(o.Index)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMultipleHeadersW")]
    static IntPtr FetchMultipleHeaders(IntPtr h, IntPtr uidlArray, int numBodyLines) => H.NewObj<MailManObj>(h, o => o.Bundle(H.Get<StringArrayObj>(uidlArray).Items.Select(o.Index), Math.Max(0, numBodyLines)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMultipleHeadersAsyncW")]
    static IntPtr FetchMultipleHeadersAsync(IntPtr h, IntPtr uidlArray, int numBodyLines)
    {
        StringArrayObj auidlArray = H.Get<StringArrayObj>(uidlArray);
        int anumBodyLines = numBodyLines;
        return Tasks.Async<MailManObj>(h, o => o.Bundle(auidlArray.Items.Select(o.Index), Math.Max(0, anumBodyLines)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMultipleMimeW")]
    static IntPtr FetchMultipleMime(IntPtr h, IntPtr uidlArray) => H.NewObj<MailManObj>(h, o => o.MimeList(H.Get<StringArrayObj>(uidlArray).Items.ToList(), false));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchMultipleMimeAsyncW")]
    static IntPtr FetchMultipleMimeAsync(IntPtr h, IntPtr uidlArray)
    {
        StringArrayObj auidlArray = H.Get<StringArrayObj>(uidlArray);
        return Tasks.Async<MailManObj>(h, o => o.MimeList(auidlArray.Items.ToList(), false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchSingleHeaderW")]
    static IntPtr FetchSingleHeader(IntPtr h, int numBodyLines, int messageNumber) => H.NewObj<MailManObj>(h, o => o.Email(o.Msgnum(messageNumber), Math.Max(0, numBodyLines)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchSingleHeaderAsyncW")]
    static IntPtr FetchSingleHeaderAsync(IntPtr h, int numBodyLines, int messageNumber)
    {
        int anumBodyLines = numBodyLines;
        int amessageNumber = messageNumber;
        return Tasks.Async<MailManObj>(h, o => o.Email(o.Msgnum(amessageNumber), Math.Max(0, anumBodyLines)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchSingleHeaderByUidlW")]
    static IntPtr FetchSingleHeaderByUidl(IntPtr h, int numBodyLines, IntPtr uidl) => H.NewObj<MailManObj>(h, o => o.Email(o.Index(H.S(uidl)), Math.Max(0, numBodyLines)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_FetchSingleHeaderByUidlAsyncW")]
    static IntPtr FetchSingleHeaderByUidlAsync(IntPtr h, int numBodyLines, IntPtr uidl)
    {
        int anumBodyLines = numBodyLines;
        string auidl = H.S(uidl);
        return Tasks.Async<MailManObj>(h, o => o.Email(o.Index(auidl), Math.Max(0, anumBodyLines)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetAllHeadersW")]
    static IntPtr GetAllHeaders(IntPtr h, int numBodyLines) => H.NewObj<MailManObj>(h, o => o.Bundle(o.Selection(), Math.Max(0, numBodyLines)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetAllHeadersAsyncW")]
    static IntPtr GetAllHeadersAsync(IntPtr h, int numBodyLines)
    {
        int anumBodyLines = numBodyLines;
        return Tasks.Async<MailManObj>(h, o => o.Bundle(o.Selection(), Math.Max(0, anumBodyLines)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetBadEmailAddrsW")]
    static IntPtr GetBadEmailAddrs(IntPtr h) => H.NewObj<MailManObj>(h, o => o.Strings(o.BadAddrs));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetFullEmailW")]
    static IntPtr GetFullEmail(IntPtr h, IntPtr email) => H.NewObj<MailManObj>(h, o => o.FullEmail(H.Get<EmailObj>(email)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetFullEmailAsyncW")]
    static IntPtr GetFullEmailAsync(IntPtr h, IntPtr email)
    {
        EmailObj aemail = H.Get<EmailObj>(email);
        return Tasks.Async<MailManObj>(h, o => o.FullEmail(aemail));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetHeadersW")]
    static IntPtr GetHeaders(IntPtr h, int numBodyLines, int fromIndex, int toIndex) => H.NewObj<MailManObj>(h, o => o.Headers(numBodyLines, fromIndex, toIndex));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetHeadersAsyncW")]
    static IntPtr GetHeadersAsync(IntPtr h, int numBodyLines, int fromIndex, int toIndex)
    {
        int anumBodyLines = numBodyLines;
        int afromIndex = fromIndex;
        int atoIndex = toIndex;
        return Tasks.Async<MailManObj>(h, o => o.Headers(anumBodyLines, afromIndex, atoIndex));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetMailboxCountW")]
    static int GetMailboxCount(IntPtr h) => H.Int<MailManObj>(h, o => o.Count());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetMailboxCountAsyncW")]
    static IntPtr GetMailboxCountAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.Count());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_getMailboxInfoXmlW")]
    static IntPtr GetMailboxInfoXml(IntPtr h) => H.Str<MailManObj>(h, o => o.InfoXml());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetMailboxInfoXmlAsyncW")]
    static IntPtr GetMailboxInfoXmlAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.InfoXml());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetMailboxSizeW")]
    static uint GetMailboxSize(IntPtr h) => (uint)H.Int<MailManObj>(h, o => (int)o.MailboxSize(), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetMailboxSizeAsyncW")]
    static IntPtr GetMailboxSizeAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.MailboxSize());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetPop3SslServerCertW")]
    static IntPtr GetPop3SslServerCert(IntPtr h) => H.NewObj<MailManObj>(h, o => o.PopLink?.ServerCert is { } c ? new CertObj { Cert = c } : throw new InvalidOperationException("There is no TLS connection to the POP3 server."));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetSentToEmailAddrsW")]
    static IntPtr GetSentToEmailAddrs(IntPtr h) => H.NewObj<MailManObj>(h, o => o.Strings(o.SentTo));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetSizeByUidlW")]
    static int GetSizeByUidl(IntPtr h, IntPtr uidl) => H.Int<MailManObj>(h, o => o.SizeOf(H.S(uidl)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetSizeByUidlAsyncW")]
    static IntPtr GetSizeByUidlAsync(IntPtr h, IntPtr uidl)
    {
        string auidl = H.S(uidl);
        return Tasks.Async<MailManObj>(h, o => o.SizeOf(auidl));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetSmtpSslServerCertW")]
    static IntPtr GetSmtpSslServerCert(IntPtr h) => H.NewObj<MailManObj>(h, o => o.SmtpLink?.ServerCert is { } c ? new CertObj { Cert = c } : throw new InvalidOperationException("There is no TLS connection to the SMTP server."));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetUidlsW")]
    static IntPtr GetUidls(IntPtr h) => H.NewObj<MailManObj>(h, o => o.Strings(o.GetUidls()));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_GetUidlsAsyncW")]
    static IntPtr GetUidlsAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.Strings(o.GetUidls()));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_IsSmtpDsnCapableW")]
    static int IsSmtpDsnCapable(IntPtr h) => H.Run<MailManObj>(h, o => o.DsnCapable());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_IsSmtpDsnCapableAsyncW")]
    static IntPtr IsSmtpDsnCapableAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.DsnCapable());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LastJsonDataW")]
    static IntPtr LastJsonData(IntPtr h) => H.NewObj<MailManObj>(h, o => new JsonObjectObj { Node = (JsonObject)o.LastJson.DeepClone() });

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LoadEmlW")]
    static IntPtr LoadEml(IntPtr h, IntPtr emlFilename) => H.NewObj<MailManObj>(h, o => o.LoadMime(File.ReadAllBytes(H.S(emlFilename))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LoadMbxW")]
    static IntPtr LoadMbx(IntPtr h, IntPtr mbxFileName) => H.NewObj<MailManObj>(h, o => o.LoadMbx(H.S(mbxFileName)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LoadMimeW")]
    static IntPtr LoadMime(IntPtr h, IntPtr mimeText) => H.NewObj<MailManObj>(h, o => o.LoadMime(Encoding.UTF8.GetBytes(H.S(mimeText) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LoadQueuedEmailW")]
    static IntPtr LoadQueuedEmail(IntPtr h, IntPtr path) => H.NewObj<MailManObj>(h, o => o.LoadMime(File.ReadAllBytes(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LoadXmlEmailW")]
    static IntPtr LoadXmlEmail(IntPtr h, IntPtr filename) => H.NewObj<MailManObj>(h, o => o.LoadXmlEmail(File.ReadAllText(H.S(filename))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LoadXmlEmailStringW")]
    static IntPtr LoadXmlEmailString(IntPtr h, IntPtr xmlString) => H.NewObj<MailManObj>(h, o => o.LoadXmlEmail(H.S(xmlString)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LoadXmlFileW")]
    static IntPtr LoadXmlFile(IntPtr h, IntPtr filename) => H.NewObj<MailManObj>(h, o => o.LoadXmlBundle(File.ReadAllText(H.S(filename))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_LoadXmlStringW")]
    static IntPtr LoadXmlString(IntPtr h, IntPtr xmlString) => H.NewObj<MailManObj>(h, o => o.LoadXmlBundle(H.S(xmlString)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_mxLookupW")]
    static IntPtr MxLookup(IntPtr h, IntPtr emailAddress) => H.Str<MailManObj>(h, o => MailManObj.Mx(H.S(emailAddress)).FirstOrDefault() ?? throw new InvalidOperationException("No MX record was found."));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_MxLookupAllW")]
    static IntPtr MxLookupAll(IntPtr h, IntPtr emailAddress) => H.NewObj<MailManObj>(h, o => o.Strings(MailManObj.Mx(H.S(emailAddress))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_OpenSmtpConnectionW")]
    static int OpenSmtpConnection(IntPtr h) => H.Run<MailManObj>(h, o => o.OpenSmtp());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_OpenSmtpConnectionAsyncW")]
    static IntPtr OpenSmtpConnectionAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.OpenSmtp());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3AuthenticateW")]
    static int Pop3Authenticate(IntPtr h) => H.Run<MailManObj>(h, o => o.PopAuthenticate());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3AuthenticateAsyncW")]
    static IntPtr Pop3AuthenticateAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.PopAuthenticate());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3BeginSessionW")]
    static int Pop3BeginSession(IntPtr h) => H.Run<MailManObj>(h, o => o.PopSession());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3BeginSessionAsyncW")]
    static IntPtr Pop3BeginSessionAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.PopSession());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3ConnectW")]
    static int Pop3Connect(IntPtr h) => H.Run<MailManObj>(h, o => o.PopConnect());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3ConnectAsyncW")]
    static IntPtr Pop3ConnectAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.PopConnect());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3EndSessionW")]
    static int Pop3EndSession(IntPtr h) => H.Run<MailManObj>(h, o => o.PopClose(true));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3EndSessionAsyncW")]
    static IntPtr Pop3EndSessionAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.PopClose(true));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3EndSessionNoQuitW")]
    static int Pop3EndSessionNoQuit(IntPtr h) => H.Run<MailManObj>(h, o => o.PopClose(false));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3EndSessionNoQuitAsyncW")]
    static IntPtr Pop3EndSessionNoQuitAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.PopClose(false));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3NoopW")]
    static int Pop3Noop(IntPtr h) => H.Run<MailManObj>(h, o => o.PopNoop());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3NoopAsyncW")]
    static IntPtr Pop3NoopAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.PopNoop());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3ResetW")]
    static int Pop3Reset(IntPtr h) => H.Run<MailManObj>(h, o => o.PopReset());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3ResetAsyncW")]
    static IntPtr Pop3ResetAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.PopReset());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_pop3SendRawCommandW")]
    static IntPtr Pop3SendRawCommand(IntPtr h, IntPtr command, IntPtr charset) => H.Str<MailManObj>(h, o => o.PopRaw(H.S(command), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_Pop3SendRawCommandAsyncW")]
    static IntPtr Pop3SendRawCommandAsync(IntPtr h, IntPtr command, IntPtr charset)
    {
        string acommand = H.S(command);
        string acharset = H.S(charset);
        return Tasks.Async<MailManObj>(h, o => o.PopRaw(acommand, acharset));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_QuickSendW")]
    static int QuickSend(IntPtr h, IntPtr fromAddr, IntPtr toAddr, IntPtr subject, IntPtr body, IntPtr smtpServer) => H.Run<MailManObj>(h, o => o.QuickSend(H.S(fromAddr), H.S(toAddr), H.S(subject), H.S(body), H.S(smtpServer)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_QuickSendAsyncW")]
    static IntPtr QuickSendAsync(IntPtr h, IntPtr fromAddr, IntPtr toAddr, IntPtr subject, IntPtr body, IntPtr smtpServer)
    {
        string afromAddr = H.S(fromAddr);
        string atoAddr = H.S(toAddr);
        string asubject = H.S(subject);
        string abody = H.S(body);
        string asmtpServer = H.S(smtpServer);
        return Tasks.Async<MailManObj>(h, o => o.QuickSend(afromAddr, atoAddr, asubject, abody, asmtpServer));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_renderToMimeW")]
    static IntPtr RenderToMime(IntPtr h, IntPtr email) => H.Str<MailManObj>(h, o => Encoding.UTF8.GetString(Mim.Bytes(o.Render(H.Get<EmailObj>(email)))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_RenderToMimeBdW")]
    static int RenderToMimeBd(IntPtr h, IntPtr email, IntPtr renderedMime) => H.Run<MailManObj>(h, o => ImapObj.Put(H.Get<BinDataObj>(renderedMime), Mim.Bytes(o.Render(H.Get<EmailObj>(email)))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_RenderToMimeBytesW")]
    static int RenderToMimeBytes(IntPtr h, IntPtr email, IntPtr outBytes) => H.Bytes<MailManObj>(h, outBytes, o => Mim.Bytes(o.Render(H.Get<EmailObj>(email))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_RenderToMimeSbW")]
    static int RenderToMimeSb(IntPtr h, IntPtr email, IntPtr renderedMime) => H.Run<MailManObj>(h, o => ImapObj.Put(H.Get<StringBuilderObj>(renderedMime), Encoding.UTF8.GetString(Mim.Bytes(o.Render(H.Get<EmailObj>(email))))));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendBundleW")]
    static int SendBundle(IntPtr h, IntPtr bundle) => H.Run<MailManObj>(h, o => H.Get<EmailBundleObj>(bundle).Emails.ToList().All(o.SendEmail));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendBundleAsyncW")]
    static IntPtr SendBundleAsync(IntPtr h, IntPtr bundle)
    {
        EmailBundleObj abundle = H.Get<EmailBundleObj>(bundle);
        return Tasks.Async<MailManObj>(h, o => abundle.Emails.ToList().All(o.SendEmail));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendEmailW")]
    static int SendEmail(IntPtr h, IntPtr email) => H.Run<MailManObj>(h, o => o.SendEmail(H.Get<EmailObj>(email)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendEmailAsyncW")]
    static IntPtr SendEmailAsync(IntPtr h, IntPtr email)
    {
        EmailObj aemail = H.Get<EmailObj>(email);
        return Tasks.Async<MailManObj>(h, o => o.SendEmail(aemail));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeW")]
    static int SendMime(IntPtr h, IntPtr fromAddr, IntPtr recipients, IntPtr mimeSource) => H.Run<MailManObj>(h, o => o.SendMime(H.S(fromAddr), H.S(recipients), Encoding.UTF8.GetBytes(H.S(mimeSource) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeAsyncW")]
    static IntPtr SendMimeAsync(IntPtr h, IntPtr fromAddr, IntPtr recipients, IntPtr mimeSource)
    {
        string afromAddr = H.S(fromAddr);
        string arecipients = H.S(recipients);
        string amimeSource = H.S(mimeSource);
        return Tasks.Async<MailManObj>(h, o => o.SendMime(afromAddr, arecipients, Encoding.UTF8.GetBytes(amimeSource ?? "")));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeBdW")]
    static int SendMimeBd(IntPtr h, IntPtr fromAddr, IntPtr recipients, IntPtr mimeData) => H.Run<MailManObj>(h, o => o.SendMime(H.S(fromAddr), H.S(recipients), H.Get<BinDataObj>(mimeData).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeBdAsyncW")]
    static IntPtr SendMimeBdAsync(IntPtr h, IntPtr fromAddr, IntPtr recipients, IntPtr mimeData)
    {
        string afromAddr = H.S(fromAddr);
        string arecipients = H.S(recipients);
        BinDataObj amimeData = H.Get<BinDataObj>(mimeData);
        return Tasks.Async<MailManObj>(h, o => o.SendMime(afromAddr, arecipients, amimeData.Bytes()));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeBytesW")]
    static int SendMimeBytes(IntPtr h, IntPtr fromAddr, IntPtr recipients, IntPtr mimeSource) => H.Run<MailManObj>(h, o => o.SendMime(H.S(fromAddr), H.S(recipients), H.In(mimeSource)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeBytesAsyncW")]
    static IntPtr SendMimeBytesAsync(IntPtr h, IntPtr fromAddr, IntPtr recipients, IntPtr mimeSource)
    {
        string afromAddr = H.S(fromAddr);
        string arecipients = H.S(recipients);
        byte[] amimeSource = H.In(mimeSource);
        return Tasks.Async<MailManObj>(h, o => o.SendMime(afromAddr, arecipients, amimeSource));
    }

    /// <summary>
    /// Fails on every call in this stub. In the library this member hands the MIME to a background
    /// SMTP queue service instead of sending it at once.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeBytesQW")]
    static int SendMimeBytesQ(IntPtr h, IntPtr from, IntPtr recipients, IntPtr mimeData) => H.Run<MailManObj>(h, o => o.Fail(MailManObj.NoQueue));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeQW")]
    static int SendMimeQ(IntPtr h, IntPtr fromAddr, IntPtr recipients, IntPtr mimeSource) => H.Run<MailManObj>(h, o => o.Fail(MailManObj.NoQueue));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeToListW")]
    static int SendMimeToList(IntPtr h, IntPtr fromAddr, IntPtr distListFilename, IntPtr mimeSource) => H.Run<MailManObj>(h, o => o.SendMime(H.S(fromAddr), string.Join(",", File.ReadAllLines(H.S(distListFilename)).Select(l => l.Trim()).Where(l => l != "")), Encoding.UTF8.GetBytes(H.S(mimeSource) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendMimeToListAsyncW")]
    static IntPtr SendMimeToListAsync(IntPtr h, IntPtr fromAddr, IntPtr distListFilename, IntPtr mimeSource)
    {
        string afromAddr = H.S(fromAddr);
        string adistListFilename = H.S(distListFilename);
        string amimeSource = H.S(mimeSource);
        return Tasks.Async<MailManObj>(h, o => o.SendMime(afromAddr, string.Join(",", File.ReadAllLines(adistListFilename).Select(l => l.Trim()).Where(l => l != "")), Encoding.UTF8.GetBytes(amimeSource ?? "")));
    }

    /// <summary>
    /// Always fails in this stub, as do SendQ2 and the SendMime queue members. In the library they
    /// write the email to a queue directory for a separate background service to send.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendQW")]
    static int SendQ(IntPtr h, IntPtr email) => H.Run<MailManObj>(h, o => o.Fail(MailManObj.NoQueue));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendQ2W")]
    static int SendQ2(IntPtr h, IntPtr email, IntPtr queueDir) => H.Run<MailManObj>(h, o => o.Fail(MailManObj.NoQueue));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendToDistributionListW")]
    static int SendToDistributionList(IntPtr h, IntPtr emailObj, IntPtr recipientList) => H.Run<MailManObj>(h, o => o.SendToList(H.Get<EmailObj>(emailObj), H.Get<StringArrayObj>(recipientList).Items.ToList()));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SendToDistributionListAsyncW")]
    static IntPtr SendToDistributionListAsync(IntPtr h, IntPtr emailObj, IntPtr recipientList)
    {
        EmailObj aemailObj = H.Get<EmailObj>(emailObj);
        StringArrayObj arecipientList = H.Get<StringArrayObj>(recipientList);
        return Tasks.Async<MailManObj>(h, o => o.SendToList(aemailObj, arecipientList.Items.ToList()));
    }

    /// <summary>
    /// Always fails in this stub. In the library, on Windows, this picks the cryptographic service
    /// provider to use.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SetCSPW")]
    static int SetCSP(IntPtr h, IntPtr csp) => H.Run<MailManObj>(h, o => o.Fail("SetCSP needs a Windows cryptographic service provider, which this machine lacks."));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SetDecryptCertW")]
    static int SetDecryptCert(IntPtr h, IntPtr cert) => H.Run<MailManObj>(h, o => o.SetDecryptCert(H.Get<CertObj>(cert), null));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SetDecryptCert2W")]
    static int SetDecryptCert2(IntPtr h, IntPtr cert, IntPtr privateKey) => H.Run<MailManObj>(h, o => o.SetDecryptCert(H.Get<CertObj>(cert), H.Get<PrivateKeyObj>(privateKey)?.Key));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SetPasswordW")]
    static int SetPassword(IntPtr h, IntPtr protocol, IntPtr password) => H.Run<MailManObj>(h, o => o.SetPassword(H.S(protocol), H.Get<SecureStringObj>(password).Access()));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SetSslClientCertW")]
    static int SetSslClientCert(IntPtr h, IntPtr cert) => H.Run<MailManObj>(h, o => o.SetClientCert(H.Get<CertObj>(cert)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SetSslClientCertPemW")]
    static int SetSslClientCertPem(IntPtr h, IntPtr pemDataOrFilename, IntPtr pemPassword) => H.Run<MailManObj>(h, o => o.SetClientCertPem(H.S(pemDataOrFilename), H.S(pemPassword)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SetSslClientCertPfxW")]
    static int SetSslClientCertPfx(IntPtr h, IntPtr pfxFilename, IntPtr pfxPassword) => H.Run<MailManObj>(h, o => o.SetClientCertPfx(H.S(pfxFilename), H.S(pfxPassword)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SmtpAuthenticateW")]
    static int SmtpAuthenticate(IntPtr h) => H.Run<MailManObj>(h, o => o.SmtpAuthenticate());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SmtpAuthenticateAsyncW")]
    static IntPtr SmtpAuthenticateAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.SmtpAuthenticate());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SmtpConnectW")]
    static int SmtpConnect(IntPtr h) => H.Run<MailManObj>(h, o => o.SmtpConnect());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SmtpConnectAsyncW")]
    static IntPtr SmtpConnectAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.SmtpConnect());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SmtpNoopW")]
    static int SmtpNoop(IntPtr h) => H.Run<MailManObj>(h, o => o.SmtpNoop());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SmtpNoopAsyncW")]
    static IntPtr SmtpNoopAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.SmtpNoop());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SmtpResetW")]
    static int SmtpReset(IntPtr h) => H.Run<MailManObj>(h, o => o.SmtpReset());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SmtpResetAsyncW")]
    static IntPtr SmtpResetAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.SmtpReset());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_smtpSendRawCommandW")]
    static IntPtr SmtpSendRawCommand(IntPtr h, IntPtr command, IntPtr charset, int bEncodeBase64) => H.Str<MailManObj>(h, o => o.SmtpRaw(H.S(command), H.S(charset), bEncodeBase64 != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SmtpSendRawCommandAsyncW")]
    static IntPtr SmtpSendRawCommandAsync(IntPtr h, IntPtr command, IntPtr charset, int bEncodeBase64)
    {
        string acommand = H.S(command);
        string acharset = H.S(charset);
        bool abEncodeBase64 = bEncodeBase64 != 0;
        return Tasks.Async<MailManObj>(h, o => o.SmtpRaw(acommand, acharset, abEncodeBase64));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SshAuthenticatePkW")]
    static int SshAuthenticatePk(IntPtr h, IntPtr sshLogin, IntPtr sshUsername) => H.Run<MailManObj>(h, o => o.SshAuthenticate(H.S(sshLogin), null, H.Get<SshKeyObj>(sshUsername)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SshAuthenticatePkAsyncW")]
    static IntPtr SshAuthenticatePkAsync(IntPtr h, IntPtr sshLogin, IntPtr sshUsername)
    {
        string asshLogin = H.S(sshLogin);
        SshKeyObj asshUsername = H.Get<SshKeyObj>(sshUsername);
        return Tasks.Async<MailManObj>(h, o => o.SshAuthenticate(asshLogin, null, asshUsername));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SshAuthenticatePwW")]
    static int SshAuthenticatePw(IntPtr h, IntPtr sshLogin, IntPtr sshPassword) => H.Run<MailManObj>(h, o => o.SshAuthenticate(H.S(sshLogin), H.S(sshPassword), null));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SshAuthenticatePwAsyncW")]
    static IntPtr SshAuthenticatePwAsync(IntPtr h, IntPtr sshLogin, IntPtr sshPassword)
    {
        string asshLogin = H.S(sshLogin);
        string asshPassword = H.S(sshPassword);
        return Tasks.Async<MailManObj>(h, o => o.SshAuthenticate(asshLogin, asshPassword, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SshCloseTunnelW")]
    static int SshCloseTunnel(IntPtr h) => H.Run<MailManObj>(h, o => o.SshCloseTunnel());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SshCloseTunnelAsyncW")]
    static IntPtr SshCloseTunnelAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.SshCloseTunnel());

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SshOpenTunnelW")]
    static int SshOpenTunnel(IntPtr h, IntPtr sshHostname, int sshPort) => H.Run<MailManObj>(h, o => o.SshOpenTunnel(H.S(sshHostname), sshPort));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_SshOpenTunnelAsyncW")]
    static IntPtr SshOpenTunnelAsync(IntPtr h, IntPtr sshHostname, int sshPort)
    {
        string asshHostname = H.S(sshHostname);
        int asshPort = sshPort;
        return Tasks.Async<MailManObj>(h, o => o.SshOpenTunnel(asshHostname, asshPort));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_TransferMailW")]
    static IntPtr TransferMail(IntPtr h) => H.NewObj<MailManObj>(h, o => o.CopyMail(true));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_TransferMailAsyncW")]
    static IntPtr TransferMailAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.CopyMail(true));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_TransferMultipleMimeW")]
    static IntPtr TransferMultipleMime(IntPtr h, IntPtr uidlArray) => H.NewObj<MailManObj>(h, o => o.MimeList(H.Get<StringArrayObj>(uidlArray).Items.ToList(), true));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_TransferMultipleMimeAsyncW")]
    static IntPtr TransferMultipleMimeAsync(IntPtr h, IntPtr uidlArray)
    {
        StringArrayObj auidlArray = H.Get<StringArrayObj>(uidlArray);
        return Tasks.Async<MailManObj>(h, o => o.MimeList(auidlArray.Items.ToList(), true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_UseCertVaultW")]
    static int UseCertVault(IntPtr h, IntPtr vault) => H.Run<MailManObj>(h, o => o.UseVault(H.Get<XmlCertVaultObj>(vault)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_UseSshW")]
    static int UseSsh(IntPtr h, IntPtr ssh) => H.Run<MailManObj>(h, o => o.UseSsh(H.Get<SshObj>(ssh)?.Client));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_UseSshTunnelW")]
    static int UseSshTunnel(IntPtr h, IntPtr tunnel) => H.Run<MailManObj>(h, o => o.UseSshTunnel(H.Get<SocketObj>(tunnel)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifyPopConnectionW")]
    static int VerifyPopConnection(IntPtr h) => H.Run<MailManObj>(h, o => o.VerifyPop(false));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifyPopConnectionAsyncW")]
    static IntPtr VerifyPopConnectionAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.VerifyPop(false));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifyPopLoginW")]
    static int VerifyPopLogin(IntPtr h) => H.Run<MailManObj>(h, o => o.VerifyPop(true));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifyPopLoginAsyncW")]
    static IntPtr VerifyPopLoginAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.VerifyPop(true));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifyRecipsW")]
    static int VerifyRecips(IntPtr h, IntPtr email, IntPtr badAddrs) => H.Run<MailManObj>(h, o => o.VerifyRecips(H.Get<EmailObj>(email), H.Get<StringArrayObj>(badAddrs)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifyRecipsAsyncW")]
    static IntPtr VerifyRecipsAsync(IntPtr h, IntPtr email, IntPtr badAddrs)
    {
        EmailObj aemail = H.Get<EmailObj>(email);
        StringArrayObj abadAddrs = H.Get<StringArrayObj>(badAddrs);
        return Tasks.Async<MailManObj>(h, o => o.VerifyRecips(aemail, abadAddrs));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifySmtpConnectionW")]
    static int VerifySmtpConnection(IntPtr h) => H.Run<MailManObj>(h, o => o.VerifySmtp(false));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifySmtpConnectionAsyncW")]
    static IntPtr VerifySmtpConnectionAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.VerifySmtp(false));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifySmtpLoginW")]
    static int VerifySmtpLogin(IntPtr h) => H.Run<MailManObj>(h, o => o.VerifySmtp(true));

    [UnmanagedCallersOnly(EntryPoint = "CkMailManU_VerifySmtpLoginAsyncW")]
    static IntPtr VerifySmtpLoginAsync(IntPtr h) => Tasks.Async<MailManObj>(h, o => o.VerifySmtp(true));

}
