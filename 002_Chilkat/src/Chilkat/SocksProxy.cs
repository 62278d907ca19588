using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	public class SocksProxy : CkObject
	{
		/// <summary>
		/// True while this wrapper still owns m_pObj and must release it. It is reset only in
		/// disposeUnmanaged.
		/// </summary>
		private bool m_needDisposal;
		private IntPtr m_pObj;
		private AbortCheck m_abortCheckCb;
		private ProgressInfo m_progressInfoCb;

		public SocksProxy()
		{
			// Passes 1 for the native bCallbackOwned parameter.
			m_pObj = CkSocksProxyU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps an existing native handle and takes ownership of it. The handle is released when
		/// this object is disposed or finalized, so the caller must not dispose it separately.
		/// </summary>
		public SocksProxy(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// The flag is cleared and the pointer zeroed before the native dispose call, so a second
		/// call (an explicit dispose followed by the finalizer) does nothing instead of freeing the
		/// same native object twice. After this runs, getImpl returns IntPtr.Zero.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal)
			{
				m_needDisposal = false;
				IntPtr ptr = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSocksProxyU_DisposeW(ptr);
			}
		}

		/// <summary>
		/// This is a safety net for objects that are never disposed explicitly. It frees the native
		/// object on the finalizer thread.
		/// </summary>
		~SocksProxy()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw native handle without transferring ownership. It is only valid until
		/// this object is disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// Registers the callback delegates with the native object.
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkSocksProxyU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Like setAbortCheckCb, this keeps the delegate in a field while it is registered.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkSocksProxyU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Determines whether SOCKS5 clients may connect without authenticating.
		/// </summary>
		public bool AllowUnauthenticatedSocks5 {
			// The native getters return an int, and any nonzero value is read as true.
			get { return (CkSocksProxyU_getAllowUnauthenticatedSocks5W(m_pObj) != 0); }
			// The native setter receives exactly 1 for true and 0 for false.
			set { CkSocksProxyU_putAllowUnauthenticatedSocks5W(m_pObj,value?1:0); }
		}

		/// <summary>
		/// True if the SOCKS client proved knowledge of username and password.
		/// </summary>
		public bool AuthenticatedSocks5 {
			get { return (CkSocksProxyU_getAuthenticatedSocks5W(m_pObj) != 0); }
		}

		/// <summary>
		/// The IP address of the client app connected to the SOCKS server.
		/// </summary>
		public string ClientIp {
			// Like the other string getters, this converts the native UTF-16 result through
			// ckFromUni. The value describes the client connection currently being handled.
			get { return ckFromUni(CkSocksProxyU_clientIpW(m_pObj)); }
		}

		/// <summary>
		/// The port number client app connected to the SOCKS server.
		/// </summary>
		public int ClientPort {
			get { return CkSocksProxyU_getClientPortW(m_pObj); }
		}

		/// <summary>
		/// True when there is a SOCKS client waiting to connect to a remote endpoint.
		/// </summary>
		public bool ConnectionPending {
			get { return (CkSocksProxyU_getConnectionPendingW(m_pObj) != 0); }
		}

		/// <summary>
		/// If non-empty, specifies the path to a log file that will be
		/// automatically created to log Proxy activity. If DebugLogFilePath is empty
		/// then no Proxy logging will be written, and this log file won't be created.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkSocksProxyU_debugLogFilePathW(m_pObj)); }
			// Setting an empty string disables proxy logging, and no log file is created.
			set { CkSocksProxyU_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// Returns the Last Error Text in HTML format.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkSocksProxyU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Returns the Last Error Text formatted for display in a console application.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkSocksProxyU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Returns the Last Error Text formatted in XML/MXL format.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkSocksProxyU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// If specified, the listen socket will be bound to an IPv4 or IPv6 address of a local network interface. Unless you have multiple network interfaces and wish to bind to a particular one for establishing the listen socket, then this property should be left unspecified.
		/// </summary>
		public string ListenBindIpAddress {
			get { return ckFromUni(CkSocksProxyU_listenBindIpAddressW(m_pObj)); }
			// When left empty, the listen socket is not bound to a specific interface.
			set { CkSocksProxyU_putListenBindIpAddressW(m_pObj,value); }
		}

		/// <summary>
		/// The login sent by the client app connect to the SOCKS
		/// server (via SOCKS4a or SOCKS5)
		/// </summary>
		public string Login {
			// Holds the login the current client sent. With SOCKS4, the user id sent in the
			// request may appear here.
			get { return ckFromUni(CkSocksProxyU_loginW(m_pObj)); }
		}

		/// <summary>
		/// Outbound TCP connecions will bind to the local interface having this IP address.
		/// </summary>
		public string OutboundBindIpAddress {
			get { return ckFromUni(CkSocksProxyU_outboundBindIpAddressW(m_pObj)); }
			// This applies to the outbound TCP connections made on behalf of SOCKS clients, not to
			// the listen socket.
			set { CkSocksProxyU_putOutboundBindIpAddressW(m_pObj,value); }
		}

		/// <summary>
		/// Outbound TCP connecions will bind to this local port. Set to 0 to allow the local port
		/// to be auto-selected by the OS.
		/// </summary>
		public int OutboundBindPort {
			// A value of 0 leaves the choice of local port to the OS, so a fixed nonzero port can
			// collide when several outbound connections bind at once.
			get { return CkSocksProxyU_getOutboundBindPortW(m_pObj); }
			set { CkSocksProxyU_putOutboundBindPortW(m_pObj,value); }
		}

		/// <summary>
		/// The password sent by the client app to the Proxy server (in
		/// SOCKS5).
		/// </summary>
		public string Password {
			// Holds the password the current client sent. It is only populated for SOCKS5.
			get { return ckFromUni(CkSocksProxyU_passwordW(m_pObj)); }
		}

		/// <summary>
		/// The IP address of the SOCKS server that was connected to (this
		/// object's IP address as seen by the client app)
		/// </summary>
		public string ServerIp {
			get { return ckFromUni(CkSocksProxyU_serverIpW(m_pObj)); }
		}

		/// <summary>
		/// The port number the SOCKS client app connected to on the SOCKS server.
		/// </summary>
		public int ServerPort {
			get { return CkSocksProxyU_getServerPortW(m_pObj); }
		}

		/// <summary>
		/// The SOCKS version requested by the client (either 5 or 4).
		/// </summary>
		public int SocksVersion {
			// Holds 4 or 5, depending on the request of the current client.
			get { return CkSocksProxyU_getSocksVersionW(m_pObj); }
		}

		/// <summary>
		/// Enables or disables verbose logging. For debugging purposes only.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkSocksProxyU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkSocksProxyU_putVerboseLoggingW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// Version of the component DLL.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkSocksProxyU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Accepts an incoming connection from a SOCKS client and allows it to
		/// proceed through to the next step before the connection is established.
		/// </summary>
		public bool AllowConnection()
		{
			// A native result of 0 means failure, and any nonzero value means success. The other
			// bool-returning methods below follow the same mapping, and LastErrorText holds the
			// failure details.
			if (CkSocksProxyU_AllowConnectionW(m_pObj) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Returns an XML document describing the tunnels that were established.
		/// </summary>
		public string GetTunnelsXml()
		{
			// The XML covers established tunnels and is returned as a managed string.
			IntPtr ptr1 = CkSocksProxyU_getTunnelsXmlW(m_pObj);
			return ckFromUni(ptr1);
		}

		/// <summary>
		/// Starts the SOCKS proxy by listening for inbound SOCKS connection requests.
		/// </summary>
		public bool Initialize(int port)
		{
			// This must succeed before WaitForConnection can return clients. port is the local
			// listen port, and ListenBindIpAddress, if set, should be assigned before this call.
			if (CkSocksProxyU_InitializeW(m_pObj,port) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Proceeds beyond the SOCKS5 method selection to complete SOCKS5
		/// authentication.
		/// </summary>
		public bool ProceedSocks5()
		{
			// This is only meaningful for a SOCKS5 client, that is, when SocksVersion is 5. It
			// typically runs before Login, Password and AuthenticatedSocks5 are examined.
			if (CkSocksProxyU_ProceedSocks5W(m_pObj) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Responds to the connecting SOCKS client with a "connection refused" response and
		/// closes the connection.
		/// </summary>
		public bool RejectConnection()
		{
			// Refuses the client currently pending, instead of AllowConnection.
			if (CkSocksProxyU_RejectConnectionW(m_pObj) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Writes LastErrorText to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			// path is marshalled as UTF-16. A false return means the file was not written.
			if (CkSocksProxyU_SaveLastErrorW(m_pObj,path) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// This method should be called to stop all active tunnels and close all connections that were established via a SOCKS request.
		/// </summary>
		public bool StopAllTunnels(int maxWaitMs)
		{
			// maxWaitMs bounds how long the call waits for the tunnels to close.
			if (CkSocksProxyU_StopAllTunnelsW(m_pObj,maxWaitMs) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Unlocks the component.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			// This is typically called before Initialize.
			if (CkSocksProxyU_UnlockComponentW(m_pObj,unlockCode) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Waits for a connection from a client. maxWaitMs specifies the number of milliseconds to wait before aborting the method
		/// (if no connection arrives).
		/// </summary>
		public bool WaitForConnection(int maxWaitMs)
		{
			// On success, the client details such as ClientIp, SocksVersion and ConnectionPending
			// refer to the newly accepted client. The caller then decides between AllowConnection
			// and RejectConnection.
			if (CkSocksProxyU_WaitForConnectionW(m_pObj,maxWaitMs) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Callback asked whether the current operation should be aborted.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		// ---------- Start Class Specific Callbacks -------------

		/// <summary>
		/// Callback receiving name/value progress information.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		// ---------- End Class Specific Callbacks -------------

		// The C DLL exports the following functions:
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_Create2W(int bCallbackOwned);

		/// <summary>
		/// The native object is released here. It must be called only once per handle, which
		/// disposeUnmanaged enforces.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkSocksProxyU_DisposeW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_getAllowUnauthenticatedSocks5W(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkSocksProxyU_putAllowUnauthenticatedSocks5W(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_getAuthenticatedSocks5W(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_clientIpW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_getClientPortW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_getConnectionPendingW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkSocksProxyU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_lastErrorTextW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_lastErrorXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_listenBindIpAddressW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkSocksProxyU_putListenBindIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_loginW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_outboundBindIpAddressW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkSocksProxyU_putOutboundBindIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_getOutboundBindPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkSocksProxyU_putOutboundBindPortW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_passwordW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_serverIpW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_getServerPortW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_getSocksVersionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkSocksProxyU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_versionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_AllowConnectionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSocksProxyU_getTunnelsXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_InitializeW(IntPtr pObj, int port);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_ProceedSocks5W(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_RejectConnectionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_StopAllTunnelsW(IntPtr pObj, int maxWaitMs);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkSocksProxyU_WaitForConnectionW(IntPtr pObj, int maxWaitMs);

		// End of C functions exported from the DLL.

		// ---------- Start Class Specific Callback Registration Functions -------------

		// This registers the delegate to the C callback function.
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkSocksProxyU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

		/// <summary>
		/// The native side stores the function pointer produced from the delegate; it does not keep
		/// the managed delegate alive.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkSocksProxyU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

		// ---------- End Class Specific Callback Registration Functions -------------
	}
}
