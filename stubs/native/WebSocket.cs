// Part of the stand-in for the native library: WebSocket.
// RFC 6455 client frames over the connection of a Rest object whose GET did the opening handshake.
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace StandIn;

public class WebSocketObj : CkObj
{
    public RestObj Rest;
    public string Key = "", CloseReason = "", FrameOpcode = "";
    public bool CloseAutoRespond = true, PingAutoRespond = true, PongAutoConsume = true;
    public bool CloseReceived, CloseSent, FinalFrame, NeedSendPong, PongConsumed, Handshaken;
    public int CloseStatusCode, FrameOpcodeInt, IdleTimeoutMs = 30000;
    /// <summary>0 none, 1 read timed out, 2 aborted, 3 connection lost, 4 protocol error (bad frame), 5 not connected.</summary>
    public int ReadFrameFailReason;
    public byte[] FrameData = Array.Empty<byte>();
    byte[] pingData = Array.Empty<byte>();
    /// <summary>True while a message sent with final false on this connection awaits its last frame.</summary>
    bool inMessage;

    public Stream Conn => Rest?.Conn;

    public bool Connected => Conn != null && (Rest.Client == null || Rest.Client.Connected);

    /// <summary>The Sec-WebSocket-Accept value that a server must answer for a key (RFC 6455 section 4.2.2).</summary>
    public static string AcceptFor(string key) => Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));

    public bool AddClientHeaders()
    {
        if (Rest == null) return Fail("Call UseConnection(rest) first.");
        Key = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
        Rest.AddHeader("Upgrade", "websocket");
        Rest.AddHeader("Connection", "Upgrade");
        Rest.AddHeader("Sec-WebSocket-Key", Key);
        Rest.AddHeader("Sec-WebSocket-Version", "13");
        return true;
    }

    public bool Validate()
    {
        HttpResponse r = Rest?.Response;
        if (r == null) return Fail("No handshake response: send the GET through the Rest object first.");
        if (r.Status != 101) return Fail("The server answered " + r.Status + " " + r.StatusText + ", not 101 Switching Protocols.");
        if (!(r.Get("Upgrade") ?? "").Equals("websocket", StringComparison.OrdinalIgnoreCase)) return Fail("The response has no Upgrade: websocket header.");
        if (r.Get("Sec-WebSocket-Accept") != AcceptFor(Key)) return Fail("Sec-WebSocket-Accept does not match the key sent.");
        foreach (string h in new[] { "Upgrade", "Connection", "Sec-WebSocket-Key", "Sec-WebSocket-Version" }) Rest.RemoveHeader(h);
        Handshaken = true;
        inMessage = false;
        return true;
    }

    /// <summary>Writes one masked client frame; a data frame after the first of an unfinished message goes as a continuation (opcode 0).</summary>
    public bool Send(int opcode, byte[] payload, bool fin)
    {
        if (!Connected) return Fail("Not connected.");
        if (opcode < 8) { if (inMessage) opcode = 0; inMessage = !fin; }
        MemoryStream f = new MemoryStream();
        f.WriteByte((byte)((fin ? 0x80 : 0) | opcode));
        if (payload.Length < 126) f.WriteByte((byte)(0x80 | payload.Length));
        else if (payload.Length <= 0xFFFF) { f.WriteByte(0x80 | 126); f.WriteByte((byte)(payload.Length >> 8)); f.WriteByte((byte)payload.Length); }
        else { f.WriteByte(0x80 | 127); for (int i = 7; i >= 0; i--) f.WriteByte((byte)((long)payload.Length >> (8 * i))); }
        byte[] mask = RandomNumberGenerator.GetBytes(4);
        f.Write(mask);
        for (int i = 0; i < payload.Length; i++) f.WriteByte((byte)(payload[i] ^ mask[i % 4]));
        Conn.Write(f.ToArray());
        Conn.Flush();
        return true;
    }

    void ReadExactly(byte[] buf)
    {
        int got = 0;
        while (got < buf.Length)
        {
            int n = Conn.Read(buf, got, buf.Length - got);
            if (n <= 0) throw new EndOfStreamException("The connection was closed.");
            got += n;
        }
    }

    /// <summary>Reads the next data or close frame; pings are answered and pongs consumed when set so.</summary>
    public bool Read()
    {
        // Nothing in this stub sets reason 2 (aborted), because Read never checks AbortCurrent or
        // an AbortCheck callback. In the library, those can abort a waiting ReadFrame.
        ReadFrameFailReason = 0;
        if (!Connected) { ReadFrameFailReason = 5; return Fail("Not connected."); }
        if (IdleTimeoutMs > 0 && Conn.CanTimeout) Conn.ReadTimeout = IdleTimeoutMs;
        try
        {
            while (true)
            {
                byte[] h = new byte[2];
                ReadExactly(h);
                long len = h[1] & 0x7F;
                if (len == 126) { byte[] e = new byte[2]; ReadExactly(e); len = (e[0] << 8) | e[1]; }
                else if (len == 127) { byte[] e = new byte[8]; ReadExactly(e); len = e.Aggregate(0L, (a, b) => (a << 8) | b); }
                byte[] mask = null;
                if ((h[1] & 0x80) != 0) { mask = new byte[4]; ReadExactly(mask); }
                if (len > int.MaxValue) { ReadFrameFailReason = 4; return Fail("The frame is too large."); }
                byte[] data = new byte[len];
                ReadExactly(data);
                if (mask != null) for (int i = 0; i < data.Length; i++) data[i] ^= mask[i % 4];
                int op = h[0] & 0x0F;
                if (op is not (0 or 1 or 2 or 8 or 9 or 10) || (h[0] & 0x70) != 0) { ReadFrameFailReason = 4; return Fail("Not a valid WebSocket frame (opcode " + op + ")."); }
                if (op == 9 && PingAutoRespond) { Send(10, data, true); continue; }
                if (op == 10 && PongAutoConsume) { PongConsumed = true; continue; }
                FinalFrame = (h[0] & 0x80) != 0;
                FrameOpcodeInt = op;
                FrameOpcode = op switch { 0 => "Continuation", 1 => "Text", 2 => "Binary", 8 => "Close", 9 => "Ping", _ => "Pong" };
                FrameData = data;
                if (op == 9) { NeedSendPong = true; pingData = data; }
                if (op == 8)
                {
                    CloseReceived = true;
                    CloseStatusCode = data.Length >= 2 ? (data[0] << 8) | data[1] : 0;
                    CloseReason = data.Length > 2 ? Encoding.UTF8.GetString(data, 2, data.Length - 2) : "";
                    if (CloseAutoRespond && !CloseSent) Send(8, data.Take(2).ToArray(), true);
                    CloseSent = true;
                }
                return true;
            }
        }
        catch (IOException e) when (e.InnerException is SocketException se && se.SocketErrorCode == SocketError.TimedOut)
        {
            ReadFrameFailReason = 1;
            return Fail("No frame arrived within IdleTimeoutMs.");
        }
        catch (IOException e)
        {
            ReadFrameFailReason = 3;
            return Fail("The connection was lost: " + e.Message);
        }
    }

    public bool SendPong()
    {
        bool ok = Send(10, pingData, true);
        NeedSendPong = false;
        return ok;
    }

    public bool SendClose(bool includeStatus, int status, string reason)
    {
        byte[] r = Encoding.UTF8.GetBytes(reason ?? "");
        byte[] p = includeStatus ? new[] { (byte)(status >> 8), (byte)status }.Concat(r).ToArray() : Array.Empty<byte>();
        CloseSent = true;
        return Send(8, p, true);
    }

    public string Text() => Encoding.UTF8.GetString(FrameData);
}

public static class WebSocketExports
{
    static WebSocketObj W(IntPtr h) => H.Get<WebSocketObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_Create2W")] static IntPtr Create2(int callbackOwned) => H.New(new WebSocketObj());
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_setupReturnedObjCb")] static void SetupReturnedObjCb(IntPtr h) { }
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_DisposeW")] static void Dispose(IntPtr h) => H.Free(h);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_lastErrorTextW")] static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_lastErrorXmlW")] static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_lastErrorHtmlW")] static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getLastMethodSuccessW")] static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_putLastMethodSuccessW")] static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_debugLogFilePathW")] static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_putDebugLogFilePathW")] static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getVerboseLoggingW")] static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_putVerboseLoggingW")] static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_versionW")] static IntPtr Version(IntPtr h) => H.Version(h);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SaveLastErrorW")] static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_uncommonOptionsW")] static IntPtr UncommonOptions(IntPtr h) => H.GetUncommonOptions(h);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_LoadTaskCallerW")] static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<WebSocketObj>(h, task);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_setFnAbortCheckW")] static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_setFnPercentDoneW")] static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_setFnProgressInfoW")] static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_setFnTaskIdCompletedW")] static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_setFnTextDataW")] static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getCloseAutoRespondW")] static int GetCloseAutoRespond(IntPtr h) => H.B(W(h).CloseAutoRespond);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_putCloseAutoRespondW")] static void PutCloseAutoRespond(IntPtr h, int v) => W(h).CloseAutoRespond = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_closeReasonW")] static IntPtr CloseReason(IntPtr h) => W(h).Out(W(h).CloseReason);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getCloseReceivedW")] static int GetCloseReceived(IntPtr h) => H.B(W(h).CloseReceived);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getCloseStatusCodeW")] static int GetCloseStatusCode(IntPtr h) => W(h).CloseStatusCode;
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getFinalFrameW")] static int GetFinalFrame(IntPtr h) => H.B(W(h).FinalFrame);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getFrameDataLenW")] static int GetFrameDataLen(IntPtr h) => W(h).FrameData.Length;
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_frameOpcodeW")] static IntPtr FrameOpcode(IntPtr h) => W(h).Out(W(h).FrameOpcode);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getFrameOpcodeIntW")] static int GetFrameOpcodeInt(IntPtr h) => W(h).FrameOpcodeInt;
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getIdleTimeoutMsW")] static int GetIdleTimeoutMs(IntPtr h) => W(h).IdleTimeoutMs;
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_putIdleTimeoutMsW")] static void PutIdleTimeoutMs(IntPtr h, int v) => W(h).IdleTimeoutMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getIsConnectedW")] static int GetIsConnected(IntPtr h) => H.B(W(h).Connected);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getNeedSendPongW")] static int GetNeedSendPong(IntPtr h) => H.B(W(h).NeedSendPong);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getPingAutoRespondW")] static int GetPingAutoRespond(IntPtr h) => H.B(W(h).PingAutoRespond);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_putPingAutoRespondW")] static void PutPingAutoRespond(IntPtr h, int v) => W(h).PingAutoRespond = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getPongAutoConsumeW")] static int GetPongAutoConsume(IntPtr h) => H.B(W(h).PongAutoConsume);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_putPongAutoConsumeW")] static void PutPongAutoConsume(IntPtr h, int v) => W(h).PongAutoConsume = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getPongConsumedW")] static int GetPongConsumed(IntPtr h) => H.B(W(h).PongConsumed);
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getReadFrameFailReasonW")] static int GetReadFrameFailReason(IntPtr h) => W(h).ReadFrameFailReason;

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_UseConnectionW")]
    static int UseConnection(IntPtr h, IntPtr rest) => H.Run<WebSocketObj>(h, o =>
    {
        if (H.Get<RestObj>(rest) is not RestObj r) return o.Fail("No Rest object was given.");
        o.Rest = r;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_AddClientHeadersW")]
    static int AddClientHeaders(IntPtr h) => H.Run<WebSocketObj>(h, o => o.AddClientHeaders());

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_ValidateServerHandshakeW")]
    static int ValidateServerHandshake(IntPtr h) => H.Run<WebSocketObj>(h, o => o.Validate());

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_CloseConnectionW")]
    static int CloseConnection(IntPtr h) => H.Run<WebSocketObj>(h, o => { o.Rest?.Close(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_getFrameDataW")]
    static IntPtr GetFrameData(IntPtr h) => H.Str<WebSocketObj>(h, o => o.Text());

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_GetFrameDataBdW")]
    static int GetFrameDataBd(IntPtr h, IntPtr bd) => H.Run<WebSocketObj>(h, o => { H.Get<BinDataObj>(bd).Append(o.FrameData); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_GetFrameDataSbW")]
    static int GetFrameDataSb(IntPtr h, IntPtr sb) => H.Run<WebSocketObj>(h, o => { H.Get<StringBuilderObj>(sb).Text.Append(o.Text()); return true; });

    /// <summary>True when bytes are waiting to be read on the connection.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_PollDataAvailableW")]
    static int PollDataAvailable(IntPtr h) => H.Run<WebSocketObj>(h, o => o.Conn is NetworkStream ns ? ns.DataAvailable : o.Rest?.Client?.Available > 0);

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_ReadFrameW")]
    static int ReadFrame(IntPtr h) => H.Run<WebSocketObj>(h, o => o.Read());

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_ReadFrameAsyncW")]
    static IntPtr ReadFrameAsync(IntPtr h) => Tasks.Async<WebSocketObj>(h, o => o.Read());

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendFrameW")]
    static int SendFrame(IntPtr h, IntPtr text, int final) => H.Run<WebSocketObj>(h, o => o.Send(1, Encoding.UTF8.GetBytes(H.S(text) ?? ""), final != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendFrameAsyncW")]
    static IntPtr SendFrameAsync(IntPtr h, IntPtr text, int final)
    {
        byte[] b = Encoding.UTF8.GetBytes(H.S(text) ?? "");
        return Tasks.Async<WebSocketObj>(h, o => o.Send(1, b, final != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendFrameBdW")]
    static int SendFrameBd(IntPtr h, IntPtr bd, int final) => H.Run<WebSocketObj>(h, o => o.Send(2, H.Get<BinDataObj>(bd).Bytes(), final != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendFrameBdAsyncW")]
    static IntPtr SendFrameBdAsync(IntPtr h, IntPtr bd, int final)
    {
        byte[] b = H.Get<BinDataObj>(bd).Bytes();
        return Tasks.Async<WebSocketObj>(h, o => o.Send(2, b, final != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendFrameSbW")]
    static int SendFrameSb(IntPtr h, IntPtr sb, int final) => H.Run<WebSocketObj>(h, o => o.Send(1, Encoding.UTF8.GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString()), final != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendFrameSbAsyncW")]
    static IntPtr SendFrameSbAsync(IntPtr h, IntPtr sb, int final)
    {
        byte[] b = Encoding.UTF8.GetBytes(H.Get<StringBuilderObj>(sb).Text.ToString());
        return Tasks.Async<WebSocketObj>(h, o => o.Send(1, b, final != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendPingW")]
    static int SendPing(IntPtr h, IntPtr data) => H.Run<WebSocketObj>(h, o => o.Send(9, Encoding.UTF8.GetBytes(H.S(data) ?? ""), true));

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendPingAsyncW")]
    static IntPtr SendPingAsync(IntPtr h, IntPtr data)
    {
        byte[] b = Encoding.UTF8.GetBytes(H.S(data) ?? "");
        return Tasks.Async<WebSocketObj>(h, o => o.Send(9, b, true));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendPongW")]
    static int SendPong(IntPtr h) => H.Run<WebSocketObj>(h, o => o.SendPong());

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendPongAsyncW")]
    static IntPtr SendPongAsync(IntPtr h) => Tasks.Async<WebSocketObj>(h, o => o.SendPong());

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendCloseW")]
    static int SendClose(IntPtr h, int includeStatus, int status, IntPtr reason) => H.Run<WebSocketObj>(h, o => o.SendClose(includeStatus != 0, status, H.S(reason)));

    [UnmanagedCallersOnly(EntryPoint = "CkWebSocketU_SendCloseAsyncW")]
    static IntPtr SendCloseAsync(IntPtr h, int includeStatus, int status, IntPtr reason)
    {
        string r = H.S(reason);
        return Tasks.Async<WebSocketObj>(h, o => o.SendClose(includeStatus != 0, status, r));
    }
}
