namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
	
	public class AuthAzureAD : CkObject {
		private IntPtr m_pObj;
		
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_Create2W", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_Create2W", CharSet=CharSet.Unicode)]
		#endif
		static extern IntPtr CkAuthAzureADU_Create2W(int bCallbackOwned);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_setupReturnedObjCb", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_setupReturnedObjCb", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_setupReturnedObjCb(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_DisposeW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_DisposeW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_DisposeW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_accessTokenW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_accessTokenW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_accessTokenW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_putAccessTokenW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_putAccessTokenW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_putAccessTokenW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_clientIdW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_clientIdW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_clientIdW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_putClientIdW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_putClientIdW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_putClientIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_clientSecretW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_clientSecretW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_clientSecretW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_putClientSecretW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_putClientSecretW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_putClientSecretW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_debugLogFilePathW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_lastErrorHtmlW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_lastErrorTextW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_lastErrorTextW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_lastErrorTextW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_lastErrorXmlW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAzureADU_getLastMethodSuccessW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_getNumSecondsRemainingW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_getNumSecondsRemainingW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAzureADU_getNumSecondsRemainingW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_resourceW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_resourceW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_resourceW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_putResourceW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_putResourceW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_putResourceW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_tenantIdW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_tenantIdW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_tenantIdW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_putTenantIdW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_putTenantIdW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_putTenantIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_getValidW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_getValidW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAzureADU_getValidW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAzureADU_getVerboseLoggingW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_putVerboseLoggingW(IntPtr pObj, int newVal);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_versionW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_versionW", CharSet=CharSet.Unicode)]
		#endif
		static extern /* System.IntPtr */ IntPtr CkAuthAzureADU_versionW(IntPtr pObj);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_LoadTaskCallerW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_LoadTaskCallerW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAzureADU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_ObtainAccessTokenW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_ObtainAccessTokenW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAzureADU_ObtainAccessTokenW(IntPtr pObj, IntPtr connection);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_ObtainAccessTokenAsyncW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_ObtainAccessTokenAsyncW", CharSet=CharSet.Unicode)]
		#endif
		static extern IntPtr CkAuthAzureADU_ObtainAccessTokenAsyncW(IntPtr pObj, IntPtr connection);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		#endif
		static extern int CkAuthAzureADU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] /* string */ String path);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
		#if __APPLE__
			[DllImport("mivoLin-9_5_0.dylib", EntryPoint="CkAuthAzureADU_setFnTextDataW", CharSet=CharSet.Unicode)]
		#else
			[DllImport(ChilkatConst.DllPath, EntryPoint="CkAuthAzureADU_setFnTextDataW", CharSet=CharSet.Unicode)]
		#endif
		static extern void CkAuthAzureADU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

		// End of functions imported from the Chilkat C DLL.


		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		public AuthAzureAD()
		{
			m_pObj = CkAuthAzureADU_Create2W(1);
			m_needDisposal = true;
			
		}

		public AuthAzureAD(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
			CkAuthAzureADU_setupReturnedObjCb(m_pObj);
		}

		// Called from the base class CkObject.Dispose method.
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr globalObjPtr = m_pObj;
				m_pObj = IntPtr.Zero;
				CkAuthAzureADU_DisposeW(globalObjPtr);

			}
		}

		// The C# garbage collector will call the Finalize method if Dispose was not called.
		// If the C# programmer does not call Dispose, never fear..
		// .. the garbage collector will eventually free the memory.
		~AuthAzureAD() {
			disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}

		// ------------------------------
		// Callbacks
		// ------------------------------
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort); // only used for its function pointer
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkAuthAzureADU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort); // only used for its function pointer
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkAuthAzureADU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value); // only used for its function pointer
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkAuthAzureADU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		public delegate void TaskIdCompleted([MarshalAs(UnmanagedType.I4)] int taskId); // only used for its function pointer
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkAuthAzureADU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] String data); // only used for its function pointer
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkAuthAzureADU_setFnTextDataW(m_pObj, callbackObj);
		}

		// ----------------------
		// Properties
		// ----------------------
		public String AccessToken {
			get { return ckFromUni(CkAuthAzureADU_accessTokenW(m_pObj)); }
			set { CkAuthAzureADU_putAccessTokenW(m_pObj, value); }
		}

		public String ClientId {
			get { return ckFromUni(CkAuthAzureADU_clientIdW(m_pObj)); }
			set { CkAuthAzureADU_putClientIdW(m_pObj, value); }
		}

		public String ClientSecret {
			get { return ckFromUni(CkAuthAzureADU_clientSecretW(m_pObj)); }
			set { CkAuthAzureADU_putClientSecretW(m_pObj, value); }
		}

		public String DebugLogFilePath {
			get { return ckFromUni(CkAuthAzureADU_debugLogFilePathW(m_pObj)); }
			set { CkAuthAzureADU_putDebugLogFilePathW(m_pObj, value); }
		}

		public String LastErrorHtml {
			get { return ckFromUni(CkAuthAzureADU_lastErrorHtmlW(m_pObj)); }
		}

		public String LastErrorText {
			get { return ckFromUni(CkAuthAzureADU_lastErrorTextW(m_pObj)); }
		}

		public String LastErrorXml {
			get { return ckFromUni(CkAuthAzureADU_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			get { return CkAuthAzureADU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkAuthAzureADU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public int NumSecondsRemaining {
			get { return CkAuthAzureADU_getNumSecondsRemainingW(m_pObj); }
		}

		public String Resource {
			get { return ckFromUni(CkAuthAzureADU_resourceW(m_pObj)); }
			set { CkAuthAzureADU_putResourceW(m_pObj, value); }
		}

		public String TenantId {
			get { return ckFromUni(CkAuthAzureADU_tenantIdW(m_pObj)); }
			set { CkAuthAzureADU_putTenantIdW(m_pObj, value); }
		}

		public bool Valid {
			get { return CkAuthAzureADU_getValidW(m_pObj) != 0; }
		}

		public bool VerboseLogging {
			get { return CkAuthAzureADU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkAuthAzureADU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		public String Version {
			get { return ckFromUni(CkAuthAzureADU_versionW(m_pObj)); }
		}

		// ----------------------
		// Methods
		// ----------------------
		public bool LoadTaskCaller(Task task)
		{
			int retval = CkAuthAzureADU_LoadTaskCallerW(m_pObj, (task == null) ? IntPtr.Zero : task.getImpl());
			return (retval != 0) ? true : false;
		}

		public bool ObtainAccessToken(Socket connection)
		{
			int retval = CkAuthAzureADU_ObtainAccessTokenW(m_pObj, (connection == null) ? IntPtr.Zero : connection.getImpl());
			return (retval != 0) ? true : false;
		}

		public Task ObtainAccessTokenAsync(Socket connection)
		{
			IntPtr tmpVal = CkAuthAzureADU_ObtainAccessTokenAsyncW(m_pObj, (connection == null) ? IntPtr.Zero : connection.getImpl());
			if (tmpVal == IntPtr.Zero) {
				return null;
			}
			Task obj = new Task(tmpVal);
			return obj;
		}

		public bool SaveLastError(String path)
		{
			int retval = CkAuthAzureADU_SaveLastErrorW(m_pObj, path);
			return (retval != 0) ? true : false;
		}
	}
}
