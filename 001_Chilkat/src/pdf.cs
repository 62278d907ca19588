/*
 * Wraps a native PDF object in a managed class. The parameterless constructor creates a native
 * instance and keeps its handle, and every property and method passes that handle and its
 * arguments to an imported native function. Integer results become booleans by testing for
 * nonzero. String results come back as pointers that ckFromUni turns into managed strings. Object
 * arguments cross as their own getImpl handles, with null sent as a zero pointer, and the native
 * handle is released at most once, through disposeUnmanaged.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	public class Pdf : CkObject {
		/// <summary>
		/// Every import uses Unicode marshalling, so parameters marked LPWStr travel as UTF-16
		/// pointers. Getters declared to return IntPtr hand back native string buffers, which the
		/// class only reads through ckFromUni and never frees itself.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkPdfU_DisposeW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_debugLogFilePathW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkPdfU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_getIW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkPdfU_putIW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_lastErrorTextW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_lastErrorXmlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkPdfU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_getNumPagesW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_getNumSignaturesW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkPdfU_putVerboseLoggingW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_versionW(IntPtr objHandle);

		/// <summary>
		/// The remaining imports take the PDF handle first. Those returning int report success as
		/// nonzero, and those taking a second IntPtr receive another wrapper's handle or a zero
		/// pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_ExtractPageTextSaW(IntPtr objHandle, int pageNum, IntPtr sa);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_getObjectInfoW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pdfPath);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_getPageContentsW(IntPtr objHandle, int pageNum);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_GetSignatureSigningTimeW(IntPtr objHandle, int index, IntPtr dt);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_GetSignerCertW(IntPtr objHandle, int index, IntPtr cert);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_getSignerNameW(IntPtr objHandle, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPdfU_getSigningReasonW(IntPtr objHandle, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_HasSignatureSigningTimeW(IntPtr objHandle, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_OpenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filePath);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_OpenBdW(IntPtr objHandle, IntPtr pdfData);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkPdfU_VerifySignaturesW(IntPtr objHandle);
		/// <summary>
		/// The native handle used by every call. It is set to IntPtr.Zero after disposal, so any
		/// call made later passes a zero handle.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// Ensures the native object is released only once, even if disposeUnmanaged runs from
		/// explicit disposal and again from the finalizer.
		/// </summary>
		private bool m_needDisposal = false;

		public Pdf()
		{
			m_pObj = CkPdfU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it. Because the flag is set, disposing
		/// this wrapper releases p, so the same handle must not be wrapped twice or released
		/// elsewhere.
		/// </summary>
		public Pdf(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				// The flag is cleared and the field zeroed before the native release. A second run
				// therefore sees false and does nothing, and the wrapper never keeps a released
				// handle.
				m_needDisposal = false;
				IntPtr objHandle = m_pObj;
				m_pObj = IntPtr.Zero;
				CkPdfU_DisposeW(objHandle);
			}
		}

		/// <summary>
		/// Releases the native object if the wrapper is collected without being disposed; the flag
		/// prevents a double release.
		/// </summary>
		~Pdf()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Other wrappers pass this raw handle into their own native calls. It stays owned by this
		/// object and becomes zero once disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		public String DebugLogFilePath {
			get { return ckFromUni(CkPdfU_debugLogFilePathW(m_pObj)); }
			set { CkPdfU_putDebugLogFilePathW(m_pObj,value); }
		}
		public Int32 I {
			get { return CkPdfU_getIW(m_pObj); }
			set { CkPdfU_putIW(m_pObj,value); }
		}
		public String LastErrorHtml {
			get { return ckFromUni(CkPdfU_lastErrorHtmlW(m_pObj)); }
		}
		public String LastErrorText {
			get { return ckFromUni(CkPdfU_lastErrorTextW(m_pObj)); }
		}
		public String LastErrorXml {
			get { return ckFromUni(CkPdfU_lastErrorXmlW(m_pObj)); }
		}
		/// <summary>
		/// Booleans are stored natively as int. True is written as 1, and any nonzero value read
		/// back, for example 1 or -1, counts as true.
		/// </summary>
		public Boolean LastMethodSuccess {
			get { return CkPdfU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkPdfU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}
		public Int32 NumPages {
			get { return CkPdfU_getNumPagesW(m_pObj); }
		}
		public Int32 NumSignatures {
			get { return CkPdfU_getNumSignaturesW(m_pObj); }
		}
		public Boolean VerboseLogging {
			get { return CkPdfU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkPdfU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}
		public String Version {
			get { return ckFromUni(CkPdfU_versionW(m_pObj)); }
		}

		// method: ExtractPageTextSa
		public bool ExtractPageTextSa(int pageNum, Chilkat.StringArray sa)
		{
			// A null sa is sent as IntPtr.Zero instead of throwing, so whether that fails is
			// decided natively. The int result is mapped to bool by the nonzero test.
			int retval = CkPdfU_ExtractPageTextSaW(m_pObj, pageNum, (sa == null) ? IntPtr.Zero : sa.getImpl());
			return (retval != 0);
		}

		// method: GetObjectInfo
		public string GetObjectInfo(string pdfPath)
		{
			// The returned pointer goes straight to ckFromUni, so the result for a zero pointer
			// depends on that helper.
			IntPtr resultPtr = CkPdfU_getObjectInfoW(m_pObj, pdfPath);
			return ckFromUni(resultPtr);
		}

		// method: GetPageContents
		public string GetPageContents(int pageNum)
		{
			IntPtr resultPtr = CkPdfU_getPageContentsW(m_pObj, pageNum);
			return ckFromUni(resultPtr);
		}

		// method: GetSignatureSigningTime
		public bool GetSignatureSigningTime(int index, Chilkat.CkDateTime dt)
		{
			// Uses the same null-to-zero handling as ExtractPageTextSa. Success is reported only
			// by the return value, not by the state of dt.
			int retval = CkPdfU_GetSignatureSigningTimeW(m_pObj, index, (dt == null) ? IntPtr.Zero : dt.getImpl());
			return (retval != 0);
		}

		// method: GetSignerCert
		public bool GetSignerCert(int index, Chilkat.Cert cert)
		{
			// A null cert becomes a zero handle, and the nonzero test on the native result gives
			// the boolean.
			int retval = CkPdfU_GetSignerCertW(m_pObj, index, (cert == null) ? IntPtr.Zero : cert.getImpl());
			return (retval != 0);
		}

		// method: GetSignerName
		public string GetSignerName(int index)
		{
			// The index is forwarded unchecked, and any range handling happens on the native side.
			IntPtr resultPtr = CkPdfU_getSignerNameW(m_pObj, index);
			return ckFromUni(resultPtr);
		}

		// method: GetSigningReason
		public string GetSigningReason(int index)
		{
			IntPtr resultPtr = CkPdfU_getSigningReasonW(m_pObj, index);
			return ckFromUni(resultPtr);
		}

		// method: HasSignatureSigningTime
		public bool HasSignatureSigningTime(int index)
		{
			// The native int is reduced to bool, so any nonzero answer means true.
			int retval = CkPdfU_HasSignatureSigningTimeW(m_pObj, index);
			return (retval != 0);
		}

		// method: Open
		public bool Open(string filePath)
		{
			// The path is marshalled as UTF-16, and a nonzero native result means the open
			// succeeded.
			int retval = CkPdfU_OpenW(m_pObj, filePath);
			return (retval != 0);
		}

		// method: OpenBd
		public bool OpenBd(Chilkat.BinData pdfData)
		{
			// Opens from in-memory data by passing the BinData handle. A null pdfData is sent as a
			// zero pointer.
			int retval = CkPdfU_OpenBdW(m_pObj, (pdfData == null) ? IntPtr.Zero : pdfData.getImpl());
			return (retval != 0);
		}

		// method: SaveLastError
		public bool SaveLastError(string path)
		{
			// The path is passed through unchanged, and success is the nonzero test on the native
			// result.
			int retval = CkPdfU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}

		// method: VerifySignatures
		public bool VerifySignatures()
		{
			// Returns one boolean for all signatures together, true when the native call returns
			// nonzero.
			int retval = CkPdfU_VerifySignaturesW(m_pObj);
			return (retval != 0);
		}
	}
}
