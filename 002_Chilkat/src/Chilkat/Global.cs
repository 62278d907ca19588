using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace Chilkat {

	/// <summary>
	/// Wraps one native settings object whose values apply to the whole native library. Each
	/// property and method forwards to a native export with the handle held in m_pObj.
	/// </summary>
	public class Global : CkObject
    {
		/// <summary>
		/// The library is found by this base name at load time, so the native binary shipped with
		/// the app must match it.
		/// </summary>
		private const string DLL_NAME = "chilkatMono-9_5_0";

		private bool m_needDisposal;
		private IntPtr m_pObj;

		/// <summary>
		/// Every export uses its W variant with CharSet.Unicode, so .NET strings cross as UTF-16 in
		/// both directions.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_CreateW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkGlobal_Create();
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_Dispose(IntPtr objHandle);

		/// <summary>
		/// Native flags are passed as int. The bool properties below map nonzero to true and send
		/// back only 1 or 0.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getAnsiCodePageW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getAnsiCodePage(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putAnsiCodePageW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putAnsiCodePage(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkGlobal_debugLogFilePath(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putDebugLogFilePath(IntPtr objHandle, string propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getDefaultNtlmVersionW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getDefaultNtlmVersion(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putDefaultNtlmVersionW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putDefaultNtlmVersion(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getDefaultUtf8W", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getDefaultUtf8(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putDefaultUtf8W", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putDefaultUtf8(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getDnsTimeToLiveW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getDnsTimeToLive(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putDnsTimeToLiveW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putDnsTimeToLive(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getEnableDnsCachingW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getEnableDnsCaching(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putEnableDnsCachingW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putEnableDnsCaching(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkGlobal_lastErrorHtml(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkGlobal_lastErrorText(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkGlobal_lastErrorXml(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getLastMethodSuccess(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putLastMethodSuccess(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getMaxThreadsW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getMaxThreads(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putMaxThreadsW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putMaxThreads(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getPreferIpv6W", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getPreferIpv6(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putPreferIpv6W", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putPreferIpv6(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_threadPoolLogPathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkGlobal_threadPoolLogPath(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putThreadPoolLogPathW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putThreadPoolLogPath(IntPtr objHandle, string propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getUnlockStatusW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getUnlockStatus(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getUsePkcsConstructedEncodingW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getUsePkcsConstructedEncoding(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putUsePkcsConstructedEncodingW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putUsePkcsConstructedEncoding(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getVerboseLogging(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putVerboseLogging(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_getVerboseTlsW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_getVerboseTls(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_putVerboseTlsW", CharSet = CharSet.Unicode)]
		private static extern void CkGlobal_putVerboseTls(IntPtr objHandle, int propVal);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_versionW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkGlobal_version(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_DnsClearCacheW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_DnsClearCache(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_FinalizeThreadPoolW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_FinalizeThreadPool(IntPtr objHandle);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_SaveLastError(IntPtr objHandle, string path);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_ThreadPoolLogLineW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_ThreadPoolLogLine(IntPtr objHandle, string str);
		[DllImport(DLL_NAME, EntryPoint = "CkGlobalU_UnlockBundleW", CharSet = CharSet.Unicode)]
		private static extern int CkGlobal_UnlockBundle(IntPtr objHandle, string bundleUnlockCode);


		// Default constructor
		public Global()
		{
			// Calls a DLL export to create a new C++ instance, and
			// stores the pointer to the C++ object in m_pObj.
			m_pObj = CkGlobal_Create();
            // A handle made by this constructor is owned here and is freed exactly once, in
            // disposeUnmanaged.
            m_needDisposal = true;
		}

		/// <summary>
		/// Takes ownership of a handle returned by another native call. Disposing this instance
		/// frees that handle, so the caller must not free it again or wrap the same pointer in a
		/// second Global.
		/// </summary>
		public Global(IntPtr pObj)
		{
            // pObj was returned from a DLL call.
			m_pObj = pObj;
            // Ownership is assumed even when the pointer came from elsewhere. Passing IntPtr.Zero
            // gives an instance whose calls all receive a zero handle.
            m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// If the C++ object still exists, then delete it.
            if (m_needDisposal) {
			    // The flag is cleared first, so a later call from the finalizer after an explicit
			    // dispose does nothing and the native object is never freed twice.
			    m_needDisposal = false;
			    // The handle is copied before the field is zeroed. Members used after disposal
			    // then pass a zero handle rather than a freed address.
			    IntPtr pTemp = m_pObj;
			    m_pObj = System.IntPtr.Zero;
			    // The native delete runs last, after this object no longer refers to the pointer.
			    CkGlobal_Dispose(pTemp);
            }
		}

		~Global()
		{
            // This runs only when the instance was never disposed. It releases the native object
            // on the finalizer thread, so it must not touch other managed objects.
            disposeUnmanaged();
		}

		
		// m_pObj holds the pointer to the C++ object.
        // m_needDisposal is set when this instance
        // is responsible for deleting the underlying
        // C++ object.
    
		// This method returns the C pointer (or Handle).
		// It is used internally, and may also be useful if the
		// wrapper doesn't support something you need.
		// Do not call unless you know exactly what you are doing!

		public IntPtr getImpl()
		{
			// The returned pointer stays owned by this instance. It becomes IntPtr.Zero after
			// disposal and must not be freed or kept past that point.
			return m_pObj;
		}

		// ----------------------------
		// PROPERTIES
		// ----------------------------

		// This property is deprecated.
		public int AnsiCodePage {
			get { return CkGlobal_getAnsiCodePage(m_pObj); }
			set { CkGlobal_putAnsiCodePage(m_pObj, value); }
		}

		// The path of the explicitly specified debug log output file.
		// If no debug log file is specified, then the output goes
		// to the debuglog.txt file in the same directory
		// as the Chilkat DLL. Refer to Logging (https://www.chilkatsoft.com/loggingDotNet.asp)
		// for more information about Chilkat logging.
		//
		public string DebugLogFilePath {
			// The native call returns a pointer to a string that is converted through the base
			// class, so the caller always receives a managed copy rather than the native buffer.
			get { return ckFromUni(CkGlobal_debugLogFilePath(m_pObj)); }
			// The value is marshaled as UTF-16, and a null string crosses as a null pointer.
			set { CkGlobal_putDebugLogFilePath(m_pObj, value); }
		}

		// Determines which version of NTLM to use by default. (See chilkatNtlm.asp)
		// Chilkat versions 9.3 and greater enable NTLM v2 by default when available.
		// Read this for more information: Supporting NTLM v2
		// (https://www.chilkatsoft.com/p/p_448.asp)
		//
		public int DefaultNtlmVersion {
			get { return CkGlobal_getDefaultNtlmVersion(m_pObj); }
			// The value is forwarded as a plain int with no range check on this side.
			set { CkGlobal_putDefaultNtlmVersion(m_pObj, value); }
		}

		// When used in conjunction with the DefaultUtf8 property, this property changes the
		// default value of methods/properties that accept or return strings. All strings will
		// contain UTF-8 encoded values by default. (See the DefaultUtf8 property for more
		// information and examples of how to use in conjunction with the DefaultUtf8 property.)
		//
		public bool DefaultUtf8 {
			get { return (CkGlobal_getDefaultUtf8(m_pObj) != 0); }
			// The value changes the default for string handling in the library, so it is best set
			// before other library objects are created.
			set { CkGlobal_putDefaultUtf8(m_pObj, (value ? 1 : 0)); }
		}

		// Sets the DNS TTL value (in MS) when Chilkat remembers the IP address of hostnames. The default value is 3600000 (1 hour).
		public int DnsTimeToLive {
			get { return CkGlobal_getDnsTimeToLive(m_pObj); }
			// The value is in milliseconds. For example, 5 minutes is 5 * 60 * 1000 = 300000, and
			// the 1 hour default is 3600000.
			set { CkGlobal_putDnsTimeToLive(m_pObj, value); }
		}

		// If true, the Chilkat implementation of Winsock Windows sockets will cache the IP address when a DNS lookup occurs and the value will be remembered for the time-interval specified by the DnsTimeToLive property. Consult with Chilkat support before using.
		public bool EnableDnsCaching {
			get { return (CkGlobal_getEnableDnsCaching(m_pObj) != 0); }
			// Caching takes effect together with DnsTimeToLive, so both are usually set together.
			set { CkGlobal_putEnableDnsCaching(m_pObj, (value ? 1 : 0)); }
		}

		// Applies to Component/Object Authors. This
		// property provides the HTML for the LastError info that can
		// be reported by the component to aid in debugging.
		//
		public string LastErrorHtml {
			// The three LastError properties read the error state of this object only. They are
			// meant to be read right after a call here returns false.
			get { return ckFromUni(CkGlobal_lastErrorHtml(m_pObj)); }
		}

		// Applies to Component/Object Authors. This
		// property provides the plain text for the LastError that can
		// be reported by the component to aid in debugging.
		//
		public string LastErrorText {
			get { return ckFromUni(CkGlobal_lastErrorText(m_pObj)); }
		}

		// Applies to Component/Object Authors. This
		// property provides the XML for the LastError info that can
		// be reported by the component to aid in debugging.
		//
		public string LastErrorXml {
			get { return ckFromUni(CkGlobal_lastErrorXml(m_pObj)); }
		}

		// LastMethodSuccess indicates the success or failure of the most
		// recently called method. Methods set this to indicate success or
		// failure, so the user can easily determine this regardless
		// of which methods he called in between. Setting this
		// property has no other effect.
		//
		// When a method fails, LastErrorHtml, LastErrorText, and LastErrorXml
		// can be checked for a detailed description of the problem.
		//
		public bool LastMethodSuccess {
			get { return (CkGlobal_getLastMethodSuccess(m_pObj) != 0); }
			// The stored value is only a status flag. Writing it does not undo or repeat any call.
			set { CkGlobal_putLastMethodSuccess(m_pObj, (value ? 1 : 0)); }
		}

		// Sets the maximum number of threads that can be accessing internal Chilkat thread pools at any given time across the application. Increasing this value to too high a number can potentially starve other threads of access to the CPU. A negative value indicates a limit of (abs(value) * NUM_CPU_CORES). Setting this property to zero indicates that there is no limit.
		public int MaxThreads {
			get { return CkGlobal_getMaxThreads(m_pObj); }
			// Negative values scale with the CPU core count. For example, -2 on 4 cores gives a
			// limit of 2 * 4 = 8 threads, and 0 means no limit.
			set { CkGlobal_putMaxThreads(m_pObj, value); }
		}

		// If true, DNS queries are first attempted using IPv6. If unsuccessful, DNS queries are attempted again using IPv4. The default value of this property is false which causes DNS queries to be attempted using IPv4 aka DNS A-records.
		public bool PreferIpv6 {
			get { return (CkGlobal_getPreferIpv6(m_pObj) != 0); }
			set { CkGlobal_putPreferIpv6(m_pObj, (value ? 1 : 0)); }
		}

		// Sets the path where thread pool activity is logged when ThreadPoolLogLine is called.
		public string ThreadPoolLogPath {
			get { return ckFromUni(CkGlobal_threadPoolLogPath(m_pObj)); }
			// The path must be set before ThreadPoolLogLine, because that method writes to this
			// location.
			set { CkGlobal_putThreadPoolLogPath(m_pObj, value); }
		}

		// Provides information about the Chilkat library unlock status. This property is deprecated.
		public int UnlockStatus {
			// This property is read-only, and the unlock state changes only through UnlockBundle.
			get { return CkGlobal_getUnlockStatus(m_pObj); }
		}

		// Sometimes when pretty-printing DER encodings, an application may want to print constructed
		// encodings for universal (a.k.a. built-in) types. For example, an OCTET STRING is most commonly
		// used as a primitive, but it may also be encoded as a constructed. When this property is true,
		// Chilkat's ParseBer method and Asn1.Decode method will pretty-print universal types having
		// a constructed encoding as <<cons: ..>>. For example,a constructed OCTET STRING that has
		// a definite length of 7 bytes is shown as: [7]{<<cons: 0x616263 6465>>}. The default value of
		// this property is false. If not set to true, the constructed universal object is shown as
		// OCTET STRING "abcde" where the value would be displayed in hex if the octets are not printable
		// characters. This property only applies when HexDump of Asn1.VerboseMode is true. (Added in v9.5.0.83)
		//
		public bool UsePkcsConstructedEncoding {
			get { return (CkGlobal_getUsePkcsConstructedEncoding(m_pObj) != 0); }
			// This only affects the pretty-printed output of constructed universal types. The DER
			// bytes themselves are unchanged.
			set { CkGlobal_putUsePkcsConstructedEncoding(m_pObj, (value ? 1 : 0)); }
		}

		// Sets the default VerboseLogging property for all Chilkat objects created after setting this property.
		public bool VerboseLogging {
			get { return (CkGlobal_getVerboseLogging(m_pObj) != 0); }
			// Only objects created after this is set pick up the new default. Existing objects
			// keep their own setting.
			set { CkGlobal_putVerboseLogging(m_pObj, (value ? 1 : 0)); }
		}

		// Sets the default VerboseTls property for HTTPS client connections created after setting this property.
		public bool VerboseTls {
			get { return (CkGlobal_getVerboseTls(m_pObj) != 0); }
			// Only HTTPS connections created after this is set pick up the new default.
			set { CkGlobal_putVerboseTls(m_pObj, (value ? 1 : 0)); }
		}

		// Version string for the Chilkat library.
		public string Version {
			get { return ckFromUni(CkGlobal_version(m_pObj)); }
		}

		// ----------------------------
		// METHODS
		// ----------------------------


		// This method is deprecated and has no effect. In rare cases, the Chilkat implementation of Winsock Windows sockets will cache the IP address when a DNS lookup occurs and the value will be remembered for the time-interval (in MS) specified by the DnsTimeToLive property. For most users this will never be needed. This method is used in cases where the computer's IP address changes.
		public bool DnsClearCache()
		{
			// The native int is mapped to a bool, where nonzero means success.
			int retval = CkGlobal_DnsClearCache(m_pObj);
			return (retval != 0);
		}


		// Finalizes the use of the thread pool. Once finalized, threads in the thread pool will not be launched, and thread-use limitations will be enforced globally. It is appropriate to call this prior to unloading a shared library (such as Chilkat that is dynamically loaded by a host program).
		public bool FinalizeThreadPool()
		{
			// After this call the pool launches no new threads, so it belongs at shutdown after
			// all library work has finished.
			int retval = CkGlobal_FinalizeThreadPool(m_pObj);
			return (retval != 0);
		}
        
		// Applies to Component/Object Authors. When
		// methods fail, the component may set a
		// LastError property to aid in debugging.
		//
		// The LastErrorXXX properties are actually
		// methods that contain logic to save/restore
		// state to allow retrieving the LastError
		// more than once.  However, if the programming
		// language does not support properties that
		// accept arguments, then LastErrorXXX must be
		// a method.  Therefore, SaveLastError is included
		// here or also in cases when writing to disk
		// the LastError is preferred.
		//
		// Saves the last-error information to a file.
		//
		public bool SaveLastError(string path)
		{
			// A false result means the file was not written. The reason can be read from
			// LastErrorText.
			int retval = CkGlobal_SaveLastError(m_pObj, path);
			return (retval != 0);
		}


		// Adds a line to /pathToLogDir/pool.log. The log file is useful for auditing thread pool behavior.
		public bool ThreadPoolLogLine(string str)
		{
			// A false result means the line was not logged. ThreadPoolLogPath is where the line is
			// written.
			int retval = CkGlobal_ThreadPoolLogLine(m_pObj, str);
			return (retval != 0);
		}
        

		// Unlocks all Chilkat objects. If not called, all objects will
		// always function in "trial" mode. This method needs to be called
		// only once, typically one time per application.
		//
		// If called a second time, the current bundle will be cleared and replaced with the new
		// bundle.
		//
		// This custom method provides a means of unlocking Chilkat .NET
		// using an XML bundle that contains multiple unlock codes.  It is provided
		// to allow unlocking a large number of Chilkat .NET components
		// using a single unlock call.
		//
		public bool UnlockBundle(string bundleUnlockCode)
		{
			// Nonzero means the bundle was accepted. A second call replaces the earlier bundle, so
			// the last code passed is the one in effect.
			int retval = CkGlobal_UnlockBundle(m_pObj, bundleUnlockCode);
			return (retval != 0);
		}        
	}
}
#pragma warning restore 1591
