/*
 * Wraps one native object behind a managed class. A constructor obtains the native handle and
 * stores it in m_pObj, and the properties and methods below pass that handle to the CkFtp2U_
 * exports declared at the top. On the way back they turn ints into bools, native string pointers
 * into managed strings through ckFromUni, and object pointers into wrapper instances. The ...Async
 * variants return a Task built from the pointer they get back, or null when that pointer is zero.
 * Callback delegates go to native code as function pointers and are also kept in fields.
 * disposeUnmanaged, which the finalizer reaches, releases the native object once and zeroes the
 * handle, so every call has to happen before disposal.
 */
namespace Chilkat
{
    /// <summary>
    /// Holds no managed copy of any setting: every property read or write goes straight to the
    /// native object through m_pObj. So a value written through a setter and read back through the
    /// getter is whatever the native side returns, not necessarily the value that was written.
    /// </summary>
    public class Ftp2 : CkObject
    {
		/// <summary>
		/// The native handle. Both constructors set it, disposeUnmanaged resets it to IntPtr.Zero,
		/// and getImpl exposes it. Every extern call receives it as pObj, so after disposal those
		/// calls receive IntPtr.Zero instead of the former address.
		/// </summary>
		private System.IntPtr m_pObj;

		/// <summary>
		/// Every import names its export explicitly and uses CharSet.Unicode, so each managed
		/// string parameter is marshalled as a null-terminated UTF-16 string. A wrong EntryPoint
		/// spelling is only detected when that member is first called, through an
		/// EntryPointNotFoundException.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_Create2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_Create2W(int bCallbackOwned);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setupReturnedObjCb", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setupReturnedObjCb(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DisposeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_DisposeW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAbortCurrentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAbortCurrentW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAbortCurrentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAbortCurrentW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_accountW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_accountW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAccountW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAccountW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getActivePortRangeEndW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getActivePortRangeEndW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putActivePortRangeEndW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putActivePortRangeEndW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getActivePortRangeStartW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getActivePortRangeStartW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putActivePortRangeStartW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putActivePortRangeStartW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAllocateSizeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern uint CkFtp2U_getAllocateSizeW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAllocateSizeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAllocateSizeW(System.IntPtr pObj, uint newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAllowMlsdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAllowMlsdW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAllowMlsdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAllowMlsdW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAsyncBytesReceivedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern uint CkFtp2U_getAsyncBytesReceivedW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAsyncBytesReceived64W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern long CkFtp2U_getAsyncBytesReceived64W(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAsyncBytesSentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern uint CkFtp2U_getAsyncBytesSentW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAsyncBytesSent64W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern long CkFtp2U_getAsyncBytesSent64W(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAuthSslW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAuthSslW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAuthSslW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAuthSslW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAuthTlsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAuthTlsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAuthTlsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAuthTlsW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAutoFeatW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAutoFeatW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAutoFeatW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAutoFeatW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAutoFixW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAutoFixW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAutoFixW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAutoFixW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAutoGetSizeForProgressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAutoGetSizeForProgressW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAutoGetSizeForProgressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAutoGetSizeForProgressW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAutoOptsUtf8W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAutoOptsUtf8W(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAutoOptsUtf8W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAutoOptsUtf8W(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAutoSetUseEpsvW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAutoSetUseEpsvW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAutoSetUseEpsvW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAutoSetUseEpsvW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAutoSystW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAutoSystW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAutoSystW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAutoSystW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getAutoXcrcW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getAutoXcrcW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putAutoXcrcW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putAutoXcrcW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getBandwidthThrottleDownW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getBandwidthThrottleDownW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putBandwidthThrottleDownW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putBandwidthThrottleDownW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getBandwidthThrottleUpW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getBandwidthThrottleUpW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putBandwidthThrottleUpW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putBandwidthThrottleUpW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_clientIpAddressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_clientIpAddressW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putClientIpAddressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putClientIpAddressW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_commandCharsetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_commandCharsetW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putCommandCharsetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putCommandCharsetW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getConnectFailReasonW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getConnectFailReasonW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getConnectTimeoutW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getConnectTimeoutW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putConnectTimeoutW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putConnectTimeoutW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getConnectVerifiedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getConnectVerifiedW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getCrlfModeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getCrlfModeW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putCrlfModeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putCrlfModeW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_dataProtectionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_dataProtectionW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putDataProtectionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putDataProtectionW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_debugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_debugLogFilePathW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putDebugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putDebugLogFilePathW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_dirListingCharsetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_dirListingCharsetW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putDirListingCharsetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putDirListingCharsetW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getDownloadTransferRateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getDownloadTransferRateW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_forcePortIpAddressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_forcePortIpAddressW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putForcePortIpAddressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putForcePortIpAddressW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_greetingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_greetingW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getHasModeZW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getHasModeZW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getHeartbeatMsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getHeartbeatMsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putHeartbeatMsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putHeartbeatMsW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_hostnameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_hostnameW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putHostnameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putHostnameW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_httpProxyAuthMethodW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_httpProxyAuthMethodW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putHttpProxyAuthMethodW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putHttpProxyAuthMethodW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_httpProxyDomainW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_httpProxyDomainW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putHttpProxyDomainW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putHttpProxyDomainW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_httpProxyHostnameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_httpProxyHostnameW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putHttpProxyHostnameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putHttpProxyHostnameW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_httpProxyPasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_httpProxyPasswordW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putHttpProxyPasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putHttpProxyPasswordW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getHttpProxyPortW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getHttpProxyPortW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putHttpProxyPortW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putHttpProxyPortW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_httpProxyUsernameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_httpProxyUsernameW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putHttpProxyUsernameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putHttpProxyUsernameW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getIdleTimeoutMsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getIdleTimeoutMsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putIdleTimeoutMsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putIdleTimeoutMsW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getIsConnectedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getIsConnectedW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getKeepSessionLogW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getKeepSessionLogW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putKeepSessionLogW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putKeepSessionLogW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getLargeFileMeasuresW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getLargeFileMeasuresW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putLargeFileMeasuresW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putLargeFileMeasuresW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_lastErrorHtmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_lastErrorHtmlW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_lastErrorTextW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_lastErrorTextW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_lastErrorXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_lastErrorXmlW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getLastMethodSuccessW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_lastReplyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_lastReplyW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_listPatternW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_listPatternW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putListPatternW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putListPatternW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getLoginVerifiedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getLoginVerifiedW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getNumFilesAndDirsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getNumFilesAndDirsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getPartialTransferW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getPartialTransferW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getPassiveW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getPassiveW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putPassiveW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putPassiveW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getPassiveUseHostAddrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getPassiveUseHostAddrW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putPassiveUseHostAddrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putPassiveUseHostAddrW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_passwordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_passwordW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putPasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putPasswordW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getPercentDoneScaleW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getPercentDoneScaleW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putPercentDoneScaleW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putPercentDoneScaleW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getPortW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getPortW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putPortW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putPortW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getPreferIpv6W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getPreferIpv6W(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putPreferIpv6W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putPreferIpv6W(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getPreferNlstW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getPreferNlstW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putPreferNlstW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putPreferNlstW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getProgressMonSizeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getProgressMonSizeW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putProgressMonSizeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putProgressMonSizeW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getProgressMonSize64W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern long CkFtp2U_getProgressMonSize64W(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putProgressMonSize64W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putProgressMonSize64W(System.IntPtr pObj, long newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_proxyHostnameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_proxyHostnameW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putProxyHostnameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putProxyHostnameW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getProxyMethodW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getProxyMethodW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putProxyMethodW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putProxyMethodW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_proxyPasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_proxyPasswordW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putProxyPasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putProxyPasswordW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getProxyPortW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getProxyPortW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putProxyPortW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putProxyPortW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_proxyUsernameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_proxyUsernameW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putProxyUsernameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putProxyUsernameW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getReadTimeoutW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getReadTimeoutW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putReadTimeoutW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putReadTimeoutW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getRequireSslCertVerifyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getRequireSslCertVerifyW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putRequireSslCertVerifyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putRequireSslCertVerifyW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getRestartNextW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getRestartNextW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putRestartNextW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putRestartNextW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_sessionLogW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_sessionLogW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_socksHostnameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_socksHostnameW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSocksHostnameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSocksHostnameW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_socksPasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_socksPasswordW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSocksPasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSocksPasswordW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getSocksPortW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getSocksPortW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSocksPortW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSocksPortW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_socksUsernameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_socksUsernameW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSocksUsernameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSocksUsernameW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getSocksVersionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getSocksVersionW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSocksVersionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSocksVersionW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getSoRcvBufW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getSoRcvBufW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSoRcvBufW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSoRcvBufW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getSoSndBufW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getSoSndBufW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSoSndBufW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSoSndBufW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getSslW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getSslW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSslW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSslW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_sslAllowedCiphersW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_sslAllowedCiphersW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSslAllowedCiphersW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSslAllowedCiphersW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_sslProtocolW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_sslProtocolW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSslProtocolW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSslProtocolW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getSslServerCertVerifiedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getSslServerCertVerifiedW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getSyncCreateAllLocalDirsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getSyncCreateAllLocalDirsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSyncCreateAllLocalDirsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSyncCreateAllLocalDirsW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_syncedFilesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_syncedFilesW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSyncedFilesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSyncedFilesW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_syncMustMatchW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_syncMustMatchW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSyncMustMatchW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSyncMustMatchW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_syncMustMatchDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_syncMustMatchDirW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSyncMustMatchDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSyncMustMatchDirW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_syncMustNotMatchW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_syncMustNotMatchW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSyncMustNotMatchW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSyncMustNotMatchW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_syncMustNotMatchDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_syncMustNotMatchDirW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putSyncMustNotMatchDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putSyncMustNotMatchDirW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_syncPreviewW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_syncPreviewW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_tlsCipherSuiteW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_tlsCipherSuiteW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_tlsPinSetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_tlsPinSetW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putTlsPinSetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putTlsPinSetW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_tlsVersionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_tlsVersionW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_uncommonOptionsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_uncommonOptionsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putUncommonOptionsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putUncommonOptionsW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getUploadTransferRateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getUploadTransferRateW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getUseEpsvW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getUseEpsvW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putUseEpsvW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putUseEpsvW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_usernameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_usernameW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putUsernameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putUsernameW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_getVerboseLoggingW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_putVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_putVerboseLoggingW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_versionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_versionW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_AppendFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_AppendFileW(System.IntPtr pObj, string localFilePath, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_AppendFileAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_AppendFileAsyncW(System.IntPtr pObj, string localFilePath, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_AppendFileFromBinaryDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_AppendFileFromBinaryDataW(System.IntPtr pObj, string remoteFilename, System.IntPtr content);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_AppendFileFromBinaryDataAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_AppendFileFromBinaryDataAsyncW(System.IntPtr pObj, string remoteFilename, System.IntPtr content);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_AppendFileFromTextDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_AppendFileFromTextDataW(System.IntPtr pObj, string remoteFilename, string textData, string charset);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_AppendFileFromTextDataAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_AppendFileFromTextDataAsyncW(System.IntPtr pObj, string remoteFilename, string textData, string charset);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ChangeRemoteDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_ChangeRemoteDirW(System.IntPtr pObj, string remoteDirPath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ChangeRemoteDirAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_ChangeRemoteDirAsyncW(System.IntPtr pObj, string remoteDirPath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_CheckConnectionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_CheckConnectionW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_CheckConnectionAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_CheckConnectionAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ClearControlChannelW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_ClearControlChannelW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ClearControlChannelAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_ClearControlChannelAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ClearDirCacheW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_ClearDirCacheW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ClearSessionLogW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_ClearSessionLogW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ConnectW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_ConnectW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ConnectAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_ConnectAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ConnectOnlyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_ConnectOnlyW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ConnectOnlyAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_ConnectOnlyAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ConvertToTlsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_ConvertToTlsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_ConvertToTlsAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_ConvertToTlsAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_createPlanW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_createPlanW(System.IntPtr pObj, string localDir);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_CreatePlanAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_CreatePlanAsyncW(System.IntPtr pObj, string localDir);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_CreateRemoteDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_CreateRemoteDirW(System.IntPtr pObj, string remoteDirPath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_CreateRemoteDirAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_CreateRemoteDirAsyncW(System.IntPtr pObj, string remoteDirPath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DeleteMatchingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_DeleteMatchingW(System.IntPtr pObj, string remotePattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DeleteMatchingAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_DeleteMatchingAsyncW(System.IntPtr pObj, string remotePattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DeleteRemoteFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_DeleteRemoteFileW(System.IntPtr pObj, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DeleteRemoteFileAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_DeleteRemoteFileAsyncW(System.IntPtr pObj, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DeleteTreeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_DeleteTreeW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DeleteTreeAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_DeleteTreeAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DetermineProxyMethodW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_DetermineProxyMethodW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DetermineProxyMethodAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_DetermineProxyMethodAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_determineSettingsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_determineSettingsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DetermineSettingsAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_DetermineSettingsAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_dirTreeXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_dirTreeXmlW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DirTreeXmlAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_DirTreeXmlAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DisconnectW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_DisconnectW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DisconnectAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_DisconnectAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DownloadTreeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_DownloadTreeW(System.IntPtr pObj, string localRoot);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_DownloadTreeAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_DownloadTreeAsyncW(System.IntPtr pObj, string localRoot);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_featW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_featW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_FeatAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_FeatAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetCreateDtW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetCreateDtW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetCreateDtAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetCreateDtAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetCreateDtByNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetCreateDtByNameW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetCreateDtByNameAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetCreateDtByNameAsyncW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getCreateTimeByNameStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getCreateTimeByNameStrW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetCreateTimeByNameStrAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetCreateTimeByNameStrAsyncW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getCreateTimeStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getCreateTimeStrW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetCreateTimeStrAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetCreateTimeStrAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getCurrentRemoteDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getCurrentRemoteDirW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetCurrentRemoteDirAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetCurrentRemoteDirAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetDirCountW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetDirCountW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetDirCountAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetDirCountAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetFileW(System.IntPtr pObj, string remoteFilePath, string localFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetFileAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetFileAsyncW(System.IntPtr pObj, string remoteFilePath, string localFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetFileBdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetFileBdW(System.IntPtr pObj, string remoteFilePath, System.IntPtr binData);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetFileBdAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetFileBdAsyncW(System.IntPtr pObj, string remoteFilePath, System.IntPtr binData);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getFilenameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getFilenameW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetFilenameAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetFilenameAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetFileSbW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetFileSbW(System.IntPtr pObj, string remoteFilePath, string charset, System.IntPtr sb);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetFileSbAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetFileSbAsyncW(System.IntPtr pObj, string remoteFilePath, string charset, System.IntPtr sb);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetFileToStreamW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetFileToStreamW(System.IntPtr pObj, string remoteFilePath, System.IntPtr toStream);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetFileToStreamAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetFileToStreamAsyncW(System.IntPtr pObj, string remoteFilePath, System.IntPtr toStream);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getGroupW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getGroupW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetGroupAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetGroupAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetIsDirectoryW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetIsDirectoryW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetIsDirectoryAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetIsDirectoryAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetIsSymbolicLinkW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetIsSymbolicLinkW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetIsSymbolicLinkAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetIsSymbolicLinkAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetLastModDtW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetLastModDtW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetLastModDtAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetLastModDtAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetLastModDtByNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetLastModDtByNameW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetLastModDtByNameAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetLastModDtByNameAsyncW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getLastModifiedTimeByNameStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getLastModifiedTimeByNameStrW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetLastModifiedTimeByNameStrAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetLastModifiedTimeByNameStrAsyncW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getLastModifiedTimeStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getLastModifiedTimeStrW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetLastModifiedTimeStrAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetLastModifiedTimeStrAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getOwnerW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getOwnerW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetOwnerAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetOwnerAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getPermissionsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getPermissionsW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetPermissionsAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetPermissionsAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getPermTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getPermTypeW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetPermTypeAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetPermTypeAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetRemoteFileBinaryDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetRemoteFileBinaryDataW(System.IntPtr pObj, string remoteFilename, System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetRemoteFileBinaryDataAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetRemoteFileBinaryDataAsyncW(System.IntPtr pObj, string remoteFilename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getRemoteFileTextCW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getRemoteFileTextCW(System.IntPtr pObj, string remoteFilename, string charset);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetRemoteFileTextCAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetRemoteFileTextCAsyncW(System.IntPtr pObj, string remoteFilename, string charset);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getRemoteFileTextDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getRemoteFileTextDataW(System.IntPtr pObj, string remoteFilename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetRemoteFileTextDataAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetRemoteFileTextDataAsyncW(System.IntPtr pObj, string remoteFilename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetSizeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetSizeW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetSizeAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetSizeAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetSize64W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern long CkFtp2U_GetSize64W(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetSizeByNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_GetSizeByNameW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetSizeByNameAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetSizeByNameAsyncW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetSizeByName64W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern long CkFtp2U_GetSizeByName64W(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getSizeStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getSizeStrW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetSizeStrAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetSizeStrAsyncW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getSizeStrByNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getSizeStrByNameW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetSizeStrByNameAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetSizeStrByNameAsyncW(System.IntPtr pObj, string filename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetSslServerCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetSslServerCertW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getTextDirListingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getTextDirListingW(System.IntPtr pObj, string pattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetTextDirListingAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetTextDirListingAsyncW(System.IntPtr pObj, string pattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_getXmlDirListingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_getXmlDirListingW(System.IntPtr pObj, string pattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_GetXmlDirListingAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_GetXmlDirListingAsyncW(System.IntPtr pObj, string pattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_IsUnlockedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_IsUnlockedW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_LargeFileUploadW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_LargeFileUploadW(System.IntPtr pObj, string localPath, string remotePath, int chunkSize);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_LargeFileUploadAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_LargeFileUploadAsyncW(System.IntPtr pObj, string localPath, string remotePath, int chunkSize);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_LoadTaskCallerW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_LoadTaskCallerW(System.IntPtr pObj, System.IntPtr task);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_LoginAfterConnectOnlyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_LoginAfterConnectOnlyW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_LoginAfterConnectOnlyAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_LoginAfterConnectOnlyAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_MGetFilesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_MGetFilesW(System.IntPtr pObj, string remotePattern, string localDir);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_MGetFilesAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_MGetFilesAsyncW(System.IntPtr pObj, string remotePattern, string localDir);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_MPutFilesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_MPutFilesW(System.IntPtr pObj, string pattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_MPutFilesAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_MPutFilesAsyncW(System.IntPtr pObj, string pattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_nlstXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_nlstXmlW(System.IntPtr pObj, string remoteDirPattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_NlstXmlAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_NlstXmlAsyncW(System.IntPtr pObj, string remoteDirPattern);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_NoopW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_NoopW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_NoopAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_NoopAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_PutFileW(System.IntPtr pObj, string localFilePath, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_PutFileAsyncW(System.IntPtr pObj, string localFilePath, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileBdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_PutFileBdW(System.IntPtr pObj, System.IntPtr binData, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileBdAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_PutFileBdAsyncW(System.IntPtr pObj, System.IntPtr binData, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileFromBinaryDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_PutFileFromBinaryDataW(System.IntPtr pObj, string remoteFilename, System.IntPtr content);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileFromBinaryDataAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_PutFileFromBinaryDataAsyncW(System.IntPtr pObj, string remoteFilename, System.IntPtr content);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileFromTextDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_PutFileFromTextDataW(System.IntPtr pObj, string remoteFilename, string textData, string charset);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileFromTextDataAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_PutFileFromTextDataAsyncW(System.IntPtr pObj, string remoteFilename, string textData, string charset);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileSbW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_PutFileSbW(System.IntPtr pObj, System.IntPtr sb, string charset, int includeBom, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutFileSbAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_PutFileSbAsyncW(System.IntPtr pObj, System.IntPtr sb, string charset, int includeBom, string remoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutPlanW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_PutPlanW(System.IntPtr pObj, string plan, string alreadyDoneFilename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutPlanAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_PutPlanAsyncW(System.IntPtr pObj, string plan, string alreadyDoneFilename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutTreeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_PutTreeW(System.IntPtr pObj, string localDir);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_PutTreeAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_PutTreeAsyncW(System.IntPtr pObj, string localDir);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_QuoteW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_QuoteW(System.IntPtr pObj, string cmd);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_QuoteAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_QuoteAsyncW(System.IntPtr pObj, string cmd);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_RemoveRemoteDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_RemoveRemoteDirW(System.IntPtr pObj, string remoteDirPath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_RemoveRemoteDirAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_RemoveRemoteDirAsyncW(System.IntPtr pObj, string remoteDirPath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_RenameRemoteFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_RenameRemoteFileW(System.IntPtr pObj, string existingRemoteFilePath, string newRemoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_RenameRemoteFileAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_RenameRemoteFileAsyncW(System.IntPtr pObj, string existingRemoteFilePath, string newRemoteFilePath);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SaveLastErrorW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SaveLastErrorW(System.IntPtr pObj, string path);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_sendCommandW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_sendCommandW(System.IntPtr pObj, string cmd);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SendCommandAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SendCommandAsyncW(System.IntPtr pObj, string cmd);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetModeZW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetModeZW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetModeZAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SetModeZAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetOldestDateStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_SetOldestDateStrW(System.IntPtr pObj, string oldestDateTimeStr);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetOptionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetOptionW(System.IntPtr pObj, string option);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetPasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetPasswordW(System.IntPtr pObj, System.IntPtr password);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetRemoteFileDateTimeStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetRemoteFileDateTimeStrW(System.IntPtr pObj, string dateTimeStr, string remoteFilename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetRemoteFileDateTimeStrAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SetRemoteFileDateTimeStrAsyncW(System.IntPtr pObj, string dateTimeStr, string remoteFilename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetRemoteFileDtW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetRemoteFileDtW(System.IntPtr pObj, System.IntPtr dt, string remoteFilename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetRemoteFileDtAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SetRemoteFileDtAsyncW(System.IntPtr pObj, System.IntPtr dt, string remoteFilename);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetSecurePasswordW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetSecurePasswordW(System.IntPtr pObj, System.IntPtr password);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetSslCertRequirementW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_SetSslCertRequirementW(System.IntPtr pObj, string reqName, string reqValue);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetSslClientCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetSslClientCertW(System.IntPtr pObj, System.IntPtr cert);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetSslClientCertPemW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetSslClientCertPemW(System.IntPtr pObj, string pemDataOrFilename, string pemPassword);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetSslClientCertPfxW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetSslClientCertPfxW(System.IntPtr pObj, string pfxFilename, string pfxPassword);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetTypeAsciiW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetTypeAsciiW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetTypeAsciiAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SetTypeAsciiAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetTypeBinaryW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SetTypeBinaryW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SetTypeBinaryAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SetTypeBinaryAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SiteW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SiteW(System.IntPtr pObj, string siteCommand);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SiteAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SiteAsyncW(System.IntPtr pObj, string siteCommand);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SleepMsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_SleepMsW(System.IntPtr pObj, int millisec);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_statW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_statW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_StatAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_StatAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncDeleteRemoteW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SyncDeleteRemoteW(System.IntPtr pObj, string localRoot);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncDeleteRemoteAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SyncDeleteRemoteAsyncW(System.IntPtr pObj, string localRoot);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncLocalDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SyncLocalDirW(System.IntPtr pObj, string localRoot, int mode);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncLocalDirAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SyncLocalDirAsyncW(System.IntPtr pObj, string localRoot, int mode);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncLocalTreeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SyncLocalTreeW(System.IntPtr pObj, string localRoot, int mode);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncLocalTreeAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SyncLocalTreeAsyncW(System.IntPtr pObj, string localRoot, int mode);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncRemoteTreeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SyncRemoteTreeW(System.IntPtr pObj, string localRoot, int mode);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncRemoteTreeAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SyncRemoteTreeAsyncW(System.IntPtr pObj, string localRoot, int mode);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncRemoteTree2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_SyncRemoteTree2W(System.IntPtr pObj, string localDirPath, int mode, int bDescend, int bPreviewOnly);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SyncRemoteTree2AsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SyncRemoteTree2AsyncW(System.IntPtr pObj, string localDirPath, int mode, int bDescend, int bPreviewOnly);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_systW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_systW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_SystAsyncW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkFtp2U_SystAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_UnlockComponentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkFtp2U_UnlockComponentW(System.IntPtr pObj, string unlockCode);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnAbortCheckW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnAbortCheckW(System.IntPtr pObj, AbortCheck delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnBeginDownloadFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnBeginDownloadFileW(System.IntPtr pObj, BeginDownloadFile delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnBeginUploadFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnBeginUploadFileW(System.IntPtr pObj, BeginUploadFile delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnDownloadRateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnDownloadRateW(System.IntPtr pObj, DownloadRate delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnEndDownloadFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnEndDownloadFileW(System.IntPtr pObj, EndDownloadFile delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnEndUploadFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnEndUploadFileW(System.IntPtr pObj, EndUploadFile delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnPercentDoneW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnPercentDoneW(System.IntPtr pObj, PercentDone delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnProgressInfoW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnProgressInfoW(System.IntPtr pObj, ProgressInfo delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnTaskIdCompletedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnTaskIdCompletedW(System.IntPtr pObj, TaskIdCompleted delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnTextDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnTextDataW(System.IntPtr pObj, TextData delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnUploadRateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnUploadRateW(System.IntPtr pObj, UploadRate delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnVerifyDeleteDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnVerifyDeleteDirW(System.IntPtr pObj, VerifyDeleteDir delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnVerifyDeleteFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnVerifyDeleteFileW(System.IntPtr pObj, VerifyDeleteFile delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnVerifyDownloadDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnVerifyDownloadDirW(System.IntPtr pObj, VerifyDownloadDir delegateFn);

		[System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkFtp2U_setFnVerifyUploadDirW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkFtp2U_setFnVerifyUploadDirW(System.IntPtr pObj, VerifyUploadDir delegateFn);

		// Callbacks

		public delegate void AbortCheck([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool  abort);
		/// <summary>
		/// path arrives as a UTF-16 string. The handler must assign skip before it returns, and
		/// that value goes back as a 4-byte BOOL because of UnmanagedType.Bool.
		/// </summary>
		public delegate void BeginDownloadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  path, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool  skip);
		/// <summary>
		/// Same shape as BeginDownloadFile: a UTF-16 path in, and a skip flag out as a 4-byte BOOL.
		/// </summary>
		public delegate void BeginUploadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  path, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool  skip);
		/// <summary>
		/// byteCount is marshalled as a signed 64-bit value (I8) and bytesPerSec as an unsigned
		/// 32-bit value (U4), so rates up to 4,294,967,295 fit.
		/// </summary>
		public delegate void DownloadRate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long  byteCount, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint  bytesPerSec);
		/// <summary>
		/// Carries the path and a 64-bit byteCount, and has no out parameter, so the handler cannot
		/// send anything back.
		/// </summary>
		public delegate void EndDownloadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  path, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long  byteCount);
		/// <summary>
		/// Same shape as EndDownloadFile: a path and a 64-bit count, with nothing returned to
		/// native code.
		/// </summary>
		public delegate void EndUploadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  path, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long  byteCount);
		/// <summary>
		/// pctDone is a 32-bit int (I4). abort is an out BOOL that the handler must set on every
		/// call, even when it wants the operation to go on.
		/// </summary>
		public delegate void PercentDone([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int  pctDone, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool  abort);
		/// <summary>
		/// Both name and value arrive as UTF-16 strings, and the handler returns nothing.
		/// </summary>
		public delegate void ProgressInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  value);
		/// <summary>
		/// Declares no MarshalAs attributes; taskId is a plain int and nothing is returned.
		/// </summary>
		public delegate void TaskIdCompleted(int  taskId);
		/// <summary>
		/// Delivers a single UTF-16 string, and the handler returns nothing.
		/// </summary>
		public delegate void TextData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  data);
		/// <summary>
		/// Same layout as DownloadRate: an I8 byte count and a U4 rate.
		/// </summary>
		public delegate void UploadRate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long  byteCount, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint  bytesPerSec);
		/// <summary>
		/// A path plus an out skip flag, marshalled as BOOL like the other Verify... delegates.
		/// </summary>
		public delegate void VerifyDeleteDir([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  path, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool  skip);
		/// <summary>
		/// Same shape as VerifyDeleteDir; the handler has to assign skip before returning.
		/// </summary>
		public delegate void VerifyDeleteFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  path, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool  skip);
		/// <summary>
		/// A path plus an out skip flag that the handler must assign.
		/// </summary>
		public delegate void VerifyDownloadDir([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  path, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool  skip);
		/// <summary>
		/// A path plus an out skip flag, the last of the four Verify... delegates with this shape.
		/// </summary>
		public delegate void VerifyUploadDir([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string  path, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool  skip);

		/// <summary>
		/// Guards the single release of the native object. Both constructors set it to true, and
		/// disposeUnmanaged clears it before calling DisposeW, so a later finalizer run skips the
		/// release.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// These fields exist only to hold references, so a delegate passed to native code as a
		/// function pointer cannot be garbage-collected while the native side may still call it.
		/// Nothing in the class reads them back.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		/// <summary>
		/// Replaced on each call to setBeginDownloadFileCb. The previously stored delegate then
		/// loses this reference, even though the native side may still be holding its pointer until
		/// the export call replaces it.
		/// </summary>
		private BeginDownloadFile m_beginDownloadFileCb;
		private BeginUploadFile m_beginUploadFileCb;
		private DownloadRate m_downloadRateCb;
		private EndDownloadFile m_endDownloadFileCb;
		private EndUploadFile m_endUploadFileCb;
		/// <summary>
		/// Holds the PercentDone handler given to setPercentDoneCb; it is null until that setter is
		/// called.
		/// </summary>
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		/// <summary>
		/// Holds the handler for TaskIdCompleted, which, as noted on its setter, can be called from
		/// another thread.
		/// </summary>
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		private UploadRate m_uploadRateCb;
		private VerifyDeleteDir m_verifyDeleteDirCb;
		private VerifyDeleteFile m_verifyDeleteFileCb;
		private VerifyDownloadDir m_verifyDownloadDirCb;
		/// <summary>
		/// The last of the fourteen callback fields; each of them is written by exactly one set...
		/// method.
		/// </summary>
		private VerifyUploadDir m_verifyUploadDirCb;

		// Constructors

		//  Default constructor, no callbacks.
		public Ftp2()
		{
		    // Creates a fresh native object, passing 1 for bCallbackOwned, and stores whatever
		    // pointer comes back without checking it for zero.
		    m_pObj = CkFtp2U_Create2W(1);
		    // Marks the new handle as owned, so disposeUnmanaged will release it.
		    m_needDisposal = true;
		}

		//  Used internally..
		public Ftp2(System.IntPtr p)
		{
		    // Adopts an existing native pointer without checking it for zero.
		    this.m_pObj = p;
		    // Takes ownership: this wrapper will release the adopted pointer on disposal, so the
		    // same pointer must not be adopted by two wrappers.
		    m_needDisposal = true;
		    // Called only after m_pObj has been assigned, because it receives the stored field
		    // rather than the parameter.
		    CkFtp2U_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// Releases the native object at most once. The handle is copied, m_pObj is zeroed, and
		/// only then is DisposeW called, so the field never points at a released object.
		/// </summary>
		protected override void disposeUnmanaged()
		{
		    // False after the first run, which turns a second call from explicit disposal or the
		    // finalizer into a no-op.
		    if (m_needDisposal) {
		        // Cleared before the native release, so even if DisposeW throws, a later call will
		        // not attempt to release the handle again.
		        m_needDisposal = false;
		        System.IntPtr tmp_pObj = m_pObj;
		        // From here on, every property or method call on this wrapper passes IntPtr.Zero
		        // to native code.
		        m_pObj = System.IntPtr.Zero;
		        // Receives the saved copy, because m_pObj has already been zeroed.
		        CkFtp2U_DisposeW(tmp_pObj);
		    }
		}

		/// <summary>
		/// The finalizer runs on the garbage collector's finalizer thread whenever the object is
		/// collected without an earlier release. It relies on the m_needDisposal guard to avoid
		/// releasing the handle twice.
		/// </summary>
		~Ftp2()
		{
		    // Shares the same release path as an explicit disposal, so whichever path runs first
		    // does the release.
		    disposeUnmanaged();
		}

		// The caller should not use the internal object at this time..
		public System.IntPtr getImpl()
		{
		    // Returns the raw handle without adding any ownership. The pointer becomes IntPtr.Zero
		    // in this wrapper after disposal, and a copy held elsewhere is only usable while this
		    // wrapper is still alive.
		    return this.m_pObj;
		}


		// Methods that set the delegate to be called.

		public void setAbortCheckCb(AbortCheck callbackObj)
		{
		    // The delegate is handed to native code as a function pointer. The marshaller does not
		    // keep the delegate alive, so the wrapper keeps it in a field for as long as native code
		    // may call it.
		    m_abortCheckCb = callbackObj;
		    // A null callbackObj is stored as null and marshalled as a null function pointer. The
		    // field is written first, so a delegate is referenced before native code holds its
		    // pointer.
		    CkFtp2U_setFnAbortCheckW(this.m_pObj, callbackObj);
		}
		public void setBeginDownloadFileCb(BeginDownloadFile callbackObj)
		{
		    // Holds the delegate for as long as native code may call it. Without this field, the
		    // delegate could be collected once this method returns.
		    m_beginDownloadFileCb = callbackObj;
		    // Hands native code the function pointer for the same delegate that was just stored.
		    CkFtp2U_setFnBeginDownloadFileW(this.m_pObj, callbackObj);
		}
		public void setBeginUploadFileCb(BeginUploadFile callbackObj)
		{
		    // Keeps the BeginUploadFile delegate reachable from this wrapper.
		    m_beginUploadFileCb = callbackObj;
		    // Registers it natively; a later call with another delegate replaces both the field
		    // and the native pointer.
		    CkFtp2U_setFnBeginUploadFileW(this.m_pObj, callbackObj);
		}
		public void setDownloadRateCb(DownloadRate callbackObj)
		{
		    // Keeps the DownloadRate delegate alive for as long as this wrapper is reachable.
		    m_downloadRateCb = callbackObj;
		    // Passes the function pointer for that delegate to the native object.
		    CkFtp2U_setFnDownloadRateW(this.m_pObj, callbackObj);
		}
		public void setEndDownloadFileCb(EndDownloadFile callbackObj)
		{
		    // Stores the end-of-download handler before it is registered.
		    m_endDownloadFileCb = callbackObj;
		    // Native code receives a pointer that is valid while the delegate in the field stays
		    // referenced.
		    CkFtp2U_setFnEndDownloadFileW(this.m_pObj, callbackObj);
		}
		public void setEndUploadFileCb(EndUploadFile callbackObj)
		{
		    // Stores the end-of-upload handler for the wrapper's lifetime or until it is replaced.
		    m_endUploadFileCb = callbackObj;
		    // Registers the handler with the native object.
		    CkFtp2U_setFnEndUploadFileW(this.m_pObj, callbackObj);
		}
		public void setPercentDoneCb(PercentDone callbackObj)
		{
		    // Keeps the PercentDone delegate alive; its abort out-value is the only way this
		    // callback can send a value back.
		    m_percentDoneCb = callbackObj;
		    // Registers the progress handler natively.
		    CkFtp2U_setFnPercentDoneW(this.m_pObj, callbackObj);
		}
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
		    // Keeps the ProgressInfo delegate reachable.
		    m_progressInfoCb = callbackObj;
		    // Hands its function pointer to native code.
		    CkFtp2U_setFnProgressInfoW(this.m_pObj, callbackObj);
		}
		/// <summary>
		/// This callback can fire from background tasks, so it may run on a thread other than the
		/// one that set it.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
		    // The handler stored here may run concurrently with code on the setting thread, so
		    // anything it touches needs its own synchronisation.
		    m_taskIdCompletedCb = callbackObj;
		    // Registers the completion handler with the native object.
		    CkFtp2U_setFnTaskIdCompletedW(this.m_pObj, callbackObj);
		}
		public void setTextDataCb(TextData callbackObj)
		{
		    // Keeps the TextData delegate alive.
		    m_textDataCb = callbackObj;
		    // Registers it natively.
		    CkFtp2U_setFnTextDataW(this.m_pObj, callbackObj);
		}
		public void setUploadRateCb(UploadRate callbackObj)
		{
		    // Keeps the UploadRate delegate reachable.
		    m_uploadRateCb = callbackObj;
		    // Passes its function pointer to native code.
		    CkFtp2U_setFnUploadRateW(this.m_pObj, callbackObj);
		}
		public void setVerifyDeleteDirCb(VerifyDeleteDir callbackObj)
		{
		    // Keeps the VerifyDeleteDir delegate alive; its out skip flag travels back to native
		    // code.
		    m_verifyDeleteDirCb = callbackObj;
		    // Registers the directory-delete hook natively.
		    CkFtp2U_setFnVerifyDeleteDirW(this.m_pObj, callbackObj);
		}
		public void setVerifyDeleteFileCb(VerifyDeleteFile callbackObj)
		{
		    // Keeps the VerifyDeleteFile delegate alive.
		    m_verifyDeleteFileCb = callbackObj;
		    // Registers the file-delete hook natively.
		    CkFtp2U_setFnVerifyDeleteFileW(this.m_pObj, callbackObj);
		}
		public void setVerifyDownloadDirCb(VerifyDownloadDir callbackObj)
		{
		    // Keeps the VerifyDownloadDir delegate alive.
		    m_verifyDownloadDirCb = callbackObj;
		    // Registers the download-directory hook natively.
		    CkFtp2U_setFnVerifyDownloadDirW(this.m_pObj, callbackObj);
		}
		public void setVerifyUploadDirCb(VerifyUploadDir callbackObj)
		{
		    // Keeps the VerifyUploadDir delegate alive.
		    m_verifyUploadDirCb = callbackObj;
		    // Registers the upload-directory hook natively.
		    CkFtp2U_setFnVerifyUploadDirW(this.m_pObj, callbackObj);
		}

		// method wrappers

		public bool AbortCurrent {
		    // Any nonzero native int reads as true, so a native 2 and a native 1 both give true.
		    get { return CkFtp2U_getAbortCurrentW(m_pObj) != 0; }
		    // Writes exactly 1 or 0, whatever int the getter would later return.
		    set { CkFtp2U_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The getter's native pointer goes through ckFromUni, and the setter's string is
		/// marshalled as UTF-16. There is no managed cache in between.
		/// </summary>
		public string Account {
		    get { return ckFromUni(CkFtp2U_accountW(m_pObj)); }
		    set { CkFtp2U_putAccountW(m_pObj, value); }
		}

		// int
		public int ActivePortRangeEnd {
		    // Passed through unchanged in both directions; managed code does no range checking
		    // against ActivePortRangeStart.
		    get { return CkFtp2U_getActivePortRangeEndW(m_pObj); }
		    set { CkFtp2U_putActivePortRangeEndW(m_pObj, value); }
		}

		// int
		public int ActivePortRangeStart {
		    // Start and end are stored by separate calls, so a start larger than the end reaches
		    // native code without any managed check.
		    get { return CkFtp2U_getActivePortRangeStartW(m_pObj); }
		    set { CkFtp2U_putActivePortRangeStartW(m_pObj, value); }
		}

		// uint
		public uint AllocateSize {
		    // Read and written as uint, so values from 0 to 4,294,967,295 travel without
		    // conversion.
		    get { return CkFtp2U_getAllocateSizeW(m_pObj); }
		    set { CkFtp2U_putAllocateSizeW(m_pObj, value); }
		}

		/// <summary>
		/// Uses the usual int-to-bool mapping: the getter tests against 0, and the setter writes 1
		/// or 0.
		/// </summary>
		public bool AllowMlsd {
		    get { return CkFtp2U_getAllowMlsdW(m_pObj) != 0; }
		    set { CkFtp2U_putAllowMlsdW(m_pObj, value ? 1 : 0); }
		}

		// uint
		public uint AsyncBytesReceived {
		    // 32-bit unsigned counter. After 4,294,967,295 bytes it can no longer represent the
		    // total, so AsyncBytesReceived64 is the one to read for large transfers.
		    get { return CkFtp2U_getAsyncBytesReceivedW(m_pObj); }
		}

		// long
		public long AsyncBytesReceived64 {
		    // 64-bit form of the received-bytes counter, read-only, with no managed conversion.
		    get { return CkFtp2U_getAsyncBytesReceived64W(m_pObj); }
		}

		// uint
		public uint AsyncBytesSent {
		    // 32-bit unsigned sent-bytes counter with the same ceiling of 4,294,967,295 as its
		    // received counterpart.
		    get { return CkFtp2U_getAsyncBytesSentW(m_pObj); }
		}

		// long
		public long AsyncBytesSent64 {
		    // 64-bit form of the sent-bytes counter, read-only.
		    get { return CkFtp2U_getAsyncBytesSent64W(m_pObj); }
		}

		/// <summary>
		/// AuthSsl and AuthTls are separate native flags. Writing one here does not touch the other
		/// in managed code.
		/// </summary>
		public bool AuthSsl {
		    get { return CkFtp2U_getAuthSslW(m_pObj) != 0; }
		    set { CkFtp2U_putAuthSslW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Independent of AuthSsl at this layer: the setter writes only its own export.
		/// </summary>
		public bool AuthTls {
		    get { return CkFtp2U_getAuthTlsW(m_pObj) != 0; }
		    set { CkFtp2U_putAuthTlsW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Bool round trip through an int: reading gives native != 0, writing sends 1 or 0.
		/// </summary>
		public bool AutoFeat {
		    get { return CkFtp2U_getAutoFeatW(m_pObj) != 0; }
		    set { CkFtp2U_putAutoFeatW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The same int-to-bool mapping as the other flags, with no managed validation.
		/// </summary>
		public bool AutoFix {
		    get { return CkFtp2U_getAutoFixW(m_pObj) != 0; }
		    set { CkFtp2U_putAutoFixW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Another native flag, exposed through the standard != 0 and 1/0 conversions.
		/// </summary>
		public bool AutoGetSizeForProgress {
		    get { return CkFtp2U_getAutoGetSizeForProgressW(m_pObj) != 0; }
		    set { CkFtp2U_putAutoGetSizeForProgressW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Native flag, read with != 0 and written as 1 or 0.
		/// </summary>
		public bool AutoOptsUtf8 {
		    get { return CkFtp2U_getAutoOptsUtf8W(m_pObj) != 0; }
		    set { CkFtp2U_putAutoOptsUtf8W(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// AutoSetUseEpsv and UseEpsv are two distinct native flags with separate exports. Setting
		/// one here does not write the other.
		/// </summary>
		public bool AutoSetUseEpsv {
		    get { return CkFtp2U_getAutoSetUseEpsvW(m_pObj) != 0; }
		    set { CkFtp2U_putAutoSetUseEpsvW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Native flag, read with != 0 and written as 1 or 0.
		/// </summary>
		public bool AutoSyst {
		    get { return CkFtp2U_getAutoSystW(m_pObj) != 0; }
		    set { CkFtp2U_putAutoSystW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Native flag exposed through the same boolean conversion.
		/// </summary>
		public bool AutoXcrc {
		    get { return CkFtp2U_getAutoXcrcW(m_pObj) != 0; }
		    set { CkFtp2U_putAutoXcrcW(m_pObj, value ? 1 : 0); }
		}

		// int
		public int BandwidthThrottleDown {
		    // Plain int pass-through. Zero and negative values are forwarded unchanged, since
		    // managed code does not interpret them.
		    get { return CkFtp2U_getBandwidthThrottleDownW(m_pObj); }
		    set { CkFtp2U_putBandwidthThrottleDownW(m_pObj, value); }
		}

		// int
		public int BandwidthThrottleUp {
		    // The upload counterpart of BandwidthThrottleDown, also forwarded unchanged.
		    get { return CkFtp2U_getBandwidthThrottleUpW(m_pObj); }
		    set { CkFtp2U_putBandwidthThrottleUpW(m_pObj, value); }
		}

		/// <summary>
		/// String round trip, with no managed check that the text is a valid address.
		/// </summary>
		public string ClientIpAddress {
		    get { return ckFromUni(CkFtp2U_clientIpAddressW(m_pObj)); }
		    set { CkFtp2U_putClientIpAddressW(m_pObj, value); }
		}

		/// <summary>
		/// The charset name is forwarded as text; its meaning is left entirely to native code.
		/// </summary>
		public string CommandCharset {
		    get { return ckFromUni(CkFtp2U_commandCharsetW(m_pObj)); }
		    set { CkFtp2U_putCommandCharsetW(m_pObj, value); }
		}

		// int
		public int ConnectFailReason {
		    // Read-only int code forwarded as is. This layer defines no constants or enumeration
		    // for its values.
		    get { return CkFtp2U_getConnectFailReasonW(m_pObj); }
		}

		// int
		public int ConnectTimeout {
		    // int forwarded in both directions with no range check.
		    get { return CkFtp2U_getConnectTimeoutW(m_pObj); }
		    set { CkFtp2U_putConnectTimeoutW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only flag, true for any nonzero native result.
		/// </summary>
		public bool ConnectVerified {
		    get { return CkFtp2U_getConnectVerifiedW(m_pObj) != 0; }
		}

		// int
		public int CrlfMode {
		    // An int mode, not a bool: the value is forwarded unchanged, so callers choose among
		    // whatever codes native code accepts.
		    get { return CkFtp2U_getCrlfModeW(m_pObj); }
		    set { CkFtp2U_putCrlfModeW(m_pObj, value); }
		}

		/// <summary>
		/// String setting passed through as text with no managed check.
		/// </summary>
		public string DataProtection {
		    get { return ckFromUni(CkFtp2U_dataProtectionW(m_pObj)); }
		    set { CkFtp2U_putDataProtectionW(m_pObj, value); }
		}

		/// <summary>
		/// A path string handed to native code, which does any file handling; nothing here opens
		/// the file.
		/// </summary>
		public string DebugLogFilePath {
		    get { return ckFromUni(CkFtp2U_debugLogFilePathW(m_pObj)); }
		    set { CkFtp2U_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Charset name stored natively, separate from CommandCharset.
		/// </summary>
		public string DirListingCharset {
		    get { return ckFromUni(CkFtp2U_dirListingCharsetW(m_pObj)); }
		    set { CkFtp2U_putDirListingCharsetW(m_pObj, value); }
		}

		// int
		public int DownloadTransferRate {
		    // Read-only int taken directly from the native object.
		    get { return CkFtp2U_getDownloadTransferRateW(m_pObj); }
		}

		/// <summary>
		/// String setting forwarded without parsing.
		/// </summary>
		public string ForcePortIpAddress {
		    get { return ckFromUni(CkFtp2U_forcePortIpAddressW(m_pObj)); }
		    set { CkFtp2U_putForcePortIpAddressW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only string: there is no setter export, so only native code changes it.
		/// </summary>
		public string Greeting {
		    get { return ckFromUni(CkFtp2U_greetingW(m_pObj)); }
		}

		/// <summary>
		/// Read-only flag, true for any nonzero native value.
		/// </summary>
		public bool HasModeZ {
		    get { return CkFtp2U_getHasModeZW(m_pObj) != 0; }
		}

		// int
		public int HeartbeatMs {
		    // Milliseconds as a plain int, with zero and negative values forwarded as given.
		    get { return CkFtp2U_getHeartbeatMsW(m_pObj); }
		    set { CkFtp2U_putHeartbeatMsW(m_pObj, value); }
		}

		/// <summary>
		/// String round trip with no managed trimming or validation.
		/// </summary>
		public string Hostname {
		    get { return ckFromUni(CkFtp2U_hostnameW(m_pObj)); }
		    set { CkFtp2U_putHostnameW(m_pObj, value); }
		}

		/// <summary>
		/// The HttpProxy... properties are separate native settings from the Proxy... and Socks...
		/// groups below, each with its own pair of exports.
		/// </summary>
		public string HttpProxyAuthMethod {
		    get { return ckFromUni(CkFtp2U_httpProxyAuthMethodW(m_pObj)); }
		    set { CkFtp2U_putHttpProxyAuthMethodW(m_pObj, value); }
		}

		/// <summary>
		/// String setting in the HTTP proxy group.
		/// </summary>
		public string HttpProxyDomain {
		    get { return ckFromUni(CkFtp2U_httpProxyDomainW(m_pObj)); }
		    set { CkFtp2U_putHttpProxyDomainW(m_pObj, value); }
		}

		/// <summary>
		/// String setting in the HTTP proxy group.
		/// </summary>
		public string HttpProxyHostname {
		    get { return ckFromUni(CkFtp2U_httpProxyHostnameW(m_pObj)); }
		    set { CkFtp2U_putHttpProxyHostnameW(m_pObj, value); }
		}

		/// <summary>
		/// Reading returns the stored text through ckFromUni, so the getter hands any stored
		/// password back to managed code as a plain string.
		/// </summary>
		public string HttpProxyPassword {
		    get { return ckFromUni(CkFtp2U_httpProxyPasswordW(m_pObj)); }
		    set { CkFtp2U_putHttpProxyPasswordW(m_pObj, value); }
		}

		// int
		public int HttpProxyPort {
		    // int port forwarded unchanged, with no check against the 0 to 65535 range.
		    get { return CkFtp2U_getHttpProxyPortW(m_pObj); }
		    set { CkFtp2U_putHttpProxyPortW(m_pObj, value); }
		}

		/// <summary>
		/// String setting in the HTTP proxy group.
		/// </summary>
		public string HttpProxyUsername {
		    get { return ckFromUni(CkFtp2U_httpProxyUsernameW(m_pObj)); }
		    set { CkFtp2U_putHttpProxyUsernameW(m_pObj, value); }
		}

		// int
		public int IdleTimeoutMs {
		    // Milliseconds as an int, forwarded without a range check.
		    get { return CkFtp2U_getIdleTimeoutMsW(m_pObj); }
		    set { CkFtp2U_putIdleTimeoutMsW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only flag queried fresh from native code on each access.
		/// </summary>
		public bool IsConnected {
		    get { return CkFtp2U_getIsConnectedW(m_pObj) != 0; }
		}

		/// <summary>
		/// Flag read with != 0; SessionLog and ClearSessionLog operate on the same native state
		/// this flag governs.
		/// </summary>
		public bool KeepSessionLog {
		    get { return CkFtp2U_getKeepSessionLogW(m_pObj) != 0; }
		    set { CkFtp2U_putKeepSessionLogW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Native flag with the standard boolean conversion.
		/// </summary>
		public bool LargeFileMeasures {
		    get { return CkFtp2U_getLargeFileMeasuresW(m_pObj) != 0; }
		    set { CkFtp2U_putLargeFileMeasuresW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// LastErrorHtml, LastErrorText and LastErrorXml each query native code on every read. They
		/// reflect whatever the native object holds at that moment, so read them right after the
		/// call being diagnosed.
		/// </summary>
		public string LastErrorHtml {
		    get { return ckFromUni(CkFtp2U_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Read-only text fetched fresh from native code on each access.
		/// </summary>
		public string LastErrorText {
		    get { return ckFromUni(CkFtp2U_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Read-only string fetched fresh from native code on each access.
		/// </summary>
		public string LastErrorXml {
		    get { return ckFromUni(CkFtp2U_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Both readable and writable. The setter lets a caller overwrite the native value with 1
		/// or 0 directly.
		/// </summary>
		public bool LastMethodSuccess {
		    get { return CkFtp2U_getLastMethodSuccessW(m_pObj) != 0; }
		    set { CkFtp2U_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only string fetched fresh on each access.
		/// </summary>
		public string LastReply {
		    get { return ckFromUni(CkFtp2U_lastReplyW(m_pObj)); }
		}

		/// <summary>
		/// String setting forwarded as text; managed code interprets no pattern syntax.
		/// </summary>
		public string ListPattern {
		    get { return ckFromUni(CkFtp2U_listPatternW(m_pObj)); }
		    set { CkFtp2U_putListPatternW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only flag, read with != 0.
		/// </summary>
		public bool LoginVerified {
		    get { return CkFtp2U_getLoginVerifiedW(m_pObj) != 0; }
		}

		// int
		public int NumFilesAndDirs {
		    // Read-only count taken from native state. The index-based getters such as GetFilename
		    // take indices that callers pair with this count.
		    get { return CkFtp2U_getNumFilesAndDirsW(m_pObj); }
		}

		public bool PartialTransfer {
		    // Read-only flag reported by native code.
		    get { return CkFtp2U_getPartialTransferW(m_pObj) != 0; }
		}

		/// <summary>
		/// Native flag with the standard boolean conversion.
		/// </summary>
		public bool Passive {
		    get { return CkFtp2U_getPassiveW(m_pObj) != 0; }
		    set { CkFtp2U_putPassiveW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Native flag with the standard boolean conversion.
		/// </summary>
		public bool PassiveUseHostAddr {
		    get { return CkFtp2U_getPassiveUseHostAddrW(m_pObj) != 0; }
		    set { CkFtp2U_putPassiveUseHostAddrW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The getter returns any stored password text as a managed string, because ckFromUni
		/// converts whatever the native pointer holds.
		/// </summary>
		public string Password {
		    get { return ckFromUni(CkFtp2U_passwordW(m_pObj)); }
		    set { CkFtp2U_putPasswordW(m_pObj, value); }
		}

		// int
		public int PercentDoneScale {
		    // Plain int, forwarded unchanged in both directions.
		    get { return CkFtp2U_getPercentDoneScaleW(m_pObj); }
		    set { CkFtp2U_putPercentDoneScaleW(m_pObj, value); }
		}

		// int
		public int Port {
		    // int forwarded unchanged, so a value such as 70000, outside the TCP range, still
		    // reaches native code.
		    get { return CkFtp2U_getPortW(m_pObj); }
		    set { CkFtp2U_putPortW(m_pObj, value); }
		}

		/// <summary>
		/// Native flag, read with != 0 and written as 1 or 0.
		/// </summary>
		public bool PreferIpv6 {
		    get { return CkFtp2U_getPreferIpv6W(m_pObj) != 0; }
		    set { CkFtp2U_putPreferIpv6W(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Native flag, read with != 0 and written as 1 or 0.
		/// </summary>
		public bool PreferNlst {
		    get { return CkFtp2U_getPreferNlstW(m_pObj) != 0; }
		    set { CkFtp2U_putPreferNlstW(m_pObj, value ? 1 : 0); }
		}

		// int
		public int ProgressMonSize {
		    // The 32-bit view. ProgressMonSize64 has its own exports, and this layer does not keep
		    // the two in step.
		    get { return CkFtp2U_getProgressMonSizeW(m_pObj); }
		    set { CkFtp2U_putProgressMonSizeW(m_pObj, value); }
		}

		// long
		public long ProgressMonSize64 {
		    // The 64-bit view, which can carry sizes beyond the int maximum of 2,147,483,647.
		    get { return CkFtp2U_getProgressMonSize64W(m_pObj); }
		    set { CkFtp2U_putProgressMonSize64W(m_pObj, value); }
		}

		/// <summary>
		/// The Proxy... group is separate native state from the HttpProxy... and Socks... groups.
		/// </summary>
		public string ProxyHostname {
		    get { return ckFromUni(CkFtp2U_proxyHostnameW(m_pObj)); }
		    set { CkFtp2U_putProxyHostnameW(m_pObj, value); }
		}

		// int
		public int ProxyMethod {
		    // int method code forwarded unchanged; DetermineProxyMethod returns an int in the same
		    // integer form.
		    get { return CkFtp2U_getProxyMethodW(m_pObj); }
		    set { CkFtp2U_putProxyMethodW(m_pObj, value); }
		}

		/// <summary>
		/// String setting whose getter returns the stored text through ckFromUni.
		/// </summary>
		public string ProxyPassword {
		    get { return ckFromUni(CkFtp2U_proxyPasswordW(m_pObj)); }
		    set { CkFtp2U_putProxyPasswordW(m_pObj, value); }
		}

		// int
		public int ProxyPort {
		    // int port forwarded without a range check.
		    get { return CkFtp2U_getProxyPortW(m_pObj); }
		    set { CkFtp2U_putProxyPortW(m_pObj, value); }
		}

		/// <summary>
		/// String setting in the Proxy group.
		/// </summary>
		public string ProxyUsername {
		    get { return ckFromUni(CkFtp2U_proxyUsernameW(m_pObj)); }
		    set { CkFtp2U_putProxyUsernameW(m_pObj, value); }
		}

		// int
		public int ReadTimeout {
		    // int forwarded unchanged in both directions.
		    get { return CkFtp2U_getReadTimeoutW(m_pObj); }
		    set { CkFtp2U_putReadTimeoutW(m_pObj, value); }
		}

		/// <summary>
		/// Native flag, read with != 0 and written as 1 or 0.
		/// </summary>
		public bool RequireSslCertVerify {
		    get { return CkFtp2U_getRequireSslCertVerifyW(m_pObj) != 0; }
		    set { CkFtp2U_putRequireSslCertVerifyW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Native flag that callers can set and read back through the usual conversion.
		/// </summary>
		public bool RestartNext {
		    get { return CkFtp2U_getRestartNextW(m_pObj) != 0; }
		    set { CkFtp2U_putRestartNextW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only text; ClearSessionLog is the managed way to reset the native content it reads.
		/// </summary>
		public string SessionLog {
		    get { return ckFromUni(CkFtp2U_sessionLogW(m_pObj)); }
		}

		/// <summary>
		/// The Socks... group is separate native state from both proxy groups.
		/// </summary>
		public string SocksHostname {
		    get { return ckFromUni(CkFtp2U_socksHostnameW(m_pObj)); }
		    set { CkFtp2U_putSocksHostnameW(m_pObj, value); }
		}

		/// <summary>
		/// String setting whose getter returns the stored text.
		/// </summary>
		public string SocksPassword {
		    get { return ckFromUni(CkFtp2U_socksPasswordW(m_pObj)); }
		    set { CkFtp2U_putSocksPasswordW(m_pObj, value); }
		}

		// int
		public int SocksPort {
		    // int port forwarded without checks.
		    get { return CkFtp2U_getSocksPortW(m_pObj); }
		    set { CkFtp2U_putSocksPortW(m_pObj, value); }
		}

		/// <summary>
		/// String setting in the Socks group.
		/// </summary>
		public string SocksUsername {
		    get { return ckFromUni(CkFtp2U_socksUsernameW(m_pObj)); }
		    set { CkFtp2U_putSocksUsernameW(m_pObj, value); }
		}

		// int
		public int SocksVersion {
		    // Version number as an int, forwarded unchanged; managed code restricts it to no
		    // particular values.
		    get { return CkFtp2U_getSocksVersionW(m_pObj); }
		    set { CkFtp2U_putSocksVersionW(m_pObj, value); }
		}

		// int
		public int SoRcvBuf {
		    // Buffer size in an int, forwarded as given.
		    get { return CkFtp2U_getSoRcvBufW(m_pObj); }
		    set { CkFtp2U_putSoRcvBufW(m_pObj, value); }
		}

		// int
		public int SoSndBuf {
		    // Buffer size in an int, forwarded as given.
		    get { return CkFtp2U_getSoSndBufW(m_pObj); }
		    set { CkFtp2U_putSoSndBufW(m_pObj, value); }
		}

		/// <summary>
		/// Native flag with the standard conversion, independent of AuthSsl and AuthTls at this
		/// layer.
		/// </summary>
		public bool Ssl {
		    get { return CkFtp2U_getSslW(m_pObj) != 0; }
		    set { CkFtp2U_putSslW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// String list passed through as text without any parsing.
		/// </summary>
		public string SslAllowedCiphers {
		    get { return ckFromUni(CkFtp2U_sslAllowedCiphersW(m_pObj)); }
		    set { CkFtp2U_putSslAllowedCiphersW(m_pObj, value); }
		}

		/// <summary>
		/// String setting forwarded unchanged.
		/// </summary>
		public string SslProtocol {
		    get { return ckFromUni(CkFtp2U_sslProtocolW(m_pObj)); }
		    set { CkFtp2U_putSslProtocolW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only flag, read with != 0.
		/// </summary>
		public bool SslServerCertVerified {
		    get { return CkFtp2U_getSslServerCertVerifiedW(m_pObj) != 0; }
		}

		/// <summary>
		/// Native flag with the standard conversion.
		/// </summary>
		public bool SyncCreateAllLocalDirs {
		    get { return CkFtp2U_getSyncCreateAllLocalDirsW(m_pObj) != 0; }
		    set { CkFtp2U_putSyncCreateAllLocalDirsW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Readable and writable string, so callers can also overwrite the native value.
		/// </summary>
		public string SyncedFiles {
		    get { return ckFromUni(CkFtp2U_syncedFilesW(m_pObj)); }
		    set { CkFtp2U_putSyncedFilesW(m_pObj, value); }
		}

		/// <summary>
		/// Filter string forwarded as text. This layer defines no pattern syntax; SyncMustNotMatch
		/// and the ...Dir variants are stored separately.
		/// </summary>
		public string SyncMustMatch {
		    get { return ckFromUni(CkFtp2U_syncMustMatchW(m_pObj)); }
		    set { CkFtp2U_putSyncMustMatchW(m_pObj, value); }
		}

		/// <summary>
		/// Filter string stored separately from SyncMustMatch.
		/// </summary>
		public string SyncMustMatchDir {
		    get { return ckFromUni(CkFtp2U_syncMustMatchDirW(m_pObj)); }
		    set { CkFtp2U_putSyncMustMatchDirW(m_pObj, value); }
		}

		/// <summary>
		/// Filter string stored separately from SyncMustMatch.
		/// </summary>
		public string SyncMustNotMatch {
		    get { return ckFromUni(CkFtp2U_syncMustNotMatchW(m_pObj)); }
		    set { CkFtp2U_putSyncMustNotMatchW(m_pObj, value); }
		}

		/// <summary>
		/// Filter string stored separately from the other three sync filters.
		/// </summary>
		public string SyncMustNotMatchDir {
		    get { return ckFromUni(CkFtp2U_syncMustNotMatchDirW(m_pObj)); }
		    set { CkFtp2U_putSyncMustNotMatchDirW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only text; SyncRemoteTree2 takes a bPreviewOnly flag, but this layer draws no link
		/// between the two.
		/// </summary>
		public string SyncPreview {
		    get { return ckFromUni(CkFtp2U_syncPreviewW(m_pObj)); }
		}

		/// <summary>
		/// Read-only string fetched on each access.
		/// </summary>
		public string TlsCipherSuite {
		    get { return ckFromUni(CkFtp2U_tlsCipherSuiteW(m_pObj)); }
		}

		/// <summary>
		/// String setting forwarded as text.
		/// </summary>
		public string TlsPinSet {
		    get { return ckFromUni(CkFtp2U_tlsPinSetW(m_pObj)); }
		    set { CkFtp2U_putTlsPinSetW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only string fetched on each access.
		/// </summary>
		public string TlsVersion {
		    get { return ckFromUni(CkFtp2U_tlsVersionW(m_pObj)); }
		}

		/// <summary>
		/// String setting forwarded unchanged; SetOption is a separate export taking a single
		/// string.
		/// </summary>
		public string UncommonOptions {
		    get { return ckFromUni(CkFtp2U_uncommonOptionsW(m_pObj)); }
		    set { CkFtp2U_putUncommonOptionsW(m_pObj, value); }
		}

		// int
		public int UploadTransferRate {
		    // Read-only int taken directly from native code.
		    get { return CkFtp2U_getUploadTransferRateW(m_pObj); }
		}

		/// <summary>
		/// Separate from AutoSetUseEpsv: this property reads and writes only its own export.
		/// </summary>
		public bool UseEpsv {
		    get { return CkFtp2U_getUseEpsvW(m_pObj) != 0; }
		    set { CkFtp2U_putUseEpsvW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// String round trip; Password, Account and this property are independent native settings
		/// here.
		/// </summary>
		public string Username {
		    get { return ckFromUni(CkFtp2U_usernameW(m_pObj)); }
		    set { CkFtp2U_putUsernameW(m_pObj, value); }
		}

		/// <summary>
		/// Native flag with the standard conversion.
		/// </summary>
		public bool VerboseLogging {
		    get { return CkFtp2U_getVerboseLoggingW(m_pObj) != 0; }
		    set { CkFtp2U_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only string fetched from native code.
		/// </summary>
		public string Version {
		    get { return ckFromUni(CkFtp2U_versionW(m_pObj)); }
		}

		/// <summary>
		/// Forwards both paths, local first, and maps the int result to a bool. Any nonzero status
		/// counts as success, and 0 as failure.
		/// </summary>
		public bool AppendFile(string localFilePath, string remoteFilePath)
		{
		    int iRetVal = CkFtp2U_AppendFileW(m_pObj,localFilePath,remoteFilePath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Same arguments as AppendFile, but returns a Task wrapper. A zero handle from native code
		/// becomes null, so the result has to be null-checked before use.
		/// </summary>
		public Task AppendFileAsync(string localFilePath, string remoteFilePath)
		{
		    System.IntPtr retObj = CkFtp2U_AppendFileAsyncW(m_pObj,localFilePath,remoteFilePath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// The byte array travels through a native container: newCkByteData allocates it,
		/// ckFromBytes loads the bytes and returns a second pointer, and both are released after
		/// the call.
		/// </summary>
		public bool AppendFileFromBinaryData(string remoteFilename, byte[] content)
		{
		    System.IntPtr impl_content = newCkByteData();
		    System.IntPtr str2_content = ckFromBytes(content, impl_content);

		    // The container handle, not the managed array, is what native code receives.
		    int iRetVal = CkFtp2U_AppendFileFromBinaryDataW(m_pObj,remoteFilename,impl_content);

		    // Runs after the native call has returned, so the memory stays valid for the whole
		    // call. A zero pointer is skipped rather than freed.
		    if (str2_content != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(str2_content);
		    // The container is released last, on both the success and the failure path, because no
		    // branch returns before this line.
		    disposeCkByteData(impl_content);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Prepares and releases the buffers exactly as the synchronous form does. Both are freed
		/// as soon as the Async export returns, and the Task is built afterwards.
		/// </summary>
		public Task AppendFileFromBinaryDataAsync(string remoteFilename, byte[] content)
		{
		    System.IntPtr impl_content = newCkByteData();
		    System.IntPtr str2_content = ckFromBytes(content, impl_content);

		    System.IntPtr retObj = CkFtp2U_AppendFileFromBinaryDataAsyncW(m_pObj,remoteFilename,impl_content);

		    if (str2_content != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(str2_content);
		    disposeCkByteData(impl_content);
		    // A zero handle becomes null only after the buffers have been released, so cleanup
		    // does not depend on whether a task was created.
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Passes remote name, text and charset in that order as UTF-16 strings. The result is true
		/// only for a nonzero status.
		/// </summary>
		public bool AppendFileFromTextData(string remoteFilename, string textData, string charset)
		{
		    int iRetVal = CkFtp2U_AppendFileFromTextDataW(m_pObj,remoteFilename,textData,charset);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of AppendFileFromTextData, with the same three strings; returns null when
		/// native code hands back no task.
		/// </summary>
		public Task AppendFileFromTextDataAsync(string remoteFilename, string textData, string charset)
		{
		    System.IntPtr retObj = CkFtp2U_AppendFileFromTextDataAsyncW(m_pObj,remoteFilename,textData,charset);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Forwards the path unchanged and reports a nonzero status as true.
		/// </summary>
		public bool ChangeRemoteDir(string remoteDirPath)
		{
		    int iRetVal = CkFtp2U_ChangeRemoteDirW(m_pObj,remoteDirPath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Task-returning form of ChangeRemoteDir; a zero handle maps to null.
		/// </summary>
		public Task ChangeRemoteDirAsync(string remoteDirPath)
		{
		    System.IntPtr retObj = CkFtp2U_ChangeRemoteDirAsyncW(m_pObj,remoteDirPath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Takes no arguments besides the handle; the bool is native != 0.
		/// </summary>
		public bool CheckConnection()
		{
		    int iRetVal = CkFtp2U_CheckConnectionW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of CheckConnection; null when no task handle comes back.
		/// </summary>
		public Task CheckConnectionAsync()
		{
		    System.IntPtr retObj = CkFtp2U_CheckConnectionAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns true only for a nonzero native status.
		/// </summary>
		public bool ClearControlChannel()
		{
		    int iRetVal = CkFtp2U_ClearControlChannelW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of ClearControlChannel; null on a zero handle.
		/// </summary>
		public Task ClearControlChannelAsync()
		{
		    System.IntPtr retObj = CkFtp2U_ClearControlChannelAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Void export, so nothing reports whether the cache was cleared.
		/// </summary>
		public void ClearDirCache()
		{
		    CkFtp2U_ClearDirCacheW(m_pObj);
		}

		/// <summary>
		/// Void export that resets the native log that SessionLog reads.
		/// </summary>
		public void ClearSessionLog()
		{
		    CkFtp2U_ClearSessionLogW(m_pObj);
		}

		/// <summary>
		/// A single call that returns true on a nonzero status. ConnectOnly and
		/// LoginAfterConnectOnly split the same work into two calls made in that order.
		/// </summary>
		public bool Connect()
		{
		    int iRetVal = CkFtp2U_ConnectW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of Connect; null when native code returns a zero handle.
		/// </summary>
		public Task ConnectAsync()
		{
		    System.IntPtr retObj = CkFtp2U_ConnectAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// The first half of a two-step sequence. LoginAfterConnectOnly is the second call, made on
		/// the same object.
		/// </summary>
		public bool ConnectOnly()
		{
		    int iRetVal = CkFtp2U_ConnectOnlyW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of ConnectOnly; null on a zero handle.
		/// </summary>
		public Task ConnectOnlyAsync()
		{
		    System.IntPtr retObj = CkFtp2U_ConnectOnlyAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns true for a nonzero native status.
		/// </summary>
		public bool ConvertToTls()
		{
		    int iRetVal = CkFtp2U_ConvertToTlsW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of ConvertToTls; null on a zero handle.
		/// </summary>
		public Task ConvertToTlsAsync()
		{
		    System.IntPtr retObj = CkFtp2U_ConvertToTlsAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns the plan as a string converted by ckFromUni; PutPlan takes a plan string as its
		/// first argument.
		/// </summary>
		public string CreatePlan(string localDir)
		{
		    System.IntPtr retStr = CkFtp2U_createPlanW(m_pObj,localDir);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of CreatePlan; the plan text itself is not returned here, only the Task or
		/// null.
		/// </summary>
		public Task CreatePlanAsync(string localDir)
		{
		    System.IntPtr retObj = CkFtp2U_CreatePlanAsyncW(m_pObj,localDir);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Forwards the path; nonzero status gives true.
		/// </summary>
		public bool CreateRemoteDir(string remoteDirPath)
		{
		    int iRetVal = CkFtp2U_CreateRemoteDirW(m_pObj,remoteDirPath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of CreateRemoteDir; null on a zero handle.
		/// </summary>
		public Task CreateRemoteDirAsync(string remoteDirPath)
		{
		    System.IntPtr retObj = CkFtp2U_CreateRemoteDirAsyncW(m_pObj,remoteDirPath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		// Return type is int
		public int DeleteMatching(string remotePattern)
		{
		    // Returns the native int unchanged rather than converting it to a bool, so callers see
		    // the raw value, including any negative one.
		    int iRetVal = CkFtp2U_DeleteMatchingW(m_pObj,remotePattern);
		    return iRetVal;
		}
		/// <summary>
		/// Async form of DeleteMatching, which returns a Task instead of the int.
		/// </summary>
		public Task DeleteMatchingAsync(string remotePattern)
		{
		    System.IntPtr retObj = CkFtp2U_DeleteMatchingAsyncW(m_pObj,remotePattern);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Forwards the path; nonzero status gives true.
		/// </summary>
		public bool DeleteRemoteFile(string remoteFilePath)
		{
		    int iRetVal = CkFtp2U_DeleteRemoteFileW(m_pObj,remoteFilePath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of DeleteRemoteFile; null on a zero handle.
		/// </summary>
		public Task DeleteRemoteFileAsync(string remoteFilePath)
		{
		    System.IntPtr retObj = CkFtp2U_DeleteRemoteFileAsyncW(m_pObj,remoteFilePath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Takes no path argument, so the tree is whatever native state designates. The result is a
		/// nonzero test.
		/// </summary>
		public bool DeleteTree()
		{
		    int iRetVal = CkFtp2U_DeleteTreeW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of DeleteTree; null on a zero handle.
		/// </summary>
		public Task DeleteTreeAsync()
		{
		    System.IntPtr retObj = CkFtp2U_DeleteTreeAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		// Return type is int
		public int DetermineProxyMethod()
		{
		    // Passes the native int through unchanged, in the same integer form that the
		    // ProxyMethod property uses.
		    int iRetVal = CkFtp2U_DetermineProxyMethodW(m_pObj);
		    return iRetVal;
		}
		/// <summary>
		/// Async form of DetermineProxyMethod; the int result is not available from this method.
		/// </summary>
		public Task DetermineProxyMethodAsync()
		{
		    System.IntPtr retObj = CkFtp2U_DetermineProxyMethodAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns text converted by ckFromUni, with no managed parsing.
		/// </summary>
		public string DetermineSettings()
		{
		    System.IntPtr retStr = CkFtp2U_determineSettingsW(m_pObj);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of DetermineSettings; null on a zero handle.
		/// </summary>
		public Task DetermineSettingsAsync()
		{
		    System.IntPtr retObj = CkFtp2U_DetermineSettingsAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns XML as a plain string; no XML object is built here.
		/// </summary>
		public string DirTreeXml()
		{
		    System.IntPtr retStr = CkFtp2U_dirTreeXmlW(m_pObj);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of DirTreeXml; null on a zero handle.
		/// </summary>
		public Task DirTreeXmlAsync()
		{
		    System.IntPtr retObj = CkFtp2U_DirTreeXmlAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns true on a nonzero status. The wrapper stays usable afterwards, because the
		/// native object is not released here.
		/// </summary>
		public bool Disconnect()
		{
		    int iRetVal = CkFtp2U_DisconnectW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of Disconnect; null on a zero handle.
		/// </summary>
		public Task DisconnectAsync()
		{
		    System.IntPtr retObj = CkFtp2U_DisconnectAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Forwards the local root path; nonzero status gives true.
		/// </summary>
		public bool DownloadTree(string localRoot)
		{
		    int iRetVal = CkFtp2U_DownloadTreeW(m_pObj,localRoot);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of DownloadTree; null on a zero handle.
		/// </summary>
		public Task DownloadTreeAsync(string localRoot)
		{
		    System.IntPtr retObj = CkFtp2U_DownloadTreeAsyncW(m_pObj,localRoot);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns the native reply text through ckFromUni.
		/// </summary>
		public string Feat()
		{
		    System.IntPtr retStr = CkFtp2U_featW(m_pObj);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of Feat; null on a zero handle.
		/// </summary>
		public Task FeatAsync()
		{
		    System.IntPtr retObj = CkFtp2U_FeatAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns a new CkDateTime wrapping the native pointer, or null when the pointer is zero,
		/// for example when native code has nothing to return for that index.
		/// </summary>
		public CkDateTime GetCreateDt(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetCreateDtW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) { return null; }
		    return new CkDateTime(retObj);
		}
		/// <summary>
		/// Async form of GetCreateDt; null on a zero handle.
		/// </summary>
		public Task GetCreateDtAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetCreateDtAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Looks up by name rather than index. A zero pointer becomes null, and anything else is
		/// wrapped in a new CkDateTime.
		/// </summary>
		public CkDateTime GetCreateDtByName(string filename)
		{
		    System.IntPtr retObj = CkFtp2U_GetCreateDtByNameW(m_pObj,filename);
		    if (retObj == System.IntPtr.Zero) { return null; }
		    return new CkDateTime(retObj);
		}
		/// <summary>
		/// Async form of GetCreateDtByName; null on a zero handle.
		/// </summary>
		public Task GetCreateDtByNameAsync(string filename)
		{
		    System.IntPtr retObj = CkFtp2U_GetCreateDtByNameAsyncW(m_pObj,filename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// String form of the by-name creation time, converted with ckFromUni.
		/// </summary>
		public string GetCreateTimeByNameStr(string filename)
		{
		    System.IntPtr retStr = CkFtp2U_getCreateTimeByNameStrW(m_pObj,filename);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetCreateTimeByNameStr; null on a zero handle.
		/// </summary>
		public Task GetCreateTimeByNameStrAsync(string filename)
		{
		    System.IntPtr retObj = CkFtp2U_GetCreateTimeByNameStrAsyncW(m_pObj,filename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Index-based string form of the creation time.
		/// </summary>
		public string GetCreateTimeStr(int index)
		{
		    System.IntPtr retStr = CkFtp2U_getCreateTimeStrW(m_pObj,index);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetCreateTimeStr; null on a zero handle.
		/// </summary>
		public Task GetCreateTimeStrAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetCreateTimeStrAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns text converted by ckFromUni; nothing is cached managed-side, so each call
		/// queries native code.
		/// </summary>
		public string GetCurrentRemoteDir()
		{
		    System.IntPtr retStr = CkFtp2U_getCurrentRemoteDirW(m_pObj);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetCurrentRemoteDir; null on a zero handle.
		/// </summary>
		public Task GetCurrentRemoteDirAsync()
		{
		    System.IntPtr retObj = CkFtp2U_GetCurrentRemoteDirAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		// Return type is int
		public int GetDirCount()
		{
		    // Passes the native int through unchanged, including negative values.
		    int iRetVal = CkFtp2U_GetDirCountW(m_pObj);
		    return iRetVal;
		}
		/// <summary>
		/// Async form of GetDirCount; the count is not returned here.
		/// </summary>
		public Task GetDirCountAsync()
		{
		    System.IntPtr retObj = CkFtp2U_GetDirCountAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Note the argument order: remote path first, then local, the reverse of PutFile and
		/// AppendFile.
		/// </summary>
		public bool GetFile(string remoteFilePath, string localFilePath)
		{
		    int iRetVal = CkFtp2U_GetFileW(m_pObj,remoteFilePath,localFilePath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of GetFile, with the same remote-then-local order; null on a zero handle.
		/// </summary>
		public Task GetFileAsync(string remoteFilePath, string localFilePath)
		{
		    System.IntPtr retObj = CkFtp2U_GetFileAsyncW(m_pObj,remoteFilePath,localFilePath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// A null binData is sent as IntPtr.Zero. Otherwise the BinData wrapper's own handle is
		/// passed, so native code writes into that object.
		/// </summary>
		public bool GetFileBd(string remoteFilePath, BinData binData)
		{
		    int iRetVal = CkFtp2U_GetFileBdW(m_pObj,remoteFilePath,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of GetFileBd. The BinData object is passed by handle, so it must outlive the
		/// task that uses it.
		/// </summary>
		public Task GetFileBdAsync(string remoteFilePath, BinData binData)
		{
		    System.IntPtr retObj = CkFtp2U_GetFileBdAsyncW(m_pObj,remoteFilePath,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Index-based lookup returning text through ckFromUni. Managed code does not check the
		/// index against NumFilesAndDirs.
		/// </summary>
		public string GetFilename(int index)
		{
		    System.IntPtr retStr = CkFtp2U_getFilenameW(m_pObj,index);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetFilename; null on a zero handle.
		/// </summary>
		public Task GetFilenameAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetFilenameAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// The charset string and the StringBuilder handle go together. A null sb becomes
		/// IntPtr.Zero.
		/// </summary>
		public bool GetFileSb(string remoteFilePath, string charset, StringBuilder sb)
		{
		    int iRetVal = CkFtp2U_GetFileSbW(m_pObj,remoteFilePath,charset,(sb == null) ? System.IntPtr.Zero : sb.getImpl());
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of GetFileSb. The StringBuilder is passed by handle and must stay alive while
		/// the task runs.
		/// </summary>
		public Task GetFileSbAsync(string remoteFilePath, string charset, StringBuilder sb)
		{
		    System.IntPtr retObj = CkFtp2U_GetFileSbAsyncW(m_pObj,remoteFilePath,charset,(sb == null) ? System.IntPtr.Zero : sb.getImpl());
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// A null toStream is sent as IntPtr.Zero; otherwise the Stream wrapper's handle is passed.
		/// </summary>
		public bool GetFileToStream(string remoteFilePath, Stream toStream)
		{
		    int iRetVal = CkFtp2U_GetFileToStreamW(m_pObj,remoteFilePath,(toStream == null) ? System.IntPtr.Zero : toStream.getImpl());
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of GetFileToStream, with the stream passed by handle; null on a zero task
		/// handle.
		/// </summary>
		public Task GetFileToStreamAsync(string remoteFilePath, Stream toStream)
		{
		    System.IntPtr retObj = CkFtp2U_GetFileToStreamAsyncW(m_pObj,remoteFilePath,(toStream == null) ? System.IntPtr.Zero : toStream.getImpl());
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Index-based string lookup converted with ckFromUni.
		/// </summary>
		public string GetGroup(int index)
		{
		    System.IntPtr retStr = CkFtp2U_getGroupW(m_pObj,index);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetGroup; null on a zero handle.
		/// </summary>
		public Task GetGroupAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetGroupAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Index-based flag: true for any nonzero native result.
		/// </summary>
		public bool GetIsDirectory(int index)
		{
		    int iRetVal = CkFtp2U_GetIsDirectoryW(m_pObj,index);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of GetIsDirectory; null on a zero handle.
		/// </summary>
		public Task GetIsDirectoryAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetIsDirectoryAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Index-based flag: true for any nonzero native result.
		/// </summary>
		public bool GetIsSymbolicLink(int index)
		{
		    int iRetVal = CkFtp2U_GetIsSymbolicLinkW(m_pObj,index);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of GetIsSymbolicLink; null on a zero handle.
		/// </summary>
		public Task GetIsSymbolicLinkAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetIsSymbolicLinkAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Wraps a non-zero native pointer in a new CkDateTime and returns null for zero.
		/// </summary>
		public CkDateTime GetLastModDt(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetLastModDtW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) { return null; }
		    return new CkDateTime(retObj);
		}
		/// <summary>
		/// Async form of GetLastModDt; null on a zero handle.
		/// </summary>
		public Task GetLastModDtAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetLastModDtAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// By-name lookup; a zero pointer gives null, anything else a new CkDateTime.
		/// </summary>
		public CkDateTime GetLastModDtByName(string filename)
		{
		    System.IntPtr retObj = CkFtp2U_GetLastModDtByNameW(m_pObj,filename);
		    if (retObj == System.IntPtr.Zero) { return null; }
		    return new CkDateTime(retObj);
		}
		/// <summary>
		/// Async form of GetLastModDtByName; null on a zero handle.
		/// </summary>
		public Task GetLastModDtByNameAsync(string filename)
		{
		    System.IntPtr retObj = CkFtp2U_GetLastModDtByNameAsyncW(m_pObj,filename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// String form of the by-name modification time.
		/// </summary>
		public string GetLastModifiedTimeByNameStr(string filename)
		{
		    System.IntPtr retStr = CkFtp2U_getLastModifiedTimeByNameStrW(m_pObj,filename);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetLastModifiedTimeByNameStr; null on a zero handle.
		/// </summary>
		public Task GetLastModifiedTimeByNameStrAsync(string filename)
		{
		    System.IntPtr retObj = CkFtp2U_GetLastModifiedTimeByNameStrAsyncW(m_pObj,filename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Index-based string form of the modification time.
		/// </summary>
		public string GetLastModifiedTimeStr(int index)
		{
		    System.IntPtr retStr = CkFtp2U_getLastModifiedTimeStrW(m_pObj,index);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetLastModifiedTimeStr; null on a zero handle.
		/// </summary>
		public Task GetLastModifiedTimeStrAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetLastModifiedTimeStrAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Index-based string lookup converted with ckFromUni.
		/// </summary>
		public string GetOwner(int index)
		{
		    System.IntPtr retStr = CkFtp2U_getOwnerW(m_pObj,index);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetOwner; null on a zero handle.
		/// </summary>
		public Task GetOwnerAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetOwnerAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Index-based string lookup; the text is not parsed in managed code.
		/// </summary>
		public string GetPermissions(int index)
		{
		    System.IntPtr retStr = CkFtp2U_getPermissionsW(m_pObj,index);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetPermissions; null on a zero handle.
		/// </summary>
		public Task GetPermissionsAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetPermissionsAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Index-based string lookup converted with ckFromUni.
		/// </summary>
		public string GetPermType(int index)
		{
		    System.IntPtr retStr = CkFtp2U_getPermTypeW(m_pObj,index);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetPermType; null on a zero handle.
		/// </summary>
		public Task GetPermTypeAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetPermTypeAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Allocates a native container, lets the export fill it, copies it into a managed array
		/// with ckToBytes, then releases the container.
		/// </summary>
		public byte[] GetRemoteFileBinaryData(string remoteFilename)
		{
		    System.IntPtr retObj = newCkByteData();
		    // The int status of this export is not read; the bytes returned are whatever ckToBytes
		    // makes of the container afterwards.
		    CkFtp2U_GetRemoteFileBinaryDataW(m_pObj,remoteFilename,retObj);
		    byte[] retBytes = ckToBytes(retObj);
		    // The container is released only after the bytes have been copied out, so the returned
		    // array does not depend on it.
		    disposeCkByteData(retObj);
		    return retBytes;
		}
		/// <summary>
		/// Async form of GetRemoteFileBinaryData. Unlike the synchronous form, it passes no
		/// container, just the file name.
		/// </summary>
		public Task GetRemoteFileBinaryDataAsync(string remoteFilename)
		{
		    System.IntPtr retObj = CkFtp2U_GetRemoteFileBinaryDataAsyncW(m_pObj,remoteFilename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// The charset argument is passed next to the name, and the result is text converted by
		/// ckFromUni.
		/// </summary>
		public string GetRemoteFileTextC(string remoteFilename, string charset)
		{
		    System.IntPtr retStr = CkFtp2U_getRemoteFileTextCW(m_pObj,remoteFilename,charset);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetRemoteFileTextC; null on a zero handle.
		/// </summary>
		public Task GetRemoteFileTextCAsync(string remoteFilename, string charset)
		{
		    System.IntPtr retObj = CkFtp2U_GetRemoteFileTextCAsyncW(m_pObj,remoteFilename,charset);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Takes only the name; unlike GetRemoteFileTextC, no charset argument is passed.
		/// </summary>
		public string GetRemoteFileTextData(string remoteFilename)
		{
		    System.IntPtr retStr = CkFtp2U_getRemoteFileTextDataW(m_pObj,remoteFilename);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetRemoteFileTextData; null on a zero handle.
		/// </summary>
		public Task GetRemoteFileTextDataAsync(string remoteFilename)
		{
		    System.IntPtr retObj = CkFtp2U_GetRemoteFileTextDataAsyncW(m_pObj,remoteFilename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		// Return type is int
		public int GetSize(int index)
		{
		    // Returns a 32-bit int, which cannot hold sizes above 2,147,483,647. For a
		    // 3,000,000,000-byte entry only GetSize64 has a return type wide enough.
		    int iRetVal = CkFtp2U_GetSizeW(m_pObj,index);
		    return iRetVal;
		}
		/// <summary>
		/// Async form of GetSize; null on a zero handle.
		/// </summary>
		public Task GetSizeAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetSizeAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		// Return type is long
		public long GetSize64(int index)
		{
		    // 64-bit size by index, passed through unchanged; there is no Async form.
		    long iRetVal = CkFtp2U_GetSize64W(m_pObj,index);
		    return iRetVal;
		}

		// Return type is int
		public int GetSizeByName(string filename)
		{
		    // 32-bit size by name, subject to the same 2,147,483,647 ceiling as GetSize.
		    int iRetVal = CkFtp2U_GetSizeByNameW(m_pObj,filename);
		    return iRetVal;
		}
		/// <summary>
		/// Async form of GetSizeByName; null on a zero handle.
		/// </summary>
		public Task GetSizeByNameAsync(string filename)
		{
		    System.IntPtr retObj = CkFtp2U_GetSizeByNameAsyncW(m_pObj,filename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		// Return type is long
		public long GetSizeByName64(string filename)
		{
		    // 64-bit size by name, passed through unchanged; there is no Async form.
		    long iRetVal = CkFtp2U_GetSizeByName64W(m_pObj,filename);
		    return iRetVal;
		}

		public string GetSizeStr(int index)
		{
		    // Size as text, which sidesteps the int range limit because no numeric type is
		    // involved.
		    System.IntPtr retStr = CkFtp2U_getSizeStrW(m_pObj,index);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetSizeStr; null on a zero handle.
		/// </summary>
		public Task GetSizeStrAsync(int index)
		{
		    System.IntPtr retObj = CkFtp2U_GetSizeStrAsyncW(m_pObj,index);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public string GetSizeStrByName(string filename)
		{
		    // By-name size as text, converted with ckFromUni.
		    System.IntPtr retStr = CkFtp2U_getSizeStrByNameW(m_pObj,filename);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetSizeStrByName; null on a zero handle.
		/// </summary>
		public Task GetSizeStrByNameAsync(string filename)
		{
		    System.IntPtr retObj = CkFtp2U_GetSizeStrByNameAsyncW(m_pObj,filename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns a new Cert wrapping the native pointer, or null when it is zero.
		/// </summary>
		public Cert GetSslServerCert()
		{
		    System.IntPtr retObj = CkFtp2U_GetSslServerCertW(m_pObj);
		    if (retObj == System.IntPtr.Zero) { return null; }
		    return new Cert(retObj);
		}

		public string GetTextDirListing(string pattern)
		{
		    // The pattern string is forwarded unchanged, and the listing comes back as plain text.
		    System.IntPtr retStr = CkFtp2U_getTextDirListingW(m_pObj,pattern);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetTextDirListing; null on a zero handle.
		/// </summary>
		public Task GetTextDirListingAsync(string pattern)
		{
		    System.IntPtr retObj = CkFtp2U_GetTextDirListingAsyncW(m_pObj,pattern);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public string GetXmlDirListing(string pattern)
		{
		    // The pattern is forwarded unchanged, and the listing returns as an XML string with no
		    // managed parsing.
		    System.IntPtr retStr = CkFtp2U_getXmlDirListingW(m_pObj,pattern);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of GetXmlDirListing; null on a zero handle.
		/// </summary>
		public Task GetXmlDirListingAsync(string pattern)
		{
		    System.IntPtr retObj = CkFtp2U_GetXmlDirListingAsyncW(m_pObj,pattern);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool IsUnlocked()
		{
		    // A plain query with no Async partner; nonzero gives true.
		    int iRetVal = CkFtp2U_IsUnlockedW(m_pObj);
		    return (iRetVal != 0);
		}

		public bool LargeFileUpload(string localPath, string remotePath, int chunkSize)
		{
		    // chunkSize is passed as an int with no managed check, so zero or negative values
		    // reach native code unchanged.
		    int iRetVal = CkFtp2U_LargeFileUploadW(m_pObj,localPath,remotePath,chunkSize);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of LargeFileUpload, with the same three arguments; null on a zero handle.
		/// </summary>
		public Task LargeFileUploadAsync(string localPath, string remotePath, int chunkSize)
		{
		    System.IntPtr retObj = CkFtp2U_LargeFileUploadAsyncW(m_pObj,localPath,remotePath,chunkSize);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool LoadTaskCaller(Task task)
		{
		    // A null task becomes IntPtr.Zero, and the result is a nonzero test.
		    int iRetVal = CkFtp2U_LoadTaskCallerW(m_pObj,(task == null) ? System.IntPtr.Zero : task.getImpl());
		    return (iRetVal != 0);
		}

		public bool LoginAfterConnectOnly()
		{
		    // The second step after ConnectOnly, on the same native object; nonzero status gives
		    // true.
		    int iRetVal = CkFtp2U_LoginAfterConnectOnlyW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of LoginAfterConnectOnly; null on a zero handle.
		/// </summary>
		public Task LoginAfterConnectOnlyAsync()
		{
		    System.IntPtr retObj = CkFtp2U_LoginAfterConnectOnlyAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		// Return type is int
		public int MGetFiles(string remotePattern, string localDir)
		{
		    // Returns the native int unchanged, so callers get the raw value rather than a bool.
		    int iRetVal = CkFtp2U_MGetFilesW(m_pObj,remotePattern,localDir);
		    return iRetVal;
		}
		/// <summary>
		/// Async form of MGetFiles; the int result is not returned here.
		/// </summary>
		public Task MGetFilesAsync(string remotePattern, string localDir)
		{
		    System.IntPtr retObj = CkFtp2U_MGetFilesAsyncW(m_pObj,remotePattern,localDir);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		// Return type is int
		public int MPutFiles(string pattern)
		{
		    // Returns the native int unchanged.
		    int iRetVal = CkFtp2U_MPutFilesW(m_pObj,pattern);
		    return iRetVal;
		}
		/// <summary>
		/// Async form of MPutFiles; null on a zero handle.
		/// </summary>
		public Task MPutFilesAsync(string pattern)
		{
		    System.IntPtr retObj = CkFtp2U_MPutFilesAsyncW(m_pObj,pattern);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public string NlstXml(string remoteDirPattern)
		{
		    // Returns XML text through ckFromUni, with no managed parsing.
		    System.IntPtr retStr = CkFtp2U_nlstXmlW(m_pObj,remoteDirPattern);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of NlstXml; null on a zero handle.
		/// </summary>
		public Task NlstXmlAsync(string remoteDirPattern)
		{
		    System.IntPtr retObj = CkFtp2U_NlstXmlAsyncW(m_pObj,remoteDirPattern);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool Noop()
		{
		    // Nonzero native status maps to true.
		    int iRetVal = CkFtp2U_NoopW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of Noop; null on a zero handle.
		/// </summary>
		public Task NoopAsync()
		{
		    System.IntPtr retObj = CkFtp2U_NoopAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Local path first, remote second, the reverse of GetFile; nonzero status gives true.
		/// </summary>
		public bool PutFile(string localFilePath, string remoteFilePath)
		{
		    int iRetVal = CkFtp2U_PutFileW(m_pObj,localFilePath,remoteFilePath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of PutFile with the same argument order; null on a zero handle.
		/// </summary>
		public Task PutFileAsync(string localFilePath, string remoteFilePath)
		{
		    System.IntPtr retObj = CkFtp2U_PutFileAsyncW(m_pObj,localFilePath,remoteFilePath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// The BinData handle comes first here, before the remote path; a null binData becomes
		/// IntPtr.Zero.
		/// </summary>
		public bool PutFileBd(BinData binData, string remoteFilePath)
		{
		    int iRetVal = CkFtp2U_PutFileBdW(m_pObj,(binData == null) ? System.IntPtr.Zero : binData.getImpl(),remoteFilePath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of PutFileBd. The BinData object is passed by handle and must stay alive
		/// while the task runs.
		/// </summary>
		public Task PutFileBdAsync(BinData binData, string remoteFilePath)
		{
		    System.IntPtr retObj = CkFtp2U_PutFileBdAsyncW(m_pObj,(binData == null) ? System.IntPtr.Zero : binData.getImpl(),remoteFilePath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Same buffer handling as AppendFileFromBinaryData: container allocated, filled by
		/// ckFromBytes, passed by handle, then both allocations released after the call.
		/// </summary>
		public bool PutFileFromBinaryData(string remoteFilename, byte[] content)
		{
		    System.IntPtr impl_content = newCkByteData();
		    System.IntPtr str2_content = ckFromBytes(content, impl_content);

		    int iRetVal = CkFtp2U_PutFileFromBinaryDataW(m_pObj,remoteFilename,impl_content);

		    // Frees the block only when ckFromBytes returned a non-zero pointer, and only after
		    // the native call.
		    if (str2_content != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(str2_content);
		    // The container is released on every path, since nothing returns before this line.
		    disposeCkByteData(impl_content);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Releases both buffers as soon as the Async export returns and only then checks the task
		/// handle, just as the other byte-array Async wrapper does.
		/// </summary>
		public Task PutFileFromBinaryDataAsync(string remoteFilename, byte[] content)
		{
		    System.IntPtr impl_content = newCkByteData();
		    System.IntPtr str2_content = ckFromBytes(content, impl_content);

		    System.IntPtr retObj = CkFtp2U_PutFileFromBinaryDataAsyncW(m_pObj,remoteFilename,impl_content);

		    if (str2_content != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(str2_content);
		    disposeCkByteData(impl_content);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Three UTF-16 strings forwarded in order: remote name, text, charset.
		/// </summary>
		public bool PutFileFromTextData(string remoteFilename, string textData, string charset)
		{
		    int iRetVal = CkFtp2U_PutFileFromTextDataW(m_pObj,remoteFilename,textData,charset);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of PutFileFromTextData; null on a zero handle.
		/// </summary>
		public Task PutFileFromTextDataAsync(string remoteFilename, string textData, string charset)
		{
		    System.IntPtr retObj = CkFtp2U_PutFileFromTextDataAsyncW(m_pObj,remoteFilename,textData,charset);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// includeBom is converted to 1 or 0, and a null sb becomes IntPtr.Zero. The charset sits
		/// between the builder and the remote path.
		/// </summary>
		public bool PutFileSb(StringBuilder sb, string charset, bool includeBom, string remoteFilePath)
		{
		    int iRetVal = CkFtp2U_PutFileSbW(m_pObj,(sb == null) ? System.IntPtr.Zero : sb.getImpl(),charset,includeBom ? 1 : 0,remoteFilePath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of PutFileSb, with the same argument conversions; null on a zero handle.
		/// </summary>
		public Task PutFileSbAsync(StringBuilder sb, string charset, bool includeBom, string remoteFilePath)
		{
		    System.IntPtr retObj = CkFtp2U_PutFileSbAsyncW(m_pObj,(sb == null) ? System.IntPtr.Zero : sb.getImpl(),charset,includeBom ? 1 : 0,remoteFilePath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Takes a plan string, such as one returned by CreatePlan, plus a file name; nonzero
		/// status gives true.
		/// </summary>
		public bool PutPlan(string plan, string alreadyDoneFilename)
		{
		    int iRetVal = CkFtp2U_PutPlanW(m_pObj,plan,alreadyDoneFilename);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of PutPlan; null on a zero handle.
		/// </summary>
		public Task PutPlanAsync(string plan, string alreadyDoneFilename)
		{
		    System.IntPtr retObj = CkFtp2U_PutPlanAsyncW(m_pObj,plan,alreadyDoneFilename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		/// <summary>
		/// Forwards the local directory path; nonzero status gives true.
		/// </summary>
		public bool PutTree(string localDir)
		{
		    int iRetVal = CkFtp2U_PutTreeW(m_pObj,localDir);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of PutTree; null on a zero handle.
		/// </summary>
		public Task PutTreeAsync(string localDir)
		{
		    System.IntPtr retObj = CkFtp2U_PutTreeAsyncW(m_pObj,localDir);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool Quote(string cmd)
		{
		    // The command text is forwarded unchanged. Unlike SendCommand, only a bool comes back,
		    // not the reply text.
		    int iRetVal = CkFtp2U_QuoteW(m_pObj,cmd);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of Quote; null on a zero handle.
		/// </summary>
		public Task QuoteAsync(string cmd)
		{
		    System.IntPtr retObj = CkFtp2U_QuoteAsyncW(m_pObj,cmd);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool RemoveRemoteDir(string remoteDirPath)
		{
		    // Forwards the path; nonzero status gives true.
		    int iRetVal = CkFtp2U_RemoveRemoteDirW(m_pObj,remoteDirPath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of RemoveRemoteDir; null on a zero handle.
		/// </summary>
		public Task RemoveRemoteDirAsync(string remoteDirPath)
		{
		    System.IntPtr retObj = CkFtp2U_RemoveRemoteDirAsyncW(m_pObj,remoteDirPath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool RenameRemoteFile(string existingRemoteFilePath, string newRemoteFilePath)
		{
		    // Existing path first, new path second; nonzero status gives true.
		    int iRetVal = CkFtp2U_RenameRemoteFileW(m_pObj,existingRemoteFilePath,newRemoteFilePath);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of RenameRemoteFile; null on a zero handle.
		/// </summary>
		public Task RenameRemoteFileAsync(string existingRemoteFilePath, string newRemoteFilePath)
		{
		    System.IntPtr retObj = CkFtp2U_RenameRemoteFileAsyncW(m_pObj,existingRemoteFilePath,newRemoteFilePath);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SaveLastError(string path)
		{
		    // Forwards the path to native code, which writes the file; the result is a nonzero
		    // test.
		    int iRetVal = CkFtp2U_SaveLastErrorW(m_pObj,path);
		    return (iRetVal != 0);
		}

		public string SendCommand(string cmd)
		{
		    // Unlike Quote, returns the native text reply converted by ckFromUni.
		    System.IntPtr retStr = CkFtp2U_sendCommandW(m_pObj,cmd);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of SendCommand; the reply text is not returned here.
		/// </summary>
		public Task SendCommandAsync(string cmd)
		{
		    System.IntPtr retObj = CkFtp2U_SendCommandAsyncW(m_pObj,cmd);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SetModeZ()
		{
		    // Returns true on a nonzero status; HasModeZ is a separate read-only flag read through
		    // its own export.
		    int iRetVal = CkFtp2U_SetModeZW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SetModeZ; null on a zero handle.
		/// </summary>
		public Task SetModeZAsync()
		{
		    System.IntPtr retObj = CkFtp2U_SetModeZAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public void SetOldestDateStr(string oldestDateTimeStr)
		{
		    // Void export, so an unparseable date string produces no managed error or result.
		    CkFtp2U_SetOldestDateStrW(m_pObj,oldestDateTimeStr);
		}

		public bool SetOption(string option)
		{
		    // Forwards one option string; nonzero status gives true.
		    int iRetVal = CkFtp2U_SetOptionW(m_pObj,option);
		    return (iRetVal != 0);
		}

		public bool SetPassword(SecureString password)
		{
		    // Passes the SecureString wrapper's handle, or IntPtr.Zero for null, so no plain
		    // password string crosses the boundary here.
		    int iRetVal = CkFtp2U_SetPasswordW(m_pObj,(password == null) ? System.IntPtr.Zero : password.getImpl());
		    return (iRetVal != 0);
		}

		public bool SetRemoteFileDateTimeStr(string dateTimeStr, string remoteFilename)
		{
		    // Date text first, remote name second; nonzero status gives true.
		    int iRetVal = CkFtp2U_SetRemoteFileDateTimeStrW(m_pObj,dateTimeStr,remoteFilename);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SetRemoteFileDateTimeStr; null on a zero handle.
		/// </summary>
		public Task SetRemoteFileDateTimeStrAsync(string dateTimeStr, string remoteFilename)
		{
		    System.IntPtr retObj = CkFtp2U_SetRemoteFileDateTimeStrAsyncW(m_pObj,dateTimeStr,remoteFilename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SetRemoteFileDt(CkDateTime dt, string remoteFilename)
		{
		    // A null dt becomes IntPtr.Zero; otherwise the CkDateTime wrapper's handle is passed.
		    int iRetVal = CkFtp2U_SetRemoteFileDtW(m_pObj,(dt == null) ? System.IntPtr.Zero : dt.getImpl(),remoteFilename);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SetRemoteFileDt. The CkDateTime is passed by handle and must stay alive
		/// while the task runs.
		/// </summary>
		public Task SetRemoteFileDtAsync(CkDateTime dt, string remoteFilename)
		{
		    System.IntPtr retObj = CkFtp2U_SetRemoteFileDtAsyncW(m_pObj,(dt == null) ? System.IntPtr.Zero : dt.getImpl(),remoteFilename);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SetSecurePassword(SecureString password)
		{
		    // Same argument handling as SetPassword, through a different export.
		    int iRetVal = CkFtp2U_SetSecurePasswordW(m_pObj,(password == null) ? System.IntPtr.Zero : password.getImpl());
		    return (iRetVal != 0);
		}

		public void SetSslCertRequirement(string reqName, string reqValue)
		{
		    // Void export, so nothing reports whether the requirement name or value was accepted.
		    CkFtp2U_SetSslCertRequirementW(m_pObj,reqName,reqValue);
		}

		public bool SetSslClientCert(Cert cert)
		{
		    // A null cert becomes IntPtr.Zero; otherwise the Cert wrapper's handle is passed.
		    int iRetVal = CkFtp2U_SetSslClientCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());
		    return (iRetVal != 0);
		}

		public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword)
		{
		    // The first argument is forwarded as a single string, whether it holds PEM text or a
		    // file name; managed code does not tell the two apart.
		    int iRetVal = CkFtp2U_SetSslClientCertPemW(m_pObj,pemDataOrFilename,pemPassword);
		    return (iRetVal != 0);
		}

		public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword)
		{
		    // File name and password forwarded as UTF-16 strings; nonzero status gives true.
		    int iRetVal = CkFtp2U_SetSslClientCertPfxW(m_pObj,pfxFilename,pfxPassword);
		    return (iRetVal != 0);
		}

		public bool SetTypeAscii()
		{
		    // Nonzero status gives true.
		    int iRetVal = CkFtp2U_SetTypeAsciiW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SetTypeAscii; null on a zero handle.
		/// </summary>
		public Task SetTypeAsciiAsync()
		{
		    System.IntPtr retObj = CkFtp2U_SetTypeAsciiAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SetTypeBinary()
		{
		    // Nonzero status gives true.
		    int iRetVal = CkFtp2U_SetTypeBinaryW(m_pObj);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SetTypeBinary; null on a zero handle.
		/// </summary>
		public Task SetTypeBinaryAsync()
		{
		    System.IntPtr retObj = CkFtp2U_SetTypeBinaryAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool Site(string siteCommand)
		{
		    // The command text is forwarded unchanged; nonzero status gives true.
		    int iRetVal = CkFtp2U_SiteW(m_pObj,siteCommand);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of Site; null on a zero handle.
		/// </summary>
		public Task SiteAsync(string siteCommand)
		{
		    System.IntPtr retObj = CkFtp2U_SiteAsyncW(m_pObj,siteCommand);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public void SleepMs(int millisec)
		{
		    // Delegates the wait to native code; the calling thread blocks for as long as the
		    // export takes to return.
		    CkFtp2U_SleepMsW(m_pObj,millisec);
		}

		public string Stat()
		{
		    // Returns native text through ckFromUni.
		    System.IntPtr retStr = CkFtp2U_statW(m_pObj);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of Stat; null on a zero handle.
		/// </summary>
		public Task StatAsync()
		{
		    System.IntPtr retObj = CkFtp2U_StatAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SyncDeleteRemote(string localRoot)
		{
		    // Forwards the local root path; nonzero status gives true.
		    int iRetVal = CkFtp2U_SyncDeleteRemoteW(m_pObj,localRoot);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SyncDeleteRemote; null on a zero handle.
		/// </summary>
		public Task SyncDeleteRemoteAsync(string localRoot)
		{
		    System.IntPtr retObj = CkFtp2U_SyncDeleteRemoteAsyncW(m_pObj,localRoot);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SyncLocalDir(string localRoot, int mode)
		{
		    // mode is a plain int that reaches native code unchanged; this layer defines no
		    // constants for it.
		    int iRetVal = CkFtp2U_SyncLocalDirW(m_pObj,localRoot,mode);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SyncLocalDir; null on a zero handle.
		/// </summary>
		public Task SyncLocalDirAsync(string localRoot, int mode)
		{
		    System.IntPtr retObj = CkFtp2U_SyncLocalDirAsyncW(m_pObj,localRoot,mode);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SyncLocalTree(string localRoot, int mode)
		{
		    // mode is forwarded unchanged, as in SyncLocalDir.
		    int iRetVal = CkFtp2U_SyncLocalTreeW(m_pObj,localRoot,mode);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SyncLocalTree; null on a zero handle.
		/// </summary>
		public Task SyncLocalTreeAsync(string localRoot, int mode)
		{
		    System.IntPtr retObj = CkFtp2U_SyncLocalTreeAsyncW(m_pObj,localRoot,mode);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SyncRemoteTree(string localRoot, int mode)
		{
		    // mode is forwarded unchanged; nonzero status gives true.
		    int iRetVal = CkFtp2U_SyncRemoteTreeW(m_pObj,localRoot,mode);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SyncRemoteTree; null on a zero handle.
		/// </summary>
		public Task SyncRemoteTreeAsync(string localRoot, int mode)
		{
		    System.IntPtr retObj = CkFtp2U_SyncRemoteTreeAsyncW(m_pObj,localRoot,mode);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool SyncRemoteTree2(string localDirPath, int mode, bool bDescend, bool bPreviewOnly)
		{
		    // Each flag is converted to 1 or 0, so, for example, bDescend false and bPreviewOnly
		    // true reach native code as 0 and 1.
		    int iRetVal = CkFtp2U_SyncRemoteTree2W(m_pObj,localDirPath,mode,bDescend ? 1 : 0,bPreviewOnly ? 1 : 0);
		    return (iRetVal != 0);
		}
		/// <summary>
		/// Async form of SyncRemoteTree2, with the same flag conversion; null on a zero handle.
		/// </summary>
		public Task SyncRemoteTree2Async(string localDirPath, int mode, bool bDescend, bool bPreviewOnly)
		{
		    System.IntPtr retObj = CkFtp2U_SyncRemoteTree2AsyncW(m_pObj,localDirPath,mode,bDescend ? 1 : 0,bPreviewOnly ? 1 : 0);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public string Syst()
		{
		    // Returns native text through ckFromUni.
		    System.IntPtr retStr = CkFtp2U_systW(m_pObj);
		    return ckFromUni(retStr);
		}
		/// <summary>
		/// Async form of Syst; null on a zero handle.
		/// </summary>
		public Task SystAsync()
		{
		    System.IntPtr retObj = CkFtp2U_SystAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) return null;
		    return new Task(retObj);
		}

		public bool UnlockComponent(string unlockCode)
		{
		    // The code string is forwarded unchanged; nonzero status gives true, and IsUnlocked
		    // queries the resulting state through its own export.
		    int iRetVal = CkFtp2U_UnlockComponentW(m_pObj,unlockCode);
		    return (iRetVal != 0);
		}

    }
}
