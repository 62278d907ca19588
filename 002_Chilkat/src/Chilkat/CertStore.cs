using System;
using System.Runtime.InteropServices;

    namespace Chilkat {
    /// <summary>
    /// Represents a collection of certificates held by the native library.
    /// </summary>
    public class CertStore  : CkObject
        {
        /// <summary>
        /// Initializes a new instance of the <see cref="CertStore"/> class.
        /// </summary>
        /// <remarks>Creates an instance of the CertStore class.</remarks>
        public CertStore() 
            {
            // The new native store belongs to this wrapper and is released when the wrapper is
            // disposed or finalized.
            m_pObj = CkCertStoreU_CreateW();
            m_needDisposal = true;
            }
        
        /// <summary>
        /// Takes ownership of an existing native store handle. Disposing this wrapper releases it,
        /// so the handle must not be released by anyone else.
        /// </summary>
        public CertStore(IntPtr pObj)
            { 
            m_pObj = pObj;
            // Set to true for handles from outside as well, so both constructors follow the same
            // release rule.
            m_needDisposal = true;
            }
        
        /// <summary>
        /// All imports in this file load from the same native library by name, so renaming the
        /// library means editing every attribute.
        /// </summary>
        [DllImport("chilkatMono-9_5_0")] 
        static extern IntPtr CkCertStoreU_CreateW();

        /// <summary>
        /// Create and Dispose take no string arguments, which is why they are declared without a
        /// CharSet.
        /// </summary>
        [DllImport("chilkatMono-9_5_0")] 
        static extern void CkCertStoreU_DisposeW(IntPtr handle);

        /// <summary>
        /// Like the other native boolean getters and setters, this one exchanges an int where
        /// nonzero means true.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_getAvoidWindowsPkAccessW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkCertStoreU_putAvoidWindowsPkAccessW(IntPtr objHandle, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_debugLogFilePathW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkCertStoreU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_lastErrorHtmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_lastErrorTextW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_lastErrorXmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkCertStoreU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_getNumCertificatesW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_getNumEmailCertsW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkCertStoreU_putVerboseLoggingW(IntPtr objHandle, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_versionW(IntPtr objHandle);


        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_AddCertificateW(IntPtr objHandle, IntPtr cert);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_CreateFileStoreW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_CreateMemoryStoreW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_CreateRegistryStoreW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string regRoot, [MarshalAs(UnmanagedType.LPWStr)] string regPath);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_FindCertByKeyContainerW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_FindCertByRfc822NameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_FindCertBySerialW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_FindCertBySha1ThumbprintW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_FindCertBySubjectW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_FindCertBySubjectCNW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_FindCertBySubjectEW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_FindCertBySubjectOW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_FindCertForEmailW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string emailAddress);
        /// <summary>
        /// Returns IntPtr.Zero when the index has no certificate. The managed wrappers check for
        /// that value.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_GetCertificateW(IntPtr objHandle, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkCertStoreU_GetEmailCertW(IntPtr objHandle, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_LoadPemFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pemPath);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_LoadPemStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pemString);
        /// <summary>
        /// pfxData is passed as a native byte-data handle rather than a managed array. LoadPfxData
        /// builds this handle before the call and releases it afterwards.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_LoadPfxDataW(IntPtr objHandle, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_LoadPfxFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pfxFilename, [MarshalAs(UnmanagedType.LPWStr)] string password);
        /// <summary>
        /// readOnly is passed as an int, 1 or 0, because the native side has no bool type at this
        /// boundary.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_OpenCurrentUserStoreW(IntPtr objHandle, int readOnly);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_OpenFileStoreW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename, int readOnly);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_OpenLocalSystemStoreW(IntPtr objHandle, int readOnly);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_OpenRegistryStoreW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string regRoot, [MarshalAs(UnmanagedType.LPWStr)] string regPath, int readOnly);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_OpenSmartcardW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string csp);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_OpenWindowsStoreW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string storeLocation, [MarshalAs(UnmanagedType.LPWStr)] string storeName, int readOnly);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_RemoveCertificateW(IntPtr objHandle, IntPtr cert);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkCertStoreU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);


        private bool m_needDisposal;

        private IntPtr m_pObj;

        /// <summary>
        /// Called by the system to explicitly dispose of the object.  
        /// </summary>
        /// <remarks>Do not call this method directly in your code.  The system will call it automatically at the proper time.</remarks>
        protected override void disposeUnmanaged()
            {
            // Guards against releasing the native store twice when both an explicit dispose and
            // the finalizer run.
            if (m_needDisposal == true)
                {
                // The ownership flag and the handle are cleared before the release call, so the
                // field never holds a handle that has already been freed.
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                // The release is made through the saved copy, because m_pObj is already
                // IntPtr.Zero at this point.
                CkCertStoreU_DisposeW(tmp);
                }
            }
        
        /// <summary>
        /// Called by the system to implicitly dispose of the object.  
        /// </summary>
        /// <remarks>Do not call this method directly in your code.  The system will call it automatically at the proper time.</remarks>
        ~CertStore() {
            // The finalizer goes through the same guarded path, so a store that was never disposed
            // explicitly is still released exactly once.
            this.disposeUnmanaged();
        }
        /// <summary>
        /// Provides access to the underlying C interface handle.
        /// </summary>
        /// <remarks>For advanced users.  This method should generally not be called.</remarks>
        public IntPtr getImpl()
            {
            // The handle is only lent to the caller. It stays owned by this store and reads as
            // IntPtr.Zero once the store has been disposed.
            return m_pObj;
            }
        
        /// <summary>
        /// Path of the debug log file used by the native library.
        /// </summary>
        public string DebugLogFilePath {
            // The native pointer is converted with ckFromUni. After disposal the getter passes
            // IntPtr.Zero to the native call.
            get { return ckFromUni(CkCertStoreU_debugLogFilePathW(m_pObj)); }
            set { CkCertStoreU_putDebugLogFilePathW(m_pObj,value); }
        }
        
        /// <summary>
        /// (ReadOnly) Returns the HTML representation of the LastErrorText property.
        /// </summary>
        public string LastErrorHtml {
            get {  return ckFromUni(CkCertStoreU_lastErrorHtmlW(m_pObj));  }
        }

        /// <summary>
        /// (ReadOnly) Returns a string describing the last error that occurred for
        /// the last method call (if something failed), or returns the empty string.
        /// </summary>
        public string LastErrorText {
            get {  return ckFromUni(CkCertStoreU_lastErrorTextW(m_pObj));  }
        }

        /// <summary>
        /// (ReadOnly) Returns the XML representation of the LastErrorText property.
        /// </summary>
        public string LastErrorXml {
            get {  return ckFromUni(CkCertStoreU_lastErrorXmlW(m_pObj));  }
        }

        /// <summary>
        /// Indicates the success or failure of the last method call.
        /// </summary>
        public bool LastMethodSuccess {
            get { return (CkCertStoreU_getLastMethodSuccessW(m_pObj) != 0); }
            // The bool is sent as 1 or 0 to match the native int parameter.
            set { CkCertStoreU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
        }

        /// <summary>
        /// The number of certificates in the store.
        /// </summary>
        public int NumCertificates {
            // This is read from the native object on each access rather than cached, so it
            // reflects any certificates loaded since the last read.
            get { return CkCertStoreU_getNumCertificatesW(m_pObj); }
        }

        /// <summary>
        /// If set to true, extra information may be captured in the LastErrorText property that may be helpful when troubleshooting.
        /// </summary>
        public bool VerboseLogging {
            get { return (CkCertStoreU_getVerboseLoggingW(m_pObj) != 0); }
            set { CkCertStoreU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
        }

        /// <summary>
        /// (ReadOnly) Version of the component/library.
        /// </summary>
        public string Version {
            get {  return ckFromUni(CkCertStoreU_versionW(m_pObj));  }
        }

        /// <summary>
        /// Locates a certificate by its RFC 822 name.
        /// </summary>
        /// <param name="name">An RFC 822 Email Address.</param>
        /// <returns>A new Cert object that represents the cert found, or null if no match was found or if it failed.</returns>
        public Cert FindCertByRfc822Name(string name)
            {
            
            // The caller is responsible for deleting the object returned by this method.
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Strings are normal here (no need to convert anything)
            IntPtr retProxyObj = CkCertStoreU_FindCertByRfc822NameW(m_pObj,name);
            // The same null-on-zero pattern is used by every lookup in this class. No match and an
            // internal failure both come back as null and cannot be told apart here, so
            // LastErrorText is the only way to distinguish them.
            Cert retval;
            // A zero handle means no certificate was produced, and the method returns null.
            if (retProxyObj==IntPtr.Zero) {
                retval = null;
                }
            else {
                
                // The found handle is wrapped in a new Cert, so repeated lookups of the same
                // certificate give separate managed objects.
                retval = new Cert(retProxyObj);
                }
            return retval;
            }

        /// <summary>
        /// Locates a certificate having the specified serial number (hex string).
        /// </summary>
        /// <param name="str">The hex serial number to search for.</param>
        /// <returns>A new Cert object that represents the cert found, or null if no match was found or if it failed.</returns>
        public Cert FindCertBySerial(string str)
            {
            
            // The caller is responsible for deleting the object returned by this method.
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Strings are normal here (no need to convert anything)
            IntPtr retProxyObj = CkCertStoreU_FindCertBySerialW(m_pObj,str);
            // The serial is passed as given, with no hex normalization on the managed side.
            Cert retval;
            if (retProxyObj==IntPtr.Zero) {
                retval = null;
                }
            else {
                
                retval = new Cert(retProxyObj);
                }
            return retval;
            }

        /// <summary>
        /// Locates a certificate having the specified SHA1 thumbprint (hex string).
        /// </summary>
        /// <param name="str">The SHA1 thumbprint to search for.</param>
        /// <returns>A new Cert object that represents the cert found, or null if no match was found or if it failed.</returns>
        public Cert FindCertBySha1Thumbprint(string str)
            {
            
            // The caller is responsible for deleting the object returned by this method.
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Strings are normal here (no need to convert anything)
            IntPtr retProxyObj = CkCertStoreU_FindCertBySha1ThumbprintW(m_pObj,str);
            // The thumbprint string is passed through unchanged. Any formatting rules are applied
            // by the native search.
            Cert retval;
            if (retProxyObj==IntPtr.Zero) {
                retval = null;
                }
            else {
                
                retval = new Cert(retProxyObj);
                }
            return retval;
            }

        /// <summary>
        /// Locates a certificate having the entire string in its subject DN.
        /// </summary>
        /// <param name="str">The thing to search for inside the cert's subject.</param>
        /// <returns>A new Cert object that represents the cert found, or null if no match was found or if it failed.</returns>
        public Cert FindCertBySubject(string str)
            {
            
            // The caller is responsible for deleting the object returned by this method.
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Strings are normal here (no need to convert anything)
            IntPtr retProxyObj = CkCertStoreU_FindCertBySubjectW(m_pObj,str);
            // The whole string is forwarded as one argument. How it is matched against the subject
            // DN is decided by the native call.
            Cert retval;
            if (retProxyObj==IntPtr.Zero) {
                retval = null;
                }
            else {
                
                retval = new Cert(retProxyObj);
                }
            return retval;
            }

        /// <summary>
        /// Locates a certificate having the specified Subject CN field.
        /// </summary>
        /// <param name="str">The thing to search for inside the cert's subject CN.</param>
        /// <returns>A new Cert object that represents the cert found, or null if no match was found or if it failed.</returns>
        public Cert FindCertBySubjectCN(string str)
            {
            
            // The caller is responsible for deleting the object returned by this method.
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Strings are normal here (no need to convert anything)
            IntPtr retProxyObj = CkCertStoreU_FindCertBySubjectCNW(m_pObj,str);
            Cert retval;
            if (retProxyObj==IntPtr.Zero) {
                retval = null;
                }
            else {
                
                retval = new Cert(retProxyObj);
                }
            return retval;
            }

        /// <summary>
        /// Locates a certificate having the specified Subject E field (Email Address)
        /// </summary>
        /// <param name="str">The thing to search for inside the cert's subject E.</param>
        /// <returns>A new Cert object that represents the cert found, or null if no match was found or if it failed.</returns>
        public Cert FindCertBySubjectE(string str)
            {
            
            // The caller is responsible for deleting the object returned by this method.
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Strings are normal here (no need to convert anything)
            IntPtr retProxyObj = CkCertStoreU_FindCertBySubjectEW(m_pObj,str);
            Cert retval;
            if (retProxyObj==IntPtr.Zero) {
                retval = null;
                }
            else {
                
                retval = new Cert(retProxyObj);
                }
            return retval;
            }

        /// <summary>
        /// Locates a certificate having the specified Subject O field.
        /// </summary>
        /// <param name="str">The thing to search for inside the cert's subject O.</param>
        /// <returns>A new Cert object that represents the cert found, or null if no match was found or if it failed.</returns>
        public Cert FindCertBySubjectO(string str)
            {
            
            // The caller is responsible for deleting the object returned by this method.
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Strings are normal here (no need to convert anything)
            IntPtr retProxyObj = CkCertStoreU_FindCertBySubjectOW(m_pObj,str);
            Cert retval;
            if (retProxyObj==IntPtr.Zero) {
                retval = null;
                }
            else {
                
                retval = new Cert(retProxyObj);
                }
            return retval;
            }

        /// <summary>
        /// Returns a specific cert in the store.
        /// </summary>
        /// <param name="index">The index of the cert to return.</param>
        /// <returns>A new Cert object that represents the cert at the given index within the store, or null if it failed.</returns>
        public Cert GetCertificate(int index)
            {
            // The index is not checked against NumCertificates here. An invalid index comes back
            // as IntPtr.Zero and is turned into null.
            IntPtr retProxyObj = CkCertStoreU_GetCertificateW(m_pObj,index);
            Cert retval;
            if (retProxyObj==IntPtr.Zero) {
                retval = null;
                }
            else {
                
                retval = new Cert(retProxyObj);
                }
            return retval;
            }

        /// <summary>
        /// Loads certificates from PEM formatted data in a file.
        /// </summary>
        /// <param name="pemPath">The PEM file path.</param>
        /// <returns>true for success, false for failure</returns>
        public bool LoadPemFile(string pemPath)
            {
            // The path is passed as a UTF-16 string. A nonzero native result means success.
            int retval = CkCertStoreU_LoadPemFileW(m_pObj,pemPath);
            if (retval != 0) {
                return true;
                }
            return false;
            }

        /// <summary>
        /// Loads certificates from a PEM formatted string.
        /// </summary>
        /// <param name="pemString">A string containing one or more certificates in PEM format.</param>
        /// <returns>true for success, false for failure</returns>
        public bool LoadPemStr(string pemString)
            {
            // One string may hold several PEM certificates, and all of them go to a single native
            // call.
            int retval = CkCertStoreU_LoadPemStrW(m_pObj,pemString);
            if (retval != 0) {
                return true;
                }
            return false;
            }

        /// <summary>
        /// Loads a PFX (a PKCS12 protected file) containing a certificate and private key.
        /// </summary>
        /// <param name="pfxData">The in-memory PFX.</param>
        /// <param name="password">The PFX password.</param>
        /// <returns>true for success, false for failure</returns>
        public bool LoadPfxData(byte[] pfxData, string password)
            {
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Convert from the C# byte[] to the C "HCkByteData"
            IntPtr inproc_pfxData = newCkByteData();
            // Copies the managed bytes into a native buffer tied to inproc_pfxData. The returned
            // pointer is what has to be freed afterwards.
            IntPtr pfxDataBuf = ckFromBytes(pfxData, inproc_pfxData);
            // The native call runs while both the byte-data handle and its buffer are still
            // allocated. Both are released only after the call returns.
            int retval = CkCertStoreU_LoadPfxDataW(m_pObj,inproc_pfxData,password);
            // The buffer is freed only when one was actually allocated. A zero pointer means there
            // is nothing to free.
            if (pfxDataBuf != IntPtr.Zero) {
                // Marshal.FreeHGlobal is paired with an HGlobal allocation, so it must stay
                // matched to how ckFromBytes allocates.
                Marshal.FreeHGlobal(pfxDataBuf);
                }
            // The byte-data handle is released after its buffer. It is not used again after the
            // native call.
            disposeCkByteData(inproc_pfxData);
            // The result is read only after cleanup, so the buffers are released whether loading
            // succeeded or failed.
            if (retval != 0) {
                return true;
                }
            return false;
            }

        /// <summary>
        /// Loads a PFX (a PKCS12 protected file) containing a certificate and private key.
        /// </summary>
        /// <param name="pfxFilename">The path of the PFX file.</param>
        /// <param name="password">The PFX password.</param>
        /// <returns>true for success, false for failure</returns>
        public bool LoadPfxFile(string pfxFilename, string password)
            {
            
            // Convert from the C# managed objects to unmanaged objects:
            //   Strings are normal here (no need to convert anything)
            int retval = CkCertStoreU_LoadPfxFileW(m_pObj,pfxFilename,password);
            // Both the filename and the password are passed as wide strings. A nonzero result
            // means the file was loaded.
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
            int retval = CkCertStoreU_SaveLastErrorW(m_pObj,path);
            // A nonzero result means the error XML was written to the given path.
            if (retval != 0) {
                return true;
                }
            return false;
            }
        }
    }
