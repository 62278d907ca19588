namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	public class Spider : CkObject {
		private IntPtr m_pObj;

		/// <summary>
		/// Every entry point binds to the same native library by file name, and all use the wide
		/// (W) variants. Returned strings come back as IntPtr and are converted by ckFromUni, so no
		/// string return is marshalled automatically.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_Create2W(int bCallbackOwned);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_setupReturnedObjCb(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_DisposeW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getAbortCurrentW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putAbortCurrentW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getAvoidHttpsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putAvoidHttpsW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_cacheDirW(IntPtr pObj);
		/// <summary>
		/// This import has no CharSet. The string parameter carries an explicit LPWStr, so it is
		/// still passed as a UTF-16 pointer like the other string setters.
		/// </summary>
		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_putCacheDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getChopAtQueryW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putChopAtQueryW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getConnectTimeoutW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putConnectTimeoutW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_debugLogFilePathW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_domainW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getFetchFromCacheW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putFetchFromCacheW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getHeartbeatMsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putHeartbeatMsW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_lastErrorHtmlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_lastErrorTextW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_lastErrorXmlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getLastFromCacheW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_lastHtmlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_lastHtmlDescriptionW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_lastHtmlKeywordsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_lastHtmlTitleW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_lastModDateStrW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_lastUrlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getMaxResponseSizeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putMaxResponseSizeW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getMaxUrlLenW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putMaxUrlLenW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getNumAvoidPatternsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getNumFailedW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getNumOutboundLinksW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getNumSpideredW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getNumUnspideredW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getPreferIpv6W(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putPreferIpv6W(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_proxyDomainW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_putProxyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_proxyLoginW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_putProxyLoginW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_proxyPasswordW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_putProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getProxyPortW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putProxyPortW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getReadTimeoutW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putReadTimeoutW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getUpdateCacheW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putUpdateCacheW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_userAgentW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_putUserAgentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getVerboseLoggingW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_versionW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_getWindDownCountW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_putWindDownCountW(IntPtr pObj, int newVal);

		/// <summary>
		/// Pattern and URL arguments are marshalled as UTF-16 pointers. A null string reaches
		/// native code as a null pointer.
		/// </summary>
		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_AddAvoidOutboundLinkPatternW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);

		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_AddAvoidPatternW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);

		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_AddMustMatchPatternW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);

		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_AddUnspideredW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string url);

		[DllImport(ChilkatConst.DllPath)]
		static extern IntPtr CkSpiderU_canonicalizeUrlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string url);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_ClearFailedUrlsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_ClearOutboundLinksW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_ClearSpideredUrlsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_CrawlNextW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_CrawlNextAsyncW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_fetchRobotsTextW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_FetchRobotsTextAsyncW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_getAvoidPatternW(IntPtr pObj, int index);

		[DllImport(ChilkatConst.DllPath)]
		static extern IntPtr CkSpiderU_getBaseDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string domain);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_getFailedUrlW(IntPtr pObj, int index);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_getOutboundLinkW(IntPtr pObj, int index);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_getSpideredUrlW(IntPtr pObj, int index);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_getUnspideredUrlW(IntPtr pObj, int index);

		[DllImport(ChilkatConst.DllPath)]
		static extern IntPtr CkSpiderU_getUrlDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string url);

		[DllImport(ChilkatConst.DllPath)]
		static extern void CkSpiderU_InitializeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string domain);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_LoadTaskCallerW(IntPtr pObj, IntPtr task);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern int CkSpiderU_RecrawlLastW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern IntPtr CkSpiderU_RecrawlLastAsyncW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath)]
		static extern int CkSpiderU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_SkipUnspideredW(IntPtr pObj, int index);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_SleepMsW(IntPtr pObj, int numMilliseconds);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		static extern void CkSpiderU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		public Spider()
			{
			// Creates a new native spider and passes 1 as the bCallbackOwned flag. The wrapper
			// owns the handle, so m_needDisposal is set and the finalizer or an explicit dispose
			// will release it.
			m_pObj = CkSpiderU_Create2W(1);
			m_needDisposal = true;
			}

		/// <summary>
		/// Wraps a handle that native code already created, such as one produced through a
		/// completed Task. The wrapper takes ownership here as well, so this handle is also
		/// released on disposal.
		/// </summary>
		public Spider(IntPtr p)
			{
			m_pObj = p;
			m_needDisposal = true;
			// Registers the returned-object callback for an adopted handle before any property or
			// method is used on it.
			CkSpiderU_setupReturnedObjCb(m_pObj);
			}

		protected override void disposeUnmanaged()
			{
			// The flag makes release happen at most once. An explicit dispose followed by the
			// finalizer, or two dispose calls, reach the native release only the first time.
			if (m_needDisposal) {
				// The flag and the field are cleared before the native call. A disposal that
				// re-enters during CkSpiderU_DisposeW, or a later call, then sees a zero handle
				// rather than a freed one.
				m_needDisposal = false;
				IntPtr tmp_pObj = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSpiderU_DisposeW(tmp_pObj);
				}
			}

		~Spider()
			{
			// The finalizer is the fallback when the object was never disposed explicitly. It
			// shares the guarded path above, so it never releases a handle a second time.
			disposeUnmanaged();
			}

		/// <summary>
		/// Returns the raw native handle for passing to other native calls. It is IntPtr.Zero once
		/// the object has been disposed, so it must not be cached past disposal.
		/// </summary>
		public IntPtr getImpl() {
			return m_pObj;
			}

		public void setAbortCheckCb(AbortCheck callbackObj)
			{
			// The delegate is handed directly to native code, which invokes it during crawl
			// operations.
			m_abortCheckCb = callbackObj;
			CkSpiderU_setFnAbortCheckW(m_pObj,callbackObj);
			}

		public void setPercentDoneCb(PercentDone callbackObj)
			{
			m_percentDoneCb = callbackObj;
			CkSpiderU_setFnPercentDoneW(m_pObj,callbackObj);
			}

		public void setProgressInfoCb(ProgressInfo callbackObj)
			{
			m_progressInfoCb = callbackObj;
			CkSpiderU_setFnProgressInfoW(m_pObj,callbackObj);
			}

		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
			{
			m_taskIdCompletedCb = callbackObj;
			CkSpiderU_setFnTaskIdCompletedW(m_pObj,callbackObj);
			}

		public void setTextDataCb(TextData callbackObj)
			{
			m_textDataCb = callbackObj;
			CkSpiderU_setFnTextDataW(m_pObj,callbackObj);
			}

		/// <summary>
		/// Indicates whether or not the currently running spider task should abort. This property is automatically reset to False at the end of a CrawlNext, CrawlNextAsync, RecrawlLast, or RecrawlLastAsync.
		/// </summary>
		public bool AbortCurrent {
			// Native booleans are ints. Any nonzero value reads as true, and the setter always
			// writes exactly 1 or 0.
			get { return (CkSpiderU_getAbortCurrentW(m_pObj) != 0); }
			set { CkSpiderU_putAbortCurrentW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// If set to True, all URLs with an https:// scheme will be skipped. The IDN domain name TLD trap requires that Chilkat be built with SSL/TLS support. In cases where you want to operate on the insecure web only and don't care to avoid the IDN TLD trap, set this property to True to avoid the dependency on SSL/TLS library.
		/// </summary>
		public bool AvoidHttps {
			get { return (CkSpiderU_getAvoidHttpsW(m_pObj) != 0); }
			set { CkSpiderU_putAvoidHttpsW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// If specified, then all fetched web pages are cached in this directory. This allows subsequent web crawls to retrieve pages from a local file rather than going out over the internet.
		/// </summary>
		public string CacheDir {
			get { return ckFromUni(CkSpiderU_cacheDirW(m_pObj)); }
			set { CkSpiderU_putCacheDirW(m_pObj,value); }
			}

		/// <summary>
		/// Indicates whether to chop URLs at the query string "?" character.
		/// </summary>
		public bool ChopAtQuery {
			get { return (CkSpiderU_getChopAtQueryW(m_pObj) != 0); }
			set { CkSpiderU_putChopAtQueryW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// Maximum number of milliseconds to wait while establishing an HTTP connection. The default value is 10 seconds.
		/// </summary>
		public int ConnectTimeout {
			// This timeout is in milliseconds, while ReadTimeout is in seconds. The documented
			// 10-second default corresponds to a value of 10000 here, against a value of 10 for
			// ReadTimeout.
			get { return CkSpiderU_getConnectTimeoutW(m_pObj); }
			set { CkSpiderU_putConnectTimeoutW(m_pObj,value); }
			}

		/// <summary>
		/// If set to a non-empty string, the log for the most recent operation will be saved to the designated file.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkSpiderU_debugLogFilePathW(m_pObj)); }
			set { CkSpiderU_putDebugLogFilePathW(m_pObj,value); }
			}

		/// <summary>
		/// The domain to crawl. May contain a WWW prefix (i.e. "www.").
		/// </summary>
		public string Domain {
			get { return ckFromUni(CkSpiderU_domainW(m_pObj)); }
			}

		/// <summary>
		/// When this property is True, the spider first tries getting a URL from the CacheDir (if specified). If the URL is not already in the local cache, it is downloaded from the internet.
		/// </summary>
		public bool FetchFromCache {
			get { return (CkSpiderU_getFetchFromCacheW(m_pObj) != 0); }
			set { CkSpiderU_putFetchFromCacheW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// Deprecated. Use the ProgressInfo callback instead.
		/// </summary>
		public int HeartbeatMs {
			get { return CkSpiderU_getHeartbeatMsW(m_pObj); }
			set { CkSpiderU_putHeartbeatMsW(m_pObj,value); }
			}

		/// <summary>
		/// The last error HTML.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkSpiderU_lastErrorHtmlW(m_pObj)); }
			}

		/// <summary>
		/// The last error text.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkSpiderU_lastErrorTextW(m_pObj)); }
			}

		/// <summary>
		/// The last error XML.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkSpiderU_lastErrorXmlW(m_pObj)); }
			}

		/// <summary>
		/// Indicates whether the last URL used in CrawlNext was returned from the local cache.
		/// </summary>
		public bool LastFromCache {
			get { return (CkSpiderU_getLastFromCacheW(m_pObj) != 0); }
			}

		/// <summary>
		/// Contains the HTML source of the page obtained from the most recent call to CrawlNext or CrawlNextAsync.
		/// </summary>
		public string LastHtml {
			get { return ckFromUni(CkSpiderU_lastHtmlW(m_pObj)); }
			}

		/// <summary>
		/// Contains the HTML meta-description found in the most recently HTML page spidered with the CrawlNext method or asynchronous version.
		/// </summary>
		public string LastHtmlDescription {
			get { return ckFromUni(CkSpiderU_lastHtmlDescriptionW(m_pObj)); }
			}

		/// <summary>
		/// Contains the HTML meta-keywords found in the most recently HTML page spidered with the CrawlNext method or asynchronous version.
		/// </summary>
		public string LastHtmlKeywords {
			get { return ckFromUni(CkSpiderU_lastHtmlKeywordsW(m_pObj)); }
			}

		/// <summary>
		/// Contains the text between the HTML &lt;title&gt; and &lt;/title&gt; tags found in the most recent HTML page spidered with the CrawlNext method or asynchronous version.
		/// </summary>
		public string LastHtmlTitle {
			get { return ckFromUni(CkSpiderU_lastHtmlTitleW(m_pObj)); }
			}

		/// <summary>
		/// Indicates success/failure of the most recent asynchronous calling of CrawlNext, RecrawlLast, or FetchRobotText method.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (CkSpiderU_getLastMethodSuccessW(m_pObj) != 0); }
			// This property is writable, so callers can reset it before a call to tell a fresh
			// result from a stale one.
			set { CkSpiderU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// Contains the Last-Modified date from the last HTTP response header (from CrawlNext). Appears as an HTTP formatted date string, such as "Sun, 22 Mar 2009 00:43:06 GMT". 
		/// </summary>
		public string LastModDateStr {
			get { return ckFromUni(CkSpiderU_lastModDateStrW(m_pObj)); }
			}

		/// <summary>
		/// The URL of the most recently spidered web page, as crawled by the most recently called method of CrawlNext, CrawlNextAsync, RecrawlLast, or RecrawlLastAsync.
		/// </summary>
		public string LastUrl {
			get { return ckFromUni(CkSpiderU_lastUrlW(m_pObj)); }
			}

		/// <summary>
		/// The URL will be skipped if its web page exceeds this size. Default size is 1050000 bytes.
		/// </summary>
		public int MaxResponseSize {
			// A page larger than this many bytes is skipped. With the 1050000 default, a 1.2 MB
			// page is skipped, not truncated.
			get { return CkSpiderU_getMaxResponseSizeW(m_pObj); }
			set { CkSpiderU_putMaxResponseSizeW(m_pObj,value); }
			}

		/// <summary>
		/// Any URL exceeding this length will be avoided. The default value is 100.
		/// </summary>
		public int MaxUrlLen {
			// Length is compared against the whole URL. With the default of 100, a 101-character
			// URL is avoided.
			get { return CkSpiderU_getMaxUrlLenW(m_pObj); }
			set { CkSpiderU_putMaxUrlLenW(m_pObj,value); }
			}

		/// <summary>
		/// The number of avoid patterns.
		/// </summary>
		public int NumAvoidPatterns {
			get { return CkSpiderU_getNumAvoidPatternsW(m_pObj); }
			}

		/// <summary>
		/// The number of previously spidered URLs that had errors encountered while fetching.
		/// </summary>
		public int NumFailed {
			get { return CkSpiderU_getNumFailedW(m_pObj); }
			}

		/// <summary>
		/// The number of outbound links from the most recent call to CrawlNext(), CrawlNextAsync(), RecrawlLast(), or RecrawlLastAsync().
		/// </summary>
		public int NumOutboundLinks {
			get { return CkSpiderU_getNumOutboundLinksW(m_pObj); }
			}

		/// <summary>
		/// The number of URLs spidered so far.
		/// </summary>
		public int NumSpidered {
			get { return CkSpiderU_getNumSpideredW(m_pObj); }
			}

		/// <summary>
		/// The number of URLs left to be spidered.
		/// </summary>
		public int NumUnspidered {
			get { return CkSpiderU_getNumUnspideredW(m_pObj); }
			}

		/// <summary>
		/// When Chilkat resolves domain names to an IP address, it normally prefers IPv4. Setting this property equal to True reverses that behavior, and causes Chilkat to prefer IPv6. Default value is False.
		/// </summary>
		public bool PreferIpv6 {
			get { return (CkSpiderU_getPreferIpv6W(m_pObj) != 0); }
			set { CkSpiderU_putPreferIpv6W(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// If an HTTP proxy server is to be used, this property should be set to the proxy domain. If set to an empty string, then no proxy server is used (this is the default).
		/// </summary>
		public string ProxyDomain {
			get { return ckFromUni(CkSpiderU_proxyDomainW(m_pObj)); }
			set { CkSpiderU_putProxyDomainW(m_pObj,value); }
			}

		/// <summary>
		/// If an HTTP proxy server is to be used, and if the proxy server requires a login, then this property should be set to the proxy login.
		/// </summary>
		public string ProxyLogin {
			get { return ckFromUni(CkSpiderU_proxyLoginW(m_pObj)); }
			set { CkSpiderU_putProxyLoginW(m_pObj,value); }
			}

		/// <summary>
		/// If an HTTP proxy server is to be used, and if the proxy server requires a password, then this property should be set to the proxy password.
		/// </summary>
		public string ProxyPassword {
			get { return ckFromUni(CkSpiderU_proxyPasswordW(m_pObj)); }
			set { CkSpiderU_putProxyPasswordW(m_pObj,value); }
			}

		/// <summary>
		/// If an HTTP proxy server is to be used, this property should be set to the proxy port. The default value is 0, which indicates that no proxy server is used.
		/// </summary>
		public int ProxyPort {
			// Zero means no proxy. A proxy is configured through both this port and ProxyDomain.
			get { return CkSpiderU_getProxyPortW(m_pObj); }
			set { CkSpiderU_putProxyPortW(m_pObj,value); }
			}

		/// <summary>
		/// The maximum number of seconds to wait while reading from a socket. Normally, the read timeout is set to a small amount in order to check for HTTP timeout, and internally our read operations are aware that a timeout is typically not an error condition. We've added this property to allow the read timeout to be set. If you would like Chilkat to count a read timeout as an error, then set this property to a non-zero value. The default value of this property is 10. Behavior is subject to change.
		/// </summary>
		public int ReadTimeout {
			// This value is in seconds, unlike ConnectTimeout, so setting 30 here means thirty
			// seconds, not thirty milliseconds.
			get { return CkSpiderU_getReadTimeoutW(m_pObj); }
			set { CkSpiderU_putReadTimeoutW(m_pObj,value); }
			}

		/// <summary>
		/// If UpdateCache and FetchFromCache are both equal to True, then spidered pages will be stored in, and pulled from the local cache.
		/// </summary>
		public bool UpdateCache {
			get { return (CkSpiderU_getUpdateCacheW(m_pObj) != 0); }
			set { CkSpiderU_putUpdateCacheW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// The user agent identifier passed in the HTTP requests while spidering.
		/// </summary>
		public string UserAgent {
			get { return ckFromUni(CkSpiderU_userAgentW(m_pObj)); }
			set { CkSpiderU_putUserAgentW(m_pObj,value); }
			}

		/// <summary>
		/// If True, then the spider object captures verbose HTTP
		/// progress information while spidering a web site.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkSpiderU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkSpiderU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
			}

		/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public string Version {
			get { return ckFromUni(CkSpiderU_versionW(m_pObj)); }
			}

		/// <summary>
		/// If WindDown is greater than zero, then this value specifies number of URLs to spider before ending. Chilkat's spider component retrieves outbound links in each web page, and the list of unspidered URLs commonly grows during further spidering. This value can be set in order to specify when Chilkat should stop collecting outbound links.
		/// </summary>
		public int WindDownCount {
			// Only values greater than zero set a limit. Zero or a negative value leaves crawling
			// unbounded by this count. With a value of 50, spidering ends after 50 URLs even if
			// the unspidered list is still growing.
			get { return CkSpiderU_getWindDownCountW(m_pObj); }
			set { CkSpiderU_putWindDownCountW(m_pObj,value); }
			}

		/// <summary>
		/// This method adds an avoid pattern. An avoid pattern is matched against outbound links. The asterisk or question mark characters may be used to match zero or more of any characters, or a single character, respectively. Chilkat's spider component retrieves the outbound links (links to other domains) found in each web page. The avoidOutboundLinkPattern can be set in order to specify wildcard patterns of outbound links that should never be collected. This is useful for avoiding outbound links that are of no interest. When the spider component retrieves links from web pages, they will not be added to the unspidered associated with the links match an avoid pattern.
		/// </summary>
		public void AddAvoidOutboundLinkPattern(string pattern)
			{
			CkSpiderU_AddAvoidOutboundLinkPatternW(m_pObj,pattern);
			}

		/// <summary>
		/// This method adds an avoid pattern. An avoid pattern is matched against URLs when spidering so that Chilkat will avoid URLs matching the wildcarded patterns. The asterisk or question mark characters may be used to match zero or more of any characters, or a single character, respectively.
		/// </summary>
		public void AddAvoidPattern(string pattern)
			{
			CkSpiderU_AddAvoidPatternW(m_pObj,pattern);
			}

		/// <summary>
		/// This method is the opposite of AddAvoidPattern. A must-match pattern is matched against URLs when spidering to determine that URLs can added to the unspidered if not already spidered. The asterisk or question mark characters may be used to match zero or more of any characters, or a single character, respectively.
		/// </summary>
		public void AddMustMatchPattern(string pattern)
			{
			CkSpiderU_AddMustMatchPatternW(m_pObj,pattern);
			}

		/// <summary>
		/// Adds a URL to the unspidered list, resulting in its being spidered in the current or subsequent CrawlNext calls.
		/// </summary>
		public void AddUnspidered(string url)
			{
			CkSpiderU_AddUnspideredW(m_pObj,url);
			}

		/// <summary>
		/// Converts any path information in a URL to a canonical form. For example, removes ".." and this type of thing. Converts relative to absolute. Also removes anchors.
		/// </summary>
		public string CanonicalizeUrl(string url)
			{
			// The URL is converted by native code. The result is a new managed string, and the
			// argument is left unchanged.
			IntPtr ptr = CkSpiderU_canonicalizeUrlW(m_pObj,url);
			return ckFromUni(ptr);
			}

		/// <summary>
		/// Clears the failed URLs list.
		/// </summary>
		public void ClearFailedUrls()
			{
			CkSpiderU_ClearFailedUrlsW(m_pObj);
			}

		/// <summary>
		/// Clears the outbound links list.
		/// </summary>
		public void ClearOutboundLinks()
			{
			CkSpiderU_ClearOutboundLinksW(m_pObj);
			}

		/// <summary>
		/// Clears the list of previously spidered URLs.
		/// </summary>
		public void ClearSpideredUrls()
			{
			CkSpiderU_ClearSpideredUrlsW(m_pObj);
			}

		/// <summary>
		/// Causes the spider object to spider the next URL in its list of URLs to be spidered. If there are no more URLs to be spidered, then stops.
		/// </summary>
		public bool CrawlNext()
			{
			// Native success is a nonzero int. False covers both a failed fetch and an empty
			// unspidered list.
			int retval = CkSpiderU_CrawlNextW(m_pObj);
			return (retval != 0);
			}

		/// <summary>
		/// Asynchronous version of the CrawlNext method.
		/// </summary>
		public Task CrawlNextAsync()
			{
			IntPtr retval = CkSpiderU_CrawlNextAsyncW(m_pObj);
			// A zero handle from native code means no task was started. Null is returned instead
			// of a Task wrapping IntPtr.Zero, so callers must check for null before using the
			// result.
			if (retval == IntPtr.Zero) { return null; }
			return new Task(retval);
			}

		/// <summary>
		/// Synchronous method to fetch the robots.txt file contents.
		/// </summary>
		public string FetchRobotsText()
			{
			// The call blocks while fetching. The result is converted from the native string
			// pointer like every other string getter.
			IntPtr retval = CkSpiderU_fetchRobotsTextW(m_pObj);
			return ckFromUni(retval);
			}

		/// <summary>
		/// Begins an asynchronous operation to fetch the robots.txt file contents. If Initialize is called on a domain, a robots.txt file might possibly exist. If so, the FetchRobotsTextAsync method can be called to retrieve it.
		/// </summary>
		public Task FetchRobotsTextAsync()
			{
			IntPtr retval = CkSpiderU_FetchRobotsTextAsyncW(m_pObj);
			// Same rule as CrawlNextAsync: a zero handle becomes null, never an empty Task.
			if (retval == IntPtr.Zero) { return null; }
			return new Task(retval);
			}

		/// <summary>
		/// Gets an avoid pattern at a given index. A call to NumAvoidPatterns might be made first to determine the number of avoid patterns. The index is zero based.
		/// </summary>
		public string GetAvoidPattern(int index)
			{
			// The index is zero based and valid from 0 to NumAvoidPatterns - 1. For example, with
			// 3 patterns the indexes are 0, 1 and 2.
			IntPtr ptr = CkSpiderU_getAvoidPatternW(m_pObj,index);
			return ckFromUni(ptr);
			}

		/// <summary>
		/// Extracts the second-level domain, or the top-level domain.
		/// </summary>
		public string GetBaseDomain(string domain)
			{
			IntPtr ptr = CkSpiderU_getBaseDomainW(m_pObj,domain);
			return ckFromUni(ptr);
			}

		/// <summary>
		/// Provides access to the Spider's internal failed URLs list. The failed URLs have been previously spidered and produced an error either due to communications error, or because the data exceeded the designated limit. The NumFailed property can be read first to get the number of URLs.
		/// </summary>
		public string GetFailedUrl(int index)
			{
			// The index is zero based and valid from 0 to NumFailed - 1.
			IntPtr ptr = CkSpiderU_getFailedUrlW(m_pObj,index);
			return ckFromUni(ptr);
			}

		/// <summary>
		/// Provides access to the Spider's internal outbound links list. One may iterate over all outbound URLs, and if desired, add selected URLs to the current crawl.
		/// </summary>
		public string GetOutboundLink(int index)
			{
			// The index is zero based and valid from 0 to NumOutboundLinks - 1. The list reflects
			// only the most recent crawl call, so indexes taken before the next crawl do not carry
			// over.
			IntPtr ptr = CkSpiderU_getOutboundLinkW(m_pObj,index);
			return ckFromUni(ptr);
			}

		/// <summary>
		/// Provides access to the Spider's internal list of previously spidered URLs.
		/// </summary>
		public string GetSpideredUrl(int index)
			{
			// The index is zero based and valid from 0 to NumSpidered - 1.
			IntPtr ptr = CkSpiderU_getSpideredUrlW(m_pObj,index);
			return ckFromUni(ptr);
			}

		/// <summary>
		/// Provides access to the Spider's internal unspidered URL list. This is the list of URLs that remain to be spidered.
		/// </summary>
		public string GetUnspideredUrl(int index)
			{
			// The index is zero based and valid from 0 to NumUnspidered - 1. Crawling and
			// SkipUnspidered both change this list, so counts must be re-read after either.
			IntPtr ptr = CkSpiderU_getUnspideredUrlW(m_pObj,index);
			return ckFromUni(ptr);
			}

		/// <summary>
		/// Returns the domain name contained in a URL.
		/// </summary>
		public string GetUrlDomain(string url)
			{
			IntPtr ptr = CkSpiderU_getUrlDomainW(m_pObj,url);
			return ckFromUni(ptr);
			}

		/// <summary>
		/// Initializes the Spider object to begin a new spidering operation. The "domain" is required and may contain an optional "www" prefix.
		/// </summary>
		public void Initialize(string domain)
			{
			// Starts a new crawl on the given domain. Set the avoid and must-match patterns with
			// the Add methods, and add URLs with AddUnspidered, after this call.
			CkSpiderU_InitializeW(m_pObj,domain);
			}

		/// <summary>
		/// Use this method to load any completed Task object into the appropriate class instance. The appropriate class is determined by the Task.ResultType property.
		/// </summary>
		public bool LoadTaskCaller(Task task)
			{
			// A null task is passed as IntPtr.Zero rather than dereferenced, so the native side
			// decides the result, and the false return reports it.
			int retval = CkSpiderU_LoadTaskCallerW(m_pObj, task == null ? IntPtr.Zero : task.getImpl());
			return (retval != 0);
			}

		/// <summary>
		/// Causes the spider object to re-spider the most recently spidered URL. This method is useful in cases where the various settings need to be modified before re-crawling.
		/// </summary>
		public bool RecrawlLast()
			{
			int retval = CkSpiderU_RecrawlLastW(m_pObj);
			return (retval != 0);
			}

		/// <summary>
		/// Asynchronous version of the RecrawlLast method.
		/// </summary>
		public Task RecrawlLastAsync()
			{
			IntPtr retval = CkSpiderU_RecrawlLastAsyncW(m_pObj);
			// Same rule as CrawlNextAsync: a zero handle becomes null, never an empty Task.
			if (retval == IntPtr.Zero) { return null; }
			return new Task(retval);
			}

		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
		public bool SaveLastError(string path)
			{
			int retval = CkSpiderU_SaveLastErrorW(m_pObj,path);
			return (retval != 0);
			}

		/// <summary>
		/// Causes the spider to skip a URL, but moves it to the SpideredURL list as if it were spidered.
		/// </summary>
		public void SkipUnspidered(int index)
			{
			// The URL leaves the unspidered list and joins the spidered list, so later unspidered
			// indexes shift down by one. For example, skipping index 0 of 5 leaves indexes 0 to 3.
			CkSpiderU_SkipUnspideredW(m_pObj,index);
			}

		/// <summary>
		/// Causes the calling thread to sleep for a number of milliseconds.
		/// </summary>
		public void SleepMs(int numMilliseconds)
			{
			// Blocks the calling thread for the given number of milliseconds; 1500 means one and a
			// half seconds.
			CkSpiderU_SleepMsW(m_pObj,numMilliseconds);
			}

		// Callback delegate for AbortCheck
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]out bool abort);

		// Callback delegate for PercentDone
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)]out bool abort);

		// Callback delegate for ProgressInfo
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);

		// Callback delegate for TaskIdCompleted
		public delegate void TaskIdCompleted(int taskId);

		// Callback delegate for TextData
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);
		}
	}
