namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;


	//! @cond
	class CkPfxU
	{
		private const string dllPath = "chilkatMono-9_5_0";

		[DllImport(dllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_CreateW();
		[DllImport(dllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static void CkPfxU_DisposeW(IntPtr handle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_debugLogFilePathW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static void CkPfxU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_lastErrorTextW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_lastErrorXmlW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static void CkPfxU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_getNumCertsW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_getNumPrivateKeysW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static void CkPfxU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_versionW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_AddCertW(IntPtr objHandle, IntPtr cert, int includeChain);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_AddPrivateKeyW(IntPtr objHandle, IntPtr privKey, IntPtr certChain);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_GetCertW(IntPtr objHandle, int index);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_GetPrivateKeyW(IntPtr objHandle, int index);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_LoadPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String pemStr, [MarshalAs(UnmanagedType.LPWStr)] String password);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_LoadPfxBytesW(IntPtr objHandle, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)] String password);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_LoadPfxEncodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String encodedData, [MarshalAs(UnmanagedType.LPWStr)] String encoding, [MarshalAs(UnmanagedType.LPWStr)] String password);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_LoadPfxFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path, [MarshalAs(UnmanagedType.LPWStr)] String password);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_ToBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String password, IntPtr outBytes);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_toEncodedStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String password, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_ToFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String password, [MarshalAs(UnmanagedType.LPWStr)] String path);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_ToJavaKeyStoreW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String alias, [MarshalAs(UnmanagedType.LPWStr)] String password);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_toPemW(IntPtr objHandle);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static IntPtr CkPfxU_toPemExW(IntPtr objHandle, int extendedAttrs, int noKeys, int noCerts, int noCaCerts, [MarshalAs(UnmanagedType.LPWStr)] String encryptAlg, [MarshalAs(UnmanagedType.LPWStr)] String password);
		[DllImport(dllPath, ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		extern public static int CkPfxU_UseCertVaultW(IntPtr objHandle, IntPtr vault);
	}
	//! @endcond
	public class Pfx : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;
		
		// Creates an instance of the Pfx object.
		public Pfx()
		{
			// The handle is owned by this instance and is released in disposeUnmanaged.
			m_pObj = CkPfxU.CkPfxU_CreateW();
			m_needDisposal = true;
		}
		
		/// <summary>
		/// Wraps a handle produced elsewhere, such as by another native call, and takes ownership
		/// of it: this object will dispose it, so the same handle must not be wrapped or freed
		/// twice.
		/// </summary>
		public Pfx(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
		    if (m_needDisposal) {
				// The handle is cleared before the native dispose call, so a second call through
				// the finalizer or Dispose skips this block and the handle is never freed twice.
				IntPtr h = m_pObj;
				m_pObj = IntPtr.Zero;
				CkPfxU.CkPfxU_DisposeW(h);
		        // Cleared after the native call; together with the zeroed handle this makes the
		        // method idempotent.
		        m_needDisposal = false;
		    }
		}

		/// <summary>
		/// The finalizer covers instances that are never disposed explicitly; because
		/// disposeUnmanaged is idempotent, running both is harmless.
		/// </summary>
		~Pfx()
		{
			disposeUnmanaged();
		}


		/// <summary>
		/// Returns the raw handle without transferring ownership; after disposal it is IntPtr.Zero,
		/// so callers must not keep it beyond this object's lifetime.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		
		/// <summary>Controls debug logging in Pfx. Initial value is null, which means no debug log is produced. To turn on debug
		/// logging, set to an absolute filepath where the log should be created. If the file already exists, new
		/// information will be appended to the end of the file.</summary>
		public String DebugLogFilePath {
			get { return ckFromUni(CkPfxU.CkPfxU_debugLogFilePathW(m_pObj)); }
			set { CkPfxU.CkPfxU_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>Information about the last method called, in HTML format.</summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkPfxU.CkPfxU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>Information about the last method called, in plain-text format.</summary>
		public String LastErrorText {
			get { return ckFromUni(CkPfxU.CkPfxU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>Information about the last method called, in XML format.</summary>
		public String LastErrorXml {
			get { return ckFromUni(CkPfxU.CkPfxU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>If the last method call (plus all sub-calls) succeeded, then LastMethodSuccess = true,
		/// otherwise it is set equal to false.</summary>
		public bool LastMethodSuccess {
			// Any nonzero native value reads as true.
			get { return CkPfxU.CkPfxU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkPfxU.CkPfxU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		
		/// <summary>The number of certificates within the PFX. Certificates are indexed from 0 to
		/// NumCerts-1.</summary>
		public int NumCerts {
			get { return CkPfxU.CkPfxU_getNumCertsW(m_pObj); }
		}

		/// <summary>The number of private keys within the PFX. Private keys are indexed from 0 to
		/// NumPrivateKeys-1.</summary>
		public int NumPrivateKeys {
			get { return CkPfxU.CkPfxU_getNumPrivateKeysW(m_pObj); }
		}

		
		/// <summary>If true, verbose logging is enabled. This may be useful for debugging, viewing, or verifying the
		/// internal processing details.</summary>
		public bool VerboseLogging {
			get { return CkPfxU.CkPfxU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkPfxU.CkPfxU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>Version of the component/library.</summary>
		public String Version {
			get { return ckFromUni(CkPfxU.CkPfxU_versionW(m_pObj)); }
		}

		
		/// <summary>
		/// Adds a certificate to the end of the internal list of certificates. This certificate
		/// is output when ToBinary, ToPem, ToJavaKeyStore, etc... is called. The certificate
		/// should typically have an associated private key (which should be added before or
		/// after calling AddCert), although this is not strictly required (meaning; a PFX could
		/// conceivably contain a "cert-only" without an associated private key).
		/// Note: The output PFX will contain all certificates and private keys. There is no concept
		/// of a certificate being tied directly to a specific private key within the PFX. A PFX
		/// can have a cert without an associated private key. A PFX may also have two or more
		/// certificates with a common private key.
		/// 
		/// </summary>
		public bool AddCert(Cert cert, bool includeChain) {
			IntPtr objVal_cert;
			// A null certificate is passed to native code as a zero handle rather than rejected
			// here, so the native result decides whether the call fails.
			if (cert == null)
				objVal_cert = IntPtr.Zero;
			else
				objVal_cert = cert.getImpl();
			int bVal_includeChain;
			// Native booleans are ints, where 0 means false and 1 means true.
			if (includeChain == true)
				bVal_includeChain = 1;
			else
				bVal_includeChain = 0;

			int retval;
			retval = CkPfxU.CkPfxU_AddCertW(m_pObj,objVal_cert,bVal_includeChain);

			// Any nonzero native result counts as success.
			return (retval == 0) ? false : true;
		}

		
		/// <summary>
		/// Adds a private key to the end of the internal list of private keys. The private key
		/// is output when ToBinary, ToPem, or ToJavaKeyStore is called. It should be paired with
		/// a certificate. Although not strictly required, it is still recommended that it be
		/// paired with a certificate.
		/// 
		/// </summary>
		public bool AddPrivateKey(PrivateKey privKey, CertChain certChain) {
			IntPtr objVal_privKey;
			// Null for either argument becomes a zero handle; the chain may be omitted, and the
			// native result reports whether that is accepted.
			if (privKey == null)
				objVal_privKey = IntPtr.Zero;
			else
				objVal_privKey = privKey.getImpl();
			IntPtr objVal_certChain;
			if (certChain == null)
				objVal_certChain = IntPtr.Zero;
			else
				objVal_certChain = certChain.getImpl();

			int retval;
			retval = CkPfxU.CkPfxU_AddPrivateKeyW(m_pObj,objVal_privKey,objVal_certChain);

			return (retval == 0) ? false : true;
		}

		
		/// <summary>
		/// Retrieves a certificate at a given position within the internal (zero-based) array
		/// of certificates. Indexing starts at 0.
		/// </summary>
		public Cert GetCert(int index) {
			IntPtr retval;
			retval = CkPfxU.CkPfxU_GetCertW(m_pObj,index);
			// A zero handle means no object, for example when the index falls outside
			// 0..NumCerts-1, and it is mapped to null rather than an exception.
			if (retval == IntPtr.Zero)
				return null;

			// The returned Cert owns the new handle and frees it on disposal, separately from this
			// Pfx.
			return new Cert(retval);
		}

		
		/// <summary>
		/// Retrieves a private for a given position within the internal (zero-based) array of
		/// private keys. Indexing starts at 0.
		/// </summary>
		public PrivateKey GetPrivateKey(int index) {
			IntPtr retval;
			retval = CkPfxU.CkPfxU_GetPrivateKeyW(m_pObj,index);
			// Returns null when there is no key at that index, which is valid from 0 to
			// NumPrivateKeys-1.
			if (retval == IntPtr.Zero)
				return null;

			// The returned key wraps its own handle and is disposed independently of this object.
			return new PrivateKey(retval);
		}

		
		/// <summary>
		/// Loads PFX contents from a PEM string. The password is only required if
		/// the PEM contains encrypted private key data.
		/// </summary>
		public bool LoadPem(String pemStr, String password) {
			int retval;
			retval = CkPfxU.CkPfxU_LoadPemW(m_pObj,pemStr,password);

			return (retval == 0) ? false : true;
		}

		
		/// <summary>
		/// Loads PFX contents from a in-memory binary PFX.
		/// </summary>
		public bool LoadPfxBytes(byte[] pfxData, String password) {
			// The native side reads the input from a byte-data wrapper, so the managed array is
			// first copied into unmanaged memory and attached to it.
			IntPtr srcPfxData = newCkByteData();
			IntPtr pData = ckFromBytes(pfxData, srcPfxData);
			int retval;
			retval = CkPfxU.CkPfxU_LoadPfxBytesW(m_pObj,srcPfxData,password);
			// The unmanaged copy from ckFromBytes is freed here by this wrapper, after the native
			// load has finished with it; freeing it earlier would leave the native call reading
			// released memory.
			if (pData != IntPtr.Zero)
				Marshal.FreeHGlobal(pData);
			// The wrapper is disposed only after the buffer it pointed at has been released, and
			// both happen on every path, whether the load succeeded or not.
			disposeCkByteData(srcPfxData);

			return (retval == 0) ? false : true;
		}

		
		/// <summary>
		/// Loads PFX from encoded string data. For example, if having been previously encoded by
		/// an earlier call to ToEncodedString.
		/// </summary>
		public bool LoadPfxEncoded(String encodedData, String encoding, String password) {
			int retval;
			retval = CkPfxU.CkPfxU_LoadPfxEncodedW(m_pObj,encodedData,encoding,password);

			return (retval == 0) ? false : true;
		}

		
		/// <summary>
		/// The LoadPfxFile method is used to load a .pfx file that contains certificates and
		/// optionally private keys. LoadPfxFile will clear the previous .pfx contents internally
		/// before loading the new .pfx. Once certs and private keys are loaded, they can be
		/// accessed via properties or methods. For example, see NumCerts/GetCert, or NumPrivateKeys/GetPrivateKey.
		/// </summary>
		public bool LoadPfxFile(String path, String password) {
			int retval;
			retval = CkPfxU.CkPfxU_LoadPfxFileW(m_pObj,path,password);

			return (retval == 0) ? false : true;
		}

		
		/// <summary>
		/// Saves a detailed description of the last error that occurred to an XML file. This is useful for communicating
		/// specific information about errors to Chilkat support.
		/// </summary>
		public bool SaveLastError(String path) {
			int retval;
			retval = CkPfxU.CkPfxU_SaveLastErrorW(m_pObj,path);

			return (retval == 0) ? false : true;
		}

		
		/// <summary>
		/// Outputs a PFX to memory.
		/// </summary>
		public byte[] ToBinary(String password) {
			// The native call fills this wrapper, and the bytes are copied into a managed array
			// before the wrapper is disposed, so the returned array stays valid afterwards.
			IntPtr outBytes = newCkByteData();
			// The success flag returned by the native call is discarded, so a failed export is
			// seen only through LastMethodSuccess or through the contents of the returned array.
			CkPfxU.CkPfxU_ToBinaryW(m_pObj,password,outBytes);
			byte[] bArrRet = ckToBytes(outBytes);
			disposeCkByteData(outBytes);

			return bArrRet;
		}

		
		/// <summary>
		/// Returns a PFX encoded as a string according to the encoding specified.
		/// </summary>
		public String ToEncodedString(String password, String encoding) {
			IntPtr retval;
			retval = CkPfxU.CkPfxU_toEncodedStringW(m_pObj,password,encoding);

			return ckFromUni(retval);
		}

		
		/// <summary>
		/// Outputs a PFX to an absolute file path.
		/// </summary>
		public bool ToFile(String password, String path) {
			int retval;
			retval = CkPfxU.CkPfxU_ToFileW(m_pObj,password,path);

			return (retval == 0) ? false : true;
		}

		
		/// <summary>
		/// Returns the PFX in the form of a JavaKeyStore. The specified alias is used to uniquely identify the keystore
		/// entry. Certificates within the PFX do not typically have alias names, so the alias is given to the entire
		/// entry because all of the certs and private keys in the PFX represent a chain for a single entry in the JavaKeyStore.
		/// </summary>
		public JavaKeyStore ToJavaKeyStore(String alias, String password) {
			IntPtr retval;
			retval = CkPfxU.CkPfxU_ToJavaKeyStoreW(m_pObj,alias,password);
			// Returns null when the native conversion produces no keystore.
			if (retval == IntPtr.Zero)
				return null;

			return new JavaKeyStore(retval);
		}

		
		/// <summary>
		/// Returns the PFX as a PEM string.
		/// </summary>
		public String ToPem() {
			IntPtr retval;
			retval = CkPfxU.CkPfxU_toPemW(m_pObj);

			return ckFromUni(retval);
		}

		
		/// <summary>
		/// Outputs the PFX as a PEM string, with options to leave out the extended attributes, the
		/// private keys, the certificates, or the intermediate CA certificates. The encryptAlg and
		/// password specify how private keys within the PEM are encrypted.
		/// </summary>
		public String ToPemEx(bool extendedAttrs, bool noKeys, bool noCerts, bool noCaCerts, String encryptAlg, String password) {
			// Each flag is turned into the native 0/1 int; the no* flags exclude content, while
			// extendedAttrs includes it.
			int bVal_extendedAttrs;
			if (extendedAttrs == true)
				bVal_extendedAttrs = 1;
			else
				bVal_extendedAttrs = 0;
			int bVal_noKeys;
			if (noKeys == true)
				bVal_noKeys = 1;
			else
				bVal_noKeys = 0;
			int bVal_noCerts;
			if (noCerts == true)
				bVal_noCerts = 1;
			else
				bVal_noCerts = 0;
			int bVal_noCaCerts;
			if (noCaCerts == true)
				bVal_noCaCerts = 1;
			else
				bVal_noCaCerts = 0;

			IntPtr retval;
			// The argument order must match the native signature exactly, because all four flags
			// are plain ints and a swap would not be caught when compiling.
			retval = CkPfxU.CkPfxU_toPemExW(m_pObj,bVal_extendedAttrs,bVal_noKeys,bVal_noCerts,bVal_noCaCerts,encryptAlg,password);

			return ckFromUni(retval);
		}

		/// <summary>
		/// Causes certs loaded into this object to be backed by the vault
		/// </summary>
		public bool UseCertVault(XmlCertVault vault) {
			IntPtr objVal_vault;
			// A null vault is passed as a zero handle, and the native result decides whether this
			// is accepted.
			if (vault == null)
				objVal_vault = IntPtr.Zero;
			else
				objVal_vault = vault.getImpl();

			int retval;
			retval = CkPfxU.CkPfxU_UseCertVaultW(m_pObj,objVal_vault);

			return (retval == 0) ? false : true;
		}

	}
}
