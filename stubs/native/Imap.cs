// Part of the stand-in for the native library: Imap.
// An IMAP client through MailKit's ImapClient (messages as MimeKit MimeMessages); SEARCH, LIST, CREATE... and raw commands go on the same connection as plain lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;
using MimeKit;

namespace StandIn;

public class ImapObj : MailNetObj
{
    public bool AppendSeen = true, AutoDownloadAttachments = true, KeepSessionLog, PeekMode, Ssl, StartTls;
    public int Port = 143, AppendUid;
    public string AuthMethod = "", AuthzId = "", Domain = "", SearchCharset = "UTF-8", SeparatorChar = "/";
    public string ConnectedToHost = "", LastAppendedMime = "", LastIntermediateResponse = "", LoggedInUser = "", SelectedName = "";
    public SessionLog Session = new SessionLog();
    public ImapClient Client;
    public MailLink Link;
    public IMailFolder Sel;
    uint uidNextSeen;
    CancellationTokenSource idleDone;
    System.Threading.Tasks.Task idleTask;
    readonly List<string> idleEvents = new List<string>();
    EventHandler<EventArgs> onCount;
    EventHandler<MessageEventArgs> onExpunge;
    EventHandler<MessageFlagsChangedEventArgs> onFlags;

    ImapClient C => Client is { IsConnected: true } ? Client : throw new InvalidOperationException("Not connected to an IMAP server: call Connect first.");
    IMailFolder F => Sel is { IsOpen: true } ? Sel : throw new InvalidOperationException("No mailbox is selected: call SelectMailbox or ExamineMailbox first.");
    string ServerSep => C.PersonalNamespaces.FirstOrDefault()?.DirectorySeparator.ToString() ?? SeparatorChar;
    /// <summary>A mailbox name as the server has it: its separator and, on the wire, modified UTF-7 (MailKit's folder calls take it off the wire and encode it themselves).</summary>
    public string ToServer(string name, bool wire = true) => wire ? MUtf7(ToServer(name, false), true) : SeparatorChar == "" ? name : (name ?? "").Replace(SeparatorChar, ServerSep);
    string FromServer(string name) => MUtf7(SeparatorChar == "" ? name : name.Replace(ServerSep, SeparatorChar), false);
    IMailFolder Folder(string name) => name.Equals("INBOX", StringComparison.OrdinalIgnoreCase) ? C.Inbox : C.GetFolder(ToServer(name, false));

    /// <summary>Modified UTF-7 of IMAP mailbox names (RFC 3501 §5.1.3): "&amp;" is "&amp;-", a run of other characters outside printable ASCII is "&amp;" + its UTF-16BE in base64 (',' for '/', unpadded) + "-".</summary>
    static string MUtf7(string s, bool encode) => encode
        ? Regex.Replace(s ?? "", @"&|[^\x20-\x7e]+", m => m.Value == "&" ? "&-" : "&" + Convert.ToBase64String(Encoding.BigEndianUnicode.GetBytes(m.Value)).TrimEnd('=').Replace('/', ',') + "-")
        : Regex.Replace(s ?? "", @"&([A-Za-z0-9+,]*)-", m => m.Groups[1].Value == "" ? "&" : Encoding.BigEndianUnicode.GetString(Convert.FromBase64String(m.Groups[1].Value.Replace(',', '/').PadRight((m.Groups[1].Value.Length + 3) / 4 * 4, '='))));

    public string LastResponseCode
    {
        get
        {
            string last = Session.LastResponse.ToString().TrimEnd().Split('\n').LastOrDefault() ?? "";
            string[] w = last.Split(' ');
            return w.Length > 1 && w[0] != "*" && w[0] != "+" ? w[1] : "";
        }
    }

    public string SessionText => KeepSessionLog ? Session.Text.ToString() : "";

    // Connection and login.

    public bool Connect(string host)
    {
        Disconnect();
        Link = Open(host, Port, Ssl);
        Client = new LinkImapClient(Session, Link) { Timeout = ReadTimeout <= 0 ? -1 : ReadTimeout * 1000 };
        if (ClientCert != null) Client.ClientCertificates = new System.Security.Cryptography.X509Certificates.X509CertificateCollection { ClientCert };
        Client.ServerCertificateValidationCallback = (s, cert, chain, err) => CheckCert(Link, cert, err);
        Client.Connect(Link.Stream, host, Port, StartTls && !Ssl ? SecureSocketOptions.StartTls : SecureSocketOptions.None);
        if (StartTls && !Ssl) Link.Negotiated(Client.SslProtocol, Client.SslCipherSuite);
        ConnectedToHost = host;
        return true;
    }

    public bool Disconnect()
    {
        if (idleTask != null) IdleDone();
        try
        {
            if (Client?.IsConnected == true) Client.Disconnect(false);
        }
        finally
        {
            Client = null;
            Sel = null;
            SelectedName = ConnectedToHost = LoggedInUser = "";
        }
        return true;
    }

    public bool Login(string user, string password)
    {
        NetworkCredential cred = new NetworkCredential(user, password, Domain);
        SaslMechanism sasl = AuthMethod.ToUpperInvariant() switch
        {
            "" or "LOGIN" => null,
            "XOAUTH2" => new SaslMechanismOAuth2(user, password),
            "PLAIN" => new SaslMechanismPlain(cred) { AuthorizationId = AuthzId },
            string m => SaslMechanism.Create(m, cred) ?? throw new NotSupportedException("AuthMethod " + AuthMethod + " is not known."),
        };
        if (sasl == null) C.Authenticate(cred);
        else C.Authenticate(sasl);
        LoggedInUser = user;
        SeparatorChar = ServerSep;
        return true;
    }

    public bool Logout()
    {
        C.Disconnect(true);
        return Disconnect();
    }

    // Mailboxes.

    public bool Open(string mailbox, FolderAccess access)
    {
        IMailFolder f = Folder(mailbox);
        f.Open(access);
        Sel = f;
        SelectedName = mailbox;
        uidNextSeen = f.UidNext?.Id ?? 1;
        return true;
    }

    public bool CloseMailbox(string mailbox)
    {
        if (!mailbox.Equals(SelectedName, StringComparison.OrdinalIgnoreCase)) return Fail("The mailbox " + mailbox + " is not the selected one (" + SelectedName + ").");
        F.Close(false);
        Sel = null;
        SelectedName = "";
        return true;
    }

    public bool Simple(string command, params string[] mailboxes) => Ok(Raw(command + " " + string.Join(" ", mailboxes.Select(m => Q(ToServer(m))))));

    public MailboxesObj List(string command, string reference, string pattern)
    {
        RawResponse r = Raw(command + " " + Q(ToServer(reference)) + " " + Q(ToServer(pattern)));
        Ok(r);
        MailboxesObj list = new MailboxesObj();
        Regex re = new Regex(@"^\* (?:LIST|LSUB) \(([^)]*)\) (?:NIL|""(?:[^""\\]|\\.)*"") (?:\{\d+\}\r\n)?(.*?)\r?\n?$", RegexOptions.Singleline);
        foreach (string line in r.Untagged)
        {
            Match m = re.Match(line);
            if (!m.Success) continue;
            string name = m.Groups[2].Value;
            if (name.StartsWith('"')) name = Regex.Replace(name[1..^1], @"\\(.)", "$1");
            list.Items.Add((FromServer(name), m.Groups[1].Value.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList()));
        }
        return list;
    }

    public string Status(string mailbox)
    {
        RawResponse r = Raw("STATUS " + Q(ToServer(mailbox)) + " (MESSAGES RECENT UIDNEXT UIDVALIDITY UNSEEN)");
        Ok(r);
        Match m = Regex.Match(string.Join("", r.Untagged.Where(l => l.StartsWith("* STATUS "))), @"\(([^)]*)\)\s*$");
        string[] w = m.Groups[1].Value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        StringBuilder sb = new StringBuilder("<status");
        for (int i = 0; i + 1 < w.Length; i += 2) sb.Append(' ').Append(w[i].ToLowerInvariant()).Append("=\"").Append(w[i + 1]).Append('"');
        return sb.Append(" />").ToString();
    }

    public bool CopyTo(IEnumerable<int> ids, bool uid, string mailbox, bool move)
    {
        IList<UniqueId> uids = Uids(ids, uid);
        if (uids.Count == 0) return Fail("No such message in the selected mailbox.");
        IMailFolder dest = Folder(mailbox);
        if (move) F.MoveTo(uids, dest);
        else F.CopyTo(uids, dest);
        return true;
    }

    public bool Expunge(bool close)
    {
        if (close)
        {
            F.Close(true);
            Sel = null;
            SelectedName = "";
        }
        else F.Expunge();
        return true;
    }

    public bool Noop()
    {
        C.NoOp();
        return true;
    }

    // Appending.

    /// <summary>APPEND; the Seen flag follows AppendSeen unless the caller gave the flags.</summary>
    public bool Append(string mailbox, MimeMessage m, MessageFlags flags, DateTimeOffset? date, bool givenFlags = false)
    {
        if (AppendSeen && !givenFlags) flags |= MessageFlags.Seen;
        AppendRequest req = date == null ? new AppendRequest(m, flags) : new AppendRequest(m, flags, date.Value);
        UniqueId? u = Folder(mailbox).Append(req);
        AppendUid = (int)(u?.Id ?? 0);
        LastAppendedMime = Mim.Text(Mim.Bytes(m));
        return true;
    }

    public static MimeMessage Load(string mime) => Mim.LoadMessage(Encoding.UTF8.GetBytes(mime ?? ""));

    public static MessageFlags Flags(bool seen, bool flagged, bool answered, bool draft) =>
        (seen ? MessageFlags.Seen : 0) | (flagged ? MessageFlags.Flagged : 0) | (answered ? MessageFlags.Answered : 0) | (draft ? MessageFlags.Draft : 0);

    public static DateTimeOffset Date(string s)
    {
        if (MimeKit.Utils.DateUtils.TryParse(s, out DateTimeOffset d)) return d;
        return DateTimeOffset.Parse(Regex.Replace(s ?? "", @"([+-]\d\d)(\d\d)$", "$1:$2"), System.Globalization.CultureInfo.InvariantCulture);
    }

    // Fetching.

    IMessageSummary Summary(int id, bool uid)
    {
        FetchRequest req = new FetchRequest(MessageSummaryItems.UniqueId | MessageSummaryItems.Flags | MessageSummaryItems.Size);
        IList<IMessageSummary> s = uid ? F.Fetch(new[] { new UniqueId((uint)id) }, req) : F.Fetch(new[] { id - 1 }, req);
        return s.FirstOrDefault() ?? throw new InvalidOperationException("The mailbox has no message with " + (uid ? "UID " : "sequence number ") + id + ".");
    }

    public byte[] Raw(int id, bool uid, bool headerOnly)
    {
        return Raw(Summary(id, uid), headerOnly);
    }

    byte[] Raw(IMessageSummary s, bool headerOnly)
    {
        MemoryStream ms = new MemoryStream();
        using (Stream st = F.GetStream(s.UniqueId, headerOnly ? "HEADER" : "")) st.CopyTo(ms);
        if (!headerOnly && !PeekMode && F.Access == FolderAccess.ReadWrite && !s.Flags.Value.HasFlag(MessageFlags.Seen))
            F.Store(new[] { s.UniqueId }, new StoreFlagsRequest(StoreAction.Add, MessageFlags.Seen) { Silent = true });
        return ms.ToArray();
    }

    public EmailObj Fetch(int id, bool uid, bool headerOnly)
    {
        IMessageSummary s = Summary(id, uid);
        byte[] raw = Raw(s, headerOnly);
        MailInfo info = new MailInfo { Uid = (int)s.UniqueId.Id, SeqNum = s.Index + 1, Size = (int)(s.Size ?? (uint)raw.Length), HeaderOnly = headerOnly };
        info.Flags = FlagNames(s.Flags.Value | (headerOnly || PeekMode || F.Access != FolderAccess.ReadWrite ? 0 : MessageFlags.Seen), s.Keywords);
        return MailInfo.Email(NewEmail(Mim.LoadMessage(raw), true), info);
    }

    public string FetchMime(int id, bool uid, bool headerOnly) => Encoding.UTF8.GetString(Raw(id, uid, headerOnly));

    public EmailBundleObj Bundle(IEnumerable<int> ids, bool uid, bool headerOnly)
    {
        EmailBundleObj b = new EmailBundleObj();
        foreach (int id in ids.ToList()) b.Emails.Add(Fetch(id, uid, headerOnly));
        return b;
    }

    public StringArrayObj MimeArray(IEnumerable<int> ids, bool uid)
    {
        StringArrayObj a = new StringArrayObj();
        foreach (int id in ids.ToList()) a.Items.Add(FetchMime(id, uid, false));
        return a;
    }

    public static IEnumerable<int> Seq(int start, int count) => Enumerable.Range(start, Math.Max(0, count));

    /// <summary>Fetches count messages from startSeqNum on; the ids that could not be fetched go to failed, the others to fetched.</summary>
    public EmailBundleObj FetchChunk(int start, int count, MessageSetObj failed, MessageSetObj fetched)
    {
        EmailBundleObj b = new EmailBundleObj();
        foreach (int id in Seq(start, Math.Min(count, F.Count - start + 1)))
        {
            try
            {
                b.Emails.Add(Fetch(id, false, false));
                fetched?.Insert(id);
            }
            catch (Exception e) when (e is not IOException)
            {
                failed?.Insert(id);
            }
        }
        if (fetched != null) fetched.HasUids = false;
        if (failed != null) failed.HasUids = false;
        return b;
    }

    public MessageSetObj AllUids() => Set(F.Search(SearchQuery.All).Select(u => (int)u.Id), true);

    public static MessageSetObj Set(IEnumerable<int> ids, bool uids)
    {
        MessageSetObj s = new MessageSetObj { HasUids = uids };
        foreach (int i in ids) s.Insert(i);
        return s;
    }

    /// <summary>The UIDs of the new messages (UID at or above the UIDNEXT last seen), after a NOOP.</summary>
    public MessageSetObj CheckForNewEmail()
    {
        C.NoOp();
        MessageSetObj s = SearchIds("UID SEARCH UID " + uidNextSeen + ":*", true);
        s.Ids.RemoveAll(u => u < uidNextSeen);
        if (s.Ids.Count > 0) uidNextSeen = (uint)s.Ids.Max() + 1;
        return s;
    }

    // Flags.

    public static List<string> FlagNames(MessageFlags f, IEnumerable<string> keywords)
    {
        List<string> r = new List<string>();
        foreach (MessageFlags x in new[] { MessageFlags.Seen, MessageFlags.Answered, MessageFlags.Flagged, MessageFlags.Deleted, MessageFlags.Draft, MessageFlags.Recent })
            if (f.HasFlag(x)) r.Add("\\" + x);
        r.AddRange(keywords ?? Enumerable.Empty<string>());
        return r;
    }

    public string FetchFlags(int id, bool uid)
    {
        IMessageSummary s = Summary(id, uid);
        return string.Join(" ", FlagNames(s.Flags.Value, s.Keywords));
    }

    IList<UniqueId> Uids(IEnumerable<int> ids, bool uid)
    {
        if (uid) return ids.Select(i => new UniqueId((uint)i)).ToList();
        List<int> idx = ids.Select(i => i - 1).ToList();
        return idx.Count == 0 ? new List<UniqueId>() : F.Fetch(idx, new FetchRequest(MessageSummaryItems.UniqueId)).Select(s => s.UniqueId).ToList();
    }

    public IList<UniqueId> Uids(MessageSetObj set) => Uids(set.Ids, set.HasUids);

    public bool Store(IEnumerable<int> ids, bool uid, string flagNames, bool add)
    {
        MessageFlags f = MessageFlags.None;
        List<string> keywords = new List<string>();
        foreach (string n in (flagNames ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            switch (n.TrimStart('\\').ToLowerInvariant())
            {
                case "seen": f |= MessageFlags.Seen; break;
                case "answered": f |= MessageFlags.Answered; break;
                case "flagged": f |= MessageFlags.Flagged; break;
                case "deleted": f |= MessageFlags.Deleted; break;
                case "draft": f |= MessageFlags.Draft; break;
                default: keywords.Add(n); break;
            }
        }
        IList<UniqueId> uids = Uids(ids, uid);
        if (uids.Count == 0) return Fail("No such message in the selected mailbox.");
        F.Store(uids, new StoreFlagsRequest(add ? StoreAction.Add : StoreAction.Remove, f, keywords) { Silent = true });
        return true;
    }

    static MailInfo Info(EmailObj e)
    {
        if (MailInfo.Of(e) is { Uid: > 0 } i) return i;
        if (!(e?.ImapUid > 0)) throw new ArgumentException("The email was not fetched over IMAP: it has no UID.");
        MailInfo.Email(e, new MailInfo { Uid = e.ImapUid });
        return MailInfo.Of(e);
    }

    public bool SetMailFlag(EmailObj e, string flag, bool add)
    {
        MailInfo i = Info(e);
        Store(new[] { i.Uid }, true, flag, add);
        return RefetchFlags(e);
    }

    public bool RefetchFlags(EmailObj e)
    {
        MailInfo i = Info(e);
        IMessageSummary s = Summary(i.Uid, true);
        i.Flags = FlagNames(s.Flags.Value, s.Keywords);
        return true;
    }

    public static int GetMailFlag(EmailObj e, string flag)
    {
        MailInfo i = MailInfo.Of(e);
        if (i == null) return -1;
        string want = flag.TrimStart('\\');
        return i.Flags.Any(f => f.TrimStart('\\').Equals(want, StringComparison.OrdinalIgnoreCase)) ? 1 : 0;
    }

    // Attachments of an email that this Imap fetched.

    public static MimeEntity Attachment(EmailObj e, int index)
    {
        List<MimeEntity> a = e?.Msg.Attachments.ToList() ?? throw new ArgumentException("No email was given.");
        return index >= 0 && index < a.Count ? a[index] : throw new ArgumentOutOfRangeException(nameof(index), "The email has " + a.Count + " attachments; index " + index + " is out of range.");
    }

    public static byte[] AttachmentBytes(EmailObj e, int index)
    {
        MemoryStream ms = new MemoryStream();
        switch (Attachment(e, index))
        {
            case MimePart p: p.Content.DecodeTo(ms); break;
            case MessagePart mp: mp.Message.WriteTo(ms); break;
        }
        return ms.ToArray();
    }

    public static string AttachmentName(EmailObj e, int index)
    {
        MimeEntity a = Attachment(e, index);
        return a.ContentDisposition?.FileName ?? a.ContentType.Name ?? "";
    }

    /// <summary>Saves an attachment to saveToPath, or into it under the attachment's filename when it is a directory.</summary>
    public static bool SaveAttachment(EmailObj e, int index, string path)
    {
        if (Directory.Exists(path)) path = Path.Combine(path, Path.GetFileName(AttachmentName(e, index)));
        File.WriteAllBytes(path, AttachmentBytes(e, index));
        return true;
    }

    public static bool Put(BinDataObj bd, byte[] data)
    {
        bd.Data.SetLength(0);
        bd.Append(data);
        return true;
    }

    public static bool Put(StringBuilderObj sb, string s)
    {
        sb.Text.Append(s);
        return true;
    }

    // Raw commands: plain lines on the connection, read back to the tagged status line.

    public class RawResponse
    {
        public List<string> Untagged = new List<string>();
        public string Tagged = "";
        public string Status = "";
        public string Text => string.Join("", Untagged) + Tagged;
    }

    public static string Q(string s) => "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

    public RawResponse Raw(string command) => Raw(Encoding.UTF8.GetBytes(command));

    public RawResponse Raw(byte[] command)
    {
        string tag = "R" + (++Link.Tag);
        Link.Write(Session, Encoding.UTF8.GetBytes(tag + " ").Concat(command).Concat(new byte[] { 13, 10 }).ToArray());
        RawResponse r = new RawResponse();
        while (true)
        {
            string line = Link.ReadLine(Session);
            Match lit;
            while ((lit = Regex.Match(line, @"\{(\d+)\}\r\n$")).Success)
            {
                byte[] data = new byte[int.Parse(lit.Groups[1].Value)];
                for (int n = 0; n < data.Length;) n += Link.Stream.Read(data, n, data.Length - n) is int k && k > 0 ? k : throw new IOException("The server closed the connection.");
                line += Encoding.UTF8.GetString(data) + Link.ReadLine(Session);
            }
            if (line.StartsWith(tag + " "))
            {
                r.Tagged = line;
                r.Status = line.Split(' ')[1].Trim().ToUpperInvariant();
                return r;
            }
            if (line.StartsWith("+")) LastIntermediateResponse = line.TrimEnd();
            r.Untagged.Add(line);
        }
    }

    public bool Ok(RawResponse r) => r.Status == "OK" ? true : throw new InvalidOperationException("The IMAP server said: " + r.Tagged.TrimEnd());

    public MessageSetObj SearchIds(string command, bool uid) => SearchIds(Encoding.UTF8.GetBytes(command), uid);

    public MessageSetObj SearchIds(byte[] command, bool uid)
    {
        RawResponse r = Raw(command);
        Ok(r);
        MessageSetObj s = new MessageSetObj { HasUids = uid };
        foreach (string line in r.Untagged.Where(l => l.StartsWith("* SEARCH") || l.StartsWith("* SORT")))
            foreach (string w in line.Split(' ').Skip(2))
                if (int.TryParse(w.Trim(), out int id)) s.Insert(id);
        return s;
    }

    /// <summary>
    /// Criteria with non-ASCII text: CHARSET (SearchCharset) first, and each word or quoted string holding such text sent
    /// as a LITERAL+ literal in that charset.
    /// </summary>
    byte[] Criteria(string criteria)
    {
        if (!criteria.Any(c => c > 127)) return Encoding.ASCII.GetBytes(criteria);
        Encoding enc = Enc.Charset(SearchCharset);
        MemoryStream ms = new MemoryStream();
        void Put(byte[] b) => ms.Write(b, 0, b.Length);
        Put(Encoding.ASCII.GetBytes("CHARSET " + SearchCharset + " "));
        int at = 0;
        foreach (Match m in Regex.Matches(criteria, @"""(?:[^""\\]|\\.)*""|[^\s()""]+"))
        {
            Put(enc.GetBytes(criteria[at..m.Index]));
            at = m.Index + m.Length;
            if (!m.Value.Any(c => c > 127))
            {
                Put(enc.GetBytes(m.Value));
                continue;
            }
            byte[] text = enc.GetBytes(m.Value.StartsWith('"') ? Regex.Replace(m.Value[1..^1], @"\\(.)", "$1") : m.Value);
            Put(Encoding.ASCII.GetBytes("{" + text.Length + "+}\r\n"));
            Put(text);
        }
        Put(enc.GetBytes(criteria[at..]));
        return ms.ToArray();
    }

    public MessageSetObj Search(string criteria, bool uid)
    {
        _ = F;
        return SearchIds(Encoding.ASCII.GetBytes((uid ? "UID " : "") + "SEARCH ").Concat(Criteria(criteria)).ToArray(), uid);
    }

    public MessageSetObj Sort(string sort, string charset, string criteria, bool uid)
    {
        _ = F;
        return SearchIds((uid ? "UID " : "") + "SORT (" + sort + ") " + (string.IsNullOrEmpty(charset) ? "UTF-8" : charset) + " " + criteria, uid);
    }

    /// <summary>THREAD: {"threads":[[1,2],[3]]}, each thread's ids in the server's order.</summary>
    public JsonObjectObj Thread(string alg, string charset, string criteria, bool uid)
    {
        _ = F;
        RawResponse r = Raw((uid ? "UID " : "") + "THREAD " + alg + " " + (string.IsNullOrEmpty(charset) ? "UTF-8" : charset) + " " + criteria);
        Ok(r);
        JsonArray threads = new JsonArray();
        string line = r.Untagged.FirstOrDefault(l => l.StartsWith("* THREAD")) ?? "";
        int depth = 0;
        JsonArray cur = null;
        foreach (Match m in Regex.Matches(line, @"\(|\)|\d+"))
        {
            if (m.Value == "(")
            {
                if (depth++ == 0) threads.Add(cur = new JsonArray());
            }
            else if (m.Value == ")") depth--;
            else cur?.Add(JsonValue.Create(int.Parse(m.Value)));
        }
        return new JsonObjectObj { Node = new JsonObject { ["threads"] = threads } };
    }

    public string Capability()
    {
        RawResponse r = Raw("CAPABILITY");
        Ok(r);
        return string.Join("", r.Untagged.Where(l => l.StartsWith("* CAPABILITY"))).TrimEnd();
    }

    public static bool HasCapability(string name, string response) =>
        (response ?? "").Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Any(w => w.Equals(name, StringComparison.OrdinalIgnoreCase));

    public string Untagged(string command)
    {
        RawResponse r = Raw(command);
        Ok(r);
        return string.Join("", r.Untagged).TrimEnd();
    }

    // IDLE: MailKit's Idle runs in the background; the folder's events are collected for IdleCheck.

    public bool IdleStart()
    {
        IMailFolder f = F;
        if (idleTask != null) return Fail("IDLE has already been started.");
        onCount = (s, e) => Note("<exists>" + f.Count + "</exists>");
        onExpunge = (s, e) => Note("<expunge>" + (e.Index + 1) + "</expunge>");
        onFlags = (s, e) => Note("<flags seqnum=\"" + (e.Index + 1) + "\"" + (e.UniqueId is UniqueId u ? " uid=\"" + u.Id + "\"" : "") + ">" + string.Join(" ", FlagNames(e.Flags, e.Keywords)) + "</flags>");
        f.CountChanged += onCount;
        f.MessageExpunged += onExpunge;
        f.MessageFlagsChanged += onFlags;
        idleDone = new CancellationTokenSource();
        ImapClient c = C;
        idleTask = System.Threading.Tasks.Task.Run(() => c.Idle(idleDone.Token));
        return true;
    }

    void Note(string s)
    {
        lock (idleEvents)
        {
            idleEvents.Add(s);
            Monitor.PulseAll(idleEvents);
        }
    }

    /// <summary>Waits up to timeoutMs for what the server announced during IDLE: &lt;idle&gt; with exists, expunge and flags elements.</summary>
    public string IdleCheck(int timeoutMs)
    {
        if (idleTask == null) throw new InvalidOperationException("IDLE has not been started: call IdleStart first.");
        lock (idleEvents)
        {
            if (idleEvents.Count == 0) Monitor.Wait(idleEvents, Math.Max(0, timeoutMs));
            string r = "<idle>" + string.Concat(idleEvents) + "</idle>";
            idleEvents.Clear();
            return r;
        }
    }

    public bool IdleDone()
    {
        if (idleTask == null) return Fail("IDLE has not been started.");
        idleDone.Cancel();
        try
        {
            idleTask.Wait();
        }
        finally
        {
            if (Sel != null)
            {
                Sel.CountChanged -= onCount;
                Sel.MessageExpunged -= onExpunge;
                Sel.MessageFlagsChanged -= onFlags;
            }
            idleTask = null;
        }
        return true;
    }

    public CertObj ServerCert() => Link?.ServerCert is { } c ? new CertObj { Cert = c } : throw new InvalidOperationException("There is no TLS connection, so no server certificate.");
}

public static class ImapExports
{
    static ImapObj O(IntPtr h) => H.Get<ImapObj>(h);

    static int Run(IntPtr h, Func<ImapObj, bool> f) => H.Run(h, f);

    static IntPtr Task(IntPtr h, Func<ImapObj, object> f) => Tasks.Async(h, f);

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new ImapObj());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h)
    {
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DisposeW")]
    static void Dispose(IntPtr h)
    {
        try
        {
            O(h)?.Disconnect();
        }
        catch (Exception)
        {
        }
        H.Free(h);
    }

    // The members every class has.
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastErrorTextW")] static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getLastMethodSuccessW")] static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putLastMethodSuccessW")] static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_debugLogFilePathW")] static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IsUnlockedW")] static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UnlockComponentW")] static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAbortCurrentW")] static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAbortCurrentW")] static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getHeartbeatMsW")] static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHeartbeatMsW")] static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_uncommonOptionsW")] static IntPtr GetUncommonOptions(IntPtr h) => H.GetUncommonOptions(h);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putUncommonOptionsW")] static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LoadTaskCallerW")] static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<ImapObj>(h, task);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnAbortCheckW")] static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnPercentDoneW")] static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnProgressInfoW")] static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnTaskIdCompletedW")] static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnTextDataW")] static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAppendSeenW")] static int GetAppendSeen(IntPtr h) => H.B(O(h).AppendSeen);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAppendSeenW")] static void PutAppendSeen(IntPtr h, int v) => O(h).AppendSeen = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_authMethodW")] static IntPtr GetAuthMethod(IntPtr h) => O(h).Out(O(h).AuthMethod);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAuthMethodW")] static void PutAuthMethod(IntPtr h, IntPtr v) => O(h).AuthMethod = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_authzIdW")] static IntPtr GetAuthzId(IntPtr h) => O(h).Out(O(h).AuthzId);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAuthzIdW")] static void PutAuthzId(IntPtr h, IntPtr v) => O(h).AuthzId = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAutoDownloadAttachmentsW")] static int GetAutoDownloadAttachments(IntPtr h) => H.B(O(h).AutoDownloadAttachments);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAutoDownloadAttachmentsW")] static void PutAutoDownloadAttachments(IntPtr h, int v) => O(h).AutoDownloadAttachments = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAutoFixW")] static int GetAutoFix(IntPtr h) => H.B(O(h).AutoFix);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAutoFixW")] static void PutAutoFix(IntPtr h, int v) => O(h).AutoFix = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_clientIpAddressW")] static IntPtr GetClientIpAddress(IntPtr h) => O(h).Out(O(h).ClientIpAddress);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putClientIpAddressW")] static void PutClientIpAddress(IntPtr h, IntPtr v) => O(h).ClientIpAddress = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getConnectTimeoutW")] static int GetConnectTimeout(IntPtr h) => O(h).ConnectTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putConnectTimeoutW")] static void PutConnectTimeout(IntPtr h, int v) => O(h).ConnectTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_domainW")] static IntPtr GetDomain(IntPtr h) => O(h).Out(O(h).Domain);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putDomainW")] static void PutDomain(IntPtr h, IntPtr v) => O(h).Domain = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyAuthMethodW")] static IntPtr GetHttpProxyAuthMethod(IntPtr h) => O(h).Out(O(h).HttpProxyAuthMethod);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyAuthMethodW")] static void PutHttpProxyAuthMethod(IntPtr h, IntPtr v) => O(h).HttpProxyAuthMethod = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyDomainW")] static IntPtr GetHttpProxyDomain(IntPtr h) => O(h).Out(O(h).HttpProxyDomain);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyDomainW")] static void PutHttpProxyDomain(IntPtr h, IntPtr v) => O(h).HttpProxyDomain = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyHostnameW")] static IntPtr GetHttpProxyHostname(IntPtr h) => O(h).Out(O(h).HttpProxyHostname);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyHostnameW")] static void PutHttpProxyHostname(IntPtr h, IntPtr v) => O(h).HttpProxyHostname = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyPasswordW")] static IntPtr GetHttpProxyPassword(IntPtr h) => O(h).Out(O(h).HttpProxyPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyPasswordW")] static void PutHttpProxyPassword(IntPtr h, IntPtr v) => O(h).HttpProxyPassword = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getHttpProxyPortW")] static int GetHttpProxyPort(IntPtr h) => O(h).HttpProxyPort;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyPortW")] static void PutHttpProxyPort(IntPtr h, int v) => O(h).HttpProxyPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyUsernameW")] static IntPtr GetHttpProxyUsername(IntPtr h) => O(h).Out(O(h).HttpProxyUsername);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyUsernameW")] static void PutHttpProxyUsername(IntPtr h, IntPtr v) => O(h).HttpProxyUsername = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getKeepSessionLogW")] static int GetKeepSessionLog(IntPtr h) => H.B(O(h).KeepSessionLog);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putKeepSessionLogW")] static void PutKeepSessionLog(IntPtr h, int v) => O(h).KeepSessionLog = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getPeekModeW")] static int GetPeekMode(IntPtr h) => H.B(O(h).PeekMode);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putPeekModeW")] static void PutPeekMode(IntPtr h, int v) => O(h).PeekMode = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getPercentDoneScaleW")] static int GetPercentDoneScale(IntPtr h) => O(h).PercentDoneScale;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putPercentDoneScaleW")] static void PutPercentDoneScale(IntPtr h, int v) => O(h).PercentDoneScale = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getPortW")] static int GetPort(IntPtr h) => O(h).Port;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putPortW")] static void PutPort(IntPtr h, int v) => O(h).Port = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getPreferIpv6W")] static int GetPreferIpv6(IntPtr h) => H.B(O(h).PreferIpv6);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putPreferIpv6W")] static void PutPreferIpv6(IntPtr h, int v) => O(h).PreferIpv6 = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getReadTimeoutW")] static int GetReadTimeout(IntPtr h) => O(h).ReadTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putReadTimeoutW")] static void PutReadTimeout(IntPtr h, int v) => O(h).ReadTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getRequireSslCertVerifyW")] static int GetRequireSslCertVerify(IntPtr h) => H.B(O(h).RequireSslCertVerify);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putRequireSslCertVerifyW")] static void PutRequireSslCertVerify(IntPtr h, int v) => O(h).RequireSslCertVerify = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_searchCharsetW")] static IntPtr GetSearchCharset(IntPtr h) => O(h).Out(O(h).SearchCharset);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSearchCharsetW")] static void PutSearchCharset(IntPtr h, IntPtr v) => O(h).SearchCharset = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSendBufferSizeW")] static int GetSendBufferSize(IntPtr h) => O(h).SendBufferSize;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSendBufferSizeW")] static void PutSendBufferSize(IntPtr h, int v) => O(h).SendBufferSize = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_separatorCharW")] static IntPtr GetSeparatorChar(IntPtr h) => O(h).Out(O(h).SeparatorChar);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSeparatorCharW")] static void PutSeparatorChar(IntPtr h, IntPtr v) => O(h).SeparatorChar = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_socksHostnameW")] static IntPtr GetSocksHostname(IntPtr h) => O(h).Out(O(h).SocksHostname);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksHostnameW")] static void PutSocksHostname(IntPtr h, IntPtr v) => O(h).SocksHostname = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_socksPasswordW")] static IntPtr GetSocksPassword(IntPtr h) => O(h).Out(O(h).SocksPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksPasswordW")] static void PutSocksPassword(IntPtr h, IntPtr v) => O(h).SocksPassword = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSocksPortW")] static int GetSocksPort(IntPtr h) => O(h).SocksPort;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksPortW")] static void PutSocksPort(IntPtr h, int v) => O(h).SocksPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_socksUsernameW")] static IntPtr GetSocksUsername(IntPtr h) => O(h).Out(O(h).SocksUsername);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksUsernameW")] static void PutSocksUsername(IntPtr h, IntPtr v) => O(h).SocksUsername = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSocksVersionW")] static int GetSocksVersion(IntPtr h) => O(h).SocksVersion;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksVersionW")] static void PutSocksVersion(IntPtr h, int v) => O(h).SocksVersion = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSoRcvBufW")] static int GetSoRcvBuf(IntPtr h) => O(h).SoRcvBuf;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSoRcvBufW")] static void PutSoRcvBuf(IntPtr h, int v) => O(h).SoRcvBuf = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSoSndBufW")] static int GetSoSndBuf(IntPtr h) => O(h).SoSndBuf;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSoSndBufW")] static void PutSoSndBuf(IntPtr h, int v) => O(h).SoSndBuf = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSslW")] static int GetSsl(IntPtr h) => H.B(O(h).Ssl);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSslW")] static void PutSsl(IntPtr h, int v) => O(h).Ssl = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_sslAllowedCiphersW")] static IntPtr GetSslAllowedCiphers(IntPtr h) => O(h).Out(O(h).SslAllowedCiphers);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSslAllowedCiphersW")] static void PutSslAllowedCiphers(IntPtr h, IntPtr v) => O(h).SslAllowedCiphers = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_sslProtocolW")] static IntPtr GetSslProtocol(IntPtr h) => O(h).Out(O(h).SslProtocol);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSslProtocolW")] static void PutSslProtocol(IntPtr h, IntPtr v) => O(h).SslProtocol = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getStartTlsW")] static int GetStartTls(IntPtr h) => H.B(O(h).StartTls);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putStartTlsW")] static void PutStartTls(IntPtr h, int v) => O(h).StartTls = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_tlsPinSetW")] static IntPtr GetTlsPinSet(IntPtr h) => O(h).Out(O(h).TlsPinSet);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putTlsPinSetW")] static void PutTlsPinSet(IntPtr h, IntPtr v) => O(h).TlsPinSet = H.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAppendUidW")] static int GetAppendUid(IntPtr h) => O(h).AppendUid;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_connectedToHostW")] static IntPtr GetConnectedToHost(IntPtr h) => O(h).Out(O(h).ConnectedToHost);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastAppendedMimeW")] static IntPtr GetLastAppendedMime(IntPtr h) => O(h).Out(O(h).LastAppendedMime);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastCommandW")] static IntPtr GetLastCommand(IntPtr h) => O(h).Out(O(h).Session.LastCommand);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastIntermediateResponseW")] static IntPtr GetLastIntermediateResponse(IntPtr h) => O(h).Out(O(h).LastIntermediateResponse);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastResponseW")] static IntPtr GetLastResponse(IntPtr h) => O(h).Out(O(h).Session.LastResponse.ToString());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastResponseCodeW")] static IntPtr GetLastResponseCode(IntPtr h) => O(h).Out(O(h).LastResponseCode);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_loggedInUserW")] static IntPtr GetLoggedInUser(IntPtr h) => O(h).Out(O(h).LoggedInUser);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getNumMessagesW")] static int GetNumMessages(IntPtr h) => O(h).Sel?.Count ?? 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_selectedMailboxW")] static IntPtr GetSelectedMailbox(IntPtr h) => O(h).Out(O(h).SelectedName);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_sessionLogW")] static IntPtr GetSessionLog(IntPtr h) => O(h).Out(O(h).SessionText);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSslServerCertVerifiedW")] static int GetSslServerCertVerified(IntPtr h) => H.B(O(h).Link?.CertVerified == true);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_tlsCipherSuiteW")] static IntPtr GetTlsCipherSuite(IntPtr h) => O(h).Out(O(h).Link?.Cipher ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_tlsVersionW")] static IntPtr GetTlsVersion(IntPtr h) => O(h).Out(O(h).Link?.TlsVersion ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getUidNextW")] static int GetUidNext(IntPtr h) => (int)(O(h).Sel?.UidNext?.Id ?? 0);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getUidValidityW")] static int GetUidValidity(IntPtr h) => (int)(O(h).Sel?.UidValidity ?? 0);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AddPfxSourceDataW")]
    static int AddPfxSourceData(IntPtr h, IntPtr pfxBytes, IntPtr pfxPassword) => H.Run<ImapObj>(h, o => o.AddPfx(H.In(pfxBytes), H.S(pfxPassword)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AddPfxSourceFileW")]
    static int AddPfxSourceFile(IntPtr h, IntPtr pfxFilePath, IntPtr pfxPassword) => H.Run<ImapObj>(h, o => o.AddPfx(File.ReadAllBytes(H.S(pfxFilePath)), H.S(pfxPassword)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMailW")]
    static int AppendMail(IntPtr h, IntPtr mailbox, IntPtr email) => H.Run<ImapObj>(h, o => o.Append(H.S(mailbox), H.Get<EmailObj>(email).Msg, 0, null));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMailAsyncW")]
    static IntPtr AppendMailAsync(IntPtr h, IntPtr mailbox, IntPtr email)
    {
        string amailbox = H.S(mailbox);
        EmailObj aemail = H.Get<EmailObj>(email);
        return Tasks.Async<ImapObj>(h, o => o.Append(amailbox, aemail.Msg, 0, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeW")]
    static int AppendMime(IntPtr h, IntPtr mailbox, IntPtr mimeText) => H.Run<ImapObj>(h, o => o.Append(H.S(mailbox), ImapObj.Load(H.S(mimeText)), 0, null));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeAsyncW")]
    static IntPtr AppendMimeAsync(IntPtr h, IntPtr mailbox, IntPtr mimeText)
    {
        string amailbox = H.S(mailbox);
        string amimeText = H.S(mimeText);
        return Tasks.Async<ImapObj>(h, o => o.Append(amailbox, ImapObj.Load(amimeText), 0, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithDateStrW")]
    static int AppendMimeWithDateStr(IntPtr h, IntPtr mailbox, IntPtr mimeText, IntPtr internalDateStr) => H.Run<ImapObj>(h, o => o.Append(H.S(mailbox), ImapObj.Load(H.S(mimeText)), 0, ImapObj.Date(H.S(internalDateStr))));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithDateStrAsyncW")]
    static IntPtr AppendMimeWithDateStrAsync(IntPtr h, IntPtr mailbox, IntPtr mimeText, IntPtr internalDateStr)
    {
        string amailbox = H.S(mailbox);
        string amimeText = H.S(mimeText);
        string ainternalDateStr = H.S(internalDateStr);
        return Tasks.Async<ImapObj>(h, o => o.Append(amailbox, ImapObj.Load(amimeText), 0, ImapObj.Date(ainternalDateStr)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithFlagsW")]
    static int AppendMimeWithFlags(IntPtr h, IntPtr mailbox, IntPtr mimeText, int seen, int flagged, int answered, int draft) => H.Run<ImapObj>(h, o => o.Append(H.S(mailbox), ImapObj.Load(H.S(mimeText)), ImapObj.Flags(seen != 0, flagged != 0, answered != 0, draft != 0), null, true));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithFlagsAsyncW")]
    static IntPtr AppendMimeWithFlagsAsync(IntPtr h, IntPtr mailbox, IntPtr mimeText, int seen, int flagged, int answered, int draft)
    {
        string amailbox = H.S(mailbox);
        string amimeText = H.S(mimeText);
        bool aseen = seen != 0;
        bool aflagged = flagged != 0;
        bool aanswered = answered != 0;
        bool adraft = draft != 0;
        return Tasks.Async<ImapObj>(h, o => o.Append(amailbox, ImapObj.Load(amimeText), ImapObj.Flags(aseen, aflagged, aanswered, adraft), null, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithFlagsSbW")]
    static int AppendMimeWithFlagsSb(IntPtr h, IntPtr mailbox, IntPtr sbMime, int seen, int flagged, int answered, int draft) => H.Run<ImapObj>(h, o => o.Append(H.S(mailbox), ImapObj.Load(H.Get<StringBuilderObj>(sbMime).Text.ToString()), ImapObj.Flags(seen != 0, flagged != 0, answered != 0, draft != 0), null, true));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithFlagsSbAsyncW")]
    static IntPtr AppendMimeWithFlagsSbAsync(IntPtr h, IntPtr mailbox, IntPtr sbMime, int seen, int flagged, int answered, int draft)
    {
        string amailbox = H.S(mailbox);
        StringBuilderObj asbMime = H.Get<StringBuilderObj>(sbMime);
        bool aseen = seen != 0;
        bool aflagged = flagged != 0;
        bool aanswered = answered != 0;
        bool adraft = draft != 0;
        return Tasks.Async<ImapObj>(h, o => o.Append(amailbox, ImapObj.Load(asbMime.Text.ToString()), ImapObj.Flags(aseen, aflagged, aanswered, adraft), null, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_capabilityW")]
    static IntPtr Capability(IntPtr h) => H.Str<ImapObj>(h, o => o.Capability());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CapabilityAsyncW")]
    static IntPtr CapabilityAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.Capability());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IsConnectedW")]
    static int IsConnected(IntPtr h) => H.B(O(h).Client?.IsConnected == true);

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IsLoggedInW")]
    static int IsLoggedIn(IntPtr h) => H.B(O(h).Client?.IsAuthenticated == true);

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CheckConnectionW")]
    static int CheckConnection(IntPtr h) => H.Run<ImapObj>(h, o => o.Client?.IsConnected == true);

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CheckForNewEmailW")]
    static IntPtr CheckForNewEmail(IntPtr h) => H.NewObj<ImapObj>(h, o => o.CheckForNewEmail());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CheckForNewEmailAsyncW")]
    static IntPtr CheckForNewEmailAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.CheckForNewEmail());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ClearSessionLogW")]
    static void ClearSessionLog(IntPtr h) => O(h).Session.Text.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CloseMailboxW")]
    static int CloseMailbox(IntPtr h, IntPtr mailbox) => H.Run<ImapObj>(h, o => o.CloseMailbox(H.S(mailbox)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CloseMailboxAsyncW")]
    static IntPtr CloseMailboxAsync(IntPtr h, IntPtr mailbox)
    {
        string amailbox = H.S(mailbox);
        return Tasks.Async<ImapObj>(h, o => o.CloseMailbox(amailbox));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ConnectW")]
    static int Connect(IntPtr h, IntPtr domainName) => H.Run<ImapObj>(h, o => o.Connect(H.S(domainName)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ConnectAsyncW")]
    static IntPtr ConnectAsync(IntPtr h, IntPtr domainName)
    {
        string adomainName = H.S(domainName);
        return Tasks.Async<ImapObj>(h, o => o.Connect(adomainName));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopyW")]
    static int Copy(IntPtr h, int msgId, int bUid, IntPtr copyToMailbox) => H.Run<ImapObj>(h, o => o.CopyTo(new[] { msgId }, bUid != 0, H.S(copyToMailbox), false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopyAsyncW")]
    static IntPtr CopyAsync(IntPtr h, int msgId, int bUid, IntPtr copyToMailbox)
    {
        int amsgId = msgId;
        bool abUid = bUid != 0;
        string acopyToMailbox = H.S(copyToMailbox);
        return Tasks.Async<ImapObj>(h, o => o.CopyTo(new[] { amsgId }, abUid, acopyToMailbox, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopyMultipleW")]
    static int CopyMultiple(IntPtr h, IntPtr messageSet, IntPtr copyToMailbox) => H.Run<ImapObj>(h, o => o.CopyTo(H.Get<MessageSetObj>(messageSet).Ids, H.Get<MessageSetObj>(messageSet).HasUids, H.S(copyToMailbox), false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopyMultipleAsyncW")]
    static IntPtr CopyMultipleAsync(IntPtr h, IntPtr messageSet, IntPtr copyToMailbox)
    {
        MessageSetObj amessageSet = H.Get<MessageSetObj>(messageSet);
        string acopyToMailbox = H.S(copyToMailbox);
        return Tasks.Async<ImapObj>(h, o => o.CopyTo(amessageSet.Ids, amessageSet.HasUids, acopyToMailbox, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopySequenceW")]
    static int CopySequence(IntPtr h, int startSeqNum, int count, IntPtr copyToMailbox) => H.Run<ImapObj>(h, o => o.CopyTo(ImapObj.Seq(startSeqNum, count), false, H.S(copyToMailbox), false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopySequenceAsyncW")]
    static IntPtr CopySequenceAsync(IntPtr h, int startSeqNum, int count, IntPtr copyToMailbox)
    {
        int astartSeqNum = startSeqNum;
        int acount = count;
        string acopyToMailbox = H.S(copyToMailbox);
        return Tasks.Async<ImapObj>(h, o => o.CopyTo(ImapObj.Seq(astartSeqNum, acount), false, acopyToMailbox, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CreateMailboxW")]
    static int CreateMailbox(IntPtr h, IntPtr mailbox) => H.Run<ImapObj>(h, o => o.Simple("CREATE", H.S(mailbox)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CreateMailboxAsyncW")]
    static IntPtr CreateMailboxAsync(IntPtr h, IntPtr mailbox)
    {
        string amailbox = H.S(mailbox);
        return Tasks.Async<ImapObj>(h, o => o.Simple("CREATE", amailbox));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DeleteMailboxW")]
    static int DeleteMailbox(IntPtr h, IntPtr mailbox) => H.Run<ImapObj>(h, o => o.Simple("DELETE", H.S(mailbox)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DeleteMailboxAsyncW")]
    static IntPtr DeleteMailboxAsync(IntPtr h, IntPtr mailbox)
    {
        string amailbox = H.S(mailbox);
        return Tasks.Async<ImapObj>(h, o => o.Simple("DELETE", amailbox));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DisconnectW")]
    static int Disconnect(IntPtr h) => H.Run<ImapObj>(h, o => o.Disconnect());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DisconnectAsyncW")]
    static IntPtr DisconnectAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.Disconnect());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExamineMailboxW")]
    static int ExamineMailbox(IntPtr h, IntPtr mailbox) => H.Run<ImapObj>(h, o => o.Open(H.S(mailbox), FolderAccess.ReadOnly));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExamineMailboxAsyncW")]
    static IntPtr ExamineMailboxAsync(IntPtr h, IntPtr mailbox)
    {
        string amailbox = H.S(mailbox);
        return Tasks.Async<ImapObj>(h, o => o.Open(amailbox, FolderAccess.ReadOnly));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExpungeW")]
    static int Expunge(IntPtr h) => H.Run<ImapObj>(h, o => o.Expunge(false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExpungeAsyncW")]
    static IntPtr ExpungeAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.Expunge(false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExpungeAndCloseW")]
    static int ExpungeAndClose(IntPtr h) => H.Run<ImapObj>(h, o => o.Expunge(true));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExpungeAndCloseAsyncW")]
    static IntPtr ExpungeAndCloseAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.Expunge(true));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentW")]
    static int FetchAttachment(IntPtr h, IntPtr emailObject, int attachmentIndex, IntPtr saveToPath) => H.Run<ImapObj>(h, o => ImapObj.SaveAttachment(H.Get<EmailObj>(emailObject), attachmentIndex, H.S(saveToPath)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentAsyncW")]
    static IntPtr FetchAttachmentAsync(IntPtr h, IntPtr emailObject, int attachmentIndex, IntPtr saveToPath)
    {
        EmailObj aemailObject = H.Get<EmailObj>(emailObject);
        int aattachmentIndex = attachmentIndex;
        string asaveToPath = H.S(saveToPath);
        return Tasks.Async<ImapObj>(h, o => ImapObj.SaveAttachment(aemailObject, aattachmentIndex, asaveToPath));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentBdW")]
    static int FetchAttachmentBd(IntPtr h, IntPtr email, int attachmentIndex, IntPtr binData) => H.Run<ImapObj>(h, o => ImapObj.Put(H.Get<BinDataObj>(binData), ImapObj.AttachmentBytes(H.Get<EmailObj>(email), attachmentIndex)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentBdAsyncW")]
    static IntPtr FetchAttachmentBdAsync(IntPtr h, IntPtr email, int attachmentIndex, IntPtr binData)
    {
        EmailObj aemail = H.Get<EmailObj>(email);
        int aattachmentIndex = attachmentIndex;
        BinDataObj abinData = H.Get<BinDataObj>(binData);
        return Tasks.Async<ImapObj>(h, o => ImapObj.Put(abinData, ImapObj.AttachmentBytes(aemail, aattachmentIndex)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentBytesW")]
    static int FetchAttachmentBytes(IntPtr h, IntPtr email, int attachIndex, IntPtr outBytes) => H.Bytes<ImapObj>(h, outBytes, o => ImapObj.AttachmentBytes(H.Get<EmailObj>(email), attachIndex));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentBytesAsyncW")]
    static IntPtr FetchAttachmentBytesAsync(IntPtr h, IntPtr email, int attachIndex)
    {
        EmailObj aemail = H.Get<EmailObj>(email);
        int aattachIndex = attachIndex;
        return Tasks.Async<ImapObj>(h, o => ImapObj.AttachmentBytes(aemail, aattachIndex));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentSbW")]
    static int FetchAttachmentSb(IntPtr h, IntPtr email, int attachmentIndex, IntPtr charset, IntPtr sb) => H.Run<ImapObj>(h, o => ImapObj.Put(H.Get<StringBuilderObj>(sb), Enc.Charset(H.S(charset)).GetString(ImapObj.AttachmentBytes(H.Get<EmailObj>(email), attachmentIndex))));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentSbAsyncW")]
    static IntPtr FetchAttachmentSbAsync(IntPtr h, IntPtr email, int attachmentIndex, IntPtr charset, IntPtr sb)
    {
        EmailObj aemail = H.Get<EmailObj>(email);
        int aattachmentIndex = attachmentIndex;
        string acharset = H.S(charset);
        StringBuilderObj asb = H.Get<StringBuilderObj>(sb);
        return Tasks.Async<ImapObj>(h, o => ImapObj.Put(asb, Enc.Charset(acharset).GetString(ImapObj.AttachmentBytes(aemail, aattachmentIndex))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_fetchAttachmentStringW")]
    static IntPtr FetchAttachmentString(IntPtr h, IntPtr emailObject, int attachmentIndex, IntPtr charset) => H.Str<ImapObj>(h, o => Enc.Charset(H.S(charset)).GetString(ImapObj.AttachmentBytes(H.Get<EmailObj>(emailObject), attachmentIndex)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentStringAsyncW")]
    static IntPtr FetchAttachmentStringAsync(IntPtr h, IntPtr emailObject, int attachmentIndex, IntPtr charset)
    {
        EmailObj aemailObject = H.Get<EmailObj>(emailObject);
        int aattachmentIndex = attachmentIndex;
        string acharset = H.S(charset);
        return Tasks.Async<ImapObj>(h, o => Enc.Charset(acharset).GetString(ImapObj.AttachmentBytes(aemailObject, aattachmentIndex)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchBundleW")]
    static IntPtr FetchBundle(IntPtr h, IntPtr messageSet) => H.NewObj<ImapObj>(h, o => o.Bundle(H.Get<MessageSetObj>(messageSet).Ids, H.Get<MessageSetObj>(messageSet).HasUids, false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchBundleAsyncW")]
    static IntPtr FetchBundleAsync(IntPtr h, IntPtr messageSet)
    {
        MessageSetObj amessageSet = H.Get<MessageSetObj>(messageSet);
        return Tasks.Async<ImapObj>(h, o => o.Bundle(amessageSet.Ids, amessageSet.HasUids, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchBundleAsMimeW")]
    static IntPtr FetchBundleAsMime(IntPtr h, IntPtr messageSet) => H.NewObj<ImapObj>(h, o => o.MimeArray(H.Get<MessageSetObj>(messageSet).Ids, H.Get<MessageSetObj>(messageSet).HasUids));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchBundleAsMimeAsyncW")]
    static IntPtr FetchBundleAsMimeAsync(IntPtr h, IntPtr messageSet)
    {
        MessageSetObj amessageSet = H.Get<MessageSetObj>(messageSet);
        return Tasks.Async<ImapObj>(h, o => o.MimeArray(amessageSet.Ids, amessageSet.HasUids));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchChunkW")]
    static IntPtr FetchChunk(IntPtr h, int startSeqNum, int count, IntPtr failedSet, IntPtr fetchedSet) => H.NewObj<ImapObj>(h, o => o.FetchChunk(startSeqNum, count, H.Get<MessageSetObj>(failedSet), H.Get<MessageSetObj>(fetchedSet)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchChunkAsyncW")]
    static IntPtr FetchChunkAsync(IntPtr h, int startSeqNum, int count, IntPtr failedSet, IntPtr fetchedSet)
    {
        int astartSeqNum = startSeqNum;
        int acount = count;
        MessageSetObj afailedSet = H.Get<MessageSetObj>(failedSet);
        MessageSetObj afetchedSet = H.Get<MessageSetObj>(fetchedSet);
        return Tasks.Async<ImapObj>(h, o => o.FetchChunk(astartSeqNum, acount, afailedSet, afetchedSet));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_fetchFlagsW")]
    static IntPtr FetchFlags(IntPtr h, int msgId, int bUid) => H.Str<ImapObj>(h, o => o.FetchFlags(msgId, bUid != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchFlagsAsyncW")]
    static IntPtr FetchFlagsAsync(IntPtr h, int msgId, int bUid)
    {
        int amsgId = msgId;
        bool abUid = bUid != 0;
        return Tasks.Async<ImapObj>(h, o => o.FetchFlags(amsgId, abUid));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchHeadersW")]
    static IntPtr FetchHeaders(IntPtr h, IntPtr messageSet) => H.NewObj<ImapObj>(h, o => o.Bundle(H.Get<MessageSetObj>(messageSet).Ids, H.Get<MessageSetObj>(messageSet).HasUids, true));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchHeadersAsyncW")]
    static IntPtr FetchHeadersAsync(IntPtr h, IntPtr messageSet)
    {
        MessageSetObj amessageSet = H.Get<MessageSetObj>(messageSet);
        return Tasks.Async<ImapObj>(h, o => o.Bundle(amessageSet.Ids, amessageSet.HasUids, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceW")]
    static IntPtr FetchSequence(IntPtr h, int startSeqNum, int numMessages) => H.NewObj<ImapObj>(h, o => o.Bundle(ImapObj.Seq(startSeqNum, numMessages), false, false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceAsyncW")]
    static IntPtr FetchSequenceAsync(IntPtr h, int startSeqNum, int numMessages)
    {
        int astartSeqNum = startSeqNum;
        int anumMessages = numMessages;
        return Tasks.Async<ImapObj>(h, o => o.Bundle(ImapObj.Seq(astartSeqNum, anumMessages), false, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceAsMimeW")]
    static IntPtr FetchSequenceAsMime(IntPtr h, int startSeqNum, int numMessages) => H.NewObj<ImapObj>(h, o => o.MimeArray(ImapObj.Seq(startSeqNum, numMessages), false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceAsMimeAsyncW")]
    static IntPtr FetchSequenceAsMimeAsync(IntPtr h, int startSeqNum, int numMessages)
    {
        int astartSeqNum = startSeqNum;
        int anumMessages = numMessages;
        return Tasks.Async<ImapObj>(h, o => o.MimeArray(ImapObj.Seq(astartSeqNum, anumMessages), false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceHeadersW")]
    static IntPtr FetchSequenceHeaders(IntPtr h, int startSeqNum, int numMessages) => H.NewObj<ImapObj>(h, o => o.Bundle(ImapObj.Seq(startSeqNum, numMessages), false, true));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceHeadersAsyncW")]
    static IntPtr FetchSequenceHeadersAsync(IntPtr h, int startSeqNum, int numMessages)
    {
        int astartSeqNum = startSeqNum;
        int anumMessages = numMessages;
        return Tasks.Async<ImapObj>(h, o => o.Bundle(ImapObj.Seq(astartSeqNum, anumMessages), false, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleW")]
    static IntPtr FetchSingle(IntPtr h, int msgId, int bUid) => H.NewObj<ImapObj>(h, o => o.Fetch(msgId, bUid != 0, false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleAsyncW")]
    static IntPtr FetchSingleAsync(IntPtr h, int msgId, int bUid)
    {
        int amsgId = msgId;
        bool abUid = bUid != 0;
        return Tasks.Async<ImapObj>(h, o => o.Fetch(amsgId, abUid, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_fetchSingleAsMimeW")]
    static IntPtr FetchSingleAsMime(IntPtr h, int msgId, int bUid) => H.Str<ImapObj>(h, o => o.FetchMime(msgId, bUid != 0, false));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleAsMimeAsyncW")]
    static IntPtr FetchSingleAsMimeAsync(IntPtr h, int msgId, int bUid)
    {
        int amsgId = msgId;
        bool abUid = bUid != 0;
        return Tasks.Async<ImapObj>(h, o => o.FetchMime(amsgId, abUid, false));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleAsMimeSbW")]
    static int FetchSingleAsMimeSb(IntPtr h, int msgId, int bUid, IntPtr sbMime) => H.Run<ImapObj>(h, o => ImapObj.Put(H.Get<StringBuilderObj>(sbMime), o.FetchMime(msgId, bUid != 0, false)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleAsMimeSbAsyncW")]
    static IntPtr FetchSingleAsMimeSbAsync(IntPtr h, int msgId, int bUid, IntPtr sbMime)
    {
        int amsgId = msgId;
        bool abUid = bUid != 0;
        StringBuilderObj asbMime = H.Get<StringBuilderObj>(sbMime);
        return Tasks.Async<ImapObj>(h, o => ImapObj.Put(asbMime, o.FetchMime(amsgId, abUid, false)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleBdW")]
    static int FetchSingleBd(IntPtr h, int msgId, int bUid, IntPtr mimeData) => H.Run<ImapObj>(h, o => ImapObj.Put(H.Get<BinDataObj>(mimeData), o.Raw(msgId, bUid != 0, false)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleBdAsyncW")]
    static IntPtr FetchSingleBdAsync(IntPtr h, int msgId, int bUid, IntPtr mimeData)
    {
        int amsgId = msgId;
        bool abUid = bUid != 0;
        BinDataObj amimeData = H.Get<BinDataObj>(mimeData);
        return Tasks.Async<ImapObj>(h, o => ImapObj.Put(amimeData, o.Raw(amsgId, abUid, false)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleHeaderW")]
    static IntPtr FetchSingleHeader(IntPtr h, int msgId, int bUid) => H.NewObj<ImapObj>(h, o => o.Fetch(msgId, bUid != 0, true));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleHeaderAsyncW")]
    static IntPtr FetchSingleHeaderAsync(IntPtr h, int msgId, int bUid)
    {
        int amsgId = msgId;
        bool abUid = bUid != 0;
        return Tasks.Async<ImapObj>(h, o => o.Fetch(amsgId, abUid, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_fetchSingleHeaderAsMimeW")]
    static IntPtr FetchSingleHeaderAsMime(IntPtr h, int msgId, int bUID) => H.Str<ImapObj>(h, o => o.FetchMime(msgId, bUID != 0, true));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleHeaderAsMimeAsyncW")]
    static IntPtr FetchSingleHeaderAsMimeAsync(IntPtr h, int msgId, int bUID)
    {
        int amsgId = msgId;
        bool abUID = bUID != 0;
        return Tasks.Async<ImapObj>(h, o => o.FetchMime(amsgId, abUID, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetAllUidsW")]
    static IntPtr GetAllUids(IntPtr h) => H.NewObj<ImapObj>(h, o => o.AllUids());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetAllUidsAsyncW")]
    static IntPtr GetAllUidsAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.AllUids());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getMailAttachFilenameW")]
    static IntPtr GetMailAttachFilename(IntPtr h, IntPtr email, int attachIndex) => H.Str<ImapObj>(h, o => ImapObj.AttachmentName(H.Get<EmailObj>(email), attachIndex));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailAttachSizeW")]
    static int GetMailAttachSize(IntPtr h, IntPtr email, int attachIndex) => H.Int<ImapObj>(h, o => ImapObj.AttachmentBytes(H.Get<EmailObj>(email), attachIndex).Length);

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getMailboxStatusW")]
    static IntPtr GetMailboxStatus(IntPtr h, IntPtr mailbox) => H.Str<ImapObj>(h, o => o.Status(H.S(mailbox)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailboxStatusAsyncW")]
    static IntPtr GetMailboxStatusAsync(IntPtr h, IntPtr mailbox)
    {
        string amailbox = H.S(mailbox);
        return Tasks.Async<ImapObj>(h, o => o.Status(amailbox));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailFlagW")]
    static int GetMailFlag(IntPtr h, IntPtr email, IntPtr flagName) => H.Int<ImapObj>(h, o => ImapObj.GetMailFlag(H.Get<EmailObj>(email), H.S(flagName)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailNumAttachW")]
    static int GetMailNumAttach(IntPtr h, IntPtr email) => H.Int<ImapObj>(h, o => H.Get<EmailObj>(email).Msg.Attachments.Count());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailSizeW")]
    static int GetMailSize(IntPtr h, IntPtr email) => H.Int<ImapObj>(h, o => MailInfo.Of(H.Get<EmailObj>(email))?.Size ?? Mim.Bytes(H.Get<EmailObj>(email).Msg).Length);

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getQuotaW")]
    static IntPtr GetQuota(IntPtr h, IntPtr quotaRoot) => H.Str<ImapObj>(h, o => o.Untagged("GETQUOTA " + ImapObj.Q(H.S(quotaRoot))));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetQuotaAsyncW")]
    static IntPtr GetQuotaAsync(IntPtr h, IntPtr quotaRoot)
    {
        string aquotaRoot = H.S(quotaRoot);
        return Tasks.Async<ImapObj>(h, o => o.Untagged("GETQUOTA " + ImapObj.Q(aquotaRoot)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getQuotaRootW")]
    static IntPtr GetQuotaRoot(IntPtr h, IntPtr mailboxName) => H.Str<ImapObj>(h, o => o.Untagged("GETQUOTAROOT " + ImapObj.Q(o.ToServer(H.S(mailboxName)))));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetQuotaRootAsyncW")]
    static IntPtr GetQuotaRootAsync(IntPtr h, IntPtr mailboxName)
    {
        string amailboxName = H.S(mailboxName);
        return Tasks.Async<ImapObj>(h, o => o.Untagged("GETQUOTAROOT " + ImapObj.Q(o.ToServer(amailboxName))));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetSslServerCertW")]
    static IntPtr GetSslServerCert(IntPtr h) => H.NewObj<ImapObj>(h, o => o.ServerCert());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_HasCapabilityW")]
    static int HasCapability(IntPtr h, IntPtr name, IntPtr capabilityResponse) => H.Run<ImapObj>(h, o => ImapObj.HasCapability(H.S(name), H.S(capabilityResponse)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_idleCheckW")]
    static IntPtr IdleCheck(IntPtr h, int timeoutMs) => H.Str<ImapObj>(h, o => o.IdleCheck(timeoutMs));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleCheckAsyncW")]
    static IntPtr IdleCheckAsync(IntPtr h, int timeoutMs)
    {
        int atimeoutMs = timeoutMs;
        return Tasks.Async<ImapObj>(h, o => o.IdleCheck(atimeoutMs));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleDoneW")]
    static int IdleDone(IntPtr h) => H.Run<ImapObj>(h, o => o.IdleDone());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleDoneAsyncW")]
    static IntPtr IdleDoneAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.IdleDone());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleStartW")]
    static int IdleStart(IntPtr h) => H.Run<ImapObj>(h, o => o.IdleStart());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleStartAsyncW")]
    static IntPtr IdleStartAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.IdleStart());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ListMailboxesW")]
    static IntPtr ListMailboxes(IntPtr h, IntPtr reference, IntPtr wildcardedMailbox) => H.NewObj<ImapObj>(h, o => o.List("LIST", H.S(reference), H.S(wildcardedMailbox)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ListMailboxesAsyncW")]
    static IntPtr ListMailboxesAsync(IntPtr h, IntPtr reference, IntPtr wildcardedMailbox)
    {
        string areference = H.S(reference);
        string awildcardedMailbox = H.S(wildcardedMailbox);
        return Tasks.Async<ImapObj>(h, o => o.List("LIST", areference, awildcardedMailbox));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ListSubscribedW")]
    static IntPtr ListSubscribed(IntPtr h, IntPtr reference, IntPtr wildcardedMailbox) => H.NewObj<ImapObj>(h, o => o.List("LSUB", H.S(reference), H.S(wildcardedMailbox)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ListSubscribedAsyncW")]
    static IntPtr ListSubscribedAsync(IntPtr h, IntPtr reference, IntPtr wildcardedMailbox)
    {
        string areference = H.S(reference);
        string awildcardedMailbox = H.S(wildcardedMailbox);
        return Tasks.Async<ImapObj>(h, o => o.List("LSUB", areference, awildcardedMailbox));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LoginW")]
    static int Login(IntPtr h, IntPtr loginName, IntPtr password) => H.Run<ImapObj>(h, o => o.Login(H.S(loginName), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LoginAsyncW")]
    static IntPtr LoginAsync(IntPtr h, IntPtr loginName, IntPtr password)
    {
        string aloginName = H.S(loginName);
        string apassword = H.S(password);
        return Tasks.Async<ImapObj>(h, o => o.Login(aloginName, apassword));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LoginSecureW")]
    static int LoginSecure(IntPtr h, IntPtr loginName, IntPtr password) => H.Run<ImapObj>(h, o => o.Login(H.Get<SecureStringObj>(loginName).Access(), H.Get<SecureStringObj>(password).Access()));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LoginSecureAsyncW")]
    static IntPtr LoginSecureAsync(IntPtr h, IntPtr loginName, IntPtr password)
    {
        SecureStringObj aloginName = H.Get<SecureStringObj>(loginName);
        SecureStringObj apassword = H.Get<SecureStringObj>(password);
        return Tasks.Async<ImapObj>(h, o => o.Login(aloginName.Access(), apassword.Access()));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LogoutW")]
    static int Logout(IntPtr h) => H.Run<ImapObj>(h, o => o.Logout());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LogoutAsyncW")]
    static IntPtr LogoutAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.Logout());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_MoveMessagesW")]
    static int MoveMessages(IntPtr h, IntPtr messageSet, IntPtr destFolder) => H.Run<ImapObj>(h, o => o.CopyTo(H.Get<MessageSetObj>(messageSet).Ids, H.Get<MessageSetObj>(messageSet).HasUids, H.S(destFolder), true));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_MoveMessagesAsyncW")]
    static IntPtr MoveMessagesAsync(IntPtr h, IntPtr messageSet, IntPtr destFolder)
    {
        MessageSetObj amessageSet = H.Get<MessageSetObj>(messageSet);
        string adestFolder = H.S(destFolder);
        return Tasks.Async<ImapObj>(h, o => o.CopyTo(amessageSet.Ids, amessageSet.HasUids, adestFolder, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_NoopW")]
    static int Noop(IntPtr h) => H.Run<ImapObj>(h, o => o.Noop());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_NoopAsyncW")]
    static IntPtr NoopAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.Noop());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_RefetchMailFlagsW")]
    static int RefetchMailFlags(IntPtr h, IntPtr email) => H.Run<ImapObj>(h, o => o.RefetchFlags(H.Get<EmailObj>(email)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_RefetchMailFlagsAsyncW")]
    static IntPtr RefetchMailFlagsAsync(IntPtr h, IntPtr email)
    {
        EmailObj aemail = H.Get<EmailObj>(email);
        return Tasks.Async<ImapObj>(h, o => o.RefetchFlags(aemail));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_RenameMailboxW")]
    static int RenameMailbox(IntPtr h, IntPtr fromMailbox, IntPtr toMailbox) => H.Run<ImapObj>(h, o => o.Simple("RENAME", H.S(fromMailbox), H.S(toMailbox)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_RenameMailboxAsyncW")]
    static IntPtr RenameMailboxAsync(IntPtr h, IntPtr fromMailbox, IntPtr toMailbox)
    {
        string afromMailbox = H.S(fromMailbox);
        string atoMailbox = H.S(toMailbox);
        return Tasks.Async<ImapObj>(h, o => o.Simple("RENAME", afromMailbox, atoMailbox));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SearchW")]
    static IntPtr Search(IntPtr h, IntPtr criteria, int bUid) => H.NewObj<ImapObj>(h, o => o.Search(H.S(criteria), bUid != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SearchAsyncW")]
    static IntPtr SearchAsync(IntPtr h, IntPtr criteria, int bUid)
    {
        string acriteria = H.S(criteria);
        bool abUid = bUid != 0;
        return Tasks.Async<ImapObj>(h, o => o.Search(acriteria, abUid));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SelectMailboxW")]
    static int SelectMailbox(IntPtr h, IntPtr mailbox) => H.Run<ImapObj>(h, o => o.Open(H.S(mailbox), FolderAccess.ReadWrite));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SelectMailboxAsyncW")]
    static IntPtr SelectMailboxAsync(IntPtr h, IntPtr mailbox)
    {
        string amailbox = H.S(mailbox);
        return Tasks.Async<ImapObj>(h, o => o.Open(amailbox, FolderAccess.ReadWrite));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_sendRawCommandW")]
    static IntPtr SendRawCommand(IntPtr h, IntPtr cmd) => H.Str<ImapObj>(h, o => o.Raw(H.S(cmd)).Text);

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandAsyncW")]
    static IntPtr SendRawCommandAsync(IntPtr h, IntPtr cmd)
    {
        string acmd = H.S(cmd);
        return Tasks.Async<ImapObj>(h, o => o.Raw(acmd).Text);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandBW")]
    static int SendRawCommandB(IntPtr h, IntPtr cmd, IntPtr outBytes) => H.Bytes<ImapObj>(h, outBytes, o => Encoding.UTF8.GetBytes(o.Raw(H.S(cmd)).Text));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandBAsyncW")]
    static IntPtr SendRawCommandBAsync(IntPtr h, IntPtr cmd)
    {
        string acmd = H.S(cmd);
        return Tasks.Async<ImapObj>(h, o => Encoding.UTF8.GetBytes(o.Raw(acmd).Text));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandCW")]
    static int SendRawCommandC(IntPtr h, IntPtr cmd, IntPtr outBytes) => H.Bytes<ImapObj>(h, outBytes, o => Encoding.UTF8.GetBytes(o.Raw(H.In(cmd)).Text));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandCAsyncW")]
    static IntPtr SendRawCommandCAsync(IntPtr h, IntPtr cmd)
    {
        byte[] acmd = H.In(cmd);
        return Tasks.Async<ImapObj>(h, o => Encoding.UTF8.GetBytes(o.Raw(acmd).Text));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetCSPW")]
    static int SetCSP(IntPtr h, IntPtr csp) => H.Run<ImapObj>(h, o => o.Fail("SetCSP needs a Windows cryptographic service provider, which this machine lacks."));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetDecryptCertW")]
    static int SetDecryptCert(IntPtr h, IntPtr cert) => H.Run<ImapObj>(h, o => o.SetDecryptCert(H.Get<CertObj>(cert), null));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetDecryptCert2W")]
    static int SetDecryptCert2(IntPtr h, IntPtr cert, IntPtr key) => H.Run<ImapObj>(h, o => o.SetDecryptCert(H.Get<CertObj>(cert), H.Get<PrivateKeyObj>(key)?.Key));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetFlagW")]
    static int SetFlag(IntPtr h, int msgId, int bUid, IntPtr flagName, int value) => H.Run<ImapObj>(h, o => o.Store(new[] { msgId }, bUid != 0, H.S(flagName), value != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetFlagAsyncW")]
    static IntPtr SetFlagAsync(IntPtr h, int msgId, int bUid, IntPtr flagName, int value)
    {
        int amsgId = msgId;
        bool abUid = bUid != 0;
        string aflagName = H.S(flagName);
        int avalue = value;
        return Tasks.Async<ImapObj>(h, o => o.Store(new[] { amsgId }, abUid, aflagName, avalue != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetFlagsW")]
    static int SetFlags(IntPtr h, IntPtr messageSet, IntPtr flagName, int value) => H.Run<ImapObj>(h, o => o.Store(H.Get<MessageSetObj>(messageSet).Ids, H.Get<MessageSetObj>(messageSet).HasUids, H.S(flagName), value != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetFlagsAsyncW")]
    static IntPtr SetFlagsAsync(IntPtr h, IntPtr messageSet, IntPtr flagName, int value)
    {
        MessageSetObj amessageSet = H.Get<MessageSetObj>(messageSet);
        string aflagName = H.S(flagName);
        int avalue = value;
        return Tasks.Async<ImapObj>(h, o => o.Store(amessageSet.Ids, amessageSet.HasUids, aflagName, avalue != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetMailFlagW")]
    static int SetMailFlag(IntPtr h, IntPtr email, IntPtr flagName, int value) => H.Run<ImapObj>(h, o => o.SetMailFlag(H.Get<EmailObj>(email), H.S(flagName), value != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetMailFlagAsyncW")]
    static IntPtr SetMailFlagAsync(IntPtr h, IntPtr email, IntPtr flagName, int value)
    {
        EmailObj aemail = H.Get<EmailObj>(email);
        string aflagName = H.S(flagName);
        int avalue = value;
        return Tasks.Async<ImapObj>(h, o => o.SetMailFlag(aemail, aflagName, avalue != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetQuotaW")]
    static int SetQuota(IntPtr h, IntPtr quotaRoot, IntPtr resource, int quota) => H.Run<ImapObj>(h, o => o.Ok(o.Raw("SETQUOTA " + ImapObj.Q(H.S(quotaRoot)) + " (" + H.S(resource) + " " + quota + ")")));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetQuotaAsyncW")]
    static IntPtr SetQuotaAsync(IntPtr h, IntPtr quotaRoot, IntPtr resource, int quota)
    {
        string aquotaRoot = H.S(quotaRoot);
        string aresource = H.S(resource);
        int aquota = quota;
        return Tasks.Async<ImapObj>(h, o => o.Ok(o.Raw("SETQUOTA " + ImapObj.Q(aquotaRoot) + " (" + aresource + " " + aquota + ")")));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetSslClientCertW")]
    static int SetSslClientCert(IntPtr h, IntPtr cert) => H.Run<ImapObj>(h, o => o.SetClientCert(H.Get<CertObj>(cert)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetSslClientCertPemW")]
    static int SetSslClientCertPem(IntPtr h, IntPtr pemDataOrFilename, IntPtr pemPassword) => H.Run<ImapObj>(h, o => o.SetClientCertPem(H.S(pemDataOrFilename), H.S(pemPassword)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetSslClientCertPfxW")]
    static int SetSslClientCertPfx(IntPtr h, IntPtr pfxFilename, IntPtr pfxPassword) => H.Run<ImapObj>(h, o => o.SetClientCertPfx(H.S(pfxFilename), H.S(pfxPassword)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SortW")]
    static IntPtr Sort(IntPtr h, IntPtr sortCriteria, IntPtr charset, IntPtr searchCriteria, int bUid) => H.NewObj<ImapObj>(h, o => o.Sort(H.S(sortCriteria), H.S(charset), H.S(searchCriteria), bUid != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SortAsyncW")]
    static IntPtr SortAsync(IntPtr h, IntPtr sortCriteria, IntPtr charset, IntPtr searchCriteria, int bUid)
    {
        string asortCriteria = H.S(sortCriteria);
        string acharset = H.S(charset);
        string asearchCriteria = H.S(searchCriteria);
        bool abUid = bUid != 0;
        return Tasks.Async<ImapObj>(h, o => o.Sort(asortCriteria, acharset, asearchCriteria, abUid));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshAuthenticatePkW")]
    static int SshAuthenticatePk(IntPtr h, IntPtr sshLogin, IntPtr privateKey) => H.Run<ImapObj>(h, o => o.SshAuthenticate(H.S(sshLogin), null, H.Get<SshKeyObj>(privateKey)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshAuthenticatePkAsyncW")]
    static IntPtr SshAuthenticatePkAsync(IntPtr h, IntPtr sshLogin, IntPtr privateKey)
    {
        string asshLogin = H.S(sshLogin);
        SshKeyObj aprivateKey = H.Get<SshKeyObj>(privateKey);
        return Tasks.Async<ImapObj>(h, o => o.SshAuthenticate(asshLogin, null, aprivateKey));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshAuthenticatePwW")]
    static int SshAuthenticatePw(IntPtr h, IntPtr sshLogin, IntPtr sshPassword) => H.Run<ImapObj>(h, o => o.SshAuthenticate(H.S(sshLogin), H.S(sshPassword), null));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshAuthenticatePwAsyncW")]
    static IntPtr SshAuthenticatePwAsync(IntPtr h, IntPtr sshLogin, IntPtr sshPassword)
    {
        string asshLogin = H.S(sshLogin);
        string asshPassword = H.S(sshPassword);
        return Tasks.Async<ImapObj>(h, o => o.SshAuthenticate(asshLogin, asshPassword, null));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshCloseTunnelW")]
    static int SshCloseTunnel(IntPtr h) => H.Run<ImapObj>(h, o => o.SshCloseTunnel());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshCloseTunnelAsyncW")]
    static IntPtr SshCloseTunnelAsync(IntPtr h) => Tasks.Async<ImapObj>(h, o => o.SshCloseTunnel());

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshOpenTunnelW")]
    static int SshOpenTunnel(IntPtr h, IntPtr sshHostname, int sshPort) => H.Run<ImapObj>(h, o => o.SshOpenTunnel(H.S(sshHostname), sshPort));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshOpenTunnelAsyncW")]
    static IntPtr SshOpenTunnelAsync(IntPtr h, IntPtr sshHostname, int sshPort)
    {
        string asshHostname = H.S(sshHostname);
        int asshPort = sshPort;
        return Tasks.Async<ImapObj>(h, o => o.SshOpenTunnel(asshHostname, asshPort));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_StoreFlagsW")]
    static int StoreFlags(IntPtr h, int msgId, int bUid, IntPtr flagNames, int value) => H.Run<ImapObj>(h, o => o.Store(new[] { msgId }, bUid != 0, H.S(flagNames), value != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_StoreFlagsAsyncW")]
    static IntPtr StoreFlagsAsync(IntPtr h, int msgId, int bUid, IntPtr flagNames, int value)
    {
        int amsgId = msgId;
        bool abUid = bUid != 0;
        string aflagNames = H.S(flagNames);
        int avalue = value;
        return Tasks.Async<ImapObj>(h, o => o.Store(new[] { amsgId }, abUid, aflagNames, avalue != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SubscribeW")]
    static int Subscribe(IntPtr h, IntPtr mailbox) => H.Run<ImapObj>(h, o => o.Simple("SUBSCRIBE", H.S(mailbox)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SubscribeAsyncW")]
    static IntPtr SubscribeAsync(IntPtr h, IntPtr mailbox)
    {
        string amailbox = H.S(mailbox);
        return Tasks.Async<ImapObj>(h, o => o.Simple("SUBSCRIBE", amailbox));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ThreadCmdW")]
    static IntPtr ThreadCmd(IntPtr h, IntPtr threadAlg, IntPtr charset, IntPtr searchCriteria, int bUid) => H.NewObj<ImapObj>(h, o => o.Thread(H.S(threadAlg), H.S(charset), H.S(searchCriteria), bUid != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ThreadCmdAsyncW")]
    static IntPtr ThreadCmdAsync(IntPtr h, IntPtr threadAlg, IntPtr charset, IntPtr searchCriteria, int bUid)
    {
        string athreadAlg = H.S(threadAlg);
        string acharset = H.S(charset);
        string asearchCriteria = H.S(searchCriteria);
        bool abUid = bUid != 0;
        return Tasks.Async<ImapObj>(h, o => o.Thread(athreadAlg, acharset, asearchCriteria, abUid));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UnsubscribeW")]
    static int Unsubscribe(IntPtr h, IntPtr mailbox) => H.Run<ImapObj>(h, o => o.Simple("UNSUBSCRIBE", H.S(mailbox)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UnsubscribeAsyncW")]
    static IntPtr UnsubscribeAsync(IntPtr h, IntPtr mailbox)
    {
        string amailbox = H.S(mailbox);
        return Tasks.Async<ImapObj>(h, o => o.Simple("UNSUBSCRIBE", amailbox));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UseCertVaultW")]
    static int UseCertVault(IntPtr h, IntPtr vault) => H.Run<ImapObj>(h, o => o.UseVault(H.Get<XmlCertVaultObj>(vault)));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UseSshW")]
    static int UseSsh(IntPtr h, IntPtr ssh) => H.Run<ImapObj>(h, o => o.UseSsh(H.Get<SshObj>(ssh)?.Client));

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UseSshTunnelW")]
    static int UseSshTunnel(IntPtr h, IntPtr tunnel) => H.Run<ImapObj>(h, o => o.UseSshTunnel(H.Get<SocketObj>(tunnel)));

}
