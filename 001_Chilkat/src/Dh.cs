using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {

	/// <summary>
	/// Diffie-Hellman Key Agreement API
	/// </summary>
	public class Dh : CkObject
	{

		private IntPtr m_pObj;

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDhU_CreateW();
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDhU_DisposeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDhU_debugLogFilePathW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDhU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDhU_getGW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDhU_lastErrorHtmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDhU_lastErrorTextW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDhU_lastErrorXmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDhU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDhU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDhU_pW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDhU_getVerboseLoggingW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDhU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDhU_versionW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDhU_createEW(IntPtr pObj, int numBits);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDhU_findKW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string E);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDhU_GenPGW(IntPtr pObj, int numBits, int G);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDhU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDhU_SetPGW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string p, int g);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDhU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDhU_UseKnownPrimeW(IntPtr pObj, int index);

        private bool m_needDisposal = false;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public Dh()
		{
			m_pObj = CkDhU_CreateW();
			m_needDisposal = true;
		}

		public Dh(IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the unmanaged object held by this Dh object.
		/// </summary>
		protected override void disposeUnmanaged() {
			if ( m_needDisposal ) {
				m_needDisposal = false;
				IntPtr globalRef__ = m_pObj;
				m_pObj = IntPtr.Zero;
				CkDhU_DisposeW(globalRef__);
			}
		}

		// Destructor
		~Dh()
		{
			disposeUnmanaged();
		}

#pragma warning restore 1591

		/// <exclude/>
		public IntPtr getImpl(){
			return m_pObj;
		}

		/// <summary>
		/// When VerboseLogging is turned on, additional debug information is saved to this filepath in XML format.
		/// </summary>
		public String DebugLogFilePath {
			get { return ckFromUni(CkDhU_debugLogFilePathW(m_pObj)); }
			set { CkDhU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// The G value (the generator).
		/// </summary>
		public int G {
			get { return CkDhU_getGW(m_pObj); }
		}

		/// <summary>
		/// The log of the last method call, in HTML format.
		/// </summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkDhU_lastErrorHtmlW(m_pObj)); }
		}
		/// <summary>
		/// The log of the last method call, in plain text.
		/// </summary>
		public String LastErrorText {
			get { return ckFromUni(CkDhU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// The log of the last method call, in XML format.
		/// </summary>
		public String LastErrorXml {
			get { return ckFromUni(CkDhU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides the ability for an application to test if its previous method call succeeded or not.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkDhU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkDhU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The P value (a safe prime).
		/// </summary>
		public String P {
			get { return ckFromUni(CkDhU_pW(m_pObj)); }
		}

		/// <summary>
		/// If True, verbose diagnostics are logged to the file indicated by the DebugLogFilePath property.
		/// </summary>
		public bool VerboseLogging {
			get { return CkDhU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkDhU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public String Version {
			get { return ckFromUni(CkDhU_versionW(m_pObj)); }
		}
#if !WINCE

		/// <summary>
		/// Creates a random public value and returns it. The other party will need this value.
		/// </summary>
		public String CreateE(int numBits)
		{
			
			IntPtr retVal = CkDhU_createEW(m_pObj, numBits);
			return ckFromUni(retVal);
		}
#endif

		/// <summary>
		/// Finds the agreed-upon key from the other party's public value.
		/// </summary>
		public String FindK(String E)
		{
			
			IntPtr retVal = CkDhU_findKW(m_pObj, E);
			return ckFromUni(retVal);
		}
#if !WINCE

		/// <summary>
		/// Generates a random safe prime P where P = (2* Q) + 1, also known as a Sophie-Germain prime.
		/// </summary>
		public bool GenPG(int numBits, int G)
		{
			
			int retVal = CkDhU_GenPGW(m_pObj, numBits, G);
			return (retVal != 0);
		}
#endif
#if !WINCE

		/// <summary>
		/// Save the last-error information to a file.
		/// </summary>
		public bool SaveLastError(String path)
		{
			
			int retVal = CkDhU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}
#endif
#if !WINCE

		/// <summary>
		/// Sets the public parameters p and g.
		/// </summary>
		public bool SetPG(String p, int g)
		{
			
			int retVal = CkDhU_SetPGW(m_pObj, p, g);
			return (retVal != 0);
		}
#endif

		/// <summary>
		/// Unlocks the component.
		/// </summary>
		public bool UnlockComponent(String unlockCode)
		{
			
			int retVal = CkDhU_UnlockComponentW(m_pObj, unlockCode);
			return (retVal != 0);
		}
#if !WINCE

		/// <summary>
		/// Selects one of the known primes by index.
		/// </summary>
		public void UseKnownPrime(int index)
		{
			
			CkDhU_UseKnownPrimeW(m_pObj, index);
		}
#endif

	}
}
