using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// CLASS NOT INTENDED TO BE USED DIRECTLY IN YOUR APPLICATION CODE.  
	/// This class is only used internally by Chilkat to produce advanced custom binding libraries for Node.js, Go, Android, Objective-C, etc.
	/// </summary>
	public class Ntlm : Chilkat.CkObject
	{

		bool m_needDisposal;
		IntPtr m_pObj;

        #region DLL Helpers
		/// <summary>
		/// Every import targets the same native library by this exact name, and each W entry point
		/// takes and returns UTF-16 strings, which matches CharSet.Unicode and the LPWStr
		/// marshalling on string parameters.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_DisposeW(IntPtr handle);
		/// <summary>
		/// String getters return a native pointer rather than a managed string; each caller
		/// converts it with ckFromUni, so the raw IntPtr must not be kept or freed by the wrapper
		/// code.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_clientChallengeW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putClientChallengeW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_debugLogFilePathW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putDebugLogFilePathW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_dnsComputerNameW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putDnsComputerNameW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_dnsDomainNameW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putDnsDomainNameW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_domainW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putDomainW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_encodingModeW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putEncodingModeW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_flagsW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putFlagsW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_lastErrorHtmlW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_lastErrorTextW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_lastErrorXmlW(IntPtr objNtlm);
		/// <summary>
		/// Boolean values cross the native boundary as int: nonzero reads as true, and the setters
		/// send 1 for true and 0 for false.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static int CkNtlmU_getLastMethodSuccessW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putLastMethodSuccessW(IntPtr objNtlm, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_netBiosComputerNameW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putNetBiosComputerNameW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_netBiosDomainNameW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putNetBiosDomainNameW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static int CkNtlmU_getNtlmVersionW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putNtlmVersionW(IntPtr objNtlm, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static int CkNtlmU_getOemCodePageW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putOemCodePageW(IntPtr objNtlm, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_passwordW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putPasswordW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_serverChallengeW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putServerChallengeW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_targetNameW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putTargetNameW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_userNameW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putUserNameW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static int CkNtlmU_getVerboseLoggingW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putVerboseLoggingW(IntPtr objNtlm, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_versionW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_workstationW(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static void CkNtlmU_putWorkstationW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static int CkNtlmU_CompareType3W(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string msg1, [MarshalAs(UnmanagedType.LPWStr)]string msg2);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_genType1W(IntPtr objNtlm);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_genType2W(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string type1Msg);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_genType3W(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string type2Msg);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static int CkNtlmU_LoadType3W(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string type3Msg);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_parseType1W(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string type1Msg);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_parseType2W(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string type2Msg);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static IntPtr CkNtlmU_parseType3W(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string type3Msg);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static int CkNtlmU_SaveLastErrorW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static int CkNtlmU_SetFlagW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string flagLetter, int onOrOff);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		extern static int CkNtlmU_UnlockComponentW(IntPtr objNtlm, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);
		#endregion

		/// <summary>
		/// Constructor for Ntlm
		/// </summary>
		public Ntlm()
		{
			// The native object is created before the disposal flag is set; every property and
			// method below passes m_pObj straight through, so they all depend on this handle being
			// live.
			m_pObj = CkNtlmU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps an existing native object.
		/// Only an internal Chilkat .NET language binding would use this constructor. Applications should not use this class directly.
		/// </summary>
		public Ntlm(IntPtr pObj)
		{
			m_pObj = pObj;
			// A wrapped handle is marked for disposal just like a created one, so this instance
			// takes ownership: the native object is freed when this wrapper is disposed or
			// finalized, and the caller must not free it separately or hand the same pointer to a
			// second wrapper.
			m_needDisposal = true;
		}

		/// <summary>
		/// Clean up unmanaged resources held by the C/C++/C# object/resource.
		/// For internal use only. Don't call from you application.
		/// </summary>
		override protected void disposeUnmanaged()
		{
			// The flag is cleared and the handle zeroed before the native dispose call, so a
			// second call (explicit dispose followed by the finalizer) finds nothing to free and
			// never disposes the same native object twice.
			if (m_needDisposal)
			{
				m_needDisposal = false;
				// The handle is copied to a local first so that m_pObj is already zero while the
				// native object is being torn down; any later property access passes a zero handle
				// rather than a freed one.
				IntPtr tempVal = m_pObj;
				m_pObj = IntPtr.Zero;
				CkNtlmU_DisposeW(tempVal);
			}
		}

		/// <summary>
		/// Destructor Ntlm
		/// </summary>
		~Ntlm()
		{
			// The finalizer only releases the native object; it runs on the finalizer thread, so
			// disposeUnmanaged must not touch other managed objects that may already have been
			// collected.
			disposeUnmanaged();
		}

        /// <summary>
        /// Returns the handle of the underlying native object.
        /// For internal use only. Don't call from you application.
        /// </summary>
        new public IntPtr getImpl()
        {
        	// After disposal this returns IntPtr.Zero, because disposeUnmanaged clears m_pObj.
        	return m_pObj;
        }

		/// <summary>
		/// Optional challenge that the client can create and send to a server.
		/// </summary>
		public string ClientChallenge {
			get {
				// Every getter reads the current native value on each access; nothing is cached on
				// the managed side, so a value changed by a parse or generate call shows up on the
				// next read.
				return ckFromUni(CkNtlmU_clientChallengeW(m_pObj));
			}
			set {
				CkNtlmU_putClientChallengeW(m_pObj,value);
			}
		}

		/// <summary>
		/// Specifies a file path where a verbose debug log will be written when calling the LoadType3 method.
		/// </summary>
		public string DebugLogFilePath {
			get {
				return ckFromUni(CkNtlmU_debugLogFilePathW(m_pObj));
			}
			set {
				CkNtlmU_putDebugLogFilePathW(m_pObj,value);
			}
		}

		/// <summary>
		/// Used by the ParseType3 method. Contains the dnsComputerName found in the Type3 message.
		/// </summary>
		public string DnsComputerName {
			get {
				return ckFromUni(CkNtlmU_dnsComputerNameW(m_pObj));
			}
			set {
				CkNtlmU_putDnsComputerNameW(m_pObj,value);
			}
		}

		/// <summary>
		/// Used by the ParseType3 method. Contains the dnsDomainName found in the Type3 message.
		/// </summary>
		public string DnsDomainName {
			get {
				return ckFromUni(CkNtlmU_dnsDomainNameW(m_pObj));
			}
			set {
				CkNtlmU_putDnsDomainNameW(m_pObj,value);
			}
		}

		/// <summary>
		/// Used by the ParseType3 method. Contains the domain name found in the Type3 message.
		/// </summary>
		public string Domain {
			get {
				return ckFromUni(CkNtlmU_domainW(m_pObj));
			}
			set {
				CkNtlmU_putDomainW(m_pObj,value);
			}
		}

		/// <summary>
		/// If set to "unicode", the negotiate flags will use the NTLMSSP_NEGOTIATE_UNICODE flag. If set to "oem", the negotiate flags will use the NTLMSSP_NEGOTIATE_OEM flag.
		/// </summary>
		public string EncodingMode {
			get {
				return ckFromUni(CkNtlmU_encodingModeW(m_pObj));
			}
			set {
				CkNtlmU_putEncodingModeW(m_pObj,value);
			}
		}

		/// <summary>
		/// Specifies optional flags that are added to the negotiation flags. The flags are specified as a comma or whitespace delimited list of single-character flag aliases.
		/// </summary>
		public string Flags {
			get {
				return ckFromUni(CkNtlmU_flagsW(m_pObj));
			}
			set {
				CkNtlmU_putFlagsW(m_pObj,value);
			}
		}

		/// <summary>
		/// The last-error information formatted in HTML. Contains information about the last unsuccessful method call.
		/// </summary>
		public string LastErrorHtml {
			get {
				return ckFromUni(CkNtlmU_lastErrorHtmlW(m_pObj));
			}
		}

		/// <summary>
		/// The last-error information formatted in prose (i.e. simple English text). Contains information about the last unsuccessful method call.
		/// </summary>
		public string LastErrorText {
			get {
				return ckFromUni(CkNtlmU_lastErrorTextW(m_pObj));
			}
		}

		/// <summary>
		/// The last-error information formatted in XML. Contains information about the last unsuccessful method call.
		/// </summary>
		public string LastErrorXml {
			get {
				return ckFromUni(CkNtlmU_lastErrorXmlW(m_pObj));
			}
		}

		/// <summary>
		/// Indicates whether the last method call succeeded.
		/// </summary>
		public bool LastMethodSuccess {
			// Any nonzero native value counts as success, not just 1.
			get { return CkNtlmU_getLastMethodSuccessW(m_pObj) != 0; }
			// Writing this property overwrites the native success state directly; the next method
			// call sets it again.
			set { CkNtlmU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Used by the ParseType3 method. Contains the netBiosComputerName found in the Type3 message.
		/// </summary>
		public string NetBiosComputerName {
			get {
				return ckFromUni(CkNtlmU_netBiosComputerNameW(m_pObj));
			}
			set {
				CkNtlmU_putNetBiosComputerNameW(m_pObj,value);
			}
		}

		/// <summary>
		/// Used by the ParseType3 method. Contains the netBiosDomainName found in the Type3 message.
		/// </summary>
		public string NetBiosDomainName {
			get {
				return ckFromUni(CkNtlmU_netBiosDomainNameW(m_pObj));
			}
			set {
				CkNtlmU_putNetBiosDomainNameW(m_pObj,value);
			}
		}

		/// <summary>
		/// The NTLM version to use. Valid values are 1 or 2.
		/// </summary>
		public int NtlmVersion {
			// The value is passed through unchecked; the range 1 to 2 stated above is not enforced
			// on the managed side.
			get { return CkNtlmU_getNtlmVersionW(m_pObj); }
			set { CkNtlmU_putNtlmVersionW(m_pObj,value); }
		}

		/// <summary>
		/// The OEM code page for ASCII-to-Unicode conversions when Unicode is not indicated in the negotiation messages.
		/// </summary>
		public int OemCodePage {
			get { return CkNtlmU_getOemCodePageW(m_pObj); }
			set { CkNtlmU_putOemCodePageW(m_pObj,value); }
		}

		/// <summary>
		/// The password to use for authentication.
		/// </summary>
		public string Password {
			get {
				return ckFromUni(CkNtlmU_passwordW(m_pObj));
			}
			set {
				CkNtlmU_putPasswordW(m_pObj,value);
			}
		}

		/// <summary>
		/// Optional challenge provided by a server when the client user a Type-1 message to request authentication.
		/// </summary>
		public string ServerChallenge {
			get {
				return ckFromUni(CkNtlmU_serverChallengeW(m_pObj));
			}
			set {
				CkNtlmU_putServerChallengeW(m_pObj,value);
			}
		}

		/// <summary>
		/// Contains the target name given in the Type-2 message.
		/// </summary>
		public string TargetName {
			get {
				return ckFromUni(CkNtlmU_targetNameW(m_pObj));
			}
			set {
				CkNtlmU_putTargetNameW(m_pObj,value);
			}
		}

		/// <summary>
		/// Used by the ParseType3 method. Contains the user name found in the Type3 message.
		/// </summary>
		public string UserName {
			get {
				return ckFromUni(CkNtlmU_userNameW(m_pObj));
			}
			set {
				CkNtlmU_putUserNameW(m_pObj,value);
			}
		}

		/// <summary>
		/// Enables verbose logging.
		/// </summary>
		public bool VerboseLogging {
			get { return CkNtlmU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkNtlmU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get {
				return ckFromUni(CkNtlmU_versionW(m_pObj));
			}
		}

		/// <summary>
		/// Workstation name sent in Type-1 message.
		/// </summary>
		public string Workstation {
			get {
				return ckFromUni(CkNtlmU_workstationW(m_pObj));
			}
			set {
				CkNtlmU_putWorkstationW(m_pObj,value);
			}
		}

		/// <summary>
		/// Compares two Type3 messages.Returns true if the messages exactly match, otherwise returns false.
		/// </summary>
		public bool CompareType3(string msg1, string msg2)
		{
			// The native compare returns an int; any nonzero result maps to true, and zero (no
			// match or failure) maps to false, so a false result alone does not tell a mismatch
			// apart from an error.
			if (CkNtlmU_CompareType3W(m_pObj, msg1, msg2) != 0)
				return true;
			else
				return false;
		}


		/// <summary>
		/// Generates a Type-1 NTLM message.
		/// </summary>
		public string GenType1()
		{
			// The Type-1 message is built from the current property values, so Workstation, Flags,
			// EncodingMode and NtlmVersion must be set before this call.
			IntPtr ptr = CkNtlmU_genType1W(m_pObj);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Generates a Type-2 NTLM message.
		/// </summary>
		public string GenType2(string type1Msg)
		{
			// The Type-2 reply is built from the supplied Type-1 text; the result comes back
			// through ckFromUni like any other string getter.
			IntPtr ptr = CkNtlmU_genType2W(m_pObj, type1Msg);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Generates a Type-3 NTLM message.
		/// </summary>
		public string GenType3(string type2Msg)
		{
			// The Type-3 answer is derived from the given Type-2 message together with the
			// credentials already set on this object, so UserName, Password and Domain must be
			// assigned first.
			IntPtr ptr = CkNtlmU_genType3W(m_pObj, type2Msg);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Loads a Type3 message for verification. The password property must be set appropriately before calling this method. Returns true for success, false for failure.
		/// </summary>
		public bool LoadType3(string type3Msg)
		{
			// Verification uses the Password property already set on this object, so the password
			// must be assigned before the call; a false result may come from a bad message or a
			// wrong password alike.
			if (CkNtlmU_LoadType3W(m_pObj, type3Msg) != 0)
				return true;
			else
				return false;
		}


		/// <summary>
		/// Parses a Type-1 message and returns the pretty-print string.
		/// </summary>
		public string ParseType1(string type1Msg)
		{
			// The parse methods return a readable dump as a string; the values taken from the
			// message are written into the matching name properties, which can be read afterwards.
			IntPtr ptr = CkNtlmU_parseType1W(m_pObj, type1Msg);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Parses a Type-2 message and returns the pretty-print string.
		/// </summary>
		public string ParseType2(string type2Msg)
		{
			IntPtr ptr = CkNtlmU_parseType2W(m_pObj, type2Msg);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Parses a Type-3 message and returns the pretty-print string.
		/// </summary>
		public string ParseType3(string type3Msg)
		{
			IntPtr ptr = CkNtlmU_parseType3W(m_pObj, type3Msg);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Save the last-error information to a log file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			// Nonzero from the native call maps to true; the file is written only from the error
			// state already held by this object.
			if (CkNtlmU_SaveLastErrorW(m_pObj, path) != 0)
				return true;
			else
				return false;
		}


		/// <summary>
		/// Turns NTLM negotiation flags on and off individually, each identified by its single-character flag alias.
		/// </summary>
		public bool SetFlag(string flagLetter, bool onOrOff)
		{
			// The bool is sent as 1 or 0 because the native side takes an int; flagLetter is
			// passed through as given, one alias per call.
			if (CkNtlmU_SetFlagW(m_pObj, flagLetter, onOrOff==true ? 1 : 0) != 0)
				return true;
			else
				return false;
		}


		/// <summary>
		/// Unlocks the component allowing for the full functionality to be used.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			// Any nonzero native result means the unlock succeeded; zero is returned as false with
			// details left in LastErrorText.
			if (CkNtlmU_UnlockComponentW(m_pObj, unlockCode) != 0)
				return true;
			else
				return false;
		}

	}
	
}
