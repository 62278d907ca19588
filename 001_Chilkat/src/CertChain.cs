#pragma warning disable 1591

namespace Chilkat {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// CertChain
/// </summary>
public class CertChain  : CkObject {
	/// <summary>
	/// Handle to the native CertChain object; set to zero once disposed, after which every property
	/// and method passes zero to the native library.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Every entry point uses the wide-character ("W") variant with CharSet.Unicode, so strings
	/// cross as UTF-16 and returned IntPtr strings are read back through ckFromUni.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_CreateW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertChainU_CreateW();
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_DisposeW", CharSet=CharSet.Unicode)]
	private static extern void CkCertChainU_DisposeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_debugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertChainU_debugLogFilePathW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern void CkCertChainU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertChainU_lastErrorHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_lastErrorTextW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertChainU_lastErrorTextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_lastErrorXmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertChainU_lastErrorXmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern int CkCertChainU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern void CkCertChainU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_getNumCertsW", CharSet=CharSet.Unicode)]
	private static extern int CkCertChainU_getNumCertsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_getNumExpiredCertsW", CharSet=CharSet.Unicode)]
	private static extern int CkCertChainU_getNumExpiredCertsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_getReachesRootW", CharSet=CharSet.Unicode)]
	private static extern int CkCertChainU_getReachesRootW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern int CkCertChainU_getVerboseLoggingW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern void CkCertChainU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_versionW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertChainU_versionW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_GetCertW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertChainU_GetCertW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_IsRootTrustedW", CharSet=CharSet.Unicode)]
	private static extern int CkCertChainU_IsRootTrustedW(IntPtr pObj, IntPtr trustedRoots);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_LoadX5CW", CharSet=CharSet.Unicode)]
	private static extern int CkCertChainU_LoadX5CW(IntPtr pObj, IntPtr jwk);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_SaveLastErrorW", CharSet=CharSet.Unicode)]
	private static extern int CkCertChainU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertChainU_VerifyCertSignaturesW", CharSet=CharSet.Unicode)]
	private static extern int CkCertChainU_VerifyCertSignaturesW(IntPtr pObj);


	/// <summary>
	/// Guards disposeUnmanaged so the native object is released at most once, whether disposal
	/// comes from the base class or the finalizer.
	/// </summary>
	bool m_needDisposal = false;

	/// <summary>
	/// Default constructor
	/// </summary>
	public CertChain()
	{
		m_pObj = CkCertChainU_CreateW();
		m_needDisposal = true;
	}

	/// <summary>
	/// Wraps a handle the native library has already created, such as one returned by another
	/// object's method; the new wrapper takes ownership and frees it on disposal.
	/// </summary>
	public CertChain(IntPtr p)
	{
		m_pObj = p;
		m_needDisposal = true;
	}


	protected override void disposeUnmanaged()
	{
		// The flag is cleared and the handle zeroed before the native dispose call, so a second
		// call through the finalizer finds nothing left to free.
		if (m_needDisposal) {
			m_needDisposal = false;
			IntPtr ptr = m_pObj;
			m_pObj = (IntPtr)0;
			CkCertChainU_DisposeW(ptr);
		}
	}

	/// <summary>
	/// Releases the native object when the wrapper is collected without being disposed explicitly.
	/// </summary>
	~CertChain()
	{
		disposeUnmanaged();
	}

	// Don't call this method.  It is for internal Chilkat .NET use only.
	public IntPtr getImpl()
	{
		// The raw handle stays owned by this wrapper; a caller that keeps it must not use it after
		// this object is disposed.
		return m_pObj;
	}

	/// <summary>File path to the log file.</summary>
	public string DebugLogFilePath {
		set {
			CkCertChainU_putDebugLogFilePathW(m_pObj, value);
		}
		get {
			return ckFromUni(CkCertChainU_debugLogFilePathW(m_pObj));
		}
	}

	/// <summary>Error information that is set every time one of the methods is called. This is the HTML representation of LastErrorText.</summary>
	public string LastErrorHtml {
		get { return ckFromUni(CkCertChainU_lastErrorHtmlW(m_pObj)); }
	}

	/// <summary>Error information that is set every time one of the methods is called.</summary>
	public string LastErrorText {
		get { return ckFromUni(CkCertChainU_lastErrorTextW(m_pObj)); }
	}

	/// <summary>Error information that is set every time one of the methods is called. This is the XML representation of LastErrorText.</summary>
	public string LastErrorXml {
		get { return ckFromUni(CkCertChainU_lastErrorXmlW(m_pObj)); }
	}

	/// <summary>Indicates the success or failure of the last called method.</summary>
	public bool LastMethodSuccess {
		set {
			CkCertChainU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
		}
		get {
			// The native side reports booleans as int; any nonzero value counts as true.
			return (CkCertChainU_getLastMethodSuccessW(m_pObj) == 0) ? false : true;
		}
	}

	/// <summary>
	/// Number of certs in the cert chain.
	/// </summary>
	public int NumCerts {
		get { return CkCertChainU_getNumCertsW(m_pObj); }
	}

	/// <summary>
	/// Number of expired certs found in the chain.
	/// </summary>
	public int NumExpiredCerts {
		get { return CkCertChainU_getNumExpiredCertsW(m_pObj); }
	}

	/// <summary>
	/// True if the chain reaches the root cert, otherwise false.
	/// </summary>
	public bool ReachesRoot {
		get { return (CkCertChainU_getReachesRootW(m_pObj) == 0) ? false : true; }
	}

	/// <summary>
	/// When true, causes detailed information about the chain verification process to be logged.  This
	/// is useful for debugging cert path verification issues.
	/// </summary>
	public bool VerboseLogging {
		set {
			CkCertChainU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
		}
		get {
			return (CkCertChainU_getVerboseLoggingW(m_pObj) == 0) ? false : true;
		}
	}


	/// <summary>
	/// Version of the component/library.
	/// </summary>
	public string Version {
		get { return ckFromUni(CkCertChainU_versionW(m_pObj)); }
	}


	/// <summary>
	/// Returns the i'th cert in the chain. The first cert (at index 0) is always the cert used to create the chain. 
	/// </summary>
	public Cert GetCert(int index)
	{
		
		// A zero handle means no cert exists at that index, for example when the index is negative
		// or not below NumCerts, so the method returns null instead of wrapping a zero pointer.
		IntPtr retP = CkCertChainU_GetCertW(m_pObj, index);
		Cert retObj = null; 
		if (retP != IntPtr.Zero) {
			// The returned Cert owns the new native handle and frees it on its own disposal,
			// independently of this chain.
			retObj = new Cert(retP);
		}
		return retObj;
	}

	/// <summary>
	/// Returns true if the root cert at the top of the chain is trusted.
	/// </summary>
	public bool IsRootTrusted(TrustedRoots trustedRoots)
	{
		// A null trustedRoots is passed through as a zero handle rather than throwing, leaving the
		// native call to decide the result.
		int methodRetVal = CkCertChainU_IsRootTrustedW(m_pObj, (trustedRoots == null) ? System.IntPtr.Zero : trustedRoots.getImpl());
		return (methodRetVal == 0) ? false : true;
	}

	/// <summary>
	/// Loads a cert chain from the x5c field in a JSON Web Key (JWK).  If false is returned then
	/// check the LastErrorText property for details about the failure.
	/// </summary>
	public bool LoadX5C(JsonObject jwk)
	{
		// A null jwk becomes a zero handle; the outcome is then reported through the return value
		// and LastErrorText.
		int methodRetVal = CkCertChainU_LoadX5CW(m_pObj, (jwk == null) ? System.IntPtr.Zero : jwk.getImpl());
		return (methodRetVal == 0) ? false : true;
	}

	/// <summary>
	/// Save the current value of the LastErrorText property to a file.
	/// </summary>
	public bool SaveLastError(string path)
	{
		int methodRetVal = CkCertChainU_SaveLastErrorW(m_pObj, path);
		return (methodRetVal == 0) ? false : true;
	}

	/// <summary>
	/// Returns true if the signatures of the certs in the chain verify.  If false is returned, then check the
	/// LastErrorText property for information about why the verification failed.
	/// </summary>
	public bool VerifyCertSignatures()
	{
		int methodRetVal = CkCertChainU_VerifyCertSignaturesW(m_pObj);
		return (methodRetVal == 0) ? false : true;
	}

}
}
