using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// This class verifies signatures of XML documents, supporting detached, enveloped, and enveloping signatures.
	/// </summary>
	public class XmlDSig : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_CreateW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_CreateW();
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_externalRefDirsW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_externalRefDirsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_putExternalRefDirsW", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putExternalRefDirsW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_getIgnoreExternalRefsW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getIgnoreExternalRefsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_putIgnoreExternalRefsW", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putIgnoreExternalRefsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_getNumReferencesW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getNumReferencesW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_getNumSignaturesW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getNumSignaturesW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_getRefFailReasonW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getRefFailReasonW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_getSelectorW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getSelectorW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_putSelectorW", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putSelectorW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_versionW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_versionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_getWithCommentsW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getWithCommentsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_putWithCommentsW", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putWithCommentsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_canonicalizeFragmentW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_canonicalizeFragmentW(IntPtr pObj, string xml, string fragmentId, string version, string prefixList, int withComments);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_canonicalizeXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_canonicalizeXmlW(IntPtr pObj, string xml, string version, int withComments);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_GetCertsW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_GetCertsW(IntPtr pObj, IntPtr sa);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_GetKeyInfoW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_GetKeyInfoW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_GetPublicKeyW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_GetPublicKeyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_IsReferenceExternalW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_IsReferenceExternalW(IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_LoadSignatureW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_LoadSignatureW(IntPtr pObj, string xmlSig);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_LoadSignatureBdW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_LoadSignatureBdW(IntPtr pObj, IntPtr binData);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_LoadSignatureSbW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_LoadSignatureSbW(IntPtr pObj, IntPtr sbXmlSig);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_referenceUriW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_referenceUriW(IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_SetHmacKeyW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetHmacKeyW(IntPtr pObj, string key, string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_SetPublicKeyW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetPublicKeyW(IntPtr pObj, IntPtr pubKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_SetRefDataBdW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetRefDataBdW(IntPtr pObj, int index, IntPtr binData);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_SetRefDataFileW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetRefDataFileW(IntPtr pObj, int index, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_SetRefDataSbW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetRefDataSbW(IntPtr pObj, int index, IntPtr sb, string charset);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_UseCertVaultW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_UseCertVaultW(IntPtr pObj, IntPtr certVault);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_VerifyReferenceDigestW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_VerifyReferenceDigestW(IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkXmlDSigU_VerifySignatureW", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_VerifySignatureW(IntPtr pObj, int verifyReferenceDigests);

		/// <summary>
		/// Default constructor
		/// </summary>
		public XmlDSig()
		{
			m_pObj = CkXmlDSigU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps a handle created elsewhere and takes ownership of it. Because m_needDisposal is
		/// set, this wrapper frees the handle, so the same pointer must not also be freed by
		/// another owner.
		/// </summary>
		public XmlDSig(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Clears the flag and zeroes the handle before the native dispose runs, so a second call
		/// (an explicit dispose followed by the finalizer) does nothing and the native object is
		/// freed at most once.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied out first so that m_pObj is already zero when the native
				// call runs. Any later member access then passes a zero handle rather than a freed
				// one.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkXmlDSigU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Runs the same release path as an explicit dispose. The flag in disposeUnmanaged makes it
		/// a no-op if the object was already released.
		/// </summary>
		~XmlDSig()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw native handle without giving up ownership. After disposal it returns
		/// zero, and callers must not keep it beyond this object's lifetime.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Path to the XmlDSig verbose logging output file.
		/// </summary>
		public string DebugLogFilePath {
			get {
				IntPtr p = CkXmlDSigU_debugLogFilePathW(m_pObj);
				return ckFromUni(p);
			}
			set {
				CkXmlDSigU_putDebugLogFilePathW(m_pObj,value);
			}
		}

		/// <summary>
		/// A semicolon-delimited list where each item is a directory containing files referred to by the cid URIs in the signature.
		/// </summary>
		public string ExternalRefDirs {
			get {
				IntPtr p = CkXmlDSigU_externalRefDirsW(m_pObj);
				return ckFromUni(p);
			}
			set {
				CkXmlDSigU_putExternalRefDirsW(m_pObj,value);
			}
		}

		/// <summary>
		/// Causes external references to be ignored.
		/// </summary>
		public bool IgnoreExternalRefs {
			get {
				int val = CkXmlDSigU_getIgnoreExternalRefsW(m_pObj);
				// Any nonzero native value maps to true. The setter writes back only 1 or 0.
				if (val == 0) { return false; } else { return true; }
			}
			set {
				CkXmlDSigU_putIgnoreExternalRefsW(m_pObj,value ? 1 : 0);
			}
		}

		/// <summary>
		/// Returns LastErrorText in HTML format
		/// </summary>
		public string LastErrorHtml {
			get {
				IntPtr p = CkXmlDSigU_lastErrorHtmlW(m_pObj);
				return ckFromUni(p);
			}
		}

		/// <summary>
		/// A string describing the last error that occurred.
		/// </summary>
		public string LastErrorText {
			get {
				IntPtr p = CkXmlDSigU_lastErrorTextW(m_pObj);
				return ckFromUni(p);
			}
		}

		/// <summary>
		/// Returns LastErrorText in XML format.
		/// </summary>
		public string LastErrorXml {
			get {
				IntPtr p = CkXmlDSigU_lastErrorXmlW(m_pObj);
				return ckFromUni(p);
			}
		}

		/// <summary>
		/// Indicates the success or failure of the last method called.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				int val = CkXmlDSigU_getLastMethodSuccessW(m_pObj);
				// Settable, so callers can reset it before a call; the native side updates it
				// after each method.
				if (val == 0) { return false; } else { return true; }
			}
			set {
				CkXmlDSigU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
			}
		}

		/// <summary>
		/// The number of references in the loaded SignedInfo element.
		/// </summary>
		public int NumReferences {
			get {
				// Counts references in the selected signature, so the value depends on Selector.
				return CkXmlDSigU_getNumReferencesW(m_pObj);
			}
		}

		/// <summary>
		/// The total number of XML document signatures loaded from the last call to LoadSignature.
		/// </summary>
		public int NumSignatures {
			get {
				// Reflects only the most recent LoadSignature call, and each load replaces the
				// previous count.
				return CkXmlDSigU_getNumSignaturesW(m_pObj);
			}
		}

		/// <summary>
		/// Returns the reason the last call to VerifyReferenceDigest failed.
		/// </summary>
		public int RefFailReason {
			get {
				// Meaningful only after VerifyReferenceDigest has returned false.
				return CkXmlDSigU_getRefFailReasonW(m_pObj);
			}
		}

		/// <summary>
		/// Selects a particular signature among those loaded.
		/// </summary>
		public int Selector {
			// Chooses which loaded signature the reference, key and verify members act on.
			// Meaningful values run from 0 to NumSignatures - 1; nothing is range-checked here.
			get {
				return CkXmlDSigU_getSelectorW(m_pObj);
			}
			set {
				CkXmlDSigU_putSelectorW(m_pObj,value);
			}
		}

		/// <summary>
		/// Enable/disables verbose logging.
		/// </summary>
		public bool VerboseLogging {
			get {
				int val = CkXmlDSigU_getVerboseLoggingW(m_pObj);
				if (val == 0) { return false; } else { return true; }
			}
			set {
				CkXmlDSigU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
			}
		}

		/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public string Version {
			get {
				IntPtr p = CkXmlDSigU_versionW(m_pObj);
				return ckFromUni(p);
			}
		}

		/// <summary>
		/// If true, comments are included when canonicalizing.
		/// </summary>
		public bool WithComments {
			get {
				// This property is separate from the withComments parameter of the Canonicalize
				// methods, which is passed per call.
				int val = CkXmlDSigU_getWithCommentsW(m_pObj);
				if (val == 0) { return false; } else { return true; }
			}
			set {
				CkXmlDSigU_putWithCommentsW(m_pObj,value ? 1 : 0);
			}
		}

		/// <summary>
		/// Canonicalizes a fragment of an XML document given its ID.
		/// </summary>
		/// <param name="xml">The XML to be canonicalized.</param>
		/// <param name="fragmentId">The ID of the XML fragment to be canonicalized</param>
		/// <param name="version">The canonicalization version to use. Can be:
		/// 
		/// "c14n"
		/// "c14n_exclusive_10"
		/// </param>
		/// <param name="prefixList">List of space separated XML prefixes in the InclusiveNamespaces PrefixList child element, if any.</param>
		/// <param name="withComments">If true, comments are included in the canonicalized output.</param>
		/// <returns>Returns the canonicalized XML.</returns>
		public string CanonicalizeFragment(string xml, string fragmentId, string version, string prefixList, bool withComments)
		{
			// The bool is passed to the native side as 1 or 0. This per-call flag is separate from
			// the WithComments property.
			IntPtr p = CkXmlDSigU_canonicalizeFragmentW(m_pObj,xml,fragmentId,version,prefixList,(withComments == true)?1:0);
			return ckFromUni(p);
		}

		/// <summary>
		/// Canonicalizes an XML document.
		/// </summary>
		/// <param name="xml">The XML to be canonicalized.</param>
		/// <param name="version">The canonicalization version to use. Can be:
		/// 
		/// "c14n"
		/// "c14n_exclusive_10"
		/// </param>
		/// <param name="withComments">If true, comments are included in the canonicalized output.  If false, comments are discarded.</param>
		/// <returns>Returns the canonicalized XML.</returns>
		public string CanonicalizeXml(string xml, string version, bool withComments)
		{
			// Same 1/0 mapping for withComments as in CanonicalizeFragment.
			IntPtr p = CkXmlDSigU_canonicalizeXmlW(m_pObj,xml,version,(withComments == true)?1:0);
			return ckFromUni(p);
		}

		/// <summary>
		/// Returns the certificate(s) in the KeyInfo element of the last loaded signature in a string array.
		/// </summary>
		/// <param name="sa">The StringArray object in which to return the certs.</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool GetCerts(StringArray sa)
		{
			// A null array is passed on as a zero handle rather than rejected here, so any null
			// handling is left to the native side.
			int retval = CkXmlDSigU_GetCertsW(m_pObj,(sa == null) ? IntPtr.Zero : sa.getImpl());
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Returns the KeyInfo element of the last signature loaded.
		/// </summary>
		/// <returns>On success, an Xml object containing the KeyInfo. Returns null on failure.</returns>
		public Xml GetKeyInfo()
		{
			// A zero handle means failure and is mapped to null. Otherwise the handle is handed to
			// a new Xml wrapper.
			IntPtr retval = CkXmlDSigU_GetKeyInfoW(m_pObj);
			if (retval == IntPtr.Zero) {
				return null;
			}
			Xml obj = new Xml(retval);
			return obj;
		}

		/// <summary>
		/// Returns a public key loaded from public key information in the signature's KeyInfo element.
		/// </summary>
		/// <returns>Returns the public key if found and successfully loaded. Otherwise returns null on failure.</returns>
		public PublicKey GetPublicKey()
		{
			// A zero handle means no key could be loaded and is mapped to null. Otherwise the
			// handle is handed to a new PublicKey wrapper.
			IntPtr retval = CkXmlDSigU_GetPublicKeyW(m_pObj);
			if (retval == IntPtr.Zero) {
				return null;
			}
			PublicKey obj = new PublicKey(retval);
			return obj;
		}

		/// <summary>
		/// Returns true if the reference corresponding to the index has a URI that points to an external resource.
		/// </summary>
		/// <param name="index">The 0-based reference index.</param>
		/// <returns>Returns true if the reference corresponding to the index has a URI that points to an external resource.</returns>
		public bool IsReferenceExternal(int index)
		{
			// The index is 0-based. With NumReferences equal to 3, the valid indices are 0, 1 and
			// 2; nothing is range-checked here.
			int retval = CkXmlDSigU_IsReferenceExternalW(m_pObj,index);
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Loads an XML document signature for verification.
		/// </summary>
		/// <param name="xmlSig">An XML document signature. This can also be an XML document containing a signature within it (as in the case of an enveloped signature.)</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool LoadSignature(string xmlSig)
		{
			// Any nonzero native result counts as success, not just 1.
			int retval = CkXmlDSigU_LoadSignatureW(m_pObj,xmlSig);
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Loads an XML document signature for verification.
		/// </summary>
		/// <param name="binData">Contains an XML Signature.  This can also be an XML document containing a signature within it (as in the case of an enveloped signature.)</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool LoadSignatureBd(BinData binData)
		{
			// A null argument becomes a zero handle and is passed through unchecked; the same
			// holds for LoadSignatureSb.
			int retval = CkXmlDSigU_LoadSignatureBdW(m_pObj,(binData == null) ? IntPtr.Zero : binData.getImpl());
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Loads an XML document signature for verification.
		/// </summary>
		/// <param name="sbXmlSig">Contains an XML Signature.  This can also be an XML document containing a signature within it (as in the case of an enveloped signature.)</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool LoadSignatureSb(StringBuilder sbXmlSig)
		{
			int retval = CkXmlDSigU_LoadSignatureSbW(m_pObj,(sbXmlSig == null) ? IntPtr.Zero : sbXmlSig.getImpl());
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Returns the URI of the reference having the specified index.
		/// </summary>
		/// <param name="index">The index of the reference in the loaded XML signature's SignedInfo element.</param>
		/// <returns>Returns the URI of the reference having the specified index.</returns>
		public string ReferenceUri(int index)
		{
			// The index counts references in the SignedInfo of the currently selected signature,
			// 0-based, as for IsReferenceExternal.
			IntPtr p = CkXmlDSigU_referenceUriW(m_pObj,index);
			return ckFromUni(p);
		}

		/// <summary>
		/// Saves the last-error information to an XML formatted file.
		/// </summary>
		/// <param name="path">The path of the XML file to be created.</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool SaveLastError(string path)
		{
			int retval = CkXmlDSigU_SaveLastErrorW(m_pObj,path);
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Sets the HMAC key used to verify an XML signature that was signed using an HMAC algorithm.
		/// </summary>
		/// <param name="key">The HMAC key string.</param>
		/// <param name="encoding">The encoding of the HMAC key string.</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool SetHmacKey(string key, string encoding)
		{
			// Both strings go to the native side as given; the encoding names how the key text is
			// to be decoded.
			int retval = CkXmlDSigU_SetHmacKeyW(m_pObj,key,encoding);
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Sets a public key explicitly so that the signature verification process can use it rather than trying to load public key information from the signature's KeyInfo element.
		/// </summary>
		/// <param name="pubKey">The public key to be used when verifying the signature.</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool SetPublicKey(PublicKey pubKey)
		{
			// Passing null sends a zero handle; whether that clears an earlier key is decided
			// natively.
			int retval = CkXmlDSigU_SetPublicKeyW(m_pObj,(pubKey == null) ? IntPtr.Zero : pubKey.getImpl());
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Sets reference data to be used for the verification process.
		/// </summary>
		/// <param name="index">The index of the reference in the SignedInfo element to receive the passed data.</param>
		/// <param name="binData">The data to be used when verifying the signature.</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool SetRefDataBd(int index, BinData binData)
		{
			// Supplies data for one reference by index. The Bd, File and Sb variants all share the
			// same 0-based index rule.
			int retval = CkXmlDSigU_SetRefDataBdW(m_pObj,index,(binData == null) ? IntPtr.Zero : binData.getImpl());
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Sets reference data to be used for the verification process.
		/// </summary>
		/// <param name="index">The index of the reference in the SignedInfo element to receive the passed data.</param>
		/// <param name="path">A path to the file containing the data to be used when verifying the signature.</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool SetRefDataFile(int index, string path)
		{
			int retval = CkXmlDSigU_SetRefDataFileW(m_pObj,index,path);
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Sets reference data to be used for the verification process from a string builder.
		/// </summary>
		/// <param name="index">The index of the reference in the SignedInfo element to receive the passed data.</param>
		/// <param name="sb">The data to be used when verifying the signature.</param>
		/// <param name="charset">The character set of the data.</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool SetRefDataSb(int index, StringBuilder sb, string charset)
		{
			// The charset tells the native side how to turn the builder's text into bytes before
			// digesting.
			int retval = CkXmlDSigU_SetRefDataSbW(m_pObj,index,(sb == null) ? IntPtr.Zero : sb.getImpl(),charset);
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Sets a certificate vault to be used for finding certificates and public keys.
		/// </summary>
		/// <param name="certVault">The object used for searching for a certificate.</param>
		/// <returns>Returns true for success, false otherwise.</returns>
		public bool UseCertVault(XmlCertVault certVault)
		{
			// A null vault is passed as a zero handle rather than rejected.
			int retval = CkXmlDSigU_UseCertVaultW(m_pObj,(certVault == null) ? IntPtr.Zero : certVault.getImpl());
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Verifies the digest hash for the reference having the specified index.
		/// </summary>
		/// <param name="index">The index of the the reference to be verified.</param>
		/// <returns>Returns true if the hash is verified, otherwise returns false. If false is returned, then RefFailReason indicates the reason the digest hash could not be verified.</returns>
		public bool VerifyReferenceDigest(int index)
		{
			// On a false result, read RefFailReason right away, because it reflects only the most
			// recent call.
			int retval = CkXmlDSigU_VerifyReferenceDigestW(m_pObj,index);
			if (retval == 0) { return false; } else { return true; }
		}

		/// <summary>
		/// Verifies the loaded signature.
		/// </summary>
		/// <param name="verifyReferenceDigests">If true, the reference digests are also verified.</param>
		/// <returns>Returns true if the signature is verified, otherwise returns false. If false is returned, then LastErrorText will provide information about the failure.</returns>
		public bool VerifySignature(bool verifyReferenceDigests)
		{
			// With false, only the signature over SignedInfo is checked and the reference digests
			// are skipped.
			int retval = CkXmlDSigU_VerifySignatureW(m_pObj,(verifyReferenceDigests == true)?1:0);
			if (retval == 0) { return false; } else { return true; }
		}
	}
}
