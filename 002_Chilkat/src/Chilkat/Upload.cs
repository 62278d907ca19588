namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    public class Upload : CkObject {
        private bool m_needDisposal;
        private IntPtr m_pObj;
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_Create2W", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_Create2W(int bCallbackOwned);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setupReturnedObjCb", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_setupReturnedObjCb(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_DisposeW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getAbortCurrentW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getAbortCurrentW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putAbortCurrentW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putAbortCurrentW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getBandwidthThrottleUpW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getBandwidthThrottleUpW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putBandwidthThrottleUpW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putBandwidthThrottleUpW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getChunkSizeW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getChunkSizeW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putChunkSizeW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putChunkSizeW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_clientIpAddressW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_clientIpAddressW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putClientIpAddressW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putClientIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_debugLogFilePathW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getExpect100ContinueW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getExpect100ContinueW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putExpect100ContinueW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putExpect100ContinueW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getHeartbeatMsW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getHeartbeatMsW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putHeartbeatMsW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putHeartbeatMsW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_hostnameW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_hostnameW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putHostnameW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getIdleTimeoutMsW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getIdleTimeoutMsW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putIdleTimeoutMsW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_lastErrorHtmlW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_lastErrorTextW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_lastErrorXmlW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getLastMethodSuccessW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_loginW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_loginW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putLoginW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putLoginW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getNumBytesSentW", CharSet = CharSet.Unicode)]
        private static extern uint CkUploadU_getNumBytesSentW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_passwordW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_passwordW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPasswordW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_pathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_pathW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPathW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putPathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getPercentDoneScaleW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getPercentDoneScaleW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPercentDoneScaleW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putPercentDoneScaleW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getPercentUploadedW", CharSet = CharSet.Unicode)]
        private static extern uint CkUploadU_getPercentUploadedW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getPortW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getPortW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPortW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putPortW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getPreferIpv6W", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getPreferIpv6W(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putPreferIpv6W", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putPreferIpv6W(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_proxyDomainW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_proxyDomainW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putProxyDomainW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putProxyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_proxyLoginW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_proxyLoginW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putProxyLoginW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putProxyLoginW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_proxyPasswordW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_proxyPasswordW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putProxyPasswordW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getProxyPortW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getProxyPortW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putProxyPortW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putProxyPortW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getResponseBodyW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_getResponseBodyW(IntPtr pObj, IntPtr pRetVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_responseHeaderW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_responseHeaderW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getResponseStatusW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getResponseStatusW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getSslW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getSslW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putSslW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putSslW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_sslAllowedCiphersW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_sslAllowedCiphersW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putSslAllowedCiphersW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putSslAllowedCiphersW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_sslProtocolW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_sslProtocolW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putSslProtocolW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putSslProtocolW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_tlsPinSetW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_tlsPinSetW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putTlsPinSetW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putTlsPinSetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getTotalUploadSizeW", CharSet = CharSet.Unicode)]
        private static extern uint CkUploadU_getTotalUploadSizeW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getUploadInProgressW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getUploadInProgressW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getUploadSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getUploadSuccessW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_getVerboseLoggingW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_putVerboseLoggingW(IntPtr pObj, int newVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_versionW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_AbortUploadW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_AbortUploadW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_AddCustomHeaderW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_AddCustomHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_AddFileReferenceW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_AddFileReferenceW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string filename);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_AddParamW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_AddParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_BeginUploadW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_BeginUploadW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_BlockingUploadW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_BlockingUploadW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_BlockingUploadAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkUploadU_BlockingUploadAsyncW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_ClearFileReferencesW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_ClearFileReferencesW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_ClearParamsW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_ClearParamsW(IntPtr pObj);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_LoadTaskCallerW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_SleepMsW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_SleepMsW(IntPtr pObj, int millisec);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_UploadToMemoryW", CharSet = CharSet.Unicode)]
        private static extern int CkUploadU_UploadToMemoryW(IntPtr pObj, IntPtr pRetVal);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnAbortCheckW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnPercentDoneW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnProgressInfoW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnTaskIdCompletedW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
        #endif
        #if !WIN32
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkUploadU_setFnTextDataW", CharSet = CharSet.Unicode)]
        private static extern void CkUploadU_setFnTextDataW(IntPtr pObj, TextData delegateFn);
        #endif
        public Upload()
        {
            m_pObj = CkUploadU_Create2W(1);
            m_needDisposal = true;
        }

        public Upload(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
            CkUploadU_setupReturnedObjCb(m_pObj);
        }


        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr objToDispose = m_pObj;
                m_pObj = IntPtr.Zero;
                CkUploadU_DisposeW(objToDispose);
            }
        }



        ~Upload()
        {
            this.disposeUnmanaged();
        }

        public IntPtr getImpl()
        {
            return m_pObj;
        }

        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

        public delegate void TaskIdCompleted(int taskId);

        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            m_abortCheckCb = callbackObj;
            CkUploadU_setFnAbortCheckW(m_pObj, callbackObj);
        }


        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkUploadU_setFnPercentDoneW(m_pObj, callbackObj);
        }


        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkUploadU_setFnProgressInfoW(m_pObj, callbackObj);
        }


        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkUploadU_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }


        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkUploadU_setFnTextDataW(m_pObj, callbackObj);
        }


		public bool AbortCurrent {
			get { return (CkUploadU_getAbortCurrentW(m_pObj) != 0); }
			set { CkUploadU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}



		public int BandwidthThrottleUp {
			get { return CkUploadU_getBandwidthThrottleUpW(m_pObj); }
			set { CkUploadU_putBandwidthThrottleUpW(m_pObj, value); }
		}



		public int ChunkSize {
			get { return CkUploadU_getChunkSizeW(m_pObj); }
			set { CkUploadU_putChunkSizeW(m_pObj, value); }
		}



		public string ClientIpAddress {
			get { return ckFromUni(CkUploadU_clientIpAddressW(m_pObj)); }
			set { CkUploadU_putClientIpAddressW(m_pObj, value); }
		}



		public string DebugLogFilePath {
			get { return ckFromUni(CkUploadU_debugLogFilePathW(m_pObj)); }
			set { CkUploadU_putDebugLogFilePathW(m_pObj, value); }
		}



		public bool Expect100Continue {
			get { return (CkUploadU_getExpect100ContinueW(m_pObj) != 0); }
			set { CkUploadU_putExpect100ContinueW(m_pObj, value ? 1 : 0); }
		}



		public int HeartbeatMs {
			get { return CkUploadU_getHeartbeatMsW(m_pObj); }
			set { CkUploadU_putHeartbeatMsW(m_pObj, value); }
		}



		public string Hostname {
			get { return ckFromUni(CkUploadU_hostnameW(m_pObj)); }
			set { CkUploadU_putHostnameW(m_pObj, value); }
		}



		public int IdleTimeoutMs {
			get { return CkUploadU_getIdleTimeoutMsW(m_pObj); }
			set { CkUploadU_putIdleTimeoutMsW(m_pObj, value); }
		}



		public string LastErrorHtml {
			get { return ckFromUni(CkUploadU_lastErrorHtmlW(m_pObj)); }
		}



		public string LastErrorText {
			get { return ckFromUni(CkUploadU_lastErrorTextW(m_pObj)); }
		}



		public string LastErrorXml {
			get { return ckFromUni(CkUploadU_lastErrorXmlW(m_pObj)); }
		}



		public bool LastMethodSuccess {
			get { return (CkUploadU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkUploadU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}



		public string Login {
			get { return ckFromUni(CkUploadU_loginW(m_pObj)); }
			set { CkUploadU_putLoginW(m_pObj, value); }
		}



		public uint NumBytesSent {
			get { return CkUploadU_getNumBytesSentW(m_pObj); }
		}



		public string Password {
			get { return ckFromUni(CkUploadU_passwordW(m_pObj)); }
			set { CkUploadU_putPasswordW(m_pObj, value); }
		}



		public string Path {
			get { return ckFromUni(CkUploadU_pathW(m_pObj)); }
			set { CkUploadU_putPathW(m_pObj, value); }
		}



		public int PercentDoneScale {
			get { return CkUploadU_getPercentDoneScaleW(m_pObj); }
			set { CkUploadU_putPercentDoneScaleW(m_pObj, value); }
		}



		public uint PercentUploaded {
			get { return CkUploadU_getPercentUploadedW(m_pObj); }
		}



		public int Port {
			get { return CkUploadU_getPortW(m_pObj); }
			set { CkUploadU_putPortW(m_pObj, value); }
		}



		public bool PreferIpv6 {
			get { return (CkUploadU_getPreferIpv6W(m_pObj) != 0); }
			set { CkUploadU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
		}



		public string ProxyDomain {
			get { return ckFromUni(CkUploadU_proxyDomainW(m_pObj)); }
			set { CkUploadU_putProxyDomainW(m_pObj, value); }
		}



		public string ProxyLogin {
			get { return ckFromUni(CkUploadU_proxyLoginW(m_pObj)); }
			set { CkUploadU_putProxyLoginW(m_pObj, value); }
		}



		public string ProxyPassword {
			get { return ckFromUni(CkUploadU_proxyPasswordW(m_pObj)); }
			set { CkUploadU_putProxyPasswordW(m_pObj, value); }
		}



		public int ProxyPort {
			get { return CkUploadU_getProxyPortW(m_pObj); }
			set { CkUploadU_putProxyPortW(m_pObj, value); }
		}



		public byte[] ResponseBody {
			get {
				IntPtr ptrRetVal = newCkByteData();
				CkUploadU_getResponseBodyW(m_pObj, ptrRetVal);
				Byte[] retval = ckToBytes(ptrRetVal);
				disposeCkByteData(ptrRetVal);
				return retval;
			}
		}



		public string ResponseHeader {
			get { return ckFromUni(CkUploadU_responseHeaderW(m_pObj)); }
		}



		public int ResponseStatus {
			get { return CkUploadU_getResponseStatusW(m_pObj); }
		}



		public bool Ssl {
			get { return (CkUploadU_getSslW(m_pObj) != 0); }
			set { CkUploadU_putSslW(m_pObj, value ? 1 : 0); }
		}



		public string SslAllowedCiphers {
			get { return ckFromUni(CkUploadU_sslAllowedCiphersW(m_pObj)); }
			set { CkUploadU_putSslAllowedCiphersW(m_pObj, value); }
		}



		public string SslProtocol {
			get { return ckFromUni(CkUploadU_sslProtocolW(m_pObj)); }
			set { CkUploadU_putSslProtocolW(m_pObj, value); }
		}



		public string TlsPinSet {
			get { return ckFromUni(CkUploadU_tlsPinSetW(m_pObj)); }
			set { CkUploadU_putTlsPinSetW(m_pObj, value); }
		}



		public uint TotalUploadSize {
			get { return CkUploadU_getTotalUploadSizeW(m_pObj); }
		}



		public bool UploadInProgress {
			get { return (CkUploadU_getUploadInProgressW(m_pObj) != 0); }
		}



		public bool UploadSuccess {
			get { return (CkUploadU_getUploadSuccessW(m_pObj) != 0); }
		}



		public bool VerboseLogging {
			get { return (CkUploadU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkUploadU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}



		public string Version {
			get { return ckFromUni(CkUploadU_versionW(m_pObj)); }
		}



		public void AbortUpload()
		{
            CkUploadU_AbortUploadW(m_pObj);
		}



		public void AddCustomHeader(string name, string value)
		{
            CkUploadU_AddCustomHeaderW(m_pObj, name, value);
		}



		public void AddFileReference(string name, string filename)
		{
            CkUploadU_AddFileReferenceW(m_pObj, name, filename);
		}



		public void AddParam(string name, string value)
		{
            CkUploadU_AddParamW(m_pObj, name, value);
		}



		public bool BeginUpload()
		{
            int retval = CkUploadU_BeginUploadW(m_pObj);

            return (retval != 0);
		}



		public bool BlockingUpload()
		{
            int retval = CkUploadU_BlockingUploadW(m_pObj);

            return (retval != 0);
		}



		public Chilkat.Task BlockingUploadAsync()
		{
            IntPtr retval = CkUploadU_BlockingUploadAsyncW(m_pObj);

            if (retval == IntPtr.Zero) {
                return null;
            }
            else {
                Chilkat.Task obj = new Chilkat.Task(retval);
                return obj;
            }
		}



		public void ClearFileReferences()
		{
            CkUploadU_ClearFileReferencesW(m_pObj);
		}



		public void ClearParams()
		{
            CkUploadU_ClearParamsW(m_pObj);
		}



		public bool LoadTaskCaller(Chilkat.Task task)
		{
			IntPtr inst_task = IntPtr.Zero;
			if (task != null) { inst_task = task.getImpl(); }
            int retval = CkUploadU_LoadTaskCallerW(m_pObj, inst_task);

            return (retval != 0);
		}



		public bool SaveLastError(string path)
		{
            int retval = CkUploadU_SaveLastErrorW(m_pObj, path);

            return (retval != 0);
		}



		public void SleepMs(int millisec)
		{
            CkUploadU_SleepMsW(m_pObj, millisec);
		}



		public byte[] UploadToMemory()
		{
			IntPtr ptrRetVal = newCkByteData();
            CkUploadU_UploadToMemoryW(m_pObj, ptrRetVal);
			Byte[] retval = ckToBytes(ptrRetVal);
			disposeCkByteData(ptrRetVal);
            return retval;
		}

    }
}
