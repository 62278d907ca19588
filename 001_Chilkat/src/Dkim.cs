namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
public class Dkim : CkObject
	{
	/// <summary>
	/// Native object handle; it is zero after disposal.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Every import binds to the same native library name and marshals strings as UTF-16, matching
	/// the W-suffixed entry points.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_Create2W(int bCallbackOwned);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_setupReturnedObjCb(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_DisposeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_getAbortCurrentW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putAbortCurrentW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_debugLogFilePathW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_dkimAlgW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDkimAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_getDkimBodyLengthCountW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDkimBodyLengthCountW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_dkimCanonW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDkimCanonW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_dkimDomainW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDkimDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_dkimHeadersW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDkimHeadersW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_dkimSelectorW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDkimSelectorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_domainKeyAlgW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDomainKeyAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_domainKeyCanonW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDomainKeyCanonW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_domainKeyDomainW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDomainKeyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_domainKeyHeadersW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDomainKeyHeadersW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_domainKeySelectorW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putDomainKeySelectorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_getHeartbeatMsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putHeartbeatMsW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_lastErrorHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_lastErrorTextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_lastErrorXmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_getVerboseLoggingW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_verifyInfoW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_versionW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_AddDkimSignatureW(IntPtr pObj, IntPtr mimeIn, IntPtr pRetVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_AddDomainKeySignatureW(IntPtr pObj, IntPtr mimeIn, IntPtr pRetVal);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_DkimSignW(IntPtr pObj, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_DkimVerifyW(IntPtr pObj, int sigIndex, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_DomainKeySignW(IntPtr pObj, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_DomainKeyVerifyW(IntPtr pObj, int sigIndex, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_LoadDkimPkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string privateKey, [MarshalAs(UnmanagedType.LPWStr)] string optionalPassword);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_LoadDkimPkBytesW(IntPtr pObj, IntPtr privateKeyDer, [MarshalAs(UnmanagedType.LPWStr)] string optionalPassword);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_LoadDkimPkFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string privateKeyFilePath, [MarshalAs(UnmanagedType.LPWStr)] string optionalPassword);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_LoadDomainKeyPkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string privateKey, [MarshalAs(UnmanagedType.LPWStr)] string optionalPassword);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_LoadDomainKeyPkBytesW(IntPtr pObj, IntPtr privateKeyDer, [MarshalAs(UnmanagedType.LPWStr)] string optionalPassword);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_LoadDomainKeyPkFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string privateKeyFilePath, [MarshalAs(UnmanagedType.LPWStr)] string optionalPassword);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_LoadPublicKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string selector, [MarshalAs(UnmanagedType.LPWStr)] string domain, [MarshalAs(UnmanagedType.LPWStr)] string publicKey);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_LoadPublicKeyFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string selector, [MarshalAs(UnmanagedType.LPWStr)] string domain, [MarshalAs(UnmanagedType.LPWStr)] string publicKeyFilepath);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_NumDkimSignaturesW(IntPtr pObj, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_NumDkimSigsW(IntPtr pObj, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_NumDomainKeySignaturesW(IntPtr pObj, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_NumDomainKeySigsW(IntPtr pObj, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_PrefetchPublicKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string selector, [MarshalAs(UnmanagedType.LPWStr)] string domain);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_PrefetchPublicKeyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string selector, [MarshalAs(UnmanagedType.LPWStr)] string domain);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_SetDkimPrivateKeyW(IntPtr pObj, IntPtr privateKey);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_SetDomainKeyPrivateKeyW(IntPtr pObj, IntPtr privateKey);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_VerifyDkimSignatureW(IntPtr pObj, int sigIndex, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_VerifyDkimSignatureAsyncW(IntPtr pObj, int sigIndex, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern int CkDkimU_VerifyDomainKeySignatureW(IntPtr pObj, int sigIndex, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDkimU_VerifyDomainKeySignatureAsyncW(IntPtr pObj, int sigIndex, IntPtr mimeData);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
	[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
	private static extern void CkDkimU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

	/// <summary>
	/// True only while this wrapper still owns a native object that it has not yet released.
	/// </summary>
	private bool m_needDisposal = false;
	private AbortCheck m_abortCheckCb;
	private PercentDone m_percentDoneCb;
	private ProgressInfo m_progressInfoCb;
	private TaskIdCompleted m_taskIdCompletedCb;
	private TextData m_textDataCb;
    public Dkim()
	    {
	    // The argument 1 is passed as the bCallbackOwned flag, and the disposal flag is set only
	    // after the native object has been requested.
	    m_pObj = CkDkimU_Create2W(1);
	    m_needDisposal = true;
	    }

	/// <summary>
	/// This wrapper takes ownership of a handle produced on the native side, such as one returned
	/// from another object; because the disposal flag is set, disposing this wrapper releases that
	/// handle.
	/// </summary>
	public Dkim(IntPtr p)
	    {
	    m_pObj = p;
	    m_needDisposal = true;
		// Returned objects need their callback wiring set up here, since they did not come through
		// Create2W, which receives the callback-owned flag directly.
		CkDkimU_setupReturnedObjCb(m_pObj);
	    }

	protected override void disposeUnmanaged()
	    {
	    // The flag is cleared and the handle zeroed before the native dispose call, so a second
	    // call (for example the finalizer running after an explicit dispose) finds the flag false
	    // and never frees the same native object twice.
	    if (m_needDisposal)
			{
			m_needDisposal = false;
		    // The handle is copied to a local first so that m_pObj is already zero when the native
		    // release runs, and no later access on this wrapper can reach the released object
		    // through the field.
		    IntPtr tmp = m_pObj;
			m_pObj = IntPtr.Zero;
		    CkDkimU_DisposeW(tmp);
			}
	    }

    /// <summary>
    /// The finalizer routes through the same guarded path as explicit disposal, so whichever of the
    /// two runs first does the release and the other does nothing.
    /// </summary>
    ~Dkim()
	    {
	    disposeUnmanaged();
	    }

	/// <summary>
	/// Do not use. Intended for internal use only.
	/// </summary>
	public IntPtr getImpl()
		{
		// Exposes the raw native handle; after disposal this returns IntPtr.Zero.
		return m_pObj;
		}

	/// <summary>
    /// Deprecated. Instead use the OnAbortCheck event of the EventCallbackObject.
    /// An application may install a callback for periodically checking to see if an operation should be aborted. This
    /// is not generally needed. An operation may be explicitly aborted via the c.AbortCurrent
    /// property. If an application is performing multiple operations simultaneously, it should leave this callback
    /// function uninstalled and instead use the Task object returned by Dkim 
    /// methods such as VerifyDomainKeySignatureAsync.  These asynchronous methods return a Task object
    /// for periodically checking the task's completion status, or (if needed) the task can be cancelled.
    /// 
    /// </summary>
    /// <param name="callbackObj">Typically, a reference to an instance of a class that has implemented the AbortCheck
    /// method. Alternatively, it can be a reference to any object that implements the C.NET interface (that is, implements the
    /// "C.NET Methods" listed further down this page.)</param>
    public void setAbortCheckCb(AbortCheck callbackObj)
	    {
        // The delegate is handed straight to native code as a function pointer, and the native
        // side calls it during later operations on this object.
        m_abortCheckCb = callbackObj;
        CkDkimU_setFnAbortCheckW(m_pObj,callbackObj);
	    }

	/// <summary>
    /// Deprecated. Instead use the OnPercentDone event of the EventCallbackObject.
    /// Install a callback to track percent-done progress of operations that consist of 2 or more distinct sub-operations.
    /// </summary>
    /// <param name="callbackObj">Typically, a reference to an instance of a class that has implemented the PercentDone
    /// method. Alternatively, it can be a reference to any object that implements the C.NET interface (that is, implements the
    /// "C.NET Methods" listed further down this page.)</param>
    public void setPercentDoneCb(PercentDone callbackObj)
	    {
        // Passes the PercentDone delegate to native code, which calls it with a value from 0 to
        // 100.
        m_percentDoneCb = callbackObj;
        CkDkimU_setFnPercentDoneW(m_pObj,callbackObj);
	    }

	/// <summary>
    /// Deprecated. Instead use the OnProgressInfo event of the EventCallbackObject.
    /// Install a callback function to receive progress information.
    /// </summary>
    /// <param name="callbackObj">Typically, a reference to an instance of a class that has implemented the ProgressInfo
    /// method. Alternatively, it can be a reference to any object that implements the C.NET interface (that is, implements the
    /// "C.NET Methods" listed further down this page.)</param>
    public void setProgressInfoCb(ProgressInfo callbackObj)
	    {
        // Passes the ProgressInfo delegate to native code; both the name and value strings arrive
        // as LPWStr.
        m_progressInfoCb = callbackObj;
        CkDkimU_setFnProgressInfoW(m_pObj,callbackObj);
	    }

	/// <summary>
    /// Deprecated. Instead use the OnTaskIdCompleted event of the EventCallbackObject.
    /// This callback is called to pass progress information indicating that an asynchronous method, invoked from another thread,
    /// has completed.
    /// </summary>
    /// <param name="callbackObj">Typically, a reference to an instance of a class that has implemented the TaskIdCompleted
    /// method. Alternatively, it can be a reference to any object that implements the C.NET interface (that is, implements the
    /// "C.NET Methods" listed further down this page.)</param>
    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
	    {
        // Passes the TaskIdCompleted delegate to native code, which calls it when an asynchronous
        // task ends.
        m_taskIdCompletedCb = callbackObj;
        CkDkimU_setFnTaskIdCompletedW(m_pObj,callbackObj);
	    }

	/// <summary>
    /// Deprecated. Instead use the OnTextData event of the EventCallbackObject.
    /// An application may install a callback or event sink for receiving text data. For example, it can be used for monitoring
    /// the flow of incoming and outgoing text data for MIME content, LDAP, RADIUS, FTP, HTTP, POP3,
    /// IMAP, STARTTLS, SMTP, or XMLRPC.
    /// </summary>
    /// <param name="callbackObj">Typically, a reference to an instance of a class that has implemented the TextData
    /// method. Alternatively, it can be a reference to any object that implements the C.NET interface (that is, implements the
    /// "C.NET Methods" listed further down this page.)</param>
    public void setTextDataCb(TextData callbackObj)
	    {
        // Passes the TextData delegate to native code; the data argument arrives as an LPWStr.
        m_textDataCb = callbackObj;
        CkDkimU_setFnTextDataW(m_pObj,callbackObj);
	    }

	/// <summary>
	/// Causes the currently running method to abort.
	/// Synchronous methods, such as VerifyDomainKeySignature are often called within a thread..
	/// If another thread sets AbortCurrent = true, then the synchronous method invoked in
	/// the other thread will abort and return an appropriate failure indicator.
	/// This is useful when the synchronous method is called from a thread, and neither timeouts nor heartbeats are
	/// used. (An application can specify timeouts and heartbeats by setting SendTimeout,
	/// ReadTimeout, IdleTimeout, ConnectTimeout,
	/// HeartbeatMs, or RelayTimeout properties.) When AbortCurrent is used,
	/// the return value will be an indication of failure and not necessarily an indication of timeout. It can be used to abort a synchronous method
	/// regardless if there are timeouts in effect.
	/// This property is automatically reset to false before each synchronous method call and also immediately after aborting.
	/// </summary>
	public bool AbortCurrent {
		// Native booleans travel as int; any non-zero value reads as true.
		get { return CkDkimU_getAbortCurrentW(m_pObj) != 0; }
		// true is sent as 1 and false as 0, since the native setter takes an int.
		set { CkDkimU_putAbortCurrentW(m_pObj,value?1:0); }
	}


	/// <summary>
	/// The full absolute path to a log file where the Chilkat DLL should log debugging information.  This can be useful when a software developer
	/// licenses the Chilkat DLL, and a problem happens on a customer's machine.  The Chilkat DLL can be instructed to log information
	/// to a file that can then be returned to the Chilkat for analysis.
	/// (Note: Turning on logging may adversely affect the performance of the Chilkat library on some platforms.  On unix operating systems,
	/// for example, it can decrease throughput by half due to the extra system calls.  Consider using it only when needed, and then turning it off.)
	/// </summary>
	public string DebugLogFilePath {
		// ckFromUni converts the native wide-string pointer returned by the getter into a managed
		// string; every string getter in this class follows this pattern.
		get { return ckFromUni(CkDkimU_debugLogFilePathW(m_pObj)); }
		// The managed string is marshalled as LPWStr for the length of the call only.
		set { CkDkimU_putDebugLogFilePathW(m_pObj,value); }
	}


	/// <summary>
	/// The DKIM signature algorithm. Any of the following are allowed:
	/// rsa-sha1, rsa-sha256, ed25519-sha256.
	/// The default value of this property is rsa-sha1.
	/// <b>Note: ed25519-sha256 has been temporarily disabled and an error is returned if specified.
	/// It will eventually be enabled pending the resolution of RFC 8463 is accepted (formerly this has been an experimental spec).</b>
	/// </summary>
	public string DkimAlg {
		get { return ckFromUni(CkDkimU_dkimAlgW(m_pObj)); }
		set { CkDkimU_putDkimAlgW(m_pObj,value); }
	}


	/// <summary>
	/// The DKIM body length count (in bytes). The default value is 0 which indicates that an l= parameter will not be added. 
	/// If positive, an l=&lt;DkimBodyLengthCount&gt;; parameter is added to a DKIM-Signature header. 
	/// If the value is negative, then the l= parameter will be calculated and the actual body length included in the signature. However,
	/// if the value is negative, its absolute value is added to the calculated body length. For example, if this property is set to -128,
	/// the body length is calculated and 128 is added to this value. (An email client receiving the email can be limited in downloading 
	/// only the number of bytes specified by the l= parameter. This is sometimes done to limit spam -- or massive emails sent to one user)
	/// </summary>
	public int DkimBodyLengthCount {
		// The value is passed through as a signed int, so negative values reach native code
		// unchanged; for example, -128 asks for the calculated body length plus 128, while 0
		// leaves out l=.
		get { return CkDkimU_getDkimBodyLengthCountW(m_pObj); }
		set { CkDkimU_putDkimBodyLengthCountW(m_pObj,value); }
	}


	/// <summary>
	/// The DKIM canonicalization algorithm.  Any of the following are allowed:
	///    simple
	///    relaxed/simple
	///    simple/relaxed
	///    relaxed
	///
	/// Note: The first value indicates the canonicalization of the header fields, the second value indicates
	/// the canonicalization of the body.
	/// The default value of this property is relaxed/simple.
	/// </summary>
	public string DkimCanon {
		get { return ckFromUni(CkDkimU_dkimCanonW(m_pObj)); }
		set { CkDkimU_putDkimCanonW(m_pObj,value); }
	}


	/// <summary>
	/// The DKIM domain name.  It can be the FQDN (Fully Qualified Domain Name) used to verify the signature, or it can
	/// be any higher-level domain name in the name hierarchy.
	/// </summary>
	public string DkimDomain {
		get { return ckFromUni(CkDkimU_dkimDomainW(m_pObj)); }
		set { CkDkimU_putDkimDomainW(m_pObj,value); }
	}


	/// <summary>
	/// A colon delimited list of header fields to sign.  If not set, then the following defaults are used:
	/// From:Sender:Reply-To:Subject:Date:Message-ID:To:Cc:MIME-Version:Content-Type:Content-Transfer-Encoding:Content-ID:Content-Description:Resent-Date:Resent-From:Resent-Sender:Resent-To:Resent-Cc:Resent-Message-ID:In-Reply-To:References:List-Id:List-Help:List-Unsubscribe:List-Subscribe:List-Post:List-Owner:List-Archive
	/// </summary>
	public string DkimHeaders {
		get { return ckFromUni(CkDkimU_dkimHeadersW(m_pObj)); }
		set { CkDkimU_putDkimHeadersW(m_pObj,value); }
	}


	/// <summary>
	/// The selector use for the DKIM signature.
	/// For example, with the domain name c.com, to verify the signature a DNS query is made of the form _domainkey.c.com to obtain
	/// a public key.  In this case "_domainkey" is the selector.
	/// </summary>
	public string DkimSelector {
		get { return ckFromUni(CkDkimU_dkimSelectorW(m_pObj)); }
		set { CkDkimU_putDkimSelectorW(m_pObj,value); }
	}


	/// <summary>
	/// The DomainKey signature algorithm. Any of the following are allowed:
	/// rsa-sha1, rsa-sha256.
	/// The default value of this property is rsa-sha1.
	/// </summary>
	public string DomainKeyAlg {
		get { return ckFromUni(CkDkimU_domainKeyAlgW(m_pObj)); }
		set { CkDkimU_putDomainKeyAlgW(m_pObj,value); }
	}


	/// <summary>
	/// The DomainKey canonicalization algorithm.  Either nofws or simple.
	/// </summary>
	public string DomainKeyCanon {
		get { return ckFromUni(CkDkimU_domainKeyCanonW(m_pObj)); }
		set { CkDkimU_putDomainKeyCanonW(m_pObj,value); }
	}


	/// <summary>
	/// The DomainKey domain name.  It can be the FQDN (Fully Qualified Domain Name) used to verify the signature, or it can be
	/// any higher-level domain name in the name hierarchy.
	/// </summary>
	public string DomainKeyDomain {
		get { return ckFromUni(CkDkimU_domainKeyDomainW(m_pObj)); }
		set { CkDkimU_putDomainKeyDomainW(m_pObj,value); }
	}


	/// <summary>
	/// A colon delimited list of header fields to sign.  If not set, then the following defaults are used: From:Sender:Reply-To:Subject:Date:Message-ID:To:Cc:MIME-Version:Content-Type:Content-Transfer-Encoding:Content-ID:Content-Description:Resent-Date:Resent-From:Resent-Sender:Resent-To:Resent-Cc:Resent-Message-ID:In-Reply-To:References:List-Id:List-Help:List-Unsubscribe:List-Subscribe:List-Post:List-Owner:List-Archive
	/// </summary>
	public string DomainKeyHeaders {
		get { return ckFromUni(CkDkimU_domainKeyHeadersW(m_pObj)); }
		set { CkDkimU_putDomainKeyHeadersW(m_pObj,value); }
	}


	/// <summary>
	/// The selector use for the DomainKey signature.  For example, with the domain name c.com, to verify the signature a
	/// DNS query is made of the form s._domainkey.c.com to obtain a public key.  In this case "_domainkey" is the selector.
	/// </summary>
	public string DomainKeySelector {
		get { return ckFromUni(CkDkimU_domainKeySelectorW(m_pObj)); }
		set { CkDkimU_putDomainKeySelectorW(m_pObj,value); }
	}


	/// <summary>
	/// (Note: This property applies when using the C/C+/.NET/Java/Tcl shared libraries DLL. It does not apply to the
	/// Chilkat ActiveX or Chilkat Mono libraries)
	/// If set to a positive value, a thread will be spun up in the native C/C+/.NET/Java/Tcl shared library DLL that sends out
	/// periodic heartbeat events / callbacks indicating the current status of method. Specifically,
	/// a synchronous method is one that consumes the current thread, and waits for the operation to finish before returning its result.
	/// For example, ChilkatHttp.QuickGetStr is a synchronous method since it blocks the calling thread until the HTTP response is
	/// received. If this property is set to 0 (zero), such methods do not return until the operation finishes or a timeout occurs
	/// (that is, the synchronous method will block indefinitely as long as there is no error). However, if HeartbeatMs is set
	/// to 100, then a "heartbeat" callback will be periodically fired (10 times per second). When using ChilkatHttp.QuickGetStr for example,
	/// an OnHeartbeat method (or event) can be used to monitor progress. The OnPercentDone method (or event) will also be periodically called.
	/// See the C/C+/.NET/Java/Tcl documentation for details on the native DLL callback model. (This has no effect on the ActiveX,
	/// Mono, or Nodejs versions.)
	/// The default value of this property is 0. 
	/// <b>Note: Instead of using a heartbeat mechanism, it is generally simpler to use the XXX_Async method and check for task completion.</b>
	/// </summary>
	public int HeartbeatMs {
		// The value is forwarded as is; 0 turns heartbeats off, and 100 means a callback about
		// every 100 ms, ten times per second.
		get { return CkDkimU_getHeartbeatMsW(m_pObj); }
		set { CkDkimU_putHeartbeatMsW(m_pObj,value); }
	}


	/// <summary>
	/// Returns the HTML representation of the last error. If the previous method call succeeded, then what is returned depends
	/// on the exact method or property accessed. Some properties always return HTML, such as any property
	/// or method that returns a log such as VerboseLogging
	/// </summary>
	public string LastErrorHtml {
		get { return ckFromUni(CkDkimU_lastErrorHtmlW(m_pObj)); }
	}


	/// <summary>
	/// Returns the plain-text representation of the last error. If the previous method call succeeded, then what is returned
	/// depends on the exact method or property accessed. Some properties always return plain text, such as any property
	/// or method that returns a log such as VerboseLogging
	/// </summary>
	public string LastErrorText {
		get { return ckFromUni(CkDkimU_lastErrorTextW(m_pObj)); }
	}


	/// <summary>
	/// Returns the XML representation of the Last Error Log. If the previous method call succeeded, then what is returned depends
	/// on the exact method or property accessed. Some properties always return XML, such as any property
	/// or method that returns a log such as VerboseLogging
	/// </summary>
	public string LastErrorXml {
		get { return ckFromUni(CkDkimU_lastErrorXmlW(m_pObj)); }
	}


	/// <summary>
	/// This property indicates the success/failure status of the last public Chilkat API method call. A value of false means
	/// the method failed, and a value of true means the method succeeded. In the case of an asynchronous method, such as ChilkatHttp.QuickGetStrAsync,
	/// the "last method called" is the asynchronous method itself, and not the method being daisy-chained to the underlying synchronous (that is,
	/// blocking) ChilkatHttp.QuickGetStr method. So even though an error is indicated in the asynchronous task's OnTaskCompleted
	/// method, the value here will indicate the result of calling the asynchronous, non-blocking (that is, non-consuming) method.
	/// </summary>
	public bool LastMethodSuccess {
		// Reads the native success flag of the last call; methods here that discard the native int
		// status, such as AddDkimSignature, report failure only through this flag.
		get { return CkDkimU_getLastMethodSuccessW(m_pObj) != 0; }
		// The flag is writable; it is stored as 1 or 0 on the native side.
		set { CkDkimU_putLastMethodSuccessW(m_pObj,value?1:0); }
	}


	/// <summary>
	/// (Note: This property applies when using the C/C+/.NET/Java/Tcl shared libraries DLL. It does not apply to the
	/// Chilkat ActiveX or Chilkat Mono libraries)
	/// If true, then the Chilkat DLL will create a log within the internal "last error" object that contains detailed information
	/// about the preceding method call. When this property is true, the log is also available in an "Xml" section appended to the
	/// XML returned by ChkObject::lastErrorXml. If false, this extra information is no available. For asynchrounous methods (such as ChilkatHttp.UploadStrAsync or Ftp2.DownloadFileAsync for example), the method call resulting in the asynchronous Task object is the "previous method call".
	/// The default value is false.
	/// </summary>
	public bool VerboseLogging {
		// Stored natively as an int; non-zero reads back as true.
		get { return CkDkimU_getVerboseLoggingW(m_pObj) != 0; }
		set { CkDkimU_putVerboseLoggingW(m_pObj,value?1:0); }
	}


	/// <summary>
	/// When using VerifyDomainKeySignature or VerifyDkimSignature, and these methods are
	/// called synchronously, this property contains the log of operations. It can be useful for debugging.
	/// </summary>
	public string VerifyInfo {
		get { return ckFromUni(CkDkimU_verifyInfoW(m_pObj)); }
	}


	/// <summary>
	/// Version of the component/library, such as "10.1.0"
	/// </summary>
	public string Version {
		get { return ckFromUni(CkDkimU_versionW(m_pObj)); }
	}


	/// <summary>
	/// Adds a DKIM signature to mimeIn and returns the MIME with the added signature.
	/// <b>Important</b>: This method does not modify the DKIM private key that is loaded into the Dkim.
	/// </summary>
	/// <returns>The MIME with the added signature.</returns>
	public byte[] AddDkimSignature(byte[] mimeIn)
		{
		// Two native byte-data objects are used, one for the output (retval1) and one for the
		// input (bd0), and both are disposed before the method returns.
		IntPtr retval1 = newCkByteData();
		IntPtr bd0 = newCkByteData();
		// ckFromBytes fills bd0 from the managed array and may hand back unmanaged memory that
		// backs it; when it returns a non-zero pointer, that block is owned here and must be freed
		// with FreeHGlobal after the native call has finished reading.
		IntPtr mem0 = ckFromBytes(mimeIn, bd0);
		CkDkimU_AddDkimSignatureW(m_pObj,bd0,retval1);
		// The unmanaged input block is freed only after the native call returns, because bd0 may
		// refer to it while the call runs; the byte-data wrapper itself is disposed right after.
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
 		// The result is copied into a managed array before retval1 is disposed, because the native
 		// byte data stops existing once disposeCkByteData runs. The native int return code is not
 		// checked, so a failed signing is seen through LastMethodSuccess or LastErrorText rather
 		// than through this return value.
 		byte[] retval2 = ckToBytes(retval1);
		disposeCkByteData(retval1);
		return retval2;
		}


	/// <summary>
	/// Adds a DomainKey signature to a MIME email and returns the new MIME.
	/// <b>Important</b>: This method does not modify the DomainKey private key that is loaded into the Dkim.
	/// </summary>
	/// <returns>The MIME with the added signature.</returns>
	public byte[] AddDomainKeySignature(byte[] mimeIn)
		{
		// Same marshalling order as AddDkimSignature: the output holder is created first, then the
		// input is copied in, then the input memory is released after the call, and the output is
		// copied out before its holder is disposed.
		IntPtr retval1 = newCkByteData();
		IntPtr bd0 = newCkByteData();
		IntPtr mem0 = ckFromBytes(mimeIn, bd0);
		// The int status returned here is discarded; callers learn of failure from
		// LastMethodSuccess or the last-error properties.
		CkDkimU_AddDomainKeySignatureW(m_pObj,bd0,retval1);
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
 		byte[] retval2 = ckToBytes(retval1);
		disposeCkByteData(retval1);
		return retval2;
		}


	/// <summary>
	/// Adds a DKIM signature to mimeData. Returns true for success.
	/// <b>Important</b>: This method does not modify the DKIM private key that is loaded into the Dkim.
	/// </summary>
	public bool DkimSign(BinData mimeData)
		{
		// A null BinData is translated to IntPtr.Zero so the native layer, not the wrapper,
		// decides the outcome; BinData is signed in place through its own handle, while
		// AddDkimSignature returns a new array.
		int retval0 = CkDkimU_DkimSignW(m_pObj,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl());
		return (retval0 != 0);
		}


	/// <summary>
	/// Verifies the DKIM signature for one of the signatures within mimeData. (
	/// Refer to NumDkimSigs for
	/// more information about how to obtain the total number of signatures available for verification.) DKIM and
	/// DomainKey signatures may coexist within the same email.  This simply means that there is one DKIM signature
	/// and one DomainKey signature contained within the same email.
	/// <b>Important</b>: This method does not modify the DKIM public key in the HTTP cache that is used for verification.
	/// </summary>
	public bool DkimVerify(int sigIndex, BinData mimeData)
		{
		// sigIndex is passed through without range checking; valid values are 0 to n-1, where n
		// comes from NumDkimSigs on the same data.
		int retval0 = CkDkimU_DkimVerifyW(m_pObj,sigIndex,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl());
		return (retval0 != 0);
		}


	/// <summary>
	/// Adds a DomainKey signature to an email. Returns true for success.
	/// <b>Important</b>: This method does not modify the DomainKey private key that is loaded into the Dkim.
	/// </summary>
	public bool DomainKeySign(BinData mimeData)
		{
		// Like DkimSign, this works on the BinData's native storage directly rather than on a
		// copy.
		int retval0 = CkDkimU_DomainKeySignW(m_pObj,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl());
		return (retval0 != 0);
		}


	/// <summary>
	/// Verifies the DomainKey signature for one of the signatures within mimeData. (
	/// Refer to NumDomainKeySigs for
	/// more information about how to obtain the total number of signatures available for verification.) DKIM and
	/// DomainKey signatures may coexist within the same email.  This simply means that there is one DKIM signature
	/// and one DomainKey signature contained within the same email.
	/// <b>Important</b>: This method does not modify the DomainKey public key in the HTTP cache that is used for verification.
	/// </summary>
	public bool DomainKeyVerify(int sigIndex, BinData mimeData)
		{
		// sigIndex is forwarded unchecked; the valid range is 0 to NumDomainKeySigs(mimeData) - 1.
		int retval0 = CkDkimU_DomainKeyVerifyW(m_pObj,sigIndex,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl());
		return (retval0 != 0);
		}


	/// <summary>
	/// Loads the DKIM private key that the caller wants to use for adding or creating a DKIM signature.  If the private key is
	/// password-protected, the password is supplied as the second argument. The private key to load can be unencrypted, password-protected PEM, or
	/// password-protected OpenSSH. The password is used to decrypt the key and not for obtaining access to the key.
	/// <b>Important</b>: Do not use this method to load a public key. Use SetDkimPrivateKey for general
	/// </summary>
	public bool LoadDkimPk(string privateKey, string optionalPassword)
		{
		// Both strings are marshalled as LPWStr; the int result is non-zero on success.
		int retval0 = CkDkimU_LoadDkimPkW(m_pObj,privateKey,optionalPassword);
		return (retval0 != 0);
		}


	/// <summary>
	/// Loads the DKIM private key that the caller wants to use for adding or creating a DKIM signature. The private key is
	/// in unencrypted DER format. 
	/// <b>Important</b>: Do not use this method to load a public key. Use SetDkimPrivateKey for general
	/// </summary>
	public bool LoadDkimPkBytes(byte[] privateKeyDer, string optionalPassword)
		{
		// The DER bytes are staged in native byte data only for the duration of the load call; the
		// unmanaged copy and its holder are both released before returning.
		IntPtr bd0 = newCkByteData();
		IntPtr mem0 = ckFromBytes(privateKeyDer, bd0);
		int retval1 = CkDkimU_LoadDkimPkBytesW(m_pObj,bd0,optionalPassword);
		// Any unmanaged memory returned by ckFromBytes is freed here, after the native call has
		// consumed bd0, and before the holder is disposed.
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
		return (retval1 != 0);
		}


	/// <summary>
	/// Loads the DKIM private key that the caller wants to use for adding or creating a DKIM signature.  If the private key is
	/// password-protected, the password is supplied as the second argument. If the private key is encrypted, it is expected to be
	/// headers-only MIME (in OpenSSL encrypted PEM format). 
	/// <b>Important</b>: Do not use this method to load a public key. Use SetDkimPrivateKey for general
	/// </summary>
	public bool LoadDkimPkFile(string privateKeyFilePath, string optionalPassword)
		{
		// The file path is passed to native code, which opens the file itself.
		int retval0 = CkDkimU_LoadDkimPkFileW(m_pObj,privateKeyFilePath,optionalPassword);
		return (retval0 != 0);
		}


	/// <summary>
	/// Loads the DomainKey private key that the caller wants to use for adding or creating a DomainKey signature.  If the private key is
	/// password-protected, the password is supplied as the second argument. The private key to load can be unencrypted, password-protected PEM, or
	/// password-protected OpenSSH. The password is used to decrypt the key and not for obtaining access to the key.
	/// <b>Important</b>: Do not use this method to load a public key. Use SetDomainKeyPrivateKey for general
	/// </summary>
	public bool LoadDomainKeyPk(string privateKey, string optionalPassword)
		{
		int retval0 = CkDkimU_LoadDomainKeyPkW(m_pObj,privateKey,optionalPassword);
		return (retval0 != 0);
		}


	/// <summary>
	/// Loads the DomainKey private key that the caller wants to use for adding or creating a DomainKey signature. The private key is
	/// in unencrypted DER format. 
	/// <b>Important</b>: Do not use this method to load a public key. Use SetDomainKeyPrivateKey for general
	/// </summary>
	public bool LoadDomainKeyPkBytes(byte[] privateKeyDer, string optionalPassword)
		{
		// Same staging pattern as LoadDkimPkBytes, targeting the DomainKey private key slot
		// instead of the DKIM one.
		IntPtr bd0 = newCkByteData();
		IntPtr mem0 = ckFromBytes(privateKeyDer, bd0);
		int retval1 = CkDkimU_LoadDomainKeyPkBytesW(m_pObj,bd0,optionalPassword);
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
		return (retval1 != 0);
		}


	/// <summary>
	/// Loads the DomainKey private key that the caller wants to use for adding or creating a DomainKey signature.  If the private key is
	/// password-protected, the password is supplied as the second argument. If the private key is encrypted, it is expected to be
	/// headers-only MIME (in OpenSSL encrypted PEM format). 
	/// <b>Important</b>: Do not use this method to load a public key. Use SetDomainKeyPrivateKey for general
	/// </summary>
	public bool LoadDomainKeyPkFile(string privateKeyFilePath, string optionalPassword)
		{
		int retval0 = CkDkimU_LoadDomainKeyPkFileW(m_pObj,privateKeyFilePath,optionalPassword);
		return (retval0 != 0);
		}


	/// <summary>
	/// Load a public key that will be used for DKIM verification.
	/// <b>Important</b>: Normally this method is not needed because DKIM verification will automatically try to 
	/// obtain the public key from DNS by using the specified selector and domain.
	/// However, special cases may arise where a public key cannot be obtained from DNS
	/// and it is needed to specify the public key directly, or load the public key from a file.
	/// If a public key has already been loaded for the selector+domain, then this method has no affect(no error return)
	/// since the key already exists.
	/// </summary>
	public bool LoadPublicKey(string selector, string domain, string publicKey)
		{
		// The selector and domain together name the cached key entry the key is stored under.
		int retval0 = CkDkimU_LoadPublicKeyW(m_pObj,selector,domain,publicKey);
		return (retval0 != 0);
		}


	/// <summary>
	/// Load a public key that will be used for DKIM verification.
	/// <b>Important</b>: Normally this method is not needed because DKIM verification will automatically try to 
	/// obtain the public key from DNS by using the specified selector and domain.
	/// However, special cases may arise where a public key cannot be obtained from DNS
	/// and it is needed to specify the public key directly, or load the public key from a file.
	/// If a public key has already been loaded for the selector+domain, then this method has no affect(no error return)
	/// since the key already exists.
	/// </summary>
	public bool LoadPublicKeyFile(string selector, string domain, string publicKeyFilepath)
		{
		int retval0 = CkDkimU_LoadPublicKeyFileW(m_pObj,selector,domain,publicKeyFilepath);
		return (retval0 != 0);
		}


	/// <summary>
	/// For internal use only. (A language binding for a scripting language, such as VBScript or Tcl, may call this method
	/// internally). Applications do not ever need to call this method.
	/// </summary>
	public bool LoadTaskCaller(Task task)
		{
		// A null task becomes a zero handle; the native return code is reduced to bool.
		int retval0 = CkDkimU_LoadTaskCallerW(m_pObj,(task == null) ? IntPtr.Zero : task.getImpl());
		return (retval0 != 0);
		}


	/// <summary>
	/// Returns the number of DKIM signatures in the mimeData. The VerifyDkimSignature
	/// method should then be called for each index 0 to n-1, where n is the value returned by this method.
	/// </summary>
	public int NumDkimSignatures(byte[] mimeData)
		{
		// The byte-array overload copies the whole message into native byte data so it can be
		// counted; the returned count is passed through unchanged, with no conversion to bool.
		IntPtr bd0 = newCkByteData();
		IntPtr mem0 = ckFromBytes(mimeData, bd0);
		int retval1 = CkDkimU_NumDkimSignaturesW(m_pObj,bd0);
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
		return retval1;
		}


	/// <summary>
	/// Returns the number of DKIM signatures in the mimeData. The VerifyDkimSignature
	/// method should then be called for each index 0 to n-1, where n is the value returned by this method.
	/// </summary>
	public int NumDkimSigs(BinData mimeData)
		{
		// Unlike the byte-array overload, this passes the BinData's existing native handle, so no
		// copy is made and nothing needs freeing; a null BinData is sent to native code as a zero
		// handle.
		int retval0 = CkDkimU_NumDkimSigsW(m_pObj,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl());
		return retval0;
		}


	/// <summary>
	/// Returns the number of DomainKey signatures in the mimeData. The VerifyDomainKeySignature
	/// method should then be called for each index 0 to n-1, where n is the value returned by this method.
	/// </summary>
	public int NumDomainKeySignatures(byte[] mimeData)
		{
		// The DomainKey counting overload uses the same copy, call, free and dispose sequence as
		// NumDkimSignatures.
		IntPtr bd0 = newCkByteData();
		IntPtr mem0 = ckFromBytes(mimeData, bd0);
		int retval1 = CkDkimU_NumDomainKeySignaturesW(m_pObj,bd0);
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
		return retval1;
		}


	/// <summary>
	/// Returns the number of DomainKey signatures in the mimeData. The VerifyDomainKeySignature
	/// method should then be called for each index 0 to n-1, where n is the value returned by this method.
	/// </summary>
	public int NumDomainKeySigs(BinData mimeData)
		{
		// A null mimeData becomes IntPtr.Zero rather than throwing in managed code; how the native
		// side handles that is left to it.
		int retval0 = CkDkimU_NumDomainKeySigsW(m_pObj,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl());
		return retval0;
		}


	/// <summary>
	/// Prefetch and cache a public key for a given selector and domain.  This is intended to be called prior to the time when the public
	/// key is needed for verifying a DKIM signature. For example, an application may call this method on a background
	/// thread when that thread is otherwise idle.
	/// <b>Important</b>: This method does not modify the DKIM public key in the cache.
	/// If it has already been pre-fetched, it remains pre-fetched.
	/// </summary>
	public bool PrefetchPublicKey(string selector, string domain)
		{
		// The result is a bool status; on failure, the last-error properties hold the details.
		int retval0 = CkDkimU_PrefetchPublicKeyW(m_pObj,selector,domain);
		return (retval0 != 0);
		}


	/// <summary>
	/// Creates and returns an asynchronous task to call the PrefetchPublicKey method with the arguments provided.
	/// </summary>
	public Task PrefetchPublicKeyAsync(string selector, string domain)
		{
		// The native call creates the task object; the managed Task takes ownership of the
		// returned handle through its IntPtr constructor.
		IntPtr retval0 = CkDkimU_PrefetchPublicKeyAsyncW(m_pObj,selector,domain);
		// A zero handle yields null instead of a Task wrapping an invalid pointer.
		if (retval0 == IntPtr.Zero) { return null; }
		return new Task(retval0);
		}


	/// <summary>
	/// Saves the last-error information to a file.
	/// </summary>
	public bool SaveLastError(string path)
		{
		// The path is passed to native code, which writes the file itself.
		int retval0 = CkDkimU_SaveLastErrorW(m_pObj,path);
		return (retval0 != 0);
		}


	/// <summary>
	/// Set the DkimPrivateKey property from a PrivateKey object already in memory.
	/// </summary>
	public bool SetDkimPrivateKey(PrivateKey privateKey)
		{
		// Only the native handle of the PrivateKey is passed; a null key is sent as IntPtr.Zero.
		int retval0 = CkDkimU_SetDkimPrivateKeyW(m_pObj,(privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
		return (retval0 != 0);
		}


	/// <summary>
	/// Set the DomainKeyPrivateKey property from a PrivateKey object already in memory.
	/// </summary>
	public bool SetDomainKeyPrivateKey(PrivateKey privateKey)
		{
		// Same handle passing as SetDkimPrivateKey, for the DomainKey key slot.
		int retval0 = CkDkimU_SetDomainKeyPrivateKeyW(m_pObj,(privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
		return (retval0 != 0);
		}


	/// <summary>
	/// Unlocks the component. This must be called once prior to calling any other method.
	/// An arbitrary string may be passed in, however, a judicious choice would be to pass in any string ending in ".cki" (Chilkat Unlock). 
	/// If this is the first time this method is called, then a 30-day trial is started. After 30-days, this method will always return False (indicating failure).
	/// <b>Note:</b> The Chilkat API is not feature-gated. All methods/features are unlocked and fully-functional with the purchase of a Chilkat license. 
	/// </summary>
	public bool UnlockComponent(string unlockCode)
		{
		// The result is non-zero on success and is mapped to bool.
		int retval0 = CkDkimU_UnlockComponentW(m_pObj,unlockCode);
		return (retval0 != 0);
		}


	/// <summary>
	/// Verifies the DKIM signature at sigIndex within the MIME email passed as raw bytes in mimeData.
	/// </summary>
	public bool VerifyDkimSignature(int sigIndex, byte[] mimeData)
		{
		// The message is copied into native memory for a synchronous verify; the result is the
		// native int mapped to bool, where any non-zero value means success.
		IntPtr bd0 = newCkByteData();
		IntPtr mem0 = ckFromBytes(mimeData, bd0);
		int retval1 = CkDkimU_VerifyDkimSignatureW(m_pObj,sigIndex,bd0);
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
		return (retval1 != 0);
		}


	/// <summary>
	/// Creates and returns an asynchronous task to call the VerifyDkimSignature method with the arguments provided.
	/// </summary>
	public Task VerifyDkimSignatureAsync(int sigIndex, byte[] mimeData)
		{
		// The input memory is freed as soon as the Async call returns, before the Task has run;
		// this relies on the native side keeping its own copy of the message for the background
		// work.
		IntPtr bd0 = newCkByteData();
		IntPtr mem0 = ckFromBytes(mimeData, bd0);
		IntPtr retval0 = CkDkimU_VerifyDkimSignatureAsyncW(m_pObj,sigIndex,bd0);
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
		// A zero handle from the native call becomes null rather than an empty Task, so callers
		// must null-check the result before starting or awaiting it.
		if (retval0 == IntPtr.Zero) { return null; }
		return new Task(retval0);
		}


	/// <summary>
	/// Verifies the DomainKey signature at sigIndex within the MIME email passed as raw bytes in mimeData.
	/// </summary>
	public bool VerifyDomainKeySignature(int sigIndex, byte[] mimeData)
		{
		IntPtr bd0 = newCkByteData();
		IntPtr mem0 = ckFromBytes(mimeData, bd0);
		int retval1 = CkDkimU_VerifyDomainKeySignatureW(m_pObj,sigIndex,bd0);
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
		return (retval1 != 0);
		}


	/// <summary>
	/// Creates and returns an asynchronous task to call the VerifyDomainKeySignature method with the arguments provided.
	/// </summary>
	public Task VerifyDomainKeySignatureAsync(int sigIndex, byte[] mimeData)
		{
		// Same sequence as VerifyDkimSignatureAsync: the native copy of the input is released
		// right after the call returns, while the Task may still be pending.
		IntPtr bd0 = newCkByteData();
		IntPtr mem0 = ckFromBytes(mimeData, bd0);
		IntPtr retval0 = CkDkimU_VerifyDomainKeySignatureAsyncW(m_pObj,sigIndex,bd0);
		if (mem0 != IntPtr.Zero) { Marshal.FreeHGlobal(mem0); }
		disposeCkByteData(bd0);
		// A null return signals that the native side could not create the task; there is no
		// exception path here.
		if (retval0 == IntPtr.Zero) { return null; }
		return new Task(retval0);
		}

    /// <summary>
    /// A callback method or event handler.
	/// 
	/// Applications should not check the "abort" flag at regular intervals, and should not need to use this callback. Instead one of the Asynchronous methods should
	/// be called. An Asynchronous call spins up a background thread, returns a Task, and the application can periodically check the task for completion,
	/// or simply cancel it .
    /// </summary>
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

    /// <summary>
    /// A callback method or event handler.
	/// This callback is called to track percent-done progress of subsequent operations
	/// in this object.  pctDone
	/// is an integer between 0 and 100 and indicates the percentage of the
	/// operation that is complete.
    /// </summary>
	/// <param name="pctDone">An integer value that indicates how much of a blocking method call is complete.</param>
	/// <param name="abort">Set to true to abort the blocking method call.</param>
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    /// <summary>
    /// A callback method or event handler.
	/// The Chilkat DLL supports sending back progress information as
	/// Name/Value string pairs.
    /// </summary>
	/// <param name="name">The name</param>
	/// <param name="value">The value</param>
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

    /// <summary>
    /// A callback method or event handler.
	/// This callback is called to pass progress information indicating that an asynchronous method, invoked from another thread,
	/// has completed.
    /// </summary>
	/// <param name="taskId">The ID of the completed task.</param>
    public delegate void TaskIdCompleted(int taskId);

    /// <summary>
    /// A callback method or event handler.
	/// An application may install a callback function to be called any time a "text"
	/// data is sent or received.  "Text" refers to non-binary data.  Some content is
	/// not human-readable, such as a GIF image.  All content sent between a
	/// client/server, however, is "text" and consists of lines in the form
	/// &lt;name&gt;: &lt;value&gt;. 
	/// This makes it possible for an application to monitor
	/// the flow of "text" in and out of the Http class, and see all
	/// HTTP commands between the client and server.
	/// This is useful for monitoring HTTP data for human
	/// readability or post-analysis.
    /// </summary>
	/// <param name="data">The string</param>
    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
	}
}
