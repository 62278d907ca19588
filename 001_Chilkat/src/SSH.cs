using System;
using System.Runtime.InteropServices;

namespace Chilkat {

    /// <summary>
    /// The secure shell protocol.
    /// </summary>
    public class Ssh : Chilkat.CkObject
    {
        /// <summary>
        /// Handle to the native SSH object. Every member passes it to the native library as-is.
        /// After disposeUnmanaged runs it is IntPtr.Zero.
        /// </summary>
        private IntPtr m_pObj;
        /// <summary>
        /// Tells whether this instance still owns the native object and must release it. Both
        /// constructors set it, so every instance owns its handle.
        /// </summary>
        private bool m_needDisposal = false;
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;

        //  Constructors
        public Ssh() 
        {
            // Creates the native object. The argument fills the bCallbackOwned parameter of the
            // native create call.
            m_pObj = CkSshU_Create2W(1);
            // Ownership is recorded only after the native object exists, so disposeUnmanaged never
            // runs for a handle this constructor did not assign.
            m_needDisposal = true;
        }

        /// <summary>
        /// Wraps a handle returned by another native call. The wrapper takes ownership of it and
        /// disposes it later, so the same handle must not be wrapped twice or disposed elsewhere.
        /// </summary>
        public Ssh(IntPtr pObj) 
        {
            // The handle is stored unchanged. A zero handle is not rejected here.
            m_pObj = pObj;
            m_needDisposal = true;
            // Registers the native callback hook for an object this wrapper did not create itself.
            CkSshU_setupReturnedObjCb(m_pObj);
        }

        /// <summary>
        /// Called when the managed mirror object disposes.  It disposes the unmanaged object referenced
        /// by *this.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // The flag makes disposal run at most once. An explicit dispose followed by the
            // finalizer, or two explicit calls, release the native object only one time.
            if (m_needDisposal)
            {
                // The flag is cleared and the field zeroed before the native release. Any later
                // call therefore sees a disposed object and never reaches the same pointer again.
                m_needDisposal = false;
                // The handle is copied to a local so the field can be zeroed before the native
                // dispose call.
                IntPtr globalRefToDispose = m_pObj;
                // From here on getImpl returns IntPtr.Zero, and every property or method passes a
                // zero handle.
                m_pObj = IntPtr.Zero;
                // This releases the native object. The handle must not be used afterwards, which
                // is why it was already removed from the field.
                CkSshU_DisposeW(globalRefToDispose);
            }
        }

        /// <summary>
        /// Called by the garbage collector when it reclaims the managed mirror object.
        /// </summary>
        ~Ssh()
        {
            // The finalizer runs on the finalizer thread, so disposal can happen there when the
            // application never disposed the object. The flag check inside keeps this from
            // releasing the object a second time.
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the pointer to the unmanaged object referenced internally.
        /// Will be IntPtr.Zero if the object doesn't exist.
        /// </summary>
        public IntPtr getImpl()
        {
            // Other wrappers pass this value straight to the native library, for example when this
            // object is the ssh argument of ConnectThroughSsh. Once this object is disposed, they
            // receive IntPtr.Zero.
            return m_pObj;
        }

        
        //  ----------------------
        // BEGIN PUBLIC INTERFACE
        //  ----------------------
        
        //  ***** Type declarations for callbacks

        //  Type declarations for event callback methods.

        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

        /// <summary>
        /// Sets the callback through which the application can request that
        /// the current method be aborted.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // The delegate is handed to the native side and kept in a field for as long as it stays
            // registered, because the garbage collector can reclaim a delegate that only native code
            // refers to.
            m_abortCheckCb = callbackObj;
            CkSshU_setFnAbortCheckW(m_pObj,callbackObj);
        }
        
        /// <summary>
        /// The percentage is marshalled as a 4-byte integer. The abort flag is an out parameter
        /// marshalled as a 4-byte Win32 BOOL, and setting it to true asks the running method to
        /// stop.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

        /// <summary>
        /// Sets the callback that receives the percentage completed (0 to 100)
        /// of the current method.
        /// </summary>
        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkSshU_setFnPercentDoneW(m_pObj,callbackObj);
        }
        
        /// <summary>
        /// Both strings arrive as UTF-16 pointers and are marshalled into managed strings for each
        /// call.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

        /// <summary>
        /// Sets the callback that receives progress information as
        /// name/value pairs.
        /// </summary>
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkSshU_setFnProgressInfoW(m_pObj,callbackObj);
        }
        
        /// <summary>
        /// The task id is passed as a plain int with default marshalling.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);

        /// <summary>
        /// Sets the callback that is called with the id of an asynchronous
        /// task when that task completes.
        /// </summary>
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkSshU_setFnTaskIdCompletedW(m_pObj,callbackObj);
        }
        
        /// <summary>
        /// The text arrives as a UTF-16 pointer and is marshalled into a managed string.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

        /// <summary>
        /// Sets the callback that receives text data.
        /// </summary>
        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkSshU_setFnTextDataW(m_pObj,callbackObj);
        }

        //  ***** Public Properties

        /// <summary>
        /// Setting this property to true causes the currently running method
        /// to abort.
        /// </summary>
        public bool AbortCurrent {
            // The native side stores booleans as integers, so any nonzero value reads as true. The
            // setter always writes exactly 1 or 0.
            get { return (CkSshU_getAbortCurrentW(m_pObj) == 0) ? false : true; }
            set { CkSshU_putAbortCurrentW(m_pObj,(value == true) ? 1 : 0); }
        }


        /// <summary>
        /// The reason code for the last authentication failure.
        /// </summary>
        public int AuthFailReason {
            // This is the raw native reason code, returned without translation.
            get { return CkSshU_getAuthFailReasonW(m_pObj); }
        }


        public bool CaretControl {
            // Any nonzero native value reads as true.
            get { return (CkSshU_getCaretControlW(m_pObj) == 0) ? false : true; }
            // The setter writes 1 for true and 0 for false.
            set { CkSshU_putCaretControlW(m_pObj,(value == true) ? 1 : 0); }
        }


        /// <summary>
        /// The channel open failure code.
        /// </summary>
        public int ChannelOpenFailCode {
            // This is the raw native failure code, returned without translation.
            get { return CkSshU_getChannelOpenFailCodeW(m_pObj); }
        }

        /// <summary>
        /// The text of the channel open failure reason.
        /// </summary>
        public string ChannelOpenFailReason {
            // The native call returns a string pointer, and ckFromUni converts it into a managed
            // string.
            get { return ckFromUni(CkSshU_channelOpenFailReasonW(m_pObj)); }
        }

        /// <summary>
        /// The client identifier sent to the server.
        /// </summary>
        public string ClientIdentifier {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_clientIdentifierW(m_pObj)); }
            // The setter marshals the value as UTF-16, because every import in this class uses
            // CharSet.Unicode.
            set { CkSshU_putClientIdentifierW(m_pObj,value); }
        }


        /// <summary>
        /// The client's outbound IP address. This property can be applied
        /// prior to making a connection to cause the connection to always
        /// come from a certain client IP address.
        /// </summary>
        public string ClientIpAddress {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_clientIpAddressW(m_pObj)); }
            // This must be set before Connect to take effect on that connection.
            set { CkSshU_putClientIpAddressW(m_pObj,value); }
        }


        /// <summary>
        /// The client's outbound port number. This property can be applied
        /// prior to making a connection to cause the connection to always
        /// come from a certain client port.
        /// </summary>
        public int ClientPort {
            // The value is read as an int with no range check on the managed side.
            get { return CkSshU_getClientPortW(m_pObj); }
            // This must be set before Connect to take effect. The value is passed on without range
            // checking.
            set { CkSshU_putClientPortW(m_pObj,value); }
        }


        /// <summary>
        /// Specifies the number of milliseconds to wait when connecting
        /// before giving up and failing.
        /// </summary>
        public int ConnectTimeoutMs {
            // The value is in milliseconds, for example 5000 means five seconds.
            get { return CkSshU_getConnectTimeoutMsW(m_pObj); }
            // The value is passed unchanged. This wrapper does no validation.
            set { CkSshU_putConnectTimeoutMsW(m_pObj,value); }
        }


        /// <summary>
        /// Specifies the path where debug log files are created.
        /// </summary>
        public string DebugLogFilePath {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_debugLogFilePathW(m_pObj)); }
            // The path is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putDebugLogFilePathW(m_pObj,value); }
        }


        /// <summary>
        /// Specifies the disconnect reason code, as sent by the remote
        /// server.
        /// </summary>
        public int DisconnectCode {
            // This is the raw code sent by the remote server, returned without translation.
            get { return CkSshU_getDisconnectCodeW(m_pObj); }
        }

        /// <summary>
        /// The text of the remote server disconnect reason.
        /// </summary>
        public string DisconnectReason {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_disconnectReasonW(m_pObj)); }
        }


        /// <summary>
        /// True to enable protocol-level compression between the client and
        /// SSH server.
        /// </summary>
        public bool EnableCompression {
            // Any nonzero native value reads as true.
            get { return (CkSshU_getEnableCompressionW(m_pObj) == 0) ? false : true; }
            // The setter writes 1 for true and 0 for false.
            set { CkSshU_putEnableCompressionW(m_pObj,(value == true) ? 1 : 0); }
        }


        /// <summary>
        /// If set, the client proposes to the server a priority order for
        /// the symmetric protocol cipher.
        /// </summary>
        public string ForceCipher {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_forceCipherW(m_pObj)); }
            // The value is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putForceCipherW(m_pObj,value); }
        }


        /// <summary>
        /// If greater than 0, indicates the heartbeat in milliseconds.
        /// </summary>
        public int HeartbeatMs {
            // The value is in milliseconds; values of 0 or below mean no heartbeat.
            get { return CkSshU_getHeartbeatMsW(m_pObj); }
            // The value is passed unchanged, so negative numbers reach the native side as they
            // are.
            set { CkSshU_putHeartbeatMsW(m_pObj,value); }
        }


        /// <summary>
        /// Specifies the preferred host key algorithm.
        /// </summary>
        public string HostKeyAlg {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_hostKeyAlgW(m_pObj)); }
            // The value is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putHostKeyAlgW(m_pObj,value); }
        }


        /// <summary>
        /// The fingerprint for the server's (host) public key, as received
        /// from the server.
        /// </summary>
        public string HostKeyFingerprint {
            // This is read-only and is filled by the native side from the server's host key.
            get { return ckFromUni(CkSshU_hostKeyFingerprintW(m_pObj)); }
        }


        /// <summary>
        /// The auth method to be used for HTTP proxy connections, such as
        /// "Basic" or "NTLM".
        /// </summary>
        public string HttpProxyAuthMethod {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_httpProxyAuthMethodW(m_pObj)); }
            // The value is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putHttpProxyAuthMethodW(m_pObj,value); }
        }

        /// <summary>
        /// The NTLM domain for HTTP proxy authentication.
        /// </summary>
        public string HttpProxyDomain {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_httpProxyDomainW(m_pObj)); }
            // The value is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putHttpProxyDomainW(m_pObj,value); }
        }

        /// <summary>
        /// The hostname of an HTTP proxy server.
        /// </summary>
        public string HttpProxyHostname {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_httpProxyHostnameW(m_pObj)); }
            // The value is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putHttpProxyHostnameW(m_pObj,value); }
        }

        /// <summary>
        /// The password for HTTP proxy authentication.
        /// </summary>
        public string HttpProxyPassword {
            // The stored proxy password is read back as a managed string.
            get { return ckFromUni(CkSshU_httpProxyPasswordW(m_pObj)); }
            // The password is marshalled as an ordinary UTF-16 string.
            set { CkSshU_putHttpProxyPasswordW(m_pObj,value); }
        }


        /// <summary>
        /// The port number of an HTTP proxy server.
        /// </summary>
        public int HttpProxyPort {
            // The value is read as an int with no range check on the managed side.
            get { return CkSshU_getHttpProxyPortW(m_pObj); }
            // The value is passed unchanged. This wrapper does no range check.
            set { CkSshU_putHttpProxyPortW(m_pObj,value); }
        }

        /// <summary>
        /// The login for an HTTP proxy server.
        /// </summary>
        public string HttpProxyUsername {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_httpProxyUsernameW(m_pObj)); }
            // The value is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putHttpProxyUsernameW(m_pObj,value); }
        }


        /// <summary>
        /// Specifies the idle timeout in milliseconds for methods waiting
        /// for channel input data.
        /// </summary>
        public int IdleTimeoutMs {
            // The value is in milliseconds.
            get { return CkSshU_getIdleTimeoutMsW(m_pObj); }
            // The value is passed unchanged.
            set { CkSshU_putIdleTimeoutMsW(m_pObj,value); }
        }


        /// <summary>
        ///  True if connected, otherwise false.
        /// </summary>
        public bool IsConnected {
            // This is read-only. Any nonzero native value reads as true.
            get { return (CkSshU_getIsConnectedW(m_pObj) == 0) ? false : true; }
        }


        /// <summary>
        /// If set to true, then the conversation with the ssh server is
        /// saved in an internal log buffer, which is then accessible by the
        /// SessionLog property.
        /// </summary>
        public bool KeepSessionLog {
            // Any nonzero native value reads as true.
            get { return (CkSshU_getKeepSessionLogW(m_pObj) == 0) ? false : true; }
            // The setter writes 1 for true and 0 for false. SessionLog is filled only while this
            // is true.
            set { CkSshU_putKeepSessionLogW(m_pObj,(value == true) ? 1 : 0); }
        }

        /// <summary>
        /// The last error message (if any) in HTML format.
        /// </summary>
        public string LastErrorHtml {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// The last error message (if any) in text format.
        /// </summary>
        public string LastErrorText {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// The last error message (if any) in XML format.
        /// </summary>
        public string LastErrorXml {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_lastErrorXmlW(m_pObj)); }
        }


        /// <summary>
        /// Indicates whether the last method call succeeded or failed.
        /// </summary>
        public bool LastMethodSuccess {
            // Any nonzero native value reads as true.
            get { return (CkSshU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
            // This property is writable, so the caller can reset it before a call.
            set { CkSshU_putLastMethodSuccessW(m_pObj,(value == true) ? 1 : 0); }
        }


        /// <summary>
        /// The maximum size in bytes of an SSH protocol packet that will be
        /// sent or received.
        /// </summary>
        public int MaxPacketSize {
            // The value is in bytes.
            get { return CkSshU_getMaxPacketSizeW(m_pObj); }
            // The value is passed unchanged. This wrapper does no range check.
            set { CkSshU_putMaxPacketSizeW(m_pObj,value); }
        }


        /// <summary>
        /// The number of open channels.
        /// </summary>
        public int NumOpenChannels {
            // This is read-only. It counts the channels the native side currently holds open.
            get { return CkSshU_getNumOpenChannelsW(m_pObj); }
        }


        /// <summary>
        /// True if the remote SSH server has requested a password change.
        /// </summary>
        public bool PasswordChangeRequested {
            // This is read-only. Any nonzero native value reads as true.
            get { return (CkSshU_getPasswordChangeRequestedW(m_pObj) == 0) ? false : true; }
        }


        public bool PreferIpv6 {
            // Any nonzero native value reads as true.
            get { return (CkSshU_getPreferIpv6W(m_pObj) == 0) ? false : true; }
            // The setter writes 1 for true and 0 for false.
            set { CkSshU_putPreferIpv6W(m_pObj,(value == true) ? 1 : 0); }
        }


        /// <summary>
        /// Specifies the time in number of milliseconds to try reading before returning with no data.
        /// </summary>
        public int ReadTimeoutMs {
            // The value is in milliseconds.
            get { return CkSshU_getReadTimeoutMsW(m_pObj); }
            // The value is passed unchanged.
            set { CkSshU_putReadTimeoutMsW(m_pObj,value); }
        }

        /// <summary>
        /// This is the character encoding used to send a reqExec command.
        /// </summary>
        public string ReqExecCharset {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_reqExecCharsetW(m_pObj)); }
            // The charset name is passed unchanged. It affects how SendReqExec encodes the
            // command.
            set { CkSshU_putReqExecCharsetW(m_pObj,value); }
        }


        /// <summary>
        /// The identifier string received from the server when the connection was established.
        /// </summary>
        public string ServerIdentifier {
            // This is read-only and is filled by the native side when the connection is
            // established.
            get { return ckFromUni(CkSshU_serverIdentifierW(m_pObj)); }
        }


        /// <summary>
        /// The session log, a history of the messages between the client
        /// and server, kept when KeepSessionLog is true.
        /// </summary>
        public string SessionLog {
            // This is read-only. It is filled only while KeepSessionLog is true.
            get { return ckFromUni(CkSshU_sessionLogW(m_pObj)); }
        }


        /// <summary>
        /// Specifies the SOCKS proxy server's hostname or IP address for
        /// proxied connections.
        /// </summary>
        public string SocksHostname {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_socksHostnameW(m_pObj)); }
            // The value is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putSocksHostnameW(m_pObj,value); }
        }


        /// <summary>
        /// Specifies the password to be used with SOCKS4 or SOCKS5 proxies.
        /// </summary>
        public string SocksPassword {
            // The stored SOCKS password is read back as a managed string.
            get { return ckFromUni(CkSshU_socksPasswordW(m_pObj)); }
            // The password is marshalled as an ordinary UTF-16 string.
            set { CkSshU_putSocksPasswordW(m_pObj,value); }
        }


        /// <summary>
        /// Specifies the TCP port of the SOCKS proxy.
        /// </summary>
        public int SocksPort {
            // The value is read as an int with no range check on the managed side.
            get { return CkSshU_getSocksPortW(m_pObj); }
            // The value is passed unchanged.
            set { CkSshU_putSocksPortW(m_pObj,value); }
        }


        /// <summary>
        /// Specifies the username to be used with SOCKS4 or SOCKS5 proxies.
        /// </summary>
        public string SocksUsername {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_socksUsernameW(m_pObj)); }
            // The value is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putSocksUsernameW(m_pObj,value); }
        }


        /// <summary>
        /// The SOCKS protocol version (4 or 5).
        /// </summary>
        public int SocksVersion {
            // The value is read as an int.
            get { return CkSshU_getSocksVersionW(m_pObj); }
            // The wrapper does not restrict the value to 4 or 5; any int is passed on.
            set { CkSshU_putSocksVersionW(m_pObj,value); }
        }


        /// <summary>
        /// The socket receive buffer size.
        /// </summary>
        public int SoRcvBuf {
            // The value is read as an int.
            get { return CkSshU_getSoRcvBufW(m_pObj); }
            // The value is passed unchanged.
            set { CkSshU_putSoRcvBufW(m_pObj,value); }
        }


        /// <summary>
        /// The socket send buffer size.
        /// </summary>
        public int SoSndBuf {
            // The value is read as an int.
            get { return CkSshU_getSoSndBufW(m_pObj); }
            // The value is passed unchanged.
            set { CkSshU_putSoSndBufW(m_pObj,value); }
        }


        /// <summary>
        /// If true, then STDERR is redirected to STDOUT. Otherwise, STDOUT
        /// and STDERR are handled independently.
        /// </summary>
        public bool StderrToStdout {
            // Any nonzero native value reads as true.
            get { return (CkSshU_getStderrToStdoutW(m_pObj) == 0) ? false : true; }
            // The setter writes 1 for true and 0 for false.
            set { CkSshU_putStderrToStdoutW(m_pObj,(value == true) ? 1 : 0); }
        }


        /// <summary>
        /// Strips terminal-control escape codes when set to true.
        /// </summary>
        public bool StripColorCodes {
            // Any nonzero native value reads as true.
            get { return (CkSshU_getStripColorCodesW(m_pObj) == 0) ? false : true; }
            // The setter writes 1 for true and 0 for false.
            set { CkSshU_putStripColorCodesW(m_pObj,(value == true) ? 1 : 0); }
        }


        public bool TcpNoDelay {
            // Any nonzero native value reads as true.
            get { return (CkSshU_getTcpNoDelayW(m_pObj) == 0) ? false : true; }
            // The setter writes 1 for true and 0 for false.
            set { CkSshU_putTcpNoDelayW(m_pObj,(value == true) ? 1 : 0); }
        }

        /// <summary>
        /// Specifies comma-separated options that are normally rarely used.
        /// </summary>
        public string UncommonOptions {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_uncommonOptionsW(m_pObj)); }
            // The comma-separated list is passed unchanged. This wrapper does no parsing.
            set { CkSshU_putUncommonOptionsW(m_pObj,value); }
        }


        /// <summary>
        /// The user authentication banner.
        /// </summary>
        public string UserAuthBanner {
            // The getter converts the native string pointer into a managed string.
            get { return ckFromUni(CkSshU_userAuthBannerW(m_pObj)); }
            // The value is marshalled as UTF-16 and passed unchanged.
            set { CkSshU_putUserAuthBannerW(m_pObj,value); }
        }


        /// <summary>
        /// If set to true, then verbose-mode information is logged.
        /// </summary>
        public bool VerboseLogging {
            // Any nonzero native value reads as true.
            get { return (CkSshU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
            // The setter writes 1 for true and 0 for false.
            set { CkSshU_putVerboseLoggingW(m_pObj,(value == true) ? 1 : 0); }
        }


        /// <summary>
        /// Version of the component/library.
        /// </summary>
        public string Version {
            // This is read-only and comes from the native library.
            get { return ckFromUni(CkSshU_versionW(m_pObj)); }
        }


        //  ----------------------
        //  Public Methods
        //  ----------------------

        /// <summary>
        /// Authenticates the user login identified by username with the
        /// private key passed in privateKey.
        /// </summary>
        public bool AuthenticatePk(string username, SshKey privateKey)
        {
            // A null key is sent as IntPtr.Zero rather than throwing here, so the native side
            // decides how a missing key fails. The key object must not be disposed before this
            // call returns.
            int success = CkSshU_AuthenticatePkW(m_pObj,username, (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the AuthenticatePk method with the arguments provided.
        /// </summary>
        public Task AuthenticatePkAsync(string username, SshKey privateKey)
        {
            // A null key is sent as IntPtr.Zero. The returned Task wrapper takes ownership of the
            // native task handle.
            IntPtr retObj = CkSshU_AuthenticatePkAsyncW(m_pObj,username, (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
            // A zero handle means no task was created, and the method then returns null instead of
            // a Task.
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Authenticates the login identified by login and password.
        /// </summary>
        public bool AuthenticatePw(string login, string password)
        {
            // Both strings are marshalled as UTF-16 for the duration of the call.
            int success = CkSshU_AuthenticatePwW(m_pObj,login,password);
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the AuthenticatePw method with the arguments provided.
        /// </summary>
        public Task AuthenticatePwAsync(string login, string password)
        {
            // A zero result handle becomes null. Otherwise a Task wrapper takes ownership of the
            // handle.
            IntPtr retObj = CkSshU_AuthenticatePwAsyncW(m_pObj,login,password);
            // Callers must check for null before using the returned task.
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Authenticates the login identified by username with both a
        /// password and a private key.
        /// </summary>
        public bool AuthenticatePwPk(string username, string password, SshKey privateKey)
        {
            // A null key is sent as IntPtr.Zero.
            int success = CkSshU_AuthenticatePwPkW(m_pObj,username,password, (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the AuthenticatePwPk method with the arguments provided.
        /// </summary>
        public Task AuthenticatePwPkAsync(string username, string password, SshKey privateKey)
        {
            // A null key becomes IntPtr.Zero. A zero result handle becomes null.
            IntPtr retObj = CkSshU_AuthenticatePwPkAsyncW(m_pObj,username,password, (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
            // Otherwise the Task wrapper takes ownership of the returned handle.
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Authenticates the login identified by login and password, both
        /// passed as secure strings.
        /// </summary>
        public bool AuthenticateSecPw(SecureString login, SecureString password)
        {
            // Each null SecureString is sent as IntPtr.Zero; only the native handles of the
            // arguments cross the boundary.
            int success = CkSshU_AuthenticateSecPwW(m_pObj,(login == null) ? System.IntPtr.Zero : login.getImpl(), (password == null) ? System.IntPtr.Zero : password.getImpl());
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the AuthenticateSecPw method with the arguments provided.
        /// </summary>
        public Task AuthenticateSecPwAsync(SecureString login, SecureString password)
        {
            // A null argument is sent as IntPtr.Zero. A zero result handle becomes null.
            IntPtr retObj = CkSshU_AuthenticateSecPwAsyncW(m_pObj,(login == null) ? System.IntPtr.Zero : login.getImpl(), (password == null) ? System.IntPtr.Zero : password.getImpl());
            // Otherwise the Task wrapper takes ownership of the returned handle.
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Authenticates with a secure-string username and password and a
        /// private key.
        /// </summary>
        public bool AuthenticateSecPwPk(SecureString username, SecureString password, SshKey privateKey)
        {
            // Each null argument is sent separately as IntPtr.Zero.
            int success = CkSshU_AuthenticateSecPwPkW(m_pObj,(username == null) ? System.IntPtr.Zero : username.getImpl(), (password == null) ? System.IntPtr.Zero : password.getImpl(), (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the AuthenticateSecPwPk method with the arguments provided.
        /// </summary>
        public Task AuthenticateSecPwPkAsync(SecureString username, SecureString password, SshKey privateKey)
        {
            // A null argument is sent as IntPtr.Zero. A zero result handle becomes null.
            IntPtr retObj = CkSshU_AuthenticateSecPwPkAsyncW(m_pObj,(username == null) ? System.IntPtr.Zero : username.getImpl(), (password == null) ? System.IntPtr.Zero : password.getImpl(), (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
            // Otherwise the Task wrapper takes ownership of the returned handle.
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Returns true if the channel is open, otherwise false.
        /// </summary>
        public bool ChannelIsOpen(int channelNum)
        {
            // The channel number is passed unchanged. Any nonzero native result means the channel
            // is open.
            int success = CkSshU_ChannelIsOpenW(m_pObj,channelNum);
            return (success != 0) ? true : false;
        }


        /// <summary>
        /// Waits for channel input events and returns a status code.
        /// </summary>
        public int ChannelPoll(int channelNum, int pollTimeoutMs)
        {
            // The native status code is returned without interpretation.
            int retVal = CkSshU_ChannelPollW(m_pObj,channelNum,pollTimeoutMs);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelPoll method with the arguments provided.
        /// </summary>
        public Task ChannelPollAsync(int channelNum, int pollTimeoutMs)
        {
            // A zero result handle becomes null. Otherwise the Task wrapper takes ownership of the
            // handle.
            IntPtr retObj = CkSshU_ChannelPollAsyncW(m_pObj,channelNum,pollTimeoutMs);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Reads incoming messages on the channel.
        /// </summary>
        public int ChannelRead(int channelNum)
        {
            // The native status code is returned without interpretation.
            int retVal = CkSshU_ChannelReadW(m_pObj,channelNum);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelRead method with the arguments provided.
        /// </summary>
        public Task ChannelReadAsync(int channelNum)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ChannelReadAsyncW(m_pObj,channelNum);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Reads incoming channel messages, waiting up to pollTimeoutMs.
        /// </summary>
        public int ChannelReadAndPoll(int channelNum, int pollTimeoutMs)
        {
            // The native status code is returned without interpretation.
            int retVal = CkSshU_ChannelReadAndPollW(m_pObj,channelNum,pollTimeoutMs);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelReadAndPoll method with the arguments provided.
        /// </summary>
        public Task ChannelReadAndPollAsync(int channelNum, int pollTimeoutMs)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ChannelReadAndPollAsyncW(m_pObj,channelNum,pollTimeoutMs);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Reads incoming channel messages, waiting up to pollTimeoutMs and
        /// reading at most maxNumBytes bytes.
        /// </summary>
        public int ChannelReadAndPoll2(int channelNum, int pollTimeoutMs, int maxNumBytes)
        {
            // All three ints are passed unchanged. The byte limit is not checked on the managed
            // side.
            int retVal = CkSshU_ChannelReadAndPoll2W(m_pObj,channelNum,pollTimeoutMs,maxNumBytes);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelReadAndPoll2 method with the arguments provided.
        /// </summary>
        public Task ChannelReadAndPoll2Async(int channelNum, int pollTimeoutMs, int maxNumBytes)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ChannelReadAndPoll2AsyncW(m_pObj,channelNum,pollTimeoutMs,maxNumBytes);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Returns true if a channel close message has been received from
        /// the server, otherwise false.
        /// </summary>
        public bool ChannelReceivedClose(int channelNum)
        {
            // Any nonzero native result is true.
            int success = CkSshU_ChannelReceivedCloseW(m_pObj,channelNum);
            return (success != 0) ? true : false;
        }


        /// <summary>
        /// Returns true if an EOF message has been received from the server,
        /// otherwise false.
        /// </summary>
        public bool ChannelReceivedEof(int channelNum)
        {
            // Any nonzero native result is true.
            int success = CkSshU_ChannelReceivedEofW(m_pObj,channelNum);
            return (success != 0) ? true : false;
        }


        /// <summary>
        /// Returns true if an exit status message has been received from the
        /// server, otherwise false.
        /// </summary>
        public bool ChannelReceivedExitStatus(int channelNum)
        {
            // Any nonzero native result is true.
            int success = CkSshU_ChannelReceivedExitStatusW(m_pObj,channelNum);
            return (success != 0) ? true : false;
        }


        /// <summary>
        /// Receives data on a channel until a channel close message is
        /// received.
        /// </summary>
        public bool ChannelReceiveToClose(int channelNum)
        {
            // Any nonzero native result means success.
            int success = CkSshU_ChannelReceiveToCloseW(m_pObj,channelNum);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelReceiveToClose method with the arguments provided.
        /// </summary>
        public Task ChannelReceiveToCloseAsync(int channelNum)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ChannelReceiveToCloseAsyncW(m_pObj,channelNum);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Receives data on the specified channel until matchPattern is
        /// received.
        /// </summary>
        public bool ChannelReceiveUntilMatch(int channelNum, string matchPattern, string charset, bool caseSensitive)
        {
            // The boolean is sent to the native side as 1 or 0.
            int success = CkSshU_ChannelReceiveUntilMatchW(m_pObj,channelNum,matchPattern,charset, (caseSensitive == true) ? 1 : 0);
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelReceiveUntilMatch method with the arguments provided.
        /// </summary>
        public Task ChannelReceiveUntilMatchAsync(int channelNum, string matchPattern, string charset, bool caseSensitive)
        {
            // The boolean is sent as 1 or 0. A zero result handle becomes null.
            IntPtr retObj = CkSshU_ChannelReceiveUntilMatchAsyncW(m_pObj,channelNum,matchPattern,charset, (caseSensitive == true) ? 1 : 0);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Receives data on the specified channel until any of the patterns
        /// in matchPatterns is received.
        /// </summary>
        public bool ChannelReceiveUntilMatchN(int channelNum, StringArray matchPatterns, string charset, bool caseSensitive)
        {
            // A null pattern list is sent as IntPtr.Zero, and the boolean as 1 or 0.
            int success = CkSshU_ChannelReceiveUntilMatchNW(m_pObj,channelNum, (matchPatterns == null) ? System.IntPtr.Zero : matchPatterns.getImpl(),charset, (caseSensitive == true) ? 1 : 0);
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelReceiveUntilMatchN method with the arguments provided.
        /// </summary>
        public Task ChannelReceiveUntilMatchNAsync(int channelNum, StringArray matchPatterns, string charset, bool caseSensitive)
        {
            // A null pattern list is sent as IntPtr.Zero. A zero result handle becomes null.
            IntPtr retObj = CkSshU_ChannelReceiveUntilMatchNAsyncW(m_pObj,channelNum, (matchPatterns == null) ? System.IntPtr.Zero : matchPatterns.getImpl(),charset, (caseSensitive == true) ? 1 : 0);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Releases the resources of a channel.
        /// </summary>
        public void ChannelRelease(int channelNum)
        {
            // Nothing is returned, so a failure cannot be seen from this call.
            CkSshU_ChannelReleaseW(m_pObj,channelNum);
        }


        /// <summary>
        /// Sends a close message on the channel.
        /// </summary>
        public bool ChannelSendClose(int channelNum)
        {
            // Any nonzero native result means success.
            int success = CkSshU_ChannelSendCloseW(m_pObj,channelNum);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelSendClose method with the arguments provided.
        /// </summary>
        public Task ChannelSendCloseAsync(int channelNum)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ChannelSendCloseAsyncW(m_pObj,channelNum);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends data over a channel.
        /// </summary>
        public bool ChannelSendData(int channelNum, byte[] byteData)
        {
            // A temporary native byte container is created to carry the managed bytes across the
            // boundary.
            IntPtr bd_byteData = newCkByteData();
            // The bytes are copied into unmanaged memory attached to the container; pBytes is that
            // block, or IntPtr.Zero when nothing was allocated.
            IntPtr pBytes = ckFromBytes(byteData, bd_byteData);
            // The native call runs while the copy still exists, so the unmanaged block must stay
            // allocated until it returns.
            int success = CkSshU_ChannelSendDataW(m_pObj,channelNum,bd_byteData);
            // The unmanaged copy is freed only after the call, and only when a block was
            // allocated.
            if (pBytes != IntPtr.Zero) Marshal.FreeHGlobal(pBytes);
            // The container is disposed last, after its memory was freed, so neither leaks on this
            // path.
            disposeCkByteData(bd_byteData);
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelSendData method with the arguments provided.
        /// </summary>
        public Task ChannelSendDataAsync(int channelNum, byte[] byteData)
        {
            // The bytes are staged the same way as in ChannelSendData.
            IntPtr bd_byteData = newCkByteData();
            IntPtr pBytes = ckFromBytes(byteData, bd_byteData);
            // The native side gets the container for the task it creates. The managed copies are
            // released right after this call returns.
            IntPtr retObj = CkSshU_ChannelSendDataAsyncW(m_pObj,channelNum,bd_byteData);
            // Only a block that was actually allocated is freed.
            if (pBytes != IntPtr.Zero) Marshal.FreeHGlobal(pBytes);
            disposeCkByteData(bd_byteData);
            // A zero result handle becomes null. Otherwise the Task wrapper takes ownership of the
            // handle.
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends an EOF message.
        /// </summary>
        public bool ChannelSendEof(int channelNum)
        {
            // Any nonzero native result means success.
            int success = CkSshU_ChannelSendEofW(m_pObj,channelNum);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelSendEof method with the arguments provided.
        /// </summary>
        public Task ChannelSendEofAsync(int channelNum)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ChannelSendEofAsyncW(m_pObj,channelNum);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends text over a channel. textData will be sent using the
        /// specified character encoding (charset).
        /// </summary>
        public bool ChannelSendString(int channelNum, string textData, string charset)
        {
            // The text is marshalled as UTF-16. The charset argument tells the native side how to
            // encode it on the wire.
            int success = CkSshU_ChannelSendStringW(m_pObj,channelNum,textData,charset);
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the ChannelSendString method with the arguments provided.
        /// </summary>
        public Task ChannelSendStringAsync(int channelNum, string textData, string charset)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ChannelSendStringAsyncW(m_pObj,channelNum,textData,charset);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Checks the connection.
        /// </summary>
        public bool CheckConnection()
        {
            // Any nonzero native result means success.
            int success = CkSshU_CheckConnectionW(m_pObj);
            return (success != 0) ? true : false;
        }


        /// <summary>
        /// Clears the TTY modes set by SetTtyMode.
        /// </summary>
        public void ClearTtyModes()
        {
            // Nothing is returned from this call.
            CkSshU_ClearTtyModesW(m_pObj);
        }


        /// <summary>
        /// Connects to a remote SSH server. domainName is the domain name or
        /// IP address to connect to.
        /// </summary>
        public bool Connect(string domainName, int port)
        {
            // The host and port are passed unchanged. Settings such as the timeouts, proxy and
            // client address must already be set before this call.
            int success = CkSshU_ConnectW(m_pObj,domainName,port);
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the Connect method with the arguments provided.
        /// </summary>
        public Task ConnectAsync(string domainName, int port)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ConnectAsyncW(m_pObj,domainName,port);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Connects to another SSH server _through_ a previously established
        /// SSH connection.
        /// </summary>
        public bool ConnectThroughSsh(Ssh ssh, string hostname, int port)
        {
            // A null ssh argument is sent as IntPtr.Zero. The other Ssh object must stay connected
            // and not disposed while this connection depends on it.
            int success = CkSshU_ConnectThroughSshW(m_pObj,(ssh == null) ? System.IntPtr.Zero : ssh.getImpl(),hostname,port);
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the ConnectThroughSsh method with the arguments provided.
        /// </summary>
        public Task ConnectThroughSshAsync(Ssh ssh, string hostname, int port)
        {
            // A null ssh argument becomes IntPtr.Zero. A zero result handle becomes null.
            IntPtr retObj = CkSshU_ConnectThroughSshAsyncW(m_pObj,(ssh == null) ? System.IntPtr.Zero : ssh.getImpl(),hostname,port);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Continues keyboard-interactive authentication with the given
        /// response.
        /// </summary>
        public string ContinueKeyboardAuth(string response)
        {
            // The native call returns a string pointer, which ckFromUni converts into a managed
            // string.
            IntPtr ptr1 = CkSshU_continueKeyboardAuthW(m_pObj,response);
            return ckFromUni(ptr1);
        }



        /// <summary>
        /// Create an asynchronous task to call the ContinueKeyboardAuth method with the arguments provided.
        /// </summary>
        public Task ContinueKeyboardAuthAsync(string response)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ContinueKeyboardAuthAsyncW(m_pObj,response);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Disconnects from the remote SSH server.
        /// </summary>
        public void Disconnect()
        {
            // Nothing is returned from this call.
            CkSshU_DisconnectW(m_pObj);
        }


        /// <summary>
        /// Returns the authentication methods that the server supports in CSV string format.
        /// </summary>
        public string GetAuthMethods()
        {
            // The result is a CSV string converted from the native string pointer.
            IntPtr ptr1 = CkSshU_getAuthMethodsW(m_pObj);
            return ckFromUni(ptr1);
        }



        /// <summary>
        /// Create an asynchronous task to call the GetAuthMethods method with the arguments provided.
        /// </summary>
        public Task GetAuthMethodsAsync()
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_GetAuthMethodsAsyncW(m_pObj);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Returns the exit status received for the specified channel.
        /// </summary>
        public int GetChannelExitStatus(int channelNum)
        {
            // The native value is returned without interpretation.
            int retVal = CkSshU_GetChannelExitStatusW(m_pObj,channelNum);
            return retVal;
        }


        /// <summary>
        /// Returns the nth channel number. Can be used to iterate over all open channels. The index is
        /// 0-based.
        /// </summary>
        public int GetChannelNumber(int index)
        {
            // The index is 0-based, so indices 0 through NumOpenChannels - 1 cover the open
            // channels. For example, with 3 open channels the valid indices are 0, 1 and 2.
            int retVal = CkSshU_GetChannelNumberW(m_pObj,index);
            return retVal;
        }


        /// <summary>
        /// Returns the channel type of an open channel. The index
        /// argument is 0-based, and refers to the nth open channel.
        /// </summary>
        public string GetChannelType(int index)
        {
            // This takes the same 0-based open-channel index as GetChannelNumber, not a channel
            // number.
            IntPtr ptr1 = CkSshU_getChannelTypeW(m_pObj,index);
            return ckFromUni(ptr1);
        }

        /// <summary>
        /// Returns the received data for the specified channel.
        /// </summary>
        public byte[] GetReceivedData(int channelNum)
        {
            // An empty native byte container is created for the native side to fill.
            IntPtr bd_pRetVal = newCkByteData();
            // The native int result is not used. The bytes come back through the container only.
            CkSshU_GetReceivedDataW(m_pObj,channelNum,bd_pRetVal);
            // The bytes are copied into a managed array before the container is released.
            byte[] retBytes = ckToBytes(bd_pRetVal);
            // The container is disposed only after the copy, so the returned array does not depend
            // on native memory.
            disposeCkByteData(bd_pRetVal);
            return retBytes;
        }

        /// <summary>
        /// Returns up to maxNumBytes bytes of received data for the specified channel.
        /// </summary>
        public byte[] GetReceivedDataN(int channelNum, int maxNumBytes)
        {
            // An empty native byte container is created for the native side to fill.
            IntPtr bd_pRetVal = newCkByteData();
            // At most maxNumBytes bytes are requested. The native int result is not used.
            CkSshU_GetReceivedDataNW(m_pObj,channelNum,maxNumBytes,bd_pRetVal);
            // The bytes are copied into a managed array before the container is released.
            byte[] retBytes = ckToBytes(bd_pRetVal);
            // The container is disposed only after the copy.
            disposeCkByteData(bd_pRetVal);
            return retBytes;
        }


        /// <summary>
        /// Returns the number of bytes of data buffered for the specified channel.
        /// </summary>
        public int GetReceivedNumBytes(int channelNum)
        {
            // The native value is returned without interpretation.
            int retVal = CkSshU_GetReceivedNumBytesW(m_pObj,channelNum);
            return retVal;
        }

        /// <summary>
        /// Returns the received stderr data for a specific channel.
        /// </summary>
        public byte[] GetReceivedStderr(int channelNum)
        {
            // An empty native byte container is created for the native side to fill.
            IntPtr bd_pRetVal = newCkByteData();
            // The native int result is not used. The bytes come back through the container only.
            CkSshU_GetReceivedStderrW(m_pObj,channelNum,bd_pRetVal);
            // The bytes are copied into a managed array before the container is released.
            byte[] retBytes = ckToBytes(bd_pRetVal);
            // The container is disposed only after the copy.
            disposeCkByteData(bd_pRetVal);
            return retBytes;
        }

        /// <summary>
        /// Returns the received stderr text for a specific channel.
        /// charset is the character encoding of the received text.
        /// </summary>
        public string GetReceivedStderrText(int channelNum, string charset)
        {
            // The charset tells the native side how to decode the bytes. The result is converted
            // from a native string pointer.
            IntPtr ptr1 = CkSshU_getReceivedStderrTextW(m_pObj,channelNum,charset);
            return ckFromUni(ptr1);
        }

        /// <summary>
        /// Returns the received text for the specified channel.
        /// charset is the character encoding of the received text.
        /// </summary>
        public string GetReceivedText(int channelNum, string charset)
        {
            // The charset tells the native side how to decode the bytes. The result is converted
            // from a native string pointer.
            IntPtr ptr1 = CkSshU_getReceivedTextW(m_pObj,channelNum,charset);
            return ckFromUni(ptr1);
        }

        /// <summary>
        /// Returns the received text for the specified channel up to the
        /// substring substr.
        /// charset is the character encoding of the received text.
        /// </summary>
        public string GetReceivedTextS(int channelNum, string substr, string charset)
        {
            // The substring and charset are passed unchanged. The result is converted from a
            // native string pointer.
            IntPtr ptr1 = CkSshU_getReceivedTextSW(m_pObj,channelNum,substr,charset);
            return ckFromUni(ptr1);
        }


        /// <summary>
        /// Returns the last JSON data, or null.
        /// </summary>
        public JsonObject LastJsonData()
        {
            // A zero handle becomes null. Otherwise the JsonObject wrapper takes ownership of the
            // handle.
            IntPtr retObj = CkSshU_LastJsonDataW(m_pObj);
            return (retObj == IntPtr.Zero) ? null : new JsonObject(retObj);
        }


        /// <summary>
        /// Loads the caller of the task's asynchronous method.
        /// </summary>
        public bool LoadTaskCaller(Task task)
        {
            // A null task is sent as IntPtr.Zero.
            int success = CkSshU_LoadTaskCallerW(m_pObj,(task == null) ? System.IntPtr.Zero : task.getImpl());
            // Any nonzero native result means success.
            return (success != 0) ? true : false;
        }


        /// <summary>
        /// Opens a channel of a custom type and returns the channel number.
        /// </summary>
        public int OpenCustomChannel(string channelType)
        {
            // The returned channel number is the native value, passed back unchanged.
            int retVal = CkSshU_OpenCustomChannelW(m_pObj,channelType);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the OpenCustomChannel method with the arguments provided.
        /// </summary>
        public Task OpenCustomChannelAsync(string channelType)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_OpenCustomChannelAsyncW(m_pObj,channelType);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Opens a tunnel to the target host and port through the SSH
        /// connection and returns the channel number.
        /// </summary>
        public int OpenDirectTcpIpChannel(string targetHostname, int targetPort)
        {
            // The returned channel number is the native value, passed back unchanged.
            int retVal = CkSshU_OpenDirectTcpIpChannelW(m_pObj,targetHostname,targetPort);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the OpenDirectTcpIpChannel method with the arguments provided.
        /// </summary>
        public Task OpenDirectTcpIpChannelAsync(string targetHostname, int targetPort)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_OpenDirectTcpIpChannelAsyncW(m_pObj,targetHostname,targetPort);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Opens a session channel and returns the channel number.
        /// </summary>
        public int OpenSessionChannel()
        {
            // The returned channel number is the native value, passed back unchanged.
            int retVal = CkSshU_OpenSessionChannelW(m_pObj);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the OpenSessionChannel method with the arguments provided.
        /// </summary>
        public Task OpenSessionChannelAsync()
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_OpenSessionChannelAsyncW(m_pObj);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Returns the received text for the specified channel without
        /// removing it from the channel input buffer.
        /// charset is the character encoding of the received text.
        /// </summary>
        public string PeekReceivedText(int channelNum, string charset)
        {
            // This is the non-removing counterpart of GetReceivedText. The result is converted
            // from a native string pointer.
            IntPtr ptr1 = CkSshU_peekReceivedTextW(m_pObj,channelNum,charset);
            return ckFromUni(ptr1);
        }


        /// <summary>
        /// Checks for commands started with QuickCmdSend.
        /// </summary>
        public int QuickCmdCheck(int pollTimeoutMs)
        {
            // The native value is returned without interpretation.
            int retVal = CkSshU_QuickCmdCheckW(m_pObj,pollTimeoutMs);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the QuickCmdCheck method with the arguments provided.
        /// </summary>
        public Task QuickCmdCheckAsync(int pollTimeoutMs)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_QuickCmdCheckAsyncW(m_pObj,pollTimeoutMs);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends a command and returns the channel number it runs on.
        /// </summary>
        public int QuickCmdSend(string command)
        {
            // The returned channel number is what QuickCmdCheck later reports on.
            int retVal = CkSshU_QuickCmdSendW(m_pObj,command);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the QuickCmdSend method with the arguments provided.
        /// </summary>
        public Task QuickCmdSendAsync(string command)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_QuickCmdSendAsyncW(m_pObj,command);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Runs a command and returns its output.
        /// charset is the character encoding of the returned text.
        /// </summary>
        public string QuickCommand(string command, string charset)
        {
            // The output is decoded with the given charset and converted from a native string
            // pointer.
            IntPtr ptr1 = CkSshU_quickCommandW(m_pObj,command,charset);
            return ckFromUni(ptr1);
        }



        /// <summary>
        /// Create an asynchronous task to call the QuickCommand method with the arguments provided.
        /// </summary>
        public Task QuickCommandAsync(string command, string charset)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_QuickCommandAsyncW(m_pObj,command,charset);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Starts a shell and returns the channel number.
        /// </summary>
        public int QuickShell()
        {
            // The returned channel number is the native value, passed back unchanged.
            int retVal = CkSshU_QuickShellW(m_pObj);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the QuickShell method with the arguments provided.
        /// </summary>
        public Task QuickShellAsync()
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_QuickShellAsyncW(m_pObj);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Re-keys the connection.
        /// </summary>
        public bool ReKey()
        {
            // Any nonzero native result means success.
            int success = CkSshU_ReKeyW(m_pObj);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the ReKey method with the arguments provided.
        /// </summary>
        public Task ReKeyAsync()
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_ReKeyAsyncW(m_pObj);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Saves the most recent error information to the file at path.
        /// </summary>
        public bool SaveLastError(string path)
        {
            // Any nonzero native result means the file was written.
            int success = CkSshU_SaveLastErrorW(m_pObj,path);
            return (success != 0) ? true : false;
        }


        /// <summary>
        /// Sends an IGNORE packet.
        /// </summary>
        public bool SendIgnore()
        {
            // Any nonzero native result means success.
            int success = CkSshU_SendIgnoreW(m_pObj);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendIgnore method with the arguments provided.
        /// </summary>
        public Task SendIgnoreAsync()
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendIgnoreAsyncW(m_pObj);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends an exec request to run commandLine on the session channel.
        /// </summary>
        public bool SendReqExec(int channelNum, string commandLine)
        {
            // The command is encoded with ReqExecCharset. Any nonzero native result means success.
            int success = CkSshU_SendReqExecW(m_pObj,channelNum,commandLine);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendReqExec method with the arguments provided.
        /// </summary>
        public Task SendReqExecAsync(int channelNum, string commandLine)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendReqExecAsyncW(m_pObj,channelNum,commandLine);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends a request to allocate a pseudo-terminal for this channel.
        /// </summary>
        public bool SendReqPty(int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels)
        {
            // All dimensions are passed unchanged. TTY modes set with SetTtyMode apply to this
            // request.
            int success = CkSshU_SendReqPtyW(m_pObj,channelNum,termType,widthInChars,heightInChars,widthInPixels,heightInPixels);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendReqPty method with the arguments provided.
        /// </summary>
        public Task SendReqPtyAsync(int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendReqPtyAsyncW(m_pObj,channelNum,termType,widthInChars,heightInChars,widthInPixels,heightInPixels);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends a request to set an environment variable on the channel.
        /// </summary>
        public bool SendReqSetEnv(int channelNum, string name, string value)
        {
            // Any nonzero native result means success.
            int success = CkSshU_SendReqSetEnvW(m_pObj,channelNum,name,value);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendReqSetEnv method with the arguments provided.
        /// </summary>
        public Task SendReqSetEnvAsync(int channelNum, string name, string value)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendReqSetEnvAsyncW(m_pObj,channelNum,name,value);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends a request to start a remote shell.
        /// </summary>
        public bool SendReqShell(int channelNum)
        {
            // Any nonzero native result means success.
            int success = CkSshU_SendReqShellW(m_pObj,channelNum);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendReqShell method with the arguments provided.
        /// </summary>
        public Task SendReqShellAsync(int channelNum)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendReqShellAsyncW(m_pObj,channelNum);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends a signal to the remote process/service.
        /// </summary>
        public bool SendReqSignal(int channelNum, string signalName)
        {
            // Any nonzero native result means success.
            int success = CkSshU_SendReqSignalW(m_pObj,channelNum,signalName);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendReqSignal method with the arguments provided.
        /// </summary>
        public Task SendReqSignalAsync(int channelNum, string signalName)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendReqSignalAsyncW(m_pObj,channelNum,signalName);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends a request to execute a server subsystem.
        /// </summary>
        public bool SendReqSubsystem(int channelNum, string subsystemName)
        {
            // Any nonzero native result means success.
            int success = CkSshU_SendReqSubsystemW(m_pObj,channelNum,subsystemName);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendReqSubsystem method with the arguments provided.
        /// </summary>
        public Task SendReqSubsystemAsync(int channelNum, string subsystemName)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendReqSubsystemAsyncW(m_pObj,channelNum,subsystemName);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Tells the server that the terminal window size changed.
        /// </summary>
        public bool SendReqWindowChange(int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight)
        {
            // All dimensions are passed unchanged. Any nonzero native result means success.
            int success = CkSshU_SendReqWindowChangeW(m_pObj,channelNum,widthInChars,heightInRows,pixWidth,pixHeight);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendReqWindowChange method with the arguments provided.
        /// </summary>
        public Task SendReqWindowChangeAsync(int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendReqWindowChangeAsyncW(m_pObj,channelNum,widthInChars,heightInRows,pixWidth,pixHeight);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends a request for X11 forwarding on the channel.
        /// </summary>
        public bool SendReqX11Forwarding(int channelNum, bool singleConnection, string authProt, string authCookie, int screenNum)
        {
            // The boolean is sent as 1 or 0. Any nonzero native result means success.
            int success = CkSshU_SendReqX11ForwardingW(m_pObj,channelNum, (singleConnection == true) ? 1 : 0,authProt,authCookie,screenNum);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendReqX11Forwarding method with the arguments provided.
        /// </summary>
        public Task SendReqX11ForwardingAsync(int channelNum, bool singleConnection, string authProt, string authCookie, int screenNum)
        {
            // The boolean is sent as 1 or 0. A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendReqX11ForwardingAsyncW(m_pObj,channelNum, (singleConnection == true) ? 1 : 0,authProt,authCookie,screenNum);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Sends an xon-xoff flow control request on the channel.
        /// </summary>
        public bool SendReqXonXoff(int channelNum, bool clientCanDo)
        {
            // The boolean is sent as 1 or 0. Any nonzero native result means success.
            int success = CkSshU_SendReqXonXoffW(m_pObj,channelNum, (clientCanDo == true) ? 1 : 0);
            return (success != 0) ? true : false;
        }



        /// <summary>
        /// Create an asynchronous task to call the SendReqXonXoff method with the arguments provided.
        /// </summary>
        public Task SendReqXonXoffAsync(int channelNum, bool clientCanDo)
        {
            // The boolean is sent as 1 or 0. A zero result handle becomes null.
            IntPtr retObj = CkSshU_SendReqXonXoffAsyncW(m_pObj,channelNum, (clientCanDo == true) ? 1 : 0);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Adds a mode to the list of TTY modes used when a pseudo-terminal
        /// is requested.
        /// </summary>
        public bool SetTtyMode(string ttyName, int ttyValue)
        {
            // Modes accumulate until ClearTtyModes is called, so this must run before SendReqPty
            // to affect that request.
            int success = CkSshU_SetTtyModeW(m_pObj,ttyName,ttyValue);
            return (success != 0) ? true : false;
        }


        /// <summary>
        /// Starts keyboard-interactive authentication for login.
        /// </summary>
        public string StartKeyboardAuth(string login)
        {
            // The result is converted from a native string pointer.
            IntPtr ptr1 = CkSshU_startKeyboardAuthW(m_pObj,login);
            return ckFromUni(ptr1);
        }



        /// <summary>
        /// Create an asynchronous task to call the StartKeyboardAuth method with the arguments provided.
        /// </summary>
        public Task StartKeyboardAuthAsync(string login)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_StartKeyboardAuthAsyncW(m_pObj,login);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        /// <summary>
        /// Unlocks the component with the given unlock code.
        /// </summary>
        public bool UnlockComponent(string unlockCode)
        {
            // Any nonzero native result means success.
            int success = CkSshU_UnlockComponentW(m_pObj,unlockCode);
            return (success != 0) ? true : false;
        }


        /// <summary>
        /// Waits for a channel message, up to pollTimeoutMs.
        /// </summary>
        public int WaitForChannelMessage(int pollTimeoutMs)
        {
            // The native value is returned without interpretation.
            int retVal = CkSshU_WaitForChannelMessageW(m_pObj,pollTimeoutMs);
            return retVal;
        }



        /// <summary>
        /// Create an asynchronous task to call the WaitForChannelMessage method with the arguments provided.
        /// </summary>
        public Task WaitForChannelMessageAsync(int pollTimeoutMs)
        {
            // A zero result handle becomes null.
            IntPtr retObj = CkSshU_WaitForChannelMessageAsyncW(m_pObj,pollTimeoutMs);
            return (retObj == IntPtr.Zero) ? null : new Task(retObj);
        }

        //  ----------------------
        // END PUBLIC INTERFACE
        //  ----------------------

        //  Native entry points

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_Create2W", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_Create2W(int bCallbackOwned);
        /// <summary>
        /// Used only by the constructor that wraps an existing handle.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_setupReturnedObjCb", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_setupReturnedObjCb(IntPtr pObj);
        /// <summary>
        /// Called only from disposeUnmanaged, and at most once for each handle.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_DisposeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getAbortCurrentW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getAbortCurrentW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putAbortCurrentW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putAbortCurrentW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getAuthFailReasonW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getAuthFailReasonW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getCaretControlW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getCaretControlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putCaretControlW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putCaretControlW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getChannelOpenFailCodeW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getChannelOpenFailCodeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_channelOpenFailReasonW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_channelOpenFailReasonW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_clientIdentifierW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_clientIdentifierW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putClientIdentifierW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putClientIdentifierW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_clientIpAddressW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_clientIpAddressW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putClientIpAddressW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putClientIpAddressW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getClientPortW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getClientPortW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putClientPortW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putClientPortW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getConnectTimeoutMsW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getConnectTimeoutMsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putConnectTimeoutMsW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putConnectTimeoutMsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getDisconnectCodeW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getDisconnectCodeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_disconnectReasonW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_disconnectReasonW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getEnableCompressionW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getEnableCompressionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putEnableCompressionW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putEnableCompressionW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_forceCipherW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_forceCipherW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putForceCipherW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putForceCipherW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getHeartbeatMsW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getHeartbeatMsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putHeartbeatMsW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putHeartbeatMsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_hostKeyAlgW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_hostKeyAlgW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putHostKeyAlgW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putHostKeyAlgW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_hostKeyFingerprintW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_hostKeyFingerprintW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_httpProxyAuthMethodW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_httpProxyAuthMethodW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putHttpProxyAuthMethodW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putHttpProxyAuthMethodW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_httpProxyDomainW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_httpProxyDomainW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putHttpProxyDomainW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putHttpProxyDomainW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_httpProxyHostnameW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_httpProxyHostnameW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putHttpProxyHostnameW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putHttpProxyHostnameW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_httpProxyPasswordW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_httpProxyPasswordW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putHttpProxyPasswordW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putHttpProxyPasswordW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getHttpProxyPortW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getHttpProxyPortW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putHttpProxyPortW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putHttpProxyPortW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_httpProxyUsernameW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_httpProxyUsernameW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putHttpProxyUsernameW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putHttpProxyUsernameW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getIdleTimeoutMsW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getIdleTimeoutMsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putIdleTimeoutMsW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getIsConnectedW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getIsConnectedW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getKeepSessionLogW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getKeepSessionLogW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putKeepSessionLogW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putKeepSessionLogW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_lastErrorTextW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_lastErrorXmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getMaxPacketSizeW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getMaxPacketSizeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putMaxPacketSizeW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putMaxPacketSizeW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getNumOpenChannelsW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getNumOpenChannelsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getPasswordChangeRequestedW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getPasswordChangeRequestedW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getPreferIpv6W", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getPreferIpv6W(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putPreferIpv6W", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putPreferIpv6W(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getReadTimeoutMsW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getReadTimeoutMsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putReadTimeoutMsW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putReadTimeoutMsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_reqExecCharsetW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_reqExecCharsetW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putReqExecCharsetW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putReqExecCharsetW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_serverIdentifierW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_serverIdentifierW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_sessionLogW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_sessionLogW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_socksHostnameW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_socksHostnameW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putSocksHostnameW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putSocksHostnameW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_socksPasswordW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_socksPasswordW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putSocksPasswordW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putSocksPasswordW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getSocksPortW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getSocksPortW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putSocksPortW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putSocksPortW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_socksUsernameW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_socksUsernameW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putSocksUsernameW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putSocksUsernameW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getSocksVersionW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getSocksVersionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putSocksVersionW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putSocksVersionW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getSoRcvBufW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getSoRcvBufW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putSoRcvBufW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putSoRcvBufW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getSoSndBufW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getSoSndBufW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putSoSndBufW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putSoSndBufW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getStderrToStdoutW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getStderrToStdoutW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putStderrToStdoutW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putStderrToStdoutW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getStripColorCodesW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getStripColorCodesW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putStripColorCodesW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putStripColorCodesW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getTcpNoDelayW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getTcpNoDelayW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putTcpNoDelayW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putTcpNoDelayW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_uncommonOptionsW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_uncommonOptionsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putUncommonOptionsW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putUncommonOptionsW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_userAuthBannerW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_userAuthBannerW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putUserAuthBannerW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putUserAuthBannerW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_versionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticatePkW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_AuthenticatePkW(IntPtr pObj, string username, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticatePkAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_AuthenticatePkAsyncW(IntPtr pObj, string username, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticatePwW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_AuthenticatePwW(IntPtr pObj, string login, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticatePwAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_AuthenticatePwAsyncW(IntPtr pObj, string login, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticatePwPkW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_AuthenticatePwPkW(IntPtr pObj, string username, string password, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticatePwPkAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_AuthenticatePwPkAsyncW(IntPtr pObj, string username, string password, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticateSecPwW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_AuthenticateSecPwW(IntPtr pObj, IntPtr login, IntPtr password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticateSecPwAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_AuthenticateSecPwAsyncW(IntPtr pObj, IntPtr login, IntPtr password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticateSecPwPkW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_AuthenticateSecPwPkW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_AuthenticateSecPwPkAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_AuthenticateSecPwPkAsyncW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelIsOpenW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelIsOpenW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelPollW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelPollW(IntPtr pObj, int channelNum, int pollTimeoutMs);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelPollAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelPollAsyncW(IntPtr pObj, int channelNum, int pollTimeoutMs);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReadW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelReadW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReadAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelReadAsyncW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReadAndPollW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelReadAndPollW(IntPtr pObj, int channelNum, int pollTimeoutMs);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReadAndPollAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelReadAndPollAsyncW(IntPtr pObj, int channelNum, int pollTimeoutMs);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReadAndPoll2W", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelReadAndPoll2W(IntPtr pObj, int channelNum, int pollTimeoutMs, int maxNumBytes);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReadAndPoll2AsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelReadAndPoll2AsyncW(IntPtr pObj, int channelNum, int pollTimeoutMs, int maxNumBytes);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReceivedCloseW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelReceivedCloseW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReceivedEofW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelReceivedEofW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReceivedExitStatusW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelReceivedExitStatusW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReceiveToCloseW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelReceiveToCloseW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReceiveToCloseAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelReceiveToCloseAsyncW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReceiveUntilMatchW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelReceiveUntilMatchW(IntPtr pObj, int channelNum, string matchPattern, string charset, int caseSensitive);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReceiveUntilMatchAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelReceiveUntilMatchAsyncW(IntPtr pObj, int channelNum, string matchPattern, string charset, int caseSensitive);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReceiveUntilMatchNW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelReceiveUntilMatchNW(IntPtr pObj, int channelNum, IntPtr matchPatterns, string charset, int caseSensitive);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReceiveUntilMatchNAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelReceiveUntilMatchNAsyncW(IntPtr pObj, int channelNum, IntPtr matchPatterns, string charset, int caseSensitive);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelReleaseW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_ChannelReleaseW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelSendCloseW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelSendCloseW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelSendCloseAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelSendCloseAsyncW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelSendDataW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelSendDataW(IntPtr pObj, int channelNum, IntPtr byteData);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelSendDataAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelSendDataAsyncW(IntPtr pObj, int channelNum, IntPtr byteData);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelSendEofW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelSendEofW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelSendEofAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelSendEofAsyncW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelSendStringW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ChannelSendStringW(IntPtr pObj, int channelNum, string textData, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ChannelSendStringAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ChannelSendStringAsyncW(IntPtr pObj, int channelNum, string textData, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_CheckConnectionW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_CheckConnectionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ClearTtyModesW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_ClearTtyModesW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ConnectW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ConnectW(IntPtr pObj, string domainName, int port);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ConnectAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ConnectAsyncW(IntPtr pObj, string domainName, int port);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ConnectThroughSshW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ConnectThroughSshW(IntPtr pObj, IntPtr ssh, string hostname, int port);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ConnectThroughSshAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ConnectThroughSshAsyncW(IntPtr pObj, IntPtr ssh, string hostname, int port);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_continueKeyboardAuthW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_continueKeyboardAuthW(IntPtr pObj, string response);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ContinueKeyboardAuthAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ContinueKeyboardAuthAsyncW(IntPtr pObj, string response);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_DisconnectW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_DisconnectW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getAuthMethodsW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_getAuthMethodsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_GetAuthMethodsAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_GetAuthMethodsAsyncW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_GetChannelExitStatusW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_GetChannelExitStatusW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_GetChannelNumberW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_GetChannelNumberW(IntPtr pObj, int index);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getChannelTypeW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_getChannelTypeW(IntPtr pObj, int index);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_GetReceivedDataW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_GetReceivedDataW(IntPtr pObj, int channelNum, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_GetReceivedDataNW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_GetReceivedDataNW(IntPtr pObj, int channelNum, int maxNumBytes, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_GetReceivedNumBytesW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_GetReceivedNumBytesW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_GetReceivedStderrW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_GetReceivedStderrW(IntPtr pObj, int channelNum, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getReceivedStderrTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_getReceivedStderrTextW(IntPtr pObj, int channelNum, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getReceivedTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_getReceivedTextW(IntPtr pObj, int channelNum, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_getReceivedTextSW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_getReceivedTextSW(IntPtr pObj, int channelNum, string substr, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_LastJsonDataW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_LastJsonDataW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_LoadTaskCallerW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_OpenCustomChannelW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_OpenCustomChannelW(IntPtr pObj, string channelType);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_OpenCustomChannelAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_OpenCustomChannelAsyncW(IntPtr pObj, string channelType);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_OpenDirectTcpIpChannelW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_OpenDirectTcpIpChannelW(IntPtr pObj, string targetHostname, int targetPort);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_OpenDirectTcpIpChannelAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_OpenDirectTcpIpChannelAsyncW(IntPtr pObj, string targetHostname, int targetPort);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_OpenSessionChannelW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_OpenSessionChannelW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_OpenSessionChannelAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_OpenSessionChannelAsyncW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_peekReceivedTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_peekReceivedTextW(IntPtr pObj, int channelNum, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_QuickCmdCheckW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_QuickCmdCheckW(IntPtr pObj, int pollTimeoutMs);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_QuickCmdCheckAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_QuickCmdCheckAsyncW(IntPtr pObj, int pollTimeoutMs);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_QuickCmdSendW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_QuickCmdSendW(IntPtr pObj, string command);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_QuickCmdSendAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_QuickCmdSendAsyncW(IntPtr pObj, string command);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_quickCommandW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_quickCommandW(IntPtr pObj, string command, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_QuickCommandAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_QuickCommandAsyncW(IntPtr pObj, string command, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_QuickShellW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_QuickShellW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_QuickShellAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_QuickShellAsyncW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ReKeyW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_ReKeyW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_ReKeyAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_ReKeyAsyncW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendIgnoreW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendIgnoreW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendIgnoreAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendIgnoreAsyncW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqExecW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendReqExecW(IntPtr pObj, int channelNum, string commandLine);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqExecAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendReqExecAsyncW(IntPtr pObj, int channelNum, string commandLine);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqPtyW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendReqPtyW(IntPtr pObj, int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqPtyAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendReqPtyAsyncW(IntPtr pObj, int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqSetEnvW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendReqSetEnvW(IntPtr pObj, int channelNum, string name, string value);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqSetEnvAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendReqSetEnvAsyncW(IntPtr pObj, int channelNum, string name, string value);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqShellW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendReqShellW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqShellAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendReqShellAsyncW(IntPtr pObj, int channelNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqSignalW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendReqSignalW(IntPtr pObj, int channelNum, string signalName);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqSignalAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendReqSignalAsyncW(IntPtr pObj, int channelNum, string signalName);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqSubsystemW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendReqSubsystemW(IntPtr pObj, int channelNum, string subsystemName);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqSubsystemAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendReqSubsystemAsyncW(IntPtr pObj, int channelNum, string subsystemName);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqWindowChangeW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendReqWindowChangeW(IntPtr pObj, int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqWindowChangeAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendReqWindowChangeAsyncW(IntPtr pObj, int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqX11ForwardingW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendReqX11ForwardingW(IntPtr pObj, int channelNum, int singleConnection, string authProt, string authCookie, int screenNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqX11ForwardingAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendReqX11ForwardingAsyncW(IntPtr pObj, int channelNum, int singleConnection, string authProt, string authCookie, int screenNum);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqXonXoffW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SendReqXonXoffW(IntPtr pObj, int channelNum, int clientCanDo);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SendReqXonXoffAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_SendReqXonXoffAsyncW(IntPtr pObj, int channelNum, int clientCanDo);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_SetTtyModeW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_SetTtyModeW(IntPtr pObj, string ttyName, int ttyValue);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_startKeyboardAuthW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_startKeyboardAuthW(IntPtr pObj, string login);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_StartKeyboardAuthAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_StartKeyboardAuthAsyncW(IntPtr pObj, string login);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_UnlockComponentW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_UnlockComponentW(IntPtr pObj, string unlockCode);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_WaitForChannelMessageW", CharSet = CharSet.Unicode)]
        private static extern int CkSshU_WaitForChannelMessageW(IntPtr pObj, int pollTimeoutMs);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_WaitForChannelMessageAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSshU_WaitForChannelMessageAsyncW(IntPtr pObj, int pollTimeoutMs);
        /// <summary>
        /// The delegate is marshalled to a native function pointer. The import holds no managed
        /// reference that would keep it alive.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_setFnAbortCheckW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_setFnPercentDoneW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_setFnProgressInfoW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_setFnTaskIdCompletedW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkSshU_setFnTextDataW", CharSet = CharSet.Unicode)]
        private static extern void CkSshU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

    }
}
