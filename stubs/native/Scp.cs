// Part of the stand-in for the native library: Scp.
// SCP through SSH.NET's ScpClient, on a session built from the connection info of an authenticated Ssh object (UseSsh).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Renci.SshNet;

namespace StandIn;

public class ScpObj : CkObj
{
    public SshObj Ssh;
    public int PercentDoneScale = 100;
    /// <summary>
    /// SendEnv is stored and returned but never sent, so no SCP session here sets environment
    /// variables, unlike the native library, which sends them to the server with each upload and
    /// download.
    /// </summary>
    public string SendEnv = "", SyncedFiles = "", SyncMustMatch = "", SyncMustMatchDir = "", SyncMustNotMatch = "", SyncMustNotMatchDir = "";
    public string UnixPermOverride = "";

    /// <summary>Runs f on a new SCP session with the Ssh object's host, port, user and credentials.</summary>
    public T With<T>(Func<ScpClient, T> f)
    {
        // Every call opens its own SSH connection with the Ssh object's host, login and
        // credentials, so the server sees a second login; the native library runs SCP as a channel
        // over the Ssh object's existing connection.
        if (Ssh?.Info == null || !Ssh.SessionConnected) throw new InvalidOperationException("No SSH connection: call UseSsh with a connected, authenticated Ssh object.");
        using ScpClient c = new ScpClient(Ssh.Info);
        c.Connect();
        return f(c);
    }

    public bool Upload(string remote, byte[] data)
    {
        With(c =>
        {
            c.Upload(new MemoryStream(data), remote);
            return true;
        });
        return Perm(remote);
    }

    public byte[] Download(string remote) => With(c =>
    {
        MemoryStream ms = new MemoryStream();
        c.Download(remote, ms);
        return ms.ToArray();
    });

    public bool UploadFile(string local, string remote)
    {
        With(c =>
        {
            c.Upload(new FileInfo(local), remote);
            return true;
        });
        return Perm(remote);
    }

    public bool DownloadFile(string remote, string local) => With(c =>
    {
        c.Download(remote, new FileInfo(local));
        return true;
    });

    /// <summary>UnixPermOverride (octal, e.g. "0644"): the uploaded file's mode is set to it through the SSH connection.</summary>
    bool Perm(string remote)
    {
        // The mode is set by a separate chmod command after the upload has finished, so until then
        // the file has the mode the server gave it; the native library sends the mode with the
        // file in the SCP upload itself.
        if (UnixPermOverride == "") return true;
        Convert.ToInt32(UnixPermOverride, 8);
        using SshCommand c = Ssh.Client.CreateCommand("chmod " + UnixPermOverride + " '" + remote.Replace("'", "'\\''") + "'");
        c.Execute();
        if (c.ExitStatus != 0) return Fail("UnixPermOverride: chmod failed: " + c.Error);
        return true;
    }

    SftpClient Lister()
    {
        SftpClient s = new SftpClient(Ssh.Info);
        s.Connect();
        return s;
    }

    SyncPatterns Patterns => new SyncPatterns(SyncMustMatch, SyncMustNotMatch, SyncMustMatchDir, SyncMustNotMatchDir);

    /// <summary>SyncTreeUpload: the remote tree is listed over SFTP, files go by SCP (modes as in SFtp).</summary>
    public bool SyncUpload(string local, string remote, int mode, bool recurse)
    {
        With(c => true);
        using SftpClient s = Lister();
        SyncedFiles = string.Join("\r\n", SyncFilter.Upload(s, local, remote, mode, recurse, Patterns, (l, r) => UploadFile(l, r)));
        return true;
    }

    public bool SyncDownload(string remote, string local, int mode, bool recurse)
    {
        With(c => true);
        using SftpClient s = Lister();
        SyncedFiles = string.Join("\r\n", SyncFilter.Download(s, remote, local, mode, recurse, true, Patterns, (r, l) => DownloadFile(r, l)));
        return true;
    }
}

public static class ScpExports
{
    static ScpObj O(IntPtr h) => H.Get<ScpObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_Create2W")]
    static IntPtr Create(int callbackOwned) => H.New(new ScpObj());

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_setupReturnedObjCb")]
    static void SetupReturnedObjCb(IntPtr h) { }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_getAbortCurrentW")]
    static int GetAbortCurrent(IntPtr h) => H.GetAbortCurrent(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putAbortCurrentW")]
    static void PutAbortCurrent(IntPtr h, int v) => H.PutAbortCurrent(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_getHeartbeatMsW")]
    static int GetHeartbeatMs(IntPtr h) => H.GetHeartbeatMs(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putHeartbeatMsW")]
    static void PutHeartbeatMs(IntPtr h, int v) => H.PutHeartbeatMs(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.ErrorText(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_getPercentDoneScaleW")]
    static int GetPercentDoneScale(IntPtr h) => H.Get<ScpObj>(h).PercentDoneScale;

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putPercentDoneScaleW")]
    static void PutPercentDoneScale(IntPtr h, int v) => H.Get<ScpObj>(h).PercentDoneScale = v;

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_sendEnvW")]
    static IntPtr GetSendEnv(IntPtr h) => H.Get<ScpObj>(h).Out(H.Get<ScpObj>(h).SendEnv);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putSendEnvW")]
    static void PutSendEnv(IntPtr h, IntPtr v) => H.Get<ScpObj>(h).SendEnv = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_syncedFilesW")]
    static IntPtr GetSyncedFiles(IntPtr h) => H.Get<ScpObj>(h).Out(H.Get<ScpObj>(h).SyncedFiles);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putSyncedFilesW")]
    static void PutSyncedFiles(IntPtr h, IntPtr v) => H.Get<ScpObj>(h).SyncedFiles = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_syncMustMatchW")]
    static IntPtr GetSyncMustMatch(IntPtr h) => H.Get<ScpObj>(h).Out(H.Get<ScpObj>(h).SyncMustMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putSyncMustMatchW")]
    static void PutSyncMustMatch(IntPtr h, IntPtr v) => H.Get<ScpObj>(h).SyncMustMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_syncMustMatchDirW")]
    static IntPtr GetSyncMustMatchDir(IntPtr h) => H.Get<ScpObj>(h).Out(H.Get<ScpObj>(h).SyncMustMatchDir);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putSyncMustMatchDirW")]
    static void PutSyncMustMatchDir(IntPtr h, IntPtr v) => H.Get<ScpObj>(h).SyncMustMatchDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_syncMustNotMatchW")]
    static IntPtr GetSyncMustNotMatch(IntPtr h) => H.Get<ScpObj>(h).Out(H.Get<ScpObj>(h).SyncMustNotMatch);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putSyncMustNotMatchW")]
    static void PutSyncMustNotMatch(IntPtr h, IntPtr v) => H.Get<ScpObj>(h).SyncMustNotMatch = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_syncMustNotMatchDirW")]
    static IntPtr GetSyncMustNotMatchDir(IntPtr h) => H.Get<ScpObj>(h).Out(H.Get<ScpObj>(h).SyncMustNotMatchDir);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putSyncMustNotMatchDirW")]
    static void PutSyncMustNotMatchDir(IntPtr h, IntPtr v) => H.Get<ScpObj>(h).SyncMustNotMatchDir = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_uncommonOptionsW")]
    static IntPtr GetUncommonOptions(IntPtr h) => H.GetUncommonOptions(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putUncommonOptionsW")]
    static void PutUncommonOptions(IntPtr h, IntPtr v) => H.PutUncommonOptions(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_unixPermOverrideW")]
    static IntPtr GetUnixPermOverride(IntPtr h) => H.Get<ScpObj>(h).Out(H.Get<ScpObj>(h).UnixPermOverride);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putUnixPermOverrideW")]
    static void PutUnixPermOverride(IntPtr h, IntPtr v) => H.Get<ScpObj>(h).UnixPermOverride = H.S(v) ?? "";

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_LoadTaskCallerW")]
    static int LoadTaskCaller(IntPtr h, IntPtr task) => H.LoadTaskCaller<ScpObj>(h, task);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_setFnAbortCheckW")]
    static void SetFnAbortCheck(IntPtr h, IntPtr fn) => H.SetCallback(h, "AbortCheck", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_setFnPercentDoneW")]
    static void SetFnPercentDone(IntPtr h, IntPtr fn) => H.SetCallback(h, "PercentDone", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_setFnProgressInfoW")]
    static void SetFnProgressInfo(IntPtr h, IntPtr fn) => H.SetCallback(h, "ProgressInfo", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_setFnTaskIdCompletedW")]
    static void SetFnTaskIdCompleted(IntPtr h, IntPtr fn) => H.SetCallback(h, "TaskIdCompleted", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_setFnTextDataW")]
    static void SetFnTextData(IntPtr h, IntPtr fn) => H.SetCallback(h, "TextData", fn);

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadStringW")]
    static int UploadString(IntPtr h, IntPtr remote, IntPtr text, IntPtr charset) =>
        H.Run<ScpObj>(h, o => o.Upload(H.S(remote), Enc.Charset(H.S(charset)).GetBytes(H.S(text) ?? "")));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadStringAsyncW")]
    static IntPtr UploadStringAsync(IntPtr h, IntPtr remote, IntPtr text, IntPtr charset)
    {
        string remoteS = H.S(remote);
        string textS = H.S(text);
        string charsetS = H.S(charset);
        return Tasks.Async<ScpObj>(h, o => o.Upload(remoteS, Enc.Charset(charsetS).GetBytes(textS ?? "")));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_downloadStringW")]
    static IntPtr DownloadString(IntPtr h, IntPtr remote, IntPtr charset) =>
        H.Str<ScpObj>(h, o => Enc.Charset(H.S(charset)).GetString(o.Download(H.S(remote))));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_DownloadStringAsyncW")]
    static IntPtr DownloadStringAsync(IntPtr h, IntPtr remote, IntPtr charset)
    {
        string remoteS = H.S(remote);
        string charsetS = H.S(charset);
        return Tasks.Async<ScpObj>(h, o => Enc.Charset(charsetS).GetString(o.Download(remoteS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadBinaryW")]
    static int UploadBinary(IntPtr h, IntPtr remote, IntPtr data) => H.Run<ScpObj>(h, o => o.Upload(H.S(remote), H.In(data)));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadBinaryAsyncW")]
    static IntPtr UploadBinaryAsync(IntPtr h, IntPtr remote, IntPtr data)
    {
        string remoteS = H.S(remote);
        byte[] dataB = (byte[])H.In(data).Clone();
        return Tasks.Async<ScpObj>(h, o => o.Upload(remoteS, dataB));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_DownloadBinaryW")]
    static int DownloadBinary(IntPtr h, IntPtr remote, IntPtr outBytes) => H.Bytes<ScpObj>(h, outBytes, o => o.Download(H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_DownloadBinaryAsyncW")]
    static IntPtr DownloadBinaryAsync(IntPtr h, IntPtr remote)
    {
        string remoteS = H.S(remote);
        return Tasks.Async<ScpObj>(h, o => o.Download(remoteS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadBinaryEncodedW")]
    static int UploadBinaryEncoded(IntPtr h, IntPtr remote, IntPtr encoded, IntPtr encoding) =>
        H.Run<ScpObj>(h, o => o.Upload(H.S(remote), Enc.Decode(H.S(encoded), H.S(encoding))));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadBinaryEncodedAsyncW")]
    static IntPtr UploadBinaryEncodedAsync(IntPtr h, IntPtr remote, IntPtr encoded, IntPtr encoding)
    {
        string remoteS = H.S(remote);
        string encodedS = H.S(encoded);
        string encodingS = H.S(encoding);
        return Tasks.Async<ScpObj>(h, o => o.Upload(remoteS, Enc.Decode(encodedS, encodingS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_downloadBinaryEncodedW")]
    static IntPtr DownloadBinaryEncoded(IntPtr h, IntPtr remote, IntPtr encoding) => H.Str<ScpObj>(h, o => Enc.Encode(o.Download(H.S(remote)), H.S(encoding)));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_DownloadBinaryEncodedAsyncW")]
    static IntPtr DownloadBinaryEncodedAsync(IntPtr h, IntPtr remote, IntPtr encoding)
    {
        string remoteS = H.S(remote);
        string encodingS = H.S(encoding);
        return Tasks.Async<ScpObj>(h, o => Enc.Encode(o.Download(remoteS), encodingS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadBdW")]
    static int UploadBd(IntPtr h, IntPtr remote, IntPtr bd) => H.Run<ScpObj>(h, o => o.Upload(H.S(remote), H.Get<BinDataObj>(bd).Bytes()));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadBdAsyncW")]
    static IntPtr UploadBdAsync(IntPtr h, IntPtr remote, IntPtr bd)
    {
        string remoteS = H.S(remote);
        return Tasks.Async<ScpObj>(h, o => o.Upload(remoteS, H.Get<BinDataObj>(bd).Bytes()));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_DownloadBdW")]
    static int DownloadBd(IntPtr h, IntPtr remote, IntPtr bd) => H.Run<ScpObj>(h, o => AppendBd(bd, o.Download(H.S(remote))));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_DownloadBdAsyncW")]
    static IntPtr DownloadBdAsync(IntPtr h, IntPtr remote, IntPtr bd)
    {
        string remoteS = H.S(remote);
        return Tasks.Async<ScpObj>(h, o => AppendBd(bd, o.Download(remoteS)));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadFileW")]
    static int UploadFile(IntPtr h, IntPtr local, IntPtr remote) => H.Run<ScpObj>(h, o => o.UploadFile(H.S(local), H.S(remote)));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UploadFileAsyncW")]
    static IntPtr UploadFileAsync(IntPtr h, IntPtr local, IntPtr remote)
    {
        string localS = H.S(local);
        string remoteS = H.S(remote);
        return Tasks.Async<ScpObj>(h, o => o.UploadFile(localS, remoteS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_DownloadFileW")]
    static int DownloadFile(IntPtr h, IntPtr remote, IntPtr local) => H.Run<ScpObj>(h, o => o.DownloadFile(H.S(remote), H.S(local)));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_DownloadFileAsyncW")]
    static IntPtr DownloadFileAsync(IntPtr h, IntPtr remote, IntPtr local)
    {
        string remoteS = H.S(remote);
        string localS = H.S(local);
        return Tasks.Async<ScpObj>(h, o => o.DownloadFile(remoteS, localS));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_SyncTreeUploadW")]
    static int SyncTreeUpload(IntPtr h, IntPtr local, IntPtr remote, int mode, int recurse) =>
        H.Run<ScpObj>(h, o => o.SyncUpload(H.S(local), H.S(remote), mode, recurse != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_SyncTreeUploadAsyncW")]
    static IntPtr SyncTreeUploadAsync(IntPtr h, IntPtr local, IntPtr remote, int mode, int recurse)
    {
        string localS = H.S(local);
        string remoteS = H.S(remote);
        return Tasks.Async<ScpObj>(h, o => o.SyncUpload(localS, remoteS, mode, recurse != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_SyncTreeDownloadW")]
    static int SyncTreeDownload(IntPtr h, IntPtr remote, IntPtr local, int mode, int recurse) =>
        H.Run<ScpObj>(h, o => o.SyncDownload(H.S(remote), H.S(local), mode, recurse != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_SyncTreeDownloadAsyncW")]
    static IntPtr SyncTreeDownloadAsync(IntPtr h, IntPtr remote, IntPtr local, int mode, int recurse)
    {
        string remoteS = H.S(remote);
        string localS = H.S(local);
        return Tasks.Async<ScpObj>(h, o => o.SyncDownload(remoteS, localS, mode, recurse != 0));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkScpU_UseSshW")]
    static int UseSsh(IntPtr h, IntPtr ssh) => H.Run<ScpObj>(h, o =>
    {
        SshObj s = H.Get<SshObj>(ssh);
        if (s?.Info == null || !s.SessionConnected) return o.Fail("UseSsh: the Ssh object is not connected and authenticated.");
        o.Ssh = s;
        return true;
    });

    static bool AppendBd(IntPtr bd, byte[] data)
    {
        H.Get<BinDataObj>(bd).Append(data);
        return true;
    }
}
