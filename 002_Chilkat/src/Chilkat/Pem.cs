namespace Chilkat {
    //  Holds certificates, public keys, private keys, CSRs and CRLs loaded from
    //  PEM or P7B data, and writes them out again as PEM, PFX or JKS.
    //  
    public class Pem : CkObject  {
        /// <summary>
        /// True while this wrapper still owns m_pObj. It is set false exactly once, in
        /// disposeUnmanaged, just before the native free.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Native handle. It is zero after disposal, and every member passes it to native code
        /// unchecked.
        /// </summary>
        private System.IntPtr m_pObj;
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_Create2W(int bCallbackOwned);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_setupReturnedObjCb(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_DisposeW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_getAppendModeW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_putAppendModeW(System.IntPtr pObj, int newVal);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_debugLogFilePathW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_putDebugLogFilePathW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string newVal);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_getHeartbeatMsW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_putHeartbeatMsW(System.IntPtr pObj, int newVal);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_lastErrorHtmlW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_lastErrorTextW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_lastErrorXmlW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_getLastMethodSuccessW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_getNumCertsW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_getNumCrlsW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_getNumCsrsW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_getNumPrivateKeysW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_getNumPublicKeysW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_privateKeyFormatW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_putPrivateKeyFormatW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string newVal);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_publicKeyFormatW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_putPublicKeyFormatW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string newVal);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_getVerboseLoggingW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_versionW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_AddCertW(System.IntPtr pObj, System.IntPtr cert, int includeChain);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_AddItemW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string itemType,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string encoding,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string itemData);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_AddPrivateKeyW(System.IntPtr pObj, System.IntPtr privateKey);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_AddPrivateKey2W(System.IntPtr pObj, System.IntPtr privKey, System.IntPtr certChain);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_AddPublicKeyW(System.IntPtr pObj, System.IntPtr pubkey);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_ClearW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_GetCertW(System.IntPtr pObj, int index);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_getEncodedItemW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string itemType,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string itemSubType,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string encoding, int index);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_GetPrivateKeyW(System.IntPtr pObj, int index);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_GetPublicKeyW(System.IntPtr pObj, int index);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_LoadP7bW(System.IntPtr pObj, System.IntPtr p7bData);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_LoadP7bAsyncW(System.IntPtr pObj, System.IntPtr p7bData);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_LoadP7bFileW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_LoadP7bFileAsyncW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_LoadPemW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string pemContent,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string password);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_LoadPemAsyncW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string pemContent,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string password);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_LoadPemFileW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string password);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_LoadPemFileAsyncW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string password);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_LoadTaskCallerW(System.IntPtr pObj, System.IntPtr task);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_RemoveCertW(System.IntPtr pObj, int index);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_RemovePrivateKeyW(System.IntPtr pObj, int index);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPemU_SaveLastErrorW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_ToJksW(System.IntPtr pObj,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string alias,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string password);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_toPemW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_toPemExW(System.IntPtr pObj, int extendedAttrs, int noKeys, int noCerts, int noCaCerts,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string encryptAlg,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string password);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPemU_ToPfxW(System.IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_setFnAbortCheckW(System.IntPtr pObj, AbortCheck delegateFn);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_setFnPercentDoneW(System.IntPtr pObj, PercentDone delegateFn);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_setFnProgressInfoW(System.IntPtr pObj, ProgressInfo delegateFn);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_setFnTaskIdCompletedW(System.IntPtr pObj, TaskIdCompleted delegateFn);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPemU_setFnTextDataW(System.IntPtr pObj, TextData delegateFn);
        //  Constructor
        public Pem() {
            // Passes 1 for bCallbackOwned. The wrapper owns the created object, so it is freed in
            // disposeUnmanaged.
            m_pObj = CkPemU_Create2W(1);
            m_needDisposal = true;
        }

        //  Internal constructor. For internal use only.
        public Pem(System.IntPtr p) {
            // Wraps a handle returned by another native call. This wrapper becomes its owner and
            // frees it on dispose, so the caller must not dispose the same handle through a second
            // wrapper.
            m_pObj = p;
            m_needDisposal = true;
            // Runs the native setup for returned objects on the wrapped handle before any member
            // is used.
            CkPemU_setupReturnedObjCb(m_pObj);
        }

        // The C# garbage collector may call Dispose.
        protected override void disposeUnmanaged() {
            // The flag is cleared and the handle zeroed before the native dispose runs. A second
            // call, from an explicit Dispose followed by the finalizer, then finds m_needDisposal
            // false and never frees the same native object twice.
            if (m_needDisposal) {
                m_needDisposal = false;
                // The handle is copied to a local so m_pObj can be zeroed first. After this point
                // getImpl returns IntPtr.Zero rather than a pointer to freed memory.
                System.IntPtr tmp_pObj = m_pObj;
                m_pObj = System.IntPtr.Zero;
                CkPemU_DisposeW(tmp_pObj);
            }
        }

        // Finalizer (implicitly called by C#)
        ~Pem() {
            // The finalizer reuses the same guarded path. An object already disposed explicitly
            // does nothing here.
            disposeUnmanaged();
        }

        /// <summary>
        /// This is the raw native handle and is passed to other wrappers' native calls. After
        /// disposal it is IntPtr.Zero.
        /// </summary>
        public System.IntPtr getImpl() {
            return m_pObj;
        }

        public delegate void AbortCheck(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);
        public delegate void PercentDone(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int pctDone,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);
        public delegate void ProgressInfo(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string name,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string value);
        public delegate void TaskIdCompleted(
            int taskId);
        public delegate void TextData(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string data);

        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // The delegate is handed straight to native code, and this wrapper keeps it in a field so
            // that it stays alive while native code may call it.
            m_abortCheckCb = callbackObj;
            CkPemU_setFnAbortCheckW(m_pObj,callbackObj);
        }

        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkPemU_setFnPercentDoneW(m_pObj,callbackObj);
        }

        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkPemU_setFnProgressInfoW(m_pObj,callbackObj);
        }

        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkPemU_setFnTaskIdCompletedW(m_pObj,callbackObj);
        }

        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkPemU_setFnTextDataW(m_pObj,callbackObj);
        }

        public bool AppendMode {
            get { 
                // The native getter returns an int. Any nonzero value reads as true, and only 0
                // reads as false.
                int retVal = CkPemU_getAppendModeW(m_pObj);
                return (retVal != 0) ? true : false;
            }
            set {
                // Booleans cross the native boundary as 1 or 0.
                int val = (value) ? 1 : 0;
                CkPemU_putAppendModeW(m_pObj,val);
            }
        }
        //  Specifies the full path to a file where debug information is appended. See
        //  HeartbeatMs for details.
        public string DebugLogFilePath {
            get { return ckFromUni(CkPemU_debugLogFilePathW(m_pObj)); }
            set { CkPemU_putDebugLogFilePathW(m_pObj, value); }
        }
        //  If set to a value greater than 0, will save a "heartbeat" timestamp at
        //  regular intervals to the log file specified by the DebugLogFilePath
        //  property. By default, this property is set 0 and no heartbeat log
        //  information is recorded.
        public int HeartbeatMs {
            get { return CkPemU_getHeartbeatMsW(m_pObj); }
            set { CkPemU_putHeartbeatMsW(m_pObj, value); }
        }
        //  Returns the error log of the most recently called method as HTML. If no
        //  error occurred, the empty string is returned.
        public string LastErrorHtml {
            get { return ckFromUni(CkPemU_lastErrorHtmlW(m_pObj)); }
        }
        //  Returns the error log of the most recently called method as plain
        //  text. If no error occurred, the empty string is returned.
        public string LastErrorText {
            get { return ckFromUni(CkPemU_lastErrorTextW(m_pObj)); }
        }
        //  Returns the error log of the most recently called method as XML. If no
        //  error occurred, the empty string is returned.
        public string LastErrorXml {
            get { return ckFromUni(CkPemU_lastErrorXmlW(m_pObj)); }
        }
        public bool LastMethodSuccess {
            get { 
                // Any nonzero native value counts as success.
                int retVal = CkPemU_getLastMethodSuccessW(m_pObj);
                return (retVal != 0) ? true : false;
            }
            set {
                int val = (value) ? 1 : 0;
                CkPemU_putLastMethodSuccessW(m_pObj,val);
            }
        }
        // read-only
        public int NumCerts {
            get { return CkPemU_getNumCertsW(m_pObj); }
        }
        // read-only
        public int NumCrls {
            get { return CkPemU_getNumCrlsW(m_pObj); }
        }
        // read-only
        public int NumCsrs {
            get { return CkPemU_getNumCsrsW(m_pObj); }
        }
        // read-only
        public int NumPrivateKeys {
            get { return CkPemU_getNumPrivateKeysW(m_pObj); }
        }
        // read-only
        public int NumPublicKeys {
            get { return CkPemU_getNumPublicKeysW(m_pObj); }
        }
        //  The private key format to use when creating a PEM that contains one or
        //  more private keys (such as when calling the ToPem, or ToPemEx method),
        //  for example "pkcs8" or "pem".
        //  
        //  For reading an existing PEM containing private keys, this property is not
        //  applicable.
        public string PrivateKeyFormat {
            get { return ckFromUni(CkPemU_privateKeyFormatW(m_pObj)); }
            set { CkPemU_putPrivateKeyFormatW(m_pObj, value); }
        }
        //  Similar to the PrivateKeyFormat property, but applies to public keys.
        //  
        //  The public format to use when creating a PEM that contains public keys
        //  (such as when calling the ToPem, or ToPemEx method), for example
        //  "pkcs8" or "pem".
        public string PublicKeyFormat {
            get { return ckFromUni(CkPemU_publicKeyFormatW(m_pObj)); }
            set { CkPemU_putPublicKeyFormatW(m_pObj, value); }
        }
        public bool VerboseLogging {
            get { 
                // Any nonzero native value counts as true.
                int retVal = CkPemU_getVerboseLoggingW(m_pObj);
                return (retVal != 0) ? true : false;
            }
            set {
                int val = (value) ? 1 : 0;
                CkPemU_putVerboseLoggingW(m_pObj,val);
            }
        }
        // read-only
        public string Version {
            get { return ckFromUni(CkPemU_versionW(m_pObj)); }
        }
        //  Adds a certificate, optionally with its chain, to the Pem object.
        public bool AddCert(Cert cert, bool includeChain) {
            int inclChain = (includeChain) ? 1 : 0;
            // A null cert is passed as IntPtr.Zero rather than throwing here. Any nonzero native
            // result is treated as success.
            int retval = CkPemU_AddCertW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), inclChain);
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Adds an item of the given itemType (such as "Certificate" or "Csr") to
        //  the Pem object's internal list, with itemData in the given encoding.
        //  
        public bool AddItem(string itemType, string encoding, string itemData) {
            // The strings are marshalled as UTF-16 wide strings. Any nonzero result is success.
            int retval = CkPemU_AddItemW(m_pObj, itemType, encoding, itemData);
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Adds a private key to the Pem object.
        public bool AddPrivateKey(PrivateKey privateKey) {
            // A null key is sent as IntPtr.Zero. The result depends only on the native return
            // code.
            int retval = CkPemU_AddPrivateKeyW(m_pObj, (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Adds a private key and its certificate chain to the Pem object.
        //  
        public bool AddPrivateKey2(PrivateKey privKey, CertChain certChain) {
            // Either argument may be null, and each null is sent to native code as IntPtr.Zero on
            // its own.
            int retval = CkPemU_AddPrivateKey2W(m_pObj, (privKey == null) ? System.IntPtr.Zero : privKey.getImpl(), (certChain == null) ? System.IntPtr.Zero : certChain.getImpl());
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Adds a public key to the Pem object.
        public bool AddPublicKey(PublicKey pubkey) {
            // A null public key is sent as IntPtr.Zero.
            int retval = CkPemU_AddPublicKeyW(m_pObj, (pubkey == null) ? System.IntPtr.Zero : pubkey.getImpl());
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Clears the Pem object.
        public bool Clear() {
            int retval = CkPemU_ClearW(m_pObj);
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Gets one of the certificates that was previously loaded or added.
        //  
        public Cert GetCert(int index) {
            // A zero handle from native code, for example for an index with no certificate,
            // becomes null. Callers must check for null rather than expect an exception.
            System.IntPtr retval = CkPemU_GetCertW(m_pObj, index);
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            // The new Cert wrapper owns the returned native object, separately from this Pem.
            return new Cert(retval);
        }
        //  Returns a specific encoded item of the given itemType, in the given
        //  encoding.
        //  
        public string GetEncodedItem(string itemType, string itemSubType, string encoding, int index) {
            // The native result is converted by ckFromUni without a zero check here. What comes
            // back on failure depends on that helper.
            System.IntPtr retval = CkPemU_getEncodedItemW(m_pObj, itemType, itemSubType, encoding, index);

            return ckFromUni(retval);
        }
        //  Gets a private key that was previously loaded or added.
        public PrivateKey GetPrivateKey(int index) {
            // A zero handle becomes null. Otherwise the new PrivateKey wrapper owns the native
            // object.
            System.IntPtr retval = CkPemU_GetPrivateKeyW(m_pObj, index);
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            return new PrivateKey(retval);
        }
        //  Gets a public key that was previously loaded or added.
        public PublicKey GetPublicKey(int index) {
            // A zero handle becomes null. Otherwise the new PublicKey wrapper owns the native
            // object.
            System.IntPtr retval = CkPemU_GetPublicKeyW(m_pObj, index);
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            return new PublicKey(retval);
        }
        //  Loads the contents of a P7B into the Pem object's internal list.
        //  
        public bool LoadP7b(byte[] p7bData) {
            // The managed bytes are copied into a native byte-data object, because native code
            // cannot read a managed array directly.
            System.IntPtr eP7bData = newCkByteData();
            // ckFromBytes may allocate unmanaged memory for the copy. That memory is returned here
            // so it can be freed after the call. A zero result means nothing was allocated.
            System.IntPtr allocated = ckFromBytes(p7bData, eP7bData);
            int retval = CkPemU_LoadP7bW(m_pObj, eP7bData);
            // Freeing happens only after CkPemU_LoadP7bW returns, because the native load reads
            // from this buffer. Freeing earlier would pass freed memory to native code.
            if (allocated != System.IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(allocated);
            }
            // The byte-data object is released on every path, including a failed load, so no
            // native memory is left behind.
            disposeCkByteData(eP7bData);
            if (retval != 0) {
                return true;
            }
            return false;
        }

        //  Creates an asynchronous task to call the LoadP7b method with the
        //  arguments provided.
        public Task LoadP7bAsync(byte[] p7bData) {
            // Same marshalling steps as LoadP7b: copy the bytes into native byte data, start the
            // call, then release both allocations.
            System.IntPtr eP7bData = newCkByteData();
            System.IntPtr allocated = ckFromBytes(p7bData, eP7bData);
            System.IntPtr retval = CkPemU_LoadP7bAsyncW(m_pObj, eP7bData);
            if (allocated != System.IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(allocated);
            }
            disposeCkByteData(eP7bData);
            // A zero handle means no task was created, and the method returns null instead of a
            // Task.
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            // The Task wrapper owns the native task handle.
            return new Task(retval);
        }


        //  Same as LoadP7b, except the P7B is loaded from a file.
        //  
        public bool LoadP7bFile(string path) {
            // The path goes to native code as a wide string. Only a nonzero result counts as
            // success.
            int retval = CkPemU_LoadP7bFileW(m_pObj, path);
            if (retval != 0) {
                return true;
            }
            return false;
        }

        //  Creates an asynchronous task to call the LoadP7bFile method with the
        //  arguments provided.
        public Task LoadP7bFileAsync(string path) {
            // Returns null when native code creates no task.
            System.IntPtr retval = CkPemU_LoadP7bFileAsyncW(m_pObj, path);
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            return new Task(retval);
        }


        //  Loads PEM into internal Pem object list of certificates, public keys,
        //  private keys, CSRs, etc.
        //  
        public bool LoadPem(string pemContent, string password) {
            // Both strings are marshalled as UTF-16. Any nonzero native result is success.
            int retval = CkPemU_LoadPemW(m_pObj, pemContent, password);
            if (retval != 0) {
                return true;
            }
            return false;
        }

        //  Creates an asynchronous task to call the LoadPem method with the
        //  arguments provided.
        public Task LoadPemAsync(string pemContent, string password) {
            // Returns null when no task handle is returned.
            System.IntPtr retval = CkPemU_LoadPemAsyncW(m_pObj, pemContent, password);
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            return new Task(retval);
        }


        //  Same as LoadPem, except the PEM is loaded from a file.
        //  
        public bool LoadPemFile(string path, string password) {
            // Any nonzero native result is success.
            int retval = CkPemU_LoadPemFileW(m_pObj, path, password);
            if (retval != 0) {
                return true;
            }
            return false;
        }

        //  Creates an asynchronous task to call the LoadPemFile method with the
        //  arguments provided.
        public Task LoadPemFileAsync(string path, string password) {
            // Returns null when no task handle is returned.
            System.IntPtr retval = CkPemU_LoadPemFileAsyncW(m_pObj, path, password);
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            return new Task(retval);
        }


        //  Sets the Pem object's internal state from the result of a finished
        //  asynchronous task.
        //  
        public bool LoadTaskCaller(Task task) {
            // A null task is sent as IntPtr.Zero. The result depends only on the native return
            // code.
            int retval = CkPemU_LoadTaskCallerW(m_pObj, (task == null) ? System.IntPtr.Zero : task.getImpl());
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Removes the specified certificate from the internal certificate list.
        public bool RemoveCert(int index) {
            // The index is passed unchecked. A nonzero result means the removal succeeded.
            int retval = CkPemU_RemoveCertW(m_pObj, index);
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Removes the specified private key from the internal private key list.
        public bool RemovePrivateKey(int index) {
            // The index is passed unchecked. A nonzero result means the removal succeeded.
            int retval = CkPemU_RemovePrivateKeyW(m_pObj, index);
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Saves the last error log to a file.
        public bool SaveLastError(string path) {
            // A nonzero native result means the file was written.
            int retval = CkPemU_SaveLastErrorW(m_pObj, path);
            if (retval != 0) {
                return true;
            }
            return false;
        }
        //  Returns a Java KeyStore (JKS) with the specified alias and password from
        //  the collection of private keys and certificates held within the internal
        //  Pem object.
        //  
        public JavaKeyStore ToJks(string alias, string password) {
            // A zero handle becomes null. Otherwise the JavaKeyStore wrapper owns the returned
            // object.
            System.IntPtr retval = CkPemU_ToJksW(m_pObj, alias, password);
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            return new JavaKeyStore(retval);
        }
        //  Creates one PEM containing all certificates, private keys, and public
        //  keys contained in the internal Pem object.
        //  
        public string ToPem() {
            // The result goes straight to ckFromUni without a zero check.
            System.IntPtr retval = CkPemU_toPemW(m_pObj);

            return ckFromUni(retval);
        }
        //  Creates a PEM containing the certificates, public keys, or private keys
        //  contained in the internal Pem object. The extendedAttrs indicates whether
        //  to include extended attributes if there are any. The noKeys causes no
        //  keys to be included in the PEM if set to true. The noCerts causes no
        //  certs (that are not CA certs) to be included in the PEM if set to true.
        //  The noCaCerts causes no CA certs to be included in the PEM if set to
        //  true. The encryptAlg and password apply to encrypted private keys.
        //  
        //  The PrivateKeyFormat and PublicKeyFormat properties control the format.
        //  
        public string ToPemEx(bool extendedAttrs, bool noKeys, bool noCerts, bool noCaCerts, string encryptAlg, string password) {
            // Each flag crosses the boundary as 1 or 0. For example, noKeys=true with
            // noCerts=false sends 1 and 0.
            int nExtendedAttrs = (extendedAttrs) ? 1 : 0;
            int nNoKeys = (noKeys) ? 1 : 0;
            int nNoCerts = (noCerts) ? 1 : 0;
            int nNoCaCerts = (noCaCerts) ? 1 : 0;
            // The output format also depends on PrivateKeyFormat and PublicKeyFormat as set on
            // this object at call time, not only on these arguments.
            System.IntPtr retval = CkPemU_toPemExW(m_pObj, nExtendedAttrs, nNoKeys, nNoCerts, nNoCaCerts, encryptAlg, password);

            return ckFromUni(retval);
        }
        //  Returns a PFX from the collection of private keys and certificates held
        //  within the internal Pem object.
        public Pfx ToPfx() {
            // A zero handle becomes null. Otherwise the Pfx wrapper owns the returned object.
            System.IntPtr retval = CkPemU_ToPfxW(m_pObj);
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            return new Pfx(retval);
        }
    }
}
