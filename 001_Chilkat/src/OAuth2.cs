/*
 * Wraps a native Chilkat OAuth2 object in a managed class. Each property and method forwards to an
 * export in ChilkatConst.DllPath and passes the handle held in m_pObj. Strings go in as UTF-16 and
 * come back as pointers, which the inherited ckFromUni helper turns into managed strings. Native
 * ints stand for booleans, and any nonzero value reads as true. Async methods wrap the returned
 * pointer in a Chilkat.Task, or return null when the pointer is zero. The handle is released once
 * through the guarded disposeUnmanaged override, which the finalizer also calls, and the set...Cb
 * methods hold on to the delegates they register.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    /// <summary>
    /// Every member passes m_pObj to native code. After disposeUnmanaged has run, the field holds
    /// IntPtr.Zero, and any later call passes that zero handle.
    /// </summary>
    public class OAuth2 : CkObject
    {
	/// <summary>
	/// Native handle for this wrapper. It is set by either constructor, read by every member, and
	/// zeroed just before DisposeW is called.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Each declaration maps one native export. String results are declared as IntPtr and converted
	/// by ckFromUni, because a string return type would make the interop marshaller free the native
	/// buffer with CoTaskMemFree after copying it.
	/// </summary>
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_Create2W(int bCallbackOwned);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_setupReturnedObjCb(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_DisposeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_accessTokenW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putAccessTokenW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_accessTokenResponseW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_appCallbackUrlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putAppCallbackUrlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_getAuthFlowStateW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_authorizationEndpointW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putAuthorizationEndpointW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_clientIdW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putClientIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_clientSecretW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putClientSecretW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_getCodeChallengeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putCodeChallengeW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_codeChallengeMethodW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putCodeChallengeMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_debugLogFilePathW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_failureInfoW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_getIncludeNonceW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putIncludeNonceW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_lastErrorHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_lastErrorTextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_lastErrorXmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_getLastMethodSuccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_getListenPortW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putListenPortW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_getListenPortRangeEndW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putListenPortRangeEndW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_localHostW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putLocalHostW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_getNonceLengthW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putNonceLengthW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_redirectAllowHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putRedirectAllowHtmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_redirectDenyHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putRedirectDenyHtmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_refreshTokenW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putRefreshTokenW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_resourceW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putResourceW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_responseModeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putResponseModeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_responseTypeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putResponseTypeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_scopeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putScopeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_tokenEndpointW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putTokenEndpointW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_tokenTypeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putTokenTypeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_getUseBasicAuthW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putUseBasicAuthW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_getVerboseLoggingW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_versionW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_CancelW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_getRedirectRequestParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string paramName);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_LoadTaskCallerW(IntPtr pObj, IntPtr task);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_MonitorW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_MonitorAsyncW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_RefreshAccessTokenW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_RefreshAccessTokenAsyncW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_SetRefreshHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_SetRefreshHeaderAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_SleepMsW(IntPtr pObj, int millisec);
	[DllImport(ChilkatConst.DllPath)]
	private static extern IntPtr CkOAuth2U_startAuthW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	private static extern int CkOAuth2U_UseConnectionW(IntPtr pObj, IntPtr sock);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_setFnAbortCheckW(IntPtr pObj, OAuth2.AbortCheck delegateFn);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_setFnPercentDoneW(IntPtr pObj, OAuth2.PercentDone delegateFn);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_setFnProgressInfoW(IntPtr pObj, OAuth2.ProgressInfo delegateFn);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_setFnTaskIdCompletedW(IntPtr pObj, OAuth2.TaskIdCompleted delegateFn);
	[DllImport(ChilkatConst.DllPath)]
	private static extern void CkOAuth2U_setFnTextDataW(IntPtr pObj, OAuth2.TextData delegateFn);

	/// <summary>
	/// Ownership flag. Both constructors set it to true, and disposeUnmanaged sets it back to false
	/// before releasing the handle. A second call, for example an explicit dispose followed by the
	/// finalizer, therefore finds it false and does nothing.
	/// </summary>
	private bool m_needDisposal = false;
	/// <summary>
	/// Each of these fields holds the delegate last passed to the matching set...Cb method. Setting
	/// a new one drops the reference to the previous delegate.
	/// </summary>
	private OAuth2.AbortCheck m_abortCheckCb;
	private OAuth2.PercentDone m_percentDoneCb;
	private OAuth2.ProgressInfo m_progressInfoCb;
	private OAuth2.TaskIdCompleted m_taskIdCompletedCb;
	private OAuth2.TextData m_textDataCb;
	/// <summary>
	/// Creates a fresh native object and marks it as owned, so disposing or finalizing this wrapper
	/// releases it.
	/// </summary>
	public OAuth2()
	{
	    m_pObj = CkOAuth2U_Create2W(1);
	    m_needDisposal = true;
	}



	/// <summary>
	/// Adopts an existing native handle p. Because m_needDisposal is set, disposeUnmanaged will
	/// later pass p to DisposeW, so nothing else should release p.
	/// </summary>
	public OAuth2(IntPtr p)
	{
	    m_pObj = p;
	    m_needDisposal = true;
	    // This call must follow the assignment to m_pObj, since it is handed the adopted handle.
	    CkOAuth2U_setupReturnedObjCb(m_pObj);
	}

	/// <summary>
	/// Releases the native object once. The flag is cleared and the field zeroed before DisposeW
	/// runs, so a repeated or overlapping call sees m_needDisposal as false and returns without
	/// calling DisposeW again.
	/// </summary>
	protected override void disposeUnmanaged()
	{
	    if (m_needDisposal) {
		m_needDisposal = false;
		// A local copy keeps the address for DisposeW while m_pObj is already zero. Later member
		// calls therefore pass IntPtr.Zero rather than the released address.
		IntPtr tmp_pObj = m_pObj;
		m_pObj = IntPtr.Zero;
		CkOAuth2U_DisposeW(tmp_pObj);
	    }
	}

	/// <summary>
	/// Runs on the finalizer thread if the object was never disposed, and takes the same guarded
	/// path as an explicit dispose.
	/// </summary>
	~OAuth2()
	{
	    disposeUnmanaged();
	}

	/// <summary>
	/// Returns the raw handle without handing over ownership. After disposal it returns
	/// IntPtr.Zero, while copies taken earlier still hold the address that was passed to DisposeW.
	/// </summary>
	public IntPtr getImpl()
	{
	    return m_pObj;
	}

	/// <summary>
	/// The delegate is marshalled to a native function pointer, and a reference to it is stored
	/// in a field so that it stays reachable while native code may invoke it. The other
	/// set...Cb methods do the same.
	/// </summary>
	public void setAbortCheckCb(OAuth2.AbortCheck callbackObj)
	{
	    m_abortCheckCb = callbackObj;
	    // The field is assigned first, so the delegate is already referenced by the time native
	    // code receives its function pointer. A null callbackObj is stored and forwarded as it is.
	    CkOAuth2U_setFnAbortCheckW(m_pObj, callbackObj);
	}

	public void setPercentDoneCb(OAuth2.PercentDone callbackObj)
	{
	    m_percentDoneCb = callbackObj;
	    CkOAuth2U_setFnPercentDoneW(m_pObj, callbackObj);
	}

	public void setProgressInfoCb(OAuth2.ProgressInfo callbackObj)
	{
	    m_progressInfoCb = callbackObj;
	    CkOAuth2U_setFnProgressInfoW(m_pObj, callbackObj);
	}

	public void setTaskIdCompletedCb(OAuth2.TaskIdCompleted callbackObj)
	{
	    m_taskIdCompletedCb = callbackObj;
	    CkOAuth2U_setFnTaskIdCompletedW(m_pObj, callbackObj);
	}

	public void setTextDataCb(OAuth2.TextData callbackObj)
	{
	    m_textDataCb = callbackObj;
	    CkOAuth2U_setFnTextDataW(m_pObj, callbackObj);
	}


	// ------------------------------------------
	// Property AccessToken
	// ------------------------------------------
	public String AccessToken {
	    get {
		// Each read makes a fresh native call and builds a new managed string. This wrapper caches
		// no property values.
		System.IntPtr ptr = CkOAuth2U_accessTokenW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		// The value is forwarded without checks here. A null value reaches native code as a null
		// pointer.
		CkOAuth2U_putAccessTokenW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property AccessTokenResponse
	// ------------------------------------------
	public String AccessTokenResponse {
	    // Read-only: there is no setter and no matching put export.
	    get {
		System.IntPtr ptr = CkOAuth2U_accessTokenResponseW(m_pObj);
		return ckFromUni(ptr);
	    }
	}


	// ------------------------------------------
	// Property AppCallbackUrl
	// ------------------------------------------
	public String AppCallbackUrl {
	    get {
		System.IntPtr ptr = CkOAuth2U_appCallbackUrlW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putAppCallbackUrlW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property AuthFlowState
	// ------------------------------------------
	public int AuthFlowState {
	    get {
		// The native int is returned unchanged. This wrapper assigns no names or ranges to its
		// values.
		return CkOAuth2U_getAuthFlowStateW(m_pObj);
	    }
	}


	// ------------------------------------------
	// Property AuthorizationEndpoint
	// ------------------------------------------
	public String AuthorizationEndpoint {
	    get {
		System.IntPtr ptr = CkOAuth2U_authorizationEndpointW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putAuthorizationEndpointW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property ClientId
	// ------------------------------------------
	public String ClientId {
	    get {
		System.IntPtr ptr = CkOAuth2U_clientIdW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putClientIdW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property ClientSecret
	// ------------------------------------------
	public String ClientSecret {
	    get {
		System.IntPtr ptr = CkOAuth2U_clientSecretW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putClientSecretW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property CodeChallenge
	// ------------------------------------------
	public bool CodeChallenge {
	    get {
		// Any nonzero result reads as true. For example, both 1 and -1 give true, and only 0 gives
		// false.
		return (CkOAuth2U_getCodeChallengeW(m_pObj) == 0 ? false : true);
	    }
	    set {
		// Writes exactly 1 for true and 0 for false.
		CkOAuth2U_putCodeChallengeW(m_pObj, value ? 1 : 0);
	    }
	}


	// ------------------------------------------
	// Property CodeChallengeMethod
	// ------------------------------------------
	public String CodeChallengeMethod {
	    get {
		System.IntPtr ptr = CkOAuth2U_codeChallengeMethodW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putCodeChallengeMethodW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property DebugLogFilePath
	// ------------------------------------------
	public String DebugLogFilePath {
	    get {
		System.IntPtr ptr = CkOAuth2U_debugLogFilePathW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putDebugLogFilePathW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property FailureInfo
	// ------------------------------------------
	public String FailureInfo {
	    // Read-only, like the LastError properties and Version below.
	    get {
		System.IntPtr ptr = CkOAuth2U_failureInfoW(m_pObj);
		return ckFromUni(ptr);
	    }
	}


	// ------------------------------------------
	// Property IncludeNonce
	// ------------------------------------------
	public bool IncludeNonce {
	    get {
		return (CkOAuth2U_getIncludeNonceW(m_pObj) == 0 ? false : true);
	    }
	    set {
		CkOAuth2U_putIncludeNonceW(m_pObj, value ? 1 : 0);
	    }
	}


	// ------------------------------------------
	// Property LastErrorHtml
	// ------------------------------------------
	public String LastErrorHtml {
	    // LastErrorHtml, LastErrorText and LastErrorXml each call their own export and have no
	    // setter.
	    get {
		System.IntPtr ptr = CkOAuth2U_lastErrorHtmlW(m_pObj);
		return ckFromUni(ptr);
	    }
	}


	// ------------------------------------------
	// Property LastErrorText
	// ------------------------------------------
	public String LastErrorText {
	    get {
		System.IntPtr ptr = CkOAuth2U_lastErrorTextW(m_pObj);
		return ckFromUni(ptr);
	    }
	}


	// ------------------------------------------
	// Property LastErrorXml
	// ------------------------------------------
	public String LastErrorXml {
	    get {
		System.IntPtr ptr = CkOAuth2U_lastErrorXmlW(m_pObj);
		return ckFromUni(ptr);
	    }
	}


	// ------------------------------------------
	// Property LastMethodSuccess
	// ------------------------------------------
	public bool LastMethodSuccess {
	    get {
		// Unlike the other status values, this flag can also be written from managed code through
		// the setter below.
		return (CkOAuth2U_getLastMethodSuccessW(m_pObj) == 0 ? false : true);
	    }
	    set {
		CkOAuth2U_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
	    }
	}


	// ------------------------------------------
	// Property ListenPort
	// ------------------------------------------
	public int ListenPort {
	    get {
		// The int passes through in both directions with no range check in this wrapper. For
		// example, 0 or 70000 would reach native code as it is.
		return CkOAuth2U_getListenPortW(m_pObj);
	    }
	    set {
		CkOAuth2U_putListenPortW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property ListenPortRangeEnd
	// ------------------------------------------
	public int ListenPortRangeEnd {
	    get {
		return CkOAuth2U_getListenPortRangeEndW(m_pObj);
	    }
	    set {
		// ListenPortRangeEnd is stored independently. Nothing here compares it with ListenPort.
		CkOAuth2U_putListenPortRangeEndW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property LocalHost
	// ------------------------------------------
	public String LocalHost {
	    get {
		System.IntPtr ptr = CkOAuth2U_localHostW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putLocalHostW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property NonceLength
	// ------------------------------------------
	public int NonceLength {
	    get {
		return CkOAuth2U_getNonceLengthW(m_pObj);
	    }
	    set {
		// Forwarded as it is. Zero or negative lengths are not rejected on the managed side.
		CkOAuth2U_putNonceLengthW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property RedirectAllowHtml
	// ------------------------------------------
	public String RedirectAllowHtml {
	    get {
		System.IntPtr ptr = CkOAuth2U_redirectAllowHtmlW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putRedirectAllowHtmlW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property RedirectDenyHtml
	// ------------------------------------------
	public String RedirectDenyHtml {
	    get {
		System.IntPtr ptr = CkOAuth2U_redirectDenyHtmlW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putRedirectDenyHtmlW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property RefreshToken
	// ------------------------------------------
	public String RefreshToken {
	    get {
		System.IntPtr ptr = CkOAuth2U_refreshTokenW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putRefreshTokenW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property Resource
	// ------------------------------------------
	public String Resource {
	    get {
		System.IntPtr ptr = CkOAuth2U_resourceW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putResourceW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property ResponseMode
	// ------------------------------------------
	public String ResponseMode {
	    get {
		System.IntPtr ptr = CkOAuth2U_responseModeW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putResponseModeW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property ResponseType
	// ------------------------------------------
	public String ResponseType {
	    get {
		System.IntPtr ptr = CkOAuth2U_responseTypeW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putResponseTypeW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property Scope
	// ------------------------------------------
	public String Scope {
	    get {
		System.IntPtr ptr = CkOAuth2U_scopeW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putScopeW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property TokenEndpoint
	// ------------------------------------------
	public String TokenEndpoint {
	    get {
		System.IntPtr ptr = CkOAuth2U_tokenEndpointW(m_pObj);
		// Like the other string properties, this converts the returned pointer through ckFromUni
		// on each read.
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putTokenEndpointW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property TokenType
	// ------------------------------------------
	public String TokenType {
	    get {
		System.IntPtr ptr = CkOAuth2U_tokenTypeW(m_pObj);
		return ckFromUni(ptr);
	    }
	    set {
		CkOAuth2U_putTokenTypeW(m_pObj, value);
	    }
	}


	// ------------------------------------------
	// Property UseBasicAuth
	// ------------------------------------------
	public bool UseBasicAuth {
	    get {
		// The same int-to-bool mapping as CodeChallenge: nonzero reads as true.
		return (CkOAuth2U_getUseBasicAuthW(m_pObj) == 0 ? false : true);
	    }
	    set {
		CkOAuth2U_putUseBasicAuthW(m_pObj, value ? 1 : 0);
	    }
	}


	// ------------------------------------------
	// Property VerboseLogging
	// ------------------------------------------
	public bool VerboseLogging {
	    get {
		return (CkOAuth2U_getVerboseLoggingW(m_pObj) == 0 ? false : true);
	    }
	    set {
		CkOAuth2U_putVerboseLoggingW(m_pObj, value ? 1 : 0);
	    }
	}


	// ------------------------------------------
	// Property Version
	// ------------------------------------------
	public String Version {
	    // Read-only. The string comes from native code on every access.
	    get {
		System.IntPtr ptr = CkOAuth2U_versionW(m_pObj);
		return ckFromUni(ptr);
	    }
	}



	// ----------------------
	// Method Cancel
	// ----------------------
	public bool Cancel()
	{
	    int retVal = CkOAuth2U_CancelW(m_pObj);
	    // Native 0 maps to false, and any other value maps to true.
	    return (retVal == 0) ? false : true;
	}


	// ----------------------
	// Method GetRedirectRequestParam
	// ----------------------
	public String GetRedirectRequestParam(String paramName)
	{
	    // paramName crosses as UTF-16, with null sent as a null pointer. The result goes through
	    // the same ckFromUni conversion as the string properties.
	    System.IntPtr ptr = CkOAuth2U_getRedirectRequestParamW(m_pObj,paramName);
	    return ckFromUni(ptr);
	}


	// ----------------------
	// Method LoadTaskCaller
	// ----------------------
	public bool LoadTaskCaller(Chilkat.Task task)
	{
	    // A null task is passed as IntPtr.Zero rather than throwing. Otherwise the task's raw
	    // handle is passed, and the managed Task keeps its own wrapper.
	    int retVal = CkOAuth2U_LoadTaskCallerW(m_pObj, (task == null) ? System.IntPtr.Zero : task.getImpl());
	    return (retVal == 0) ? false : true;
	}


	// ----------------------
	// Method Monitor
	// ----------------------
	public bool Monitor()
	{
	    // Synchronous counterpart of MonitorAsync. It returns the native status as a bool.
	    int retVal = CkOAuth2U_MonitorW(m_pObj);
	    return (retVal == 0) ? false : true;
	}


	// ----------------------
	// Method MonitorAsync
	// ----------------------
	public Chilkat.Task MonitorAsync()
	{
	    System.IntPtr retObj = CkOAuth2U_MonitorAsyncW(m_pObj);
	    // A zero pointer from native code yields null, so callers must check the result before
	    // using it.
	    if (retObj == System.IntPtr.Zero) { return null; }
	    // A new Task wrapper is created around the returned pointer on each call.
	    return new Chilkat.Task(retObj);
	}


	// ----------------------
	// Method RefreshAccessToken
	// ----------------------
	public bool RefreshAccessToken()
	{
	    // Synchronous counterpart of RefreshAccessTokenAsync. Nonzero maps to true.
	    int retVal = CkOAuth2U_RefreshAccessTokenW(m_pObj);
	    return (retVal == 0) ? false : true;
	}


	// ----------------------
	// Method RefreshAccessTokenAsync
	// ----------------------
	public Chilkat.Task RefreshAccessTokenAsync()
	{
	    System.IntPtr retObj = CkOAuth2U_RefreshAccessTokenAsyncW(m_pObj);
	    // Same null-or-Task pattern as MonitorAsync.
	    if (retObj == System.IntPtr.Zero) { return null; }
	    return new Chilkat.Task(retObj);
	}


	// ----------------------
	// Method SaveLastError
	// ----------------------
	public bool SaveLastError(String path)
	{
	    // path is passed as UTF-16. The bool is nonzero-is-true on the native int.
	    int retVal = CkOAuth2U_SaveLastErrorW(m_pObj,path);
	    return (retVal == 0) ? false : true;
	}


	// ----------------------
	// Method SetRefreshHeader
	// ----------------------
	public bool SetRefreshHeader(String name, String value)
	{
	    // name and value are both forwarded unchanged, and a null in either arrives as a null
	    // pointer.
	    int retVal = CkOAuth2U_SetRefreshHeaderW(m_pObj,name,value);
	    return (retVal == 0) ? false : true;
	}


	// ----------------------
	// Method SetRefreshHeaderAsync
	// ----------------------
	public Chilkat.Task SetRefreshHeaderAsync(String name, String value)
	{
	    // The arguments are marshalled for this call only. The returned pointer follows the same
	    // zero-means-null rule as the other async methods.
	    System.IntPtr retObj = CkOAuth2U_SetRefreshHeaderAsyncW(m_pObj,name,value);
	    if (retObj == System.IntPtr.Zero) { return null; }
	    return new Chilkat.Task(retObj);
	}


	// ----------------------
	// Method SleepMs
	// ----------------------
	public void SleepMs(int millisec)
	{
	    // millisec is passed without any range check, so negative values reach native code
	    // unchanged.
	    CkOAuth2U_SleepMsW(m_pObj,millisec);
	}


	// ----------------------
	// Method StartAuth
	// ----------------------
	public String StartAuth()
	{
	    // Returns the native string through ckFromUni, like the string properties.
	    System.IntPtr ptr = CkOAuth2U_startAuthW(m_pObj);
	    return ckFromUni(ptr);
	}


	// ----------------------
	// Method UseConnection
	// ----------------------
	public bool UseConnection(Chilkat.Socket sock)
	{
	    // A null socket is passed as IntPtr.Zero. Otherwise the socket's native handle is passed.
	    int retVal = CkOAuth2U_UseConnectionW(m_pObj, (sock == null) ? System.IntPtr.Zero : sock.getImpl());
	    return (retVal == 0) ? false : true;
	}



	// --------------------------------------------
	// System-Supplied Event Delegate Definitions
	// --------------------------------------------
	public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
	/// <summary>
	/// pctDone is marshalled as a 32-bit int, and abort comes back as a 4-byte Win32 BOOL that the
	/// delegate must assign before returning.
	/// </summary>
	public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
	/// <summary>
	/// Both strings arrive from native code as UTF-16 pointers and are copied into managed strings
	/// for the duration of the call.
	/// </summary>
	public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
	/// <summary>
	/// taskId is passed as a plain int, with no marshalling attribute needed.
	/// </summary>
	public delegate void TaskIdCompleted(int taskId);
	/// <summary>
	/// data arrives as a UTF-16 pointer and is copied into a managed string for the handler.
	/// </summary>
	public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
    }
}
