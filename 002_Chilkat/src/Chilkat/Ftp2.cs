using System;
using System.Runtime.InteropServices;
using System.Text;

#pragma warning disable 1591

namespace Chilkat
{
    /// <summary>
    /// Ftp2 wraps the native FTP client library.
    /// </summary>
    public class Ftp2
	    : CkObject
    {
        private bool m_needDisposal;
        private IntPtr m_pObj;
        private AbortCheck m_abortCheckCb;
        private BeginDownloadFile m_beginDownloadFileCb;
        private BeginUploadFile m_beginUploadFileCb;
        private DownloadRate m_downloadRateCb;
        private EndDownloadFile m_endDownloadFileCb;
        private EndUploadFile m_endUploadFileCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;
        private UploadRate m_uploadRateCb;
        private VerifyDeleteDir m_verifyDeleteDirCb;
        private VerifyDeleteFile m_verifyDeleteFileCb;
        private VerifyDownloadDir m_verifyDownloadDirCb;
        private VerifyUploadDir m_verifyUploadDirCb;

        #region DLL Imports
        const string dllName = "chilkatMono-9_5_0";

        [DllImport(dllName, CharSet = CharSet.Unicode)]
    	private static extern IntPtr CkFtp2U_Create2W(int bCallbackOwned);

    	[DllImport(dllName, CharSet = CharSet.Unicode)]
    	private static extern void CkFtp2U_setupReturnedObjCb(IntPtr objImgPtr);
        
        [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_DisposeW(IntPtr handle);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAbortCurrentW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAbortCurrentW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_accountW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAccountW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getActivePortRangeEndW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putActivePortRangeEndW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getActivePortRangeStartW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putActivePortRangeStartW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern uint CkFtp2U_getAllocateSizeW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAllocateSizeW(IntPtr handle, uint newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAllowMlsdW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAllowMlsdW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern uint CkFtp2U_getAsyncBytesReceivedW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern Int64 CkFtp2U_getAsyncBytesReceived64W(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern uint CkFtp2U_getAsyncBytesSentW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern Int64 CkFtp2U_getAsyncBytesSent64W(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAuthSslW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAuthSslW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAuthTlsW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAuthTlsW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAutoFeatW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAutoFeatW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAutoFixW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAutoFixW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAutoGetSizeForProgressW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAutoGetSizeForProgressW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAutoOptsUtf8W(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAutoOptsUtf8W(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAutoSetUseEpsvW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAutoSetUseEpsvW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAutoSystW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAutoSystW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getAutoXcrcW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putAutoXcrcW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getBandwidthThrottleDownW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putBandwidthThrottleDownW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getBandwidthThrottleUpW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putBandwidthThrottleUpW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_clientIpAddressW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putClientIpAddressW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_commandCharsetW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putCommandCharsetW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getConnectFailReasonW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getConnectTimeoutW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putConnectTimeoutW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getConnectVerifiedW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getCrlfModeW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putCrlfModeW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_dataProtectionW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putDataProtectionW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_debugLogFilePathW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putDebugLogFilePathW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_dirListingCharsetW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putDirListingCharsetW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getDownloadTransferRateW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_forcePortIpAddressW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putForcePortIpAddressW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_greetingW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getHasModeZW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getHeartbeatMsW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putHeartbeatMsW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_hostnameW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putHostnameW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_httpProxyAuthMethodW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putHttpProxyAuthMethodW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_httpProxyDomainW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putHttpProxyDomainW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_httpProxyHostnameW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putHttpProxyHostnameW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_httpProxyPasswordW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putHttpProxyPasswordW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getHttpProxyPortW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putHttpProxyPortW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_httpProxyUsernameW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putHttpProxyUsernameW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getIdleTimeoutMsW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putIdleTimeoutMsW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getIsConnectedW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getKeepSessionLogW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putKeepSessionLogW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getLargeFileMeasuresW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putLargeFileMeasuresW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_lastErrorHtmlW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_lastErrorTextW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_lastErrorXmlW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getLastMethodSuccessW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putLastMethodSuccessW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_lastReplyW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_listPatternW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putListPatternW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getLoginVerifiedW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getNumFilesAndDirsW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getPartialTransferW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getPassiveW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putPassiveW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getPassiveUseHostAddrW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putPassiveUseHostAddrW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_passwordW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putPasswordW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getPercentDoneScaleW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putPercentDoneScaleW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getPortW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putPortW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getPreferIpv6W(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putPreferIpv6W(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getPreferNlstW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putPreferNlstW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getProgressMonSizeW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putProgressMonSizeW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern Int64 CkFtp2U_getProgressMonSize64W(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putProgressMonSize64W(IntPtr handle, Int64 newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_proxyHostnameW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putProxyHostnameW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getProxyMethodW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putProxyMethodW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_proxyPasswordW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putProxyPasswordW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getProxyPortW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putProxyPortW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_proxyUsernameW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putProxyUsernameW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getReadTimeoutW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putReadTimeoutW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getRequireSslCertVerifyW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putRequireSslCertVerifyW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getRestartNextW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putRestartNextW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_sessionLogW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_socksHostnameW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSocksHostnameW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_socksPasswordW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSocksPasswordW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getSocksPortW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSocksPortW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_socksUsernameW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSocksUsernameW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getSocksVersionW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSocksVersionW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getSoRcvBufW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSoRcvBufW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getSoSndBufW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSoSndBufW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getSslW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSslW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_sslAllowedCiphersW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSslAllowedCiphersW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_sslProtocolW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSslProtocolW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getSslServerCertVerifiedW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getSyncCreateAllLocalDirsW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSyncCreateAllLocalDirsW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_syncedFilesW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSyncedFilesW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_syncMustMatchW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSyncMustMatchW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_syncMustMatchDirW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSyncMustMatchDirW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_syncMustNotMatchW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSyncMustNotMatchW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_syncMustNotMatchDirW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putSyncMustNotMatchDirW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_syncPreviewW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_tlsCipherSuiteW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_tlsPinSetW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putTlsPinSetW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_tlsVersionW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_uncommonOptionsW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putUncommonOptionsW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getUploadTransferRateW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getUseEpsvW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putUseEpsvW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_usernameW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putUsernameW(IntPtr handle, string newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_getVerboseLoggingW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_putVerboseLoggingW(IntPtr handle, int newVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_versionW(IntPtr handle);



	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_AppendFileW(IntPtr handle, string localFilePath, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_AppendFileAsyncW(IntPtr handle, string localFilePath, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_AppendFileFromBinaryDataW(IntPtr handle, string remoteFilename, IntPtr content);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_AppendFileFromBinaryDataAsyncW(IntPtr handle, string remoteFilename, IntPtr content);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_AppendFileFromTextDataW(IntPtr handle, string remoteFilename, string textData, string charset);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_AppendFileFromTextDataAsyncW(IntPtr handle, string remoteFilename, string textData, string charset);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_ChangeRemoteDirW(IntPtr handle, string remoteDirPath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_ChangeRemoteDirAsyncW(IntPtr handle, string remoteDirPath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_CheckConnectionW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_CheckConnectionAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_ClearControlChannelW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_ClearControlChannelAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_ClearDirCacheW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_ClearSessionLogW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_ConnectW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_ConnectAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_ConnectOnlyW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_ConnectOnlyAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_ConvertToTlsW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_ConvertToTlsAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_createPlanW(IntPtr handle, string localDir);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_CreatePlanAsyncW(IntPtr handle, string localDir);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_CreateRemoteDirW(IntPtr handle, string remoteDirPath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_CreateRemoteDirAsyncW(IntPtr handle, string remoteDirPath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_DeleteMatchingW(IntPtr handle, string remotePattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_DeleteMatchingAsyncW(IntPtr handle, string remotePattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_DeleteRemoteFileW(IntPtr handle, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_DeleteRemoteFileAsyncW(IntPtr handle, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_DeleteTreeW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_DeleteTreeAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_DetermineProxyMethodW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_DetermineProxyMethodAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_determineSettingsW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_DetermineSettingsAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_dirTreeXmlW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_DirTreeXmlAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_DisconnectW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_DisconnectAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_DownloadTreeW(IntPtr handle, string localRoot);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_DownloadTreeAsyncW(IntPtr handle, string localRoot);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_featW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_FeatAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetCreateDtW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetCreateDtAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetCreateDtByNameW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetCreateDtByNameAsyncW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getCreateTimeByNameStrW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetCreateTimeByNameStrAsyncW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getCreateTimeStrW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetCreateTimeStrAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getCurrentRemoteDirW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetCurrentRemoteDirAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetDirCountW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetDirCountAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetFileW(IntPtr handle, string remoteFilePath, string localFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetFileAsyncW(IntPtr handle, string remoteFilePath, string localFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetFileBdW(IntPtr handle, string remoteFilePath, IntPtr binData);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetFileBdAsyncW(IntPtr handle, string remoteFilePath, IntPtr binData);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getFilenameW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetFilenameAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetFileSbW(IntPtr handle, string remoteFilePath, string charset, IntPtr sb);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetFileSbAsyncW(IntPtr handle, string remoteFilePath, string charset, IntPtr sb);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetFileToStreamW(IntPtr handle, string remoteFilePath, IntPtr toStream);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetFileToStreamAsyncW(IntPtr handle, string remoteFilePath, IntPtr toStream);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getGroupW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetGroupAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetIsDirectoryW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetIsDirectoryAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetIsSymbolicLinkW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetIsSymbolicLinkAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetLastModDtW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetLastModDtAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetLastModDtByNameW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetLastModDtByNameAsyncW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getLastModifiedTimeByNameStrW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetLastModifiedTimeByNameStrAsyncW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getLastModifiedTimeStrW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetLastModifiedTimeStrAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getOwnerW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetOwnerAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getPermissionsW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetPermissionsAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getPermTypeW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetPermTypeAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetRemoteFileBinaryDataW(IntPtr handle, string remoteFilename, IntPtr pRetVal);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetRemoteFileBinaryDataAsyncW(IntPtr handle, string remoteFilename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getRemoteFileTextCW(IntPtr handle, string remoteFilename, string charset);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetRemoteFileTextCAsyncW(IntPtr handle, string remoteFilename, string charset);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getRemoteFileTextDataW(IntPtr handle, string remoteFilename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetRemoteFileTextDataAsyncW(IntPtr handle, string remoteFilename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetSizeW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetSizeAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern Int64 CkFtp2U_GetSize64W(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_GetSizeByNameW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetSizeByNameAsyncW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern Int64 CkFtp2U_GetSizeByName64W(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getSizeStrW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetSizeStrAsyncW(IntPtr handle, int index);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getSizeStrByNameW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetSizeStrByNameAsyncW(IntPtr handle, string filename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetSslServerCertW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getTextDirListingW(IntPtr handle, string pattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetTextDirListingAsyncW(IntPtr handle, string pattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_getXmlDirListingW(IntPtr handle, string pattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_GetXmlDirListingAsyncW(IntPtr handle, string pattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_IsUnlockedW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_LargeFileUploadW(IntPtr handle, string localPath, string remotePath, int chunkSize);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_LargeFileUploadAsyncW(IntPtr handle, string localPath, string remotePath, int chunkSize);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_LoadTaskCallerW(IntPtr handle, IntPtr task);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_LoginAfterConnectOnlyW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_LoginAfterConnectOnlyAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_MGetFilesW(IntPtr handle, string remotePattern, string localDir);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_MGetFilesAsyncW(IntPtr handle, string remotePattern, string localDir);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_MPutFilesW(IntPtr handle, string pattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_MPutFilesAsyncW(IntPtr handle, string pattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_nlstXmlW(IntPtr handle, string remoteDirPattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_NlstXmlAsyncW(IntPtr handle, string remoteDirPattern);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_NoopW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_NoopAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_PutFileW(IntPtr handle, string localFilePath, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_PutFileAsyncW(IntPtr handle, string localFilePath, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_PutFileBdW(IntPtr handle, IntPtr binData, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_PutFileBdAsyncW(IntPtr handle, IntPtr binData, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_PutFileFromBinaryDataW(IntPtr handle, string remoteFilename, IntPtr content);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_PutFileFromBinaryDataAsyncW(IntPtr handle, string remoteFilename, IntPtr content);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_PutFileFromTextDataW(IntPtr handle, string remoteFilename, string textData, string charset);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_PutFileFromTextDataAsyncW(IntPtr handle, string remoteFilename, string textData, string charset);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_PutFileSbW(IntPtr handle, IntPtr sb, string charset, int includeBom, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_PutFileSbAsyncW(IntPtr handle, IntPtr sb, string charset, int includeBom, string remoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_PutPlanW(IntPtr handle, string plan, string alreadyDoneFilename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_PutPlanAsyncW(IntPtr handle, string plan, string alreadyDoneFilename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_PutTreeW(IntPtr handle, string localDir);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_PutTreeAsyncW(IntPtr handle, string localDir);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_QuoteW(IntPtr handle, string cmd);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_QuoteAsyncW(IntPtr handle, string cmd);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_RemoveRemoteDirW(IntPtr handle, string remoteDirPath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_RemoveRemoteDirAsyncW(IntPtr handle, string remoteDirPath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_RenameRemoteFileW(IntPtr handle, string existingRemoteFilePath, string newRemoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_RenameRemoteFileAsyncW(IntPtr handle, string existingRemoteFilePath, string newRemoteFilePath);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SaveLastErrorW(IntPtr handle, string path);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_sendCommandW(IntPtr handle, string cmd);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SendCommandAsyncW(IntPtr handle, string cmd);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetModeZW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SetModeZAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_SetOldestDateStrW(IntPtr handle, string oldestDateTimeStr);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetOptionW(IntPtr handle, string option);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetPasswordW(IntPtr handle, IntPtr password);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetRemoteFileDateTimeStrW(IntPtr handle, string dateTimeStr, string remoteFilename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SetRemoteFileDateTimeStrAsyncW(IntPtr handle, string dateTimeStr, string remoteFilename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetRemoteFileDtW(IntPtr handle, IntPtr dt, string remoteFilename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SetRemoteFileDtAsyncW(IntPtr handle, IntPtr dt, string remoteFilename);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetSecurePasswordW(IntPtr handle, IntPtr password);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_SetSslCertRequirementW(IntPtr handle, string reqName, string reqValue);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetSslClientCertW(IntPtr handle, IntPtr cert);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetSslClientCertPemW(IntPtr handle, string pemDataOrFilename, string pemPassword);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetSslClientCertPfxW(IntPtr handle, string pfxFilename, string pfxPassword);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetTypeAsciiW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SetTypeAsciiAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SetTypeBinaryW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SetTypeBinaryAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SiteW(IntPtr handle, string siteCommand);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SiteAsyncW(IntPtr handle, string siteCommand);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_SleepMsW(IntPtr handle, int millisec);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_statW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_StatAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SyncDeleteRemoteW(IntPtr handle, string localRoot);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SyncDeleteRemoteAsyncW(IntPtr handle, string localRoot);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SyncLocalDirW(IntPtr handle, string localRoot, int mode);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SyncLocalDirAsyncW(IntPtr handle, string localRoot, int mode);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SyncLocalTreeW(IntPtr handle, string localRoot, int mode);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SyncLocalTreeAsyncW(IntPtr handle, string localRoot, int mode);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SyncRemoteTreeW(IntPtr handle, string localRoot, int mode);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SyncRemoteTreeAsyncW(IntPtr handle, string localRoot, int mode);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_SyncRemoteTree2W(IntPtr handle, string localDirPath, int mode, int bDescend, int bPreviewOnly);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SyncRemoteTree2AsyncW(IntPtr handle, string localDirPath, int mode, int bDescend, int bPreviewOnly);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_systW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkFtp2U_SystAsyncW(IntPtr handle);
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern int CkFtp2U_UnlockComponentW(IntPtr handle, string unlockCode);

        
	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnAbortCheckW(IntPtr handle, AbortCheck fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnBeginDownloadFileW(IntPtr handle, BeginDownloadFile fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnBeginUploadFileW(IntPtr handle, BeginUploadFile fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnDownloadRateW(IntPtr handle, DownloadRate fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnEndDownloadFileW(IntPtr handle, EndDownloadFile fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnEndUploadFileW(IntPtr handle, EndUploadFile fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnPercentDoneW(IntPtr handle, PercentDone fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnProgressInfoW(IntPtr handle, ProgressInfo fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnTaskIdCompletedW(IntPtr handle, TaskIdCompleted fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnTextDataW(IntPtr handle, TextData fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnUploadRateW(IntPtr handle, UploadRate fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnVerifyDeleteDirW(IntPtr handle, VerifyDeleteDir fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnVerifyDeleteFileW(IntPtr handle, VerifyDeleteFile fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnVerifyDownloadDirW(IntPtr handle, VerifyDownloadDir fnptr);

	    [DllImport(dllName, CharSet = CharSet.Unicode)]
	    private static extern void CkFtp2U_setFnVerifyUploadDirW(IntPtr handle, VerifyUploadDir fnptr);

		#endregion


		#region Chilkat methods
		/// <summary>
		/// Constructor for Ftp2
		/// </summary>
		public Ftp2()
		{
			// Native instance created with bCallbackOwned set to 1; m_needDisposal marks that this
			// wrapper must free it in disposeUnmanaged.
			m_pObj = CkFtp2U_Create2W(1);
			m_needDisposal = true;
		}
		/// <summary>
		/// Internal use only.
		/// </summary>
		public Ftp2(IntPtr objPtr)
		{
			// Takes ownership of a pointer handed back by another native call, so it is freed by
			// disposeUnmanaged just like one made by the default constructor.
			m_pObj = objPtr;
			m_needDisposal = true;
			// Registers the callback plumbing on an object this wrapper did not create, so the
			// callbacks set on it can fire as they do on one from the default constructor.
			CkFtp2U_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// Dispose calls the object's native destructor.
		/// CAUTION: Do not call Dispose until the application is completely done
		/// using the object.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// Runs from both an explicit dispose and the finalizer, so it must be idempotent. The
			// flag is cleared first so the second caller skips the native free and the handle is
			// never released twice.
			if (m_needDisposal)
			{
				m_needDisposal = false;
				// The field is zeroed before the native call, so later property or method calls
				// pass IntPtr.Zero rather than a freed address.
				IntPtr tempObj = m_pObj;
				m_pObj = IntPtr.Zero;
				CkFtp2U_DisposeW(tempObj);
			}
		}
		/// <summary>
		/// Destructor. Used internally by .NET finalization.
		/// </summary>
		~Ftp2()
		{
			// The finalizer goes through the same guarded path, so an object already disposed
			// explicitly does nothing here.
			disposeUnmanaged();
		}

		/// <summary>
		/// Gets the underlying C++ internal object pointer.
		/// </summary>
		public IntPtr getImpl()
		{
			// Returns IntPtr.Zero once the object has been disposed. Callers that pass this
			// pointer to other native calls must keep this wrapper alive for as long as they use
			// it.
			return m_pObj;
		}

        #region Callback function type definitions

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void AbortCheck(
            [MarshalAs(UnmanagedType.Bool)]  out bool abort);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the AbortCheck callback function.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
	        // Only a function pointer for the delegate reaches native code, so the wrapper keeps
	        // callbackObj in a field, as every set...Cb method below does, for as long as callbacks
	        // can fire. Setting abort to true asks the running operation to stop.
	        m_abortCheckCb = callbackObj;
	        CkFtp2U_setFnAbortCheckW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void BeginDownloadFile(
            [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)]  out bool skip);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the BeginDownloadFile callback function.
        /// </summary>
        public void setBeginDownloadFileCb(BeginDownloadFile callbackObj)
        {
	        // Setting skip to true in the callback asks for this one file to be passed over, not
	        // for the whole operation to stop.
	        m_beginDownloadFileCb = callbackObj;
	        CkFtp2U_setFnBeginDownloadFileW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void BeginUploadFile(
            [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)]  out bool skip);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the BeginUploadFile callback function.
        /// </summary>
        public void setBeginUploadFileCb(BeginUploadFile callbackObj)
        {
	        m_beginUploadFileCb = callbackObj;
	        CkFtp2U_setFnBeginUploadFileW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void DownloadRate(
            [MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the DownloadRate callback function.
        /// </summary>
        public void setDownloadRateCb(DownloadRate callbackObj)
        {
	        // byteCount is marshalled as a 64-bit value, so counts beyond 2 GB arrive intact.
	        // bytesPerSec is unsigned 32-bit.
	        m_downloadRateCb = callbackObj;
	        CkFtp2U_setFnDownloadRateW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void EndDownloadFile(
            [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long byteCount);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the EndDownloadFile callback function.
        /// </summary>
        public void setEndDownloadFileCb(EndDownloadFile callbackObj)
        {
	        m_endDownloadFileCb = callbackObj;
	        CkFtp2U_setFnEndDownloadFileW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void EndUploadFile(
            [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long byteCount);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the EndUploadFile callback function.
        /// </summary>
        public void setEndUploadFileCb(EndUploadFile callbackObj)
        {
	        m_endUploadFileCb = callbackObj;
	        CkFtp2U_setFnEndUploadFileW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void PercentDone(
            [MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)]  out bool abort);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the PercentDone callback function.
        /// </summary>
        public void setPercentDoneCb(PercentDone callbackObj)
        {
	        // pctDone runs up to PercentDoneScale rather than always up to 100. Setting abort to
	        // true stops the operation.
	        m_percentDoneCb = callbackObj;
	        CkFtp2U_setFnPercentDoneW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void ProgressInfo(
            [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the ProgressInfo callback function.
        /// </summary>
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
	        m_progressInfoCb = callbackObj;
	        CkFtp2U_setFnProgressInfoW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the TaskIdCompleted callback function.
        /// </summary>
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
	        m_taskIdCompletedCb = callbackObj;
	        CkFtp2U_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void TextData(
            [MarshalAs(UnmanagedType.LPWStr)] string data);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the TextData callback function.
        /// </summary>
        public void setTextDataCb(TextData callbackObj)
        {
	        m_textDataCb = callbackObj;
	        CkFtp2U_setFnTextDataW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void UploadRate(
            [MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the UploadRate callback function.
        /// </summary>
        public void setUploadRateCb(UploadRate callbackObj)
        {
	        m_uploadRateCb = callbackObj;
	        CkFtp2U_setFnUploadRateW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void VerifyDeleteDir(
            [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)]  out bool skip);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the VerifyDeleteDir callback function.
        /// </summary>
        public void setVerifyDeleteDirCb(VerifyDeleteDir callbackObj)
        {
	        // The Verify... callbacks pass the path that is about to be processed. Setting skip to
	        // true leaves that directory or file alone.
	        m_verifyDeleteDirCb = callbackObj;
	        CkFtp2U_setFnVerifyDeleteDirW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void VerifyDeleteFile(
            [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)]  out bool skip);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the VerifyDeleteFile callback function.
        /// </summary>
        public void setVerifyDeleteFileCb(VerifyDeleteFile callbackObj)
        {
	        m_verifyDeleteFileCb = callbackObj;
	        CkFtp2U_setFnVerifyDeleteFileW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void VerifyDownloadDir(
            [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)]  out bool skip);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the VerifyDownloadDir callback function.
        /// </summary>
        public void setVerifyDownloadDirCb(VerifyDownloadDir callbackObj)
        {
	        m_verifyDownloadDirCb = callbackObj;
	        CkFtp2U_setFnVerifyDownloadDirW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Callback delegate that matches the C callback function signature.
        /// </summary>
        public delegate void VerifyUploadDir(
            [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)]  out bool skip);

        /// <summary>
        /// Callback method to tell Chilkat that _this_ is the VerifyUploadDir callback function.
        /// </summary>
        public void setVerifyUploadDirCb(VerifyUploadDir callbackObj)
        {
	        m_verifyUploadDirCb = callbackObj;
	        CkFtp2U_setFnVerifyUploadDirW(m_pObj, callbackObj);
        }
        #endregion
		/// <summary>
		/// When true, the next chunk-send or chunk-receive will abort. This property
		/// is automatically set back to false when the abort takes place.
		/// </summary>
		public bool AbortCurrent
		{
			// Native flags travel as int: any nonzero value reads as true, and the setter writes
			// exactly 1 or 0. The same mapping is used by every bool property and method in this
			// class.
			get { return (0 != CkFtp2U_getAbortCurrentW(m_pObj)); }
			set { CkFtp2U_putAbortCurrentW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The account name. This is a seldom-used feature that only applies to sites
		/// that specifically require it to login.
		/// </summary>
		public string Account
		{
			get { return ckFromUni(CkFtp2U_accountW(m_pObj)); }
			set { CkFtp2U_putAccountW(m_pObj,value); }
		}


		/// <summary>
		/// The end of the port range used for active-mode data connections.
		/// </summary>
		public int ActivePortRangeEnd
		{
			get { return CkFtp2U_getActivePortRangeEndW(m_pObj); }
			set { CkFtp2U_putActivePortRangeEndW(m_pObj,value); }
		}


		/// <summary>
		/// The start of the port range used for active-mode data connections.
		/// </summary>
		public int ActivePortRangeStart
		{
			get { return CkFtp2U_getActivePortRangeStartW(m_pObj); }
			set { CkFtp2U_putActivePortRangeStartW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates a number of bytes to reserve on the server-side prior to uploading data
		/// to a file being created or overwritten. This only applies to servers that support
		/// the FTP ALLOCATE command.
		/// </summary>
		public uint AllocateSize
		{
			get { return CkFtp2U_getAllocateSizeW(m_pObj); }
			set { CkFtp2U_putAllocateSizeW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates whether or not to use the MLSD command to get directory listings.
		/// </summary>
		public bool AllowMlsd
		{
			get { return (0 != CkFtp2U_getAllowMlsdW(m_pObj)); }
			set { CkFtp2U_putAllowMlsdW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// This indicates the number of bytes received by the currently running asynchronous task, or the most recent asynchronous task if one is not running. This number can be monitored if the asynchronous method is a download.
		/// </summary>
		public uint AsyncBytesReceived
		{
			// A 32-bit unsigned counter that cannot hold counts beyond 4 GB. AsyncBytesReceived64
			// is the one to use for large downloads.
			get { return CkFtp2U_getAsyncBytesReceivedW(m_pObj); }
		}


		/// <summary>
		/// Same as AsyncBytesReceived, but return value is a 64-bit integer.
		/// </summary>
		public Int64 AsyncBytesReceived64
		{
			get { return CkFtp2U_getAsyncBytesReceived64W(m_pObj); }
		}


		/// <summary>
		/// This indicates the number of bytes sent by the currently running asynchronous task, or the most recent asynchronous task if one is not running. This number can be monitored if the asynchronous method is an upload.
		/// </summary>
		public uint AsyncBytesSent
		{
			// A 32-bit unsigned counter that cannot hold counts beyond 4 GB. AsyncBytesSent64 is
			// the one to use for large uploads.
			get { return CkFtp2U_getAsyncBytesSentW(m_pObj); }
		}


		/// <summary>
		/// Same as AsyncBytesSent, but return value is a 64-bit integer.
		/// </summary>
		public Int64 AsyncBytesSent64
		{
			get { return CkFtp2U_getAsyncBytesSent64W(m_pObj); }
		}


		/// <summary>
		/// Determines if the AUTH SSL command is used when setting up a secure connection.
		/// </summary>
		public bool AuthSsl
		{
			get { return (0 != CkFtp2U_getAuthSslW(m_pObj)); }
			set { CkFtp2U_putAuthSslW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Determines if the AUTH TLS command is used when setting up an explicit
		/// TLS connection.
		/// </summary>
		public bool AuthTls
		{
			get { return (0 != CkFtp2U_getAuthTlsW(m_pObj)); }
			set { CkFtp2U_putAuthTlsW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Indicates whether to send the FEAT command after connecting to the FTP server. The response to FEAT will determine
		/// if the server supports some of the non-standard commands used for newer features such as SIZE, TVFS, MDTM, MLSD, and so on.
		/// </summary>
		public bool AutoFeat
		{
			get { return (0 != CkFtp2U_getAutoFeatW(m_pObj)); }
			set { CkFtp2U_putAutoFeatW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Indicates whether to automatically work around data connection problems caused by
		/// servers that report incorrect addresses.
		/// </summary>
		public bool AutoFix
		{
			get { return (0 != CkFtp2U_getAutoFixW(m_pObj)); }
			set { CkFtp2U_putAutoFixW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// When true, the FTP SIZE command is automatically sent to determine the file size when doing progress info callbacks.
		/// </summary>
		public bool AutoGetSizeForProgress
		{
			get { return (0 != CkFtp2U_getAutoGetSizeForProgressW(m_pObj)); }
			set { CkFtp2U_putAutoGetSizeForProgressW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// When true, on connect, checks to see if the FTP server supports the "OPTS UTF8 ON"
		/// command. This enables UTF-8 pathname support.
		/// </summary>
		public bool AutoOptsUtf8
		{
			get { return (0 != CkFtp2U_getAutoOptsUtf8W(m_pObj)); }
			set { CkFtp2U_putAutoOptsUtf8W(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Indicates whether or not to automatically set the UseEpsv flag after receiving the FTP Greeting or FEAT reply.
		/// </summary>
		public bool AutoSetUseEpsv
		{
			get { return (0 != CkFtp2U_getAutoSetUseEpsvW(m_pObj)); }
			set { CkFtp2U_putAutoSetUseEpsvW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Indicates whether to send the SYST command after connecting.
		/// </summary>
		public bool AutoSyst
		{
			get { return (0 != CkFtp2U_getAutoSystW(m_pObj)); }
			set { CkFtp2U_putAutoSystW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Indicates whether the "XCRC" command is automatically sent after uploading each file,
		/// which can be used to verify that a file upload was successful.
		/// </summary>
		public bool AutoXcrc
		{
			get { return (0 != CkFtp2U_getAutoXcrcW(m_pObj)); }
			set { CkFtp2U_putAutoXcrcW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Controls the maximum download transfer rate in bytes per second.
		/// </summary>
		public int BandwidthThrottleDown
		{
			get { return CkFtp2U_getBandwidthThrottleDownW(m_pObj); }
			set { CkFtp2U_putBandwidthThrottleDownW(m_pObj,value); }
		}


		/// <summary>
		/// Controls the maximum upload transfer rate in bytes per second.
		/// </summary>
		public int BandwidthThrottleUp
		{
			get { return CkFtp2U_getBandwidthThrottleUpW(m_pObj); }
			set { CkFtp2U_putBandwidthThrottleUpW(m_pObj,value); }
		}


		/// <summary>
		/// If the local computer has multiple network interface cards (NIC's)
		/// than this property can be used to select one of those NIC's for the
		/// TCP connection. Set equal to an IP address
		/// and the next connection will bind the underlying TCP socket to this
		/// IP address.
		/// </summary>
		public string ClientIpAddress
		{
			get { return ckFromUni(CkFtp2U_clientIpAddressW(m_pObj)); }
			set { CkFtp2U_putClientIpAddressW(m_pObj,value); }
		}


		/// <summary>
		/// The character encoding to use for FTP commands sent to the server.
		/// </summary>
		public string CommandCharset
		{
			get { return ckFromUni(CkFtp2U_commandCharsetW(m_pObj)); }
			set { CkFtp2U_putCommandCharsetW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates the reason the last Connect call failed, if it failed.
		/// </summary>
		public int ConnectFailReason
		{
			get { return CkFtp2U_getConnectFailReasonW(m_pObj); }
		}


		/// <summary>
		/// Timeout when waiting to connect to a remote host.
		/// </summary>
		public int ConnectTimeout
		{
			get { return CkFtp2U_getConnectTimeoutW(m_pObj); }
			set { CkFtp2U_putConnectTimeoutW(m_pObj,value); }
		}


		/// <summary>
		/// Tells if the connection to the FTP server was verified.
		/// </summary>
		public bool ConnectVerified
		{
			get { return (0 != CkFtp2U_getConnectVerifiedW(m_pObj)); }
		}


		/// <summary>
		/// Indicates whether to send control channel lines with CRLF, LF, or CR.
		/// </summary>
		public int CrlfMode
		{
			get { return CkFtp2U_getCrlfModeW(m_pObj); }
			set { CkFtp2U_putCrlfModeW(m_pObj,value); }
		}


		/// <summary>
		/// Specifies how the data connections are protected. 
		/// </summary>
		public string DataProtection
		{
			get { return ckFromUni(CkFtp2U_dataProtectionW(m_pObj)); }
			set { CkFtp2U_putDataProtectionW(m_pObj,value); }
		}


		/// <summary>
		/// Specifies a local filename for writing a debug log. Setting
		/// this property to an empty string causes logging to be disabled.
		/// </summary>
		public string DebugLogFilePath
		{
			get { return ckFromUni(CkFtp2U_debugLogFilePathW(m_pObj)); }
			set { CkFtp2U_putDebugLogFilePathW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates the charset to use when receiving directory listings and other data connection content.
		/// </summary>
		public string DirListingCharset
		{
			get { return ckFromUni(CkFtp2U_dirListingCharsetW(m_pObj)); }
			set { CkFtp2U_putDirListingCharsetW(m_pObj,value); }
		}


		/// <summary>
		/// Returns the current download transfer rate in bytes per second, for the FTP transfers currently in progress.
		/// </summary>
		public int DownloadTransferRate
		{
			get { return CkFtp2U_getDownloadTransferRateW(m_pObj); }
		}


		/// <summary>
		/// When Passive is set to False, FTP will send a PORT command. ForcePortIpAddress can be used to
		/// send an IP address other than the actual IP address of the local computer. This would be necessary when
		/// the FTP client is behind a NAT router or firewall.
		/// </summary>
		public string ForcePortIpAddress
		{
			get { return ckFromUni(CkFtp2U_forcePortIpAddressW(m_pObj)); }
			set { CkFtp2U_putForcePortIpAddressW(m_pObj,value); }
		}


		/// <summary>
		/// Contains the greeting from the FTP server upon connection.
		/// </summary>
		public string Greeting
		{
			get { return ckFromUni(CkFtp2U_greetingW(m_pObj)); }
		}


		/// <summary>
		/// Indicates whether or not the FTP server supports the Z mode.
		/// </summary>
		public bool HasModeZ
		{
			get { return (0 != CkFtp2U_getHasModeZW(m_pObj)); }
		}


		/// <summary>
		/// Controls how often heartbeat events are produced during long operations.
		/// To disable the heartbeat, set the value to 0.
		/// </summary>
		public int HeartbeatMs
		{
			get { return CkFtp2U_getHeartbeatMsW(m_pObj); }
			set { CkFtp2U_putHeartbeatMsW(m_pObj,value); }
		}


		/// <summary>
		/// The hostname or IP address of the FTP site.
		/// </summary>
		public string Hostname
		{
			get { return ckFromUni(CkFtp2U_hostnameW(m_pObj)); }
			set { CkFtp2U_putHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// The authentication method to use with an HTTP proxy. When equal to the empty
		/// string, no authentication is performed.
		/// </summary>
		public string HttpProxyAuthMethod
		{
			get { return ckFromUni(CkFtp2U_httpProxyAuthMethodW(m_pObj)); }
			set { CkFtp2U_putHttpProxyAuthMethodW(m_pObj,value); }
		}


		/// <summary>
		/// The domain used when authenticating with an HTTP proxy using NTLM authentication.
		/// </summary>
		public string HttpProxyDomain
		{
			get { return ckFromUni(CkFtp2U_httpProxyDomainW(m_pObj)); }
			set { CkFtp2U_putHttpProxyDomainW(m_pObj,value); }
		}


		/// <summary>
		/// The hostname or IP address of the HTTP proxy.
		/// </summary>
		public string HttpProxyHostname
		{
			get { return ckFromUni(CkFtp2U_httpProxyHostnameW(m_pObj)); }
			set { CkFtp2U_putHttpProxyHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// The password used when authenticating with an HTTP proxy.
		/// </summary>
		public string HttpProxyPassword
		{
			get { return ckFromUni(CkFtp2U_httpProxyPasswordW(m_pObj)); }
			set { CkFtp2U_putHttpProxyPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// The TCP port of the HTTP proxy.
		/// </summary>
		public int HttpProxyPort
		{
			get { return CkFtp2U_getHttpProxyPortW(m_pObj); }
			set { CkFtp2U_putHttpProxyPortW(m_pObj,value); }
		}


		/// <summary>
		/// The username used when authenticating with an HTTP proxy.
		/// </summary>
		public string HttpProxyUsername
		{
			get { return ckFromUni(CkFtp2U_httpProxyUsernameW(m_pObj)); }
			set { CkFtp2U_putHttpProxyUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates the number of milliseconds of idle time that may elapse before
		/// the operation is aborted.
		/// </summary>
		public int IdleTimeoutMs
		{
			get { return CkFtp2U_getIdleTimeoutMsW(m_pObj); }
			set { CkFtp2U_putIdleTimeoutMsW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates whether there is a connection to an FTP server. The connection is
		/// established when using the Connect method.
		/// </summary>
		public bool IsConnected
		{
			get { return (0 != CkFtp2U_getIsConnectedW(m_pObj)); }
		}


		/// <summary>
		/// Indicates whether to keep a session log.
		/// If a caller wants to obtain the session log, KeepSessionLog must be set to
		/// True prior to connecting.
		/// </summary>
		public bool KeepSessionLog
		{
			get { return (0 != CkFtp2U_getKeepSessionLogW(m_pObj)); }
			// Per the property's own note, this has to be true before connecting, or SessionLog
			// will not hold that session.
			set { CkFtp2U_putKeepSessionLogW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Enables special handling for transfers of very large files.
		/// </summary>
		public bool LargeFileMeasures
		{
			get { return (0 != CkFtp2U_getLargeFileMeasuresW(m_pObj)); }
			set { CkFtp2U_putLargeFileMeasuresW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// When the most recent method call failed (i.e. LastMethodSuccess = False), the contents of this property contains a complete HTML document to assist with debugging.
		/// </summary>
		public string LastErrorHtml
		{
			get { return ckFromUni(CkFtp2U_lastErrorHtmlW(m_pObj)); }
		}


		/// <summary>
		/// When the most recent method call failed (i.e. LastMethodSuccess = False), the contents of this property contains a plain-text string useful for debugging or logging.
		/// </summary>
		public string LastErrorText
		{
			get { return ckFromUni(CkFtp2U_lastErrorTextW(m_pObj)); }
		}


		/// <summary>
		/// When the most recent method call failed (i.e. LastMethodSuccess = False), the contents of this property contains an XML document to assist with debugging.
		/// </summary>
		public string LastErrorXml
		{
			get { return ckFromUni(CkFtp2U_lastErrorXmlW(m_pObj)); }
		}


		/// <summary>
		/// Indicates whether the last method call was successful. If True, the method
		/// succeeded. If False, the method failed.
		/// </summary>
		public bool LastMethodSuccess
		{
			get { return (0 != CkFtp2U_getLastMethodSuccessW(m_pObj)); }
			set { CkFtp2U_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Reflects the most recent reply from the server.
		/// </summary>
		public string LastReply
		{
			get { return ckFromUni(CkFtp2U_lastReplyW(m_pObj)); }
		}


		/// <summary>
		/// When the ListPattern contains a pattern, this pattern will
		/// be automatically used in directory listings. Wildcard characters are '*' and '?'
		/// </summary>
		public string ListPattern
		{
			get { return ckFromUni(CkFtp2U_listPatternW(m_pObj)); }
			set { CkFtp2U_putListPatternW(m_pObj,value); }
		}


		/// <summary>
		/// Tells if the login was verified.
		/// </summary>
		public bool LoginVerified
		{
			get { return (0 != CkFtp2U_getLoginVerifiedW(m_pObj)); }
		}


		/// <summary>
		/// The number of files and/or sub-directories contained within the current remote directory.
		/// </summary>
		public int NumFilesAndDirs
		{
			get { return CkFtp2U_getNumFilesAndDirsW(m_pObj); }
		}


		/// <summary>
		/// Indicates whether the data transfer was partial.
		/// </summary>
		public bool PartialTransfer
		{
			get { return (0 != CkFtp2U_getPartialTransferW(m_pObj)); }
		}


		/// <summary>
		/// Specifies whether the FTP client is operating in passive mode.
		/// </summary>
		public bool Passive
		{
			get { return (0 != CkFtp2U_getPassiveW(m_pObj)); }
			set { CkFtp2U_putPassiveW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Indicates that the IP address of the FTP host server should be used instead of using the IP address returned in the PASV response. This is needed when a server sends a bad PASV reply.
		/// </summary>
		public bool PassiveUseHostAddr
		{
			get { return (0 != CkFtp2U_getPassiveUseHostAddrW(m_pObj)); }
			set { CkFtp2U_putPassiveUseHostAddrW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The password for authenticating on the FTP server.
		/// </summary>
		public string Password
		{
			get { return ckFromUni(CkFtp2U_passwordW(m_pObj)); }
			set { CkFtp2U_putPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// Scales the pctDone value passed to the PercentDone callback. For example, if an application sets PercentDoneScale equal to 10, then in the callback, the pctDone arg will always be an integer from 0 to 10.
		/// </summary>
		public int PercentDoneScale
		{
			get { return CkFtp2U_getPercentDoneScaleW(m_pObj); }
			set { CkFtp2U_putPercentDoneScaleW(m_pObj,value); }
		}


		/// <summary>
		/// The TCP port on the FTP site to connect to.
		/// </summary>
		public int Port
		{
			get { return CkFtp2U_getPortW(m_pObj); }
			set { CkFtp2U_putPortW(m_pObj,value); }
		}


		/// <summary>
		/// When true, IPv6 addresses are preferred to IPv4.
		/// </summary>
		public bool PreferIpv6
		{
			get { return (0 != CkFtp2U_getPreferIpv6W(m_pObj)); }
			set { CkFtp2U_putPreferIpv6W(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Indicates whether NLST is preferred over LIST when getting directory listings.
		/// </summary>
		public bool PreferNlst
		{
			get { return (0 != CkFtp2U_getPreferNlstW(m_pObj)); }
			set { CkFtp2U_putPreferNlstW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Applies to upload or download progress info callbacks.
		/// </summary>
		public int ProgressMonSize
		{
			get { return CkFtp2U_getProgressMonSizeW(m_pObj); }
			// This is the 32-bit view of the size; ProgressMonSize64 is the one for values beyond
			// int range.
			set { CkFtp2U_putProgressMonSizeW(m_pObj,value); }
		}


		/// <summary>
		/// Same as ProgressMonSize, but uses a 64-bit value instead of a 32-bit value.
		/// </summary>
		public Int64 ProgressMonSize64
		{
			get { return CkFtp2U_getProgressMonSize64W(m_pObj); }
			set { CkFtp2U_putProgressMonSize64W(m_pObj,value); }
		}


		/// <summary>
		/// The hostname of the FTP proxy.
		/// </summary>
		public string ProxyHostname
		{
			get { return ckFromUni(CkFtp2U_proxyHostnameW(m_pObj)); }
			set { CkFtp2U_putProxyHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// The FTP proxy method to use.
		/// </summary>
		public int ProxyMethod
		{
			get { return CkFtp2U_getProxyMethodW(m_pObj); }
			set { CkFtp2U_putProxyMethodW(m_pObj,value); }
		}


		/// <summary>
		/// The password for authenticating with the proxy.
		/// </summary>
		public string ProxyPassword
		{
			get { return ckFromUni(CkFtp2U_proxyPasswordW(m_pObj)); }
			set { CkFtp2U_putProxyPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// The port number for the proxy.
		/// </summary>
		public int ProxyPort
		{
			get { return CkFtp2U_getProxyPortW(m_pObj); }
			set { CkFtp2U_putProxyPortW(m_pObj,value); }
		}


		/// <summary>
		/// The username for authenticating with the proxy.
		/// </summary>
		public string ProxyUsername
		{
			get { return ckFromUni(CkFtp2U_proxyUsernameW(m_pObj)); }
			set { CkFtp2U_putProxyUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// The max read timeout to wait when receiving data on an FTP connection.
		/// </summary>
		public int ReadTimeout
		{
			get { return CkFtp2U_getReadTimeoutW(m_pObj); }
			set { CkFtp2U_putReadTimeoutW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates whether or not to verify the server certificate upon connecting.
		/// Set this property equal to True to require server certificate verification.
		/// </summary>
		public bool RequireSslCertVerify
		{
			get { return (0 != CkFtp2U_getRequireSslCertVerifyW(m_pObj)); }
			set { CkFtp2U_putRequireSslCertVerifyW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Causes the next file transfer to resume where a previous partial transfer left off. Applies to both Download and Upload.
		/// </summary>
		public bool RestartNext
		{
			get { return (0 != CkFtp2U_getRestartNextW(m_pObj)); }
			set { CkFtp2U_putRestartNextW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Contains the session log (if KeepSessionLog = True) from the most recent session with the FTP server.
		/// </summary>
		public string SessionLog
		{
			get { return ckFromUni(CkFtp2U_sessionLogW(m_pObj)); }
		}


		/// <summary>
		/// Your SOCKS 4/5 proxy hostname or IP address.
		/// </summary>
		public string SocksHostname
		{
			get { return ckFromUni(CkFtp2U_socksHostnameW(m_pObj)); }
			set { CkFtp2U_putSocksHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// Optional SOCKS password required by SOCKS proxy.
		/// </summary>
		public string SocksPassword
		{
			get { return ckFromUni(CkFtp2U_socksPasswordW(m_pObj)); }
			set { CkFtp2U_putSocksPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// The TCP port of the SOCKS proxy
		/// </summary>
		public int SocksPort
		{
			get { return CkFtp2U_getSocksPortW(m_pObj); }
			set { CkFtp2U_putSocksPortW(m_pObj,value); }
		}


		/// <summary>
		/// The optional SOCKS username for authentication with the SOCKS proxy.
		/// </summary>
		public string SocksUsername
		{
			get { return ckFromUni(CkFtp2U_socksUsernameW(m_pObj)); }
			set { CkFtp2U_putSocksUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// The SOCKS proxy version. This should be 4 or 5 when used to connect to a SOCKS proxy. 
		/// </summary>
		public int SocksVersion
		{
			get { return CkFtp2U_getSocksVersionW(m_pObj); }
			set { CkFtp2U_putSocksVersionW(m_pObj,value); }
		}


		/// <summary>
		/// The size (in bytes) of the socket receive buffer.
		/// </summary>
		public int SoRcvBuf
		{
			get { return CkFtp2U_getSoRcvBufW(m_pObj); }
			set { CkFtp2U_putSoRcvBufW(m_pObj,value); }
		}


		/// <summary>
		/// The size (in bytes) of the socket send buffer.
		/// </summary>
		public int SoSndBuf
		{
			get { return CkFtp2U_getSoSndBufW(m_pObj); }
			set { CkFtp2U_putSoSndBufW(m_pObj,value); }
		}


		/// <summary>
		/// When true, causes SSL/TLS to be used for the connection.
		/// </summary>
		public bool Ssl
		{
			get { return (0 != CkFtp2U_getSslW(m_pObj)); }
			set { CkFtp2U_putSslW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// A list of SSL/TLS cipher suites allowed for use in the next SSL/TLS handshake. If empty, all SSL/TLS cipher suites are allowed.
		/// </summary>
		public string SslAllowedCiphers
		{
			get { return ckFromUni(CkFtp2U_sslAllowedCiphersW(m_pObj)); }
			set { CkFtp2U_putSslAllowedCiphersW(m_pObj,value); }
		}


		/// <summary>
		/// Selects the SSL/TLS protocol to use. "Default" selects the highest protocol
		/// version supported by both sides.
		/// </summary>
		public string SslProtocol
		{
			get { return ckFromUni(CkFtp2U_sslProtocolW(m_pObj)); }
			set { CkFtp2U_putSslProtocolW(m_pObj,value); }
		}


		/// <summary>
		/// Provides information on whether the server certificate is verified.
		/// </summary>
		public bool SslServerCertVerified
		{
			get { return (0 != CkFtp2U_getSslServerCertVerifiedW(m_pObj)); }
		}


		/// <summary>
		/// Indicates whether to create all local directories needed when synchronizing from remote.
		/// </summary>
		public bool SyncCreateAllLocalDirs
		{
			get { return (0 != CkFtp2U_getSyncCreateAllLocalDirsW(m_pObj)); }
			set { CkFtp2U_putSyncCreateAllLocalDirsW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// A list of files that have either been
		/// uploaded or downloaded during synchronization.
		/// </summary>
		public string SyncedFiles
		{
			get { return ckFromUni(CkFtp2U_syncedFilesW(m_pObj)); }
			set { CkFtp2U_putSyncedFilesW(m_pObj,value); }
		}


		/// <summary>
		/// When non-empty, only files matching this pattern are candidates for uploading or downloading.
		/// Wildcards are supported.
		/// </summary>
		public string SyncMustMatch
		{
			get { return ckFromUni(CkFtp2U_syncMustMatchW(m_pObj)); }
			set { CkFtp2U_putSyncMustMatchW(m_pObj,value); }
		}


		/// <summary>
		/// Same as SyncMustMatch, but applies to directories.
		/// </summary>
		public string SyncMustMatchDir
		{
			get { return ckFromUni(CkFtp2U_syncMustMatchDirW(m_pObj)); }
			set { CkFtp2U_putSyncMustMatchDirW(m_pObj,value); }
		}


		/// <summary>
		/// When non-empty, only files not matching this pattern are candidates for uploading or downloading.
		/// Wildcards are supported.
		/// </summary>
		public string SyncMustNotMatch
		{
			get { return ckFromUni(CkFtp2U_syncMustNotMatchW(m_pObj)); }
			set { CkFtp2U_putSyncMustNotMatchW(m_pObj,value); }
		}


		/// <summary>
		/// Same as SyncMustNotMatch, but applies to directories.
		/// </summary>
		public string SyncMustNotMatchDir
		{
			get { return ckFromUni(CkFtp2U_syncMustNotMatchDirW(m_pObj)); }
			set { CkFtp2U_putSyncMustNotMatchDirW(m_pObj,value); }
		}


		/// <summary>
		/// When synchronizing in preview mode, a list of the files that would be sent/downloaded.
		/// </summary>
		public string SyncPreview
		{
			get { return ckFromUni(CkFtp2U_syncPreviewW(m_pObj)); }
		}


		/// <summary>
		/// The cipher suite used by the SSL server. Available after connecting to the server.
		/// </summary>
		public string TlsCipherSuite
		{
			get { return ckFromUni(CkFtp2U_tlsCipherSuiteW(m_pObj)); }
		}


		/// <summary>
		/// A list of required SSL certificate fingerprints. If the fingerprint of the server certificate does not match an entry in this list, the SSL/TLS connection will be aborted.
		/// </summary>
		public string TlsPinSet
		{
			get { return ckFromUni(CkFtp2U_tlsPinSetW(m_pObj)); }
			set { CkFtp2U_putTlsPinSetW(m_pObj,value); }
		}


		/// <summary>
		/// The version of the TLS protocol used by the SSL server. Available after connecting to the server.
		/// </summary>
		public string TlsVersion
		{
			get { return ckFromUni(CkFtp2U_tlsVersionW(m_pObj)); }
		}


		/// <summary>
		/// A comma-delimited list of "uncommon options" used to configure special behaviors.
		/// </summary>
		public string UncommonOptions
		{
			get { return ckFromUni(CkFtp2U_uncommonOptionsW(m_pObj)); }
			set { CkFtp2U_putUncommonOptionsW(m_pObj,value); }
		}


		/// <summary>
		/// Returns the current upload transfer rate in bytes per second, for the FTP transfers currently in progress.
		/// </summary>
		public int UploadTransferRate
		{
			get { return CkFtp2U_getUploadTransferRateW(m_pObj); }
		}


		/// <summary>
		/// Indicates if the EPSV command
		/// or the PASV command is sent to set up a Passive data connection.
		/// </summary>
		public bool UseEpsv
		{
			get { return (0 != CkFtp2U_getUseEpsvW(m_pObj)); }
			set { CkFtp2U_putUseEpsvW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The FTP username used when connecting to the server.
		/// </summary>
		public string Username
		{
			get { return ckFromUni(CkFtp2U_usernameW(m_pObj)); }
			set { CkFtp2U_putUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// Enables verbose logging.
		/// </summary>
		public bool VerboseLogging
		{
			get { return (0 != CkFtp2U_getVerboseLoggingW(m_pObj)); }
			set { CkFtp2U_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public string Version
		{
			get { return ckFromUni(CkFtp2U_versionW(m_pObj)); }
		}


		/// <summary>
		/// Transfers localFilePath from the local computer to the remote FTP server,
		/// appending the file to the end of an existing file on the remote FTP server.
		/// If the remote file does not already exist, it is created.
		/// </summary>
		public bool AppendFile(string localFilePath, string remoteFilePath)
		{
			return (0 != CkFtp2U_AppendFileW(m_pObj,localFilePath,remoteFilePath));
		}

		/// <summary>
		/// Transfers localFilePath from the local computer to the remote FTP server,
		/// appending the file to the end of an existing file on the remote FTP server.
		/// If the remote file does not already exist, it is created.
		/// </summary>
		public Task AppendFileAsync(string localFilePath, string remoteFilePath)
		{
			IntPtr retObj = CkFtp2U_AppendFileAsyncW(m_pObj,localFilePath,remoteFilePath);
			// Native code returns a zero pointer when the task cannot be created. This wrapper
			// turns that into null instead of a Task, so callers of every ...Async method must
			// check for null.
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Appends the contents of content to the end
		/// of an existing file named remoteFilename on the FTP server. If the file doesn't exist, it is created.
		/// </summary>
		public bool AppendFileFromBinaryData(string remoteFilename, byte[] content)
		{
			// The managed array goes through a temporary native byte-data object. The buffer
			// returned by ckFromBytes, when nonzero, is freed only after the native call returns,
			// so the data stays valid for the duration of the call.
			IntPtr bdContent = newCkByteData();
			IntPtr instanceData = ckFromBytes(content,bdContent);
			int retVal = CkFtp2U_AppendFileFromBinaryDataW(m_pObj,remoteFilename,bdContent);
			if (instanceData != IntPtr.Zero)
				Marshal.FreeHGlobal(instanceData);
			// The temporary byte-data wrapper is released on every path, success or failure.
			disposeCkByteData(bdContent);
			return (0 != retVal);
		}

		/// <summary>
		/// Appends the contents of content to the end
		/// of an existing file named remoteFilename on the FTP server. If the file doesn't exist, it is created.
		/// </summary>
		public Task AppendFileFromBinaryDataAsync(string remoteFilename, byte[] content)
		{
			IntPtr bdContent = newCkByteData();
			IntPtr instanceData = ckFromBytes(content,bdContent);
			IntPtr retObj = CkFtp2U_AppendFileFromBinaryDataAsyncW(m_pObj,remoteFilename,bdContent);
			if (instanceData != IntPtr.Zero)
				Marshal.FreeHGlobal(instanceData);
			disposeCkByteData(bdContent);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Appends the text contents of textData to the end
		/// of an existing file named remoteFilename on the FTP server. If the file doesn't exist, it is created. The contents of
		/// textData is encoded according to charset before being transmitted to the FTP server.
		/// </summary>
		public bool AppendFileFromTextData(string remoteFilename, string textData, string charset)
		{
			return (0 != CkFtp2U_AppendFileFromTextDataW(m_pObj,remoteFilename,textData,charset));
		}

		/// <summary>
		/// Appends the text contents of textData to the end
		/// of an existing file named remoteFilename on the FTP server. If the file doesn't exist, it is created. The contents of
		/// textData is encoded according to charset before being transmitted to the FTP server.
		/// </summary>
		public Task AppendFileFromTextDataAsync(string remoteFilename, string textData, string charset)
		{
			IntPtr retObj = CkFtp2U_AppendFileFromTextDataAsyncW(m_pObj,remoteFilename,textData,charset);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Changes the current remote path to the one specified by remoteDirPath.
		/// </summary>
		public bool ChangeRemoteDir(string remoteDirPath)
		{
			return (0 != CkFtp2U_ChangeRemoteDirW(m_pObj,remoteDirPath));
		}

		/// <summary>
		/// Changes the current remote path to the one specified by remoteDirPath.
		/// </summary>
		public Task ChangeRemoteDirAsync(string remoteDirPath)
		{
			IntPtr retObj = CkFtp2U_ChangeRemoteDirAsyncW(m_pObj,remoteDirPath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Checks to see if the connection to the FTP server is still present.
		/// Returns True if so, otherwise returns False.
		/// </summary>
		public bool CheckConnection()
		{
			return (0 != CkFtp2U_CheckConnectionW(m_pObj));
		}

		/// <summary>
		/// Checks to see if the connection to the FTP server is still present.
		/// Returns True if so, otherwise returns False.
		/// </summary>
		public Task CheckConnectionAsync()
		{
			IntPtr retObj = CkFtp2U_CheckConnectionAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sends the FTP command "CCC" to revert the control channel to an unencrypted connection.
		/// </summary>
		public bool ClearControlChannel()
		{
			return (0 != CkFtp2U_ClearControlChannelW(m_pObj));
		}

		/// <summary>
		/// Sends the FTP command "CCC" to revert the control channel to an unencrypted connection.
		/// </summary>
		public Task ClearControlChannelAsync()
		{
			IntPtr retObj = CkFtp2U_ClearControlChannelAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Clears the directory listing cache. This method provides a way
		/// to clear the cache without disconnecting from the server.
		/// </summary>
		public void ClearDirCache()
		{
			CkFtp2U_ClearDirCacheW(m_pObj);
		}


		/// <summary>
		/// Clears the session log buffer.
		/// </summary>
		public void ClearSessionLog()
		{
			CkFtp2U_ClearSessionLogW(m_pObj);
		}


		/// <summary>
		/// Connects to an FTP server and logs in.
		/// </summary>
		public bool Connect()
		{
			return (0 != CkFtp2U_ConnectW(m_pObj));
		}

		/// <summary>
		/// Connects to an FTP server and logs in.
		/// </summary>
		public Task ConnectAsync()
		{
			IntPtr retObj = CkFtp2U_ConnectAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Connects to an FTP server and receives the greeting without logging in.
		/// Call LoginAfterConnectOnly to login afterwards.
		/// </summary>
		public bool ConnectOnly()
		{
			return (0 != CkFtp2U_ConnectOnlyW(m_pObj));
		}

		/// <summary>
		/// Connects to an FTP server and receives the greeting without logging in.
		/// Call LoginAfterConnectOnly to login afterwards.
		/// </summary>
		public Task ConnectOnlyAsync()
		{
			IntPtr retObj = CkFtp2U_ConnectOnlyAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sends the AUTH TLS command to the currently connected FTP server. 
		/// Returns False if AUTH TLS failed.
		/// </summary>
		public bool ConvertToTls()
		{
			return (0 != CkFtp2U_ConvertToTlsW(m_pObj));
		}

		/// <summary>
		/// Sends the AUTH TLS command to the currently connected FTP server. 
		/// Returns False if AUTH TLS failed.
		/// </summary>
		public Task ConvertToTlsAsync()
		{
			IntPtr retObj = CkFtp2U_ConvertToTlsAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Creates a plan to upload.
		///
		/// </summary>
		public string CreatePlan(string localDir)
		{
			IntPtr retObj = CkFtp2U_createPlanW(m_pObj,localDir);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Creates a plan to upload.
		///
		/// </summary>
		public Task CreatePlanAsync(string localDir)
		{
			IntPtr retObj = CkFtp2U_CreatePlanAsyncW(m_pObj,localDir);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Creates a directory on the server.
		/// </summary>
		public bool CreateRemoteDir(string remoteDirPath)
		{
			return (0 != CkFtp2U_CreateRemoteDirW(m_pObj,remoteDirPath));
		}

		/// <summary>
		/// Creates a directory on the server.
		/// </summary>
		public Task CreateRemoteDirAsync(string remoteDirPath)
		{
			IntPtr retObj = CkFtp2U_CreateRemoteDirAsyncW(m_pObj,remoteDirPath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Deletes the files in the current remote directory that match remotePattern.
		/// The '*' and '?' wildcard characters are supported.
		/// </summary>
		public int DeleteMatching(string remotePattern)
		{
			return CkFtp2U_DeleteMatchingW(m_pObj,remotePattern);
		}

		/// <summary>
		/// Deletes the files in the current remote directory that match remotePattern.
		/// The '*' and '?' wildcard characters are supported.
		/// </summary>
		public Task DeleteMatchingAsync(string remotePattern)
		{
			IntPtr retObj = CkFtp2U_DeleteMatchingAsyncW(m_pObj,remotePattern);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Deletes a specific remote file.
		/// Relative paths are relative to the current remote path.
		/// </summary>
		public bool DeleteRemoteFile(string remoteFilePath)
		{
			return (0 != CkFtp2U_DeleteRemoteFileW(m_pObj,remoteFilePath));
		}

		/// <summary>
		/// Deletes a specific remote file.
		/// Relative paths are relative to the current remote path.
		/// </summary>
		public Task DeleteRemoteFileAsync(string remoteFilePath)
		{
			IntPtr retObj = CkFtp2U_DeleteRemoteFileAsyncW(m_pObj,remoteFilePath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Deletes the current remote directory tree.
		/// </summary>
		public bool DeleteTree()
		{
			return (0 != CkFtp2U_DeleteTreeW(m_pObj));
		}

		/// <summary>
		/// Deletes the current remote directory tree.
		/// </summary>
		public Task DeleteTreeAsync()
		{
			IntPtr retObj = CkFtp2U_DeleteTreeAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Determines the proxy method for a proxied connection.
		/// </summary>
		public int DetermineProxyMethod()
		{
			return CkFtp2U_DetermineProxyMethodW(m_pObj);
		}

		/// <summary>
		/// Determines the proxy method for a proxied connection.
		/// </summary>
		public Task DetermineProxyMethodAsync()
		{
			IntPtr retObj = CkFtp2U_DetermineProxyMethodAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Determines the connection settings that work with the FTP server and returns them as an XML document.
		/// </summary>
		public string DetermineSettings()
		{
			IntPtr retObj = CkFtp2U_determineSettingsW(m_pObj);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Determines the connection settings that work with the FTP server and returns them as an XML document.
		/// </summary>
		public Task DetermineSettingsAsync()
		{
			IntPtr retObj = CkFtp2U_DetermineSettingsAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Takes a snap-shot of the remote directory tree and returns it as an XML string.
		/// </summary>
		public string DirTreeXml()
		{
			IntPtr retObj = CkFtp2U_dirTreeXmlW(m_pObj);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Takes a snap-shot of the remote directory tree and returns it as an XML string.
		/// </summary>
		public Task DirTreeXmlAsync()
		{
			IntPtr retObj = CkFtp2U_DirTreeXmlAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Disconnects from the FTP server.
		/// </summary>
		public bool Disconnect()
		{
			return (0 != CkFtp2U_DisconnectW(m_pObj));
		}

		/// <summary>
		/// Disconnects from the FTP server.
		/// </summary>
		public Task DisconnectAsync()
		{
			IntPtr retObj = CkFtp2U_DisconnectAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Downloads the directory tree found on the remote server into the local directory specified by localRoot.
		/// </summary>
		public bool DownloadTree(string localRoot)
		{
			return (0 != CkFtp2U_DownloadTreeW(m_pObj,localRoot));
		}

		/// <summary>
		/// Downloads the directory tree found on the remote server into the local directory specified by localRoot.
		/// </summary>
		public Task DownloadTreeAsync(string localRoot)
		{
			IntPtr retObj = CkFtp2U_DownloadTreeAsyncW(m_pObj,localRoot);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sends the FTP FEAT command to obtain a list of non-standard FTP commands the server supports.
		/// </summary>
		public string Feat()
		{
			IntPtr retObj = CkFtp2U_featW(m_pObj);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Sends the FTP FEAT command to obtain a list of non-standard FTP commands the server supports.
		/// </summary>
		public Task FeatAsync()
		{
			IntPtr retObj = CkFtp2U_FeatAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the create date of a file (given by index) contained in the current directory.
		/// </summary>
		public CkDateTime GetCreateDt(int index)
		{
			IntPtr retObj = CkFtp2U_GetCreateDtW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new CkDateTime(retObj);
		}

		/// <summary>
		/// Returns the create date of a file (given by index) contained in the current directory.
		/// </summary>
		public Task GetCreateDtAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetCreateDtAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the create date of a file (given by name) that is presumed to exist in the current remote directory.
		/// </summary>
		public CkDateTime GetCreateDtByName(string filename)
		{
			IntPtr retObj = CkFtp2U_GetCreateDtByNameW(m_pObj,filename);
			if (retObj == IntPtr.Zero) return null;
			return new CkDateTime(retObj);
		}

		/// <summary>
		/// Returns the create date of a file (given by name) that is presumed to exist in the current remote directory.
		/// </summary>
		public Task GetCreateDtByNameAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetCreateDtByNameAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the create date of a file (given by name) that is presumed to exist in the current remote directory.
		/// </summary>
		public string GetCreateTimeByNameStr(string filename)
		{
			IntPtr retObj = CkFtp2U_getCreateTimeByNameStrW(m_pObj,filename);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the create date of a file (given by name) that is presumed to exist in the current remote directory.
		/// </summary>
		public Task GetCreateTimeByNameStrAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetCreateTimeByNameStrAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the create date of a file (given by index) contained in the current directory.
		/// </summary>
		public string GetCreateTimeStr(int index)
		{
			IntPtr retObj = CkFtp2U_getCreateTimeStrW(m_pObj,index);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the create date of a file (given by index) contained in the current directory.
		/// </summary>
		public Task GetCreateTimeStrAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetCreateTimeStrAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the current remote directory path.
		/// </summary>
		public string GetCurrentRemoteDir()
		{
			IntPtr retObj = CkFtp2U_getCurrentRemoteDirW(m_pObj);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the current remote directory path.
		/// </summary>
		public Task GetCurrentRemoteDirAsync()
		{
			IntPtr retObj = CkFtp2U_GetCurrentRemoteDirAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the number of files and directories in the current remote directory.
		/// </summary>
		public int GetDirCount()
		{
			return CkFtp2U_GetDirCountW(m_pObj);
		}

		/// <summary>
		/// Returns the number of files and directories in the current remote directory.
		/// </summary>
		public Task GetDirCountAsync()
		{
			IntPtr retObj = CkFtp2U_GetDirCountAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Transfers the remote file named by remoteFilePath to the local machine, writing the data into the local file given by localFilePath.
		/// </summary>
		public bool GetFile(string remoteFilePath, string localFilePath)
		{
			return (0 != CkFtp2U_GetFileW(m_pObj,remoteFilePath,localFilePath));
		}

		/// <summary>
		/// Transfers the remote file named by remoteFilePath to the local machine, writing the data into the local file given by localFilePath.
		/// </summary>
		public Task GetFileAsync(string remoteFilePath, string localFilePath)
		{
			IntPtr retObj = CkFtp2U_GetFileAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Downloads a file (remoteFilePath) into a BinData.
		/// </summary>
		public bool GetFileBd(string remoteFilePath, BinData binData)
		{
			// A null binData is passed as IntPtr.Zero rather than raising an exception here; how
			// native code treats a zero pointer decides the result. The same pattern is used for
			// every optional wrapper argument in this class.
			return (0 != CkFtp2U_GetFileBdW(m_pObj,remoteFilePath,(binData == null) ? IntPtr.Zero : binData.getImpl()));
		}

		/// <summary>
		/// Downloads a file (remoteFilePath) into a BinData.
		/// </summary>
		public Task GetFileBdAsync(string remoteFilePath, BinData binData)
		{
			IntPtr retObj = CkFtp2U_GetFileBdAsyncW(m_pObj,remoteFilePath,(binData == null) ? IntPtr.Zero : binData.getImpl());
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the name of a file (given by index) contained in the current directory.
		/// </summary>
		public string GetFilename(int index)
		{
			IntPtr retObj = CkFtp2U_getFilenameW(m_pObj,index);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the name of a file (given by index) contained in the current directory.
		/// </summary>
		public Task GetFilenameAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetFilenameAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Downloads a file (remoteFilePath) into a StringBuilder.
		/// </summary>
		public bool GetFileSb(string remoteFilePath, string charset, StringBuilder sb)
		{
			return (0 != CkFtp2U_GetFileSbW(m_pObj,remoteFilePath,charset,(sb == null) ? IntPtr.Zero : sb.getImpl()));
		}

		/// <summary>
		/// Downloads a file (remoteFilePath) into a StringBuilder.
		/// </summary>
		public Task GetFileSbAsync(string remoteFilePath, string charset, StringBuilder sb)
		{
			IntPtr retObj = CkFtp2U_GetFileSbAsyncW(m_pObj,remoteFilePath,charset,(sb == null) ? IntPtr.Zero : sb.getImpl());
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Downloads a file (remoteFilePath) into a Stream.
		/// </summary>
		public bool GetFileToStream(string remoteFilePath, Stream toStream)
		{
			return (0 != CkFtp2U_GetFileToStreamW(m_pObj,remoteFilePath,(toStream == null) ? IntPtr.Zero : toStream.getImpl()));
		}

		/// <summary>
		/// Downloads a file (remoteFilePath) into a Stream.
		/// </summary>
		public Task GetFileToStreamAsync(string remoteFilePath, Stream toStream)
		{
			IntPtr retObj = CkFtp2U_GetFileToStreamAsyncW(m_pObj,remoteFilePath,(toStream == null) ? IntPtr.Zero : toStream.getImpl());
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the group name/number of a file (given by index) contained in the current directory.
		/// </summary>
		public string GetGroup(int index)
		{
			IntPtr retObj = CkFtp2U_getGroupW(m_pObj,index);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the group name/number of a file (given by index) contained in the current directory.
		/// </summary>
		public Task GetGroupAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetGroupAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns true if a file (given by index) contained in the current
		/// directory is really a sub-directory.
		/// </summary>
		public bool GetIsDirectory(int index)
		{
			return (0 != CkFtp2U_GetIsDirectoryW(m_pObj,index));
		}

		/// <summary>
		/// Returns true if a file (given by index) contained in the current
		/// directory is really a sub-directory.
		/// </summary>
		public Task GetIsDirectoryAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetIsDirectoryAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns true if a file (given by index) contained in the current
		/// directory is really a symbolic link.
		/// </summary>
		public bool GetIsSymbolicLink(int index)
		{
			return (0 != CkFtp2U_GetIsSymbolicLinkW(m_pObj,index));
		}

		/// <summary>
		/// Returns true if a file (given by index) contained in the current
		/// directory is really a symbolic link.
		/// </summary>
		public Task GetIsSymbolicLinkAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetIsSymbolicLinkAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the last modified date of a file (given by index) that is contained in the current remote directory.
		/// </summary>
		public CkDateTime GetLastModDt(int index)
		{
			IntPtr retObj = CkFtp2U_GetLastModDtW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new CkDateTime(retObj);
		}

		/// <summary>
		/// Returns the last modified date of a file (given by index) that is contained in the current remote directory.
		/// </summary>
		public Task GetLastModDtAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetLastModDtAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the last modified date of a file (given by name) that is presumed to exist in the current remote directory.
		/// </summary>
		public CkDateTime GetLastModDtByName(string filename)
		{
			IntPtr retObj = CkFtp2U_GetLastModDtByNameW(m_pObj,filename);
			if (retObj == IntPtr.Zero) return null;
			return new CkDateTime(retObj);
		}

		/// <summary>
		/// Returns the last modified date of a file (given by name) that is presumed to exist in the current remote directory.
		/// </summary>
		public Task GetLastModDtByNameAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetLastModDtByNameAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Obtains the last modified time of a remote file.
		/// </summary>
		public string GetLastModifiedTimeByNameStr(string filename)
		{
			IntPtr retObj = CkFtp2U_getLastModifiedTimeByNameStrW(m_pObj,filename);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Obtains the last modified time of a remote file.
		/// </summary>
		public Task GetLastModifiedTimeByNameStrAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetLastModifiedTimeByNameStrAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the last modified date of a file (given by index) contained in the current directory.
		/// </summary>
		public string GetLastModifiedTimeStr(int index)
		{
			IntPtr retObj = CkFtp2U_getLastModifiedTimeStrW(m_pObj,index);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the last modified date of a file (given by index) contained in the current directory.
		/// </summary>
		public Task GetLastModifiedTimeStrAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetLastModifiedTimeStrAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the owner name/number of a file (given by index) contained in the current directory.
		/// </summary>
		public string GetOwner(int index)
		{
			IntPtr retObj = CkFtp2U_getOwnerW(m_pObj,index);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the owner name/number of a file (given by index) contained in the current directory.
		/// </summary>
		public Task GetOwnerAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetOwnerAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the permissions of a file (given by index) contained in the current directory.
		/// </summary>
		public string GetPermissions(int index)
		{
			IntPtr retObj = CkFtp2U_getPermissionsW(m_pObj,index);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the permissions of a file (given by index) contained in the current directory.
		/// </summary>
		public Task GetPermissionsAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetPermissionsAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the permission-type of a file (given by index) contained in the current directory.
		/// </summary>
		public string GetPermType(int index)
		{
			IntPtr retObj = CkFtp2U_getPermTypeW(m_pObj,index);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the permission-type of a file (given by index) contained in the current directory.
		/// </summary>
		public Task GetPermTypeAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetPermTypeAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Downloads the contents of a remote file and returns them as a byte array.
		/// </summary>
		public byte[] GetRemoteFileBinaryData(string remoteFilename)
		{
			// Bytes are copied into a managed array by ckToBytes before the native buffer is
			// disposed, so the returned array does not depend on native memory. The native call's
			// success flag is not consulted here; LastMethodSuccess still reflects it.
			IntPtr pRetVal = newCkByteData();
			CkFtp2U_GetRemoteFileBinaryDataW(m_pObj,remoteFilename,pRetVal);
			byte[] retVal = ckToBytes(pRetVal);
			disposeCkByteData(pRetVal);
			return retVal;
		}

		/// <summary>
		/// Downloads the contents of a remote file and returns them as a byte array.
		/// </summary>
		public Task GetRemoteFileBinaryDataAsync(string remoteFilename)
		{
			IntPtr retObj = CkFtp2U_GetRemoteFileBinaryDataAsyncW(m_pObj,remoteFilename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Downloads the contents of a remote file and returns it as a string, decoded using the given charset.
		/// </summary>
		public string GetRemoteFileTextC(string remoteFilename, string charset)
		{
			IntPtr retObj = CkFtp2U_getRemoteFileTextCW(m_pObj,remoteFilename,charset);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Downloads the contents of a remote file and returns it as a string, decoded using the given charset.
		/// </summary>
		public Task GetRemoteFileTextCAsync(string remoteFilename, string charset)
		{
			IntPtr retObj = CkFtp2U_GetRemoteFileTextCAsyncW(m_pObj,remoteFilename,charset);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Downloads the contents of a remote file and returns it as a string.
		/// </summary>
		public string GetRemoteFileTextData(string remoteFilename)
		{
			IntPtr retObj = CkFtp2U_getRemoteFileTextDataW(m_pObj,remoteFilename);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Downloads the contents of a remote file and returns it as a string.
		/// </summary>
		public Task GetRemoteFileTextDataAsync(string remoteFilename)
		{
			IntPtr retObj = CkFtp2U_GetRemoteFileTextDataAsyncW(m_pObj,remoteFilename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the size (in bytes) of a file (given by index) contained in the current directory.
		/// For files larger than 2GB, use GetSize64 or GetSizeStr instead.
		/// </summary>
		public int GetSize(int index)
		{
			// The result is a 32-bit int, so sizes over 2 GB do not fit. GetSize64 or GetSizeStr
			// handles them.
			return CkFtp2U_GetSizeW(m_pObj,index);
		}

		/// <summary>
		/// Returns the size (in bytes) of a file (given by index) contained in the current directory.
		/// For files larger than 2GB, use GetSize64 or GetSizeStr instead.
		/// </summary>
		public Task GetSizeAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetSizeAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the size (in bytes) of a file (given by index) contained in the current directory.
		/// </summary>
		public Int64 GetSize64(int index)
		{
			return CkFtp2U_GetSize64W(m_pObj,index);
		}

		/// <summary>
		/// Returns the size (in bytes) of a file (given by name) that is presumed to exist in the current remote directory.
		/// For files larger than 2GB, use GetSizeByName64 or GetSizeStrByName instead.
		/// </summary>
		public int GetSizeByName(string filename)
		{
			// Same 32-bit limit as GetSize. GetSizeByName64 returns the full size.
			return CkFtp2U_GetSizeByNameW(m_pObj,filename);
		}

		/// <summary>
		/// Returns the size (in bytes) of a file (given by name) that is presumed to exist in the current remote directory.
		/// For files larger than 2GB, use GetSizeByName64 or GetSizeStrByName instead.
		/// </summary>
		public Task GetSizeByNameAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetSizeByNameAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the size (in bytes) of a file (given by name) that is presumed to exist in the current remote directory.
		/// </summary>
		public Int64 GetSizeByName64(string filename)
		{
			return CkFtp2U_GetSizeByName64W(m_pObj,filename);
		}


		/// <summary>
		/// Returns the size (in bytes) of a file (given by index) contained in the current directory.
		/// </summary>
		public string GetSizeStr(int index)
		{
			IntPtr retObj = CkFtp2U_getSizeStrW(m_pObj,index);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the size (in bytes) of a file (given by index) contained in the current directory.
		/// </summary>
		public Task GetSizeStrAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetSizeStrAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the size (in bytes) of a file (given by name) that is presumed to exist in the current remote directory.
		/// </summary>
		public string GetSizeStrByName(string filename)
		{
			IntPtr retObj = CkFtp2U_getSizeStrByNameW(m_pObj,filename);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the size (in bytes) of a file (given by name) that is presumed to exist in the current remote directory.
		/// </summary>
		public Task GetSizeStrByNameAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetSizeStrByNameAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the SSL/TLS server's certificate.
		/// </summary>
		public Cert GetSslServerCert()
		{
			IntPtr retObj = CkFtp2U_GetSslServerCertW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Cert(retObj);
		}


		/// <summary>
		/// Returns the current directory listing as text.
		/// </summary>
		public string GetTextDirListing(string pattern)
		{
			IntPtr retObj = CkFtp2U_getTextDirListingW(m_pObj,pattern);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the current directory listing as text.
		/// </summary>
		public Task GetTextDirListingAsync(string pattern)
		{
			IntPtr retObj = CkFtp2U_GetTextDirListingAsyncW(m_pObj,pattern);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns the current directory listing in an XML string.
		/// </summary>
		public string GetXmlDirListing(string pattern)
		{
			IntPtr retObj = CkFtp2U_getXmlDirListingW(m_pObj,pattern);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns the current directory listing in an XML string.
		/// </summary>
		public Task GetXmlDirListingAsync(string pattern)
		{
			IntPtr retObj = CkFtp2U_GetXmlDirListingAsyncW(m_pObj,pattern);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns true if the component has been unlocked.
		/// </summary>
		public bool IsUnlocked()
		{
			return (0 != CkFtp2U_IsUnlockedW(m_pObj));
		}


		/// <summary>
		/// Uploads a very large file in chunks of chunkSize bytes.
		/// </summary>
		public bool LargeFileUpload(string localPath, string remotePath, int chunkSize)
		{
			return (0 != CkFtp2U_LargeFileUploadW(m_pObj,localPath,remotePath,chunkSize));
		}

		/// <summary>
		/// Uploads a very large file in chunks of chunkSize bytes.
		/// </summary>
		public Task LargeFileUploadAsync(string localPath, string remotePath, int chunkSize)
		{
			IntPtr retObj = CkFtp2U_LargeFileUploadAsyncW(m_pObj,localPath,remotePath,chunkSize);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Loads the caller of the task's async method.
		///
		/// </summary>
		public bool LoadTaskCaller(Task task)
		{
			// Passes the task's native pointer, or IntPtr.Zero when task is null.
			return (0 != CkFtp2U_LoadTaskCallerW(m_pObj,(task == null) ? IntPtr.Zero : task.getImpl()));
		}


		/// <summary>
		/// Logs in after a connection was established with ConnectOnly. LastErrorText is available to provide specifics
		/// if LoginAfterConnectOnly fails.
		/// </summary>
		public bool LoginAfterConnectOnly()
		{
			return (0 != CkFtp2U_LoginAfterConnectOnlyW(m_pObj));
		}

		/// <summary>
		/// Logs in after a connection was established with ConnectOnly. LastErrorText is available to provide specifics
		/// if LoginAfterConnectOnly fails.
		/// </summary>
		public Task LoginAfterConnectOnlyAsync()
		{
			IntPtr retObj = CkFtp2U_LoginAfterConnectOnlyAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Transfers all the remote FTP files whose filenames match a given pattern
		/// into a local directory. The pattern can contain
		/// the asterisk (*) and question mark (?) wildcard characters.
		/// </summary>
		public int MGetFiles(string remotePattern, string localDir)
		{
			return CkFtp2U_MGetFilesW(m_pObj,remotePattern,localDir);
		}

		/// <summary>
		/// Transfers all the remote FTP files whose filenames match a given pattern
		/// into a local directory. The pattern can contain
		/// the asterisk (*) and question mark (?) wildcard characters.
		/// </summary>
		public Task MGetFilesAsync(string remotePattern, string localDir)
		{
			IntPtr retObj = CkFtp2U_MGetFilesAsyncW(m_pObj,remotePattern,localDir);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Uploads all the local files whose filenames match a given pattern
		/// into the current remote directory.
		/// </summary>
		public int MPutFiles(string pattern)
		{
			return CkFtp2U_MPutFilesW(m_pObj,pattern);
		}

		/// <summary>
		/// Uploads all the local files whose filenames match a given pattern
		/// into the current remote directory.
		/// </summary>
		public Task MPutFilesAsync(string pattern)
		{
			IntPtr retObj = CkFtp2U_MPutFilesAsyncW(m_pObj,pattern);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Returns a simplified XML document containing the name of each file and directory in the current remote directory.
		/// </summary>
		public string NlstXml(string remoteDirPattern)
		{
			IntPtr retObj = CkFtp2U_nlstXmlW(m_pObj,remoteDirPattern);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Returns a simplified XML document containing the name of each file and directory in the current remote directory.
		/// </summary>
		public Task NlstXmlAsync(string remoteDirPattern)
		{
			IntPtr retObj = CkFtp2U_NlstXmlAsyncW(m_pObj,remoteDirPattern);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sends the NOOP command to the FTP server.
		/// </summary>
		public bool Noop()
		{
			return (0 != CkFtp2U_NoopW(m_pObj));
		}

		/// <summary>
		/// Sends the NOOP command to the FTP server.
		/// </summary>
		public Task NoopAsync()
		{
			IntPtr retObj = CkFtp2U_NoopAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Transfers localFilePath from the local machine to remoteFilePath on the FTP server.
		/// If the remote file exists, it will be overwritten.
		/// </summary>
		public bool PutFile(string localFilePath, string remoteFilePath)
		{
			return (0 != CkFtp2U_PutFileW(m_pObj,localFilePath,remoteFilePath));
		}

		/// <summary>
		/// Transfers localFilePath from the local machine to remoteFilePath on the FTP server.
		/// If the remote file exists, it will be overwritten.
		/// </summary>
		public Task PutFileAsync(string localFilePath, string remoteFilePath)
		{
			IntPtr retObj = CkFtp2U_PutFileAsyncW(m_pObj,localFilePath,remoteFilePath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Transfers the binary contents of binData to a remote file (remoteFilePath) on an FTP server.
		/// If the remote file exists, it will be overwritten.
		/// </summary>
		public bool PutFileBd(BinData binData, string remoteFilePath)
		{
			return (0 != CkFtp2U_PutFileBdW(m_pObj,(binData == null) ? IntPtr.Zero : binData.getImpl(),remoteFilePath));
		}

		/// <summary>
		/// Transfers the binary contents of binData to a remote file (remoteFilePath) on an FTP server.
		/// If the remote file exists, it will be overwritten.
		/// </summary>
		public Task PutFileBdAsync(BinData binData, string remoteFilePath)
		{
			IntPtr retObj = CkFtp2U_PutFileBdAsyncW(m_pObj,(binData == null) ? IntPtr.Zero : binData.getImpl(),remoteFilePath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Transfers the binary contents of content to a remote file
		/// (remoteFilename) on an FTP server. If the remote file exists, it will be overwritten.
		/// </summary>
		public bool PutFileFromBinaryData(string remoteFilename, byte[] content)
		{
			// Same temporary byte-data sequence as AppendFileFromBinaryData: the buffer is freed
			// after the native call and the wrapper is disposed after that.
			IntPtr bdContent = newCkByteData();
			IntPtr instanceData = ckFromBytes(content,bdContent);
			int retVal = CkFtp2U_PutFileFromBinaryDataW(m_pObj,remoteFilename,bdContent);
			if (instanceData != IntPtr.Zero)
				Marshal.FreeHGlobal(instanceData);
			disposeCkByteData(bdContent);
			return (0 != retVal);
		}

		/// <summary>
		/// Transfers the binary contents of content to a remote file
		/// (remoteFilename) on an FTP server. If the remote file exists, it will be overwritten.
		/// </summary>
		public Task PutFileFromBinaryDataAsync(string remoteFilename, byte[] content)
		{
			IntPtr bdContent = newCkByteData();
			IntPtr instanceData = ckFromBytes(content,bdContent);
			IntPtr retObj = CkFtp2U_PutFileFromBinaryDataAsyncW(m_pObj,remoteFilename,bdContent);
			if (instanceData != IntPtr.Zero)
				Marshal.FreeHGlobal(instanceData);
			disposeCkByteData(bdContent);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Transfers textData to a file (remoteFilename) on the FTP server, where the text data
		/// is sent in the character encoding indicated by charset. The remote file (remoteFilename)
		/// will be created if it does not already exist. If the remote file already exists, it will
		/// be overwritten.
		/// </summary>
		public bool PutFileFromTextData(string remoteFilename, string textData, string charset)
		{
			return (0 != CkFtp2U_PutFileFromTextDataW(m_pObj,remoteFilename,textData,charset));
		}

		/// <summary>
		/// Transfers textData to a file (remoteFilename) on the FTP server, where the text data
		/// is sent in the character encoding indicated by charset. The remote file (remoteFilename)
		/// will be created if it does not already exist. If the remote file already exists, it will
		/// be overwritten.
		/// </summary>
		public Task PutFileFromTextDataAsync(string remoteFilename, string textData, string charset)
		{
			IntPtr retObj = CkFtp2U_PutFileFromTextDataAsyncW(m_pObj,remoteFilename,textData,charset);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Transfers the contents of a StringBuilder to a remote file (remoteFilePath) on the FTP server.
		/// If the remote file exists, it will be overwritten.
		/// </summary>
		public bool PutFileSb(StringBuilder sb, string charset, bool includeBom, string remoteFilePath)
		{
			// includeBom is sent to native code as 1 or 0.
			return (0 != CkFtp2U_PutFileSbW(m_pObj,(sb == null) ? IntPtr.Zero : sb.getImpl(),charset,includeBom ? 1 : 0,remoteFilePath));
		}

		/// <summary>
		/// Transfers the contents of a StringBuilder to a remote file (remoteFilePath) on the FTP server.
		/// If the remote file exists, it will be overwritten.
		/// </summary>
		public Task PutFileSbAsync(StringBuilder sb, string charset, bool includeBom, string remoteFilePath)
		{
			IntPtr retObj = CkFtp2U_PutFileSbAsyncW(m_pObj,(sb == null) ? IntPtr.Zero : sb.getImpl(),charset,includeBom ? 1 : 0,remoteFilePath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Uploads files listed in the plan.
		///
		/// </summary>
		public bool PutPlan(string plan, string alreadyDoneFilename)
		{
			return (0 != CkFtp2U_PutPlanW(m_pObj,plan,alreadyDoneFilename));
		}

		/// <summary>
		/// Uploads files listed in the plan.
		///
		/// </summary>
		public Task PutPlanAsync(string plan, string alreadyDoneFilename)
		{
			IntPtr retObj = CkFtp2U_PutPlanAsyncW(m_pObj,plan,alreadyDoneFilename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Uploads the entire contents of localDir to the current remote directory.
		/// </summary>
		public bool PutTree(string localDir)
		{
			return (0 != CkFtp2U_PutTreeW(m_pObj,localDir));
		}

		/// <summary>
		/// Uploads the entire contents of localDir to the current remote directory.
		/// </summary>
		public Task PutTreeAsync(string localDir)
		{
			IntPtr retObj = CkFtp2U_PutTreeAsyncW(m_pObj,localDir);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sends a command to the FTP server and waits for and receives the server reply.
		/// </summary>
		public bool Quote(string cmd)
		{
			return (0 != CkFtp2U_QuoteW(m_pObj,cmd));
		}

		/// <summary>
		/// Sends a command to the FTP server and waits for and receives the server reply.
		/// </summary>
		public Task QuoteAsync(string cmd)
		{
			IntPtr retObj = CkFtp2U_QuoteAsyncW(m_pObj,cmd);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Removes a directory on remote FTP server. 
		/// </summary>
		public bool RemoveRemoteDir(string remoteDirPath)
		{
			return (0 != CkFtp2U_RemoveRemoteDirW(m_pObj,remoteDirPath));
		}

		/// <summary>
		/// Removes a directory on remote FTP server. 
		/// </summary>
		public Task RemoveRemoteDirAsync(string remoteDirPath)
		{
			IntPtr retObj = CkFtp2U_RemoveRemoteDirAsyncW(m_pObj,remoteDirPath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Renames a remote file on the FTP server.
		/// </summary>
		public bool RenameRemoteFile(string existingRemoteFilePath, string newRemoteFilePath)
		{
			return (0 != CkFtp2U_RenameRemoteFileW(m_pObj,existingRemoteFilePath,newRemoteFilePath));
		}

		/// <summary>
		/// Renames a remote file on the FTP server.
		/// </summary>
		public Task RenameRemoteFileAsync(string existingRemoteFilePath, string newRemoteFilePath)
		{
			IntPtr retObj = CkFtp2U_RenameRemoteFileAsyncW(m_pObj,existingRemoteFilePath,newRemoteFilePath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			return (0 != CkFtp2U_SaveLastErrorW(m_pObj,path));
		}


		/// <summary>
		/// Sends the FTP command cmd to the FTP server and returns the server's reply. The cmd must not include
		/// the terminating CRLF characters.
		/// </summary>
		public string SendCommand(string cmd)
		{
			IntPtr retObj = CkFtp2U_sendCommandW(m_pObj,cmd);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Sends the FTP command cmd to the FTP server and returns the server's reply. The cmd must not include
		/// the terminating CRLF characters.
		/// </summary>
		public Task SendCommandAsync(string cmd)
		{
			IntPtr retObj = CkFtp2U_SendCommandAsyncW(m_pObj,cmd);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sends the "MODE Z" command to set up compression for data connections.
		/// </summary>
		public bool SetModeZ()
		{
			return (0 != CkFtp2U_SetModeZW(m_pObj));
		}

		/// <summary>
		/// Sends the "MODE Z" command to set up compression for data connections.
		/// </summary>
		public Task SetModeZAsync()
		{
			IntPtr retObj = CkFtp2U_SetModeZAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sets the oldest date/time for files to be synchronized.
		/// </summary>
		public void SetOldestDateStr(string oldestDateTimeStr)
		{
			CkFtp2U_SetOldestDateStrW(m_pObj,oldestDateTimeStr);
		}


		/// <summary>
		/// Sets an FTP option.
		/// </summary>
		public bool SetOption(string option)
		{
			return (0 != CkFtp2U_SetOptionW(m_pObj,option));
		}


		/// <summary>
		/// Sets the password from a SecureString.
		/// </summary>
		public bool SetPassword(SecureString password)
		{
			return (0 != CkFtp2U_SetPasswordW(m_pObj,(password == null) ? IntPtr.Zero : password.getImpl()));
		}


		/// <summary>
		/// Sets the last-modified date/time of a file that already exists on the FTP server.
		/// Returns true upon success, false upon failure.
		/// </summary>
		public bool SetRemoteFileDateTimeStr(string dateTimeStr, string remoteFilename)
		{
			return (0 != CkFtp2U_SetRemoteFileDateTimeStrW(m_pObj,dateTimeStr,remoteFilename));
		}

		/// <summary>
		/// Sets the last-modified date/time of a file that already exists on the FTP server.
		/// Returns true upon success, false upon failure.
		/// </summary>
		public Task SetRemoteFileDateTimeStrAsync(string dateTimeStr, string remoteFilename)
		{
			IntPtr retObj = CkFtp2U_SetRemoteFileDateTimeStrAsyncW(m_pObj,dateTimeStr,remoteFilename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sets the last-modified date/time of a file that already exists on the FTP server.
		/// Returns true upon success, false upon failure.
		/// </summary>
		public bool SetRemoteFileDt(CkDateTime dt, string remoteFilename)
		{
			return (0 != CkFtp2U_SetRemoteFileDtW(m_pObj,(dt == null) ? IntPtr.Zero : dt.getImpl(),remoteFilename));
		}

		/// <summary>
		/// Sets the last-modified date/time of a file that already exists on the FTP server.
		/// Returns true upon success, false upon failure.
		/// </summary>
		public Task SetRemoteFileDtAsync(CkDateTime dt, string remoteFilename)
		{
			IntPtr retObj = CkFtp2U_SetRemoteFileDtAsyncW(m_pObj,(dt == null) ? IntPtr.Zero : dt.getImpl(),remoteFilename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sets the FTP password from a SecureString.
		/// </summary>
		public bool SetSecurePassword(SecureString password)
		{
			return (0 != CkFtp2U_SetSecurePasswordW(m_pObj,(password == null) ? IntPtr.Zero : password.getImpl()));
		}


		/// <summary>
		/// Sets a requirement that the server certificate must meet.
		/// </summary>
		public void SetSslCertRequirement(string reqName, string reqValue)
		{
			CkFtp2U_SetSslCertRequirementW(m_pObj,reqName,reqValue);
		}


		/// <summary>
		/// When establishing an SSL/TLS connection, indicates the client-side certificate to use if needed. The cert must include a private key.
		/// </summary>
		public bool SetSslClientCert(Cert cert)
		{
			return (0 != CkFtp2U_SetSslClientCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl()));
		}


		/// <summary>
		/// Sets the SSL/TLS client certificate from PEM data or a PEM file.
		/// </summary>
		public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword)
		{
			return (0 != CkFtp2U_SetSslClientCertPemW(m_pObj,pemDataOrFilename,pemPassword));
		}


		/// <summary>
		/// Sets the SSL/TLS client certificate from a PFX (PKCS12) file.
		/// </summary>
		public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword)
		{
			return (0 != CkFtp2U_SetSslClientCertPfxW(m_pObj,pfxFilename,pfxPassword));
		}


		/// <summary>
		/// Sets the file transfer type to ASCII.
		/// </summary>
		public bool SetTypeAscii()
		{
			return (0 != CkFtp2U_SetTypeAsciiW(m_pObj));
		}

		/// <summary>
		/// Sets the file transfer type to ASCII.
		/// </summary>
		public Task SetTypeAsciiAsync()
		{
			IntPtr retObj = CkFtp2U_SetTypeAsciiAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sets the file transfer type to binary.
		/// </summary>
		public bool SetTypeBinary()
		{
			return (0 != CkFtp2U_SetTypeBinaryW(m_pObj));
		}

		/// <summary>
		/// Sets the file transfer type to binary.
		/// </summary>
		public Task SetTypeBinaryAsync()
		{
			IntPtr retObj = CkFtp2U_SetTypeBinaryAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sends a "SITE" command to the FTP server.
		/// </summary>
		public bool Site(string siteCommand)
		{
			return (0 != CkFtp2U_SiteW(m_pObj,siteCommand));
		}

		/// <summary>
		/// Sends a "SITE" command to the FTP server.
		/// </summary>
		public Task SiteAsync(string siteCommand)
		{
			IntPtr retObj = CkFtp2U_SiteAsyncW(m_pObj,siteCommand);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Causes the current calling thread to sleep for a specified number of milliseconds.
		/// </summary>
		public void SleepMs(int millisec)
		{
			CkFtp2U_SleepMsW(m_pObj,millisec);
		}


		/// <summary>
		/// Sends a "STAT" command to the FTP server.
		/// </summary>
		public string Stat()
		{
			IntPtr retObj = CkFtp2U_statW(m_pObj);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Sends a "STAT" command to the FTP server.
		/// </summary>
		public Task StatAsync()
		{
			IntPtr retObj = CkFtp2U_StatAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Recursively deletes all the remote (server-side) files and directories
		/// that do not exist locally.
		/// </summary>
		public bool SyncDeleteRemote(string localRoot)
		{
			return (0 != CkFtp2U_SyncDeleteRemoteW(m_pObj,localRoot));
		}

		/// <summary>
		/// Recursively deletes all the remote (server-side) files and directories
		/// that do not exist locally.
		/// </summary>
		public Task SyncDeleteRemoteAsync(string localRoot)
		{
			IntPtr retObj = CkFtp2U_SyncDeleteRemoteAsyncW(m_pObj,localRoot);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Synchronizes a single local directory with the current remote directory.
		/// </summary>
		public bool SyncLocalDir(string localRoot, int mode)
		{
			return (0 != CkFtp2U_SyncLocalDirW(m_pObj,localRoot,mode));
		}

		/// <summary>
		/// Synchronizes a single local directory with the current remote directory.
		/// </summary>
		public Task SyncLocalDirAsync(string localRoot, int mode)
		{
			IntPtr retObj = CkFtp2U_SyncLocalDirAsyncW(m_pObj,localRoot,mode);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Synchronizes a local directory tree with the current remote directory tree.
		/// </summary>
		public bool SyncLocalTree(string localRoot, int mode)
		{
			return (0 != CkFtp2U_SyncLocalTreeW(m_pObj,localRoot,mode));
		}

		/// <summary>
		/// Synchronizes a local directory tree with the current remote directory tree.
		/// </summary>
		public Task SyncLocalTreeAsync(string localRoot, int mode)
		{
			IntPtr retObj = CkFtp2U_SyncLocalTreeAsyncW(m_pObj,localRoot,mode);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Synchronizes a remote directory tree with a local directory tree.
		/// </summary>
		public bool SyncRemoteTree(string localRoot, int mode)
		{
			return (0 != CkFtp2U_SyncRemoteTreeW(m_pObj,localRoot,mode));
		}

		/// <summary>
		/// Synchronizes a remote directory tree with a local directory tree.
		/// </summary>
		public Task SyncRemoteTreeAsync(string localRoot, int mode)
		{
			IntPtr retObj = CkFtp2U_SyncRemoteTreeAsyncW(m_pObj,localRoot,mode);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Synchronizes the remote directory with a local directory.
		/// </summary>
		public bool SyncRemoteTree2(string localDirPath, int mode, bool bDescend, bool bPreviewOnly)
		{
			// Both flags are sent as 1 or 0. With bPreviewOnly set, per the SyncPreview property,
			// the files that would be transferred are listed there.
			return (0 != CkFtp2U_SyncRemoteTree2W(m_pObj,localDirPath,mode,bDescend ? 1 : 0,bPreviewOnly ? 1 : 0));
		}

		/// <summary>
		/// Synchronizes the remote directory with a local directory.
		/// </summary>
		public Task SyncRemoteTree2Async(string localDirPath, int mode, bool bDescend, bool bPreviewOnly)
		{
			IntPtr retObj = CkFtp2U_SyncRemoteTree2AsyncW(m_pObj,localDirPath,mode,bDescend ? 1 : 0,bPreviewOnly ? 1 : 0);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Sends a SYST command to the FTP server and returns the server's reply.
		/// </summary>
		public string Syst()
		{
			IntPtr retObj = CkFtp2U_systW(m_pObj);
			return ckFromUni(retObj);
		}

		/// <summary>
		/// Sends a SYST command to the FTP server and returns the server's reply.
		/// </summary>
		public Task SystAsync()
		{
			IntPtr retObj = CkFtp2U_SystAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
		}


		/// <summary>
		/// Unlocks the component using unlockCode.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			return (0 != CkFtp2U_UnlockComponentW(m_pObj,unlockCode));
		}


		#endregion
       
	}
}
#pragma warning restore 1591
