/*
 * Wraps one native SFTP client object in a managed class: every property and method forwards to a
 * P/Invoke entry point in the library at ChilkatConst.DllPath, passing the handle in m_pObj first.
 * Values cross the boundary in a few fixed shapes: booleans as 0/1 ints, strings as UTF-16
 * pointers turned back into managed strings by ckFromUni, byte arrays through short-lived native
 * byte containers, and other wrappers as their getImpl pointers, or IntPtr.Zero when null. Most
 * operations come in two forms. The direct form returns bool, int, string or a wrapped object, and
 * the Async form returns a Task wrapper, or null when the native call yields a zero pointer.
 * Delegates registered through the set...Cb methods are stored in fields and handed to native code
 * as function pointers. A wrapper either creates its native object or adopts one passed in, and
 * disposeUnmanaged releases it once; the finalizer reaches the same guarded path.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// Derives from CkObject and calls its helpers ckFromUni, newCkByteData, ckToBytes, ckFromBytes
	/// and disposeCkByteData for every string and byte conversion; disposeUnmanaged overrides a
	/// member declared there.
	/// </summary>
	public class SFtp : CkObject {
		/// <summary>
		/// The native handle passed as the first argument of every native call. It becomes
		/// IntPtr.Zero once disposeUnmanaged runs, so any member used after disposal hands the
		/// native side a zero handle rather than a released one.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Creates the native object. The default constructor passes 1 for bCallbackOwned and
		/// stores the returned pointer as it comes back.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_Create2W(int bCallbackOwned);
        /// <summary>
        /// Called only by the constructor that adopts an existing pointer; the default constructor
        /// never calls it.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_setupReturnedObjCb(IntPtr pObj);
        /// <summary>
        /// Releases the native object. It is reached only through disposeUnmanaged, whose flag
        /// keeps it to one call per wrapper.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_DisposeW(IntPtr pObj);
        /// <summary>
        /// Boolean properties use a pair of int functions. The managed getter treats any nonzero
        /// result as true, and the setter writes 1 or 0.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getAbortCurrentW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putAbortCurrentW(IntPtr pObj, int newVal);
        /// <summary>
        /// Unlike the other property getters, this one writes into a caller-supplied byte container
        /// (pRetVal) and returns nothing. The managed getter must therefore allocate that container
        /// and dispose of it itself.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_getAccumulateBufferW(IntPtr pObj, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getAuthFailReasonW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getBandwidthThrottleDownW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putBandwidthThrottleDownW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getBandwidthThrottleUpW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putBandwidthThrottleUpW(IntPtr pObj, int newVal);
        /// <summary>
        /// Each string property pairs a getter that returns a pointer to UTF-16 text with a setter
        /// taking an LPWStr. With CharSet.Unicode and the explicit MarshalAs, a managed string goes
        /// in as a null-terminated UTF-16 copy that lasts for the duration of the call.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_clientIdentifierW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putClientIdentifierW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_clientIpAddressW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putClientIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getConnectTimeoutMsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putConnectTimeoutMsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        /// <summary>
        /// Values such as this code and the reason text below have a getter but no put function, so
        /// their managed properties have no setter.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getDisconnectCodeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_disconnectReasonW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getEnableCacheW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putEnableCacheW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getEnableCompressionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putEnableCompressionW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_filenameCharsetW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putFilenameCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_forceCipherW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putForceCipherW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getForceV3W(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putForceV3W(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getHeartbeatMsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putHeartbeatMsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_hostKeyAlgW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putHostKeyAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        /// <summary>
        /// Only a getter exists for the host key fingerprint, so the managed property is read-only.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_hostKeyFingerprintW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_httpProxyAuthMethodW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putHttpProxyAuthMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_httpProxyDomainW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putHttpProxyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_httpProxyHostnameW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putHttpProxyHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_httpProxyPasswordW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putHttpProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getHttpProxyPortW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putHttpProxyPortW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_httpProxyUsernameW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putHttpProxyUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getIdleTimeoutMsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getIncludeDotDirsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putIncludeDotDirsW(IntPtr pObj, int newVal);
        /// <summary>
        /// A read-only code and a read-only text are declared as a pair, with no put function for
        /// either.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getInitializeFailCodeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_initializeFailReasonW(IntPtr pObj);
        /// <summary>
        /// The connection status has no put function, and the managed property asks the native
        /// object afresh on every read instead of caching a value.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getIsConnectedW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getKeepSessionLogW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putKeepSessionLogW(IntPtr pObj, int newVal);
        /// <summary>
        /// The three error getters each return a UTF-16 pointer. The managed properties convert the
        /// text on every read, so each access costs one native call.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_lastErrorTextW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_lastErrorXmlW(IntPtr pObj);
        /// <summary>
        /// Unlike the other status values, this one has a put function, so managed code can
        /// overwrite it as well as read it.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getMaxPacketSizeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putMaxPacketSizeW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getPasswordChangeRequestedW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getPercentDoneScaleW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putPercentDoneScaleW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getPreferIpv6W(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putPreferIpv6W(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getPreserveDateW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putPreserveDateW(IntPtr pObj, int newVal);
        /// <summary>
        /// The protocol version has a getter only.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getProtocolVersionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_readDirMustMatchW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putReadDirMustMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_readDirMustNotMatchW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putReadDirMustNotMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_serverIdentifierW(IntPtr pObj);
        /// <summary>
        /// The session log text has no put function; the separate CkSFtpU_ClearSessionLogW entry
        /// point is the only other call that touches it.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_sessionLogW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_socksHostnameW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSocksHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_socksPasswordW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSocksPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getSocksPortW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSocksPortW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_socksUsernameW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSocksUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getSocksVersionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSocksVersionW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getSoRcvBufW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSoRcvBufW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getSoSndBufW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSoSndBufW(IntPtr pObj, int newVal);
        /// <summary>
        /// The Sync... settings below are string and boolean values, each with a matching put
        /// function; SyncedFiles in the middle of the group is writable too.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getSyncCreateAllLocalDirsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSyncCreateAllLocalDirsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_syncDirectivesW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSyncDirectivesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_syncedFilesW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSyncedFilesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_syncMustMatchW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSyncMustMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_syncMustMatchDirW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSyncMustMatchDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_syncMustNotMatchW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSyncMustNotMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_syncMustNotMatchDirW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putSyncMustNotMatchDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getTcpNoDelayW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putTcpNoDelayW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_uncommonOptionsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putUncommonOptionsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getUploadChunkSizeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putUploadChunkSizeW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getUtcModeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putUtcModeW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_putVerboseLoggingW(IntPtr pObj, int newVal);
        /// <summary>
        /// The version string has no put function.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_versionW(IntPtr pObj);
        /// <summary>
        /// There are two transfer-count getters: a uint form and an Int64 form. Only the Int64 form
        /// can represent counts above 4,294,967,295.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern uint CkSFtpU_getXferByteCountW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern Int64 CkSFtpU_getXferByteCount64W(IntPtr pObj);
        /// <summary>
        /// An operation that has an async form gets two entry points with identical inputs. The
        /// direct one returns its result (an int here), and the ...AsyncW one returns a native task
        /// pointer instead.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_AccumulateBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int maxBytes);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_AccumulateBytesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int maxBytes);
        /// <summary>
        /// Both operands and the result are strings, so no numeric parsing happens on the managed
        /// side.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_add64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string n1, [MarshalAs(UnmanagedType.LPWStr)] string n2);
        /// <summary>
        /// Wrapper-object parameters such as privateKey are declared as IntPtr. The managed methods
        /// pass the wrapper's getImpl(), or IntPtr.Zero when the argument is null.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_AuthenticatePkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string username, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_AuthenticatePkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string username, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_AuthenticatePwW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string login, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_AuthenticatePwAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string login, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_AuthenticatePwPkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string username, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_AuthenticatePwPkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string username, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr privateKey);
        /// <summary>
        /// The SecPw variants take each credential as the native pointer of a wrapper object rather
        /// than as marshaled text. As a result this class builds no managed string copy of the
        /// login or password.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_AuthenticateSecPwW(IntPtr pObj, IntPtr login, IntPtr password);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_AuthenticateSecPwAsyncW(IntPtr pObj, IntPtr login, IntPtr password);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_AuthenticateSecPwPkW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_AuthenticateSecPwPkAsyncW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
        /// <summary>
        /// The three Clear... functions return void, so the managed methods that call them report
        /// nothing back.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_ClearAccumulateBufferW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_ClearCacheW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_ClearSessionLogW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_CloseHandleW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_CloseHandleAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle);
        /// <summary>
        /// domainName goes in as UTF-16 and port as a plain int; the managed wrapper applies no
        /// range check to port.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_ConnectW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string domainName, int port);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ConnectAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string domainName, int port);
        /// <summary>
        /// Takes the native pointer of an Ssh wrapper together with a hostname and port.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_ConnectThroughSshW(IntPtr pObj, IntPtr sshConn, [MarshalAs(UnmanagedType.LPWStr)] string hostname, int port);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ConnectThroughSshAsyncW(IntPtr pObj, IntPtr sshConn, [MarshalAs(UnmanagedType.LPWStr)] string hostname, int port);
        /// <summary>
        /// Boolean parameters are passed as int 0 or 1, here isHandle. The same convention covers
        /// followLinks, bFollowLinks, bIsHandle, recurse, bRecurse and includeBom below.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_CopyFileAttrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localFilename, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, int isHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_CopyFileAttrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localFilename, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, int isHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_CreateDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_CreateDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        /// <summary>
        /// Returns void, so the managed Disconnect cannot report an outcome.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkSFtpU_DisconnectW(IntPtr pObj);
        /// <summary>
        /// The Bd, Sb and Bytes variants move data through native container objects rather than
        /// through managed arrays or strings.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_DownloadBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, IntPtr binData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_DownloadBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, IntPtr binData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_DownloadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string toFilename);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_DownloadFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string toFilename);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_DownloadFileByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_DownloadFileByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_DownloadSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr sb);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_DownloadSbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr sb);
        /// <summary>
        /// Eof, LastReadFailed and LastReadNumBytes take only a handle string, and none of them has
        /// an Async form.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_EofW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle);
        /// <summary>
        /// Returns a plain int, which the managed FileExists passes through unchanged instead of
        /// converting it to bool.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_FileExistsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, int followLinks);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_FileExistsAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, int followLinks);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_FsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_FsyncAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle);
        /// <summary>
        /// The attribute getters share one signature: a path-or-handle string, then bFollowLinks
        /// and bIsHandle as 0/1 ints. The Dt forms return a native date-time object pointer.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileCreateDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileCreateDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        /// <summary>
        /// The Str forms of the attribute getters return a UTF-16 string pointer. Their direct
        /// entry points start with a lowercase get, while the Async ones start with Get.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_getFileCreateTimeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileCreateTimeStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_getFileGroupW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileGroupAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileLastAccessDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileLastAccessDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_getFileLastAccessStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileLastAccessStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileLastModifiedDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileLastModifiedDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_getFileLastModifiedStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileLastModifiedStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_getFileOwnerW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFileOwnerAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        /// <summary>
        /// Permissions come back as an int rather than a pointer, so the direct form has no null
        /// case.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_GetFilePermissionsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_GetFilePermissionsAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        /// <summary>
        /// File size is offered in three shapes: an int, an Int64, and a string.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_GetFileSize32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern Int64 CkSFtpU_GetFileSize64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        /// <summary>
        /// The three size getters have no Async entry points.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_getFileSizeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bFollowLinks, int bIsHandle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_HardLinkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oldPath, [MarshalAs(UnmanagedType.LPWStr)] string newPath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_HardLinkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oldPath, [MarshalAs(UnmanagedType.LPWStr)] string newPath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_InitializeSftpW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_InitializeSftpAsyncW(IntPtr pObj);
        /// <summary>
        /// Returns a native object pointer. The managed LastJsonData wraps it in JsonObject, or
        /// maps a zero pointer to null.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_LastJsonDataW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_LastReadFailedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_LastReadNumBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle);
        /// <summary>
        /// Takes a Task wrapper's native pointer. It is the only entry point here that consumes a
        /// task rather than producing one.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
        /// <summary>
        /// OpenDir and OpenFile return a string pointer. The read, write, Eof, Fsync and
        /// CloseHandle functions below each take a string parameter named handle.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_openDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_OpenDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        /// <summary>
        /// OpenFile passes its access and createDisposition strings through as UTF-16 text, with no
        /// managed-side parsing.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_openFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string access, [MarshalAs(UnmanagedType.LPWStr)] string createDisposition);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_OpenFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string access, [MarshalAs(UnmanagedType.LPWStr)] string createDisposition);
        /// <summary>
        /// Returns an object pointer, which the managed ReadDir wraps as SFtpDir.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ReadDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ReadDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_ReadFileBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int numBytes, IntPtr bd);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ReadFileBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int numBytes, IntPtr bd);
        /// <summary>
        /// The direct ReadFileBytes forms fill the caller's byte container (pRetVal) and return an
        /// int, which the managed methods discard.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_ReadFileBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int numBytes, IntPtr pRetVal);
        /// <summary>
        /// The Async form has no pRetVal parameter, so this wrapper supplies no byte container for
        /// it.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ReadFileBytesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int numBytes);
        /// <summary>
        /// The offset is an int in the 32 form, an Int64 in the 64 form and a string in the 64s
        /// form; numBytes stays an int in all three.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_ReadFileBytes32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int offset, int numBytes, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_ReadFileBytes64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, Int64 offset, int numBytes, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_ReadFileBytes64sW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string offset, int numBytes, IntPtr pRetVal);
        /// <summary>
        /// The ReadFileText variants take a charset string alongside numBytes and return a UTF-16
        /// string pointer. Only the form without an offset has an Async twin.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_readFileTextW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ReadFileTextAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_readFileText32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int offset, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_readFileText64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, Int64 offset, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_readFileText64sW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string offset, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_readLinkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ReadLinkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        /// <summary>
        /// Takes two strings and returns a string pointer, with an Async twin that returns a task.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_realPathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string originalPath, [MarshalAs(UnmanagedType.LPWStr)] string composePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_RealPathAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string originalPath, [MarshalAs(UnmanagedType.LPWStr)] string composePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_RemoveDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_RemoveDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_RemoveFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_RemoveFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_RenameFileOrDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oldPath, [MarshalAs(UnmanagedType.LPWStr)] string newPath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_RenameFileOrDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oldPath, [MarshalAs(UnmanagedType.LPWStr)] string newPath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_ResumeDownloadFileByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ResumeDownloadFileByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_ResumeUploadFileByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_ResumeUploadFileByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
        /// <summary>
        /// Has no Async form.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SendIgnoreW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SendIgnoreAsyncW(IntPtr pObj);
        /// <summary>
        /// The attribute setters follow the getters' path-or-handle convention but take only an
        /// is-handle flag, with no follow-links flag.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SetCreateDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, IntPtr createDateTime);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SetCreateDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, IntPtr createDateTime);
        /// <summary>
        /// The time-string setters take the new value as a UTF-16 string.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SetCreateTimeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SetCreateTimeStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SetLastAccessDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, IntPtr accessDateTime);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SetLastAccessDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, IntPtr accessDateTime);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SetLastAccessTimeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SetLastAccessTimeStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SetLastModifiedDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, IntPtr modifiedDateTime);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SetLastModifiedDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, IntPtr modifiedDateTime);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SetLastModifiedTimeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SetLastModifiedTimeStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SetOwnerAndGroupW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, [MarshalAs(UnmanagedType.LPWStr)] string owner, [MarshalAs(UnmanagedType.LPWStr)] string group);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SetOwnerAndGroupAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, [MarshalAs(UnmanagedType.LPWStr)] string owner, [MarshalAs(UnmanagedType.LPWStr)] string group);
        /// <summary>
        /// The permissions value is passed as a plain int, with no translation on the managed side.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SetPermissionsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, int permissions);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SetPermissionsAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathOrHandle, int isHandle, int permissions);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SymLinkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oldPath, [MarshalAs(UnmanagedType.LPWStr)] string newPath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SymLinkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oldPath, [MarshalAs(UnmanagedType.LPWStr)] string newPath);
        /// <summary>
        /// SyncTreeDownload takes the remote root first and the local root second, while
        /// SyncTreeUpload takes local first and remote second. In both, mode is a raw int passed
        /// through.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SyncTreeDownloadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteRoot, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode, int recurse);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SyncTreeDownloadAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteRoot, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode, int recurse);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_SyncTreeUploadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localBaseDir, [MarshalAs(UnmanagedType.LPWStr)] string remoteBaseDir, int mode, int bRecurse);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_SyncTreeUploadAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localBaseDir, [MarshalAs(UnmanagedType.LPWStr)] string remoteBaseDir, int mode, int bRecurse);
        /// <summary>
        /// Has no Async form.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_UploadBdW(IntPtr pObj, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_UploadBdAsyncW(IntPtr pObj, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_UploadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string fromLocalFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_UploadFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string fromLocalFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_UploadFileByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_UploadFileByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
        /// <summary>
        /// Takes the StringBuilder wrapper pointer first, then the path and the charset, then
        /// includeBom as 0/1.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_UploadSbW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string charset, int includeBom);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_UploadSbAsyncW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string charset, int includeBom);
        /// <summary>
        /// WriteFileBd and WriteFileBytes take a container pointer as input, the opposite direction
        /// from ReadFileBd and ReadFileBytes.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_WriteFileBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, IntPtr bd);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_WriteFileBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, IntPtr bd);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_WriteFileBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, IntPtr byteData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_WriteFileBytesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, IntPtr byteData);
        /// <summary>
        /// The offset widths are int for the 32 form, Int64 for the 64 form and string for the 64s
        /// form. None of these offset forms has an Async entry point.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_WriteFileBytes32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int offset, IntPtr data);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_WriteFileBytes64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, Int64 offset64, IntPtr data);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_WriteFileBytes64sW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string offset64, IntPtr data);
        /// <summary>
        /// The WriteFileText forms send textData as UTF-16 together with a charset string.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_WriteFileTextW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string textData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSFtpU_WriteFileTextAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string textData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_WriteFileText32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, int offset32, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string textData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_WriteFileText64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, Int64 offset64, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string textData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkSFtpU_WriteFileText64sW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string handle, [MarshalAs(UnmanagedType.LPWStr)] string offset64, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string textData);

		/// <summary>
		/// Each registration function takes a managed delegate, which the marshaler turns into a
		/// native function pointer.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkSFtpU_setFnAbortCheckW(IntPtr objPtr, AbortCheck delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkSFtpU_setFnDownloadRateW(IntPtr objPtr, DownloadRate delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkSFtpU_setFnPercentDoneW(IntPtr objPtr, PercentDone delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkSFtpU_setFnProgressInfoW(IntPtr objPtr, ProgressInfo delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkSFtpU_setFnTaskIdCompletedW(IntPtr objPtr, TaskIdCompleted delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkSFtpU_setFnTextDataW(IntPtr objPtr, TextData delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkSFtpU_setFnUploadRateW(IntPtr objPtr, UploadRate delegateFn);

        /// <summary>
        /// Both constructors set this flag, and disposeUnmanaged clears it before the native
        /// release. The release therefore runs at most once, however many times disposeUnmanaged is
        /// reached.
        /// </summary>
        bool m_needDisposal = false;
        /// <summary>
        /// There is one field per callback kind. Each set...Cb call overwrites its field, so the
        /// wrapper holds only the latest delegate of each kind.
        /// </summary>
        private AbortCheck m_abortCheckCb;
        private DownloadRate m_downloadRateCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;
        private UploadRate m_uploadRateCb;

		/// <summary>
		/// Creates a fresh native object that this wrapper owns.
		/// </summary>
		public SFtp()
		{
			// The pointer is stored as returned, with no zero check.
			m_pObj = CkSFtpU_Create2W(1);
			// Marks the handle for release by disposeUnmanaged.
			m_needDisposal = true;
		}

        /// <summary>
        /// Adopts a native pointer produced by another call. Like the default constructor, it takes
        /// on releasing that pointer.
        /// </summary>
        public SFtp(IntPtr pObj)
        {
            // The pointer is stored as given, with no zero check. A zero pointer would be kept and
            // passed to setupReturnedObjCb below.
            m_pObj = pObj;
            // Adopted objects are released by this wrapper just like created ones; the flag does
            // not separate the two cases.
            m_needDisposal = true;
            // Only this constructor calls setupReturnedObjCb; the default constructor does not.
            CkSFtpU_setupReturnedObjCb(pObj);
        }	

		/// <summary>
		/// Releases the native object at most once. It is the shared exit path for explicit
		/// disposal through the base class and for the finalizer.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The flag is false if no constructor finished setting it, or if an earlier call has
			// already released the object.
			if (m_needDisposal) {
				// Clearing the flag first means that a repeated call, for example a finalizer run
				// after explicit disposal, returns without a second release.
				m_needDisposal = false;
				// The handle is copied to a local and the field zeroed before the native release.
				// From this point every wrapper member passes IntPtr.Zero instead of a pointer to
				// a released object.
				IntPtr p = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSFtpU_DisposeW(p);
			}
		}	

		/// <summary>
		/// The out bool is marshaled as a 4-byte BOOL (UnmanagedType.Bool). A handler must assign
		/// it before returning, as C# requires for every out parameter.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Byte counts arrive as 64-bit signed values (I8) and rates as 32-bit unsigned values
		/// (U4); UploadRate below uses the same layout.
		/// </summary>
		public delegate void DownloadRate([MarshalAs(UnmanagedType.I8)] Int64 byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);
		/// <summary>
		/// Carries an int progress value plus the same BOOL out flag as AbortCheck.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Both strings arrive as UTF-16 marshaled for the duration of the call, so a handler that
		/// needs them later must keep its own references.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		/// <summary>
		/// The only callback with no MarshalAs hints; the int is passed through unchanged.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
		/// <summary>
		/// A single UTF-16 string argument, marshaled like the strings of ProgressInfo.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		public delegate void UploadRate([MarshalAs(UnmanagedType.I8)] Int64 byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);

		/// <summary>
		/// Runs when the wrapper is collected without having been disposed, and goes through the
		/// same guarded release as explicit disposal.
		/// </summary>
		~SFtp()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so that other wrappers can pass this object into their own native
		/// calls, the same way this class calls getImpl on SshKey, BinData and the others.
		/// </summary>
		public IntPtr getImpl()
		{
			// Returns IntPtr.Zero after disposal.
			return m_pObj;
		}

		/// <summary>
		/// The delegate is marshaled to a native function pointer. This class keeps each registered
		/// delegate in a field so that it stays alive as long as native code may call it.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// The field is assigned before registration, so the delegate is already referenced by
			// the wrapper when native code receives its pointer.
			m_abortCheckCb = callbackObj;
			// Registering again replaces the managed reference, after which the previous delegate
			// is no longer held by this wrapper.
			CkSFtpU_setFnAbortCheckW(m_pObj, callbackObj);
		}


		public void setDownloadRateCb(DownloadRate callbackObj)
		{
			// The field is stored first and registration second, the same order as
			// setAbortCheckCb.
			m_downloadRateCb = callbackObj;
			// The native side receives a function pointer for the delegate now held in
			// m_downloadRateCb.
			CkSFtpU_setFnDownloadRateW(m_pObj, callbackObj);
		}


		public void setPercentDoneCb(PercentDone callbackObj)
		{
			// The store-then-register order keeps the delegate reachable from the moment the
			// native side can call it.
			m_percentDoneCb = callbackObj;
			// Only the most recent PercentDone delegate stays referenced once this returns.
			CkSFtpU_setFnPercentDoneW(m_pObj, callbackObj);
		}


		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			// The delegate is held in m_progressInfoCb for as long as this wrapper lives or until
			// the next call replaces it.
			m_progressInfoCb = callbackObj;
			// Both string arguments of ProgressInfo are marshaled fresh for each native call into
			// the delegate.
			CkSFtpU_setFnProgressInfoW(m_pObj, callbackObj);
		}


		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			// The same pattern as the other registrations: the field first, then the native
			// setter.
			m_taskIdCompletedCb = callbackObj;
			// The int task id is the delegate's only argument.
			CkSFtpU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}


		public void setTextDataCb(TextData callbackObj)
		{
			// The delegate is kept in m_textDataCb so its marshaled pointer stays backed by a live
			// object.
			m_textDataCb = callbackObj;
			// Replaces any TextData delegate registered earlier.
			CkSFtpU_setFnTextDataW(m_pObj, callbackObj);
		}


		public void setUploadRateCb(UploadRate callbackObj)
		{
			// The last of the seven registration methods; all of them store first and register
			// second.
			m_uploadRateCb = callbackObj;
			// UploadRate's argument layout matches DownloadRate: an Int64 count and a uint rate.
			CkSFtpU_setFnUploadRateW(m_pObj, callbackObj);
		}

		// ----------------------------------------------------------------
		// AbortCurrent
		// ----------------------------------------------------------------
		public bool AbortCurrent {
			// Reads the native int and treats any nonzero value as true, so 1, 2 and -1 all read
			// as true.
			get { return CkSFtpU_getAbortCurrentW(m_pObj) != 0; }
			// Writes 1 for true and 0 for false; the comparison value== true yields the same
			// result as value itself.
			set { CkSFtpU_putAbortCurrentW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// AccumulateBuffer
		// ----------------------------------------------------------------
		public byte[] AccumulateBuffer {
			// Each read builds a new array: a native byte container is created, filled by the
			// native getter, copied out, then disposed.
			get  {
				IntPtr byteData;
				// newCkByteData allocates the temporary container that the native getter writes
				// into.
				byteData = newCkByteData();
				// The getter fills the container in place; its void result gives no success
				// signal.
				CkSFtpU_getAccumulateBufferW(m_pObj,byteData);
				// The bytes are copied into a managed array before the container is disposed.
				// Reversing these two steps would read from a released container.
				byte[] outArr = ckToBytes(byteData);
				// The container is disposed on every read, so repeated reads do not accumulate
				// native containers.
				disposeCkByteData(byteData);
				// The returned array is a copy, so changes to it do not reach the native buffer.
				return outArr;
			}
		}

		// ----------------------------------------------------------------
		// AuthFailReason
		// ----------------------------------------------------------------
		public int AuthFailReason {
			// Read-only: no put function exists, and the raw int is returned without
			// interpretation.
			get { return CkSFtpU_getAuthFailReasonW(m_pObj); }
		}

		// ----------------------------------------------------------------
		// BandwidthThrottleDown
		// ----------------------------------------------------------------
		public int BandwidthThrottleDown {
			// The int passes through unchanged in both directions; the wrapper applies no bounds
			// check or unit conversion.
			get { return CkSFtpU_getBandwidthThrottleDownW(m_pObj); }
			// Any int, including zero or a negative, reaches the native setter as given.
			set { CkSFtpU_putBandwidthThrottleDownW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// BandwidthThrottleUp
		// ----------------------------------------------------------------
		public int BandwidthThrottleUp {
			// Mirrors BandwidthThrottleDown: a plain int get and put with no managed validation.
			get { return CkSFtpU_getBandwidthThrottleUpW(m_pObj); }
			// Setting this does not touch BandwidthThrottleDown; each has its own native put
			// function.
			set { CkSFtpU_putBandwidthThrottleUpW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// ClientIdentifier
		// ----------------------------------------------------------------
		public string ClientIdentifier {
			// ckFromUni turns the returned UTF-16 pointer into a managed string on each read.
			get { return ckFromUni(CkSFtpU_clientIdentifierW(m_pObj)); }
			// The setter hands the managed string to the native put function as UTF-16 text.
			set { CkSFtpU_putClientIdentifierW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// ClientIpAddress
		// ----------------------------------------------------------------
		public string ClientIpAddress {
			// Read on each access through a native call; nothing is cached on the managed side.
			get { return ckFromUni(CkSFtpU_clientIpAddressW(m_pObj)); }
			// The string goes to the native setter unchanged; the wrapper does no address parsing
			// or validation.
			set { CkSFtpU_putClientIpAddressW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// ConnectTimeoutMs
		// ----------------------------------------------------------------
		public int ConnectTimeoutMs {
			// Plain int property. The name suggests milliseconds, but this code applies no unit
			// conversion, so the value read is the value stored.
			get { return CkSFtpU_getConnectTimeoutMsW(m_pObj); }
			// A value such as 30000 is stored as 30000; negative values are not rejected here.
			set { CkSFtpU_putConnectTimeoutMsW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// DebugLogFilePath
		// ----------------------------------------------------------------
		public string DebugLogFilePath {
			// Returns the native side's current path string, converted on each read.
			get { return ckFromUni(CkSFtpU_debugLogFilePathW(m_pObj)); }
			// Only the string is forwarded; this wrapper does not open or check the path.
			set { CkSFtpU_putDebugLogFilePathW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// DisconnectCode
		// ----------------------------------------------------------------
		public int DisconnectCode {
			// Read-only int; it is fetched from the native object on every access.
			get { return CkSFtpU_getDisconnectCodeW(m_pObj); }
		}

		// ----------------------------------------------------------------
		// DisconnectReason
		// ----------------------------------------------------------------
		public string DisconnectReason {
			// Read-only text with no setter, converted from UTF-16 on each read.
			get { return ckFromUni(CkSFtpU_disconnectReasonW(m_pObj)); }
		}

		// ----------------------------------------------------------------
		// EnableCache
		// ----------------------------------------------------------------
		public bool EnableCache {
			// Nonzero from native reads as true.
			get { return CkSFtpU_getEnableCacheW(m_pObj) != 0; }
			// Maps the bool to 1 or 0 before crossing the boundary.
			set { CkSFtpU_putEnableCacheW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// EnableCompression
		// ----------------------------------------------------------------
		public bool EnableCompression {
			// Same 0/1 convention as the other boolean properties.
			get { return CkSFtpU_getEnableCompressionW(m_pObj) != 0; }
			// Writes 1 for true and 0 for false.
			set { CkSFtpU_putEnableCompressionW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// FilenameCharset
		// ----------------------------------------------------------------
		public string FilenameCharset {
			// String property, read and written as UTF-16.
			get { return ckFromUni(CkSFtpU_filenameCharsetW(m_pObj)); }
			// The name is forwarded as given; the wrapper does not check it against any list.
			set { CkSFtpU_putFilenameCharsetW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// ForceCipher
		// ----------------------------------------------------------------
		public string ForceCipher {
			// String property read through a native call and converted with ckFromUni.
			get { return ckFromUni(CkSFtpU_forceCipherW(m_pObj)); }
			// The string is forwarded unchanged.
			set { CkSFtpU_putForceCipherW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// ForceV3
		// ----------------------------------------------------------------
		public bool ForceV3 {
			// Boolean stored natively as an int, where nonzero means true.
			get { return CkSFtpU_getForceV3W(m_pObj) != 0; }
			// A write sends 1 or 0.
			set { CkSFtpU_putForceV3W(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// HeartbeatMs
		// ----------------------------------------------------------------
		public int HeartbeatMs {
			// A plain int with no managed-side validation.
			get { return CkSFtpU_getHeartbeatMsW(m_pObj); }
			// The value is forwarded exactly; for example, 0 is passed as 0.
			set { CkSFtpU_putHeartbeatMsW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// HostKeyAlg
		// ----------------------------------------------------------------
		public string HostKeyAlg {
			// String read back from native on each access.
			get { return ckFromUni(CkSFtpU_hostKeyAlgW(m_pObj)); }
			// Forwarded as UTF-16 with no parsing.
			set { CkSFtpU_putHostKeyAlgW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// HostKeyFingerprint
		// ----------------------------------------------------------------
		public string HostKeyFingerprint {
			// Read-only string; the native side has no put function for it.
			get { return ckFromUni(CkSFtpU_hostKeyFingerprintW(m_pObj)); }
		}

		// ----------------------------------------------------------------
		// HttpProxyAuthMethod
		// ----------------------------------------------------------------
		public string HttpProxyAuthMethod {
			// String property with a matching put function.
			get { return ckFromUni(CkSFtpU_httpProxyAuthMethodW(m_pObj)); }
			// Forwarded as given.
			set { CkSFtpU_putHttpProxyAuthMethodW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// HttpProxyDomain
		// ----------------------------------------------------------------
		public string HttpProxyDomain {
			// String property read fresh from native each time.
			get { return ckFromUni(CkSFtpU_httpProxyDomainW(m_pObj)); }
			// Forwarded as given.
			set { CkSFtpU_putHttpProxyDomainW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// HttpProxyHostname
		// ----------------------------------------------------------------
		public string HttpProxyHostname {
			// String property; the text is converted from UTF-16 on each read.
			get { return ckFromUni(CkSFtpU_httpProxyHostnameW(m_pObj)); }
			// The hostname text goes to native without resolution or checks here.
			set { CkSFtpU_putHttpProxyHostnameW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// HttpProxyPassword
		// ----------------------------------------------------------------
		public string HttpProxyPassword {
			// Reading returns whatever string the native side holds, converted to a managed string
			// each time.
			get { return ckFromUni(CkSFtpU_httpProxyPasswordW(m_pObj)); }
			// Passed as a UTF-16 copy for the duration of the native call.
			set { CkSFtpU_putHttpProxyPasswordW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// HttpProxyPort
		// ----------------------------------------------------------------
		public int HttpProxyPort {
			// Plain int; for example, 8080 is stored as 8080.
			get { return CkSFtpU_getHttpProxyPortW(m_pObj); }
			// Values outside 0..65535 are not rejected by this wrapper.
			set { CkSFtpU_putHttpProxyPortW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// HttpProxyUsername
		// ----------------------------------------------------------------
		public string HttpProxyUsername {
			// String property with get and put.
			get { return ckFromUni(CkSFtpU_httpProxyUsernameW(m_pObj)); }
			// Forwarded unchanged.
			set { CkSFtpU_putHttpProxyUsernameW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// IdleTimeoutMs
		// ----------------------------------------------------------------
		public int IdleTimeoutMs {
			// Plain int passed through in both directions.
			get { return CkSFtpU_getIdleTimeoutMsW(m_pObj); }
			// No unit conversion or range check on the managed side.
			set { CkSFtpU_putIdleTimeoutMsW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// IncludeDotDirs
		// ----------------------------------------------------------------
		public bool IncludeDotDirs {
			// Nonzero native value reads as true.
			get { return CkSFtpU_getIncludeDotDirsW(m_pObj) != 0; }
			// Writes 1 or 0.
			set { CkSFtpU_putIncludeDotDirsW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// InitializeFailCode
		// ----------------------------------------------------------------
		public int InitializeFailCode {
			// Read-only int fetched on each access.
			get { return CkSFtpU_getInitializeFailCodeW(m_pObj); }
		}

		// ----------------------------------------------------------------
		// InitializeFailReason
		// ----------------------------------------------------------------
		public string InitializeFailReason {
			// Read-only text paired with InitializeFailCode; both come from separate native
			// getters.
			get { return ckFromUni(CkSFtpU_initializeFailReasonW(m_pObj)); }
		}

		// ----------------------------------------------------------------
		// IsConnected
		// ----------------------------------------------------------------
		public bool IsConnected {
			// Asks the native object each time; it is not a cached managed flag.
			get { return CkSFtpU_getIsConnectedW(m_pObj) != 0; }
		}

		// ----------------------------------------------------------------
		// KeepSessionLog
		// ----------------------------------------------------------------
		public bool KeepSessionLog {
			// Boolean with 0/1 marshaling.
			get { return CkSFtpU_getKeepSessionLogW(m_pObj) != 0; }
			// Writes 1 or 0.
			set { CkSFtpU_putKeepSessionLogW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// LastErrorHtml
		// ----------------------------------------------------------------
		public string LastErrorHtml {
			// Converted from a UTF-16 pointer on each read, like LastErrorText and LastErrorXml.
			get { return ckFromUni(CkSFtpU_lastErrorHtmlW(m_pObj)); }
		}

		// ----------------------------------------------------------------
		// LastErrorText
		// ----------------------------------------------------------------
		public string LastErrorText {
			// Each read re-fetches the text from native, so it reflects the latest state of the
			// native object.
			get { return ckFromUni(CkSFtpU_lastErrorTextW(m_pObj)); }
		}

		// ----------------------------------------------------------------
		// LastErrorXml
		// ----------------------------------------------------------------
		public string LastErrorXml {
			// The same conversion path as the other two error properties.
			get { return ckFromUni(CkSFtpU_lastErrorXmlW(m_pObj)); }
		}

		// ----------------------------------------------------------------
		// LastMethodSuccess
		// ----------------------------------------------------------------
		public bool LastMethodSuccess {
			// Nonzero reads as true.
			get { return CkSFtpU_getLastMethodSuccessW(m_pObj) != 0; }
			// Writable: managed code can set this flag directly; true becomes 1 and false becomes
			// 0.
			set { CkSFtpU_putLastMethodSuccessW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// MaxPacketSize
		// ----------------------------------------------------------------
		public int MaxPacketSize {
			// Plain int passed through unchanged.
			get { return CkSFtpU_getMaxPacketSizeW(m_pObj); }
			// No managed-side minimum or maximum is enforced.
			set { CkSFtpU_putMaxPacketSizeW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// PasswordChangeRequested
		// ----------------------------------------------------------------
		public bool PasswordChangeRequested {
			// Read-only boolean, where nonzero means true.
			get { return CkSFtpU_getPasswordChangeRequestedW(m_pObj) != 0; }
		}

		// ----------------------------------------------------------------
		// PercentDoneScale
		// ----------------------------------------------------------------
		public int PercentDoneScale {
			// Plain int with get and put.
			get { return CkSFtpU_getPercentDoneScaleW(m_pObj); }
			// Forwarded exactly; the wrapper does not scale or clamp it.
			set { CkSFtpU_putPercentDoneScaleW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// PreferIpv6
		// ----------------------------------------------------------------
		public bool PreferIpv6 {
			// Nonzero reads as true.
			get { return CkSFtpU_getPreferIpv6W(m_pObj) != 0; }
			// Writes 1 or 0.
			set { CkSFtpU_putPreferIpv6W(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// PreserveDate
		// ----------------------------------------------------------------
		public bool PreserveDate {
			// Boolean using the 0/1 convention.
			get { return CkSFtpU_getPreserveDateW(m_pObj) != 0; }
			// Writes 1 or 0.
			set { CkSFtpU_putPreserveDateW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// ProtocolVersion
		// ----------------------------------------------------------------
		public int ProtocolVersion {
			// Read-only int.
			get { return CkSFtpU_getProtocolVersionW(m_pObj); }
		}

		// ----------------------------------------------------------------
		// ReadDirMustMatch
		// ----------------------------------------------------------------
		public string ReadDirMustMatch {
			// String property, converted on each read.
			get { return ckFromUni(CkSFtpU_readDirMustMatchW(m_pObj)); }
			// The pattern text is forwarded as given; the wrapper does not interpret it.
			set { CkSFtpU_putReadDirMustMatchW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// ReadDirMustNotMatch
		// ----------------------------------------------------------------
		public string ReadDirMustNotMatch {
			// Counterpart string of ReadDirMustMatch, with its own native get and put functions.
			get { return ckFromUni(CkSFtpU_readDirMustNotMatchW(m_pObj)); }
			// Forwarded unchanged.
			set { CkSFtpU_putReadDirMustNotMatchW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// ServerIdentifier
		// ----------------------------------------------------------------
		public string ServerIdentifier {
			// Read-only string.
			get { return ckFromUni(CkSFtpU_serverIdentifierW(m_pObj)); }
		}

		// ----------------------------------------------------------------
		// SessionLog
		// ----------------------------------------------------------------
		public string SessionLog {
			// Read-only string converted on each access. A long log is copied into a new managed
			// string on every read.
			get { return ckFromUni(CkSFtpU_sessionLogW(m_pObj)); }
		}

		// ----------------------------------------------------------------
		// SocksHostname
		// ----------------------------------------------------------------
		public string SocksHostname {
			// String property.
			get { return ckFromUni(CkSFtpU_socksHostnameW(m_pObj)); }
			// Forwarded as UTF-16.
			set { CkSFtpU_putSocksHostnameW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SocksPassword
		// ----------------------------------------------------------------
		public string SocksPassword {
			// String property with get and put.
			get { return ckFromUni(CkSFtpU_socksPasswordW(m_pObj)); }
			// Sent to native as a UTF-16 copy.
			set { CkSFtpU_putSocksPasswordW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SocksPort
		// ----------------------------------------------------------------
		public int SocksPort {
			// Plain int; for example, 1080 is stored as 1080, and no port range is enforced here.
			get { return CkSFtpU_getSocksPortW(m_pObj); }
			// Forwarded exactly.
			set { CkSFtpU_putSocksPortW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SocksUsername
		// ----------------------------------------------------------------
		public string SocksUsername {
			// String property.
			get { return ckFromUni(CkSFtpU_socksUsernameW(m_pObj)); }
			// Forwarded unchanged.
			set { CkSFtpU_putSocksUsernameW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SocksVersion
		// ----------------------------------------------------------------
		public int SocksVersion {
			// Plain int; the wrapper accepts any value, not just a fixed set.
			get { return CkSFtpU_getSocksVersionW(m_pObj); }
			// Forwarded exactly.
			set { CkSFtpU_putSocksVersionW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SoRcvBuf
		// ----------------------------------------------------------------
		public int SoRcvBuf {
			// Plain int for a receive buffer setting; there is no managed check.
			get { return CkSFtpU_getSoRcvBufW(m_pObj); }
			// Forwarded exactly.
			set { CkSFtpU_putSoRcvBufW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SoSndBuf
		// ----------------------------------------------------------------
		public int SoSndBuf {
			// Plain int, the send-side counterpart of SoRcvBuf.
			get { return CkSFtpU_getSoSndBufW(m_pObj); }
			// Forwarded exactly.
			set { CkSFtpU_putSoSndBufW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SyncCreateAllLocalDirs
		// ----------------------------------------------------------------
		public bool SyncCreateAllLocalDirs {
			// Nonzero reads as true.
			get { return CkSFtpU_getSyncCreateAllLocalDirsW(m_pObj) != 0; }
			// Writes 1 or 0.
			set { CkSFtpU_putSyncCreateAllLocalDirsW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// SyncDirectives
		// ----------------------------------------------------------------
		public string SyncDirectives {
			// String property read through its own native getter.
			get { return ckFromUni(CkSFtpU_syncDirectivesW(m_pObj)); }
			// Forwarded unchanged.
			set { CkSFtpU_putSyncDirectivesW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SyncedFiles
		// ----------------------------------------------------------------
		public string SyncedFiles {
			// The string is fetched and converted on each read.
			get { return ckFromUni(CkSFtpU_syncedFilesW(m_pObj)); }
			// Writable, so managed code can replace the stored text before or after a sync call.
			set { CkSFtpU_putSyncedFilesW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SyncMustMatch
		// ----------------------------------------------------------------
		public string SyncMustMatch {
			// String property with get and put.
			get { return ckFromUni(CkSFtpU_syncMustMatchW(m_pObj)); }
			// Forwarded as given.
			set { CkSFtpU_putSyncMustMatchW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SyncMustMatchDir
		// ----------------------------------------------------------------
		public string SyncMustMatchDir {
			// Pattern string for directories, separate from SyncMustMatch.
			get { return ckFromUni(CkSFtpU_syncMustMatchDirW(m_pObj)); }
			// Forwarded as given.
			set { CkSFtpU_putSyncMustMatchDirW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SyncMustNotMatch
		// ----------------------------------------------------------------
		public string SyncMustNotMatch {
			// String property with get and put.
			get { return ckFromUni(CkSFtpU_syncMustNotMatchW(m_pObj)); }
			// Forwarded as given.
			set { CkSFtpU_putSyncMustNotMatchW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// SyncMustNotMatchDir
		// ----------------------------------------------------------------
		public string SyncMustNotMatchDir {
			// String property with get and put.
			get { return ckFromUni(CkSFtpU_syncMustNotMatchDirW(m_pObj)); }
			// Forwarded as given.
			set { CkSFtpU_putSyncMustNotMatchDirW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// TcpNoDelay
		// ----------------------------------------------------------------
		public bool TcpNoDelay {
			// Nonzero reads as true.
			get { return CkSFtpU_getTcpNoDelayW(m_pObj) != 0; }
			// Writes 1 or 0.
			set { CkSFtpU_putTcpNoDelayW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// UncommonOptions
		// ----------------------------------------------------------------
		public string UncommonOptions {
			// Free-form string; the wrapper does not split or validate it.
			get { return ckFromUni(CkSFtpU_uncommonOptionsW(m_pObj)); }
			// Forwarded unchanged.
			set { CkSFtpU_putUncommonOptionsW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// UploadChunkSize
		// ----------------------------------------------------------------
		public int UploadChunkSize {
			// Plain int; no managed check for zero or negative sizes.
			get { return CkSFtpU_getUploadChunkSizeW(m_pObj); }
			// Forwarded exactly.
			set { CkSFtpU_putUploadChunkSizeW(m_pObj, value); }
		}

		// ----------------------------------------------------------------
		// UtcMode
		// ----------------------------------------------------------------
		public bool UtcMode {
			// Boolean using the 0/1 convention.
			get { return CkSFtpU_getUtcModeW(m_pObj) != 0; }
			// Writes 1 or 0.
			set { CkSFtpU_putUtcModeW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// VerboseLogging
		// ----------------------------------------------------------------
		public bool VerboseLogging {
			// Boolean using the 0/1 convention.
			get { return CkSFtpU_getVerboseLoggingW(m_pObj) != 0; }
			// Writes 1 or 0.
			set { CkSFtpU_putVerboseLoggingW(m_pObj, value== true ? 1 : 0); }
		}

		// ----------------------------------------------------------------
		// Version
		// ----------------------------------------------------------------
		public string Version {
			// Read-only string.
			get { return ckFromUni(CkSFtpU_versionW(m_pObj)); }
		}

		// ----------------------------------------------------------------
		// XferByteCount
		// ----------------------------------------------------------------
		public uint XferByteCount {
			// Returned as uint, so the largest count this property can report is 4,294,967,295. A
			// transfer of 5,000,000,000 bytes needs XferByteCount64.
			get { return CkSFtpU_getXferByteCountW(m_pObj); }
		}

		// ----------------------------------------------------------------
		// XferByteCount64
		// ----------------------------------------------------------------
		public Int64 XferByteCount64 {
			// The Int64 form covers counts beyond the uint range of XferByteCount.
			get { return CkSFtpU_getXferByteCount64W(m_pObj); }
		}

		// ----------------------------------------------------------------
		// Method AccumulateBytes
		// ----------------------------------------------------------------
		public int AccumulateBytes(string handle, int maxBytes)
		{
			

			// Returns the native int unchanged, unlike the bool-returning methods, which test the
			// result against zero.
			int retVal = CkSFtpU_AccumulateBytesW(m_pObj, handle, maxBytes);
			

			// No conversion: negative or zero native results reach the caller as they are.
			return retVal;
		}

		// ----------------------------------------------------------------
		// Method AccumulateBytesAsync
		// ----------------------------------------------------------------
		public Task AccumulateBytesAsync(string handle, int maxBytes)
		{
			

			// Takes the same arguments as AccumulateBytes but returns a native task pointer
			// instead of the int.
			IntPtr retObj = CkSFtpU_AccumulateBytesAsyncW(m_pObj, handle, maxBytes);
			// Task here is the wrapper type built from an IntPtr, not System.Threading.Tasks.Task,
			// whose namespace is not imported. A zero pointer becomes null, so callers must
			// null-check the result.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method Add64
		// ----------------------------------------------------------------
		public string Add64(string n1, string n2)
		{
			
			

			// n1 and n2 go across as UTF-16 text; no numeric parsing or range checking happens on
			// the managed side.
			IntPtr retStr = CkSFtpU_add64W(m_pObj, n1, n2);
			// The result comes back as a string pointer converted by ckFromUni, so it is text, not
			// a number.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method AuthenticatePk
		// ----------------------------------------------------------------
		public bool AuthenticatePk(string username, SshKey privateKey)
		{
			

			// A null privateKey is passed as IntPtr.Zero rather than raising an exception here;
			// how that is handled depends on the native call.
			int retVal = CkSFtpU_AuthenticatePkW(m_pObj, username, privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			

			// Any nonzero native result maps to true and zero maps to false.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method AuthenticatePkAsync
		// ----------------------------------------------------------------
		public Task AuthenticatePkAsync(string username, SshKey privateKey)
		{
			

			// Same null-to-IntPtr.Zero mapping as AuthenticatePk. The private key wrapper must
			// stay alive until the task has used its pointer, since only the raw handle crosses.
			IntPtr retObj = CkSFtpU_AuthenticatePkAsyncW(m_pObj, username, privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			// A zero task pointer becomes null rather than a Task.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method AuthenticatePw
		// ----------------------------------------------------------------
		public bool AuthenticatePw(string login, string password)
		{
			
			

			// Both credentials are marshaled as UTF-16 copies for the duration of the call.
			int retVal = CkSFtpU_AuthenticatePwW(m_pObj, login, password);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method AuthenticatePwAsync
		// ----------------------------------------------------------------
		public Task AuthenticatePwAsync(string login, string password)
		{
			
			

			// The async form takes the same two strings and returns a task pointer.
			IntPtr retObj = CkSFtpU_AuthenticatePwAsyncW(m_pObj, login, password);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method AuthenticatePwPk
		// ----------------------------------------------------------------
		public bool AuthenticatePwPk(string username, string password, SshKey privateKey)
		{
			
			
			

			// Combines two marshaled strings with a key pointer that may be IntPtr.Zero.
			int retVal = CkSFtpU_AuthenticatePwPkW(m_pObj, username, password, privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method AuthenticatePwPkAsync
		// ----------------------------------------------------------------
		public Task AuthenticatePwPkAsync(string username, string password, SshKey privateKey)
		{
			
			
			

			// Same argument mapping as AuthenticatePwPk.
			IntPtr retObj = CkSFtpU_AuthenticatePwPkAsyncW(m_pObj, username, password, privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method AuthenticateSecPw
		// ----------------------------------------------------------------
		public bool AuthenticateSecPw(SecureString login, SecureString password)
		{
			

			// SecureString here is a type exposing getImpl, handled like the other wrappers: each
			// credential crosses as its native pointer, or IntPtr.Zero when null, so no plain
			// managed string copy is made here.
			int retVal = CkSFtpU_AuthenticateSecPwW(m_pObj, login == null ? IntPtr.Zero : login.getImpl(), password == null ? IntPtr.Zero : password.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method AuthenticateSecPwAsync
		// ----------------------------------------------------------------
		public Task AuthenticateSecPwAsync(SecureString login, SecureString password)
		{
			

			// Same pointer mapping as AuthenticateSecPw; both SecureString wrappers must stay
			// alive while the task can still use their handles.
			IntPtr retObj = CkSFtpU_AuthenticateSecPwAsyncW(m_pObj, login == null ? IntPtr.Zero : login.getImpl(), password == null ? IntPtr.Zero : password.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method AuthenticateSecPwPk
		// ----------------------------------------------------------------
		public bool AuthenticateSecPwPk(SecureString username, SecureString password, SshKey privateKey)
		{
			
			

			// All three inputs cross as native pointers; each null is replaced independently by
			// IntPtr.Zero.
			int retVal = CkSFtpU_AuthenticateSecPwPkW(m_pObj, username == null ? IntPtr.Zero : username.getImpl(), password == null ? IntPtr.Zero : password.getImpl(), privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method AuthenticateSecPwPkAsync
		// ----------------------------------------------------------------
		public Task AuthenticateSecPwPkAsync(SecureString username, SecureString password, SshKey privateKey)
		{
			
			

			// The same three-pointer mapping as the direct form.
			IntPtr retObj = CkSFtpU_AuthenticateSecPwPkAsyncW(m_pObj, username == null ? IntPtr.Zero : username.getImpl(), password == null ? IntPtr.Zero : password.getImpl(), privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method ClearAccumulateBuffer
		// ----------------------------------------------------------------
		public void ClearAccumulateBuffer()
		{
			
			// The native call returns void, so this method gives no success signal.
			CkSFtpU_ClearAccumulateBufferW(m_pObj);
		}

		// ----------------------------------------------------------------
		// Method ClearCache
		// ----------------------------------------------------------------
		public void ClearCache()
		{
			
			// Void native call; nothing is reported back.
			CkSFtpU_ClearCacheW(m_pObj);
		}

		// ----------------------------------------------------------------
		// Method ClearSessionLog
		// ----------------------------------------------------------------
		public void ClearSessionLog()
		{
			
			// Clears the text that SessionLog reads; the call is void.
			CkSFtpU_ClearSessionLogW(m_pObj);
		}

		// ----------------------------------------------------------------
		// Method CloseHandle
		// ----------------------------------------------------------------
		public bool CloseHandle(string handle)
		{
			

			// handle is forwarded as a UTF-16 string, exactly as OpenDir or OpenFile returned it.
			int retVal = CkSFtpU_CloseHandleW(m_pObj, handle);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method CloseHandleAsync
		// ----------------------------------------------------------------
		public Task CloseHandleAsync(string handle)
		{
			

			// Same handle string, returned as a task pointer instead of a bool.
			IntPtr retObj = CkSFtpU_CloseHandleAsyncW(m_pObj, handle);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method Connect
		// ----------------------------------------------------------------
		public bool Connect(string domainName, int port)
		{
			

			// domainName and port are forwarded unchanged; for example, ("example.com", 22)
			// reaches native as that string and the int 22.
			int retVal = CkSFtpU_ConnectW(m_pObj, domainName, port);
			

			// Nonzero means true, so a false result carries no further detail here; the error
			// properties are the place to look.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method ConnectAsync
		// ----------------------------------------------------------------
		public Task ConnectAsync(string domainName, int port)
		{
			

			// The async form takes the same domain and port.
			IntPtr retObj = CkSFtpU_ConnectAsyncW(m_pObj, domainName, port);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method ConnectThroughSsh
		// ----------------------------------------------------------------
		public bool ConnectThroughSsh(Ssh sshConn, string hostname, int port)
		{
			

			// A null sshConn is passed as IntPtr.Zero. The Ssh wrapper is referenced only through
			// its raw handle, so it must remain undisposed while this object uses it.
			int retVal = CkSFtpU_ConnectThroughSshW(m_pObj, sshConn == null ? IntPtr.Zero : sshConn.getImpl(), hostname, port);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method ConnectThroughSshAsync
		// ----------------------------------------------------------------
		public Task ConnectThroughSshAsync(Ssh sshConn, string hostname, int port)
		{
			

			// Same mapping as ConnectThroughSsh.
			IntPtr retObj = CkSFtpU_ConnectThroughSshAsyncW(m_pObj, sshConn == null ? IntPtr.Zero : sshConn.getImpl(), hostname, port);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method CopyFileAttr
		// ----------------------------------------------------------------
		public bool CopyFileAttr(string localFilename, string remoteFilename, bool isHandle)
		{

			// isHandle becomes 1 or 0; both name strings are forwarded unchanged.
			int retVal = CkSFtpU_CopyFileAttrW(m_pObj, localFilename, remoteFilename, (isHandle ? 1 : 0));
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method CopyFileAttrAsync
		// ----------------------------------------------------------------
		public Task CopyFileAttrAsync(string localFilename, string remoteFilename, bool isHandle)
		{

			// Same argument mapping as CopyFileAttr.
			IntPtr retObj = CkSFtpU_CopyFileAttrAsyncW(m_pObj, localFilename, remoteFilename, (isHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method CreateDir
		// ----------------------------------------------------------------
		public bool CreateDir(string path)
		{
			

			// The path string is forwarded as given; no managed path normalization is applied.
			int retVal = CkSFtpU_CreateDirW(m_pObj, path);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method CreateDirAsync
		// ----------------------------------------------------------------
		public Task CreateDirAsync(string path)
		{
			

			// Same single path argument as CreateDir.
			IntPtr retObj = CkSFtpU_CreateDirAsyncW(m_pObj, path);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method Disconnect
		// ----------------------------------------------------------------
		public void Disconnect()
		{
			
			// Void native call; the IsConnected property is the way to observe state afterwards.
			CkSFtpU_DisconnectW(m_pObj);
		}

		// ----------------------------------------------------------------
		// Method DownloadBd
		// ----------------------------------------------------------------
		public bool DownloadBd(string remoteFilePath, BinData binData)
		{

			// binData is a wrapper whose native pointer receives the download; a null wrapper is
			// sent as IntPtr.Zero.
			int retVal = CkSFtpU_DownloadBdW(m_pObj, remoteFilePath, binData == null ? IntPtr.Zero : binData.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method DownloadBdAsync
		// ----------------------------------------------------------------
		public Task DownloadBdAsync(string remoteFilePath, BinData binData)
		{

			// Same mapping as DownloadBd; the BinData wrapper must outlive the task, since only
			// its raw handle is passed.
			IntPtr retObj = CkSFtpU_DownloadBdAsyncW(m_pObj, remoteFilePath, binData == null ? IntPtr.Zero : binData.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method DownloadFile
		// ----------------------------------------------------------------
		public bool DownloadFile(string handle, string toFilename)
		{

			// Takes a handle string, not a remote path, plus a local file name, both as UTF-16.
			int retVal = CkSFtpU_DownloadFileW(m_pObj, handle, toFilename);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method DownloadFileAsync
		// ----------------------------------------------------------------
		public Task DownloadFileAsync(string handle, string toFilename)
		{

			// Same arguments as DownloadFile.
			IntPtr retObj = CkSFtpU_DownloadFileAsyncW(m_pObj, handle, toFilename);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method DownloadFileByName
		// ----------------------------------------------------------------
		public bool DownloadFileByName(string remoteFilePath, string localFilePath)
		{

			// Takes a remote path and a local path, unlike DownloadFile, which takes a handle.
			int retVal = CkSFtpU_DownloadFileByNameW(m_pObj, remoteFilePath, localFilePath);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method DownloadFileByNameAsync
		// ----------------------------------------------------------------
		public Task DownloadFileByNameAsync(string remoteFilePath, string localFilePath)
		{

			// Same arguments as DownloadFileByName.
			IntPtr retObj = CkSFtpU_DownloadFileByNameAsyncW(m_pObj, remoteFilePath, localFilePath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method DownloadSb
		// ----------------------------------------------------------------
		public bool DownloadSb(string remoteFilePath, string charset, StringBuilder sb)
		{

			// StringBuilder resolves to the enclosing namespace's type, which takes precedence
			// over System.Text's and supplies getImpl. Its native pointer, or IntPtr.Zero for
			// null, is passed with the charset text.
			int retVal = CkSFtpU_DownloadSbW(m_pObj, remoteFilePath, charset, sb == null ? IntPtr.Zero : sb.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method DownloadSbAsync
		// ----------------------------------------------------------------
		public Task DownloadSbAsync(string remoteFilePath, string charset, StringBuilder sb)
		{

			// Same mapping as DownloadSb.
			IntPtr retObj = CkSFtpU_DownloadSbAsyncW(m_pObj, remoteFilePath, charset, sb == null ? IntPtr.Zero : sb.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method Eof
		// ----------------------------------------------------------------
		public bool Eof(string handle)
		{
			

			// Takes only a handle; there is no async form.
			int retVal = CkSFtpU_EofW(m_pObj, handle);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method FileExists
		// ----------------------------------------------------------------
		public int FileExists(string remotePath, bool followLinks)
		{

			// followLinks becomes 1 or 0, and the native int is returned unconverted. Unlike the
			// bool-returning methods, every distinct native value reaches the caller.
			int retVal = CkSFtpU_FileExistsW(m_pObj, remotePath, (followLinks ? 1 : 0));
			

			// Returned as is.
			return retVal;
		}

		// ----------------------------------------------------------------
		// Method FileExistsAsync
		// ----------------------------------------------------------------
		public Task FileExistsAsync(string remotePath, bool followLinks)
		{

			// Same arguments as FileExists; the result arrives through the task, not as an int.
			IntPtr retObj = CkSFtpU_FileExistsAsyncW(m_pObj, remotePath, (followLinks ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method Fsync
		// ----------------------------------------------------------------
		public bool Fsync(string handle)
		{
			

			// Takes only a handle string.
			int retVal = CkSFtpU_FsyncW(m_pObj, handle);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method FsyncAsync
		// ----------------------------------------------------------------
		public Task FsyncAsync(string handle)
		{
			

			// Same handle argument as Fsync.
			IntPtr retObj = CkSFtpU_FsyncAsyncW(m_pObj, handle);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileCreateDt
		// ----------------------------------------------------------------
		public CkDateTime GetFileCreateDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Both flags become 0/1. With bIsHandle true, pathOrHandle is meant to hold a handle
			// string rather than a path.
			IntPtr retObj = CkSFtpU_GetFileCreateDtW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null; otherwise a new CkDateTime wrapper adopts the returned
			// object.
			return retObj == IntPtr.Zero ? null : new CkDateTime(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileCreateDtAsync
		// ----------------------------------------------------------------
		public Task GetFileCreateDtAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same arguments as GetFileCreateDt.
			IntPtr retObj = CkSFtpU_GetFileCreateDtAsyncW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileCreateTimeStr
		// ----------------------------------------------------------------
		public string GetFileCreateTimeStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same flag mapping; the result is text rather than a date-time object.
			IntPtr retStr = CkSFtpU_getFileCreateTimeStrW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// ckFromUni converts the returned pointer; there is no separate null check here.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method GetFileCreateTimeStrAsync
		// ----------------------------------------------------------------
		public Task GetFileCreateTimeStrAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same arguments as GetFileCreateTimeStr.
			IntPtr retObj = CkSFtpU_GetFileCreateTimeStrAsyncW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileGroup
		// ----------------------------------------------------------------
		public string GetFileGroup(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same path-or-handle and flag mapping as the other attribute getters.
			IntPtr retStr = CkSFtpU_getFileGroupW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// The returned pointer is converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method GetFileGroupAsync
		// ----------------------------------------------------------------
		public Task GetFileGroupAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same arguments as GetFileGroup.
			IntPtr retObj = CkSFtpU_GetFileGroupAsyncW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileLastAccessDt
		// ----------------------------------------------------------------
		public CkDateTime GetFileLastAccessDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Both flags become 0/1 before the call.
			IntPtr retObj = CkSFtpU_GetFileLastAccessDtW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null; otherwise a CkDateTime wraps the returned object.
			return retObj == IntPtr.Zero ? null : new CkDateTime(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileLastAccessDtAsync
		// ----------------------------------------------------------------
		public Task GetFileLastAccessDtAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same arguments as GetFileLastAccessDt.
			IntPtr retObj = CkSFtpU_GetFileLastAccessDtAsyncW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileLastAccessStr
		// ----------------------------------------------------------------
		public string GetFileLastAccessStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// The same three inputs as GetFileLastAccessDt, returned as text.
			IntPtr retStr = CkSFtpU_getFileLastAccessStrW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method GetFileLastAccessStrAsync
		// ----------------------------------------------------------------
		public Task GetFileLastAccessStrAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same arguments as GetFileLastAccessStr.
			IntPtr retObj = CkSFtpU_GetFileLastAccessStrAsyncW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileLastModifiedDt
		// ----------------------------------------------------------------
		public CkDateTime GetFileLastModifiedDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Both flags become 0/1 before the call.
			IntPtr retObj = CkSFtpU_GetFileLastModifiedDtW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null; otherwise a CkDateTime wraps the returned object.
			return retObj == IntPtr.Zero ? null : new CkDateTime(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileLastModifiedDtAsync
		// ----------------------------------------------------------------
		public Task GetFileLastModifiedDtAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same arguments as GetFileLastModifiedDt.
			IntPtr retObj = CkSFtpU_GetFileLastModifiedDtAsyncW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileLastModifiedStr
		// ----------------------------------------------------------------
		public string GetFileLastModifiedStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Text form of GetFileLastModifiedDt.
			IntPtr retStr = CkSFtpU_getFileLastModifiedStrW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method GetFileLastModifiedStrAsync
		// ----------------------------------------------------------------
		public Task GetFileLastModifiedStrAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same arguments as GetFileLastModifiedStr.
			IntPtr retObj = CkSFtpU_GetFileLastModifiedStrAsyncW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileOwner
		// ----------------------------------------------------------------
		public string GetFileOwner(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same argument mapping as the other attribute getters.
			IntPtr retStr = CkSFtpU_getFileOwnerW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method GetFileOwnerAsync
		// ----------------------------------------------------------------
		public Task GetFileOwnerAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same arguments as GetFileOwner.
			IntPtr retObj = CkSFtpU_GetFileOwnerAsyncW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFilePermissions
		// ----------------------------------------------------------------
		public int GetFilePermissions(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// The int is returned as the native side produced it, with no managed decoding of
			// permission bits.
			int retVal = CkSFtpU_GetFilePermissionsW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			

			// Returned as is.
			return retVal;
		}

		// ----------------------------------------------------------------
		// Method GetFilePermissionsAsync
		// ----------------------------------------------------------------
		public Task GetFilePermissionsAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Same arguments as GetFilePermissions.
			IntPtr retObj = CkSFtpU_GetFilePermissionsAsyncW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method GetFileSize32
		// ----------------------------------------------------------------
		public int GetFileSize32(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Returned as int, so sizes above 2,147,483,647 bytes cannot be represented;
			// GetFileSize64 or GetFileSizeStr cover larger files.
			int retVal = CkSFtpU_GetFileSize32W(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			

			// Returned as is.
			return retVal;
		}

		// ----------------------------------------------------------------
		// Method GetFileSize64
		// ----------------------------------------------------------------
		public Int64 GetFileSize64(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Int64 covers any size up to 9,223,372,036,854,775,807.
			Int64 retVal = CkSFtpU_GetFileSize64W(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			

			// Returned as is.
			return retVal;
		}

		// ----------------------------------------------------------------
		// Method GetFileSizeStr
		// ----------------------------------------------------------------
		public string GetFileSizeStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
		{

			// Returns the size as text. For example, a 5,000,000,000-byte file would be reported
			// as a string rather than overflowing an int.
			IntPtr retStr = CkSFtpU_getFileSizeStrW(m_pObj, pathOrHandle, (bFollowLinks ? 1 : 0), (bIsHandle ? 1 : 0));
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method HardLink
		// ----------------------------------------------------------------
		public bool HardLink(string oldPath, string newPath)
		{
			
			

			// Both paths are forwarded unchanged, with oldPath first and newPath second.
			int retVal = CkSFtpU_HardLinkW(m_pObj, oldPath, newPath);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method HardLinkAsync
		// ----------------------------------------------------------------
		public Task HardLinkAsync(string oldPath, string newPath)
		{
			
			

			// Same argument order as HardLink.
			IntPtr retObj = CkSFtpU_HardLinkAsyncW(m_pObj, oldPath, newPath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method InitializeSftp
		// ----------------------------------------------------------------
		public bool InitializeSftp()
		{
			
			// Takes no arguments beyond the handle.
			int retVal = CkSFtpU_InitializeSftpW(m_pObj);
			

			// Nonzero means true; on false, InitializeFailCode and InitializeFailReason are the
			// related read-only properties.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method InitializeSftpAsync
		// ----------------------------------------------------------------
		public Task InitializeSftpAsync()
		{
			
			// No arguments beyond the handle.
			IntPtr retObj = CkSFtpU_InitializeSftpAsyncW(m_pObj);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method LastJsonData
		// ----------------------------------------------------------------
		public JsonObject LastJsonData()
		{
			
			// No arguments; each call builds a new wrapper around whatever pointer the native side
			// returns.
			IntPtr retObj = CkSFtpU_LastJsonDataW(m_pObj);
			// A zero pointer becomes null; otherwise JsonObject adopts the returned pointer.
			return retObj == IntPtr.Zero ? null : new JsonObject(retObj);
		}

		// ----------------------------------------------------------------
		// Method LastReadFailed
		// ----------------------------------------------------------------
		public bool LastReadFailed(string handle)
		{
			

			// Takes only a handle, and has no async form.
			int retVal = CkSFtpU_LastReadFailedW(m_pObj, handle);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method LastReadNumBytes
		// ----------------------------------------------------------------
		public int LastReadNumBytes(string handle)
		{

			// Returns the native int for the given handle unchanged.
			int retVal = CkSFtpU_LastReadNumBytesW(m_pObj, handle);
			

			// Returned as is.
			return retVal;
		}

		// ----------------------------------------------------------------
		// Method LoadTaskCaller
		// ----------------------------------------------------------------
		public bool LoadTaskCaller(Task task)
		{

			// A null task is passed as IntPtr.Zero.
			int retVal = CkSFtpU_LoadTaskCallerW(m_pObj, task == null ? IntPtr.Zero : task.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method OpenDir
		// ----------------------------------------------------------------
		public string OpenDir(string path)
		{
			

			// Returns a string rather than a bool; that string is what ReadDir and CloseHandle
			// accept as their handle argument.
			IntPtr retStr = CkSFtpU_openDirW(m_pObj, path);
			// Converted with ckFromUni; the method returns whatever string that conversion
			// produces, so a failure is not signalled by an exception here.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method OpenDirAsync
		// ----------------------------------------------------------------
		public Task OpenDirAsync(string path)
		{
			

			// Same path argument as OpenDir.
			IntPtr retObj = CkSFtpU_OpenDirAsyncW(m_pObj, path);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method OpenFile
		// ----------------------------------------------------------------
		public string OpenFile(string remotePath, string access, string createDisposition)
		{

			// All three strings are forwarded as UTF-16 with no managed validation of access or
			// createDisposition.
			IntPtr retStr = CkSFtpU_openFileW(m_pObj, remotePath, access, createDisposition);
			// Converted with ckFromUni; the result is the handle string used by the read, write
			// and close calls.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method OpenFileAsync
		// ----------------------------------------------------------------
		public Task OpenFileAsync(string remotePath, string access, string createDisposition)
		{
			

			// Same three strings as OpenFile.
			IntPtr retObj = CkSFtpU_OpenFileAsyncW(m_pObj, remotePath, access, createDisposition);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method ReadDir
		// ----------------------------------------------------------------
		public SFtpDir ReadDir(string handle)
		{
			

			// Takes a handle string as returned by OpenDir.
			IntPtr retObj = CkSFtpU_ReadDirW(m_pObj, handle);
			// A zero pointer becomes null; otherwise an SFtpDir wrapper adopts the returned
			// object.
			return retObj == IntPtr.Zero ? null : new SFtpDir(retObj);
		}

		// ----------------------------------------------------------------
		// Method ReadDirAsync
		// ----------------------------------------------------------------
		public Task ReadDirAsync(string handle)
		{
			

			// Same handle argument as ReadDir.
			IntPtr retObj = CkSFtpU_ReadDirAsyncW(m_pObj, handle);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method ReadFileBd
		// ----------------------------------------------------------------
		public bool ReadFileBd(string handle, int numBytes, BinData bd)
		{

			// numBytes is passed as a plain int, and the BinData wrapper, or IntPtr.Zero for null,
			// receives the data natively.
			int retVal = CkSFtpU_ReadFileBdW(m_pObj, handle, numBytes, bd == null ? IntPtr.Zero : bd.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method ReadFileBdAsync
		// ----------------------------------------------------------------
		public Task ReadFileBdAsync(string handle, int numBytes, BinData bd)
		{

			// Same mapping as ReadFileBd; the BinData wrapper must outlive the task.
			IntPtr retObj = CkSFtpU_ReadFileBdAsyncW(m_pObj, handle, numBytes, bd == null ? IntPtr.Zero : bd.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method ReadFileBytes
		// ----------------------------------------------------------------
		public byte[] ReadFileBytes(string handle, int numBytes)
		{

			// A temporary native byte container receives the bytes; it is created per call and
			// disposed before returning.
			IntPtr byteData;
			byteData = newCkByteData();
			// The int result of the native call is discarded, so the returned array is the only
			// output of this method.
			CkSFtpU_ReadFileBytesW(m_pObj, handle, numBytes, byteData);
			// The bytes are copied out before the container is disposed, the same order as the
			// AccumulateBuffer getter.
			byte[] outArr = ckToBytes(byteData);
			// Disposing here prevents a native container leak on every read.
			disposeCkByteData(byteData);
			return outArr;
		}

		// ----------------------------------------------------------------
		// Method ReadFileBytesAsync
		// ----------------------------------------------------------------
		public Task ReadFileBytesAsync(string handle, int numBytes)
		{

			// Unlike the direct form, no byte container is created; the call returns a task
			// pointer.
			IntPtr retObj = CkSFtpU_ReadFileBytesAsyncW(m_pObj, handle, numBytes);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method ReadFileBytes32
		// ----------------------------------------------------------------
		public byte[] ReadFileBytes32(string handle, int offset, int numBytes)
		{

			// Same container pattern as ReadFileBytes, with an explicit int offset.
			IntPtr byteData;
			byteData = newCkByteData();
			// offset is an int, so the farthest position it can address is 2,147,483,647. Reading
			// at 3,000,000,000 needs ReadFileBytes64 or ReadFileBytes64s.
			CkSFtpU_ReadFileBytes32W(m_pObj, handle, offset, numBytes, byteData);
			byte[] outArr = ckToBytes(byteData);
			// The container is released after its bytes are copied to outArr.
			disposeCkByteData(byteData);
			return outArr;
		}

		// ----------------------------------------------------------------
		// Method ReadFileBytes64
		// ----------------------------------------------------------------
		public byte[] ReadFileBytes64(string handle, Int64 offset, int numBytes)
		{

			// Same container pattern, with an Int64 offset.
			IntPtr byteData;
			byteData = newCkByteData();
			// Int64 offset; for example, 3,000,000,000 passes as a single 64-bit value. The native
			// int result is discarded.
			CkSFtpU_ReadFileBytes64W(m_pObj, handle, offset, numBytes, byteData);
			byte[] outArr = ckToBytes(byteData);
			// The container is released after copying.
			disposeCkByteData(byteData);
			return outArr;
		}

		// ----------------------------------------------------------------
		// Method ReadFileBytes64s
		// ----------------------------------------------------------------
		public byte[] ReadFileBytes64s(string handle, string offset, int numBytes)
		{

			// Same container pattern, with the offset given as text.
			IntPtr byteData;
			byteData = newCkByteData();
			// The offset string, for example "3000000000", is forwarded as UTF-16 without managed
			// parsing, so a malformed string reaches the native side unchanged.
			CkSFtpU_ReadFileBytes64sW(m_pObj, handle, offset, numBytes, byteData);
			byte[] outArr = ckToBytes(byteData);
			// The container is released after copying.
			disposeCkByteData(byteData);
			return outArr;
		}

		// ----------------------------------------------------------------
		// Method ReadFileText
		// ----------------------------------------------------------------
		public string ReadFileText(string handle, int numBytes, string charset)
		{
			

			// Reads numBytes from the handle and returns text produced natively using the given
			// charset name.
			IntPtr retStr = CkSFtpU_readFileTextW(m_pObj, handle, numBytes, charset);
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method ReadFileTextAsync
		// ----------------------------------------------------------------
		public Task ReadFileTextAsync(string handle, int numBytes, string charset)
		{
			

			// Same arguments as ReadFileText.
			IntPtr retObj = CkSFtpU_ReadFileTextAsyncW(m_pObj, handle, numBytes, charset);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method ReadFileText32
		// ----------------------------------------------------------------
		public string ReadFileText32(string handle, int offset, int numBytes, string charset)
		{
			

			// Offset is an int, so it is limited to positions up to 2,147,483,647.
			IntPtr retStr = CkSFtpU_readFileText32W(m_pObj, handle, offset, numBytes, charset);
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method ReadFileText64
		// ----------------------------------------------------------------
		public string ReadFileText64(string handle, Int64 offset, int numBytes, string charset)
		{
			

			// Offset is an Int64, for positions beyond the int range.
			IntPtr retStr = CkSFtpU_readFileText64W(m_pObj, handle, offset, numBytes, charset);
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method ReadFileText64s
		// ----------------------------------------------------------------
		public string ReadFileText64s(string handle, string offset, int numBytes, string charset)
		{
			

			// Offset travels as text, like ReadFileBytes64s.
			IntPtr retStr = CkSFtpU_readFileText64sW(m_pObj, handle, offset, numBytes, charset);
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method ReadLink
		// ----------------------------------------------------------------
		public string ReadLink(string path)
		{
			

			// The path is forwarded unchanged.
			IntPtr retStr = CkSFtpU_readLinkW(m_pObj, path);
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method ReadLinkAsync
		// ----------------------------------------------------------------
		public Task ReadLinkAsync(string path)
		{
			

			// Same path argument as ReadLink.
			IntPtr retObj = CkSFtpU_ReadLinkAsyncW(m_pObj, path);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method RealPath
		// ----------------------------------------------------------------
		public string RealPath(string originalPath, string composePath)
		{
			
			

			// Both strings are forwarded as UTF-16, with originalPath first.
			IntPtr retStr = CkSFtpU_realPathW(m_pObj, originalPath, composePath);
			// Converted with ckFromUni.
			return ckFromUni(retStr);
		}

		// ----------------------------------------------------------------
		// Method RealPathAsync
		// ----------------------------------------------------------------
		public Task RealPathAsync(string originalPath, string composePath)
		{
			
			

			// Same arguments as RealPath.
			IntPtr retObj = CkSFtpU_RealPathAsyncW(m_pObj, originalPath, composePath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method RemoveDir
		// ----------------------------------------------------------------
		public bool RemoveDir(string path)
		{
			

			// The path is forwarded unchanged.
			int retVal = CkSFtpU_RemoveDirW(m_pObj, path);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method RemoveDirAsync
		// ----------------------------------------------------------------
		public Task RemoveDirAsync(string path)
		{
			

			// Same path argument as RemoveDir.
			IntPtr retObj = CkSFtpU_RemoveDirAsyncW(m_pObj, path);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method RemoveFile
		// ----------------------------------------------------------------
		public bool RemoveFile(string filename)
		{
			

			// The filename is forwarded as given.
			int retVal = CkSFtpU_RemoveFileW(m_pObj, filename);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method RemoveFileAsync
		// ----------------------------------------------------------------
		public Task RemoveFileAsync(string filename)
		{
			

			// Same argument as RemoveFile.
			IntPtr retObj = CkSFtpU_RemoveFileAsyncW(m_pObj, filename);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method RenameFileOrDir
		// ----------------------------------------------------------------
		public bool RenameFileOrDir(string oldPath, string newPath)
		{
			
			

			// oldPath first, newPath second; both are forwarded unchanged.
			int retVal = CkSFtpU_RenameFileOrDirW(m_pObj, oldPath, newPath);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method RenameFileOrDirAsync
		// ----------------------------------------------------------------
		public Task RenameFileOrDirAsync(string oldPath, string newPath)
		{
			
			

			// Same argument order as RenameFileOrDir.
			IntPtr retObj = CkSFtpU_RenameFileOrDirAsyncW(m_pObj, oldPath, newPath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method ResumeDownloadFileByName
		// ----------------------------------------------------------------
		public bool ResumeDownloadFileByName(string remoteFilePath, string localFilePath)
		{

			// Remote path first, local path second, in the same order as DownloadFileByName.
			int retVal = CkSFtpU_ResumeDownloadFileByNameW(m_pObj, remoteFilePath, localFilePath);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method ResumeDownloadFileByNameAsync
		// ----------------------------------------------------------------
		public Task ResumeDownloadFileByNameAsync(string remoteFilePath, string localFilePath)
		{

			// Same arguments as ResumeDownloadFileByName.
			IntPtr retObj = CkSFtpU_ResumeDownloadFileByNameAsyncW(m_pObj, remoteFilePath, localFilePath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method ResumeUploadFileByName
		// ----------------------------------------------------------------
		public bool ResumeUploadFileByName(string remoteFilePath, string localFilePath)
		{

			// Remote path first, local path second, in the same order as UploadFileByName.
			int retVal = CkSFtpU_ResumeUploadFileByNameW(m_pObj, remoteFilePath, localFilePath);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method ResumeUploadFileByNameAsync
		// ----------------------------------------------------------------
		public Task ResumeUploadFileByNameAsync(string remoteFilePath, string localFilePath)
		{

			// Same arguments as ResumeUploadFileByName.
			IntPtr retObj = CkSFtpU_ResumeUploadFileByNameAsyncW(m_pObj, remoteFilePath, localFilePath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SaveLastError
		// ----------------------------------------------------------------
		public bool SaveLastError(string path)
		{
			

			// The target path is forwarded as given; there is no async form.
			int retVal = CkSFtpU_SaveLastErrorW(m_pObj, path);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SendIgnore
		// ----------------------------------------------------------------
		public bool SendIgnore()
		{
			
			// Takes no arguments beyond the handle.
			int retVal = CkSFtpU_SendIgnoreW(m_pObj);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SendIgnoreAsync
		// ----------------------------------------------------------------
		public Task SendIgnoreAsync()
		{
			
			// No arguments beyond the handle.
			IntPtr retObj = CkSFtpU_SendIgnoreAsyncW(m_pObj);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SetCreateDt
		// ----------------------------------------------------------------
		public bool SetCreateDt(string pathOrHandle, bool isHandle, CkDateTime createDateTime)
		{

			// isHandle becomes 1 or 0, and a null CkDateTime is sent as IntPtr.Zero.
			int retVal = CkSFtpU_SetCreateDtW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), createDateTime == null ? IntPtr.Zero : createDateTime.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SetCreateDtAsync
		// ----------------------------------------------------------------
		public Task SetCreateDtAsync(string pathOrHandle, bool isHandle, CkDateTime createDateTime)
		{

			// Same mapping as SetCreateDt; the CkDateTime wrapper must outlive the task.
			IntPtr retObj = CkSFtpU_SetCreateDtAsyncW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), createDateTime == null ? IntPtr.Zero : createDateTime.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SetCreateTimeStr
		// ----------------------------------------------------------------
		public bool SetCreateTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{

			// The date-time text is forwarded without managed parsing.
			int retVal = CkSFtpU_SetCreateTimeStrW(m_pObj, pathOrHandle, (bIsHandle ? 1 : 0), dateTimeStr);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SetCreateTimeStrAsync
		// ----------------------------------------------------------------
		public Task SetCreateTimeStrAsync(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{

			// Same arguments as SetCreateTimeStr.
			IntPtr retObj = CkSFtpU_SetCreateTimeStrAsyncW(m_pObj, pathOrHandle, (bIsHandle ? 1 : 0), dateTimeStr);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SetLastAccessDt
		// ----------------------------------------------------------------
		public bool SetLastAccessDt(string pathOrHandle, bool isHandle, CkDateTime accessDateTime)
		{

			// Same mapping as SetCreateDt: a 0/1 flag and a CkDateTime pointer or IntPtr.Zero.
			int retVal = CkSFtpU_SetLastAccessDtW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), accessDateTime == null ? IntPtr.Zero : accessDateTime.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SetLastAccessDtAsync
		// ----------------------------------------------------------------
		public Task SetLastAccessDtAsync(string pathOrHandle, bool isHandle, CkDateTime accessDateTime)
		{

			// Same mapping as SetLastAccessDt.
			IntPtr retObj = CkSFtpU_SetLastAccessDtAsyncW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), accessDateTime == null ? IntPtr.Zero : accessDateTime.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SetLastAccessTimeStr
		// ----------------------------------------------------------------
		public bool SetLastAccessTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{

			// The text value is forwarded unchanged.
			int retVal = CkSFtpU_SetLastAccessTimeStrW(m_pObj, pathOrHandle, (bIsHandle ? 1 : 0), dateTimeStr);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SetLastAccessTimeStrAsync
		// ----------------------------------------------------------------
		public Task SetLastAccessTimeStrAsync(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{

			// Same arguments as SetLastAccessTimeStr.
			IntPtr retObj = CkSFtpU_SetLastAccessTimeStrAsyncW(m_pObj, pathOrHandle, (bIsHandle ? 1 : 0), dateTimeStr);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SetLastModifiedDt
		// ----------------------------------------------------------------
		public bool SetLastModifiedDt(string pathOrHandle, bool isHandle, CkDateTime modifiedDateTime)
		{

			// Same mapping as the other Dt setters.
			int retVal = CkSFtpU_SetLastModifiedDtW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), modifiedDateTime == null ? IntPtr.Zero : modifiedDateTime.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SetLastModifiedDtAsync
		// ----------------------------------------------------------------
		public Task SetLastModifiedDtAsync(string pathOrHandle, bool isHandle, CkDateTime modifiedDateTime)
		{

			// Same mapping as SetLastModifiedDt.
			IntPtr retObj = CkSFtpU_SetLastModifiedDtAsyncW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), modifiedDateTime == null ? IntPtr.Zero : modifiedDateTime.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SetLastModifiedTimeStr
		// ----------------------------------------------------------------
		public bool SetLastModifiedTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{

			// The text value is forwarded unchanged.
			int retVal = CkSFtpU_SetLastModifiedTimeStrW(m_pObj, pathOrHandle, (bIsHandle ? 1 : 0), dateTimeStr);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SetLastModifiedTimeStrAsync
		// ----------------------------------------------------------------
		public Task SetLastModifiedTimeStrAsync(string pathOrHandle, bool bIsHandle, string dateTimeStr)
		{

			// Same arguments as SetLastModifiedTimeStr.
			IntPtr retObj = CkSFtpU_SetLastModifiedTimeStrAsyncW(m_pObj, pathOrHandle, (bIsHandle ? 1 : 0), dateTimeStr);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SetOwnerAndGroup
		// ----------------------------------------------------------------
		public bool SetOwnerAndGroup(string pathOrHandle, bool isHandle, string owner, string group)
		{
			
			

			// owner and group are both forwarded as strings, after the 0/1 handle flag.
			int retVal = CkSFtpU_SetOwnerAndGroupW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), owner, group);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SetOwnerAndGroupAsync
		// ----------------------------------------------------------------
		public Task SetOwnerAndGroupAsync(string pathOrHandle, bool isHandle, string owner, string group)
		{
			
			

			// Same arguments as SetOwnerAndGroup.
			IntPtr retObj = CkSFtpU_SetOwnerAndGroupAsyncW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), owner, group);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SetPermissions
		// ----------------------------------------------------------------
		public bool SetPermissions(string pathOrHandle, bool isHandle, int permissions)
		{

			// permissions is passed as a raw int with no managed translation.
			int retVal = CkSFtpU_SetPermissionsW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), permissions);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SetPermissionsAsync
		// ----------------------------------------------------------------
		public Task SetPermissionsAsync(string pathOrHandle, bool isHandle, int permissions)
		{

			// Same arguments as SetPermissions.
			IntPtr retObj = CkSFtpU_SetPermissionsAsyncW(m_pObj, pathOrHandle, (isHandle ? 1 : 0), permissions);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SymLink
		// ----------------------------------------------------------------
		public bool SymLink(string oldPath, string newPath)
		{
			
			

			// oldPath first, newPath second, in the same order as HardLink.
			int retVal = CkSFtpU_SymLinkW(m_pObj, oldPath, newPath);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SymLinkAsync
		// ----------------------------------------------------------------
		public Task SymLinkAsync(string oldPath, string newPath)
		{
			
			

			// Same arguments as SymLink.
			IntPtr retObj = CkSFtpU_SymLinkAsyncW(m_pObj, oldPath, newPath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SyncTreeDownload
		// ----------------------------------------------------------------
		public bool SyncTreeDownload(string remoteRoot, string localRoot, int mode, bool recurse)
		{

			// mode is a raw int passed through, and recurse becomes 1 or 0; remote root comes
			// before local root.
			int retVal = CkSFtpU_SyncTreeDownloadW(m_pObj, remoteRoot, localRoot, mode, (recurse ? 1 : 0));
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SyncTreeDownloadAsync
		// ----------------------------------------------------------------
		public Task SyncTreeDownloadAsync(string remoteRoot, string localRoot, int mode, bool recurse)
		{

			// Same mapping as SyncTreeDownload.
			IntPtr retObj = CkSFtpU_SyncTreeDownloadAsyncW(m_pObj, remoteRoot, localRoot, mode, (recurse ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method SyncTreeUpload
		// ----------------------------------------------------------------
		public bool SyncTreeUpload(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse)
		{

			// Local base directory first, remote second, the reverse of SyncTreeDownload; bRecurse
			// becomes 1 or 0.
			int retVal = CkSFtpU_SyncTreeUploadW(m_pObj, localBaseDir, remoteBaseDir, mode, (bRecurse ? 1 : 0));
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method SyncTreeUploadAsync
		// ----------------------------------------------------------------
		public Task SyncTreeUploadAsync(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse)
		{

			// Same mapping as SyncTreeUpload.
			IntPtr retObj = CkSFtpU_SyncTreeUploadAsyncW(m_pObj, localBaseDir, remoteBaseDir, mode, (bRecurse ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method UnlockComponent
		// ----------------------------------------------------------------
		public bool UnlockComponent(string unlockCode)
		{
			

			// The code string is forwarded unchanged; there is no async form.
			int retVal = CkSFtpU_UnlockComponentW(m_pObj, unlockCode);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method UploadBd
		// ----------------------------------------------------------------
		public bool UploadBd(BinData binData, string remoteFilePath)
		{

			// The BinData pointer comes first and the remote path second, the reverse of
			// DownloadBd; a null wrapper is sent as IntPtr.Zero.
			int retVal = CkSFtpU_UploadBdW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl(), remoteFilePath);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method UploadBdAsync
		// ----------------------------------------------------------------
		public Task UploadBdAsync(BinData binData, string remoteFilePath)
		{

			// Same mapping as UploadBd.
			IntPtr retObj = CkSFtpU_UploadBdAsyncW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl(), remoteFilePath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method UploadFile
		// ----------------------------------------------------------------
		public bool UploadFile(string handle, string fromLocalFilePath)
		{

			// Takes a handle string plus a local path.
			int retVal = CkSFtpU_UploadFileW(m_pObj, handle, fromLocalFilePath);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method UploadFileAsync
		// ----------------------------------------------------------------
		public Task UploadFileAsync(string handle, string fromLocalFilePath)
		{

			// Same arguments as UploadFile.
			IntPtr retObj = CkSFtpU_UploadFileAsyncW(m_pObj, handle, fromLocalFilePath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method UploadFileByName
		// ----------------------------------------------------------------
		public bool UploadFileByName(string remoteFilePath, string localFilePath)
		{

			// Remote path first, local path second.
			int retVal = CkSFtpU_UploadFileByNameW(m_pObj, remoteFilePath, localFilePath);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method UploadFileByNameAsync
		// ----------------------------------------------------------------
		public Task UploadFileByNameAsync(string remoteFilePath, string localFilePath)
		{

			// Same arguments as UploadFileByName.
			IntPtr retObj = CkSFtpU_UploadFileByNameAsyncW(m_pObj, remoteFilePath, localFilePath);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method UploadSb
		// ----------------------------------------------------------------
		public bool UploadSb(StringBuilder sb, string remoteFilePath, string charset, bool includeBom)
		{

			// The StringBuilder pointer, or IntPtr.Zero, is followed by the path and charset text,
			// and includeBom becomes 1 or 0.
			int retVal = CkSFtpU_UploadSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl(), remoteFilePath, charset, (includeBom ? 1 : 0));
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method UploadSbAsync
		// ----------------------------------------------------------------
		public Task UploadSbAsync(StringBuilder sb, string remoteFilePath, string charset, bool includeBom)
		{

			// Same mapping as UploadSb.
			IntPtr retObj = CkSFtpU_UploadSbAsyncW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl(), remoteFilePath, charset, (includeBom ? 1 : 0));
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method WriteFileBd
		// ----------------------------------------------------------------
		public bool WriteFileBd(string handle, BinData bd)
		{

			// The BinData pointer, or IntPtr.Zero for null, supplies the bytes to write through
			// the handle.
			int retVal = CkSFtpU_WriteFileBdW(m_pObj, handle, bd == null ? IntPtr.Zero : bd.getImpl());
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method WriteFileBdAsync
		// ----------------------------------------------------------------
		public Task WriteFileBdAsync(string handle, BinData bd)
		{

			// Same mapping as WriteFileBd.
			IntPtr retObj = CkSFtpU_WriteFileBdAsyncW(m_pObj, handle, bd == null ? IntPtr.Zero : bd.getImpl());
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method WriteFileBytes
		// ----------------------------------------------------------------
		public bool WriteFileBytes(string handle, byte[] byteData)
		{
			

			// A temporary native container is created to carry byteData into the native call.
			IntPtr inBytes;
			inBytes = newCkByteData();
			// ckFromBytes loads byteData into the container and returns a separate unmanaged
			// pointer, or IntPtr.Zero. That pointer is freed only after the native call has
			// returned.
			IntPtr umgPtrInBytes = ckFromBytes(byteData,inBytes);

			// The native call reads from the container while the unmanaged buffer is still
			// allocated.
			int retVal = CkSFtpU_WriteFileBytesW(m_pObj, handle, inBytes);
			

			// Freed with Marshal.FreeHGlobal, matching the allocation ckFromBytes made; a zero
			// pointer is skipped.
			if (umgPtrInBytes != IntPtr.Zero) Marshal.FreeHGlobal(umgPtrInBytes);
			// The container itself is released after the unmanaged buffer.
			disposeCkByteData(inBytes);

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method WriteFileBytesAsync
		// ----------------------------------------------------------------
		public Task WriteFileBytesAsync(string handle, byte[] byteData)
		{
			

			// Same input-container setup as WriteFileBytes.
			IntPtr inBytes;
			inBytes = newCkByteData();
			// The unmanaged pointer is kept so it can be freed after the call.
			IntPtr umgPtrInBytes = ckFromBytes(byteData,inBytes);

			// The async call receives the same container and returns a task pointer.
			IntPtr retObj = CkSFtpU_WriteFileBytesAsyncW(m_pObj, handle, inBytes);

			// The buffer and container are released as soon as the native call returns, the same
			// as in WriteFileBytes.
			if (umgPtrInBytes != IntPtr.Zero) Marshal.FreeHGlobal(umgPtrInBytes);
			disposeCkByteData(inBytes);

			// The Task is built afterwards from the pointer saved in retObj, or null when it is
			// zero.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method WriteFileBytes32
		// ----------------------------------------------------------------
		public bool WriteFileBytes32(string handle, int offset, byte[] data)
		{

			// Same input-container pattern, with an int offset.
			IntPtr inData;
			inData = newCkByteData();
			// Copies data into the container and keeps the unmanaged pointer for later release.
			IntPtr umgPtrInData = ckFromBytes(data,inData);

			// offset is an int, so the farthest position it can address is 2,147,483,647.
			int retVal = CkSFtpU_WriteFileBytes32W(m_pObj, handle, offset, inData);
			

			// Freed only when non-zero, after the native call.
			if (umgPtrInData != IntPtr.Zero) Marshal.FreeHGlobal(umgPtrInData);
			// The container is released last.
			disposeCkByteData(inData);

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method WriteFileBytes64
		// ----------------------------------------------------------------
		public bool WriteFileBytes64(string handle, Int64 offset64, byte[] data)
		{

			// Same input-container pattern, with an Int64 offset.
			IntPtr inData;
			inData = newCkByteData();
			// Copies data into the container and keeps the unmanaged pointer for release.
			IntPtr umgPtrInData = ckFromBytes(data,inData);

			// offset64 passes as one 64-bit value; for example, 5,000,000,000 fits where an int
			// would not.
			int retVal = CkSFtpU_WriteFileBytes64W(m_pObj, handle, offset64, inData);
			

			// Freed only when non-zero, after the call.
			if (umgPtrInData != IntPtr.Zero) Marshal.FreeHGlobal(umgPtrInData);
			// The container is released last.
			disposeCkByteData(inData);

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method WriteFileBytes64s
		// ----------------------------------------------------------------
		public bool WriteFileBytes64s(string handle, string offset64, byte[] data)
		{
			

			// Same input-container pattern, with the offset given as text.
			IntPtr inData;
			inData = newCkByteData();
			// Copies data into the container and keeps the unmanaged pointer for release.
			IntPtr umgPtrInData = ckFromBytes(data,inData);

			// offset64 is a string, for example "5000000000", forwarded without managed parsing.
			int retVal = CkSFtpU_WriteFileBytes64sW(m_pObj, handle, offset64, inData);
			

			// Freed only when non-zero, after the call.
			if (umgPtrInData != IntPtr.Zero) Marshal.FreeHGlobal(umgPtrInData);
			// The container is released last.
			disposeCkByteData(inData);

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method WriteFileText
		// ----------------------------------------------------------------
		public bool WriteFileText(string handle, string charset, string textData)
		{

			// textData and charset are both forwarded as UTF-16 strings; the byte encoding written
			// is left to the native call and the charset name.
			int retVal = CkSFtpU_WriteFileTextW(m_pObj, handle, charset, textData);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method WriteFileTextAsync
		// ----------------------------------------------------------------
		public Task WriteFileTextAsync(string handle, string charset, string textData)
		{

			// Same arguments as WriteFileText.
			IntPtr retObj = CkSFtpU_WriteFileTextAsyncW(m_pObj, handle, charset, textData);
			// A zero pointer becomes null.
			return retObj == IntPtr.Zero ? null : new Task(retObj);
		}

		// ----------------------------------------------------------------
		// Method WriteFileText32
		// ----------------------------------------------------------------
		public bool WriteFileText32(string handle, int offset32, string charset, string textData)
		{
			

			// offset32 is an int, so positions are limited to 2,147,483,647.
			int retVal = CkSFtpU_WriteFileText32W(m_pObj, handle, offset32, charset, textData);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method WriteFileText64
		// ----------------------------------------------------------------
		public bool WriteFileText64(string handle, Int64 offset64, string charset, string textData)
		{

			// offset64 is an Int64, for positions beyond the int range.
			int retVal = CkSFtpU_WriteFileText64W(m_pObj, handle, offset64, charset, textData);
			

			// Nonzero means true.
			return (retVal != 0);
		}

		// ----------------------------------------------------------------
		// Method WriteFileText64s
		// ----------------------------------------------------------------
		public bool WriteFileText64s(string handle, string offset64, string charset, string textData)
		{
			

			// The offset is text, like WriteFileBytes64s; the remaining arguments match
			// WriteFileText.
			int retVal = CkSFtpU_WriteFileText64sW(m_pObj, handle, offset64, charset, textData);
			

			// Nonzero means true.
			return (retVal != 0);
		}
	}
}
