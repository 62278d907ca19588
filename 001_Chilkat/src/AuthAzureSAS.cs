using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Create an Azure Shared Access Signature (SAS)
	/// </summary>
    public class AuthAzureSAS : CkObject
        {
	    	/// <summary>
	    	/// Handle to the native object. It is set to zero on disposal, so any call made after
	    	/// disposal passes a zero handle to the native library.
	    	/// </summary>
	    	private IntPtr m_pObj;

	    	/// <summary>
	    	/// Every entry point is bound to the same native library by name. The W suffix and the
	    	/// LPWStr parameters mean strings travel as UTF-16.
	    	/// </summary>
	    	[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureSASU_CreateW();
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureSASU_DisposeW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureSASU_accessKeyW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureSASU_putAccessKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureSASU_debugLogFilePathW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureSASU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureSASU_lastErrorHtmlW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureSASU_lastErrorTextW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureSASU_lastErrorXmlW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern int CkAuthAzureSASU_getLastMethodSuccessW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureSASU_putLastMethodSuccessW(IntPtr pObj, int newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureSASU_stringToSignW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureSASU_putStringToSignW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern int CkAuthAzureSASU_getVerboseLoggingW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureSASU_putVerboseLoggingW(IntPtr pObj, int newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureSASU_versionW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureSASU_ClearW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureSASU_generateTokenW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern int CkAuthAzureSASU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
			[DllImport(ChilkatConst.DllPath)]
				static extern int CkAuthAzureSASU_SetNonTokenParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String name, [MarshalAs(UnmanagedType.LPWStr)] String value);
			[DllImport(ChilkatConst.DllPath)]
				static extern int CkAuthAzureSASU_SetTokenParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String name, [MarshalAs(UnmanagedType.LPWStr)] String authParamName, [MarshalAs(UnmanagedType.LPWStr)] String value);


			/// <summary>
			/// Guards disposal so the native object is released once, whether disposal is explicit
			/// or comes from the finalizer.
			/// </summary>
			bool m_needDisposal = false;
		public AuthAzureSAS()
			{
			m_pObj = CkAuthAzureSASU_CreateW();
			m_needDisposal = true;
			}
			
		/// <summary>
		/// Wraps an existing native handle and takes ownership of it: disposing this wrapper
		/// releases the handle. The caller must not release it separately.
		/// </summary>
		public AuthAzureSAS(System.IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
			}

		/// <summary>
		/// The flag is cleared and the field zeroed before the native release call, so a second
		/// call, including one from the finalizer, does nothing.
		/// </summary>
		protected override void disposeUnmanaged()
			{
			if (m_needDisposal) {
				m_needDisposal = false;
				System.IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkAuthAzureSASU_DisposeW(tmp);
				}
			}

		/// <summary>
		/// Finalizer backstop for the native object when the wrapper is never disposed. Disposal
		/// here runs on the finalizer thread.
		/// </summary>
		~AuthAzureSAS()
			{
			disposeUnmanaged();
			}

		/// <summary>
		/// For internal use. Do not use.
		/// </summary>
		public System.IntPtr getImpl()
			{
			// Returns the raw handle without transferring ownership. The handle becomes invalid
			// once this wrapper is disposed.
			return m_pObj;
			}


		/// <summary>
		/// The 512-bit base64 SAS key used to sign the access signature.
		/// </summary>
		public String AccessKey {
			// Each read crosses into native code and converts the returned UTF-16 pointer into a
			// new managed string.
			get { return ckFromUni(CkAuthAzureSASU_accessKeyW(m_pObj)); }
			set { CkAuthAzureSASU_putAccessKeyW(m_pObj, value); }
			}


		/// <summary>
		/// When this property is set (to a non-empty string), it specifies a pathname to be created as the method is executing.
		///
		/// As the component runs, it will append information about its execution to this file. Do not set this property when
		/// debugging/troubleshooting is not necessary, as doing so could cause a negative performance impact. Examples of when this property
		/// should be set include:
		///
		/// (1) Before calling a method that is crashing
		///
		/// (2) Before calling a method that is behaving in an unexpected manner.
		///
		/// (3) At the request of Chilkat support.
		///
		/// </summary>
		public String DebugLogFilePath {
			get { return ckFromUni(CkAuthAzureSASU_debugLogFilePathW(m_pObj)); }
			set { CkAuthAzureSASU_putDebugLogFilePathW(m_pObj, value); }
			}


		/// <summary>
		/// Conditional. When LastMethodSuccess = false, contains the HTML content that may provide additional information
		/// about the failure.
		/// </summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkAuthAzureSASU_lastErrorHtmlW(m_pObj)); }
			}


		/// <summary>
		/// Conditional. When LastMethodSuccess = false, contains the plain-text content that may provide additional information
		/// about the failure.
		/// </summary>
		public String LastErrorText {
			get { return ckFromUni(CkAuthAzureSASU_lastErrorTextW(m_pObj)); }
			}


		/// <summary>
		/// Conditional. When LastMethodSuccess = false, contains the XML content that may provide additional information
		/// about the failure.
		/// </summary>
		public String LastErrorXml {
			get { return ckFromUni(CkAuthAzureSASU_lastErrorXmlW(m_pObj)); }
			}


		/// <summary>
		/// A boolean property that indicates the success or failure of the most recently called method. If false,
		/// then the LastErrorText property will have more information.
		/// </summary>
		public bool LastMethodSuccess {
			// The native side reports booleans as int. Any nonzero value counts as true, and true
			// is written back as 1.
			get { return CkAuthAzureSASU_getLastMethodSuccessW(m_pObj) == 0 ? false : true; }
			set { CkAuthAzureSASU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
			}


		/// <summary>
		/// The StringToSign may be explicitly set to create an ad-hoc SAS.
		/// </summary>
		public String StringToSign {
			get { return ckFromUni(CkAuthAzureSASU_stringToSignW(m_pObj)); }
			set { CkAuthAzureSASU_putStringToSignW(m_pObj, value); }
			}


		/// <summary>
		/// Determines if method call debug logs are generated. The default value is FALSE.
		/// When this property is TRUE, each object method call appends to
		/// a file in the logs subdirectory of the directory where your application
		/// executable is running. 
		/// Each log filename is an integer value followed by ".log". 
		/// (The integer valie rolls over at 1 billion.)
		/// </summary>
		public bool VerboseLogging {
			// Uses the same int-to-bool mapping as LastMethodSuccess: nonzero reads as true.
			get { return CkAuthAzureSASU_getVerboseLoggingW(m_pObj) == 0 ? false : true; }
			set { CkAuthAzureSASU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
			}


		/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public String Version {
			get { return ckFromUni(CkAuthAzureSASU_versionW(m_pObj)); }
			}


		/// <summary>
		/// Resets all properties and sets internal buffers to empty.
		/// Useful for cleaning up sensitive data so that it does not remain in
		/// memory.
		/// </summary>
		public void Clear()
			{
			CkAuthAzureSASU_ClearW(m_pObj);
			}


		/// <summary>
		/// Generates a SAS for the Azure Storage service.
		/// </summary>
		public String GenerateToken()
			{
			// The token comes back as a native string pointer and is converted through ckFromUni.
			// Failure is reported through LastMethodSuccess and LastErrorText, not by an
			// exception.
			IntPtr ptr = CkAuthAzureSASU_generateTokenW(m_pObj);
			String result = ckFromUni(ptr);
			return result;
			}


		/// <summary>
		/// Saves the "last error" information to an XML file for troubleshooting.
		/// </summary>
		public bool SaveLastError(String path)
			{
			// A zero return from native code means failure. Any other value means the file was
			// saved.
			int retval = CkAuthAzureSASU_SaveLastErrorW(m_pObj, path);
			return (retval == 0) ? false : true;
			}


		/// <summary>
		/// Adds or updates a non-token query parameter that is not part of the SAS token. For example, svc.azure.com/path?name=value
		/// </summary>
		public bool SetNonTokenParam(String name, String value)
			{
			// Nonzero means success. These parameters go into the query string but are not part of
			// the signed token.
			int retval = CkAuthAzureSASU_SetNonTokenParamW(m_pObj, name, value);
			return (retval == 0) ? false : true;
			}


		/// <summary>
		/// Adds or updates a query parameter that is part of the SAS token. For example, svc.azure.com/path?sig=Base64_encoded_hash
		/// </summary>
		public bool SetTokenParam(String name, String authParamName, String value)
			{
			// name and authParamName are passed through as two separate strings, so the token
			// parameter can carry an authorization name distinct from its query name. Nonzero
			// means success.
			int retval = CkAuthAzureSASU_SetTokenParamW(m_pObj, name, authParamName, value);
			return (retval == 0) ? false : true;
			}

	}
}
