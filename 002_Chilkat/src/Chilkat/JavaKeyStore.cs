/*
 * Wraps a native key-store object in a managed class. Each instance holds one native handle,
 * either created by the parameterless constructor or adopted through the IntPtr constructor, and
 * every property and method passes that handle to a matching imported entry point. Booleans cross
 * the boundary as ints, where nonzero means true. Text comes back as a native pointer that
 * ckFromUni turns into a string. A returned native object is wrapped in a new managed instance, or
 * becomes null when its handle is zero. The handle must stay valid until disposeUnmanaged releases
 * it and zeroes the field; the finalizer calls the same routine.
 */
namespace Chilkat {
	using System;
	using System.Text;
	using System.Runtime.InteropServices;

public class JavaKeyStore : CkObject
{

    /// <summary>
    /// True while this wrapper still owns its native handle. It is cleared before the handle is
    /// released, so the native dispose runs at most once even when both an explicit dispose and the
    /// finalizer reach disposeUnmanaged.
    /// </summary>
    private bool m_needDisposal;
    /// <summary>
    /// Native object that every call below receives as its first argument. It is IntPtr.Zero once
    /// disposeUnmanaged has run.
    /// </summary>
    private IntPtr m_pObj;

    /// <summary>
    /// All imports bind to the same native library with CharSet.Unicode, so every C# string
    /// argument is marshalled as UTF-16.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_CreateW();

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkJavaKeyStoreU_DisposeW(IntPtr pObj);

    /// <summary>
    /// Entry points that return IntPtr for text hand back a native wide-string pointer, which the
    /// wrappers pass to ckFromUni instead of letting the marshaller build the string.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_debugLogFilePathW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkJavaKeyStoreU_putDebugLogFilePathW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_lastErrorHtmlW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_lastErrorTextW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_lastErrorXmlW(IntPtr pObj);
    /// <summary>
    /// Native flags are int-typed. The bool properties map them with != 0 on read and 1 or 0 on
    /// write, so a native 2 still reads as true.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkJavaKeyStoreU_putLastMethodSuccessW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_getNumPrivateKeysW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_getNumSecretKeysW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_getNumTrustedCertsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_getRequireCompleteChainW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkJavaKeyStoreU_putRequireCompleteChainW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_getVerboseLoggingW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkJavaKeyStoreU_putVerboseLoggingW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_getVerifyKeyedDigestW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkJavaKeyStoreU_putVerifyKeyedDigestW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_versionW(IntPtr pObj);
    /// <summary>
    /// Object arguments such as certificates, PFX, binary data, JSON, string builders and vaults
    /// travel as raw handles taken from each wrapper's getImpl, not as managed objects.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_AddPfxW(IntPtr pObj, IntPtr pfx, string alias, string password);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_AddPrivateKeyW(IntPtr pObj, IntPtr cert, string alias, string password);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_AddSecretKeyW(IntPtr pObj, string encodedKeyBytes, string encoding, string algorithm, string alias, string password);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_AddTrustedCertW(IntPtr pObj, IntPtr cert, string alias);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_ChangePasswordW(IntPtr pObj, int index, string oldPassword, string newPassword);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_FindCertChainW(IntPtr pObj, string alias, int caseSensitive);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_FindPrivateKeyW(IntPtr pObj, string password, string alias, int caseSensitive);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_FindTrustedCertW(IntPtr pObj, string alias, int caseSensitive);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_GetCertChainW(IntPtr pObj, int index);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_GetPrivateKeyW(IntPtr pObj, string password, int index);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_getPrivateKeyAliasW(IntPtr pObj, int index);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_getSecretKeyW(IntPtr pObj, string password, int index, string encoding);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_getSecretKeyAliasW(IntPtr pObj, int index);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_GetTrustedCertW(IntPtr pObj, int index);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_getTrustedCertAliasW(IntPtr pObj, int index);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_LoadBdW(IntPtr pObj, string password, IntPtr bd);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_LoadBinaryW(IntPtr pObj, string password, IntPtr jksData);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_LoadEncodedW(IntPtr pObj, string password, string jksEncData, string encoding);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_LoadFileW(IntPtr pObj, string password, string path);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_LoadJwkSetW(IntPtr pObj, string password, IntPtr jwkSet);
    /// <summary>
    /// entryType and index are plain ints forwarded unchanged; the managed side does no range check
    /// against the entry counts.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_RemoveEntryW(IntPtr pObj, int entryType, int index);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_SaveLastErrorW(IntPtr pObj, string path);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_SetAliasW(IntPtr pObj, int entryType, int index, string alias);
    /// <summary>
    /// ToBinary fills a caller-supplied native byte-data object instead of returning the bytes, so
    /// the managed wrapper must allocate and dispose that container itself.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_ToBinaryW(IntPtr pObj, string password, IntPtr pRetVal);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_toEncodedStringW(IntPtr pObj, string password, string encoding);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_ToFileW(IntPtr pObj, string password, string path);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_ToJwkSetW(IntPtr pObj, string password, IntPtr sbJwkSet);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_ToPemW(IntPtr pObj, string password);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkJavaKeyStoreU_ToPfxW(IntPtr pObj, string password);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_UnlockComponentW(IntPtr pObj, string unlockCode);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkJavaKeyStoreU_UseCertVaultW(IntPtr pObj, IntPtr vault);

	// ------------------------------------------------------------------------
	// Constructor and finalizer.
	// 
	public JavaKeyStore()
	{
	    // Creates a new native object that this instance owns and must release.
	    m_pObj = CkJavaKeyStoreU_CreateW();
	    m_needDisposal = true;
	}

	/// <summary>
	/// Adopts an existing handle and takes ownership of it, because m_needDisposal is set.
	/// Disposing this wrapper releases p, so the caller must not release it again or hand the same
	/// pointer to a second wrapper.
	/// </summary>
	public JavaKeyStore(IntPtr p)
	{
	    m_pObj = p;
	    m_needDisposal = true;
	}

    protected override void disposeUnmanaged() {
        if (m_needDisposal) {
            // The flag is cleared and the field zeroed before the native release. A repeated call
            // then finds nothing to free, and later property access passes IntPtr.Zero rather than
            // the released pointer.
            m_needDisposal = false;
            IntPtr ptr = m_pObj;
            m_pObj = IntPtr.Zero;
            CkJavaKeyStoreU_DisposeW(ptr);
        }
    }

    // Make sure we've called dispose...
    // This is just a saftey-net.  The application should
    // call dispose.
    ~JavaKeyStore()

    {
        // Finalizer fallback. If the owner never disposed the object, the native handle is
        // released when the garbage collector finalizes the wrapper.
        disposeUnmanaged();
    }


    /// <summary>
    /// Exposes the raw handle so that other wrappers can pass this key store into native calls. The
    /// value is only meaningful until disposal, and is IntPtr.Zero afterwards.
    /// </summary>
    public IntPtr getImpl() { return m_pObj; }

    public string DebugLogFilePath {
            // The setter passes the string as is, and null is marshalled as a null pointer.
            get { return ckFromUni(CkJavaKeyStoreU_debugLogFilePathW(m_pObj)); }
            set { CkJavaKeyStoreU_putDebugLogFilePathW(m_pObj,(value)); }
        }

        public string LastErrorHtml {
            get { return ckFromUni(CkJavaKeyStoreU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText {
            get { return ckFromUni(CkJavaKeyStoreU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml {
            get { return ckFromUni(CkJavaKeyStoreU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// Reads and writes the native status flag through the int mapping. The setter lets callers
        /// overwrite the value that the previous call left behind.
        /// </summary>
        public bool LastMethodSuccess {
            get { return (CkJavaKeyStoreU_getLastMethodSuccessW(m_pObj) != 0); }
            set { CkJavaKeyStoreU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
        }

        /// <summary>
        /// The three counts are read live from the native object, so they reflect entries added,
        /// loaded or removed by earlier calls.
        /// </summary>
        public int NumPrivateKeys {
            get { return CkJavaKeyStoreU_getNumPrivateKeysW(m_pObj); }
        }

        public int NumSecretKeys {
            get { return CkJavaKeyStoreU_getNumSecretKeysW(m_pObj); }
        }

        public int NumTrustedCerts {
            get { return CkJavaKeyStoreU_getNumTrustedCertsW(m_pObj); }
        }

        /// <summary>
        /// RequireCompleteChain, VerboseLogging and VerifyKeyedDigest are settings stored on the
        /// native object, so each one affects the calls made after it is set.
        /// </summary>
        public bool RequireCompleteChain {
            get { return (CkJavaKeyStoreU_getRequireCompleteChainW(m_pObj) != 0); }
            set { CkJavaKeyStoreU_putRequireCompleteChainW(m_pObj,value ? 1 : 0); }
        }

        public bool VerboseLogging {
            get { return (CkJavaKeyStoreU_getVerboseLoggingW(m_pObj) != 0); }
            set { CkJavaKeyStoreU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
        }

        public bool VerifyKeyedDigest {
            get { return (CkJavaKeyStoreU_getVerifyKeyedDigestW(m_pObj) != 0); }
            set { CkJavaKeyStoreU_putVerifyKeyedDigestW(m_pObj,value ? 1 : 0); }
        }

        public string Version {
            get { return ckFromUni(CkJavaKeyStoreU_versionW(m_pObj)); }
        }


        public bool AddPfx(Pfx pfx, string alias, string password)
        {
            // A null pfx is sent as IntPtr.Zero instead of throwing in managed code. The native
            // int result becomes true only when it is nonzero.
            bool retval = (CkJavaKeyStoreU_AddPfxW(m_pObj, (pfx == null) ? IntPtr.Zero : pfx.getImpl(),alias,password) != 0);
            return retval;
        }

        public bool AddPrivateKey(Cert cert, string alias, string password)
        {
            // The certificate goes across as its native handle, and alias and password are
            // marshalled as UTF-16 strings alongside it.
            bool retval = (CkJavaKeyStoreU_AddPrivateKeyW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(),alias,password) != 0);
            return retval;
        }

        public bool AddSecretKey(string encodedKeyBytes, string encoding, string algorithm, string alias, string password)
        {
            // The key material arrives as text in the named encoding rather than as a byte array,
            // so no managed buffer has to be pinned or freed here.
            bool retval = (CkJavaKeyStoreU_AddSecretKeyW(m_pObj, encodedKeyBytes,encoding,algorithm,alias,password) != 0);
            return retval;
        }

        public bool AddTrustedCert(Cert cert, string alias)
        {
            // Only a certificate and an alias are passed, with no password, unlike the private-key
            // and secret-key adds.
            bool retval = (CkJavaKeyStoreU_AddTrustedCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(),alias) != 0);
            return retval;
        }

        public bool ChangePassword(int index, string oldPassword, string newPassword)
        {
            // index selects the entry and is forwarded unchecked, together with both passwords.
            bool retval = (CkJavaKeyStoreU_ChangePasswordW(m_pObj, index,oldPassword,newPassword) != 0);
            return retval;
        }

        public CertChain FindCertChain(string alias, bool caseSensitive)
        {
            // caseSensitive is mapped to 1 or 0 for the native call.
            IntPtr retObj = CkJavaKeyStoreU_FindCertChainW(m_pObj, alias,caseSensitive ? 1 : 0);

			// A zero handle means nothing was returned, and it surfaces as null, so callers must
			// null-check. Otherwise the handle is wrapped through CertChain's IntPtr constructor.
			if (retObj == IntPtr.Zero) {
				return null;
			}

			CertChain obj = new CertChain(retObj);
            return obj;
        }

        public PrivateKey FindPrivateKey(string password, string alias, bool caseSensitive)
        {
            // The argument order here is password, alias, then flag, whereas GetPrivateKey takes
            // password then index.
            IntPtr retObj = CkJavaKeyStoreU_FindPrivateKeyW(m_pObj, password,alias,caseSensitive ? 1 : 0);

			// No key found, or the native call failed: null rather than an exception.
			if (retObj == IntPtr.Zero) {
				return null;
			}

			PrivateKey obj = new PrivateKey(retObj);
            return obj;
        }

        public Cert FindTrustedCert(string alias, bool caseSensitive)
        {
            // Same lookup pattern as FindCertChain, but the result is wrapped as a single Cert.
            IntPtr retObj = CkJavaKeyStoreU_FindTrustedCertW(m_pObj, alias,caseSensitive ? 1 : 0);

			if (retObj == IntPtr.Zero) {
				return null;
			}

			Cert obj = new Cert(retObj);
            return obj;
        }

        public CertChain GetCertChain(int index)
        {
            // Index-based counterpart of FindCertChain, with the same null-on-zero rule.
            IntPtr retObj = CkJavaKeyStoreU_GetCertChainW(m_pObj, index);

			if (retObj == IntPtr.Zero) {
				return null;
			}

			CertChain obj = new CertChain(retObj);
            return obj;
        }

        public PrivateKey GetPrivateKey(string password, int index)
        {
            // The password is passed on every retrieval and is not kept on the managed side.
            IntPtr retObj = CkJavaKeyStoreU_GetPrivateKeyW(m_pObj, password,index);

			if (retObj == IntPtr.Zero) {
				return null;
			}

			PrivateKey obj = new PrivateKey(retObj);
            return obj;
        }

        public string GetPrivateKeyAlias(int index)
        {
            // Alias text is returned through ckFromUni like every other string result.
            IntPtr retObj = CkJavaKeyStoreU_getPrivateKeyAliasW(m_pObj, index);
            return ckFromUni(retObj);
        }

        public string GetSecretKey(string password, int index, string encoding)
        {
            // The secret key is returned as text in the requested encoding, not as bytes.
            IntPtr retObj = CkJavaKeyStoreU_getSecretKeyW(m_pObj, password,index,encoding);
            return ckFromUni(retObj);
        }

        public string GetSecretKeyAlias(int index)
        {
            IntPtr retObj = CkJavaKeyStoreU_getSecretKeyAliasW(m_pObj, index);
            return ckFromUni(retObj);
        }

        public Cert GetTrustedCert(int index)
        {
            // Zero handle maps to null; otherwise a new Cert wrapper is built around the returned
            // handle.
            IntPtr retObj = CkJavaKeyStoreU_GetTrustedCertW(m_pObj, index);

			if (retObj == IntPtr.Zero) {
				return null;
			}

			Cert obj = new Cert(retObj);
            return obj;
        }

        public string GetTrustedCertAlias(int index)
        {
            IntPtr retObj = CkJavaKeyStoreU_getTrustedCertAliasW(m_pObj, index);
            return ckFromUni(retObj);
        }

        public bool LoadBd(string password, BinData bd)
        {
            // A null bd becomes IntPtr.Zero; otherwise the native side reads from the BinData
            // object's handle.
            bool retval = (CkJavaKeyStoreU_LoadBdW(m_pObj, password,(bd == null) ? IntPtr.Zero : bd.getImpl()) != 0);
            return retval;
        }

        public bool LoadBinary(string password, byte[] jksData)
        {
            // Native byte-data container that carries the managed array into the load call.
            IntPtr zjksData = newCkByteData();

            // ckFromBytes attaches the bytes to zjksData and returns the unmanaged memory it
            // allocated for them, which is freed below with Marshal.FreeHGlobal. It returns
            // IntPtr.Zero when there is nothing to free.
            IntPtr bndata_jksData = ckFromBytes(jksData,zjksData);
            bool retval = (CkJavaKeyStoreU_LoadBinaryW(m_pObj, password,zjksData) != 0);
            // The memory is freed only after the native load has returned, since that call may
            // read it. The container is disposed last, and both steps run whatever the result.
            if (bndata_jksData != IntPtr.Zero) Marshal.FreeHGlobal(bndata_jksData);
            disposeCkByteData(zjksData);
            return retval;
        }

        public bool LoadEncoded(string password, string jksEncData, string encoding)
        {
            // The key store is passed as encoded text plus the name of its encoding, so no byte
            // buffer management is needed.
            bool retval = (CkJavaKeyStoreU_LoadEncodedW(m_pObj, password,jksEncData,encoding) != 0);
            return retval;
        }

        public bool LoadFile(string password, string path)
        {
            bool retval = (CkJavaKeyStoreU_LoadFileW(m_pObj, password,path) != 0);
            return retval;
        }

        public bool LoadJwkSet(string password, JsonObject jwkSet)
        {
            // A null jwkSet is passed as IntPtr.Zero; otherwise the JSON object's native handle is
            // used.
            bool retval = (CkJavaKeyStoreU_LoadJwkSetW(m_pObj, password,(jwkSet == null) ? IntPtr.Zero : jwkSet.getImpl()) != 0);
            return retval;
        }

        public bool RemoveEntry(int entryType, int index)
        {
            // Removing an entry shifts nothing on the managed side, because no indexes are cached
            // here. Counts and indexes must be re-read from the native object afterwards.
            bool retval = (CkJavaKeyStoreU_RemoveEntryW(m_pObj, entryType,index) != 0);
            return retval;
        }

        public bool SaveLastError(string path)
        {
            // Writes the native error state to the given path and reports success as a bool.
            bool retval = (CkJavaKeyStoreU_SaveLastErrorW(m_pObj, path) != 0);
            return retval;
        }

        public bool SetAlias(int entryType, int index, string alias)
        {
            // entryType and index pick the entry whose alias is replaced. Both are forwarded
            // unchanged.
            bool retval = (CkJavaKeyStoreU_SetAliasW(m_pObj, entryType,index,alias) != 0);
            return retval;
        }

        public byte[] ToBinary(string password)
        {
            // Allocates the container that the native call fills.
            IntPtr bd_pRetVal = newCkByteData();
            CkJavaKeyStoreU_ToBinaryW(m_pObj, password,bd_pRetVal);
            // The returned array is whatever ckToBytes extracts from the container after the call.
            // The container is then disposed, and the managed array outlives it.
            byte[] retval = ckToBytes(bd_pRetVal);
            disposeCkByteData(bd_pRetVal);
            return retval;
        }

        public string ToEncodedString(string password, string encoding)
        {
            // The password and encoding name go in; the encoded key store comes back as a native
            // string that ckFromUni converts.
            IntPtr retObj = CkJavaKeyStoreU_toEncodedStringW(m_pObj, password,encoding);
            return ckFromUni(retObj);
        }

        public bool ToFile(string password, string path)
        {
            // Serialises the key store to the file at path, protected by password.
            bool retval = (CkJavaKeyStoreU_ToFileW(m_pObj, password,path) != 0);
            return retval;
        }

        public bool ToJwkSet(string password, StringBuilder sbJwkSet)
        {
            // Inside namespace Chilkat, StringBuilder resolves to the namespace's own wrapper
            // type, which exposes getImpl, and not to System.Text.StringBuilder. Types of the
            // enclosing namespace are looked up before the using directives.
            bool retval = (CkJavaKeyStoreU_ToJwkSetW(m_pObj, password,(sbJwkSet == null) ? IntPtr.Zero : sbJwkSet.getImpl()) != 0);
            return retval;
        }

        public Pem ToPem(string password)
        {
            // A newly produced PEM object is wrapped, or null is returned when the native call
            // yields a zero handle.
            IntPtr retObj = CkJavaKeyStoreU_ToPemW(m_pObj, password);

			if (retObj == IntPtr.Zero) {
				return null;
			}

			Pem obj = new Pem(retObj);
            return obj;
        }

        public Pfx ToPfx(string password)
        {
            // Conversion result follows the same rule: zero handle gives null, otherwise a new Pfx
            // wrapper.
            IntPtr retObj = CkJavaKeyStoreU_ToPfxW(m_pObj, password);

			if (retObj == IntPtr.Zero) {
				return null;
			}

			Pfx obj = new Pfx(retObj);
            return obj;
        }

        public bool UnlockComponent(string unlockCode)
        {
            // The unlock code is forwarded as a string, and only the native int result decides the
            // returned bool.
            bool retval = (CkJavaKeyStoreU_UnlockComponentW(m_pObj, unlockCode) != 0);
            return retval;
        }

        public bool UseCertVault(XmlCertVault vault)
        {
            // A null vault is sent as IntPtr.Zero; otherwise the vault's native handle is handed
            // to this key store.
            bool retval = (CkJavaKeyStoreU_UseCertVaultW(m_pObj, (vault == null) ? IntPtr.Zero : vault.getImpl()) != 0);
            return retval;
        }

}

}
