namespace Chilkat {

using System;
using System.Runtime.InteropServices;

	/// <summary>
	/// Wraps the native global object. Its methods and properties control and monitor
	/// settings that apply to all objects instantiated.
	/// </summary>
	public class Global : Chilkat.CkObject
	{
		// Pointer to the native implementation object.
		private System.IntPtr m_pObj;

		/// <summary>
		/// All imports bind to the same native library by name, so that library must be loadable at
		/// run time or the first call throws DllNotFoundException.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_CreateW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkGlobalU_CreateW(
		
		);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_DisposeW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_DisposeW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getAnsiCodePageW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getAnsiCodePageW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putAnsiCodePageW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putAnsiCodePageW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkGlobalU_debugLogFilePathW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putDebugLogFilePathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getDefaultNtlmVersionW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getDefaultNtlmVersionW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putDefaultNtlmVersionW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putDefaultNtlmVersionW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getDefaultUtf8W", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getDefaultUtf8W(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putDefaultUtf8W", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putDefaultUtf8W(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getDnsTimeToLiveW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getDnsTimeToLiveW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putDnsTimeToLiveW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putDnsTimeToLiveW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getEnableDnsCachingW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getEnableDnsCachingW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putEnableDnsCachingW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putEnableDnsCachingW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkGlobalU_lastErrorHtmlW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_lastErrorTextW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkGlobalU_lastErrorTextW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkGlobalU_lastErrorXmlW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getLastMethodSuccessW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getMaxThreadsW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getMaxThreadsW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putMaxThreadsW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putMaxThreadsW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getPreferIpv6W", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getPreferIpv6W(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putPreferIpv6W", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putPreferIpv6W(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_threadPoolLogPathW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkGlobalU_threadPoolLogPathW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putThreadPoolLogPathW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putThreadPoolLogPathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getUnlockStatusW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getUnlockStatusW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getUsePkcsConstructedEncodingW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getUsePkcsConstructedEncodingW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putUsePkcsConstructedEncodingW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putUsePkcsConstructedEncodingW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getVerboseLoggingW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putVerboseLoggingW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_getVerboseTlsW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_getVerboseTlsW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_putVerboseTlsW", CharSet=CharSet.Unicode)]
		private static extern void CkGlobalU_putVerboseTlsW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_versionW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkGlobalU_versionW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_DnsClearCacheW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_DnsClearCacheW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_FinalizeThreadPoolW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_FinalizeThreadPoolW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_SaveLastErrorW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_ThreadPoolLogLineW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_ThreadPoolLogLineW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkGlobalU_UnlockBundleW", CharSet=CharSet.Unicode)]
		private static extern int CkGlobalU_UnlockBundleW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string bundleUnlockCode);


		/// <summary>
		/// True while this wrapper owns a native object that has not yet been freed; it guards
		/// against freeing the same object twice.
		/// </summary>
		private bool m_needDisposal = false;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public Global() : base()
		{
			// A zero return from the native create is not checked here, and every later call
			// passes that pointer straight through.
			m_pObj = CkGlobalU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native object instead of creating one; no check is made that the
		/// pointer is non-zero or points to a global object.
		/// </summary>
		public Global(System.IntPtr p)
		{
			m_pObj = p;
			// Taking a pointer marks it as owned, so this wrapper frees it on dispose or
			// finalization; a pointer still owned elsewhere would be freed twice.
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) 
			{
				m_needDisposal = false;
				// The flag is cleared and the field zeroed before the native free, so a second
				// call (explicit dispose then finalizer) skips the free and later calls pass a
				// null pointer instead of a freed one.
				System.IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				// The native object is freed through a local copy; after this line no member of
				// this wrapper refers to it.
				CkGlobalU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Runs only if disposal did not already happen, because disposeUnmanaged clears the flag
		/// on its first call.
		/// </summary>
		~Global()
		{
			disposeUnmanaged();
		}


		/// <summary>
		/// Returns the pointer to the native implementation object.
		/// </summary>
		public System.IntPtr getImpl()
		{
			// The returned pointer stays owned by this wrapper and becomes invalid once it is
			// disposed, so callers must not keep it past that point.
			return m_pObj;
		}


		/// <summary>
		/// Controls the default ANSI code page.
		/// </summary>
		public int AnsiCodePage
		{
			get { return CkGlobalU_getAnsiCodePageW(m_pObj); }
			set { CkGlobalU_putAnsiCodePageW(m_pObj, value); }
		}


		/// <summary>
		/// Specifies the pathname of a debug log file.
		/// </summary>
		public string DebugLogFilePath
		{
			// Native string results come back as a pointer and are converted by ckFromUni; the
			// wrapper does not free that pointer.
			get { return ckFromUni(CkGlobalU_debugLogFilePathW(m_pObj)); }
			// Strings are passed as UTF-16 LPWStr, matching the CharSet.Unicode entry points.
			set { CkGlobalU_putDebugLogFilePathW(m_pObj,value); }
		}


		/// <summary>
		/// The default NTLM version.
		/// </summary>
		public int DefaultNtlmVersion
		{
			get { return CkGlobalU_getDefaultNtlmVersionW(m_pObj); }
			set { CkGlobalU_putDefaultNtlmVersionW(m_pObj, value); }
		}


		/// <summary>
		/// When true, string input is assumed to be Utf-8 encoded rather than ANSI encoded.
		/// </summary>
		public bool DefaultUtf8
		{
			// The native side reports booleans as int: any non-zero value reads as true, and
			// setters always send exactly 1 or 0.
			get { return CkGlobalU_getDefaultUtf8W(m_pObj) == 0 ? false : true; }
			set { CkGlobalU_putDefaultUtf8W(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Controls the time-to-live of the global DNS cache.
		/// </summary>
		public int DnsTimeToLive
		{
			get { return CkGlobalU_getDnsTimeToLiveW(m_pObj); }
			set { CkGlobalU_putDnsTimeToLiveW(m_pObj, value); }
		}


		/// <summary>
		/// Controls the caching of DNS lookups.
		/// </summary>
		public bool EnableDnsCaching
		{
			get { return CkGlobalU_getEnableDnsCachingW(m_pObj) == 0 ? false : true; }
			set { CkGlobalU_putEnableDnsCachingW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Provides the last error in HTML format.
		/// </summary>
		public string LastErrorHtml
		{
			get { return ckFromUni(CkGlobalU_lastErrorHtmlW(m_pObj)); }
		}


		/// <summary>
		/// Provides the last error in plain text format.
		/// </summary>
		public string LastErrorText
		{
			get { return ckFromUni(CkGlobalU_lastErrorTextW(m_pObj)); }
		}


		/// <summary>
		/// Provides the last error in XML format.
		/// </summary>
		public string LastErrorXml
		{
			get { return ckFromUni(CkGlobalU_lastErrorXmlW(m_pObj)); }
		}


		/// <summary>
		/// Enables/disables success reporting of method calls.
		/// </summary>
		public bool LastMethodSuccess
		{
			get { return CkGlobalU_getLastMethodSuccessW(m_pObj) == 0 ? false : true; }
			// The setter writes the flag directly to the native object, so a later native call can
			// overwrite it.
			set { CkGlobalU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Max number of threads in the thread pool.
		/// </summary>
		public int MaxThreads
		{
			get { return CkGlobalU_getMaxThreadsW(m_pObj); }
			set { CkGlobalU_putMaxThreadsW(m_pObj, value); }
		}


		/// <summary>
		/// Controls the preference for IPv6 over IPv4 addresses when both are available.
		/// </summary>
		public bool PreferIpv6
		{
			get { return CkGlobalU_getPreferIpv6W(m_pObj) == 0 ? false : true; }
			set { CkGlobalU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Specifies the full path to the thread pool log file.
		/// </summary>
		public string ThreadPoolLogPath
		{
			get { return ckFromUni(CkGlobalU_threadPoolLogPathW(m_pObj)); }
			set { CkGlobalU_putThreadPoolLogPathW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates whether the library is unlocked.
		/// </summary>
		public int UnlockStatus
		{
			// Returned as the raw native int, not turned into a bool like the other flags, so
			// values other than 0 and 1 are passed through unchanged.
			get { return CkGlobalU_getUnlockStatusW(m_pObj); }
		}


		/// <summary>
		/// Controls whether the PKCS parsers assume constructed indefinite length encoding.
		/// </summary>
		public bool UsePkcsConstructedEncoding
		{
			get { return CkGlobalU_getUsePkcsConstructedEncodingW(m_pObj) == 0 ? false : true; }
			set { CkGlobalU_putUsePkcsConstructedEncodingW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// When set to true, more extensive information is captured in the <b>LastErrorText</b>, <b>LastErrorXml</b>, or <b>LastErrorHtml</b> properties.
		/// </summary>
		public bool VerboseLogging
		{
			get { return CkGlobalU_getVerboseLoggingW(m_pObj) == 0 ? false : true; }
			set { CkGlobalU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// When set to true, TLS logging is verbose.
		/// </summary>
		public bool VerboseTls
		{
			get { return CkGlobalU_getVerboseTlsW(m_pObj) == 0 ? false : true; }
			set { CkGlobalU_putVerboseTlsW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Provides the version string.
		/// </summary>
		public string Version
		{
			get { return ckFromUni(CkGlobalU_versionW(m_pObj)); }
		}


		/// <summary>
		/// Clears the global DNS cache.
		/// </summary>
		public bool DnsClearCache()
		{
			
			int methodResult = CkGlobalU_DnsClearCacheW(m_pObj);
			// Native methods return int status: zero maps to false, any other value to true.
			// Details of a false result are read from the LastError properties.
			return (methodResult != 0);
		}


		/// <summary>
		/// Stops the thread pool and releases its resources.
		/// </summary>
		public bool FinalizeThreadPool()
		{
			
			int methodResult = CkGlobalU_FinalizeThreadPoolW(m_pObj);
			// After the pool is stopped, the MaxThreads and ThreadPoolLogPath settings still go to
			// the same native object.
			return (methodResult != 0);
		}


		/// <summary>
		/// Saves the last-error information to the file specified by path.
		/// </summary>
		public bool SaveLastError(string path)
		{
			
			// The path is handed to native code as is; whether the file is created or overwritten
			// is decided there.
			int methodResult = CkGlobalU_SaveLastErrorW(m_pObj,path);
			return (methodResult != 0);
		}


		/// <summary>
		/// Writes a line of text to the thread pool log file.
		/// </summary>
		public bool ThreadPoolLogLine(string str)
		{
			
			int methodResult = CkGlobalU_ThreadPoolLogLineW(m_pObj,str);
			return (methodResult != 0);
		}


		/// <summary>
		/// Unlocks the library with the given unlock code.
		/// </summary>
		public bool UnlockBundle(string bundleUnlockCode)
		{
			
			// A false result means the code was not accepted; UnlockStatus and LastErrorText can
			// then be read from this same object.
			int methodResult = CkGlobalU_UnlockBundleW(m_pObj,bundleUnlockCode);
			return (methodResult != 0);
		}
	}
}
