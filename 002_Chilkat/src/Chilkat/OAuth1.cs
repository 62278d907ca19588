namespace Chilkat {

using System;
using System.Runtime.InteropServices;


// ***********************************************************
// *****                  OAuth1 Class                   *****
// ***********************************************************

/// <summary>
/// Signs URLs and generates OAuth authorization headers for OAuth 1.0 HTTP client requests.
/// </summary>
public class OAuth1 : CkObject
{
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_CreateW();
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_DisposeW(IntPtr handle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_authorizationHeaderW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_baseStringW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_consumerKeyW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putConsumerKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_consumerSecretW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putConsumerSecretW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_debugLogFilePathW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_encodedSignatureW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_generatedUrlW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_hmacKeyW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_lastErrorHtmlW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_lastErrorTextW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_lastErrorXmlW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern int CkOAuth1U_getLastMethodSuccessW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putLastMethodSuccessW(IntPtr objHandle, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_nonceW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putNonceW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_oauthMethodW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putOauthMethodW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_oauthUrlW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putOauthUrlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_oauthVersionW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putOauthVersionW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_queryStringW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_realmW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putRealmW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_signatureW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_signatureMethodW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putSignatureMethodW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_timestampW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putTimestampW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_tokenW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putTokenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_tokenSecretW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putTokenSecretW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern int CkOAuth1U_getVerboseLoggingW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern void CkOAuth1U_putVerboseLoggingW(IntPtr objHandle, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	private static extern IntPtr CkOAuth1U_versionW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern int CkOAuth1U_AddParamW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
	[DllImport("chilkatMono-9_5_0")]
	private static extern int CkOAuth1U_GenerateW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern int CkOAuth1U_GenNonceW(IntPtr objHandle, int numBytes);
	[DllImport("chilkatMono-9_5_0")]
	private static extern int CkOAuth1U_GenTimestampW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0")]
	private static extern int CkOAuth1U_RemoveParamW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
	[DllImport("chilkatMono-9_5_0")]
	private static extern int CkOAuth1U_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport("chilkatMono-9_5_0")]
	private static extern int CkOAuth1U_SetRsaKeyW(IntPtr objHandle, IntPtr privKey);
	private bool m_needDisposal;
	private IntPtr m_pObj;


	/// <summary>
	/// Creates a new native OAuth1 object that this wrapper owns and frees on dispose or
	/// finalization.
	/// </summary>
	public OAuth1()
	{
		m_pObj = CkOAuth1U_CreateW();
		m_needDisposal = true;
	}

	/// <summary>
	/// Adopts an existing native handle and takes ownership of it: m_needDisposal is true, so this
	/// wrapper will free the handle on dispose or finalization. The caller must not free it
	/// separately or pass the same handle to a second wrapper.
	/// </summary>
	public OAuth1(IntPtr handle)
	{
		m_pObj = handle;
		m_needDisposal = true;
	}

	/// <summary>
	/// Releases the native object at most once: the flag is cleared and the field zeroed before the
	/// native dispose call, so a second call (explicit dispose followed by the finalizer) returns
	/// early instead of freeing the same handle twice.
	/// </summary>
	protected override void disposeUnmanaged()
	{
		if (!m_needDisposal) return;
		m_needDisposal = false;
		// The handle is copied to a local and the field set to IntPtr.Zero before freeing, so no
		// member of this wrapper is left holding a pointer to freed native memory.
		IntPtr h = m_pObj;
		m_pObj = IntPtr.Zero;
		CkOAuth1U_DisposeW(h);
	}

	/// <summary>
	/// Finalizer safety net for callers that never dispose; it goes through the same guarded path,
	/// so it is harmless after an explicit dispose.
	/// </summary>
	~OAuth1()
	{
		disposeUnmanaged();
	}

	/// <summary>
	/// Gets the wrapped pointer to the unmanaged Chilkat C-language API object. This method is used internally
	/// by C# wrapper. (Never used by an ordinary application.)
	/// </summary>
	/// <returns> A pointer to the unmanaged Chilkat C-language API object</returns>
	public IntPtr getImpl()
	{
		return m_pObj;
	}
	/// <summary>
	/// The actual HTTP Authorization header that gets sent to the server.
	/// Since Generate can be called more than once
	/// (to generate authorization headers for different URLs), it is necessary
	/// to fetch the AuthorizationHeader property after each call.
	/// </summary>
	public string AuthorizationHeader {
		// Reflects only the most recent Generate call, so read it right after each Generate and
		// before the next one.
		get { return ckFromUni(CkOAuth1U_authorizationHeaderW(m_pObj)); }
	}

	/// <summary>
	/// The OAuth1.0 base-string.
	/// </summary>
	public string BaseString {
		get { return ckFromUni(CkOAuth1U_baseStringW(m_pObj)); }
	}

	/// <summary>
	/// The OAuth1.0 Consumer Key assigned by the service provider to the consumer.
	/// </summary>
	public string ConsumerKey {
		get { return ckFromUni(CkOAuth1U_consumerKeyW(m_pObj)); }
		// Setters pass the string straight to the native call marshalled as a UTF-16 pointer; a
		// null value is passed to native code as a null pointer.
		set { CkOAuth1U_putConsumerKeyW(m_pObj, value); }
	}


	/// <summary>
	/// The OAuth1.0 Consumer Secret assigned by the service provider to the consumer. Secret used by the consumer to establish ownership of the key. 
	/// </summary>
	public string ConsumerSecret {
		get { return ckFromUni(CkOAuth1U_consumerSecretW(m_pObj)); }
		set { CkOAuth1U_putConsumerSecretW(m_pObj, value); }
	}


	/// <summary>
	/// A file path to a log.
	/// </summary>
	public string DebugLogFilePath {
		get { return ckFromUni(CkOAuth1U_debugLogFilePathW(m_pObj)); }
		// The native object writes its log to this path.
		set { CkOAuth1U_putDebugLogFilePathW(m_pObj, value); }
	}

	/// <summary>
	/// The OAuth1.0 signature encoded for transport.
	/// </summary>
	public string EncodedSignature {
		get { return ckFromUni(CkOAuth1U_encodedSignatureW(m_pObj)); }
	}

	/// <summary>
	/// The URL generated by the last call to Generate.
	/// </summary>
	public string GeneratedUrl {
		// Like AuthorizationHeader, this is overwritten by every Generate call.
		get { return ckFromUni(CkOAuth1U_generatedUrlW(m_pObj)); }
	}

	/// <summary>
	/// The HMAC signature key.
	/// </summary>
	public string HmacKey {
		get { return ckFromUni(CkOAuth1U_hmacKeyW(m_pObj)); }
	}

	/// <summary>
	/// The HTML representation of LastErrorText.
	/// </summary>
	public string LastErrorHtml {
		get { return ckFromUni(CkOAuth1U_lastErrorHtmlW(m_pObj)); }
	}

	/// <summary>
	/// Information about the last method called - useful for diagnosing failures.
	/// </summary>
	public string LastErrorText {
		get { return ckFromUni(CkOAuth1U_lastErrorTextW(m_pObj)); }
	}

	/// <summary>
	/// The XML representation of LastErrorText.
	/// </summary>
	public string LastErrorXml {
		get { return ckFromUni(CkOAuth1U_lastErrorXmlW(m_pObj)); }
	}

	/// <summary>
	/// This is how the caller knows if a method succeeded or failed when the method does not normally have a return value.
	/// </summary>
	public bool LastMethodSuccess {
		// The native flag is an int; any nonzero value reads as true, and the setter writes back
		// exactly 1 or 0.
		get { if (CkOAuth1U_getLastMethodSuccessW(m_pObj) == 0) return false; else return true; }
		set { CkOAuth1U_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
	}

	/// <summary>
	/// A randomly-generated, unique, single-use token for each HTTP request.
	/// It may be generated by calling the GenNonce method.
	/// </summary>
	public string Nonce {
		// Must be fresh for each request; either assign it or call GenNonce before each Generate.
		get { return ckFromUni(CkOAuth1U_nonceW(m_pObj)); }
		set { CkOAuth1U_putNonceW(m_pObj, value); }
	}

	/// <summary>
	/// The HTTP method of the OAuth1.0 request.
	/// </summary>
	public string OauthMethod {
		get { return ckFromUni(CkOAuth1U_oauthMethodW(m_pObj)); }
		set { CkOAuth1U_putOauthMethodW(m_pObj, value); }
	}


	/// <summary>
	/// The URL for the OAuth1.0 HTTP request.
	/// </summary>
	public string OauthUrl {
		get { return ckFromUni(CkOAuth1U_oauthUrlW(m_pObj)); }
		set { CkOAuth1U_putOauthUrlW(m_pObj, value); }
	}


	/// <summary>
	/// The OAuth version, such as "1.0".
	/// </summary>
	public string OauthVersion {
		get { return ckFromUni(CkOAuth1U_oauthVersionW(m_pObj)); }
		set { CkOAuth1U_putOauthVersionW(m_pObj, value); }
	}


	/// <summary>
	/// The parameters and their values that form the query-string of the URL.
	/// </summary>
	public string QueryString {
		get { return ckFromUni(CkOAuth1U_queryStringW(m_pObj)); }
	}

	/// <summary>
	/// The OAuth1.0 realm assigned by the OAuth1.0 Service Provider. Normally not used, but in certain cases the realm may be required.
	/// </summary>
	public string Realm {
		get { return ckFromUni(CkOAuth1U_realmW(m_pObj)); }
		set { CkOAuth1U_putRealmW(m_pObj, value); }
	}

	/// <summary>
	/// The OAuth1.0 signature.
	/// </summary>
	public string Signature {
		get { return ckFromUni(CkOAuth1U_signatureW(m_pObj)); }
	}


	/// <summary>
	/// The OAuth1.0 signature method, such as HMAC-SHA1 or RSA-SHA1.
	/// </summary>
	public string SignatureMethod {
		get { return ckFromUni(CkOAuth1U_signatureMethodW(m_pObj)); }
		// Switching this to RSA-SHA1 requires a key supplied through SetRsaKey before Generate.
		set { CkOAuth1U_putSignatureMethodW(m_pObj, value); }
	}


	/// <summary>
	/// The time when the service request is generated. The timestamp value MUST be a positive integer and MUST be equal or greater than the timestamp used in previous requests.
	/// 
	/// It may be generated by calling GenTimestamp.
	/// </summary>
	public string Timestamp {
		get { return ckFromUni(CkOAuth1U_timestampW(m_pObj)); }
		// Stored as a string; GenTimestamp fills it with the current time in seconds, so a value
		// set here is replaced the next time GenTimestamp is called.
		set { CkOAuth1U_putTimestampW(m_pObj, value); }
	}

	/// <summary>
	/// The OAuth1.0 token.
	/// </summary>
	public string Token {
		get { return ckFromUni(CkOAuth1U_tokenW(m_pObj)); }
		set { CkOAuth1U_putTokenW(m_pObj, value); }
	}

	/// <summary>
	/// The OAuth1.0 token secret.
	/// </summary>
	public string TokenSecret {
		get { return ckFromUni(CkOAuth1U_tokenSecretW(m_pObj)); }
		set { CkOAuth1U_putTokenSecretW(m_pObj, value); }
	}

	/// <summary>
	/// When true, intermediate steps are output to the log. This option is for debugging purposes. It should normally be left false.
	/// </summary>
	public bool VerboseLogging {
		get { if (CkOAuth1U_getVerboseLoggingW(m_pObj) == 0) return false; else return true; }
		// Verbose output goes to the debug log, and intermediate steps may include secret
		// material.
		set { CkOAuth1U_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
	}

	/// <summary>
	/// Version of the component/library.
	/// </summary>
	public string Version {
		get { return ckFromUni(CkOAuth1U_versionW(m_pObj)); }
	}

	/// <summary>
	/// Adds an HTTP request parameter that is included when generating URL signatures and OAuth authorization headers.
	/// </summary>
	/// <param name="name">The name of the parameter.</param>
	/// <param name="value">The value of the parameter.</param>
	/// <returns>true for success, false for failure.</returns>
	public bool AddParam(string name, string value)
	{
		// Parameters accumulate on the native object across Generate calls until removed with
		// RemoveParam, so one left over from an earlier request is still included in later
		// signatures.
		return (0 != CkOAuth1U_AddParamW(m_pObj, name, value));
	}

	/// <summary>
	/// Generates the signature for an OAuth1.0 HTTP request for the URL contained in the OauthUrl property.
	/// </summary>
	/// <returns>true for success, false for failure.</returns>
	public bool Generate()
	{
		// Every native int result is mapped to bool as nonzero means true; the same convention is
		// used by all the methods below.
		return (0 != CkOAuth1U_GenerateW(m_pObj));
	}

	/// <summary>
	/// Generates a random OAuth "Nonce" and saves it to the Nonce property.
	/// </summary>
	/// <param name="numBytes">number of random bytes to use in random nonce</param>
	/// <returns>true for success, false for failure.</returns>
	public bool GenNonce(int numBytes)
	{
		// numBytes is the count of random bytes behind the nonce, not the length of the resulting
		// string.
		return (0 != CkOAuth1U_GenNonceW(m_pObj, numBytes));
	}

	/// <summary>
	/// Generates the current timestamp in seconds.  The generated timestamp is saved to the Timestamp property.
	/// </summary>
	/// <returns>true for success, false for failure.</returns>
	public bool GenTimestamp()
	{
		return (0 != CkOAuth1U_GenTimestampW(m_pObj));
	}

	/// <summary>
	/// Removes an existing HTTP request parameter.
	/// </summary>
	/// <param name="name">The name of the parameter to remove.</param>
	/// <returns>true for success, false for failure.</returns>
	public bool RemoveParam(string name)
	{
		// Returns false when the removal fails; check LastErrorText for the reason.
		return (0 != CkOAuth1U_RemoveParamW(m_pObj, name));
	}
	/// <summary>
	/// Troubleshooting tool that saves the LastError information to the file specified by path,
	/// so that it can be viewed after the process terminates.
	/// </summary>
	/// <param name="path">Absolute or relative path of the file to write.</param>
	/// <returns>true for success, false for failure.</returns>
	public bool SaveLastError(string path)
	{
		// Writes the LastError information to disk so it can be inspected after the process exits;
		// a relative path resolves against the process working directory.
		return (0 != CkOAuth1U_SaveLastErrorW(m_pObj, path));
	}

	/// <summary>
	/// Sets the RSA private key to be used when SignatureMethod = "RSA-SHA1". 
	/// </summary>
	/// <param name="privKey">RSA private key</param>
	/// <returns>true for success, false for failure.</returns>
	public bool SetRsaKey(Chilkat.PrivateKey privKey)
	{
		// A null key is passed to the native call as IntPtr.Zero rather than throwing; the key's
		// native object is referenced by pointer, so the PrivateKey wrapper is expected to stay
		// alive while it is in use.
		return (0 != CkOAuth1U_SetRsaKeyW(m_pObj, (privKey == null) ? IntPtr.Zero : privKey.getImpl()));
	}
}
}
