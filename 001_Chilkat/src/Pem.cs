/*
 * Wraps a native handle to a container of certificates, keys, CRLs and CSRs, with P/Invoke entry
 * points that all take the handle in m_pObj. Each managed method converts its arguments (bools to
 * 1 or 0, wrapper objects to their handles or IntPtr.Zero for null, byte arrays to a native
 * byte-data holder) and calls the native function. Results come back as true for nonzero ints, as
 * new wrappers or null for handles, and through ckFromUni for string pointers. The handle is
 * released once by disposeUnmanaged, and callback delegates are kept in fields for the life of the
 * object.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    public class Pem : CkObject {

	    /// <summary>
	    /// Native handle for this object; every extern call below takes it as its first argument,
	    /// and disposeUnmanaged sets it to IntPtr.Zero.
	    /// </summary>
	    private IntPtr m_pObj;

	    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_Create2W(int bCallbackOwned);

        /// <summary>
        /// Called only by the IntPtr constructor, for a handle that native code created and
        /// returned, before this wrapper uses it.
        /// </summary>
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_setupReturnedObjCb(IntPtr objPtr);

	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_DisposeW(IntPtr handle);

	    /// <summary>
	    /// Boolean properties cross the boundary as int: the getters read zero as false and any
	    /// other value as true, and the setters pass 1 or 0.
	    /// </summary>
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_getAppendModeW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_putAppendModeW(IntPtr objhandle, int newPropVal);

        /// <summary>
        /// String getters return a native pointer rather than a string, and the properties pass it
        /// to ckFromUni to build the managed string.
        /// </summary>
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_debugLogFilePathW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_putDebugLogFilePathW(IntPtr objhandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_getHeartbeatMsW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_putHeartbeatMsW(IntPtr objhandle, int newPropVal);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_lastErrorHtmlW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_lastErrorTextW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_lastErrorXmlW(IntPtr objHandle);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_putLastMethodSuccessW(IntPtr objhandle, int newPropVal);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_getNumCertsW(IntPtr objHandle);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_getNumCrlsW(IntPtr objHandle);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_getNumCsrsW(IntPtr objHandle);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_getNumPrivateKeysW(IntPtr objHandle);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_getNumPublicKeysW(IntPtr objHandle);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_privateKeyFormatW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_putPrivateKeyFormatW(IntPtr objhandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_publicKeyFormatW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_putPublicKeyFormatW(IntPtr objhandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_putVerboseLoggingW(IntPtr objhandle, int newPropVal);

        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_versionW(IntPtr objHandle);
	    /// <summary>
	    /// Methods that return int report success as nonzero, and their wrappers turn that into a
	    /// bool; those that return IntPtr give a handle, or IntPtr.Zero, which the wrappers map to
	    /// null.
	    /// </summary>
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_AddCertW(IntPtr objHandle, IntPtr cert, int includeChain);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_AddItemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string itemType, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string itemData);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_AddPrivateKeyW(IntPtr objHandle, IntPtr privateKey);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_AddPrivateKey2W(IntPtr objHandle, IntPtr privKey, IntPtr certChain);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_AddPublicKeyW(IntPtr objHandle, IntPtr pubkey);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_ClearW(IntPtr objHandle);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_GetCertW(IntPtr objHandle, int index);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_getEncodedItemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string itemType, [MarshalAs(UnmanagedType.LPWStr)] string itemSubType, [MarshalAs(UnmanagedType.LPWStr)] string encoding, int index);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_GetPrivateKeyW(IntPtr objHandle, int index);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_GetPublicKeyW(IntPtr objHandle, int index);
	    /// <summary>
	    /// Takes a native byte-data holder, not a managed array; LoadP7b builds and frees that
	    /// holder around the call.
	    /// </summary>
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_LoadP7bW(IntPtr objHandle, IntPtr p7bData);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_LoadP7bAsyncW(IntPtr objHandle, IntPtr p7bData);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_LoadP7bFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_LoadP7bFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_LoadPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pemContent, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_LoadPemAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pemContent, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_LoadPemFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_LoadPemFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_LoadTaskCallerW(IntPtr objHandle, IntPtr task);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_RemoveCertW(IntPtr objHandle, int index);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_RemovePrivateKeyW(IntPtr objHandle, int index);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern int CkPemU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_ToJksW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string alias, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_toPemW(IntPtr objHandle);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_toPemExW(IntPtr objHandle, int extendedAttrs, int noKeys, int noCerts, int noCaCerts, [MarshalAs(UnmanagedType.LPWStr)] string encryptAlg, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPemU_ToPfxW(IntPtr objHandle);
        /// <summary>
        /// The delegate passed here is marshalled to a function pointer, so the setters also store
        /// it in a field to keep it from being collected while native code can still call it.
        /// </summary>
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_setFnAbortCheckW(IntPtr objHandle, AbortCheck notificationFn);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_setFnPercentDoneW(IntPtr objHandle, PercentDone notificationFn);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_setFnProgressInfoW(IntPtr objHandle, ProgressInfo notificationFn);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_setFnTaskIdCompletedW(IntPtr objHandle, TaskIdCompleted notificationFn);
        [DllImport(ChilkatConst.DllPath,CharSet = CharSet.Unicode)]
        private static extern void CkPemU_setFnTextDataW(IntPtr objHandle, TextData notificationFn);

        /// <summary>
        /// The out bool is marshalled as a 4-byte Win32 BOOL, which the callback sets to ask that
        /// the running operation stop.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
        /// <summary>
        /// The percentage arrives as a 4-byte int, and the callback can also request an abort
        /// through the out parameter.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
        public delegate void TaskIdCompleted(int taskId);
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

	    /// <summary>
	    /// True while this wrapper owns a live handle; disposeUnmanaged clears it first, so the
	    /// handle is disposed at most once.
	    /// </summary>
	    private bool m_needDisposal = false;
	    /// <summary>
	    /// These fields hold the delegates last passed to the set...Cb methods; each setter
	    /// overwrites its field, so only the latest delegate of each kind is kept alive.
	    /// </summary>
	    private Pem.AbortCheck m_abortCheckCb;
	    private Pem.PercentDone m_percentDoneCb;
	    private Pem.ProgressInfo m_progressInfoCb;
	    private Pem.TaskIdCompleted m_taskIdCompletedCb;
	    private Pem.TextData m_textDataCb;

	    /// <summary>
	    /// Creates a new native object and takes ownership of it.
	    /// </summary>
	    public Pem() 
	    {
		    m_pObj = CkPemU_Create2W(1);
            m_needDisposal = true;
	    }

        /// <summary>
        /// Wraps a handle returned by native code, such as one from another object's method, and
        /// takes ownership so this wrapper disposes it.
        /// </summary>
        public Pem(IntPtr objPtr)
        {
            m_pObj = objPtr;
            m_needDisposal = true;
            CkPemU_setupReturnedObjCb(m_pObj);
        }

	    /// <summary>
	    /// Clears the flag and the field before calling the native dispose. A second call, for
	    /// example the finalizer after an explicit dispose, therefore finds m_needDisposal false
	    /// and does nothing.
	    /// </summary>
	    protected override void disposeUnmanaged() 
	    {
		    if (m_needDisposal) {
			    m_needDisposal = false;
			    // The handle is copied to a local so m_pObj is already zero when the native
			    // dispose runs.
			    IntPtr h = m_pObj;
			    m_pObj = IntPtr.Zero;
			    CkPemU_DisposeW(h);
		    }
	    }

	    /// <summary>
	    /// Finalizer path; because disposeUnmanaged checks and clears m_needDisposal, it does not
	    /// dispose a handle twice.
	    /// </summary>
	    ~Pem() 
	    {
		    disposeUnmanaged();
	    }
        /// <summary>
        /// Returns the raw handle without transferring ownership; the handle is IntPtr.Zero after
        /// disposal.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// The delegate is marshalled to a native function pointer, and this class keeps it in a
        /// field so that it stays alive while native code may call it.
        /// </summary>
        public void setAbortCheckCb(Pem.AbortCheck callbackObj)
	    {
            m_abortCheckCb = callbackObj;
            CkPemU_setFnAbortCheckW(m_pObj,callbackObj);
	    }

        /// <summary>
        /// Same pattern as setAbortCheckCb: the field keeps the delegate reachable while the native
        /// side holds its pointer.
        /// </summary>
        public void setPercentDoneCb(Pem.PercentDone callbackObj)
	    {
            m_percentDoneCb = callbackObj;
            CkPemU_setFnPercentDoneW(m_pObj,callbackObj);
	    }

        public void setProgressInfoCb(Pem.ProgressInfo callbackObj)
	    {
            m_progressInfoCb = callbackObj;
            CkPemU_setFnProgressInfoW(m_pObj,callbackObj);
	    }

        public void setTaskIdCompletedCb(Pem.TaskIdCompleted callbackObj)
	    {
            m_taskIdCompletedCb = callbackObj;
            CkPemU_setFnTaskIdCompletedW(m_pObj,callbackObj);
	    }

        public void setTextDataCb(Pem.TextData callbackObj)
	    {
            m_textDataCb = callbackObj;
            CkPemU_setFnTextDataW(m_pObj,callbackObj);
	    }

	    // ----------------------
	    // Properties
	    // ----------------------

	    // Set to true for the LoadPemXXX methods to append.
        public bool AppendMode {
		    get {
			    // A native value of, say, 2 reads as true, since only zero maps to false.
			    return  (CkPemU_getAppendModeW(m_pObj) == 0) ? false : true;
		    }
		    set {
			    CkPemU_putAppendModeW(m_pObj,value ? 1 : 0);
		    }
	    }


	    // Path of a debug log file.
        public string DebugLogFilePath {
		    get {
			    // Setting this property passes the string straight to native code as a
			    // wide-character pointer.
			    return ckFromUni(CkPemU_debugLogFilePathW(m_pObj));
		    }
		    set {
			    CkPemU_putDebugLogFilePathW(m_pObj,value);
		    }
	    }


	    // The heartbeat in millisec.
        public int HeartbeatMs {
		    get {
			    return CkPemU_getHeartbeatMsW(m_pObj);
		    }
		    set {
			    CkPemU_putHeartbeatMsW(m_pObj,value);
		    }
	    }


	    // Provides verbose information about the last method invocation.
	    // 
        public string LastErrorHtml {
		    get {
			    return ckFromUni(CkPemU_lastErrorHtmlW(m_pObj));
		    }
	    }

	    // Provides verbose information about the last method invocation.
	    // 
        public string LastErrorText {
		    get {
			    return ckFromUni(CkPemU_lastErrorTextW(m_pObj));
		    }
	    }

	    // Provides verbose information about the last method invocation.
	    // 
        public string LastErrorXml {
		    get {
			    return ckFromUni(CkPemU_lastErrorXmlW(m_pObj));
		    }
	    }


	    // Indicates if the previously called method succeeded or failed.
        public bool LastMethodSuccess {
		    get {
			    return  (CkPemU_getLastMethodSuccessW(m_pObj) == 0) ? false : true;
		    }
		    set {
			    CkPemU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
		    }
	    }

	    // Returns the number of certificates in the Pem object.
        public int NumCerts {
		    get {
			    return CkPemU_getNumCertsW(m_pObj);
		    }
	    }

	    // Returns the number of CRLs in the Pem object.
        public int NumCrls {
		    get {
			    return CkPemU_getNumCrlsW(m_pObj);
		    }
	    }

	    // Returns the number of CSRs in the Pem object.
        public int NumCsrs {
		    get {
			    return CkPemU_getNumCsrsW(m_pObj);
		    }
	    }

	    // Returns the number of private keys in the Pem object.
        public int NumPrivateKeys {
		    get {
			    return CkPemU_getNumPrivateKeysW(m_pObj);
		    }
	    }

	    // Returns the number of public keys in the Pem object.
        public int NumPublicKeys {
		    get {
			    return CkPemU_getNumPublicKeysW(m_pObj);
		    }
	    }


	    // The format used for private keys.
        public string PrivateKeyFormat {
		    get {
			    return ckFromUni(CkPemU_privateKeyFormatW(m_pObj));
		    }
		    set {
			    CkPemU_putPrivateKeyFormatW(m_pObj,value);
		    }
	    }


	    // The format used for public keys.
        public string PublicKeyFormat {
		    get {
			    return ckFromUni(CkPemU_publicKeyFormatW(m_pObj));
		    }
		    set {
			    CkPemU_putPublicKeyFormatW(m_pObj,value);
		    }
	    }


	    // If true, verbose information is logged.
        public bool VerboseLogging {
		    get {
			    return  (CkPemU_getVerboseLoggingW(m_pObj) == 0) ? false : true;
		    }
		    set {
			    CkPemU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
		    }
	    }


	    // Version of the component/library.
        public string Version {
		    get {
			    return ckFromUni(CkPemU_versionW(m_pObj));
		    }
	    }

	    // ----------------------
	    // Methods
	    // ----------------------

	    // Adds a certificate to the Pem object.
        public bool AddCert(Cert cert, bool includeChain)
	    {
		    // A null cert is passed as IntPtr.Zero; what native code does with that decides the
		    // result, which is false when it returns 0.
		    int retVal = CkPemU_AddCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), includeChain ? 1 : 0);
            
            return (retVal == 0) ? false : true;
	    }

	    // Adds an encoded item to the Pem object.
        public bool AddItem(string itemType, string encoding, string itemData)
	    {
		    int retVal = CkPemU_AddItemW(m_pObj, itemType, encoding, itemData);
            
            return (retVal == 0) ? false : true;
	    }

	    // Adds a private key to the Pem object.
        public bool AddPrivateKey(PrivateKey privateKey)
	    {
		    int retVal = CkPemU_AddPrivateKeyW(m_pObj, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
            
            return (retVal == 0) ? false : true;
	    }

	    // Adds a private key together with a certificate chain to the Pem object.
        public bool AddPrivateKey2(PrivateKey privKey, CertChain certChain)
	    {
		    int retVal = CkPemU_AddPrivateKey2W(m_pObj, (privKey == null) ? IntPtr.Zero : privKey.getImpl(), (certChain == null) ? IntPtr.Zero : certChain.getImpl());
            
            return (retVal == 0) ? false : true;
	    }

	    // Adds a public key to the Pem object.
        public bool AddPublicKey(PublicKey pubkey)
	    {
		    int retVal = CkPemU_AddPublicKeyW(m_pObj, (pubkey == null) ? IntPtr.Zero : pubkey.getImpl());
            
            return (retVal == 0) ? false : true;
	    }

	    // Clears/empties the Pem object.
        public bool Clear()
	    {
		    int retVal = CkPemU_ClearW(m_pObj);
            
            return (retVal == 0) ? false : true;
	    }

	    // Returns a certificate at a given index.  The index is zero-based.
        public Cert GetCert(int index)
	    {
		    IntPtr retObj = CkPemU_GetCertW(m_pObj, index);
		    // A zero handle, such as for an index with no item, returns null rather than a wrapper
		    // around zero.
		    if (retObj == IntPtr.Zero) return null;

            // The returned handle goes to the Cert(IntPtr) constructor, so the new Cert wraps it
            // separately from this object.
            return new Cert(retObj);
	    }

	    // Returns an encoded item at a given index.
        public string GetEncodedItem(string itemType, string itemSubType, string encoding, int index)
	    {
		    // Unlike the Get methods that return objects, this one always returns whatever
		    // ckFromUni yields for the pointer, with no null check here.
		    IntPtr ptr = CkPemU_getEncodedItemW(m_pObj, itemType, itemSubType, encoding, index);
            return ckFromUni(ptr);
	    }

	    // Returns a private key at a given index.  The index is zero-based.
        public PrivateKey GetPrivateKey(int index)
	    {
		    IntPtr retObj = CkPemU_GetPrivateKeyW(m_pObj, index);
		    if (retObj == IntPtr.Zero) return null;

            return new PrivateKey(retObj);
	    }

	    // Returns a public key at a given index.  The index is zero-based.
        public PublicKey GetPublicKey(int index)
	    {
		    IntPtr retObj = CkPemU_GetPublicKeyW(m_pObj, index);
		    if (retObj == IntPtr.Zero) return null;

            return new PublicKey(retObj);
	    }

	    // Loads a PKCS#7 object.
        public bool LoadP7b(byte[] p7bData)
	    {
            // The holder is created before ckFromBytes fills it, and the native call must finish
            // before either the copied bytes or the holder is freed.
            IntPtr ckData_p7bData = newCkByteData();
            IntPtr dataBytes = ckFromBytes(p7bData, ckData_p7bData);
		    int retVal = CkPemU_LoadP7bW(m_pObj, ckData_p7bData);
            // ckFromBytes returns the unmanaged buffer it allocated; it is freed only when
            // nonzero, so a zero result skips FreeHGlobal.
            if (dataBytes != IntPtr.Zero) Marshal.FreeHGlobal(dataBytes);
            // The holder is released on every path after the call, whatever retVal is.
            disposeCkByteData(ckData_p7bData);
                
		    return (retVal == 0) ? false : true;
	    }

	    // Asynchronous version of LoadP7b.
        public Task LoadP7bAsync(byte[] p7bData)
	    {
            IntPtr ckData_p7bData = newCkByteData();
            IntPtr dataBytes = ckFromBytes(p7bData, ckData_p7bData);
		    IntPtr retObj = CkPemU_LoadP7bAsyncW(m_pObj, ckData_p7bData);
            if (dataBytes != IntPtr.Zero) Marshal.FreeHGlobal(dataBytes);
            disposeCkByteData(ckData_p7bData);

            // The byte buffer and holder are freed before this check, so they are released whether
            // or not a task was returned.
            if (retObj == IntPtr.Zero) return null;

            return new Task(retObj);
	    }

	    // Loads a PKCS#7 object from a file.
        public bool LoadP7bFile(string path)
	    {
		    int retVal = CkPemU_LoadP7bFileW(m_pObj, path);
            
            return (retVal == 0) ? false : true;
	    }

	    // Asynchronous version of LoadP7bFile.
        public Task LoadP7bFileAsync(string path)
	    {
		    IntPtr retObj = CkPemU_LoadP7bFileAsyncW(m_pObj, path);

            // A zero handle means no task was created, and the caller gets null instead of a Task.
            if (retObj == IntPtr.Zero) return null;

            return new Task(retObj);
	    }

	    // Loads a PEM.
        public bool LoadPem(string pemContent, string password)
	    {
		    int retVal = CkPemU_LoadPemW(m_pObj, pemContent, password);
            
            return (retVal == 0) ? false : true;
	    }

	    // Asynchronous version of LoadPem.
        public Task LoadPemAsync(string pemContent, string password)
	    {
		    IntPtr retObj = CkPemU_LoadPemAsyncW(m_pObj, pemContent, password);

            if (retObj == IntPtr.Zero) return null;

            return new Task(retObj);
	    }

	    // Loads a PEM.
        public bool LoadPemFile(string path, string password)
	    {
		    int retVal = CkPemU_LoadPemFileW(m_pObj, path, password);
            
            return (retVal == 0) ? false : true;
	    }

	    // Asynchronous version of LoadPemFile.
        public Task LoadPemFileAsync(string path, string password)
	    {
		    IntPtr retObj = CkPemU_LoadPemFileAsyncW(m_pObj, path, password);

            if (retObj == IntPtr.Zero) return null;

            return new Task(retObj);
	    }

        /// <summary>
        /// Passes the task's handle, or IntPtr.Zero for a null task, and returns true when native
        /// code reports nonzero.
        /// </summary>
        public bool LoadTaskCaller(Task task)
	    {
		    int retVal = CkPemU_LoadTaskCallerW(m_pObj, (task == null) ? IntPtr.Zero : task.getImpl());
            
            return (retVal == 0) ? false : true;
	    }

	    // Removes a certificate from the Pem object.  The index is zero-based.
        public bool RemoveCert(int index)
	    {
		    // The index goes to native code unchecked; an index outside 0 to NumCerts - 1 is
		    // reported only through the returned bool.
		    int retVal = CkPemU_RemoveCertW(m_pObj, index);
            
            return (retVal == 0) ? false : true;
	    }

	    // Removes a private key from the Pem object.  The index is zero-based.
        public bool RemovePrivateKey(int index)
	    {
		    int retVal = CkPemU_RemovePrivateKeyW(m_pObj, index);
            
            return (retVal == 0) ? false : true;
	    }

	    // Saves last-error information to a file for debugging.
        public bool SaveLastError(string path)
	    {
		    int retVal = CkPemU_SaveLastErrorW(m_pObj, path);
            
            return (retVal == 0) ? false : true;
	    }

	    // Converts a PEM to a Java KeyStore (JKS).
        public JavaKeyStore ToJks(string alias, string password)
	    {
		    // A zero handle from native code becomes null; otherwise the new JavaKeyStore wraps
		    // the returned handle.
		    IntPtr retObj = CkPemU_ToJksW(m_pObj, alias, password);
		    if (retObj == IntPtr.Zero) return null;

            return new JavaKeyStore(retObj);
	    }

	    // Creates a PEM from the current Pem object content.
        public string ToPem()
	    {
		    IntPtr ptr = CkPemU_toPemW(m_pObj);
            return ckFromUni(ptr);
	    }

	    // Creates a PEM from the current Pem object content, with options
	    // for extended attributes, which items to include, and encryption.
        public string ToPemEx(bool extendedAttrs, bool noKeys, bool noCerts, bool noCaCerts, string encryptAlg, string password)
	    {
		    // The four flags are converted to 1 or 0 in the same order as the native parameters,
		    // so ToPemEx(true, false, true, false, ...) passes 1, 0, 1, 0.
		    IntPtr ptr = CkPemU_toPemExW(m_pObj, extendedAttrs ? 1 : 0, noKeys ? 1 : 0, noCerts ? 1 : 0, noCaCerts ? 1 : 0, encryptAlg, password);
            return ckFromUni(ptr);
	    }

        public Pfx ToPfx()
	    {
		    // Follows the same zero-handle-to-null rule as ToJks and the Get methods.
		    IntPtr retObj = CkPemU_ToPfxW(m_pObj);
		    if (retObj == IntPtr.Zero) return null;

            return new Pfx(retObj);
	    }
    }
}
