namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
	
	public class AuthAws : CkObject {
		private IntPtr m_pObj;
		
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_CreateW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_CreateW", CharSet=CharSet.Unicode)]
		#endif
		static extern IntPtr CkAuthAwsU_CreateW();
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_DisposeW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_DisposeW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_DisposeW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_accessKeyW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_accessKeyW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_accessKeyW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putAccessKeyW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putAccessKeyW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putAccessKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_canonicalizedResourceV2W", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_canonicalizedResourceV2W", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_canonicalizedResourceV2W(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putCanonicalizedResourceV2W", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putCanonicalizedResourceV2W", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putCanonicalizedResourceV2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_debugLogFilePathW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_lastErrorHtmlW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_lastErrorTextW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_lastErrorTextW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_lastErrorTextW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_lastErrorXmlW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAwsU_getLastMethodSuccessW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_precomputedMd5W", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_precomputedMd5W", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_precomputedMd5W(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putPrecomputedMd5W", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putPrecomputedMd5W", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putPrecomputedMd5W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_precomputedSha256W", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_precomputedSha256W", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_precomputedSha256W(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putPrecomputedSha256W", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putPrecomputedSha256W", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putPrecomputedSha256W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_regionW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_regionW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_regionW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putRegionW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putRegionW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putRegionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_secretKeyW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_secretKeyW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_secretKeyW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putSecretKeyW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putSecretKeyW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putSecretKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_serviceNameW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_serviceNameW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_serviceNameW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putServiceNameW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putServiceNameW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putServiceNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_getSignatureVersionW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_getSignatureVersionW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAwsU_getSignatureVersionW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putSignatureVersionW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putSignatureVersionW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putSignatureVersionW(IntPtr pObj, int newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAwsU_getVerboseLoggingW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAwsU_putVerboseLoggingW(IntPtr pObj, int newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_versionW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_versionW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAwsU_versionW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAwsU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAwsU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAwsU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String path);

		// End of functions imported from the Chilkat C DLL.


		private bool m_needDisposal = false;
		public AuthAws()
		{
			m_pObj = CkAuthAwsU_CreateW();
			m_needDisposal = true;
			
		}

		public AuthAws(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
			
		}

		// Called from the base class CkObject.Dispose method.
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr globalObjPtr = m_pObj;
				m_pObj = IntPtr.Zero;
				CkAuthAwsU_DisposeW(globalObjPtr);

			}
		}

		// The C# garbage collector will call the Finalize method if Dispose was not called.
		// If the C# programmer does not call Dispose, never fear..
		// .. the garbage collector will eventually free the memory.
		~AuthAws() {
			disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}

		// ----------------------
		// Properties
		// ----------------------
		public String AccessKey {
			get { return ckFromUni(CkAuthAwsU_accessKeyW(m_pObj)); }
			set { CkAuthAwsU_putAccessKeyW(m_pObj, value); }
		}

		public String CanonicalizedResourceV2 {
			get { return ckFromUni(CkAuthAwsU_canonicalizedResourceV2W(m_pObj)); }
			set { CkAuthAwsU_putCanonicalizedResourceV2W(m_pObj, value); }
		}

		public String DebugLogFilePath {
			get { return ckFromUni(CkAuthAwsU_debugLogFilePathW(m_pObj)); }
			set { CkAuthAwsU_putDebugLogFilePathW(m_pObj, value); }
		}

		public String LastErrorHtml {
			get { return ckFromUni(CkAuthAwsU_lastErrorHtmlW(m_pObj)); }
		}

		public String LastErrorText {
			get { return ckFromUni(CkAuthAwsU_lastErrorTextW(m_pObj)); }
		}

		public String LastErrorXml {
			get { return ckFromUni(CkAuthAwsU_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			get { return CkAuthAwsU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkAuthAwsU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public String PrecomputedMd5 {
			get { return ckFromUni(CkAuthAwsU_precomputedMd5W(m_pObj)); }
			set { CkAuthAwsU_putPrecomputedMd5W(m_pObj, value); }
		}

		public String PrecomputedSha256 {
			get { return ckFromUni(CkAuthAwsU_precomputedSha256W(m_pObj)); }
			set { CkAuthAwsU_putPrecomputedSha256W(m_pObj, value); }
		}

		public String Region {
			get { return ckFromUni(CkAuthAwsU_regionW(m_pObj)); }
			set { CkAuthAwsU_putRegionW(m_pObj, value); }
		}

		public String SecretKey {
			get { return ckFromUni(CkAuthAwsU_secretKeyW(m_pObj)); }
			set { CkAuthAwsU_putSecretKeyW(m_pObj, value); }
		}

		public String ServiceName {
			get { return ckFromUni(CkAuthAwsU_serviceNameW(m_pObj)); }
			set { CkAuthAwsU_putServiceNameW(m_pObj, value); }
		}

		public int SignatureVersion {
			get { return CkAuthAwsU_getSignatureVersionW(m_pObj); }
			set { CkAuthAwsU_putSignatureVersionW(m_pObj, value); }
		}

		public bool VerboseLogging {
			get { return CkAuthAwsU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkAuthAwsU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		public String Version {
			get { return ckFromUni(CkAuthAwsU_versionW(m_pObj)); }
		}

		// ----------------------
		// Methods
		// ----------------------
		public bool SaveLastError(String path)
		{
			int retval = CkAuthAwsU_SaveLastErrorW(m_pObj, path);
			return (retval != 0) ? true : false;
		}
	}
}
