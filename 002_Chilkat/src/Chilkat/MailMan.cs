/*
 * Wraps one native mail object behind a managed class. The object is created by the parameterless
 * constructor or adopted from a raw pointer, and its handle is kept in m_pObj. Apart from
 * construction, disposal and getImpl, each public member hands that handle, as the first argument,
 * to a P/Invoke entry point declared at the bottom. Values cross the boundary through fixed
 * conversions: booleans travel as 0/1 ints, strings go in as UTF-16 and come back through
 * ckFromUni, byte arrays pass through temporary byte-data objects, and native object pointers come
 * back as new wrapper objects, or null when the pointer is zero. Most operations exist as a
 * blocking call and as an Async twin that returns a Chilkat.Task wrapper. Callback delegates are
 * kept in fields while native code holds pointers to them, and disposeUnmanaged frees the handle
 * once, after which every member passes IntPtr.Zero.
 */
namespace Chilkat
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The helpers ckFromUni, newCkByteData, ckFromBytes, ckToBytes and disposeCkByteData are
	/// called unqualified but are not declared in this class, so they come from CkObject or its
	/// bases. disposeUnmanaged is the override point that CkObject exposes for releasing the native
	/// handle.
	/// </summary>
	public class MailMan : Chilkat.CkObject
	{
		/// <summary>
		/// Native code calls this through a function pointer and reads the flag back through the
		/// out parameter. C# forces every handler to assign abort before it returns, so a handler
		/// cannot leave the flag unset.
		/// </summary>
		public delegate void AbortCheck(
			[MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// The six string arguments arrive as UTF-16 pointers and are turned into managed strings
		/// before the handler runs, so the handler gets copies it may keep. sizeInBytes is a signed
		/// 32-bit value, so a size above 2147483647 cannot be represented in this parameter.
		/// </summary>
		public delegate void EmailReceived(
			[MarshalAs(UnmanagedType.LPWStr)] String subject,
			[MarshalAs(UnmanagedType.LPWStr)] String fromAddr,
			[MarshalAs(UnmanagedType.LPWStr)] String fromName,
			[MarshalAs(UnmanagedType.LPWStr)] String returnPath,
			[MarshalAs(UnmanagedType.LPWStr)] String date,
			[MarshalAs(UnmanagedType.LPWStr)] String uidl,
			[MarshalAs(UnmanagedType.I4)] Int32 sizeInBytes);
		/// <summary>
		/// pctDone is a plain 32-bit int with no managed range check, so the handler sees whatever
		/// number native code passes. The out abort parameter works the same way as in AbortCheck:
		/// the handler must assign it.
		/// </summary>
		public delegate void PercentDone(
			[MarshalAs(UnmanagedType.I4)] Int32 pctDone,
			[MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Each call delivers one name and value pair as two separate UTF-16 strings converted to
		/// managed strings before the handler runs.
		/// </summary>
		public delegate void ProgressInfo(
			[MarshalAs(UnmanagedType.LPWStr)] String name,
			[MarshalAs(UnmanagedType.LPWStr)] String value);
		/// <summary>
		/// Int32 is blittable, so it needs no MarshalAs attribute, unlike the strings and booleans
		/// in the other delegates.
		/// </summary>
		public delegate void TaskIdCompleted(
			Int32 taskId);
		/// <summary>
		/// Delivers one UTF-16 string per call, copied into a managed string before the handler
		/// sees it.
		/// </summary>
		public delegate void TextData(
			[MarshalAs(UnmanagedType.LPWStr)] String data);

		/// <summary>
		/// True while this wrapper owns m_pObj. disposeUnmanaged clears it before calling DisposeW,
		/// so a second call, such as the finalizer running after an explicit disposal, skips the
		/// native free.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native handle passed first to every P/Invoke in this class. It becomes IntPtr.Zero after
		/// disposal, and from then on every member passes zero to native code.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// Overwritten by each setAbortCheckCb call. Once the field stops referencing the previous
		/// delegate, that delegate can be collected.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		/// <summary>
		/// Null until setEmailReceivedCb runs. After that it holds the last delegate handed to
		/// native code.
		/// </summary>
		private EmailReceived m_emailReceivedCb;
		/// <summary>
		/// Null until setPercentDoneCb runs. After that it keeps the registered delegate reachable
		/// for the garbage collector.
		/// </summary>
		private PercentDone m_percentDoneCb;
		/// <summary>
		/// Null until setProgressInfoCb runs. The reference here is what keeps the registered
		/// delegate reachable.
		/// </summary>
		private ProgressInfo m_progressInfoCb;
		/// <summary>
		/// Null until setTaskIdCompletedCb runs. After that it holds the delegate last registered.
		/// </summary>
		private TaskIdCompleted m_taskIdCompletedCb;
		/// <summary>
		/// Null until setTextDataCb runs. After that it holds the delegate whose function pointer
		/// native code was given.
		/// </summary>
		private TextData m_textDataCb;

		/// <summary>
		/// Creates a new native object and marks this wrapper as its owner, so disposal or
		/// finalization frees it.
		/// </summary>
		public MailMan()
		{
			// The literal 1 is the bCallbackOwned argument of the P/Invoke declaration. Managed
			// code does not check the returned handle before storing it.
			m_pObj = CkMailManU_Create2W(1);
			// Both constructors set this flag, so disposeUnmanaged frees the handle no matter
			// which constructor built the wrapper.
			m_needDisposal = true;
		}

		/// <summary>
		/// Returns the raw handle in the same way this class calls getImpl on Email, EmailBundle
		/// and the other wrappers to pass them to native code. The handle stays owned by this
		/// object. A copy taken before disposal still points at the freed native object afterwards,
		/// so holders must keep this wrapper alive while they use it.
		/// </summary>
		public IntPtr getImpl()
			{ return m_pObj; }

		/// <summary>
		/// Adopts an existing native pointer and takes ownership of it. Because m_needDisposal is
		/// set to true, disposing this wrapper frees that pointer, and no other wrapper may free it
		/// as well.
		/// </summary>
		public MailMan(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
			// Only this constructor makes the setupReturnedObjCb call. The parameterless
			// constructor goes straight from Create2W to use.
			CkMailManU_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// Frees the native object at most once. The flag test and the reset of m_pObj before the
		/// native call mean that repeated calls, or a call from the finalizer after an explicit
		/// disposal, do nothing.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal)
			{
				// Clearing the flag first makes any later entry to this method skip the block,
				// even if DisposeW throws.
				m_needDisposal = false;
				// The handle is copied to a local so that m_pObj can be zeroed before the free.
				// During and after DisposeW, no member of this object sees the old pointer.
				IntPtr pTemp = m_pObj;
				m_pObj = IntPtr.Zero;
				// Frees the native object through the copied handle. After this line the wrapper
				// holds only IntPtr.Zero.
				CkMailManU_DisposeW(pTemp);
			}
		}
		/// <summary>
		/// Runs on the finalizer thread when a caller never disposes the wrapper. Because of the
		/// m_needDisposal guard, running after an explicit disposal is harmless.
		/// </summary>
		~MailMan()
		{
			disposeUnmanaged();
		}
		
		/// <summary>
		/// The delegate is handed to native code as a function pointer, and this class keeps it in a
		/// field so that it stays alive while native code may call it.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
			{ m_abortCheckCb = callbackObj; CkMailManU_setFnAbortCheckW(m_pObj,callbackObj); }
		/// <summary>
		/// The field is assigned before registration, so the delegate is already referenced by the
		/// time native code can call it. Passing null stores null and marshals as a null function
		/// pointer.
		/// </summary>
		public void setEmailReceivedCb(EmailReceived callbackObj)
			{ m_emailReceivedCb = callbackObj; CkMailManU_setFnEmailReceivedW(m_pObj,callbackObj); }
		/// <summary>
		/// The abort out-parameter is marshalled as a 4-byte Win32 BOOL.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
			{ m_percentDoneCb = callbackObj; CkMailManU_setFnPercentDoneW(m_pObj,callbackObj); }
		/// <summary>
		/// Same store-then-register order as the other callback setters. Replacing the delegate
		/// drops the managed reference to the old one in the same call.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
			{ m_progressInfoCb = callbackObj; CkMailManU_setFnProgressInfoW(m_pObj,callbackObj); }
		/// <summary>
		/// This callback receives a task id as a plain Int32.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
			{ m_taskIdCompletedCb = callbackObj; CkMailManU_setFnTaskIdCompletedW(m_pObj,callbackObj); }
		/// <summary>
		/// Same store-then-register order as the other callback setters. Native code receives a
		/// function pointer for callbackObj.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
			{ m_textDataCb = callbackObj; CkMailManU_setFnTextDataW(m_pObj,callbackObj); }
		/// <summary>
		/// Reads and writes go straight to the native object, with no managed cache. The getter
		/// therefore reflects whatever the native side currently holds, including changes it makes
		/// itself.
		/// </summary>
		public bool AbortCurrent
		{
			// Any nonzero native int reads as true. For example, 1 and -1 both give true, and only
			// 0 gives false.
			get { return (CkMailManU_getAbortCurrentW(m_pObj)!=0); }
			// true is sent as 1 and false as 0, and no other value is ever sent. Every boolean
			// setter in this class uses the same mapping.
			set { CkMailManU_putAbortCurrentW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Boolean pattern: the native int is compared with zero on read, and 1 or 0 is written.
		/// </summary>
		public bool AllOrNone
		{
			get { return (CkMailManU_getAllOrNoneW(m_pObj)!=0); }
			set { CkMailManU_putAllOrNoneW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Boolean pattern. No managed state is kept, so two reads may differ if native code
		/// changes the value in between.
		/// </summary>
		public bool AutoFix
		{
			get { return (CkMailManU_getAutoFixW(m_pObj)!=0); }
			set { CkMailManU_putAutoFixW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Boolean pattern. This is a plain pass-through of the native flag, with no validation on
		/// either side.
		/// </summary>
		public bool AutoGenMessageId
		{
			get { return (CkMailManU_getAutoGenMessageIdW(m_pObj)!=0); }
			set { CkMailManU_putAutoGenMessageIdW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Boolean pattern. The setter converts true to 1 and false to 0 before the call.
		/// </summary>
		public bool AutoSmtpRset
		{
			get { return (CkMailManU_getAutoSmtpRsetW(m_pObj)!=0); }
			set { CkMailManU_putAutoSmtpRsetW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Boolean pattern. The getter treats any nonzero native value as true.
		/// </summary>
		public bool AutoUnwrapSecurity
		{
			get { return (CkMailManU_getAutoUnwrapSecurityW(m_pObj)!=0); }
			set { CkMailManU_putAutoUnwrapSecurityW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Read-write string. The getter receives a native UTF-16 pointer and converts it with
		/// ckFromUni, and the setter passes the managed string as an LPWStr that is valid only for
		/// the duration of the call. A null string is marshalled as a null pointer.
		/// </summary>
		public String ClientIpAddress
		{
			// The string is rebuilt from native memory on every read, so two reads give separate
			// string objects.
			get { return ckFromUni(CkMailManU_clientIpAddressW(m_pObj)); }
			set { CkMailManU_putClientIpAddressW(m_pObj,value); }
		}
		/// <summary>
		/// Read-only int with no setter, so assigning it is a compile error. The value comes back
		/// from native code unchanged.
		/// </summary>
		public int ConnectFailReason
		{
			get { return CkMailManU_getConnectFailReasonW(m_pObj); }
		}
		/// <summary>
		/// The int is passed through unchanged both ways. No managed code checks its range, so a
		/// negative or zero value reaches native code as is.
		/// </summary>
		public int ConnectTimeout
		{
			get { return CkMailManU_getConnectTimeoutW(m_pObj); }
			set { CkMailManU_putConnectTimeoutW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern: ckFromUni on read and LPWStr on write. The wrapper does not check the
		/// path.
		/// </summary>
		public String DebugLogFilePath
		{
			get { return ckFromUni(CkMailManU_debugLogFilePathW(m_pObj)); }
			set { CkMailManU_putDebugLogFilePathW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. The value is stored and returned by the native object only.
		/// </summary>
		public String DsnEnvid
		{
			get { return ckFromUni(CkMailManU_dsnEnvidW(m_pObj)); }
			set { CkMailManU_putDsnEnvidW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. No managed validation is done on the text assigned.
		/// </summary>
		public String DsnNotify
		{
			get { return ckFromUni(CkMailManU_dsnNotifyW(m_pObj)); }
			set { CkMailManU_putDsnNotifyW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. The text is passed through as UTF-16 in both directions.
		/// </summary>
		public String DsnRet
		{
			get { return ckFromUni(CkMailManU_dsnRetW(m_pObj)); }
			set { CkMailManU_putDsnRetW(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern: the native int becomes true for any nonzero value.
		/// </summary>
		public bool EmbedCertChain
		{
			get { return (CkMailManU_getEmbedCertChainW(m_pObj)!=0); }
			set { CkMailManU_putEmbedCertChainW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// String pattern. Setting null passes a null pointer, and what native code then stores is
		/// decided there.
		/// </summary>
		public String Filter
		{
			get { return ckFromUni(CkMailManU_filterW(m_pObj)); }
			set { CkMailManU_putFilterW(m_pObj,value); }
		}
		/// <summary>
		/// Int pass-through in both directions. Any int value, including negative values, is
		/// forwarded without checks.
		/// </summary>
		public int HeartbeatMs
		{
			get { return CkMailManU_getHeartbeatMsW(m_pObj); }
			set { CkMailManU_putHeartbeatMsW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. Each read copies the current native string into a new managed string.
		/// </summary>
		public String HeloHostname
		{
			get { return ckFromUni(CkMailManU_heloHostnameW(m_pObj)); }
			set { CkMailManU_putHeloHostnameW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. These HTTP proxy members are separate native fields, and setting one
		/// does not touch the others in managed code.
		/// </summary>
		public String HttpProxyAuthMethod
		{
			get { return ckFromUni(CkMailManU_httpProxyAuthMethodW(m_pObj)); }
			set { CkMailManU_putHttpProxyAuthMethodW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern, forwarded unchanged.
		/// </summary>
		public String HttpProxyDomain
		{
			get { return ckFromUni(CkMailManU_httpProxyDomainW(m_pObj)); }
			set { CkMailManU_putHttpProxyDomainW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern, forwarded unchanged.
		/// </summary>
		public String HttpProxyHostname
		{
			get { return ckFromUni(CkMailManU_httpProxyHostnameW(m_pObj)); }
			set { CkMailManU_putHttpProxyHostnameW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. The value crosses into native memory as a plain UTF-16 copy, and the
		/// getter returns it as a plain managed string.
		/// </summary>
		public String HttpProxyPassword
		{
			get { return ckFromUni(CkMailManU_httpProxyPasswordW(m_pObj)); }
			set { CkMailManU_putHttpProxyPasswordW(m_pObj,value); }
		}
		/// <summary>
		/// Int pass-through. No port range check is made here, so values outside 0 to 65535 are
		/// forwarded as given.
		/// </summary>
		public int HttpProxyPort
		{
			get { return CkMailManU_getHttpProxyPortW(m_pObj); }
			set { CkMailManU_putHttpProxyPortW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern, forwarded unchanged.
		/// </summary>
		public String HttpProxyUsername
		{
			get { return ckFromUni(CkMailManU_httpProxyUsernameW(m_pObj)); }
			set { CkMailManU_putHttpProxyUsernameW(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern. Writes 1 or 0.
		/// </summary>
		public bool ImmediateDelete
		{
			get { return (CkMailManU_getImmediateDeleteW(m_pObj)!=0); }
			set { CkMailManU_putImmediateDeleteW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Boolean pattern. Reads nonzero as true.
		/// </summary>
		public bool IncludeRootCert
		{
			get { return (CkMailManU_getIncludeRootCertW(m_pObj)!=0); }
			set { CkMailManU_putIncludeRootCertW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Read-only boolean. There is no setter, so the value can change only through native code,
		/// for example during the connection methods below.
		/// </summary>
		public bool IsPop3Connected
		{
			get { return (CkMailManU_getIsPop3ConnectedW(m_pObj)!=0); }
		}
		/// <summary>
		/// Read-only boolean. The value is queried from native code on each access, with no
		/// caching.
		/// </summary>
		public bool IsSmtpConnected
		{
			get { return (CkMailManU_getIsSmtpConnectedW(m_pObj)!=0); }
		}
		/// <summary>
		/// Read-only string. It is rebuilt from the native buffer on each read, so read it right
		/// after the call of interest, before another call can change it.
		/// </summary>
		public String LastErrorHtml
		{
			get { return ckFromUni(CkMailManU_lastErrorHtmlW(m_pObj)); }
		}
		/// <summary>
		/// Read-only string. It uses the same ckFromUni conversion as the other text getters.
		/// </summary>
		public String LastErrorText
		{
			get { return ckFromUni(CkMailManU_lastErrorTextW(m_pObj)); }
		}
		/// <summary>
		/// Read-only string. It is converted from native UTF-16 on each access.
		/// </summary>
		public String LastErrorXml
		{
			get { return ckFromUni(CkMailManU_lastErrorXmlW(m_pObj)); }
		}
		/// <summary>
		/// Read-write boolean. Unlike the other status getters, it has a setter that writes 1 or 0
		/// into the native object.
		/// </summary>
		public bool LastMethodSuccess
		{
			get { return (CkMailManU_getLastMethodSuccessW(m_pObj)!=0); }
			set { CkMailManU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Read-only string read from native code on each access.
		/// </summary>
		public String LastSendQFilename
		{
			get { return ckFromUni(CkMailManU_lastSendQFilenameW(m_pObj)); }
		}
		/// <summary>
		/// Read-only int. The native value is returned unchanged, with no mapping.
		/// </summary>
		public int LastSmtpStatus
		{
			get { return CkMailManU_getLastSmtpStatusW(m_pObj); }
		}
		/// <summary>
		/// String pattern for a file name. The wrapper does not check whether the path exists.
		/// </summary>
		public String LogMailReceivedFilename
		{
			get { return ckFromUni(CkMailManU_logMailReceivedFilenameW(m_pObj)); }
			set { CkMailManU_putLogMailReceivedFilenameW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern for a file name. The value is passed through as UTF-16.
		/// </summary>
		public String LogMailSentFilename
		{
			get { return ckFromUni(CkMailManU_logMailSentFilenameW(m_pObj)); }
			set { CkMailManU_putLogMailSentFilenameW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. Host text is forwarded without parsing.
		/// </summary>
		public String MailHost
		{
			get { return ckFromUni(CkMailManU_mailHostW(m_pObj)); }
			set { CkMailManU_putMailHostW(m_pObj,value); }
		}
		/// <summary>
		/// Int pass-through. No range check on the port.
		/// </summary>
		public int MailPort
		{
			get { return CkMailManU_getMailPortW(m_pObj); }
			set { CkMailManU_putMailPortW(m_pObj,value); }
		}
		/// <summary>
		/// Int pass-through. Zero and negative values are forwarded as given.
		/// </summary>
		public int MaxCount
		{
			get { return CkMailManU_getMaxCountW(m_pObj); }
			set { CkMailManU_putMaxCountW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. The token text crosses the boundary unchanged.
		/// </summary>
		public String OAuth2AccessToken
		{
			get { return ckFromUni(CkMailManU_oAuth2AccessTokenW(m_pObj)); }
			set { CkMailManU_putOAuth2AccessTokenW(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern: 1 or 0 on write, nonzero on read.
		/// </summary>
		public bool OpaqueSigning
		{
			get { return (CkMailManU_getOpaqueSigningW(m_pObj)!=0); }
			set { CkMailManU_putOpaqueSigningW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// String pattern for an attachment file name.
		/// </summary>
		public String P7mEncryptAttachFilename
		{
			get { return ckFromUni(CkMailManU_p7mEncryptAttachFilenameW(m_pObj)); }
			set { CkMailManU_putP7mEncryptAttachFilenameW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern for an attachment file name.
		/// </summary>
		public String P7mSigAttachFilename
		{
			get { return ckFromUni(CkMailManU_p7mSigAttachFilenameW(m_pObj)); }
			set { CkMailManU_putP7mSigAttachFilenameW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern for an attachment file name.
		/// </summary>
		public String P7sSigAttachFilename
		{
			get { return ckFromUni(CkMailManU_p7sSigAttachFilenameW(m_pObj)); }
			set { CkMailManU_putP7sSigAttachFilenameW(m_pObj,value); }
		}
		/// <summary>
		/// Int pass-through. The value reaches native code without scaling or clamping in managed
		/// code.
		/// </summary>
		public int PercentDoneScale
		{
			get { return CkMailManU_getPercentDoneScaleW(m_pObj); }
			set { CkMailManU_putPercentDoneScaleW(m_pObj,value); }
		}
		/// <summary>
		/// Read-only int. It is queried from native code each time.
		/// </summary>
		public int Pop3SessionId
		{
			get { return CkMailManU_getPop3SessionIdW(m_pObj); }
		}
		/// <summary>
		/// Read-only string. The whole value is copied into a new managed string on every read, so
		/// repeated reads of a long log repeat that copy.
		/// </summary>
		public String Pop3SessionLog
		{
			get { return ckFromUni(CkMailManU_pop3SessionLogW(m_pObj)); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool Pop3SPA
		{
			get { return (CkMailManU_getPop3SPAW(m_pObj)!=0); }
			set { CkMailManU_putPop3SPAW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Read-only boolean. Nonzero from native code reads as true.
		/// </summary>
		public bool Pop3SslServerCertVerified
		{
			get { return (CkMailManU_getPop3SslServerCertVerifiedW(m_pObj)!=0); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool Pop3Stls
		{
			get { return (CkMailManU_getPop3StlsW(m_pObj)!=0); }
			set { CkMailManU_putPop3StlsW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// String pattern. A separate native accessor from PopPasswordBase64, so the two are read
		/// and written through different entry points.
		/// </summary>
		public String PopPassword
		{
			get { return ckFromUni(CkMailManU_popPasswordW(m_pObj)); }
			set { CkMailManU_putPopPasswordW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. The wrapper does no Base64 encoding or decoding of its own; the text
		/// goes to native code as given.
		/// </summary>
		public String PopPasswordBase64
		{
			get { return ckFromUni(CkMailManU_popPasswordBase64W(m_pObj)); }
			set { CkMailManU_putPopPasswordBase64W(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool PopSsl
		{
			get { return (CkMailManU_getPopSslW(m_pObj)!=0); }
			set { CkMailManU_putPopSslW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// String pattern.
		/// </summary>
		public String PopUsername
		{
			get { return ckFromUni(CkMailManU_popUsernameW(m_pObj)); }
			set { CkMailManU_putPopUsernameW(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool PreferIpv6
		{
			get { return (CkMailManU_getPreferIpv6W(m_pObj)!=0); }
			set { CkMailManU_putPreferIpv6W(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Int pass-through. No unit conversion happens in managed code.
		/// </summary>
		public int ReadTimeout
		{
			get { return CkMailManU_getReadTimeoutW(m_pObj); }
			set { CkMailManU_putReadTimeoutW(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool RequireSslCertVerify
		{
			get { return (CkMailManU_getRequireSslCertVerifyW(m_pObj)!=0); }
			set { CkMailManU_putRequireSslCertVerifyW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool ResetDateOnLoad
		{
			get { return (CkMailManU_getResetDateOnLoadW(m_pObj)!=0); }
			set { CkMailManU_putResetDateOnLoadW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Int pass-through. Negative values are not rejected here.
		/// </summary>
		public int SendBufferSize
		{
			get { return CkMailManU_getSendBufferSizeW(m_pObj); }
			set { CkMailManU_putSendBufferSizeW(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool SendIndividual
		{
			get { return (CkMailManU_getSendIndividualW(m_pObj)!=0); }
			set { CkMailManU_putSendIndividualW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Int pass-through. Zero is forwarded like any other value.
		/// </summary>
		public int SizeLimit
		{
			get { return CkMailManU_getSizeLimitW(m_pObj); }
			set { CkMailManU_putSizeLimitW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern.
		/// </summary>
		public String SmtpAuthMethod
		{
			get { return ckFromUni(CkMailManU_smtpAuthMethodW(m_pObj)); }
			set { CkMailManU_putSmtpAuthMethodW(m_pObj,value); }
		}
		/// <summary>
		/// Read-only string, converted with ckFromUni on each read.
		/// </summary>
		public String SmtpFailReason
		{
			get { return ckFromUni(CkMailManU_smtpFailReasonW(m_pObj)); }
		}
		/// <summary>
		/// String pattern for the host name. It is not parsed in managed code.
		/// </summary>
		public String SmtpHost
		{
			get { return ckFromUni(CkMailManU_smtpHostW(m_pObj)); }
			set { CkMailManU_putSmtpHostW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern.
		/// </summary>
		public String SmtpLoginDomain
		{
			get { return ckFromUni(CkMailManU_smtpLoginDomainW(m_pObj)); }
			set { CkMailManU_putSmtpLoginDomainW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. The value is stored in the native object, and the getter copies it back
		/// out as a managed string.
		/// </summary>
		public String SmtpPassword
		{
			get { return ckFromUni(CkMailManU_smtpPasswordW(m_pObj)); }
			set { CkMailManU_putSmtpPasswordW(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool SmtpPipelining
		{
			get { return (CkMailManU_getSmtpPipeliningW(m_pObj)!=0); }
			set { CkMailManU_putSmtpPipeliningW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Int pass-through. No port range check.
		/// </summary>
		public int SmtpPort
		{
			get { return CkMailManU_getSmtpPortW(m_pObj); }
			set { CkMailManU_putSmtpPortW(m_pObj,value); }
		}
		/// <summary>
		/// Read-only string. Each read copies the full native text.
		/// </summary>
		public String SmtpSessionLog
		{
			get { return ckFromUni(CkMailManU_smtpSessionLogW(m_pObj)); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool SmtpSsl
		{
			get { return (CkMailManU_getSmtpSslW(m_pObj)!=0); }
			set { CkMailManU_putSmtpSslW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Read-only boolean. There is no setter.
		/// </summary>
		public bool SmtpSslServerCertVerified
		{
			get { return (CkMailManU_getSmtpSslServerCertVerifiedW(m_pObj)!=0); }
		}
		/// <summary>
		/// String pattern.
		/// </summary>
		public String SmtpUsername
		{
			get { return ckFromUni(CkMailManU_smtpUsernameW(m_pObj)); }
			set { CkMailManU_putSmtpUsernameW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern.
		/// </summary>
		public String SocksHostname
		{
			get { return ckFromUni(CkMailManU_socksHostnameW(m_pObj)); }
			set { CkMailManU_putSocksHostnameW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern.
		/// </summary>
		public String SocksPassword
		{
			get { return ckFromUni(CkMailManU_socksPasswordW(m_pObj)); }
			set { CkMailManU_putSocksPasswordW(m_pObj,value); }
		}
		/// <summary>
		/// Int pass-through. No port range check.
		/// </summary>
		public int SocksPort
		{
			get { return CkMailManU_getSocksPortW(m_pObj); }
			set { CkMailManU_putSocksPortW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern.
		/// </summary>
		public String SocksUsername
		{
			get { return ckFromUni(CkMailManU_socksUsernameW(m_pObj)); }
			set { CkMailManU_putSocksUsernameW(m_pObj,value); }
		}
		/// <summary>
		/// Int pass-through. Any int is accepted here, and native code decides what values it
		/// honours.
		/// </summary>
		public int SocksVersion
		{
			get { return CkMailManU_getSocksVersionW(m_pObj); }
			set { CkMailManU_putSocksVersionW(m_pObj,value); }
		}
		/// <summary>
		/// Int pass-through.
		/// </summary>
		public int SoRcvBuf
		{
			get { return CkMailManU_getSoRcvBufW(m_pObj); }
			set { CkMailManU_putSoRcvBufW(m_pObj,value); }
		}
		/// <summary>
		/// Int pass-through.
		/// </summary>
		public int SoSndBuf
		{
			get { return CkMailManU_getSoSndBufW(m_pObj); }
			set { CkMailManU_putSoSndBufW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern. The list text is forwarded without parsing.
		/// </summary>
		public String SslAllowedCiphers
		{
			get { return ckFromUni(CkMailManU_sslAllowedCiphersW(m_pObj)); }
			set { CkMailManU_putSslAllowedCiphersW(m_pObj,value); }
		}
		/// <summary>
		/// String pattern.
		/// </summary>
		public String SslProtocol
		{
			get { return ckFromUni(CkMailManU_sslProtocolW(m_pObj)); }
			set { CkMailManU_putSslProtocolW(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool StartTLS
		{
			get { return (CkMailManU_getStartTLSW(m_pObj)!=0); }
			set { CkMailManU_putStartTLSW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Boolean pattern. It is a separate native flag from StartTLS, with its own getter and
		/// setter entry points.
		/// </summary>
		public bool StartTLSifPossible
		{
			get { return (CkMailManU_getStartTLSifPossibleW(m_pObj)!=0); }
			set { CkMailManU_putStartTLSifPossibleW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Read-only string, rebuilt from native memory on each read.
		/// </summary>
		public String TlsCipherSuite
		{
			get { return ckFromUni(CkMailManU_tlsCipherSuiteW(m_pObj)); }
		}
		/// <summary>
		/// String pattern.
		/// </summary>
		public String TlsPinSet
		{
			get { return ckFromUni(CkMailManU_tlsPinSetW(m_pObj)); }
			set { CkMailManU_putTlsPinSetW(m_pObj,value); }
		}
		/// <summary>
		/// Read-only string.
		/// </summary>
		public String TlsVersion
		{
			get { return ckFromUni(CkMailManU_tlsVersionW(m_pObj)); }
		}
		/// <summary>
		/// String pattern. The text is forwarded unchanged, and the wrapper does not split or check
		/// it.
		/// </summary>
		public String UncommonOptions
		{
			get { return ckFromUni(CkMailManU_uncommonOptionsW(m_pObj)); }
			set { CkMailManU_putUncommonOptionsW(m_pObj,value); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool UseApop
		{
			get { return (CkMailManU_getUseApopW(m_pObj)!=0); }
			set { CkMailManU_putUseApopW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Boolean pattern.
		/// </summary>
		public bool VerboseLogging
		{
			get { return (CkMailManU_getVerboseLoggingW(m_pObj)!=0); }
			set { CkMailManU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Read-only string.
		/// </summary>
		public String Version
		{
			get { return ckFromUni(CkMailManU_versionW(m_pObj)); }
		}
		/// <summary>
		/// Passes a managed byte array to native code through a temporary byte-data object. The
		/// native call finishes before either temporary is released, and the native int result
		/// becomes the returned bool.
		/// </summary>
		public bool AddPfxSourceData(byte[] pfxData, String password)
		{
			// Creates the byte-data object that native code receives in place of the raw array.
			IntPtr ckData = newCkByteData();
			// ckFromBytes fills ckData from pfxData and returns a separate buffer pointer that
			// this method must free. A zero return means there is nothing to free.
			IntPtr input_pfxData = ckFromBytes(pfxData, ckData);
			// ckData is passed here, not input_pfxData, so native code reads the byte-data object.
			int retVal = CkMailManU_AddPfxSourceDataW(m_pObj, ckData, password);
			// The free must come after the native call, because native code may read the bytes
			// while it runs.
			if (input_pfxData != IntPtr.Zero) {
				Marshal.FreeHGlobal(input_pfxData);
			}
			// Releases the temporary byte-data object once native code has returned.
			disposeCkByteData(ckData);
			return (retVal != 0);
		}
		/// <summary>
		/// Both strings go to native code as UTF-16. The wrapper reads neither the file nor the
		/// password.
		/// </summary>
		public bool AddPfxSourceFile(String pfxFilePath, String password)
		{
			int retVal = CkMailManU_AddPfxSourceFileW(m_pObj, pfxFilePath, password);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns the native int unchanged, with no conversion to bool and no mapping of negative
		/// values.
		/// </summary>
		public int CheckMail()
		{
			return CkMailManU_CheckMailW(m_pObj);
		}
		/// <summary>
		/// Gets a task pointer from native code and wraps it. A zero pointer gives null, so callers
		/// must check before using the result.
		/// </summary>
		public Chilkat.Task CheckMailAsync()
		{
			IntPtr retObj = CkMailManU_CheckMailAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Void call. Any failure is not reported through a return value.
		/// </summary>
		public void ClearBadEmailAddresses()
		{
			CkMailManU_ClearBadEmailAddressesW(m_pObj);
		}
		/// <summary>
		/// Void call with no result.
		/// </summary>
		public void ClearPop3SessionLog()
		{
			CkMailManU_ClearPop3SessionLogW(m_pObj);
		}
		/// <summary>
		/// Void call with no result.
		/// </summary>
		public void ClearSmtpSessionLog()
		{
			CkMailManU_ClearSmtpSessionLogW(m_pObj);
		}
		/// <summary>
		/// The native int becomes a bool, with any nonzero value counting as true.
		/// </summary>
		public bool CloseSmtpConnection()
		{
			int retVal = CkMailManU_CloseSmtpConnectionW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Async twin of CloseSmtpConnection. It returns null when native code gives back a zero
		/// pointer.
		/// </summary>
		public Chilkat.Task CloseSmtpConnectionAsync()
		{
			IntPtr retObj = CkMailManU_CloseSmtpConnectionAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Wraps the returned native bundle pointer in a new EmailBundle. A zero pointer gives null
		/// rather than an empty bundle.
		/// </summary>
		public EmailBundle CopyMail()
		{
			IntPtr retObj = CkMailManU_CopyMailW(m_pObj);
			EmailBundle obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new EmailBundle(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Chilkat.Task wrapper, or null when native code returns zero.
		/// </summary>
		public Chilkat.Task CopyMailAsync()
		{
			IntPtr retObj = CkMailManU_CopyMailAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A null bundle is sent as IntPtr.Zero instead of throwing. What happens with a zero
		/// bundle is decided by native code.
		/// </summary>
		public bool DeleteBundle(EmailBundle emailBundle)
		{
			int retVal = CkMailManU_DeleteBundleW(m_pObj, (emailBundle == null) ? System.IntPtr.Zero : emailBundle.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Same null-to-zero conversion as DeleteBundle. The result is a Task wrapper or null.
		/// </summary>
		public Chilkat.Task DeleteBundleAsync(EmailBundle emailBundle)
		{
			IntPtr retObj = CkMailManU_DeleteBundleAsyncW(m_pObj, (emailBundle == null) ? System.IntPtr.Zero : emailBundle.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// msgnum is forwarded unchanged, with no managed check on its range or base.
		/// </summary>
		public bool DeleteByMsgnum(int msgnum)
		{
			int retVal = CkMailManU_DeleteByMsgnumW(m_pObj, msgnum);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task DeleteByMsgnumAsync(int msgnum)
		{
			IntPtr retObj = CkMailManU_DeleteByMsgnumAsyncW(m_pObj, msgnum);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The uidl string is passed as UTF-16, and a null string becomes a null pointer.
		/// </summary>
		public bool DeleteByUidl(String uidl)
		{
			int retVal = CkMailManU_DeleteByUidlW(m_pObj, uidl);
			return (retVal != 0);
		}
		public Chilkat.Task DeleteByUidlAsync(String uidl)
		{
			IntPtr retObj = CkMailManU_DeleteByUidlAsyncW(m_pObj, uidl);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Only the email's native handle crosses the boundary. A null email is sent as zero.
		/// </summary>
		public bool DeleteEmail(Email email)
		{
			int retVal = CkMailManU_DeleteEmailW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task DeleteEmailAsync(Email email)
		{
			IntPtr retObj = CkMailManU_DeleteEmailAsyncW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The StringArray is passed by its handle, so native code works on the caller's object
		/// rather than on a copy.
		/// </summary>
		public bool DeleteMultiple(StringArray uidlArray)
		{
			int retVal = CkMailManU_DeleteMultipleW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task DeleteMultipleAsync(StringArray uidlArray)
		{
			IntPtr retObj = CkMailManU_DeleteMultipleAsyncW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Wraps the returned native email. Null means native code returned a zero pointer.
		/// </summary>
		public Email FetchByMsgnum(int msgnum)
		{
			IntPtr retObj = CkMailManU_FetchByMsgnumW(m_pObj, msgnum);
			Email obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Email(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchByMsgnumAsync(int msgnum)
		{
			IntPtr retObj = CkMailManU_FetchByMsgnumAsyncW(m_pObj, msgnum);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Same wrapping as FetchByMsgnum, but looked up by the uidl string.
		/// </summary>
		public Email FetchEmail(String uidl)
		{
			IntPtr retObj = CkMailManU_FetchEmailW(m_pObj, uidl);
			Email obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Email(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchEmailAsync(String uidl)
		{
			IntPtr retObj = CkMailManU_FetchEmailAsyncW(m_pObj, uidl);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Copies bytes produced by native code into a new managed array through a temporary
		/// byte-data object that this method creates and disposes.
		/// </summary>
		public byte[] FetchMime(String uidl)
		{
			IntPtr outBytes0 = newCkByteData();
			// Native code fills outBytes0. Its int result is not read, so the returned array is
			// whatever ckToBytes finds in the buffer.
			CkMailManU_FetchMimeW(m_pObj, uidl ,outBytes0);
			// The bytes must be copied out before the next line disposes the buffer. In the other
			// order there would be nothing left to copy.
			byte[] returnData = ckToBytes(outBytes0);
			disposeCkByteData(outBytes0);
			return returnData;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchMimeAsync(String uidl)
		{
			IntPtr retObj = CkMailManU_FetchMimeAsyncW(m_pObj, uidl);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Native code writes into the caller's BinData through its handle. A null mimeData is sent
		/// as zero.
		/// </summary>
		public bool FetchMimeBd(String uidl, BinData mimeData)
		{
			int retVal = CkMailManU_FetchMimeBdW(m_pObj, uidl, (mimeData == null) ? System.IntPtr.Zero : mimeData.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchMimeBdAsync(String uidl, BinData mimeData)
		{
			IntPtr retObj = CkMailManU_FetchMimeBdAsyncW(m_pObj, uidl, (mimeData == null) ? System.IntPtr.Zero : mimeData.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Same buffer steps as FetchMime, but looked up by message number. The native int result
		/// is not read here either.
		/// </summary>
		public byte[] FetchMimeByMsgnum(int msgnum)
		{
			IntPtr outBytes0 = newCkByteData();
			CkMailManU_FetchMimeByMsgnumW(m_pObj, msgnum ,outBytes0);
			byte[] returnData = ckToBytes(outBytes0);
			disposeCkByteData(outBytes0);
			return returnData;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchMimeByMsgnumAsync(int msgnum)
		{
			IntPtr retObj = CkMailManU_FetchMimeByMsgnumAsyncW(m_pObj, msgnum);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A null uidlArray is sent as zero. A zero result pointer gives null, not an empty bundle.
		/// </summary>
		public EmailBundle FetchMultiple(StringArray uidlArray)
		{
			IntPtr retObj = CkMailManU_FetchMultipleW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl());
			EmailBundle obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new EmailBundle(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchMultipleAsync(StringArray uidlArray)
		{
			IntPtr retObj = CkMailManU_FetchMultipleAsyncW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Arguments are passed as uidlArray first and numBodyLines second, matching the P/Invoke
		/// order.
		/// </summary>
		public EmailBundle FetchMultipleHeaders(StringArray uidlArray, int numBodyLines)
		{
			IntPtr retObj = CkMailManU_FetchMultipleHeadersW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl(), numBodyLines);
			EmailBundle obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new EmailBundle(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchMultipleHeadersAsync(StringArray uidlArray, int numBodyLines)
		{
			IntPtr retObj = CkMailManU_FetchMultipleHeadersAsyncW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl(), numBodyLines);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a new StringArray wrapper around the native result, or null.
		/// </summary>
		public StringArray FetchMultipleMime(StringArray uidlArray)
		{
			IntPtr retObj = CkMailManU_FetchMultipleMimeW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl());
			StringArray obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new StringArray(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchMultipleMimeAsync(StringArray uidlArray)
		{
			IntPtr retObj = CkMailManU_FetchMultipleMimeAsyncW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Both parameters are ints, with numBodyLines first and messageNumber second. Swapping
		/// them at a call site still compiles, so callers must keep this order.
		/// </summary>
		public Email FetchSingleHeader(int numBodyLines, int messageNumber)
		{
			IntPtr retObj = CkMailManU_FetchSingleHeaderW(m_pObj, numBodyLines, messageNumber);
			Email obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Email(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Same int order as FetchSingleHeader. It returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchSingleHeaderAsync(int numBodyLines, int messageNumber)
		{
			IntPtr retObj = CkMailManU_FetchSingleHeaderAsyncW(m_pObj, numBodyLines, messageNumber);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// numBodyLines comes before the uidl string, matching the native declaration.
		/// </summary>
		public Email FetchSingleHeaderByUidl(int numBodyLines, String uidl)
		{
			IntPtr retObj = CkMailManU_FetchSingleHeaderByUidlW(m_pObj, numBodyLines, uidl);
			Email obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Email(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task FetchSingleHeaderByUidlAsync(int numBodyLines, String uidl)
		{
			IntPtr retObj = CkMailManU_FetchSingleHeaderByUidlAsyncW(m_pObj, numBodyLines, uidl);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// numBodyLines is forwarded unchanged. The result is a new EmailBundle wrapper, or null.
		/// </summary>
		public EmailBundle GetAllHeaders(int numBodyLines)
		{
			IntPtr retObj = CkMailManU_GetAllHeadersW(m_pObj, numBodyLines);
			EmailBundle obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new EmailBundle(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task GetAllHeadersAsync(int numBodyLines)
		{
			IntPtr retObj = CkMailManU_GetAllHeadersAsyncW(m_pObj, numBodyLines);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a new StringArray wrapper, or null when native code returns zero.
		/// </summary>
		public StringArray GetBadEmailAddrs()
		{
			IntPtr retObj = CkMailManU_GetBadEmailAddrsW(m_pObj);
			StringArray obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new StringArray(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a separate Email wrapper built from the native result. The email argument is not
		/// modified by this managed code.
		/// </summary>
		public Email GetFullEmail(Email email)
		{
			IntPtr retObj = CkMailManU_GetFullEmailW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl());
			Email obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Email(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task GetFullEmailAsync(Email email)
		{
			IntPtr retObj = CkMailManU_GetFullEmailAsyncW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The three ints go to native code in the order numBodyLines, fromIndex, toIndex. No
		/// managed code checks that fromIndex is no greater than toIndex.
		/// </summary>
		public EmailBundle GetHeaders(int numBodyLines, int fromIndex, int toIndex)
		{
			IntPtr retObj = CkMailManU_GetHeadersW(m_pObj, numBodyLines, fromIndex, toIndex);
			EmailBundle obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new EmailBundle(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Same argument order as GetHeaders. It returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task GetHeadersAsync(int numBodyLines, int fromIndex, int toIndex)
		{
			IntPtr retObj = CkMailManU_GetHeadersAsyncW(m_pObj, numBodyLines, fromIndex, toIndex);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns the native int unchanged.
		/// </summary>
		public int GetMailboxCount()
		{
			return CkMailManU_GetMailboxCountW(m_pObj);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task GetMailboxCountAsync()
		{
			IntPtr retObj = CkMailManU_GetMailboxCountAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The blocking call uses the lowercase-initial entry point getMailboxInfoXmlW and converts
		/// the returned pointer with ckFromUni, while the Async twin uses an uppercase name. Entry
		/// names must match the native export exactly.
		/// </summary>
		public String GetMailboxInfoXml()
		{
			IntPtr strResult = CkMailManU_getMailboxInfoXmlW(m_pObj);
			return ckFromUni(strResult);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task GetMailboxInfoXmlAsync()
		{
			IntPtr retObj = CkMailManU_GetMailboxInfoXmlAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns an unsigned 32-bit value, so results range from 0 to 4294967295 and never come
		/// back negative.
		/// </summary>
		public uint GetMailboxSize()
		{
			return CkMailManU_GetMailboxSizeW(m_pObj);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task GetMailboxSizeAsync()
		{
			IntPtr retObj = CkMailManU_GetMailboxSizeAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a new Cert wrapper, or null. This class declares no Async twin for it.
		/// </summary>
		public Cert GetPop3SslServerCert()
		{
			IntPtr retObj = CkMailManU_GetPop3SslServerCertW(m_pObj);
			Cert obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Cert(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a StringArray wrapper or null. There is no Async twin.
		/// </summary>
		public StringArray GetSentToEmailAddrs()
		{
			IntPtr retObj = CkMailManU_GetSentToEmailAddrsW(m_pObj);
			StringArray obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new StringArray(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns the native int unchanged.
		/// </summary>
		public int GetSizeByUidl(String uidl)
		{
			return CkMailManU_GetSizeByUidlW(m_pObj, uidl);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task GetSizeByUidlAsync(String uidl)
		{
			IntPtr retObj = CkMailManU_GetSizeByUidlAsyncW(m_pObj, uidl);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Cert wrapper or null.
		/// </summary>
		public Cert GetSmtpSslServerCert()
		{
			IntPtr retObj = CkMailManU_GetSmtpSslServerCertW(m_pObj);
			Cert obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Cert(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a StringArray wrapper or null.
		/// </summary>
		public StringArray GetUidls()
		{
			IntPtr retObj = CkMailManU_GetUidlsW(m_pObj);
			StringArray obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new StringArray(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task GetUidlsAsync()
		{
			IntPtr retObj = CkMailManU_GetUidlsAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool IsSmtpDsnCapable()
		{
			int retVal = CkMailManU_IsSmtpDsnCapableW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task IsSmtpDsnCapableAsync()
		{
			IntPtr retObj = CkMailManU_IsSmtpDsnCapableAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true. There is no Async twin.
		/// </summary>
		public bool IsUnlocked()
		{
			int retVal = CkMailManU_IsUnlockedW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Wraps the returned pointer in a new Chilkat.JsonObject, or returns null when it is zero.
		/// </summary>
		public Chilkat.JsonObject LastJsonData()
		{
			IntPtr retObj = CkMailManU_LastJsonDataW(m_pObj);
			Chilkat.JsonObject obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.JsonObject(retObj);
			}
			return obj;
		}
		/// <summary>
		/// File name forwarded as UTF-16. The Email wrapper is null when native code returns zero.
		/// No Async twin.
		/// </summary>
		public Email LoadEml(String emlFilename)
		{
			IntPtr retObj = CkMailManU_LoadEmlW(m_pObj, emlFilename);
			Email obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Email(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns an EmailBundle wrapper or null.
		/// </summary>
		public EmailBundle LoadMbx(String mbxFileName)
		{
			IntPtr retObj = CkMailManU_LoadMbxW(m_pObj, mbxFileName);
			EmailBundle obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new EmailBundle(retObj);
			}
			return obj;
		}
		/// <summary>
		/// MIME text passes whole as one UTF-16 string. The result is an Email wrapper or null.
		/// </summary>
		public Email LoadMime(String mimeText)
		{
			IntPtr retObj = CkMailManU_LoadMimeW(m_pObj, mimeText);
			Email obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Email(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The task is passed by handle, or as zero when null. The native int becomes a bool.
		/// </summary>
		public bool LoadTaskCaller(Chilkat.Task task)
		{
			int retVal = CkMailManU_LoadTaskCallerW(m_pObj, (task == null) ? System.IntPtr.Zero : task.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns an Email wrapper or null.
		/// </summary>
		public Email LoadXmlEmail(String filename)
		{
			IntPtr retObj = CkMailManU_LoadXmlEmailW(m_pObj, filename);
			Email obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Email(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Same as LoadXmlEmail, but the XML comes as a string instead of a file name.
		/// </summary>
		public Email LoadXmlEmailString(String xmlString)
		{
			IntPtr retObj = CkMailManU_LoadXmlEmailStringW(m_pObj, xmlString);
			Email obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Email(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns an EmailBundle wrapper or null.
		/// </summary>
		public EmailBundle LoadXmlFile(String filename)
		{
			IntPtr retObj = CkMailManU_LoadXmlFileW(m_pObj, filename);
			EmailBundle obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new EmailBundle(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns an EmailBundle wrapper or null.
		/// </summary>
		public EmailBundle LoadXmlString(String xmlString)
		{
			IntPtr retObj = CkMailManU_LoadXmlStringW(m_pObj, xmlString);
			EmailBundle obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new EmailBundle(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Calls the lowercase-initial string entry point and converts its result with ckFromUni.
		/// </summary>
		public String MxLookup(String emailAddress)
		{
			IntPtr strResult = CkMailManU_mxLookupW(m_pObj, emailAddress);
			return ckFromUni(strResult);
		}
		/// <summary>
		/// Returns a StringArray wrapper or null.
		/// </summary>
		public StringArray MxLookupAll(String emailAddress)
		{
			IntPtr retObj = CkMailManU_MxLookupAllW(m_pObj, emailAddress);
			StringArray obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new StringArray(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool OpenSmtpConnection()
		{
			int retVal = CkMailManU_OpenSmtpConnectionW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task OpenSmtpConnectionAsync()
		{
			IntPtr retObj = CkMailManU_OpenSmtpConnectionAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool Pop3Authenticate()
		{
			int retVal = CkMailManU_Pop3AuthenticateW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task Pop3AuthenticateAsync()
		{
			IntPtr retObj = CkMailManU_Pop3AuthenticateAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Same int-to-bool conversion as the other session calls.
		/// </summary>
		public bool Pop3BeginSession()
		{
			int retVal = CkMailManU_Pop3BeginSessionW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task Pop3BeginSessionAsync()
		{
			IntPtr retObj = CkMailManU_Pop3BeginSessionAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool Pop3Connect()
		{
			int retVal = CkMailManU_Pop3ConnectW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task Pop3ConnectAsync()
		{
			IntPtr retObj = CkMailManU_Pop3ConnectAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool Pop3EndSession()
		{
			int retVal = CkMailManU_Pop3EndSessionW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task Pop3EndSessionAsync()
		{
			IntPtr retObj = CkMailManU_Pop3EndSessionAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A separate native entry point from Pop3EndSession, with the same bool conversion.
		/// </summary>
		public bool Pop3EndSessionNoQuit()
		{
			int retVal = CkMailManU_Pop3EndSessionNoQuitW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task Pop3EndSessionNoQuitAsync()
		{
			IntPtr retObj = CkMailManU_Pop3EndSessionNoQuitAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool Pop3Noop()
		{
			int retVal = CkMailManU_Pop3NoopW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task Pop3NoopAsync()
		{
			IntPtr retObj = CkMailManU_Pop3NoopAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool Pop3Reset()
		{
			int retVal = CkMailManU_Pop3ResetW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task Pop3ResetAsync()
		{
			IntPtr retObj = CkMailManU_Pop3ResetAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// command and charset both go to native code as UTF-16 strings. The response pointer is
		/// converted with ckFromUni.
		/// </summary>
		public String Pop3SendRawCommand(String command, String charset)
		{
			IntPtr strResult = CkMailManU_pop3SendRawCommandW(m_pObj, command, charset);
			return ckFromUni(strResult);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task Pop3SendRawCommandAsync(String command, String charset)
		{
			IntPtr retObj = CkMailManU_Pop3SendRawCommandAsyncW(m_pObj, command, charset);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// All five parameters are strings, passed in the declared order. A swapped argument at a
		/// call site still compiles, so the order matters.
		/// </summary>
		public bool QuickSend(String fromAddr, String toAddr, String subject, String body, String smtpServer)
		{
			int retVal = CkMailManU_QuickSendW(m_pObj, fromAddr, toAddr, subject, body, smtpServer);
			return (retVal != 0);
		}
		/// <summary>
		/// Same five-string order as QuickSend. It returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task QuickSendAsync(String fromAddr, String toAddr, String subject, String body, String smtpServer)
		{
			IntPtr retObj = CkMailManU_QuickSendAsyncW(m_pObj, fromAddr, toAddr, subject, body, smtpServer);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns the native text converted with ckFromUni. A null email is sent as zero.
		/// </summary>
		public String RenderToMime(Email email)
		{
			IntPtr strResult = CkMailManU_renderToMimeW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl());
			return ckFromUni(strResult);
		}
		/// <summary>
		/// Native code writes into the caller's BinData through its handle. Nulls are sent as zero.
		/// </summary>
		public bool RenderToMimeBd(Email email, BinData renderedMime)
		{
			int retVal = CkMailManU_RenderToMimeBdW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl(), (renderedMime == null) ? System.IntPtr.Zero : renderedMime.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Uses the same byte-data buffer steps as FetchMime, with the native int result left
		/// unread.
		/// </summary>
		public byte[] RenderToMimeBytes(Email email)
		{
			IntPtr outBytes0 = newCkByteData();
			CkMailManU_RenderToMimeBytesW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl() ,outBytes0);
			byte[] returnData = ckToBytes(outBytes0);
			disposeCkByteData(outBytes0);
			return returnData;
		}
		/// <summary>
		/// The getImpl call shows that StringBuilder here is the library's own wrapper type, not
		/// System.Text.StringBuilder, which this file does not import.
		/// </summary>
		public bool RenderToMimeSb(Email email, StringBuilder renderedMime)
		{
			int retVal = CkMailManU_RenderToMimeSbW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl(), (renderedMime == null) ? System.IntPtr.Zero : renderedMime.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// The path is forwarded as UTF-16. A nonzero result becomes true.
		/// </summary>
		public bool SaveLastError(String path)
		{
			int retVal = CkMailManU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}
		/// <summary>
		/// The bundle is passed by handle, or as zero when null.
		/// </summary>
		public bool SendBundle(EmailBundle bundle)
		{
			int retVal = CkMailManU_SendBundleW(m_pObj, (bundle == null) ? System.IntPtr.Zero : bundle.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SendBundleAsync(EmailBundle bundle)
		{
			IntPtr retObj = CkMailManU_SendBundleAsyncW(m_pObj, (bundle == null) ? System.IntPtr.Zero : bundle.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The email is passed by handle, or as zero when null.
		/// </summary>
		public bool SendEmail(Email email)
		{
			int retVal = CkMailManU_SendEmailW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SendEmailAsync(Email email)
		{
			IntPtr retObj = CkMailManU_SendEmailAsyncW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Three strings in the order fromAddr, recipients, mimeSource. All are passed as UTF-16.
		/// </summary>
		public bool SendMime(String fromAddr, String recipients, String mimeSource)
		{
			int retVal = CkMailManU_SendMimeW(m_pObj, fromAddr, recipients, mimeSource);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SendMimeAsync(String fromAddr, String recipients, String mimeSource)
		{
			IntPtr retObj = CkMailManU_SendMimeAsyncW(m_pObj, fromAddr, recipients, mimeSource);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The MIME body comes from a BinData handle instead of a string.
		/// </summary>
		public bool SendMimeBd(String fromAddr, String recipients, BinData mimeData)
		{
			int retVal = CkMailManU_SendMimeBdW(m_pObj, fromAddr, recipients, (mimeData == null) ? System.IntPtr.Zero : mimeData.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SendMimeBdAsync(String fromAddr, String recipients, BinData mimeData)
		{
			IntPtr retObj = CkMailManU_SendMimeBdAsyncW(m_pObj, fromAddr, recipients, (mimeData == null) ? System.IntPtr.Zero : mimeData.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Uses the same byte-array conversion as AddPfxSourceData. The temporaries are freed only
		/// after the native send returns.
		/// </summary>
		public bool SendMimeBytes(String fromAddr, String recipients, byte[] mimeSource)
		{
			IntPtr ckData = newCkByteData();
			IntPtr input_mimeSource = ckFromBytes(mimeSource, ckData);
			// ckData, not the raw buffer pointer, is what native code receives.
			int retVal = CkMailManU_SendMimeBytesW(m_pObj, fromAddr, recipients, ckData);
			if (input_mimeSource != IntPtr.Zero) {
				Marshal.FreeHGlobal(input_mimeSource);
			}
			disposeCkByteData(ckData);
			return (retVal != 0);
		}
		/// <summary>
		/// Converts mimeSource through ckFromBytes in the same way as SendMimeBytes.
		/// </summary>
		public Chilkat.Task SendMimeBytesAsync(String fromAddr, String recipients, byte[] mimeSource)
		{
			IntPtr ckData = newCkByteData();
			IntPtr input_mimeSource = ckFromBytes(mimeSource, ckData);
			IntPtr retObj = CkMailManU_SendMimeBytesAsyncW(m_pObj, fromAddr, recipients, ckData);
			if (input_mimeSource != IntPtr.Zero) {
				Marshal.FreeHGlobal(input_mimeSource);
			}
			disposeCkByteData(ckData);
			// The task pointer is wrapped with the same zero check used by every Async method.
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The second string is a distribution list file name, not a recipient list.
		/// </summary>
		public bool SendMimeToList(String fromAddr, String distListFilename, String mimeSource)
		{
			int retVal = CkMailManU_SendMimeToListW(m_pObj, fromAddr, distListFilename, mimeSource);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SendMimeToListAsync(String fromAddr, String distListFilename, String mimeSource)
		{
			IntPtr retObj = CkMailManU_SendMimeToListAsyncW(m_pObj, fromAddr, distListFilename, mimeSource);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Both objects are passed by handle, and either one is sent as zero when null.
		/// </summary>
		public bool SendToDistributionList(Email emailObj, StringArray recipientList)
		{
			int retVal = CkMailManU_SendToDistributionListW(m_pObj, (emailObj == null) ? System.IntPtr.Zero : emailObj.getImpl(), (recipientList == null) ? System.IntPtr.Zero : recipientList.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SendToDistributionListAsync(Email emailObj, StringArray recipientList)
		{
			IntPtr retObj = CkMailManU_SendToDistributionListAsyncW(m_pObj, (emailObj == null) ? System.IntPtr.Zero : emailObj.getImpl(), (recipientList == null) ? System.IntPtr.Zero : recipientList.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The cert is passed by handle, or as zero when null.
		/// </summary>
		public bool SetDecryptCert(Cert cert)
		{
			int retVal = CkMailManU_SetDecryptCertW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Passes both the cert and the key by handle, in the order cert, then privateKey.
		/// </summary>
		public bool SetDecryptCert2(Cert cert, PrivateKey privateKey)
		{
			int retVal = CkMailManU_SetDecryptCert2W(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// SecureString resolves to the library's own wrapper, not System.Security.SecureString,
		/// which is not imported here. Only its handle is passed.
		/// </summary>
		public bool SetPassword(String protocol, SecureString password)
		{
			int retVal = CkMailManU_SetPasswordW(m_pObj, protocol, (password == null) ? System.IntPtr.Zero : password.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// The cert is passed by handle, or as zero when null.
		/// </summary>
		public bool SetSslClientCert(Cert cert)
		{
			int retVal = CkMailManU_SetSslClientCertW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// The first string is forwarded as given. The wrapper does not inspect it.
		/// </summary>
		public bool SetSslClientCertPem(String pemDataOrFilename, String pemPassword)
		{
			int retVal = CkMailManU_SetSslClientCertPemW(m_pObj, pemDataOrFilename, pemPassword);
			return (retVal != 0);
		}
		/// <summary>
		/// Both strings are forwarded as UTF-16.
		/// </summary>
		public bool SetSslClientCertPfx(String pfxFilename, String pfxPassword)
		{
			int retVal = CkMailManU_SetSslClientCertPfxW(m_pObj, pfxFilename, pfxPassword);
			return (retVal != 0);
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool SmtpAuthenticate()
		{
			int retVal = CkMailManU_SmtpAuthenticateW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SmtpAuthenticateAsync()
		{
			IntPtr retObj = CkMailManU_SmtpAuthenticateAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool SmtpConnect()
		{
			int retVal = CkMailManU_SmtpConnectW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SmtpConnectAsync()
		{
			IntPtr retObj = CkMailManU_SmtpConnectAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool SmtpNoop()
		{
			int retVal = CkMailManU_SmtpNoopW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SmtpNoopAsync()
		{
			IntPtr retObj = CkMailManU_SmtpNoopAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool SmtpReset()
		{
			int retVal = CkMailManU_SmtpResetW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SmtpResetAsync()
		{
			IntPtr retObj = CkMailManU_SmtpResetAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// bEncodeBase64 is sent as 0 for false and 1 for true, the same mapping as the boolean
		/// property setters. The response text is converted with ckFromUni.
		/// </summary>
		public String SmtpSendRawCommand(String command, String charset, bool bEncodeBase64)
		{
			IntPtr strResult = CkMailManU_smtpSendRawCommandW(m_pObj, command, charset, (bEncodeBase64 == false) ? 0 : 1);
			return ckFromUni(strResult);
		}
		/// <summary>
		/// Same 0/1 conversion as SmtpSendRawCommand. It returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SmtpSendRawCommandAsync(String command, String charset, bool bEncodeBase64)
		{
			IntPtr retObj = CkMailManU_SmtpSendRawCommandAsyncW(m_pObj, command, charset, (bEncodeBase64 == false) ? 0 : 1);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The SshKey argument, named sshUsername, is passed by its handle, or as zero when null.
		/// sshLogin goes as UTF-16.
		/// </summary>
		public bool SshAuthenticatePk(String sshLogin, SshKey sshUsername)
		{
			int retVal = CkMailManU_SshAuthenticatePkW(m_pObj, sshLogin, (sshUsername == null) ? System.IntPtr.Zero : sshUsername.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SshAuthenticatePkAsync(String sshLogin, SshKey sshUsername)
		{
			IntPtr retObj = CkMailManU_SshAuthenticatePkAsyncW(m_pObj, sshLogin, (sshUsername == null) ? System.IntPtr.Zero : sshUsername.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Both strings go to native code as UTF-16.
		/// </summary>
		public bool SshAuthenticatePw(String sshLogin, String sshPassword)
		{
			int retVal = CkMailManU_SshAuthenticatePwW(m_pObj, sshLogin, sshPassword);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SshAuthenticatePwAsync(String sshLogin, String sshPassword)
		{
			IntPtr retObj = CkMailManU_SshAuthenticatePwAsyncW(m_pObj, sshLogin, sshPassword);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool SshCloseTunnel()
		{
			int retVal = CkMailManU_SshCloseTunnelW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SshCloseTunnelAsync()
		{
			IntPtr retObj = CkMailManU_SshCloseTunnelAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// sshPort is forwarded unchanged, with no range check.
		/// </summary>
		public bool SshOpenTunnel(String sshHostname, int sshPort)
		{
			int retVal = CkMailManU_SshOpenTunnelW(m_pObj, sshHostname, sshPort);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task SshOpenTunnelAsync(String sshHostname, int sshPort)
		{
			IntPtr retObj = CkMailManU_SshOpenTunnelAsyncW(m_pObj, sshHostname, sshPort);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns an EmailBundle wrapper or null.
		/// </summary>
		public EmailBundle TransferMail()
		{
			IntPtr retObj = CkMailManU_TransferMailW(m_pObj);
			EmailBundle obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new EmailBundle(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task TransferMailAsync()
		{
			IntPtr retObj = CkMailManU_TransferMailAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a StringArray wrapper or null. A null uidlArray is sent as zero.
		/// </summary>
		public StringArray TransferMultipleMime(StringArray uidlArray)
		{
			IntPtr retObj = CkMailManU_TransferMultipleMimeW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl());
			StringArray obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new StringArray(retObj);
			}
			return obj;
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task TransferMultipleMimeAsync(StringArray uidlArray)
		{
			IntPtr retObj = CkMailManU_TransferMultipleMimeAsyncW(m_pObj, (uidlArray == null) ? System.IntPtr.Zero : uidlArray.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// The code string is forwarded as UTF-16, and the native int becomes a bool.
		/// </summary>
		public bool UnlockComponent(String code)
		{
			int retVal = CkMailManU_UnlockComponentW(m_pObj, code);
			return (retVal != 0);
		}
		/// <summary>
		/// The vault is passed by handle, or as zero when null.
		/// </summary>
		public bool UseCertVault(XmlCertVault vault)
		{
			int retVal = CkMailManU_UseCertVaultW(m_pObj, (vault == null) ? System.IntPtr.Zero : vault.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// The Ssh object is passed by handle. Native code gets a pointer to the caller's object,
		/// so the caller must keep it alive as long as native code may use it.
		/// </summary>
		public bool UseSsh(Ssh ssh)
		{
			int retVal = CkMailManU_UseSshW(m_pObj, (ssh == null) ? System.IntPtr.Zero : ssh.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Socket resolves to the library's own wrapper, since System.Net.Sockets is not imported.
		/// Only its handle crosses the boundary.
		/// </summary>
		public bool UseSshTunnel(Socket tunnel)
		{
			int retVal = CkMailManU_UseSshTunnelW(m_pObj, (tunnel == null) ? System.IntPtr.Zero : tunnel.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool VerifyPopConnection()
		{
			int retVal = CkMailManU_VerifyPopConnectionW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task VerifyPopConnectionAsync()
		{
			IntPtr retObj = CkMailManU_VerifyPopConnectionAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool VerifyPopLogin()
		{
			int retVal = CkMailManU_VerifyPopLoginW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task VerifyPopLoginAsync()
		{
			IntPtr retObj = CkMailManU_VerifyPopLoginAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// badAddrs is passed by handle, so native code works on the caller's StringArray object
		/// itself rather than a copy.
		/// </summary>
		public bool VerifyRecips(Email email, StringArray badAddrs)
		{
			int retVal = CkMailManU_VerifyRecipsW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl(), (badAddrs == null) ? System.IntPtr.Zero : badAddrs.getImpl());
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task VerifyRecipsAsync(Email email, StringArray badAddrs)
		{
			IntPtr retObj = CkMailManU_VerifyRecipsAsyncW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl(), (badAddrs == null) ? System.IntPtr.Zero : badAddrs.getImpl());
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool VerifySmtpConnection()
		{
			int retVal = CkMailManU_VerifySmtpConnectionW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task VerifySmtpConnectionAsync()
		{
			IntPtr retObj = CkMailManU_VerifySmtpConnectionAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}
		/// <summary>
		/// A nonzero native result becomes true.
		/// </summary>
		public bool VerifySmtpLogin()
		{
			int retVal = CkMailManU_VerifySmtpLoginW(m_pObj);
			return (retVal != 0);
		}
		/// <summary>
		/// Returns a Task wrapper or null.
		/// </summary>
		public Chilkat.Task VerifySmtpLoginAsync()
		{
			IntPtr retObj = CkMailManU_VerifySmtpLoginAsyncW(m_pObj);
			Chilkat.Task obj = null;
			if (retObj != IntPtr.Zero) {
				obj = new Chilkat.Task(retObj);
			}
			return obj;
		}


		// ----------------------------------------------
		// Pinvoke methods below...
		// ----------------------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_Create2W(int bCallbackOwned);
		/// <summary>
		/// Called only from the IntPtr constructor, on the adopted handle.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_setupReturnedObjCb(IntPtr pObj);
		/// <summary>
		/// Called only from disposeUnmanaged, with the handle copied before m_pObj is zeroed.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_DisposeW(IntPtr pObj);

		/// <summary>
		/// The boolean getters return a plain int, which the property turns into a bool by
		/// comparing it with zero.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getAbortCurrentW(IntPtr pObj);
		/// <summary>
		/// The boolean setters take an int, which the property fills with 1 or 0.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putAbortCurrentW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getAllOrNoneW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putAllOrNoneW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getAutoFixW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putAutoFixW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getAutoGenMessageIdW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putAutoGenMessageIdW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getAutoSmtpRsetW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putAutoSmtpRsetW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getAutoUnwrapSecurityW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putAutoUnwrapSecurityW(IntPtr pObj, int newVal);
		/// <summary>
		/// The string getters return IntPtr rather than String. The marshaller therefore neither
		/// converts nor frees the native buffer, and ckFromUni does the conversion.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_clientIpAddressW(IntPtr pObj);
		/// <summary>
		/// String setters take an LPWStr. The marshaller passes a UTF-16 copy that is valid only
		/// while the call runs, so native code must copy it to keep it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putClientIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		/// <summary>
		/// Returns an int with no matching put entry point, which is why the property has no
		/// setter.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getConnectFailReasonW(IntPtr pObj);
		/// <summary>
		/// Int getters and setters map one to one onto the int properties.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getConnectTimeoutW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putConnectTimeoutW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_dsnEnvidW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putDsnEnvidW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_dsnNotifyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putDsnNotifyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_dsnRetW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putDsnRetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getEmbedCertChainW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putEmbedCertChainW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_filterW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putFilterW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getHeartbeatMsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_heloHostnameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putHeloHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_httpProxyAuthMethodW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putHttpProxyAuthMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_httpProxyDomainW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putHttpProxyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_httpProxyHostnameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putHttpProxyHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_httpProxyPasswordW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putHttpProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getHttpProxyPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putHttpProxyPortW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_httpProxyUsernameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putHttpProxyUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getImmediateDeleteW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putImmediateDeleteW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getIncludeRootCertW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putIncludeRootCertW(IntPtr pObj, int newVal);
		/// <summary>
		/// These status getters have no put counterpart declared.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getIsPop3ConnectedW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getIsSmtpConnectedW(IntPtr pObj);
		/// <summary>
		/// The error text getters all return IntPtr, converted by ckFromUni in the properties.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_lastErrorXmlW(IntPtr pObj);
		/// <summary>
		/// One of the few status values with both a get and a put entry point.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_lastSendQFilenameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getLastSmtpStatusW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_logMailReceivedFilenameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putLogMailReceivedFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_logMailSentFilenameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putLogMailSentFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_mailHostW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putMailHostW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getMailPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putMailPortW(IntPtr pObj, int newVal);
		/// <summary>
		/// Plain int get/put pair.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getMaxCountW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putMaxCountW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_oAuth2AccessTokenW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putOAuth2AccessTokenW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getOpaqueSigningW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putOpaqueSigningW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_p7mEncryptAttachFilenameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putP7mEncryptAttachFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_p7mSigAttachFilenameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putP7mSigAttachFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_p7sSigAttachFilenameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putP7sSigAttachFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getPercentDoneScaleW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putPercentDoneScaleW(IntPtr pObj, int newVal);
		/// <summary>
		/// Int getter with no setter declared.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getPop3SessionIdW(IntPtr pObj);
		/// <summary>
		/// Returns a native string pointer for the session log property.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_pop3SessionLogW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getPop3SPAW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putPop3SPAW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getPop3SslServerCertVerifiedW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getPop3StlsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putPop3StlsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_popPasswordW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putPopPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_popPasswordBase64W(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putPopPasswordBase64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getPopSslW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putPopSslW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_popUsernameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putPopUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getPreferIpv6W(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putPreferIpv6W(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getReadTimeoutW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putReadTimeoutW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getRequireSslCertVerifyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putRequireSslCertVerifyW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getResetDateOnLoadW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putResetDateOnLoadW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSendBufferSizeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSendBufferSizeW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSendIndividualW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSendIndividualW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSizeLimitW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSizeLimitW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_smtpAuthMethodW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSmtpAuthMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		/// <summary>
		/// String getter with no put counterpart.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_smtpFailReasonW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_smtpHostW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSmtpHostW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_smtpLoginDomainW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSmtpLoginDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_smtpPasswordW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSmtpPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSmtpPipeliningW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSmtpPipeliningW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSmtpPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSmtpPortW(IntPtr pObj, int newVal);
		/// <summary>
		/// String getter with no put counterpart.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_smtpSessionLogW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSmtpSslW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSmtpSslW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSmtpSslServerCertVerifiedW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_smtpUsernameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSmtpUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_socksHostnameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSocksHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_socksPasswordW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSocksPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSocksPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSocksPortW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_socksUsernameW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSocksUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSocksVersionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSocksVersionW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSoRcvBufW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSoRcvBufW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getSoSndBufW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSoSndBufW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_sslAllowedCiphersW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSslAllowedCiphersW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_sslProtocolW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putSslProtocolW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getStartTLSW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putStartTLSW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getStartTLSifPossibleW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putStartTLSifPossibleW(IntPtr pObj, int newVal);
		/// <summary>
		/// String getter with no put counterpart.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_tlsCipherSuiteW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_tlsPinSetW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putTlsPinSetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		/// <summary>
		/// String getter with no put counterpart.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_tlsVersionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_uncommonOptionsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putUncommonOptionsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getUseApopW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putUseApopW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_putVerboseLoggingW(IntPtr pObj, int newVal);
		/// <summary>
		/// String getter with no put counterpart.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_versionW(IntPtr pObj);

		/// <summary>
		/// The pfxData parameter receives the byte-data object created by newCkByteData, not the
		/// raw byte buffer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_AddPfxSourceDataW(IntPtr pObj, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)]String password);
		/// <summary>
		/// Both parameters are explicit LPWStr strings.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_AddPfxSourceFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String pfxFilePath, [MarshalAs(UnmanagedType.LPWStr)]String password);

		/// <summary>
		/// Returns the int that CheckMail passes through unchanged.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_CheckMailW(IntPtr pObj);
		/// <summary>
		/// The Async entry points return a raw task pointer, which the managed side wraps or turns
		/// into null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_CheckMailAsyncW(IntPtr pObj);
		/// <summary>
		/// Declared void, so the managed method has no result to forward.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_ClearBadEmailAddressesW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_ClearPop3SessionLogW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_ClearSmtpSessionLogW(IntPtr pObj);
		/// <summary>
		/// Int result, turned into a bool by the caller.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_CloseSmtpConnectionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_CloseSmtpConnectionAsyncW(IntPtr pObj);
		/// <summary>
		/// Returns a raw bundle pointer, which the wrapper turns into an EmailBundle or null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_CopyMailW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_CopyMailAsyncW(IntPtr pObj);
		/// <summary>
		/// Object arguments are raw handles obtained from getImpl, or zero.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_DeleteBundleW(IntPtr pObj, IntPtr emailBundle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_DeleteBundleAsyncW(IntPtr pObj, IntPtr emailBundle);
		/// <summary>
		/// msgnum is a plain 32-bit int.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_DeleteByMsgnumW(IntPtr pObj, int msgnum);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_DeleteByMsgnumAsyncW(IntPtr pObj, int msgnum);
		/// <summary>
		/// uidl is marshalled as LPWStr.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_DeleteByUidlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_DeleteByUidlAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_DeleteEmailW(IntPtr pObj, IntPtr email);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_DeleteEmailAsyncW(IntPtr pObj, IntPtr email);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_DeleteMultipleW(IntPtr pObj, IntPtr uidlArray);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_DeleteMultipleAsyncW(IntPtr pObj, IntPtr uidlArray);
		/// <summary>
		/// Returns a raw email pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchByMsgnumW(IntPtr pObj, int msgnum);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchByMsgnumAsyncW(IntPtr pObj, int msgnum);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchEmailW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchEmailAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl);
		/// <summary>
		/// pRetVal is the output byte-data object. The int result is not read by FetchMime.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_FetchMimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchMimeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl);
		/// <summary>
		/// mimeData is the BinData handle that native code writes into.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_FetchMimeBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl, IntPtr mimeData);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchMimeBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl, IntPtr mimeData);
		/// <summary>
		/// pRetVal is the output byte-data object, used in the same way as in FetchMimeW.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_FetchMimeByMsgnumW(IntPtr pObj, int msgnum, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchMimeByMsgnumAsyncW(IntPtr pObj, int msgnum);
		/// <summary>
		/// Takes a StringArray handle and returns a bundle pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchMultipleW(IntPtr pObj, IntPtr uidlArray);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchMultipleAsyncW(IntPtr pObj, IntPtr uidlArray);
		/// <summary>
		/// Argument order is uidlArray, then numBodyLines.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchMultipleHeadersW(IntPtr pObj, IntPtr uidlArray, int numBodyLines);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchMultipleHeadersAsyncW(IntPtr pObj, IntPtr uidlArray, int numBodyLines);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchMultipleMimeW(IntPtr pObj, IntPtr uidlArray);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchMultipleMimeAsyncW(IntPtr pObj, IntPtr uidlArray);
		/// <summary>
		/// The int order numBodyLines, messageNumber must stay in step with the managed method.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchSingleHeaderW(IntPtr pObj, int numBodyLines, int messageNumber);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchSingleHeaderAsyncW(IntPtr pObj, int numBodyLines, int messageNumber);
		/// <summary>
		/// numBodyLines comes before the uidl string.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchSingleHeaderByUidlW(IntPtr pObj, int numBodyLines, [MarshalAs(UnmanagedType.LPWStr)]String uidl);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_FetchSingleHeaderByUidlAsyncW(IntPtr pObj, int numBodyLines, [MarshalAs(UnmanagedType.LPWStr)]String uidl);
		/// <summary>
		/// Returns a raw bundle pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetAllHeadersW(IntPtr pObj, int numBodyLines);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetAllHeadersAsyncW(IntPtr pObj, int numBodyLines);
		/// <summary>
		/// Returns a raw StringArray pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetBadEmailAddrsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetFullEmailW(IntPtr pObj, IntPtr email);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetFullEmailAsyncW(IntPtr pObj, IntPtr email);
		/// <summary>
		/// Three ints in the order numBodyLines, fromIndex, toIndex.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetHeadersW(IntPtr pObj, int numBodyLines, int fromIndex, int toIndex);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetHeadersAsyncW(IntPtr pObj, int numBodyLines, int fromIndex, int toIndex);
		/// <summary>
		/// Returns a plain int count value.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_GetMailboxCountW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetMailboxCountAsyncW(IntPtr pObj);
		/// <summary>
		/// A lowercase-initial entry returning a string pointer. Its name differs from the Async
		/// entry only in case.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_getMailboxInfoXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetMailboxInfoXmlAsyncW(IntPtr pObj);
		/// <summary>
		/// Unsigned return type, matching the uint result of GetMailboxSize.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern uint CkMailManU_GetMailboxSizeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetMailboxSizeAsyncW(IntPtr pObj);
		/// <summary>
		/// Returns a raw Cert pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetPop3SslServerCertW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetSentToEmailAddrsW(IntPtr pObj);
		/// <summary>
		/// Returns a plain int.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_GetSizeByUidlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetSizeByUidlAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String uidl);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetSmtpSslServerCertW(IntPtr pObj);
		/// <summary>
		/// Returns a raw StringArray pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetUidlsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_GetUidlsAsyncW(IntPtr pObj);
		/// <summary>
		/// Int result, turned into a bool.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_IsSmtpDsnCapableW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_IsSmtpDsnCapableAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_IsUnlockedW(IntPtr pObj);
		/// <summary>
		/// Returns a raw JsonObject pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_LastJsonDataW(IntPtr pObj);
		/// <summary>
		/// File name as LPWStr, returning a raw email pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_LoadEmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String emlFilename);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_LoadMbxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String mbxFileName);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_LoadMimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String mimeText);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_LoadQueuedEmailW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String path);
		/// <summary>
		/// The task handle comes from Task.getImpl.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_LoadXmlEmailW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String filename);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_LoadXmlEmailStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String xmlString);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_LoadXmlFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String filename);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_LoadXmlStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String xmlString);
		/// <summary>
		/// Returns a string pointer that MxLookup converts with ckFromUni.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_mxLookupW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String emailAddress);

		/// <summary>
		/// Uppercase entry returning a StringArray pointer rather than a string.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_MxLookupAllW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String emailAddress);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_OpenSmtpConnectionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_OpenSmtpConnectionAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_Pop3AuthenticateW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_Pop3AuthenticateAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_Pop3BeginSessionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_Pop3BeginSessionAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_Pop3ConnectW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_Pop3ConnectAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_Pop3EndSessionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_Pop3EndSessionAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_Pop3EndSessionNoQuitW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_Pop3EndSessionNoQuitAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_Pop3NoopW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_Pop3NoopAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_Pop3ResetW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_Pop3ResetAsyncW(IntPtr pObj);
		/// <summary>
		/// Lowercase-initial string entry point. Both inputs are LPWStr.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_pop3SendRawCommandW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String command, [MarshalAs(UnmanagedType.LPWStr)]String charset);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_Pop3SendRawCommandAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String command, [MarshalAs(UnmanagedType.LPWStr)]String charset);
		/// <summary>
		/// Five LPWStr parameters, in the same order as QuickSend.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_QuickSendW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String toAddr, [MarshalAs(UnmanagedType.LPWStr)]String subject, [MarshalAs(UnmanagedType.LPWStr)]String body, [MarshalAs(UnmanagedType.LPWStr)]String smtpServer);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_QuickSendAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String toAddr, [MarshalAs(UnmanagedType.LPWStr)]String subject, [MarshalAs(UnmanagedType.LPWStr)]String body, [MarshalAs(UnmanagedType.LPWStr)]String smtpServer);
		/// <summary>
		/// Lowercase-initial entry that returns a string pointer for RenderToMime.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_renderToMimeW(IntPtr pObj, IntPtr email);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_RenderToMimeBdW(IntPtr pObj, IntPtr email, IntPtr renderedMime);
		/// <summary>
		/// pRetVal is the byte-data object filled for RenderToMimeBytes.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_RenderToMimeBytesW(IntPtr pObj, IntPtr email, IntPtr pRetVal);
		/// <summary>
		/// The second handle is the StringBuilder wrapper's native object.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_RenderToMimeSbW(IntPtr pObj, IntPtr email, IntPtr renderedMime);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendBundleW(IntPtr pObj, IntPtr bundle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SendBundleAsyncW(IntPtr pObj, IntPtr bundle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendEmailW(IntPtr pObj, IntPtr email);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SendEmailAsyncW(IntPtr pObj, IntPtr email);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendMimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String recipients, [MarshalAs(UnmanagedType.LPWStr)]String mimeSource);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SendMimeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String recipients, [MarshalAs(UnmanagedType.LPWStr)]String mimeSource);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendMimeBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String recipients, IntPtr mimeData);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SendMimeBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String recipients, IntPtr mimeData);
		/// <summary>
		/// mimeSource here is the byte-data object built by ckFromBytes.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendMimeBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String recipients, IntPtr mimeSource);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SendMimeBytesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String recipients, IntPtr mimeSource);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendMimeBytesQW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String from, [MarshalAs(UnmanagedType.LPWStr)]String recipients, IntPtr mimeData);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendMimeQW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String recipients, [MarshalAs(UnmanagedType.LPWStr)]String mimeSource);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendMimeToListW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String distListFilename, [MarshalAs(UnmanagedType.LPWStr)]String mimeSource);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SendMimeToListAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String fromAddr, [MarshalAs(UnmanagedType.LPWStr)]String distListFilename, [MarshalAs(UnmanagedType.LPWStr)]String mimeSource);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendQW(IntPtr pObj, IntPtr email);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendQ2W(IntPtr pObj, IntPtr email, [MarshalAs(UnmanagedType.LPWStr)]String queueDir);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SendToDistributionListW(IntPtr pObj, IntPtr emailObj, IntPtr recipientList);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SendToDistributionListAsyncW(IntPtr pObj, IntPtr emailObj, IntPtr recipientList);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SetCSPW(IntPtr pObj, IntPtr csp);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SetDecryptCertW(IntPtr pObj, IntPtr cert);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SetDecryptCert2W(IntPtr pObj, IntPtr cert, IntPtr privateKey);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SetPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String protocol, IntPtr password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SetSslClientCertW(IntPtr pObj, IntPtr cert);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SetSslClientCertPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String pemDataOrFilename, [MarshalAs(UnmanagedType.LPWStr)]String pemPassword);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SetSslClientCertPfxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String pfxFilename, [MarshalAs(UnmanagedType.LPWStr)]String pfxPassword);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SmtpAuthenticateW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SmtpAuthenticateAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SmtpConnectW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SmtpConnectAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SmtpNoopW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SmtpNoopAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SmtpResetW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SmtpResetAsyncW(IntPtr pObj);
		/// <summary>
		/// bEncodeBase64 is an int that receives 0 or 1 from the wrapper.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_smtpSendRawCommandW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String command, [MarshalAs(UnmanagedType.LPWStr)]String charset, int bEncodeBase64);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SmtpSendRawCommandAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String command, [MarshalAs(UnmanagedType.LPWStr)]String charset, int bEncodeBase64);

		/// <summary>
		/// The third parameter is the SshKey handle, even though it is named sshUsername.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SshAuthenticatePkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String sshLogin, IntPtr sshUsername);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SshAuthenticatePkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String sshLogin, IntPtr sshUsername);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SshAuthenticatePwW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String sshLogin, [MarshalAs(UnmanagedType.LPWStr)]String sshPassword);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SshAuthenticatePwAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String sshLogin, [MarshalAs(UnmanagedType.LPWStr)]String sshPassword);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SshCloseTunnelW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SshCloseTunnelAsyncW(IntPtr pObj);
		/// <summary>
		/// sshPort is a plain int.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_SshOpenTunnelW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String sshHostname, int sshPort);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_SshOpenTunnelAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String sshHostname, int sshPort);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_TransferMailW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_TransferMailAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_TransferMultipleMimeW(IntPtr pObj, IntPtr uidlArray);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_TransferMultipleMimeAsyncW(IntPtr pObj, IntPtr uidlArray);
		/// <summary>
		/// code is passed as LPWStr.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]String code);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_UseCertVaultW(IntPtr pObj, IntPtr vault);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_UseSshW(IntPtr pObj, IntPtr ssh);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_UseSshTunnelW(IntPtr pObj, IntPtr tunnel);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_VerifyPopConnectionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_VerifyPopConnectionAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_VerifyPopLoginW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_VerifyPopLoginAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_VerifyRecipsW(IntPtr pObj, IntPtr email, IntPtr badAddrs);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_VerifyRecipsAsyncW(IntPtr pObj, IntPtr email, IntPtr badAddrs);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_VerifySmtpConnectionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_VerifySmtpConnectionAsyncW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern int CkMailManU_VerifySmtpLoginW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern IntPtr CkMailManU_VerifySmtpLoginAsyncW(IntPtr pObj);
		/// <summary>
		/// The marshaller turns the delegate into a function pointer that stays valid only while
		/// the delegate is reachable, which is why each setter also stores the delegate in a field.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
		/// <summary>
		/// Registers the EmailReceived function pointer. The delegate's string parameters are
		/// converted on each call.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_setFnEmailReceivedW(IntPtr pObj, EmailReceived delegateFn);
		/// <summary>
		/// Registers the PercentDone function pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
		/// <summary>
		/// Registers the ProgressInfo function pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
		/// <summary>
		/// Registers the TaskIdCompleted function pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
		/// <summary>
		/// Registers the TextData function pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		static extern void CkMailManU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

	}
}
