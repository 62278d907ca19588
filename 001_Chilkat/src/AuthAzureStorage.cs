using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Creates a Shared Key or Shared Key Lite Authorization for Azure Storage REST API calls.
	/// </summary>
    public class AuthAzureStorage : CkObject
        {
	    	/// <summary>
	    	/// Handle to the native object. It is zeroed on disposal, so later property access
	    	/// passes a zero handle to the native library.
	    	/// </summary>
	    	private IntPtr m_pObj;

	    	/// <summary>
	    	/// All imports bind by name to the same native library. Strings are marshalled as
	    	/// UTF-16 pointers.
	    	/// </summary>
	    	[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_CreateW();
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureStorageU_DisposeW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_accessKeyW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureStorageU_putAccessKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_accountW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureStorageU_putAccountW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_debugLogFilePathW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureStorageU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_lastErrorHtmlW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_lastErrorTextW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_lastErrorXmlW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern int CkAuthAzureStorageU_getLastMethodSuccessW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureStorageU_putLastMethodSuccessW(IntPtr pObj, int newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_schemeW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureStorageU_putSchemeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_serviceW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureStorageU_putServiceW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern int CkAuthAzureStorageU_getVerboseLoggingW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureStorageU_putVerboseLoggingW(IntPtr pObj, int newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_versionW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern IntPtr CkAuthAzureStorageU_xMsVersionW(IntPtr pObj);
			[DllImport(ChilkatConst.DllPath)]
				static extern void CkAuthAzureStorageU_putXMsVersionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
			[DllImport(ChilkatConst.DllPath)]
				static extern int CkAuthAzureStorageU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);


			/// <summary>
			/// Guards disposal so the native object is released exactly once, whether disposal is
			/// explicit or comes from the finalizer.
			/// </summary>
			bool m_needDisposal = false;
		public AuthAzureStorage()
			{
			m_pObj = CkAuthAzureStorageU_CreateW();
			m_needDisposal = true;
			}
			
		/// <summary>
		/// Adopts an existing native handle and takes ownership of it. Disposing this wrapper
		/// releases the handle, so the caller must not release it as well.
		/// </summary>
		public AuthAzureStorage(System.IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
			}

		/// <summary>
		/// The flag is cleared and the field zeroed before the native release call, so repeated
		/// calls do nothing after the first.
		/// </summary>
		protected override void disposeUnmanaged()
			{
			if (m_needDisposal) {
				m_needDisposal = false;
				System.IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkAuthAzureStorageU_DisposeW(tmp);
				}
			}

		/// <summary>
		/// Finalizer fallback for wrappers that are never disposed. It runs on the finalizer
		/// thread.
		/// </summary>
		~AuthAzureStorage()
			{
			disposeUnmanaged();
			}

		/// <summary>
		/// For internal use. Do not use.
		/// </summary>
		public System.IntPtr getImpl()
			{
			// Exposes the handle without transferring ownership. It is valid only while this
			// wrapper is alive and undisposed.
			return m_pObj;
			}


		/// <summary>
		/// The 512-bit base64 shared access key used to sign the Authorization.
		/// </summary>
		public String AccessKey {
			// Every property read crosses into native code and copies the returned UTF-16 string
			// into a managed string.
			get { return ckFromUni(CkAuthAzureStorageU_accessKeyW(m_pObj)); }
			set { CkAuthAzureStorageU_putAccessKeyW(m_pObj, value); }
			}


		/// <summary>
		/// The account. If the domain of the endpoint is specified by "account.blob.core.windows.net", then
		/// the account is the first part.
		/// </summary>
		public String Account {
			get { return ckFromUni(CkAuthAzureStorageU_accountW(m_pObj)); }
			set { CkAuthAzureStorageU_putAccountW(m_pObj, value); }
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
			get { return ckFromUni(CkAuthAzureStorageU_debugLogFilePathW(m_pObj)); }
			set { CkAuthAzureStorageU_putDebugLogFilePathW(m_pObj, value); }
			}


		/// <summary>
		/// Conditional. When LastMethodSuccess = false, contains the HTML content that may provide additional information
		/// about the failure.
		/// </summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkAuthAzureStorageU_lastErrorHtmlW(m_pObj)); }
			}


		/// <summary>
		/// Conditional. When LastMethodSuccess = false, contains the plain-text content that may provide additional information
		/// about the failure.
		/// </summary>
		public String LastErrorText {
			get { return ckFromUni(CkAuthAzureStorageU_lastErrorTextW(m_pObj)); }
			}


		/// <summary>
		/// Conditional. When LastMethodSuccess = false, contains the XML content that may provide additional information
		/// about the failure.
		/// </summary>
		public String LastErrorXml {
			get { return ckFromUni(CkAuthAzureStorageU_lastErrorXmlW(m_pObj)); }
			}


		/// <summary>
		/// A boolean property that indicates the success or failure of the most recently called method. If false,
		/// then the LastErrorText property will have more information.
		/// </summary>
		public bool LastMethodSuccess {
			// Native booleans are ints: zero is false and any other value is true. Setting true
			// writes 1.
			get { return CkAuthAzureStorageU_getLastMethodSuccessW(m_pObj) == 0 ? false : true; }
			set { CkAuthAzureStorageU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
			}


		/// <summary>
		/// Either "SharedKey" or "SharedKeyLite" depending on the type of Authorization desired.
		/// </summary>
		public String Scheme {
			// The value is passed through as given, with no check that it is one of the two
			// documented schemes.
			get { return ckFromUni(CkAuthAzureStorageU_schemeW(m_pObj)); }
			set { CkAuthAzureStorageU_putSchemeW(m_pObj, value); }
			}


		/// <summary>
		/// The service, such as "blob", "file", "table", or "queue".
		/// </summary>
		public String Service {
			// The value is passed through unvalidated to the native object.
			get { return ckFromUni(CkAuthAzureStorageU_serviceW(m_pObj)); }
			set { CkAuthAzureStorageU_putServiceW(m_pObj, value); }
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
			get { return CkAuthAzureStorageU_getVerboseLoggingW(m_pObj) == 0 ? false : true; }
			set { CkAuthAzureStorageU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
			}


		/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public String Version {
			get { return ckFromUni(CkAuthAzureStorageU_versionW(m_pObj)); }
			}


		/// <summary>
		/// Such as "2016-05-31"
		/// </summary>
		public String XMsVersion {
			// The value is passed to native code unchanged, with no date-format check on the
			// managed side.
			get { return ckFromUni(CkAuthAzureStorageU_xMsVersionW(m_pObj)); }
			set { CkAuthAzureStorageU_putXMsVersionW(m_pObj, value); }
			}


		/// <summary>
		/// Saves the "last error" information to an XML file for troubleshooting.
		/// </summary>
		public bool SaveLastError(String path)
			{
			// A zero return from native code means the save failed. Any other value means it
			// succeeded.
			int retval = CkAuthAzureStorageU_SaveLastErrorW(m_pObj, path);
			return (retval == 0) ? false : true;
			}

	}
}
