using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// CLASS: HtmlToXml
	/// </summary>
	public class HtmlToXml : CkObject  {
#pragma warning disable 1591

		private IntPtr m_pObj;
		
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_CreateW();

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_DisposeW(IntPtr handle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_debugLogFilePathW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_getDropCustomTagsW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_putDropCustomTagsW(IntPtr objHandle, Int32 value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_htmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_putHtmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_lastErrorHtmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_lastErrorTextW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_lastErrorXmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_putLastMethodSuccessW(IntPtr objHandle, Int32 value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_getNbspW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_putNbspW(IntPtr objHandle, Int32 value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_putVerboseLoggingW(IntPtr objHandle, Int32 value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_versionW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_xmlCharsetW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_putXmlCharsetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_ConvertFileW(IntPtr objHandle, string inHtmlPath, string destXmlPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_DropTagTypeW(IntPtr objHandle, string tagName);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_DropTextFormattingTagsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_IsUnlockedW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_ReadFileW(IntPtr objHandle, string path, IntPtr outBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_readFileToStringW(IntPtr objHandle, string filename, string srcCharset);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_SaveLastErrorW(IntPtr objHandle, string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_SetHtmlBdW(IntPtr objHandle, IntPtr bd);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_SetHtmlBytesW(IntPtr objHandle, IntPtr inData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_SetHtmlFromFileW(IntPtr objHandle, string filename);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHtmlToXmlU_toXmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_ToXmlSbW(IntPtr objHandle, IntPtr sb);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_UndropTagTypeW(IntPtr objHandle, string tagName);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkHtmlToXmlU_UndropTextFormattingTagsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_UnlockComponentW(IntPtr objHandle, string unlockCode);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_WriteFileW(IntPtr objHandle, string path, IntPtr fileData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern Int32 CkHtmlToXmlU_WriteStringToFileW(IntPtr objHandle, string stringToWrite, string filename, string charset);

		private bool m_needDisposal = false;

		/// <summary>
		/// Automatically initializes a new instance of the <c>HtmlToXml</c> type.
		/// </summary>
		public HtmlToXml() : base()
		{
			m_pObj = CkHtmlToXmlU_CreateW();
			m_needDisposal = true;
		}

        /// <summary>
        /// Automatically initializes a new instance of the <c>HtmlToXml</c> type.
        /// </summary>
        public HtmlToXml(IntPtr pObj) : base()
            {
            m_pObj = pObj;
            // This constructor takes ownership of the passed handle and frees it on dispose or
            // finalization. The caller must not free it as well, and must not wrap the same handle
            // in a second instance.
            m_needDisposal = true;
        }

		/// <summary>
		/// Called by the instance owner to make sure all memory and system resources are freed.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// Runs once per instance: the flag is cleared before the native free, so a later call
			// from the finalizer or an explicit dispose skips the block and the handle is never
			// freed twice.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				// The field is zeroed before the native free, so any later call on this instance
				// passes a zero handle instead of one that points at freed memory.
				m_pObj = IntPtr.Zero;
				CkHtmlToXmlU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer is a fallback only. If the owner never disposes the instance, the native
		/// object lives until the garbage collector runs this.
		/// </summary>
		~HtmlToXml()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Obtains the internal IntPtr handle to the native C/C++ Chilkat implementation object.
		/// Normal users have no use for calling this method.   Internal developers will use it.
		/// </summary>
		public IntPtr getImpl() 
		{
			// This returns the handle without transferring ownership, and it is zero once this
			// instance has been disposed. It must not be used after disposal or freed by the
			// caller.
			return this.m_pObj;
		}

		/// <summary>
		/// Specifies the full path to the file to be logged to when VerboseLogging = true.
		/// </summary>
		public string DebugLogFilePath {
			get {
				IntPtr p = CkHtmlToXmlU_debugLogFilePathW(m_pObj);
				// The native string pointer is converted to a managed string right away. The
				// wrapper keeps no native pointer between calls.
				return ckFromUni(p);
			}
			set {
				CkHtmlToXmlU_putDebugLogFilePathW(m_pObj, value);
			}
		}

		/// <summary>
		/// When true, any custom HTML tags are removed from the content. (A custom HTML tag is a tag
		/// type that is not normally used for HTML.
		/// </summary>
		public bool DropCustomTags {
			get {
				
				Int32 value = CkHtmlToXmlU_getDropCustomTagsW(m_pObj);
				if (value != 0)
					return true;
				else
					return false;
			}
			set {
				
				// Booleans cross the native boundary as Int32: true is sent as 1 and false as 0.
				// On reads, any non-zero value counts as true.
				CkHtmlToXmlU_putDropCustomTagsW(m_pObj, value ? (Int32)1 : (Int32)0);
			}
		}

		/// <summary>
		/// The HTML to be converted to XML (in UTF-16 strings)
		/// </summary>
		public string Html {
			get {
				IntPtr p = CkHtmlToXmlU_htmlW(m_pObj);
				return ckFromUni(p);
			}
			set {
				CkHtmlToXmlU_putHtmlW(m_pObj, value);
			}
		}

		/// <summary>
		/// Provides access to the LastErrorHtml property, which indicates the last error encountered
		/// while converting.
		/// </summary>
		public string LastErrorHtml {
			get {
				IntPtr p = CkHtmlToXmlU_lastErrorHtmlW(m_pObj);
				return ckFromUni(p);

			}
		}

		/// <summary>
		/// Provides access to the LastErrorText property, which indicates the last error encountered
		/// while converting.
		/// </summary>
		public string LastErrorText {
			get {
				IntPtr p = CkHtmlToXmlU_lastErrorTextW(m_pObj);
				return ckFromUni(p);

			}
		}

		/// <summary>
		/// Provides access to the LastErrorXml property, which indicates the last error encountered
		/// while converting.
		/// </summary>
		public string LastErrorXml {
			get {
				IntPtr p = CkHtmlToXmlU_lastErrorXmlW(m_pObj);
				return ckFromUni(p);

			}
		}

		/// <summary>
		/// Indicates if the last conversion succeeded or failed.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				
				Int32 value = CkHtmlToXmlU_getLastMethodSuccessW(m_pObj);
				if (value != 0)
					return true;
				else
					return false;
			}
			set {
				
				// The flag is writable, so callers can reset it before a call and read it
				// afterwards. Methods that return strings report failure only through this flag.
				CkHtmlToXmlU_putLastMethodSuccessW(m_pObj, value ? (Int32)1 : (Int32)0);
			}
		}

		/// <summary>
		/// Specifies how HTML_NBSP (the non-breaking space) is output in the resulting XML.
		/// </summary>
		public Int32 Nbsp {
			get {
				// The value is passed through unchanged with no range check here. Which integers
				// are accepted is up to the native side.
				return CkHtmlToXmlU_getNbspW(m_pObj);
			}
			set {
				CkHtmlToXmlU_putNbspW(m_pObj, value);
			}
		}

		/// <summary>
		/// If set to true, then detailed information about each step of processing is
		/// wrote to a log file. This may be useful in debugging certain problems, but it will result in a
		/// longer running time.
		/// </summary>
		public bool VerboseLogging {
			get {
				
				Int32 value = CkHtmlToXmlU_getVerboseLoggingW(m_pObj);
				if (value != 0)
					return true;
				else
					return false;
			}
			set {
				
				CkHtmlToXmlU_putVerboseLoggingW(m_pObj, value ? (Int32)1 : (Int32)0);
			}
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get {
				IntPtr p = CkHtmlToXmlU_versionW(m_pObj);
				return ckFromUni(p);

			}
		}

		/// <summary>
		/// The charset used in the output XML. ("utf-8", "Windows-1252", etc.)
		/// </summary>
		public string XmlCharset {
			get {
				IntPtr p = CkHtmlToXmlU_xmlCharsetW(m_pObj);
				return ckFromUni(p);
			}
			set {
				CkHtmlToXmlU_putXmlCharsetW(m_pObj, value);
			}
		}

		/// <summary>
		/// Converts the HTML in inHtmlPath to XML and writes the output to destXmlPath.
		/// </summary>
		public bool ConvertFile(string inHtmlPath, string destXmlPath)
		{
			Int32 retval = CkHtmlToXmlU_ConvertFileW(m_pObj, inHtmlPath, destXmlPath);
			// A native result of zero maps to false and any other value maps to true. The same
			// rule is used by every boolean-returning method in this class.
			if (retval == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Drops all the tags of a certain type.
		/// </summary>
		public void DropTagType(string tagName)
		{
			CkHtmlToXmlU_DropTagTypeW(m_pObj, tagName);

		}

		/// <summary>
		/// Drops all of the text-formatting tags: FONT, B, I, EM, UNDERLINE, U, STRIKE, STRONG, and BIG.
		/// </summary>
		public void DropTextFormattingTags()
		{
			CkHtmlToXmlU_DropTextFormattingTagsW(m_pObj);

		}

		/// <summary>
		/// Return true if the component is already unlocked.
		/// </summary>
		public bool IsUnlocked()
		{
			Int32 retval = CkHtmlToXmlU_IsUnlockedW(m_pObj);
			if (retval == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Reads a file from disk into memory.
		/// </summary>
		public byte[] ReadFile(string path)
		{
			// The native side fills a byte-data object created here. Its contents are copied into
			// a managed array before the object is disposed, so the returned array does not depend
			// on native memory.
			IntPtr outBytes = newCkByteData();
			// The native result code is ignored. On failure, whatever the byte-data object holds
			// is returned, and LastMethodSuccess reports the outcome.
			CkHtmlToXmlU_ReadFileW(m_pObj, path, outBytes);
			byte[] returnVal = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnVal;
		}

		/// <summary>
		/// Reads the contents of an entire file directly into a string. The charset
		/// can be specified using the srcCharset argument.
		/// </summary>
		public string ReadFileToString(string filename, string srcCharset)
		{
			IntPtr p = CkHtmlToXmlU_readFileToStringW(m_pObj, filename, srcCharset);
			return ckFromUni(p);

		}

		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			Int32 retval = CkHtmlToXmlU_SaveLastErrorW(m_pObj, path);
			if (retval == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Sets the HTML to convert from a BinData object.
		/// </summary>
		public bool SetHtmlBd(Chilkat.BinData bd)
		{
			// A null argument is passed through as a zero handle, and the native call decides the
			// outcome. No exception is raised here, so check the return value.
			Int32 retval = CkHtmlToXmlU_SetHtmlBdW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl());
			if (retval == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Sets the HTML to be converted to XML directly from a buffer containing the HTML.
		/// </summary>
		public void SetHtmlBytes(byte[] inData)
		{
			IntPtr objHandle2 = newCkByteData();
			IntPtr buf2 = ckFromBytes(inData, objHandle2);
			// The native call gets the byte-data handle, not the raw buffer. The buffer from
			// ckFromBytes stays allocated until the call returns and is freed only afterwards.
			// Reversing that order would hand freed memory to the native side.
			CkHtmlToXmlU_SetHtmlBytesW(m_pObj, objHandle2);
			// A zero buffer pointer means nothing was allocated, so there is nothing to free. The
			// byte-data handle is still disposed in either case.
			if (buf2 != IntPtr.Zero) {
				Marshal.FreeHGlobal(buf2);
			}
			disposeCkByteData(objHandle2);
		}

		/// <summary>
		/// Loads the HTML to be converted to XML.
		/// </summary>
		public bool SetHtmlFromFile(string filename)
		{
			Int32 retval = CkHtmlToXmlU_SetHtmlFromFileW(m_pObj, filename);
			if (retval == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Returns the XML as a string. Uses the charset specified by the XmlCharset property.
		/// </summary>
		public string ToXml()
		{
			IntPtr p = CkHtmlToXmlU_toXmlW(m_pObj);
			// A string result carries no separate failure code. After calling this, check
			// LastMethodSuccess to tell an empty result from a failure.
			return ckFromUni(p);

		}

		/// <summary>
		/// Converts the HTML to XML and appends the XML to sb.
		/// </summary>
		public bool ToXmlSb(Chilkat.StringBuilder sb)
		{
			// A null builder becomes a zero handle. The result is appended to the builder, not
			// written over it, so existing content in sb is kept.
			Int32 retval = CkHtmlToXmlU_ToXmlSbW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
			if (retval == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Removes a tag type from the list of tags that will be automatically dropped during conversion.
		/// </summary>
		public void UndropTagType(string tagName)
		{
			CkHtmlToXmlU_UndropTagTypeW(m_pObj, tagName);

		}

		/// <summary>
		/// Undrops the text-formatting tags (FONT, B, I, EM, UNDERLINE, U, STRIKE, STRONG and BIG) if they were previously
		/// dropped.
		/// </summary>
		public void UndropTextFormattingTags()
		{
			CkHtmlToXmlU_UndropTextFormattingTagsW(m_pObj);

		}

		/// <summary>
		/// Unlocks the component.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			Int32 retval = CkHtmlToXmlU_UnlockComponentW(m_pObj, unlockCode);
			if (retval == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Writes a file to disk with the given data.
		/// </summary>
		public bool WriteFile(string path, byte[] fileData)
		{
			IntPtr fileData2 = newCkByteData();
			// The same pattern as SetHtmlBytes: the global buffer must stay alive across the
			// native write, then the buffer and the byte-data handle are released before the
			// result is examined.
			IntPtr fileData2_buf = ckFromBytes(fileData, fileData2);
			Int32 retval = CkHtmlToXmlU_WriteFileW(m_pObj, path, fileData2);
			if (fileData2_buf != IntPtr.Zero) {
				Marshal.FreeHGlobal(fileData2_buf);
			}
			disposeCkByteData(fileData2);
			// The result is read only after the native buffers are released, so cleanup runs
			// whether the write succeeded or failed.
			if (retval == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Writes a string to a file using the specified charset.
		/// </summary>
		public bool WriteStringToFile(string stringToWrite, string filename, string charset)
		{
			Int32 retval = CkHtmlToXmlU_WriteStringToFileW(m_pObj, stringToWrite, filename, charset);
			if (retval == 0)
				return false;
			return true;
		}

	}
}
