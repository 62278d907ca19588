#pragma warning disable 1591
namespace Chilkat {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Chilkat SSH class.  Can be used to establish an SSH session, run a
/// shell command, and other SSH features.
/// </summary>
public class Ssh : CkObject
{
    bool m_needDisposal;
    IntPtr m_pObj;
    PercentDone m_percentDoneCb;
    AbortCheck m_abortCheckCb;
    ProgressInfo m_progressInfoCb;
    TaskIdCompleted m_taskIdCompletedCb;
    TextData m_textDataCb;

		
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_Create2W(int bCallbackOwned);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_setupReturnedObjCb(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_DisposeW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getAbortCurrentW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putAbortCurrentW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getAuthFailReasonW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getCaretControlW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putCaretControlW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getChannelOpenFailCodeW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_channelOpenFailReasonW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_clientIdentifierW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putClientIdentifierW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_clientIpAddressW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putClientIpAddressW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getClientPortW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putClientPortW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getConnectTimeoutMsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putConnectTimeoutMsW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_debugLogFilePathW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putDebugLogFilePathW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getDisconnectCodeW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_disconnectReasonW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getEnableCompressionW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putEnableCompressionW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_forceCipherW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putForceCipherW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getHeartbeatMsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putHeartbeatMsW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_hostKeyAlgW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putHostKeyAlgW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_hostKeyFingerprintW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_httpProxyAuthMethodW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putHttpProxyAuthMethodW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_httpProxyDomainW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putHttpProxyDomainW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_httpProxyHostnameW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putHttpProxyHostnameW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_httpProxyPasswordW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putHttpProxyPasswordW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getHttpProxyPortW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putHttpProxyPortW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_httpProxyUsernameW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putHttpProxyUsernameW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getIdleTimeoutMsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getIsConnectedW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getKeepSessionLogW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putKeepSessionLogW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_lastErrorHtmlW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_lastErrorTextW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_lastErrorXmlW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putLastMethodSuccessW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getMaxPacketSizeW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putMaxPacketSizeW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getNumOpenChannelsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getPasswordChangeRequestedW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getPreferIpv6W(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putPreferIpv6W(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getReadTimeoutMsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putReadTimeoutMsW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_reqExecCharsetW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putReqExecCharsetW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_serverIdentifierW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_sessionLogW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_socksHostnameW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putSocksHostnameW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_socksPasswordW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putSocksPasswordW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getSocksPortW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putSocksPortW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_socksUsernameW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putSocksUsernameW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getSocksVersionW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putSocksVersionW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getSoRcvBufW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putSoRcvBufW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getSoSndBufW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putSoSndBufW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getStderrToStdoutW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putStderrToStdoutW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getStripColorCodesW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putStripColorCodesW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getTcpNoDelayW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putTcpNoDelayW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_uncommonOptionsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putUncommonOptionsW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_userAuthBannerW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putUserAuthBannerW(IntPtr pObj, string newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_getVerboseLoggingW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_putVerboseLoggingW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_versionW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_AuthenticatePkW(IntPtr pObj, string username, IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_AuthenticatePkAsyncW(IntPtr pObj, string username, IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_AuthenticatePwW(IntPtr pObj, string login, string password);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_AuthenticatePwAsyncW(IntPtr pObj, string login, string password);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_AuthenticatePwPkW(IntPtr pObj, string username, string password, IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_AuthenticatePwPkAsyncW(IntPtr pObj, string username, string password, IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_AuthenticateSecPwW(IntPtr pObj, IntPtr login, IntPtr password);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_AuthenticateSecPwAsyncW(IntPtr pObj, IntPtr login, IntPtr password);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_AuthenticateSecPwPkW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_AuthenticateSecPwPkAsyncW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelIsOpenW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelPollW(IntPtr pObj, int channelNum, int pollTimeoutMs);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelPollAsyncW(IntPtr pObj, int channelNum, int pollTimeoutMs);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelReadW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelReadAsyncW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelReadAndPollW(IntPtr pObj, int channelNum, int pollTimeoutMs);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelReadAndPollAsyncW(IntPtr pObj, int channelNum, int pollTimeoutMs);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelReadAndPoll2W(IntPtr pObj, int channelNum, int pollTimeoutMs, int maxNumBytes);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelReadAndPoll2AsyncW(IntPtr pObj, int channelNum, int pollTimeoutMs, int maxNumBytes);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelReceivedCloseW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelReceivedEofW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelReceivedExitStatusW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelReceiveToCloseW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelReceiveToCloseAsyncW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelReceiveUntilMatchW(IntPtr pObj, int channelNum, string matchPattern, string charset, int caseSensitive);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelReceiveUntilMatchAsyncW(IntPtr pObj, int channelNum, string matchPattern, string charset, int caseSensitive);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelReceiveUntilMatchNW(IntPtr pObj, int channelNum, IntPtr matchPatterns, string charset, int caseSensitive);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelReceiveUntilMatchNAsyncW(IntPtr pObj, int channelNum, IntPtr matchPatterns, string charset, int caseSensitive);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_ChannelReleaseW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelSendCloseW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelSendCloseAsyncW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelSendDataW(IntPtr pObj, int channelNum, IntPtr byteData);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelSendDataAsyncW(IntPtr pObj, int channelNum, IntPtr byteData);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelSendEofW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelSendEofAsyncW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ChannelSendStringW(IntPtr pObj, int channelNum, string textData, string charset);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ChannelSendStringAsyncW(IntPtr pObj, int channelNum, string textData, string charset);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_CheckConnectionW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_ClearTtyModesW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ConnectW(IntPtr pObj, string domainName, int port);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ConnectAsyncW(IntPtr pObj, string domainName, int port);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ConnectThroughSshW(IntPtr pObj, IntPtr ssh, string hostname, int port);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ConnectThroughSshAsyncW(IntPtr pObj, IntPtr ssh, string hostname, int port);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_continueKeyboardAuthW(IntPtr pObj, string response);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ContinueKeyboardAuthAsyncW(IntPtr pObj, string response);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_DisconnectW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_getAuthMethodsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_GetAuthMethodsAsyncW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_GetChannelExitStatusW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_GetChannelNumberW(IntPtr pObj, int index);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_getChannelTypeW(IntPtr pObj, int index);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_GetReceivedDataW(IntPtr pObj, int channelNum, IntPtr pRetVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_GetReceivedDataNW(IntPtr pObj, int channelNum, int maxNumBytes, IntPtr pRetVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_GetReceivedNumBytesW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_GetReceivedStderrW(IntPtr pObj, int channelNum, IntPtr pRetVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_getReceivedStderrTextW(IntPtr pObj, int channelNum, string charset);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_getReceivedTextW(IntPtr pObj, int channelNum, string charset);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_getReceivedTextSW(IntPtr pObj, int channelNum, string substr, string charset);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_LastJsonDataW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_OpenCustomChannelW(IntPtr pObj, string channelType);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_OpenCustomChannelAsyncW(IntPtr pObj, string channelType);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_OpenDirectTcpIpChannelW(IntPtr pObj, string targetHostname, int targetPort);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_OpenDirectTcpIpChannelAsyncW(IntPtr pObj, string targetHostname, int targetPort);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_OpenSessionChannelW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_OpenSessionChannelAsyncW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_peekReceivedTextW(IntPtr pObj, int channelNum, string charset);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_QuickCmdCheckW(IntPtr pObj, int pollTimeoutMs);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_QuickCmdCheckAsyncW(IntPtr pObj, int pollTimeoutMs);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_QuickCmdSendW(IntPtr pObj, string command);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_QuickCmdSendAsyncW(IntPtr pObj, string command);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_quickCommandW(IntPtr pObj, string command, string charset);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_QuickCommandAsyncW(IntPtr pObj, string command, string charset);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_QuickShellW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_QuickShellAsyncW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_ReKeyW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_ReKeyAsyncW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SaveLastErrorW(IntPtr pObj, string path);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendIgnoreW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendIgnoreAsyncW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendReqExecW(IntPtr pObj, int channelNum, string commandLine);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendReqExecAsyncW(IntPtr pObj, int channelNum, string commandLine);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendReqPtyW(IntPtr pObj, int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendReqPtyAsyncW(IntPtr pObj, int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendReqSetEnvW(IntPtr pObj, int channelNum, string name, string value);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendReqSetEnvAsyncW(IntPtr pObj, int channelNum, string name, string value);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendReqShellW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendReqShellAsyncW(IntPtr pObj, int channelNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendReqSignalW(IntPtr pObj, int channelNum, string signalName);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendReqSignalAsyncW(IntPtr pObj, int channelNum, string signalName);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendReqSubsystemW(IntPtr pObj, int channelNum, string subsystemName);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendReqSubsystemAsyncW(IntPtr pObj, int channelNum, string subsystemName);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendReqWindowChangeW(IntPtr pObj, int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendReqWindowChangeAsyncW(IntPtr pObj, int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendReqX11ForwardingW(IntPtr pObj, int channelNum, int singleConnection, string authProt, string authCookie, int screenNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendReqX11ForwardingAsyncW(IntPtr pObj, int channelNum, int singleConnection, string authProt, string authCookie, int screenNum);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SendReqXonXoffW(IntPtr pObj, int channelNum, int clientCanDo);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_SendReqXonXoffAsyncW(IntPtr pObj, int channelNum, int clientCanDo);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_SetTtyModeW(IntPtr pObj, string ttyName, int ttyValue);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_startKeyboardAuthW(IntPtr pObj, string login);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_StartKeyboardAuthAsyncW(IntPtr pObj, string login);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_UnlockComponentW(IntPtr pObj, string unlockCode);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkSshU_WaitForChannelMessageW(IntPtr pObj, int pollTimeoutMs);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkSshU_WaitForChannelMessageAsyncW(IntPtr pObj, int pollTimeoutMs);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkSshU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

    /// <summary>
    /// Creates an instance of the Ssh class.
    /// </summary>
    public Ssh()
        : base()
    {
		// Passes 1 as bCallbackOwned when creating the native object; the wrapper owns the new
		// handle and releases it in disposeUnmanaged.
		m_pObj = CkSshU_Create2W(1);
        m_needDisposal = true;
    }

    /// <summary>
    /// Wraps a handle returned by another native call. The wrapper takes ownership: m_needDisposal
    /// is set, so disposing or finalizing it releases pNative, and no other code may release the
    /// same handle.
    /// </summary>
    public Ssh(IntPtr pNative)
        : base()
    {
		m_pObj = pNative;
        m_needDisposal = true;
        // Called only on adopted handles, after m_pObj is stored; the default constructor does not
        // make this call.
        CkSshU_setupReturnedObjCb(m_pObj);
    }

    /// <summary>
    /// Called from Dispose and should not be called directly from
    /// your code.
    /// </summary>
    protected override void disposeUnmanaged()
    {

        // The flag is cleared and the field zeroed before the native release, so a second call (an
        // explicit Dispose followed by the finalizer) finds m_needDisposal false and never
        // releases the same handle twice.
        if (m_needDisposal) {
            m_needDisposal = false;
            // The handle is copied to a local first so m_pObj is already IntPtr.Zero while the
            // native release runs; afterwards getImpl returns IntPtr.Zero instead of a released
            // pointer.
            IntPtr tmp_ptr = m_pObj;
            m_pObj = IntPtr.Zero;
            CkSshU_DisposeW(tmp_ptr);
        }
    }

    /// <summary>
    /// Used internally by Chilkat
    /// </summary>
    ~Ssh()
    {
        // Runs on the finalizer thread when the wrapper was never disposed; because of the guard
        // in disposeUnmanaged it is a no-op if Dispose already ran.
        disposeUnmanaged();
    }

    /// <summary>
    /// Used internally by Chilkat
    /// </summary>
    public IntPtr getImpl()
    {
        // Raw native handle, passed to other wrappers such as ConnectThroughSsh. It is IntPtr.Zero
        // once this object has been disposed, and must not be used beyond this object's lifetime.
        return m_pObj;
    }

    /// <summary>
    /// This delegate is called back with the approximate pct done.
    /// </summary>
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    /// <summary>
    /// Assign a callback method to this event to receive the approximate pct done.
    /// </summary>
    public void setPercentDoneCb(PercentDone callbackObj)
    {
		// The delegate is kept in a field and handed to the native side, which calls it back during
		// long operations.
		m_percentDoneCb = callbackObj;
		CkSshU_setFnPercentDoneW(m_pObj, callbackObj);
    }


    /// <summary>
    /// This delegate is called to check whether the current operation should be aborted.
    /// </summary>
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

    /// <summary>
    /// Assign a callback method to this event to be able to abort the current operation.
    /// </summary>
    public void setAbortCheckCb(AbortCheck callbackObj)
    {
		// Setting abort to true in the callback asks the native side to stop the current
		// operation.
		m_abortCheckCb = callbackObj;
		CkSshU_setFnAbortCheckW(m_pObj, callbackObj);
    }


    /// <summary>
    /// This delegate is called with name and value pairs of progress information.
    /// </summary>
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

    /// <summary>
    /// Assign a callback method to this event to receive progress information.
    /// </summary>
    public void setProgressInfoCb(ProgressInfo callbackObj)
    {
		// Receives name and value pairs marshalled as UTF-16 strings.
		m_progressInfoCb = callbackObj;
		CkSshU_setFnProgressInfoW(m_pObj, callbackObj);
    }


    /// <summary>
    /// This delegate is called when an asynchronous task is completed, and provides the taskId.
    /// </summary>
    public delegate void TaskIdCompleted(int taskId);

    /// <summary>
    /// Assign a callback method to this event to be notified when a task completes.
    /// </summary>
    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
    {
		// Called with the taskId of a finished asynchronous Task.
		m_taskIdCompletedCb = callbackObj;
		CkSshU_setFnTaskIdCompletedW(m_pObj, callbackObj);
    }


    /// <summary>
    /// This delegate is called when text data becomes available.
    /// </summary>
    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

    /// <summary>
    /// Assign a callback method to receive incoming text.
    /// </summary>
    public void setTextDataCb(TextData callbackObj)
    {
		// Incoming text arrives as a UTF-16 string marshalled from the native side.
		m_textDataCb = callbackObj;
		CkSshU_setFnTextDataW(m_pObj, callbackObj);
    }

    /// <summary>
    /// This property is used either to give the SSH client
    /// a signal to abort or it is used by the SSH client to report that
    /// it has aborted.
    /// </summary>
    public bool AbortCurrent {
        // Native int result: any non-zero value reads as true. All bool properties use this
        // mapping.
        get { return (CkSshU_getAbortCurrentW(m_pObj) != 0); }
        // Writes 1 or 0. The property is read-write because it is used both to request an abort
        // and to report one.
        set { CkSshU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
    }


    /// <summary>
    /// Provides an indication as to the cause of an authentication failure. In cases where password
    /// authentication is used, authentication may fail because the password has expired.
    /// An authentication failure due to an expired password can only be detected after
    /// calling the AuthenticatePw method.
    /// 
    /// This property will be one of the following:
    /// 0: No authentication failure.
    /// 1: Authentication failed for some other reason than an expired password (or for unknown reasons).
    /// 2: An authentication type of password was used but failed because the password
    /// is expired. The password must be provided in order to be changed.
    /// </summary>
    public int AuthFailReason {
        // Read-only; the values are listed in the summary above.
        get { return CkSshU_getAuthFailReasonW(m_pObj); }
    }


    public bool CaretControl {
        // Bool over a native int, with non-zero read as true.
        get { return (CkSshU_getCaretControlW(m_pObj) != 0); }
        set { CkSshU_putCaretControlW(m_pObj, value ? 1 : 0); }
    }


    /// <summary>
    /// The channel open failure reason code.
    /// 
    /// When zero, no channel open failure has occurred.
    /// </summary>
    public int ChannelOpenFailCode {
        // Zero means no channel open failure; other codes come from the native side.
        get { return CkSshU_getChannelOpenFailCodeW(m_pObj); }
    }


    /// <summary>
    /// The channel open failure reason text.
    /// </summary>
    public string ChannelOpenFailReason {
        // Every string property converts the returned native pointer with ckFromUni.
        get { return ckFromUni(CkSshU_channelOpenFailReasonW(m_pObj)); }
    }


    /// <summary>
    /// The identification string presented by the client to the server during the
    /// handshake.
    /// </summary>
    public string ClientIdentifier {
        get { return ckFromUni(CkSshU_clientIdentifierW(m_pObj)); }
        // The managed string is marshalled as UTF-16 (CharSet.Unicode) for the setter.
        set { CkSshU_putClientIdentifierW(m_pObj, value); }
    }


    /// <summary>
    /// If the client is bound to an IP address (instead of just relying on the O/S assigned
    /// dynamic IP address), this property can be set to the IP address that will
    /// be used.
    /// </summary>
    public string ClientIpAddress {
        get { return ckFromUni(CkSshU_clientIpAddressW(m_pObj)); }
        set { CkSshU_putClientIpAddressW(m_pObj, value); }
    }


    /// <summary>
    /// Specifies the client port that will be used when establishing the
    /// connection with the server.
    /// Normally left as 0, in which case an O/S
    /// dynamically assigned port number is used.
    /// </summary>
    public int ClientPort {
        get { return CkSshU_getClientPortW(m_pObj); }
        // 0 leaves the choice of local port to the operating system.
        set { CkSshU_putClientPortW(m_pObj, value); }
    }


    /// <summary>
    /// Sets a timeout, in milliseconds, for new connections.
    /// 
    /// This tells how long to wait for a connection to be established before
    /// failing.
    /// </summary>
    public int ConnectTimeoutMs {
        get { return CkSshU_getConnectTimeoutMsW(m_pObj); }
        // Value in milliseconds.
        set { CkSshU_putConnectTimeoutMsW(m_pObj, value); }
    }


    public string DebugLogFilePath {
        // The path is passed through as is; no validation is done here.
        get { return ckFromUni(CkSshU_debugLogFilePathW(m_pObj)); }
        set { CkSshU_putDebugLogFilePathW(m_pObj, value); }
    }


    /// <summary>
    /// Contains the disconnect code received from the SSH server when a connection is terminated.
    /// 
    /// Returns 0 if no disconnect code was received.
    /// Returns 1 if host not allowed to connect.
    /// Returns 2 if protocol error.
    /// Returns 3 if key exchange failed.
    /// Returns 4 if reserved.
    /// Returns 5 if MAC error.
    /// Returns 6 if compression error.
    /// Returns 7 if service not available.
    /// Returns 8 if protocol version not supported.
    /// Returns 9 if host key not verifiable.
    /// Returns 10 if connection lost.
    /// Returns 11 if by application.
    /// Returns 12 if too many connections.
    /// Returns 13 if authentication cancelled by user.
    /// Returns 14 if no more authentication methods available.
    /// Returns 15 if illegal user name.
    /// </summary>
    public int DisconnectCode {
        // Read-only; the codes are listed in the summary above.
        get { return CkSshU_getDisconnectCodeW(m_pObj); }
    }


    /// <summary>
    /// The reason given when an SSH connection terminates.
    /// </summary>
    public string DisconnectReason {
        get { return ckFromUni(CkSshU_disconnectReasonW(m_pObj)); }
    }


    public bool EnableCompression {
        // Bool over a native int.
        get { return (CkSshU_getEnableCompressionW(m_pObj) != 0); }
        set { CkSshU_putEnableCompressionW(m_pObj, value ? 1 : 0); }
    }


    /// <summary>
    /// Specifies the encryption algorithm to use.  If a single cipher is set, this
    /// indicates that only the single cipher should be used.  A comma-separated list
    /// can be used to provide a list of ciphers that the server can choose between.
    /// </summary>
    public string ForceCipher {
        get { return ckFromUni(CkSshU_forceCipherW(m_pObj)); }
        // Accepts a single cipher or a comma-separated list.
        set { CkSshU_putForceCipherW(m_pObj, value); }
    }


    /// <summary>
    /// Heartbeat interval in milliseconds (or 0 to turn off heartbeat).
    /// </summary>
    public int HeartbeatMs {
        get { return CkSshU_getHeartbeatMsW(m_pObj); }
        // 0 turns the heartbeat off.
        set { CkSshU_putHeartbeatMsW(m_pObj, value); }
    }


    /// <summary>
    /// May have a comma-separated list of host key algorithms to prefer.
    /// </summary>
    public string HostKeyAlg {
        get { return ckFromUni(CkSshU_hostKeyAlgW(m_pObj)); }
        // Accepts a comma-separated list of preferred algorithms.
        set { CkSshU_putHostKeyAlgW(m_pObj, value); }
    }


    public string HostKeyFingerprint {
        // Read-only string converted from the native side.
        get { return ckFromUni(CkSshU_hostKeyFingerprintW(m_pObj)); }
    }


    public string HttpProxyAuthMethod {
        // Read and written as a plain string.
        get { return ckFromUni(CkSshU_httpProxyAuthMethodW(m_pObj)); }
        set { CkSshU_putHttpProxyAuthMethodW(m_pObj, value); }
    }


    /// <summary>
    /// When using NTLM authentication, this is the domain/workstation name to
    /// be used.
    /// </summary>
    public string HttpProxyDomain {
        get { return ckFromUni(CkSshU_httpProxyDomainW(m_pObj)); }
        set { CkSshU_putHttpProxyDomainW(m_pObj, value); }
    }


    /// <summary>
    /// The hostname of the HTTP proxy to use.
    /// </summary>
    public string HttpProxyHostname {
        get { return ckFromUni(CkSshU_httpProxyHostnameW(m_pObj)); }
        set { CkSshU_putHttpProxyHostnameW(m_pObj, value); }
    }


    /// <summary>
    /// The password for logging into the HTTP proxy, if the HTTP proxy requires authentication.
    /// </summary>
    public string HttpProxyPassword {
        get { return ckFromUni(CkSshU_httpProxyPasswordW(m_pObj)); }
        set { CkSshU_putHttpProxyPasswordW(m_pObj, value); }
    }


    public int HttpProxyPort {
        // Forwarded as an int with no range check.
        get { return CkSshU_getHttpProxyPortW(m_pObj); }
        set { CkSshU_putHttpProxyPortW(m_pObj, value); }
    }


    /// <summary>
    /// The login for logging into the HTTP proxy, if the HTTP proxy requires authentication.
    /// </summary>
    public string HttpProxyUsername {
        get { return ckFromUni(CkSshU_httpProxyUsernameW(m_pObj)); }
        set { CkSshU_putHttpProxyUsernameW(m_pObj, value); }
    }


    /// <summary>
    /// Sets a timeout, in milliseconds, for responses from a server when reading.
    /// </summary>
    public int IdleTimeoutMs {
        get { return CkSshU_getIdleTimeoutMsW(m_pObj); }
        // Value in milliseconds.
        set { CkSshU_putIdleTimeoutMsW(m_pObj, value); }
    }


    public bool IsConnected {
        // Reads the stored state; CheckConnection is the method that checks the link itself.
        get { return (CkSshU_getIsConnectedW(m_pObj) != 0); }
    }


    public bool KeepSessionLog {
        // Bool over a native int, written back as 1 or 0.
        get { return (CkSshU_getKeepSessionLogW(m_pObj) != 0); }
        set { CkSshU_putKeepSessionLogW(m_pObj, value ? 1 : 0); }
    }


    /// <summary>
    /// Provides HTML error information when a method call fails.
    /// </summary>
    public string LastErrorHtml {
        get { return ckFromUni(CkSshU_lastErrorHtmlW(m_pObj)); }
    }


    /// <summary>
    /// Provides plain-text information about why a method call has failed.
    /// </summary>
    public string LastErrorText {
        get { return ckFromUni(CkSshU_lastErrorTextW(m_pObj)); }
    }


    /// <summary>
    /// Provides XML error information when a method call fails.
    /// </summary>
    public string LastErrorXml {
        get { return ckFromUni(CkSshU_lastErrorXmlW(m_pObj)); }
    }


    /// <summary>
    /// This property is an alternative to checking the return value
    /// of a method call for success/failure.  Each time a method
    /// is called, this property is automatically set to indicate
    /// success or failure of the method call.
    /// </summary>
    public bool LastMethodSuccess {
        // Set after each method call, so it must be read right after the call it refers to.
        get { return (CkSshU_getLastMethodSuccessW(m_pObj) != 0); }
        set { CkSshU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
    }


    /// <summary>
    /// Maximum size of SSH data packets that this computer will accept.
    /// </summary>
    public int MaxPacketSize {
        get { return CkSshU_getMaxPacketSizeW(m_pObj); }
        // Forwarded with no range check.
        set { CkSshU_putMaxPacketSizeW(m_pObj, value); }
    }


    public int NumOpenChannels {
        // Read-only count; it bounds the index passed to GetChannelNumber and GetChannelType.
        get { return CkSshU_getNumOpenChannelsW(m_pObj); }
    }


    /// <summary>
    /// After calling AuthenticatePw, this property can be checked to see if the SSH server is
    /// requesting a password change.
    /// </summary>
    public bool PasswordChangeRequested {
        // Meaningful only after AuthenticatePw has been called.
        get { return (CkSshU_getPasswordChangeRequestedW(m_pObj) != 0); }
    }


    /// <summary>
    /// Indicates to prefer connecting to the target host using IPv6 instead of IPv4, if possible.
    /// </summary>
    public bool PreferIpv6 {
        get { return (CkSshU_getPreferIpv6W(m_pObj) != 0); }
        // Bool over a native int.
        set { CkSshU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
    }


    /// <summary>
    /// Sets a timeout, in milliseconds, for responses from a server when reading.
    /// </summary>
    public int ReadTimeoutMs {
        get { return CkSshU_getReadTimeoutMsW(m_pObj); }
        // Value in milliseconds.
        set { CkSshU_putReadTimeoutMsW(m_pObj, value); }
    }


    /// <summary>
    /// Specifies the character encoding used for the command line of exec requests.
    /// </summary>
    public string ReqExecCharset {
        get { return ckFromUni(CkSshU_reqExecCharsetW(m_pObj)); }
        // The charset name is forwarded as a string.
        set { CkSshU_putReqExecCharsetW(m_pObj, value); }
    }


    /// <summary>
    /// The identification string sent by the server to the client.
    /// </summary>
    public string ServerIdentifier {
        // Read-only; filled in during the handshake.
        get { return ckFromUni(CkSshU_serverIdentifierW(m_pObj)); }
    }


    public string SessionLog {
        // Read-only; see KeepSessionLog.
        get { return ckFromUni(CkSshU_sessionLogW(m_pObj)); }
    }


    /// <summary>
    /// Hostname of the SOCKS proxy.  Leave unset if no SOCKS proxy is used.
    /// </summary>
    public string SocksHostname {
        get { return ckFromUni(CkSshU_socksHostnameW(m_pObj)); }
        // Leaving it unset means no SOCKS proxy is used.
        set { CkSshU_putSocksHostnameW(m_pObj, value); }
    }


    /// <summary>
    /// Password for logging into the SOCKS proxy.
    /// </summary>
    public string SocksPassword {
        get { return ckFromUni(CkSshU_socksPasswordW(m_pObj)); }
        set { CkSshU_putSocksPasswordW(m_pObj, value); }
    }


    /// <summary>
    /// Port of the SOCKS proxy.
    /// </summary>
    public int SocksPort {
        get { return CkSshU_getSocksPortW(m_pObj); }
        // Forwarded with no range check.
        set { CkSshU_putSocksPortW(m_pObj, value); }
    }


    /// <summary>
    /// Username for logging into the SOCKS proxy.
    /// </summary>
    public string SocksUsername {
        get { return ckFromUni(CkSshU_socksUsernameW(m_pObj)); }
        set { CkSshU_putSocksUsernameW(m_pObj, value); }
    }


    /// <summary>
    /// Can be set to 4 or 5 to indicate the version of the SOCKS proxy.
    /// </summary>
    public int SocksVersion {
        get { return CkSshU_getSocksVersionW(m_pObj); }
        // Expected to be 4 or 5; the value is not checked here.
        set { CkSshU_putSocksVersionW(m_pObj, value); }
    }


    /// <summary>
    /// Sets the socket receive buffer size.
    /// </summary>
    public int SoRcvBuf {
        get { return CkSshU_getSoRcvBufW(m_pObj); }
        // Forwarded with no range check.
        set { CkSshU_putSoRcvBufW(m_pObj, value); }
    }


    /// <summary>
    /// Sets the socket send buffer size.
    /// </summary>
    public int SoSndBuf {
        get { return CkSshU_getSoSndBufW(m_pObj); }
        // Forwarded with no range check.
        set { CkSshU_putSoSndBufW(m_pObj, value); }
    }


    public bool StderrToStdout {
        // Bool over a native int.
        get { return (CkSshU_getStderrToStdoutW(m_pObj) != 0); }
        set { CkSshU_putStderrToStdoutW(m_pObj, value ? 1 : 0); }
    }


    public bool StripColorCodes {
        // Bool over a native int.
        get { return (CkSshU_getStripColorCodesW(m_pObj) != 0); }
        set { CkSshU_putStripColorCodesW(m_pObj, value ? 1 : 0); }
    }


    public bool TcpNoDelay {
        // Bool over a native int.
        get { return (CkSshU_getTcpNoDelayW(m_pObj) != 0); }
        set { CkSshU_putTcpNoDelayW(m_pObj, value ? 1 : 0); }
    }


    public string UncommonOptions {
        // Free-form string passed straight through.
        get { return ckFromUni(CkSshU_uncommonOptionsW(m_pObj)); }
        set { CkSshU_putUncommonOptionsW(m_pObj, value); }
    }


    /// <summary>
    /// The user-authentication banner sent by the server (if any).
    /// </summary>
    public string UserAuthBanner {
        get { return ckFromUni(CkSshU_userAuthBannerW(m_pObj)); }
        // Read-write even though the value comes from the server.
        set { CkSshU_putUserAuthBannerW(m_pObj, value); }
    }


    public bool VerboseLogging {
        // Bool over a native int.
        get { return (CkSshU_getVerboseLoggingW(m_pObj) != 0); }
        set { CkSshU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
    }


    /// <summary>
    /// Version of the Chilkat SSH component.
    /// </summary>
    public string Version {
        // Read-only version string.
        get { return ckFromUni(CkSshU_versionW(m_pObj)); }
    }

    /// <summary>
    /// Authenticates using a public-key authentication method.
    /// 
    /// Returns true for success, false for failure.
    /// </summary>
    public bool AuthenticatePk(string username, SshKey privateKey)
    {
        // A null key becomes IntPtr.Zero; any non-zero native result counts as success.
        if (CkSshU_AuthenticatePkW(m_pObj, username, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl()) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of AuthenticatePk.
    /// </summary>
    public Task AuthenticatePkAsync(string username, SshKey privateKey)
    {
        // A null key is passed to the native side as IntPtr.Zero rather than throwing; the outcome
        // then depends on the native library.
        IntPtr retObj = CkSshU_AuthenticatePkAsyncW(m_pObj, username, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
        // Every Async method follows this rule: a zero native handle becomes null, so callers must
        // check for null before starting or awaiting the Task.
        if (retObj == IntPtr.Zero) { return null; }

        // The new Task wrapper adopts the returned native handle.
        return new Task(retObj);
    }

    /// <summary>
    /// Authenticates a user login to the SSH server using the
    /// authentication method "password". If the login and password are accepted, true is returned.
    /// Otherwise false is returned.
    /// </summary>
    public bool AuthenticatePw(string login, string password)
    {
        // Native int result: 0 means failure and any other value means success. The same mapping
        // is used by every bool method in this class.
        if (CkSshU_AuthenticatePwW(m_pObj, login, password) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of AuthenticatePw.
    /// </summary>
    public Task AuthenticatePwAsync(string login, string password)
    {
        IntPtr retObj = CkSshU_AuthenticatePwAsyncW(m_pObj, login, password);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Authenticates a user login to the SSH server using both a
    /// password and a private key.
    /// </summary>
    public bool AuthenticatePwPk(string username, string password, SshKey privateKey)
    {
        // Both credentials are sent in a single call; a null key becomes IntPtr.Zero.
        if (CkSshU_AuthenticatePwPkW(m_pObj, username, password, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl()) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of AuthenticatePwPk.
    /// </summary>
    public Task AuthenticatePwPkAsync(string username, string password, SshKey privateKey)
    {
        IntPtr retObj = CkSshU_AuthenticatePwPkAsyncW(m_pObj, username, password, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Same as the AuthenticatePw method except that it accepts SecureString arguments.
    /// </summary>
    public bool AuthenticateSecPw(SecureString login, SecureString password)
    {
        // Each SecureString is passed by its native handle, and null becomes IntPtr.Zero; the text
        // is not copied into managed strings here.
        if (CkSshU_AuthenticateSecPwW(m_pObj, (login == null) ? IntPtr.Zero : login.getImpl(), (password == null) ? IntPtr.Zero : password.getImpl()) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of AuthenticateSecPw.
    /// </summary>
    public Task AuthenticateSecPwAsync(SecureString login, SecureString password)
    {
        IntPtr retObj = CkSshU_AuthenticateSecPwAsyncW(m_pObj, (login == null) ? IntPtr.Zero : login.getImpl(), (password == null) ? IntPtr.Zero : password.getImpl());
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Same as the AuthenticatePwPk method except that it accepts SecureString for username and password.
    /// </summary>
    public bool AuthenticateSecPwPk(SecureString username, SecureString password, SshKey privateKey)
    {
        // All three wrappers map null to IntPtr.Zero independently, so any combination of them may
        // be missing.
        if (CkSshU_AuthenticateSecPwPkW(m_pObj, (username == null) ? IntPtr.Zero : username.getImpl(), (password == null) ? IntPtr.Zero : password.getImpl(), (privateKey == null) ? IntPtr.Zero : privateKey.getImpl()) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of AuthenticateSecPwPk.
    /// </summary>
    public Task AuthenticateSecPwPkAsync(SecureString username, SecureString password, SshKey privateKey)
    {
        IntPtr retObj = CkSshU_AuthenticateSecPwPkAsyncW(m_pObj, (username == null) ? IntPtr.Zero : username.getImpl(), (password == null) ? IntPtr.Zero : password.getImpl(), (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Returns true if a channel is still open.
    /// </summary>
    public bool ChannelIsOpen(int channelNum)
    {
        // Non-zero means the channel is open.
        if (CkSshU_ChannelIsOpenW(m_pObj, channelNum) == 0) {
            return false;
        }
        return true;
    }

    public int ChannelPoll(int channelNum, int pollTimeoutMs)
    {
        // The raw int is returned unchanged; its meaning is defined by the native library, not by
        // this wrapper.
        return CkSshU_ChannelPollW(m_pObj, channelNum, pollTimeoutMs);
    }

    /// <summary>
    /// This is the asynchronous version of ChannelPoll.
    /// </summary>
    public Task ChannelPollAsync(int channelNum, int pollTimeoutMs)
    {
        IntPtr retObj = CkSshU_ChannelPollAsyncW(m_pObj, channelNum, pollTimeoutMs);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Reads any new channel messages from the SSH server.
    /// </summary>
    public int ChannelRead(int channelNum)
    {
        // Returns the native int as is; callers interpret the value themselves.
        return CkSshU_ChannelReadW(m_pObj, channelNum);
    }

    /// <summary>
    /// This is the asynchronous version of ChannelRead.
    /// </summary>
    public Task ChannelReadAsync(int channelNum)
    {
        IntPtr retObj = CkSshU_ChannelReadAsyncW(m_pObj, channelNum);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Combination of ChannelRead and ChannelPoll. 
    /// </summary>
    public int ChannelReadAndPoll(int channelNum, int pollTimeoutMs)
    {
        // Returns the native int as is, with no conversion.
        return CkSshU_ChannelReadAndPollW(m_pObj, channelNum, pollTimeoutMs);
    }

    /// <summary>
    /// This is the asynchronous version of ChannelReadAndPoll.
    /// </summary>
    public Task ChannelReadAndPollAsync(int channelNum, int pollTimeoutMs)
    {
        IntPtr retObj = CkSshU_ChannelReadAndPollAsyncW(m_pObj, channelNum, pollTimeoutMs);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Same as ChannelReadAndPoll, but reads up to maxNumBytes.
    /// </summary>
    public int ChannelReadAndPoll2(int channelNum, int pollTimeoutMs, int maxNumBytes)
    {
        // maxNumBytes is forwarded unchecked; zero or negative values are interpreted by the
        // native side.
        return CkSshU_ChannelReadAndPoll2W(m_pObj, channelNum, pollTimeoutMs, maxNumBytes);
    }

    /// <summary>
    /// This is the asynchronous version of ChannelReadAndPoll2.
    /// </summary>
    public Task ChannelReadAndPoll2Async(int channelNum, int pollTimeoutMs, int maxNumBytes)
    {
        IntPtr retObj = CkSshU_ChannelReadAndPoll2AsyncW(m_pObj, channelNum, pollTimeoutMs, maxNumBytes);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Returns true if a close-channel message has been received on the specified
    /// channel.
    /// </summary>
    public bool ChannelReceivedClose(int channelNum)
    {
        // Non-zero means a close message has been received on the channel.
        if (CkSshU_ChannelReceivedCloseW(m_pObj, channelNum) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true if an end-of-file (EOF) message has been received on the specified
    /// channel.
    /// </summary>
    public bool ChannelReceivedEof(int channelNum)
    {
        // Non-zero means an EOF message has been received on the channel.
        if (CkSshU_ChannelReceivedEofW(m_pObj, channelNum) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true if an exit-status message has been received on the specified
    /// channel.
    /// </summary>
    public bool ChannelReceivedExitStatus(int channelNum)
    {
        // Non-zero means an exit-status message has been received; check this before
        // GetChannelExitStatus.
        if (CkSshU_ChannelReceivedExitStatusW(m_pObj, channelNum) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Receives data from the specified channel until the channel is closed or
    /// times out.
    /// </summary>
    public bool ChannelReceiveToClose(int channelNum)
    {
        // Blocks until the channel closes or times out.
        if (CkSshU_ChannelReceiveToCloseW(m_pObj, channelNum) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of ChannelReceiveToClose.
    /// </summary>
    public Task ChannelReceiveToCloseAsync(int channelNum)
    {
        IntPtr retObj = CkSshU_ChannelReceiveToCloseAsyncW(m_pObj, channelNum);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Receives data on the channel until the matchPattern is found.
    /// 
    /// The charset is the character encoding to use for matching incoming text on the channel.
    /// </summary>
    public bool ChannelReceiveUntilMatch(int channelNum, string matchPattern, string charset, bool caseSensitive)
    {
        // The bool is converted to 1 or 0 explicitly because the native signature takes an int.
        if (CkSshU_ChannelReceiveUntilMatchW(m_pObj, channelNum, matchPattern, charset, ((caseSensitive==true)?1:0)) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of ChannelReceiveUntilMatch.
    /// </summary>
    public Task ChannelReceiveUntilMatchAsync(int channelNum, string matchPattern, string charset, bool caseSensitive)
    {
        IntPtr retObj = CkSshU_ChannelReceiveUntilMatchAsyncW(m_pObj, channelNum, matchPattern, charset, ((caseSensitive==true)?1:0));
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Receives data until one of the matchPatterns has a match.
    /// </summary>
    public bool ChannelReceiveUntilMatchN(int channelNum, Chilkat.StringArray matchPatterns, string charset, bool caseSensitive)
    {
        // A null StringArray becomes IntPtr.Zero; the patterns stay owned by the caller's wrapper.
        if (CkSshU_ChannelReceiveUntilMatchNW(m_pObj, channelNum, (matchPatterns == null) ? IntPtr.Zero : matchPatterns.getImpl(), charset, ((caseSensitive==true)?1:0)) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of ChannelReceiveUntilMatchN.
    /// </summary>
    public Task ChannelReceiveUntilMatchNAsync(int channelNum, Chilkat.StringArray matchPatterns, string charset, bool caseSensitive)
    {
        IntPtr retObj = CkSshU_ChannelReceiveUntilMatchNAsyncW(m_pObj, channelNum, (matchPatterns == null) ? IntPtr.Zero : matchPatterns.getImpl(), charset, ((caseSensitive==true)?1:0));
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Releases the resources held for a channel.
    /// </summary>
    public void ChannelRelease(int channelNum)
    {
        // No result is returned, so a release of an unknown channel number cannot be detected
        // here.
        CkSshU_ChannelReleaseW(m_pObj, channelNum);
    }

    /// <summary>
    /// Returns true for success, false for failure.
    /// </summary>
    public bool ChannelSendClose(int channelNum)
    {
        // Sends the close message and returns false on failure.
        if (CkSshU_ChannelSendCloseW(m_pObj, channelNum) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of ChannelSendClose.
    /// </summary>
    public Task ChannelSendCloseAsync(int channelNum)
    {
        IntPtr retObj = CkSshU_ChannelSendCloseAsyncW(m_pObj, channelNum);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends binary data.
    /// </summary>
    public bool ChannelSendData(int channelNum, byte[] byteData)
    {
        IntPtr m_byteData;
        IntPtr ptr_byteData;
        // Order matters here: the native byte container is created, the managed array is copied
        // into it, and both the unmanaged copy and the container are freed only after the native
        // send call has returned.
        m_byteData = newCkByteData();
        ptr_byteData = ckFromBytes(byteData,m_byteData);
        // Non-zero means the data was sent; zero is mapped to false below.
        int retVal = CkSshU_ChannelSendDataW(m_pObj, channelNum, m_byteData);
        // ckFromBytes may return IntPtr.Zero (for example for an empty or null array), so the
        // unmanaged copy is freed only when one was actually allocated.
        if ( ptr_byteData != System.IntPtr.Zero) { Marshal.FreeHGlobal(ptr_byteData); }
        // Released on every path, before the result is checked, so a failed send does not leak the
        // container.
        disposeCkByteData(m_byteData);
        if (retVal == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of ChannelSendData.
    /// </summary>
    public Task ChannelSendDataAsync(int channelNum, byte[] byteData)
    {
        IntPtr m_byteData;
        IntPtr ptr_byteData;
        // Same allocate, copy and free sequence as ChannelSendData; the buffers are freed as soon
        // as the native call that starts the task returns, not when the task completes.
        m_byteData = newCkByteData();
        ptr_byteData = ckFromBytes(byteData,m_byteData);
        IntPtr retObj = CkSshU_ChannelSendDataAsyncW(m_pObj, channelNum, m_byteData);
        if ( ptr_byteData != System.IntPtr.Zero) { Marshal.FreeHGlobal(ptr_byteData); }
        disposeCkByteData(m_byteData);
        // A zero handle means the task could not be created, and the caller gets null rather than
        // a Task.
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Returns true for success, false for failure.
    /// </summary>
    public bool ChannelSendEof(int channelNum)
    {
        // Sends the EOF message and returns false on failure.
        if (CkSshU_ChannelSendEofW(m_pObj, channelNum) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of ChannelSendEof.
    /// </summary>
    public Task ChannelSendEofAsync(int channelNum)
    {
        IntPtr retObj = CkSshU_ChannelSendEofAsyncW(m_pObj, channelNum);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends text data.
    /// </summary>
    public bool ChannelSendString(int channelNum, string textData, string charset)
    {
        // textData is encoded with charset before it is sent.
        if (CkSshU_ChannelSendStringW(m_pObj, channelNum, textData, charset) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of ChannelSendString.
    /// </summary>
    public Task ChannelSendStringAsync(int channelNum, string textData, string charset)
    {
        IntPtr retObj = CkSshU_ChannelSendStringAsyncW(m_pObj, channelNum, textData, charset);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Returns true if the SSH connection is still open, false if closed-by-server or is no longer connected.
    /// </summary>
    public bool CheckConnection()
    {
        // False means the connection was closed by the server or is no longer connected.
        if (CkSshU_CheckConnectionW(m_pObj) == 0) {
            return false;
        }
        return true;
    }

    public void ClearTtyModes()
    {
        // Clears every TTY mode set with SetTtyMode.
        CkSshU_ClearTtyModesW(m_pObj);
    }

    /// <summary>
    /// Initiates a connection to an SSH server.  After successfully connecting, a login can be attempted.  (See the methods
    /// AuthenticatePw and AuthenticatePk).
    /// </summary>
    public bool Connect(string domainName, int port)
    {

        // Connect must succeed before any Authenticate method is called.
        if (CkSshU_ConnectW(m_pObj, domainName, port) == 0) {
            return false;
        }
        return true;

    }

    /// <summary>
    /// This is the asynchronous version of Connect.
    /// </summary>
    public Task ConnectAsync(string domainName, int port)
    {

        IntPtr retObj = CkSshU_ConnectAsyncW(m_pObj, domainName, port);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// This method connects to an SSH server through another established SSH connection.
    /// The hostname can be a domain name or IP address.
    /// 
    /// Parameters:
    /// 
    /// <ul>
    /// <li>
    /// ssh: An existing (and open) SSH session.
    /// </li>
    /// <li>
    /// hostname: Domain name or IP address of an SSH server to connect to (through the
    /// gateway).
    /// </li>
    /// <li>
    /// port: Probably 22 for SSH.
    /// </li>
    /// </ul>
    /// </summary>
    public bool ConnectThroughSsh(Chilkat.Ssh ssh, string hostname, int port)
    {

        // The gateway session is passed by handle; it must stay connected and undisposed for as
        // long as this connection uses it. Null becomes IntPtr.Zero.
        if (CkSshU_ConnectThroughSshW(m_pObj, (ssh == null) ? IntPtr.Zero : ssh.getImpl(), hostname, port) == 0) {
            return false;
        }
        return true;

    }

    /// <summary>
    /// This is the asynchronous version of ConnectThroughSsh.
    /// </summary>
    public Task ConnectThroughSshAsync(Chilkat.Ssh ssh, string hostname, int port)
    {

        // Same handle rule as ConnectThroughSsh; the gateway wrapper must outlive the task.
        IntPtr retObj = CkSshU_ConnectThroughSshAsyncW(m_pObj, (ssh == null) ? IntPtr.Zero : ssh.getImpl(), hostname, port);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Continues a keyboard-interactive authentication by sending the response to
    /// the last query.
    /// </summary>
    public string ContinueKeyboardAuth(string response)
    {
        // The string comes back through ckFromUni; for keyboard-interactive login the next prompt
        // or result is read from this return value, not from a bool.
        IntPtr retAnsi = CkSshU_continueKeyboardAuthW(m_pObj, response);
        return ckFromUni(retAnsi);
    }

    /// <summary>
    /// This is the asynchronous version of ContinueKeyboardAuth.
    /// </summary>
    public Task ContinueKeyboardAuthAsync(string response)
    {
        IntPtr retObj = CkSshU_ContinueKeyboardAuthAsyncW(m_pObj, response);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Disconnects from an SSH server.
    /// </summary>
    public void Disconnect()
    {
        // No result is returned.
        CkSshU_DisconnectW(m_pObj);
    }

    /// <summary>
    /// Returns a comma delimited string of authentication methods.  (e.g. "publickey,password") This
    /// may be called before AuthenticatePk (public-key authentication) or AuthenticatePw (password
    /// authentication) to verify that the desired authentication method is supported by the
    /// SSH server.
    /// </summary>
    public string GetAuthMethods()
    {
        // Text is converted from the native string pointer; the wrapper does not check whether the
        // call failed, so callers should look at LastMethodSuccess.
        IntPtr retAnsi = CkSshU_getAuthMethodsW(m_pObj);
        return ckFromUni(retAnsi);
    }

    /// <summary>
    /// This is the asynchronous version of GetAuthMethods.
    /// </summary>
    public Task GetAuthMethodsAsync()
    {
        IntPtr retObj = CkSshU_GetAuthMethodsAsyncW(m_pObj);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Returns the exit status received on the specified channel.
    /// </summary>
    public int GetChannelExitStatus(int channelNum)
    {
        // The exit status is returned as is; ChannelReceivedExitStatus tells whether a status has
        // actually arrived.
        return CkSshU_GetChannelExitStatusW(m_pObj, channelNum);
    }

    public int GetChannelNumber(int index)
    {
        // index is a position in the open-channel list (see NumOpenChannels), not a channel
        // number.
        return CkSshU_GetChannelNumberW(m_pObj, index);
    }

    public string GetChannelType(int index)
    {
        // Takes the same list index as GetChannelNumber.
        IntPtr retAnsi = CkSshU_getChannelTypeW(m_pObj, index);
        return ckFromUni(retAnsi);
    }

    /// <summary>
    /// Obtains data that was previously received on a channel.
    /// </summary>
    public byte[] GetReceivedData(int channelNum)
    {
        IntPtr m_pRetVal;
        // The native call fills this container; its int result is not checked, so a failure yields
        // whatever the container holds, converted to a byte array.
        m_pRetVal = newCkByteData();
        CkSshU_GetReceivedDataW(m_pObj, channelNum, m_pRetVal);
        byte[] retData__ = this.ckToBytes(m_pRetVal);
        // The container is released after ckToBytes has copied its contents into the managed array
        // that is returned.
        disposeCkByteData(m_pRetVal);
        return retData__;
    }

    /// <summary>
    /// Returns up to the first maxNumBytes of data that was previously received on a channel.
    /// </summary>
    public byte[] GetReceivedDataN(int channelNum, int maxNumBytes)
    {
        IntPtr m_pRetVal;
        // Same fill, copy and free pattern as GetReceivedData, limited to maxNumBytes.
        m_pRetVal = newCkByteData();
        CkSshU_GetReceivedDataNW(m_pObj, channelNum, maxNumBytes, m_pRetVal);
        byte[] retData__ = this.ckToBytes(m_pRetVal);
        disposeCkByteData(m_pRetVal);
        return retData__;
    }

    /// <summary>
    /// Returns the number of bytes received on the specified channel.
    /// </summary>
    public int GetReceivedNumBytes(int channelNum)
    {
        // The count is read straight from the native side; no data is taken or copied.
        return CkSshU_GetReceivedNumBytesW(m_pObj, channelNum);
    }

    /// <summary>
    /// Obtains data that was previously received on a channel's stderr stream.
    /// </summary>
    public byte[] GetReceivedStderr(int channelNum)
    {
        IntPtr m_pRetVal;
        // Same fill, copy and free pattern as GetReceivedData, but reading the stderr buffer.
        m_pRetVal = newCkByteData();
        CkSshU_GetReceivedStderrW(m_pObj, channelNum, m_pRetVal);
        byte[] retData__ = this.ckToBytes(m_pRetVal);
        disposeCkByteData(m_pRetVal);
        return retData__;
    }

    /// <summary>
    /// Returns the stderr stream of a channel.
    /// </summary>
    public string GetReceivedStderrText(int channelNum, string charset)
    {
        IntPtr retAnsi = CkSshU_getReceivedStderrTextW(m_pObj, channelNum, charset);
        // charset names the encoding used to decode the stderr bytes into a string.
        return ckFromUni(retAnsi);
    }

    /// <summary>
    /// Obtains data that was previously received on a channel.  Returns the data
    /// as a text string using a specified character encoding.
    /// </summary>
    public string GetReceivedText(int channelNum, string charset)
    {
        IntPtr retAnsi = CkSshU_getReceivedTextW(m_pObj, channelNum, charset);
        // charset names the encoding used to decode the received bytes.
        return ckFromUni(retAnsi);
    }

    /// <summary>
    /// Returns the data read so far on the channel up to the first occurrence of the given substring.
    /// The data is decoded into a string using the provided character encoding.
    /// </summary>
    public string GetReceivedTextS(int channelNum, string substr, string charset)
    {
        IntPtr retAnsi = CkSshU_getReceivedTextSW(m_pObj, channelNum, substr, charset);
        // Text is returned only up to the first occurrence of substr, decoded with charset.
        return ckFromUni(retAnsi);
    }

    /// <summary>
    /// Used internally by Chilkat
    /// </summary>
    public JsonObject LastJsonData()
    {
        // A zero handle gives null; otherwise the JsonObject wrapper adopts the handle.
        IntPtr retObj = CkSshU_LastJsonDataW(m_pObj);
        if (retObj == IntPtr.Zero) { return null; }

        return new JsonObject(retObj);
    }

    /// <summary>
    /// Used internally by Chilkat
    /// </summary>
    public bool LoadTaskCaller(Chilkat.Task task)
    {

        // A null task becomes IntPtr.Zero.
        if (CkSshU_LoadTaskCallerW(m_pObj, (task == null) ? IntPtr.Zero : task.getImpl()) == 0) {
            return false;
        }
        return true;

    }

    /// <summary>
    /// Starts the process of opening a custom channel.  Returns the channel number.
    /// </summary>
    public int OpenCustomChannel(string channelType)
    {
        // The channel number is returned as a raw int; the wrapper does not turn a failure value
        // into an exception.
        return CkSshU_OpenCustomChannelW(m_pObj, channelType);
    }

    /// <summary>
    /// This is the asynchronous version of OpenCustomChannel.
    /// </summary>
    public Task OpenCustomChannelAsync(string channelType)
    {
        IntPtr retObj = CkSshU_OpenCustomChannelAsyncW(m_pObj, channelType);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Opens a direct-tcpip channel through the SSH server to the target host and port.
    /// Returns the channel number.
    /// </summary>
    public int OpenDirectTcpIpChannel(string targetHostname, int targetPort)
    {
        // Returns the channel number from the native side without checking it.
        return CkSshU_OpenDirectTcpIpChannelW(m_pObj, targetHostname, targetPort);
    }

    /// <summary>
    /// This is the asynchronous version of OpenDirectTcpIpChannel.
    /// </summary>
    public Task OpenDirectTcpIpChannelAsync(string targetHostname, int targetPort)
    {
        IntPtr retObj = CkSshU_OpenDirectTcpIpChannelAsyncW(m_pObj, targetHostname, targetPort);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Starts the process of opening a session channel.  Returns the channel number.
    /// </summary>
    public int OpenSessionChannel()
    {
        // Returns the raw channel number; a failure is reported only through the value and the
        // LastError properties.
        return CkSshU_OpenSessionChannelW(m_pObj);
    }

    /// <summary>
    /// This is the asynchronous version of OpenSessionChannel.
    /// </summary>
    public Task OpenSessionChannelAsync()
    {
        IntPtr retObj = CkSshU_OpenSessionChannelAsyncW(m_pObj);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Same as GetReceivedText, but does not discard the received text.
    /// </summary>
    public string PeekReceivedText(int channelNum, string charset)
    {
        // Unlike GetReceivedText, the received text stays buffered, so a later call sees it again.
        IntPtr retAnsi = CkSshU_peekReceivedTextW(m_pObj, channelNum, charset);
        return ckFromUni(retAnsi);
    }

    /// <summary>
    /// Checks to see if there is new data for any of the channels opened with QuickCmdSend.
    /// </summary>
    public int QuickCmdCheck(int pollTimeoutMs)
    {
        // Returns the native int unchanged.
        return CkSshU_QuickCmdCheckW(m_pObj, pollTimeoutMs);
    }

    /// <summary>
    /// This is the asynchronous version of QuickCmdCheck.
    /// </summary>
    public Task QuickCmdCheckAsync(int pollTimeoutMs)
    {
        IntPtr retObj = CkSshU_QuickCmdCheckAsyncW(m_pObj, pollTimeoutMs);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Opens a new "session" channel, sends an exec request for the command, and returns the channel number.
    /// </summary>
    public int QuickCmdSend(string command)
    {
        // Returns the channel number for use with the Channel* methods and QuickCmdCheck.
        return CkSshU_QuickCmdSendW(m_pObj, command);
    }

    /// <summary>
    /// This is the asynchronous version of QuickCmdSend.
    /// </summary>
    public Task QuickCmdSendAsync(string command)
    {
        IntPtr retObj = CkSshU_QuickCmdSendAsyncW(m_pObj, command);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends a command and returns the command's output.
    /// </summary>
    public string QuickCommand(string command, string charset)
    {
        // The command output is decoded with charset and returned as a string.
        IntPtr retAnsi = CkSshU_quickCommandW(m_pObj, command, charset);
        return ckFromUni(retAnsi);
    }

    /// <summary>
    /// This is the asynchronous version of QuickCommand.
    /// </summary>
    public Task QuickCommandAsync(string command, string charset)
    {
        IntPtr retObj = CkSshU_QuickCommandAsyncW(m_pObj, command, charset);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Opens a new "session" channel, sends a shell request, and returns the channel number.
    /// </summary>
    public int QuickShell()
    {
        // Returns the channel number of the shell session.
        return CkSshU_QuickShellW(m_pObj);
    }

    /// <summary>
    /// This is the asynchronous version of QuickShell.
    /// </summary>
    public Task QuickShellAsync()
    {
        IntPtr retObj = CkSshU_QuickShellAsyncW(m_pObj);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Re-keys the SSH connection.
    /// </summary>
    public bool ReKey()
    {
        // False means the re-key failed.
        if (CkSshU_ReKeyW(m_pObj) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of ReKey.
    /// </summary>
    public Task ReKeyAsync()
    {
        IntPtr retObj = CkSshU_ReKeyAsyncW(m_pObj);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Saves the LastError* properties to an XML file.
    /// </summary>
    public bool SaveLastError(string path)
    {
        // False means the file could not be written.
        if (CkSshU_SaveLastErrorW(m_pObj, path) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sends an ignore message to the SSH server.
    /// </summary>
    public bool SendIgnore()
    {
        // False means the ignore message was not sent.
        if (CkSshU_SendIgnoreW(m_pObj) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendIgnore.
    /// </summary>
    public Task SendIgnoreAsync()
    {
        IntPtr retObj = CkSshU_SendIgnoreAsyncW(m_pObj);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// After opening a "session" channel, sends a request to run a command on the
    /// server.
    /// </summary>
    public bool SendReqExec(int channelNum, string commandLine)
    {
        // The channel must already be an open session channel.
        if (CkSshU_SendReqExecW(m_pObj, channelNum, commandLine) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendReqExec.
    /// </summary>
    public Task SendReqExecAsync(int channelNum, string commandLine)
    {
        IntPtr retObj = CkSshU_SendReqExecAsyncW(m_pObj, channelNum, commandLine);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends a pty (pseudo-terminal) request on the channel.
    /// 
    /// To open a shell, first call SendReqPty, and if the result is true, then call SendReqShell
    /// to open a shell.
    /// </summary>
    public bool SendReqPty(int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels)
    {
        // The pixel dimensions are forwarded unchanged along with the character dimensions.
        if (CkSshU_SendReqPtyW(m_pObj, channelNum, termType, widthInChars, heightInChars, widthInPixels, heightInPixels) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendReqPty.
    /// </summary>
    public Task SendReqPtyAsync(int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels)
    {
        IntPtr retObj = CkSshU_SendReqPtyAsyncW(m_pObj, channelNum, termType, widthInChars, heightInChars, widthInPixels, heightInPixels);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends an env request to the server to set an environment variable.
    /// </summary>
    public bool SendReqSetEnv(int channelNum, string name, string value)
    {
        // The server may refuse the variable, in which case false is returned.
        if (CkSshU_SendReqSetEnvW(m_pObj, channelNum, name, value) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendReqSetEnv.
    /// </summary>
    public Task SendReqSetEnvAsync(int channelNum, string name, string value)
    {
        IntPtr retObj = CkSshU_SendReqSetEnvAsyncW(m_pObj, channelNum, name, value);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends a shell request on the channel.
    /// </summary>
    public bool SendReqShell(int channelNum)
    {
        // Send this after SendReqPty when a terminal is needed.
        if (CkSshU_SendReqShellW(m_pObj, channelNum) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendReqShell.
    /// </summary>
    public Task SendReqShellAsync(int channelNum)
    {
        IntPtr retObj = CkSshU_SendReqShellAsyncW(m_pObj, channelNum);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends a signal request to the server.
    /// </summary>
    public bool SendReqSignal(int channelNum, string signalName)
    {
        // The signal name is forwarded as is.
        if (CkSshU_SendReqSignalW(m_pObj, channelNum, signalName) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendReqSignal.
    /// </summary>
    public Task SendReqSignalAsync(int channelNum, string signalName)
    {
        IntPtr retObj = CkSshU_SendReqSignalAsyncW(m_pObj, channelNum, signalName);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends a subsystem request to the server.
    /// </summary>
    public bool SendReqSubsystem(int channelNum, string subsystemName)
    {
        // The subsystem name is forwarded as is.
        if (CkSshU_SendReqSubsystemW(m_pObj, channelNum, subsystemName) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendReqSubsystem.
    /// </summary>
    public Task SendReqSubsystemAsync(int channelNum, string subsystemName)
    {
        IntPtr retObj = CkSshU_SendReqSubsystemAsyncW(m_pObj, channelNum, subsystemName);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends a window-change request to the server.
    /// </summary>
    public bool SendReqWindowChange(int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight)
    {
        // Sends the new window size to the server.
        if (CkSshU_SendReqWindowChangeW(m_pObj, channelNum, widthInChars, heightInRows, pixWidth, pixHeight) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendReqWindowChange.
    /// </summary>
    public Task SendReqWindowChangeAsync(int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight)
    {
        IntPtr retObj = CkSshU_SendReqWindowChangeAsyncW(m_pObj, channelNum, widthInChars, heightInRows, pixWidth, pixHeight);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sends an x11-forwarding request to the server.
    /// </summary>
    public bool SendReqX11Forwarding(int channelNum, bool singleConnection, string authProt, string authCookie, int screenNum)
    {
        // singleConnection is converted to 1 or 0 for the native int parameter.
        if (CkSshU_SendReqX11ForwardingW(m_pObj, channelNum, ((singleConnection==true)?1:0), authProt, authCookie, screenNum) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendReqX11Forwarding.
    /// </summary>
    public Task SendReqX11ForwardingAsync(int channelNum, bool singleConnection, string authProt, string authCookie, int screenNum)
    {
        IntPtr retObj = CkSshU_SendReqX11ForwardingAsyncW(m_pObj, channelNum, ((singleConnection==true)?1:0), authProt, authCookie, screenNum);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Returns true for success, false for failure.
    /// </summary>
    public bool SendReqXonXoff(int channelNum, bool clientCanDo)
    {
        // clientCanDo is converted to 1 or 0 for the native int parameter.
        if (CkSshU_SendReqXonXoffW(m_pObj, channelNum, ((clientCanDo==true)?1:0)) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// This is the asynchronous version of SendReqXonXoff.
    /// </summary>
    public Task SendReqXonXoffAsync(int channelNum, bool clientCanDo)
    {
        IntPtr retObj = CkSshU_SendReqXonXoffAsyncW(m_pObj, channelNum, ((clientCanDo==true)?1:0));
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Sets a TTY mode value.
    /// </summary>
    public bool SetTtyMode(string ttyName, int ttyValue)
    {
        // The mode applies to later pty requests until ClearTtyModes is called.
        if (CkSshU_SetTtyModeW(m_pObj, ttyName, ttyValue) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Initiates keyboard-interactive authentication by setting the user login name.  The return value is the first query string.  The
    /// caller must respond by calling ContinueKeyboardAuth.
    /// </summary>
    public string StartKeyboardAuth(string login)
    {
        // The first query is returned as text, and each answer goes through ContinueKeyboardAuth.
        IntPtr retAnsi = CkSshU_startKeyboardAuthW(m_pObj, login);
        return ckFromUni(retAnsi);
    }

    /// <summary>
    /// This is the asynchronous version of StartKeyboardAuth.
    /// </summary>
    public Task StartKeyboardAuthAsync(string login)
    {
        IntPtr retObj = CkSshU_StartKeyboardAuthAsyncW(m_pObj, login);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

    /// <summary>
    /// Unlocks the component.
    /// 
    /// Returns true for success, false for failure.
    /// </summary>
    public bool UnlockComponent(string unlockCode)
    {
        // Returns false when the native call reports failure; the reason is then found in
        // LastErrorText.
        if (CkSshU_UnlockComponentW(m_pObj, unlockCode) == 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Waits until the next channel message is received from the SSH server, for at most pollTimeoutMs ms.
    /// </summary>
    public int WaitForChannelMessage(int pollTimeoutMs)
    {
        // Blocks for at most pollTimeoutMs and returns the native int unchanged.
        return CkSshU_WaitForChannelMessageW(m_pObj, pollTimeoutMs);
    }

    /// <summary>
    /// This is the asynchronous version of WaitForChannelMessage.
    /// </summary>
    public Task WaitForChannelMessageAsync(int pollTimeoutMs)
    {
        IntPtr retObj = CkSshU_WaitForChannelMessageAsyncW(m_pObj, pollTimeoutMs);
        if (retObj == IntPtr.Zero) { return null; }

        return new Task(retObj);
    }

}

}
#pragma warning restore 1591
