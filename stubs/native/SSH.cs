// Part of the stand-in for the native library: Ssh.
// SSH sessions and channels through SSH.NET: exec (SshCommand), shell (ShellStream), direct-tcpip (ForwardedPortLocal).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace StandIn;

/// <summary>
/// One channel of an Ssh object. A session channel is opened on the server at its first request (exec or shell),
/// since SSH.NET opens the channel and sends the request together. Received bytes wait in Out/Err until taken.
/// </summary>
public class SshChannel
{
    public int Num;
    public string Type = "session";
    public bool Quick, QuickReported, CloseReported;
    public SshCommand Cmd;
    public Stream CmdIn;
    public ShellStream Shell;
    public TcpClient Tcp;
    public ForwardedPortLocal Fwd;
    public bool Pty;
    public string Term = "dumb";
    public uint Cols = 80, Rows = 24, PixW, PixH;
    public List<byte> Out = new List<byte>(), Err = new List<byte>();
    /// <summary>Started: a request runs on the server. Finished: the server side ended. Pumps: readers still copying.</summary>
    public bool Started, Finished, Eof, HasExitStatus;
    public int Pumps;
    public int ExitStatus = -1;
    public bool Closed => Finished && Pumps == 0;
}

public class SshObj : SshSession
{
    /// <summary>The connection; null until authenticated.</summary>
    public SshClient Client;

    public readonly object Gate = new object();
    public SortedDictionary<int, SshChannel> Channels = new SortedDictionary<int, SshChannel>();
    int nextChannel;
    public int CaretControl;
    public int ChannelOpenFailCode;
    public string ChannelOpenFailReason = "";
    public string ReqExecCharset = "ansi";
    public bool StderrToStdout;
    public bool StripColorCodes;
    public Dictionary<TerminalModes, uint> TtyModes = new Dictionary<TerminalModes, uint>();

    public int NumOpenChannels
    {
        get { lock (Gate) return Channels.Values.Count(c => !c.Closed); }
    }

    public bool IsConnected => Client != null ? Client.IsConnected : Probed;

    public override bool SessionConnected => Client?.IsConnected == true;

    protected override void OpenSession(ConnectionInfo info)
    {
        SshClient c = new SshClient(info);
        Watch(c);
        try
        {
            c.Connect();
        }
        catch
        {
            c.Dispose();
            throw;
        }
        Client = c;
    }

    public override void CloseSession()
    {
        lock (Gate)
        {
            foreach (SshChannel ch in Channels.Values) CloseChannel(ch);
            Channels.Clear();
        }
        Client?.Dispose();
        Client = null;
    }

    SshClient Conn()
    {
        if (Client == null || !Client.IsConnected) throw new InvalidOperationException("Not connected and authenticated: call Connect and Authenticate first.");
        return Client;
    }

    public SshChannel Chan(int n)
    {
        lock (Gate)
            if (Channels.TryGetValue(n, out SshChannel ch)) return ch;
        throw new ArgumentException("No channel " + n + ".");
    }

    public int OpenSessionChannel()
    {
        Conn();
        lock (Gate)
        {
            SshChannel ch = new SshChannel { Num = nextChannel++ };
            Channels[ch.Num] = ch;
            return ch.Num;
        }
    }

    /// <summary>Copies what s delivers into the channel's buffer on a background thread until s ends.</summary>
    void Pump(SshChannel ch, Stream s, bool stderr)
    {
        lock (Gate) ch.Pumps++;
        Thread t = new Thread(() =>
        {
            byte[] buf = new byte[32768];
            try
            {
                int n;
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                    lock (Gate)
                    {
                        (stderr && !StderrToStdout ? ch.Err : ch.Out).AddRange(buf.Take(n));
                        Monitor.PulseAll(Gate);
                    }
            }
            catch (Exception)
            {
            }
            lock (Gate)
            {
                ch.Pumps--;
                if (!stderr) ch.Eof = true;
                if (ch.Tcp != null || ch.Shell != null) ch.Finished = true;
                Monitor.PulseAll(Gate);
            }
        }) { IsBackground = true };
        t.Start();
    }

    public bool SendReqExec(int n, string command)
    {
        SshChannel ch = Chan(n);
        if (ch.Started) throw new InvalidOperationException("Channel " + n + " already runs a request.");
        SshCommand cmd = Conn().CreateCommand(command, Enc.Charset(ReqExecCharset));
        ch.Cmd = cmd;
        ch.Started = true;
        System.Threading.Tasks.Task run = cmd.ExecuteAsync();
        Pump(ch, cmd.OutputStream, false);
        Pump(ch, cmd.ExtendedOutputStream, true);
        run.ContinueWith(t =>
        {
            lock (Gate)
            {
                ch.HasExitStatus = cmd.ExitStatus != null;
                ch.ExitStatus = cmd.ExitStatus ?? -1;
                ch.Finished = true;
                Monitor.PulseAll(Gate);
            }
        });
        SLog("exec on channel " + n + ": " + command);
        return true;
    }

    public bool SendReqShell(int n)
    {
        SshChannel ch = Chan(n);
        if (ch.Started) throw new InvalidOperationException("Channel " + n + " already runs a request.");
        ShellStream s = ch.Pty
            ? Conn().CreateShellStream(ch.Term, ch.Cols, ch.Rows, ch.PixW, ch.PixH, 65536, new Dictionary<TerminalModes, uint>(TtyModes))
            : Conn().CreateShellStreamNoTerminal(65536);
        ch.Shell = s;
        ch.Started = true;
        s.Closed += (o, e) =>
        {
            lock (Gate)
            {
                ch.Finished = true;
                Monitor.PulseAll(Gate);
            }
        };
        Pump(ch, s, false);
        return true;
    }

    public int OpenDirectTcpIp(string host, int port)
    {
        // This stub reaches the target through a loopback listener on a port the system picks. The
        // server channel opens when the TcpClient below connects, and all data then passes through
        // that local socket. The native library opens the direct-tcpip channel itself.
        ForwardedPortLocal f = new ForwardedPortLocal("127.0.0.1", 0, host, (uint)port);
        Conn().AddForwardedPort(f);
        f.Start();
        TcpClient tcp = new TcpClient();
        tcp.Connect("127.0.0.1", (int)f.BoundPort);
        SshChannel ch;
        lock (Gate)
        {
            ch = new SshChannel { Num = nextChannel++, Type = "direct-tcpip", Tcp = tcp, Fwd = f, Started = true };
            Channels[ch.Num] = ch;
        }
        Pump(ch, tcp.GetStream(), false);
        return ch.Num;
    }

    public bool SendData(int n, byte[] data)
    {
        SshChannel ch = Chan(n);
        if (ch.Cmd != null)
        {
            ch.CmdIn ??= ch.Cmd.CreateInputStream();
            ch.CmdIn.Write(data);
            ch.CmdIn.Flush();
        }
        else if (ch.Shell != null)
        {
            ch.Shell.Write(data);
            ch.Shell.Flush();
        }
        else if (ch.Tcp != null) ch.Tcp.GetStream().Write(data);
        else throw new InvalidOperationException("Channel " + n + " has no request running to send data to.");
        return true;
    }

    public bool SendEof(int n)
    {
        SshChannel ch = Chan(n);
        if (ch.Cmd != null)
        {
            ch.CmdIn ??= ch.Cmd.CreateInputStream();
            ch.CmdIn.Dispose();
            return true;
        }
        if (ch.Tcp != null)
        {
            ch.Tcp.Client.Shutdown(SocketShutdown.Send);
            return true;
        }
        // Only an exec channel or a direct-tcpip channel can take an EOF in this stub, so a shell
        // channel fails here. The native library sends the channel EOF message on any open
        // channel.
        return Fail("ChannelSendEof: SSH.NET's shell stream sends no EOF of its own; close the channel instead.");
    }

    public void CloseChannel(SshChannel ch)
    {
        try
        {
            ch.CmdIn?.Dispose();
            ch.Cmd?.Dispose();
            ch.Shell?.Dispose();
            ch.Tcp?.Close();
            if (ch.Fwd != null)
            {
                ch.Fwd.Stop();
                Client?.RemoveForwardedPort(ch.Fwd);
            }
        }
        catch (Exception)
        {
        }
        ch.Finished = true;
        ch.Pumps = 0;
    }

    /// <summary>Waits (up to ms; negative waits without limit) until cond holds; returns whether it does.</summary>
    public bool WaitFor(Func<bool> cond, int ms)
    {
        DateTime end = ms < 0 ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds(ms);
        lock (Gate)
        {
            while (!cond())
            {
                TimeSpan left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero) return false;
                Monitor.Wait(Gate, ms < 0 ? Timeout.InfiniteTimeSpan : left);
            }
            return true;
        }
    }

    /// <summary>
    /// Waits until data is buffered on the channel or it closed, at most ms. Returns the bytes buffered (up to max),
    /// 0 when nothing came within ms, -2 when the channel closed with nothing left.
    /// </summary>
    public int Poll(int n, int ms, int max = int.MaxValue)
    {
        SshChannel ch = Chan(n);
        WaitFor(() => ch.Out.Count > 0 || ch.Err.Count > 0 || ch.Closed, ms);
        lock (Gate)
        {
            int have = ch.Out.Count + ch.Err.Count;
            if (have == 0) return ch.Closed ? -2 : 0;
            return Math.Min(have, max);
        }
    }

    /// <summary>Idle wait: IdleTimeoutMs between arrivals, none when 0. False if the channel went quiet too long.</summary>
    public bool ReceiveUntil(SshChannel ch, Func<bool> done)
    {
        while (true)
        {
            int before;
            lock (Gate)
            {
                if (done()) return true;
                if (ch.Closed) return false;
                before = ch.Out.Count + ch.Err.Count;
            }
            if (!WaitFor(() => done() || ch.Closed || ch.Out.Count + ch.Err.Count != before, IdleTimeoutMs > 0 ? IdleTimeoutMs : -1))
                return Fail("No data on channel " + ch.Num + " for " + IdleTimeoutMs + " ms (IdleTimeoutMs).");
        }
    }

    public bool ReceiveToClose(int n)
    {
        SshChannel ch = Chan(n);
        return ReceiveUntil(ch, () => ch.Closed);
    }

    public bool ReceiveUntilMatch(int n, string[] patterns, string charset, bool caseSensitive)
    {
        SshChannel ch = Chan(n);
        Encoding enc = Enc.Charset(charset);
        StringComparison cmp = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
        bool ok = ReceiveUntil(ch, () => patterns.Any(p => Match(enc.GetString(ch.Out.ToArray()), p, cmp)));
        if (!ok && LastMethodSuccess) Fail("Channel " + n + " closed before a match for " + string.Join(", ", patterns) + ".");
        return ok;
    }

    /// <summary>A match pattern: plain text, where * stands for any run of characters.</summary>
    static bool Match(string text, string pattern, StringComparison cmp)
    {
        int at = 0;
        foreach (string part in pattern.Split('*'))
        {
            if (part.Length == 0) continue;
            int i = text.IndexOf(part, at, cmp);
            if (i < 0) return false;
            at = i + part.Length;
        }
        return true;
    }

    /// <summary>Takes up to max received bytes of the channel's stdout (or stderr) buffer.</summary>
    public byte[] Take(int n, int max, bool stderr, bool peek = false)
    {
        SshChannel ch = Chan(n);
        lock (Gate)
        {
            List<byte> b = stderr ? ch.Err : ch.Out;
            int k = Math.Min(max, b.Count);
            byte[] r = b.GetRange(0, k).ToArray();
            if (!peek) b.RemoveRange(0, k);
            return r;
        }
    }

    public string Text(byte[] b, string charset)
    {
        string s = Enc.Charset(charset).GetString(b);
        if (StripColorCodes) s = System.Text.RegularExpressions.Regex.Replace(s, "\x1b\\[[0-9;?]*[A-Za-z]", "");
        return s;
    }

    /// <summary>Takes the received text up to and including substr; null when substr has not arrived.</summary>
    public string TakeTextTo(int n, string substr, string charset)
    {
        SshChannel ch = Chan(n);
        Encoding enc = Enc.Charset(charset);
        lock (Gate)
        {
            string all = enc.GetString(ch.Out.ToArray());
            int i = all.IndexOf(substr, StringComparison.Ordinal);
            if (i < 0) return null;
            string r = all.Substring(0, i + substr.Length);
            ch.Out.RemoveRange(0, Math.Min(ch.Out.Count, enc.GetByteCount(r)));
            return Text(enc.GetBytes(r), charset);
        }
    }

    public string QuickCommand(string command, string charset)
    {
        using SshCommand c = Conn().CreateCommand(command, Enc.Charset(charset));
        c.Execute();
        return StderrToStdout ? c.Result + c.Error : c.Result;
    }

    public int QuickCmdSend(string command)
    {
        int n = OpenSessionChannel();
        Chan(n).Quick = true;
        SendReqExec(n, command);
        return n;
    }

    /// <summary>The number of a QuickCmdSend channel that finished (each reported once); -1 if none within ms, -2 if none is pending.</summary>
    public int QuickCmdCheck(int ms)
    {
        SshChannel done = null;
        lock (Gate)
            if (!Channels.Values.Any(c => c.Quick && !c.QuickReported)) return -2;
        WaitFor(() => (done = Channels.Values.FirstOrDefault(c => c.Quick && !c.QuickReported && c.Closed)) != null, ms);
        if (done == null) return -1;
        lock (Gate) done.QuickReported = true;
        return done.Num;
    }

    public int QuickShell()
    {
        int n = OpenSessionChannel();
        SshChannel ch = Chan(n);
        ch.Pty = true;
        SendReqShell(n);
        return n;
    }

    /// <summary>The number of a channel with data waiting or a close not yet reported; -1 if none within ms.</summary>
    public int WaitForChannelMessage(int ms)
    {
        SshChannel hit = null;
        WaitFor(() => (hit = Channels.Values.FirstOrDefault(c => c.Out.Count + c.Err.Count > 0 || (c.Closed && c.Started && !c.CloseReported))) != null, ms);
        if (hit == null) return -1;
        lock (Gate)
            if (hit.Out.Count + hit.Err.Count == 0) hit.CloseReported = true;
        return hit.Num;
    }

    public SshChannel OpenChannelAt(int index)
    {
        lock (Gate) return Channels.Values.Where(c => !c.Closed).ElementAtOrDefault(index);
    }

    public bool Signal(int n, string name)
    {
        SshChannel ch = Chan(n);
        string s = (name ?? "").ToUpperInvariant();
        // This stub accepts only TERM or KILL, and only on an exec channel, and it cancels the
        // command rather than sending a signal request. The native library sends the named signal
        // as a "signal" channel request.
        if (ch.Cmd == null || (s != "TERM" && s != "KILL"))
            return Fail("SendReqSignal: SSH.NET signals a running exec request only, with TERM or KILL.");
        ch.Cmd.CancelAsync(s == "KILL");
        return true;
    }
}

public static class SshExports
{
    static SshObj O(IntPtr h) => H.Get<SshObj>(h);

    static string[] Patterns(IntPtr sa) => H.Get<StringArrayObj>(sa)?.Items.ToArray() ?? Array.Empty<string>();

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new SshObj());

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getAuthFailReasonW")]
    static int GetAuthFailReason(IntPtr h) => H.Get<SshObj>(h).AuthFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getCaretControlW")]
    static int GetCaretControl(IntPtr h) => H.Get<SshObj>(h).CaretControl;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putCaretControlW")]
    static void PutCaretControl(IntPtr h, int v) => H.Get<SshObj>(h).CaretControl = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getChannelOpenFailCodeW")]
    static int GetChannelOpenFailCode(IntPtr h) => H.Get<SshObj>(h).ChannelOpenFailCode;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_channelOpenFailReasonW")]
    static IntPtr GetChannelOpenFailReason(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).ChannelOpenFailReason);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_clientIdentifierW")]
    static IntPtr GetClientIdentifier(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).ClientIdentifier);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putClientIdentifierW")]
    static void PutClientIdentifier(IntPtr h, IntPtr v) => H.Get<SshObj>(h).ClientIdentifier = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_clientIpAddressW")]
    static IntPtr GetClientIpAddress(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).ClientIpAddress);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putClientIpAddressW")]
    static void PutClientIpAddress(IntPtr h, IntPtr v) => H.Get<SshObj>(h).ClientIpAddress = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getClientPortW")]
    static int GetClientPort(IntPtr h) => H.Get<SshObj>(h).ClientPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putClientPortW")]
    static void PutClientPort(IntPtr h, int v) => H.Get<SshObj>(h).ClientPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getConnectTimeoutMsW")]
    static int GetConnectTimeoutMs(IntPtr h) => H.Get<SshObj>(h).ConnectTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putConnectTimeoutMsW")]
    static void PutConnectTimeoutMs(IntPtr h, int v) => H.Get<SshObj>(h).ConnectTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getDisconnectCodeW")]
    static int GetDisconnectCode(IntPtr h) => H.Get<SshObj>(h).DisconnectCode;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_disconnectReasonW")]
    static IntPtr GetDisconnectReason(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).DisconnectReason);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getEnableCompressionW")]
    static int GetEnableCompression(IntPtr h) => H.B(H.Get<SshObj>(h).EnableCompression);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putEnableCompressionW")]
    static void PutEnableCompression(IntPtr h, int v) => H.Get<SshObj>(h).EnableCompression = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_forceCipherW")]
    static IntPtr GetForceCipher(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).ForceCipher);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putForceCipherW")]
    static void PutForceCipher(IntPtr h, IntPtr v) => H.Get<SshObj>(h).ForceCipher = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_hostKeyAlgW")]
    static IntPtr GetHostKeyAlg(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).HostKeyAlg);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putHostKeyAlgW")]
    static void PutHostKeyAlg(IntPtr h, IntPtr v) => H.Get<SshObj>(h).HostKeyAlg = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_hostKeyFingerprintW")]
    static IntPtr GetHostKeyFingerprint(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).HostKeyFingerprint);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_httpProxyAuthMethodW")]
    static IntPtr GetHttpProxyAuthMethod(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).HttpProxyAuthMethod);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putHttpProxyAuthMethodW")]
    static void PutHttpProxyAuthMethod(IntPtr h, IntPtr v) => H.Get<SshObj>(h).HttpProxyAuthMethod = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_httpProxyDomainW")]
    static IntPtr GetHttpProxyDomain(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).HttpProxyDomain);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putHttpProxyDomainW")]
    static void PutHttpProxyDomain(IntPtr h, IntPtr v) => H.Get<SshObj>(h).HttpProxyDomain = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_httpProxyHostnameW")]
    static IntPtr GetHttpProxyHostname(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).HttpProxyHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putHttpProxyHostnameW")]
    static void PutHttpProxyHostname(IntPtr h, IntPtr v) => H.Get<SshObj>(h).HttpProxyHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_httpProxyPasswordW")]
    static IntPtr GetHttpProxyPassword(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).HttpProxyPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putHttpProxyPasswordW")]
    static void PutHttpProxyPassword(IntPtr h, IntPtr v) => H.Get<SshObj>(h).HttpProxyPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getHttpProxyPortW")]
    static int GetHttpProxyPort(IntPtr h) => H.Get<SshObj>(h).HttpProxyPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putHttpProxyPortW")]
    static void PutHttpProxyPort(IntPtr h, int v) => H.Get<SshObj>(h).HttpProxyPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_httpProxyUsernameW")]
    static IntPtr GetHttpProxyUsername(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).HttpProxyUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putHttpProxyUsernameW")]
    static void PutHttpProxyUsername(IntPtr h, IntPtr v) => H.Get<SshObj>(h).HttpProxyUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getIdleTimeoutMsW")]
    static int GetIdleTimeoutMs(IntPtr h) => H.Get<SshObj>(h).IdleTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putIdleTimeoutMsW")]
    static void PutIdleTimeoutMs(IntPtr h, int v) => H.Get<SshObj>(h).IdleTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getIsConnectedW")]
    static int GetIsConnected(IntPtr h) => H.B(H.Get<SshObj>(h).IsConnected);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getKeepSessionLogW")]
    static int GetKeepSessionLog(IntPtr h) => H.B(H.Get<SshObj>(h).KeepSessionLog);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putKeepSessionLogW")]
    static void PutKeepSessionLog(IntPtr h, int v) => H.Get<SshObj>(h).KeepSessionLog = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getMaxPacketSizeW")]
    static int GetMaxPacketSize(IntPtr h) => H.Get<SshObj>(h).MaxPacketSize;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putMaxPacketSizeW")]
    static void PutMaxPacketSize(IntPtr h, int v) => H.Get<SshObj>(h).MaxPacketSize = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getNumOpenChannelsW")]
    static int GetNumOpenChannels(IntPtr h) => H.Get<SshObj>(h).NumOpenChannels;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getPasswordChangeRequestedW")]
    static int GetPasswordChangeRequested(IntPtr h) => H.B(H.Get<SshObj>(h).PasswordChangeRequested);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getPreferIpv6W")]
    static int GetPreferIpv6(IntPtr h) => H.B(H.Get<SshObj>(h).PreferIpv6);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putPreferIpv6W")]
    static void PutPreferIpv6(IntPtr h, int v) => H.Get<SshObj>(h).PreferIpv6 = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getReadTimeoutMsW")]
    static int GetReadTimeoutMs(IntPtr h) => H.Get<SshObj>(h).ReadTimeoutMs;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putReadTimeoutMsW")]
    static void PutReadTimeoutMs(IntPtr h, int v) => H.Get<SshObj>(h).ReadTimeoutMs = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_reqExecCharsetW")]
    static IntPtr GetReqExecCharset(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).ReqExecCharset);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putReqExecCharsetW")]
    static void PutReqExecCharset(IntPtr h, IntPtr v) => H.Get<SshObj>(h).ReqExecCharset = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_serverIdentifierW")]
    static IntPtr GetServerIdentifier(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).ServerIdentifier);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_sessionLogW")]
    static IntPtr GetSessionLog(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).SessionLog);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_socksHostnameW")]
    static IntPtr GetSocksHostname(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).SocksHostname);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putSocksHostnameW")]
    static void PutSocksHostname(IntPtr h, IntPtr v) => H.Get<SshObj>(h).SocksHostname = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_socksPasswordW")]
    static IntPtr GetSocksPassword(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).SocksPassword);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putSocksPasswordW")]
    static void PutSocksPassword(IntPtr h, IntPtr v) => H.Get<SshObj>(h).SocksPassword = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getSocksPortW")]
    static int GetSocksPort(IntPtr h) => H.Get<SshObj>(h).SocksPort;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putSocksPortW")]
    static void PutSocksPort(IntPtr h, int v) => H.Get<SshObj>(h).SocksPort = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_socksUsernameW")]
    static IntPtr GetSocksUsername(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).SocksUsername);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putSocksUsernameW")]
    static void PutSocksUsername(IntPtr h, IntPtr v) => H.Get<SshObj>(h).SocksUsername = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getSocksVersionW")]
    static int GetSocksVersion(IntPtr h) => H.Get<SshObj>(h).SocksVersion;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putSocksVersionW")]
    static void PutSocksVersion(IntPtr h, int v) => H.Get<SshObj>(h).SocksVersion = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getSoRcvBufW")]
    static int GetSoRcvBuf(IntPtr h) => H.Get<SshObj>(h).SoRcvBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putSoRcvBufW")]
    static void PutSoRcvBuf(IntPtr h, int v) => H.Get<SshObj>(h).SoRcvBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getSoSndBufW")]
    static int GetSoSndBuf(IntPtr h) => H.Get<SshObj>(h).SoSndBuf;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putSoSndBufW")]
    static void PutSoSndBuf(IntPtr h, int v) => H.Get<SshObj>(h).SoSndBuf = v;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getStderrToStdoutW")]
    static int GetStderrToStdout(IntPtr h) => H.B(H.Get<SshObj>(h).StderrToStdout);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putStderrToStdoutW")]
    static void PutStderrToStdout(IntPtr h, int v) => H.Get<SshObj>(h).StderrToStdout = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getStripColorCodesW")]
    static int GetStripColorCodes(IntPtr h) => H.B(H.Get<SshObj>(h).StripColorCodes);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putStripColorCodesW")]
    static void PutStripColorCodes(IntPtr h, int v) => H.Get<SshObj>(h).StripColorCodes = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getTcpNoDelayW")]
    static int GetTcpNoDelay(IntPtr h) => H.B(H.Get<SshObj>(h).TcpNoDelay);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putTcpNoDelayW")]
    static void PutTcpNoDelay(IntPtr h, int v) => H.Get<SshObj>(h).TcpNoDelay = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_uncommonOptionsW")]
    static IntPtr GetUncommonOptions(IntPtr h) => H.GetUncommonOptions(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putUncommonOptionsW")]
    static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_userAuthBannerW")]
    static IntPtr GetUserAuthBanner(IntPtr h) => H.Get<SshObj>(h).Out(H.Get<SshObj>(h).UserAuthBanner);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putUserAuthBannerW")]
    static void PutUserAuthBanner(IntPtr h, IntPtr v) => H.Get<SshObj>(h).UserAuthBanner = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<SshObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_UnlockComponentW")]
    static int UnlockComponent(IntPtr h, IntPtr code) => H.Obj(h).RefuseUnlock();

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ConnectW")]
    static int Connect(IntPtr h, IntPtr host, int port) => H.Run<SshObj>(h, o => o.Connect(H.S(host), port));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ConnectAsyncW")]
    static IntPtr ConnectAsync(IntPtr h, IntPtr host, int port)
    {
        string s = H.S(host);
        return Tasks.Async<SshObj>(h, o => o.Connect(s, port));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ConnectThroughSshW")]
    static int ConnectThroughSsh(IntPtr h, IntPtr ssh, IntPtr host, int port) => H.Run<SshObj>(h, o => o.ConnectThroughSsh(ssh, H.S(host), port));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ConnectThroughSshAsyncW")]
    static IntPtr ConnectThroughSshAsync(IntPtr h, IntPtr ssh, IntPtr host, int port)
    {
        string s = H.S(host);
        return Tasks.Async<SshObj>(h, o => o.ConnectThroughSsh(ssh, s, port));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_DisconnectW")]
    static void Disconnect(IntPtr h)
    {
        O(h).CloseSession();
        O(h).Probed = false;
        O(h).Through?.Stop();
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_CheckConnectionW")]
    static int CheckConnection(IntPtr h) => H.Run<SshObj>(h, o =>
    {
        if (!o.SessionConnected) return o.Fail("Not connected.");
        o.Client.SendKeepAlive();
        return o.Client.IsConnected;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticatePwW")]
    static int AuthenticatePw(IntPtr h, IntPtr login, IntPtr password) => H.Run<SshObj>(h, o => o.AuthenticatePw(H.S(login), H.S(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticatePwAsyncW")]
    static IntPtr AuthenticatePwAsync(IntPtr h, IntPtr login, IntPtr password)
    {
        string l = H.S(login), p = H.S(password);
        return Tasks.Async<SshObj>(h, o => o.AuthenticatePw(l, p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticatePkW")]
    static int AuthenticatePk(IntPtr h, IntPtr user, IntPtr key) => H.Run<SshObj>(h, o => o.AuthenticatePk(H.S(user), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticatePkAsyncW")]
    static IntPtr AuthenticatePkAsync(IntPtr h, IntPtr user, IntPtr key)
    {
        string u = H.S(user);
        return Tasks.Async<SshObj>(h, o => o.AuthenticatePk(u, key));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticatePwPkW")]
    static int AuthenticatePwPk(IntPtr h, IntPtr user, IntPtr password, IntPtr key) =>
        H.Run<SshObj>(h, o => o.AuthenticatePwPk(H.S(user), H.S(password), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticatePwPkAsyncW")]
    static IntPtr AuthenticatePwPkAsync(IntPtr h, IntPtr user, IntPtr password, IntPtr key)
    {
        string u = H.S(user), p = H.S(password);
        return Tasks.Async<SshObj>(h, o => o.AuthenticatePwPk(u, p, key));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticateSecPwW")]
    static int AuthenticateSecPw(IntPtr h, IntPtr login, IntPtr password) =>
        H.Run<SshObj>(h, o => o.AuthenticatePw(SshSession.Secure(login), SshSession.Secure(password)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticateSecPwAsyncW")]
    static IntPtr AuthenticateSecPwAsync(IntPtr h, IntPtr login, IntPtr password)
    {
        string l = SshSession.Secure(login), p = SshSession.Secure(password);
        return Tasks.Async<SshObj>(h, o => o.AuthenticatePw(l, p));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticateSecPwPkW")]
    static int AuthenticateSecPwPk(IntPtr h, IntPtr user, IntPtr password, IntPtr key) =>
        H.Run<SshObj>(h, o => o.AuthenticatePwPk(SshSession.Secure(user), SshSession.Secure(password), key));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_AuthenticateSecPwPkAsyncW")]
    static IntPtr AuthenticateSecPwPkAsync(IntPtr h, IntPtr user, IntPtr password, IntPtr key)
    {
        string u = SshSession.Secure(user), p = SshSession.Secure(password);
        return Tasks.Async<SshObj>(h, o => o.AuthenticatePwPk(u, p, key));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_startKeyboardAuthW")]
    static IntPtr StartKeyboardAuth(IntPtr h, IntPtr login) => H.Str<SshObj>(h, o => o.StartKeyboardAuth(H.S(login)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_StartKeyboardAuthAsyncW")]
    static IntPtr StartKeyboardAuthAsync(IntPtr h, IntPtr login)
    {
        string l = H.S(login);
        return Tasks.Async<SshObj>(h, o => o.StartKeyboardAuth(l));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_continueKeyboardAuthW")]
    static IntPtr ContinueKeyboardAuth(IntPtr h, IntPtr response) => H.Str<SshObj>(h, o => o.ContinueKeyboardAuth(H.S(response)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ContinueKeyboardAuthAsyncW")]
    static IntPtr ContinueKeyboardAuthAsync(IntPtr h, IntPtr response)
    {
        string r = H.S(response);
        return Tasks.Async<SshObj>(h, o => o.ContinueKeyboardAuth(r));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getAuthMethodsW")]
    static IntPtr GetAuthMethods(IntPtr h) => H.Str<SshObj>(h, o => o.GetAuthMethods());

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_GetAuthMethodsAsyncW")]
    static IntPtr GetAuthMethodsAsync(IntPtr h) => Tasks.Async<SshObj>(h, o => o.GetAuthMethods());

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_LastJsonDataW")]
    static IntPtr LastJsonData(IntPtr h) => H.NewObj<SshObj>(h, o => new JsonObjectObj { Node = o.LastJson() });

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_OpenSessionChannelW")]
    static int OpenSessionChannel(IntPtr h) => H.Int<SshObj>(h, o => o.OpenSessionChannel());

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_OpenSessionChannelAsyncW")]
    static IntPtr OpenSessionChannelAsync(IntPtr h) => Tasks.Async<SshObj>(h, o => o.OpenSessionChannel());

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_OpenCustomChannelW")]
    static int OpenCustomChannel(IntPtr h, IntPtr type) => H.Int<SshObj>(h, o => CustomChannel(o, H.S(type)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_OpenCustomChannelAsyncW")]
    static IntPtr OpenCustomChannelAsync(IntPtr h, IntPtr type)
    {
        string t = H.S(type);
        return Tasks.Async<SshObj>(h, o => CustomChannel(o, t));
    }

    static int CustomChannel(SshObj o, string type)
    {
        // In this stub every custom channel type fails with ChannelOpenFailCode 3 and channel -1,
        // and no request reaches the server; the native library asks the server to open a channel
        // of the given type.
        o.ChannelOpenFailCode = 3;
        o.ChannelOpenFailReason = "SSH.NET opens session and direct-tcpip channels only, not " + type + ".";
        o.Fail(o.ChannelOpenFailReason);
        return -1;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_OpenDirectTcpIpChannelW")]
    static int OpenDirectTcpIpChannel(IntPtr h, IntPtr host, int port) => H.Int<SshObj>(h, o => o.OpenDirectTcpIp(H.S(host), port));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_OpenDirectTcpIpChannelAsyncW")]
    static IntPtr OpenDirectTcpIpChannelAsync(IntPtr h, IntPtr host, int port)
    {
        string s = H.S(host);
        return Tasks.Async<SshObj>(h, o => o.OpenDirectTcpIp(s, port));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqExecW")]
    static int SendReqExec(IntPtr h, int ch, IntPtr command) => H.Run<SshObj>(h, o => o.SendReqExec(ch, H.S(command)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqExecAsyncW")]
    static IntPtr SendReqExecAsync(IntPtr h, int ch, IntPtr command)
    {
        string c = H.S(command);
        return Tasks.Async<SshObj>(h, o => o.SendReqExec(ch, c));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqShellW")]
    static int SendReqShell(IntPtr h, int ch) => H.Run<SshObj>(h, o => o.SendReqShell(ch));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqShellAsyncW")]
    static IntPtr SendReqShellAsync(IntPtr h, int ch) => Tasks.Async<SshObj>(h, o => o.SendReqShell(ch));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqPtyW")]
    static int SendReqPty(IntPtr h, int ch, IntPtr term, int w, int ht, int pw, int ph) => H.Run<SshObj>(h, o => Pty(o, ch, H.S(term), w, ht, pw, ph));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqPtyAsyncW")]
    static IntPtr SendReqPtyAsync(IntPtr h, int ch, IntPtr term, int w, int ht, int pw, int ph)
    {
        string t = H.S(term);
        return Tasks.Async<SshObj>(h, o => Pty(o, ch, t, w, ht, pw, ph));
    }

    /// <summary>The pty request goes with the shell request (SSH.NET sends them together); exec runs without a pty.</summary>
    static bool Pty(SshObj o, int n, string term, int w, int ht, int pw, int ph)
    {
        SshChannel c = o.Chan(n);
        if (c.Started) return o.Fail("SendReqPty: the channel already runs a request.");
        // This only records the terminal settings, and nothing goes to the server until
        // SendReqShell. An exec on this channel therefore runs without a terminal. The native
        // library sends the pty request at once, so a later exec also gets the terminal.
        c.Pty = true;
        c.Term = string.IsNullOrEmpty(term) ? "dumb" : term;
        c.Cols = (uint)w; c.Rows = (uint)ht; c.PixW = (uint)pw; c.PixH = (uint)ph;
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqWindowChangeW")]
    static int SendReqWindowChange(IntPtr h, int ch, int w, int ht, int pw, int ph) => H.Run<SshObj>(h, o => WindowChange(o, ch, w, ht, pw, ph));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqWindowChangeAsyncW")]
    static IntPtr SendReqWindowChangeAsync(IntPtr h, int ch, int w, int ht, int pw, int ph) => Tasks.Async<SshObj>(h, o => WindowChange(o, ch, w, ht, pw, ph));

    static bool WindowChange(SshObj o, int n, int w, int ht, int pw, int ph)
    {
        SshChannel c = o.Chan(n);
        c.Cols = (uint)w; c.Rows = (uint)ht; c.PixW = (uint)pw; c.PixH = (uint)ph;
        // Before a shell starts, and on exec or direct-tcpip channels, this only stores the sizes
        // and still returns true. The native library sends a "window-change" request on the
        // channel.
        c.Shell?.ChangeWindowSize(c.Cols, c.Rows, c.PixW, c.PixH);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqSetEnvW")]
    static int SendReqSetEnv(IntPtr h, int ch, IntPtr name, IntPtr value) => H.Run<SshObj>(h, o => NoEnv(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqSetEnvAsyncW")]
    static IntPtr SendReqSetEnvAsync(IntPtr h, int ch, IntPtr name, IntPtr value) => Tasks.Async<SshObj>(h, o => NoEnv(o));

    /// <summary>
    /// Always fails in this stub; the native library sends the "env" channel request, and the
    /// server may grant or refuse it.
    /// </summary>
    static bool NoEnv(SshObj o) => o.Fail("SendReqSetEnv: SSH.NET sends no \"env\" channel request.");

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqSignalW")]
    static int SendReqSignal(IntPtr h, int ch, IntPtr name) => H.Run<SshObj>(h, o => o.Signal(ch, H.S(name)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqSignalAsyncW")]
    static IntPtr SendReqSignalAsync(IntPtr h, int ch, IntPtr name)
    {
        string s = H.S(name);
        return Tasks.Async<SshObj>(h, o => o.Signal(ch, s));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqSubsystemW")]
    static int SendReqSubsystem(IntPtr h, int ch, IntPtr name) => H.Run<SshObj>(h, o => NoSubsystem(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqSubsystemAsyncW")]
    static IntPtr SendReqSubsystemAsync(IntPtr h, int ch, IntPtr name) => Tasks.Async<SshObj>(h, o => NoSubsystem(o));

    /// <summary>
    /// Always fails in this stub, whatever the subsystem name; the native library sends the
    /// "subsystem" channel request on the given channel.
    /// </summary>
    static bool NoSubsystem(SshObj o) => o.Fail("SendReqSubsystem: SSH.NET opens the sftp subsystem for its own SFTP client only (use SFtp).");

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqX11ForwardingW")]
    static int SendReqX11Forwarding(IntPtr h, int ch, int single, IntPtr prot, IntPtr cookie, int screen) => H.Run<SshObj>(h, o => NoX11(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqX11ForwardingAsyncW")]
    static IntPtr SendReqX11ForwardingAsync(IntPtr h, int ch, int single, IntPtr prot, IntPtr cookie, int screen) => Tasks.Async<SshObj>(h, o => NoX11(o));

    /// <summary>
    /// Always fails in this stub and ignores every argument; the native library sends the "x11-req"
    /// channel request.
    /// </summary>
    static bool NoX11(SshObj o) => o.Fail("SendReqX11Forwarding: SSH.NET has no X11 forwarding, and this machine has no X server.");

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqXonXoffW")]
    static int SendReqXonXoff(IntPtr h, int ch, int canDo) => H.Run<SshObj>(h, o => NoXon(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendReqXonXoffAsyncW")]
    static IntPtr SendReqXonXoffAsync(IntPtr h, int ch, int canDo) => Tasks.Async<SshObj>(h, o => NoXon(o));

    /// <summary>
    /// Always fails in this stub, whatever canDo is; the native library sends the "xon-xoff"
    /// channel request.
    /// </summary>
    static bool NoXon(SshObj o) => o.Fail("SendReqXonXoff: SSH.NET sends no \"xon-xoff\" channel request.");

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SetTtyModeW")]
    static int SetTtyMode(IntPtr h, IntPtr name, int value) => H.Run<SshObj>(h, o =>
    {
        if (!Enum.TryParse(H.S(name), true, out TerminalModes m)) return o.Fail("SetTtyMode: unknown terminal mode " + H.S(name) + ".");
        o.TtyModes[m] = (uint)value;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ClearTtyModesW")]
    static void ClearTtyModes(IntPtr h) => O(h).TtyModes.Clear();

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelSendDataW")]
    static int ChannelSendData(IntPtr h, int ch, IntPtr data) => H.Run<SshObj>(h, o => o.SendData(ch, H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelSendDataAsyncW")]
    static IntPtr ChannelSendDataAsync(IntPtr h, int ch, IntPtr data)
    {
        byte[] d = (byte[])H.In(data).Clone();
        return Tasks.Async<SshObj>(h, o => o.SendData(ch, d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelSendStringW")]
    static int ChannelSendString(IntPtr h, int ch, IntPtr text, IntPtr charset) =>
        H.Run<SshObj>(h, o => o.SendData(ch, Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelSendStringAsyncW")]
    static IntPtr ChannelSendStringAsync(IntPtr h, int ch, IntPtr text, IntPtr charset)
    {
        byte[] d = Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "");
        return Tasks.Async<SshObj>(h, o => o.SendData(ch, d));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelSendEofW")]
    static int ChannelSendEof(IntPtr h, int ch) => H.Run<SshObj>(h, o => o.SendEof(ch));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelSendEofAsyncW")]
    static IntPtr ChannelSendEofAsync(IntPtr h, int ch) => Tasks.Async<SshObj>(h, o => o.SendEof(ch));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelSendCloseW")]
    static int ChannelSendClose(IntPtr h, int ch) => H.Run<SshObj>(h, o => SendClose(o, ch));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelSendCloseAsyncW")]
    static IntPtr ChannelSendCloseAsync(IntPtr h, int ch) => Tasks.Async<SshObj>(h, o => SendClose(o, ch));

    static bool SendClose(SshObj o, int n)
    {
        SshChannel c = o.Chan(n);
        lock (o.Gate) o.CloseChannel(c);
        return true;
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReleaseW")]
    static void ChannelRelease(IntPtr h, int ch)
    {
        SshObj o = O(h);
        lock (o.Gate)
            if (o.Channels.Remove(ch, out SshChannel c)) o.CloseChannel(c);
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelIsOpenW")]
    static int ChannelIsOpen(IntPtr h, int ch) => H.Run<SshObj>(h, o => !o.Chan(ch).Closed);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReceivedCloseW")]
    static int ChannelReceivedClose(IntPtr h, int ch) => H.Run<SshObj>(h, o => o.Chan(ch).Closed);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReceivedEofW")]
    static int ChannelReceivedEof(IntPtr h, int ch) => H.Run<SshObj>(h, o => o.Chan(ch).Eof);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReceivedExitStatusW")]
    static int ChannelReceivedExitStatus(IntPtr h, int ch) => H.Run<SshObj>(h, o => o.Chan(ch).HasExitStatus);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_GetChannelExitStatusW")]
    static int GetChannelExitStatus(IntPtr h, int ch) => H.Int<SshObj>(h, o => o.Chan(ch).ExitStatus);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_GetChannelNumberW")]
    static int GetChannelNumber(IntPtr h, int index) => H.Int<SshObj>(h, o => o.OpenChannelAt(index)?.Num ?? -1);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getChannelTypeW")]
    static IntPtr GetChannelType(IntPtr h, int index) => H.Str<SshObj>(h, o => o.OpenChannelAt(index)?.Type);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReadW")]
    static int ChannelRead(IntPtr h, int ch) => H.Int<SshObj>(h, o => o.Poll(ch, o.ReadTimeoutMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReadAsyncW")]
    static IntPtr ChannelReadAsync(IntPtr h, int ch) => Tasks.Async<SshObj>(h, o => o.Poll(ch, o.ReadTimeoutMs));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelPollW")]
    static int ChannelPoll(IntPtr h, int ch, int ms) => H.Int<SshObj>(h, o => o.Poll(ch, ms));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelPollAsyncW")]
    static IntPtr ChannelPollAsync(IntPtr h, int ch, int ms) => Tasks.Async<SshObj>(h, o => o.Poll(ch, ms));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReadAndPollW")]
    static int ChannelReadAndPoll(IntPtr h, int ch, int ms) => H.Int<SshObj>(h, o => o.Poll(ch, ms));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReadAndPollAsyncW")]
    static IntPtr ChannelReadAndPollAsync(IntPtr h, int ch, int ms) => Tasks.Async<SshObj>(h, o => o.Poll(ch, ms));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReadAndPoll2W")]
    static int ChannelReadAndPoll2(IntPtr h, int ch, int ms, int max) => H.Int<SshObj>(h, o => o.Poll(ch, ms, max));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReadAndPoll2AsyncW")]
    static IntPtr ChannelReadAndPoll2Async(IntPtr h, int ch, int ms, int max) => Tasks.Async<SshObj>(h, o => o.Poll(ch, ms, max));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReceiveToCloseW")]
    static int ChannelReceiveToClose(IntPtr h, int ch) => H.Run<SshObj>(h, o => o.ReceiveToClose(ch));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReceiveToCloseAsyncW")]
    static IntPtr ChannelReceiveToCloseAsync(IntPtr h, int ch) => Tasks.Async<SshObj>(h, o => o.ReceiveToClose(ch));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReceiveUntilMatchW")]
    static int ChannelReceiveUntilMatch(IntPtr h, int ch, IntPtr pattern, IntPtr charset, int caseSensitive) =>
        H.Run<SshObj>(h, o => o.ReceiveUntilMatch(ch, new[] { H.S(pattern) }, H.S(charset), caseSensitive != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReceiveUntilMatchAsyncW")]
    static IntPtr ChannelReceiveUntilMatchAsync(IntPtr h, int ch, IntPtr pattern, IntPtr charset, int caseSensitive)
    {
        string[] p = { H.S(pattern) };
        string cs = H.S(charset);
        return Tasks.Async<SshObj>(h, o => o.ReceiveUntilMatch(ch, p, cs, caseSensitive != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReceiveUntilMatchNW")]
    static int ChannelReceiveUntilMatchN(IntPtr h, int ch, IntPtr patterns, IntPtr charset, int caseSensitive) =>
        H.Run<SshObj>(h, o => o.ReceiveUntilMatch(ch, Patterns(patterns), H.S(charset), caseSensitive != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ChannelReceiveUntilMatchNAsyncW")]
    static IntPtr ChannelReceiveUntilMatchNAsync(IntPtr h, int ch, IntPtr patterns, IntPtr charset, int caseSensitive)
    {
        string[] p = Patterns(patterns);
        string cs = H.S(charset);
        return Tasks.Async<SshObj>(h, o => o.ReceiveUntilMatch(ch, p, cs, caseSensitive != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_WaitForChannelMessageW")]
    static int WaitForChannelMessage(IntPtr h, int ms) => H.Int<SshObj>(h, o => o.WaitForChannelMessage(ms));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_WaitForChannelMessageAsyncW")]
    static IntPtr WaitForChannelMessageAsync(IntPtr h, int ms) => Tasks.Async<SshObj>(h, o => o.WaitForChannelMessage(ms));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_GetReceivedDataW")]
    static int GetReceivedData(IntPtr h, int ch, IntPtr outBytes) => H.Bytes<SshObj>(h, outBytes, o => o.Take(ch, int.MaxValue, false));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_GetReceivedDataNW")]
    static int GetReceivedDataN(IntPtr h, int ch, int max, IntPtr outBytes) => H.Bytes<SshObj>(h, outBytes, o => o.Take(ch, max, false));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_GetReceivedStderrW")]
    static int GetReceivedStderr(IntPtr h, int ch, IntPtr outBytes) => H.Bytes<SshObj>(h, outBytes, o => o.Take(ch, int.MaxValue, true));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_GetReceivedNumBytesW")]
    static int GetReceivedNumBytes(IntPtr h, int ch) => H.Int<SshObj>(h, o => o.Take(ch, int.MaxValue, false, true).Length);

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getReceivedTextW")]
    static IntPtr GetReceivedText(IntPtr h, int ch, IntPtr charset) => H.Str<SshObj>(h, o => o.Text(o.Take(ch, int.MaxValue, false), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_peekReceivedTextW")]
    static IntPtr PeekReceivedText(IntPtr h, int ch, IntPtr charset) => H.Str<SshObj>(h, o => o.Text(o.Take(ch, int.MaxValue, false, true), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getReceivedStderrTextW")]
    static IntPtr GetReceivedStderrText(IntPtr h, int ch, IntPtr charset) => H.Str<SshObj>(h, o => o.Text(o.Take(ch, int.MaxValue, true), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_getReceivedTextSW")]
    static IntPtr GetReceivedTextS(IntPtr h, int ch, IntPtr substr, IntPtr charset) => H.Str<SshObj>(h, o => o.TakeTextTo(ch, H.S(substr), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_quickCommandW")]
    static IntPtr QuickCommand(IntPtr h, IntPtr command, IntPtr charset) => H.Str<SshObj>(h, o => o.QuickCommand(H.S(command), H.S(charset)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_QuickCommandAsyncW")]
    static IntPtr QuickCommandAsync(IntPtr h, IntPtr command, IntPtr charset)
    {
        string c = H.S(command), cs = H.S(charset);
        return Tasks.Async<SshObj>(h, o => o.QuickCommand(c, cs));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_QuickCmdSendW")]
    static int QuickCmdSend(IntPtr h, IntPtr command) => H.Int<SshObj>(h, o => o.QuickCmdSend(H.S(command)));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_QuickCmdSendAsyncW")]
    static IntPtr QuickCmdSendAsync(IntPtr h, IntPtr command)
    {
        string c = H.S(command);
        return Tasks.Async<SshObj>(h, o => o.QuickCmdSend(c));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_QuickCmdCheckW")]
    static int QuickCmdCheck(IntPtr h, int ms) => H.Int<SshObj>(h, o => o.QuickCmdCheck(ms));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_QuickCmdCheckAsyncW")]
    static IntPtr QuickCmdCheckAsync(IntPtr h, int ms) => Tasks.Async<SshObj>(h, o => o.QuickCmdCheck(ms));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_QuickShellW")]
    static int QuickShell(IntPtr h) => H.Int<SshObj>(h, o => o.QuickShell());

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_QuickShellAsyncW")]
    static IntPtr QuickShellAsync(IntPtr h) => Tasks.Async<SshObj>(h, o => o.QuickShell());

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ReKeyW")]
    static int ReKey(IntPtr h) => H.Run<SshObj>(h, o => NoReKey(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_ReKeyAsyncW")]
    static IntPtr ReKeyAsync(IntPtr h) => Tasks.Async<SshObj>(h, o => NoReKey(o));

    /// <summary>
    /// Always fails in this stub; the native library starts a new key exchange on the open
    /// connection.
    /// </summary>
    static bool NoReKey(SshObj o) => o.Fail("ReKey: SSH.NET starts no key re-exchange on request.");

    /// <summary>SendIgnore: SSH.NET's keep-alive is an SSH_MSG_IGNORE message.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendIgnoreW")]
    static int SendIgnore(IntPtr h) => H.Run<SshObj>(h, o => SendIgnore(o));

    [UnmanagedCallersOnly(EntryPoint = "CkSshU_SendIgnoreAsyncW")]
    static IntPtr SendIgnoreAsync(IntPtr h) => Tasks.Async<SshObj>(h, o => SendIgnore(o));

    static bool SendIgnore(SshObj o)
    {
        if (!o.SessionConnected) return o.Fail("Not connected.");
        o.Client.SendKeepAlive();
        return true;
    }
}
