using System;
using System.Runtime.InteropServices;

namespace Chilkat {
  public class SshTunnel : CkObject {

    /// <summary>
    /// Native handle for the tunnel object. It is set to Zero once the object has been released.
    /// </summary>
    private System.IntPtr m_pObj;

    /// <summary>
    /// Every import binds to the same native library by exact entry-point name. CharSet.Unicode
    /// keeps string marshalling at UTF-16 throughout.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_Create2W", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_Create2W(int bCallbackOwned);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_setupReturnedObjCb", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_setupReturnedObjCb(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_DisposeW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_DisposeW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getAbortCurrentW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getAbortCurrentW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putAbortCurrentW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putAbortCurrentW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_acceptLogW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_acceptLogW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putAcceptLogW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putAcceptLogW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_acceptLogPathW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_acceptLogPathW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putAcceptLogPathW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putAcceptLogPathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getConnectTimeoutMsW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getConnectTimeoutMsW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putConnectTimeoutMsW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putConnectTimeoutMsW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_debugLogFilePathW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_debugLogFilePathW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putDebugLogFilePathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_destHostnameW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_destHostnameW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putDestHostnameW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putDestHostnameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getDestPortW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getDestPortW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putDestPortW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putDestPortW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getDynamicPortForwardingW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getDynamicPortForwardingW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putDynamicPortForwardingW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putDynamicPortForwardingW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_hostKeyFingerprintW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_hostKeyFingerprintW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_httpProxyAuthMethodW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_httpProxyAuthMethodW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putHttpProxyAuthMethodW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putHttpProxyAuthMethodW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_httpProxyDomainW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_httpProxyDomainW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putHttpProxyDomainW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putHttpProxyDomainW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_httpProxyHostnameW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_httpProxyHostnameW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putHttpProxyHostnameW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putHttpProxyHostnameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_httpProxyPasswordW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_httpProxyPasswordW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putHttpProxyPasswordW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putHttpProxyPasswordW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getHttpProxyPortW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getHttpProxyPortW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putHttpProxyPortW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putHttpProxyPortW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_httpProxyUsernameW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_httpProxyUsernameW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putHttpProxyUsernameW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putHttpProxyUsernameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getIdleTimeoutMsW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getIdleTimeoutMsW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putIdleTimeoutMsW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putIdleTimeoutMsW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_inboundSocksPasswordW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_inboundSocksPasswordW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putInboundSocksPasswordW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putInboundSocksPasswordW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_inboundSocksUsernameW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_inboundSocksUsernameW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putInboundSocksUsernameW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putInboundSocksUsernameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getIsAcceptingW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getIsAcceptingW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getKeepAcceptLogW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getKeepAcceptLogW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putKeepAcceptLogW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putKeepAcceptLogW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getKeepTunnelLogW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getKeepTunnelLogW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putKeepTunnelLogW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putKeepTunnelLogW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_lastErrorHtmlW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_lastErrorTextW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_lastErrorTextW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_lastErrorXmlW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_lastErrorXmlW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getLastMethodSuccessW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_listenBindIpAddressW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_listenBindIpAddressW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putListenBindIpAddressW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putListenBindIpAddressW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getListenPortW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getListenPortW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_outboundBindIpAddressW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_outboundBindIpAddressW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putOutboundBindIpAddressW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putOutboundBindIpAddressW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getOutboundBindPortW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getOutboundBindPortW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putOutboundBindPortW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putOutboundBindPortW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getPreferIpv6W", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getPreferIpv6W(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putPreferIpv6W", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putPreferIpv6W(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_socksHostnameW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_socksHostnameW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putSocksHostnameW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putSocksHostnameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_socksPasswordW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_socksPasswordW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putSocksPasswordW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putSocksPasswordW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getSocksPortW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getSocksPortW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putSocksPortW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putSocksPortW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_socksUsernameW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_socksUsernameW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putSocksUsernameW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putSocksUsernameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getSocksVersionW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getSocksVersionW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putSocksVersionW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putSocksVersionW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getSoRcvBufW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getSoRcvBufW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putSoRcvBufW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putSoRcvBufW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getSoSndBufW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getSoSndBufW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putSoSndBufW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putSoSndBufW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getTcpNoDelayW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getTcpNoDelayW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putTcpNoDelayW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putTcpNoDelayW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_tunnelLogW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_tunnelLogW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putTunnelLogW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putTunnelLogW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_tunnelLogPathW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_tunnelLogPathW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putTunnelLogPathW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putTunnelLogPathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_uncommonOptionsW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_uncommonOptionsW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putUncommonOptionsW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putUncommonOptionsW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_getVerboseLoggingW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_versionW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_versionW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticatePkW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_AuthenticatePkW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string username, System.IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticatePkAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_AuthenticatePkAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string username, System.IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticatePwW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_AuthenticatePwW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string login, [MarshalAs(UnmanagedType.LPWStr)]string password);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticatePwAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_AuthenticatePwAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string login, [MarshalAs(UnmanagedType.LPWStr)]string password);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticatePwPkW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_AuthenticatePwPkW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string username, [MarshalAs(UnmanagedType.LPWStr)]string password, System.IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticatePwPkAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_AuthenticatePwPkAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string username, [MarshalAs(UnmanagedType.LPWStr)]string password, System.IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticateSecPwW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_AuthenticateSecPwW(System.IntPtr pObj, System.IntPtr login, System.IntPtr password);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticateSecPwAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_AuthenticateSecPwAsyncW(System.IntPtr pObj, System.IntPtr login, System.IntPtr password);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticateSecPwPkW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_AuthenticateSecPwPkW(System.IntPtr pObj, System.IntPtr username, System.IntPtr password, System.IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_AuthenticateSecPwPkAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_AuthenticateSecPwPkAsyncW(System.IntPtr pObj, System.IntPtr username, System.IntPtr password, System.IntPtr privateKey);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_BeginAcceptingW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_BeginAcceptingW(System.IntPtr pObj, int listenPort);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_BeginAcceptingAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_BeginAcceptingAsyncW(System.IntPtr pObj, int listenPort);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_CloseTunnelW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_CloseTunnelW(System.IntPtr pObj, int waitForThreads);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_ConnectW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_ConnectW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string hostname, int port);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_ConnectAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_ConnectAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string hostname, int port);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_ConnectThroughSshW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_ConnectThroughSshW(System.IntPtr pObj, System.IntPtr ssh, [MarshalAs(UnmanagedType.LPWStr)]string hostname, int port);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_ConnectThroughSshAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_ConnectThroughSshAsyncW(System.IntPtr pObj, System.IntPtr ssh, [MarshalAs(UnmanagedType.LPWStr)]string hostname, int port);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_continueKeyboardAuthW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_continueKeyboardAuthW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string response);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_ContinueKeyboardAuthAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_ContinueKeyboardAuthAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string response);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_DisconnectAllClientsW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_DisconnectAllClientsW(System.IntPtr pObj, int waitForThreads);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_getCurrentStateW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_getCurrentStateW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_IsSshConnectedW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_IsSshConnectedW(System.IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_LoadTaskCallerW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_LoadTaskCallerW(System.IntPtr pObj, System.IntPtr task);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_SaveLastErrorW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_SaveLastErrorW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_startKeyboardAuthW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshTunnelU_startKeyboardAuthW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string login);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_StartKeyboardAuthAsyncW", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkSshTunnelU_StartKeyboardAuthAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string login);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_StopAcceptingW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_StopAcceptingW(System.IntPtr pObj, int waitForThread);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_UnlockComponentW", CharSet = CharSet.Unicode)]
    private static extern int CkSshTunnelU_UnlockComponentW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);
    /// <summary>
    /// The delegate is marshalled to a native function pointer when it is registered.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_setFnAbortCheckW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_setFnAbortCheckW(System.IntPtr pObj, AbortCheck delegateFn);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_setFnPercentDoneW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_setFnPercentDoneW(System.IntPtr pObj, PercentDone delegateFn);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_setFnProgressInfoW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_setFnProgressInfoW(System.IntPtr pObj, ProgressInfo delegateFn);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_setFnTaskIdCompletedW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_setFnTaskIdCompletedW(System.IntPtr pObj, TaskIdCompleted delegateFn);
    [DllImport("chilkatMono-9_5_0", EntryPoint = "CkSshTunnelU_setFnTextDataW", CharSet = CharSet.Unicode)]
    private static extern void CkSshTunnelU_setFnTextDataW(System.IntPtr pObj, TextData delegateFn);

    /// <summary>
    /// Tracks whether m_pObj still refers to a native object this wrapper must release. Clearing it
    /// before release keeps the native dispose call from running twice.
    /// </summary>
    private bool m_needDisposal = false;

    // Registered callbacks are held here so the marshalled function pointers stay valid while
    // native code may invoke them.
    private AbortCheck m_abortCheckCb;
    private PercentDone m_percentDoneCb;
    private ProgressInfo m_progressInfoCb;
    private TaskIdCompleted m_taskIdCompletedCb;
    private TextData m_textDataCb;

    /// <summary>
    /// Creates a new native tunnel object that this wrapper owns and must release.
    /// </summary>
    public SshTunnel()
      {
      // Passes 1 for bCallbackOwned. The pointer-taking constructor calls setupReturnedObjCb
      // instead.
      m_pObj = CkSshTunnelU_Create2W(1);
      m_needDisposal = true;
      }

    /// <summary>
    /// Wraps a native handle produced elsewhere, such as a returned object, and takes ownership of
    /// it. The handle is released when this wrapper is disposed or finalized, so nothing else may
    /// dispose the same pointer.
    /// </summary>
    public SshTunnel(IntPtr p)
      {
      m_pObj = p;
      m_needDisposal = true;
      // Returned objects get their callback setup here, because they were not created through
      // Create2W.
      CkSshTunnelU_setupReturnedObjCb(m_pObj);
      }

    /// <summary>
    /// Releases the native object at most once. The flag is cleared and m_pObj is set to Zero
    /// before the native dispose call, so a later call (for example the finalizer running after an
    /// explicit dispose) finds m_needDisposal false and does nothing. After this runs, every member
    /// of this class passes IntPtr.Zero to the native side.
    /// </summary>
    protected override void disposeUnmanaged()
      {
      // Only handles this instance owns are disposed. Both constructors set the flag, so in this
      // class it is false only after disposal has already happened.
      if (m_needDisposal) {
        m_needDisposal = false;
        // The handle is copied to a local first so that m_pObj is already Zero while the native
        // dispose runs.
        IntPtr p = m_pObj;
        m_pObj = System.IntPtr.Zero;
        CkSshTunnelU_DisposeW(p);
      }
      }

    /// <summary>
    /// Finalizer fallback for when the owner never disposes explicitly. It shares disposeUnmanaged
    /// with explicit disposal, and the flag makes the second path a no-op.
    /// </summary>
    ~SshTunnel()
      {
      disposeUnmanaged();
      }

    /// <summary>
    /// Exposes the raw native handle for other wrappers' P/Invoke calls; ownership stays with this
    /// object. It returns IntPtr.Zero once this object has been disposed.
    /// </summary>
    public IntPtr getImpl()
      {
      return m_pObj;
      }

    /// <summary>
    /// Hands the delegate to the native object, which invokes it during long-running calls. The
    /// delegate signature's abort out-parameter is marshalled as a 4-byte Win32 BOOL.
    /// </summary>
    public void setAbortCheckCb(SshTunnel.AbortCheck callbackObj)
      {
      m_abortCheckCb = callbackObj;
      CkSshTunnelU_setFnAbortCheckW(m_pObj,callbackObj);
      }

    /// <summary>
    /// Registers the percent-done callback with the native object. It reports progress as an int
    /// and lets the handler request an abort through its out-parameter.
    /// </summary>
    public void setPercentDoneCb(SshTunnel.PercentDone callbackObj)
      {
      m_percentDoneCb = callbackObj;
      CkSshTunnelU_setFnPercentDoneW(m_pObj,callbackObj);
      }

    /// <summary>
    /// Registers a name/value progress callback. Both strings arrive as UTF-16 (LPWStr).
    /// </summary>
    public void setProgressInfoCb(SshTunnel.ProgressInfo callbackObj)
      {
      m_progressInfoCb = callbackObj;
      CkSshTunnelU_setFnProgressInfoW(m_pObj,callbackObj);
      }

    /// <summary>
    /// Registers the callback that receives the integer id of a completed asynchronous task.
    /// </summary>
    public void setTaskIdCompletedCb(SshTunnel.TaskIdCompleted callbackObj)
      {
      m_taskIdCompletedCb = callbackObj;
      CkSshTunnelU_setFnTaskIdCompletedW(m_pObj,callbackObj);
      }

    /// <summary>
    /// Registers a callback that receives text as a UTF-16 string.
    /// </summary>
    public void setTextDataCb(SshTunnel.TextData callbackObj)
      {
      m_textDataCb = callbackObj;
      CkSshTunnelU_setFnTextDataW(m_pObj,callbackObj);
      }

    /// <summary>
    /// If set from a separate thread, allows aborting the current method call.
    /// </summary>
    public bool AbortCurrent
      {
      // The native side reports booleans as int. Any non-zero value is read as true, and writes
      // always send exactly 1 or 0.
      get { return (CkSshTunnelU_getAbortCurrentW(m_pObj)==0)?false:true; }
      set { CkSshTunnelU_putAbortCurrentW(m_pObj,value ? 1 : 0); }
      }

    /// <summary>
    /// UnmanagedType.Bool marshals the flag as a 32-bit int, matching the int-based booleans used
    /// elsewhere in this native API.
    /// </summary>
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
    /// <summary>
    /// pctDone is marshalled as a 4-byte int (I4). Setting abort to true asks the running operation
    /// to stop.
    /// </summary>
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    /// <summary>
    /// The log of accepted incoming connections.
    /// </summary>
    public string AcceptLog
      {
      // String getters convert the returned native UTF-16 pointer with ckFromUni, the helper from
      // CkObject. String setters marshal value as LPWStr.
      get { return ckFromUni(CkSshTunnelU_acceptLogW(m_pObj)); }
      set { CkSshTunnelU_putAcceptLogW(m_pObj,value); }
      }

    /// <summary>
    /// A file path where the AcceptLog is saved.
    /// </summary>
    public string AcceptLogPath
      {
      get { return ckFromUni(CkSshTunnelU_acceptLogPathW(m_pObj)); }
      set { CkSshTunnelU_putAcceptLogPathW(m_pObj,value); }
      }

    /// <summary>
    /// Milliseconds to wait for a connect to complete.
    /// </summary>
    public int ConnectTimeoutMs
      {
      get { return CkSshTunnelU_getConnectTimeoutMsW(m_pObj); }
      set { CkSshTunnelU_putConnectTimeoutMsW(m_pObj,value); }
      }

    /// <summary>
    /// A file containing Chilkat debug log information.
    /// </summary>
    public string DebugLogFilePath
      {
      get { return ckFromUni(CkSshTunnelU_debugLogFilePathW(m_pObj)); }
      set { CkSshTunnelU_putDebugLogFilePathW(m_pObj,value); }
      }

    /// <summary>
    /// Specifies the final destination host of a connection. Ignored if DynamicPortForwarding is true.
    /// </summary>
    public string DestHostname
      {
      get { return ckFromUni(CkSshTunnelU_destHostnameW(m_pObj)); }
      set { CkSshTunnelU_putDestHostnameW(m_pObj,value); }
      }

    /// <summary>
    /// The destination port. Ignored if DynamicPortForwarding is true.
    /// </summary>
    public int DestPort
      {
      get { return CkSshTunnelU_getDestPortW(m_pObj); }
      set { CkSshTunnelU_putDestPortW(m_pObj,value); }
      }

    /// <summary>
    /// Allows dynamic destination host and port-forwarding. If this property is true, DestHostname and DestPort are ignored.
    /// </summary>
    public bool DynamicPortForwarding
      {
      get { return (CkSshTunnelU_getDynamicPortForwardingW(m_pObj)==0)?false:true; }
      set { CkSshTunnelU_putDynamicPortForwardingW(m_pObj,value ? 1 : 0); }
      }

    /// <summary>
    /// The SSH server's public key fingerprint. The property value is valid after an SSH connection has been established.
    /// </summary>
    public string HostKeyFingerprint
      {
      get { return ckFromUni(CkSshTunnelU_hostKeyFingerprintW(m_pObj)); }
      }

    /// <summary>
    /// The authentication method that the proxy requires for proxy login.
    /// </summary>
    public string HttpProxyAuthMethod
      {
      get { return ckFromUni(CkSshTunnelU_httpProxyAuthMethodW(m_pObj)); }
      set { CkSshTunnelU_putHttpProxyAuthMethodW(m_pObj,value); }
      }

    /// <summary>
    /// The HTTP proxy NTLM domain name.
    /// </summary>
    public string HttpProxyDomain
      {
      get { return ckFromUni(CkSshTunnelU_httpProxyDomainW(m_pObj)); }
      set { CkSshTunnelU_putHttpProxyDomainW(m_pObj,value); }
      }

    /// <summary>
    /// The domain name or IP address of an HTTP proxy to be used to establish the connection.
    /// </summary>
    public string HttpProxyHostname
      {
      get { return ckFromUni(CkSshTunnelU_httpProxyHostnameW(m_pObj)); }
      set { CkSshTunnelU_putHttpProxyHostnameW(m_pObj,value); }
      }

    /// <summary>
    /// The password for proxy authentication.
    /// </summary>
    public string HttpProxyPassword
      {
      get { return ckFromUni(CkSshTunnelU_httpProxyPasswordW(m_pObj)); }
      set { CkSshTunnelU_putHttpProxyPasswordW(m_pObj,value); }
      }

    /// <summary>
    /// The port of the HTTP proxy.
    /// </summary>
    public int HttpProxyPort
      {
      get { return CkSshTunnelU_getHttpProxyPortW(m_pObj); }
      set { CkSshTunnelU_putHttpProxyPortW(m_pObj,value); }
      }

    /// <summary>
    /// The username for proxy authentication.
    /// </summary>
    public string HttpProxyUsername
      {
      get { return ckFromUni(CkSshTunnelU_httpProxyUsernameW(m_pObj)); }
      set { CkSshTunnelU_putHttpProxyUsernameW(m_pObj,value); }
      }

    /// <summary>
    /// Milliseconds to wait with no further data being forwarded (in either direction) before an established connection is dropped.
    /// </summary>
    public int IdleTimeoutMs
      {
      get { return CkSshTunnelU_getIdleTimeoutMsW(m_pObj); }
      set { CkSshTunnelU_putIdleTimeoutMsW(m_pObj,value); }
      }

    /// <summary>
    /// If the incoming request is a SOCKS request, this is the expected SOCKS password.
    /// </summary>
    public string InboundSocksPassword
      {
      get { return ckFromUni(CkSshTunnelU_inboundSocksPasswordW(m_pObj)); }
      set { CkSshTunnelU_putInboundSocksPasswordW(m_pObj,value); }
      }

    /// <summary>
    /// If the incoming request is a SOCKS request, this is the expected SOCKS username.
    /// </summary>
    public string InboundSocksUsername
      {
      get { return ckFromUni(CkSshTunnelU_inboundSocksUsernameW(m_pObj)); }
      set { CkSshTunnelU_putInboundSocksUsernameW(m_pObj,value); }
      }

    /// <summary>
    /// Readonly property that indicates whether the tunnel is currently listening for incoming connections.
    /// </summary>
    public bool IsAccepting
      {
      get { return (CkSshTunnelU_getIsAcceptingW(m_pObj)==0)?false:true; }
      }

    /// <summary>
    /// Setting this to true causes the AcceptLog to grow as incoming connections are accepted.
    /// </summary>
    public bool KeepAcceptLog
      {
      get { return (CkSshTunnelU_getKeepAcceptLogW(m_pObj)==0)?false:true; }
      set { CkSshTunnelU_putKeepAcceptLogW(m_pObj,value ? 1 : 0); }
      }

    /// <summary>
    /// If true, the TunnelLog property continues to grow with additional information as the SshTunnel is used.
    /// </summary>
    public bool KeepTunnelLog
      {
      get { return (CkSshTunnelU_getKeepTunnelLogW(m_pObj)==0)?false:true; }
      set { CkSshTunnelU_putKeepTunnelLogW(m_pObj,value ? 1 : 0); }
      }

    /// <summary>
    /// When the LastMethodSuccess property is equal to false, this property may contain HTML that provides more information about the error that occurred.
    /// </summary>
    public string LastErrorHtml
      {
      get { return ckFromUni(CkSshTunnelU_lastErrorHtmlW(m_pObj)); }
      }

    /// <summary>
    /// When the LastMethodSuccess property is equal to false, this property contains text that describes the error.
    /// </summary>
    public string LastErrorText
      {
      get { return ckFromUni(CkSshTunnelU_lastErrorTextW(m_pObj)); }
      }

    /// <summary>
    /// When the LastMethodSuccess property is equal to false, this property may contain an XML document that provides more information about the error that occurred.
    /// </summary>
    public string LastErrorXml
      {
      get { return ckFromUni(CkSshTunnelU_lastErrorXmlW(m_pObj)); }
      }

    /// <summary>
    /// This indicates the success or failure of the last called method.
    /// </summary>
    public bool LastMethodSuccess
      {
      get { return (CkSshTunnelU_getLastMethodSuccessW(m_pObj)==0)?false:true; }
      set { CkSshTunnelU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
      }

    /// <summary>
    /// The local interface (IP address) to listen on when accepting incoming connections.
    /// </summary>
    public string ListenBindIpAddress
      {
      get { return ckFromUni(CkSshTunnelU_listenBindIpAddressW(m_pObj)); }
      set { CkSshTunnelU_putListenBindIpAddressW(m_pObj,value); }
      }

    /// <summary>
    /// If BeginAccepting is called successfully, this property indicates the port that the tunnel is listening at.
    /// </summary>
    public int ListenPort
      {
      get { return CkSshTunnelU_getListenPortW(m_pObj); }
      }

    /// <summary>
    /// The local IP address, in dotted notation, to bind to before making an outbound connection (if set to a non-empty string).
    /// </summary>
    public string OutboundBindIpAddress
      {
      get { return ckFromUni(CkSshTunnelU_outboundBindIpAddressW(m_pObj)); }
      set { CkSshTunnelU_putOutboundBindIpAddressW(m_pObj,value); }
      }

    /// <summary>
    /// If set greater than 0, bind is called with this port number before making an outbound connection.
    /// </summary>
    public int OutboundBindPort
      {
      get { return CkSshTunnelU_getOutboundBindPortW(m_pObj); }
      set { CkSshTunnelU_putOutboundBindPortW(m_pObj,value); }
      }

    /// <summary>
    /// If the hostname that is to be connected to has both an IPv4 and IPv6 address, then setting this property to true causes the IPv6 address to be preferred.
    /// </summary>
    public bool PreferIpv6
      {
      get { return (CkSshTunnelU_getPreferIpv6W(m_pObj)==0)?false:true; }
      set { CkSshTunnelU_putPreferIpv6W(m_pObj,value ? 1 : 0); }
      }

    /// <summary>
    /// Specifies the hostname of a SOCKS server.
    /// </summary>
    public string SocksHostname
      {
      get { return ckFromUni(CkSshTunnelU_socksHostnameW(m_pObj)); }
      set { CkSshTunnelU_putSocksHostnameW(m_pObj,value); }
      }

    /// <summary>
    /// Specifies the password to be used when authenticating with a SOCKS server.
    /// </summary>
    public string SocksPassword
      {
      get { return ckFromUni(CkSshTunnelU_socksPasswordW(m_pObj)); }
      set { CkSshTunnelU_putSocksPasswordW(m_pObj,value); }
      }

    /// <summary>
    /// Specifies the port of a SOCKS server.
    /// </summary>
    public int SocksPort
      {
      get { return CkSshTunnelU_getSocksPortW(m_pObj); }
      set { CkSshTunnelU_putSocksPortW(m_pObj,value); }
      }

    /// <summary>
    /// Specifies the username to be used when authenticating with a SOCKS server.
    /// </summary>
    public string SocksUsername
      {
      get { return ckFromUni(CkSshTunnelU_socksUsernameW(m_pObj)); }
      set { CkSshTunnelU_putSocksUsernameW(m_pObj,value); }
      }

    /// <summary>
    /// Specifies the version of a SOCKS server.
    /// </summary>
    public int SocksVersion
      {
      get { return CkSshTunnelU_getSocksVersionW(m_pObj); }
      set { CkSshTunnelU_putSocksVersionW(m_pObj,value); }
      }

    /// <summary>
    /// The socket receive buffer size.
    /// </summary>
    public int SoRcvBuf
      {
      get { return CkSshTunnelU_getSoRcvBufW(m_pObj); }
      set { CkSshTunnelU_putSoRcvBufW(m_pObj,value); }
      }

    /// <summary>
    /// The socket send buffer size.
    /// </summary>
    public int SoSndBuf
      {
      get { return CkSshTunnelU_getSoSndBufW(m_pObj); }
      set { CkSshTunnelU_putSoSndBufW(m_pObj,value); }
      }

    /// <summary>
    /// If true, disables the Nagle algorithm on the tunnel outbound connection.
    /// </summary>
    public bool TcpNoDelay
      {
      get { return (CkSshTunnelU_getTcpNoDelayW(m_pObj)==0)?false:true; }
      set { CkSshTunnelU_putTcpNoDelayW(m_pObj,value ? 1 : 0); }
      }

    /// <summary>
    /// The tunnel log. Can be examined for debugging purposes.
    /// </summary>
    public string TunnelLog
      {
      get { return ckFromUni(CkSshTunnelU_tunnelLogW(m_pObj)); }
      set { CkSshTunnelU_putTunnelLogW(m_pObj,value); }
      }

    /// <summary>
    /// Specifies a file where the TunnelLog is saved as the tunnel is used.
    /// </summary>
    public string TunnelLogPath
      {
      get { return ckFromUni(CkSshTunnelU_tunnelLogPathW(m_pObj)); }
      set { CkSshTunnelU_putTunnelLogPathW(m_pObj,value); }
      }

    /// <summary>
    /// A comma separated list of uncommon options.
    /// </summary>
    public string UncommonOptions
      {
      get { return ckFromUni(CkSshTunnelU_uncommonOptionsW(m_pObj)); }
      set { CkSshTunnelU_putUncommonOptionsW(m_pObj,value); }
      }

    /// <summary>
    /// When this property is set to true, the tunnel object becomes verbose in the details it appends to the TunnelLog property.
    /// </summary>
    public bool VerboseLogging
      {
      get { return (CkSshTunnelU_getVerboseLoggingW(m_pObj)==0)?false:true; }
      set { CkSshTunnelU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
      }

    /// <summary>
    /// Version of the Chilkat SshTunnel API.
    /// </summary>
    public string Version
      {
      get { return ckFromUni(CkSshTunnelU_versionW(m_pObj)); }
      }

    /// <summary>
    /// Authenticates with the SSH server using public-key authentication. The username and private key are both provided as arguments.
    /// </summary>
    /// <param name="username">The username at the SSH server.</param>
    /// <param name="privateKey">The client's private key.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool AuthenticatePk(string username, SshKey privateKey)
      {
      // A null key is passed to native code as IntPtr.Zero rather than throwing here. The int
      // result maps to bool, with any non-zero value meaning success.
      int retVal = CkSshTunnelU_AuthenticatePkW(m_pObj,username,privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Creates an asynchronous task to call the AuthenticatePk method with the following arguments:
    /// username: The username at the SSH server.
    /// privateKey: The client's private key.
    /// 
    /// </summary>
    /// <param name="username">The username at the SSH server.</param>
    /// <param name="privateKey">The client's private key.</param>
    /// <returns>Returns a Chilkat.Task object for the AuthenticatePk method with the arguments provided, or null on failure.</returns>
    public Task AuthenticatePkAsync(string username, SshKey privateKey)
      {
      // A Zero return means the native side produced no task, and the method then returns null.
      // Otherwise the handle goes to a new Task wrapper.
      IntPtr retObj = CkSshTunnelU_AuthenticatePkAsyncW(m_pObj,username,privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
      if (retObj == System.IntPtr.Zero) { return null; }

      // The task has only been created here. Its completion is reported through the Task object
      // and the TaskIdCompleted callback.
      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Authenticates with the SSH server using password authentication. The login and password are provided as arguments to the method.
    /// </summary>
    /// <param name="login">The SSH login.</param>
    /// <param name="password">The SSH password.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool AuthenticatePw(string login, string password)
      {
      // Strings are marshalled as UTF-16 LPWStr for the duration of the call.
      int retVal = CkSshTunnelU_AuthenticatePwW(m_pObj,login,password);
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Creates an asynchronous task to call the AuthenticatePw method with the following arguments:
    /// login: The SSH login.
    /// password: The SSH password.
    /// 
    /// </summary>
    /// <param name="login">The SSH login.</param>
    /// <param name="password">The SSH password.</param>
    /// <returns>Returns a Chilkat.Task object for the AuthenticatePw method with the arguments provided, or null on failure.</returns>
    public Task AuthenticatePwAsync(string login, string password)
      {
      IntPtr retObj = CkSshTunnelU_AuthenticatePwAsyncW(m_pObj,login,password);
      if (retObj == System.IntPtr.Zero) { return null; }

      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Authenticates with the SSH server using a password and a private key.
    /// </summary>
    /// <param name="username">The username at the SSH server.</param>
    /// <param name="password">The SSH password.</param>
    /// <param name="privateKey">The client's private key.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool AuthenticatePwPk(string username, string password, SshKey privateKey)
      {
      // Each reference-type argument that is null becomes IntPtr.Zero independently, so any
      // combination of nulls reaches native code.
      int retVal = CkSshTunnelU_AuthenticatePwPkW(m_pObj,username,password,privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Creates an asynchronous task to call the AuthenticatePwPk method with the following arguments:
    /// username: The username at the SSH server.
    /// password: The SSH password.
    /// privateKey: The client's private key.
    /// 
    /// </summary>
    /// <param name="username">The username at the SSH server.</param>
    /// <param name="password">The SSH password.</param>
    /// <param name="privateKey">The client's private key.</param>
    /// <returns>Returns a Chilkat.Task object for the AuthenticatePwPk method with the arguments provided, or null on failure.</returns>
    public Task AuthenticatePwPkAsync(string username, string password, SshKey privateKey)
      {
      IntPtr retObj = CkSshTunnelU_AuthenticatePwPkAsyncW(m_pObj,username,password,privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
      if (retObj == System.IntPtr.Zero) { return null; }

      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Authenticates with the SSH server using password authentication, with the login and password passed as secure strings.
    /// </summary>
    /// <param name="login">The SSH login.</param>
    /// <param name="password">The SSH password.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool AuthenticateSecPw(SecureString login, SecureString password)
      {
      // SecureString arguments are passed by their native handles from getImpl. A null login or
      // password becomes IntPtr.Zero.
      int retVal = CkSshTunnelU_AuthenticateSecPwW(m_pObj,login == null ? System.IntPtr.Zero : login.getImpl(),password == null ? System.IntPtr.Zero : password.getImpl());
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Creates an asynchronous task to call the AuthenticateSecPw method with the following arguments:
    /// login: The SSH login.
    /// password: The SSH password.
    /// 
    /// </summary>
    /// <param name="login">The SSH login.</param>
    /// <param name="password">The SSH password.</param>
    /// <returns>Returns a Chilkat.Task object for the AuthenticateSecPw method with the arguments provided, or null on failure.</returns>
    public Task AuthenticateSecPwAsync(SecureString login, SecureString password)
      {
      IntPtr retObj = CkSshTunnelU_AuthenticateSecPwAsyncW(m_pObj,login == null ? System.IntPtr.Zero : login.getImpl(),password == null ? System.IntPtr.Zero : password.getImpl());
      if (retObj == System.IntPtr.Zero) { return null; }

      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Authenticates with the SSH server using a password and a private key, with the username and password passed as secure strings.
    /// </summary>
    /// <param name="username">The username at the SSH server.</param>
    /// <param name="password">The SSH password.</param>
    /// <param name="privateKey">The client's private key.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool AuthenticateSecPwPk(SecureString username, SecureString password, SshKey privateKey)
      {
      // All three object arguments are converted with the same null-to-Zero rule before the single
      // native call.
      int retVal = CkSshTunnelU_AuthenticateSecPwPkW(m_pObj,username == null ? System.IntPtr.Zero : username.getImpl(),password == null ? System.IntPtr.Zero : password.getImpl(),privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Creates an asynchronous task to call the AuthenticateSecPwPk method with the following arguments:
    /// username: The username at the SSH server.
    /// password: The SSH password.
    /// privateKey: The client's private key.
    /// 
    /// </summary>
    /// <param name="username">The username at the SSH server.</param>
    /// <param name="password">The SSH password.</param>
    /// <param name="privateKey">The client's private key.</param>
    /// <returns>Returns a Chilkat.Task object for the AuthenticateSecPwPk method with the arguments provided, or null on failure.</returns>
    public Task AuthenticateSecPwPkAsync(SecureString username, SecureString password, SshKey privateKey)
      {
      IntPtr retObj = CkSshTunnelU_AuthenticateSecPwPkAsyncW(m_pObj,username == null ? System.IntPtr.Zero : username.getImpl(),password == null ? System.IntPtr.Zero : password.getImpl(),privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
      if (retObj == System.IntPtr.Zero) { return null; }

      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Begins listening on a local listenPort for incoming connections to be accepted. Incoming connections are forwarded over the established SSH tunneled connection.
    /// </summary>
    /// <param name="listenPort">The local port to listen on.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool BeginAccepting(int listenPort)
      {
      // listenPort is forwarded unchanged. The ListenPort property reports the port actually in
      // use after a successful call.
      int retVal = CkSshTunnelU_BeginAcceptingW(m_pObj,listenPort);
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Creates an asynchronous task to call the BeginAccepting method with the following arguments:
    /// listenPort: The local port to listen on.
    /// 
    /// </summary>
    /// <param name="listenPort">The local port to listen on.</param>
    /// <returns>Returns a Chilkat.Task object for the BeginAccepting method with the arguments provided, or null on failure.</returns>
    public Task BeginAcceptingAsync(int listenPort)
      {
      // Asynchronous variant. The same Zero-to-null rule applies as in the other Async methods.
      IntPtr retObj = CkSshTunnelU_BeginAcceptingAsyncW(m_pObj,listenPort);
      if (retObj == System.IntPtr.Zero) { return null; }

      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Causes any current port-forwarding to close.
    /// </summary>
    /// <param name="waitForThreads">Indicates if the method should wait for all threads to finish before returning.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool CloseTunnel(bool waitForThreads)
      {
    // The native API takes int flags, so the bool is narrowed to 1 or 0 here; true becomes 1 and
    // false becomes 0.
    int waitForThreads_cs_N = 0;
    if (waitForThreads == true) { waitForThreads_cs_N = 1; }

      // The flag tells native code whether to block until worker threads finish. With 0 the call
      // may return while forwarding threads are still shutting down.
      int retVal = CkSshTunnelU_CloseTunnelW(m_pObj,waitForThreads_cs_N);
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Connects to the SSH server.
    /// </summary>
    /// <param name="hostname">The hostname or IP address of the SSH server.</param>
    /// <param name="port">The port to connect to.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool Connect(string hostname, int port)
      {
      // The hostname is marshalled as UTF-16 and the port is passed unchanged. Success is any
      // non-zero native result.
      int retVal = CkSshTunnelU_ConnectW(m_pObj,hostname,port);
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Creates an asynchronous task to call the Connect method with the following arguments:
    /// hostname: The hostname or IP address of the SSH server.
    /// port: The port to connect to.
    /// 
    /// </summary>
    /// <param name="hostname">The hostname or IP address of the SSH server.</param>
    /// <param name="port">The port to connect to.</param>
    /// <returns>Returns a Chilkat.Task object for the Connect method with the arguments provided, or null on failure.</returns>
    public Task ConnectAsync(string hostname, int port)
      {
      IntPtr retObj = CkSshTunnelU_ConnectAsyncW(m_pObj,hostname,port);
      if (retObj == System.IntPtr.Zero) { return null; }

      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Connects through an existing SSH connection object, which is used for the tunneled connections.
    /// </summary>
    /// <param name="ssh">The established SSH connection.</param>
    /// <param name="hostname">The hostname or IP address of the host to connect to.</param>
    /// <param name="port">The port to connect to.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool ConnectThroughSsh(Ssh ssh, string hostname, int port)
      {
      // A null ssh argument is passed as IntPtr.Zero. The Ssh object's native handle is shared,
      // not transferred.
      int retVal = CkSshTunnelU_ConnectThroughSshW(m_pObj,ssh == null ? System.IntPtr.Zero : ssh.getImpl(),hostname,port);
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Creates an asynchronous task to call the ConnectThroughSsh method with the following arguments:
    /// ssh: The established SSH connection.
    /// hostname: The hostname or IP address of the host to connect to.
    /// port: The port to connect to.
    /// 
    /// </summary>
    /// <param name="ssh">The established SSH connection.</param>
    /// <param name="hostname">The hostname or IP address of the host to connect to.</param>
    /// <param name="port">The port to connect to.</param>
    /// <returns>Returns a Chilkat.Task object for the ConnectThroughSsh method with the arguments provided, or null on failure.</returns>
    public Task ConnectThroughSshAsync(Ssh ssh, string hostname, int port)
      {
      // The Ssh object is referenced by handle when the task is created, not when it runs.
      IntPtr retObj = CkSshTunnelU_ConnectThroughSshAsyncW(m_pObj,ssh == null ? System.IntPtr.Zero : ssh.getImpl(),hostname,port);
      if (retObj == System.IntPtr.Zero) { return null; }

      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Continues a previously started keyboard-interactive authentication sequence.
    /// </summary>
    /// <param name="response">The response to the previous prompt (if any).</param>
    /// <returns>Returns the next instructions/prompt (if any).</returns>
    public string ContinueKeyboardAuth(string response)
      {
      // Returns the native string converted by ckFromUni. This is the next prompt in the
      // keyboard-interactive sequence, so the call order is StartKeyboardAuth first, then repeated
      // ContinueKeyboardAuth calls.
      IntPtr retObj = CkSshTunnelU_continueKeyboardAuthW(m_pObj,response);
      return ckFromUni(retObj);
      }

    /// <summary>
    /// Creates an asynchronous task to call the ContinueKeyboardAuth method with the following arguments:
    /// response: The response to the previous prompt (if any).
    /// 
    /// </summary>
    /// <param name="response">The response to the previous prompt (if any).</param>
    /// <returns>Returns a Chilkat.Task object for the ContinueKeyboardAuth method with the arguments provided, or null on failure.</returns>
    public Task ContinueKeyboardAuthAsync(string response)
      {
      // Asynchronous continuation. It returns null when native code creates no task.
      IntPtr retObj = CkSshTunnelU_ContinueKeyboardAuthAsyncW(m_pObj,response);
      if (retObj == System.IntPtr.Zero) { return null; }

      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Disconnects all actively connected clients.
    /// </summary>
    /// <param name="waitForThreads">Indicates if the method should wait for all threads to finish before returning.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool DisconnectAllClients(bool waitForThreads)
      {
    // Bool to int conversion, as in CloseTunnel.
    int waitForThreads_cs_N = 0;
    if (waitForThreads == true) { waitForThreads_cs_N = 1; }

      int retVal = CkSshTunnelU_DisconnectAllClientsW(m_pObj,waitForThreads_cs_N);
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Returns a string indicating the current state.
    /// </summary>
    /// <returns>Returns the current state as a string.</returns>
    public string GetCurrentState()
      {
      // The state text comes back as a native UTF-16 string converted by ckFromUni.
      IntPtr retObj = CkSshTunnelU_getCurrentStateW(m_pObj);
      return ckFromUni(retObj);
      }

    /// <summary>
    /// Checks if the SshTunnel is connected to the SSH server.
    /// </summary>
    /// <returns>Returns true if connected, otherwise false.</returns>
    public bool IsSshConnected()
      {
      // The connection state is reported as int, and any non-zero value means connected.
      int retVal = CkSshTunnelU_IsSshConnectedW(m_pObj);
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Loads the caller of the task's async method.
    /// </summary>
    /// <param name="task"></param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool LoadTaskCaller(Task task)
      {
      // A null task is passed as IntPtr.Zero. The task's own handle is shared for the duration of
      // the call.
      int retVal = CkSshTunnelU_LoadTaskCallerW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl());
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Save the last error information to a file.
    /// </summary>
    /// <param name="path">Full path to the file including the filename.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool SaveLastError(string path)
      {
      // The path is marshalled as UTF-16. The result reports whether the native save succeeded.
      int retVal = CkSshTunnelU_SaveLastErrorW(m_pObj,path);
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Initiates keyboard-interactive authentication with an SSH server.
    /// </summary>
    /// <param name="login">The SSH login (i.e. username).</param>
    /// <returns>Returns the next instructions/prompt (if any).</returns>
    public string StartKeyboardAuth(string login)
      {
      // Starts the keyboard-interactive sequence. The returned string holds the server's first
      // instructions or prompt.
      IntPtr retObj = CkSshTunnelU_startKeyboardAuthW(m_pObj,login);
      return ckFromUni(retObj);
      }

    /// <summary>
    /// Creates an asynchronous task to call the StartKeyboardAuth method with the following arguments:
    /// login: The SSH login (i.e. username).
    /// 
    /// </summary>
    /// <param name="login">The SSH login (i.e. username).</param>
    /// <returns>Returns a Chilkat.Task object for the StartKeyboardAuth method with the arguments provided, or null on failure.</returns>
    public Task StartKeyboardAuthAsync(string login)
      {
      // Asynchronous start. A Zero handle yields null.
      IntPtr retObj = CkSshTunnelU_StartKeyboardAuthAsyncW(m_pObj,login);
      if (retObj == System.IntPtr.Zero) { return null; }

      Task obj = new Task(retObj);
      return obj;
      }

    /// <summary>
    /// Causes the port-forwarding to stop accepting connections.
    /// </summary>
    /// <param name="waitForThread">Indicates if the method should wait for the listening thread to finish before returning.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool StopAccepting(bool waitForThread)
      {
    // waitForThread selects whether the call blocks until the listening thread exits. It is sent
    // as 1 or 0.
    int waitForThread_cs_N = 0;
    if (waitForThread == true) { waitForThread_cs_N = 1; }

      int retVal = CkSshTunnelU_StopAcceptingW(m_pObj,waitForThread_cs_N);
      if (retVal == 0) { return false; } else { return true; }
      }

    /// <summary>
    /// Unlocks the component.
    /// </summary>
    /// <param name="unlockCode">The unlock code.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    public bool UnlockComponent(string unlockCode)
      {
      // The unlock code is passed through as a UTF-16 string, and the int result maps to bool.
      int retVal = CkSshTunnelU_UnlockComponentW(m_pObj,unlockCode);
      if (retVal == 0) { return false; } else { return true; }
      }
    /// <exclude/>
      public delegate void TaskIdCompleted(int taskId);

    /// <exclude/>
      public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

    /// <exclude/>
      public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

    }
}
