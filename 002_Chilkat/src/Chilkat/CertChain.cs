using System;
using System.Runtime.InteropServices;

    namespace Chilkat {
    /// <summary>
    /// Represents a chain of certificates held by the native library.
    /// </summary>
    public class CertChain  : CkObject
        {
        /// <summary>
        /// Initializes a new instance of the <see cref="CertChain"/> class.
        /// </summary>
        /// <remarks>Creates an instance of the CertChain class.</remarks>
        public CertChain() 
            {
            // The new native object belongs to this wrapper, so it is released when the wrapper is
            // disposed or finalized.
            m_pObj = CkCertChainU_CreateW();
            m_needDisposal = true;
            }
        
        /// <summary>
        /// Takes ownership of a handle the native library has already created. The handle is
        /// released when this wrapper is disposed, so the same handle must not be wrapped twice or
        /// released elsewhere.
        /// </summary>
        public CertChain(IntPtr pObj)
            { 
            m_pObj = pObj;
            // Set to true even for a handle passed in from outside, so disposal treats it the same
            // as one created here.
            m_needDisposal = true;
            }
        
        /// <summary>
        /// Every entry point in this file is loaded from the same native library by name. Renaming
        /// the library means changing every one of these attributes.
        /// </summary>
        [DllImport("chilkatMono-9_5_0")] 
        static extern IntPtr CkCertChainU_CreateW();

        [DllImport("chilkatMono-9_5_0")] 
        static extern void CkCertChainU_DisposeW(IntPtr handle);

        /// <summary>
        /// Functions that return strings give back a native pointer, not a managed string. The
        /// properties pass that pointer through ckFromUni to turn it into text.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertChainU_debugLogFilePathW(IntPtr objHandle);
        /// <summary>
        /// With CharSet.Unicode and LPWStr, the managed string is passed as a UTF-16 wide string,
        /// which matches the W suffix on the entry point.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkCertChainU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertChainU_lastErrorHtmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertChainU_lastErrorTextW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertChainU_lastErrorXmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertChainU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkCertChainU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertChainU_getNumCertsW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertChainU_getNumExpiredCertsW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertChainU_getReachesRootW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertChainU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkCertChainU_putVerboseLoggingW(IntPtr objHandle, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertChainU_versionW(IntPtr objHandle);


        /// <summary>
        /// Returns a native handle, or IntPtr.Zero when there is no certificate at that index.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertChainU_GetCertW(IntPtr objHandle, int index);
        /// <summary>
        /// Passing IntPtr.Zero for trustedRoots is allowed at this boundary; IsRootTrusted does
        /// this when given null.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertChainU_IsRootTrustedW(IntPtr objHandle, IntPtr trustedRoots);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertChainU_LoadX5CW(IntPtr objHandle, IntPtr jwk);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertChainU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertChainU_VerifyCertSignaturesW(IntPtr objHandle);


        private bool m_needDisposal;

        private IntPtr m_pObj;

        /// <summary>
        /// Called by the system to explicitly dispose of the object.  
        /// </summary>
        /// <remarks>Do not call this method directly in your code.  The system will call it automatically at the proper time.</remarks>
        protected override void disposeUnmanaged()
            {
            // This guard makes disposal run at most once. A later call, such as the finalizer
            // after an explicit dispose, does nothing.
            if (m_needDisposal == true)
                {
                // The flag and the field are cleared before the native release. This way m_pObj
                // never holds a handle that has already been freed, even while the release call is
                // running.
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                // The handle is released through a local copy, because the field has already been
                // reset to IntPtr.Zero.
                CkCertChainU_DisposeW(tmp);
                }
            }
        
        /// <summary>
        /// Called by the system to implicitly dispose of the object.  
        /// </summary>
        /// <remarks>Do not call this method directly in your code.  The system will call it automatically at the proper time.</remarks>
        ~CertChain() {
            // The finalizer runs the same guarded release, so a wrapper that was never disposed
            // explicitly still frees its native object.
            this.disposeUnmanaged();
        }
        /// <summary>
        /// Provides access to the underlying C interface handle.
        /// </summary>
        /// <remarks>For advanced users.  This method should generally not be called.</remarks>
        public IntPtr getImpl()
            {
            // The returned handle stays owned by this wrapper. It becomes IntPtr.Zero after
            // disposal and must not be kept beyond the life of this object.
            return m_pObj;
            }
        
        /// <summary>
        /// Path of the debug log file used by the native library.
        /// </summary>
        public string DebugLogFilePath {
            // After disposal, m_pObj is IntPtr.Zero, and that zero handle is what gets passed to
            // the native call.
            get { return ckFromUni(CkCertChainU_debugLogFilePathW(m_pObj)); }
            set { CkCertChainU_putDebugLogFilePathW(m_pObj,value); }
        }
        
        /// <summary>
        /// (ReadOnly) Returns the HTML representation of the LastErrorText property.
        /// </summary>
        public string LastErrorHtml {
            get {  return ckFromUni(CkCertChainU_lastErrorHtmlW(m_pObj));  }
        }

        /// <summary>
        /// (ReadOnly) Returns a string describing the last error that occurred for
        /// the last method call (if something failed), or returns the empty string.
        /// </summary>
        public string LastErrorText {
            get {  return ckFromUni(CkCertChainU_lastErrorTextW(m_pObj));  }
        }

        /// <summary>
        /// (ReadOnly) Returns the XML representation of the LastErrorText property.
        /// </summary>
        public string LastErrorXml {
            get {  return ckFromUni(CkCertChainU_lastErrorXmlW(m_pObj));  }
        }

        /// <summary>
        /// Indicates the success or failure of the last method call.
        /// </summary>
        public bool LastMethodSuccess {
            get { return (CkCertChainU_getLastMethodSuccessW(m_pObj) != 0); }
            // The bool is converted to 1 or 0, because the native setter takes an int.
            set { CkCertChainU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
        }

        /// <summary>
        /// The number of certificates in the chain.
        /// </summary>
        public int NumCerts {
            get { return CkCertChainU_getNumCertsW(m_pObj); }
        }

        /// <summary>
        /// The number of expired certificates in the chain.
        /// </summary>
        public int NumExpiredCerts {
            get { return CkCertChainU_getNumExpiredCertsW(m_pObj); }
        }

        /// <summary>
        /// Indicates if the chain ends at a root CA cert (i.e. a self-signed cert).
        /// </summary>
        public bool ReachesRoot {
            // Any nonzero value from the native side maps to true. For example, a return of 2
            // reads as true.
            get { return (CkCertChainU_getReachesRootW(m_pObj) != 0); }
        }

        /// <summary>
        /// If set to true, extra information may be captured in the LastErrorText property that may be helpful when troubleshooting.
        /// </summary>
        public bool VerboseLogging {
            get { return (CkCertChainU_getVerboseLoggingW(m_pObj) != 0); }
            set { CkCertChainU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
        }

        /// <summary>
        /// (ReadOnly) Version of the component/library.
        /// </summary>
        public string Version {
            get {  return ckFromUni(CkCertChainU_versionW(m_pObj));  }
        }

        /// <summary>
        /// Returns a specific cert in the chain.
        /// </summary>
        /// <param name="index">The index of the cert to return.</param>
        /// <returns>A new Cert object that represents the cert at the given index within the cert chain, or null if it failed.</returns>
        public Cert GetCert(int index)
            {
            // The index is passed straight through without a range check. An out-of-range index is
            // handled by the native call returning IntPtr.Zero.
            IntPtr retProxyObj = CkCertChainU_GetCertW(m_pObj,index);
            Cert retval;
            // A zero handle becomes null, so callers must check for null before using the result.
            if (retProxyObj==IntPtr.Zero) {
                retval = null;
                }
            else {
                
                // The returned handle is wrapped in a new Cert, so each call produces a separate
                // managed object.
                retval = new Cert(retProxyObj);
                }
            return retval;
            }

        /// <summary>
        /// Returns true if the root cert at the end of the chain is directly or indirectly trusted by the list of trusted root certs.
        /// </summary>
        /// <param name="trustedRoots">A list of trusted root certificates.</param>
        /// <returns>true for success, false for failure</returns>
        public bool IsRootTrusted(TrustedRoots trustedRoots)
            {
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Convert from the C# "TrustedRoots" to the C "HCkTrustedRootsW"
            IntPtr inproc_trustedRoots;
            // A null trustedRoots is not rejected here. It is sent to the native call as
            // IntPtr.Zero.
            if (trustedRoots == null) {
                inproc_trustedRoots = IntPtr.Zero;
                }
            else {
                // Only the handle is passed, so trustedRoots keeps ownership and must stay alive
                // until the call returns.
                inproc_trustedRoots = trustedRoots.getImpl();
                }
            int retval = CkCertChainU_IsRootTrustedW(m_pObj,inproc_trustedRoots);
            // The native int result is mapped to a bool: zero is false and anything else is true.
            if (retval != 0) {
                return true;
                }
            return false;
            }

        /// <summary>
        /// Loads a certificate-chain from JWK.
        /// </summary>
        /// <param name="jwk">An object containing a JWK or JWK set.</param>
        /// <returns>true for success, false for failure</returns>
        public bool LoadX5C(Chilkat.JsonObject jwk)
            {
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Convert from the C# "JsonObject" to the C "HCkJsonObjectW"
            IntPtr inproc_jwk;
            // A null jwk is sent as IntPtr.Zero instead of throwing on the managed side.
            if (jwk == null) {
                inproc_jwk = IntPtr.Zero;
                }
            else {
                // The jwk object keeps ownership of its handle, and this chain only borrows it for
                // the call.
                inproc_jwk = jwk.getImpl();
                }
            int retval = CkCertChainU_LoadX5CW(m_pObj,inproc_jwk);
            if (retval != 0) {
                return true;
                }
            return false;
            }

        /// <summary>
        /// Saves the LastErrorXml property to a file.
        /// </summary>
        /// <param name="path">The path of the file to save.</param>
        /// <returns>true for success, false for failure</returns>
        public bool SaveLastError(string path)
            {
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Strings are normal here (no need to convert anything)
            int retval = CkCertChainU_SaveLastErrorW(m_pObj,path);
            if (retval != 0) {
                return true;
                }
            return false;
            }

        /// <summary>
        /// Verifies the signature in each cert with the issuer's public key.
        /// </summary>
        /// <returns>true for success, false for failure</returns>
        public bool VerifyCertSignatures()
            {
            int retval = CkCertChainU_VerifyCertSignaturesW(m_pObj);
            if (retval != 0) {
                return true;
                }
            return false;
            }
        }
    }
