#pragma warning disable 1591

namespace Chilkat {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// CertStore
/// </summary>
public class CertStore  : CkObject {
	/// <summary>
	/// Handle to the native CertStore object; zeroed once disposed, so later calls pass zero to the
	/// native library.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Entry points use the UTF-16 ("W") variants; strings returned as IntPtr are converted with
	/// ckFromUni.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_CreateW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_CreateW();
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_DisposeW", CharSet=CharSet.Unicode)]
	private static extern void CkCertStoreU_DisposeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_getAvoidWindowsPkAccessW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_getAvoidWindowsPkAccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_putAvoidWindowsPkAccessW", CharSet=CharSet.Unicode)]
	private static extern void CkCertStoreU_putAvoidWindowsPkAccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_debugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_debugLogFilePathW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern void CkCertStoreU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_lastErrorHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_lastErrorTextW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_lastErrorTextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_lastErrorXmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_lastErrorXmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern void CkCertStoreU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_getNumCertificatesW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_getNumCertificatesW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_getNumEmailCertsW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_getNumEmailCertsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_getVerboseLoggingW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern void CkCertStoreU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_versionW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_versionW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_AddCertificateW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_AddCertificateW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_CreateFileStoreW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_CreateFileStoreW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_CreateMemoryStoreW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_CreateMemoryStoreW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_CreateRegistryStoreW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_CreateRegistryStoreW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string regRoot, [MarshalAs(UnmanagedType.LPWStr)] string regPath);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_FindCertByKeyContainerW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_FindCertByKeyContainerW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_FindCertByRfc822NameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_FindCertByRfc822NameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_FindCertBySerialW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_FindCertBySerialW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_FindCertBySha1ThumbprintW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_FindCertBySha1ThumbprintW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_FindCertBySubjectW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_FindCertBySubjectW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_FindCertBySubjectCNW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_FindCertBySubjectCNW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_FindCertBySubjectEW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_FindCertBySubjectEW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_FindCertBySubjectOW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_FindCertBySubjectOW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_FindCertForEmailW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_FindCertForEmailW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string emailAddress);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_GetCertificateW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_GetCertificateW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_GetEmailCertW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkCertStoreU_GetEmailCertW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_LoadPemFileW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_LoadPemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pemPath);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_LoadPemStrW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_LoadPemStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pemString);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_LoadPfxDataW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_LoadPfxDataW(IntPtr pObj, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)] string password);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_LoadPfxFileW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_LoadPfxFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pfxFilename, [MarshalAs(UnmanagedType.LPWStr)] string password);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_OpenCurrentUserStoreW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_OpenCurrentUserStoreW(IntPtr pObj, int readOnly);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_OpenFileStoreW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_OpenFileStoreW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename, int readOnly);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_OpenLocalSystemStoreW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_OpenLocalSystemStoreW(IntPtr pObj, int readOnly);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_OpenRegistryStoreW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_OpenRegistryStoreW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string regRoot, [MarshalAs(UnmanagedType.LPWStr)] string regPath, int readOnly);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_OpenSmartcardW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_OpenSmartcardW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string csp);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_OpenWindowsStoreW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_OpenWindowsStoreW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string storeLocation, [MarshalAs(UnmanagedType.LPWStr)] string storeName, int readOnly);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_RemoveCertificateW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_RemoveCertificateW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkCertStoreU_SaveLastErrorW", CharSet=CharSet.Unicode)]
	private static extern int CkCertStoreU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);


	/// <summary>
	/// Ensures the native store is released at most once across explicit disposal and finalization.
	/// </summary>
	bool m_needDisposal = false;

	/// <summary>
	/// Default constructor
	/// </summary>
	public CertStore()
	{
		m_pObj = CkCertStoreU_CreateW();
		m_needDisposal = true;
	}

	/// <summary>
	/// Adopts a handle already created natively, and this wrapper becomes responsible for freeing
	/// it.
	/// </summary>
	public CertStore(IntPtr p)
	{
		m_pObj = p;
		m_needDisposal = true;
	}


	protected override void disposeUnmanaged()
	{
		// The flag is cleared and the handle zeroed before the dispose call, so a repeated call is
		// a no-op.
		if (m_needDisposal) {
			m_needDisposal = false;
			IntPtr ptr = m_pObj;
			m_pObj = (IntPtr)0;
			CkCertStoreU_DisposeW(ptr);
		}
	}

	/// <summary>
	/// Frees the native store if the wrapper is collected without explicit disposal.
	/// </summary>
	~CertStore()
	{
		disposeUnmanaged();
	}

	// Don't call this method.  It is for internal Chilkat .NET use only.
	public IntPtr getImpl()
	{
		// The handle remains owned by this wrapper and becomes invalid once it is disposed.
		return m_pObj;
	}

	/// <summary>File path to the log file.</summary>
	public string DebugLogFilePath {
		set {
			CkCertStoreU_putDebugLogFilePathW(m_pObj, value);
		}
		get {
			return ckFromUni(CkCertStoreU_debugLogFilePathW(m_pObj));
		}
	}

	/// <summary>Error information that is set every time one of the methods is called. This is the HTML representation of LastErrorText.</summary>
	public string LastErrorHtml {
		get { return ckFromUni(CkCertStoreU_lastErrorHtmlW(m_pObj)); }
	}

	/// <summary>Error information that is set every time one of the methods is called.</summary>
	public string LastErrorText {
		get { return ckFromUni(CkCertStoreU_lastErrorTextW(m_pObj)); }
	}

	/// <summary>Error information that is set every time one of the methods is called. This is the XML representation of LastErrorText.</summary>
	public string LastErrorXml {
		get { return ckFromUni(CkCertStoreU_lastErrorXmlW(m_pObj)); }
	}

	/// <summary>Indicates the success or failure of the last called method.</summary>
	public bool LastMethodSuccess {
		set {
			CkCertStoreU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
		}
		get {
			// Native booleans arrive as int; zero is false and every other value is true.
			return (CkCertStoreU_getLastMethodSuccessW(m_pObj) == 0) ? false : true;
		}
	}

	/// <summary>
	/// Returns the number of certificates in the cert store.
	/// </summary>
	public int NumCertificates {
		get { return CkCertStoreU_getNumCertificatesW(m_pObj); }
	}

	/// <summary>
	/// Verbose Logging. Causes verbose information to be logged for debugging purposes. This can
	/// help you to discover why a method call failed.
	/// </summary>
	public bool VerboseLogging {
		set {
			CkCertStoreU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
		}
		get {
			return (CkCertStoreU_getVerboseLoggingW(m_pObj) == 0) ? false : true;
		}
	}


	/// <summary>
	/// Version of the component/library.
	/// </summary>
	public string Version {
		get { return ckFromUni(CkCertStoreU_versionW(m_pObj)); }
	}


	/// <summary>
	/// Search the certificates by email address.
	/// </summary>
	public Cert FindCertByRfc822Name(string name)
	{
		
		// Every Find and Get method below follows the same rule: a zero handle means no match and
		// yields null, and a nonzero handle becomes a new Cert that owns it.
		IntPtr retP = CkCertStoreU_FindCertByRfc822NameW(m_pObj, name);
		Cert retObj = null; 
		if (retP != IntPtr.Zero) {
			// The caller owns this Cert; disposing it does not affect the store.
			retObj = new Cert(retP);
		}
		return retObj;
	}

	/// <summary>
	/// Searches for a certificate by the serial number. If found, returns the certificate object. Otherwise returns null.
	/// </summary>
	public Cert FindCertBySerial(string str)
	{
		
		IntPtr retP = CkCertStoreU_FindCertBySerialW(m_pObj, str);
		Cert retObj = null; 
		if (retP != IntPtr.Zero) {
			retObj = new Cert(retP);
		}
		return retObj;
	}

	/// <summary>
	/// Search the certificates by SHA1 thumbprint (a 40-character hex string).
	/// </summary>
	public Cert FindCertBySha1Thumbprint(string str)
	{
		
		IntPtr retP = CkCertStoreU_FindCertBySha1ThumbprintW(m_pObj, str);
		Cert retObj = null; 
		if (retP != IntPtr.Zero) {
			retObj = new Cert(retP);
		}
		return retObj;
	}

	/// <summary>
	/// Searches for a certificate by subject. If found, returns the certificate object. Otherwise returns null.
	/// </summary>
	public Cert FindCertBySubject(string str)
	{
		
		IntPtr retP = CkCertStoreU_FindCertBySubjectW(m_pObj, str);
		Cert retObj = null; 
		if (retP != IntPtr.Zero) {
			retObj = new Cert(retP);
		}
		return retObj;
	}

	/// <summary>
	/// Searches for a certificate by the subject CN. If found, returns the certificate object. Otherwise returns null.
	/// </summary>
	public Cert FindCertBySubjectCN(string str)
	{
		
		IntPtr retP = CkCertStoreU_FindCertBySubjectCNW(m_pObj, str);
		Cert retObj = null; 
		if (retP != IntPtr.Zero) {
			retObj = new Cert(retP);
		}
		return retObj;
	}

	/// <summary>
	/// Searches for a certificate by the subject E. If found, returns the certificate object. Otherwise returns null.
	/// </summary>
	public Cert FindCertBySubjectE(string str)
	{
		
		IntPtr retP = CkCertStoreU_FindCertBySubjectEW(m_pObj, str);
		Cert retObj = null; 
		if (retP != IntPtr.Zero) {
			retObj = new Cert(retP);
		}
		return retObj;
	}

	/// <summary>
	/// Searches for a certificate by the subject O. If found, returns the certificate object. Otherwise returns null.
	/// </summary>
	public Cert FindCertBySubjectO(string str)
	{
		
		IntPtr retP = CkCertStoreU_FindCertBySubjectOW(m_pObj, str);
		Cert retObj = null; 
		if (retP != IntPtr.Zero) {
			retObj = new Cert(retP);
		}
		return retObj;
	}

	/// <summary>
	/// Get the certificate object from the certificate store at the given index. The index is zero-based.
	/// </summary>
	public Cert GetCertificate(int index)
	{
		
		// A zero handle, for example when the index is not below NumCertificates, yields null
		// rather than an exception.
		IntPtr retP = CkCertStoreU_GetCertificateW(m_pObj, index);
		Cert retObj = null; 
		if (retP != IntPtr.Zero) {
			retObj = new Cert(retP);
		}
		return retObj;
	}

	/// <summary>
	/// Loads a cert and potentially its private key from the passed PEM filepath. Returns false on failure.
	/// </summary>
	public bool LoadPemFile(string pemPath)
	{
		int methodRetVal = CkCertStoreU_LoadPemFileW(m_pObj, pemPath);
		return (methodRetVal == 0) ? false : true;
	}

	/// <summary>
	/// Loads a cert and potentially its private key from the passed PEM string. Returns false on failure.
	/// </summary>
	public bool LoadPemStr(string pemString)
	{
		int methodRetVal = CkCertStoreU_LoadPemStrW(m_pObj, pemString);
		return (methodRetVal == 0) ? false : true;
	}

	/// <summary>
	/// Load's a PFX as a stream of bytes. Usually, this is done by reading a .pfx file. However,
	/// if a .pfx file is embedded within your application, or streamed to your application over a network
	/// connection, then this method could be used to load the PFX containing the user's private key and certificate.
	/// </summary>
	public bool LoadPfxData(byte[] pfxData, string password)
	{
		
		// The byte array is copied into native memory for the duration of the call. Both the
		// temporary buffer and the byte-data object are released afterwards whatever the result,
		// so nothing allocated here outlives the method.
		IntPtr ckPfxData = newCkByteData();
		IntPtr dataBuf = ckFromBytes(pfxData, ckPfxData);
		int methodRetVal = CkCertStoreU_LoadPfxDataW(m_pObj, ckPfxData, password);
		// ckFromBytes can return zero, and freeing is skipped in that case; the byte-data object
		// is still released on the next step.
		if (dataBuf != IntPtr.Zero) {
			Marshal.FreeHGlobal(dataBuf);
		}
		// Released only after the native call has returned, because the native side reads the data
		// through this object while the call runs.
		disposeCkByteData(ckPfxData);
		return (methodRetVal == 0) ? false : true;
	}

	/// <summary>
	/// Loads a PFX (aka PKCS12) file.
	/// </summary>
	public bool LoadPfxFile(string pfxFilename, string password)
	{
		int methodRetVal = CkCertStoreU_LoadPfxFileW(m_pObj, pfxFilename, password);
		return (methodRetVal == 0) ? false : true;
	}

	/// <summary>
	/// Save the current value of the LastErrorText property to a file.
	/// </summary>
	public bool SaveLastError(string path)
	{
		int methodRetVal = CkCertStoreU_SaveLastErrorW(m_pObj, path);
		return (methodRetVal == 0) ? false : true;
	}

}
}
