/*
 * Wraps a native upload object in a managed class. Each property and method forwards to an
 * exported native function and passes the handle in m_pObj as the first argument. A constructor
 * obtains or adopts that handle, and disposeUnmanaged releases it once, from an explicit dispose
 * or from the finalizer. The callback setters register managed delegates with the native object
 * and keep them referenced in fields. Values change form at the boundary: booleans travel as ints,
 * strings return as native pointers converted by ckFromUni, and byte arrays pass through a
 * temporary native buffer. The managed class holds only the handle, an ownership flag and the
 * delegates; parameters, headers, file references and results all live on the native side.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Derives from CkObject, overrides its disposeUnmanaged hook, and uses the inherited helpers
    /// ckFromUni, newCkByteData, ckToBytes and disposeCkByteData for every string and byte-array
    /// conversion below.
    /// </summary>
    public class Upload : CkObject {
        /// <summary>
        /// Native handle used by every member. Either constructor sets it, and disposeUnmanaged
        /// resets it to IntPtr.Zero. After disposal each member still runs and passes the zero
        /// handle to its native function, because no member checks it first.
        /// </summary>
        private IntPtr m_pObj;
        
        /// <summary>
        /// True while this wrapper owns the handle and must still release it. Both constructors set
        /// it, and disposeUnmanaged clears it before the release call so the release can happen
        /// only once.
        /// </summary>
        private bool m_needDisposal = false;
        /// <summary>
        /// Holds the delegate most recently passed to setAbortCheckCb. Each later call to that
        /// setter overwrites the field, so only the latest delegate stays referenced from here. The
        /// four fields that follow do the same for their own setters.
        /// </summary>
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;
        
        /// <summary>
        /// CharSet.Unicode makes every string parameter marshal as UTF-16, and every import in this
        /// class carries the same attribute. The default constructor passes 1 for bCallbackOwned.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_Create2W", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_Create2W(int bCallbackOwned);
        
        /// <summary>
        /// Creates a new native object and takes ownership of its handle, so disposal releases it.
        /// Unlike the IntPtr constructor, it does not call CkUploadU_setupReturnedObjCb.
        /// </summary>
        public Upload() {
            this.m_pObj = CkUploadU_Create2W(1);
            this.m_needDisposal = true;
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setupReturnedObjCb", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_setupReturnedObjCb(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_DisposeW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_DisposeW(IntPtr pObj);
        
        /// <summary>
        /// Adopts an existing native handle and takes ownership of it, so disposing this wrapper
        /// releases that handle. It then calls CkUploadU_setupReturnedObjCb on the handle, a step
        /// the default constructor skips. The pointer is stored without a check, so a zero pointer
        /// is accepted here and passed on to every later call.
        /// </summary>
        public Upload(IntPtr p) {
            this.m_pObj = p;
            this.m_needDisposal = true;
            CkUploadU_setupReturnedObjCb(this.m_pObj);
        }
        
        /// <summary>
        /// Releases the native object at most once. The flag is cleared and the field zeroed before
        /// CkUploadU_DisposeW runs. A second call, such as the finalizer running after an explicit
        /// dispose, then finds m_needDisposal false and does nothing, and getImpl no longer returns
        /// the released handle.
        /// </summary>
        protected override void disposeUnmanaged() {
            if (this.m_needDisposal) {
                this.m_needDisposal = false;
                IntPtr tmp = this.m_pObj;
                this.m_pObj = IntPtr.Zero;
                CkUploadU_DisposeW(tmp);
            }
        }
        
        /// <summary>
        /// Finalizer path. If the wrapper was never disposed explicitly, the handle is released
        /// here through the same guarded routine. If it was, the cleared flag makes this call a
        /// no-op.
        /// </summary>
        ~Upload() {
            this.disposeUnmanaged();
        }
        
        /// <summary>
        /// Returns the raw handle, in the way LoadTaskCaller reads Task.getImpl to pass another
        /// wrapper's handle to native code. The value is IntPtr.Zero after disposal. This wrapper
        /// keeps ownership, so holders of the returned pointer must not release it, and must not
        /// use it after this object is disposed.
        /// </summary>
        public IntPtr getImpl() {
            return this.m_pObj;
        }
        
        /// <summary>
        /// The callback delegates below are handed to native code as function pointers. Each setter
        /// stores its delegate in a field so that it stays alive while the native side may still
        /// call it.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
        
        /// <summary>
        /// The handler receives pctDone as a 32-bit int and can set abort. UnmanagedType.Bool
        /// marshals that out flag as a 4-byte BOOL.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
        
        /// <summary>
        /// Both arguments arrive from native code as UTF-16 pointers, per LPWStr, and reach the
        /// handler as managed strings for the length of the call.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
        
        /// <summary>
        /// Carries only an int task id and has no out parameter, so this handler cannot signal an
        /// abort.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);
        
        /// <summary>
        /// Delivers one UTF-16 string from native code per call.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
        
        /// <summary>
        /// Stores the delegate before registering it, so the field already references it when the
        /// native side receives the function pointer. Passing null stores null, and the marshaller
        /// passes a null function pointer. Either way the previous delegate is no longer referenced
        /// from this field.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj) {
            m_abortCheckCb = callbackObj;
            CkUploadU_setFnAbortCheckW(this.m_pObj, callbackObj);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
        
        /// <summary>
        /// Same two steps as setAbortCheckCb: keep the delegate in m_percentDoneCb, then register
        /// it natively.
        /// </summary>
        public void setPercentDoneCb(PercentDone callbackObj) {
            m_percentDoneCb = callbackObj;
            CkUploadU_setFnPercentDoneW(this.m_pObj, callbackObj);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
        
        /// <summary>
        /// Same pattern, using m_progressInfoCb.
        /// </summary>
        public void setProgressInfoCb(ProgressInfo callbackObj) {
            m_progressInfoCb = callbackObj;
            CkUploadU_setFnProgressInfoW(this.m_pObj, callbackObj);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
        
        /// <summary>
        /// Same pattern, using m_taskIdCompletedCb.
        /// </summary>
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj) {
            m_taskIdCompletedCb = callbackObj;
            CkUploadU_setFnTaskIdCompletedW(this.m_pObj, callbackObj);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnTextDataW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_setFnTextDataW(IntPtr pObj, TextData delegateFn);
        
        /// <summary>
        /// Same pattern, using m_textDataCb.
        /// </summary>
        public void setTextDataCb(TextData callbackObj) {
            m_textDataCb = callbackObj;
            CkUploadU_setFnTextDataW(this.m_pObj, callbackObj);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getAbortCurrentW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getAbortCurrentW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putAbortCurrentW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putAbortCurrentW(IntPtr pObj, int newVal);
        
        /// <summary>
        /// Booleans cross the boundary as ints. The getter treats any nonzero value as true, so a
        /// native 2 reads as true. The setter always sends exactly 1 or 0. Every other bool
        /// property in this class uses the same mapping.
        /// </summary>
        public bool AbortCurrent {
            get {
                return (0 != CkUploadU_getAbortCurrentW(this.m_pObj));
            }
            set {
                CkUploadU_putAbortCurrentW(this.m_pObj, ((value == true) ? 1 : 0));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getBandwidthThrottleUpW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getBandwidthThrottleUpW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putBandwidthThrottleUpW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putBandwidthThrottleUpW(IntPtr pObj, int newVal);
        
        /// <summary>
        /// Plain int pass-through in both directions, with no range check in managed code, so zero
        /// or negative values reach the native setter unchanged. ChunkSize, HeartbeatMs,
        /// IdleTimeoutMs, PercentDoneScale, Port and ProxyPort behave the same way.
        /// </summary>
        public int BandwidthThrottleUp {
            get {
                return CkUploadU_getBandwidthThrottleUpW(this.m_pObj);
            }
            set {
                CkUploadU_putBandwidthThrottleUpW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getChunkSizeW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getChunkSizeW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putChunkSizeW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putChunkSizeW(IntPtr pObj, int newVal);
        
        public int ChunkSize {
            get {
                return CkUploadU_getChunkSizeW(this.m_pObj);
            }
            set {
                CkUploadU_putChunkSizeW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_clientIpAddressW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_clientIpAddressW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putClientIpAddressW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putClientIpAddressW(IntPtr pObj, string newVal);
        
        /// <summary>
        /// String setters pass the managed string as UTF-16. String getters receive a native
        /// pointer and convert it with ckFromUni. Each read is a fresh native call and conversion,
        /// so two reads give two separate conversions. Every string property below uses this pair
        /// of calls.
        /// </summary>
        public string ClientIpAddress {
            get {
                return ckFromUni(CkUploadU_clientIpAddressW(this.m_pObj));
            }
            set {
                CkUploadU_putClientIpAddressW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_debugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_debugLogFilePathW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        
        /// <summary>
        /// The path is forwarded as given, and managed code does not check whether it exists or is
        /// writable.
        /// </summary>
        public string DebugLogFilePath {
            get {
                return ckFromUni(CkUploadU_debugLogFilePathW(this.m_pObj));
            }
            set {
                CkUploadU_putDebugLogFilePathW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getExpect100ContinueW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getExpect100ContinueW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putExpect100ContinueW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putExpect100ContinueW(IntPtr pObj, int newVal);
        
        public bool Expect100Continue {
            get {
                return (0 != CkUploadU_getExpect100ContinueW(this.m_pObj));
            }
            set {
                CkUploadU_putExpect100ContinueW(this.m_pObj, ((value == true) ? 1 : 0));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getHeartbeatMsW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getHeartbeatMsW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putHeartbeatMsW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putHeartbeatMsW(IntPtr pObj, int newVal);
        
        public int HeartbeatMs {
            get {
                return CkUploadU_getHeartbeatMsW(this.m_pObj);
            }
            set {
                CkUploadU_putHeartbeatMsW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_hostnameW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_hostnameW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putHostnameW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putHostnameW(IntPtr pObj, string newVal);
        
        public string Hostname {
            get {
                return ckFromUni(CkUploadU_hostnameW(this.m_pObj));
            }
            set {
                CkUploadU_putHostnameW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getIdleTimeoutMsW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getIdleTimeoutMsW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putIdleTimeoutMsW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
        
        public int IdleTimeoutMs {
            get {
                return CkUploadU_getIdleTimeoutMsW(this.m_pObj);
            }
            set {
                CkUploadU_putIdleTimeoutMsW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_lastErrorHtmlW(IntPtr pObj);
        
        /// <summary>
        /// Read-only, with no setter declared. LastErrorText and LastErrorXml follow as separate
        /// native calls, so each of the three is fetched independently.
        /// </summary>
        public string LastErrorHtml {
            get {
                return ckFromUni(CkUploadU_lastErrorHtmlW(this.m_pObj));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_lastErrorTextW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_lastErrorTextW(IntPtr pObj);
        
        public string LastErrorText {
            get {
                return ckFromUni(CkUploadU_lastErrorTextW(this.m_pObj));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_lastErrorXmlW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_lastErrorXmlW(IntPtr pObj);
        
        public string LastErrorXml {
            get {
                return ckFromUni(CkUploadU_lastErrorXmlW(this.m_pObj));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getLastMethodSuccessW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        
        /// <summary>
        /// Unlike the other result properties, this one also has a setter, so callers can overwrite
        /// the flag. Both directions use the nonzero-is-true mapping.
        /// </summary>
        public bool LastMethodSuccess {
            get {
                return (0 != CkUploadU_getLastMethodSuccessW(this.m_pObj));
            }
            set {
                CkUploadU_putLastMethodSuccessW(this.m_pObj, ((value == true) ? 1 : 0));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_loginW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_loginW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putLoginW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putLoginW(IntPtr pObj, string newVal);
        
        public string Login {
            get {
                return ckFromUni(CkUploadU_loginW(this.m_pObj));
            }
            set {
                CkUploadU_putLoginW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getNumBytesSentW", CharSet=CharSet.Unicode)]
        private static extern uint CkUploadU_getNumBytesSentW(IntPtr pObj);
        
        /// <summary>
        /// Returned as uint, so the value runs from 0 to 4294967295 and is never negative.
        /// PercentUploaded and TotalUploadSize also use uint.
        /// </summary>
        public uint NumBytesSent {
            get {
                return CkUploadU_getNumBytesSentW(this.m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_passwordW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_passwordW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPasswordW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putPasswordW(IntPtr pObj, string newVal);
        
        /// <summary>
        /// Follows the same string pattern as the others. The getter returns whatever string the
        /// native side gives back for this property.
        /// </summary>
        public string Password {
            get {
                return ckFromUni(CkUploadU_passwordW(this.m_pObj));
            }
            set {
                CkUploadU_putPasswordW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_pathW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_pathW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPathW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putPathW(IntPtr pObj, string newVal);
        
        public string Path {
            get {
                return ckFromUni(CkUploadU_pathW(this.m_pObj));
            }
            set {
                CkUploadU_putPathW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getPercentDoneScaleW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getPercentDoneScaleW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPercentDoneScaleW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putPercentDoneScaleW(IntPtr pObj, int newVal);
        
        /// <summary>
        /// Plain int pass-through like BandwidthThrottleUp. Managed code does not tie it to the
        /// pctDone values a PercentDone handler receives.
        /// </summary>
        public int PercentDoneScale {
            get {
                return CkUploadU_getPercentDoneScaleW(this.m_pObj);
            }
            set {
                CkUploadU_putPercentDoneScaleW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getPercentUploadedW", CharSet=CharSet.Unicode)]
        private static extern uint CkUploadU_getPercentUploadedW(IntPtr pObj);
        
        /// <summary>
        /// Read-only uint, fetched from the native object on every access.
        /// </summary>
        public uint PercentUploaded {
            get {
                return CkUploadU_getPercentUploadedW(this.m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getPortW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getPortW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPortW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putPortW(IntPtr pObj, int newVal);
        
        public int Port {
            get {
                return CkUploadU_getPortW(this.m_pObj);
            }
            set {
                CkUploadU_putPortW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getPreferIpv6W", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getPreferIpv6W(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPreferIpv6W", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putPreferIpv6W(IntPtr pObj, int newVal);
        
        public bool PreferIpv6 {
            get {
                return (0 != CkUploadU_getPreferIpv6W(this.m_pObj));
            }
            set {
                CkUploadU_putPreferIpv6W(this.m_pObj, ((value == true) ? 1 : 0));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_proxyDomainW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_proxyDomainW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putProxyDomainW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putProxyDomainW(IntPtr pObj, string newVal);
        
        public string ProxyDomain {
            get {
                return ckFromUni(CkUploadU_proxyDomainW(this.m_pObj));
            }
            set {
                CkUploadU_putProxyDomainW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_proxyLoginW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_proxyLoginW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putProxyLoginW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putProxyLoginW(IntPtr pObj, string newVal);
        
        public string ProxyLogin {
            get {
                return ckFromUni(CkUploadU_proxyLoginW(this.m_pObj));
            }
            set {
                CkUploadU_putProxyLoginW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_proxyPasswordW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_proxyPasswordW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putProxyPasswordW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putProxyPasswordW(IntPtr pObj, string newVal);
        
        public string ProxyPassword {
            get {
                return ckFromUni(CkUploadU_proxyPasswordW(this.m_pObj));
            }
            set {
                CkUploadU_putProxyPasswordW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getProxyPortW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getProxyPortW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putProxyPortW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putProxyPortW(IntPtr pObj, int newVal);
        
        public int ProxyPort {
            get {
                return CkUploadU_getProxyPortW(this.m_pObj);
            }
            set {
                CkUploadU_putProxyPortW(this.m_pObj, value);
            }
        }
        
        /// <summary>
        /// Returns void; the native function writes the bytes into the buffer passed as pRetVal.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getResponseBodyW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_getResponseBodyW(IntPtr pObj, IntPtr pRetVal);
        
        /// <summary>
        /// Each read allocates a native byte buffer with newCkByteData, lets the native call fill
        /// it, copies the contents into a managed array with ckToBytes, and then frees the buffer
        /// with disposeCkByteData. The copy must come before the free, because the array is built
        /// from the buffer. Every read repeats the full allocate, fill, copy and free sequence.
        /// </summary>
        public byte[] ResponseBody {
            get {
                IntPtr outBytes = newCkByteData();
                CkUploadU_getResponseBodyW(this.m_pObj, outBytes);
                byte[] retBytes = ckToBytes(outBytes);
                disposeCkByteData(outBytes);
                return retBytes;
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_responseHeaderW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_responseHeaderW(IntPtr pObj);
        
        /// <summary>
        /// Read-only string, fetched through ckFromUni like the other string getters.
        /// </summary>
        public string ResponseHeader {
            get {
                return ckFromUni(CkUploadU_responseHeaderW(this.m_pObj));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getResponseStatusW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getResponseStatusW(IntPtr pObj);
        
        /// <summary>
        /// Read-only int, passed through without conversion.
        /// </summary>
        public int ResponseStatus {
            get {
                return CkUploadU_getResponseStatusW(this.m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getSslW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getSslW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putSslW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putSslW(IntPtr pObj, int newVal);
        
        /// <summary>
        /// Bool property using the nonzero-is-true mapping for reads and 1 or 0 for writes.
        /// </summary>
        public bool Ssl {
            get {
                return (0 != CkUploadU_getSslW(this.m_pObj));
            }
            set {
                CkUploadU_putSslW(this.m_pObj, ((value == true) ? 1 : 0));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_sslAllowedCiphersW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_sslAllowedCiphersW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putSslAllowedCiphersW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putSslAllowedCiphersW(IntPtr pObj, string newVal);
        
        /// <summary>
        /// The string is forwarded unchanged, and managed code does not parse or validate it.
        /// SslProtocol and TlsPinSet are handled the same way.
        /// </summary>
        public string SslAllowedCiphers {
            get {
                return ckFromUni(CkUploadU_sslAllowedCiphersW(this.m_pObj));
            }
            set {
                CkUploadU_putSslAllowedCiphersW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_sslProtocolW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_sslProtocolW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putSslProtocolW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putSslProtocolW(IntPtr pObj, string newVal);
        
        public string SslProtocol {
            get {
                return ckFromUni(CkUploadU_sslProtocolW(this.m_pObj));
            }
            set {
                CkUploadU_putSslProtocolW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_tlsPinSetW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_tlsPinSetW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putTlsPinSetW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putTlsPinSetW(IntPtr pObj, string newVal);
        
        public string TlsPinSet {
            get {
                return ckFromUni(CkUploadU_tlsPinSetW(this.m_pObj));
            }
            set {
                CkUploadU_putTlsPinSetW(this.m_pObj, value);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getTotalUploadSizeW", CharSet=CharSet.Unicode)]
        private static extern uint CkUploadU_getTotalUploadSizeW(IntPtr pObj);
        
        /// <summary>
        /// Read-only uint, so its range is 0 to 4294967295.
        /// </summary>
        public uint TotalUploadSize {
            get {
                return CkUploadU_getTotalUploadSizeW(this.m_pObj);
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getUploadInProgressW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getUploadInProgressW(IntPtr pObj);
        
        /// <summary>
        /// Read-only bool, queried natively on each access, so two reads can differ if native state
        /// changes between them.
        /// </summary>
        public bool UploadInProgress {
            get {
                return (0 != CkUploadU_getUploadInProgressW(this.m_pObj));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getUploadSuccessW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getUploadSuccessW(IntPtr pObj);
        
        /// <summary>
        /// Read-only bool, using the same nonzero-is-true mapping as the other bool properties.
        /// </summary>
        public bool UploadSuccess {
            get {
                return (0 != CkUploadU_getUploadSuccessW(this.m_pObj));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_getVerboseLoggingW(IntPtr pObj);
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_putVerboseLoggingW(IntPtr pObj, int newVal);
        
        public bool VerboseLogging {
            get {
                return (0 != CkUploadU_getVerboseLoggingW(this.m_pObj));
            }
            set {
                CkUploadU_putVerboseLoggingW(this.m_pObj, ((value == true) ? 1 : 0));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_versionW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_versionW(IntPtr pObj);
        
        /// <summary>
        /// Read-only string reported by the native object.
        /// </summary>
        public string Version {
            get {
                return ckFromUni(CkUploadU_versionW(this.m_pObj));
            }
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_AbortUploadW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_AbortUploadW(IntPtr pObj);
        
        /// <summary>
        /// Returns nothing, so this call gives the caller no indication of whether anything was
        /// stopped. AbortCurrent is a separate native property with its own getter and setter.
        /// </summary>
        public void AbortUpload() {
            CkUploadU_AbortUploadW(this.m_pObj);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_AddCustomHeaderW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_AddCustomHeaderW(IntPtr pObj, string name, string value);
        
        /// <summary>
        /// Forwards name and value as UTF-16. Nothing is validated or deduplicated on the managed
        /// side, so what a repeated name does is decided by the native function.
        /// </summary>
        public void AddCustomHeader(string name, string value) {
            CkUploadU_AddCustomHeaderW(this.m_pObj, name, value);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_AddFileReferenceW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_AddFileReferenceW(IntPtr pObj, string name, string filename);
        
        /// <summary>
        /// Forwards both strings unchanged, and managed code does not check that filename refers to
        /// an existing file.
        /// </summary>
        public void AddFileReference(string name, string filename) {
            CkUploadU_AddFileReferenceW(this.m_pObj, name, filename);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_AddParamW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_AddParamW(IntPtr pObj, string name, string value);
        
        /// <summary>
        /// Forwards the pair unchanged, with no managed-side check for empty or repeated names.
        /// </summary>
        public void AddParam(string name, string value) {
            CkUploadU_AddParamW(this.m_pObj, name, value);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_BeginUploadW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_BeginUploadW(IntPtr pObj);
        
        /// <summary>
        /// Reduces the native int to bool, with nonzero meaning true. BlockingUpload below does the
        /// same.
        /// </summary>
        public bool BeginUpload() {
            int retVal = CkUploadU_BeginUploadW(this.m_pObj);
            return (0 != retVal);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_BlockingUploadW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_BlockingUploadW(IntPtr pObj);
        
        public bool BlockingUpload() {
            int retVal = CkUploadU_BlockingUploadW(this.m_pObj);
            return (0 != retVal);
        }
        
        /// <summary>
        /// Returns a pointer instead of an int status. A zero pointer is the only failure signal
        /// the wrapper checks for.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_BlockingUploadAsyncW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkUploadU_BlockingUploadAsyncW(IntPtr pObj);
        
        /// <summary>
        /// Returns null when the native call yields IntPtr.Zero, so callers must check for null
        /// before using the result. Otherwise it wraps the pointer in a new Task through that
        /// type's IntPtr constructor.
        /// </summary>
        public Task BlockingUploadAsync() {
            IntPtr retPtr = CkUploadU_BlockingUploadAsyncW(this.m_pObj);
            if (retPtr == IntPtr.Zero) {
                return null;
            }
            return new Task(retPtr);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_ClearFileReferencesW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_ClearFileReferencesW(IntPtr pObj);
        
        /// <summary>
        /// No return value, so callers get no count or status back from this call.
        /// </summary>
        public void ClearFileReferences() {
            CkUploadU_ClearFileReferencesW(this.m_pObj);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_ClearParamsW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_ClearParamsW(IntPtr pObj);
        
        /// <summary>
        /// Same shape as ClearFileReferences: a forward with no result.
        /// </summary>
        public void ClearParams() {
            CkUploadU_ClearParamsW(this.m_pObj);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_LoadTaskCallerW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
        
        /// <summary>
        /// A null task is sent as IntPtr.Zero instead of being dereferenced, so passing null does
        /// not throw in managed code. The native int result becomes a bool, with nonzero meaning
        /// true.
        /// </summary>
        public bool LoadTaskCaller(Task task) {
            int retVal = CkUploadU_LoadTaskCallerW(this.m_pObj, task != null ? task.getImpl() : System.IntPtr.Zero);
            return (0 != retVal);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_SaveLastErrorW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_SaveLastErrorW(IntPtr pObj, string path);
        
        /// <summary>
        /// Passes the path as UTF-16 and turns the native int into a bool, with nonzero meaning
        /// true.
        /// </summary>
        public bool SaveLastError(string path) {
            int retVal = CkUploadU_SaveLastErrorW(this.m_pObj, path);
            return (0 != retVal);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_SleepMsW", CharSet=CharSet.Unicode)]
        private static extern void CkUploadU_SleepMsW(IntPtr pObj, int millisec);
        
        /// <summary>
        /// Forwards the millisecond count unchanged. Zero and negative values are not filtered in
        /// managed code.
        /// </summary>
        public void SleepMs(int millisec) {
            CkUploadU_SleepMsW(this.m_pObj, millisec);
        }
        
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_UploadToMemoryW", CharSet=CharSet.Unicode)]
        private static extern int CkUploadU_UploadToMemoryW(IntPtr pObj, IntPtr pRetVal);
        
        /// <summary>
        /// Uses the same temporary-buffer sequence as ResponseBody: allocate, let the native call
        /// fill the buffer, copy it out with ckToBytes, then free it. The result is always a value
        /// produced by ckToBytes from that buffer.
        /// </summary>
        public byte[] UploadToMemory() {
            IntPtr outBytes = newCkByteData();
            CkUploadU_UploadToMemoryW(this.m_pObj, outBytes);
            byte[] retBytes = ckToBytes(outBytes);
            disposeCkByteData(outBytes);
            return retBytes;
        }
    }
}
