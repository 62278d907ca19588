/*
 * Wraps a native OAuth2 object in a managed class. Each property and method forwards to an
 * exported function of the native library through P/Invoke, passing the handle held in m_pObj as
 * the first argument. The handle is either created by the parameterless constructor or adopted
 * from a pointer returned by native code, and disposeUnmanaged releases it at most once. Strings
 * go to native code as UTF-16. String results come back as raw pointers that the inherited
 * ckFromUni turns into managed strings, and booleans cross as ints. Callbacks are registered
 * through the set...Cb methods, and the ...Async methods wrap a returned native pointer in a Task.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Holds no managed copy of any setting; all state lives in the native object behind m_pObj, so
	/// each property read goes to native code again.
	/// </summary>
	public class OAuth2 : Chilkat.CkObject
	{

        /// <summary>
        /// Marshalled as an unmanaged function pointer. The callee sets the out flag, which crosses
        /// as a 4-byte BOOL because of UnmanagedType.Bool, and native code reads it back after the
        /// call returns.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort); 

        /// <summary>
        /// The progress value arrives as a 4-byte int (I4), and, as with AbortCheck, a 4-byte BOOL
        /// flag is handed back through the out parameter.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort); 

        /// <summary>
        /// Both arguments arrive as null-terminated UTF-16 strings (LPWStr) and are marshalled into
        /// managed strings for the duration of the call.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value); 

        /// <summary>
        /// Receives a plain 32-bit integer and passes nothing back to native code.
        /// </summary>
        public delegate void TaskIdCompleted(Int32 taskId); 

        /// <summary>
        /// Receives one UTF-16 string and returns nothing.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data); 







#region P/Invoke Declarations
	

        /// <summary>
        /// The only caller is the parameterless constructor, which passes 1. Every import in this
        /// region uses CharSet.Unicode, so each managed string argument is sent as UTF-16.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_Create2W", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_Create2W(int bCallbackOwned);

        /// <summary>
        /// Used only by the constructor that adopts an existing native pointer; it runs on that
        /// pointer before anything else does.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_setupReturnedObjCb", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_setupReturnedObjCb(IntPtr pObj);

        /// <summary>
        /// Frees the native object. The handle is stale afterwards, which is why disposeUnmanaged
        /// clears m_pObj before calling it.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_DisposeW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_DisposeW(IntPtr pObj);


        /// <summary>
        /// String getters are declared as returning IntPtr rather than string because the default
        /// marshaler would try to free a returned string. The pointer is left to the native side,
        /// and the property converts it with ckFromUni.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_accessTokenW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_accessTokenW(IntPtr pObj);
        /// <summary>
        /// Setters take a managed string. The marshaler makes a temporary UTF-16 copy that exists
        /// only for the duration of the call.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putAccessTokenW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putAccessTokenW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_accessTokenResponseW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_accessTokenResponseW(IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_appCallbackUrlW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_appCallbackUrlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putAppCallbackUrlW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putAppCallbackUrlW(IntPtr pObj, string newVal);

        /// <summary>
        /// Returns a plain int that AuthFlowState passes on without any mapping.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getAuthFlowStateW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_getAuthFlowStateW(IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_authorizationEndpointW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_authorizationEndpointW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putAuthorizationEndpointW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putAuthorizationEndpointW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_clientIdW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_clientIdW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putClientIdW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putClientIdW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_clientSecretW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_clientSecretW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putClientSecretW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putClientSecretW(IntPtr pObj, string newVal);

        /// <summary>
        /// Boolean settings cross as int. The getter's result is tested for nonzero, and the setter
        /// is given 1 or 0 by the property.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getCodeChallengeW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_getCodeChallengeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putCodeChallengeW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putCodeChallengeW(IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_codeChallengeMethodW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_codeChallengeMethodW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putCodeChallengeMethodW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putCodeChallengeMethodW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_debugLogFilePathW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_debugLogFilePathW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putDebugLogFilePathW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_failureInfoW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_failureInfoW(IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getIncludeNonceW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_getIncludeNonceW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putIncludeNonceW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putIncludeNonceW(IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_lastErrorHtmlW(IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_lastErrorTextW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_lastErrorTextW(IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_lastErrorXmlW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_lastErrorXmlW(IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putLastMethodSuccessW(IntPtr pObj, int newVal);

        /// <summary>
        /// Port settings are plain ints that are passed straight through in both directions.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getListenPortW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_getListenPortW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putListenPortW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putListenPortW(IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getListenPortRangeEndW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_getListenPortRangeEndW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putListenPortRangeEndW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putListenPortRangeEndW(IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_localHostW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_localHostW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putLocalHostW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putLocalHostW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getNonceLengthW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_getNonceLengthW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putNonceLengthW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putNonceLengthW(IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_redirectAllowHtmlW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_redirectAllowHtmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putRedirectAllowHtmlW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putRedirectAllowHtmlW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_redirectDenyHtmlW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_redirectDenyHtmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putRedirectDenyHtmlW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putRedirectDenyHtmlW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_refreshTokenW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_refreshTokenW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putRefreshTokenW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putRefreshTokenW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_resourceW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_resourceW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putResourceW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putResourceW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_responseModeW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_responseModeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putResponseModeW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putResponseModeW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_responseTypeW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_responseTypeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putResponseTypeW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putResponseTypeW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_scopeW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_scopeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putScopeW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putScopeW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_tokenEndpointW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_tokenEndpointW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putTokenEndpointW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putTokenEndpointW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_tokenTypeW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_tokenTypeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putTokenTypeW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putTokenTypeW(IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getUseBasicAuthW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_getUseBasicAuthW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putUseBasicAuthW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putUseBasicAuthW(IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_getVerboseLoggingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_putVerboseLoggingW(IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_versionW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_versionW(IntPtr pObj);

        /// <summary>
        /// Like the other int-returning action imports, its result is only ever tested against zero
        /// by the wrapper.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_CancelW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_CancelW(IntPtr pObj);

        /// <summary>
        /// Takes the parameter name as UTF-16 and returns a string pointer, which is converted the
        /// same way as for the string getters.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_getRedirectRequestParamW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_getRedirectRequestParamW(IntPtr pObj, string paramName);

        /// <summary>
        /// The second argument is another native handle: the value of Task.getImpl, or IntPtr.Zero
        /// when the wrapper is given null.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_LoadTaskCallerW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_LoadTaskCallerW(IntPtr pObj, IntPtr task);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_MonitorW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_MonitorW(IntPtr pObj);

        /// <summary>
        /// Each Async import returns a native pointer. When the pointer is IntPtr.Zero, the wrapper
        /// returns null instead of building a Task.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_MonitorAsyncW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_MonitorAsyncW(IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_RefreshAccessTokenW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_RefreshAccessTokenW(IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_RefreshAccessTokenAsyncW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_RefreshAccessTokenAsyncW(IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_SaveLastErrorW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_SaveLastErrorW(IntPtr pObj, string path);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_SetRefreshHeaderW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_SetRefreshHeaderW(IntPtr pObj, string name, string value);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_SetRefreshHeaderAsyncW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_SetRefreshHeaderAsyncW(IntPtr pObj, string name, string value);

        /// <summary>
        /// Has no result, so SleepMs returns void and gives the caller no success flag.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_SleepMsW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_SleepMsW(IntPtr pObj, int millisec);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_startAuthW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkOAuth2U_startAuthW(IntPtr pObj);

        /// <summary>
        /// Takes a Socket handle from Socket.getImpl, or IntPtr.Zero when the wrapper is given
        /// null.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_UseConnectionW", CharSet = CharSet.Unicode)]
        static extern int CkOAuth2U_UseConnectionW(IntPtr pObj, IntPtr sock);

        /// <summary>
        /// The marshaler turns the delegate into an unmanaged function pointer for this call. The
        /// five setFn imports differ only in the delegate type they take.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_setFnAbortCheckW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_setFnAbortCheckW(IntPtr pObj, Chilkat.OAuth2.AbortCheck delegateFn);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_setFnPercentDoneW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_setFnPercentDoneW(IntPtr pObj, Chilkat.OAuth2.PercentDone delegateFn);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_setFnProgressInfoW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_setFnProgressInfoW(IntPtr pObj, Chilkat.OAuth2.ProgressInfo delegateFn);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_setFnTaskIdCompletedW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_setFnTaskIdCompletedW(IntPtr pObj, Chilkat.OAuth2.TaskIdCompleted delegateFn);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkOAuth2U_setFnTextDataW", CharSet = CharSet.Unicode)]
        static extern void CkOAuth2U_setFnTextDataW(IntPtr pObj, Chilkat.OAuth2.TextData delegateFn);

#endregion

		/// <summary>
		/// Set to true by both constructors and cleared by disposeUnmanaged before the native free,
		/// so the native object is released at most once even if disposal runs again from the
		/// finalizer.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// The native handle passed first to every import. It becomes IntPtr.Zero once
		/// disposeUnmanaged has run.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// This field and the four after it each hold the last delegate passed to the matching
		/// set...Cb method. A later call replaces the stored delegate.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		/// <summary>
		/// Creates a fresh native object that this instance owns and frees on disposal.
		/// </summary>
		public OAuth2()
		{
		    m_pObj = CkOAuth2U_Create2W(1);
		    m_needDisposal = true;
		}

		/// <summary>
		/// Adopts a pointer produced by native code and takes ownership of it: m_needDisposal is
		/// set, so disposal frees it here just as for an object made by the parameterless
		/// constructor.
		/// </summary>
		public OAuth2(System.IntPtr p) 
		{
			m_pObj = p;
			m_needDisposal = true;
			CkOAuth2U_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// The flag is cleared and the field zeroed before the native free, working from a local
		/// copy. A later call through this instance then sees IntPtr.Zero instead of a freed
		/// pointer, and a second disposal, for example from the finalizer after an explicit one,
		/// does nothing.
		/// </summary>
		protected override void disposeUnmanaged() 
		{
            if (m_needDisposal) 
            {
                m_needDisposal = false;

                IntPtr tmp = m_pObj;
                m_pObj = System.IntPtr.Zero;
                CkOAuth2U_DisposeW(tmp);
            }
		}

		/// <summary>
		/// Runs on the finalizer thread. If disposal already happened, the m_needDisposal check
		/// makes this call a no-op.
		/// </summary>
		~OAuth2 ()
		{
	        disposeUnmanaged();
		}

	

		/// <summary>
		/// Exposes the raw handle so that other wrappers can pass this object to native calls, as
		/// LoadTaskCaller and UseConnection do with Task and Socket. The handle stays owned by this
		/// instance, and this returns IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}


		/// <summary>
		/// The delegate is handed to native code as a function pointer, and this class keeps it in a
		/// field so that it stays alive while the native object may call it. Every set...Cb method
		/// below does the same.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
		    m_abortCheckCb = callbackObj;
		    CkOAuth2U_setFnAbortCheckW(m_pObj,callbackObj);
		}


		public void setPercentDoneCb(PercentDone callbackObj)
		{
		    m_percentDoneCb = callbackObj;
		    CkOAuth2U_setFnPercentDoneW(m_pObj,callbackObj);
		}


		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
		    m_progressInfoCb = callbackObj;
		    CkOAuth2U_setFnProgressInfoW(m_pObj,callbackObj);
		}


		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
		    m_taskIdCompletedCb = callbackObj;
		    CkOAuth2U_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}


		public void setTextDataCb(TextData callbackObj)
		{
		    m_textDataCb = callbackObj;
		    CkOAuth2U_setFnTextDataW(m_pObj,callbackObj);
		}




		/// <summary>
		/// Every string property follows this shape. The getter calls the native getter and
		/// converts the pointer with ckFromUni. The setter hands the managed value straight to the
		/// native setter, with no check on the managed side.
		/// </summary>
		public String AccessToken
		{
		    get { return ckFromUni(CkOAuth2U_accessTokenW(m_pObj)); }
		    set { CkOAuth2U_putAccessTokenW(m_pObj,value); }
		}

		/// <summary>
		/// Read-only, since there is no native setter for this value.
		/// </summary>
		public String AccessTokenResponse
		{
		    get { return ckFromUni(CkOAuth2U_accessTokenResponseW(m_pObj)); }
		}

		public String AppCallbackUrl
		{
		    get { return ckFromUni(CkOAuth2U_appCallbackUrlW(m_pObj)); }
		    set { CkOAuth2U_putAppCallbackUrlW(m_pObj,value); }
		}

		/// <summary>
		/// Read-only int taken straight from native code. Its values are not interpreted or
		/// range-checked here.
		/// </summary>
		public int AuthFlowState
		{
		    get { return CkOAuth2U_getAuthFlowStateW(m_pObj); }
		}

		public String AuthorizationEndpoint
		{
		    get { return ckFromUni(CkOAuth2U_authorizationEndpointW(m_pObj)); }
		    set { CkOAuth2U_putAuthorizationEndpointW(m_pObj,value); }
		}

		public String ClientId
		{
		    get { return ckFromUni(CkOAuth2U_clientIdW(m_pObj)); }
		    set { CkOAuth2U_putClientIdW(m_pObj,value); }
		}

		public String ClientSecret
		{
		    get { return ckFromUni(CkOAuth2U_clientSecretW(m_pObj)); }
		    set { CkOAuth2U_putClientSecretW(m_pObj,value); }
		}

		/// <summary>
		/// Bool properties map to native ints. A read treats any nonzero value as true, so a native
		/// 2 reads back as true. A write sends 1 for true and 0 for false.
		/// </summary>
		public bool CodeChallenge
		{
		    get { return (0 != CkOAuth2U_getCodeChallengeW(m_pObj)); }
		    set { CkOAuth2U_putCodeChallengeW(m_pObj,value ? 1 : 0); }
		}

		public String CodeChallengeMethod
		{
		    get { return ckFromUni(CkOAuth2U_codeChallengeMethodW(m_pObj)); }
		    set { CkOAuth2U_putCodeChallengeMethodW(m_pObj,value); }
		}

		public String DebugLogFilePath
		{
		    get { return ckFromUni(CkOAuth2U_debugLogFilePathW(m_pObj)); }
		    set { CkOAuth2U_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// Read-only string, fetched from native code on each access.
		/// </summary>
		public String FailureInfo
		{
		    get { return ckFromUni(CkOAuth2U_failureInfoW(m_pObj)); }
		}

		public bool IncludeNonce
		{
		    get { return (0 != CkOAuth2U_getIncludeNonceW(m_pObj)); }
		    set { CkOAuth2U_putIncludeNonceW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// This and the next two error properties are read-only and are fetched from native code
		/// afresh on every read, so two reads can differ if a native call runs in between.
		/// </summary>
		public String LastErrorHtml
		{
		    get { return ckFromUni(CkOAuth2U_lastErrorHtmlW(m_pObj)); }
		}

		public String LastErrorText
		{
		    get { return ckFromUni(CkOAuth2U_lastErrorTextW(m_pObj)); }
		}

		public String LastErrorXml
		{
		    get { return ckFromUni(CkOAuth2U_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Unlike the error properties, this flag can also be written, using the same 1-or-0
		/// mapping as the other bool properties.
		/// </summary>
		public bool LastMethodSuccess
		{
		    get { return (0 != CkOAuth2U_getLastMethodSuccessW(m_pObj)); }
		    set { CkOAuth2U_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Passed through unchanged in both directions. No range is checked on the managed side, so
		/// any int, including a negative one, reaches native code.
		/// </summary>
		public int ListenPort
		{
		    get { return CkOAuth2U_getListenPortW(m_pObj); }
		    set { CkOAuth2U_putListenPortW(m_pObj,value); }
		}

		/// <summary>
		/// Like ListenPort, any int is forwarded unchanged. Nothing here compares it with
		/// ListenPort.
		/// </summary>
		public int ListenPortRangeEnd
		{
		    get { return CkOAuth2U_getListenPortRangeEndW(m_pObj); }
		    set { CkOAuth2U_putListenPortRangeEndW(m_pObj,value); }
		}

		public String LocalHost
		{
		    get { return ckFromUni(CkOAuth2U_localHostW(m_pObj)); }
		    set { CkOAuth2U_putLocalHostW(m_pObj,value); }
		}

		/// <summary>
		/// Any int is forwarded unchanged to the native setter, including zero or a negative value.
		/// </summary>
		public int NonceLength
		{
		    get { return CkOAuth2U_getNonceLengthW(m_pObj); }
		    set { CkOAuth2U_putNonceLengthW(m_pObj,value); }
		}

		public String RedirectAllowHtml
		{
		    get { return ckFromUni(CkOAuth2U_redirectAllowHtmlW(m_pObj)); }
		    set { CkOAuth2U_putRedirectAllowHtmlW(m_pObj,value); }
		}

		public String RedirectDenyHtml
		{
		    get { return ckFromUni(CkOAuth2U_redirectDenyHtmlW(m_pObj)); }
		    set { CkOAuth2U_putRedirectDenyHtmlW(m_pObj,value); }
		}

		public String RefreshToken
		{
		    get { return ckFromUni(CkOAuth2U_refreshTokenW(m_pObj)); }
		    set { CkOAuth2U_putRefreshTokenW(m_pObj,value); }
		}

		public String Resource
		{
		    get { return ckFromUni(CkOAuth2U_resourceW(m_pObj)); }
		    set { CkOAuth2U_putResourceW(m_pObj,value); }
		}

		public String ResponseMode
		{
		    get { return ckFromUni(CkOAuth2U_responseModeW(m_pObj)); }
		    set { CkOAuth2U_putResponseModeW(m_pObj,value); }
		}

		public String ResponseType
		{
		    get { return ckFromUni(CkOAuth2U_responseTypeW(m_pObj)); }
		    set { CkOAuth2U_putResponseTypeW(m_pObj,value); }
		}

		public String Scope
		{
		    get { return ckFromUni(CkOAuth2U_scopeW(m_pObj)); }
		    set { CkOAuth2U_putScopeW(m_pObj,value); }
		}

		public String TokenEndpoint
		{
		    get { return ckFromUni(CkOAuth2U_tokenEndpointW(m_pObj)); }
		    set { CkOAuth2U_putTokenEndpointW(m_pObj,value); }
		}

		public String TokenType
		{
		    get { return ckFromUni(CkOAuth2U_tokenTypeW(m_pObj)); }
		    set { CkOAuth2U_putTokenTypeW(m_pObj,value); }
		}

		public bool UseBasicAuth
		{
		    get { return (0 != CkOAuth2U_getUseBasicAuthW(m_pObj)); }
		    set { CkOAuth2U_putUseBasicAuthW(m_pObj,value ? 1 : 0); }
		}

		public bool VerboseLogging
		{
		    get { return (0 != CkOAuth2U_getVerboseLoggingW(m_pObj)); }
		    set { CkOAuth2U_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only string taken from native code.
		/// </summary>
		public String Version
		{
		    get { return ckFromUni(CkOAuth2U_versionW(m_pObj)); }
		}



		/// <summary>
		/// Every bool-returning method here uses the same mapping: a nonzero native result becomes
		/// true and zero becomes false.
		/// </summary>
		public bool Cancel()
		{
		    if (CkOAuth2U_CancelW(m_pObj) != 0)
		    { return true; } else { return false; }
		}

 

		/// <summary>
		/// Passes paramName through as given, and converts the returned pointer the same way as the
		/// string property getters.
		/// </summary>
		public String GetRedirectRequestParam(String paramName)
		{
		    IntPtr returnVal = CkOAuth2U_getRedirectRequestParamW(m_pObj,paramName);
		    String retStr = ckFromUni(returnVal);
		    return retStr;
		}
		/// <summary>
		/// A null task is sent as IntPtr.Zero. Otherwise the Task's own handle is passed, and the
		/// Task object remains the caller's to keep and dispose.
		/// </summary>
		public bool LoadTaskCaller(Task task)
		{
		    if (CkOAuth2U_LoadTaskCallerW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl()) != 0)
		    { return true; } else { return false; }
		}
		/// <summary>
		/// Synchronous call whose only result is the nonzero test on the native return value.
		/// </summary>
		public bool Monitor()
		{
		    if (CkOAuth2U_MonitorW(m_pObj) != 0)
		    { return true; } else { return false; }
		}
		// method: Task MonitorAsync()
		public Task MonitorAsync()
		{
		    // A zero pointer from native code makes this return null rather than a Task, so
		    // callers must check for null. Any other pointer is wrapped through the Task
		    // constructor that takes an IntPtr.
		    IntPtr impl = CkOAuth2U_MonitorAsyncW(m_pObj);
		    if (impl == System.IntPtr.Zero) { return null; }
		    Chilkat.Task retObj = new Chilkat.Task(impl);
		    return retObj;
		}

		/// <summary>
		/// Synchronous call that reports only success or failure through the nonzero mapping.
		/// </summary>
		public bool RefreshAccessToken()
		{
		    if (CkOAuth2U_RefreshAccessTokenW(m_pObj) != 0)
		    { return true; } else { return false; }
		}
		// method: Task RefreshAccessTokenAsync()
		public Task RefreshAccessTokenAsync()
		{
		    // Same null-or-Task handling as MonitorAsync: IntPtr.Zero gives null, and any other
		    // pointer gives a new Task.
		    IntPtr impl = CkOAuth2U_RefreshAccessTokenAsyncW(m_pObj);
		    if (impl == System.IntPtr.Zero) { return null; }
		    Chilkat.Task retObj = new Chilkat.Task(impl);
		    return retObj;
		}
		/// <summary>
		/// path is passed as UTF-16, and the result is mapped to bool the same way as Cancel.
		/// </summary>
		public bool SaveLastError(String path)
		{
		    if (CkOAuth2U_SaveLastErrorW(m_pObj,path) != 0)
		    { return true; } else { return false; }
		}
		/// <summary>
		/// Both name and value go to native code unchanged as UTF-16. The result is true only when
		/// the native call returns nonzero.
		/// </summary>
		public bool SetRefreshHeader(String name, String value)
		{
		    if (CkOAuth2U_SetRefreshHeaderW(m_pObj,name,value) != 0)
		    { return true; } else { return false; }
		}
		// method: Task SetRefreshHeaderAsync()
		public Task SetRefreshHeaderAsync(string name, string value)
		{
		    // Forwards name and value like SetRefreshHeader, then applies the same null-or-Task
		    // handling as the other Async methods.
		    IntPtr impl = CkOAuth2U_SetRefreshHeaderAsyncW(m_pObj,name,value);
		    if (impl == System.IntPtr.Zero) { return null; }
		    Chilkat.Task retObj = new Chilkat.Task(impl);
		    return retObj;
		}

		/// <summary>
		/// The millisecond count is forwarded unchanged, with no check on the managed side. No
		/// result is returned.
		/// </summary>
		public void SleepMs(int millisec)
		{
		    CkOAuth2U_SleepMsW(m_pObj,millisec);
		}

		/// <summary>
		/// Returns the string produced by native code, converted through ckFromUni like the string
		/// properties.
		/// </summary>
		public String StartAuth()
		{
		    IntPtr returnVal = CkOAuth2U_startAuthW(m_pObj);
		    String retStr = ckFromUni(returnVal);
		    return retStr;
		}
		/// <summary>
		/// A null socket is sent as IntPtr.Zero. Otherwise the Socket's handle is passed, and the
		/// Socket object stays with the caller.
		/// </summary>
		public bool UseConnection(Socket sock)
		{
		    if (CkOAuth2U_UseConnectionW(m_pObj,sock == null ? System.IntPtr.Zero : sock.getImpl()) != 0)
		    { return true; } else { return false; }
		}

	}

}
