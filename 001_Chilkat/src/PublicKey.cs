/*
 * Wraps one native public-key object from the library at ChilkatConst.DllPath and exposes its
 * load, export, save and diagnostic operations as managed members. Each instance holds one native
 * handle, either created by the parameterless constructor or adopted from a caller, and every
 * property and method passes that handle to a matching DllImport entry point. Strings go to the
 * native side as UTF-16 pointers and come back as IntPtr values that ckFromUni turns into managed
 * strings. Byte arrays cross through byte-data handles that are allocated, used and released
 * within the same call. Native int results become bool by treating any nonzero value as true, and
 * the handle is released at most once by disposeUnmanaged, which the finalizer also calls.
 */
namespace Chilkat {
    /// <summary>
    /// Derives from CkObject. The helpers called here without qualification (ckFromUni,
    /// newCkByteData, ckToBytes, ckFromBytes, disposeCkByteData) are not declared in this class, so
    /// they come from CkObject or its bases, and disposeUnmanaged overrides a member declared
    /// there.
    /// </summary>
    public class PublicKey : CkObject {
        /// <summary>
        /// Native handle for this instance, passed as the first argument to every entry point
        /// below. disposeUnmanaged sets it to IntPtr.Zero, so any call made after disposal hands
        /// Zero to the native side rather than a released handle.
        /// </summary>
        private System.IntPtr m_pObj;

        /// <summary>
        /// Every import uses the Unicode character set and a W-suffixed entry point. Functions that
        /// yield text are declared to return IntPtr rather than string, and the calling member
        /// converts that pointer with ckFromUni.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_CreateW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_CreateW();

        /// <summary>
        /// Called only from disposeUnmanaged, after the guard flag and the field have been cleared.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_DisposeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPublicKeyU_DisposeW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_debugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_debugLogFilePathW(System.IntPtr pObj);

        /// <summary>
        /// The new path is marshalled as an LPWStr, which is a null-terminated UTF-16 pointer; a
        /// null managed string is passed as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_putDebugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPublicKeyU_putDebugLogFilePathW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getKeySizeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_getKeySizeW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_keyTypeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_keyTypeW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_lastErrorHtmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_lastErrorHtmlW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_lastErrorTextW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_lastErrorTextW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_lastErrorXmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_lastErrorXmlW(System.IntPtr pObj);

        /// <summary>
        /// Booleans cross this boundary as int. The getter reads any nonzero value as true, and the
        /// setter writes exactly 1 or 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_getLastMethodSuccessW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_putLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPublicKeyU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_getVerboseLoggingW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_putVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkPublicKeyU_putVerboseLoggingW(System.IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_versionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_versionW(System.IntPtr pObj);

        /// <summary>
        /// pRetVal is an output byte-data handle that the caller allocates with newCkByteData and
        /// reads back with ckToBytes after the call. preferPkcs1 is passed as 1 or 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_GetDerW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_GetDerW(System.IntPtr pObj, int preferPkcs1, System.IntPtr pRetVal);

        /// <summary>
        /// encoding is passed through unchanged as a UTF-16 string; this wrapper does not check
        /// which encoding names are valid.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getEncodedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getEncodedW(System.IntPtr pObj, int preferPkcs1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string encoding);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getJwkW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getJwkW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getJwkThumbprintW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getJwkThumbprintW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string hashAlg);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_GetOpenSslDerW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_GetOpenSslDerW(System.IntPtr pObj, System.IntPtr pRetVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getOpenSslPemW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getOpenSslPemW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getPemW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getPemW(System.IntPtr pObj, int preferPkcs1);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getPkcs1ENCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getPkcs1ENCW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string encoding);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getPkcs8ENCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getPkcs8ENCW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string encoding);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_GetRsaDerW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_GetRsaDerW(System.IntPtr pObj, System.IntPtr pRetVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_getXmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getXmlW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadBase64W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadBase64W(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string keyStr);

        /// <summary>
        /// keyBytes is a byte-data handle prepared by ckFromBytes, not a raw pointer to the array.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadFromBinaryW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadFromBinaryW(System.IntPtr pObj, System.IntPtr keyBytes);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadFromFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadFromFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadFromStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadFromStringW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string keyString);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadOpenSslDerW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadOpenSslDerW(System.IntPtr pObj, System.IntPtr data);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadOpenSslDerFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadOpenSslDerFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadOpenSslPemW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadOpenSslPemW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string str);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadOpenSslPemFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadOpenSslPemFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadPkcs1PemW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadPkcs1PemW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string str);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadRsaDerW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadRsaDerW(System.IntPtr pObj, System.IntPtr data);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadRsaDerFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadRsaDerFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadXmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadXmlW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string xml);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_LoadXmlFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadXmlFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        /// <summary>
        /// The Save entry points return an int status that the wrappers map to true when it is
        /// nonzero. The destination path is passed as UTF-16.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_SaveDerFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveDerFileW(System.IntPtr pObj, int preferPkcs1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_SaveLastErrorW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveLastErrorW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_SaveOpenSslDerFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveOpenSslDerFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_SaveOpenSslPemFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveOpenSslPemFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_SavePemFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_SavePemFileW(System.IntPtr pObj, int preferPkcs1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_SaveRsaDerFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveRsaDerFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkPublicKeyU_SaveXmlFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveXmlFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);

        /// <summary>
        /// Starts false, and both constructors set it to true. disposeUnmanaged clears it before
        /// releasing the handle, so a second disposal attempt, such as the finalizer running after
        /// an earlier disposal, does nothing.
        /// </summary>
        private bool m_needDisposal = false;

        public PublicKey()
        {
            // Creates a fresh native object. This instance owns it and releases it in
            // disposeUnmanaged.
            m_pObj = CkPublicKeyU_CreateW();
            m_needDisposal = true;

        }

        /// <summary>
        /// Adopts an existing native handle. Because m_needDisposal is set to true, this instance
        /// takes ownership and will release p when disposed, so the caller must not release p
        /// separately.
        /// </summary>
        public PublicKey(System.IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Releases the unmanaged object once and clears the cached pointer.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // The flag is cleared first so that a repeated call skips the native dispose and the
            // same handle is never released twice.
            if (m_needDisposal) {
                m_needDisposal = false;
                // The handle is copied and the field is zeroed before the native release, so from
                // this point m_pObj never holds a pointer to a released object.
                System.IntPtr tmp = m_pObj;
                m_pObj = System.IntPtr.Zero;
                CkPublicKeyU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// Calls the unmanaged object's destructor and deletes the pointer.
        /// </summary>
        ~PublicKey()
        {
            // Runs only if disposal has not already cleared m_needDisposal, in which case it
            // releases the native object during finalization.
            disposeUnmanaged();
        }

        /// <summary>
        /// Utility function for obtaining the native object reference. DO NOT USE unless you understand
        /// the significance of what you are doing and in using it correctly belongs to you.
        /// </summary>
        /// <returns>The <c>IntPtr</c> used internally for accessing the native class but most likely will mean nothing in your code.</returns>
        public System.IntPtr getImpl()
        {
            // The handle stays owned by this instance. Releasing it elsewhere would lead to a
            // second release in disposeUnmanaged, and after disposal this returns IntPtr.Zero.
            return m_pObj;
        }

        /// <summary>
        /// The path of the debug log file.
        /// </summary>
        public string DebugLogFilePath {
            get {
                // The native string pointer is converted by ckFromUni, and the result is whatever
                // path the native object currently holds.
                return ckFromUni(CkPublicKeyU_debugLogFilePathW(m_pObj));

            }
            set {
                // The value is handed straight to the native setter, so no validation of the path
                // happens on the managed side.
                CkPublicKeyU_putDebugLogFilePathW(m_pObj, value);

            }
        }

        /// <summary>
        /// keysize in bits (read-only)
        /// </summary>
        public int KeySize {
            get {
                // Read directly from the native object, in bits as described above. The value
                // reflects whichever key was most recently loaded.
                return CkPublicKeyU_getKeySizeW(m_pObj);
            }
        }

        /// <summary>
        /// The key type (read-only)
        /// </summary>
        public string KeyType {
            get {
                // Converted from the native UTF-16 pointer on every read. Nothing is cached in
                // managed fields, so each read reflects the current native state.
                return ckFromUni(CkPublicKeyU_keyTypeW(m_pObj));

            }
        }

        public string LastErrorHtml {
            get {
                // Same diagnostic source as LastErrorText and LastErrorXml, returned in HTML form
                // through the same ckFromUni conversion.
                return ckFromUni(CkPublicKeyU_lastErrorHtmlW(m_pObj));

            }
        }

        /// <summary>
        /// A string explaining the properties and important methods that were called (and succeeded)
        /// during the lifetime of this object instance.
        /// </summary>
        public string LastErrorText {
            get {
                return ckFromUni(CkPublicKeyU_lastErrorTextW(m_pObj));

            }
        }

        public string LastErrorXml {
            get {
                // XML form of the same diagnostic text, fetched freshly from the native object on
                // each read.
                return ckFromUni(CkPublicKeyU_lastErrorXmlW(m_pObj));

            }
        }

        /// <summary>
        /// The return value of the last method call (if applicable). For methods that return a boolean,
        /// the LastMethodSuccess property returns true for a successful method call (when the method returns true),
        /// and false when the method call failed (when the method returns false).
        /// </summary>
        public bool LastMethodSuccess {
            get {
                // Any nonzero native value reads as true. For example, 0 gives false, while 1 or
                // any other nonzero int gives true.
                return (0 != CkPublicKeyU_getLastMethodSuccessW(m_pObj));
            }
            set {
                // true is sent as 1 and false as 0, so the native side only ever receives those
                // two values from this setter.
                CkPublicKeyU_putLastMethodSuccessW(m_pObj, value == true ? 1 : 0);
            }
        }

        /// <summary>
        /// If VerboseLogging is set to true, then the method calls will accumulate additional information
        /// in the LastErrorXXX properties. This is the same information that would be saved in the
        /// DebugLogFilePath log.
        /// </summary>
        public bool VerboseLogging {
            get {
                // Uses the same nonzero-means-true mapping as LastMethodSuccess.
                return (0 != CkPublicKeyU_getVerboseLoggingW(m_pObj));
            }
            set {
                // While set to true, later method calls add extra detail to the LastError
                // properties.
                CkPublicKeyU_putVerboseLoggingW(m_pObj, value == true ? 1 : 0);
            }
        }

        /// <summary>
        /// Version of the component/library
        /// </summary>
        public string Version {
            get {
                // Version string of the loaded native library, converted from its UTF-16 pointer.
                return ckFromUni(CkPublicKeyU_versionW(m_pObj));

            }
        }

        public byte[] GetDer(bool preferPkcs1)
        {
            // A byte-data handle is created to receive the output. The native call fills it,
            // ckToBytes copies it into a managed array, and the handle is released before
            // returning. The native call's int status is not returned here.
            System.IntPtr byteData_pRetVal = newCkByteData();

            // preferPkcs1 becomes 1 for true and 0 for false; for example, GetDer(true) passes 1.
            CkPublicKeyU_GetDerW(m_pObj, preferPkcs1 ? 1 : 0, byteData_pRetVal);
            byte[] byteData_retVal = ckToBytes(byteData_pRetVal);
            // The handle is disposed only after ckToBytes has produced the managed array, so the
            // returned bytes do not depend on the released handle.
            disposeCkByteData(byteData_pRetVal);
            return byteData_retVal;
        }

        public string GetEncoded(bool preferPkcs1, string encoding)
        {
            // preferPkcs1 is mapped to 1 or 0, and encoding is forwarded unchanged. The native
            // text result is converted with ckFromUni.
            System.IntPtr retval = CkPublicKeyU_getEncodedW(m_pObj, preferPkcs1 ? 1 : 0, encoding);
            return ckFromUni(retval);

        }

        public string GetJwk()
        {
            // Returns the key as converted by ckFromUni from the native JWK text, with no
            // managed-side parsing.
            System.IntPtr retval = CkPublicKeyU_getJwkW(m_pObj);
            return ckFromUni(retval);

        }

        public string GetJwkThumbprint(string hashAlg)
        {
            // hashAlg is forwarded as given, and the native side decides which algorithm names it
            // accepts.
            System.IntPtr retval = CkPublicKeyU_getJwkThumbprintW(m_pObj, hashAlg);
            return ckFromUni(retval);

        }

        public byte[] GetOpenSslDer()
        {
            // Uses the same receive-convert-release sequence as GetDer, but takes no flag
            // argument.
            System.IntPtr byteData_pRetVal = newCkByteData();

            CkPublicKeyU_GetOpenSslDerW(m_pObj, byteData_pRetVal);
            byte[] byteData_retVal = ckToBytes(byteData_pRetVal);
            disposeCkByteData(byteData_pRetVal);
            return byteData_retVal;
        }

        public string GetOpenSslPem()
        {
            // PEM text is produced natively and converted with ckFromUni.
            System.IntPtr retval = CkPublicKeyU_getOpenSslPemW(m_pObj);
            return ckFromUni(retval);

        }

        public string GetPem(bool preferPkcs1)
        {
            // Takes the same 1 or 0 flag as GetDer and GetEncoded, returning text instead of
            // bytes.
            System.IntPtr retval = CkPublicKeyU_getPemW(m_pObj, preferPkcs1 ? 1 : 0);
            return ckFromUni(retval);

        }

        public string GetPkcs1ENC(string encoding)
        {
            // encoding is forwarded unchanged, and the encoded PKCS1 text comes back through
            // ckFromUni.
            System.IntPtr retval = CkPublicKeyU_getPkcs1ENCW(m_pObj, encoding);
            return ckFromUni(retval);

        }

        public string GetPkcs8ENC(string encoding)
        {
            // Works like GetPkcs1ENC but calls the PKCS8 entry point.
            System.IntPtr retval = CkPublicKeyU_getPkcs8ENCW(m_pObj, encoding);
            return ckFromUni(retval);

        }

        public byte[] GetRsaDer()
        {
            // Follows the GetDer pattern: a temporary byte-data handle receives the output, is
            // copied to a managed array and is then disposed.
            System.IntPtr byteData_pRetVal = newCkByteData();

            CkPublicKeyU_GetRsaDerW(m_pObj, byteData_pRetVal);
            byte[] byteData_retVal = ckToBytes(byteData_pRetVal);
            disposeCkByteData(byteData_pRetVal);
            return byteData_retVal;
        }

        /// <summary>
        /// Returns the key in XML format.
        /// </summary>
        public string GetXml()
        {
            // The XML text is converted from the native pointer on each call.
            System.IntPtr retval = CkPublicKeyU_getXmlW(m_pObj);
            return ckFromUni(retval);

        }

        public bool LoadBase64(string keyStr)
        {
            // Returns true only when the native loader reports a nonzero status.
            int retval = CkPublicKeyU_LoadBase64W(m_pObj, keyStr);
            return (retval != 0);
        }

        public bool LoadFromBinary(byte[] keyBytes)
        {
            // A byte-data handle is created to carry the input bytes across the boundary.
            System.IntPtr byteData_keyBytes = newCkByteData();

            // ckFromBytes loads keyBytes into the byte-data handle and returns a separate
            // unmanaged heap pointer, which can be IntPtr.Zero.
            System.IntPtr unmgdHeap_keyBytes = ckFromBytes(keyBytes,byteData_keyBytes);
            // The native load runs while both the heap block and the byte-data handle are still
            // alive, so both may be freed only after it returns.
            int retval = CkPublicKeyU_LoadFromBinaryW(m_pObj, byteData_keyBytes);
            // The heap block is freed with FreeHGlobal only when ckFromBytes returned a nonzero
            // pointer, so a Zero result skips the free.
            if (unmgdHeap_keyBytes != System.IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmgdHeap_keyBytes);
            }
            // The byte-data handle is released last, on every path, before the status is mapped to
            // bool.
            disposeCkByteData(byteData_keyBytes);
            return (retval != 0);
        }

        public bool LoadFromFile(string path)
        {
            // The file path goes to the native side as UTF-16, and a nonzero status maps to true.
            int retval = CkPublicKeyU_LoadFromFileW(m_pObj, path);
            return (retval != 0);
        }

        public bool LoadFromString(string keyString)
        {
            // keyString is passed whole to the native loader, so any detection of the string's
            // format happens natively.
            int retval = CkPublicKeyU_LoadFromStringW(m_pObj, keyString);
            return (retval != 0);
        }

        public bool LoadOpenSslDer(byte[] data)
        {
            // Uses the same temporary-buffer sequence as LoadFromBinary: allocate the handle, fill
            // it, call the loader, free the heap block if one was returned, then dispose the
            // handle.
            System.IntPtr byteData_data = newCkByteData();

            System.IntPtr unmgdHeap_data = ckFromBytes(data,byteData_data);
            int retval = CkPublicKeyU_LoadOpenSslDerW(m_pObj, byteData_data);
            if (unmgdHeap_data != System.IntPtr.Zero) {
                // Freed only after LoadOpenSslDerW has returned, because the native call reads
                // this memory.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmgdHeap_data);
            }
            disposeCkByteData(byteData_data);
            return (retval != 0);
        }

        public bool LoadOpenSslDerFile(string path)
        {
            // Loads from the path given. The file is read on the native side rather than in
            // managed code.
            int retval = CkPublicKeyU_LoadOpenSslDerFileW(m_pObj, path);
            return (retval != 0);
        }

        public bool LoadOpenSslPem(string str)
        {
            // str is forwarded as UTF-16, and a nonzero result means the native load succeeded.
            int retval = CkPublicKeyU_LoadOpenSslPemW(m_pObj, str);
            return (retval != 0);
        }

        public bool LoadOpenSslPemFile(string path)
        {
            // The file-based form of LoadOpenSslPem, with the path forwarded unchanged.
            int retval = CkPublicKeyU_LoadOpenSslPemFileW(m_pObj, path);
            return (retval != 0);
        }

        public bool LoadPkcs1Pem(string str)
        {
            // Forwards str to the PKCS1 PEM loader and maps nonzero to true.
            int retval = CkPublicKeyU_LoadPkcs1PemW(m_pObj, str);
            return (retval != 0);
        }

        public bool LoadRsaDer(byte[] data)
        {
            System.IntPtr byteData_data = newCkByteData();

            // Same pattern as LoadFromBinary: ckFromBytes fills the handle and may return a heap
            // block that is freed after the native call.
            System.IntPtr unmgdHeap_data = ckFromBytes(data,byteData_data);
            int retval = CkPublicKeyU_LoadRsaDerW(m_pObj, byteData_data);
            if (unmgdHeap_data != System.IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmgdHeap_data);
            }
            disposeCkByteData(byteData_data);
            return (retval != 0);
        }

        public bool LoadRsaDerFile(string path)
        {
            // The path is forwarded to the native DER loader, and nonzero maps to true.
            int retval = CkPublicKeyU_LoadRsaDerFileW(m_pObj, path);
            return (retval != 0);
        }

        public bool LoadXml(string xml)
        {
            // The XML string is forwarded whole to the native loader.
            int retval = CkPublicKeyU_LoadXmlW(m_pObj, xml);
            return (retval != 0);
        }

        public bool LoadXmlFile(string path)
        {
            // The file-based form of LoadXml.
            int retval = CkPublicKeyU_LoadXmlFileW(m_pObj, path);
            return (retval != 0);
        }

        public bool SaveDerFile(bool preferPkcs1, string path)
        {
            // preferPkcs1 is mapped to 1 or 0 as in GetDer, and the path is forwarded unchanged.
            int retval = CkPublicKeyU_SaveDerFileW(m_pObj, preferPkcs1 ? 1 : 0, path);
            return (retval != 0);
        }

        public bool SaveLastError(string path)
        {
            // Writes the native object's last-error text to path and maps the native status to
            // bool.
            int retval = CkPublicKeyU_SaveLastErrorW(m_pObj, path);
            return (retval != 0);
        }

        public bool SaveOpenSslDerFile(string path)
        {
            // The file-based counterpart of GetOpenSslDer.
            int retval = CkPublicKeyU_SaveOpenSslDerFileW(m_pObj, path);
            return (retval != 0);
        }

        public bool SaveOpenSslPemFile(string path)
        {
            // The file-based counterpart of GetOpenSslPem.
            int retval = CkPublicKeyU_SaveOpenSslPemFileW(m_pObj, path);
            return (retval != 0);
        }

        public bool SavePemFile(bool preferPkcs1, string path)
        {
            // Takes the same 1 or 0 flag as GetPem, with the path forwarded unchanged.
            int retval = CkPublicKeyU_SavePemFileW(m_pObj, preferPkcs1 ? 1 : 0, path);
            return (retval != 0);
        }

        public bool SaveRsaDerFile(string path)
        {
            // The file-based counterpart of GetRsaDer.
            int retval = CkPublicKeyU_SaveRsaDerFileW(m_pObj, path);
            return (retval != 0);
        }

        public bool SaveXmlFile(string path)
        {
            // The file-based counterpart of GetXml, with the native status mapped to bool.
            int retval = CkPublicKeyU_SaveXmlFileW(m_pObj, path);
            return (retval != 0);
        }

    }
}
