#pragma warning disable 1591

namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

/// <summary>
/// XML Digital Signatures<br/>
/// Verifying.
/// </summary>
	public class XmlDSig : CkObject
	{
		private IntPtr m_pObj;

		/// <summary>
		/// Every import uses CharSet.Unicode and the W entry points, so strings cross the boundary
		/// as UTF-16; string results come back as IntPtr and are read by ckFromUni rather than
		/// marshaled automatically.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_CreateW();

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigU_DisposeW(IntPtr handle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_debugLogFilePathW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_externalRefDirsW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigU_putExternalRefDirsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_getIgnoreExternalRefsW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigU_putIgnoreExternalRefsW(IntPtr objHandle, Int32 newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_lastErrorHtmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_lastErrorTextW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_lastErrorXmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigU_putLastMethodSuccessW(IntPtr objHandle, Int32 newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_getNumReferencesW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_getNumSignaturesW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_getRefFailReasonW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_getSelectorW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigU_putSelectorW(IntPtr objHandle, Int32 newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigU_putVerboseLoggingW(IntPtr objHandle, Int32 newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_versionW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_getWithCommentsW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigU_putWithCommentsW(IntPtr objHandle, Int32 newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_canonicalizeFragmentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xml, [MarshalAs(UnmanagedType.LPWStr)] string fragmentId, [MarshalAs(UnmanagedType.LPWStr)] string version, [MarshalAs(UnmanagedType.LPWStr)] string prefixList, Int32 withComments);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_canonicalizeXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xml, [MarshalAs(UnmanagedType.LPWStr)] string version, Int32 withComments);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_GetCertsW(IntPtr objHandle, IntPtr sa);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_GetKeyInfoW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_GetPublicKeyW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_IsReferenceExternalW(IntPtr objHandle, Int32 index);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_LoadSignatureW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xmlSig);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_LoadSignatureBdW(IntPtr objHandle, IntPtr binData);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_LoadSignatureSbW(IntPtr objHandle, IntPtr sbXmlSig);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_referenceUriW(IntPtr objHandle, Int32 index);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_SetHmacKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_SetPublicKeyW(IntPtr objHandle, IntPtr pubKey);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_SetRefDataBdW(IntPtr objHandle, Int32 index, IntPtr binData);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_SetRefDataFileW(IntPtr objHandle, Int32 index, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_SetRefDataSbW(IntPtr objHandle, Int32 index, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] string charset);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_UseCertVaultW(IntPtr objHandle, IntPtr certVault);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_VerifyReferenceDigestW(IntPtr objHandle, Int32 index);

		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern Int32 CkXmlDSigU_VerifySignatureW(IntPtr objHandle, Int32 verifyReferenceDigests);


		private bool m_needDisposal = false;

		/// <summary>
		/// Automatically initializes the library.
		/// </summary>
		public XmlDSig()
		{
			// The native object is created here and owned by this instance; disposeUnmanaged
			// releases it.
			m_pObj = CkXmlDSigU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Used internally by Chilkat.
		/// </summary>
		public XmlDSig(IntPtr pObj)
		{
		    // A handle passed in here is owned by this wrapper from now on: m_needDisposal is set,
		    // so it is disposed together with this object, and the caller must not dispose it
		    // separately.
		    m_pObj = pObj;
		    m_needDisposal = true;
		}
		/// <summary>
		/// Called from Dispose or the finalizer to unmanaged
		/// resources are released.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the field zeroed before the native dispose call, so a second
			// call from Dispose and then the finalizer finds the flag false and frees the handle
			// only once.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr h = m_pObj;
				// m_pObj is zeroed before the handle is released, so later property or method
				// calls pass IntPtr.Zero to the native side rather than a freed handle.
				m_pObj = System.IntPtr.Zero;
				CkXmlDSigU_DisposeW(h);
			}
		}

		/// <summary>
		/// The finalizer runs only if disposal did not already suppress it; it goes through the
		/// same guarded path, so the native object is destroyed at most once whichever path runs
		/// first.
		/// </summary>
		~XmlDSig()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Used internally by Chilkat.
		/// </summary>
		public IntPtr getImpl()
		{
		    // The raw handle stays owned by this object; it becomes invalid after disposal, so
		    // callers must not keep it past this object's lifetime.
		    return m_pObj;
		}

	
		/// <summary>
		/// The full file path of a log file to which internal debug trace logging is captured.
		/// </summary>
		public string DebugLogFilePath {
			// The path is stored on the native side; the native side writes the debug trace log to
			// it.
			get { return ckFromUni(CkXmlDSigU_debugLogFilePathW(m_pObj)); }
			set { CkXmlDSigU_putDebugLogFilePathW(m_pObj, value); }
		}


		/// <summary>
		/// A comma separated list of directory paths where external Reference URI's should be
		/// loaded from.
		/// </summary>
		public string ExternalRefDirs {
			// Stored as a single comma-separated string; the managed side does not split or check
			// the paths.
			get { return ckFromUni(CkXmlDSigU_externalRefDirsW(m_pObj)); }
			set { CkXmlDSigU_putExternalRefDirsW(m_pObj, value); }
		}


		/// <summary>
		/// If set, then external Reference URI's are ignored.
		/// </summary>
		public bool IgnoreExternalRefs {
			get { return CkXmlDSigU_getIgnoreExternalRefsW(m_pObj) != 0; }
			set { CkXmlDSigU_putIgnoreExternalRefsW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Returns the HTML representation of the diagnostic logs pertaining to the last method called.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkXmlDSigU_lastErrorHtmlW(m_pObj)); }
		}


		/// <summary>
		/// Returns the plain-text representation of the diagnostic logs pertaining to the last method called.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkXmlDSigU_lastErrorTextW(m_pObj)); }
		}


		/// <summary>
		/// Returns the XML representation of the diagnostic logs pertaining to the last method called.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkXmlDSigU_lastErrorXmlW(m_pObj)); }
		}


		/// <summary>
		/// This property is set to True or False depending upon whether the last method called was successful or not.
		/// </summary>
		public bool LastMethodSuccess {
			// The native side sets this after each call; the setter lets callers overwrite it.
			get { return CkXmlDSigU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkXmlDSigU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Returns the number of Reference tags in the last loaded signature.
		/// </summary>
		public int NumReferences {
			get { return CkXmlDSigU_getNumReferencesW(m_pObj); }
		}


		/// <summary>
		/// Returns the number of Signature tags found in the last loaded XML.
		/// </summary>
		public int NumSignatures {
			get { return CkXmlDSigU_getNumSignaturesW(m_pObj); }
		}


		/// <summary>
		/// The value is passed through unchanged from the native side; nothing here maps it to
		/// named reasons.
		/// </summary>
		public int RefFailReason {
			get { return CkXmlDSigU_getRefFailReasonW(m_pObj); }
		}


		/// <summary>
		/// Gets or sets the selector value.
		/// </summary>
		public int Selector {
			// Stored on the native side and passed through unchanged; nothing in this wrapper
			// checks its range.
			get { return CkXmlDSigU_getSelectorW(m_pObj); }
			set { CkXmlDSigU_putSelectorW(m_pObj, value); }
		}


		/// <summary>
		/// Indicates whether verbose logging is turned on.
		/// </summary>
		public bool VerboseLogging {
			get { return CkXmlDSigU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkXmlDSigU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Returns the current version of Chilkat Dsig that is installed.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkXmlDSigU_versionW(m_pObj)); }
		}

	
		/// <summary>
		/// Indicates whether comments should be included in the canonicalization.
		/// </summary>
		public bool WithComments {
			get { return CkXmlDSigU_getWithCommentsW(m_pObj) != 0; }
			set { CkXmlDSigU_putWithCommentsW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Canonicalizes an XML fragment.
		/// </summary>
		/// <param name="xml">The XML containing the fragment to be canonicalized.</param>
		/// <param name="fragmentId">The ID of the XML fragment within the XML.</param>
		/// <param name="version">Indicates the C14N standard to be used: 1.0, 1.1, or Exc1.0</param>
		/// <param name="prefixList">The prefix list to be used if version = "Exc1.0".</param>
		/// <param name="withComments">Indicates whether comments are to be included in the canonicalization.</param>
		/// <returns>The canonicalized fragment.</returns>
		public string CanonicalizeFragment(string xml, string fragmentId, string version, string prefixList, bool withComments)
		{
			
			// withComments is sent as 1 or 0; this argument is independent of the WithComments
			// property, and nothing here reads that property.
			IntPtr ptr = CkXmlDSigU_canonicalizeFragmentW(m_pObj, xml, fragmentId, version, prefixList, withComments ? 1 : 0);
			return ckFromUni(ptr);
		}

	
		/// <summary>
		/// Canonicalizes an XML tree.
		/// </summary>
		/// <param name="xml">The XML to be canonicalized.</param>
		/// <param name="version">Indicates the C14N standard to be used: 1.0, 1.1, or Exc1.0</param>
		/// <param name="withComments">Set to true if comments are to be included in the canonicalization.</param>
		/// <returns>The canonicalized XML.</returns>
		public string CanonicalizeXml(string xml, string version, bool withComments)
		{
			
			// version is passed through as text, such as 1.0, 1.1 or Exc1.0; there is no local
			// check, so an unknown value is handled by the native call.
			IntPtr ptr = CkXmlDSigU_canonicalizeXmlW(m_pObj, xml, version, withComments ? 1 : 0);
			return ckFromUni(ptr);
		}

	
		/// <summary>
		/// Returns any certificates inside the last loaded signature.
		/// </summary>
		/// <param name="sa">The returned certificate(s) are appended to "sa".</param>
		/// <returns>True for success, False for failure.</returns>
		public bool GetCerts(StringArray sa)
		{
			
			// A null StringArray is sent as IntPtr.Zero instead of throwing here, so the null case
			// is handled, or failed, by the native call and shows up as a false return.
			int retval = CkXmlDSigU_GetCertsW(m_pObj, sa != null ? sa.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}

	
		/// <summary>
		/// Returns the XML KeyInfo subtree that is contained within the currently loaded signature.
		/// </summary>
		/// <returns>The Xml</returns>
		public Xml GetKeyInfo()
		{
			
			IntPtr impl_retval = CkXmlDSigU_GetKeyInfoW(m_pObj);
			// A zero handle means no KeyInfo is available and is returned as null; otherwise the
			// new Xml wrapper takes ownership of the handle through its IntPtr constructor.
			Xml retval = impl_retval == IntPtr.Zero ? null : new Xml(impl_retval);
			return retval;

		}

	
		/// <summary>
		/// Returns the public key of the signature.
		/// </summary>
		/// <returns>The PublicKey</returns>
		public PublicKey GetPublicKey()
		{
			
			IntPtr impl_retval = CkXmlDSigU_GetPublicKeyW(m_pObj);
			// A zero handle becomes null; otherwise the returned PublicKey owns the native handle,
			// so callers get a separate object to dispose.
			PublicKey retval = impl_retval == IntPtr.Zero ? null : new PublicKey(impl_retval);
			return retval;

		}

	
		/// <summary>
		/// Indicates whether the indicated reference is an external reference.
		/// </summary>
		/// <param name="index">The 0-based index of the reference.</param>
		/// <returns>True if the indicated reference is external, False if it is not.</returns>
		public bool IsReferenceExternal(int index)
		{
			
			// index is 0-based and is not range-checked here; valid values run from 0 to
			// NumReferences - 1 for the last loaded signature.
			int retval = CkXmlDSigU_IsReferenceExternalW(m_pObj, index);
			return (retval != 0);
		}

	
		/// <summary>
		/// Loads an XML digital signature.
		/// </summary>
		/// <param name="xmlSig">The XML digital signature.</param>
		/// <returns>True for success, False for failure.</returns>
		public bool LoadSignature(string xmlSig)
		{
			
			// Reference counts, reference URIs, certificates and key info all read from the most
			// recently loaded signature, so this call changes what those later calls return.
			int retval = CkXmlDSigU_LoadSignatureW(m_pObj, xmlSig);
			return (retval != 0);
		}

	
		/// <summary>
		/// Loads an XML digital signature.
		/// </summary>
		/// <param name="binData">The BinData containing the XML digital signature.</param>
		/// <returns>True for success, False for failure.</returns>
		public bool LoadSignatureBd(BinData binData)
		{
			
			// A null BinData is sent as IntPtr.Zero, so failure shows up as a false return rather
			// than an exception.
			int retval = CkXmlDSigU_LoadSignatureBdW(m_pObj, binData != null ? binData.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}

	
		/// <summary>
		/// Loads an XML digital signature.
		/// </summary>
		/// <param name="sbXmlSig">The StringBuilder object containing the XML digital signature.</param>
		/// <returns>True for success, False for failure.</returns>
		public bool LoadSignatureSb(StringBuilder sbXmlSig)
		{
			
			// Same null handling as LoadSignatureBd: a null StringBuilder is sent as a zero
			// handle.
			int retval = CkXmlDSigU_LoadSignatureSbW(m_pObj, sbXmlSig != null ? sbXmlSig.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}

	
		/// <summary>
		/// Returns the URI attribute for the indicated Reference tag in the XML signature.
		/// </summary>
		/// <param name="index">The 0-based index of the Reference tag.</param>
		/// <returns>The URI.</returns>
		public string ReferenceUri(int index)
		{
			
			// index is 0-based, as with IsReferenceExternal; there is no managed bounds check.
			IntPtr ptr = CkXmlDSigU_referenceUriW(m_pObj, index);
			return ckFromUni(ptr);
		}

	
		/// <summary>
		/// Saves the diagnostic logs pertaining the last method call.
		/// </summary>
		/// <param name="path">The path of the file to be saved.</param>
		/// <returns>True if successful.</returns>
		public bool SaveLastError(string path)
		{
			
			// Writes the same diagnostic log that the LastError properties return; it reflects the
			// most recent method call on this object.
			int retval = CkXmlDSigU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}

	
		/// <summary>
		/// Sets the HMAC key for verifying XML digital signatures.
		/// </summary>
		/// <param name="key">The HMAC key.</param>
		/// <param name="encoding">The encoding of the key.</param>
		/// <returns>True for success, False for failure.</returns>
		public bool SetHmacKey(string key, string encoding)
		{
			
			// Both strings go to the native side unchanged; the encoding string tells it how to
			// decode the key text.
			int retval = CkXmlDSigU_SetHmacKeyW(m_pObj, key, encoding);
			return (retval != 0);
		}

	
		/// <summary>
		/// Sets the public key that will be used to verify the signature.
		/// </summary>
		/// <param name="pubKey">The PublicKey</param>
		/// <returns>True for success, False for failure.</returns>
		public bool SetPublicKey(PublicKey pubKey)
		{
			
			// Only the native handle is passed, so pubKey must remain undisposed while the native
			// side still uses it.
			int retval = CkXmlDSigU_SetPublicKeyW(m_pObj, pubKey != null ? pubKey.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}

	
		/// <summary>
		/// Sets the data of the indicated reference from a BinData.
		/// </summary>
		/// <param name="index">The 0-based index of the reference.</param>
		/// <param name="binData">The reference data.</param>
		/// <returns>True for success, False for failure.</returns>
		public bool SetRefDataBd(int index, BinData binData)
		{
			
			// Reference data supplied here stands in for loading the referenced content; index is
			// 0-based.
			int retval = CkXmlDSigU_SetRefDataBdW(m_pObj, index, binData != null ? binData.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}

	
		/// <summary>
		/// Sets the data of the indicated reference from a file.
		/// </summary>
		/// <param name="index">The 0-based index of the reference.</param>
		/// <param name="path">The path to the file holding the reference data.</param>
		/// <returns>True for success, False for failure.</returns>
		public bool SetRefDataFile(int index, string path)
		{
			
			// The path is handed to the native side to read; no file check is done in managed
			// code.
			int retval = CkXmlDSigU_SetRefDataFileW(m_pObj, index, path);
			return (retval != 0);
		}

	
		/// <summary>
		/// Sets the data of the indicated reference from a StringBuilder.
		/// </summary>
		/// <param name="index">The 0-based index of the reference.</param>
		/// <param name="sb">The reference data.</param>
		/// <param name="charset">The charset of the data.</param>
		/// <returns>True for success, False for failure.</returns>
		public bool SetRefDataSb(int index, StringBuilder sb, string charset)
		{
			
			// charset tells the native side how to turn the StringBuilder text into bytes before
			// digesting, so a different charset gives a different digest.
			int retval = CkXmlDSigU_SetRefDataSbW(m_pObj, index, sb != null ? sb.getImpl() : IntPtr.Zero, charset);
			return (retval != 0);
		}

	
		/// <summary>
		/// Allows the verification code to find the certificate for verifying the signature in your
		/// CertVault.
		/// </summary>
		/// <param name="certVault">The XmlCertVault</param>
		/// <returns>True for success, False for failure.</returns>
		public bool UseCertVault(XmlCertVault certVault)
		{
			
			// Only the handle is passed; the vault should stay undisposed until verification that
			// may use it has finished.
			int retval = CkXmlDSigU_UseCertVaultW(m_pObj, certVault != null ? certVault.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}

	
		/// <summary>
		/// Verifies the digest for the indicated reference.
		/// </summary>
		/// <param name="index">The 0-based index of the reference.</param>
		/// <returns>True if verified, False if verification failed.</returns>
		public bool VerifyReferenceDigest(int index)
		{
			
			// Checks one reference digest alone; index is 0-based and not checked here.
			int retval = CkXmlDSigU_VerifyReferenceDigestW(m_pObj, index);
			return (retval != 0);
		}

	
		/// <summary>
		/// Verifies the signature.
		/// </summary>
		/// <param name="verifyReferenceDigests">Indicates whether the reference digests should also be verified.</param>
		/// <returns>True if the signature is verified, False if verification failed.</returns>
		public bool VerifySignature(bool verifyReferenceDigests)
		{
			
			// Passing false verifies only the signature itself; passing true also requires the
			// reference digests to match for a true result.
			int retval = CkXmlDSigU_VerifySignatureW(m_pObj, verifyReferenceDigests ? 1 : 0);
			return (retval != 0);
		}

	}
	#pragma warning restore 1591
}
