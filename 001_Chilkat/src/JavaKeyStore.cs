namespace Chilkat {
    using System;
    using System.Text;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CLS-compliant wrapper class for CkJavaKeyStore.
    /// </summary>
    public class JavaKeyStore : CkObject {
        /// <summary>
        ///  Native object handle
        /// </summary>
        private IntPtr m_pObj;

        // Import the functions from the native library.
        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_CreateW();

        /// <summary>
        /// EntryPoint names the native export explicitly. It matches the method name, so renaming
        /// the managed method does not change which function is called.
        /// </summary>
        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJavaKeyStoreU_DisposeW")]
        private static extern void CkJavaKeyStoreU_DisposeW(IntPtr handle);

        /// <summary>
        /// String getters return a native pointer to a wide string rather than a managed string.
        /// The pointer is converted by ckFromUni in the property.
        /// </summary>
        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_debugLogFilePathW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkJavaKeyStoreU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string propVal);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_lastErrorHtmlW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_lastErrorTextW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_lastErrorXmlW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_getLastMethodSuccessW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkJavaKeyStoreU_putLastMethodSuccessW(IntPtr objHandle, int propVal);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_getNumPrivateKeysW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_getNumSecretKeysW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_getNumTrustedCertsW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_getRequireCompleteChainW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkJavaKeyStoreU_putRequireCompleteChainW(IntPtr objHandle, int propVal);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_getVerboseLoggingW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkJavaKeyStoreU_putVerboseLoggingW(IntPtr objHandle, int propVal);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_getVerifyKeyedDigestW(IntPtr objHandle);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkJavaKeyStoreU_putVerifyKeyedDigestW(IntPtr objHandle, int propVal);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_versionW(IntPtr objHandle);

        /// <summary>
        /// Wrapped objects cross the boundary as raw IntPtr handles. Strings are marshalled as
        /// UTF-16 LPWStr.
        /// </summary>
        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_AddPfxW(IntPtr objHandle, IntPtr pfx, [MarshalAs(UnmanagedType.LPWStr)] string _alias, [MarshalAs(UnmanagedType.LPWStr)] string password);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_AddPrivateKeyW(IntPtr objHandle, IntPtr cert, [MarshalAs(UnmanagedType.LPWStr)] string _alias, [MarshalAs(UnmanagedType.LPWStr)] string password);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_AddSecretKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedKeyBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string algorithm, [MarshalAs(UnmanagedType.LPWStr)] string _alias, [MarshalAs(UnmanagedType.LPWStr)] string password);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_AddTrustedCertW(IntPtr objHandle, IntPtr cert, [MarshalAs(UnmanagedType.LPWStr)] string _alias);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_ChangePasswordW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] string oldPassword, [MarshalAs(UnmanagedType.LPWStr)] string newPassword);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_FindCertChainW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string _alias, int caseSensitive);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_FindPrivateKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string _alias, int caseSensitive);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_FindTrustedCertW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string _alias, int caseSensitive);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_GetCertChainW(IntPtr objHandle, int index);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_GetPrivateKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, int index);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_getPrivateKeyAliasW(IntPtr objHandle, int index);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_getSecretKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, int index, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_getSecretKeyAliasW(IntPtr objHandle, int index);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_GetTrustedCertW(IntPtr objHandle, int index);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_getTrustedCertAliasW(IntPtr objHandle, int index);

        /// <summary>
        /// Native results are ints, where zero means failure. The public wrappers turn them into
        /// bool with != 0.
        /// </summary>
        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_LoadBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr bd);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_LoadBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr jksData);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_LoadEncodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string jksEncData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_LoadFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string path);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_LoadJwkSetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr jwkSet);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_RemoveEntryW(IntPtr objHandle, int entryType, int index);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_SetAliasW(IntPtr objHandle, int entryType, int index, [MarshalAs(UnmanagedType.LPWStr)] string _alias);

        /// <summary>
        /// outData is a native byte container that the native call fills. The caller creates it and
        /// disposes it afterwards.
        /// </summary>
        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_ToBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr outData);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_toEncodedStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_ToFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string path);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_ToJwkSetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr sbJwkSet);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_ToPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJavaKeyStoreU_ToPfxW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);

        [DllImport (ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkJavaKeyStoreU_UseCertVaultW(IntPtr objHandle, IntPtr vault);

        // End of the functions from the native library.

        private bool m_needDisposal = false;

        /// <summary>
        /// Default constructor
        /// </summary>
        public JavaKeyStore()
        {
            // The default constructor always owns the native object it creates, so disposal is
            // always armed.
            m_pObj = CkJavaKeyStoreU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// This wraps a handle created elsewhere and takes ownership of it. m_needDisposal is set
        /// to true, so disposal or finalization will release this handle. Pass only a handle that
        /// nothing else will dispose, or it will be released twice.
        /// </summary>
        public JavaKeyStore(IntPtr pObj)
        {
            m_pObj = pObj;
            m_needDisposal = true;
        }

        /// <summary>
        /// Disposes of the unmanaged object.
        /// It is safe to call multiple times.  In other words, calling this
        /// more than once is a no-op.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // The flag is cleared and the handle zeroed before the native dispose runs, so a
            // second call from Dispose or from the finalizer finds the flag false and does
            // nothing. After this, m_pObj is IntPtr.Zero and every later property or method call
            // passes a zero handle to the native library.
            if (m_needDisposal) {
                // The dispose must be done once.
                m_needDisposal = false;
                // The handle is copied to a local so that the field can be zeroed before the
                // native call. The object then never holds a handle that has already been
                // released.
                IntPtr tmpObj = m_pObj;
                m_pObj = IntPtr.Zero;
                CkJavaKeyStoreU_DisposeW(tmpObj);
            }
        }

        /// <summary>
        /// This is the C# destructor.  C# programmers must always be careful to call Dispose(), 
        /// otherwise the unmanaged resources will not be disposed until the object 
        /// is garbage collected (uncertain how long that might be)
        /// </summary>
        ~JavaKeyStore()
        {
             // The finalizer uses the same guarded path as Dispose. If Dispose was already called,
             // this does nothing, because m_needDisposal is false by then.
             disposeUnmanaged();
        }

        /// <summary>
        /// This returns the raw native handle without transferring ownership. The handle becomes
        /// IntPtr.Zero once this object is disposed. Callers must not dispose it themselves, and
        /// must keep this wrapper alive while they use the handle.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// Path of the file to which a debug log is written.
        /// </summary>
        public string DebugLogFilePath
        {
            // The getter converts the returned native wide string. The setter passes value as an
            // LPWStr.
            get { return ckFromUni(CkJavaKeyStoreU_debugLogFilePathW(m_pObj)); }
            set { CkJavaKeyStoreU_putDebugLogFilePathW(m_pObj, value); }
        }

        /// <summary>
        /// If a method returns False, this property may contain the HTML-formatted text
        /// that was added to the last-error log.
        /// 
        /// </summary>
        public string LastErrorHtml
        {
            // This is read-only and converted from the native wide string on each read, so each
            // read makes a fresh managed string.
            get { return ckFromUni(CkJavaKeyStoreU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// Returns the LastErrorText.
        /// </summary>
        public string LastErrorText
        {
            // Each read converts the current native text again, so it reflects the most recent
            // call.
            get { return ckFromUni(CkJavaKeyStoreU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// If a method returns False, this property may contain valuable information about the
        /// cause of the failure. Even if a method returns True, this property may contain
        /// information about unusual or remarkable conditions.
        /// 
        /// </summary>
        public string LastErrorXml
        {
            // This is converted on every read, like LastErrorText and LastErrorHtml.
            get { return ckFromUni(CkJavaKeyStoreU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// This property is set every time a method is called. If the method returned
        /// without error, then LastMethodSuccess = True. Otherwise, LastMethodSuccess =
        /// False.
        /// 
        /// </summary>
        public bool LastMethodSuccess
        {
            // The native int is read as a bool, where any non-zero value means true. For example,
            // 2 reads as true.
            get { return CkJavaKeyStoreU_getLastMethodSuccessW(m_pObj) != 0; }
            // The setter sends 1 or 0 only.
            set { CkJavaKeyStoreU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// The number of private keys contained in the loaded JKS object.
        /// 
        /// </summary>
        public int NumPrivateKeys
        {
            // This count is the upper bound for the private key indices: valid indices run from 0
            // to this value minus one. With 3 keys, index 2 is the last.
            get { return CkJavaKeyStoreU_getNumPrivateKeysW(m_pObj); }
        }

        /// <summary>
        /// The number of secret keys contained in the loaded JKS object.
        /// 
        /// </summary>
        public int NumSecretKeys
        {
            // This count bounds the secret key indices. With 0 secret keys, no index is valid.
            get { return CkJavaKeyStoreU_getNumSecretKeysW(m_pObj); }
        }

        /// <summary>
        /// The number of trusted certificates contained in the loaded JKS object.
        /// 
        /// </summary>
        public int NumTrustedCerts
        {
            // This count bounds the trusted certificate indices, from 0 to this value minus one.
            get { return CkJavaKeyStoreU_getNumTrustedCertsW(m_pObj); }
        }

        /// <summary>
        /// When true, then a certificate chain for a private key must contain
        /// a complete chain up to the root (or intermediate anchor). If any certificate
        /// in the chain cannot be located, then the chain is considered to be incomplete.
        /// An incomplete chain will fail to load.
        /// 
        /// </summary>
        public bool RequireCompleteChain
        {
            // Any non-zero value from the native side reads as true. The setter writes 1 or 0.
            get { return CkJavaKeyStoreU_getRequireCompleteChainW(m_pObj) != 0; }
            set { CkJavaKeyStoreU_putRequireCompleteChainW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// When true, then extra information is captured in the LastErrorText for logging
        /// purposes.
        /// 
        /// </summary>
        public bool VerboseLogging
        {
            // Any non-zero value reads as true. The setter writes 1 for true and 0 for false.
            get { return CkJavaKeyStoreU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkJavaKeyStoreU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// When true, then a keyed-digest hash is used to ensure data integrity.
        /// 
        /// </summary>
        public bool VerifyKeyedDigest
        {
            // Any non-zero value reads as true. The setter writes 1 or 0.
            get { return CkJavaKeyStoreU_getVerifyKeyedDigestW(m_pObj) != 0; }
            set { CkJavaKeyStoreU_putVerifyKeyedDigestW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Version of the component/library.
        /// 
        /// </summary>
        public string Version
        {
            // The version text is converted from the native wide string on each read.
            get { return ckFromUni(CkJavaKeyStoreU_versionW(m_pObj)); }
        }

        /// <summary>
        /// Adds all the certificates and private keys from a PFX to the keystore object.
        /// </summary>
        public bool AddPfx(Pfx pfx, string _alias, string password)
        {
            // A null Pfx is passed to the native side as IntPtr.Zero rather than raising an
            // exception in managed code. The outcome then comes from the native result and
            // LastErrorText.
            int retval = CkJavaKeyStoreU_AddPfxW(m_pObj, (pfx == null) ? IntPtr.Zero : pfx.getImpl(), _alias, password);
            return (retval != 0);
        }

        /// <summary>
        /// Adds a private key + certificate to the JKS object.
        /// </summary>
        public bool AddPrivateKey(Cert cert, string _alias, string password)
        {
            // A null Cert becomes IntPtr.Zero. The native result decides success, and here a
            // non-zero int means true.
            int retval = CkJavaKeyStoreU_AddPrivateKeyW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), _alias, password);
            return (retval != 0);
        }

        /// <summary>
        /// Adds a secret key to a JKS (Java Key Store) key store.
        /// 
        /// Note: The algorithm should be a well-known conventional Java name, such as AES,
        /// HmacSHA256, DESede, etc.
        /// 
        /// </summary>
        /// <param name="encodedKeyBytes">Holds the secret key encoded in a string</param>
        /// <param name="encoding">The encoding of how the secret key bytes are represented (hex, base64, etc.)</param>
        /// <param name="algorithm">A name for the secret key algorithm</param>
        /// <param name="_alias">An alias/name to assign to this secret key entry</param>
        /// <param name="password">The password protecting the JKS object</param>
        /// <returns>true for success, false for failure</returns>
        public bool AddSecretKey(string encodedKeyBytes, string encoding, string algorithm, string _alias, string password)
        {
            // All five strings are passed through as LPWStr with no checks here. The meaning of
            // the encoding and algorithm names is decided natively.
            int retval = CkJavaKeyStoreU_AddSecretKeyW(m_pObj, encodedKeyBytes, encoding, algorithm, _alias, password);
            return (retval != 0);
        }

        /// <summary>
        /// Adds a certificate to the keystore. Only the certificate is added, not
        /// the entire chain. The added certificate may be used for verifying signatures.
        /// 
        /// Note: A JKS object can act as a cert store by having just certificate entries
        /// (with no private keys.)
        /// 
        /// </summary>
        public bool AddTrustedCert(Cert cert, string _alias)
        {
            // As with the other wrapped arguments, a null cert is sent as IntPtr.Zero instead of
            // being checked here.
            int retval = CkJavaKeyStoreU_AddTrustedCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), _alias);
            return (retval != 0);
        }

        /// <summary>
        /// Changes the password of the private key at the specified index.
        /// The index is implicitly in the range between 0 and the NumPrivateKeys-1 properties.
        /// </summary>
        public bool ChangePassword(int index, string oldPassword, string newPassword)
        {
            // The index refers to private key entries only, in the range 0 to NumPrivateKeys minus
            // one.
            int retval = CkJavaKeyStoreU_ChangePasswordW(m_pObj, index, oldPassword, newPassword);
            return (retval != 0);
        }

        /// <summary>
        /// Finds a certificate chain by matching the alias to the specified parameter. The
        /// first argument is the alias and the second argument is TRUE for case-sensitive
        /// comparison, FALSE for case-insensitive comparison.
        /// </summary>
        public CertChain FindCertChain(string _alias, bool caseSensitive)
        {
            // The bool is sent as 1 or 0. For example, true becomes 1 and false becomes 0.
            IntPtr retval = CkJavaKeyStoreU_FindCertChainW(m_pObj, _alias, ((caseSensitive == true) ? 1 : 0));
            // A zero handle means nothing was found or the call failed. It is mapped to null, so
            // no wrapper is ever built around a zero handle.
            if (retval == IntPtr.Zero) {
                return null;
            }
            // The new CertChain takes over the returned native handle. Disposing the chain
            // releases it, and this key store keeps no reference to it.
            CertChain obj = new CertChain(retval);
            return obj;
        }

        /// <summary>
        /// Finds a private key by matching the alias to the specified parameter. The first
        /// argument is the password, the second is the alias, and the third is TRUE for
        /// case-sensitive comparison, FALSE for case-insensitive comparison.
        /// 
        /// </summary>
        /// <param name="password">The password of the private key. Use a NULL or empty string for an unprotected private key.</param>
        /// <param name="_alias">The alias for which to search</param>
        /// <param name="caseSensitive">When true then case-sensitive comparisons are done.</param>
        /// <returns>The private key, or null if not found.</returns>
        public PrivateKey FindPrivateKey(string password, string _alias, bool caseSensitive)
        {
            // Case sensitivity is passed as 1 or 0. The password may be null or empty, as
            // described above.
            IntPtr retval = CkJavaKeyStoreU_FindPrivateKeyW(m_pObj, password, _alias, ((caseSensitive == true) ? 1 : 0));
            if (retval == IntPtr.Zero) {
                return null;
            }
            // The returned PrivateKey owns its native handle independently of this key store.
            PrivateKey obj = new PrivateKey(retval);
            return obj;
        }

        /// <summary>
        /// Finds a certificate by matching the alias to the specified parameter. The first
        /// argument is the alias and the second argument is TRUE for case-sensitive comparison,
        /// FALSE for case-insensitive comparison.
        /// 
        /// </summary>
        /// <param name="_alias">The alias for which to search</param>
        /// <param name="caseSensitive">When true, then case-sensitive comparisons are made.</param>
        /// <returns>The certificate, or null if not found.</returns>
        public Cert FindTrustedCert(string _alias, bool caseSensitive)
        {
            // A zero result becomes null, so a caller can tell "not found" apart from a Cert
            // object.
            IntPtr retval = CkJavaKeyStoreU_FindTrustedCertW(m_pObj, _alias, ((caseSensitive == true) ? 1 : 0));
            if (retval == IntPtr.Zero) {
                return null;
            }
            Cert obj = new Cert(retval);
            return obj;
        }

        /// <summary>
        /// Returns the certificate chain of an entry according to index.
        /// 
        /// If the index arg is outside the valid range, then this method will return NULL.
        /// 
        /// </summary>
        /// <returns>The certificate chain, or null.</returns>
        public CertChain GetCertChain(int index)
        {
            // An index outside 0 to the entry count minus one yields a zero handle here, which
            // becomes null.
            IntPtr retval = CkJavaKeyStoreU_GetCertChainW(m_pObj, index);
            if (retval == IntPtr.Zero) {
                return null;
            }
            CertChain obj = new CertChain(retval);
            return obj;
        }

        /// <summary>
        /// Obtains a private key according to the index argument. The implicit
        /// private key indices span a range from 0 to (NumPrivateKeys - 1). The password
        /// is required to decrypt the private key.
        /// 
        /// </summary>
        /// <returns>The private key, or null.</returns>
        public PrivateKey GetPrivateKey(string password, int index)
        {
            // A zero handle, whether from a bad index or a password that does not decrypt the key,
            // is returned as null.
            IntPtr retval = CkJavaKeyStoreU_GetPrivateKeyW(m_pObj, password, index);
            if (retval == IntPtr.Zero) {
                return null;
            }
            PrivateKey obj = new PrivateKey(retval);
            return obj;
        }

        /// <summary>
        /// 
        /// Returns the alias of one of the private keys contained within. Each private
        /// key entry—which is identified by an alias, which is the name of the key—has
        /// its own index.
        /// 
        /// The integer argument specifies the index. The index is the implicit index in
        /// the range from 0 to NumPrivateKeys-1.
        /// 
        /// </summary>
        /// <returns>the identifier (or alias) assigned to a key when added to the JKS object.</returns>
        public string GetPrivateKeyAlias(int index)
        {
            // The returned native string pointer is converted to a managed string by ckFromUni.
            // The result depends only on what ckFromUni makes of the pointer, including a zero
            // pointer for a bad index.
            IntPtr retval = CkJavaKeyStoreU_getPrivateKeyAliasW(m_pObj, index);
            string str = ckFromUni(retval);
            return str;
        }

        /// <summary>
        /// 
        /// Returns the encoded string of one of the secret keys contained within. Each
        /// secret key entry—which is identified by an alias, which is the name of the
        /// key—has its own index.
        /// 
        /// The integer argument specifies the index. The index is the implicit index in
        /// the range from 0 to NumSecretKeys-1.
        /// 
        /// </summary>
        /// <param name="password">The key's protection password</param>
        /// <param name="index">The index of the secret key of interest.</param>
        /// <param name="encoding">The encoding of the return string</param>
        /// <returns>The encoded string.</returns>
        public string GetSecretKey(string password, int index, string encoding)
        {
            // The key is returned as text in the requested encoding. The conversion is the same as
            // for the alias getters.
            IntPtr retval = CkJavaKeyStoreU_getSecretKeyW(m_pObj, password, index, encoding);
            string str = ckFromUni(retval);
            return str;
        }

        /// <summary>
        /// 
        /// Returns the alias of one of the secret keys contained within. Each secret key
        /// entry—which is identified by an alias, which is the name of the key—has its
        /// own index.
        /// 
        /// The integer argument specifies the index. The index is the implicit index in
        /// the range from 0 to NumSecretKeys-1.
        /// 
        /// </summary>
        public string GetSecretKeyAlias(int index)
        {
            // The index must be within 0 to NumSecretKeys minus one. The string is converted the
            // same way as in GetPrivateKeyAlias.
            IntPtr retval = CkJavaKeyStoreU_getSecretKeyAliasW(m_pObj, index);
            string str = ckFromUni(retval);
            return str;
        }

        /// <summary>
        /// Returns a certificate according to index. The index is implicitly in the range
        /// 0 and NumTrustedCerts-1. If no certificate is found, this method will return NULL.
        /// </summary>
        /// <returns>The certificate, or null.</returns>
        public Cert GetTrustedCert(int index)
        {
            // A zero handle becomes null. Otherwise the Cert owns the handle it wraps.
            IntPtr retval = CkJavaKeyStoreU_GetTrustedCertW(m_pObj, index);
            if (retval == IntPtr.Zero) {
                return null;
            }
            Cert obj = new Cert(retval);
            return obj;
        }

        /// <summary>
        /// Returns the alias of the certificate contained within. Each certificate entry—which
        /// is identified by an alias, which is the name of the certificate—has its own
        /// index.
        /// 
        /// </summary>
        /// <returns>the alias of a cert according to its index.</returns>
        public string GetTrustedCertAlias(int index)
        {
            // The index must be within 0 to NumTrustedCerts minus one. The string is converted
            // through ckFromUni, as in the other alias getters.
            IntPtr retval = CkJavaKeyStoreU_getTrustedCertAliasW(m_pObj, index);
            string str = ckFromUni(retval);
            return str;
        }

        /// <summary>
        /// 
        /// Loads the contents of a BinData object into the calling JKS object.
        /// 
        /// </summary>
        /// <param name="password">The password protecting the JKS</param>
        /// <param name="bd">The BinData object to be loaded.</param>
        /// <returns>True on success, False on failure</returns>
        public bool LoadBd(string password, BinData bd)
        {
            // A null BinData is passed as IntPtr.Zero, and the native call reports the outcome.
            int retval = CkJavaKeyStoreU_LoadBdW(m_pObj, password, (bd == null) ? IntPtr.Zero : bd.getImpl());
            return (retval != 0);
        }

        /// <summary>
        /// Loads JKS content from bytes.
        /// </summary>
        /// <param name="password">The passsword protecting the JKS content.</param>
        /// <param name="jksData">The JKS data to be loaded into the object.</param>
        /// <returns>True on success, False on failure</returns>
        public bool LoadBinary(string password, byte[] jksData)
        {
            // Order matters here. The native byte container is created first. It is then filled
            // from the managed array, which may allocate an unmanaged buffer. The native load runs
            // while both still exist, and only after it returns are the buffer and the container
            // released.
            IntPtr jksData_byteData = newCkByteData();
            IntPtr jksData_buffer = ckFromBytes(jksData, jksData_byteData);
            int retval = CkJavaKeyStoreU_LoadBinaryW(m_pObj, password, jksData_byteData);
            // ckFromBytes can return IntPtr.Zero, for example when no buffer was allocated. The
            // buffer is freed only when it is non-zero. FreeHGlobal is paired with this
            // allocation, so it must not be applied to any other pointer.
            if (jksData_buffer != IntPtr.Zero) {
                Marshal.FreeHGlobal(jksData_buffer);
            }
            // The container is disposed on every path after the native call, whatever the result.
            // The result is kept in retval, so nothing is read from the container after this
            // point.
            disposeCkByteData(jksData_byteData);
            return (retval != 0);
        }

        /// <summary>
        /// Loads JKS content from a string, encoded according to the encoding formats.
        /// </summary>
        /// <param name="password">The passsword protecting the
        /// JKS content.</param>
        /// <param name="jksEncData">The encoded content.</param>
        /// <param name="encoding">The encoding of the jksEncData string. May be "base64", "base64url", "hex", etc.</param>
        /// <returns>True on success, False on failure</returns>
        public bool LoadEncoded(string password, string jksEncData, string encoding)
        {
            // The encoding name tells the native side how to decode jksEncData, for example
            // "base64" or "hex".
            int retval = CkJavaKeyStoreU_LoadEncodedW(m_pObj, password, jksEncData, encoding);
            return (retval != 0);
        }

        /// <summary>
        /// Loads JKS content from a file.
        /// 
        /// </summary>
        /// <param name="password">The passsword protecting the
        /// JKS content.</param>
        /// <param name="path">The pathname of the file to be loaded.</param>
        /// <returns>True on success, False on failure</returns>
        public bool LoadFile(string password, string path)
        {
            // The path and the password are passed through unchanged, and success is any non-zero
            // native result.
            int retval = CkJavaKeyStoreU_LoadFileW(m_pObj, password, path);
            return (retval != 0);
        }

        /// <summary>
        /// 
        /// Loads content (certs + keys) to the JKS object OR adds content to the JKS object
        /// from a JWK Set.
        /// 
        /// </summary>
        /// <param name="password">The password protecting the JKS</param>
        /// <param name="jwkSet">JSON object containing one or more JWKs encapsulated within a "keys" member.</param>
        /// <returns>True on success, False on failure</returns>
        public bool LoadJwkSet(string password, JsonObject jwkSet)
        {
            // A null JsonObject is passed as IntPtr.Zero. Whether the native side replaces or adds
            // to the current content is decided there, not in this wrapper.
            int retval = CkJavaKeyStoreU_LoadJwkSetW(m_pObj, password, (jwkSet == null) ? IntPtr.Zero : jwkSet.getImpl());
            return (retval != 0);
        }

        /// <summary>
        /// Removes the entry at the specified index and type. The index is based on the number
        /// of the specific type of entry, so it is implicitly within a range of 0 and
        /// n-1, where n is the count of the particular type of entry.
        /// </summary>
        /// <param name="entryType">The type of entry to remove</param>
        /// <param name="index">The index of the specific entry type to remove.</param>
        /// <returns>True on success, and False on failure.</returns>
        public bool RemoveEntry(int entryType, int index)
        {
            // entryType selects which entry list the index applies to. Each type has its own
            // range, from 0 to its count minus one. After a removal, later indices of that type
            // may shift, so re-read the count before removing in a loop.
            int retval = CkJavaKeyStoreU_RemoveEntryW(m_pObj, entryType, index);
            return (retval != 0);
        }

        /// <summary>
        /// Saves the last-error information to a file in XML format.
        /// 
        /// </summary>
        public bool SaveLastError(string path)
        {
            // The last-error information is written to path. A non-zero native result means true.
            int retval = CkJavaKeyStoreU_SaveLastErrorW(m_pObj, path);
            return (retval != 0);
        }

        /// <summary>
        /// 
        /// Set the alias name of the entry of the given type at the specified index.
        /// 
        /// </summary>
        /// <param name="entryType">The type of entry</param>
        /// <param name="index">The (0-based) index of the private key entry, secret key entry, or certificate entry.</param>
        /// <param name="_alias">The new alias</param>
        /// <returns>True on success, and False on failure.</returns>
        public bool SetAlias(int entryType, int index, string _alias)
        {
            // entryType selects the list that the index applies to, as in RemoveEntry.
            int retval = CkJavaKeyStoreU_SetAliasW(m_pObj, entryType, index, _alias);
            return (retval != 0);
        }

        /// <summary>
        /// Returns the JKS content. The password argument should be the same as the one
        /// used when the JKS object was loaded, if one is non-NULL and non-empty.
        /// </summary>
        /// <param name="password">Password protecting the JKS object.</param>
        /// <returns>The binary content</returns>
        public byte[] ToBinary(string password)
        {
            // The native call writes into a container that this method owns. Its bytes are copied
            // into a managed array before the container is disposed, so the returned array does
            // not depend on native memory.
            IntPtr outData_byteData = newCkByteData();
            // The integer result of the native call is not read here. What the caller gets is
            // whatever bytes the container holds afterwards.
            CkJavaKeyStoreU_ToBinaryW(m_pObj, password, outData_byteData);
            // The managed copy must be taken before disposeCkByteData on the next line. Swapping
            // the two would read from a released container.
            byte[] outData_arr = ckToBytes(outData_byteData);
            disposeCkByteData(outData_byteData);
            return outData_arr;
        }

        /// <summary>
        /// 
        /// Returns an encoded of the JKS content. The password argument should be the same
        /// as the one used when the JKS object was loaded, if one is non-NULL and non-empty.
        /// 
        /// </summary>
        /// <param name="password">Password protecting the JKS object.</param>
        /// <param name="encoding">May be "hex", "base64", "url", etc.</param>
        /// <returns>The encoded JKS</returns>
        public string ToEncodedString(string password, string encoding)
        {
            // The encoded text is converted from the native pointer. No byte array passes through
            // managed code here.
            IntPtr retval = CkJavaKeyStoreU_toEncodedStringW(m_pObj, password, encoding);
            string str = ckFromUni(retval);
            return str;
        }

        /// <summary>
        /// 
        /// Stores the JKS to a file. The password argument is used to protect the JKS
        /// content, if one is non-NULL and non-empty.
        /// 
        /// </summary>
        /// <param name="password">Password protecting the JKS content.</param>
        /// <param name="path">Path where to save the JKS file.</param>
        /// <returns>True upon success, False upon failure</returns>
        public bool ToFile(string password, string path)
        {
            // The password protects the written file when it is non-null and non-empty.
            int retval = CkJavaKeyStoreU_ToFileW(m_pObj, password, path);
            return (retval != 0);
        }

        /// <summary>
        /// 
        /// Returns a JWK Set containing both the public-private key pairs and
        /// certificates. Secret keys will not be added to the JWK Set.
        /// 
        /// </summary>
        /// <param name="password">If NULL or empty, then the private keys will not be included.
        /// Otherwise this is the password for the JKS.</param>
        /// <param name="sbJwkSet">Receives the JWK Set</param>
        /// <returns>True on success, False on failure.</returns>
        public bool ToJwkSet(string password, StringBuilder sbJwkSet)
        {
            // The JWK Set is written into the caller's StringBuilder through its native handle. A
            // null builder is passed as IntPtr.Zero.
            int retval = CkJavaKeyStoreU_ToJwkSetW(m_pObj, password, (sbJwkSet == null) ? IntPtr.Zero : sbJwkSet.getImpl());
            return (retval != 0);
        }

        /// <summary>
        /// Exports all key pairs (private keys + certificates) in the JKS to the
        /// PEM format. Secret keys are ignored and not exported.
        /// </summary>
        public Pem ToPem(string password)
        {
            // A zero handle becomes null. Otherwise the new Pem owns the returned native object.
            IntPtr retval = CkJavaKeyStoreU_ToPemW(m_pObj, password);
            if (retval == IntPtr.Zero) {
                return null;
            }
            Pem obj = new Pem(retval);
            return obj;
        }

        /// <summary>
        /// 
        /// Exports the JKS to a PFX object. Secret keys are ignored and not included in
        /// the PFX.
        /// 
        /// </summary>
        /// <param name="password">Password to use for decrypting the private keys of the JKS.</param>
        /// <returns>The PFX object.</returns>
        public Pfx ToPfx(string password)
        {
            // A zero handle becomes null. Otherwise the caller owns the returned Pfx and is
            // responsible for disposing it.
            IntPtr retval = CkJavaKeyStoreU_ToPfxW(m_pObj, password);
            if (retval == IntPtr.Zero) {
                return null;
            }
            Pfx obj = new Pfx(retval);
            return obj;
        }

        /// <summary>
        /// Unlocks the component. This must be called once (typically at the beginning
        /// of the application) prior to calling any other method.
        /// </summary>
        /// <returns>true for success, false for failure</returns>
        public bool UnlockComponent(string unlockCode)
        {
            // As stated above, this must run before the other methods. Its result is any non-zero
            // native value, mapped to true.
            int retval = CkJavaKeyStoreU_UnlockComponentW(m_pObj, unlockCode);
            return (retval != 0);
        }

        /// <summary>
        /// 
        /// Use a CertVault to look for and find a CA cert(s) to be used when loading private
        /// keys (that are associated with a certificate chain that is embedded within
        /// the JKS).
        /// 
        /// </summary>
        public bool UseCertVault(XmlCertVault vault)
        {
            // A null vault is passed as IntPtr.Zero. The wrapper keeps no reference to the vault,
            // so the caller controls its lifetime.
            int retval = CkJavaKeyStoreU_UseCertVaultW(m_pObj, (vault == null) ? IntPtr.Zero : vault.getImpl());
            return (retval != 0);
        }
    }
}
