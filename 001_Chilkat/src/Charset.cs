using System;
using System.Runtime.InteropServices;


#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Thin wrapper over one native charset object. Settings such as FromCharset, ToCharset,
	/// AltToCharset, ErrorAction and SaveLast persist on that object and apply to every later
	/// conversion call on the same instance.
	/// </summary>
	public class Charset  : CkObject
	{
		/// <summary>
		/// Handle to the native object that every member passes through. It is set to IntPtr.Zero
		/// once disposeUnmanaged has released it, so it must not be handed to native calls after
		/// disposal.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Every entry point binds to the same native library with Unicode marshalling, matching
		/// the W-suffixed functions that take wide strings.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_CreateW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_CreateW();

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_DisposeW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_altToCharsetW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_altToCharsetW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_putAltToCharsetW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putAltToCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_debugLogFilePathW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_getErrorActionW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_getErrorActionW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_putErrorActionW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putErrorActionW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_fromCharsetW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_fromCharsetW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_putFromCharsetW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putFromCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastErrorHtmlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastErrorTextW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastErrorXmlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_lastInputAsHexW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastInputAsHexW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_lastInputAsQPW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastInputAsQPW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_lastOutputAsHexW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastOutputAsHexW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_lastOutputAsQPW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastOutputAsQPW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_getSaveLastW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_getSaveLastW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_putSaveLastW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putSaveLastW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_toCharsetW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_toCharsetW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_putToCharsetW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putToCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_getVerboseLoggingW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_versionW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_versionW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_CharsetToCodePageW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_CharsetToCodePageW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String charsetName);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_codePageToCharsetW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_codePageToCharsetW(IntPtr pObj, int codePage);

		/// <summary>
		/// The byte-data arguments are opaque native handles, not raw arrays. The managed side
		/// creates and disposes them around each call.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_ConvertDataW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertDataW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_ConvertFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inPath, [MarshalAs(UnmanagedType.LPWStr)] String destPath);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_ConvertFileNoPreambleW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertFileNoPreambleW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inPath, [MarshalAs(UnmanagedType.LPWStr)] String destPath);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_ConvertFromUnicodeW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertFromUnicodeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inData, IntPtr pRetVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_ConvertFromUtf16W", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertFromUtf16W(IntPtr pObj, IntPtr uniData, IntPtr pRetVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_ConvertHtmlW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertHtmlW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_ConvertHtmlFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertHtmlFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inPath, [MarshalAs(UnmanagedType.LPWStr)] String destPath);

		/// <summary>
		/// Unlike ConvertDataW, this returns a string pointer instead of filling an output handle.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_convertToUnicodeW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_convertToUnicodeW(IntPtr pObj, IntPtr inData);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_ConvertToUtf16W", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertToUtf16W(IntPtr pObj, IntPtr mbData, IntPtr pRetVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_entityEncodeDecW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_entityEncodeDecW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_entityEncodeHexW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_entityEncodeHexW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_getHtmlCharsetW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_getHtmlCharsetW(IntPtr pObj, IntPtr inData);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_getHtmlFileCharsetW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_getHtmlFileCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String htmlFilePath);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_htmlDecodeToStrW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_htmlDecodeToStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inStr);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_HtmlEntityDecodeW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_HtmlEntityDecodeW(IntPtr pObj, IntPtr inHtml, IntPtr pRetVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_HtmlEntityDecodeFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_HtmlEntityDecodeFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inPath, [MarshalAs(UnmanagedType.LPWStr)] String destPath);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_IsUnlockedW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_IsUnlockedW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_lowerCaseW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lowerCaseW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inStr);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_ReadFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ReadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path, IntPtr pRetVal);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_readFileToStringW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_readFileToStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path, [MarshalAs(UnmanagedType.LPWStr)] String charset);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_SetErrorBytesW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_SetErrorBytesW(IntPtr pObj, IntPtr data);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_SetErrorStringW", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_SetErrorStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, [MarshalAs(UnmanagedType.LPWStr)] String charset);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_UnlockComponentW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String unlockCode);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_upperCaseW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_upperCaseW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inStr);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_urlDecodeStrW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_urlDecodeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inStr);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_VerifyDataW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_VerifyDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String charset, IntPtr inData);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_VerifyFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_VerifyFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String charset, [MarshalAs(UnmanagedType.LPWStr)] String path);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_WriteFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_WriteFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path, IntPtr byteData);

		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkCharsetU_WriteStringToFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_WriteStringToFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String textData, [MarshalAs(UnmanagedType.LPWStr)] String path, [MarshalAs(UnmanagedType.LPWStr)] String charset);


		/// <summary>
		/// Ownership flag for m_pObj. It is true from construction until the first disposal, then
		/// stays false.
		/// </summary>
		private bool m_needDisposal = false;

		/// <summary>
		/// Creates an instance of the Chilkat.Charset class.
		/// </summary>
		public Charset()
			{
			m_pObj = CkCharsetU_CreateW();
			m_needDisposal = true;
			}

		/// <summary>
		/// Creates an instance of the Chilkat.Charset class.
		/// </summary>
		public Charset(IntPtr impl)
			{
			// The supplied handle becomes owned by this wrapper. m_needDisposal is true, so
			// disposal or finalization releases it, and the caller must not dispose the same
			// handle separately.
			m_pObj = impl;
			m_needDisposal = true;
			}

		/// <summary>
		/// For internal use.
		/// </summary>
		protected override void disposeUnmanaged() 
			{
			// Only an instance that owns its handle releases it. Both constructors set this flag,
			// so every instance built here counts as an owner.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The flag is cleared and the field zeroed before the native dispose runs. A
				// second call, such as the finalizer running after an explicit dispose, then finds
				// m_needDisposal false and never passes the same handle to CkCharsetU_DisposeW
				// twice.
				IntPtr pTemp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkCharsetU_DisposeW(pTemp);
				}
			}

		/// <summary>
		/// Finalizer, called automatically during garbage collection.
		/// </summary>
		~Charset()
			{
			// The finalizer reuses the guarded path, so it does nothing if the object was already
			// disposed.
			disposeUnmanaged();
			}

		/// <summary>
		/// For internal use.
		/// </summary>
		public IntPtr getImpl()
			{
			return m_pObj;
			}

		
		/// <summary>
		/// The "to" charset used when the to-charset cannot represent certain Unicode characters.
		/// </summary>
		public String AltToCharset {
			get {
				IntPtr v = CkCharsetU_altToCharsetW(m_pObj);
				// Every string getter converts the native pointer with ckFromUni rather than using
				// it directly.
				return ckFromUni(v);
				}
			set {
				// The value is marshalled as a wide string (LPWStr) for this call only.
				CkCharsetU_putAltToCharsetW(m_pObj,value);
				}
			}
		/// <summary>
		/// For debugging purposes only. Can be ignored by the typical Chilkat user.
		/// </summary>
		public String DebugLogFilePath {
			get {
				IntPtr v = CkCharsetU_debugLogFilePathW(m_pObj);
				return ckFromUni(v);
				}
			set {
				CkCharsetU_putDebugLogFilePathW(m_pObj,value);
				}
			}
		/// <summary>
		/// Specifies the action to take when a character is lost in conversion.
		/// </summary>
		public int ErrorAction {
			// ErrorAction is a raw int passed straight to the native object. No range check is
			// done here.
			get { return CkCharsetU_getErrorActionW(m_pObj); }
			set { CkCharsetU_putErrorActionW(m_pObj,value); }
			}

		/// <summary>
		/// The character encoding that input data is converted from.
		/// </summary>
		public String FromCharset {
			get {
				IntPtr v = CkCharsetU_fromCharsetW(m_pObj);
				return ckFromUni(v);
				}
			set {
				CkCharsetU_putFromCharsetW(m_pObj,value);
				}
			}
		/// <summary>
		/// Provides information about the last method call.
		/// </summary>
		public String LastErrorHtml {
			get {
				IntPtr v = CkCharsetU_lastErrorHtmlW(m_pObj);
				return ckFromUni(v);
				}
			}
		/// <summary>
		/// Returns the same value as LastErrorHtml, but where the HTML markup has been removed.
		/// </summary>
		public String LastErrorText {
			get {
				IntPtr v = CkCharsetU_lastErrorTextW(m_pObj);
				return ckFromUni(v);
				}
			}
		/// <summary>
		/// Returns the same value as LastErrorHtml, but in XML format.
		/// </summary>
		public String LastErrorXml {
			get {
				IntPtr v = CkCharsetU_lastErrorXmlW(m_pObj);
				return ckFromUni(v);
				}
			}
		/// <summary>
		/// Returns the last input as a hex-encoded binary string.
		/// </summary>
		public String LastInputAsHex {
			get {
				IntPtr v = CkCharsetU_lastInputAsHexW(m_pObj);
				return ckFromUni(v);
				}
			}
		/// <summary>
		/// Returns the last input as a quoted-printable (RFC 2045) string.
		/// </summary>
		public String LastInputAsQP {
			get {
				IntPtr v = CkCharsetU_lastInputAsQPW(m_pObj);
				return ckFromUni(v);
				}
			}
		/// <summary>
		/// Indicates the success or failure of the last called method.
		/// </summary>
		public bool LastMethodSuccess {
			// The native side returns an int; zero maps to false and any other value to true.
			get { return (CkCharsetU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
			// true is sent as 1 and false as 0.
			set { CkCharsetU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// Returns the last conversion output as a hex string.
		/// </summary>
		public String LastOutputAsHex {
			get {
				IntPtr v = CkCharsetU_lastOutputAsHexW(m_pObj);
				return ckFromUni(v);
				}
			}
		/// <summary>
		/// Returns the last conversion output as a quoted-printable (RFC 2045) string.
		/// </summary>
		public String LastOutputAsQP {
			get {
				IntPtr v = CkCharsetU_lastOutputAsQPW(m_pObj);
				return ckFromUni(v);
				}
			}
		/// <summary>
		/// When true, saves the last input and output to allow for closer debugging.
		/// </summary>
		public bool SaveLast {
			// SaveLast decides whether LastInputAsHex, LastInputAsQP, LastOutputAsHex and
			// LastOutputAsQP have data to report.
			get { return (CkCharsetU_getSaveLastW(m_pObj) == 0) ? false : true; }
			set { CkCharsetU_putSaveLastW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// The character encoding that the input data is converted to.
		/// </summary>
		public String ToCharset {
			get {
				IntPtr v = CkCharsetU_toCharsetW(m_pObj);
				return ckFromUni(v);
				}
			set {
				CkCharsetU_putToCharsetW(m_pObj,value);
				}
			}
		/// <summary>
		/// If enabled, causes the component to log information. This option is used for debugging purposes.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkCharsetU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
			set { CkCharsetU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// Version of the component.
		/// </summary>
		public String Version {
			get {
				IntPtr v = CkCharsetU_versionW(m_pObj);
				return ckFromUni(v);
				}
			}

		/// <summary>
		/// Given a charset name, returns the corresponding code page.
		/// </summary>
		public int CharsetToCodePage(String charsetName)
			{
			
			// The native int is returned unchanged, with no mapping on the managed side.
			int retval = CkCharsetU_CharsetToCodePageW(m_pObj,charsetName);

			return retval;
			}

		/// <summary>
		/// Given a code page, returns the corresponding charset name.
		/// </summary>
		public String CodePageToCharset(int codePage)
			{
			
			// The name comes back as a native string pointer converted by ckFromUni.
			IntPtr retval = CkCharsetU_codePageToCharsetW(m_pObj,codePage);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Converts bytes from the "from" charset to the "to" charset.
		/// </summary>
		public byte[] ConvertData(byte[] inData)
			{
			
			// The output buffer is created before the call so the native function can fill it. It
			// is disposed at the end only after its bytes have been copied out.
			IntPtr retval = newCkByteData();
			IntPtr inData_h = newCkByteData();
			IntPtr inData_mem = ckFromBytes(inData,inData_h);

			// The native int result is not used here. Callers learn the outcome from
			// LastMethodSuccess and the LastError properties, and a failed conversion still
			// returns whatever bytes retval holds.
			CkCharsetU_ConvertDataW(m_pObj,inData_h,retval);
			// The input copy is freed only after the native call has returned, because the native
			// side reads it during the call. A zero pointer means ckFromBytes allocated nothing,
			// so there is nothing to free.
			if (inData_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(inData_mem); }
			// The input byte-data handle is released in every case, after its memory has been
			// freed.
			disposeCkByteData(inData_h);

			// The result is copied into a managed array before the native buffer is disposed,
			// because the array must not depend on retval after disposal.
			byte[] outBytes = ckToBytes(retval);
			disposeCkByteData(retval);
			return outBytes;
			}

		/// <summary>
		/// Converts a file from one charset to another.
		/// </summary>
		public bool ConvertFile(String inPath, String destPath)
			{
			
			int retval = CkCharsetU_ConvertFileW(m_pObj,inPath,destPath);

			// Zero from the native call means failure; any other value means success. Details of a
			// failure are in LastErrorText.
			return (retval == 0) ? false : true;
			}

		/// <summary>
		/// Same as ConvertFile, but writes the output without a preamble.
		/// </summary>
		public bool ConvertFileNoPreamble(String inPath, String destPath)
			{
			
			int retval = CkCharsetU_ConvertFileNoPreambleW(m_pObj,inPath,destPath);

			return (retval == 0) ? false : true;
			}

		/// <summary>
		/// Converts a string to bytes in the "to" charset.
		/// </summary>
		public byte[] ConvertFromUnicode(String inData)
			{
			
			IntPtr retval = newCkByteData();

			// This reads string input, not bytes, so no input buffer needs allocating or freeing.
			// Only the output buffer is managed here.
			CkCharsetU_ConvertFromUnicodeW(m_pObj,inData,retval);

			byte[] outBytes = ckToBytes(retval);
			disposeCkByteData(retval);
			return outBytes;
			}

		/// <summary>
		/// Converts characters from UTF-16 to the current "to" charset.
		/// </summary>
		public byte[] ConvertFromUtf16(byte[] uniData)
			{
			
			IntPtr retval = newCkByteData();
			IntPtr uniData_h = newCkByteData();
			IntPtr uniData_mem = ckFromBytes(uniData,uniData_h);

			// This follows the same free-after-call order as ConvertData. The input is expected to
			// be UTF-16 bytes rather than a .NET string.
			CkCharsetU_ConvertFromUtf16W(m_pObj,uniData_h,retval);
			if (uniData_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(uniData_mem); }
			disposeCkByteData(uniData_h);

			byte[] outBytes = ckToBytes(retval);
			disposeCkByteData(retval);
			return outBytes;
			}

		/// <summary>
		/// Same as ConvertData, for HTML input.
		/// </summary>
		public byte[] ConvertHtml(byte[] inData)
			{
			
			IntPtr retval = newCkByteData();
			IntPtr inData_h = newCkByteData();
			IntPtr inData_mem = ckFromBytes(inData,inData_h);

			CkCharsetU_ConvertHtmlW(m_pObj,inData_h,retval);
			if (inData_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(inData_mem); }
			disposeCkByteData(inData_h);

			byte[] outBytes = ckToBytes(retval);
			disposeCkByteData(retval);
			return outBytes;
			}

		/// <summary>
		/// Same as ConvertFile, for an HTML file.
		/// </summary>
		public bool ConvertHtmlFile(String inPath, String destPath)
			{
			
			int retval = CkCharsetU_ConvertHtmlFileW(m_pObj,inPath,destPath);

			return (retval == 0) ? false : true;
			}

		/// <summary>
		/// Converts bytes in the "from" charset to a string.
		/// </summary>
		public String ConvertToUnicode(byte[] inData)
			{
			
			IntPtr inData_h = newCkByteData();
			IntPtr inData_mem = ckFromBytes(inData,inData_h);

			// The native function returns a string pointer directly instead of filling a byte
			// buffer. The input must stay alive until it returns, so freeing happens after the
			// call.
			IntPtr retval = CkCharsetU_convertToUnicodeW(m_pObj,inData_h);
			if (inData_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(inData_mem); }
			disposeCkByteData(inData_h);

			// The returned pointer is converted by ckFromUni and is not freed in this method.
			return ckFromUni(retval);
			}

		/// <summary>
		/// Converts characters from the current "from" charset to UTF-16.
		/// </summary>
		public byte[] ConvertToUtf16(byte[] mbData)
			{
			
			IntPtr retval = newCkByteData();
			IntPtr mbData_h = newCkByteData();
			IntPtr mbData_mem = ckFromBytes(mbData,mbData_h);

			// The output here is UTF-16 bytes, so its length in bytes is twice the number of
			// 16-bit code units; for example, three BMP characters give 6 bytes.
			CkCharsetU_ConvertToUtf16W(m_pObj,mbData_h,retval);
			if (mbData_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(mbData_mem); }
			disposeCkByteData(mbData_h);

			byte[] outBytes = ckToBytes(retval);
			disposeCkByteData(retval);
			return outBytes;
			}

		/// <summary>
		/// Converts a string to a base-10 (decimal) HTML entity-encoded string.
		/// </summary>
		public String EntityEncodeDec(String str)
			{
			
			IntPtr retval = CkCharsetU_entityEncodeDecW(m_pObj,str);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Converts a string to a base-16 (hexadecimal) HTML entity-encoded string.
		/// </summary>
		public String EntityEncodeHex(String str)
			{
			
			IntPtr retval = CkCharsetU_entityEncodeHexW(m_pObj,str);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Returns the charset name of the charset in an HTML byte stream.
		/// </summary>
		public String GetHtmlCharset(byte[] inData)
			{
			
			IntPtr inData_h = newCkByteData();
			IntPtr inData_mem = ckFromBytes(inData,inData_h);

			// The charset is read from the HTML bytes, and the input is released only after the
			// native scan has returned.
			IntPtr retval = CkCharsetU_getHtmlCharsetW(m_pObj,inData_h);
			if (inData_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(inData_mem); }
			disposeCkByteData(inData_h);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Returns the charset name of the charset in an HTML file.
		/// </summary>
		public String GetHtmlFileCharset(String htmlFilePath)
			{
			
			IntPtr retval = CkCharsetU_getHtmlFileCharsetW(m_pObj,htmlFilePath);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Decodes an HTML-entity encoded string.
		/// </summary>
		public String HtmlDecodeToStr(String inStr)
			{
			
			IntPtr retval = CkCharsetU_htmlDecodeToStrW(m_pObj,inStr);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Decodes HTML-entity encoded bytes.
		/// </summary>
		public byte[] HtmlEntityDecode(byte[] inHtml)
			{
			
			IntPtr retval = newCkByteData();
			IntPtr inHtml_h = newCkByteData();
			IntPtr inHtml_mem = ckFromBytes(inHtml,inHtml_h);

			// The decoded result comes back as bytes, and the input and output buffers are
			// released in the same order as ConvertData.
			CkCharsetU_HtmlEntityDecodeW(m_pObj,inHtml_h,retval);
			if (inHtml_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(inHtml_mem); }
			disposeCkByteData(inHtml_h);

			byte[] outBytes = ckToBytes(retval);
			disposeCkByteData(retval);
			return outBytes;
			}

		/// <summary>
		///  Decodes an HTML-entity encoded file. The decoded entities are written to an output file in a possibly different charset.
		/// </summary>
		public bool HtmlEntityDecodeFile(String inPath, String destPath)
			{
			
			int retval = CkCharsetU_HtmlEntityDecodeFileW(m_pObj,inPath,destPath);

			return (retval == 0) ? false : true;
			}

		/// <summary>
		/// Returns true if the component is unlocked.
		/// </summary>
		public bool IsUnlocked()
			{
			
			int retval = CkCharsetU_IsUnlockedW(m_pObj);

			return (retval == 0) ? false : true;
			}

		/// <summary>
		/// Lower cases a string.
		/// </summary>
		public String LowerCase(String inStr)
			{
			
			IntPtr retval = CkCharsetU_lowerCaseW(m_pObj,inStr);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Reads the bytes of a file.
		/// </summary>
		public byte[] ReadFile(String path)
			{
			
			IntPtr retval = newCkByteData();

			// The path is passed as a string, and only the output buffer needs disposing. A read
			// that fails still returns the array built from retval.
			CkCharsetU_ReadFileW(m_pObj,path,retval);

			byte[] outBytes = ckToBytes(retval);
			disposeCkByteData(retval);
			return outBytes;
			}

		/// <summary>
		/// Reads a file containing a string in any charset. The "charset" argument specifies the charset encoding of the file.
		/// </summary>
		public String ReadFileToString(String path, String charset)
			{
			
			// The charset argument tells the native side how to decode the file's bytes, and it is
			// independent of FromCharset.
			IntPtr retval = CkCharsetU_readFileToStringW(m_pObj,path,charset);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Saves the last error information to a file.
		/// </summary>
		public bool SaveLastError(String path)
			{
			
			int retval = CkCharsetU_SaveLastErrorW(m_pObj,path);

			return (retval == 0) ? false : true;
			}

		public void SetErrorBytes(byte[] data)
			{
			
			IntPtr data_h = newCkByteData();
			IntPtr data_mem = ckFromBytes(data,data_h);

			// The native setter copies or uses the data during the call, and the managed side
			// frees its input copy right after the call returns.
			CkCharsetU_SetErrorBytesW(m_pObj,data_h);
			if (data_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(data_mem); }
			disposeCkByteData(data_h);

			}

		public void SetErrorString(String str, String charset)
			{
			
			CkCharsetU_SetErrorStringW(m_pObj,str,charset);
			}

		/// <summary>
		/// Unlocks this component.
		/// </summary>
		public bool UnlockComponent(String unlockCode)
			{
			
			// A nonzero result means the unlock succeeded, and IsUnlocked reports that state
			// afterwards.
			int retval = CkCharsetU_UnlockComponentW(m_pObj,unlockCode);

			return (retval == 0) ? false : true;
			}

		/// <summary>
		/// Upper cases a string.
		/// </summary>
		public String UpperCase(String inStr)
			{
			
			IntPtr retval = CkCharsetU_upperCaseW(m_pObj,inStr);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Decodes a URL-encoded string.
		/// </summary>
		public String UrlDecodeStr(String inStr)
			{
			
			IntPtr retval = CkCharsetU_urlDecodeStrW(m_pObj,inStr);

			return ckFromUni(retval);
			}

		/// <summary>
		/// Verifies that a sequence of bytes is valid in a particular char encoding.
		/// </summary>
		public bool VerifyData(String charset, byte[] inData)
			{
			
			IntPtr inData_h = newCkByteData();
			IntPtr inData_mem = ckFromBytes(inData,inData_h);

			// The verification result is captured before the input buffer is freed, and a nonzero
			// value maps to true.
			int retval = CkCharsetU_VerifyDataW(m_pObj,charset,inData_h);
			if (inData_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(inData_mem); }
			disposeCkByteData(inData_h);

			return (retval == 0) ? false : true;
			}

		/// <summary>
		/// Verifies that file data is valid in a particular char encoding.
		/// </summary>
		public bool VerifyFile(String charset, String path)
			{
			
			int retval = CkCharsetU_VerifyFileW(m_pObj,charset,path);

			return (retval == 0) ? false : true;
			}

		/// <summary>
		/// Writes bytes to a file.
		/// </summary>
		public bool WriteFile(String path, byte[] byteData)
			{
			
			IntPtr byteData_h = newCkByteData();
			IntPtr byteData_mem = ckFromBytes(byteData,byteData_h);

			// The write result is taken before the input memory is released, so freeing never
			// affects the returned value.
			int retval = CkCharsetU_WriteFileW(m_pObj,path,byteData_h);
			if (byteData_mem != IntPtr.Zero)
			    { Marshal.FreeHGlobal(byteData_mem); }
			disposeCkByteData(byteData_h);

			return (retval == 0) ? false : true;
			}

		/// <summary>
		///  Writes a string to a file in the charset given by the "charset" argument.
		/// </summary>
		public bool WriteStringToFile(String textData, String path, String charset)
			{
			
			// The charset argument sets the encoding used for the bytes written, and it is
			// independent of ToCharset.
			int retval = CkCharsetU_WriteStringToFileW(m_pObj,textData,path,charset);

			return (retval == 0) ? false : true;
			}


		}
	}
