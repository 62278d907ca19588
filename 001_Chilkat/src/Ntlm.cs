/*
 * Wraps a native NTLM object behind a managed class. The constructor gets a handle from the native
 * library, and every property and method passes that handle, with its arguments, to one exported
 * function. String results come back as native pointers and are turned into managed strings
 * through ckFromUni. Integer results of zero or nonzero become bools, and bool arguments go out as
 * 1 or 0. The message methods are named for the three NTLM message types, and their string
 * parameters are named so that one method's output can feed the next. The managed side holds only
 * the handle and a flag saying whether it still has to be released.
 */
using System;

namespace Chilkat
{

    /// <summary>
    /// CLASS: Ntlm
    /// </summary>
    public class Ntlm : Chilkat.CkObject
    {
        /// <summary>
        /// Native handle that every call below passes as its first argument; disposeUnmanaged sets
        /// it to IntPtr.Zero once the native object has been released.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// Every entry point is bound by name from the library at ChilkatConst.DllPath with
        /// CharSet.Unicode, so string arguments go out as UTF-16. Functions that yield text are
        /// declared to return IntPtr rather than string, so the interop marshaler does not take
        /// ownership of the native buffer; the wrappers convert the pointer themselves.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_CreateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_CreateW();

        /// <summary>
        /// Releases the native object; called only from disposeUnmanaged, which makes sure a given
        /// handle reaches it at most once.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_DisposeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_DisposeW(System.IntPtr pObj);

        /// <summary>
        /// Properties use getter/setter pairs: the plain-named function reads a value and the
        /// put-prefixed one writes it. Both take the same handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_clientChallengeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_clientChallengeW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putClientChallengeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putClientChallengeW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_debugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_debugLogFilePathW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putDebugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putDebugLogFilePathW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_dnsComputerNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_dnsComputerNameW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putDnsComputerNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putDnsComputerNameW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_dnsDomainNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_dnsDomainNameW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putDnsDomainNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putDnsDomainNameW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_domainW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_domainW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putDomainW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putDomainW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_encodingModeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_encodingModeW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putEncodingModeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putEncodingModeW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_flagsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_flagsW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putFlagsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putFlagsW(System.IntPtr pObj, string newVal);

        /// <summary>
        /// The three last-error readers have no put counterparts, so the matching properties are
        /// read-only.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_lastErrorHtmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_lastErrorHtmlW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_lastErrorTextW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_lastErrorTextW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_lastErrorXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_lastErrorXmlW(System.IntPtr pObj);

        /// <summary>
        /// Boolean state crosses the boundary as int; the property maps nonzero to true, and true
        /// to 1 and false to 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_getLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkNtlmU_getLastMethodSuccessW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_netBiosComputerNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_netBiosComputerNameW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putNetBiosComputerNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putNetBiosComputerNameW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_netBiosDomainNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_netBiosDomainNameW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putNetBiosDomainNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putNetBiosDomainNameW(System.IntPtr pObj, string newVal);

        /// <summary>
        /// Integer properties such as the NTLM version and OEM code page go through unchanged, with
        /// no range check on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_getNtlmVersionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkNtlmU_getNtlmVersionW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putNtlmVersionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putNtlmVersionW(System.IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_getOemCodePageW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkNtlmU_getOemCodePageW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putOemCodePageW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putOemCodePageW(System.IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_passwordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_passwordW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putPasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putPasswordW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_serverChallengeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_serverChallengeW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putServerChallengeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putServerChallengeW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_targetNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_targetNameW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putTargetNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putTargetNameW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_userNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_userNameW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putUserNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putUserNameW(System.IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_getVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkNtlmU_getVerboseLoggingW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putVerboseLoggingW(System.IntPtr pObj, int newVal);

        /// <summary>
        /// Version has only a reader, so the property exposes no setter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_versionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_versionW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_workstationW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_workstationW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_putWorkstationW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkNtlmU_putWorkstationW(System.IntPtr pObj, string newVal);

        /// <summary>
        /// Returns an int status that CompareType3 turns into a bool, where nonzero means true.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_CompareType3W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkNtlmU_CompareType3W(System.IntPtr pObj, string msg1, string msg2);

        /// <summary>
        /// Generators and parsers return a pointer to native text, which the managed method
        /// converts before returning.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_genType1W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_genType1W(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_genType2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_genType2W(System.IntPtr pObj, string type1Msg);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_genType3W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_genType3W(System.IntPtr pObj, string type2Msg);

        /// <summary>
        /// LoadType3, SaveLastError, SetFlag and UnlockComponent report their outcome as an int
        /// that the wrappers test against zero.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_LoadType3W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkNtlmU_LoadType3W(System.IntPtr pObj, string type3Msg);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_parseType1W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_parseType1W(System.IntPtr pObj, string type1Msg);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_parseType2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_parseType2W(System.IntPtr pObj, string type2Msg);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_parseType3W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr CkNtlmU_parseType3W(System.IntPtr pObj, string type3Msg);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_SaveLastErrorW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkNtlmU_SaveLastErrorW(System.IntPtr pObj, string path);

        /// <summary>
        /// onOrOff is sent as an int, so SetFlag converts its bool to 1 or 0 before the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_SetFlagW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkNtlmU_SetFlagW(System.IntPtr pObj, string flagLetter, int onOrOff);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkNtlmU_UnlockComponentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkNtlmU_UnlockComponentW(System.IntPtr pObj, string unlockCode);





        // default constructor
        public Ntlm()
        {
            // Creates a new native object, which this instance now owns and must release.
            m_pObj = CkNtlmU_CreateW();
            // Marks the fresh handle for release, so disposeUnmanaged and the finalizer will free
            // it.
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing native handle and takes ownership of it: this instance will release
        /// it. Two wrappers built over the same pointer would therefore each try to release it.
        /// </summary>
        public Ntlm(IntPtr impl)
        {
            m_pObj = impl;
            // Ownership is claimed without checking impl, so a zero pointer is stored and flagged
            // just like a valid one.
            m_needDisposal = true;
        }

        /// <summary>
        /// The initializer runs before either constructor body, and both constructors then set the
        /// flag to true. It is cleared only by disposeUnmanaged.
        /// </summary>
        private bool m_needDisposal = false;
        /// <summary>
        /// Releases the native object when this instance still owns it; called through the base
        /// class and from the finalizer.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // The flag guards against a second release: after an explicit dispose, the finalizer's
            // call finds it false and does nothing.
            if (m_needDisposal) { 
                // Clearing the flag before the native call means a reentrant or repeated call
                // skips the release.
                m_needDisposal = false;
                // The handle is copied out and the field zeroed before the native release, so
                // later calls on this instance pass IntPtr.Zero and not a freed pointer.
                IntPtr tmp = m_pObj;
                m_pObj = System.IntPtr.Zero;
                CkNtlmU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// The finalizer covers instances that were never disposed explicitly; thanks to the flag,
        /// an already released handle is not released again.
        /// </summary>
        ~Ntlm()
        {
            this.disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw handle without giving up ownership, so the caller must not release it.
        /// After disposal the value is IntPtr.Zero.
        /// </summary>
        public IntPtr getImpl() {
            return m_pObj;
        }



        // ----------------------
		// Properties
		// ----------------------


        public string ClientChallenge {
            // Each read asks the native object afresh; no value is cached in managed code, so a
            // read after a native method reflects that method's effect.
            get { return ckFromUni(CkNtlmU_clientChallengeW(m_pObj)); }
            // The value goes to the native side as a UTF-16 string; no managed check is done on
            // content or length.
            set { CkNtlmU_putClientChallengeW(m_pObj, value); }
        }

        public string DebugLogFilePath {
            // Like the other string properties, reading converts the native pointer through
            // ckFromUni on every access.
            get { return ckFromUni(CkNtlmU_debugLogFilePathW(m_pObj)); }
            set { CkNtlmU_putDebugLogFilePathW(m_pObj, value); }
        }

        public string DnsComputerName {
            get { return ckFromUni(CkNtlmU_dnsComputerNameW(m_pObj)); }
            set { CkNtlmU_putDnsComputerNameW(m_pObj, value); }
        }

        public string DnsDomainName {
            get { return ckFromUni(CkNtlmU_dnsDomainNameW(m_pObj)); }
            set { CkNtlmU_putDnsDomainNameW(m_pObj, value); }
        }

        public string Domain {
            get { return ckFromUni(CkNtlmU_domainW(m_pObj)); }
            set { CkNtlmU_putDomainW(m_pObj, value); }
        }

        public string EncodingMode {
            // Setting the text forwards it unchanged; the managed wrapper does not validate which
            // encoding names are accepted.
            get { return ckFromUni(CkNtlmU_encodingModeW(m_pObj)); }
            set { CkNtlmU_putEncodingModeW(m_pObj, value); }
        }

        public string Flags {
            // Flags is set as a whole string here, while SetFlag changes one flag by letter; both
            // write to the same native object.
            get { return ckFromUni(CkNtlmU_flagsW(m_pObj)); }
            set { CkNtlmU_putFlagsW(m_pObj, value); }
        }

        public string LastErrorHtml {
            // Read-only because no put function is bound for the HTML form of the last error.
            get { return ckFromUni(CkNtlmU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// A string containing a formatted log of the information automatically captured the last time a method failed.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkNtlmU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml {
            get { return ckFromUni(CkNtlmU_lastErrorXmlW(m_pObj)); }
        }

        public bool LastMethodSuccess {
            // Nonzero from native counts as true, so any nonzero value, not just 1, reads as
            // success.
            get { return CkNtlmU_getLastMethodSuccessW(m_pObj) != 0; }
            // Writes 1 for true and 0 for false, mirroring how the getter decodes the value.
            set { CkNtlmU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        public string NetBiosComputerName {
            get { return ckFromUni(CkNtlmU_netBiosComputerNameW(m_pObj)); }
            set { CkNtlmU_putNetBiosComputerNameW(m_pObj, value); }
        }

        public string NetBiosDomainName {
            get { return ckFromUni(CkNtlmU_netBiosDomainNameW(m_pObj)); }
            set { CkNtlmU_putNetBiosDomainNameW(m_pObj, value); }
        }

        public int NtlmVersion {
            // The int is returned as is; the wrapper does not restrict which version numbers may
            // be read or written.
            get { return CkNtlmU_getNtlmVersionW(m_pObj); }
            set { CkNtlmU_putNtlmVersionW(m_pObj, value); }
        }

        public int OemCodePage {
            // Forwarded directly; the wrapper does not check whether the given value is a valid
            // code page.
            get { return CkNtlmU_getOemCodePageW(m_pObj); }
            set { CkNtlmU_putOemCodePageW(m_pObj, value); }
        }

        /// <summary>
        /// The password used during NTLM authentication.
        /// </summary>
        public string Password {
            get { return ckFromUni(CkNtlmU_passwordW(m_pObj)); }
            // The value is held on the native side and read back from there, not kept in a managed
            // field.
            set { CkNtlmU_putPasswordW(m_pObj, value); }
        }

        public string ServerChallenge {
            get { return ckFromUni(CkNtlmU_serverChallengeW(m_pObj)); }
            set { CkNtlmU_putServerChallengeW(m_pObj, value); }
        }

        public string TargetName {
            get { return ckFromUni(CkNtlmU_targetNameW(m_pObj)); }
            set { CkNtlmU_putTargetNameW(m_pObj, value); }
        }

        /// <summary>
        /// The username used during NTLM authentication.
        /// </summary>
        public string UserName {
            get { return ckFromUni(CkNtlmU_userNameW(m_pObj)); }
            set { CkNtlmU_putUserNameW(m_pObj, value); }
        }

        public bool VerboseLogging {
            // Stored natively as an int and turned into a bool the same way as LastMethodSuccess.
            get { return CkNtlmU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkNtlmU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        public string Version {
            // Read-only: only a reader is bound for this value.
            get { return ckFromUni(CkNtlmU_versionW(m_pObj)); }
        }

        public string Workstation {
            // Same read-from-native, write-to-native pattern as the other string properties.
            get { return ckFromUni(CkNtlmU_workstationW(m_pObj)); }
            set { CkNtlmU_putWorkstationW(m_pObj, value); }
        }



        // ----------------------
		// Methods
		// ----------------------


        /// <summary>
        /// Compares two NTLM Type3 messages.
        /// </summary>
        /// <param name="msg1">The first message to be compared.</param>
        /// <param name="msg2">The second message to be compared.</param>
        public bool CompareType3(string msg1, string msg2)
        {
            // Both messages are passed as strings together with the handle, and any nonzero result
            // is reported as true.
            int methodResult = CkNtlmU_CompareType3W(m_pObj, msg1, msg2);
            return (methodResult != 0);
        }

        /// <summary>
        /// Generates an NTLM Type1 message.
        /// </summary>
        public string GenType1()
        {
            // Takes no message input, so it is the step whose output starts the chain: the result
            // is a string that a type1Msg parameter can accept.
            IntPtr retval = CkNtlmU_genType1W(m_pObj);
            return ckFromUni(retval);
        }

        /// <summary>
        /// Generates a Type2 (challenge) response from a Type1 message.
        /// </summary>
        /// <param name="type1Msg">The Type1 message.</param>
        public string GenType2(string type1Msg)
        {
            // The converted result is a string of the kind GenType3's type2Msg parameter expects,
            // which gives the second step in the chain.
            IntPtr retval = CkNtlmU_genType2W(m_pObj, type1Msg);
            return ckFromUni(retval);
        }

        /// <summary>
        /// Generates an NTLM message given a Type2  message.
        /// </summary>
        /// <param name="type2Msg">The NTLM Type2 message.</param>
        public string GenType3(string type2Msg)
        {
            // Completes the chain from GenType1 through GenType2; the returned pointer is
            // converted like every other string result.
            IntPtr retval = CkNtlmU_genType3W(m_pObj, type2Msg);
            return ckFromUni(retval);
        }

        /// <summary>
        /// Loads an NTLM Type3 message into the Ntlm object.
        /// </summary>
        /// <param name="type3Msg">The Type3 message.</param>
        public bool LoadType3(string type3Msg)
        {
            // Only success is returned; the loaded message itself remains in the native object for
            // later use through the same handle.
            int methodResult = CkNtlmU_LoadType3W(m_pObj, type3Msg);
            return (methodResult != 0);
        }

        /// <summary>
        /// Parses an NTLM type1 message.
        /// </summary>
        /// <param name="type1Msg">A Type1 message.</param>
        public string ParseType1(string type1Msg)
        {
            // Returns the parse result as a string rather than setting properties, so the caller
            // reads the output directly.
            IntPtr retval = CkNtlmU_parseType1W(m_pObj, type1Msg);
            return ckFromUni(retval);
        }

        /// <summary>
        /// Parses an NTLM type2 message.
        /// </summary>
        /// <param name="type2Msg">A Type2 message.</param>
        public string ParseType2(string type2Msg)
        {
            // Same shape as ParseType1: one message string in, one converted string out.
            IntPtr retval = CkNtlmU_parseType2W(m_pObj, type2Msg);
            return ckFromUni(retval);
        }

        /// <summary>
        /// Parses an NTLM type3 message.
        /// </summary>
        /// <param name="type3Msg">A Type3 message.</param>
        public string ParseType3(string type3Msg)
        {
            // Same shape as the other parsers; a Type3 message can also be loaded into the object
            // with LoadType3 instead.
            IntPtr retval = CkNtlmU_parseType3W(m_pObj, type3Msg);
            return ckFromUni(retval);
        }

        /// <summary>
        /// Saves the information about the last method call that failed to a file.
        /// </summary>
        /// <param name="path">The path of the output file that will be written.</param>
        public bool SaveLastError(string path)
        {
            // The path is passed as UTF-16 text, and the bool tells whether the native side
            // reported success.
            int methodResult = CkNtlmU_SaveLastErrorW(m_pObj, path);
            return (methodResult != 0);
        }

        /// <summary>
        /// Turns a single NTLM flag on or off.
        /// </summary>
        /// <param name="flagLetter">The letter of the flag to set.</param>
        /// <param name="onOrOff">true to set the flag, otherwise false.</param>
        public bool SetFlag(string flagLetter, bool onOrOff)
        {
            // For example, SetFlag(letter, true) sends 1 and SetFlag(letter, false) sends 0, and a
            // nonzero native reply becomes true.
            int methodResult = CkNtlmU_SetFlagW(m_pObj, flagLetter, (onOrOff==true) ? 1 : 0);
            return (methodResult != 0);
        }

        /// <summary>
        /// Unlocks the component.
        /// </summary>
        /// <param name="unlockCode">The unlock code.</param>
        public bool UnlockComponent(string unlockCode)
        {
            // The code is forwarded unchanged with the handle, and the bool reflects the native
            // status, where nonzero means true.
            int methodResult = CkNtlmU_UnlockComponentW(m_pObj, unlockCode);
            return (methodResult != 0);
        }

    }
}
