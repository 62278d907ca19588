using System;

namespace Chilkat {
    /// <summary>
    /// Managed wrapper over one native socket object: every member forwards to an exported
    /// CkSocketU_* function and passes m_pObj as the first argument. All state, including
    /// properties, lives on the native side.
    /// </summary>
    public class Socket : CkObject{

        /// <summary>
        /// Handle to the native socket. It is set once by a constructor and cleared to IntPtr.Zero
        /// only in disposeUnmanaged, so any call made after disposal passes a zero handle to native
        /// code.
        /// </summary>
        private System.IntPtr m_pObj;

        /// <summary>
        /// True while this instance still has to release m_pObj. Both constructors set it, so
        /// sockets created here and sockets wrapped from returned pointers are both released by
        /// this wrapper.
        /// </summary>
        private bool m_needDisposal = false;
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;

        
        /// <summary>
        /// The argument is marshalled as a plain int, with 1 for true and 0 for false, matching the
        /// other flag arguments in this class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_Create2W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_Create2W(int bCallbackOwned);
        

        
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_setupReturnedObjCb", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_setupReturnedObjCb(System.IntPtr pObj);


        
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_DisposeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_DisposeW(System.IntPtr pObj);

        /// <summary>
        /// Creates a new native socket that this instance owns from the start.
        /// </summary>
        public Socket()
        {
            // Passes 1 as bCallbackOwned.
            m_pObj = CkSocketU_Create2W(1);
            // Set only after the native object exists, so disposal never runs on a handle that was
            // never assigned.
            m_needDisposal = true;
        }

        /// <summary>
        /// Do not use this constructor. It is used internally.
        /// </summary>
        public Socket(System.IntPtr p)
        {
            // Wraps a pointer returned by another native call, such as AcceptNextConnection,
            // CloneSocket or SshOpenChannel. From here on this wrapper takes responsibility for
            // disposing it.
            m_pObj = p;
            // Marked for disposal like a self-created socket, so the returned native object is
            // released when this wrapper is finalized or disposed. Do not wrap the same pointer
            // twice, or it would be disposed twice.
            m_needDisposal = true;
            // Runs the native setup for returned objects before the wrapper is handed to the
            // caller. This call applies to this constructor only.
            CkSocketU_setupReturnedObjCb(m_pObj);
        }

        /// <summary>
        /// Idempotent: the flag is cleared before the native dispose call, so a second call,
        /// whether explicit or from the finalizer, does nothing.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                // Cleared first, so a re-entrant or repeated call cannot reach CkSocketU_DisposeW
                // a second time.
                m_needDisposal = false;
                // Copies the handle before zeroing the field. The native call receives the real
                // pointer, while this instance never again exposes it.
                IntPtr ptr = m_pObj;
                m_pObj = System.IntPtr.Zero;
                // Runs last, after the managed state already shows the socket as released.
                CkSocketU_DisposeW(ptr);
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Socket()
        {
            // The finalizer calls the same guarded routine, so an instance that was already
            // disposed is not released again here.
            disposeUnmanaged();
        }

        /// <summary>
        /// Do not use this method. It is used internally.
        /// </summary>
        public System.IntPtr getImpl()
        {
            // Returns the raw native handle so that other wrappers can pass this socket to native
            // calls, as TakeConnection does. After disposal this is IntPtr.Zero, and the handle
            // must not be used beyond this wrapper's lifetime.
            return m_pObj;
        }


        /// <summary>
        /// Callback function setter (callback function in C#) for event AbortCheck
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // The delegate is marshalled to a native function pointer. Under the usual P/Invoke
            // rules, it must stay referenced for as long as native code may invoke it, so this
            // wrapper keeps it in a field.
            m_abortCheckCb = callbackObj;
            CkSocketU_setFnAbortCheckW(m_pObj, callbackObj);
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_setFnAbortCheckW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_setFnAbortCheckW(System.IntPtr objPtr, AbortCheck callback);
        /// <summary>
        /// Callback function setter (callback function in C#) for event PercentDone
        /// </summary>
        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkSocketU_setFnPercentDoneW(m_pObj, callbackObj);
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_setFnPercentDoneW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_setFnPercentDoneW(System.IntPtr objPtr, PercentDone callback);
        /// <summary>
        /// Callback function setter (callback function in C#) for event ProgressInfo
        /// </summary>
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkSocketU_setFnProgressInfoW(m_pObj, callbackObj);
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_setFnProgressInfoW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_setFnProgressInfoW(System.IntPtr objPtr, ProgressInfo callback);
        /// <summary>
        /// Callback function setter (callback function in C#) for event TaskIdCompleted
        /// </summary>
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkSocketU_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_setFnTaskIdCompletedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_setFnTaskIdCompletedW(System.IntPtr objPtr, TaskIdCompleted callback);
        /// <summary>
        /// Callback function setter (callback function in C#) for event TextData
        /// </summary>
        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkSocketU_setFnTextDataW(m_pObj, callbackObj);
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_setFnTextDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_setFnTextDataW(System.IntPtr objPtr, TextData callback);

        /// <summary>
        /// Property getter/setter for AbortCurrent.<br/>

        /// </summary>
        public bool AbortCurrent {
            get {
                // Native booleans are ints. Any non-zero value reads as true, so both 1 and -1 map
                // to true.
                return (CkSocketU_getAbortCurrentW(m_pObj) == 0) ? false : true;
            }
            set {
                // Writes exactly 1 or 0, whatever the native side would accept.
                CkSocketU_putAbortCurrentW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getAbortCurrentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getAbortCurrentW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putAbortCurrentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putAbortCurrentW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// If an Accept fails, this integer (read-only) contains the reason for the failure. See AcceptNextConnection.
        /// </summary>
        public int AcceptFailReason {
            get { return CkSocketU_getAcceptFailReasonW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getAcceptFailReasonW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getAcceptFailReasonW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for AlpnProtocol.<br/>
        /// Set prior to calling ConnectAsync (for client connections) or ConvertToSslAsync.(for serer connections).

        /// </summary>
        public string AlpnProtocol {
            // The native side returns a pointer to a UTF-16 string, which ckFromUni converts into
            // a managed string.
            get { return ckFromUni(CkSocketU_alpnProtocolW(m_pObj)); }

            // The value is marshalled as a UTF-16 string because of CharSet.Unicode.
            set { CkSocketU_putAlpnProtocolW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_alpnProtocolW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_alpnProtocolW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putAlpnProtocolW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putAlpnProtocolW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for BandwidthThrottleDown.<br/>
        /// Can be used to throttle bandwidth by the download rate in KBytes per second. A value of 0
        /// specifies no throttling. For example, 30 would be a download bandwidth limit of 30
        /// KBytes/second on average. You can change the value while receiving or sending data with ReceiveBytes
        /// and SendString.
        /// </summary>
        public int BandwidthThrottleDown {
            get { return CkSocketU_getBandwidthThrottleDownW(m_pObj); }

            set { CkSocketU_putBandwidthThrottleDownW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getBandwidthThrottleDownW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getBandwidthThrottleDownW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putBandwidthThrottleDownW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putBandwidthThrottleDownW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for BandwidthThrottleUp.<br/>
        /// Can be used to throttle bandwidth by the upload rate in KBytes per second. A value of 0
        /// specifies no throttling. For example, 30 would be a upload bandwidth limit of 30 KBytes/second.
        /// You can change the value while receiving or sending data.
        /// </summary>
        public int BandwidthThrottleUp {
            get { return CkSocketU_getBandwidthThrottleUpW(m_pObj); }

            set { CkSocketU_putBandwidthThrottleUpW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getBandwidthThrottleUpW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getBandwidthThrottleUpW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putBandwidthThrottleUpW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putBandwidthThrottleUpW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Determines whether the integer and floating point data sent/received using this
        /// class will be in big-endian or little-endian format. Set this property true for big-endian numbers,
        /// false for little-endian numbers.
        /// </summary>
        public bool BigEndian {
            get {
                return (CkSocketU_getBigEndianW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putBigEndianW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getBigEndianW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getBigEndianW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putBigEndianW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putBigEndianW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for ClientIpAddress.<br/>
        /// Optionally set by the caller prior to ConnectAsync to use a specific local IP address for connecting.
        /// This is used to specify the outgoing IP address to be used in establishing a TCP connection.
        /// This can optionally be set in situations where there are two or more network adaptors and one wants to
        /// force use of a specific network adaptor when creating TCP connections. (Typically, only one network adaptor is installed
        /// on a client computer, so setting this property has no effect.) This is especially relevant for
        /// client computers that are part of an ActiveSync group. For example, for a DHCP assigned IP address, you set
        /// this property to the character string "0.0.0.0" to force the TCP connection to be established on a
        /// DHCP IP address.
        /// 
        /// Note: The port will always be dynamically selected by the Winsock TCP/IP
        /// stack.
        /// 
        /// Note: This property has no effect on server sockets since servers will listen on a specified local
        /// port for incoming connections. (This property controls the source from which a client connects to a
        /// remote host.)
        /// </summary>
        public string ClientIpAddress {
            get { return ckFromUni(CkSocketU_clientIpAddressW(m_pObj)); }

            set { CkSocketU_putClientIpAddressW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_clientIpAddressW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_clientIpAddressW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putClientIpAddressW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putClientIpAddressW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for ClientPort.<br/>
        /// Optionally set by the caller prior to ConnectAsync to use a specific local port number for connecting.
        /// This is used to specify the outgoing port to be used in establishing a TCP connection.
        /// This can optionally be set if you want the TCP connection to be established on a specific local port. By
        /// default (i.e. if you don't set this property, or set it to zero), the local port (also known as the client port)
        /// is dynamically selected by the IP stack.
        /// (SOCKS5 outgoing connections are not supported.)
        /// 
        /// Note: This property has no effect on server sockets since servers will listen on a specified local
        /// port for incoming connections. (This property controls the source from which a client connects to a
        /// remote host.)
        /// </summary>
        public int ClientPort {
            get { return CkSocketU_getClientPortW(m_pObj); }

            set { CkSocketU_putClientPortW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getClientPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getClientPortW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putClientPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putClientPortW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// If a Connect fails, this integer (read-only) contains the reason for the failure. See Connect.
        /// </summary>
        public int ConnectFailReason {
            get { return CkSocketU_getConnectFailReasonW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getConnectFailReasonW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getConnectFailReasonW(System.IntPtr objPtr);

        /// <summary>
        /// Obsolete.
        /// </summary>
        public string DebugLogFilePath {
            get { return ckFromUni(CkSocketU_debugLogFilePathW(m_pObj)); }

            set { CkSocketU_putDebugLogFilePathW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_debugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_debugLogFilePathW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putDebugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putDebugLogFilePathW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Read-only<br/>
        /// Contains the number of elapsed seconds since the last call to Connect, ConnectAsync, or SshOpenTunnel. The value is updated once per second.
        /// </summary>
        public int ElapsedSeconds {
            get { return CkSocketU_getElapsedSecondsW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getElapsedSecondsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getElapsedSecondsW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for HeartbeatMs.<br/>
        /// If non-zero, then event HeartbeatCount will be fired when waiting for data to arrive asynchronously
        /// using any of the Receive methods (not the synchronous receive methods). The heartbeat indicates that no data has been received,
        /// but that the component is still operating and is waiting for data. The heartbeat occurs
        /// once per second if HeartbeatMs is non-zero. The minimum allowed value is 200 (meaning
        /// 200 milliseconds or 1/5 second). If HeartbeatMs is set to a non-zero value below 200, it will automatically
        /// be changed to 200.
        /// </summary>
        public int HeartbeatMs {
            get { return CkSocketU_getHeartbeatMsW(m_pObj); }

            set { CkSocketU_putHeartbeatMsW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getHeartbeatMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getHeartbeatMsW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putHeartbeatMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putHeartbeatMsW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for HttpProxyAuthMethod.<br/>
        /// This property is only applicable when HTTP CONNECT is used. It determines whether NTLM or
        /// BASIC authentication is used on the HTTP connection.
        /// 
        /// Possible values are:
        /// 
        /// NTLM -- NTLM authentication is used.
        /// BASIC -- BASIC authentication is used.
        /// </summary>
        public string HttpProxyAuthMethod {
            get { return ckFromUni(CkSocketU_httpProxyAuthMethodW(m_pObj)); }

            set { CkSocketU_putHttpProxyAuthMethodW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_httpProxyAuthMethodW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_httpProxyAuthMethodW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putHttpProxyAuthMethodW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putHttpProxyAuthMethodW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for HttpProxyDomain.<br/>
        /// This property may be set prior to calling ConnectAsync. It should be set to the domain for an NTLM HTTP CONNECT when
        /// an HTTP proxy is configured.  If NTLM is not used, this property need not be set.
        /// </summary>
        public string HttpProxyDomain {
            get { return ckFromUni(CkSocketU_httpProxyDomainW(m_pObj)); }

            set { CkSocketU_putHttpProxyDomainW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_httpProxyDomainW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_httpProxyDomainW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putHttpProxyDomainW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putHttpProxyDomainW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for HttpProxyForHttp.<br/>
        /// If set true, causes the SOCKS4, SOCKS4a, or SOCKS5 connection to act as an HTTP CONNECT. This is useful for cases where SOCKS string is really a fronted HTTP CONNECT proxy server. See Making Connection
        /// through an HTTP Proxy Server for more information about HTTP CONNECT.
        /// </summary>
        public bool HttpProxyForHttp {
            get {
                return (CkSocketU_getHttpProxyForHttpW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putHttpProxyForHttpW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getHttpProxyForHttpW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getHttpProxyForHttpW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putHttpProxyForHttpW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putHttpProxyForHttpW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for HttpProxyHostname.<br/>
        /// The hostname of the HTTP proxy.  The SOCKS4, SOCKS4a, or SOCKS5 proxy connection will be made through the HTTP proxy.
        /// </summary>
        public string HttpProxyHostname {
            get { return ckFromUni(CkSocketU_httpProxyHostnameW(m_pObj)); }

            set { CkSocketU_putHttpProxyHostnameW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_httpProxyHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_httpProxyHostnameW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putHttpProxyHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putHttpProxyHostnameW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for HttpProxyPassword.<br/>
        /// The HTTP proxy password.
        /// </summary>
        public string HttpProxyPassword {
            get { return ckFromUni(CkSocketU_httpProxyPasswordW(m_pObj)); }

            set { CkSocketU_putHttpProxyPasswordW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_httpProxyPasswordW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_httpProxyPasswordW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putHttpProxyPasswordW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putHttpProxyPasswordW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for HttpProxyPort.<br/>
        /// The port of the HTTP proxy. The SOCKS4, SOCKS4a, or SOCKS5 proxy connection will be made through the HTTP proxy.
        /// </summary>
        public int HttpProxyPort {
            get { return CkSocketU_getHttpProxyPortW(m_pObj); }

            set { CkSocketU_putHttpProxyPortW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getHttpProxyPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getHttpProxyPortW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putHttpProxyPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putHttpProxyPortW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for HttpProxyUsername.<br/>
        /// The HTTP proxy username.
        /// </summary>
        public string HttpProxyUsername {
            get { return ckFromUni(CkSocketU_httpProxyUsernameW(m_pObj)); }

            set { CkSocketU_putHttpProxyUsernameW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_httpProxyUsernameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_httpProxyUsernameW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putHttpProxyUsernameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putHttpProxyUsernameW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Read-only<br/>
        /// Indicates whether or not this is a valid, connected TCP/IP socket.
        /// </summary>
        public bool IsConnected {
            get {
                return (CkSocketU_getIsConnectedW(m_pObj) == 0) ? false : true;
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getIsConnectedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getIsConnectedW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for KeepAlive.<br/>
        /// If true, various OS-level keep-alive probes will be used to detect if a socket has been closed.
        /// </summary>
        public bool KeepAlive {
            get {
                return (CkSocketU_getKeepAliveW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putKeepAliveW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getKeepAliveW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getKeepAliveW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putKeepAliveW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putKeepAliveW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for KeepSessionLog.<br/>
        /// If true, session logs accumulate in the SessionLog for each method call and any callback event activity. The session log is in addition to the LastErrorText
        /// information, which is reset with each method call. If false, the session log does not accumulate. In this case, the session log could still contain information
        /// if the last method call failed, which would be included in addition to the LastErrorText information.  The default value of the
        /// KeepSessionLog property is false.
        /// </summary>
        public bool KeepSessionLog {
            get {
                return (CkSocketU_getKeepSessionLogW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putKeepSessionLogW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getKeepSessionLogW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getKeepSessionLogW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putKeepSessionLogW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putKeepSessionLogW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// The same as LastErrorText, but LastErrorHtml contains HTML markup.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkSocketU_lastErrorHtmlW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_lastErrorHtmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_lastErrorHtmlW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// A plain-text log containing information about the last called method. This log information is reset each time a method is called. The LastErrorXml property provides the same information in XML format.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkSocketU_lastErrorTextW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_lastErrorTextW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_lastErrorTextW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// The same as LastErrorText, but LastErrorXml contains XML markup.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkSocketU_lastErrorXmlW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_lastErrorXmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_lastErrorXmlW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// This property is set each time any non-cryptographic method is called. If the method failed, it is set equal to 1. Otherwise it is set equal to 0.
        /// </summary>
        public bool LastMethodFailed {
            get {
                return (CkSocketU_getLastMethodFailedW(m_pObj) == 0) ? false : true;
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getLastMethodFailedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getLastMethodFailedW(System.IntPtr objPtr);

        /// <summary>
        /// This property is set each time any non-cryptographic method is called. If the method succeeded, it is set equal to 1. Otherwise it is set equal to 0.
        /// </summary>
        public bool LastMethodSuccess {
            get {
                return (CkSocketU_getLastMethodSuccessW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getLastMethodSuccessW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putLastMethodSuccessW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for ListenIpv6.<br/>
        /// If set to true, then an IPv6 server socket will be opened for listening when invoking BindAndListenAsync. The default value
        /// is 0, indicating IPv4.
        /// </summary>
        public bool ListenIpv6 {
            get {
                return (CkSocketU_getListenIpv6W(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putListenIpv6W(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getListenIpv6W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getListenIpv6W(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putListenIpv6W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putListenIpv6W(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// Contains the actual listen port after BindAndListenPortRangeAsync is called.
        /// </summary>
        public int ListenPort {
            get { return CkSocketU_getListenPortW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getListenPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getListenPortW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// This property is configured in the same manner as MyIpAddress described below. For server sockets, both LocalIpAddress and MyIpAddress are identical and represent the IP address for the server socket. For client sockets, this will be the local IP address of the client socket (whereas MyIpAddress will represent the IP address of the client PC).
        /// </summary>
        public string LocalIpAddress {
            get { return ckFromUni(CkSocketU_localIpAddressW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_localIpAddressW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_localIpAddressW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// The local (aka client) port number for a connected socket. This will be a dynamically selected port. When connecting to a remote host, the source and destination port must differ.
        /// </summary>
        public int LocalPort {
            get { return CkSocketU_getLocalPortW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getLocalPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getLocalPortW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for MaxReadIdleMs.<br/>
        /// The maximum allowed time that can elapse when receiving data without receiving any additional bytes.
        /// </summary>
        public int MaxReadIdleMs {
            get { return CkSocketU_getMaxReadIdleMsW(m_pObj); }

            set { CkSocketU_putMaxReadIdleMsW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getMaxReadIdleMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getMaxReadIdleMsW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putMaxReadIdleMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putMaxReadIdleMsW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for MaxSendIdleMs.<br/>
        /// The maximum allowed time that can elapse when sending data without sending any additional bytes.
        /// </summary>
        public int MaxSendIdleMs {
            get { return CkSocketU_getMaxSendIdleMsW(m_pObj); }

            set { CkSocketU_putMaxSendIdleMsW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getMaxSendIdleMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getMaxSendIdleMsW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putMaxSendIdleMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putMaxSendIdleMsW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// Returns the IPv4 address of the local network adapator. In a typical configuration, it is the IP address of the local machine.
        /// This IP address can be put into a URL when testing HTTP clients and servers, etc. Spaces in the IP addresses are removed.
        /// 
        /// For server (or listening) sockets, this property is configured to the IP address of the server, and it is equal to LocalIpAddress. 
        /// For client sockets, this property contains the IP address of the client PC (or VM),
        /// whereas LocalIpAddress holds the client-side IP address assigned by the network stack.
        /// 
        /// 
        /// A client socket needs to know its own IP address instead of the IP address of the server in certain situations. For example, when performing active FTP, the client 
        /// needs to tell the server its own IP and port for the subsequent data connection.
        /// 
        /// A client with a socket bound as a client can optionally force the MyIpAddress to be a certain value by explicitly setting the ClientIpAddress property.
        /// </summary>
        public string MyIpAddress {
            get { return ckFromUni(CkSocketU_myIpAddressW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_myIpAddressW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_myIpAddressW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// A socket connected to an SSL/TLS server application may have requested a client certificate from the server when the SSL handshake occurred. If so, NumReceivedClientCerts will be greater than zero.
        /// 
        /// The client certificates can be obtained using the GetReceivedClientCert method.
        /// </summary>
        public int NumReceivedClientCerts {
            get { return CkSocketU_getNumReceivedClientCertsW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getNumReceivedClientCertsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getNumReceivedClientCertsW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// Returns the number of sockets in a SocketSet. Equivalent to the NumSockets property of the SocketSet class.
        /// </summary>
        public int NumSocketsInSet {
            get { return CkSocketU_getNumSocketsInSetW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getNumSocketsInSetW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getNumSocketsInSetW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// Returns the number of accepable SSL/TLS client CA DN's. (DN = Distinguished Name.)
        /// </summary>
        public int NumSslAcceptableClientCAs {
            get { return CkSocketU_getNumSslAcceptableClientCAsW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getNumSslAcceptableClientCAsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getNumSslAcceptableClientCAsW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// This property is set behind the scenes by Chilkat. You should never set it in your own code.
        /// </summary>
        public int ObjectId {
            get { return CkSocketU_getObjectIdW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getObjectIdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getObjectIdW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for PercentDoneScale.<br/>

        /// </summary>
        public int PercentDoneScale {
            get { return CkSocketU_getPercentDoneScaleW(m_pObj); }

            set { CkSocketU_putPercentDoneScaleW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getPercentDoneScaleW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getPercentDoneScaleW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putPercentDoneScaleW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putPercentDoneScaleW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for PreferIpv6.<br/>
        /// If set to true, a connection using IPv6 will be attempted first and then using IPv4 if a connection cannot be established over IPv6.
        /// The default value is false, which favors using IPv4 first.
        /// </summary>
        public bool PreferIpv6 {
            get {
                return (CkSocketU_getPreferIpv6W(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putPreferIpv6W(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getPreferIpv6W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getPreferIpv6W(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putPreferIpv6W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putPreferIpv6W(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// If bandwidth throttling is selected in ReceiveBytes, ReceiveBytesToFile or SendString, this property can be queried to
        /// determine the actual KBytes per second being transferred over the download path. This value is updated during
        /// the transfer once per second.
        /// </summary>
        public int RcvBytesPerSec {
            get { return CkSocketU_getRcvBytesPerSecW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getRcvBytesPerSecW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getRcvBytesPerSecW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for ReceivedCount.<br/>
        /// The number of bytes received for the last receive method called.
        /// </summary>
        public int ReceivedCount {
            get { return CkSocketU_getReceivedCountW(m_pObj); }

            set { CkSocketU_putReceivedCountW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getReceivedCountW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getReceivedCountW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putReceivedCountW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putReceivedCountW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for ReceivedInt.<br/>
        /// Contains the last integer received by the ReceiveInt16 or ReceiveInt32 methods.
        /// </summary>
        public int ReceivedInt {
            get { return CkSocketU_getReceivedIntW(m_pObj); }

            set { CkSocketU_putReceivedIntW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getReceivedIntW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getReceivedIntW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putReceivedIntW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putReceivedIntW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// If ReceiveBytes or ReceiveCount fails, this integer (read-only) contains the reason for the failure. See ReceiveBytes or ReceiveCount.
        /// </summary>
        public int ReceiveFailReason {
            get { return CkSocketU_getReceiveFailReasonW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getReceiveFailReasonW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getReceiveFailReasonW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for ReceivePacketSize.<br/>
        /// Used internally to determine how many bytes to ask for at a time in the ReceiveBytes method. The
        /// Winsock receive call is make with this many bytes. The range is 1024 to 65535. The default is 65535.
        /// Values less than 1024 are set to 1024. Values greater than 65535 are set to 65535. Under most conditions,
        /// the default value is best.
        /// </summary>
        public int ReceivePacketSize {
            get { return CkSocketU_getReceivePacketSizeW(m_pObj); }

            set { CkSocketU_putReceivePacketSizeW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getReceivePacketSizeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getReceivePacketSizeW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putReceivePacketSizeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putReceivePacketSizeW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// This property is set automatically when a connection is made with the Connect, ConnectAsync, or SshOpenChannel method. It is also automatically set when a socket is accepted by a server. You should not set this property explicitly before or after you call one of those methods.
        /// </summary>
        public string RemoteIpAddress {
            get { return ckFromUni(CkSocketU_remoteIpAddressW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_remoteIpAddressW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_remoteIpAddressW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// This property is set automatically during a call to Connect, ConnectAsync, or SshOpenChannel. This property pertains only to client sockets. It is not set
        /// when a server accepts a connection (which means RemotePort may not be accurate for accepted connections).
        /// </summary>
        public int RemotePort {
            get { return CkSocketU_getRemotePortW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getRemotePortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getRemotePortW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for RequireSslCertVerify.<br/>
        /// If true, an SSL connection requires the SSL server to have a valid certificate.
        /// </summary>
        public bool RequireSslCertVerify {
            get {
                return (CkSocketU_getRequireSslCertVerifyW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putRequireSslCertVerifyW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getRequireSslCertVerifyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getRequireSslCertVerifyW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putRequireSslCertVerifyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putRequireSslCertVerifyW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for SelectorIndex.<br/>
        /// Used in socketset operations as an automatic means of iterating through a set.
        /// </summary>
        public int SelectorIndex {
            get { return CkSocketU_getSelectorIndexW(m_pObj); }

            set { CkSocketU_putSelectorIndexW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSelectorIndexW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSelectorIndexW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSelectorIndexW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSelectorIndexW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for SelectorReadIndex.<br/>
        /// Used in socketset operations as an automatic means of iterating through a set.
        /// </summary>
        public int SelectorReadIndex {
            get { return CkSocketU_getSelectorReadIndexW(m_pObj); }

            set { CkSocketU_putSelectorReadIndexW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSelectorReadIndexW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSelectorReadIndexW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSelectorReadIndexW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSelectorReadIndexW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for SelectorWriteIndex.<br/>
        /// Used in socketset operations as an automatic means of iterating through a set.
        /// </summary>
        public int SelectorWriteIndex {
            get { return CkSocketU_getSelectorWriteIndexW(m_pObj); }

            set { CkSocketU_putSelectorWriteIndexW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSelectorWriteIndexW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSelectorWriteIndexW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSelectorWriteIndexW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSelectorWriteIndexW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// If bandwidth throttling is selected in ReceiveBytes, ReceiveBytesToFile, SendString or any other send method, this property can be queried to
        /// determine the actual KBytes per second being transferred over the upload path. This value is updated during
        /// the transfer once per second.
        /// </summary>
        public int SendBytesPerSec {
            get { return CkSocketU_getSendBytesPerSecW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSendBytesPerSecW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSendBytesPerSecW(System.IntPtr objPtr);

        /// <summary>
        /// Read-only<br/>
        /// If ReceiveBytes, ReceiveCount, or SendString fails, this integer (read-only) contains the reason for the failure. See ReceiveBytes, ReceiveCount, or SendString.
        /// </summary>
        public int SendFailReason {
            get { return CkSocketU_getSendFailReasonW(m_pObj); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSendFailReasonW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSendFailReasonW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for SendPacketSize.<br/>
        /// Used internally to determine how many bytes to send at a time in the SendString/SendBytes methods. The Winsock
        /// send call is make with this many bytes. The range is 1024 to 65535. The default is 65535.
        /// Values less than 1024 are set to 1024. Values greater than 65535 are set to 65535. Under most conditions,
        /// the default value is best.
        /// </summary>
        public int SendPacketSize {
            get { return CkSocketU_getSendPacketSizeW(m_pObj); }

            set { CkSocketU_putSendPacketSizeW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSendPacketSizeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSendPacketSizeW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSendPacketSizeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSendPacketSizeW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// Contains the session log information. The session log accumulates with each method call and any callback event activity if KeepSessionLog is true.
        /// </summary>
        public string SessionLog {
            get { return ckFromUni(CkSocketU_sessionLogW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_sessionLogW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_sessionLogW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for SessionLogEncoding.<br/>
        /// Can be "ansi" for ASCII output, or "utf-8", "utf-16", based on the general Unicode standard. 
        /// Applications should generally use "utf-8" for best results. This controls the encoding of the SessionLog and LastErrorText properties, as well
        /// as the encoding for the descriptive information/messages delivered in the AbortCheck, PercentDone, ProgressInfo, and TextData callbacks.
        /// </summary>
        public string SessionLogEncoding {
            get { return ckFromUni(CkSocketU_sessionLogEncodingW(m_pObj)); }

            set { CkSocketU_putSessionLogEncodingW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_sessionLogEncodingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_sessionLogEncodingW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSessionLogEncodingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSessionLogEncodingW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for SniHostname.<br/>
        /// For client-mode SSL, this property should always be set for SSL and TLS connections to servers that support the Server Name Indication extension (almost all majority ones do).
        /// 
        /// See Server Name Indication (SNI) for more information.
        /// </summary>
        public string SniHostname {
            get { return ckFromUni(CkSocketU_sniHostnameW(m_pObj)); }

            set { CkSocketU_putSniHostnameW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_sniHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_sniHostnameW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSniHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSniHostnameW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for SocksHostname.<br/>
        /// This property may be set prior to calling ConnectAsync. If set, the socket will be associated with a SOCKS proxy server, and the connection will be routed
        /// through the SOCKS proxy server.
        /// </summary>
        public string SocksHostname {
            get { return ckFromUni(CkSocketU_socksHostnameW(m_pObj)); }

            set { CkSocketU_putSocksHostnameW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_socksHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_socksHostnameW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSocksHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSocksHostnameW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for SocksPassword.<br/>
        /// The SOCKS5 proxy password (only used if SocksVersion = 5).
        /// </summary>
        public string SocksPassword {
            get { return ckFromUni(CkSocketU_socksPasswordW(m_pObj)); }

            set { CkSocketU_putSocksPasswordW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_socksPasswordW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_socksPasswordW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSocksPasswordW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSocksPasswordW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for SocksPort.<br/>
        /// The port number for the SOCKS proxy server. This property may be set prior to calling ConnectAsync.
        /// </summary>
        public int SocksPort {
            get { return CkSocketU_getSocksPortW(m_pObj); }

            set { CkSocketU_putSocksPortW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSocksPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSocksPortW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSocksPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSocksPortW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for SocksUsername.<br/>
        /// The SOCKS5 proxy username (only used if SocksVersion = 5).
        /// </summary>
        public string SocksUsername {
            get { return ckFromUni(CkSocketU_socksUsernameW(m_pObj)); }

            set { CkSocketU_putSocksUsernameW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_socksUsernameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_socksUsernameW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSocksUsernameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSocksUsernameW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for SocksVersion.<br/>
        /// Used if SocksHostname has been set. May be 0, 4 or 5.
        /// </summary>
        public int SocksVersion {
            get { return CkSocketU_getSocksVersionW(m_pObj); }

            set { CkSocketU_putSocksVersionW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSocksVersionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSocksVersionW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSocksVersionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSocksVersionW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for SoRcvBuf.<br/>
        /// Controls the Winsock incoming buffer size. The default value is 0, indicating that this property should have no effect. Under some conditions such as when receiving
        /// VERY large amounts of data (such as video or image data), performance may greatly be improved by setting this number to a higher value, even as high as 1048576
        /// (i.e. 1024*1024) or higher. Note: it is not guaranteed that the operating system will
        /// honor requests to use buffers of a particular size.
        /// </summary>
        public int SoRcvBuf {
            get { return CkSocketU_getSoRcvBufW(m_pObj); }

            set { CkSocketU_putSoRcvBufW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSoRcvBufW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSoRcvBufW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSoRcvBufW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSoRcvBufW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for SoReuseAddr.<br/>
        /// Controls the Winsock option for reuse of local addresses. When SoReuseAddr is set to true, it is possible for multiple sockets to be connected to the same local port number
        /// (this is an advanced networking concept). When set to false, each socket must be connected to a different local port number. Setting to false is usually best. The default value is false.
        /// </summary>
        public bool SoReuseAddr {
            get {
                return (CkSocketU_getSoReuseAddrW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putSoReuseAddrW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSoReuseAddrW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSoReuseAddrW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSoReuseAddrW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSoReuseAddrW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for SoSndBuf.<br/>
        /// Controls the Winsock outgoing buffer size. The default value is 0, indicating that this property should have no effect. Under some conditions such as when sending
        /// VERY large amounts of data (such as video or image data), performance may greatly be improved by setting this number to a higher value, even as high as 1048576
        /// (i.e. 1024*1024) or higher. Note: it is not guaranteed that the operating system will
        /// honor requests to use buffers of a particular size.
        /// </summary>
        public int SoSndBuf {
            get { return CkSocketU_getSoSndBufW(m_pObj); }

            set { CkSocketU_putSoSndBufW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSoSndBufW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSoSndBufW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSoSndBufW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSoSndBufW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for Ssl.<br/>
        /// An SSL connection is a normal TCP connection that is encrypted.  When a port number is that of an SSL connection, then Ssl
        /// should be set true after the connection has been established.  For example, the default POP3-SSL port is 995.
        /// </summary>
        public bool Ssl {
            get {
                return (CkSocketU_getSslW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putSslW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSslW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getSslW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSslW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSslW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Property getter/setter for SslAllowedCiphers.<br/>
        /// </summary>
        public string SslAllowedCiphers {
            get { return ckFromUni(CkSocketU_sslAllowedCiphersW(m_pObj)); }

            set { CkSocketU_putSslAllowedCiphersW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_sslAllowedCiphersW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_sslAllowedCiphersW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSslAllowedCiphersW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSslAllowedCiphersW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Read and written as a string on the native side, with no validation here.
        /// </summary>
        public string SslProtocol {
            get { return ckFromUni(CkSocketU_sslProtocolW(m_pObj)); }

            set { CkSocketU_putSslProtocolW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_sslProtocolW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_sslProtocolW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putSslProtocolW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putSslProtocolW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for StringCharset.<br/>
        /// This property can be set off and on in order to send/receive strings to different code pages. The default USAscii setting is normally best. 
        /// There is also a corresponding Ansi setting that sends covnersions from UTF-16 to the default ANSI code page of the local computer, and vice versa when receiving.
        /// </summary>
        public string StringCharset {
            get { return ckFromUni(CkSocketU_stringCharsetW(m_pObj)); }

            set { CkSocketU_putStringCharsetW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_stringCharsetW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_stringCharsetW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putStringCharsetW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putStringCharsetW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for TcpNoDelay.<br/>
        /// Controls the Winsock TCP_NODELAY socket option. The default value is false. When true, the Nagle algorithm is disabled on
        /// the socket.
        /// </summary>
        public bool TcpNoDelay {
            get {
                return (CkSocketU_getTcpNoDelayW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putTcpNoDelayW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getTcpNoDelayW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getTcpNoDelayW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putTcpNoDelayW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putTcpNoDelayW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// Provides the TLS cipher-suite negotiated between a client and server. This applies to both client and server sockets.
        /// </summary>
        public string TlsCipherSuite {
            get { return ckFromUni(CkSocketU_tlsCipherSuiteW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_tlsCipherSuiteW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_tlsCipherSuiteW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for TlsPinSet.<br/>
        /// A comma-separated set of SHA256 base64 encoded public key fingerprints that identify the only server public keys that will be accepted. 
        /// For each key in the set, prefix with md5 to use the MD5 hash, or sha1 to use the SHA-1 hash. The default hash algorithm is SHA-256.
        /// 
        /// See Public Key Pinning for more information.
        /// </summary>
        public string TlsPinSet {
            get { return ckFromUni(CkSocketU_tlsPinSetW(m_pObj)); }

            set { CkSocketU_putTlsPinSetW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_tlsPinSetW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_tlsPinSetW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putTlsPinSetW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putTlsPinSetW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Read-only<br/>
        /// Provides the TLS protocol version negotiated between a client and server. This applies to both client and server sockets.
        /// </summary>
        public string TlsVersion {
            get { return ckFromUni(CkSocketU_tlsVersionW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_tlsVersionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_tlsVersionW(System.IntPtr objPtr);

        /// <summary>
        /// Property getter/setter for UncommonOptions.<br/>
        /// A comma separated list of uncommon options.
        /// 
        /// FailImmediatelyOnNextRead&#8212;If a receive idle timeout occurs or for any other reason a socket gets marked as defunct due to prior abnormal timeouts/aborts/failures, then the next read will not be attempted and always fail. (Normally, when this occurs, a read will be attempted once, and fail on the second attempt.) This option is useful for servers that allow very fast connects and disconnects.
        /// 
        /// UseMaxLenForReadingSslSocket&#8212;When set, this causes the underlying SSL implementation to pass the maximum-allowed length (currently 0x7FFFFFFF) to the SSL_Read function used internally.  If this has any effect at all, it will be to improve performance, because by explicitly passing the maximum-allowed length (0x7FFFFFFF) to SSL_Read, then OpenSSL will skip calling BIO_R_SHOULD_RETRY and SSL_ERROR_WANT_READ (i.e. skip checking data on the socket for availability) when reading a plaintext buffer with more data than can be filled in one chunk from the encrypted receive buffer bytes.  (Note: BIO_R_SHOULD_RETRY and SSL_ERROR_WANT_READ behaviors are hard-coded into the OpenSSL implementation, and in a blocking socket use case, they never receive a useful value from select.  In other words, SSL_ERROR_WANT_READ is always returned, even if there are bytes inbound on the socket.)
        /// </summary>
        public string UncommonOptions {
            get { return ckFromUni(CkSocketU_uncommonOptionsW(m_pObj)); }

            set { CkSocketU_putUncommonOptionsW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_uncommonOptionsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_uncommonOptionsW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putUncommonOptionsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putUncommonOptionsW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Property getter/setter for UserData.<br/>
        /// Optional user-specific data containing additional information
        /// </summary>
        public string UserData {
            get { return ckFromUni(CkSocketU_userDataW(m_pObj)); }

            set { CkSocketU_putUserDataW(m_pObj,value); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_userDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_userDataW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putUserDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putUserDataW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Controls whether verbose logging is exposed in the <code>LastErrorText</code> property.
        /// 
        /// </summary>
        public bool VerboseLogging {
            get {
                return (CkSocketU_getVerboseLoggingW(m_pObj) == 0) ? false : true;
            }
            set {
                CkSocketU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
            }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_getVerboseLoggingW(System.IntPtr objPtr);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_putVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_putVerboseLoggingW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only<br/>
        /// Version of the component/library.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkSocketU_versionW(m_pObj)); }
        }

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_versionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_versionW(System.IntPtr objPtr);

        /// <summary>
        /// Begins listening for incoming connections (blocking method). BindAndListenAsync should
        /// be called prior to calling this method.
        /// This method times out if maxWaitMs milliseconds elapses without an incoming connection. The
        /// maxWaitMs value actually specifies the maximum time that a single socket will check for incoming connections.
        /// 
        /// <param name="maxWaitMs">The maximum number of milliseconds to wait for an incoming connection.</param>
        /// 
        /// 
        /// <returns>
        /// Returns null on failure, or the socket of the client connection. Other properties pertaining to the connection become initialized at the 
        /// time this method is called.
        /// </returns>
        /// </summary>
        public Chilkat.Socket AcceptNextConnection(int maxWaitMs)
        {
            // Blocks for up to maxWaitMs in native code.
            IntPtr ptr = CkSocketU_AcceptNextConnectionW(m_pObj, maxWaitMs);
            // A zero pointer means no connection was accepted. In that case no wrapper is created
            // and null is returned, so callers must check for null before use.
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            // The accepted native socket is owned by the new wrapper, which disposes it. See the
            // IntPtr constructor.
            Chilkat.Socket obj = new Chilkat.Socket(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_AcceptNextConnectionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_AcceptNextConnectionW(System.IntPtr objPtr, int maxWaitMs);
        
        /// <summary>
        /// Begin the operation to start listening for incoming connections, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task AcceptNextConnectionAsync(int maxWaitMs)
        {
            // Returns at once with a task handle. The outcome is not known here, and a zero
            // pointer means the task could not be created.
            IntPtr ptr = CkSocketU_AcceptNextConnectionAsyncW(m_pObj, maxWaitMs);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            // The returned Task wraps the native task pointer.
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_AcceptNextConnectionAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_AcceptNextConnectionAsyncW(System.IntPtr objPtr, int maxWaitMs);
        
        public bool AddSslAcceptableClientCaDn(string certAuthDN)
        {
            
            // Any non-zero native result counts as success.
            int methodResult = CkSocketU_AddSslAcceptableClientCaDnW(m_pObj, certAuthDN);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_AddSslAcceptableClientCaDnW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_AddSslAcceptableClientCaDnW(System.IntPtr objPtr, string certAuthDN);
        
        /// <summary>
        /// Binds a local port and listens for an incoming connection (blocking method). This method is used for server sockets.
        /// A typical scenario for a server socket in a thread is to call BindAndListen, AcceptNextConnection to accept the connection, and then
        /// launch a thread to handle the connection.
        /// You can specify the local IP address to listen on with the ClientIpAddress property. This is optional.
        /// 
        /// <returns>Returns true for success, false for failure.</returns>
        /// </summary>
        public bool BindAndListen(int port, int backLog)
        {
            
            int methodResult = CkSocketU_BindAndListenW(m_pObj, port, backLog);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_BindAndListenW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_BindAndListenW(System.IntPtr objPtr, int port, int backLog);
        
        /// <summary>
        /// Begin the operation to bind a local port and listen for an incoming connection, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task BindAndListenAsync(int port, int backLog)
        {
            IntPtr ptr = CkSocketU_BindAndListenAsyncW(m_pObj, port, backLog);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_BindAndListenAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_BindAndListenAsyncW(System.IntPtr objPtr, int port, int backLog);
        
        /// <summary>
        /// Like the BindAndListen method, but accepts a range of ports from which the chosen
        /// open port to be bound and listened on will be selected. The ListenPort property is set to the selected listen port upon success.
        /// </summary>
        public int BindAndListenPortRange(int beginPort, int endPort, int backLog)
        {
            
            // Returned unchanged as an int instead of being mapped to a bool. The value comes
            // straight from native code, and on success ListenPort holds the port that was chosen.
            int methodResult = CkSocketU_BindAndListenPortRangeW(m_pObj, beginPort, endPort, backLog);
            return methodResult;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_BindAndListenPortRangeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_BindAndListenPortRangeW(System.IntPtr objPtr, int beginPort, int endPort, int backLog);
        
        /// <summary>
        /// Begin the operation to bind a local port and listen for an incoming connection, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task BindAndListenPortRangeAsync(int beginPort, int endPort, int backLog)
        {
            IntPtr ptr = CkSocketU_BindAndListenPortRangeAsyncW(m_pObj, beginPort, endPort, backLog);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_BindAndListenPortRangeAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_BindAndListenPortRangeAsyncW(System.IntPtr objPtr, int beginPort, int endPort, int backLog);
        
        /// <summary>
        /// Builds an HTTP GET request.
        /// 
        /// 
        /// <returns>Returns an HTTP GET request; otherwise null on failure.</returns>
        /// </summary>
        public string BuildHttpGetRequest(string url)
        {
            // Converts the native UTF-16 result. What is returned on failure depends on ckFromUni
            // and the native result.
            IntPtr ptr = CkSocketU_buildHttpGetRequestW(m_pObj, url);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_buildHttpGetRequestW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_buildHttpGetRequestW(System.IntPtr objPtr, string url);
        
        /// <summary>
        /// Checks to see if the socket has a write operation pending
        /// (in progress) or has completed.
        /// 
        /// The maxWaitMs argument specifies the maximum number of milliseconds to wait
        /// for the socket to become
        /// writeable. A typical argument would be
        /// 2000 milliseconds, which would be 2 seconds. If the socket transitions to
        /// writeable within 2 seconds, the method returns a value of 1 to
        /// indicate that the socket is writeable. Otherwise, after the
        /// maximum wait time expires, the write status returned to the caller would
        /// be 0. If the method is called and returns 1 indicating that the socket is
        /// writeable, the value is not sticky. If the method is called again, it performs a test to
        /// see if the socket remains writeable, and the method blocks for up to
        /// maxWaitMs milliseconds if the socket becomes
        /// not writeable.
        /// 
        /// When a value of 0 is returned, the SendFailReason is updated
        /// to indicate the reason for the failure, or the failure type. 
        /// 
        /// <param name="maxWaitMs">The maximum number of of milliseconds to wait for the socket to become writeable.  (pass zero to not wait.)</param>
        /// 
        /// 
        /// <returns>
        /// Returns 1 if the socket is writeable.  Returns 0 if it is not, if
        /// failure occurs, or if the operation times out.
        /// </returns>
        /// </summary>
        public int CheckWriteable(int maxWaitMs)
        {
            
            // Returned unchanged. The documented values are 1 for writeable and 0 otherwise, and
            // only 0 is described as updating SendFailReason.
            int methodResult = CkSocketU_CheckWriteableW(m_pObj, maxWaitMs);
            return methodResult;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_CheckWriteableW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_CheckWriteableW(System.IntPtr objPtr, int maxWaitMs);
        
        /// <summary>
        /// Begin the operation to check whether or not this socket is writeable, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task CheckWriteableAsync(int maxWaitMs)
        {
            IntPtr ptr = CkSocketU_CheckWriteableAsyncW(m_pObj, maxWaitMs);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_CheckWriteableAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_CheckWriteableAsyncW(System.IntPtr objPtr, int maxWaitMs);
        
        public void ClearSessionLog()
        {
            
            CkSocketU_ClearSessionLogW(m_pObj);
            return;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ClearSessionLogW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_ClearSessionLogW(System.IntPtr objPtr);
        
        /// <summary>
        /// Clones an existing socket. This can be used to create a client socket from a server socket. For example, a client socket
        /// can be cloned from a socket returned from BindAndListen, AcceptNextConnection, or TakeConnection.
        /// 
        /// Note: This method cannot use a proxy server for connections. If the existing socket is
        /// using a proxy such as an SSH tunnel or SOCKS or an HTTP tunnel, use the SshOpenChannel method instead.
        /// 
        /// <returns>Returns null on failure, or the cloned socket.</returns>
        /// </summary>
        public Chilkat.Socket CloneSocket()
        {
            // A zero pointer means the clone failed, and null is returned instead of a wrapper.
            IntPtr ptr = CkSocketU_CloneSocketW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            // The clone is a separate native object with its own wrapper. Disposing it does not
            // dispose this socket's wrapper.
            Chilkat.Socket obj = new Chilkat.Socket(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_CloneSocketW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_CloneSocketW(System.IntPtr objPtr);
        
        /// <summary>
        /// Closes the socket.
        /// 
        /// The maxWaitMs argument specifies the maximum number of milliseconds to wait
        /// for the socket to close
        /// before causing a failure. A typical argument would be
        /// 2000 milliseconds, which would be 2 seconds. If the socket closes
        /// successfully within 2 seconds, the method will return indicating
        /// success. Otherwise, after the
        /// maximum wait time expires, the method fails due to timeout.  Additionally,
        /// the  LastMethodSuccess is also updated to indicate failure or success.
        /// 
        /// <param name="maxWaitMs">The maximum number of of milliseconds to wait for the close to complete.</param>
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool Close(int maxWaitMs)
        {
            
            int methodResult = CkSocketU_CloseW(m_pObj, maxWaitMs);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_CloseW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_CloseW(System.IntPtr objPtr, int maxWaitMs);
        
        /// <summary>
        /// Begin the operation to close the socket, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task CloseAsync(int maxWaitMs)
        {
            IntPtr ptr = CkSocketU_CloseAsyncW(m_pObj, maxWaitMs);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_CloseAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_CloseAsyncW(System.IntPtr objPtr, int maxWaitMs);
        
        /// <summary>
        /// Connects to a server. Supply the hostname of the server, such as "www.yahoo.com", and the port number.
        /// If the ssl argument is true, then the connection is an encrypted SSL connection.
        /// 
        /// The maxWaitMs argument specifies the maximum number of milliseconds to wait
        /// for the socket to connect
        /// before causing a failure. A typical argument would be
        /// 2000 milliseconds, which would be 2 seconds. If the socket connects
        /// successfully within 2 seconds, the method will return indicating
        /// success. Otherwise, after the
        /// maximum wait time expires, the method fails due to timeout.  Additionally,
        /// the ConnectFailReason and LastMethodSuccess properties are updated to
        /// indicate the reason why the connect failed.
        /// 
        /// If the maxWaitMs value is 0, then there is no maximum wait time, and the method
        /// terminates when the TCP/IP stack connects or a system level timeout
        /// takes place (about 10-30 seconds when using Winsock). You can use the
        /// AbortCurrent property to abort a connect from happening.
        /// 
        /// <param name="hostname">The domain or IP address of the server.</param>
        /// 
        /// <param name="ssl">If true, then the connection is an encrypted SSL connection, otherwise it is an unencrypted.</param>
        /// 
        /// <param name="maxWaitMs">The maximum number of of milliseconds to wait for the connect to complete.</param>
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool Connect(string hostname, int port, bool ssl, int maxWaitMs)
        {
            
            // The bool is converted to 1 or 0 for the native int parameter. A maxWaitMs of 0 means
            // no wait limit of this method's own.
            int methodResult = CkSocketU_ConnectW(m_pObj, hostname, port, ssl ? 1 : 0, maxWaitMs);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ConnectW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ConnectW(System.IntPtr objPtr, string hostname, int port, int ssl, int maxWaitMs);
        
        /// <summary>
        /// Begin the operation to connect to a server, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task ConnectAsync(string hostname, int port, bool ssl, int maxWaitMs)
        {
            IntPtr ptr = CkSocketU_ConnectAsyncW(m_pObj, hostname, port, ssl ? 1 : 0, maxWaitMs);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ConnectAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ConnectAsyncW(System.IntPtr objPtr, string hostname, int port, int ssl, int maxWaitMs);
        
        public bool ConvertFromSsl()
        {
            
            int methodResult = CkSocketU_ConvertFromSslW(m_pObj);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ConvertFromSslW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ConvertFromSslW(System.IntPtr objPtr);
        
        /// <summary>
        /// Begin the operation to convert from SSL to normal communications, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task ConvertFromSslAsync()
        {
            IntPtr ptr = CkSocketU_ConvertFromSslAsyncW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ConvertFromSslAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ConvertFromSslAsyncW(System.IntPtr objPtr);
        
        public bool ConvertToSsl()
        {
            
            int methodResult = CkSocketU_ConvertToSslW(m_pObj);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ConvertToSslW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ConvertToSslW(System.IntPtr objPtr);
        
        /// <summary>
        /// Begin the operation to convert from normal communications to SSL, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task ConvertToSslAsync()
        {
            IntPtr ptr = CkSocketU_ConvertToSslAsyncW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ConvertToSslAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ConvertToSslAsyncW(System.IntPtr objPtr);
        
        public void DnsCacheClear()
        {
            
            CkSocketU_DnsCacheClearW(m_pObj);
            return;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_DnsCacheClearW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_DnsCacheClearW(System.IntPtr objPtr);
        
        /// <summary>
        /// Obtains the IP address for the given host name (blocking method).
        /// 
        /// <param name="maxWaitMs">The maximum number of of milliseconds to wait for a response from the DNS server.</param>
        /// 
        /// 
        /// <returns>
        /// The IP address for the given host name, or null on failure.
        /// </returns>
        /// </summary>
        public string DnsLookup(string hostname, int maxWaitMs)
        {
            IntPtr ptr = CkSocketU_dnsLookupW(m_pObj, hostname, maxWaitMs);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_dnsLookupW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_dnsLookupW(System.IntPtr objPtr, string hostname, int maxWaitMs);
        
        /// <summary>
        /// Begin the operation to obtain the IP address for the given host name, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task DnsLookupAsync(string hostname, int maxWaitMs)
        {
            IntPtr ptr = CkSocketU_DnsLookupAsyncW(m_pObj, hostname, maxWaitMs);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_DnsLookupAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_DnsLookupAsyncW(System.IntPtr objPtr, string hostname, int maxWaitMs);
        
        /// <summary>
        /// After an SSL connection is made, GetMyCert returns the client certificate (if there is one) that was selected (selected via the application callback) and sent to the server.
        /// 
        /// 
        /// </summary>
        public Chilkat.Cert GetMyCert()
        {
            IntPtr ptr = CkSocketU_GetMyCertW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            // The certificate wrapper takes the returned native pointer. A zero pointer, for
            // example when no client certificate was sent, yields null.
            Chilkat.Cert obj = new Chilkat.Cert(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_GetMyCertW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_GetMyCertW(System.IntPtr objPtr);
        
        /// <summary>
        /// Returns a client certificate received during an SSL/TLS handshake with a client. The certificates are numbered beginning at 0.
        /// 
        /// 
        /// <returns>Returns null on failure.</returns>
        /// </summary>
        public Chilkat.Cert GetReceivedClientCert(int index)
        {
            // Indices start at 0. An out-of-range index is reported as a zero pointer, which is
            // returned here as null.
            IntPtr ptr = CkSocketU_GetReceivedClientCertW(m_pObj, index);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Cert obj = new Chilkat.Cert(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_GetReceivedClientCertW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_GetReceivedClientCertW(System.IntPtr objPtr, int index);

        /// <summary>
        /// When an SSL/TLS server application requests client certificates, the server optionally specifies a list of certificate authority (CA) names 
        /// that are “acceptable” for client certificates. This method returns one of the acceptable DNs if it exists, otherwise an empty string is returned.
        /// 
        /// 
        /// </summary>
        public string GetSslAcceptableClientCaDn(int index)
        {
            IntPtr ptr = CkSocketU_getSslAcceptableClientCaDnW(m_pObj, index);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_getSslAcceptableClientCaDnW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_getSslAcceptableClientCaDnW(System.IntPtr objPtr, int index);

        /// <summary>
        /// After a connection is made, GetSslServerCert returns the server certificate which is only provided when Ssl=true.
        /// 
        /// 
        /// </summary>
        public Chilkat.Cert GetSslServerCert()
        {
            IntPtr ptr = CkSocketU_GetSslServerCertW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Cert obj = new Chilkat.Cert(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_GetSslServerCertW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_GetSslServerCertW(System.IntPtr objPtr);

        /// <summary>
        /// For server sockets (only), InitSslServer returns true if the server certificate, which has a private key, is provided. In this case, SSL/TLS server connections will be allowed. Otherwise, server SSL
        ///  connections will fail.
        /// 
        /// 
        /// <returns>Returns false on failure.</returns>
        /// </summary>
        public bool InitSslServer(Chilkat.Cert cert)
        {
            
            // A null cert is passed to native code as IntPtr.Zero instead of throwing. The native
            // side decides how to fail in that case.
            int methodResult = CkSocketU_InitSslServerW(m_pObj, cert != null ? cert.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_InitSslServerW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_InitSslServerW(System.IntPtr objPtr, System.IntPtr cert);
        
        /// <summary>
        /// Returns true if the component is unlocked, and false if the component is still in
        /// evaluation mode.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool IsUnlocked()
        {
            
            int methodResult = CkSocketU_IsUnlockedW(m_pObj);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_IsUnlockedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_IsUnlockedW(System.IntPtr objPtr);
        
        public Chilkat.JsonObject LastJsonData()
        {
            IntPtr ptr = CkSocketU_LastJsonDataW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.JsonObject obj = new Chilkat.JsonObject(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_LastJsonDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_LastJsonDataW(System.IntPtr objPtr);
        
        /// <summary>
        /// Allows an application to obtain results in a background thread and then call this method (in the main thread) to cause
        /// the corresponding event callbacks to fire.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool LoadTaskCaller(Chilkat.Task task)
        {
            
            // A null task becomes IntPtr.Zero. The task should be one returned by an *Async method
            // on this socket.
            int methodResult = CkSocketU_LoadTaskCallerW(m_pObj, task != null ? task.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_LoadTaskCallerW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_LoadTaskCallerW(System.IntPtr objPtr, System.IntPtr task);
        
        /// <summary>
        /// Allows an application to obtain results in a background thread and then call this method (in the main thread) to populate
        /// the properties corresponding to the results.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool LoadTaskResult(Chilkat.Task task)
        {
            
            int methodResult = CkSocketU_LoadTaskResultW(m_pObj, task != null ? task.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_LoadTaskResultW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_LoadTaskResultW(System.IntPtr objPtr, System.IntPtr task);
        
        /// <summary>
        /// Polls to see if data is available to be read from the socket.
        /// 
        /// 
        /// <returns>
        /// Returns true if data is available, false if not.
        /// </returns>
        /// </summary>
        public bool PollDataAvailable()
        {
            
            int methodResult = CkSocketU_PollDataAvailableW(m_pObj);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_PollDataAvailableW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_PollDataAvailableW(System.IntPtr objPtr);
        
        /// <summary>
        /// Begin the operation to check whether or not this socket is readable, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task PollDataAvailableAsync()
        {
            IntPtr ptr = CkSocketU_PollDataAvailableAsyncW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_PollDataAvailableAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_PollDataAvailableAsyncW(System.IntPtr objPtr);
        
        /// <summary>
        /// Receives a block of data of indeterminate length.
        /// For all ReceiveBytes methods,
        /// data transfers are throttled according to the BandwidthThrottleDown property setting
        /// (if non-zero).
        /// 
        /// The received data is appended to the BinData object referenced by the argument.
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the receive) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool ReceiveBd(Chilkat.BinData binData)
        {
            
            // A null BinData becomes IntPtr.Zero. Received data is appended to the object rather
            // than replacing its contents.
            int methodResult = CkSocketU_ReceiveBdW(m_pObj, binData != null ? binData.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveBdW(System.IntPtr objPtr, System.IntPtr binData);
        
        /// <summary>
        /// Begin the operation to receive a block of data of indeterminate length, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// Important: The app must not modify or read the BinData binData until this operation has completed.
        /// </summary>
        public Chilkat.Task ReceiveBdAsync(Chilkat.BinData binData)
        {
            // binData is shared with the background operation. It must stay alive and untouched
            // until the task completes, because only its native handle is passed.
            IntPtr ptr = CkSocketU_ReceiveBdAsyncW(m_pObj, binData != null ? binData.getImpl() : IntPtr.Zero);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveBdAsyncW(System.IntPtr objPtr, System.IntPtr binData);
        
        /// <summary>
        /// ReceiveBdN attempts to receive a fixed number of bytes.
        /// 
        /// For all ReceiveBytes methods,
        /// data transfers are throttled according to the BandwidthThrottleDown property setting
        /// (if non-zero).
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the receive) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool ReceiveBdN(uint numBytes, Chilkat.BinData binData)
        {
            
            // numBytes is unsigned, so it cannot be negative.
            int methodResult = CkSocketU_ReceiveBdNW(m_pObj, numBytes, binData != null ? binData.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBdNW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveBdNW(System.IntPtr objPtr, uint numBytes, System.IntPtr binData);
        
        /// <summary>
        /// Begin the operation to receive a fixed number of bytes, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// Important: The app must not modify or read the BinData binData until this operation has completed.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task ReceiveBdNAsync(uint numBytes, Chilkat.BinData binData)
        {
            IntPtr ptr = CkSocketU_ReceiveBdNAsyncW(m_pObj, numBytes, binData != null ? binData.getImpl() : IntPtr.Zero);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBdNAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveBdNAsyncW(System.IntPtr objPtr, uint numBytes, System.IntPtr binData);
        
        /// <summary>
        /// Receives a single 8-bit integer (same a receiving a byte)
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool ReceiveByte(bool bUnsigned)
        {
            
            int methodResult = CkSocketU_ReceiveByteW(m_pObj, bUnsigned ? 1 : 0);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveByteW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveByteW(System.IntPtr objPtr, int bUnsigned);
        
        /// <summary>
        /// Begin the operation to receive a single 8-bit integer (same a receiving a byte), but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// </summary>
        public Chilkat.Task ReceiveByteAsync(bool bUnsigned)
        {
            IntPtr ptr = CkSocketU_ReceiveByteAsyncW(m_pObj, bUnsigned ? 1 : 0);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveByteAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveByteAsyncW(System.IntPtr objPtr, int bUnsigned);
        
        /// <summary>
        /// Receives a block of data of indeterminate length.
        /// For all ReceiveBytes methods,
        /// data transfers are throttled according to the BandwidthThrottleDown property setting
        /// (if non-zero).
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the receive) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// Returns the bytes read from the socket.
        /// </summary>
        public byte[] ReceiveBytes()
        {
            // Creates a temporary native byte buffer for the native call to fill. It is released
            // below in every case.
            IntPtr byteData0 = newCkByteData();
            // The int result is ignored. Failure shows up only through the buffer contents and
            // properties such as LastMethodSuccess and ReceiveFailReason.
            CkSocketU_ReceiveBytesW(m_pObj, byteData0);
            // The bytes are copied into a managed array before the buffer is freed. The order
            // matters: reading after disposeCkByteData would use freed memory.
            byte[] outBytes0 = ckToBytes(byteData0);
            // The temporary buffer is freed whether or not the receive succeeded.
            disposeCkByteData(byteData0);

            return outBytes0;

        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBytesW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveBytesW(System.IntPtr objPtr, System.IntPtr pRetVal);

        /// <summary>
        /// Begin the operation to receive a block of data of indeterminate length, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// </summary>
        public Chilkat.Task ReceiveBytesAsync()
        {
            IntPtr ptr = CkSocketU_ReceiveBytesAsyncW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBytesAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveBytesAsyncW(System.IntPtr objPtr);
        
        /// <summary>
        /// Receives a block of data of indeterminate length and returns it encoded
        /// using the encoding given by encodingAlg (such as "base64" or "hex").
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the receive) at intervals corresponding to PercentDoneScale percent.
        /// </summary>
        public string ReceiveBytesENC(string encodingAlg)
        {
            IntPtr ptr = CkSocketU_receiveBytesENCW(m_pObj, encodingAlg);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_receiveBytesENCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_receiveBytesENCW(System.IntPtr objPtr, string encodingAlg);
        
        /// <summary>
        /// Begin the operation to receive a block of data of indeterminate length, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// </summary>
        public Chilkat.Task ReceiveBytesENCAsync(string encodingAlg)
        {
            IntPtr ptr = CkSocketU_ReceiveBytesENCAsyncW(m_pObj, encodingAlg);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBytesENCAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveBytesENCAsyncW(System.IntPtr objPtr, string encodingAlg);
        
        /// <summary>
        /// ReceiveBytesN attempts to receive a fixed number of bytes, unless it fails due to socket closed or connection timed out.
        /// 
        /// For all ReceiveBytes methods,
        /// data transfers are throttled according to the BandwidthThrottleDown property setting
        /// (if non-zero).
        /// 
        /// Returns the bytes read from the socket.
        /// </summary>
        public byte[] ReceiveBytesN(uint numBytes)
        {
            IntPtr byteData0 = newCkByteData();
            // Same pattern as ReceiveBytes: the native int result is dropped, so on failure the
            // array may hold fewer bytes than numBytes, or none.
            CkSocketU_ReceiveBytesNW(m_pObj, numBytes, byteData0);
            byte[] outBytes0 = ckToBytes(byteData0);
            disposeCkByteData(byteData0);

            return outBytes0;

        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBytesNW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveBytesNW(System.IntPtr objPtr, uint numBytes, System.IntPtr pRetVal);

        /// <summary>
        /// Begin the operation to receive a fixed number of bytes, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveBytesNAsync(uint numBytes)
        {
            IntPtr ptr = CkSocketU_ReceiveBytesNAsyncW(m_pObj, numBytes);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBytesNAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveBytesNAsyncW(System.IntPtr objPtr, uint numBytes);
        
        /// <summary>
        /// ReceiveBytesToFile(appendFilename) takes the bytes that are next available on this connection
        /// and appends them to file, which will be created/extended as appropriate.
        /// 
        /// For all ReceiveBytes methods, data transfers are throttled according to the
        /// BandwidthThrottleDown property setting (if non-zero).
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the receive) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// Returns true for success, false for failure.
        /// </summary>
        public bool ReceiveBytesToFile(string appendFilename)
        {
            
            int methodResult = CkSocketU_ReceiveBytesToFileW(m_pObj, appendFilename);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBytesToFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveBytesToFileW(System.IntPtr objPtr, string appendFilename);

        /// <summary>
        /// Begin the operation to receive bytes and append them to a file, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveBytesToFileAsync(string appendFilename)
        {
            IntPtr ptr = CkSocketU_ReceiveBytesToFileAsyncW(m_pObj, appendFilename);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveBytesToFileAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveBytesToFileAsyncW(System.IntPtr objPtr, string appendFilename);
        
        /// <summary>
        /// Receives a 4-byte integer count, which is the number of bytes of data that follows.
        /// The count is returned by this method.
        /// </summary>
        public int ReceiveCount()
        {
            
            // The count is returned as is. Failure is reported through ReceiveFailReason and
            // LastMethodSuccess, not through a distinct sentinel value chosen by this wrapper.
            int methodResult = CkSocketU_ReceiveCountW(m_pObj);
            return methodResult;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveCountW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveCountW(System.IntPtr objPtr);

        /// <summary>
        /// Begin the operation to receive a byte count, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveCountAsync()
        {
            IntPtr ptr = CkSocketU_ReceiveCountAsyncW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveCountAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveCountAsyncW(System.IntPtr objPtr);
        
        /// <summary>
        /// Receives a 16-bit integer
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool ReceiveInt16(bool bigEndian, bool bUnsigned)
        {
            
            int methodResult = CkSocketU_ReceiveInt16W(m_pObj, bigEndian ? 1 : 0, bUnsigned ? 1 : 0);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveInt16W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveInt16W(System.IntPtr objPtr, int bigEndian, int bUnsigned);
        
        /// <summary>
        /// Begin the operation to receive a 16-bit integer, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// </summary>
        public Chilkat.Task ReceiveInt16Async(bool bigEndian, bool bUnsigned)
        {
            IntPtr ptr = CkSocketU_ReceiveInt16AsyncW(m_pObj, bigEndian ? 1 : 0, bUnsigned ? 1 : 0);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveInt16AsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveInt16AsyncW(System.IntPtr objPtr, int bigEndian, int bUnsigned);
        
        /// <summary>
        /// Receives a 32-bit integer
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool ReceiveInt32(bool bigEndian)
        {
            
            // The value received is not returned here. After success it can be read from
            // ReceivedInt.
            int methodResult = CkSocketU_ReceiveInt32W(m_pObj, bigEndian ? 1 : 0);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveInt32W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveInt32W(System.IntPtr objPtr, int bigEndian);
        
        /// <summary>
        /// Begin the operation to receive a 32-bit integer, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// </summary>
        public Chilkat.Task ReceiveInt32Async(bool bigEndian)
        {
            IntPtr ptr = CkSocketU_ReceiveInt32AsyncW(m_pObj, bigEndian ? 1 : 0);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveInt32AsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveInt32AsyncW(System.IntPtr objPtr, int bigEndian);
        
        /// <summary>
        /// Receives a fixed number of bytes and returns them encoded using the encoding
        /// given by encodingAlg (such as "base64" or "hex").
        /// 
        /// For all ReceiveBytes methods,
        /// data transfers are throttled according to the BandwidthThrottleDown property setting
        /// (if non-zero).
        /// </summary>
        public string ReceiveNBytesENC(uint numBytes, string encodingAlg)
        {
            IntPtr ptr = CkSocketU_receiveNBytesENCW(m_pObj, numBytes, encodingAlg);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_receiveNBytesENCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_receiveNBytesENCW(System.IntPtr objPtr, uint numBytes, string encodingAlg);
        
        /// <summary>
        /// Begin the operation to receive a fixed number of bytes, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveNBytesENCAsync(uint numBytes, string encodingAlg)
        {
            IntPtr ptr = CkSocketU_ReceiveNBytesENCAsyncW(m_pObj, numBytes, encodingAlg);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveNBytesENCAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveNBytesENCAsyncW(System.IntPtr objPtr, uint numBytes, string encodingAlg);
        
        /// <summary>
        /// Receives a block of data of indeterminate length as a string.
        /// 
        /// The received string is appended to the StringBuilder object referenced by the argument.
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the receive) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool ReceiveSb(Chilkat.StringBuilder sb)
        {
            
            int methodResult = CkSocketU_ReceiveSbW(m_pObj, sb != null ? sb.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveSbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveSbW(System.IntPtr objPtr, System.IntPtr sb);
        
        /// <summary>
        /// Begin the operation to receive a block of data of indeterminate length as a string, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// Important: The app must not modify or read the StringBuilder sb until this operation has completed.
        /// </summary>
        public Chilkat.Task ReceiveSbAsync(Chilkat.StringBuilder sb)
        {
            IntPtr ptr = CkSocketU_ReceiveSbAsyncW(m_pObj, sb != null ? sb.getImpl() : IntPtr.Zero);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveSbAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveSbAsyncW(System.IntPtr objPtr, System.IntPtr sb);
        
        /// <summary>
        /// Receives a block of data of indeterminate length and returns it as a string.
        /// The StringCharset property determines how the received bytes are interpreted.
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the receive) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// Returns the received string.
        /// </summary>
        public string ReceiveString()
        {
            IntPtr ptr = CkSocketU_receiveStringW(m_pObj);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_receiveStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_receiveStringW(System.IntPtr objPtr);
        
        /// <summary>
        /// Begin the operation to receive a block of data of indeterminate length as a string, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveStringAsync()
        {
            IntPtr ptr = CkSocketU_ReceiveStringAsyncW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveStringAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveStringAsyncW(System.IntPtr objPtr);
        
        /// <summary>
        /// Same as ReceiveString, but receives at most maxByteCount bytes.
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the receive) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// Returns the received string.
        /// </summary>
        public string ReceiveStringMaxN(int maxByteCount)
        {
            IntPtr ptr = CkSocketU_receiveStringMaxNW(m_pObj, maxByteCount);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_receiveStringMaxNW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_receiveStringMaxNW(System.IntPtr objPtr, int maxByteCount);
        
        /// <summary>
        /// Begin the operation to receive a string of at most maxByteCount bytes, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveStringMaxNAsync(int maxByteCount)
        {
            IntPtr ptr = CkSocketU_ReceiveStringMaxNAsyncW(m_pObj, maxByteCount);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveStringMaxNAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveStringMaxNAsyncW(System.IntPtr objPtr, int maxByteCount);
        
        /// <summary>
        /// ReceiveStringUntilByte receives a string that is terminated by the byte value
        /// specified by lookForByte.
        /// Returns the received string.
        /// </summary>
        public string ReceiveStringUntilByte(int lookForByte)
        {
            // lookForByte is passed as an int. Only a value that fits in a byte, from 0 to 255,
            // matches a byte on the wire.
            IntPtr ptr = CkSocketU_receiveStringUntilByteW(m_pObj, lookForByte);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_receiveStringUntilByteW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_receiveStringUntilByteW(System.IntPtr objPtr, int lookForByte);
        
        /// <summary>
        /// Begin the operation to receive a string that is terminated by the byte value
        /// specified by lookForByte, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveStringUntilByteAsync(int lookForByte)
        {
            IntPtr ptr = CkSocketU_ReceiveStringUntilByteAsyncW(m_pObj, lookForByte);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveStringUntilByteAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveStringUntilByteAsyncW(System.IntPtr objPtr, int lookForByte);
        
        /// <summary>
        /// ReceiveToCRLF receives a string that is terminated by a CRLF.
        /// 
        /// Returns the received string.
        /// </summary>
        public string ReceiveToCRLF()
        {
            IntPtr ptr = CkSocketU_receiveToCRLFW(m_pObj);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_receiveToCRLFW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_receiveToCRLFW(System.IntPtr objPtr);
        
        /// <summary>
        /// Begin the operation to receive a string that is terminated by a CRLF, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveToCRLFAsync()
        {
            IntPtr ptr = CkSocketU_ReceiveToCRLFAsyncW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveToCRLFAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveToCRLFAsyncW(System.IntPtr objPtr);
        
        /// <summary>
        /// Receives all bytes until the byte that also matches the lookForByte is found.
        /// Returns the bytes read from the socket.
        /// </summary>
        public byte[] ReceiveUntilByte(int lookForByte)
        {
            IntPtr byteData0 = newCkByteData();
            // Same buffer pattern as ReceiveBytes: fill, copy, free, in that order. The native
            // result is ignored.
            CkSocketU_ReceiveUntilByteW(m_pObj, lookForByte, byteData0);
            byte[] outBytes0 = ckToBytes(byteData0);
            disposeCkByteData(byteData0);

            return outBytes0;

        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveUntilByteW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveUntilByteW(System.IntPtr objPtr, int lookForByte, System.IntPtr pRetVal);

        /// <summary>
        /// Begin the operation to receive all bytes until the byte that also matches the lookForByte is found, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveUntilByteAsync(int lookForByte)
        {
            IntPtr ptr = CkSocketU_ReceiveUntilByteAsyncW(m_pObj, lookForByte);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveUntilByteAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveUntilByteAsyncW(System.IntPtr objPtr, int lookForByte);
        
        /// <summary>
        /// Same as ReceiveUntilByte except the result is appended to a BinData object.
        /// </summary>
        public bool ReceiveUntilByteBd(int lookForByte, Chilkat.BinData bd)
        {
            
            int methodResult = CkSocketU_ReceiveUntilByteBdW(m_pObj, lookForByte, bd != null ? bd.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveUntilByteBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_ReceiveUntilByteBdW(System.IntPtr objPtr, int lookForByte, System.IntPtr bd);
        
        /// <summary>
        /// Begin the operation to receive all bytes until the byte that also matches the lookForByte is found, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// </summary>
        public Chilkat.Task ReceiveUntilByteBdAsync(int lookForByte, Chilkat.BinData bd)
        {
            IntPtr ptr = CkSocketU_ReceiveUntilByteBdAsyncW(m_pObj, lookForByte, bd != null ? bd.getImpl() : IntPtr.Zero);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveUntilByteBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveUntilByteBdAsyncW(System.IntPtr objPtr, int lookForByte, System.IntPtr bd);
        
        /// <summary>
        /// ReceiveUntilMatch receives a string until the ending pattern matchStr is found.
        /// For example, an HTML document may contain an unknown amount of
        /// characters until "&lt;/html&gt;" is found. To
        /// retrieve all the characters until the
        /// ending pattern is found (i.e. "&lt;/html&gt;"), call
        /// ReceiveUntilMatch("&lt;/html&gt;").
        /// 
        /// Returns the received string.
        /// </summary>
        public string ReceiveUntilMatch(string matchStr)
        {
            IntPtr ptr = CkSocketU_receiveUntilMatchW(m_pObj, matchStr);
            return ckFromUni(ptr);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_receiveUntilMatchW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_receiveUntilMatchW(System.IntPtr objPtr, string matchStr);
        
        /// <summary>
        /// Begin the operation to receive a string until the ending pattern matchStr is found, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task ReceiveUntilMatchAsync(string matchStr)
        {
            IntPtr ptr = CkSocketU_ReceiveUntilMatchAsyncW(m_pObj, matchStr);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ReceiveUntilMatchAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_ReceiveUntilMatchAsyncW(System.IntPtr objPtr, string matchStr);
        
        public void ResetPerf(bool rcvPerf)
        {
            
            CkSocketU_ResetPerfW(m_pObj, rcvPerf ? 1 : 0);
            return;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_ResetPerfW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_ResetPerfW(System.IntPtr objPtr, int rcvPerf);
        
        /// <summary>
        /// Saves the last-error information to a file.
        /// It is intended to be called after an unsuccessful method call.
        /// It saves the LastErrorXXX properties to the file specified by the path.
        /// 
        /// The path can be an absolute path, or a path relative to
        /// the current working directory.
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SaveLastError(string path)
        {
            
            int methodResult = CkSocketU_SaveLastErrorW(m_pObj, path);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SaveLastErrorW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SaveLastErrorW(System.IntPtr objPtr, string path);
        
        /// <summary>
        /// Single socket select used to determine if data is available to be read from
        /// the socket. The timeoutMs argument is the maximum wait time in milliseconds.
        /// The return value can be 1 if data is available to be read, 0 if the timeout expired without data being available to be
        /// read, or -1 if the socket has closed or connection lost.
        /// </summary>
        public int SelectForReading(int timeoutMs)
        {
            
            // Three outcomes are returned unchanged: 1 for readable, 0 for timeout, and -1 for
            // closed or lost. Callers must not treat this as a bool, because -1 would count as
            // true.
            int methodResult = CkSocketU_SelectForReadingW(m_pObj, timeoutMs);
            return methodResult;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SelectForReadingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SelectForReadingW(System.IntPtr objPtr, int timeoutMs);

        /// <summary>
        /// Begin the operation to check whether or not this socket is readable, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SelectForReadingAsync(int timeoutMs)
        {
            IntPtr ptr = CkSocketU_SelectForReadingAsyncW(m_pObj, timeoutMs);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SelectForReadingAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SelectForReadingAsyncW(System.IntPtr objPtr, int timeoutMs);
        
        /// <summary>
        /// Single socket select used to determine if the socket is writeable.
        /// 
        /// <param name="timeoutMs">The maximum time to wait before returning False (or Zero).</param>
        /// 
        /// 
        /// </summary>
        public int SelectForWriting(int timeoutMs)
        {
            
            int methodResult = CkSocketU_SelectForWritingW(m_pObj, timeoutMs);
            return methodResult;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SelectForWritingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SelectForWritingW(System.IntPtr objPtr, int timeoutMs);

        /// <summary>
        /// Begin the operation to check whether or not this socket is writeable, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task SelectForWritingAsync(int timeoutMs)
        {
            IntPtr ptr = CkSocketU_SelectForWritingAsyncW(m_pObj, timeoutMs);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SelectForWritingAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SelectForWritingAsyncW(System.IntPtr objPtr, int timeoutMs);
        
        /// <summary>
        /// Sends bytes of data contained in a BinData object. The argument offset
        /// indicates the first byte to be sent, and the argument numBytes
        /// indicates the number of bytes to send.
        /// For all SendBytes methods, data transfers are throttled according
        /// to the BandwidthThrottleUp property setting (if non-zero).
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the send) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendBd(Chilkat.BinData binData, uint offset, uint numBytes)
        {
            
            // offset and numBytes are unsigned and are checked only by native code.
            int methodResult = CkSocketU_SendBdW(m_pObj, binData != null ? binData.getImpl() : IntPtr.Zero, offset, numBytes);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendBdW(System.IntPtr objPtr, System.IntPtr binData, uint offset, uint numBytes);
        
        /// <summary>
        /// Begin the operation to send bytes of data contained in a BinData object, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// Important: The app must not modify the BinData data until this operation has completed.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SendBdAsync(Chilkat.BinData binData, uint offset, uint numBytes)
        {
            IntPtr ptr = CkSocketU_SendBdAsyncW(m_pObj, binData != null ? binData.getImpl() : IntPtr.Zero, offset, numBytes);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SendBdAsyncW(System.IntPtr objPtr, System.IntPtr binData, uint offset, uint numBytes);
        
        /// <summary>
        /// Sends a single byte, an integer value in the range 0 through 255.
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendByte(int value)
        {
            
            // Only values from 0 to 255 form a single byte. Other ints are passed through
            // unchanged.
            int methodResult = CkSocketU_SendByteW(m_pObj, value);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendByteW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendByteW(System.IntPtr objPtr, int value);
        
        /// <summary>
        /// Begin the operation to send a single byte, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SendByteAsync(int value)
        {
            IntPtr ptr = CkSocketU_SendByteAsyncW(m_pObj, value);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendByteAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SendByteAsyncW(System.IntPtr objPtr, int value);
        
        /// <summary>
        /// Sends all bytes contained in the byte array.
        /// 
        /// For all SendBytes methods, data transfers are throttled according
        /// to the BandwidthThrottleUp property setting (if non-zero).
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the send) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendBytes(byte[] data)
        {
            // A native byte buffer is created to carry the managed array to native code.
            IntPtr byteData0 = newCkByteData();
            // ckFromBytes may allocate unmanaged memory and return it. That pointer must be freed
            // with FreeHGlobal after the native call, and not before, because the buffer refers to
            // it.
            IntPtr ptrByteData0 = ckFromBytes(data, byteData0);
            // The send runs while both the buffer and its backing memory are still valid.
            int methodResult = CkSocketU_SendBytesW(m_pObj, byteData0);
            // A zero pointer means nothing was allocated. It is skipped, because there is nothing
            // to free.
            if (ptrByteData0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrByteData0);
            }
            // The buffer wrapper is freed after its backing memory.
            disposeCkByteData(byteData0);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendBytesW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendBytesW(System.IntPtr objPtr, System.IntPtr data);

        /// <summary>
        /// Begin the operation to send all bytes contained in the byte array, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task SendBytesAsync(byte[] data)
        {
            // Same marshalling as SendBytes. The memory is freed right after the async call
            // returns, so the native side must already have taken whatever it needs from the data.
            IntPtr byteData0 = newCkByteData();
            IntPtr ptrByteData0 = ckFromBytes(data, byteData0);
            IntPtr ptr = CkSocketU_SendBytesAsyncW(m_pObj, byteData0);
            if (ptrByteData0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrByteData0);
            }
            // Freed before the task result is checked, so the buffer is released even when no task
            // was created.
            disposeCkByteData(byteData0);
            // The null check comes after cleanup, so a failed start does not leak the buffers.
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendBytesAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SendBytesAsyncW(System.IntPtr objPtr, System.IntPtr data);
        
        /// <summary>
        /// Sends encoded data. The encoded data is in encodedBytes, and the encoding (such as "base64" or "hex")
        /// is given by encodingAlg. The data is decoded and the resulting bytes are sent.
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the send) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendBytesENC(string encodedBytes, string encodingAlg)
        {
            
            int methodResult = CkSocketU_SendBytesENCW(m_pObj, encodedBytes, encodingAlg);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendBytesENCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendBytesENCW(System.IntPtr objPtr, string encodedBytes, string encodingAlg);
        
        /// <summary>
        /// Begin the operation to send encoded data, but does not await it        (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task SendBytesENCAsync(string encodedBytes, string encodingAlg)
        {
            IntPtr ptr = CkSocketU_SendBytesENCAsyncW(m_pObj, encodedBytes, encodingAlg);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendBytesENCAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SendBytesENCAsyncW(System.IntPtr objPtr, string encodedBytes, string encodingAlg);
        
        /// <summary>
        /// Sends a 4-byte integer count, typically the number of bytes of data that follows.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendCount(int byteCount)
        {
            
            // The count is sent as a 4-byte integer, which pairs with ReceiveCount on the other
            // end.
            int methodResult = CkSocketU_SendCountW(m_pObj, byteCount);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendCountW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendCountW(System.IntPtr objPtr, int byteCount);
        
        /// <summary>
        /// Begin the operation to send a byte count, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SendCountAsync(int byteCount)
        {
            IntPtr ptr = CkSocketU_SendCountAsyncW(m_pObj, byteCount);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendCountAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SendCountAsyncW(System.IntPtr objPtr, int byteCount);
        
        /// <summary>
        /// Sends a 16-bit integer
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendInt16(int value, bool bigEndian)
        {
            
            // value is an int, but only 16 bits are sent. For example, 65536 cannot be represented
            // in the 16 bits that go on the wire.
            int methodResult = CkSocketU_SendInt16W(m_pObj, value, bigEndian ? 1 : 0);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendInt16W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendInt16W(System.IntPtr objPtr, int value, int bigEndian);
        
        /// <summary>
        /// Begin the operation to send a 16-bit integer, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SendInt16Async(int value, bool bigEndian)
        {
            IntPtr ptr = CkSocketU_SendInt16AsyncW(m_pObj, value, bigEndian ? 1 : 0);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendInt16AsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SendInt16AsyncW(System.IntPtr objPtr, int value, int bigEndian);
        
        /// <summary>
        /// Sends a 32-bit integer
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendInt32(int value, bool bigEndian)
        {
            
            int methodResult = CkSocketU_SendInt32W(m_pObj, value, bigEndian ? 1 : 0);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendInt32W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendInt32W(System.IntPtr objPtr, int value, int bigEndian);
        
        /// <summary>
        /// Begin the operation to send a 32-bit integer, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SendInt32Async(int value, bool bigEndian)
        {
            IntPtr ptr = CkSocketU_SendInt32AsyncW(m_pObj, value, bigEndian ? 1 : 0);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendInt32AsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SendInt32AsyncW(System.IntPtr objPtr, int value, int bigEndian);
        
        /// <summary>
        /// Sends string contained inside the StringBuilder object.
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the send) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// For all SendBytes and SendString methods, data transfers are throttled according
        /// to the BandwidthThrottleUp property setting (if non-zero).
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendSb(Chilkat.StringBuilder sb)
        {
            
            int methodResult = CkSocketU_SendSbW(m_pObj, sb != null ? sb.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendSbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendSbW(System.IntPtr objPtr, System.IntPtr sb);
        
        /// <summary>
        /// Begin the operation to send string contained inside the StringBuilder object, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// Important: The app must not modify or read the StringBuilder sb until this operation has completed.
        /// 
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SendSbAsync(Chilkat.StringBuilder sb)
        {
            IntPtr ptr = CkSocketU_SendSbAsyncW(m_pObj, sb != null ? sb.getImpl() : IntPtr.Zero);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendSbAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SendSbAsyncW(System.IntPtr objPtr, System.IntPtr sb);
        
        /// <summary>
        /// Sends string passed in the argument.
        /// 
        /// StringCharset may be set
        /// in order to send strings using character sets other than the default, such as ISO-LATIN-1, UTF-8, Ansi, etc.
        /// 
        /// If PercentDoneScale is greater than 0, the PercentDone event will be fired
        /// (during the send) at intervals corresponding to PercentDoneScale percent.
        /// 
        /// For all SendBytes and SendString methods, data transfers are throttled according
        /// to the BandwidthThrottleUp property setting (if non-zero).
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendString(string stringToSend)
        {
            
            int methodResult = CkSocketU_SendStringW(m_pObj, stringToSend);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendStringW(System.IntPtr objPtr, string stringToSend);
        
        /// <summary>
        /// Begin the operation to send string passed in the argument, but does not wait for it to complete.
        /// (The operation runs in its own background thread.) Using non-blocking methods such as this, multiple sockets can be manipulated simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task SendStringAsync(string stringToSend)
        {
            IntPtr ptr = CkSocketU_SendStringAsyncW(m_pObj, stringToSend);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendStringAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SendStringAsyncW(System.IntPtr objPtr, string stringToSend);
        
        /// <summary>
        /// Sends a Wake-on-LAN packet to wake up a sleeping computer. The NIC and BIOS of the
        /// target computer must support and have enabled WOL.
        /// Pass empty string in ipBroadcastAddr to have it automatically use 255.255.255.255.
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendWakeOnLan(string macAddress, int port, string ipBroadcastAddr)
        {
            
            // An empty ipBroadcastAddr selects the limited broadcast address, as the summary above
            // states.
            int methodResult = CkSocketU_SendWakeOnLanW(m_pObj, macAddress, port, ipBroadcastAddr);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendWakeOnLanW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendWakeOnLanW(System.IntPtr objPtr, string macAddress, int port, string ipBroadcastAddr);
        
        /// <summary>
        /// A version of WOL that allows for use of a SecureOn password.
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SendWakeOnLan2(string macAddress, int port, string ipBroadcastAddr, string password)
        {
            
            int methodResult = CkSocketU_SendWakeOnLan2W(m_pObj, macAddress, port, ipBroadcastAddr, password);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SendWakeOnLan2W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SendWakeOnLan2W(System.IntPtr objPtr, string macAddress, int port, string ipBroadcastAddr, string password);
        
        /// <summary>
        /// Provides a client certificate that is sent to the server when requested in the SSL/TLS handshake.
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SetSslClientCert(Chilkat.Cert cert)
        {
            
            int methodResult = CkSocketU_SetSslClientCertW(m_pObj, cert != null ? cert.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SetSslClientCertW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SetSslClientCertW(System.IntPtr objPtr, System.IntPtr cert);
        
        /// <summary>
        /// Provides a client certificate (typically in PEM format) that is sent to the server when requested in the SSL/TLS handshake.
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword)
        {
            
            int methodResult = CkSocketU_SetSslClientCertPemW(m_pObj, pemDataOrFilename, pemPassword);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SetSslClientCertPemW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SetSslClientCertPemW(System.IntPtr objPtr, string pemDataOrFilename, string pemPassword);
        
        /// <summary>
        /// Provides a client certificate typically in the form of a .pfx file containing the certificiate and private key. (A .pfx file is typically protected by a password, but an empty string is acceptable when used for the pfxPassword argument.) This certificate is made available to give to the server socket as-needed when negotiating an SSL/TLS connection.
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword)
        {
            
            int methodResult = CkSocketU_SetSslClientCertPfxW(m_pObj, pfxFilename, pfxPassword);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SetSslClientCertPfxW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SetSslClientCertPfxW(System.IntPtr objPtr, string pfxFilename, string pfxPassword);
        
        public void SleepMs(int millisec)
        {
            
            CkSocketU_SleepMsW(m_pObj, millisec);
            return;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SleepMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_SleepMsW(System.IntPtr objPtr, int millisec);
        
        /// <summary>
        /// Perform SSH public-key authentication. This must be called after a connection with the SSH server
        /// has been established, but prior to calling any of the other SSH methods. The sshLogin should be a valid SSH login on the SSH
        /// server.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SshAuthenticatePk(string sshLogin, Chilkat.SshKey privateKey)
        {
            
            // A null key becomes IntPtr.Zero. The tunnel must already be open, because this step
            // comes after SshOpenTunnel.
            int methodResult = CkSocketU_SshAuthenticatePkW(m_pObj, sshLogin, privateKey != null ? privateKey.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshAuthenticatePkW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SshAuthenticatePkW(System.IntPtr objPtr, string sshLogin, System.IntPtr privateKey);
        
        /// <summary>
        /// Begin the operation to perform SSH public-key authentication, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SshAuthenticatePkAsync(string sshLogin, Chilkat.SshKey privateKey)
        {
            IntPtr ptr = CkSocketU_SshAuthenticatePkAsyncW(m_pObj, sshLogin, privateKey != null ? privateKey.getImpl() : IntPtr.Zero);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshAuthenticatePkAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SshAuthenticatePkAsyncW(System.IntPtr objPtr, string sshLogin, System.IntPtr privateKey);
        
        public bool SshAuthenticatePw(string sshLogin, string sshPassword)
        {
            
            int methodResult = CkSocketU_SshAuthenticatePwW(m_pObj, sshLogin, sshPassword);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshAuthenticatePwW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SshAuthenticatePwW(System.IntPtr objPtr, string sshLogin, string sshPassword);
        
        /// <summary>
        /// Begin the operation to perform SSH password authentication, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task SshAuthenticatePwAsync(string sshLogin, string sshPassword)
        {
            IntPtr ptr = CkSocketU_SshAuthenticatePwAsyncW(m_pObj, sshLogin, sshPassword);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshAuthenticatePwAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SshAuthenticatePwAsyncW(System.IntPtr objPtr, string sshLogin, string sshPassword);
        
        /// <summary>
        /// Close an SSH tunnel previously made with SshOpenTunnel.
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool SshCloseTunnel()
        {
            
            int methodResult = CkSocketU_SshCloseTunnelW(m_pObj);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshCloseTunnelW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SshCloseTunnelW(System.IntPtr objPtr);
        
        /// <summary>
        /// Begin the operation to close the SSH tunnel, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// </summary>
        public Chilkat.Task SshCloseTunnelAsync()
        {
            IntPtr ptr = CkSocketU_SshCloseTunnelAsyncW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshCloseTunnelAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SshCloseTunnelAsyncW(System.IntPtr objPtr);
        
        /// <summary>
        /// Opens a TCP/IP connection to a server through an SSH tunnel. Supply the hostname of the server, such as "www.yahoo.com", and the port number of the server. The SSH tunnel must have 
        /// been previously opened and authenticated by calling SshOpenTunnel and SshAuthenticatePw or SshAuthenticatePk prior to
        /// calling SshOpenChannel.
        /// 
        /// If the ssl argument is true, then the connection is an encrypted SSL connection.
        /// 
        /// The maxWaitMs argument specifies the maximum number of milliseconds to wait
        /// for the socket to connect
        /// before causing a failure. A typical argument would be
        /// 2000 milliseconds, which would be 2 seconds. If the socket connects
        /// successfully within 2 seconds, the method will return indicating
        /// success. Otherwise, after the
        /// maximum wait time expires, the method fails due to timeout.  Additionally,
        /// the ConnectFailReason and LastMethodSuccess properties are updated to
        /// indicate the reason why the connect failed.
        /// 
        /// If the maxWaitMs value is 0, then there is no maximum wait time for making the initial TCP connection through the SSH server, and the method
        /// terminates when the TCP/IP stack connects or a system level timeout
        /// takes place (about 10-30 seconds when using Winsock). You can use the
        /// AbortCurrent property to abort a connect from happening.
        /// 
        /// <param name="hostname">The domain or IP address of the server.</param>
        /// 
        /// <param name="ssl">If true, then the connection is an encrypted SSL connection, otherwise it is an unencrypted.</param>
        /// 
        /// <param name="maxWaitMs">The maximum number of of milliseconds to wait for a connection to be made through the SSH server.</param>
        /// 
        /// 
        /// <returns>
        /// Returns a client socket that is connected through an SSH server on success.
        /// </returns>
        /// </summary>
        public Chilkat.Socket SshOpenChannel(string hostname, int port, bool ssl, int maxWaitMs)
        {
            // The returned channel is a new socket with its own wrapper, which owns and disposes
            // it. The tunnel socket stays in this instance.
            IntPtr ptr = CkSocketU_SshOpenChannelW(m_pObj, hostname, port, ssl ? 1 : 0, maxWaitMs);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Socket obj = new Chilkat.Socket(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshOpenChannelW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SshOpenChannelW(System.IntPtr objPtr, string hostname, int port, int ssl, int maxWaitMs);
        
        /// <summary>
        /// Begin the operation to open a TCP/IP connection to a server through an SSH tunnel, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SshOpenChannelAsync(string hostname, int port, bool ssl, int maxWaitMs)
        {
            IntPtr ptr = CkSocketU_SshOpenChannelAsyncW(m_pObj, hostname, port, ssl ? 1 : 0, maxWaitMs);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshOpenChannelAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SshOpenChannelAsyncW(System.IntPtr objPtr, string hostname, int port, int ssl, int maxWaitMs);
        
        /// <summary>
        /// Connects to an SSH server to create a tunnel through which TCP/IP connections
        /// to remote hosts can later be made using SshOpenChannel.
        /// 
        /// <param name="sshHostname">The hostname of the SSH server. An IP address such as "192.168.1.2" is also acceptable.</param>
        /// 
        /// 
        /// <returns>
        /// Returns true on success, indicating the SSH tunnel is opened, false on failure.
        /// </returns>
        /// </summary>
        public bool SshOpenTunnel(string sshHostname, int sshPort)
        {
            
            // Must succeed before SshAuthenticatePw or SshAuthenticatePk, and both must run before
            // SshOpenChannel.
            int methodResult = CkSocketU_SshOpenTunnelW(m_pObj, sshHostname, sshPort);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshOpenTunnelW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_SshOpenTunnelW(System.IntPtr objPtr, string sshHostname, int sshPort);
        
        /// <summary>
        /// Begin the operation to create an SSH tunnel, but does not await it
        /// (creates another thread to do so). Using non-blocking methods such as this, multiple sockets can operate simultaneously.
        /// 
        /// <returns>Returns a Chilkat.Task object that can be used as an event source in the current thread, or polled to determine when the operation has completed.</returns>
        /// </summary>
        public Chilkat.Task SshOpenTunnelAsync(string sshHostname, int sshPort)
        {
            IntPtr ptr = CkSocketU_SshOpenTunnelAsyncW(m_pObj, sshHostname, sshPort);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_SshOpenTunnelAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_SshOpenTunnelAsyncW(System.IntPtr objPtr, string sshHostname, int sshPort);
        
        public void StartTiming()
        {
            
            CkSocketU_StartTimingW(m_pObj);
            return;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_StartTimingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSocketU_StartTimingW(System.IntPtr objPtr);
        
        /// <summary>
        /// Takes the connection from the socket passed in the argument.
        /// 
        /// 
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool TakeConnection(Chilkat.Socket sock)
        {
            
            // Only the native handle of sock is passed. The argument keeps its own wrapper and
            // stays responsible for disposing that native object.
            int methodResult = CkSocketU_TakeConnectionW(m_pObj, sock != null ? sock.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_TakeConnectionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_TakeConnectionW(System.IntPtr objPtr, System.IntPtr sock);
        
        /// <summary>
        /// A null sock becomes IntPtr.Zero. As in TakeConnection, the argument's wrapper still
        /// disposes its own native object.
        /// </summary>
        public bool TakeSocket(Chilkat.Socket sock)
        {
            
            int methodResult = CkSocketU_TakeSocketW(m_pObj, sock != null ? sock.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_TakeSocketW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_TakeSocketW(System.IntPtr objPtr, System.IntPtr sock);
        
        /// <summary>
        /// Performs an SSL/TLS renegotiation  (synchronous version).
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool TlsRenegotiate()
        {
            
            int methodResult = CkSocketU_TlsRenegotiateW(m_pObj);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_TlsRenegotiateW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_TlsRenegotiateW(System.IntPtr objPtr);
        
        /// <summary>
        /// Performs an SSL/TLS renegotiation  (asynchronous version).
        /// </summary>
        public Chilkat.Task TlsRenegotiateAsync()
        {
            IntPtr ptr = CkSocketU_TlsRenegotiateAsyncW(m_pObj);
            if (ptr == System.IntPtr.Zero) {
                return null;
            }
            Chilkat.Task obj = new Chilkat.Task(ptr);
            return obj;
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_TlsRenegotiateAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkSocketU_TlsRenegotiateAsyncW(System.IntPtr objPtr);
        
        /// <summary>
        /// Unlocks the component allowing for the full functionality to be used.
        /// 
        /// <returns>
        /// Returns true for success, false for failure.
        /// </returns>
        /// </summary>
        public bool UnlockComponent(string unlockCode)
        {
            
            int methodResult = CkSocketU_UnlockComponentW(m_pObj, unlockCode);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_UnlockComponentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_UnlockComponentW(System.IntPtr objPtr, string unlockCode);
        
        /// <summary>
        /// Uses an existing, already connected and authenticated Ssh object as the SSH tunnel
        /// for this socket.
        /// 
        /// Make sure you do not call any blocking methods on the same Ssh object instance
        /// that is providing the SSH tunnel.
        /// 
        /// </summary>
        public bool UseSsh(Chilkat.Ssh ssh)
        {
            
            // Only the Ssh handle is passed. The Ssh instance must outlive this socket's use of
            // the tunnel and must not run blocking calls at the same time.
            int methodResult = CkSocketU_UseSshW(m_pObj, ssh != null ? ssh.getImpl() : IntPtr.Zero);
            return (methodResult != 0);
        }


        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocketU_UseSshW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSocketU_UseSshW(System.IntPtr objPtr, System.IntPtr ssh);
        // Add the optional callback functions definitions allowed by this class.
        /// <summary>
        /// The AbortCheck callback is called periodically allowing the application
        /// to abort the current method.  Simply set the "abort" argument
        /// to true to abort.
        /// </summary>
            public delegate void AbortCheck([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);


        /// <summary>
        /// This event is used to provide the application with PercentDone progress update callbacks
        /// for long-running operations. The pctDone argument will be a value between 0 and 100,
        /// indicating the percentage done.
        /// </summary>
            public delegate void PercentDone([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int pctDone, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);


        /// <summary>
        /// The ProgressInfo callback is called with information that might
        /// be processing-specific.
        /// </summary>
            public delegate void ProgressInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string value);


        /// <summary>
        /// Called when a background task with the given id has completed.
        /// </summary>
            public delegate void TaskIdCompleted(int taskId);


        /// <summary>
        /// The TextData callback is called to provide
        /// text to the application.
        /// </summary>
            public delegate void TextData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string data);

    }

    
}
