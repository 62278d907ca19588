using System;
using System.Text;
using System.Runtime.InteropServices;

#if !ANDROID
namespace Chilkat {
    public class SFtp : CkObject
	{
		
		// To make the Chilkat .NET API's thread-safe, we need to use linked versions of 
		// the Chilkat C DLL -- and then PInvoke to this C linked library.
		
		private bool m_needDisposal;
		private IntPtr m_pObj;
		private AbortCheck m_abortCheckCb;
		private DownloadRate m_downloadRateCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		private UploadRate m_uploadRateCb;

		#if (MONODROID || IOS)
			const string chilkatDLL = "chilkatMono-9_5_0";
		#else

			#if WIN32
				const string chilkatDLL = "libchilkat-9.5.0";
			#else
				#if LINUX
					const string chilkatDLL = "libchilkat-9.5.0";
				#else
					const string chilkatDLL = "chilkatMono-9_5_0";
				#endif
			#endif

		#endif


        #region Linked C function wrappers
        
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_Create2W(int bCallbackOwned);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_setupReturnedObjCb(IntPtr pObj);

		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_DisposeW(IntPtr handle);

		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getAbortCurrentW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putAbortCurrentW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_getAccumulateBufferW(IntPtr pObj, IntPtr pRetVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getAuthFailReasonW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getBandwidthThrottleDownW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putBandwidthThrottleDownW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getBandwidthThrottleUpW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putBandwidthThrottleUpW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_clientIdentifierW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putClientIdentifierW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_clientIpAddressW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putClientIpAddressW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getConnectTimeoutMsW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putConnectTimeoutMsW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_debugLogFilePathW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putDebugLogFilePathW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getDisconnectCodeW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_disconnectReasonW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getEnableCacheW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putEnableCacheW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getEnableCompressionW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putEnableCompressionW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_filenameCharsetW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putFilenameCharsetW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_forceCipherW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putForceCipherW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getForceV3W(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putForceV3W(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getHeartbeatMsW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putHeartbeatMsW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_hostKeyAlgW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putHostKeyAlgW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_hostKeyFingerprintW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_httpProxyAuthMethodW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putHttpProxyAuthMethodW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_httpProxyDomainW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putHttpProxyDomainW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_httpProxyHostnameW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putHttpProxyHostnameW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_httpProxyPasswordW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putHttpProxyPasswordW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getHttpProxyPortW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putHttpProxyPortW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_httpProxyUsernameW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putHttpProxyUsernameW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getIdleTimeoutMsW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getIncludeDotDirsW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putIncludeDotDirsW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getInitializeFailCodeW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_initializeFailReasonW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getIsConnectedW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getKeepSessionLogW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putKeepSessionLogW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_lastErrorHtmlW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_lastErrorTextW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_lastErrorXmlW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getLastMethodSuccessW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getMaxPacketSizeW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putMaxPacketSizeW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getPasswordChangeRequestedW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getPercentDoneScaleW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putPercentDoneScaleW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getPreferIpv6W(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putPreferIpv6W(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getPreserveDateW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putPreserveDateW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getProtocolVersionW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_readDirMustMatchW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putReadDirMustMatchW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_readDirMustNotMatchW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putReadDirMustNotMatchW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_serverIdentifierW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_sessionLogW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_socksHostnameW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSocksHostnameW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_socksPasswordW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSocksPasswordW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getSocksPortW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSocksPortW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_socksUsernameW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSocksUsernameW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getSocksVersionW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSocksVersionW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getSoRcvBufW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSoRcvBufW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getSoSndBufW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSoSndBufW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getSyncCreateAllLocalDirsW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSyncCreateAllLocalDirsW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_syncDirectivesW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSyncDirectivesW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_syncedFilesW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSyncedFilesW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_syncMustMatchW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSyncMustMatchW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_syncMustMatchDirW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSyncMustMatchDirW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_syncMustNotMatchW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSyncMustNotMatchW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_syncMustNotMatchDirW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putSyncMustNotMatchDirW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getTcpNoDelayW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putTcpNoDelayW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_uncommonOptionsW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putUncommonOptionsW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getUploadChunkSizeW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putUploadChunkSizeW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getUtcModeW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putUtcModeW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_getVerboseLoggingW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_putVerboseLoggingW(IntPtr pObj, int newVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_versionW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern uint CkSFtpU_getXferByteCountW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern Int64 CkSFtpU_getXferByteCount64W(IntPtr pObj);

		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_AccumulateBytesW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int maxBytes);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_AccumulateBytesAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int maxBytes);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_add64W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String n1, [In] [MarshalAs(UnmanagedType.LPWStr)] String n2);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_AuthenticatePkW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String username, IntPtr privateKey);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_AuthenticatePkAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String username, IntPtr privateKey);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_AuthenticatePwW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String login, [In] [MarshalAs(UnmanagedType.LPWStr)] String password);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_AuthenticatePwAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String login, [In] [MarshalAs(UnmanagedType.LPWStr)] String password);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_AuthenticatePwPkW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String username, [In] [MarshalAs(UnmanagedType.LPWStr)] String password, IntPtr privateKey);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_AuthenticatePwPkAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String username, [In] [MarshalAs(UnmanagedType.LPWStr)] String password, IntPtr privateKey);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_AuthenticateSecPwW(IntPtr pObj, IntPtr login, IntPtr password);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_AuthenticateSecPwAsyncW(IntPtr pObj, IntPtr login, IntPtr password);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_AuthenticateSecPwPkW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_AuthenticateSecPwPkAsyncW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_ClearAccumulateBufferW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_ClearCacheW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_ClearSessionLogW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_CloseHandleW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_CloseHandleAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_ConnectW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String domainName, int port);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_ConnectAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String domainName, int port);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_ConnectThroughSshW(IntPtr pObj, IntPtr sshConn, [In] [MarshalAs(UnmanagedType.LPWStr)] String hostname, int port);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_ConnectThroughSshAsyncW(IntPtr pObj, IntPtr sshConn, [In] [MarshalAs(UnmanagedType.LPWStr)] String hostname, int port);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_CopyFileAttrW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilename, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilename, int isHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_CopyFileAttrAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilename, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilename, int isHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_CreateDirW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String path);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_CreateDirAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String path);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_DisconnectW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_DownloadBdW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, IntPtr binData);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_DownloadBdAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, IntPtr binData);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_DownloadFileW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String toFilename);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_DownloadFileAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String toFilename);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_DownloadFileByNameW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_DownloadFileByNameAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_DownloadSbW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset, IntPtr sb);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_DownloadSbAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset, IntPtr sb);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_EofW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_FileExistsW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remotePath, int followLinks);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_FileExistsAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remotePath, int followLinks);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_FsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_FsyncAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_GetFileCreateDtW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_GetFileCreateDtAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_getFileCreateTimeStrW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_GetFileCreateTimeStrAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_getFileGroupW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_GetFileGroupAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_GetFileLastAccessDtW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_GetFileLastAccessDtAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_getFileLastAccessStrW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_GetFileLastAccessStrAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_GetFileLastModifiedDtW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_GetFileLastModifiedDtAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_getFileLastModifiedStrW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_GetFileLastModifiedStrAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_getFileOwnerW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_GetFileOwnerAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_GetFilePermissionsW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_GetFilePermissionsAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_GetFileSize32W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern Int64 CkSFtpU_GetFileSize64W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_getFileSizeStrW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bFollowLinks, int bIsHandle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_HardLinkW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String oldPath, [In] [MarshalAs(UnmanagedType.LPWStr)] String newPath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_HardLinkAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String oldPath, [In] [MarshalAs(UnmanagedType.LPWStr)] String newPath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_InitializeSftpW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_InitializeSftpAsyncW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_LastJsonDataW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_LastReadFailedW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_LastReadNumBytesW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_openDirW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String path);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_OpenDirAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String path);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_openFileW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remotePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String access, [In] [MarshalAs(UnmanagedType.LPWStr)] String createDisposition);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_OpenFileAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remotePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String access, [In] [MarshalAs(UnmanagedType.LPWStr)] String createDisposition);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_ReadDirW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_ReadDirAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_ReadFileBdW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int numBytes, IntPtr bd);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_ReadFileBdAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int numBytes, IntPtr bd);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_ReadFileBytesW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int numBytes, IntPtr pRetVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_ReadFileBytesAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int numBytes);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_ReadFileBytes32W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int offset, int numBytes, IntPtr pRetVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_ReadFileBytes64W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, Int64 offset, int numBytes, IntPtr pRetVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_ReadFileBytes64sW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String offset, int numBytes, IntPtr pRetVal);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_readFileTextW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int numBytes, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_ReadFileTextAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int numBytes, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_readFileText32W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int offset, int numBytes, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_readFileText64W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, Int64 offset, int numBytes, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_readFileText64sW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String offset, int numBytes, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_readLinkW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String path);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_ReadLinkAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String path);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern IntPtr CkSFtpU_realPathW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String originalPath, [In] [MarshalAs(UnmanagedType.LPWStr)] String composePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_RealPathAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String originalPath, [In] [MarshalAs(UnmanagedType.LPWStr)] String composePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_RemoveDirW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String path);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_RemoveDirAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String path);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_RemoveFileW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String filename);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_RemoveFileAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String filename);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_RenameFileOrDirW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String oldPath, [In] [MarshalAs(UnmanagedType.LPWStr)] String newPath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_RenameFileOrDirAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String oldPath, [In] [MarshalAs(UnmanagedType.LPWStr)] String newPath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_ResumeDownloadFileByNameW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_ResumeDownloadFileByNameAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_ResumeUploadFileByNameW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_ResumeUploadFileByNameAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SaveLastErrorW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String path);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SendIgnoreW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SendIgnoreAsyncW(IntPtr pObj);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SetCreateDtW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, IntPtr createDateTime);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SetCreateDtAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, IntPtr createDateTime);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SetCreateTimeStrW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bIsHandle, [In] [MarshalAs(UnmanagedType.LPWStr)] String dateTimeStr);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SetCreateTimeStrAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bIsHandle, [In] [MarshalAs(UnmanagedType.LPWStr)] String dateTimeStr);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SetLastAccessDtW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, IntPtr accessDateTime);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SetLastAccessDtAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, IntPtr accessDateTime);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SetLastAccessTimeStrW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bIsHandle, [In] [MarshalAs(UnmanagedType.LPWStr)] String dateTimeStr);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SetLastAccessTimeStrAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bIsHandle, [In] [MarshalAs(UnmanagedType.LPWStr)] String dateTimeStr);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SetLastModifiedDtW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, IntPtr modifiedDateTime);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SetLastModifiedDtAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, IntPtr modifiedDateTime);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SetLastModifiedTimeStrW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bIsHandle, [In] [MarshalAs(UnmanagedType.LPWStr)] String dateTimeStr);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SetLastModifiedTimeStrAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int bIsHandle, [In] [MarshalAs(UnmanagedType.LPWStr)] String dateTimeStr);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SetOwnerAndGroupW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, [In] [MarshalAs(UnmanagedType.LPWStr)] String owner, [In] [MarshalAs(UnmanagedType.LPWStr)] String group);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SetOwnerAndGroupAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, [In] [MarshalAs(UnmanagedType.LPWStr)] String owner, [In] [MarshalAs(UnmanagedType.LPWStr)] String group);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SetPermissionsW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, int permissions);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SetPermissionsAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String pathOrHandle, int isHandle, int permissions);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SymLinkW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String oldPath, [In] [MarshalAs(UnmanagedType.LPWStr)] String newPath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SymLinkAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String oldPath, [In] [MarshalAs(UnmanagedType.LPWStr)] String newPath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SyncTreeDownloadW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteRoot, [In] [MarshalAs(UnmanagedType.LPWStr)] String localRoot, int mode, int recurse);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SyncTreeDownloadAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteRoot, [In] [MarshalAs(UnmanagedType.LPWStr)] String localRoot, int mode, int recurse);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_SyncTreeUploadW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String localBaseDir, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteBaseDir, int mode, int bRecurse);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_SyncTreeUploadAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String localBaseDir, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteBaseDir, int mode, int bRecurse);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_UnlockComponentW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String unlockCode);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_UploadBdW(IntPtr pObj, IntPtr binData, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_UploadBdAsyncW(IntPtr pObj, IntPtr binData, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_UploadFileW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String fromLocalFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_UploadFileAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String fromLocalFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_UploadFileByNameW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_UploadFileByNameAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String localFilePath);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_UploadSbW(IntPtr pObj, IntPtr sb, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset, int includeBom);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_UploadSbAsyncW(IntPtr pObj, IntPtr sb, [In] [MarshalAs(UnmanagedType.LPWStr)] String remoteFilePath, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset, int includeBom);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_WriteFileBdW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, IntPtr bd);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_WriteFileBdAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, IntPtr bd);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_WriteFileBytesW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, IntPtr byteData);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_WriteFileBytesAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, IntPtr byteData);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_WriteFileBytes32W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int offset, IntPtr data);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_WriteFileBytes64W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, Int64 offset64, IntPtr data);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_WriteFileBytes64sW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String offset64, IntPtr data);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_WriteFileTextW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset, [In] [MarshalAs(UnmanagedType.LPWStr)] String textData);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern  IntPtr CkSFtpU_WriteFileTextAsyncW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset, [In] [MarshalAs(UnmanagedType.LPWStr)] String textData);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_WriteFileText32W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, int offset32, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset, [In] [MarshalAs(UnmanagedType.LPWStr)] String textData);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_WriteFileText64W(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, Int64 offset64, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset, [In] [MarshalAs(UnmanagedType.LPWStr)] String textData);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern int CkSFtpU_WriteFileText64sW(IntPtr pObj, [In] [MarshalAs(UnmanagedType.LPWStr)] String handle, [In] [MarshalAs(UnmanagedType.LPWStr)] String offset64, [In] [MarshalAs(UnmanagedType.LPWStr)] String charset, [In] [MarshalAs(UnmanagedType.LPWStr)] String textData);

		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_setFnDownloadRateW(IntPtr pObj, DownloadRate delegateFn);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_setFnTextDataW(IntPtr pObj, TextData delegateFn);
		#if IOS
			[DllImport ("__Internal")]
		#else
			[DllImport(chilkatDLL, CharSet = CharSet.Unicode)]
		#endif
		static extern void CkSFtpU_setFnUploadRateW(IntPtr pObj, UploadRate delegateFn);
    

		#endregion		

        public SFtp()
		{
			m_pObj = CkSFtpU_Create2W(1);
			m_needDisposal = true;
		}






		public SFtp(IntPtr pObj)
		{
			m_pObj = pObj;



			m_needDisposal = true;



			CkSFtpU_setupReturnedObjCb(m_pObj);
		}



		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;



				IntPtr tmp = m_pObj;



				m_pObj = IntPtr.Zero;



				CkSFtpU_DisposeW(tmp);



			}
		}


		~SFtp()
		{
			disposeUnmanaged();
		}





		public IntPtr getImpl()
		{
			return m_pObj;
		}



		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkSFtpU_setFnAbortCheckW(m_pObj,callbackObj);
		}


		public void setDownloadRateCb(DownloadRate callbackObj)
		{
			m_downloadRateCb = callbackObj;
			CkSFtpU_setFnDownloadRateW(m_pObj,callbackObj);
		}


		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkSFtpU_setFnPercentDoneW(m_pObj,callbackObj);
		}


		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkSFtpU_setFnProgressInfoW(m_pObj,callbackObj);
		}


		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkSFtpU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}


		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkSFtpU_setFnTextDataW(m_pObj,callbackObj);
		}


		public void setUploadRateCb(UploadRate callbackObj)
		{
			m_uploadRateCb = callbackObj;
			CkSFtpU_setFnUploadRateW(m_pObj,callbackObj);
		}




		public bool AbortCurrent {
			get { return CkSFtpU_getAbortCurrentW(m_pObj) != 0; }
			set { CkSFtpU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}


		public byte[] AccumulateBuffer {
			get { 
				IntPtr byteData = newCkByteData();
				CkSFtpU_getAccumulateBufferW(m_pObj, byteData);
				byte[] outBytes = ckToBytes(byteData);
				disposeCkByteData(byteData);
				return outBytes;
			}
		}


		public int AuthFailReason {
			get { return CkSFtpU_getAuthFailReasonW(m_pObj); }
		}


		public int BandwidthThrottleDown {
			get { return CkSFtpU_getBandwidthThrottleDownW(m_pObj); }
			set { CkSFtpU_putBandwidthThrottleDownW(m_pObj, value); }
		}


		public int BandwidthThrottleUp {
			get { return CkSFtpU_getBandwidthThrottleUpW(m_pObj); }
			set { CkSFtpU_putBandwidthThrottleUpW(m_pObj, value); }
		}

		public string ClientIdentifier {
			get { return ckFromUni(CkSFtpU_clientIdentifierW(m_pObj)); }
			set { CkSFtpU_putClientIdentifierW(m_pObj, value); }
		}


		public string ClientIpAddress {
			get { return ckFromUni(CkSFtpU_clientIpAddressW(m_pObj)); }
			set { CkSFtpU_putClientIpAddressW(m_pObj, value); }
		}


		public int ConnectTimeoutMs {
			get { return CkSFtpU_getConnectTimeoutMsW(m_pObj); }
			set { CkSFtpU_putConnectTimeoutMsW(m_pObj, value); }
		}

		public string DebugLogFilePath {
			get { return ckFromUni(CkSFtpU_debugLogFilePathW(m_pObj)); }
			set { CkSFtpU_putDebugLogFilePathW(m_pObj, value); }
		}


		public int DisconnectCode {
			get { return CkSFtpU_getDisconnectCodeW(m_pObj); }
		}

		public string DisconnectReason {
			get { return ckFromUni(CkSFtpU_disconnectReasonW(m_pObj)); }
		}


		public bool EnableCache {
			get { return CkSFtpU_getEnableCacheW(m_pObj) != 0; }
			set { CkSFtpU_putEnableCacheW(m_pObj, value ? 1 : 0); }
		}


		public bool EnableCompression {
			get { return CkSFtpU_getEnableCompressionW(m_pObj) != 0; }
			set { CkSFtpU_putEnableCompressionW(m_pObj, value ? 1 : 0); }
		}

		public string FilenameCharset {
			get { return ckFromUni(CkSFtpU_filenameCharsetW(m_pObj)); }
			set { CkSFtpU_putFilenameCharsetW(m_pObj, value); }
		}

		public string ForceCipher {
			get { return ckFromUni(CkSFtpU_forceCipherW(m_pObj)); }
			set { CkSFtpU_putForceCipherW(m_pObj, value); }
		}


		public bool ForceV3 {
			get { return CkSFtpU_getForceV3W(m_pObj) != 0; }
			set { CkSFtpU_putForceV3W(m_pObj, value ? 1 : 0); }
		}


		public int HeartbeatMs {
			get { return CkSFtpU_getHeartbeatMsW(m_pObj); }
			set { CkSFtpU_putHeartbeatMsW(m_pObj, value); }
		}

		public string HostKeyAlg {
			get { return ckFromUni(CkSFtpU_hostKeyAlgW(m_pObj)); }
			set { CkSFtpU_putHostKeyAlgW(m_pObj, value); }
		}

		public string HostKeyFingerprint {
			get { return ckFromUni(CkSFtpU_hostKeyFingerprintW(m_pObj)); }
		}

		public string HttpProxyAuthMethod {
			get { return ckFromUni(CkSFtpU_httpProxyAuthMethodW(m_pObj)); }
			set { CkSFtpU_putHttpProxyAuthMethodW(m_pObj, value); }
		}

		public string HttpProxyDomain {
			get { return ckFromUni(CkSFtpU_httpProxyDomainW(m_pObj)); }
			set { CkSFtpU_putHttpProxyDomainW(m_pObj, value); }
		}

		public string HttpProxyHostname {
			get { return ckFromUni(CkSFtpU_httpProxyHostnameW(m_pObj)); }
			set { CkSFtpU_putHttpProxyHostnameW(m_pObj, value); }
		}

		public string HttpProxyPassword {
			get { return ckFromUni(CkSFtpU_httpProxyPasswordW(m_pObj)); }
			set { CkSFtpU_putHttpProxyPasswordW(m_pObj, value); }
		}


		public int HttpProxyPort {
			get { return CkSFtpU_getHttpProxyPortW(m_pObj); }
			set { CkSFtpU_putHttpProxyPortW(m_pObj, value); }
		}

		public string HttpProxyUsername {
			get { return ckFromUni(CkSFtpU_httpProxyUsernameW(m_pObj)); }
			set { CkSFtpU_putHttpProxyUsernameW(m_pObj, value); }
		}


		public int IdleTimeoutMs {
			get { return CkSFtpU_getIdleTimeoutMsW(m_pObj); }
			set { CkSFtpU_putIdleTimeoutMsW(m_pObj, value); }
		}


		public bool IncludeDotDirs {
			get { return CkSFtpU_getIncludeDotDirsW(m_pObj) != 0; }
			set { CkSFtpU_putIncludeDotDirsW(m_pObj, value ? 1 : 0); }
		}


		public int InitializeFailCode {
			get { return CkSFtpU_getInitializeFailCodeW(m_pObj); }
		}

		public string InitializeFailReason {
			get { return ckFromUni(CkSFtpU_initializeFailReasonW(m_pObj)); }
		}


		public bool IsConnected {
			get { return CkSFtpU_getIsConnectedW(m_pObj) != 0; }
		}


		public bool KeepSessionLog {
			get { return CkSFtpU_getKeepSessionLogW(m_pObj) != 0; }
			set { CkSFtpU_putKeepSessionLogW(m_pObj, value ? 1 : 0); }
		}

		public string LastErrorHtml {
			get { return ckFromUni(CkSFtpU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkSFtpU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkSFtpU_lastErrorXmlW(m_pObj)); }
		}


		public bool LastMethodSuccess {
			get { return CkSFtpU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkSFtpU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		public int MaxPacketSize {
			get { return CkSFtpU_getMaxPacketSizeW(m_pObj); }
			set { CkSFtpU_putMaxPacketSizeW(m_pObj, value); }
		}


		public bool PasswordChangeRequested {
			get { return CkSFtpU_getPasswordChangeRequestedW(m_pObj) != 0; }
		}


		public int PercentDoneScale {
			get { return CkSFtpU_getPercentDoneScaleW(m_pObj); }
			set { CkSFtpU_putPercentDoneScaleW(m_pObj, value); }
		}


		public bool PreferIpv6 {
			get { return CkSFtpU_getPreferIpv6W(m_pObj) != 0; }
			set { CkSFtpU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
		}


		public bool PreserveDate {
			get { return CkSFtpU_getPreserveDateW(m_pObj) != 0; }
			set { CkSFtpU_putPreserveDateW(m_pObj, value ? 1 : 0); }
		}


		public int ProtocolVersion {
			get { return CkSFtpU_getProtocolVersionW(m_pObj); }
		}

		public string ReadDirMustMatch {
			get { return ckFromUni(CkSFtpU_readDirMustMatchW(m_pObj)); }
			set { CkSFtpU_putReadDirMustMatchW(m_pObj, value); }
		}

		public string ReadDirMustNotMatch {
			get { return ckFromUni(CkSFtpU_readDirMustNotMatchW(m_pObj)); }
			set { CkSFtpU_putReadDirMustNotMatchW(m_pObj, value); }
		}

		public string ServerIdentifier {
			get { return ckFromUni(CkSFtpU_serverIdentifierW(m_pObj)); }
		}

		public string SessionLog {
			get { return ckFromUni(CkSFtpU_sessionLogW(m_pObj)); }
		}

		public string SocksHostname {
			get { return ckFromUni(CkSFtpU_socksHostnameW(m_pObj)); }
			set { CkSFtpU_putSocksHostnameW(m_pObj, value); }
		}

		public string SocksPassword {
			get { return ckFromUni(CkSFtpU_socksPasswordW(m_pObj)); }
			set { CkSFtpU_putSocksPasswordW(m_pObj, value); }
		}


		public int SocksPort {
			get { return CkSFtpU_getSocksPortW(m_pObj); }
			set { CkSFtpU_putSocksPortW(m_pObj, value); }
		}

		public string SocksUsername {
			get { return ckFromUni(CkSFtpU_socksUsernameW(m_pObj)); }
			set { CkSFtpU_putSocksUsernameW(m_pObj, value); }
		}


		public int SocksVersion {
			get { return CkSFtpU_getSocksVersionW(m_pObj); }
			set { CkSFtpU_putSocksVersionW(m_pObj, value); }
		}


		public int SoRcvBuf {
			get { return CkSFtpU_getSoRcvBufW(m_pObj); }
			set { CkSFtpU_putSoRcvBufW(m_pObj, value); }
		}


		public int SoSndBuf {
			get { return CkSFtpU_getSoSndBufW(m_pObj); }
			set { CkSFtpU_putSoSndBufW(m_pObj, value); }
		}


		public bool SyncCreateAllLocalDirs {
			get { return CkSFtpU_getSyncCreateAllLocalDirsW(m_pObj) != 0; }
			set { CkSFtpU_putSyncCreateAllLocalDirsW(m_pObj, value ? 1 : 0); }
		}

		public string SyncDirectives {
			get { return ckFromUni(CkSFtpU_syncDirectivesW(m_pObj)); }
			set { CkSFtpU_putSyncDirectivesW(m_pObj, value); }
		}

		public string SyncedFiles {
			get { return ckFromUni(CkSFtpU_syncedFilesW(m_pObj)); }
			set { CkSFtpU_putSyncedFilesW(m_pObj, value); }
		}

		public string SyncMustMatch {
			get { return ckFromUni(CkSFtpU_syncMustMatchW(m_pObj)); }
			set { CkSFtpU_putSyncMustMatchW(m_pObj, value); }
		}

		public string SyncMustMatchDir {
			get { return ckFromUni(CkSFtpU_syncMustMatchDirW(m_pObj)); }
			set { CkSFtpU_putSyncMustMatchDirW(m_pObj, value); }
		}

		public string SyncMustNotMatch {
			get { return ckFromUni(CkSFtpU_syncMustNotMatchW(m_pObj)); }
			set { CkSFtpU_putSyncMustNotMatchW(m_pObj, value); }
		}

		public string SyncMustNotMatchDir {
			get { return ckFromUni(CkSFtpU_syncMustNotMatchDirW(m_pObj)); }
			set { CkSFtpU_putSyncMustNotMatchDirW(m_pObj, value); }
		}


		public bool TcpNoDelay {
			get { return CkSFtpU_getTcpNoDelayW(m_pObj) != 0; }
			set { CkSFtpU_putTcpNoDelayW(m_pObj, value ? 1 : 0); }
		}

		public string UncommonOptions {
			get { return ckFromUni(CkSFtpU_uncommonOptionsW(m_pObj)); }
			set { CkSFtpU_putUncommonOptionsW(m_pObj, value); }
		}


		public int UploadChunkSize {
			get { return CkSFtpU_getUploadChunkSizeW(m_pObj); }
			set { CkSFtpU_putUploadChunkSizeW(m_pObj, value); }
		}


		public bool UtcMode {
			get { return CkSFtpU_getUtcModeW(m_pObj) != 0; }
			set { CkSFtpU_putUtcModeW(m_pObj, value ? 1 : 0); }
		}


		public bool VerboseLogging {
			get { return CkSFtpU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkSFtpU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		public string Version {
			get { return ckFromUni(CkSFtpU_versionW(m_pObj)); }
		}


		public uint XferByteCount {
			get { return CkSFtpU_getXferByteCountW(m_pObj); }
		}


		public Int64 XferByteCount64 {
			get { return CkSFtpU_getXferByteCount64W(m_pObj); }
		}




		// ---------------------------------------------------
		// int AccumulateBytes(const uniChar* handle, int maxBytes);
		public int AccumulateBytes(string handle, int maxBytes)
		{
			return CkSFtpU_AccumulateBytesW(m_pObj,handle,maxBytes);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_AccumulateBytes(const uniChar* handle, int maxBytes);
		public Task AccumulateBytesAsync(string handle, int maxBytes)
		{
			IntPtr retObj = CkSFtpU_AccumulateBytesAsyncW(m_pObj,handle,maxBytes);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// const uniChar* add64(const uniChar* n1, const uniChar* n2);
		public string Add64(string n1, string n2)
		{
			IntPtr ptr = CkSFtpU_add64W(m_pObj,n1,n2);

			return ckFromUni(ptr);
		}



		// ---------------------------------------------------
		// BOOL AuthenticatePk(const uniChar* username, HCkSshKey privateKey);
		public bool AuthenticatePk(string username, SshKey privateKey)
		{
			if (CkSFtpU_AuthenticatePkW(m_pObj,username,(privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_AuthenticatePk(const uniChar* username, HCkSshKey privateKey);
		public Task AuthenticatePkAsync(string username, SshKey privateKey)
		{
			IntPtr retObj = CkSFtpU_AuthenticatePkAsyncW(m_pObj,username,(privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}



		// ---------------------------------------------------
		// BOOL AuthenticatePw(const uniChar* login, const uniChar* password);
		public bool AuthenticatePw(string login, string password)
		{
			if (CkSFtpU_AuthenticatePwW(m_pObj,login,password) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_AuthenticatePw(const uniChar* login, const uniChar* password);
		public Task AuthenticatePwAsync(string login, string password)
		{
			IntPtr retObj = CkSFtpU_AuthenticatePwAsyncW(m_pObj,login,password);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}



		// ---------------------------------------------------
		// BOOL AuthenticatePwPk(const uniChar* username, const uniChar* password, HCkSshKey privateKey);
		public bool AuthenticatePwPk(string username, string password, SshKey privateKey)
		{
			if (CkSFtpU_AuthenticatePwPkW(m_pObj,username,password,(privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_AuthenticatePwPk(const uniChar* username, const uniChar* password, HCkSshKey privateKey);
		public Task AuthenticatePwPkAsync(string username, string password, SshKey privateKey)
		{
			IntPtr retObj = CkSFtpU_AuthenticatePwPkAsyncW(m_pObj,username,password,(privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL AuthenticateSecPw(HCkSecureString login, HCkSecureString password);
		public bool AuthenticateSecPw(SecureString login, SecureString password)
		{
			if (CkSFtpU_AuthenticateSecPwW(m_pObj,(login == null) ? System.IntPtr.Zero : login.getImpl(),(password == null) ? System.IntPtr.Zero : password.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_AuthenticateSecPw(HCkSecureString login, HCkSecureString password);
		public Task AuthenticateSecPwAsync(SecureString login, SecureString password)
		{
			IntPtr retObj = CkSFtpU_AuthenticateSecPwAsyncW(m_pObj,(login == null) ? System.IntPtr.Zero : login.getImpl(),(password == null) ? System.IntPtr.Zero : password.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}



		// ---------------------------------------------------
		// BOOL AuthenticateSecPwPk(HCkSecureString username, HCkSecureString password, HCkSshKey privateKey);
		public bool AuthenticateSecPwPk(SecureString username, SecureString password, SshKey privateKey)
		{
			if (CkSFtpU_AuthenticateSecPwPkW(m_pObj,(username == null) ? System.IntPtr.Zero : username.getImpl(),(password == null) ? System.IntPtr.Zero : password.getImpl(),(privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_AuthenticateSecPwPk(HCkSecureString username, HCkSecureString password, HCkSshKey privateKey);
		public Task AuthenticateSecPwPkAsync(SecureString username, SecureString password, SshKey privateKey)
		{
			IntPtr retObj = CkSFtpU_AuthenticateSecPwPkAsyncW(m_pObj,(username == null) ? System.IntPtr.Zero : username.getImpl(),(password == null) ? System.IntPtr.Zero : password.getImpl(),(privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}



		// ---------------------------------------------------
		// void ClearAccumulateBuffer(void);
		public void ClearAccumulateBuffer()
		{
			CkSFtpU_ClearAccumulateBufferW(m_pObj);
		}


		// ---------------------------------------------------
		// void ClearCache(void);
		public void ClearCache()
		{
			CkSFtpU_ClearCacheW(m_pObj);
		}


		// ---------------------------------------------------
		// void ClearSessionLog(void);
		public void ClearSessionLog()
		{
			CkSFtpU_ClearSessionLogW(m_pObj);
		}


		// ---------------------------------------------------
		// BOOL CloseHandle(const uniChar* handle);
		public bool CloseHandle(string handle)
		{
			if (CkSFtpU_CloseHandleW(m_pObj,handle) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_CloseHandle(const uniChar* handle);
		public Task CloseHandleAsync(string handle)
		{
			IntPtr retObj = CkSFtpU_CloseHandleAsyncW(m_pObj,handle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL Connect(const uniChar* domainName, int port);
		public bool Connect(string domainName, int port)
		{
			if (CkSFtpU_ConnectW(m_pObj,domainName,port) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_Connect(const uniChar* domainName, int port);
		public Task ConnectAsync(string domainName, int port)
		{
			IntPtr retObj = CkSFtpU_ConnectAsyncW(m_pObj,domainName,port);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}




		// ---------------------------------------------------
		// BOOL ConnectThroughSsh(HCkSsh sshConn, const uniChar* hostname, int port);
		public bool ConnectThroughSsh(Ssh sshConn, string hostname, int port)
		{
			if (CkSFtpU_ConnectThroughSshW(m_pObj,(sshConn == null) ? System.IntPtr.Zero : sshConn.getImpl(),hostname,port) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_ConnectThroughSsh(HCkSsh sshConn, const uniChar* hostname, int port);
		public Task ConnectThroughSshAsync(Ssh sshConn, string hostname, int port)
		{
			IntPtr retObj = CkSFtpU_ConnectThroughSshAsyncW(m_pObj,(sshConn == null) ? System.IntPtr.Zero : sshConn.getImpl(),hostname,port);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL CopyFileAttr(const uniChar* localFilename, const uniChar* remoteFilename, BOOL isHandle);
		public bool CopyFileAttr(string localFilename, string remoteFilename, bool isHandle)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			if (CkSFtpU_CopyFileAttrW(m_pObj,localFilename,remoteFilename,intIsHandle) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_CopyFileAttr(const uniChar* localFilename, const uniChar* remoteFilename, BOOL isHandle);
		public Task CopyFileAttrAsync(string localFilename, string remoteFilename, bool isHandle)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			IntPtr retObj = CkSFtpU_CopyFileAttrAsyncW(m_pObj,localFilename,remoteFilename,intIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL CreateDir(const uniChar* path);
		public bool CreateDir(string path)
		{
			if (CkSFtpU_CreateDirW(m_pObj,path) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_CreateDir(const uniChar* path);
		public Task CreateDirAsync(string path)
		{
			IntPtr retObj = CkSFtpU_CreateDirAsyncW(m_pObj,path);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// void Disconnect(void);
		public void Disconnect()
		{
			CkSFtpU_DisconnectW(m_pObj);
		}


		// ---------------------------------------------------
		// BOOL DownloadBd(const uniChar* remoteFilePath, HCkBinData binData);
		public bool DownloadBd(string remoteFilePath, BinData binData)
		{
			if (CkSFtpU_DownloadBdW(m_pObj,remoteFilePath,(binData == null) ? System.IntPtr.Zero : binData.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_DownloadBd(const uniChar* remoteFilePath, HCkBinData binData);
		public Task DownloadBdAsync(string remoteFilePath, BinData binData)
		{
			IntPtr retObj = CkSFtpU_DownloadBdAsyncW(m_pObj,remoteFilePath,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}




		// ---------------------------------------------------
		// BOOL DownloadFile(const uniChar* handle, const uniChar* toFilename);
		public bool DownloadFile(string handle, string toFilename)
		{
			if (CkSFtpU_DownloadFileW(m_pObj,handle,toFilename) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_DownloadFile(const uniChar* handle, const uniChar* toFilename);
		public Task DownloadFileAsync(string handle, string toFilename)
		{
			IntPtr retObj = CkSFtpU_DownloadFileAsyncW(m_pObj,handle,toFilename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL DownloadFileByName(const uniChar* remoteFilePath, const uniChar* localFilePath);
		public bool DownloadFileByName(string remoteFilePath, string localFilePath)
		{
			if (CkSFtpU_DownloadFileByNameW(m_pObj,remoteFilePath,localFilePath) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_DownloadFileByName(const uniChar* remoteFilePath, const uniChar* localFilePath);
		public Task DownloadFileByNameAsync(string remoteFilePath, string localFilePath)
		{
			IntPtr retObj = CkSFtpU_DownloadFileByNameAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}




		// ---------------------------------------------------
		// BOOL DownloadSb(const uniChar* remoteFilePath, const uniChar* charset, HCkStringBuilder sb);
		public bool DownloadSb(string remoteFilePath, string charset, StringBuilder sb)
		{
			if (CkSFtpU_DownloadSbW(m_pObj,remoteFilePath,charset,(sb == null) ? System.IntPtr.Zero : sb.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_DownloadSb(const uniChar* remoteFilePath, const uniChar* charset, HCkStringBuilder sb);
		public Task DownloadSbAsync(string remoteFilePath, string charset, StringBuilder sb)
		{
			IntPtr retObj = CkSFtpU_DownloadSbAsyncW(m_pObj,remoteFilePath,charset,(sb == null) ? System.IntPtr.Zero : sb.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL Eof(const uniChar* handle);
		public bool Eof(string handle)
		{
			if (CkSFtpU_EofW(m_pObj,handle) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// int FileExists(const uniChar* remotePath, BOOL followLinks);
		public int FileExists(string remotePath, bool followLinks)
		{
			int intFollowLinks = 0;
			if (followLinks == true) { intFollowLinks = 1; }

			return CkSFtpU_FileExistsW(m_pObj,remotePath,intFollowLinks);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_FileExists(const uniChar* remotePath, BOOL followLinks);
		public Task FileExistsAsync(string remotePath, bool followLinks)
		{
			int intFollowLinks = 0;
			if (followLinks == true) { intFollowLinks = 1; }

			IntPtr retObj = CkSFtpU_FileExistsAsyncW(m_pObj,remotePath,intFollowLinks);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL Fsync(const uniChar* handle);
		public bool Fsync(string handle)
		{
			if (CkSFtpU_FsyncW(m_pObj,handle) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_Fsync(const uniChar* handle);
		public Task FsyncAsync(string handle)
		{
			IntPtr retObj = CkSFtpU_FsyncAsyncW(m_pObj,handle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}



		// ---------------------------------------------------
		// HCkDateTime GetFileCreateDt(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public CkDateTime GetFileCreateDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileCreateDtW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new CkDateTime(retObj);}
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_GetFileCreateDt(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Task GetFileCreateDtAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileCreateDtAsyncW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// const uniChar* getFileCreateTimeStr(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public string GetFileCreateTimeStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr ptr = CkSFtpU_getFileCreateTimeStrW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_GetFileCreateTimeStr(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Task GetFileCreateTimeStrAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileCreateTimeStrAsyncW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// const uniChar* getFileGroup(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public string GetFileGroup(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr ptr = CkSFtpU_getFileGroupW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_GetFileGroup(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Task GetFileGroupAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileGroupAsyncW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}



		// ---------------------------------------------------
		// HCkDateTime GetFileLastAccessDt(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public CkDateTime GetFileLastAccessDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileLastAccessDtW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new CkDateTime(retObj);}
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_GetFileLastAccessDt(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Task GetFileLastAccessDtAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileLastAccessDtAsyncW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// const uniChar* getFileLastAccessStr(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public string GetFileLastAccessStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr ptr = CkSFtpU_getFileLastAccessStrW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_GetFileLastAccessStr(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Task GetFileLastAccessStrAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileLastAccessStrAsyncW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}



		// ---------------------------------------------------
		// HCkDateTime GetFileLastModifiedDt(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public CkDateTime GetFileLastModifiedDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileLastModifiedDtW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new CkDateTime(retObj);}
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_GetFileLastModifiedDt(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Task GetFileLastModifiedDtAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileLastModifiedDtAsyncW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// const uniChar* getFileLastModifiedStr(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public string GetFileLastModifiedStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr ptr = CkSFtpU_getFileLastModifiedStrW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_GetFileLastModifiedStr(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Task GetFileLastModifiedStrAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileLastModifiedStrAsyncW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// const uniChar* getFileOwner(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public string GetFileOwner(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr ptr = CkSFtpU_getFileOwnerW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_GetFileOwner(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Task GetFileOwnerAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFileOwnerAsyncW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// int GetFilePermissions(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public int GetFilePermissions(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			return CkSFtpU_GetFilePermissionsW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_GetFilePermissions(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Task GetFilePermissionsAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_GetFilePermissionsAsyncW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// int GetFileSize32(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public int GetFileSize32(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			return CkSFtpU_GetFileSize32W(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
		}


		// ---------------------------------------------------
		// int64 GetFileSize64(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public Int64 GetFileSize64(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			return CkSFtpU_GetFileSize64W(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);
		}


		// ---------------------------------------------------
		// const uniChar* getFileSizeStr(const uniChar* pathOrHandle, BOOL bFollowLinks, BOOL bIsHandle);
		public string GetFileSizeStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{
			int intBFollowLinks = 0;
			if (bFollowLinks == true) { intBFollowLinks = 1; }

			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr ptr = CkSFtpU_getFileSizeStrW(m_pObj,pathOrHandle,intBFollowLinks,intBIsHandle);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// BOOL HardLink(const uniChar* oldPath, const uniChar* newPath);
		public bool HardLink(string oldPath, string newPath)
		{
			if (CkSFtpU_HardLinkW(m_pObj,oldPath,newPath) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_HardLink(const uniChar* oldPath, const uniChar* newPath);
		public Task HardLinkAsync(string oldPath, string newPath)
		{
			IntPtr retObj = CkSFtpU_HardLinkAsyncW(m_pObj,oldPath,newPath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL InitializeSftp(void);
		public bool InitializeSftp()
		{
			if (CkSFtpU_InitializeSftpW(m_pObj) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_InitializeSftp(void);
		public Task InitializeSftpAsync()
		{
			IntPtr retObj = CkSFtpU_InitializeSftpAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// HCkJsonObject LastJsonData(void);
		public Chilkat.JsonObject LastJsonData()
		{
			IntPtr retObj = CkSFtpU_LastJsonDataW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Chilkat.JsonObject(retObj);}
		}


		// ---------------------------------------------------
		// BOOL LastReadFailed(const uniChar* handle);
		public bool LastReadFailed(string handle)
		{
			if (CkSFtpU_LastReadFailedW(m_pObj,handle) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// int LastReadNumBytes(const uniChar* handle);
		public int LastReadNumBytes(string handle)
		{
			return CkSFtpU_LastReadNumBytesW(m_pObj,handle);
		}


		// ---------------------------------------------------
		// BOOL LoadTaskCaller(HCkTask task);
		public bool LoadTaskCaller(Task task)
		{
			if (CkSFtpU_LoadTaskCallerW(m_pObj,(task == null) ? System.IntPtr.Zero : task.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// const uniChar* openDir(const uniChar* path);
		public string OpenDir(string path)
		{
			IntPtr ptr = CkSFtpU_openDirW(m_pObj,path);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_OpenDir(const uniChar* path);
		public Task OpenDirAsync(string path)
		{
			IntPtr retObj = CkSFtpU_OpenDirAsyncW(m_pObj,path);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// const uniChar* openFile(const uniChar* remotePath, const uniChar* access, const uniChar* createDisposition);
		public string OpenFile(string remotePath, string access, string createDisposition)
		{
			IntPtr ptr = CkSFtpU_openFileW(m_pObj,remotePath,access,createDisposition);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_OpenFile(const uniChar* remotePath, const uniChar* access, const uniChar* createDisposition);
		public Task OpenFileAsync(string remotePath, string access, string createDisposition)
		{
			IntPtr retObj = CkSFtpU_OpenFileAsyncW(m_pObj,remotePath,access,createDisposition);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// HCkSFtpDir ReadDir(const uniChar* handle);
		public SFtpDir ReadDir(string handle)
		{
			IntPtr retObj = CkSFtpU_ReadDirW(m_pObj,handle);
			if (retObj == IntPtr.Zero) { return null; } else { return new SFtpDir(retObj);}
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_ReadDir(const uniChar* handle);
		public Task ReadDirAsync(string handle)
		{
			IntPtr retObj = CkSFtpU_ReadDirAsyncW(m_pObj,handle);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL ReadFileBd(const uniChar* handle, int numBytes, HCkBinData bd);
		public bool ReadFileBd(string handle, int numBytes, BinData bd)
		{
			if (CkSFtpU_ReadFileBdW(m_pObj,handle,numBytes,(bd == null) ? System.IntPtr.Zero : bd.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_ReadFileBd(const uniChar* handle, int numBytes, HCkBinData bd);
		public Task ReadFileBdAsync(string handle, int numBytes, BinData bd)
		{
			IntPtr retObj = CkSFtpU_ReadFileBdAsyncW(m_pObj,handle,numBytes,(bd == null) ? System.IntPtr.Zero : bd.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// HCkByteData ReadFileBytes(const uniChar* handle, int numBytes);
		public byte[] ReadFileBytes(string handle, int numBytes)
		{
			IntPtr retObj = newCkByteData();
			CkSFtpU_ReadFileBytesW(m_pObj,handle,numBytes,retObj);
			byte[] outBytes = ckToBytes(retObj);
			disposeCkByteData(retObj);
			return outBytes;
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_ReadFileBytes(const uniChar* handle, int numBytes);
		public Task ReadFileBytesAsync(string handle, int numBytes)
		{
			IntPtr retObj = CkSFtpU_ReadFileBytesAsyncW(m_pObj,handle,numBytes);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// HCkByteData ReadFileBytes32(const uniChar* handle, int offset, int numBytes);
		public byte[] ReadFileBytes32(string handle, int offset, int numBytes)
		{
			IntPtr retObj = newCkByteData();
			CkSFtpU_ReadFileBytes32W(m_pObj,handle,offset,numBytes,retObj);
			byte[] outBytes = ckToBytes(retObj);
			disposeCkByteData(retObj);
			return outBytes;
		}


		// ---------------------------------------------------
		// HCkByteData ReadFileBytes64(const uniChar* handle, int64 offset, int numBytes);
		public byte[] ReadFileBytes64(string handle, Int64 offset, int numBytes)
		{
			IntPtr retObj = newCkByteData();
			CkSFtpU_ReadFileBytes64W(m_pObj,handle,offset,numBytes,retObj);
			byte[] outBytes = ckToBytes(retObj);
			disposeCkByteData(retObj);
			return outBytes;
		}


		// ---------------------------------------------------
		// HCkByteData ReadFileBytes64s(const uniChar* handle, const uniChar* offset, int numBytes);
		public byte[] ReadFileBytes64s(string handle, string offset, int numBytes)
		{
			IntPtr retObj = newCkByteData();
			CkSFtpU_ReadFileBytes64sW(m_pObj,handle,offset,numBytes,retObj);
			byte[] outBytes = ckToBytes(retObj);
			disposeCkByteData(retObj);
			return outBytes;
		}


		// ---------------------------------------------------
		// const uniChar* readFileText(const uniChar* handle, int numBytes, const uniChar* charset);
		public string ReadFileText(string handle, int numBytes, string charset)
		{
			IntPtr ptr = CkSFtpU_readFileTextW(m_pObj,handle,numBytes,charset);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_ReadFileText(const uniChar* handle, int numBytes, const uniChar* charset);
		public Task ReadFileTextAsync(string handle, int numBytes, string charset)
		{
			IntPtr retObj = CkSFtpU_ReadFileTextAsyncW(m_pObj,handle,numBytes,charset);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// const uniChar* readFileText32(const uniChar* handle, int offset, int numBytes, const uniChar* charset);
		public string ReadFileText32(string handle, int offset, int numBytes, string charset)
		{
			IntPtr ptr = CkSFtpU_readFileText32W(m_pObj,handle,offset,numBytes,charset);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// const uniChar* readFileText64(const uniChar* handle, int64 offset, int numBytes, const uniChar* charset);
		public string ReadFileText64(string handle, Int64 offset, int numBytes, string charset)
		{
			IntPtr ptr = CkSFtpU_readFileText64W(m_pObj,handle,offset,numBytes,charset);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// const uniChar* readFileText64s(const uniChar* handle, const uniChar* offset, int numBytes, const uniChar* charset);
		public string ReadFileText64s(string handle, string offset, int numBytes, string charset)
		{
			IntPtr ptr = CkSFtpU_readFileText64sW(m_pObj,handle,offset,numBytes,charset);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// const uniChar* readLink(const uniChar* path);
		public string ReadLink(string path)
		{
			IntPtr ptr = CkSFtpU_readLinkW(m_pObj,path);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_ReadLink(const uniChar* path);
		public Task ReadLinkAsync(string path)
		{
			IntPtr retObj = CkSFtpU_ReadLinkAsyncW(m_pObj,path);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// const uniChar* realPath(const uniChar* originalPath, const uniChar* composePath);
		public string RealPath(string originalPath, string composePath)
		{
			IntPtr ptr = CkSFtpU_realPathW(m_pObj,originalPath,composePath);

			return ckFromUni(ptr);
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_RealPath(const uniChar* originalPath, const uniChar* composePath);
		public Task RealPathAsync(string originalPath, string composePath)
		{
			IntPtr retObj = CkSFtpU_RealPathAsyncW(m_pObj,originalPath,composePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL RemoveDir(const uniChar* path);
		public bool RemoveDir(string path)
		{
			if (CkSFtpU_RemoveDirW(m_pObj,path) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_RemoveDir(const uniChar* path);
		public Task RemoveDirAsync(string path)
		{
			IntPtr retObj = CkSFtpU_RemoveDirAsyncW(m_pObj,path);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL RemoveFile(const uniChar* filename);
		public bool RemoveFile(string filename)
		{
			if (CkSFtpU_RemoveFileW(m_pObj,filename) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_RemoveFile(const uniChar* filename);
		public Task RemoveFileAsync(string filename)
		{
			IntPtr retObj = CkSFtpU_RemoveFileAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL RenameFileOrDir(const uniChar* oldPath, const uniChar* newPath);
		public bool RenameFileOrDir(string oldPath, string newPath)
		{
			if (CkSFtpU_RenameFileOrDirW(m_pObj,oldPath,newPath) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_RenameFileOrDir(const uniChar* oldPath, const uniChar* newPath);
		public Task RenameFileOrDirAsync(string oldPath, string newPath)
		{
			IntPtr retObj = CkSFtpU_RenameFileOrDirAsyncW(m_pObj,oldPath,newPath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL ResumeDownloadFileByName(const uniChar* remoteFilePath, const uniChar* localFilePath);
		public bool ResumeDownloadFileByName(string remoteFilePath, string localFilePath)
		{
			if (CkSFtpU_ResumeDownloadFileByNameW(m_pObj,remoteFilePath,localFilePath) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_ResumeDownloadFileByName(const uniChar* remoteFilePath, const uniChar* localFilePath);
		public Task ResumeDownloadFileByNameAsync(string remoteFilePath, string localFilePath)
		{
			IntPtr retObj = CkSFtpU_ResumeDownloadFileByNameAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL ResumeUploadFileByName(const uniChar* remoteFilePath, const uniChar* localFilePath);
		public bool ResumeUploadFileByName(string remoteFilePath, string localFilePath)
		{
			if (CkSFtpU_ResumeUploadFileByNameW(m_pObj,remoteFilePath,localFilePath) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_ResumeUploadFileByName(const uniChar* remoteFilePath, const uniChar* localFilePath);
		public Task ResumeUploadFileByNameAsync(string remoteFilePath, string localFilePath)
		{
			IntPtr retObj = CkSFtpU_ResumeUploadFileByNameAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SaveLastError(const uniChar* path);
		public bool SaveLastError(string path)
		{
			if (CkSFtpU_SaveLastErrorW(m_pObj,path) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// BOOL SendIgnore(void);
		public bool SendIgnore()
		{
			if (CkSFtpU_SendIgnoreW(m_pObj) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SendIgnore(void);
		public Task SendIgnoreAsync()
		{
			IntPtr retObj = CkSFtpU_SendIgnoreAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SetCreateDt(const uniChar* pathOrHandle, BOOL isHandle, HCkDateTime createDateTime);
		public bool SetCreateDt(string pathOrHandle, bool isHandle, CkDateTime createDateTime)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			if (CkSFtpU_SetCreateDtW(m_pObj,pathOrHandle,intIsHandle,(createDateTime == null) ? System.IntPtr.Zero : createDateTime.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SetCreateDt(const uniChar* pathOrHandle, BOOL isHandle, HCkDateTime createDateTime);
		public Task SetCreateDtAsync(string pathOrHandle, bool isHandle, CkDateTime createDateTime)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			IntPtr retObj = CkSFtpU_SetCreateDtAsyncW(m_pObj,pathOrHandle,intIsHandle,(createDateTime == null) ? System.IntPtr.Zero : createDateTime.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SetCreateTimeStr(const uniChar* pathOrHandle, BOOL bIsHandle, const uniChar* dateTimeStr);
		public bool SetCreateTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{
			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			if (CkSFtpU_SetCreateTimeStrW(m_pObj,pathOrHandle,intBIsHandle,dateTimeStr) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SetCreateTimeStr(const uniChar* pathOrHandle, BOOL bIsHandle, const uniChar* dateTimeStr);
		public Task SetCreateTimeStrAsync(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{
			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_SetCreateTimeStrAsyncW(m_pObj,pathOrHandle,intBIsHandle,dateTimeStr);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SetLastAccessDt(const uniChar* pathOrHandle, BOOL isHandle, HCkDateTime accessDateTime);
		public bool SetLastAccessDt(string pathOrHandle, bool isHandle, CkDateTime accessDateTime)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			if (CkSFtpU_SetLastAccessDtW(m_pObj,pathOrHandle,intIsHandle,(accessDateTime == null) ? System.IntPtr.Zero : accessDateTime.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SetLastAccessDt(const uniChar* pathOrHandle, BOOL isHandle, HCkDateTime accessDateTime);
		public Task SetLastAccessDtAsync(string pathOrHandle, bool isHandle, CkDateTime accessDateTime)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			IntPtr retObj = CkSFtpU_SetLastAccessDtAsyncW(m_pObj,pathOrHandle,intIsHandle,(accessDateTime == null) ? System.IntPtr.Zero : accessDateTime.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SetLastAccessTimeStr(const uniChar* pathOrHandle, BOOL bIsHandle, const uniChar* dateTimeStr);
		public bool SetLastAccessTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{
			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			if (CkSFtpU_SetLastAccessTimeStrW(m_pObj,pathOrHandle,intBIsHandle,dateTimeStr) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SetLastAccessTimeStr(const uniChar* pathOrHandle, BOOL bIsHandle, const uniChar* dateTimeStr);
		public Task SetLastAccessTimeStrAsync(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{
			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_SetLastAccessTimeStrAsyncW(m_pObj,pathOrHandle,intBIsHandle,dateTimeStr);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SetLastModifiedDt(const uniChar* pathOrHandle, BOOL isHandle, HCkDateTime modifiedDateTime);
		public bool SetLastModifiedDt(string pathOrHandle, bool isHandle, CkDateTime modifiedDateTime)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			if (CkSFtpU_SetLastModifiedDtW(m_pObj,pathOrHandle,intIsHandle,(modifiedDateTime == null) ? System.IntPtr.Zero : modifiedDateTime.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SetLastModifiedDt(const uniChar* pathOrHandle, BOOL isHandle, HCkDateTime modifiedDateTime);
		public Task SetLastModifiedDtAsync(string pathOrHandle, bool isHandle, CkDateTime modifiedDateTime)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			IntPtr retObj = CkSFtpU_SetLastModifiedDtAsyncW(m_pObj,pathOrHandle,intIsHandle,(modifiedDateTime == null) ? System.IntPtr.Zero : modifiedDateTime.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SetLastModifiedTimeStr(const uniChar* pathOrHandle, BOOL bIsHandle, const uniChar* dateTimeStr);
		public bool SetLastModifiedTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{
			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			if (CkSFtpU_SetLastModifiedTimeStrW(m_pObj,pathOrHandle,intBIsHandle,dateTimeStr) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SetLastModifiedTimeStr(const uniChar* pathOrHandle, BOOL bIsHandle, const uniChar* dateTimeStr);
		public Task SetLastModifiedTimeStrAsync(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{
			int intBIsHandle = 0;
			if (bIsHandle == true) { intBIsHandle = 1; }

			IntPtr retObj = CkSFtpU_SetLastModifiedTimeStrAsyncW(m_pObj,pathOrHandle,intBIsHandle,dateTimeStr);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SetOwnerAndGroup(const uniChar* pathOrHandle, BOOL isHandle, const uniChar* owner, const uniChar* group);
		public bool SetOwnerAndGroup(string pathOrHandle, bool isHandle, string owner, string group)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			if (CkSFtpU_SetOwnerAndGroupW(m_pObj,pathOrHandle,intIsHandle,owner,group) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SetOwnerAndGroup(const uniChar* pathOrHandle, BOOL isHandle, const uniChar* owner, const uniChar* group);
		public Task SetOwnerAndGroupAsync(string pathOrHandle, bool isHandle, string owner, string group)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			IntPtr retObj = CkSFtpU_SetOwnerAndGroupAsyncW(m_pObj,pathOrHandle,intIsHandle,owner,group);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SetPermissions(const uniChar* pathOrHandle, BOOL isHandle, int permissions);
		public bool SetPermissions(string pathOrHandle, bool isHandle, int permissions)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			if (CkSFtpU_SetPermissionsW(m_pObj,pathOrHandle,intIsHandle,permissions) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SetPermissions(const uniChar* pathOrHandle, BOOL isHandle, int permissions);
		public Task SetPermissionsAsync(string pathOrHandle, bool isHandle, int permissions)
		{
			int intIsHandle = 0;
			if (isHandle == true) { intIsHandle = 1; }

			IntPtr retObj = CkSFtpU_SetPermissionsAsyncW(m_pObj,pathOrHandle,intIsHandle,permissions);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SymLink(const uniChar* oldPath, const uniChar* newPath);
		public bool SymLink(string oldPath, string newPath)
		{
			if (CkSFtpU_SymLinkW(m_pObj,oldPath,newPath) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SymLink(const uniChar* oldPath, const uniChar* newPath);
		public Task SymLinkAsync(string oldPath, string newPath)
		{
			IntPtr retObj = CkSFtpU_SymLinkAsyncW(m_pObj,oldPath,newPath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SyncTreeDownload(const uniChar* remoteRoot, const uniChar* localRoot, int mode, BOOL recurse);
		public bool SyncTreeDownload(string remoteRoot, string localRoot, int mode, bool recurse)
		{
			int intRecurse = 0;
			if (recurse == true) { intRecurse = 1; }

			if (CkSFtpU_SyncTreeDownloadW(m_pObj,remoteRoot,localRoot,mode,intRecurse) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SyncTreeDownload(const uniChar* remoteRoot, const uniChar* localRoot, int mode, BOOL recurse);
		public Task SyncTreeDownloadAsync(string remoteRoot, string localRoot, int mode, bool recurse)
		{
			int intRecurse = 0;
			if (recurse == true) { intRecurse = 1; }

			IntPtr retObj = CkSFtpU_SyncTreeDownloadAsyncW(m_pObj,remoteRoot,localRoot,mode,intRecurse);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL SyncTreeUpload(const uniChar* localBaseDir, const uniChar* remoteBaseDir, int mode, BOOL bRecurse);
		public bool SyncTreeUpload(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse)
		{
			int intBRecurse = 0;
			if (bRecurse == true) { intBRecurse = 1; }

			if (CkSFtpU_SyncTreeUploadW(m_pObj,localBaseDir,remoteBaseDir,mode,intBRecurse) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_SyncTreeUpload(const uniChar* localBaseDir, const uniChar* remoteBaseDir, int mode, BOOL bRecurse);
		public Task SyncTreeUploadAsync(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse)
		{
			int intBRecurse = 0;
			if (bRecurse == true) { intBRecurse = 1; }

			IntPtr retObj = CkSFtpU_SyncTreeUploadAsyncW(m_pObj,localBaseDir,remoteBaseDir,mode,intBRecurse);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL UnlockComponent(const uniChar* unlockCode);
		public bool UnlockComponent(string unlockCode)
		{
			if (CkSFtpU_UnlockComponentW(m_pObj,unlockCode) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// BOOL UploadBd(HCkBinData binData, const uniChar* remoteFilePath);
		public bool UploadBd(BinData binData, string remoteFilePath)
		{
			if (CkSFtpU_UploadBdW(m_pObj,(binData == null) ? System.IntPtr.Zero : binData.getImpl(),remoteFilePath) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_UploadBd(HCkBinData binData, const uniChar* remoteFilePath);
		public Task UploadBdAsync(BinData binData, string remoteFilePath)
		{
			IntPtr retObj = CkSFtpU_UploadBdAsyncW(m_pObj,(binData == null) ? System.IntPtr.Zero : binData.getImpl(),remoteFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}




		// ---------------------------------------------------
		// BOOL UploadFile(const uniChar* handle, const uniChar* fromLocalFilePath);
		public bool UploadFile(string handle, string fromLocalFilePath)
		{
			if (CkSFtpU_UploadFileW(m_pObj,handle,fromLocalFilePath) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_UploadFile(const uniChar* handle, const uniChar* fromLocalFilePath);
		public Task UploadFileAsync(string handle, string fromLocalFilePath)
		{
			IntPtr retObj = CkSFtpU_UploadFileAsyncW(m_pObj,handle,fromLocalFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL UploadFileByName(const uniChar* remoteFilePath, const uniChar* localFilePath);
		public bool UploadFileByName(string remoteFilePath, string localFilePath)
		{
			if (CkSFtpU_UploadFileByNameW(m_pObj,remoteFilePath,localFilePath) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_UploadFileByName(const uniChar* remoteFilePath, const uniChar* localFilePath);
		public Task UploadFileByNameAsync(string remoteFilePath, string localFilePath)
		{
			IntPtr retObj = CkSFtpU_UploadFileByNameAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}




		// ---------------------------------------------------
		// BOOL UploadSb(HCkStringBuilder sb, const uniChar* remoteFilePath, const uniChar* charset, BOOL includeBom);
		public bool UploadSb(StringBuilder sb, string remoteFilePath, string charset, bool includeBom)
		{
			int intIncludeBom = 0;
			if (includeBom == true) { intIncludeBom = 1; }

			if (CkSFtpU_UploadSbW(m_pObj,(sb == null) ? System.IntPtr.Zero : sb.getImpl(),remoteFilePath,charset,intIncludeBom) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_UploadSb(HCkStringBuilder sb, const uniChar* remoteFilePath, const uniChar* charset, BOOL includeBom);
		public Task UploadSbAsync(StringBuilder sb, string remoteFilePath, string charset, bool includeBom)
		{
			int intIncludeBom = 0;
			if (includeBom == true) { intIncludeBom = 1; }

			IntPtr retObj = CkSFtpU_UploadSbAsyncW(m_pObj,(sb == null) ? System.IntPtr.Zero : sb.getImpl(),remoteFilePath,charset,intIncludeBom);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL WriteFileBd(const uniChar* handle, HCkBinData bd);
		public bool WriteFileBd(string handle, BinData bd)
		{
			if (CkSFtpU_WriteFileBdW(m_pObj,handle,(bd == null) ? System.IntPtr.Zero : bd.getImpl()) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_WriteFileBd(const uniChar* handle, HCkBinData bd);
		public Task WriteFileBdAsync(string handle, BinData bd)
		{
			IntPtr retObj = CkSFtpU_WriteFileBdAsyncW(m_pObj,handle,(bd == null) ? System.IntPtr.Zero : bd.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL WriteFileBytes(const uniChar* handle, HCkByteData byteData);
		public bool WriteFileBytes(string handle, byte[] byteData)
		{
			IntPtr m1 = newCkByteData();
			IntPtr m0 = ckFromBytes(byteData,m1);

			int retVal = CkSFtpU_WriteFileBytesW(m_pObj,handle,m1);
			if (m0 != IntPtr.Zero) { Marshal.FreeHGlobal(m0); }
			disposeCkByteData(m1);

			if (retVal == 0) { return false; } else { return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_WriteFileBytes(const uniChar* handle, HCkByteData byteData);
		public Task WriteFileBytesAsync(string handle, byte[] byteData)
		{
			IntPtr m1 = newCkByteData();
			IntPtr m0 = ckFromBytes(byteData,m1);

			IntPtr retObj = CkSFtpU_WriteFileBytesAsyncW(m_pObj,handle,m1);
			if (m0 != IntPtr.Zero) { Marshal.FreeHGlobal(m0); }
			disposeCkByteData(m1);

			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL WriteFileBytes32(const uniChar* handle, int offset, HCkByteData data);
		public bool WriteFileBytes32(string handle, int offset, byte[] data)
		{
			IntPtr m1 = newCkByteData();
			IntPtr m0 = ckFromBytes(data,m1);

			int retVal = CkSFtpU_WriteFileBytes32W(m_pObj,handle,offset,m1);
			if (m0 != IntPtr.Zero) { Marshal.FreeHGlobal(m0); }
			disposeCkByteData(m1);

			if (retVal == 0) { return false; } else { return true; }
		}


		// ---------------------------------------------------
		// BOOL WriteFileBytes64(const uniChar* handle, int64 offset64, HCkByteData data);
		public bool WriteFileBytes64(string handle, Int64 offset64, byte[] data)
		{
			IntPtr m1 = newCkByteData();
			IntPtr m0 = ckFromBytes(data,m1);

			int retVal = CkSFtpU_WriteFileBytes64W(m_pObj,handle,offset64,m1);
			if (m0 != IntPtr.Zero) { Marshal.FreeHGlobal(m0); }
			disposeCkByteData(m1);

			if (retVal == 0) { return false; } else { return true; }
		}


		// ---------------------------------------------------
		// BOOL WriteFileBytes64s(const uniChar* handle, const uniChar* offset64, HCkByteData data);
		public bool WriteFileBytes64s(string handle, string offset64, byte[] data)
		{
			IntPtr m1 = newCkByteData();
			IntPtr m0 = ckFromBytes(data,m1);

			int retVal = CkSFtpU_WriteFileBytes64sW(m_pObj,handle,offset64,m1);
			if (m0 != IntPtr.Zero) { Marshal.FreeHGlobal(m0); }
			disposeCkByteData(m1);

			if (retVal == 0) { return false; } else { return true; }
		}


		// ---------------------------------------------------
		// BOOL WriteFileText(const uniChar* handle, const uniChar* charset, const uniChar* textData);
		public bool WriteFileText(string handle, string charset, string textData)
		{
			if (CkSFtpU_WriteFileTextW(m_pObj,handle,charset,textData) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// HCkTask ChilkatAsyncCall_WriteFileText(const uniChar* handle, const uniChar* charset, const uniChar* textData);
		public Task WriteFileTextAsync(string handle, string charset, string textData)
		{
			IntPtr retObj = CkSFtpU_WriteFileTextAsyncW(m_pObj,handle,charset,textData);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj);}
		}


		// ---------------------------------------------------
		// BOOL WriteFileText32(const uniChar* handle, int offset32, const uniChar* charset, const uniChar* textData);
		public bool WriteFileText32(string handle, int offset32, string charset, string textData)
		{
			if (CkSFtpU_WriteFileText32W(m_pObj,handle,offset32,charset,textData) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// BOOL WriteFileText64(const uniChar* handle, int64 offset64, const uniChar* charset, const uniChar* textData);
		public bool WriteFileText64(string handle, Int64 offset64, string charset, string textData)
		{
			if (CkSFtpU_WriteFileText64W(m_pObj,handle,offset64,charset,textData) == 0)
				{ return false; }
			else
				{ return true; }
		}


		// ---------------------------------------------------
		// BOOL WriteFileText64s(const uniChar* handle, const uniChar* offset64, const uniChar* charset, const uniChar* textData);
		public bool WriteFileText64s(string handle, string offset64, string charset, string textData)
		{
			if (CkSFtpU_WriteFileText64sW(m_pObj,handle,offset64,charset,textData) == 0)
				{ return false; }
			else
				{ return true; }
		}


		public delegate void AbortCheck([MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)]out bool abort);


		public delegate void DownloadRate([MarshalAs(UnmanagedType.I8)]Int64 byteCount, [MarshalAs(UnmanagedType.U4)]uint bytesPerSec);


		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]int pctDone, [MarshalAs(UnmanagedType.Bool)]out bool abort);


		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);


		public delegate void TaskIdCompleted(int taskId);


		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);


		public delegate void UploadRate([MarshalAs(UnmanagedType.I8)]Int64 byteCount, [MarshalAs(UnmanagedType.U4)]uint bytesPerSec);

	}

}
#endif
