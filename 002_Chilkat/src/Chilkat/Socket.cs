/*
 * Exposes one native socket object to managed code through the handle in m_pObj: each property and
 * method forwards to an exported native function by P/Invoke, passing that handle first. Integers
 * cross unchanged, booleans go out as 0 or 1 and come back as nonzero-means-true, and strings go
 * out as UTF-16 pointers and return as pointers converted by the inherited ckFromUni. Returned
 * native objects are wrapped in new Socket, Cert, JsonObject or Task instances, or become null on
 * a zero handle. The handle is released once, by disposeUnmanaged or the finalizer.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
                    
    /// <summary>
    /// Only System and System.Runtime.InteropServices are imported, so this name does not clash
    /// with System.Net.Sockets.Socket. For the same reason, the Task and StringBuilder types used
    /// below resolve to types that expose getImpl(), not to System.Threading.Tasks.Task or
    /// System.Text.StringBuilder.
    /// </summary>
    public class Socket : CkObject {
        /// <summary>
        /// Creates a fresh native object, passing 1 for the native bCallbackOwned parameter. The
        /// wrapper owns the handle, so disposeUnmanaged or the finalizer releases it.
        /// </summary>
        public Socket() {
            m_pObj = CkSocketU_Create2W(1);
            m_needDisposal = true;
        }
        
        /// <summary>
        /// Wraps a handle that a native call has already produced, as AcceptNextConnection,
        /// CloneSocket and SshOpenChannel do. The wrapper takes ownership, so the handle is
        /// released when this object is disposed or finalized; the caller must not release it
        /// separately.
        /// </summary>
        public Socket(IntPtr pObj) {
            m_pObj = pObj;
            m_needDisposal = true;
            // Only handles that arrive through this constructor get this setup call. The default
            // constructor relies instead on the argument it passes at creation.
            CkSocketU_setupReturnedObjCb(m_pObj);
        }
        
		/// <summary>
		/// Releases the native object at most once: the first call clears m_needDisposal, so a
		/// later call, for example from the finalizer after an explicit disposal, finds the flag
		/// false and does nothing.
		/// </summary>
		protected override void disposeUnmanaged() {
            if (m_needDisposal) {
                m_needDisposal = false;
                // The handle is copied and the field is zeroed before the native release. After
                // disposal every member therefore passes IntPtr.Zero rather than the freed handle,
                // and getImpl returns zero.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkSocketU_DisposeW(tmp);
            }
        }
        
        /// <summary>
        /// Finalizer path: if the object was never disposed explicitly, the native object is
        /// released here when the garbage collector reclaims the wrapper. It then runs on the
        /// finalizer thread.
        /// </summary>
        ~Socket()
        {
            
            disposeUnmanaged();
        }
        
        /// <summary>
        /// Exposes the raw handle so that other wrappers can pass this object to native calls, as
        /// TakeConnection and TakeSocket below do with sock.getImpl(). Ownership stays with this
        /// Socket, and the value is IntPtr.Zero once the object is disposed.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }
        
        /// <summary>
        /// Each callback setter hands a managed delegate to native code and keeps it in a field
        /// for as long as the library may invoke it, because the marshaler does not keep it alive
        /// after the call returns.
        /// </summary>
        public void setAbortCheckCb(Socket.AbortCheck callbackObj)
        {
            // The delegate is stored in the field before native code receives it, so it is already
            // reachable when registration happens. A second call overwrites the field, dropping
            // the reference to the previous delegate. A null argument is stored as null and
            // marshals as a null function pointer.
            m_abortCheckCb = callbackObj;
            CkSocketU_setFnAbortCheckW(m_pObj,callbackObj);
        }
        
        public void setPercentDoneCb(Socket.PercentDone callbackObj)
        {
            // Same registration pattern for the progress callback. Its signature, PercentDone,
            // hands native code an Int32 value and an out Boolean that the managed handler sets.
            m_percentDoneCb = callbackObj;
            CkSocketU_setFnPercentDoneW(m_pObj,callbackObj);
        }
        
        public void setProgressInfoCb(Socket.ProgressInfo callbackObj)
        {
            // Registers the handler that receives pairs of UTF-16 strings (name, value) from
            // native code; see the ProgressInfo delegate at the end of the class.
            m_progressInfoCb = callbackObj;
            CkSocketU_setFnProgressInfoW(m_pObj,callbackObj);
        }
        
        public void setTaskIdCompletedCb(Socket.TaskIdCompleted callbackObj)
        {
            // Registers the handler that receives a single int task id from native code, keeping
            // the delegate alive in m_taskIdCompletedCb for as long as it stays registered.
            m_taskIdCompletedCb = callbackObj;
            CkSocketU_setFnTaskIdCompletedW(m_pObj,callbackObj);
        }
        
        public void setTextDataCb(Socket.TextData callbackObj)
        {
            // Registers the handler that receives a single UTF-16 string from native code, and
            // keeps the delegate in m_textDataCb.
            m_textDataCb = callbackObj;
            CkSocketU_setFnTextDataW(m_pObj,callbackObj);
        }
        
        /// <summary>
        /// Both constructors set this to true, so every instance owns its handle. disposeUnmanaged
        /// sets it to false exactly once, which makes release idempotent.
        /// </summary>
        private bool m_needDisposal;
        
        /// <summary>
        /// The native handle that every forwarding member passes as its first argument. It is zero
        /// after disposal.
        /// </summary>
        private IntPtr m_pObj;
        /// <summary>
        /// These five delegate fields are written only by the set...Cb methods and never read in
        /// this class. Their only job is to keep the registered delegates reachable from this
        /// wrapper.
        /// </summary>
        private Socket.AbortCheck m_abortCheckCb;
        private Socket.PercentDone m_percentDoneCb;
        private Socket.ProgressInfo m_progressInfoCb;
        private Socket.TaskIdCompleted m_taskIdCompletedCb;
        private Socket.TextData m_textDataCb;
        
        /// <summary>
        /// Every import in this class names the same native library and uses CharSet.Unicode, and
        /// the entry points ending in W take and return UTF-16 strings. Renaming an entry point
        /// here breaks the binding at the first call, not at compile time.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_Create2W(int bCallbackOwned);
		/// <summary>
		/// Takes the raw handle of an object that native code returned. It is called only from the
		/// IntPtr constructor.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_setupReturnedObjCb(IntPtr pObj);
		/// <summary>
		/// The native release call. It is reached only from disposeUnmanaged, with the handle
		/// copied out before m_pObj is zeroed.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_DisposeW(IntPtr handle);

        // AbortCurrent
        public bool AbortCurrent {
            // Every boolean getter in this class follows this pattern: the native int is read on
            // each access, with no managed cache, and any nonzero value means true. For example, a
            // native 1 or 2 both yield true, and only 0 yields false.
            get {

                int retval = CkSocketU_getAbortCurrentW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Boolean setters send exactly 1 for true and 0 for false, so native code never sees
            // another nonzero value from this side.
            set {
                CkSocketU_putAbortCurrentW(m_pObj,value ? 1 : 0);
            }
        }
        
        /// <summary>
        /// The import returns int rather than bool, so the getter, not the default bool marshaler,
        /// decides how the value maps to true or false.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getAbortCurrentW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putAbortCurrentW(IntPtr objHandle, int newPropVal);
        
        // AcceptFailReason
        public int AcceptFailReason {
            // Read-only, with no setter or import for writing. The native int is returned
            // verbatim, so its codes are whatever the native side defines.
            get {
                return CkSocketU_getAcceptFailReasonW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getAcceptFailReasonW(IntPtr objHandle);

        // AlpnProtocol
        public string AlpnProtocol {
            // String getters receive a native UTF-16 pointer and convert it with the inherited
            // ckFromUni. This wrapper never frees that pointer, so the memory stays with the
            // native side.
            get {

                IntPtr ptr = CkSocketU_alpnProtocolW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // String setters marshal the value as a null-terminated UTF-16 buffer that lasts only
            // for the call. A null string reaches native code as a null pointer.
            set {
                CkSocketU_putAlpnProtocolW(m_pObj,value);
            }
        }
        
        /// <summary>
        /// The return type is IntPtr rather than string. With a string return type the marshaler
        /// would try to free the native buffer itself, whereas here ckFromUni converts it and the
        /// native side keeps ownership.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_alpnProtocolW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putAlpnProtocolW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // BandwidthThrottleDown
        public int BandwidthThrottleDown {
            // Integer getters return the native value unchanged on each read, so it reflects the
            // native object's current state.
            get {
                return CkSocketU_getBandwidthThrottleDownW(m_pObj);
            }
            
            // No range check happens here: any int, including a negative one, is passed through
            // unchanged, and any validation is native.
            set {
                CkSocketU_putBandwidthThrottleDownW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getBandwidthThrottleDownW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putBandwidthThrottleDownW(IntPtr objHandle, int newPropVal);
        
        // BandwidthThrottleUp
        public int BandwidthThrottleUp {
            // Paired with BandwidthThrottleDown, with the same pass-through read. The two values
            // are separate native settings with separate entry points.
            get {
                return CkSocketU_getBandwidthThrottleUpW(m_pObj);
            }
            
            // Passed through unchanged, like the other integer setters. For example, 0 reaches
            // native code as 0 and is not replaced by a managed default.
            set {
                CkSocketU_putBandwidthThrottleUpW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getBandwidthThrottleUpW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putBandwidthThrottleUpW(IntPtr objHandle, int newPropVal);
        
        // BigEndian
        public bool BigEndian {
            // Same nonzero-means-true read as AbortCurrent. This is a stored property, distinct
            // from the bigEndian arguments that ReceiveInt16, ReceiveInt32, SendInt16 and
            // SendInt32 take per call.
            get {

                int retval = CkSocketU_getBigEndianW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Setting this property changes only the stored native flag. The per-call endian
            // methods still send their own bigEndian argument as 1 or 0.
            set {
                CkSocketU_putBigEndianW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getBigEndianW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putBigEndianW(IntPtr objHandle, int newPropVal);
        
        // ClientIpAddress
        public string ClientIpAddress {
            // Read fresh from native code each time through ckFromUni. Nothing is cached, so a
            // value set through the setter is visible only if the native side stores it.
            get {

                IntPtr ptr = CkSocketU_clientIpAddressW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // Marshaled as UTF-16 for this call only. No address-format check happens in managed
            // code.
            set {
                CkSocketU_putClientIpAddressW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_clientIpAddressW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putClientIpAddressW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // ClientPort
        public int ClientPort {
            // A plain int pass-through. Port values outside 0 to 65535 are not rejected here; for
            // example, 70000 reaches native code as 70000.
            get {
                return CkSocketU_getClientPortW(m_pObj);
            }
            
            // Unchecked pass-through to the native setter, as with the other integer properties.
            set {
                CkSocketU_putClientPortW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getClientPortW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putClientPortW(IntPtr objHandle, int newPropVal);
        
        // ConnectFailReason
        public int ConnectFailReason {
            // Read-only native status code with no setter, returned without interpretation.
            get {
                return CkSocketU_getConnectFailReasonW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getConnectFailReasonW(IntPtr objHandle);

        // DebugLogFilePath
        public string DebugLogFilePath {
            // Read through ckFromUni like every string property. An unset value comes back as
            // whatever ckFromUni produces for the native result.
            get {

                IntPtr ptr = CkSocketU_debugLogFilePathW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // The path string is handed to native code as UTF-16. Whether it is used, or the file
            // is created, is decided on the native side.
            set {
                CkSocketU_putDebugLogFilePathW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_debugLogFilePathW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // ElapsedSeconds
        public int ElapsedSeconds {
            // Read-only and fetched on each access, so successive reads can differ without any
            // managed call in between.
            get {
                return CkSocketU_getElapsedSecondsW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getElapsedSecondsW(IntPtr objHandle);

        // HeartbeatMs
        public int HeartbeatMs {
            // Plain int pass-through, with no unit conversion in managed code.
            get {
                return CkSocketU_getHeartbeatMsW(m_pObj);
            }
            
            // Whatever int is assigned is forwarded as is; zero and negative values receive no
            // special handling here.
            set {
                CkSocketU_putHeartbeatMsW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getHeartbeatMsW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putHeartbeatMsW(IntPtr objHandle, int newPropVal);
        
        // HttpProxyAuthMethod
        public string HttpProxyAuthMethod {
            // The six HttpProxy properties (AuthMethod, Domain, ForHttp, Hostname, Password, Port,
            // Username) are independent native settings, each with its own get and put entry
            // point, so setting one never changes another from the managed side.
            get {

                IntPtr ptr = CkSocketU_httpProxyAuthMethodW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // Marshaled as a UTF-16 string for the duration of the call. A null value becomes a
            // null pointer.
            set {
                CkSocketU_putHttpProxyAuthMethodW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_httpProxyAuthMethodW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putHttpProxyAuthMethodW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // HttpProxyDomain
        public string HttpProxyDomain {
            // Same pointer-to-string read through ckFromUni as the other HttpProxy strings.
            get {

                IntPtr ptr = CkSocketU_httpProxyDomainW(m_pObj);
                return ckFromUni(ptr);
            }
            
            set {
                CkSocketU_putHttpProxyDomainW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_httpProxyDomainW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putHttpProxyDomainW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // HttpProxyForHttp
        public bool HttpProxyForHttp {
            // This is the only boolean among the HttpProxy settings, read with the usual rule
            // where any nonzero native value means true.
            get {

                int retval = CkSocketU_getHttpProxyForHttpW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Sends exactly 1 or 0.
            set {
                CkSocketU_putHttpProxyForHttpW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getHttpProxyForHttpW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putHttpProxyForHttpW(IntPtr objHandle, int newPropVal);
        
        // HttpProxyHostname
        public string HttpProxyHostname {
            // Read as a native UTF-16 pointer converted by ckFromUni.
            get {

                IntPtr ptr = CkSocketU_httpProxyHostnameW(m_pObj);
                return ckFromUni(ptr);
            }
            
            set {
                CkSocketU_putHttpProxyHostnameW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_httpProxyHostnameW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putHttpProxyHostnameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // HttpProxyPassword
        public string HttpProxyPassword {
            // Returned through ckFromUni like any other string property. This wrapper neither
            // masks nor clears the value.
            get {

                IntPtr ptr = CkSocketU_httpProxyPasswordW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // The value crosses to native code as a UTF-16 buffer valid only during this call.
            set {
                CkSocketU_putHttpProxyPasswordW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_httpProxyPasswordW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putHttpProxyPasswordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // HttpProxyPort
        public int HttpProxyPort {
            // Int pass-through, with no check that the value is a valid port.
            get {
                return CkSocketU_getHttpProxyPortW(m_pObj);
            }
            
            set {
                CkSocketU_putHttpProxyPortW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getHttpProxyPortW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putHttpProxyPortW(IntPtr objHandle, int newPropVal);
        
        // HttpProxyUsername
        public string HttpProxyUsername {
            // Same string read pattern as the other HttpProxy properties.
            get {

                IntPtr ptr = CkSocketU_httpProxyUsernameW(m_pObj);
                return ckFromUni(ptr);
            }
            
            set {
                CkSocketU_putHttpProxyUsernameW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_httpProxyUsernameW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putHttpProxyUsernameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // IsConnected
        public bool IsConnected {
            // Read-only. The native flag is queried on every access, so the result can change
            // between reads without any call on this object.
            get {

                int retval = CkSocketU_getIsConnectedW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getIsConnectedW(IntPtr objHandle);

        // KeepAlive
        public bool KeepAlive {
            // Boolean read: any nonzero native int means true.
            get {

                int retval = CkSocketU_getKeepAliveW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Writes 1 or 0 to the native option.
            set {
                CkSocketU_putKeepAliveW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getKeepAliveW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putKeepAliveW(IntPtr objHandle, int newPropVal);
        
        // KeepSessionLog
        public bool KeepSessionLog {
            // Boolean read with the same rule. This flag, the SessionLog and SessionLogEncoding
            // properties, and the ClearSessionLog method each use separate native entry points.
            get {

                int retval = CkSocketU_getKeepSessionLogW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Writes 1 or 0.
            set {
                CkSocketU_putKeepSessionLogW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getKeepSessionLogW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putKeepSessionLogW(IntPtr objHandle, int newPropVal);
        
        // LastErrorHtml
        public string LastErrorHtml {
            // LastErrorHtml, LastErrorText and LastErrorXml are separate read-only native calls.
            // Each returns its own string through ckFromUni, so reading one does not fetch the
            // others.
            get {

                IntPtr ptr = CkSocketU_lastErrorHtmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_lastErrorHtmlW(IntPtr objHandle);

        // LastErrorText
        public string LastErrorText {
            // Read-only text form of the native error state, fetched fresh on each access.
            get {

                IntPtr ptr = CkSocketU_lastErrorTextW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_lastErrorTextW(IntPtr objHandle);

        // LastErrorXml
        public string LastErrorXml {
            // Read-only, converted from the native pointer like the other two error getters.
            get {

                IntPtr ptr = CkSocketU_lastErrorXmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_lastErrorXmlW(IntPtr objHandle);

        // LastMethodFailed
        public bool LastMethodFailed {
            // Read-only, backed by its own native entry point. It is not computed here from
            // LastMethodSuccess, so the two values come from separate native reads.
            get {

                int retval = CkSocketU_getLastMethodFailedW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getLastMethodFailedW(IntPtr objHandle);

        // LastMethodSuccess
        public bool LastMethodSuccess {
            // Unlike LastMethodFailed, this flag has a setter, so callers can write it directly
            // through CkSocketU_putLastMethodSuccessW.
            get {

                int retval = CkSocketU_getLastMethodSuccessW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Sends 1 or 0. No managed code resets this value between method calls.
            set {
                CkSocketU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getLastMethodSuccessW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
        
        // ListenIpv6
        public bool ListenIpv6 {
            // Boolean read, nonzero-means-true.
            get {

                int retval = CkSocketU_getListenIpv6W(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Writes 1 or 0.
            set {
                CkSocketU_putListenIpv6W(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getListenIpv6W(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putListenIpv6W(IntPtr objHandle, int newPropVal);
        
        // ListenPort
        public int ListenPort {
            // Read-only int, fetched on each access. BindAndListen and BindAndListenPortRange take
            // ports as arguments and do not set this property from managed code.
            get {
                return CkSocketU_getListenPortW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getListenPortW(IntPtr objHandle);

        // LocalIpAddress
        public string LocalIpAddress {
            // Read-only string through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_localIpAddressW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_localIpAddressW(IntPtr objHandle);

        // LocalPort
        public int LocalPort {
            // Read-only int, returned unchanged.
            get {
                return CkSocketU_getLocalPortW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getLocalPortW(IntPtr objHandle);

        // MaxReadIdleMs
        public int MaxReadIdleMs {
            // MaxReadIdleMs and MaxSendIdleMs are separate native settings passed through as raw
            // ints.
            get {
                return CkSocketU_getMaxReadIdleMsW(m_pObj);
            }
            
            // No lower or upper bound is applied in managed code before forwarding.
            set {
                CkSocketU_putMaxReadIdleMsW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getMaxReadIdleMsW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putMaxReadIdleMsW(IntPtr objHandle, int newPropVal);
        
        // MaxSendIdleMs
        public int MaxSendIdleMs {
            // Int read, unchanged.
            get {
                return CkSocketU_getMaxSendIdleMsW(m_pObj);
            }
            
            // Forwarded unchanged; negative values are not filtered here.
            set {
                CkSocketU_putMaxSendIdleMsW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getMaxSendIdleMsW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putMaxSendIdleMsW(IntPtr objHandle, int newPropVal);
        
        // MyIpAddress
        public string MyIpAddress {
            // Read-only string through ckFromUni, fetched from native code on each access.
            get {

                IntPtr ptr = CkSocketU_myIpAddressW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_myIpAddressW(IntPtr objHandle);

        // NumReceivedClientCerts
        public int NumReceivedClientCerts {
            // Read-only count. GetReceivedClientCert takes an index and does no bounds check in
            // managed code, so comparing against this count before calling is up to the caller.
            get {
                return CkSocketU_getNumReceivedClientCertsW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getNumReceivedClientCertsW(IntPtr objHandle);

        // NumSocketsInSet
        public int NumSocketsInSet {
            // Read-only native count, returned unchanged.
            get {
                return CkSocketU_getNumSocketsInSetW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getNumSocketsInSetW(IntPtr objHandle);

        // NumSslAcceptableClientCAs
        public int NumSslAcceptableClientCAs {
            // Read-only count. It relates to AddSslAcceptableClientCaDn and
            // GetSslAcceptableClientCaDn(index), which also do no managed index checks.
            get {
                return CkSocketU_getNumSslAcceptableClientCAsW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getNumSslAcceptableClientCAsW(IntPtr objHandle);

        // ObjectId
        public int ObjectId {
            // Read-only int identifying the native object, returned as is.
            get {
                return CkSocketU_getObjectIdW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getObjectIdW(IntPtr objHandle);

        // PercentDoneScale
        public int PercentDoneScale {
            // Plain int pass-through. Nothing in managed code scales the pctDone value that the
            // PercentDone callback receives.
            get {
                return CkSocketU_getPercentDoneScaleW(m_pObj);
            }
            
            // Forwarded unchanged, with no validation here.
            set {
                CkSocketU_putPercentDoneScaleW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getPercentDoneScaleW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putPercentDoneScaleW(IntPtr objHandle, int newPropVal);
        
        // PreferIpv6
        public bool PreferIpv6 {
            // Boolean read, nonzero-means-true.
            get {

                int retval = CkSocketU_getPreferIpv6W(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Writes 1 or 0.
            set {
                CkSocketU_putPreferIpv6W(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getPreferIpv6W(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putPreferIpv6W(IntPtr objHandle, int newPropVal);
        
        // RcvBytesPerSec
        public int RcvBytesPerSec {
            // Read-only native statistic. ResetPerf(true) is the method whose argument names the
            // receive side.
            get {
                return CkSocketU_getRcvBytesPerSecW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getRcvBytesPerSecW(IntPtr objHandle);

        // ReceivedCount
        public int ReceivedCount {
            // The stored ReceivedCount value, read and written through its own native entry
            // points. It is distinct from the ReceiveCount() method, which calls
            // CkSocketU_ReceiveCountW and returns that result directly.
            get {
                return CkSocketU_getReceivedCountW(m_pObj);
            }
            
            // The setter lets callers overwrite the stored value. No managed code clears it
            // automatically.
            set {
                CkSocketU_putReceivedCountW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getReceivedCountW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putReceivedCountW(IntPtr objHandle, int newPropVal);
        
        // ReceivedInt
        public int ReceivedInt {
            // Read and write int. ReceiveByte, ReceiveInt16 and ReceiveInt32 return only a success
            // flag, so any received value is not available from their return values.
            get {
                return CkSocketU_getReceivedIntW(m_pObj);
            }
            
            // Forwarded unchanged to the native setter.
            set {
                CkSocketU_putReceivedIntW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getReceivedIntW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putReceivedIntW(IntPtr objHandle, int newPropVal);
        
        // ReceiveFailReason
        public int ReceiveFailReason {
            // Read-only native status code, returned without mapping.
            get {
                return CkSocketU_getReceiveFailReasonW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getReceiveFailReasonW(IntPtr objHandle);

        // ReceivePacketSize
        public int ReceivePacketSize {
            // Int pass-through, so zero or negative values are forwarded as given.
            get {
                return CkSocketU_getReceivePacketSizeW(m_pObj);
            }
            
            // Unchecked forwarding to the native setter.
            set {
                CkSocketU_putReceivePacketSizeW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getReceivePacketSizeW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putReceivePacketSizeW(IntPtr objHandle, int newPropVal);
        
        // RemoteIpAddress
        public string RemoteIpAddress {
            // Read-only string, fetched on each access through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_remoteIpAddressW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_remoteIpAddressW(IntPtr objHandle);

        // RemotePort
        public int RemotePort {
            // Read-only int, unchanged.
            get {
                return CkSocketU_getRemotePortW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getRemotePortW(IntPtr objHandle);

        // RequireSslCertVerify
        public bool RequireSslCertVerify {
            // Boolean read, nonzero-means-true.
            get {

                int retval = CkSocketU_getRequireSslCertVerifyW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Writes 1 or 0.
            set {
                CkSocketU_putRequireSslCertVerifyW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getRequireSslCertVerifyW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putRequireSslCertVerifyW(IntPtr objHandle, int newPropVal);
        
        // SelectorIndex
        public int SelectorIndex {
            // SelectorIndex, SelectorReadIndex and SelectorWriteIndex are three independent native
            // ints, each readable and writable. Managed code does not keep them consistent with
            // one another.
            get {
                return CkSocketU_getSelectorIndexW(m_pObj);
            }
            
            // Forwarded unchanged. No check against NumSocketsInSet happens here.
            set {
                CkSocketU_putSelectorIndexW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSelectorIndexW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSelectorIndexW(IntPtr objHandle, int newPropVal);
        
        // SelectorReadIndex
        public int SelectorReadIndex {
            // Int read, unchanged.
            get {
                return CkSocketU_getSelectorReadIndexW(m_pObj);
            }
            
            // Forwarded as given.
            set {
                CkSocketU_putSelectorReadIndexW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSelectorReadIndexW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSelectorReadIndexW(IntPtr objHandle, int newPropVal);
        
        // SelectorWriteIndex
        public int SelectorWriteIndex {
            // Int read, unchanged.
            get {
                return CkSocketU_getSelectorWriteIndexW(m_pObj);
            }
            
            // Forwarded as given.
            set {
                CkSocketU_putSelectorWriteIndexW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSelectorWriteIndexW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSelectorWriteIndexW(IntPtr objHandle, int newPropVal);
        
        // SendBytesPerSec
        public int SendBytesPerSec {
            // Read-only native statistic, counterpart to RcvBytesPerSec. ResetPerf(false) sends 0
            // for the same argument.
            get {
                return CkSocketU_getSendBytesPerSecW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSendBytesPerSecW(IntPtr objHandle);

        // SendFailReason
        public int SendFailReason {
            // Read-only native status code.
            get {
                return CkSocketU_getSendFailReasonW(m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSendFailReasonW(IntPtr objHandle);

        // SendPacketSize
        public int SendPacketSize {
            // Plain int pass-through.
            get {
                return CkSocketU_getSendPacketSizeW(m_pObj);
            }
            
            // Forwarded without range checks.
            set {
                CkSocketU_putSendPacketSizeW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSendPacketSizeW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSendPacketSizeW(IntPtr objHandle, int newPropVal);
        
        // SessionLog
        public string SessionLog {
            // Read-only string. The native value is converted on each access, so a large log is
            // copied into a new managed string every time it is read.
            get {

                IntPtr ptr = CkSocketU_sessionLogW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_sessionLogW(IntPtr objHandle);

        // SessionLogEncoding
        public string SessionLogEncoding {
            // String read through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_sessionLogEncodingW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // The encoding name is passed as a string and not checked in managed code.
            set {
                CkSocketU_putSessionLogEncodingW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_sessionLogEncodingW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSessionLogEncodingW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // SniHostname
        public string SniHostname {
            // String read through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_sniHostnameW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // Forwarded as UTF-16. A null value becomes a null pointer.
            set {
                CkSocketU_putSniHostnameW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_sniHostnameW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSniHostnameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // SocksHostname
        public string SocksHostname {
            // SocksHostname, SocksPassword, SocksPort, SocksUsername and SocksVersion are
            // independent native settings, each with its own get and put entry point.
            get {

                IntPtr ptr = CkSocketU_socksHostnameW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // Marshaled as UTF-16 for the call only.
            set {
                CkSocketU_putSocksHostnameW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_socksHostnameW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSocksHostnameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // SocksPassword
        public string SocksPassword {
            // Returned through ckFromUni like every string property.
            get {

                IntPtr ptr = CkSocketU_socksPasswordW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // Passed to native code as a UTF-16 buffer that lasts for the call.
            set {
                CkSocketU_putSocksPasswordW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_socksPasswordW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSocksPasswordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // SocksPort
        public int SocksPort {
            // Int pass-through, no port range check.
            get {
                return CkSocketU_getSocksPortW(m_pObj);
            }
            
            set {
                CkSocketU_putSocksPortW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSocksPortW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSocksPortW(IntPtr objHandle, int newPropVal);
        
        // SocksUsername
        public string SocksUsername {
            // String read through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_socksUsernameW(m_pObj);
                return ckFromUni(ptr);
            }
            
            set {
                CkSocketU_putSocksUsernameW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_socksUsernameW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSocksUsernameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // SocksVersion
        public int SocksVersion {
            // Int read. The version number is not restricted to particular values in managed code.
            get {
                return CkSocketU_getSocksVersionW(m_pObj);
            }
            
            // Any int is forwarded. For example, 7 reaches native code as 7 and is not rejected
            // here.
            set {
                CkSocketU_putSocksVersionW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSocksVersionW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSocksVersionW(IntPtr objHandle, int newPropVal);
        
        // SoRcvBuf
        public int SoRcvBuf {
            // Int pass-through of a native setting. No rounding or minimum is applied here.
            get {
                return CkSocketU_getSoRcvBufW(m_pObj);
            }
            
            // Forwarded unchanged.
            set {
                CkSocketU_putSoRcvBufW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSoRcvBufW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSoRcvBufW(IntPtr objHandle, int newPropVal);
        
        // SoReuseAddr
        public bool SoReuseAddr {
            // Boolean read, nonzero-means-true.
            get {

                int retval = CkSocketU_getSoReuseAddrW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Writes 1 or 0.
            set {
                CkSocketU_putSoReuseAddrW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSoReuseAddrW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSoReuseAddrW(IntPtr objHandle, int newPropVal);
        
        // SoSndBuf
        public int SoSndBuf {
            // Int pass-through, like SoRcvBuf.
            get {
                return CkSocketU_getSoSndBufW(m_pObj);
            }
            
            // Forwarded unchanged.
            set {
                CkSocketU_putSoSndBufW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSoSndBufW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSoSndBufW(IntPtr objHandle, int newPropVal);
        
        // Ssl
        public bool Ssl {
            // Boolean read of the stored flag. Connect and SshOpenChannel also take an ssl
            // argument per call, which is sent as 1 or 0 on its own.
            get {

                int retval = CkSocketU_getSslW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Writes 1 or 0 to the stored flag only.
            set {
                CkSocketU_putSslW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getSslW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSslW(IntPtr objHandle, int newPropVal);
        
        // SslAllowedCiphers
        public string SslAllowedCiphers {
            // String read through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_sslAllowedCiphersW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // The cipher list is forwarded as one string. Parsing, if any, is native.
            set {
                CkSocketU_putSslAllowedCiphersW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_sslAllowedCiphersW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSslAllowedCiphersW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // SslProtocol
        public string SslProtocol {
            // String read through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_sslProtocolW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // Forwarded as UTF-16 without validation.
            set {
                CkSocketU_putSslProtocolW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_sslProtocolW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putSslProtocolW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // StringCharset
        public string StringCharset {
            // String read through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_stringCharsetW(m_pObj);
                return ckFromUni(ptr);
            }
            
            // The charset name is forwarded unchecked.
            set {
                CkSocketU_putStringCharsetW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_stringCharsetW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putStringCharsetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // TcpNoDelay
        public bool TcpNoDelay {
            // Boolean read, nonzero-means-true.
            get {

                int retval = CkSocketU_getTcpNoDelayW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Writes 1 or 0.
            set {
                CkSocketU_putTcpNoDelayW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getTcpNoDelayW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putTcpNoDelayW(IntPtr objHandle, int newPropVal);
        
        // TlsCipherSuite
        public string TlsCipherSuite {
            // Read-only string through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_tlsCipherSuiteW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_tlsCipherSuiteW(IntPtr objHandle);

        // TlsPinSet
        public string TlsPinSet {
            // Read and write string, passed through unchanged in both directions.
            get {

                IntPtr ptr = CkSocketU_tlsPinSetW(m_pObj);
                return ckFromUni(ptr);
            }
            
            set {
                CkSocketU_putTlsPinSetW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_tlsPinSetW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putTlsPinSetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // TlsVersion
        public string TlsVersion {
            // Read-only string through ckFromUni.
            get {

                IntPtr ptr = CkSocketU_tlsVersionW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_tlsVersionW(IntPtr objHandle);

        // UncommonOptions
        public string UncommonOptions {
            // Free-form string passed through both ways. Managed code does not split or check its
            // contents.
            get {

                IntPtr ptr = CkSocketU_uncommonOptionsW(m_pObj);
                return ckFromUni(ptr);
            }
            
            set {
                CkSocketU_putUncommonOptionsW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_uncommonOptionsW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putUncommonOptionsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // UserData
        public string UserData {
            // Opaque string stored on the native object. Managed code only forwards it.
            get {

                IntPtr ptr = CkSocketU_userDataW(m_pObj);
                return ckFromUni(ptr);
            }
            
            set {
                CkSocketU_putUserDataW(m_pObj,value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_userDataW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putUserDataW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
        
        // VerboseLogging
        public bool VerboseLogging {
            // Boolean read, nonzero-means-true.
            get {

                int retval = CkSocketU_getVerboseLoggingW(m_pObj);
                if (retval == 0) {
                    return false;
                }     
                return true;
            }
            
            // Writes 1 or 0.
            set {
                CkSocketU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_getVerboseLoggingW(IntPtr objHandle);
      
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
        
        // Version
        public string Version {
            // Read-only string fetched from the native object on each access.
            get {

                IntPtr ptr = CkSocketU_versionW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_versionW(IntPtr objHandle);


        // AcceptNextConnection
        public Socket AcceptNextConnection(int maxWaitMs) {
            // A zero handle from native code becomes null, so the caller must null-check. A
            // nonzero handle is wrapped by the IntPtr constructor, so the new Socket owns the
            // accepted connection and releases it on disposal.
            IntPtr retObj = CkSocketU_AcceptNextConnectionW(m_pObj,maxWaitMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Socket(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_AcceptNextConnectionW(IntPtr objHandle, int maxWaitMs);

        // AcceptNextConnectionAsync
        public Task AcceptNextConnectionAsync(int maxWaitMs) {
            // Each ...Async method in this class follows this shape: the native call returns a
            // task handle, zero becomes null, and anything else is wrapped in a new Task. The
            // method itself is not a .NET async method and returns as soon as the native call
            // does.
            IntPtr retObj = CkSocketU_AcceptNextConnectionAsyncW(m_pObj,maxWaitMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_AcceptNextConnectionAsyncW(IntPtr objHandle, int maxWaitMs);

        // AddSslAcceptableClientCaDn
        public bool AddSslAcceptableClientCaDn(String certAuthDN) {
            // Each bool-returning method in this class maps the native int the same way: 0 gives
            // false and any other value gives true. The string argument is marshaled as UTF-16 for
            // the call.
            int retval = CkSocketU_AddSslAcceptableClientCaDnW(m_pObj,certAuthDN);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_AddSslAcceptableClientCaDnW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String certAuthDN);

        // BindAndListen
        public bool BindAndListen(int port, int backLog) {
            // The port and backlog go through unchanged. For example, port 0 and backlog 5 reach
            // native code as 0 and 5, and any special meaning of 0 is native.
            int retval = CkSocketU_BindAndListenW(m_pObj,port,backLog);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_BindAndListenW(IntPtr objHandle, int port, int backLog);

        // BindAndListenAsync
        public Task BindAndListenAsync(int port, int backLog) {
            // Returns null when native code hands back a zero task handle. Otherwise it wraps the
            // handle in a Task.
            IntPtr retObj = CkSocketU_BindAndListenAsyncW(m_pObj,port,backLog);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_BindAndListenAsyncW(IntPtr objHandle, int port, int backLog);

        // BindAndListenPortRange
        public int BindAndListenPortRange(int beginPort, int endPort, int backLog) {
            // The native int is returned as is, not mapped to bool, so callers interpret it
            // directly. beginPort and endPort are not checked for order here.
            int retval = CkSocketU_BindAndListenPortRangeW(m_pObj,beginPort,endPort,backLog);
            return retval;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_BindAndListenPortRangeW(IntPtr objHandle, int beginPort, int endPort, int backLog);

        // BindAndListenPortRangeAsync
        public Task BindAndListenPortRangeAsync(int beginPort, int endPort, int backLog) {
            // Same task-handle wrapping as the other Async methods. The three ints are forwarded
            // unchanged.
            IntPtr retObj = CkSocketU_BindAndListenPortRangeAsyncW(m_pObj,beginPort,endPort,backLog);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_BindAndListenPortRangeAsyncW(IntPtr objHandle, int beginPort, int endPort, int backLog);

        // BuildHttpGetRequest
        public string BuildHttpGetRequest(String url) {
            // The URL is sent as UTF-16. The returned pointer is converted by ckFromUni and is not
            // freed here.
            IntPtr resultStrPtr = CkSocketU_buildHttpGetRequestW(m_pObj,url);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_buildHttpGetRequestW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String url);

        // CheckWriteable
        public int CheckWriteable(int maxWaitMs) {
            // Returns the raw native int rather than a bool, so values other than 0 and 1 reach
            // the caller unchanged.
            int retval = CkSocketU_CheckWriteableW(m_pObj,maxWaitMs);
            return retval;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_CheckWriteableW(IntPtr objHandle, int maxWaitMs);

        // CheckWriteableAsync
        public Task CheckWriteableAsync(int maxWaitMs) {
            // Zero handle becomes null, otherwise a Task wrapper.
            IntPtr retObj = CkSocketU_CheckWriteableAsyncW(m_pObj,maxWaitMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_CheckWriteableAsyncW(IntPtr objHandle, int maxWaitMs);

        // ClearSessionLog
        public void ClearSessionLog() {
            // A void forward: nothing is returned, so success is not reported through this call.
            CkSocketU_ClearSessionLogW(m_pObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_ClearSessionLogW(IntPtr objHandle);

        // CloneSocket
        public Socket CloneSocket() {
            // A zero handle becomes null. Otherwise the clone gets its own wrapper, which owns and
            // releases its handle independently of this object.
            IntPtr retObj = CkSocketU_CloneSocketW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Socket(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_CloneSocketW(IntPtr objHandle);

        // Close
        public bool Close(int maxWaitMs) {
            // Native int mapped to bool: 0 is false, anything else true. This closes the
            // connection through the native object, while the handle itself stays valid until
            // disposal.
            int retval = CkSocketU_CloseW(m_pObj,maxWaitMs);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_CloseW(IntPtr objHandle, int maxWaitMs);

        // CloseAsync
        public Task CloseAsync(int maxWaitMs) {
            // Zero handle becomes null, otherwise a Task wrapper.
            IntPtr retObj = CkSocketU_CloseAsyncW(m_pObj,maxWaitMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_CloseAsyncW(IntPtr objHandle, int maxWaitMs);

        // Connect
        public bool Connect(String hostname, int port, bool ssl, int maxWaitMs) {
            // The ssl flag becomes 1 or 0. The hostname crosses as UTF-16, while port and
            // maxWaitMs cross unchanged. The stored Ssl property is not written by this managed
            // code.
            int retval = CkSocketU_ConnectW(m_pObj,hostname,port,ssl ? 1 : 0,maxWaitMs);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ConnectW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String hostname, int port, int ssl, int maxWaitMs);

        // ConnectAsync
        public Task ConnectAsync(String hostname, int port, bool ssl, int maxWaitMs) {
            // Same argument conversion as Connect, with the result wrapped as a Task, or null on a
            // zero handle.
            IntPtr retObj = CkSocketU_ConnectAsyncW(m_pObj,hostname,port,ssl ? 1 : 0,maxWaitMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ConnectAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String hostname, int port, int ssl, int maxWaitMs);

        // ConvertFromSsl
        public bool ConvertFromSsl() {
            // No arguments, just the native handle. 0 maps to false, and any other value to true.
            int retval = CkSocketU_ConvertFromSslW(m_pObj);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ConvertFromSslW(IntPtr objHandle);

        // ConvertFromSslAsync
        public Task ConvertFromSslAsync() {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ConvertFromSslAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ConvertFromSslAsyncW(IntPtr objHandle);

        // ConvertToSsl
        public bool ConvertToSsl() {
            // No arguments. The native int becomes a bool.
            int retval = CkSocketU_ConvertToSslW(m_pObj);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ConvertToSslW(IntPtr objHandle);

        // ConvertToSslAsync
        public Task ConvertToSslAsync() {
            // Zero handle becomes null, otherwise a Task wrapper.
            IntPtr retObj = CkSocketU_ConvertToSslAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ConvertToSslAsyncW(IntPtr objHandle);

        // DnsCacheClear
        public void DnsCacheClear() {
            // A void forward with nothing returned.
            CkSocketU_DnsCacheClearW(m_pObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_DnsCacheClearW(IntPtr objHandle);

        // DnsLookup
        public string DnsLookup(String hostname, int maxWaitMs) {
            // The hostname goes out as UTF-16, and the result string comes back through ckFromUni.
            IntPtr resultStrPtr = CkSocketU_dnsLookupW(m_pObj,hostname,maxWaitMs);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_dnsLookupW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String hostname, int maxWaitMs);

        // DnsLookupAsync
        public Task DnsLookupAsync(String hostname, int maxWaitMs) {
            // Zero handle becomes null, otherwise a Task wrapper.
            IntPtr retObj = CkSocketU_DnsLookupAsyncW(m_pObj,hostname,maxWaitMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_DnsLookupAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String hostname, int maxWaitMs);

        // GetMyCert
        public Cert GetMyCert() {
            // A zero handle becomes null. Otherwise a new Cert wrapper is built from the returned
            // handle, so each call produces a separate wrapper object.
            IntPtr retObj = CkSocketU_GetMyCertW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Cert(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_GetMyCertW(IntPtr objHandle);

        // GetReceivedClientCert
        public Cert GetReceivedClientCert(int index) {
            // The index is forwarded with no managed bounds check. A zero handle, for whatever
            // reason native code returns it, becomes null.
            IntPtr retObj = CkSocketU_GetReceivedClientCertW(m_pObj,index);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Cert(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_GetReceivedClientCertW(IntPtr objHandle, int index);

        // GetSslAcceptableClientCaDn
        public string GetSslAcceptableClientCaDn(int index) {
            // The index is forwarded unchecked, and the native string comes back through
            // ckFromUni.
            IntPtr resultStrPtr = CkSocketU_getSslAcceptableClientCaDnW(m_pObj,index);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_getSslAcceptableClientCaDnW(IntPtr objHandle, int index);

        // GetSslServerCert
        public Cert GetSslServerCert() {
            // Zero handle becomes null, otherwise a new Cert wrapper.
            IntPtr retObj = CkSocketU_GetSslServerCertW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Cert(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_GetSslServerCertW(IntPtr objHandle);

        // InitSslServer
        public bool InitSslServer(Cert cert) {
            // A null cert is sent as IntPtr.Zero rather than throwing in managed code. Otherwise
            // the cert's own handle is passed, and the cert keeps ownership of it.
            int retval = CkSocketU_InitSslServerW(m_pObj,cert == null ? System.IntPtr.Zero : cert.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_InitSslServerW(IntPtr objHandle, IntPtr cert);

        // IsUnlocked
        public bool IsUnlocked() {
            // Native int mapped to bool: nonzero means true.
            int retval = CkSocketU_IsUnlockedW(m_pObj);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_IsUnlockedW(IntPtr objHandle);

        // LastJsonData
        public JsonObject LastJsonData() {
            // A zero handle becomes null. Otherwise the returned JSON object is wrapped in a new
            // JsonObject.
            IntPtr retObj = CkSocketU_LastJsonDataW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new JsonObject(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_LastJsonDataW(IntPtr objHandle);

        // LoadTaskCaller
        public bool LoadTaskCaller(Task task) {
            // A null task is sent as IntPtr.Zero, and otherwise the task's handle is passed while
            // the Task keeps ownership. The native result maps 0 to false.
            int retval = CkSocketU_LoadTaskCallerW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_LoadTaskCallerW(IntPtr objHandle, IntPtr task);

        // LoadTaskResult
        public bool LoadTaskResult(Task task) {
            // Same null-to-zero handling as LoadTaskCaller, passing the task's handle to a
            // different native entry point.
            int retval = CkSocketU_LoadTaskResultW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_LoadTaskResultW(IntPtr objHandle, IntPtr task);

        // PollDataAvailable
        public bool PollDataAvailable() {
            // Native int mapped to bool: 0 is false, anything else true.
            int retval = CkSocketU_PollDataAvailableW(m_pObj);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_PollDataAvailableW(IntPtr objHandle);

        // PollDataAvailableAsync
        public Task PollDataAvailableAsync() {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_PollDataAvailableAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_PollDataAvailableAsyncW(IntPtr objHandle);

        // ReceiveBd
        public bool ReceiveBd(BinData binData) {
            // A null binData becomes IntPtr.Zero. The received data goes into the caller's BinData
            // object through its handle, and the return value is only the success flag.
            int retval = CkSocketU_ReceiveBdW(m_pObj,binData == null ? System.IntPtr.Zero : binData.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveBdW(IntPtr objHandle, IntPtr binData);

        // ReceiveBdAsync
        public Task ReceiveBdAsync(BinData binData) {
            // The BinData handle is captured when the native task is created. A zero task handle
            // becomes null.
            IntPtr retObj = CkSocketU_ReceiveBdAsyncW(m_pObj,binData == null ? System.IntPtr.Zero : binData.getImpl());
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveBdAsyncW(IntPtr objHandle, IntPtr binData);

        // ReceiveBdN
        public bool ReceiveBdN(uint numBytes, BinData binData) {
            // numBytes is a uint, so negative counts cannot be expressed. For example, 4096 goes
            // through as 4096. A null BinData is sent as zero.
            int retval = CkSocketU_ReceiveBdNW(m_pObj,numBytes,binData == null ? System.IntPtr.Zero : binData.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveBdNW(IntPtr objHandle, uint numBytes, IntPtr binData);

        // ReceiveBdNAsync
        public Task ReceiveBdNAsync(uint numBytes, BinData binData) {
            // Same arguments as ReceiveBdN, returning a Task wrapper or null.
            IntPtr retObj = CkSocketU_ReceiveBdNAsyncW(m_pObj,numBytes,binData == null ? System.IntPtr.Zero : binData.getImpl());
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveBdNAsyncW(IntPtr objHandle, uint numBytes, IntPtr binData);

        // ReceiveByte
        public bool ReceiveByte(bool bUnsigned) {
            // Only success comes back: the received byte is not part of the return value. The
            // bUnsigned flag is sent as 1 or 0.
            int retval = CkSocketU_ReceiveByteW(m_pObj,bUnsigned ? 1 : 0);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveByteW(IntPtr objHandle, int bUnsigned);

        // ReceiveByteAsync
        public Task ReceiveByteAsync(bool bUnsigned) {
            // Zero handle becomes null, otherwise a Task wrapper.
            IntPtr retObj = CkSocketU_ReceiveByteAsyncW(m_pObj,bUnsigned ? 1 : 0);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveByteAsyncW(IntPtr objHandle, int bUnsigned);

        // ReceiveBytes
        public byte[] ReceiveBytes() {
            // A native byte-data object is created first and filled by the native call, then
            // ckToBytes copies it into a managed array before disposeCkByteData frees it. Copying
            // has to come before disposal, since the array is read from that object. The native
            // int result is not consulted.
            IntPtr retObj = newCkByteData();
            CkSocketU_ReceiveBytesW(m_pObj,retObj);
            byte[] bResult = ckToBytes(retObj);
            disposeCkByteData(retObj);
            return bResult;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveBytesW(IntPtr objHandle, IntPtr pRetVal);

        // ReceiveBytesAsync
        public Task ReceiveBytesAsync() {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveBytesAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveBytesAsyncW(IntPtr objHandle);

        // ReceiveBytesENC
        public string ReceiveBytesENC(String encodingAlg) {
            // The encoding name goes out as UTF-16, and the encoded result returns as a string
            // through ckFromUni.
            IntPtr resultStrPtr = CkSocketU_receiveBytesENCW(m_pObj,encodingAlg);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_receiveBytesENCW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String encodingAlg);

        // ReceiveBytesENCAsync
        public Task ReceiveBytesENCAsync(String encodingAlg) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveBytesENCAsyncW(m_pObj,encodingAlg);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveBytesENCAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String encodingAlg);

        // ReceiveBytesN
        public byte[] ReceiveBytesN(uint numBytes) {
            // Same three-step pattern as ReceiveBytes: allocate byte data, let native code fill it
            // for numBytes, copy it to managed memory, then dispose the native container.
            IntPtr retObj = newCkByteData();
            CkSocketU_ReceiveBytesNW(m_pObj,numBytes,retObj);
            byte[] bResult = ckToBytes(retObj);
            disposeCkByteData(retObj);
            return bResult;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveBytesNW(IntPtr objHandle, uint numBytes, IntPtr pRetVal);

        // ReceiveBytesNAsync
        public Task ReceiveBytesNAsync(uint numBytes) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveBytesNAsyncW(m_pObj,numBytes);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveBytesNAsyncW(IntPtr objHandle, uint numBytes);

        // ReceiveBytesToFile
        public bool ReceiveBytesToFile(String appendFilename) {
            // The filename goes out as UTF-16. The native int maps to bool.
            int retval = CkSocketU_ReceiveBytesToFileW(m_pObj,appendFilename);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveBytesToFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String appendFilename);

        // ReceiveBytesToFileAsync
        public Task ReceiveBytesToFileAsync(String appendFilename) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveBytesToFileAsyncW(m_pObj,appendFilename);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveBytesToFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String appendFilename);

        // ReceiveCount
        public int ReceiveCount() {
            // Calls its own native entry point and returns that int directly. It is a different
            // function from the ReceivedCount property getter, although the names are similar.
            int retval = CkSocketU_ReceiveCountW(m_pObj);
            return retval;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveCountW(IntPtr objHandle);

        // ReceiveCountAsync
        public Task ReceiveCountAsync() {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveCountAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveCountAsyncW(IntPtr objHandle);

        // ReceiveInt16
        public bool ReceiveInt16(bool bigEndian, bool bUnsigned) {
            // Both flags are sent as 1 or 0. As with ReceiveByte, only success is returned, not
            // the received value.
            int retval = CkSocketU_ReceiveInt16W(m_pObj,bigEndian ? 1 : 0,bUnsigned ? 1 : 0);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveInt16W(IntPtr objHandle, int bigEndian, int bUnsigned);

        // ReceiveInt16Async
        public Task ReceiveInt16Async(bool bigEndian, bool bUnsigned) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveInt16AsyncW(m_pObj,bigEndian ? 1 : 0,bUnsigned ? 1 : 0);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveInt16AsyncW(IntPtr objHandle, int bigEndian, int bUnsigned);

        // ReceiveInt32
        public bool ReceiveInt32(bool bigEndian) {
            // Only the bigEndian flag is passed here; there is no bUnsigned argument, unlike
            // ReceiveInt16.
            int retval = CkSocketU_ReceiveInt32W(m_pObj,bigEndian ? 1 : 0);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveInt32W(IntPtr objHandle, int bigEndian);

        // ReceiveInt32Async
        public Task ReceiveInt32Async(bool bigEndian) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveInt32AsyncW(m_pObj,bigEndian ? 1 : 0);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveInt32AsyncW(IntPtr objHandle, int bigEndian);

        // ReceiveNBytesENC
        public string ReceiveNBytesENC(uint numBytes, String encodingAlg) {
            // numBytes is a uint, so it cannot be negative, and the encoding name goes as UTF-16.
            // The result comes back through ckFromUni.
            IntPtr resultStrPtr = CkSocketU_receiveNBytesENCW(m_pObj,numBytes,encodingAlg);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_receiveNBytesENCW(IntPtr objHandle, uint numBytes, [MarshalAs(UnmanagedType.LPWStr)] String encodingAlg);

        // ReceiveNBytesENCAsync
        public Task ReceiveNBytesENCAsync(uint numBytes, String encodingAlg) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveNBytesENCAsyncW(m_pObj,numBytes,encodingAlg);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveNBytesENCAsyncW(IntPtr objHandle, uint numBytes, [MarshalAs(UnmanagedType.LPWStr)] String encodingAlg);

        // ReceiveSb
        public bool ReceiveSb(StringBuilder sb) {
            // The StringBuilder here is the library's wrapper type with getImpl(), not
            // System.Text.StringBuilder. Null is sent as IntPtr.Zero.
            int retval = CkSocketU_ReceiveSbW(m_pObj,sb == null ? System.IntPtr.Zero : sb.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveSbW(IntPtr objHandle, IntPtr sb);

        // ReceiveSbAsync
        public Task ReceiveSbAsync(StringBuilder sb) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveSbAsyncW(m_pObj,sb == null ? System.IntPtr.Zero : sb.getImpl());
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveSbAsyncW(IntPtr objHandle, IntPtr sb);

        // ReceiveString
        public string ReceiveString() {
            // No arguments. The received text is converted from the native pointer by ckFromUni.
            IntPtr resultStrPtr = CkSocketU_receiveStringW(m_pObj);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_receiveStringW(IntPtr objHandle);

        // ReceiveStringAsync
        public Task ReceiveStringAsync() {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveStringAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveStringAsyncW(IntPtr objHandle);

        // ReceiveStringMaxN
        public string ReceiveStringMaxN(int maxByteCount) {
            // maxByteCount is a signed int passed unchanged, so a negative value is not caught
            // here.
            IntPtr resultStrPtr = CkSocketU_receiveStringMaxNW(m_pObj,maxByteCount);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_receiveStringMaxNW(IntPtr objHandle, int maxByteCount);

        // ReceiveStringMaxNAsync
        public Task ReceiveStringMaxNAsync(int maxByteCount) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveStringMaxNAsyncW(m_pObj,maxByteCount);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveStringMaxNAsyncW(IntPtr objHandle, int maxByteCount);

        // ReceiveStringUntilByte
        public string ReceiveStringUntilByte(int lookForByte) {
            // lookForByte is an int, and managed code does not limit it to 0 through 255. For
            // example, 10 is forwarded as 10, and 300 as 300.
            IntPtr resultStrPtr = CkSocketU_receiveStringUntilByteW(m_pObj,lookForByte);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_receiveStringUntilByteW(IntPtr objHandle, int lookForByte);

        // ReceiveStringUntilByteAsync
        public Task ReceiveStringUntilByteAsync(int lookForByte) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveStringUntilByteAsyncW(m_pObj,lookForByte);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveStringUntilByteAsyncW(IntPtr objHandle, int lookForByte);

        // ReceiveToCRLF
        public string ReceiveToCRLF() {
            // No arguments. The result string comes from ckFromUni.
            IntPtr resultStrPtr = CkSocketU_receiveToCRLFW(m_pObj);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_receiveToCRLFW(IntPtr objHandle);

        // ReceiveToCRLFAsync
        public Task ReceiveToCRLFAsync() {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveToCRLFAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveToCRLFAsyncW(IntPtr objHandle);

        // ReceiveUntilByte
        public byte[] ReceiveUntilByte(int lookForByte) {
            // Uses the same allocate, fill, copy and dispose sequence as ReceiveBytes. The
            // delimiter int is forwarded unchanged.
            IntPtr retObj = newCkByteData();
            CkSocketU_ReceiveUntilByteW(m_pObj,lookForByte,retObj);
            byte[] bResult = ckToBytes(retObj);
            disposeCkByteData(retObj);
            return bResult;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveUntilByteW(IntPtr objHandle, int lookForByte, IntPtr pRetVal);

        // ReceiveUntilByteAsync
        public Task ReceiveUntilByteAsync(int lookForByte) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveUntilByteAsyncW(m_pObj,lookForByte);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveUntilByteAsyncW(IntPtr objHandle, int lookForByte);

        // ReceiveUntilByteBd
        public bool ReceiveUntilByteBd(int lookForByte, BinData bd) {
            // Received data goes into the caller's BinData, and a null bd is sent as zero. Only
            // the success flag is returned.
            int retval = CkSocketU_ReceiveUntilByteBdW(m_pObj,lookForByte,bd == null ? System.IntPtr.Zero : bd.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_ReceiveUntilByteBdW(IntPtr objHandle, int lookForByte, IntPtr bd);

        // ReceiveUntilByteBdAsync
        public Task ReceiveUntilByteBdAsync(int lookForByte, BinData bd) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveUntilByteBdAsyncW(m_pObj,lookForByte,bd == null ? System.IntPtr.Zero : bd.getImpl());
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveUntilByteBdAsyncW(IntPtr objHandle, int lookForByte, IntPtr bd);

        // ReceiveUntilMatch
        public string ReceiveUntilMatch(String matchStr) {
            // The match string goes out as UTF-16, and the received text comes back through
            // ckFromUni.
            IntPtr resultStrPtr = CkSocketU_receiveUntilMatchW(m_pObj,matchStr);
            String result = ckFromUni(resultStrPtr);
            return result;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_receiveUntilMatchW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String matchStr);

        // ReceiveUntilMatchAsync
        public Task ReceiveUntilMatchAsync(String matchStr) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_ReceiveUntilMatchAsyncW(m_pObj,matchStr);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_ReceiveUntilMatchAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String matchStr);

        // ResetPerf
        public void ResetPerf(bool rcvPerf) {
            // The flag is sent as 1 or 0, so one call passes a single choice to native code.
            CkSocketU_ResetPerfW(m_pObj,rcvPerf ? 1 : 0);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_ResetPerfW(IntPtr objHandle, int rcvPerf);

        // SaveLastError
        public bool SaveLastError(String path) {
            // The path goes out as UTF-16. The native int maps to bool.
            int retval = CkSocketU_SaveLastErrorW(m_pObj,path);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);

        // SelectForReading
        public int SelectForReading(int timeoutMs) {
            // Returns the raw native int rather than a bool, and the timeout is forwarded
            // unchanged.
            int retval = CkSocketU_SelectForReadingW(m_pObj,timeoutMs);
            return retval;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SelectForReadingW(IntPtr objHandle, int timeoutMs);

        // SelectForReadingAsync
        public Task SelectForReadingAsync(int timeoutMs) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SelectForReadingAsyncW(m_pObj,timeoutMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SelectForReadingAsyncW(IntPtr objHandle, int timeoutMs);

        // SelectForWriting
        public int SelectForWriting(int timeoutMs) {
            // Raw int result, as with SelectForReading.
            int retval = CkSocketU_SelectForWritingW(m_pObj,timeoutMs);
            return retval;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SelectForWritingW(IntPtr objHandle, int timeoutMs);

        // SelectForWritingAsync
        public Task SelectForWritingAsync(int timeoutMs) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SelectForWritingAsyncW(m_pObj,timeoutMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SelectForWritingAsyncW(IntPtr objHandle, int timeoutMs);

        // SendBd
        public bool SendBd(BinData binData, uint offset, uint numBytes) {
            // offset and numBytes are uints, so negative values cannot be expressed. For example,
            // offset 10 with numBytes 100 goes through as 10 and 100, and no check against the
            // BinData size happens here.
            int retval = CkSocketU_SendBdW(m_pObj,binData == null ? System.IntPtr.Zero : binData.getImpl(),offset,numBytes);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendBdW(IntPtr objHandle, IntPtr binData, uint offset, uint numBytes);

        // SendBdAsync
        public Task SendBdAsync(BinData binData, uint offset, uint numBytes) {
            // Zero handle becomes null, otherwise a Task wrapper.
            IntPtr retObj = CkSocketU_SendBdAsyncW(m_pObj,binData == null ? System.IntPtr.Zero : binData.getImpl(),offset,numBytes);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SendBdAsyncW(IntPtr objHandle, IntPtr binData, uint offset, uint numBytes);

        // SendByte
        public bool SendByte(int value) {
            // The value is a full int and is not truncated to a byte in managed code. For example,
            // 256 is forwarded as 256.
            int retval = CkSocketU_SendByteW(m_pObj,value);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendByteW(IntPtr objHandle, int value);

        // SendByteAsync
        public Task SendByteAsync(int value) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SendByteAsyncW(m_pObj,value);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SendByteAsyncW(IntPtr objHandle, int value);

        // SendBytes
        public bool SendBytes(byte[] data) {
            // ckFromBytes loads the array into the native byte-data object and returns an
            // unmanaged buffer pointer. The native send runs first, and only then are that buffer
            // (freed with FreeHGlobal when nonzero) and the byte-data object released.
            IntPtr m_data = newCkByteData();
            IntPtr dataArrPtr = ckFromBytes(data,m_data);        
            
            int retval = CkSocketU_SendBytesW(m_pObj,m_data);
            // The zero check covers the case where ckFromBytes returned no separate buffer, so
            // FreeHGlobal is called only on a real allocation.
            if (dataArrPtr != IntPtr.Zero) {
                Marshal.FreeHGlobal(dataArrPtr);
            }
            // The byte-data object is disposed before the return value is examined, so cleanup
            // runs on both the success and the failure path.
            disposeCkByteData(m_data);
            
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendBytesW(IntPtr objHandle, IntPtr data);

        // SendBytesAsync
        public Task SendBytesAsync(byte[] data) {
            // Same buffer preparation as SendBytes. Both the unmanaged buffer and the byte-data
            // object are released before this method returns, whatever handle the native call
            // produced.
            IntPtr m_data = newCkByteData();
            IntPtr dataArrPtr = ckFromBytes(data,m_data);        
            
            IntPtr retObj = CkSocketU_SendBytesAsyncW(m_pObj,m_data);
            if (dataArrPtr != IntPtr.Zero) {
                Marshal.FreeHGlobal(dataArrPtr);
            }
            disposeCkByteData(m_data);
            
            // The zero-handle check comes after cleanup, so the null return does not skip the
            // frees.
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SendBytesAsyncW(IntPtr objHandle, IntPtr data);

        // SendBytesENC
        public bool SendBytesENC(String encodedBytes, String encodingAlg) {
            // Both strings go as UTF-16, and the native int maps to bool.
            int retval = CkSocketU_SendBytesENCW(m_pObj,encodedBytes,encodingAlg);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendBytesENCW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] String encodingAlg);

        // SendBytesENCAsync
        public Task SendBytesENCAsync(String encodedBytes, String encodingAlg) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SendBytesENCAsyncW(m_pObj,encodedBytes,encodingAlg);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SendBytesENCAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] String encodingAlg);

        // SendCount
        public bool SendCount(int byteCount) {
            // byteCount is a signed int forwarded unchanged.
            int retval = CkSocketU_SendCountW(m_pObj,byteCount);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendCountW(IntPtr objHandle, int byteCount);

        // SendCountAsync
        public Task SendCountAsync(int byteCount) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SendCountAsyncW(m_pObj,byteCount);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SendCountAsyncW(IntPtr objHandle, int byteCount);

        // SendInt16
        public bool SendInt16(int value, bool bigEndian) {
            // The value is a full 32-bit int, and managed code does not narrow it to 16 bits. The
            // bigEndian flag is sent as 1 or 0.
            int retval = CkSocketU_SendInt16W(m_pObj,value,bigEndian ? 1 : 0);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendInt16W(IntPtr objHandle, int value, int bigEndian);

        // SendInt16Async
        public Task SendInt16Async(int value, bool bigEndian) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SendInt16AsyncW(m_pObj,value,bigEndian ? 1 : 0);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SendInt16AsyncW(IntPtr objHandle, int value, int bigEndian);

        // SendInt32
        public bool SendInt32(int value, bool bigEndian) {
            // The int value and the endian flag (1 or 0) are forwarded.
            int retval = CkSocketU_SendInt32W(m_pObj,value,bigEndian ? 1 : 0);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendInt32W(IntPtr objHandle, int value, int bigEndian);

        // SendInt32Async
        public Task SendInt32Async(int value, bool bigEndian) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SendInt32AsyncW(m_pObj,value,bigEndian ? 1 : 0);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SendInt32AsyncW(IntPtr objHandle, int value, int bigEndian);

        // SendSb
        public bool SendSb(StringBuilder sb) {
            // The library StringBuilder wrapper's handle is passed, or zero for null.
            int retval = CkSocketU_SendSbW(m_pObj,sb == null ? System.IntPtr.Zero : sb.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendSbW(IntPtr objHandle, IntPtr sb);

        // SendSbAsync
        public Task SendSbAsync(StringBuilder sb) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SendSbAsyncW(m_pObj,sb == null ? System.IntPtr.Zero : sb.getImpl());
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SendSbAsyncW(IntPtr objHandle, IntPtr sb);

        // SendString
        public bool SendString(String stringToSend) {
            // The string is marshaled as UTF-16 for the call. Any charset conversion, for example
            // through StringCharset, happens natively.
            int retval = CkSocketU_SendStringW(m_pObj,stringToSend);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String stringToSend);

        // SendStringAsync
        public Task SendStringAsync(String stringToSend) {
            // Zero handle becomes null, otherwise a Task wrapper.
            IntPtr retObj = CkSocketU_SendStringAsyncW(m_pObj,stringToSend);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SendStringAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String stringToSend);

        // SendWakeOnLan
        public bool SendWakeOnLan(String macAddress, int port, String ipBroadcastAddr) {
            // Two strings go as UTF-16 and the port as an int, and no address format check happens
            // here. The native int maps to bool.
            int retval = CkSocketU_SendWakeOnLanW(m_pObj,macAddress,port,ipBroadcastAddr);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendWakeOnLanW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String macAddress, int port, [MarshalAs(UnmanagedType.LPWStr)] String ipBroadcastAddr);

        // SendWakeOnLan2
        public bool SendWakeOnLan2(String macAddress, int port, String ipBroadcastAddr, String password) {
            // Same as SendWakeOnLan plus one extra UTF-16 string argument, all forwarded
            // unchecked.
            int retval = CkSocketU_SendWakeOnLan2W(m_pObj,macAddress,port,ipBroadcastAddr,password);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SendWakeOnLan2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String macAddress, int port, [MarshalAs(UnmanagedType.LPWStr)] String ipBroadcastAddr, [MarshalAs(UnmanagedType.LPWStr)] String password);

        // SetSslClientCert
        public bool SetSslClientCert(Cert cert) {
            // A null cert becomes IntPtr.Zero, and otherwise the cert's own handle is passed and
            // stays owned by the Cert.
            int retval = CkSocketU_SetSslClientCertW(m_pObj,cert == null ? System.IntPtr.Zero : cert.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SetSslClientCertW(IntPtr objHandle, IntPtr cert);

        // SetSslClientCertPem
        public bool SetSslClientCertPem(String pemDataOrFilename, String pemPassword) {
            // Both strings are forwarded as UTF-16. Managed code does not open or read any file.
            int retval = CkSocketU_SetSslClientCertPemW(m_pObj,pemDataOrFilename,pemPassword);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SetSslClientCertPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String pemDataOrFilename, [MarshalAs(UnmanagedType.LPWStr)] String pemPassword);

        // SetSslClientCertPfx
        public bool SetSslClientCertPfx(String pfxFilename, String pfxPassword) {
            // The filename and password cross as UTF-16. Any file access happens natively.
            int retval = CkSocketU_SetSslClientCertPfxW(m_pObj,pfxFilename,pfxPassword);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SetSslClientCertPfxW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String pfxFilename, [MarshalAs(UnmanagedType.LPWStr)] String pfxPassword);

        // SleepMs
        public void SleepMs(int millisec) {
            // A void forward with the millisecond count passed unchanged. It blocks the calling
            // thread for however long the native call takes.
            CkSocketU_SleepMsW(m_pObj,millisec);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_SleepMsW(IntPtr objHandle, int millisec);

        // SshAuthenticatePk
        public bool SshAuthenticatePk(String sshLogin, SshKey privateKey) {
            // A null key is sent as IntPtr.Zero, and otherwise the SshKey's handle is passed. The
            // native int maps to bool.
            int retval = CkSocketU_SshAuthenticatePkW(m_pObj,sshLogin,privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SshAuthenticatePkW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String sshLogin, IntPtr privateKey);

        // SshAuthenticatePkAsync
        public Task SshAuthenticatePkAsync(String sshLogin, SshKey privateKey) {
            // Same arguments as SshAuthenticatePk. A zero task handle becomes null.
            IntPtr retObj = CkSocketU_SshAuthenticatePkAsyncW(m_pObj,sshLogin,privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SshAuthenticatePkAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String sshLogin, IntPtr privateKey);

        // SshAuthenticatePw
        public bool SshAuthenticatePw(String sshLogin, String sshPassword) {
            // Both strings cross as UTF-16, and the result maps 0 to false.
            int retval = CkSocketU_SshAuthenticatePwW(m_pObj,sshLogin,sshPassword);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SshAuthenticatePwW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String sshLogin, [MarshalAs(UnmanagedType.LPWStr)] String sshPassword);

        // SshAuthenticatePwAsync
        public Task SshAuthenticatePwAsync(String sshLogin, String sshPassword) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SshAuthenticatePwAsyncW(m_pObj,sshLogin,sshPassword);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SshAuthenticatePwAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String sshLogin, [MarshalAs(UnmanagedType.LPWStr)] String sshPassword);

        // SshCloseTunnel
        public bool SshCloseTunnel() {
            // No arguments. The native int maps to bool.
            int retval = CkSocketU_SshCloseTunnelW(m_pObj);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SshCloseTunnelW(IntPtr objHandle);

        // SshCloseTunnelAsync
        public Task SshCloseTunnelAsync() {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SshCloseTunnelAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SshCloseTunnelAsyncW(IntPtr objHandle);

        // SshOpenChannel
        public Socket SshOpenChannel(String hostname, int port, bool ssl, int maxWaitMs) {
            // A zero handle becomes null. Otherwise the result is a new Socket that owns the
            // returned handle, separate from this object, and must be disposed on its own.
            IntPtr retObj = CkSocketU_SshOpenChannelW(m_pObj,hostname,port,ssl ? 1 : 0,maxWaitMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Socket(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SshOpenChannelW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String hostname, int port, int ssl, int maxWaitMs);

        // SshOpenChannelAsync
        public Task SshOpenChannelAsync(String hostname, int port, bool ssl, int maxWaitMs) {
            // Same argument conversion as SshOpenChannel, but the result is a Task wrapper rather
            // than a Socket.
            IntPtr retObj = CkSocketU_SshOpenChannelAsyncW(m_pObj,hostname,port,ssl ? 1 : 0,maxWaitMs);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SshOpenChannelAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String hostname, int port, int ssl, int maxWaitMs);

        // SshOpenTunnel
        public bool SshOpenTunnel(String sshHostname, int sshPort) {
            // The hostname goes as UTF-16 and the port as an int. The native int maps to bool.
            int retval = CkSocketU_SshOpenTunnelW(m_pObj,sshHostname,sshPort);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_SshOpenTunnelW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String sshHostname, int sshPort);

        // SshOpenTunnelAsync
        public Task SshOpenTunnelAsync(String sshHostname, int sshPort) {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_SshOpenTunnelAsyncW(m_pObj,sshHostname,sshPort);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_SshOpenTunnelAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String sshHostname, int sshPort);

        // StartTiming
        public void StartTiming() {
            // A void forward with no result reported.
            CkSocketU_StartTimingW(m_pObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_StartTimingW(IntPtr objHandle);

        // TakeConnection
        public bool TakeConnection(Socket sock) {
            // The other socket's handle is passed, or zero for null. Its managed wrapper stays
            // alive and still owns, and later releases, that handle.
            int retval = CkSocketU_TakeConnectionW(m_pObj,sock == null ? System.IntPtr.Zero : sock.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_TakeConnectionW(IntPtr objHandle, IntPtr sock);

        // TakeSocket
        public bool TakeSocket(Socket sock) {
            // Same argument handling as TakeConnection, calling a different native entry point.
            int retval = CkSocketU_TakeSocketW(m_pObj,sock == null ? System.IntPtr.Zero : sock.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_TakeSocketW(IntPtr objHandle, IntPtr sock);

        // TlsRenegotiate
        public bool TlsRenegotiate() {
            // No arguments. The native int maps to bool.
            int retval = CkSocketU_TlsRenegotiateW(m_pObj);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_TlsRenegotiateW(IntPtr objHandle);

        // TlsRenegotiateAsync
        public Task TlsRenegotiateAsync() {
            // Zero handle becomes null.
            IntPtr retObj = CkSocketU_TlsRenegotiateAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }
            return new Task(retObj);
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static IntPtr CkSocketU_TlsRenegotiateAsyncW(IntPtr objHandle);

        // UnlockComponent
        public bool UnlockComponent(String unlockCode) {
            // The code string crosses as UTF-16. The native int maps to bool.
            int retval = CkSocketU_UnlockComponentW(m_pObj,unlockCode);
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String unlockCode);

        // UseSsh
        public bool UseSsh(Ssh ssh) {
            // The Ssh wrapper's handle is passed, or IntPtr.Zero for null, and the Ssh object
            // keeps ownership.
            int retval = CkSocketU_UseSshW(m_pObj,ssh == null ? System.IntPtr.Zero : ssh.getImpl());
            if (retval == 0) {
                return false;
            }
            return true;
        }
        
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static int CkSocketU_UseSshW(IntPtr objHandle, IntPtr ssh);

        /// <summary>
        /// The registration imports take the delegate types directly, so the marshaler builds a
        /// native function pointer for each delegate. The set...Cb methods keep those delegates in
        /// fields so the pointer stays backed.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_setFnAbortCheckW(IntPtr host, AbortCheck fnAbortCheck);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_setFnPercentDoneW(IntPtr host, PercentDone fnPercentDone);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_setFnProgressInfoW(IntPtr host, ProgressInfo fnProgressInfo);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_setFnTaskIdCompletedW(IntPtr host, TaskIdCompleted fnTaskIdCompleted);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        extern static void CkSocketU_setFnTextDataW(IntPtr host, TextData fnTextData);

        /// <summary>
        /// native code receives the abort decision through the out parameter, marshaled as a 4-byte
        /// BOOL, so the handler must assign it before returning.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out Boolean abort);

        /// <summary>
        /// pctDone arrives as a 4-byte integer. abort is an out 4-byte BOOL that the handler must
        /// assign.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] Int32 pctDone, [MarshalAs(UnmanagedType.Bool)] out Boolean abort);

        /// <summary>
        /// Both strings arrive as UTF-16 pointers that the marshaler converts to managed strings
        /// before the handler runs.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] String name, [MarshalAs(UnmanagedType.LPWStr)] String value);

        /// <summary>
        /// Receives a plain int from native code, with no explicit marshaling attribute needed.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);

        /// <summary>
        /// Receives one UTF-16 string converted to a managed string for the handler.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] String data);

    }

}
