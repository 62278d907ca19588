// Part of the stand-in for the native library: Ftp2.
// An FTP/FTPS client through FluentFTP: login, transfers, listings, trees and syncs; locked behind the licence check.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using FluentFTP;
using FluentFTP.Proxy.SyncProxy;

namespace StandIn;

public class Ftp2Obj : CkObj
{
    public override bool Locked => true;

    public FtpClient Client;
    /// <summary>The listing of the current remote directory (filtered by ListPattern); null until an index member loads it.</summary>
    public List<FtpListItem> Dir;
    public StringBuilder Session = new StringBuilder();
    public string Greeting = "";
    public string LastReply = "";
    public bool ConnectVerified, LoginVerified, PartialTransfer, SslServerCertVerified, AsciiType;
    public int ConnectFailReason;
    public long BytesReceived, BytesSent;
    public int DownloadRate, UploadRate;
    public X509Certificate2 ServerCert;
    public X509Certificate2 ClientCert;
    public Dictionary<string, string> CertRequirements = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    public HashSet<string> Options = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    public DateTime OldestDate = DateTime.MinValue;
    public string SyncPreview = "";

    public string Account = "";
    public int ActivePortRangeEnd;
    public int ActivePortRangeStart;
    public uint AllocateSize;
    public bool AllowMlsd;
    public bool AuthSsl;
    public bool AuthTls;
    public bool AutoFeat;
    public bool AutoFix;
    public bool AutoGetSizeForProgress;
    public bool AutoOptsUtf8;
    public bool AutoSetUseEpsv;
    public bool AutoSyst;
    public bool AutoXcrc;
    public int BandwidthThrottleDown;
    public int BandwidthThrottleUp;
    public string ClientIpAddress = "";
    public string CommandCharset = "";
    public int ConnectTimeout;
    public int CrlfMode;
    public string DataProtection = "";
    public string DirListingCharset = "";
    public string ForcePortIpAddress = "";
    public string Hostname = "";
    public string HttpProxyAuthMethod = "";
    public string HttpProxyDomain = "";
    public string HttpProxyHostname = "";
    public string HttpProxyPassword = "";
    public int HttpProxyPort;
    public string HttpProxyUsername = "";
    public int IdleTimeoutMs;
    public bool KeepSessionLog;
    public bool LargeFileMeasures;
    public string ListPattern = "";
    public bool Passive;
    public bool PassiveUseHostAddr;
    public string Password = "";
    public int PercentDoneScale;
    public int Port;
    public bool PreferIpv6;
    public bool PreferNlst;
    public string ProxyHostname = "";
    public int ProxyMethod;
    public string ProxyPassword = "";
    public int ProxyPort;
    public string ProxyUsername = "";
    public int ReadTimeout;
    public bool RequireSslCertVerify;
    public bool RestartNext;
    public string SocksHostname = "";
    public string SocksPassword = "";
    public int SocksPort;
    public string SocksUsername = "";
    public int SocksVersion;
    public int SoRcvBuf;
    public int SoSndBuf;
    public bool Ssl;
    public string SslAllowedCiphers = "";
    public string SslProtocol = "";
    public bool SyncCreateAllLocalDirs;
    public string SyncedFiles = "";
    public string SyncMustMatch = "";
    public string SyncMustMatchDir = "";
    public string SyncMustNotMatch = "";
    public string SyncMustNotMatchDir = "";
    public string TlsPinSet = "";
    public bool UseEpsv;
    public string Username = "";
    public long ProgressMonSize64;

    public Ftp2Obj()
    {
        Port = 21;
        ConnectTimeout = 30;
        ReadTimeout = 60;
        IdleTimeoutMs = 60000;
        Passive = true;
        AutoFeat = true;
        AutoSyst = true;
        AutoFix = true;
        AllowMlsd = true;
        AutoSetUseEpsv = true;
        PercentDoneScale = 100;
        SocksVersion = 5;
        CommandCharset = "ansi";
        DirListingCharset = "ansi";
        ListPattern = "*";
        DataProtection = "private";
        SslProtocol = "default";
    }

    /// <summary>The connected client; an error when Connect has not been called.</summary>
    public FtpClient C => Client != null && Client.IsConnected ? Client : throw new InvalidOperationException("Not connected to an FTP server: call Connect first.");

    /// <summary>Builds the client from the properties: host, port, TLS, passive/active, timeouts, proxies.</summary>
    FtpClient Make()
    {
        if (string.IsNullOrEmpty(Hostname)) { ConnectFailReason = 1; throw new InvalidOperationException("Hostname is empty."); }
        FtpProxyProfile proxy = null;
        if (!string.IsNullOrEmpty(SocksHostname) || !string.IsNullOrEmpty(HttpProxyHostname))
        {
            bool socks = !string.IsNullOrEmpty(SocksHostname);
            proxy = new FtpProxyProfile
            {
                ProxyHost = socks ? SocksHostname : HttpProxyHostname,
                ProxyPort = socks ? SocksPort : HttpProxyPort,
                ProxyCredentials = socks ? new NetworkCredential(SocksUsername, SocksPassword) : new NetworkCredential(HttpProxyUsername, HttpProxyPassword),
                FtpHost = Hostname,
                FtpPort = Port,
                FtpCredentials = new NetworkCredential(Username, Password),
            };
        }
        if (!string.IsNullOrEmpty(HttpProxyHostname)) SocketObj.RefuseNtlmProxy(HttpProxyUsername, HttpProxyAuthMethod);
        if (ProxyMethod != 0) throw new NotSupportedException("ProxyMethod " + ProxyMethod + ": FTP proxy login methods are not available in the stand-in; use SocksHostname or HttpProxyHostname.");
        FtpClient c = proxy == null ? new FtpClient(Hostname, Port)
            : string.IsNullOrEmpty(SocksHostname) ? new FtpClientHttp11Proxy(proxy)
            : SocksVersion == 4 ? new FtpClientSocks4Proxy(proxy) : new FtpClientSocks5Proxy(proxy);
        c.Credentials = new NetworkCredential(Username, Password, Account);
        FtpConfig k = c.Config;
        k.ConnectTimeout = ConnectTimeout * 1000;
        k.ReadTimeout = ReadTimeout * 1000;
        k.DataConnectionConnectTimeout = ConnectTimeout * 1000;
        k.DataConnectionReadTimeout = ReadTimeout * 1000;
        k.DataConnectionType = !Passive ? FtpDataConnectionType.PORT : UseEpsv ? FtpDataConnectionType.EPSV : FtpDataConnectionType.PASV;
        if (!Passive && ActivePortRangeStart > 0) k.ActivePorts = Enumerable.Range(ActivePortRangeStart, Math.Max(1, ActivePortRangeEnd - ActivePortRangeStart + 1));
        k.EncryptionMode = Ssl ? FtpEncryptionMode.Implicit : AuthTls || AuthSsl ? FtpEncryptionMode.Explicit : FtpEncryptionMode.None;
        k.DataConnectionEncryption = !DataProtection.Equals("clear", StringComparison.OrdinalIgnoreCase);
        k.ValidateAnyCertificate = false;
        k.DownloadRateLimit = (uint)(BandwidthThrottleDown / 1024);
        k.UploadRateLimit = (uint)(BandwidthThrottleUp / 1024);
        k.DownloadDataType = k.UploadDataType = AsciiType ? FtpDataType.ASCII : FtpDataType.Binary;
        if (!string.IsNullOrEmpty(ClientIpAddress)) k.SocketLocalIp = IPAddress.Parse(ClientIpAddress);
        if (PreferIpv6) k.InternetProtocolVersions = FtpIpVersion.IPv6 | FtpIpVersion.IPv4;
        if (ClientCert != null) k.ClientCertificates.Add(ClientCert);
        if (SslProtocol.Contains("1.3")) k.SslProtocols = System.Security.Authentication.SslProtocols.Tls13;
        else if (SslProtocol.Contains("1.2")) k.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;
        if (!string.IsNullOrEmpty(DirListingCharset) && !DirListingCharset.Equals("ansi", StringComparison.OrdinalIgnoreCase)) c.Encoding = Enc.Charset(DirListingCharset);
        c.ValidateCertificate += (cl, e) =>
        {
            ServerCert = new X509Certificate2(e.Certificate);
            SslServerCertVerified = e.PolicyErrors == System.Net.Security.SslPolicyErrors.None;
            e.Accept = (!RequireSslCertVerify || SslServerCertVerified) && Tls.MeetsRequirements(ServerCert, CertRequirements) && Tls.MatchesPins(ServerCert, TlsPinSet);
        };
        c.LegacyLogger = (lvl, msg) =>
        {
            if (Greeting == "" && msg.StartsWith("Response: 220")) Greeting = msg.Substring(10);
            if (KeepSessionLog) Session.Append(msg).Append("\r\n");
        };
        return c;
    }

    /// <summary>Connects and, unless loginToo is false, logs in.</summary>
    public bool Open(bool loginToo)
    {
        Disconnect();
        ConnectVerified = LoginVerified = false;
        ConnectFailReason = 0;
        Greeting = "";
        ServerCert = null;
        SslServerCertVerified = false;
        FtpClient c = Make();
        if (!loginToo) c.Credentials = null;
        try
        {
            c.Connect();
        }
        catch (Exception e)
        {
            ConnectFailReason = Reason(e, c);
            c.Dispose();
            throw new IOException("Connect to " + Hostname + ":" + Port + " failed: " + Detail(e), e);
        }
        Client = c;
        ConnectVerified = true;
        LoginVerified = loginToo;
        Reply(c.LastReply);
        return true;
    }

    /// <summary>ConnectFailReason: 2 DNS, 6 timeout, 7 refused, 100 TLS, 101 server certificate not verified, 200 no greeting, 301 login refused.</summary>
    int Reason(Exception e, FtpClient c)
    {
        for (Exception x = e; x != null; x = x.InnerException)
        {
            if (x is FluentFTP.Exceptions.FtpAuthenticationException) return 301;
            if (x is System.Security.Authentication.AuthenticationException) return ServerCert != null && RequireSslCertVerify && !SslServerCertVerified ? 101 : 100;
            if (x is System.Net.Sockets.SocketException s)
                return s.SocketErrorCode == System.Net.Sockets.SocketError.HostNotFound ? 2 : s.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut ? 6 : 7;
            if (x is TimeoutException) return 6;
        }
        return c.IsConnected ? 200 : 5;
    }

    static string Detail(Exception e)
    {
        string s = e.Message;
        for (Exception x = e.InnerException; x != null; x = x.InnerException) s += " / " + x.Message;
        return s;
    }

    public bool Login()
    {
        FtpReply r = Cmd("USER " + Username);
        if (r.Code == "331") r = Cmd("PASS " + Password);
        if (r.Code == "332") r = Cmd("ACCT " + Account);
        if (!r.Success) throw new IOException("Login failed: " + r.Code + " " + r.Message);
        LoginVerified = true;
        return true;
    }

    public void Disconnect()
    {
        if (Client == null) return;
        try
        {
            if (Client.IsConnected) Client.Disconnect();
        }
        catch (Exception)
        {
        }
        Client.Dispose();
        Client = null;
        Dir = null;
    }

    void Reply(FtpReply r)
    {
        if (r.Code != null) LastReply = r.Code + " " + r.Message;
    }

    /// <summary>Sends one command; the reply becomes LastReply.</summary>
    public FtpReply Cmd(string command)
    {
        FtpReply r = C.Execute(command);
        Reply(r);
        return r;
    }

    /// <summary>A command that must succeed (2xx/3xx).</summary>
    public bool Must(string command)
    {
        FtpReply r = Cmd(command);
        if (!r.Success) throw new IOException(command.Split(' ')[0] + " failed: " + r.Code + " " + r.Message);
        Dir = null;
        return true;
    }

    /// <summary>The full reply text of a command (all lines).</summary>
    public string Text(string command)
    {
        FtpReply r = Cmd(command);
        if (!r.Success) throw new IOException(command + " failed: " + r.Code + " " + r.Message);
        return string.IsNullOrEmpty(r.InfoMessages) ? r.Code + " " + r.Message : r.InfoMessages.TrimEnd() + "\r\n" + r.Code + " " + r.Message;
    }

    // Transfers.

    void Progress(FtpProgress p, bool up)
    {
        if (up) BytesSent = p.TransferredBytes;
        else BytesReceived = p.TransferredBytes;
        if (up) UploadRate = (int)p.TransferSpeed;
        else DownloadRate = (int)p.TransferSpeed;
    }

    bool Done(FtpStatus s, string what)
    {
        Reply(C.LastReply);
        Dir = null;
        if (s == FtpStatus.Failed) throw new IOException(what + " failed: " + LastReply);
        return true;
    }

    public bool Put(string local, string remote, FtpRemoteExists mode = FtpRemoteExists.Overwrite)
    {
        BytesSent = 0;
        if (RestartNext) mode = FtpRemoteExists.Resume;
        RestartNext = false;
        return Done(C.UploadFile(local, remote, mode, false, FtpVerify.None, p => Progress(p, true)), "Upload of " + local);
    }

    public bool PutBytes(byte[] data, string remote, FtpRemoteExists mode = FtpRemoteExists.Overwrite)
    {
        BytesSent = 0;
        FtpStatus s = C.UploadBytes(data, remote, mode, false, p => Progress(p, true));
        BytesSent = data.Length;
        return Done(s, "Upload to " + remote);
    }

    public bool Get(string remote, string local)
    {
        BytesReceived = 0;
        PartialTransfer = false;
        FtpLocalExists mode = RestartNext ? FtpLocalExists.Resume : FtpLocalExists.Overwrite;
        RestartNext = false;
        try
        {
            return Done(C.DownloadFile(local, remote, mode, FtpVerify.None, p => Progress(p, false)), "Download of " + remote);
        }
        catch (Exception)
        {
            PartialTransfer = BytesReceived > 0;
            throw;
        }
    }

    public byte[] GetBytes(string remote)
    {
        BytesReceived = 0;
        PartialTransfer = false;
        MemoryStream ms = new MemoryStream();
        try
        {
            if (!C.DownloadStream(ms, remote, 0, p => Progress(p, false))) throw new IOException("Download of " + remote + " failed: " + C.LastReply.Code + " " + C.LastReply.Message);
        }
        catch (Exception)
        {
            PartialTransfer = ms.Length > 0;
            throw;
        }
        Reply(C.LastReply);
        BytesReceived = ms.Length;
        return ms.ToArray();
    }

    public string GetText(string remote, string charset) => Enc.Charset(charset).GetString(GetBytes(remote));

    // The listing of the current remote directory.

    public List<FtpListItem> Listing()
    {
        if (Dir != null) return Dir;
        RawDir = null;
        FtpListOption opt = FtpListOption.Auto;
        if (!AllowMlsd) opt |= FtpListOption.ForceList;
        Regex pat = Wild(ListPattern);
        Dir = C.GetListing(C.GetWorkingDirectory(), opt).Where(i => i.Name != "." && i.Name != ".." && pat.IsMatch(i.Name)).ToList();
        Reply(C.LastReply);
        return Dir;
    }

    public FtpListItem Item(int index)
    {
        List<FtpListItem> d = Listing();
        if (index < 0 || index >= d.Count) throw new ArgumentOutOfRangeException(nameof(index), "Index " + index + " is out of range: the directory has " + d.Count + " entries.");
        return d[index];
    }

    public FtpListItem Named(string name)
    {
        FtpListItem i = Listing().FirstOrDefault(x => x.Name == name || x.FullName == name);
        if (i != null) return i;
        return C.GetObjectInfo(name) ?? throw new FileNotFoundException("No remote file named " + name + ".");
    }

    /// <summary>A wildcard pattern (* and ?) as a regex; empty means everything.</summary>
    public static Regex Wild(string pattern)
    {
        if (string.IsNullOrEmpty(pattern)) pattern = "*";
        return Wildcard.ToRegex(pattern, false);
    }

    /// <summary>Semicolon-separated wildcard patterns; true for empty patterns when emptyMatches.</summary>
    public static bool AnyMatch(string patterns, string name, bool emptyMatches)
    {
        string[] ps = (patterns ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (ps.Length == 0) return emptyMatches;
        return ps.Any(p => Wild(p).IsMatch(name));
    }

    public static string Rfc822(DateTime utc) => utc.ToString("ddd, dd MMM yyyy HH:mm:ss '+0000'", CultureInfo.InvariantCulture);

    public static DateTime ParseDate(string s)
    {
        string t = Regex.Replace(s.Trim(), @"\s*\([^)]*\)$", "");
        t = Regex.Replace(t, @" (GMT|UTC|UT|Z)$", " +0000");
        string[] formats = { "ddd, d MMM yyyy HH:mm:ss zzz", "d MMM yyyy HH:mm:ss zzz", "ddd, d MMM yyyy HH:mm:ss", "yyyy-MM-dd'T'HH:mm:ssK", "yyyyMMddHHmmss" };
        if (DateTime.TryParseExact(t.Replace("+0000", "+00:00"), formats, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime d)) return d;
        if (DateTimeOffset.TryParse(t, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out DateTimeOffset o)) return o.UtcDateTime;
        throw new FormatException("Not a date/time: " + s);
    }

    /// <summary>The server's times: MLSD gives UTC; a LIST time is taken as it stands.</summary>
    public static DateTime Utc(DateTime d) => d.Kind == DateTimeKind.Local ? d.ToUniversalTime() : DateTime.SpecifyKind(d, DateTimeKind.Utc);

    /// <summary>The LIST line of an entry of the current directory (MLSD gives no owner, group or unix permissions).</summary>
    public FtpListItem Raw(FtpListItem i)
    {
        if (!string.IsNullOrEmpty(i.RawPermissions)) return i;
        RawDir ??= C.GetListing(C.GetWorkingDirectory(), FtpListOption.ForceList).ToList();
        return RawDir.FirstOrDefault(x => x.Name == i.Name) ?? i;
    }

    public List<FtpListItem> RawDir;

    public string Perms(int index) => Raw(Item(index)).RawPermissions ?? "";

    public string PermType(int index) => string.IsNullOrEmpty(Raw(Item(index)).RawPermissions) ? "mlsd" : "unix";

    public string Owner(int index) => Raw(Item(index)).RawOwner ?? "";

    public string Group(int index) => Raw(Item(index)).RawGroup ?? "";

    public string XmlListing(string pattern)
    {
        Regex pat = Wild(pattern);
        StringBuilder sb = new StringBuilder("<remoteDir>");
        foreach (FtpListItem i in C.GetListing(C.GetWorkingDirectory()).Where(x => pat.IsMatch(x.Name)))
        {
            string kind = i.Type == FtpObjectType.Directory ? "dir" : "file";
            sb.Append('<').Append(kind).Append("><name>").Append(Esc(i.Name)).Append("</name>");
            if (kind == "file") sb.Append("<size>").Append(i.Size).Append("</size>");
            sb.Append("<lastModTime>").Append(Utc(i.Modified).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture)).Append("</lastModTime></").Append(kind).Append('>');
        }
        return sb.Append("</remoteDir>").ToString();
    }

    public static string Esc(string s) => System.Security.SecurityElement.Escape(s);

    public string TreeXml(string path)
    {
        StringBuilder sb = new StringBuilder();
        foreach (FtpListItem i in C.GetListing(path).OrderBy(x => x.Type != FtpObjectType.Directory).ThenBy(x => x.Name, StringComparer.Ordinal))
        {
            if (i.Type == FtpObjectType.Directory) sb.Append("<dir><name>").Append(Esc(i.Name)).Append("</name>").Append(TreeXml(i.FullName)).Append("</dir>");
            else sb.Append("<file><name>").Append(Esc(i.Name)).Append("</name><size>").Append(i.Size).Append("</size></file>");
        }
        return sb.ToString();
    }

    // Trees and syncs (the remote side is the current remote directory).

    /// <summary>The plan to upload a local tree: "mkdir remote" and "put local|remote" lines, relative to the current remote directory.</summary>
    public string Plan(string localDir)
    {
        StringBuilder sb = new StringBuilder();
        void Walk(string local, string remote)
        {
            foreach (string f in Directory.GetFiles(local).OrderBy(x => x, StringComparer.Ordinal))
                sb.Append("put ").Append(f).Append('|').Append(remote + Path.GetFileName(f)).Append("\r\n");
            foreach (string d in Directory.GetDirectories(local).OrderBy(x => x, StringComparer.Ordinal))
            {
                sb.Append("mkdir ").Append(remote + Path.GetFileName(d)).Append("\r\n");
                Walk(d, remote + Path.GetFileName(d) + "/");
            }
        }
        if (!Directory.Exists(localDir)) throw new DirectoryNotFoundException("No local directory " + localDir + ".");
        Walk(localDir, "");
        return sb.ToString();
    }

    /// <summary>Runs a plan; each finished line goes to alreadyDone, and lines already there are skipped.</summary>
    public bool RunPlan(string plan, string alreadyDone)
    {
        HashSet<string> done = new HashSet<string>(!string.IsNullOrEmpty(alreadyDone) && File.Exists(alreadyDone) ? File.ReadAllLines(alreadyDone) : Array.Empty<string>());
        foreach (string line in plan.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l != ""))
        {
            if (done.Contains(line)) continue;
            if (line.StartsWith("mkdir ")) { if (!C.DirectoryExists(line.Substring(6))) Must("MKD " + line.Substring(6)); }
            else if (line.StartsWith("put ")) { string[] p = line.Substring(4).Split('|'); Put(p[0], p[1]); }
            else throw new FormatException("Not a plan line: " + line);
            if (!string.IsNullOrEmpty(alreadyDone)) File.AppendAllText(alreadyDone, line + "\n");
        }
        Dir = null;
        return true;
    }

    public bool PutTree(string localDir) => RunPlan(Plan(localDir), null);

    public void DownloadTree(string remote, string local)
    {
        Directory.CreateDirectory(local);
        foreach (FtpListItem i in C.GetListing(remote))
        {
            if (i.Type == FtpObjectType.Directory) DownloadTree(i.FullName, Path.Combine(local, i.Name));
            else if (i.Type == FtpObjectType.File) Get(i.FullName, Path.Combine(local, i.Name));
        }
    }

    public void DeleteTree(string remote)
    {
        foreach (FtpListItem i in C.GetListing(remote))
        {
            if (i.Type == FtpObjectType.Directory) { DeleteTree(i.FullName); Must("RMD " + i.FullName); }
            else Must("DELE " + i.FullName);
        }
        Dir = null;
    }

    /// <summary>
    /// Whether a file goes across in a sync. Modes: 0 always; 1 when missing at the destination; 2 missing or newer;
    /// 3 newer and present; 4 and 5 missing or of another size; 6 missing, another size or newer.
    /// </summary>
    public static bool Wanted(int mode, bool exists, long srcSize, long dstSize, DateTime srcTime, DateTime dstTime)
    {
        bool newer = exists && srcTime > dstTime.AddSeconds(1);
        bool sizeDiff = exists && srcSize != dstSize;
        switch (mode)
        {
            case 0: return true;
            case 1: return !exists;
            case 2: return !exists || newer;
            case 3: return newer;
            case 4:
            case 5: return !exists || sizeDiff;
            case 6: return !exists || sizeDiff || newer;
            default: throw new ArgumentException("Sync mode " + mode + " is not one of 0-6.");
        }
    }

    bool SyncFileOk(string name) => AnyMatch(SyncMustMatch, name, true) && !AnyMatch(SyncMustNotMatch, name, false);

    bool SyncDirOk(string name) => AnyMatch(SyncMustMatchDir, name, true) && !AnyMatch(SyncMustNotMatchDir, name, false);

    /// <summary>Downloads the current remote directory into localRoot (descend: its subdirectories too).</summary>
    public bool SyncLocal(string remote, string local, int mode, bool descend, List<string> synced)
    {
        if (SyncCreateAllLocalDirs) Directory.CreateDirectory(local);
        foreach (FtpListItem i in C.GetListing(remote))
        {
            string lp = Path.Combine(local, i.Name);
            if (i.Type == FtpObjectType.Directory)
            {
                if (descend && SyncDirOk(i.Name)) SyncLocal(i.FullName, lp, mode, true, synced);
                continue;
            }
            if (i.Type != FtpObjectType.File || !SyncFileOk(i.Name) || Utc(i.Modified) < OldestDate) continue;
            bool exists = File.Exists(lp);
            if (!Wanted(mode, exists, i.Size, exists ? new FileInfo(lp).Length : 0, Utc(i.Modified), exists ? File.GetLastWriteTimeUtc(lp) : DateTime.MinValue)) continue;
            Directory.CreateDirectory(local);
            Get(i.FullName, lp);
            synced.Add(lp);
        }
        return true;
    }

    /// <summary>Uploads localDir into the remote directory remote (descend: subdirectories too); preview lists without sending.</summary>
    public bool SyncRemote(string local, string remote, int mode, bool descend, bool preview, List<string> synced)
    {
        if (!Directory.Exists(local)) throw new DirectoryNotFoundException("No local directory " + local + ".");
        Dictionary<string, FtpListItem> there = C.GetListing(remote).ToDictionary(i => i.Name, StringComparer.Ordinal);
        foreach (string f in Directory.GetFiles(local).OrderBy(x => x, StringComparer.Ordinal))
        {
            string name = Path.GetFileName(f);
            if (!SyncFileOk(name)) continue;
            bool exists = there.TryGetValue(name, out FtpListItem i) && i.Type == FtpObjectType.File;
            if (!Wanted(mode, exists, new FileInfo(f).Length, exists ? i.Size : 0, File.GetLastWriteTimeUtc(f), exists ? Utc(i.Modified) : DateTime.MinValue)) continue;
            if (!preview) Put(f, remote.TrimEnd('/') + "/" + name);
            synced.Add(f);
        }
        if (descend)
        {
            foreach (string d in Directory.GetDirectories(local).OrderBy(x => x, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(d);
                if (!SyncDirOk(name)) continue;
                string rd = remote.TrimEnd('/') + "/" + name;
                if (!there.ContainsKey(name))
                {
                    if (preview) { synced.AddRange(Directory.GetFiles(d, "*", SearchOption.AllDirectories).Where(x => SyncFileOk(Path.GetFileName(x)))); continue; }
                    Must("MKD " + rd);
                }
                SyncRemote(d, rd, mode, true, preview, synced);
            }
        }
        Dir = null;
        return true;
    }

    /// <summary>Deletes remote files and directories (under the current remote directory) that localRoot lacks.</summary>
    public void SyncDelete(string remote, string local)
    {
        foreach (FtpListItem i in C.GetListing(remote))
        {
            string lp = Path.Combine(local, i.Name);
            if (i.Type == FtpObjectType.Directory)
            {
                if (Directory.Exists(lp)) SyncDelete(i.FullName, lp);
                else { DeleteTree(i.FullName); Must("RMD " + i.FullName); }
            }
            else if (!File.Exists(lp)) Must("DELE " + i.FullName);
        }
        Dir = null;
    }

    /// <summary>Runs a sync; the files it transferred go to SyncedFiles.</summary>
    public bool Sync(Func<List<string>, bool> run)
    {
        List<string> synced = new List<string>();
        bool ok = run(synced);
        SyncedFiles = string.Join("\r\n", synced);
        return ok;
    }

    /// <summary>What DetermineSettings reports: which data connection kinds work with this server, and its features.</summary>
    public string Settings()
    {
        StringBuilder sb = new StringBuilder("<ftpSettings>");
        FtpDataConnectionType keep = C.Config.DataConnectionType;
        foreach (FtpDataConnectionType t in new[] { FtpDataConnectionType.PASV, FtpDataConnectionType.EPSV, FtpDataConnectionType.PORT })
        {
            bool works;
            try
            {
                C.Config.DataConnectionType = t;
                C.GetNameListing();
                works = true;
            }
            catch (Exception)
            {
                works = false;
            }
            sb.Append('<').Append(t.ToString().ToLowerInvariant()).Append('>').Append(works ? "yes" : "no").Append("</").Append(t.ToString().ToLowerInvariant()).Append('>');
        }
        C.Config.DataConnectionType = keep;
        sb.Append("<syst>").Append(Esc(C.SystemType ?? "")).Append("</syst>");
        sb.Append("<tls>").Append(C.IsEncrypted ? "yes" : "no").Append("</tls>");
        sb.Append("<features>").Append(Esc(string.Join(",", C.Capabilities))).Append("</features>");
        return sb.Append("</ftpSettings>").ToString();
    }

    /// <summary>MPutFiles: uploads the local files matching a pattern ("dir/*.txt") into the current remote directory.</summary>
    public int MPut(string pattern)
    {
        string dir = Path.GetDirectoryName(pattern);
        if (string.IsNullOrEmpty(dir)) dir = ".";
        string[] files = Directory.GetFiles(dir, Path.GetFileName(pattern));
        foreach (string f in files) Put(f, Path.GetFileName(f));
        return files.Length;
    }

    public int MGet(string pattern, string localDir)
    {
        Regex pat = Wild(pattern);
        Directory.CreateDirectory(localDir);
        int n = 0;
        foreach (FtpListItem i in C.GetListing(C.GetWorkingDirectory()).Where(x => x.Type == FtpObjectType.File && pat.IsMatch(x.Name)))
        {
            Get(i.FullName, Path.Combine(localDir, i.Name));
            n++;
        }
        return n;
    }

    public int DeleteMatching(string pattern)
    {
        Regex pat = Wild(pattern);
        int n = 0;
        foreach (FtpListItem i in C.GetListing(C.GetWorkingDirectory()).Where(x => x.Type == FtpObjectType.File && pat.IsMatch(x.Name)))
        {
            Must("DELE " + i.FullName);
            n++;
        }
        return n;
    }

    /// <summary>AUTH TLS on a session that began in the clear: the session is reopened with TLS, keeping the remote directory.</summary>
    public bool ConvertToTls()
    {
        string cwd = C.GetWorkingDirectory();
        bool loggedIn = LoginVerified;
        AuthTls = true;
        Open(loggedIn);
        if (loggedIn) Must("CWD " + cwd);
        return true;
    }
}

public static class Ftp2Exports
{
    static Ftp2Obj O(IntPtr h) => H.Get<Ftp2Obj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new Ftp2Obj());

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h)
    {
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DisposeW")]
    static void Dispose(IntPtr h)
    {
        O(h)?.Disconnect();
        H.Free(h);
    }

    // The members every class has.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_IsUnlockedW")]
    static int IsUnlocked(IntPtr h) => H.IsUnlocked(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_uncommonOptionsW")]
    static IntPtr GetUncommonOptions(IntPtr h) => H.GetUncommonOptions(h);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putUncommonOptionsW")]
    static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<Ftp2Obj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnBeginDownloadFileW")]
    static void SetFnBeginDownloadFile(IntPtr h, IntPtr fn) => H.SetCallback(h, "BeginDownloadFile", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnBeginUploadFileW")]
    static void SetFnBeginUploadFile(IntPtr h, IntPtr fn) => H.SetCallback(h, "BeginUploadFile", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnDownloadRateW")]
    static void SetFnDownloadRate(IntPtr h, IntPtr fn) => H.SetCallback(h, "DownloadRate", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnEndDownloadFileW")]
    static void SetFnEndDownloadFile(IntPtr h, IntPtr fn) => H.SetCallback(h, "EndDownloadFile", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnEndUploadFileW")]
    static void SetFnEndUploadFile(IntPtr h, IntPtr fn) => H.SetCallback(h, "EndUploadFile", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnUploadRateW")]
    static void SetFnUploadRate(IntPtr h, IntPtr fn) => H.SetCallback(h, "UploadRate", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnVerifyDeleteDirW")]
    static void SetFnVerifyDeleteDir(IntPtr h, IntPtr fn) => H.SetCallback(h, "VerifyDeleteDir", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnVerifyDeleteFileW")]
    static void SetFnVerifyDeleteFile(IntPtr h, IntPtr fn) => H.SetCallback(h, "VerifyDeleteFile", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnVerifyDownloadDirW")]
    static void SetFnVerifyDownloadDir(IntPtr h, IntPtr fn) => H.SetCallback(h, "VerifyDownloadDir", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_setFnVerifyUploadDirW")]
    static void SetFnVerifyUploadDir(IntPtr h, IntPtr fn) => H.SetCallback(h, "VerifyUploadDir", fn);

    // Settings.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_accountW")]
    static IntPtr GetAccount(IntPtr h) => O(h).Out(O(h).Account);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAccountW")]
    static void PutAccount(IntPtr h, IntPtr v) => O(h).Account = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getActivePortRangeEndW")]
    static int GetActivePortRangeEnd(IntPtr h) => O(h).ActivePortRangeEnd;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putActivePortRangeEndW")]
    static void PutActivePortRangeEnd(IntPtr h, int v) => O(h).ActivePortRangeEnd = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getActivePortRangeStartW")]
    static int GetActivePortRangeStart(IntPtr h) => O(h).ActivePortRangeStart;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putActivePortRangeStartW")]
    static void PutActivePortRangeStart(IntPtr h, int v) => O(h).ActivePortRangeStart = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAllocateSizeW")]
    static uint GetAllocateSize(IntPtr h) => O(h).AllocateSize;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAllocateSizeW")]
    static void PutAllocateSize(IntPtr h, uint v) => O(h).AllocateSize = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAllowMlsdW")]
    static int GetAllowMlsd(IntPtr h) => H.B(O(h).AllowMlsd);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAllowMlsdW")]
    static void PutAllowMlsd(IntPtr h, int v) => O(h).AllowMlsd = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAuthSslW")]
    static int GetAuthSsl(IntPtr h) => H.B(O(h).AuthSsl);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAuthSslW")]
    static void PutAuthSsl(IntPtr h, int v) => O(h).AuthSsl = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAuthTlsW")]
    static int GetAuthTls(IntPtr h) => H.B(O(h).AuthTls);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAuthTlsW")]
    static void PutAuthTls(IntPtr h, int v) => O(h).AuthTls = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAutoFeatW")]
    static int GetAutoFeat(IntPtr h) => H.B(O(h).AutoFeat);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAutoFeatW")]
    static void PutAutoFeat(IntPtr h, int v) => O(h).AutoFeat = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAutoFixW")]
    static int GetAutoFix(IntPtr h) => H.B(O(h).AutoFix);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAutoFixW")]
    static void PutAutoFix(IntPtr h, int v) => O(h).AutoFix = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAutoGetSizeForProgressW")]
    static int GetAutoGetSizeForProgress(IntPtr h) => H.B(O(h).AutoGetSizeForProgress);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAutoGetSizeForProgressW")]
    static void PutAutoGetSizeForProgress(IntPtr h, int v) => O(h).AutoGetSizeForProgress = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAutoOptsUtf8W")]
    static int GetAutoOptsUtf8(IntPtr h) => H.B(O(h).AutoOptsUtf8);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAutoOptsUtf8W")]
    static void PutAutoOptsUtf8(IntPtr h, int v) => O(h).AutoOptsUtf8 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAutoSetUseEpsvW")]
    static int GetAutoSetUseEpsv(IntPtr h) => H.B(O(h).AutoSetUseEpsv);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAutoSetUseEpsvW")]
    static void PutAutoSetUseEpsv(IntPtr h, int v) => O(h).AutoSetUseEpsv = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAutoSystW")]
    static int GetAutoSyst(IntPtr h) => H.B(O(h).AutoSyst);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAutoSystW")]
    static void PutAutoSyst(IntPtr h, int v) => O(h).AutoSyst = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAutoXcrcW")]
    static int GetAutoXcrc(IntPtr h) => H.B(O(h).AutoXcrc);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putAutoXcrcW")]
    static void PutAutoXcrc(IntPtr h, int v) => O(h).AutoXcrc = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getBandwidthThrottleDownW")]
    static int GetBandwidthThrottleDown(IntPtr h) => O(h).BandwidthThrottleDown;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putBandwidthThrottleDownW")]
    static void PutBandwidthThrottleDown(IntPtr h, int v) => O(h).BandwidthThrottleDown = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getBandwidthThrottleUpW")]
    static int GetBandwidthThrottleUp(IntPtr h) => O(h).BandwidthThrottleUp;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putBandwidthThrottleUpW")]
    static void PutBandwidthThrottleUp(IntPtr h, int v) => O(h).BandwidthThrottleUp = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_clientIpAddressW")]
    static IntPtr GetClientIpAddress(IntPtr h) => O(h).Out(O(h).ClientIpAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putClientIpAddressW")]
    static void PutClientIpAddress(IntPtr h, IntPtr v) => O(h).ClientIpAddress = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_commandCharsetW")]
    static IntPtr GetCommandCharset(IntPtr h) => O(h).Out(O(h).CommandCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putCommandCharsetW")]
    static void PutCommandCharset(IntPtr h, IntPtr v) => O(h).CommandCharset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getConnectTimeoutW")]
    static int GetConnectTimeout(IntPtr h) => O(h).ConnectTimeout;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putConnectTimeoutW")]
    static void PutConnectTimeout(IntPtr h, int v) => O(h).ConnectTimeout = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getCrlfModeW")]
    static int GetCrlfMode(IntPtr h) => O(h).CrlfMode;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putCrlfModeW")]
    static void PutCrlfMode(IntPtr h, int v) => O(h).CrlfMode = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_dataProtectionW")]
    static IntPtr GetDataProtection(IntPtr h) => O(h).Out(O(h).DataProtection);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putDataProtectionW")]
    static void PutDataProtection(IntPtr h, IntPtr v) => O(h).DataProtection = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_dirListingCharsetW")]
    static IntPtr GetDirListingCharset(IntPtr h) => O(h).Out(O(h).DirListingCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putDirListingCharsetW")]
    static void PutDirListingCharset(IntPtr h, IntPtr v) => O(h).DirListingCharset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_forcePortIpAddressW")]
    static IntPtr GetForcePortIpAddress(IntPtr h) => O(h).Out(O(h).ForcePortIpAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putForcePortIpAddressW")]
    static void PutForcePortIpAddress(IntPtr h, IntPtr v) => O(h).ForcePortIpAddress = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_hostnameW")]
    static IntPtr GetHostname(IntPtr h) => O(h).Out(O(h).Hostname);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putHostnameW")]
    static void PutHostname(IntPtr h, IntPtr v) => O(h).Hostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_httpProxyAuthMethodW")]
    static IntPtr GetHttpProxyAuthMethod(IntPtr h) => O(h).Out(O(h).HttpProxyAuthMethod);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putHttpProxyAuthMethodW")]
    static void PutHttpProxyAuthMethod(IntPtr h, IntPtr v) => O(h).HttpProxyAuthMethod = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_httpProxyDomainW")]
    static IntPtr GetHttpProxyDomain(IntPtr h) => O(h).Out(O(h).HttpProxyDomain);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putHttpProxyDomainW")]
    static void PutHttpProxyDomain(IntPtr h, IntPtr v) => O(h).HttpProxyDomain = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_httpProxyHostnameW")]
    static IntPtr GetHttpProxyHostname(IntPtr h) => O(h).Out(O(h).HttpProxyHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putHttpProxyHostnameW")]
    static void PutHttpProxyHostname(IntPtr h, IntPtr v) => O(h).HttpProxyHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_httpProxyPasswordW")]
    static IntPtr GetHttpProxyPassword(IntPtr h) => O(h).Out(O(h).HttpProxyPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putHttpProxyPasswordW")]
    static void PutHttpProxyPassword(IntPtr h, IntPtr v) => O(h).HttpProxyPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getHttpProxyPortW")]
    static int GetHttpProxyPort(IntPtr h) => O(h).HttpProxyPort;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putHttpProxyPortW")]
    static void PutHttpProxyPort(IntPtr h, int v) => O(h).HttpProxyPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_httpProxyUsernameW")]
    static IntPtr GetHttpProxyUsername(IntPtr h) => O(h).Out(O(h).HttpProxyUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putHttpProxyUsernameW")]
    static void PutHttpProxyUsername(IntPtr h, IntPtr v) => O(h).HttpProxyUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getIdleTimeoutMsW")]
    static int GetIdleTimeoutMs(IntPtr h) => O(h).IdleTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putIdleTimeoutMsW")]
    static void PutIdleTimeoutMs(IntPtr h, int v) => O(h).IdleTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getKeepSessionLogW")]
    static int GetKeepSessionLog(IntPtr h) => H.B(O(h).KeepSessionLog);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putKeepSessionLogW")]
    static void PutKeepSessionLog(IntPtr h, int v) => O(h).KeepSessionLog = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getLargeFileMeasuresW")]
    static int GetLargeFileMeasures(IntPtr h) => H.B(O(h).LargeFileMeasures);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putLargeFileMeasuresW")]
    static void PutLargeFileMeasures(IntPtr h, int v) => O(h).LargeFileMeasures = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_listPatternW")]
    static IntPtr GetListPattern(IntPtr h) => O(h).Out(O(h).ListPattern);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putListPatternW")]
    static void PutListPattern(IntPtr h, IntPtr v) => O(h).ListPattern = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPassiveW")]
    static int GetPassive(IntPtr h) => H.B(O(h).Passive);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putPassiveW")]
    static void PutPassive(IntPtr h, int v) => O(h).Passive = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPassiveUseHostAddrW")]
    static int GetPassiveUseHostAddr(IntPtr h) => H.B(O(h).PassiveUseHostAddr);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putPassiveUseHostAddrW")]
    static void PutPassiveUseHostAddr(IntPtr h, int v) => O(h).PassiveUseHostAddr = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_passwordW")]
    static IntPtr GetPassword(IntPtr h) => O(h).Out(O(h).Password);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putPasswordW")]
    static void PutPassword(IntPtr h, IntPtr v) => O(h).Password = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPercentDoneScaleW")]
    static int GetPercentDoneScale(IntPtr h) => O(h).PercentDoneScale;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putPercentDoneScaleW")]
    static void PutPercentDoneScale(IntPtr h, int v) => O(h).PercentDoneScale = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPortW")]
    static int GetPort(IntPtr h) => O(h).Port;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putPortW")]
    static void PutPort(IntPtr h, int v) => O(h).Port = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPreferIpv6W")]
    static int GetPreferIpv6(IntPtr h) => H.B(O(h).PreferIpv6);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putPreferIpv6W")]
    static void PutPreferIpv6(IntPtr h, int v) => O(h).PreferIpv6 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPreferNlstW")]
    static int GetPreferNlst(IntPtr h) => H.B(O(h).PreferNlst);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putPreferNlstW")]
    static void PutPreferNlst(IntPtr h, int v) => O(h).PreferNlst = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_proxyHostnameW")]
    static IntPtr GetProxyHostname(IntPtr h) => O(h).Out(O(h).ProxyHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putProxyHostnameW")]
    static void PutProxyHostname(IntPtr h, IntPtr v) => O(h).ProxyHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getProxyMethodW")]
    static int GetProxyMethod(IntPtr h) => O(h).ProxyMethod;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putProxyMethodW")]
    static void PutProxyMethod(IntPtr h, int v) => O(h).ProxyMethod = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_proxyPasswordW")]
    static IntPtr GetProxyPassword(IntPtr h) => O(h).Out(O(h).ProxyPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putProxyPasswordW")]
    static void PutProxyPassword(IntPtr h, IntPtr v) => O(h).ProxyPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getProxyPortW")]
    static int GetProxyPort(IntPtr h) => O(h).ProxyPort;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putProxyPortW")]
    static void PutProxyPort(IntPtr h, int v) => O(h).ProxyPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_proxyUsernameW")]
    static IntPtr GetProxyUsername(IntPtr h) => O(h).Out(O(h).ProxyUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putProxyUsernameW")]
    static void PutProxyUsername(IntPtr h, IntPtr v) => O(h).ProxyUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getReadTimeoutW")]
    static int GetReadTimeout(IntPtr h) => O(h).ReadTimeout;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putReadTimeoutW")]
    static void PutReadTimeout(IntPtr h, int v) => O(h).ReadTimeout = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getRequireSslCertVerifyW")]
    static int GetRequireSslCertVerify(IntPtr h) => H.B(O(h).RequireSslCertVerify);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putRequireSslCertVerifyW")]
    static void PutRequireSslCertVerify(IntPtr h, int v) => O(h).RequireSslCertVerify = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getRestartNextW")]
    static int GetRestartNext(IntPtr h) => H.B(O(h).RestartNext);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putRestartNextW")]
    static void PutRestartNext(IntPtr h, int v) => O(h).RestartNext = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_socksHostnameW")]
    static IntPtr GetSocksHostname(IntPtr h) => O(h).Out(O(h).SocksHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSocksHostnameW")]
    static void PutSocksHostname(IntPtr h, IntPtr v) => O(h).SocksHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_socksPasswordW")]
    static IntPtr GetSocksPassword(IntPtr h) => O(h).Out(O(h).SocksPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSocksPasswordW")]
    static void PutSocksPassword(IntPtr h, IntPtr v) => O(h).SocksPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getSocksPortW")]
    static int GetSocksPort(IntPtr h) => O(h).SocksPort;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSocksPortW")]
    static void PutSocksPort(IntPtr h, int v) => O(h).SocksPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_socksUsernameW")]
    static IntPtr GetSocksUsername(IntPtr h) => O(h).Out(O(h).SocksUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSocksUsernameW")]
    static void PutSocksUsername(IntPtr h, IntPtr v) => O(h).SocksUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getSocksVersionW")]
    static int GetSocksVersion(IntPtr h) => O(h).SocksVersion;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSocksVersionW")]
    static void PutSocksVersion(IntPtr h, int v) => O(h).SocksVersion = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getSoRcvBufW")]
    static int GetSoRcvBuf(IntPtr h) => O(h).SoRcvBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSoRcvBufW")]
    static void PutSoRcvBuf(IntPtr h, int v) => O(h).SoRcvBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getSoSndBufW")]
    static int GetSoSndBuf(IntPtr h) => O(h).SoSndBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSoSndBufW")]
    static void PutSoSndBuf(IntPtr h, int v) => O(h).SoSndBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getSslW")]
    static int GetSsl(IntPtr h) => H.B(O(h).Ssl);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSslW")]
    static void PutSsl(IntPtr h, int v) => O(h).Ssl = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_sslAllowedCiphersW")]
    static IntPtr GetSslAllowedCiphers(IntPtr h) => O(h).Out(O(h).SslAllowedCiphers);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSslAllowedCiphersW")]
    static void PutSslAllowedCiphers(IntPtr h, IntPtr v) => O(h).SslAllowedCiphers = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_sslProtocolW")]
    static IntPtr GetSslProtocol(IntPtr h) => O(h).Out(O(h).SslProtocol);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSslProtocolW")]
    static void PutSslProtocol(IntPtr h, IntPtr v) => O(h).SslProtocol = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getSyncCreateAllLocalDirsW")]
    static int GetSyncCreateAllLocalDirs(IntPtr h) => H.B(O(h).SyncCreateAllLocalDirs);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSyncCreateAllLocalDirsW")]
    static void PutSyncCreateAllLocalDirs(IntPtr h, int v) => O(h).SyncCreateAllLocalDirs = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_syncedFilesW")]
    static IntPtr GetSyncedFiles(IntPtr h) => O(h).Out(O(h).SyncedFiles);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSyncedFilesW")]
    static void PutSyncedFiles(IntPtr h, IntPtr v) => O(h).SyncedFiles = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_syncMustMatchW")]
    static IntPtr GetSyncMustMatch(IntPtr h) => O(h).Out(O(h).SyncMustMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSyncMustMatchW")]
    static void PutSyncMustMatch(IntPtr h, IntPtr v) => O(h).SyncMustMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_syncMustMatchDirW")]
    static IntPtr GetSyncMustMatchDir(IntPtr h) => O(h).Out(O(h).SyncMustMatchDir);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSyncMustMatchDirW")]
    static void PutSyncMustMatchDir(IntPtr h, IntPtr v) => O(h).SyncMustMatchDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_syncMustNotMatchW")]
    static IntPtr GetSyncMustNotMatch(IntPtr h) => O(h).Out(O(h).SyncMustNotMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSyncMustNotMatchW")]
    static void PutSyncMustNotMatch(IntPtr h, IntPtr v) => O(h).SyncMustNotMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_syncMustNotMatchDirW")]
    static IntPtr GetSyncMustNotMatchDir(IntPtr h) => O(h).Out(O(h).SyncMustNotMatchDir);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putSyncMustNotMatchDirW")]
    static void PutSyncMustNotMatchDir(IntPtr h, IntPtr v) => O(h).SyncMustNotMatchDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_tlsPinSetW")]
    static IntPtr GetTlsPinSet(IntPtr h) => O(h).Out(O(h).TlsPinSet);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putTlsPinSetW")]
    static void PutTlsPinSet(IntPtr h, IntPtr v) => O(h).TlsPinSet = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getUseEpsvW")]
    static int GetUseEpsv(IntPtr h) => H.B(O(h).UseEpsv);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putUseEpsvW")]
    static void PutUseEpsv(IntPtr h, int v) => O(h).UseEpsv = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_usernameW")]
    static IntPtr GetUsername(IntPtr h) => O(h).Out(O(h).Username);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putUsernameW")]
    static void PutUsername(IntPtr h, IntPtr v) => O(h).Username = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getProgressMonSizeW")]
    static int GetProgressMonSize(IntPtr h) => (int)O(h).ProgressMonSize64;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putProgressMonSizeW")]
    static void PutProgressMonSize(IntPtr h, int v) => O(h).ProgressMonSize64 = v;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getProgressMonSize64W")]
    static long GetProgressMonSize64(IntPtr h) => O(h).ProgressMonSize64;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putProgressMonSize64W")]
    static void PutProgressMonSize64(IntPtr h, long v) => O(h).ProgressMonSize64 = v;

    // State of the session.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAsyncBytesReceivedW")]
    static uint GetAsyncBytesReceived(IntPtr h) => (uint)O(h).BytesReceived;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAsyncBytesReceived64W")]
    static long GetAsyncBytesReceived64(IntPtr h) => O(h).BytesReceived;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAsyncBytesSentW")]
    static uint GetAsyncBytesSent(IntPtr h) => (uint)O(h).BytesSent;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getAsyncBytesSent64W")]
    static long GetAsyncBytesSent64(IntPtr h) => O(h).BytesSent;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getConnectFailReasonW")]
    static int GetConnectFailReason(IntPtr h) => O(h).ConnectFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getConnectVerifiedW")]
    static int GetConnectVerified(IntPtr h) => H.B(O(h).ConnectVerified);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getLoginVerifiedW")]
    static int GetLoginVerified(IntPtr h) => H.B(O(h).LoginVerified);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getDownloadTransferRateW")]
    static int GetDownloadTransferRate(IntPtr h) => O(h).DownloadRate;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getUploadTransferRateW")]
    static int GetUploadTransferRate(IntPtr h) => O(h).UploadRate;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_greetingW")]
    static IntPtr GetGreeting(IntPtr h) => O(h).Out(O(h).Greeting);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getHasModeZW")]
    static int GetHasModeZ(IntPtr h) => H.B(O(h).Client?.IsConnected == true && O(h).Client.HasFeature(FtpCapability.MODE_Z));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getIsConnectedW")]
    static int GetIsConnected(IntPtr h) => H.B(O(h).Client?.IsConnected == true);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_lastReplyW")]
    static IntPtr GetLastReply(IntPtr h) => O(h).Out(O(h).LastReply);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getNumFilesAndDirsW")]
    static int GetNumFilesAndDirs(IntPtr h) => O(h).Dir?.Count ?? 0;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPartialTransferW")]
    static int GetPartialTransfer(IntPtr h) => H.B(O(h).PartialTransfer);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_sessionLogW")]
    static IntPtr GetSessionLog(IntPtr h) => O(h).Out(O(h).Session.ToString());

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ClearSessionLogW")]
    static void ClearSessionLog(IntPtr h) => O(h).Session.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getSslServerCertVerifiedW")]
    static int GetSslServerCertVerified(IntPtr h) => H.B(O(h).SslServerCertVerified);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_syncPreviewW")]
    static IntPtr GetSyncPreview(IntPtr h) => O(h).Out(O(h).SyncPreview);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_tlsCipherSuiteW")]
    static IntPtr GetTlsCipherSuite(IntPtr h) => O(h).Out(O(h).Client?.IsEncrypted == true ? Regex.Match(O(h).Client.SslCipherSuite.ToString(), "TLS_[A-Z0-9_]+|.+").Value : "");

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_tlsVersionW")]
    static IntPtr GetTlsVersion(IntPtr h) => O(h).Out(O(h).Client?.IsEncrypted == true ? Tls.VersionName(O(h).Client.SslProtocol) : "");

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetSslServerCertW")]
    static IntPtr GetSslServerCert(IntPtr h) => H.NewObj<Ftp2Obj>(h, o => o.ServerCert == null ? throw new InvalidOperationException("No TLS server certificate: the session is not over TLS.") : new CertObj { Cert = o.ServerCert });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SleepMsW")]
    static void SleepMs(IntPtr h, int ms) => Thread.Sleep(Math.Max(0, ms));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ClearDirCacheW")]
    static void ClearDirCache(IntPtr h) => O(h).Dir = null;

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetOldestDateStrW")]
    static void SetOldestDateStr(IntPtr h, IntPtr s) => O(h).OldestDate = string.IsNullOrEmpty(H.S(s)) ? DateTime.MinValue : Ftp2Obj.ParseDate(H.S(s));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetOptionW")]
    static int SetOption(IntPtr h, IntPtr option) => H.Run<Ftp2Obj>(h, o => o.Options.Add(H.S(option)) || true);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetPasswordW")]
    static int SetPassword(IntPtr h, IntPtr ss) => H.Run<Ftp2Obj>(h, o => { o.Password = H.Get<SecureStringObj>(ss).Access(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetSecurePasswordW")]
    static int SetSecurePassword(IntPtr h, IntPtr ss) => H.Run<Ftp2Obj>(h, o => { o.Password = H.Get<SecureStringObj>(ss).Access(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetSslCertRequirementW")]
    static void SetSslCertRequirement(IntPtr h, IntPtr name, IntPtr value) => O(h).CertRequirements[H.S(name) ?? ""] = H.S(value) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetSslClientCertW")]
    static int SetSslClientCert(IntPtr h, IntPtr cert) => H.Run<Ftp2Obj>(h, o => (o.ClientCert = Tls.WithKey(H.Get<CertObj>(cert))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetSslClientCertPemW")]
    static int SetSslClientCertPem(IntPtr h, IntPtr pem, IntPtr pw) => H.Run<Ftp2Obj>(h, o => (o.ClientCert = Tls.LoadPem(H.S(pem), H.S(pw))) != null);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetSslClientCertPfxW")]
    static int SetSslClientCertPfx(IntPtr h, IntPtr path, IntPtr pw) => H.Run<Ftp2Obj>(h, o => (o.ClientCert = Tls.LoadPfx(H.S(path), H.S(pw))) != null);

    // Connecting.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ConnectW")]
    static int Connect(IntPtr h) => H.Run<Ftp2Obj>(h, o => o.Open(true));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ConnectAsyncW")]
    static IntPtr ConnectAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Open(true));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ConnectOnlyW")]
    static int ConnectOnly(IntPtr h) => H.Run<Ftp2Obj>(h, o => o.Open(false));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ConnectOnlyAsyncW")]
    static IntPtr ConnectOnlyAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Open(false));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_LoginAfterConnectOnlyW")]
    static int LoginAfterConnectOnly(IntPtr h) => H.Run<Ftp2Obj>(h, o => o.Login());

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_LoginAfterConnectOnlyAsyncW")]
    static IntPtr LoginAfterConnectOnlyAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Login());

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DisconnectW")]
    static int Disconnect(IntPtr h) => H.Run<Ftp2Obj>(h, o => { o.Disconnect(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DisconnectAsyncW")]
    static IntPtr DisconnectAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => { o.Disconnect(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_CheckConnectionW")]
    static int CheckConnection(IntPtr h) => H.Run<Ftp2Obj>(h, o => o.Cmd("NOOP").Success);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_CheckConnectionAsyncW")]
    static IntPtr CheckConnectionAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Cmd("NOOP").Success);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_NoopW")]
    static int Noop(IntPtr h) => H.Run<Ftp2Obj>(h, o => o.Must("NOOP"));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_NoopAsyncW")]
    static IntPtr NoopAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Must("NOOP"));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ConvertToTlsW")]
    static int ConvertToTls(IntPtr h) => H.Run<Ftp2Obj>(h, o => o.ConvertToTls());

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ConvertToTlsAsyncW")]
    static IntPtr ConvertToTlsAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.ConvertToTls());

    /// <summary>CCC: the stand-in's FTP client can't drop TLS from a control channel once it is up.</summary>
    static bool Ccc(Ftp2Obj o) => o.C.IsEncrypted ? o.Fail("ClearControlChannel: the stand-in's FTP client (FluentFTP) can't return a TLS control channel to the clear.") : o.Fail("ClearControlChannel: the control channel is not over TLS.");

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ClearControlChannelW")]
    static int ClearControlChannel(IntPtr h) => H.Run<Ftp2Obj>(h, Ccc);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ClearControlChannelAsyncW")]
    static IntPtr ClearControlChannelAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => Ccc(o));

    /// <summary>MODE Z: the stand-in's FTP client has no deflate transfer mode.</summary>
    static bool ModeZ(Ftp2Obj o) => o.Fail("SetModeZ: MODE Z (deflate) transfers are not available in the stand-in's FTP client (FluentFTP).");

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetModeZW")]
    static int SetModeZ(IntPtr h) => H.Run<Ftp2Obj>(h, ModeZ);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetModeZAsyncW")]
    static IntPtr SetModeZAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => ModeZ(o));

    /// <summary>The proxy method that reaches the server: 0 (direct) when no FTP proxy is set; FTP proxy login methods are not available.</summary>
    static int ProxyMethodFor(Ftp2Obj o)
    {
        if (!string.IsNullOrEmpty(o.ProxyHostname)) throw new NotSupportedException("DetermineProxyMethod: FTP proxy login methods are not available in the stand-in.");
        o.ProxyMethod = 0;
        o.Open(true);
        return 0;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DetermineProxyMethodW")]
    static int DetermineProxyMethod(IntPtr h) => H.Int<Ftp2Obj>(h, ProxyMethodFor);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DetermineProxyMethodAsyncW")]
    static IntPtr DetermineProxyMethodAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => ProxyMethodFor(o));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_determineSettingsW")]
    static IntPtr DetermineSettings(IntPtr h) => H.Str<Ftp2Obj>(h, o => o.Settings());

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DetermineSettingsAsyncW")]
    static IntPtr DetermineSettingsAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Settings());

    // Commands.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_featW")]
    static IntPtr Feat(IntPtr h) => H.Str<Ftp2Obj>(h, o => o.Text("FEAT"));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_FeatAsyncW")]
    static IntPtr FeatAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Text("FEAT"));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_statW")]
    static IntPtr Stat(IntPtr h) => H.Str<Ftp2Obj>(h, o => o.Text("STAT"));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_StatAsyncW")]
    static IntPtr StatAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Text("STAT"));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_systW")]
    static IntPtr Syst(IntPtr h) => H.Str<Ftp2Obj>(h, o => o.Text("SYST"));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SystAsyncW")]
    static IntPtr SystAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Text("SYST"));

    /// <summary>SendCommand: the server's whole reply, whatever its code.</summary>
    static string Send(Ftp2Obj o, string cmd)
    {
        FtpReply r = o.Cmd(cmd);
        return string.IsNullOrEmpty(r.InfoMessages) ? r.Code + " " + r.Message : r.InfoMessages.TrimEnd() + "\r\n" + r.Code + " " + r.Message;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_sendCommandW")]
    static IntPtr SendCommand(IntPtr h, IntPtr cmd) => H.Str<Ftp2Obj>(h, o => Send(o, H.S(cmd)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SendCommandAsyncW")]
    static IntPtr SendCommandAsync(IntPtr h, IntPtr cmd) { string c = H.S(cmd); return Tasks.Async<Ftp2Obj>(h, o => Send(o, c)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_QuoteW")]
    static int Quote(IntPtr h, IntPtr cmd) => H.Run<Ftp2Obj>(h, o => o.Must(H.S(cmd)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_QuoteAsyncW")]
    static IntPtr QuoteAsync(IntPtr h, IntPtr cmd) { string c = H.S(cmd); return Tasks.Async<Ftp2Obj>(h, o => o.Must(c)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SiteW")]
    static int Site(IntPtr h, IntPtr cmd) => H.Run<Ftp2Obj>(h, o => o.Must("SITE " + H.S(cmd)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SiteAsyncW")]
    static IntPtr SiteAsync(IntPtr h, IntPtr cmd) { string c = H.S(cmd); return Tasks.Async<Ftp2Obj>(h, o => o.Must("SITE " + c)); }

    static bool SetType(Ftp2Obj o, bool ascii)
    {
        o.Must(ascii ? "TYPE A" : "TYPE I");
        o.AsciiType = ascii;
        o.C.Config.DownloadDataType = o.C.Config.UploadDataType = o.C.Config.ListingDataType = ascii ? FtpDataType.ASCII : FtpDataType.Binary;
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetTypeAsciiW")]
    static int SetTypeAscii(IntPtr h) => H.Run<Ftp2Obj>(h, o => SetType(o, true));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetTypeAsciiAsyncW")]
    static IntPtr SetTypeAsciiAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => SetType(o, true));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetTypeBinaryW")]
    static int SetTypeBinary(IntPtr h) => H.Run<Ftp2Obj>(h, o => SetType(o, false));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetTypeBinaryAsyncW")]
    static IntPtr SetTypeBinaryAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => SetType(o, false));

    // Remote directories and files.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ChangeRemoteDirW")]
    static int ChangeRemoteDir(IntPtr h, IntPtr p) => H.Run<Ftp2Obj>(h, o => o.Must("CWD " + H.S(p)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ChangeRemoteDirAsyncW")]
    static IntPtr ChangeRemoteDirAsync(IntPtr h, IntPtr p) { string s = H.S(p); return Tasks.Async<Ftp2Obj>(h, o => o.Must("CWD " + s)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_CreateRemoteDirW")]
    static int CreateRemoteDir(IntPtr h, IntPtr p) => H.Run<Ftp2Obj>(h, o => o.Must("MKD " + H.S(p)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_CreateRemoteDirAsyncW")]
    static IntPtr CreateRemoteDirAsync(IntPtr h, IntPtr p) { string s = H.S(p); return Tasks.Async<Ftp2Obj>(h, o => o.Must("MKD " + s)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_RemoveRemoteDirW")]
    static int RemoveRemoteDir(IntPtr h, IntPtr p) => H.Run<Ftp2Obj>(h, o => o.Must("RMD " + H.S(p)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_RemoveRemoteDirAsyncW")]
    static IntPtr RemoveRemoteDirAsync(IntPtr h, IntPtr p) { string s = H.S(p); return Tasks.Async<Ftp2Obj>(h, o => o.Must("RMD " + s)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DeleteRemoteFileW")]
    static int DeleteRemoteFile(IntPtr h, IntPtr p) => H.Run<Ftp2Obj>(h, o => o.Must("DELE " + H.S(p)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DeleteRemoteFileAsyncW")]
    static IntPtr DeleteRemoteFileAsync(IntPtr h, IntPtr p) { string s = H.S(p); return Tasks.Async<Ftp2Obj>(h, o => o.Must("DELE " + s)); }

    static bool Rename(Ftp2Obj o, string from, string to)
    {
        FtpReply r = o.Cmd("RNFR " + from);
        if (r.Code != "350") throw new IOException("RNFR failed: " + r.Code + " " + r.Message);
        return o.Must("RNTO " + to);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_RenameRemoteFileW")]
    static int RenameRemoteFile(IntPtr h, IntPtr a, IntPtr b) => H.Run<Ftp2Obj>(h, o => Rename(o, H.S(a), H.S(b)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_RenameRemoteFileAsyncW")]
    static IntPtr RenameRemoteFileAsync(IntPtr h, IntPtr a, IntPtr b) { string x = H.S(a), y = H.S(b); return Tasks.Async<Ftp2Obj>(h, o => Rename(o, x, y)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DeleteMatchingW")]
    static int DeleteMatching(IntPtr h, IntPtr p) => H.Int<Ftp2Obj>(h, o => o.DeleteMatching(H.S(p)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DeleteMatchingAsyncW")]
    static IntPtr DeleteMatchingAsync(IntPtr h, IntPtr p) { string s = H.S(p); return Tasks.Async<Ftp2Obj>(h, o => o.DeleteMatching(s)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DeleteTreeW")]
    static int DeleteTree(IntPtr h) => H.Run<Ftp2Obj>(h, o => { o.DeleteTree(o.C.GetWorkingDirectory()); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DeleteTreeAsyncW")]
    static IntPtr DeleteTreeAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => { o.DeleteTree(o.C.GetWorkingDirectory()); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getCurrentRemoteDirW")]
    static IntPtr GetCurrentRemoteDir(IntPtr h) => H.Str<Ftp2Obj>(h, o => o.C.GetWorkingDirectory());

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetCurrentRemoteDirAsyncW")]
    static IntPtr GetCurrentRemoteDirAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.C.GetWorkingDirectory());

    static bool SetTime(Ftp2Obj o, DateTime utc, string remote)
    {
        o.C.SetModifiedTime(remote, utc);
        o.Dir = null;
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetRemoteFileDateTimeStrW")]
    static int SetRemoteFileDateTimeStr(IntPtr h, IntPtr dt, IntPtr remote) => H.Run<Ftp2Obj>(h, o => SetTime(o, Ftp2Obj.ParseDate(H.S(dt)), H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetRemoteFileDateTimeStrAsyncW")]
    static IntPtr SetRemoteFileDateTimeStrAsync(IntPtr h, IntPtr dt, IntPtr remote) { string d = H.S(dt), r = H.S(remote); return Tasks.Async<Ftp2Obj>(h, o => SetTime(o, Ftp2Obj.ParseDate(d), r)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetRemoteFileDtW")]
    static int SetRemoteFileDt(IntPtr h, IntPtr dt, IntPtr remote) => H.Run<Ftp2Obj>(h, o => SetTime(o, H.Get<CkDateTimeObj>(dt).Utc, H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SetRemoteFileDtAsyncW")]
    static IntPtr SetRemoteFileDtAsync(IntPtr h, IntPtr dt, IntPtr remote) { DateTime d = H.Get<CkDateTimeObj>(dt).Utc; string r = H.S(remote); return Tasks.Async<Ftp2Obj>(h, o => SetTime(o, d, r)); }

    // Uploads.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileW")]
    static int PutFile(IntPtr h, IntPtr local, IntPtr remote) => H.Run<Ftp2Obj>(h, o => o.Put(H.S(local), H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileAsyncW")]
    static IntPtr PutFileAsync(IntPtr h, IntPtr local, IntPtr remote) { string l = H.S(local), r = H.S(remote); return Tasks.Async<Ftp2Obj>(h, o => o.Put(l, r)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_AppendFileW")]
    static int AppendFile(IntPtr h, IntPtr local, IntPtr remote) => H.Run<Ftp2Obj>(h, o => o.Put(H.S(local), H.S(remote), FtpRemoteExists.AddToEndNoCheck));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_AppendFileAsyncW")]
    static IntPtr AppendFileAsync(IntPtr h, IntPtr local, IntPtr remote) { string l = H.S(local), r = H.S(remote); return Tasks.Async<Ftp2Obj>(h, o => o.Put(l, r, FtpRemoteExists.AddToEndNoCheck)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_AppendFileFromBinaryDataW")]
    static int AppendFileFromBinaryData(IntPtr h, IntPtr remote, IntPtr content) => H.Run<Ftp2Obj>(h, o => o.PutBytes(H.In(content), H.S(remote), FtpRemoteExists.AddToEndNoCheck));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_AppendFileFromBinaryDataAsyncW")]
    static IntPtr AppendFileFromBinaryDataAsync(IntPtr h, IntPtr remote, IntPtr content) { string r = H.S(remote); byte[] d = (byte[])H.In(content).Clone(); return Tasks.Async<Ftp2Obj>(h, o => o.PutBytes(d, r, FtpRemoteExists.AddToEndNoCheck)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_AppendFileFromTextDataW")]
    static int AppendFileFromTextData(IntPtr h, IntPtr remote, IntPtr text, IntPtr charset) => H.Run<Ftp2Obj>(h, o => o.PutBytes(Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? ""), H.S(remote), FtpRemoteExists.AddToEndNoCheck));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_AppendFileFromTextDataAsyncW")]
    static IntPtr AppendFileFromTextDataAsync(IntPtr h, IntPtr remote, IntPtr text, IntPtr charset) { string r = H.S(remote); byte[] d = Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? ""); return Tasks.Async<Ftp2Obj>(h, o => o.PutBytes(d, r, FtpRemoteExists.AddToEndNoCheck)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileFromBinaryDataW")]
    static int PutFileFromBinaryData(IntPtr h, IntPtr remote, IntPtr content) => H.Run<Ftp2Obj>(h, o => o.PutBytes(H.In(content), H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileFromBinaryDataAsyncW")]
    static IntPtr PutFileFromBinaryDataAsync(IntPtr h, IntPtr remote, IntPtr content) { string r = H.S(remote); byte[] d = (byte[])H.In(content).Clone(); return Tasks.Async<Ftp2Obj>(h, o => o.PutBytes(d, r)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileFromTextDataW")]
    static int PutFileFromTextData(IntPtr h, IntPtr remote, IntPtr text, IntPtr charset) => H.Run<Ftp2Obj>(h, o => o.PutBytes(Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? ""), H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileFromTextDataAsyncW")]
    static IntPtr PutFileFromTextDataAsync(IntPtr h, IntPtr remote, IntPtr text, IntPtr charset) { string r = H.S(remote); byte[] d = Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? ""); return Tasks.Async<Ftp2Obj>(h, o => o.PutBytes(d, r)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileBdW")]
    static int PutFileBd(IntPtr h, IntPtr bd, IntPtr remote) => H.Run<Ftp2Obj>(h, o => o.PutBytes(H.Get<BinDataObj>(bd).Bytes(), H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileBdAsyncW")]
    static IntPtr PutFileBdAsync(IntPtr h, IntPtr bd, IntPtr remote) { BinDataObj b = H.Get<BinDataObj>(bd); string r = H.S(remote); return Tasks.Async<Ftp2Obj>(h, o => o.PutBytes(b.Bytes(), r)); }

    static byte[] SbBytes(StringBuilderObj sb, string charset, bool bom)
    {
        Encoding e = Enc.Charset(charset);
        byte[] body = e.GetBytes(sb.Text.ToString());
        Encoding withBom = e is UTF8Encoding ? new UTF8Encoding(true) : e;
        return bom ? withBom.GetPreamble().Concat(body).ToArray() : body;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileSbW")]
    static int PutFileSb(IntPtr h, IntPtr sb, IntPtr charset, int bom, IntPtr remote) => H.Run<Ftp2Obj>(h, o => o.PutBytes(SbBytes(H.Get<StringBuilderObj>(sb), H.S(charset), bom != 0), H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutFileSbAsyncW")]
    static IntPtr PutFileSbAsync(IntPtr h, IntPtr sb, IntPtr charset, int bom, IntPtr remote) { StringBuilderObj s = H.Get<StringBuilderObj>(sb); string c = H.S(charset), r = H.S(remote); return Tasks.Async<Ftp2Obj>(h, o => o.PutBytes(SbBytes(s, c, bom != 0), r)); }

    static bool LargeUpload(Ftp2Obj o, string local, string remote, int chunk)
    {
        if (chunk > 0) o.C.Config.TransferChunkSize = chunk;
        return o.Put(local, remote);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_LargeFileUploadW")]
    static int LargeFileUpload(IntPtr h, IntPtr local, IntPtr remote, int chunk) => H.Run<Ftp2Obj>(h, o => LargeUpload(o, H.S(local), H.S(remote), chunk));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_LargeFileUploadAsyncW")]
    static IntPtr LargeFileUploadAsync(IntPtr h, IntPtr local, IntPtr remote, int chunk) { string l = H.S(local), r = H.S(remote); return Tasks.Async<Ftp2Obj>(h, o => LargeUpload(o, l, r, chunk)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_MPutFilesW")]
    static int MPutFiles(IntPtr h, IntPtr pattern) => H.Int<Ftp2Obj>(h, o => o.MPut(H.S(pattern)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_MPutFilesAsyncW")]
    static IntPtr MPutFilesAsync(IntPtr h, IntPtr pattern) { string p = H.S(pattern); return Tasks.Async<Ftp2Obj>(h, o => o.MPut(p)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutTreeW")]
    static int PutTree(IntPtr h, IntPtr local) => H.Run<Ftp2Obj>(h, o => o.PutTree(H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutTreeAsyncW")]
    static IntPtr PutTreeAsync(IntPtr h, IntPtr local) { string l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => o.PutTree(l)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_createPlanW")]
    static IntPtr CreatePlan(IntPtr h, IntPtr local) => H.Str<Ftp2Obj>(h, o => o.Plan(H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_CreatePlanAsyncW")]
    static IntPtr CreatePlanAsync(IntPtr h, IntPtr local) { string l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => o.Plan(l)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutPlanW")]
    static int PutPlan(IntPtr h, IntPtr plan, IntPtr done) => H.Run<Ftp2Obj>(h, o => o.RunPlan(H.S(plan) ?? "", H.S(done)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_PutPlanAsyncW")]
    static IntPtr PutPlanAsync(IntPtr h, IntPtr plan, IntPtr done) { string p = H.S(plan) ?? "", d = H.S(done); return Tasks.Async<Ftp2Obj>(h, o => o.RunPlan(p, d)); }

    // Downloads.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetFileW")]
    static int GetFile(IntPtr h, IntPtr remote, IntPtr local) => H.Run<Ftp2Obj>(h, o => o.Get(H.S(remote), H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetFileAsyncW")]
    static IntPtr GetFileAsync(IntPtr h, IntPtr remote, IntPtr local) { string r = H.S(remote), l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => o.Get(r, l)); }

    static bool ToBd(Ftp2Obj o, string remote, BinDataObj bd)
    {
        bd.Append(o.GetBytes(remote));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetFileBdW")]
    static int GetFileBd(IntPtr h, IntPtr remote, IntPtr bd) => H.Run<Ftp2Obj>(h, o => ToBd(o, H.S(remote), H.Get<BinDataObj>(bd)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetFileBdAsyncW")]
    static IntPtr GetFileBdAsync(IntPtr h, IntPtr remote, IntPtr bd) { string r = H.S(remote); BinDataObj b = H.Get<BinDataObj>(bd); return Tasks.Async<Ftp2Obj>(h, o => ToBd(o, r, b)); }

    static bool ToSb(Ftp2Obj o, string remote, string charset, StringBuilderObj sb)
    {
        sb.Text.Append(o.GetText(remote, charset));
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetFileSbW")]
    static int GetFileSb(IntPtr h, IntPtr remote, IntPtr charset, IntPtr sb) => H.Run<Ftp2Obj>(h, o => ToSb(o, H.S(remote), H.S(charset), H.Get<StringBuilderObj>(sb)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetFileSbAsyncW")]
    static IntPtr GetFileSbAsync(IntPtr h, IntPtr remote, IntPtr charset, IntPtr sb) { string r = H.S(remote), c = H.S(charset); StringBuilderObj s = H.Get<StringBuilderObj>(sb); return Tasks.Async<Ftp2Obj>(h, o => ToSb(o, r, c, s)); }

    static bool ToStream(Ftp2Obj o, string remote, StreamObj s)
    {
        if (!s.Write(o.GetBytes(remote))) throw new IOException("The stream refused the data: " + s.LastErrorText);
        s.CloseSink();
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetFileToStreamW")]
    static int GetFileToStream(IntPtr h, IntPtr remote, IntPtr stream) => H.Run<Ftp2Obj>(h, o => ToStream(o, H.S(remote), H.Get<StreamObj>(stream)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetFileToStreamAsyncW")]
    static IntPtr GetFileToStreamAsync(IntPtr h, IntPtr remote, IntPtr stream) { string r = H.S(remote); StreamObj s = H.Get<StreamObj>(stream); return Tasks.Async<Ftp2Obj>(h, o => ToStream(o, r, s)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetRemoteFileBinaryDataW")]
    static int GetRemoteFileBinaryData(IntPtr h, IntPtr remote, IntPtr outBytes) => H.Bytes<Ftp2Obj>(h, outBytes, o => o.GetBytes(H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetRemoteFileBinaryDataAsyncW")]
    static IntPtr GetRemoteFileBinaryDataAsync(IntPtr h, IntPtr remote) { string r = H.S(remote); return Tasks.Async<Ftp2Obj>(h, o => o.GetBytes(r)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getRemoteFileTextDataW")]
    static IntPtr GetRemoteFileTextData(IntPtr h, IntPtr remote) => H.Str<Ftp2Obj>(h, o => o.GetText(H.S(remote), "ansi"));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetRemoteFileTextDataAsyncW")]
    static IntPtr GetRemoteFileTextDataAsync(IntPtr h, IntPtr remote) { string r = H.S(remote); return Tasks.Async<Ftp2Obj>(h, o => o.GetText(r, "ansi")); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getRemoteFileTextCW")]
    static IntPtr GetRemoteFileTextC(IntPtr h, IntPtr remote, IntPtr charset) => H.Str<Ftp2Obj>(h, o => o.GetText(H.S(remote), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetRemoteFileTextCAsyncW")]
    static IntPtr GetRemoteFileTextCAsync(IntPtr h, IntPtr remote, IntPtr charset) { string r = H.S(remote), c = H.S(charset); return Tasks.Async<Ftp2Obj>(h, o => o.GetText(r, c)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_MGetFilesW")]
    static int MGetFiles(IntPtr h, IntPtr pattern, IntPtr local) => H.Int<Ftp2Obj>(h, o => o.MGet(H.S(pattern), H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_MGetFilesAsyncW")]
    static IntPtr MGetFilesAsync(IntPtr h, IntPtr pattern, IntPtr local) { string p = H.S(pattern), l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => o.MGet(p, l)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DownloadTreeW")]
    static int DownloadTree(IntPtr h, IntPtr local) => H.Run<Ftp2Obj>(h, o => { o.DownloadTree(o.C.GetWorkingDirectory(), H.S(local)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DownloadTreeAsyncW")]
    static IntPtr DownloadTreeAsync(IntPtr h, IntPtr local) { string l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => { o.DownloadTree(o.C.GetWorkingDirectory(), l); return true; }); }

    // Syncs.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncLocalDirW")]
    static int SyncLocalDir(IntPtr h, IntPtr local, int mode) => H.Run<Ftp2Obj>(h, o => o.Sync(s => o.SyncLocal(o.C.GetWorkingDirectory(), H.S(local), mode, false, s)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncLocalDirAsyncW")]
    static IntPtr SyncLocalDirAsync(IntPtr h, IntPtr local, int mode) { string l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => o.Sync(s => o.SyncLocal(o.C.GetWorkingDirectory(), l, mode, false, s))); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncLocalTreeW")]
    static int SyncLocalTree(IntPtr h, IntPtr local, int mode) => H.Run<Ftp2Obj>(h, o => o.Sync(s => o.SyncLocal(o.C.GetWorkingDirectory(), H.S(local), mode, true, s)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncLocalTreeAsyncW")]
    static IntPtr SyncLocalTreeAsync(IntPtr h, IntPtr local, int mode) { string l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => o.Sync(s => o.SyncLocal(o.C.GetWorkingDirectory(), l, mode, true, s))); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncRemoteTreeW")]
    static int SyncRemoteTree(IntPtr h, IntPtr local, int mode) => H.Run<Ftp2Obj>(h, o => o.Sync(s => o.SyncRemote(H.S(local), o.C.GetWorkingDirectory(), mode, true, false, s)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncRemoteTreeAsyncW")]
    static IntPtr SyncRemoteTreeAsync(IntPtr h, IntPtr local, int mode) { string l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => o.Sync(s => o.SyncRemote(l, o.C.GetWorkingDirectory(), mode, true, false, s))); }

    static bool SyncRemote2(Ftp2Obj o, string local, int mode, bool descend, bool preview)
    {
        List<string> synced = new List<string>();
        o.SyncRemote(local, o.C.GetWorkingDirectory(), mode, descend, preview, synced);
        if (preview) o.SyncPreview = string.Join("\r\n", synced);
        else o.SyncedFiles = string.Join("\r\n", synced);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncRemoteTree2W")]
    static int SyncRemoteTree2(IntPtr h, IntPtr local, int mode, int descend, int preview) => H.Run<Ftp2Obj>(h, o => SyncRemote2(o, H.S(local), mode, descend != 0, preview != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncRemoteTree2AsyncW")]
    static IntPtr SyncRemoteTree2Async(IntPtr h, IntPtr local, int mode, int descend, int preview) { string l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => SyncRemote2(o, l, mode, descend != 0, preview != 0)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncDeleteRemoteW")]
    static int SyncDeleteRemote(IntPtr h, IntPtr local) => H.Run<Ftp2Obj>(h, o => { o.SyncDelete(o.C.GetWorkingDirectory(), H.S(local)); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncDeleteRemoteAsyncW")]
    static IntPtr SyncDeleteRemoteAsync(IntPtr h, IntPtr local) { string l = H.S(local); return Tasks.Async<Ftp2Obj>(h, o => { o.SyncDelete(o.C.GetWorkingDirectory(), l); return true; }); }

    // Listings.

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetDirCountW")]
    static int GetDirCount(IntPtr h) => H.Int<Ftp2Obj>(h, o => o.Listing().Count);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetDirCountAsyncW")]
    static IntPtr GetDirCountAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => o.Listing().Count);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getFilenameW")]
    static IntPtr GetFilename(IntPtr h, int i) => H.Str<Ftp2Obj>(h, o => o.Item(i).Name);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetFilenameAsyncW")]
    static IntPtr GetFilenameAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => o.Item(i).Name);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetIsDirectoryW")]
    static int GetIsDirectory(IntPtr h, int i) => H.Run<Ftp2Obj>(h, o => o.Item(i).Type == FtpObjectType.Directory);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetIsDirectoryAsyncW")]
    static IntPtr GetIsDirectoryAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => o.Item(i).Type == FtpObjectType.Directory);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetIsSymbolicLinkW")]
    static int GetIsSymbolicLink(IntPtr h, int i) => H.Run<Ftp2Obj>(h, o => o.Item(i).Type == FtpObjectType.Link);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetIsSymbolicLinkAsyncW")]
    static IntPtr GetIsSymbolicLinkAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => o.Item(i).Type == FtpObjectType.Link);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getOwnerW")]
    static IntPtr GetOwner(IntPtr h, int i) => H.Str<Ftp2Obj>(h, o => o.Owner(i));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetOwnerAsyncW")]
    static IntPtr GetOwnerAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => o.Owner(i));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getGroupW")]
    static IntPtr GetGroup(IntPtr h, int i) => H.Str<Ftp2Obj>(h, o => o.Group(i));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetGroupAsyncW")]
    static IntPtr GetGroupAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => o.Group(i));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPermissionsW")]
    static IntPtr GetPermissions(IntPtr h, int i) => H.Str<Ftp2Obj>(h, o => o.Perms(i));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetPermissionsAsyncW")]
    static IntPtr GetPermissionsAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => o.Perms(i));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPermTypeW")]
    static IntPtr GetPermType(IntPtr h, int i) => H.Str<Ftp2Obj>(h, o => o.PermType(i));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetPermTypeAsyncW")]
    static IntPtr GetPermTypeAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => o.PermType(i));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetSizeW")]
    static int GetSize(IntPtr h, int i) => H.Int<Ftp2Obj>(h, o => (int)o.Item(i).Size);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetSizeAsyncW")]
    static IntPtr GetSizeAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => (int)o.Item(i).Size);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetSize64W")]
    static long GetSize64(IntPtr h, int i) { Ftp2Obj o = O(h); if (!o.Begin()) return -1; try { return o.Item(i).Size; } catch (Exception e) { o.Fail(e.Message); return -1; } }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getSizeStrW")]
    static IntPtr GetSizeStr(IntPtr h, int i) => H.Str<Ftp2Obj>(h, o => o.Item(i).Size.ToString(CultureInfo.InvariantCulture));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetSizeStrAsyncW")]
    static IntPtr GetSizeStrAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => o.Item(i).Size.ToString(CultureInfo.InvariantCulture));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetSizeByNameW")]
    static int GetSizeByName(IntPtr h, IntPtr name) => H.Int<Ftp2Obj>(h, o => (int)o.Named(H.S(name)).Size);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetSizeByNameAsyncW")]
    static IntPtr GetSizeByNameAsync(IntPtr h, IntPtr name) { string n = H.S(name); return Tasks.Async<Ftp2Obj>(h, o => (int)o.Named(n).Size); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetSizeByName64W")]
    static long GetSizeByName64(IntPtr h, IntPtr name) { Ftp2Obj o = O(h); if (!o.Begin()) return -1; try { return o.Named(H.S(name)).Size; } catch (Exception e) { o.Fail(e.Message); return -1; } }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getSizeStrByNameW")]
    static IntPtr GetSizeStrByName(IntPtr h, IntPtr name) => H.Str<Ftp2Obj>(h, o => o.Named(H.S(name)).Size.ToString(CultureInfo.InvariantCulture));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetSizeStrByNameAsyncW")]
    static IntPtr GetSizeStrByNameAsync(IntPtr h, IntPtr name) { string n = H.S(name); return Tasks.Async<Ftp2Obj>(h, o => o.Named(n).Size.ToString(CultureInfo.InvariantCulture)); }

    static DateTime Mod(FtpListItem i) => Ftp2Obj.Utc(i.Modified);

    /// <summary>The creation time when the listing gives one; otherwise the last-modified time.</summary>
    static DateTime Created(FtpListItem i) => i.Created != DateTime.MinValue ? Ftp2Obj.Utc(i.Created) : Mod(i);

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetLastModDtW")]
    static IntPtr GetLastModDt(IntPtr h, int i) => H.NewObj<Ftp2Obj>(h, o => new CkDateTimeObj { Utc = Mod(o.Item(i)) });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetLastModDtAsyncW")]
    static IntPtr GetLastModDtAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => new CkDateTimeObj { Utc = Mod(o.Item(i)) });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetLastModDtByNameW")]
    static IntPtr GetLastModDtByName(IntPtr h, IntPtr name) => H.NewObj<Ftp2Obj>(h, o => new CkDateTimeObj { Utc = Mod(o.Named(H.S(name))) });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetLastModDtByNameAsyncW")]
    static IntPtr GetLastModDtByNameAsync(IntPtr h, IntPtr name) { string n = H.S(name); return Tasks.Async<Ftp2Obj>(h, o => new CkDateTimeObj { Utc = Mod(o.Named(n)) }); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getLastModifiedTimeStrW")]
    static IntPtr GetLastModifiedTimeStr(IntPtr h, int i) => H.Str<Ftp2Obj>(h, o => Ftp2Obj.Rfc822(Mod(o.Item(i))));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetLastModifiedTimeStrAsyncW")]
    static IntPtr GetLastModifiedTimeStrAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => Ftp2Obj.Rfc822(Mod(o.Item(i))));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getLastModifiedTimeByNameStrW")]
    static IntPtr GetLastModifiedTimeByNameStr(IntPtr h, IntPtr name) => H.Str<Ftp2Obj>(h, o => Ftp2Obj.Rfc822(Mod(o.Named(H.S(name)))));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetLastModifiedTimeByNameStrAsyncW")]
    static IntPtr GetLastModifiedTimeByNameStrAsync(IntPtr h, IntPtr name) { string n = H.S(name); return Tasks.Async<Ftp2Obj>(h, o => Ftp2Obj.Rfc822(Mod(o.Named(n)))); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetCreateDtW")]
    static IntPtr GetCreateDt(IntPtr h, int i) => H.NewObj<Ftp2Obj>(h, o => new CkDateTimeObj { Utc = Created(o.Item(i)) });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetCreateDtAsyncW")]
    static IntPtr GetCreateDtAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => new CkDateTimeObj { Utc = Created(o.Item(i)) });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetCreateDtByNameW")]
    static IntPtr GetCreateDtByName(IntPtr h, IntPtr name) => H.NewObj<Ftp2Obj>(h, o => new CkDateTimeObj { Utc = Created(o.Named(H.S(name))) });

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetCreateDtByNameAsyncW")]
    static IntPtr GetCreateDtByNameAsync(IntPtr h, IntPtr name) { string n = H.S(name); return Tasks.Async<Ftp2Obj>(h, o => new CkDateTimeObj { Utc = Created(o.Named(n)) }); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getCreateTimeStrW")]
    static IntPtr GetCreateTimeStr(IntPtr h, int i) => H.Str<Ftp2Obj>(h, o => Ftp2Obj.Rfc822(Created(o.Item(i))));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetCreateTimeStrAsyncW")]
    static IntPtr GetCreateTimeStrAsync(IntPtr h, int i) => Tasks.Async<Ftp2Obj>(h, o => Ftp2Obj.Rfc822(Created(o.Item(i))));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getCreateTimeByNameStrW")]
    static IntPtr GetCreateTimeByNameStr(IntPtr h, IntPtr name) => H.Str<Ftp2Obj>(h, o => Ftp2Obj.Rfc822(Created(o.Named(H.S(name)))));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetCreateTimeByNameStrAsyncW")]
    static IntPtr GetCreateTimeByNameStrAsync(IntPtr h, IntPtr name) { string n = H.S(name); return Tasks.Async<Ftp2Obj>(h, o => Ftp2Obj.Rfc822(Created(o.Named(n)))); }

    /// <summary>The LIST lines of the current remote directory whose names match the pattern.</summary>
    static string TextListing(Ftp2Obj o, string pattern)
    {
        Regex pat = Ftp2Obj.Wild(pattern);
        FtpListItem[] items = o.C.GetListing(o.C.GetWorkingDirectory(), FtpListOption.ForceList);
        return string.Concat(items.Where(i => pat.IsMatch(i.Name)).Select(i => i.Input + "\r\n"));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getTextDirListingW")]
    static IntPtr GetTextDirListing(IntPtr h, IntPtr pattern) => H.Str<Ftp2Obj>(h, o => TextListing(o, H.S(pattern)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetTextDirListingAsyncW")]
    static IntPtr GetTextDirListingAsync(IntPtr h, IntPtr pattern) { string p = H.S(pattern); return Tasks.Async<Ftp2Obj>(h, o => TextListing(o, p)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getXmlDirListingW")]
    static IntPtr GetXmlDirListing(IntPtr h, IntPtr pattern) => H.Str<Ftp2Obj>(h, o => o.XmlListing(H.S(pattern)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_GetXmlDirListingAsyncW")]
    static IntPtr GetXmlDirListingAsync(IntPtr h, IntPtr pattern) { string p = H.S(pattern); return Tasks.Async<Ftp2Obj>(h, o => o.XmlListing(p)); }

    /// <summary>NLST of a directory or pattern: one e element per name.</summary>
    static string Nlst(Ftp2Obj o, string dirPattern)
    {
        string[] names = o.C.GetNameListing(string.IsNullOrEmpty(dirPattern) ? o.C.GetWorkingDirectory() : dirPattern);
        return "<nlst>" + string.Concat(names.Select(n => "<e>" + Ftp2Obj.Esc(n) + "</e>")) + "</nlst>";
    }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_nlstXmlW")]
    static IntPtr NlstXml(IntPtr h, IntPtr p) => H.Str<Ftp2Obj>(h, o => Nlst(o, H.S(p)));

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_NlstXmlAsyncW")]
    static IntPtr NlstXmlAsync(IntPtr h, IntPtr p) { string s = H.S(p); return Tasks.Async<Ftp2Obj>(h, o => Nlst(o, s)); }

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_dirTreeXmlW")]
    static IntPtr DirTreeXml(IntPtr h) => H.Str<Ftp2Obj>(h, o => "<root>" + o.TreeXml(o.C.GetWorkingDirectory()) + "</root>");

    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DirTreeXmlAsyncW")]
    static IntPtr DirTreeXmlAsync(IntPtr h) => Tasks.Async<Ftp2Obj>(h, o => "<root>" + o.TreeXml(o.C.GetWorkingDirectory()) + "</root>");
}
