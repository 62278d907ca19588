/*
 * Exposes a native SSH tunnel object to managed code through a class that holds one native handle,
 * m_pObj, and forwards every property and method to a P/Invoke entry point, always passing that
 * handle first. Booleans cross the boundary as ints, wrapper arguments cross as their own handles
 * (IntPtr.Zero for null), and native string results come back as pointers that ckFromUni from the
 * base class turns into managed strings. Each Async method returns a Task wrapping a native task
 * handle, or null when the native side returns none. The handle is created or adopted in a
 * constructor and released once in disposeUnmanaged, which the finalizer also reaches. Callback
 * delegates are handed to native code and also kept in fields.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// Every member below reads m_pObj at call time, so after disposeUnmanaged has run, calls pass
	/// IntPtr.Zero to the native functions.
	/// </summary>
	public class SshTunnel : CkObject {
		/// <summary>
		/// True while this wrapper still has to release m_pObj. It is cleared before the release
		/// call, so the release happens at most once even when disposeUnmanaged is reached twice.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native handle passed as the first argument to every CkSshTunnelU_ function. It is set to
		/// IntPtr.Zero as soon as disposal starts.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// Each of these five fields is written only by its matching set...Cb method. The reference
		/// it holds keeps the delegate reachable by the garbage collector for as long as this
		/// wrapper is reachable.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		/// <summary>
		/// Every entry point loads from the same native library with CharSet.Unicode, so string
		/// arguments are marshalled as UTF-16. String results are declared as IntPtr, which gives
		/// the marshaller no ownership of the native buffer; the property getters convert them with
		/// ckFromUni instead.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_Create2W(int bCallbackOwned);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setupReturnedObjCb(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_DisposeW(IntPtr pObj);
		/// <summary>
		/// Boolean options use int on both sides. The managed properties below map true and false
		/// to 1 and 0, and read any nonzero result as true.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getAbortCurrentW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putAbortCurrentW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_acceptLogW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putAcceptLogW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_acceptLogPathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putAcceptLogPathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getConnectTimeoutMsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putConnectTimeoutMsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_destHostnameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putDestHostnameW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getDestPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putDestPortW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getDynamicPortForwardingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putDynamicPortForwardingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_hostKeyFingerprintW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyAuthMethodW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyAuthMethodW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyDomainW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyDomainW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyHostnameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyHostnameW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyPasswordW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyPasswordW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getHttpProxyPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyPortW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyUsernameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyUsernameW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getIdleTimeoutMsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_inboundSocksPasswordW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putInboundSocksPasswordW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_inboundSocksUsernameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putInboundSocksUsernameW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getIsAcceptingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getKeepAcceptLogW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putKeepAcceptLogW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getKeepTunnelLogW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putKeepTunnelLogW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_listenBindIpAddressW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putListenBindIpAddressW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getListenPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_outboundBindIpAddressW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putOutboundBindIpAddressW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getOutboundBindPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putOutboundBindPortW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getPreferIpv6W(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putPreferIpv6W(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_socksHostnameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksHostnameW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_socksPasswordW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksPasswordW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getSocksPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksPortW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_socksUsernameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksUsernameW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getSocksVersionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksVersionW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getSoRcvBufW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSoRcvBufW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getSoSndBufW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSoSndBufW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getTcpNoDelayW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putTcpNoDelayW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_tunnelLogW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putTunnelLogW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_tunnelLogPathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putTunnelLogPathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_uncommonOptionsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putUncommonOptionsW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_versionW(IntPtr pObj);
		/// <summary>
		/// Key, Ssh, SecureString and Task arguments are declared as IntPtr because the managed
		/// wrappers pass their own native handles, obtained from getImpl, rather than the managed
		/// objects.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_AuthenticatePkW(IntPtr pObj, string username, IntPtr privateKey);
		/// <summary>
		/// The Async variants return a native task handle. The wrappers treat IntPtr.Zero as "no
		/// task created" and return null for it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_AuthenticatePkAsyncW(IntPtr pObj, string username, IntPtr privateKey);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_AuthenticatePwW(IntPtr pObj, string login, string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_AuthenticatePwAsyncW(IntPtr pObj, string login, string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_AuthenticatePwPkW(IntPtr pObj, string username, string password, IntPtr privateKey);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_AuthenticatePwPkAsyncW(IntPtr pObj, string username, string password, IntPtr privateKey);
		/// <summary>
		/// Login and password arrive here as handles of this namespace's SecureString wrapper, not
		/// as marshalled strings.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_AuthenticateSecPwW(IntPtr pObj, IntPtr login, IntPtr password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_AuthenticateSecPwAsyncW(IntPtr pObj, IntPtr login, IntPtr password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_AuthenticateSecPwPkW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_AuthenticateSecPwPkAsyncW(IntPtr pObj, IntPtr username, IntPtr password, IntPtr privateKey);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_BeginAcceptingW(IntPtr pObj, int listenPort);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_BeginAcceptingAsyncW(IntPtr pObj, int listenPort);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_CloseTunnelW(IntPtr pObj, int waitForThreads);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_ConnectW(IntPtr pObj, string hostname, int port);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_ConnectAsyncW(IntPtr pObj, string hostname, int port);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_ConnectThroughSshW(IntPtr pObj, IntPtr ssh, string hostname, int port);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_ConnectThroughSshAsyncW(IntPtr pObj, IntPtr ssh, string hostname, int port);
		/// <summary>
		/// Unlike the Async variant beside it, this function returns a native UTF-16 string
		/// pointer. ContinueKeyboardAuth converts that pointer to a managed string.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_continueKeyboardAuthW(IntPtr pObj, string response);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_ContinueKeyboardAuthAsyncW(IntPtr pObj, string response);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_DisconnectAllClientsW(IntPtr pObj, int waitForThreads);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_getCurrentStateW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_IsSshConnectedW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_startKeyboardAuthW(IntPtr pObj, string login);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_StartKeyboardAuthAsyncW(IntPtr pObj, string login);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_StopAcceptingW(IntPtr pObj, int waitForThread);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_UnlockComponentW(IntPtr pObj, string unlockCode);
		/// <summary>
		/// The marshaller gives native code a function pointer for the delegate. That pointer stays
		/// valid only while the delegate object is alive, which is why the set...Cb methods also
		/// store the delegate in a field.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

		/// <summary>
		/// Creates a fresh native object that this wrapper owns and will release in
		/// disposeUnmanaged.
		/// </summary>
		public SshTunnel()
		{
			// The result is not checked. If creation returns IntPtr.Zero, that value becomes the
			// handle used by every later call.
			m_pObj = CkSshTunnelU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts a handle produced elsewhere, for example by native code, and takes ownership, so
		/// this wrapper will dispose it too. Unlike the default constructor, the adopted handle
		/// first goes through CkSshTunnelU_setupReturnedObjCb.
		/// </summary>
		public SshTunnel(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
			CkSshTunnelU_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// Base-class hook for releasing the native object. The flag check makes repeated calls do
		/// nothing after the first one.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				// The flag is cleared and the field zeroed before the native dispose call. A
				// second entry, such as the finalizer after an explicit dispose, then finds the
				// flag false. Later member calls pass Zero rather than the released handle.
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSshTunnelU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Releases the native object when the wrapper is collected without being disposed. This
		/// runs on the finalizer thread.
		/// </summary>
		~SshTunnel()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw handle so other wrappers can pass this object to native calls. Ownership
		/// stays with this wrapper, and the value is IntPtr.Zero once it has been disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Hands the delegate to the native object and keeps it in a field so that it stays alive
		/// while native code may call it.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkSshTunnelU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Same pattern as setAbortCheckCb. Calling it again replaces both the native registration
		/// and the stored delegate, so the earlier delegate is no longer held by this wrapper.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkSshTunnelU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Stores the delegate before registering it, like the other callback setters. Passing null
		/// stores null and hands a null function pointer to the native side.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkSshTunnelU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Keeps the task-completion delegate referenced while the native side may still invoke it
		/// after an Async call.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkSshTunnelU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Registers the text callback and holds it in m_textDataCb, like the other setters.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkSshTunnelU_setFnTextDataW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Bool property pattern used throughout: the getter returns true for any nonzero native
		/// value (a native 2 reads as true), and the setter always sends exactly 1 or 0.
		/// </summary>
		public bool AbortCurrent {
			get { return CkSshTunnelU_getAbortCurrentW(m_pObj) != 0; }
			set { CkSshTunnelU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// String property pattern used throughout: the getter converts the returned native pointer
		/// with ckFromUni, and the setter passes the managed string as UTF-16. A null value is
		/// marshalled as a null pointer.
		/// </summary>
		public string AcceptLog {
			get { return ckFromUni(CkSshTunnelU_acceptLogW(m_pObj)); }
			set { CkSshTunnelU_putAcceptLogW(m_pObj, value); }
		}

		public string AcceptLogPath {
			get { return ckFromUni(CkSshTunnelU_acceptLogPathW(m_pObj)); }
			set { CkSshTunnelU_putAcceptLogPathW(m_pObj, value); }
		}

		/// <summary>
		/// Integer properties are passed through unchanged. There is no range check here, so zero
		/// or negative values reach native code as given.
		/// </summary>
		public int ConnectTimeoutMs {
			get { return CkSshTunnelU_getConnectTimeoutMsW(m_pObj); }
			set { CkSshTunnelU_putConnectTimeoutMsW(m_pObj, value); }
		}

		public string DebugLogFilePath {
			get { return ckFromUni(CkSshTunnelU_debugLogFilePathW(m_pObj)); }
			set { CkSshTunnelU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// The destination host and port pair below are plain pass-through values stored on the
		/// native object.
		/// </summary>
		public string DestHostname {
			get { return ckFromUni(CkSshTunnelU_destHostnameW(m_pObj)); }
			set { CkSshTunnelU_putDestHostnameW(m_pObj, value); }
		}

		public int DestPort {
			get { return CkSshTunnelU_getDestPortW(m_pObj); }
			set { CkSshTunnelU_putDestPortW(m_pObj, value); }
		}

		/// <summary>
		/// Nonzero from native code reads as enabled. Setting it sends 1 or 0.
		/// </summary>
		public bool DynamicPortForwarding {
			get { return CkSshTunnelU_getDynamicPortForwardingW(m_pObj) != 0; }
			set { CkSshTunnelU_putDynamicPortForwardingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only: there is no put entry point, so the value can only change inside the native
		/// object.
		/// </summary>
		public string HostKeyFingerprint {
			get { return ckFromUni(CkSshTunnelU_hostKeyFingerprintW(m_pObj)); }
		}

		public string HttpProxyAuthMethod {
			get { return ckFromUni(CkSshTunnelU_httpProxyAuthMethodW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyAuthMethodW(m_pObj, value); }
		}

		public string HttpProxyDomain {
			get { return ckFromUni(CkSshTunnelU_httpProxyDomainW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyDomainW(m_pObj, value); }
		}

		public string HttpProxyHostname {
			get { return ckFromUni(CkSshTunnelU_httpProxyHostnameW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyHostnameW(m_pObj, value); }
		}

		/// <summary>
		/// The getter returns a new managed string built from native memory on each read. The
		/// setter hands the plain string to native code.
		/// </summary>
		public string HttpProxyPassword {
			get { return ckFromUni(CkSshTunnelU_httpProxyPasswordW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyPasswordW(m_pObj, value); }
		}

		public int HttpProxyPort {
			get { return CkSshTunnelU_getHttpProxyPortW(m_pObj); }
			set { CkSshTunnelU_putHttpProxyPortW(m_pObj, value); }
		}

		public string HttpProxyUsername {
			get { return ckFromUni(CkSshTunnelU_httpProxyUsernameW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyUsernameW(m_pObj, value); }
		}

		/// <summary>
		/// Millisecond count passed straight through with no conversion or validation.
		/// </summary>
		public int IdleTimeoutMs {
			get { return CkSshTunnelU_getIdleTimeoutMsW(m_pObj); }
			set { CkSshTunnelU_putIdleTimeoutMsW(m_pObj, value); }
		}

		public string InboundSocksPassword {
			get { return ckFromUni(CkSshTunnelU_inboundSocksPasswordW(m_pObj)); }
			set { CkSshTunnelU_putInboundSocksPasswordW(m_pObj, value); }
		}

		public string InboundSocksUsername {
			get { return ckFromUni(CkSshTunnelU_inboundSocksUsernameW(m_pObj)); }
			set { CkSshTunnelU_putInboundSocksUsernameW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only state flag, queried from the native object on every access rather than cached.
		/// </summary>
		public bool IsAccepting {
			get { return CkSshTunnelU_getIsAcceptingW(m_pObj) != 0; }
		}

		public bool KeepAcceptLog {
			get { return CkSshTunnelU_getKeepAcceptLogW(m_pObj) != 0; }
			set { CkSshTunnelU_putKeepAcceptLogW(m_pObj, value ? 1 : 0); }
		}

		public bool KeepTunnelLog {
			get { return CkSshTunnelU_getKeepTunnelLogW(m_pObj) != 0; }
			set { CkSshTunnelU_putKeepTunnelLogW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The three LastError properties are read-only views that are fetched fresh from native
		/// code on each access.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkSshTunnelU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkSshTunnelU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkSshTunnelU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Writable as well as readable: the setter overwrites the native flag with 1 or 0.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkSshTunnelU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkSshTunnelU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public string ListenBindIpAddress {
			get { return ckFromUni(CkSshTunnelU_listenBindIpAddressW(m_pObj)); }
			set { CkSshTunnelU_putListenBindIpAddressW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only here. The port is supplied through the BeginAccepting argument, and this
		/// getter only reports what the native object holds.
		/// </summary>
		public int ListenPort {
			get { return CkSshTunnelU_getListenPortW(m_pObj); }
		}

		public string OutboundBindIpAddress {
			get { return ckFromUni(CkSshTunnelU_outboundBindIpAddressW(m_pObj)); }
			set { CkSshTunnelU_putOutboundBindIpAddressW(m_pObj, value); }
		}

		/// <summary>
		/// Integer port passed through unchanged, like the other port properties.
		/// </summary>
		public int OutboundBindPort {
			get { return CkSshTunnelU_getOutboundBindPortW(m_pObj); }
			set { CkSshTunnelU_putOutboundBindPortW(m_pObj, value); }
		}

		public bool PreferIpv6 {
			get { return CkSshTunnelU_getPreferIpv6W(m_pObj) != 0; }
			set { CkSshTunnelU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
		}

		public string SocksHostname {
			get { return ckFromUni(CkSshTunnelU_socksHostnameW(m_pObj)); }
			set { CkSshTunnelU_putSocksHostnameW(m_pObj, value); }
		}

		public string SocksPassword {
			get { return ckFromUni(CkSshTunnelU_socksPasswordW(m_pObj)); }
			set { CkSshTunnelU_putSocksPasswordW(m_pObj, value); }
		}

		public int SocksPort {
			get { return CkSshTunnelU_getSocksPortW(m_pObj); }
			set { CkSshTunnelU_putSocksPortW(m_pObj, value); }
		}

		public string SocksUsername {
			get { return ckFromUni(CkSshTunnelU_socksUsernameW(m_pObj)); }
			set { CkSshTunnelU_putSocksUsernameW(m_pObj, value); }
		}

		/// <summary>
		/// The integer is forwarded as given. This wrapper applies no mapping or check to the
		/// version number.
		/// </summary>
		public int SocksVersion {
			get { return CkSshTunnelU_getSocksVersionW(m_pObj); }
			set { CkSshTunnelU_putSocksVersionW(m_pObj, value); }
		}

		/// <summary>
		/// Socket buffer sizes are plain ints forwarded in both directions.
		/// </summary>
		public int SoRcvBuf {
			get { return CkSshTunnelU_getSoRcvBufW(m_pObj); }
			set { CkSshTunnelU_putSoRcvBufW(m_pObj, value); }
		}

		public int SoSndBuf {
			get { return CkSshTunnelU_getSoSndBufW(m_pObj); }
			set { CkSshTunnelU_putSoSndBufW(m_pObj, value); }
		}

		/// <summary>
		/// Bool option using the same 1 or 0 mapping as the others.
		/// </summary>
		public bool TcpNoDelay {
			get { return CkSshTunnelU_getTcpNoDelayW(m_pObj) != 0; }
			set { CkSshTunnelU_putTcpNoDelayW(m_pObj, value ? 1 : 0); }
		}

		public string TunnelLog {
			get { return ckFromUni(CkSshTunnelU_tunnelLogW(m_pObj)); }
			set { CkSshTunnelU_putTunnelLogW(m_pObj, value); }
		}

		public string TunnelLogPath {
			get { return ckFromUni(CkSshTunnelU_tunnelLogPathW(m_pObj)); }
			set { CkSshTunnelU_putTunnelLogPathW(m_pObj, value); }
		}

		/// <summary>
		/// Free-form option string forwarded unchanged. Any parsing of it happens on the native
		/// side.
		/// </summary>
		public string UncommonOptions {
			get { return ckFromUni(CkSshTunnelU_uncommonOptionsW(m_pObj)); }
			set { CkSshTunnelU_putUncommonOptionsW(m_pObj, value); }
		}

		public bool VerboseLogging {
			get { return CkSshTunnelU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkSshTunnelU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only string converted from a native pointer on each read.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkSshTunnelU_versionW(m_pObj)); }
		}



		/// <summary>
		/// A null key is sent as IntPtr.Zero; otherwise the SshKey wrapper's own handle is sent.
		/// Any nonzero native result gives true, and 0 gives false.
		/// </summary>
		public bool AuthenticatePk(string username, SshKey privateKey)
		{
			if (CkSshTunnelU_AuthenticatePkW(m_pObj, username, (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl()) != 0) {
				return true;
			}
			else {
				return false;
			}
		}



		/// <summary>
		/// If the native call returns IntPtr.Zero, the method returns null instead of throwing.
		/// Otherwise the handle is wrapped in a new Task.
		/// </summary>
		public Task AuthenticatePkAsync(string username, SshKey privateKey)
		{
			IntPtr tmpTask = CkSshTunnelU_AuthenticatePkAsyncW(m_pObj, username, (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// Both strings are marshalled as UTF-16. The int result maps to true only when it is
		/// nonzero.
		/// </summary>
		public bool AuthenticatePw(string login, string password)
		{
			if (CkSshTunnelU_AuthenticatePwW(m_pObj, login, password) != 0) {
				return true;
			}
			else {
				return false;
			}
		}



		/// <summary>
		/// Same null-on-Zero rule as the other Async wrappers.
		/// </summary>
		public Task AuthenticatePwAsync(string login, string password)
		{
			IntPtr tmpTask = CkSshTunnelU_AuthenticatePwAsyncW(m_pObj, login, password);
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// Combines a password with a key handle. Only the key is null-checked here; null strings
		/// are marshalled as null pointers.
		/// </summary>
		public bool AuthenticatePwPk(string username, string password, SshKey privateKey)
		{
			if (CkSshTunnelU_AuthenticatePwPkW(m_pObj, username, password, (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl()) != 0) {
				return true;
			}
			else {
				return false;
			}
		}



		/// <summary>
		/// Returns null when the native side creates no task, for example for a native result of
		/// IntPtr.Zero.
		/// </summary>
		public Task AuthenticatePwPkAsync(string username, string password, SshKey privateKey)
		{
			IntPtr tmpTask = CkSshTunnelU_AuthenticatePwPkAsyncW(m_pObj, username, password, (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// Each SecureString is replaced by its handle, or IntPtr.Zero when null, before the call.
		/// </summary>
		public bool AuthenticateSecPw(SecureString login, SecureString password)
		{
			if (CkSshTunnelU_AuthenticateSecPwW(m_pObj, (login == null) ? System.IntPtr.Zero : login.getImpl(), (password == null) ? System.IntPtr.Zero : password.getImpl()) != 0) {
				return true;
			}
			else {
				return false;
			}
		}



		/// <summary>
		/// Maps null arguments to IntPtr.Zero, then wraps any non-Zero task handle.
		/// </summary>
		public Task AuthenticateSecPwAsync(SecureString login, SecureString password)
		{
			IntPtr tmpTask = CkSshTunnelU_AuthenticateSecPwAsyncW(m_pObj, (login == null) ? System.IntPtr.Zero : login.getImpl(), (password == null) ? System.IntPtr.Zero : password.getImpl());
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// All three wrapper arguments are null-checked individually, so any combination of nulls
		/// reaches native code as Zero handles.
		/// </summary>
		public bool AuthenticateSecPwPk(SecureString username, SecureString password, SshKey privateKey)
		{
			if (CkSshTunnelU_AuthenticateSecPwPkW(m_pObj, (username == null) ? System.IntPtr.Zero : username.getImpl(), (password == null) ? System.IntPtr.Zero : password.getImpl(), (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl()) != 0) {
				return true;
			}
			else {
				return false;
			}
		}



		/// <summary>
		/// Same argument mapping as AuthenticateSecPwPk, but it returns a Task, or null when the
		/// native call yields IntPtr.Zero.
		/// </summary>
		public Task AuthenticateSecPwPkAsync(SecureString username, SecureString password, SshKey privateKey)
		{
			IntPtr tmpTask = CkSshTunnelU_AuthenticateSecPwPkAsyncW(m_pObj, (username == null) ? System.IntPtr.Zero : username.getImpl(), (password == null) ? System.IntPtr.Zero : password.getImpl(), (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// The port is forwarded unchanged. The ListenPort property is the read-only counterpart.
		/// </summary>
		public bool BeginAccepting(int listenPort)
		{
			if (CkSshTunnelU_BeginAcceptingW(m_pObj, listenPort) != 0) {
				return true;
			}
			else {
				return false;
			}
		}



		/// <summary>
		/// Same null-on-Zero task wrapping as the other Async methods.
		/// </summary>
		public Task BeginAcceptingAsync(int listenPort)
		{
			IntPtr tmpTask = CkSshTunnelU_BeginAcceptingAsyncW(m_pObj, listenPort);
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// The bool is converted to 1 or 0 explicitly before the call, and the int result maps back
		/// to bool as nonzero equals true.
		/// </summary>
		public bool CloseTunnel(bool waitForThreads)
		{
			if (CkSshTunnelU_CloseTunnelW(m_pObj, ((waitForThreads == true) ? 1 : 0)) != 0) {
				return true;
			}
			else {
				return false;
			}
		}


		/// <summary>
		/// Host string and port go straight to native code, and the result is read as nonzero
		/// equals success.
		/// </summary>
		public bool Connect(string hostname, int port)
		{
			if (CkSshTunnelU_ConnectW(m_pObj, hostname, port) != 0) {
				return true;
			}
			else {
				return false;
			}
		}



		/// <summary>
		/// Returns null rather than a Task when no native task handle comes back.
		/// </summary>
		public Task ConnectAsync(string hostname, int port)
		{
			IntPtr tmpTask = CkSshTunnelU_ConnectAsyncW(m_pObj, hostname, port);
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// Passes the Ssh wrapper's handle, or Zero for null, so the existing Ssh object's native
		/// session is what the call receives. Its handle is read once, at call time.
		/// </summary>
		public bool ConnectThroughSsh(Ssh ssh, string hostname, int port)
		{
			if (CkSshTunnelU_ConnectThroughSshW(m_pObj, (ssh == null) ? System.IntPtr.Zero : ssh.getImpl(), hostname, port) != 0) {
				return true;
			}
			else {
				return false;
			}
		}



		/// <summary>
		/// Same argument mapping as ConnectThroughSsh, with the null-on-Zero Task rule.
		/// </summary>
		public Task ConnectThroughSshAsync(Ssh ssh, string hostname, int port)
		{
			IntPtr tmpTask = CkSshTunnelU_ConnectThroughSshAsyncW(m_pObj, (ssh == null) ? System.IntPtr.Zero : ssh.getImpl(), hostname, port);
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// The native result is a string pointer rather than a status code. The returned string is
		/// whatever ckFromUni produces from that pointer.
		/// </summary>
		public string ContinueKeyboardAuth(string response)
		{
			IntPtr retval = CkSshTunnelU_continueKeyboardAuthW(m_pObj, response);
			return ckFromUni(retval);
		}



		/// <summary>
		/// The Async form returns a Task handle instead of the string, and null when the handle is
		/// Zero.
		/// </summary>
		public Task ContinueKeyboardAuthAsync(string response)
		{
			IntPtr tmpTask = CkSshTunnelU_ContinueKeyboardAuthAsyncW(m_pObj, response);
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// Uses the same bool-to-1-or-0 mapping as CloseTunnel for its waitForThreads flag.
		/// </summary>
		public bool DisconnectAllClients(bool waitForThreads)
		{
			if (CkSshTunnelU_DisconnectAllClientsW(m_pObj, ((waitForThreads == true) ? 1 : 0)) != 0) {
				return true;
			}
			else {
				return false;
			}
		}


		/// <summary>
		/// Fetches a fresh native string pointer on each call and converts it to a managed string.
		/// </summary>
		public string GetCurrentState()
		{
			IntPtr retval = CkSshTunnelU_getCurrentStateW(m_pObj);
			return ckFromUni(retval);
		}


		/// <summary>
		/// Queried on every call. Nonzero maps to true.
		/// </summary>
		public bool IsSshConnected()
		{
			if (CkSshTunnelU_IsSshConnectedW(m_pObj) != 0) {
				return true;
			}
			else {
				return false;
			}
		}


		/// <summary>
		/// A null task is sent as IntPtr.Zero. Otherwise the Task wrapper's handle is passed in.
		/// </summary>
		public bool LoadTaskCaller(Task task)
		{
			if (CkSshTunnelU_LoadTaskCallerW(m_pObj, (task == null) ? System.IntPtr.Zero : task.getImpl()) != 0) {
				return true;
			}
			else {
				return false;
			}
		}


		/// <summary>
		/// The path is marshalled as UTF-16. A nonzero result is reported as true.
		/// </summary>
		public bool SaveLastError(string path)
		{
			if (CkSshTunnelU_SaveLastErrorW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}


		/// <summary>
		/// Like ContinueKeyboardAuth, the result is a converted string pointer rather than a status
		/// flag.
		/// </summary>
		public string StartKeyboardAuth(string login)
		{
			IntPtr retval = CkSshTunnelU_startKeyboardAuthW(m_pObj, login);
			return ckFromUni(retval);
		}



		/// <summary>
		/// Returns a wrapped task handle, or null when the native call returns Zero.
		/// </summary>
		public Task StartKeyboardAuthAsync(string login)
		{
			IntPtr tmpTask = CkSshTunnelU_StartKeyboardAuthAsyncW(m_pObj, login);
			if (tmpTask == IntPtr.Zero) {
				return null;
			}

			return new Task(tmpTask);
		}


		/// <summary>
		/// The parameter is singular here (waitForThread), but it uses the same 1 or 0 conversion
		/// as the other wait flags.
		/// </summary>
		public bool StopAccepting(bool waitForThread)
		{
			if (CkSshTunnelU_StopAcceptingW(m_pObj, ((waitForThread == true) ? 1 : 0)) != 0) {
				return true;
			}
			else {
				return false;
			}
		}


		/// <summary>
		/// The code string is forwarded as given, and the int result maps to bool as nonzero equals
		/// true.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			if (CkSshTunnelU_UnlockComponentW(m_pObj, unlockCode) != 0) {
				return true;
			}
			else {
				return false;
			}
		}
		/// <summary>
		/// UnmanagedType.Bool makes abort a 4-byte value. Because it is an out parameter, the
		/// callback must assign it, and native code reads it after the call returns.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// The percentage arrives as a 4-byte int. The abort out value is marshalled the same way
		/// as in AbortCheck.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Both arguments come from native UTF-16 pointers and are copied into managed strings
		/// before the callback runs.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		/// <summary>
		/// The int task id uses default marshalling, so no attribute is needed.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
		/// <summary>
		/// The text arrives as a managed string built from a native UTF-16 pointer.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
	}	
}
