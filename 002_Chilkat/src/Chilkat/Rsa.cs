// This is a generated file!

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat
{

// CLASS: CkRsa
public class Rsa  : Chilkat.CkObject
{
	/// <summary>
	/// Ownership flag for m_pObj: both constructors set it to true, and disposeUnmanaged clears it
	/// before releasing the handle. A second disposal, for example the finalizer running after an
	/// explicit dispose, therefore does nothing.
	/// </summary>
	private bool m_needDisposal;
	/// <summary>
	/// Native object handle passed as the first argument to every CkRsaU_ call in this class. It
	/// becomes IntPtr.Zero once disposeUnmanaged has released it.
	/// </summary>
	private System.IntPtr m_pObj;
    /// <summary>
    /// Creates the native object that the parameterless constructor stores in m_pObj; all later
    /// state such as keys, padding flags and error text lives on that native object.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_CreateW();

    /// <summary>
    /// Releases the native object; it is reached only through disposeUnmanaged, which passes a copy
    /// of the handle after it has already cleared m_pObj.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_DisposeW(System.IntPtr handle);

    /// <summary>
    /// String-returning entry points come back as IntPtr rather than string, so the P/Invoke
    /// marshaller does not take ownership of or free the native buffer; each property converts the
    /// pointer with ckFromUni.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_charsetW(System.IntPtr objHandle);

    /// <summary>
    /// Setters pass the managed string as a UTF-16 pointer that is only valid for the duration of
    /// the call, so the native side must copy whatever it keeps.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putCharsetW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_debugLogFilePathW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putDebugLogFilePathW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_encodingModeW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putEncodingModeW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_lastErrorHtmlW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_lastErrorTextW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_lastErrorXmlW(System.IntPtr objHandle);

    /// <summary>
    /// Boolean state crosses the boundary as int: the properties below read any nonzero value as
    /// true and write true as 1 and false as 0.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_getLastMethodSuccessW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putLastMethodSuccessW(System.IntPtr objHandle, int value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_getLittleEndianW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putLittleEndianW(System.IntPtr objHandle, int value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_getNoUnpadW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putNoUnpadW(System.IntPtr objHandle, int value);

    /// <summary>
    /// Only a getter exists for the bit count, so NumBits is read-only on the managed side.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_getNumBitsW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_oaepHashW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putOaepHashW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_oaepMgfHashW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putOaepMgfHashW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_getOaepPaddingW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putOaepPaddingW(System.IntPtr objHandle, int value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_getPssSaltLenW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putPssSaltLenW(System.IntPtr objHandle, int value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_getVerboseLoggingW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRsaU_putVerboseLoggingW(System.IntPtr objHandle, int value);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_versionW(System.IntPtr objHandle);

    /// <summary>
    /// The Bd entry points take the raw handle of a BinData wrapper, obtained through its getImpl,
    /// so that object must stay alive and undisposed until the call returns.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_DecryptBdW(System.IntPtr objHandle, System.IntPtr bd, int usePrivateKey);

    /// <summary>
    /// Byte arrays cross as native byte-holder pointers rather than byte[]; the last argument is a
    /// holder that the native call fills with the result.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_DecryptBytesW(System.IntPtr objHandle, System.IntPtr inData, int usePrivateKey, System.IntPtr outBytes);

    /// <summary>
    /// The ENC variants take their input as text instead of raw bytes; the int result is a success
    /// status.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_DecryptBytesENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str, int bUsePrivateKey, System.IntPtr outBytes);

    /// <summary>
    /// Returns a pointer to native string data, which the wrapper converts with ckFromUni, not a
    /// status code.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_decryptStringW(System.IntPtr objHandle, System.IntPtr binarySig, int usePrivateKey);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_decryptStringENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedSig, int usePrivateKey);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_EncryptBdW(System.IntPtr objHandle, System.IntPtr bd, int usePrivateKey);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_EncryptBytesW(System.IntPtr objHandle, System.IntPtr binaryData, int usePrivateKey, System.IntPtr outBytes);

    /// <summary>
    /// Lower-case entry points such as this one return a string pointer instead of filling an
    /// output byte holder, so the wrapper gets text back directly.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_encryptBytesENCW(System.IntPtr objHandle, System.IntPtr data, int bUsePrivateKey);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_EncryptStringW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string stringToEncrypt, int usePrivateKey, System.IntPtr outBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_encryptStringENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str, int bUsePrivateKey);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_exportPrivateKeyW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_ExportPrivateKeyObjW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_exportPublicKeyW(System.IntPtr objHandle);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_ExportPublicKeyObjW(System.IntPtr objHandle);

    /// <summary>
    /// Takes the requested key size as a plain int; the managed wrapper forwards it without any
    /// range check.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_GenerateKeyW(System.IntPtr objHandle, int numBits);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_ImportPrivateKeyW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xmlKey);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_ImportPrivateKeyObjW(System.IntPtr objHandle, System.IntPtr key);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_ImportPublicKeyW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xmlKey);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_ImportPublicKeyObjW(System.IntPtr objHandle, System.IntPtr key);

    /// <summary>
    /// The OpenSsl sign and verify entry points take no hash-algorithm argument, unlike the Sign
    /// and Verify families further down.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_OpenSslSignBdW(System.IntPtr objHandle, System.IntPtr bd);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_OpenSslSignBytesW(System.IntPtr objHandle, System.IntPtr data, System.IntPtr outBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_openSslSignBytesENCW(System.IntPtr objHandle, System.IntPtr data);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_OpenSslSignStringW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str, System.IntPtr outBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_openSslSignStringENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_OpenSslVerifyBdW(System.IntPtr objHandle, System.IntPtr bd);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_OpenSslVerifyBytesW(System.IntPtr objHandle, System.IntPtr signature, System.IntPtr outBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_OpenSslVerifyBytesENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str, System.IntPtr outBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_openSslVerifyStringW(System.IntPtr objHandle, System.IntPtr data);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_openSslVerifyStringENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_SaveLastErrorW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

    /// <summary>
    /// Takes a Cert handle plus an int flag that selects whether the certificate's private key is
    /// to be used.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_SetX509CertW(System.IntPtr objHandle, System.IntPtr cert, int usePrivateKey);

    /// <summary>
    /// The hash algorithm is passed by name as a UTF-16 string; the output BinData handle is the
    /// last argument.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_SignBdW(System.IntPtr objHandle, System.IntPtr bdData, [In,MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, System.IntPtr bdSig);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_SignBytesW(System.IntPtr objHandle, System.IntPtr binaryData, [In,MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, System.IntPtr outBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_signBytesENCW(System.IntPtr objHandle, System.IntPtr binaryData, [In,MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_SignHashW(System.IntPtr objHandle, System.IntPtr hashBytes, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg, System.IntPtr outBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_signHashENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedHash, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_SignStringW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string strToBeHashed, [MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, System.IntPtr outBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_signStringENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string strToBeHashed, [MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr CkRsaU_snkToXmlW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename);

    /// <summary>
    /// Takes the unlock code as a string and returns a nonzero int on success, like the other
    /// BOOL-returning entry points.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_UnlockComponentW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_VerifyBdW(System.IntPtr objHandle, System.IntPtr bdData, [MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, System.IntPtr bdSig);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_VerifyBytesW(System.IntPtr objHandle, System.IntPtr originalData, [MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, System.IntPtr signatureBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_VerifyBytesENCW(System.IntPtr objHandle, System.IntPtr originalData, [MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, [MarshalAs(UnmanagedType.LPWStr)] string encodedSig);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_VerifyHashW(System.IntPtr objHandle, System.IntPtr hashBytes, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg, System.IntPtr sigBytes);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_VerifyHashENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedHash, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg, [MarshalAs(UnmanagedType.LPWStr)] string encodedSig);

    /// <summary>
    /// Checks an XML key string supplied by the caller; the int result is mapped to bool by
    /// VerifyPrivateKey.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_VerifyPrivateKeyW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xml);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_VerifyStringW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string originalString, [MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, System.IntPtr binarySig);

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkRsaU_VerifyStringENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string originalString, [MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, [MarshalAs(UnmanagedType.LPWStr)] string encodedSig);

	/// <summary>
	/// Creates a new native object owned by this wrapper, so it will be released on dispose or
	/// finalization.
	/// </summary>
	public Rsa()
	{
		m_pObj = CkRsaU_CreateW();
		m_needDisposal = true;
	}

	/// <summary>
	/// Wraps an existing native handle and takes ownership of it, because m_needDisposal is set to
	/// true. The handle will be released by this wrapper, so no other code should release it as
	/// well.
	/// </summary>
	public Rsa(IntPtr pObj)
	{
		m_pObj = pObj;
		m_needDisposal = true;
	}

    /// <summary>
    /// Releases the native object at most once, no matter how often it is called.
    /// </summary>
    protected override void disposeUnmanaged()
    {
        if (m_needDisposal) {
		    // The flag is cleared and m_pObj zeroed before the native release call, so a repeated
		    // call sees false and skips the release entirely.
		    m_needDisposal = false;
            // The handle is copied into a local first so that m_pObj can already be zero while the
            // original value is still passed to CkRsaU_DisposeW.
            IntPtr tmp = m_pObj;
            m_pObj = IntPtr.Zero;
            CkRsaU_DisposeW(tmp);
        }
    }

	/// <summary>
	/// The finalizer releases the native object when the wrapper is collected without an explicit
	/// dispose; the flag check in disposeUnmanaged keeps this from double-releasing.
	/// </summary>
	~Rsa()
	{
		disposeUnmanaged();
	}

	/// <summary>
	/// Exposes the raw handle so that other wrappers can pass this object to native calls.
	/// Ownership stays here, and after disposal the value is IntPtr.Zero.
	/// </summary>
	public IntPtr getImpl()
	{
	    return m_pObj;
	}


		/// <summary>
		/// Each property reads or writes state on the native object through m_pObj; nothing is
		/// cached in managed fields, so every get is a fresh native call.
		/// </summary>
		public string Charset {
		get { return ckFromUni(CkRsaU_charsetW(m_pObj)); }
		set { CkRsaU_putCharsetW(m_pObj, value); }
		}

		public string DebugLogFilePath {
		get { return ckFromUni(CkRsaU_debugLogFilePathW(m_pObj)); }
		set { CkRsaU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// The value is stored on the native object and read back from it; the ENC methods below
		/// run on that same object.
		/// </summary>
		public string EncodingMode {
		get { return ckFromUni(CkRsaU_encodingModeW(m_pObj)); }
		set { CkRsaU_putEncodingModeW(m_pObj, value); }
		}

	
		/// <summary>
		/// The three LastError properties are read-only views of the native object's error record,
		/// in HTML, plain text and XML form.
		/// </summary>
		public string LastErrorHtml {
		get { return ckFromUni(CkRsaU_lastErrorHtmlW(m_pObj)); }
		}
	
		public string LastErrorText {
		get { return ckFromUni(CkRsaU_lastErrorTextW(m_pObj)); }
		}
	
		public string LastErrorXml {
		get { return ckFromUni(CkRsaU_lastErrorXmlW(m_pObj)); }
		}
	
		/// <summary>
		/// The getter maps any nonzero native value to true, so a stored 1 and a stored 2 both read
		/// as true; the setter writes only 1 or 0.
		/// </summary>
		public bool LastMethodSuccess {
		get { return (CkRsaU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
		set { CkRsaU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Same int mapping as LastMethodSuccess: nonzero reads as true, and true is written as 1.
		/// </summary>
		public bool LittleEndian {
		get { return (CkRsaU_getLittleEndianW(m_pObj) == 0) ? false : true; }
		set { CkRsaU_putLittleEndianW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Same int mapping: nonzero reads as true, and true is written as 1.
		/// </summary>
		public bool NoUnpad {
		get { return (CkRsaU_getNoUnpadW(m_pObj) == 0) ? false : true; }
		set { CkRsaU_putNoUnpadW(m_pObj, value ? 1 : 0); }
		}

	
		/// <summary>
		/// Returns the native int unchanged. The setter is absent because the native library
		/// exposes only a getter for it.
		/// </summary>
		public int NumBits {
		get { return CkRsaU_getNumBitsW(m_pObj); }
		}
	
		/// <summary>
		/// Each of these two hash-name properties is a string stored on the native object.
		/// </summary>
		public string OaepHash {
		get { return ckFromUni(CkRsaU_oaepHashW(m_pObj)); }
		set { CkRsaU_putOaepHashW(m_pObj, value); }
		}

		public string OaepMgfHash {
		get { return ckFromUni(CkRsaU_oaepMgfHashW(m_pObj)); }
		set { CkRsaU_putOaepMgfHashW(m_pObj, value); }
		}

		/// <summary>
		/// Same boolean mapping as the other flags: 0 becomes false and any other value becomes
		/// true.
		/// </summary>
		public bool OaepPadding {
		get { return (CkRsaU_getOaepPaddingW(m_pObj) == 0) ? false : true; }
		set { CkRsaU_putOaepPaddingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The int is forwarded in both directions unchanged; the managed side applies no range
		/// check, so negative values reach the native object as they are.
		/// </summary>
		public int PssSaltLen {
		get { return CkRsaU_getPssSaltLenW(m_pObj); }
		set { CkRsaU_putPssSaltLenW(m_pObj, value); }
		}

		/// <summary>
		/// Same boolean mapping as the other flag properties.
		/// </summary>
		public bool VerboseLogging {
		get { return (CkRsaU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
		set { CkRsaU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

	
		/// <summary>
		/// Read-only string from the native object, converted with ckFromUni like the other string
		/// getters.
		/// </summary>
		public string Version {
		get { return ckFromUni(CkRsaU_versionW(m_pObj)); }
		}
	

	// method: DecryptBd
	// arg[0]: out binData
	// arg[1]: int usePrivateKey
	// c-return: BOOL
	public bool DecryptBd(Chilkat.BinData bd, bool usePrivateKey)
	{
		// A null bd is sent as IntPtr.Zero rather than throwing in managed code. Any nonzero
		// native status maps to true, for example 1 gives true and 0 gives false.
		if (CkRsaU_DecryptBdW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl(),(usePrivateKey == false) ? 0 : 1) == 0)
		    return false;
		else 
		    return true;
	}

	// method: DecryptBytes
	// arg[0]: strconst inData
	// arg[1]: int usePrivateKey
	// arg[2]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] DecryptBytes(byte[] inData, bool usePrivateKey)
	{
	    // The output holder is allocated before the input holder, and both are disposed after the
	    // call; the output holder is disposed only after ckToBytes has copied its contents.
	    IntPtr pBytes1_outBytes = newCkByteData();
	    IntPtr pBytes0_inData = newCkByteData();
	    // ckFromBytes loads inData into the input holder and returns a pointer to unmanaged memory
	    // it allocated, or zero. That memory is released with FreeHGlobal after the call, and only
	    // when the pointer is nonzero.
	    IntPtr pMem0_inData = ckFromBytes(inData,pBytes0_inData);
	    byte[] returnObj = null;

		// The int status from the native call is not read here; the method returns whatever
		// ckToBytes extracts from the output holder.
		CkRsaU_DecryptBytesW(m_pObj,pBytes0_inData,(usePrivateKey == false) ? 0 : 1,pBytes1_outBytes);
		if (pMem0_inData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_inData); }
		disposeCkByteData(pBytes0_inData);
		// The managed array must be copied out before disposeCkByteData on the next line releases
		// the holder it is read from.
		returnObj = ckToBytes(pBytes1_outBytes);
		disposeCkByteData(pBytes1_outBytes);

	    return returnObj;
	}

	// method: DecryptBytesENC
	// arg[0]: strconst str
	// arg[1]: BOOL bUsePrivateKey
	// arg[2]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] DecryptBytesENC(string str, bool bUsePrivateKey)
	{
	    // The input is already a string, so only an output holder is needed and no unmanaged input
	    // buffer has to be freed.
	    IntPtr pBytes0_outBytes = newCkByteData();
	    byte[] returnObj = null;

		// The native status is not read; the result comes only from the output holder.
		CkRsaU_DecryptBytesENCW(m_pObj,str,(bUsePrivateKey == false) ? 0 : 1,pBytes0_outBytes);
		returnObj = ckToBytes(pBytes0_outBytes);
		disposeCkByteData(pBytes0_outBytes);

	    return returnObj;
	}

	// method: DecryptString
	// arg[0]: strconst binarySig
	// arg[1]: int usePrivateKey
	// c-return: strptr
	public string DecryptString(byte[] binarySig, bool usePrivateKey)
	{
	    // The byte input goes through a native holder as in DecryptBytes, but the result comes
	    // back as a string pointer instead of an output holder.
	    IntPtr pByteData0_binarySig = newCkByteData();
	    IntPtr pMem0_binarySig = ckFromBytes(binarySig,pByteData0_binarySig);

	    // The input holder and its unmanaged buffer are released right after this call, before the
	    // returned pointer is converted; the conversion does not use either of them.
	    IntPtr resultIntPtr = CkRsaU_decryptStringW(m_pObj,pByteData0_binarySig,(usePrivateKey == false) ? 0 : 1);
		if (pMem0_binarySig != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_binarySig); }
		disposeCkByteData(pByteData0_binarySig);

		return ckFromUni(resultIntPtr);
	}

	// method: DecryptStringENC
	// arg[0]: strconst encodedSig
	// arg[1]: BOOL usePrivateKey
	// c-return: strptr
	public string DecryptStringENC(string encodedSig, bool usePrivateKey)
	{
	    // Takes encoded text in and returns text, so no holder allocation or freeing is needed on
	    // the managed side.
	    IntPtr resultIntPtr = CkRsaU_decryptStringENCW(m_pObj,encodedSig,(usePrivateKey == false) ? 0 : 1);
		return ckFromUni(resultIntPtr);
	}

	// method: EncryptBd
	// arg[0]: out binData
	// arg[1]: int usePrivateKey
	// c-return: BOOL
	public bool EncryptBd(Chilkat.BinData bd, bool usePrivateKey)
	{
		// Same pattern as DecryptBd: a null bd becomes IntPtr.Zero and any nonzero status becomes
		// true.
		if (CkRsaU_EncryptBdW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl(),(usePrivateKey == false) ? 0 : 1) == 0)
		    return false;
		else 
		    return true;
	}

	// method: EncryptBytes
	// arg[0]: strconst binaryData
	// arg[1]: int usePrivateKey
	// arg[2]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] EncryptBytes(byte[] binaryData, bool usePrivateKey)
	{
	    // Same allocate, fill, call, free sequence as DecryptBytes, with the native status ignored
	    // and the result taken from the output holder.
	    IntPtr pBytes1_outBytes = newCkByteData();
	    IntPtr pBytes0_binaryData = newCkByteData();
	    IntPtr pMem0_binaryData = ckFromBytes(binaryData,pBytes0_binaryData);
	    byte[] returnObj = null;

		// The usePrivateKey flag is sent as 1 or 0 so that it matches the native int parameter.
		CkRsaU_EncryptBytesW(m_pObj,pBytes0_binaryData,(usePrivateKey == false) ? 0 : 1,pBytes1_outBytes);
		if (pMem0_binaryData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_binaryData); }
		disposeCkByteData(pBytes0_binaryData);
		returnObj = ckToBytes(pBytes1_outBytes);
		disposeCkByteData(pBytes1_outBytes);

	    return returnObj;
	}

	// method: EncryptBytesENC
	// arg[0]: strconst data
	// arg[1]: BOOL bUsePrivateKey
	// c-return: strptr
	public string EncryptBytesENC(byte[] data, bool bUsePrivateKey)
	{
	    // Only an input holder is needed, because the encrypted result comes back as a string
	    // pointer.
	    IntPtr pByteData0_data = newCkByteData();
	    IntPtr pMem0_data = ckFromBytes(data,pByteData0_data);

	    // The input memory is freed and its holder disposed after this call, whatever the native
	    // side returns.
	    IntPtr resultIntPtr = CkRsaU_encryptBytesENCW(m_pObj,pByteData0_data,(bUsePrivateKey == false) ? 0 : 1);
		if (pMem0_data != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_data); }
		disposeCkByteData(pByteData0_data);

		return ckFromUni(resultIntPtr);
	}

	// method: EncryptString
	// arg[0]: strconst stringToEncrypt
	// arg[1]: int usePrivateKey
	// arg[2]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] EncryptString(string stringToEncrypt, bool usePrivateKey)
	{
	    IntPtr pBytes1_outBytes = newCkByteData();
	    byte[] returnObj = null;

		// The string goes straight to native code as UTF-16; only the output holder is created and
		// disposed here.
		CkRsaU_EncryptStringW(m_pObj,stringToEncrypt,(usePrivateKey == false) ? 0 : 1,pBytes1_outBytes);
		returnObj = ckToBytes(pBytes1_outBytes);
		disposeCkByteData(pBytes1_outBytes);

	    return returnObj;
	}

	// method: EncryptStringENC
	// arg[0]: strconst str
	// arg[1]: BOOL bUsePrivateKey
	// c-return: strptr
	public string EncryptStringENC(string str, bool bUsePrivateKey)
	{
	    // String in and string out, with the flag converted to 1 or 0; there are no native buffers
	    // to manage.
	    IntPtr resultIntPtr = CkRsaU_encryptStringENCW(m_pObj,str,(bUsePrivateKey == false) ? 0 : 1);
		return ckFromUni(resultIntPtr);
	}

	// method: ExportPrivateKey
	// c-return: strptr
	public string ExportPrivateKey()
	{
	    // Returns the key as text converted from a native string pointer.
	    IntPtr resultIntPtr = CkRsaU_exportPrivateKeyW(m_pObj);
		return ckFromUni(resultIntPtr);
	}

	// method: ExportPrivateKeyObj
	public Chilkat.PrivateKey ExportPrivateKeyObj()
	{
	    // The native call returns a new object handle or zero.
	    IntPtr resultObj = CkRsaU_ExportPrivateKeyObjW(m_pObj);
	    // A zero handle is reported as null rather than as a wrapper around an invalid pointer.
	    if (resultObj == IntPtr.Zero) return null;
	    // The handle is passed to the PrivateKey wrapper's IntPtr constructor; its lifetime is
	    // then governed by that class.
	    return new Chilkat.PrivateKey(resultObj);
	}

	// method: ExportPublicKey
	// c-return: strptr
	public string ExportPublicKey()
	{
	    // Returns the public key as text, converted from the native pointer.
	    IntPtr resultIntPtr = CkRsaU_exportPublicKeyW(m_pObj);
		return ckFromUni(resultIntPtr);
	}

	// method: ExportPublicKeyObj
	public Chilkat.PublicKey ExportPublicKeyObj()
	{
	    // Same null-on-zero handling as ExportPrivateKeyObj, producing a PublicKey wrapper.
	    IntPtr resultObj = CkRsaU_ExportPublicKeyObjW(m_pObj);
	    if (resultObj == IntPtr.Zero) return null;
	    return new Chilkat.PublicKey(resultObj);
	}

	// method: GenerateKey
	// arg[0]: int numBits
	// c-return: BOOL
	public bool GenerateKey(int numBits)
	{
		// numBits is forwarded unchanged and the status is mapped to bool; 0 gives false and any
		// other value gives true.
		if (CkRsaU_GenerateKeyW(m_pObj,numBits) == 0)
		    return false;
		else 
		    return true;
	}

	// method: ImportPrivateKey
	// arg[0]: strconst xmlKey
	// c-return: BOOL
	public bool ImportPrivateKey(string xmlKey)
	{
		// The XML text is passed as UTF-16, and a nonzero native status gives true.
		if (CkRsaU_ImportPrivateKeyW(m_pObj,xmlKey) == 0)
		    return false;
		else 
		    return true;
	}

	// method: ImportPrivateKeyObj
	// arg[0]: xml key
	// c-return: BOOL
	public bool ImportPrivateKeyObj(Chilkat.PrivateKey key)
	{
		// A null key is sent as IntPtr.Zero. The PrivateKey's own handle is passed, so that object
		// must outlive the call.
		if (CkRsaU_ImportPrivateKeyObjW(m_pObj,(key == null) ? System.IntPtr.Zero : key.getImpl()) == 0)
		    return false;
		else 
		    return true;
	}

	// method: ImportPublicKey
	// arg[0]: strconst xmlKey
	// c-return: BOOL
	public bool ImportPublicKey(string xmlKey)
	{
		// Same status mapping as ImportPrivateKey, for the public-key text.
		if (CkRsaU_ImportPublicKeyW(m_pObj,xmlKey) == 0)
		    return false;
		else 
		    return true;
	}

	// method: ImportPublicKeyObj
	// arg[0]: xml key
	// c-return: BOOL
	public bool ImportPublicKeyObj(Chilkat.PublicKey key)
	{
		// A null key becomes IntPtr.Zero; otherwise the PublicKey's handle is passed through
		// getImpl.
		if (CkRsaU_ImportPublicKeyObjW(m_pObj,(key == null) ? System.IntPtr.Zero : key.getImpl()) == 0)
		    return false;
		else 
		    return true;
	}

	// method: OpenSslSignBd
	// arg[0]: in binData
	// c-return: BOOL
	public bool OpenSslSignBd(Chilkat.BinData bd)
	{
		// Only an input BinData is given and the result is reported as a bool; a null bd becomes
		// IntPtr.Zero.
		if (CkRsaU_OpenSslSignBdW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl()) == 0)
		    return false;
		else 
		    return true;
	}

	// method: OpenSslSignBytes
	// arg[0]: strconst data
	// arg[1]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] OpenSslSignBytes(byte[] data)
	{
	    // Same holder sequence as SignBytes, but with no hash-algorithm argument; the native
	    // status is not checked.
	    IntPtr pBytes1_outBytes = newCkByteData();
	    IntPtr pBytes0_data = newCkByteData();
	    IntPtr pMem0_data = ckFromBytes(data,pBytes0_data);
	    byte[] returnObj = null;

		CkRsaU_OpenSslSignBytesW(m_pObj,pBytes0_data,pBytes1_outBytes);
		if (pMem0_data != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_data); }
		disposeCkByteData(pBytes0_data);
		returnObj = ckToBytes(pBytes1_outBytes);
		disposeCkByteData(pBytes1_outBytes);

	    return returnObj;
	}

	// method: OpenSslSignBytesENC
	// arg[0]: strconst data
	// c-return: strptr
	public string OpenSslSignBytesENC(byte[] data)
	{
	    // The byte input is marshalled through a holder and the result is returned as text; the
	    // holder and its memory are released before conversion.
	    IntPtr pByteData0_data = newCkByteData();
	    IntPtr pMem0_data = ckFromBytes(data,pByteData0_data);

	    IntPtr resultIntPtr = CkRsaU_openSslSignBytesENCW(m_pObj,pByteData0_data);
		if (pMem0_data != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_data); }
		disposeCkByteData(pByteData0_data);

		return ckFromUni(resultIntPtr);
	}

	// method: OpenSslSignString
	// arg[0]: strconst str
	// arg[1]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] OpenSslSignString(string str)
	{
	    // The string is passed directly; the signature bytes come only from the output holder, and
	    // the status is not read.
	    IntPtr pBytes1_outBytes = newCkByteData();
	    byte[] returnObj = null;

		CkRsaU_OpenSslSignStringW(m_pObj,str,pBytes1_outBytes);
		returnObj = ckToBytes(pBytes1_outBytes);
		disposeCkByteData(pBytes1_outBytes);

	    return returnObj;
	}

	// method: OpenSslSignStringENC
	// arg[0]: strconst str
	// c-return: strptr
	public string OpenSslSignStringENC(string str)
	{
	    // String in and string out, with no holders.
	    IntPtr resultIntPtr = CkRsaU_openSslSignStringENCW(m_pObj,str);
		return ckFromUni(resultIntPtr);
	}

	// method: OpenSslVerifyBd
	// arg[0]: in binData
	// c-return: BOOL
	public bool OpenSslVerifyBd(Chilkat.BinData bd)
	{
		// A null bd becomes IntPtr.Zero, and any nonzero status means true.
		if (CkRsaU_OpenSslVerifyBdW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl()) == 0)
		    return false;
		else 
		    return true;
	}

	// method: OpenSslVerifyBytes
	// arg[0]: strconst signature
	// arg[1]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] OpenSslVerifyBytes(byte[] signature)
	{
	    // The signature goes in through an input holder and the bytes recovered by the native call
	    // come out through the output holder; the status is not read.
	    IntPtr pBytes1_outBytes = newCkByteData();
	    IntPtr pBytes0_signature = newCkByteData();
	    IntPtr pMem0_signature = ckFromBytes(signature,pBytes0_signature);
	    byte[] returnObj = null;

		CkRsaU_OpenSslVerifyBytesW(m_pObj,pBytes0_signature,pBytes1_outBytes);
		if (pMem0_signature != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_signature); }
		disposeCkByteData(pBytes0_signature);
		returnObj = ckToBytes(pBytes1_outBytes);
		disposeCkByteData(pBytes1_outBytes);

	    return returnObj;
	}

	// method: OpenSslVerifyBytesENC
	// arg[0]: strconst str
	// arg[1]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] OpenSslVerifyBytesENC(string str)
	{
	    // The encoded signature is passed as a string; only the output holder needs allocating and
	    // disposing.
	    IntPtr pBytes1_outBytes = newCkByteData();
	    byte[] returnObj = null;

		CkRsaU_OpenSslVerifyBytesENCW(m_pObj,str,pBytes1_outBytes);
		returnObj = ckToBytes(pBytes1_outBytes);
		disposeCkByteData(pBytes1_outBytes);

	    return returnObj;
	}

	// method: OpenSslVerifyString
	// arg[0]: strconst data
	// c-return: strptr
	public string OpenSslVerifyString(byte[] data)
	{
	    // The signature bytes go in through a holder and the result comes back as a string pointer
	    // converted by ckFromUni.
	    IntPtr pByteData0_data = newCkByteData();
	    IntPtr pMem0_data = ckFromBytes(data,pByteData0_data);

	    IntPtr resultIntPtr = CkRsaU_openSslVerifyStringW(m_pObj,pByteData0_data);
		if (pMem0_data != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_data); }
		disposeCkByteData(pByteData0_data);

		return ckFromUni(resultIntPtr);
	}

	// method: OpenSslVerifyStringENC
	// arg[0]: strconst str
	// c-return: strptr
	public string OpenSslVerifyStringENC(string str)
	{
	    // Both input and output are strings, so no native buffers are managed here.
	    IntPtr resultIntPtr = CkRsaU_openSslVerifyStringENCW(m_pObj,str);
		return ckFromUni(resultIntPtr);
	}

	// method: SaveLastError
	// arg[0]: strconst path
	// c-return: BOOL
	public bool SaveLastError(string path)
	{
		// Passes the target path as a string; a nonzero status maps to true.
		if (CkRsaU_SaveLastErrorW(m_pObj,path) == 0)
		    return false;
		else 
		    return true;
	}

	// method: SetX509Cert
	// arg[0]: cert
	// arg[1]: BOOL usePrivateKey
	// c-return: BOOL
	public bool SetX509Cert(Chilkat.Cert cert, bool usePrivateKey)
	{
		// A null cert is sent as IntPtr.Zero; usePrivateKey becomes 1 or 0.
		if (CkRsaU_SetX509CertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl(),(usePrivateKey == false) ? 0 : 1) == 0)
		    return false;
		else 
		    return true;
	}

	// method: SignBd
	// arg[0]: in binData
	// arg[1]: strconst hashAlgorithm
	// arg[2]: out binData
	// c-return: BOOL
	public bool SignBd(Chilkat.BinData bdData, string hashAlgorithm, Chilkat.BinData bdSig)
	{
		// Both BinData arguments are mapped separately, so either may be null and be sent as
		// IntPtr.Zero. The signature is written into bdSig's native object.
		if (CkRsaU_SignBdW(m_pObj,(bdData == null) ? System.IntPtr.Zero : bdData.getImpl(),hashAlgorithm,(bdSig == null) ? System.IntPtr.Zero : bdSig.getImpl()) == 0)
		    return false;
		else 
		    return true;
	}

	// method: SignBytes
	// arg[0]: strconst binaryData
	// arg[1]: strconst hashAlgorithm
	// arg[2]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] SignBytes(byte[] binaryData, string hashAlgorithm)
	{
	    // The output holder is allocated first, as in the other byte methods, and disposed last,
	    // after ckToBytes has copied its contents.
	    IntPtr pBytes2_outBytes = newCkByteData();
	    IntPtr pBytes0_binaryData = newCkByteData();
	    IntPtr pMem0_binaryData = ckFromBytes(binaryData,pBytes0_binaryData);
	    byte[] returnObj = null;

		// The hash algorithm name is forwarded as it is; the native status is not read, so the
		// caller only sees the bytes from the output holder.
		CkRsaU_SignBytesW(m_pObj,pBytes0_binaryData,hashAlgorithm,pBytes2_outBytes);
		if (pMem0_binaryData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_binaryData); }
		disposeCkByteData(pBytes0_binaryData);
		returnObj = ckToBytes(pBytes2_outBytes);
		disposeCkByteData(pBytes2_outBytes);

	    return returnObj;
	}

	// method: SignBytesENC
	// arg[0]: strconst binaryData
	// arg[1]: strconst hashAlgorithm
	// c-return: strptr
	public string SignBytesENC(byte[] binaryData, string hashAlgorithm)
	{
	    // The input goes through a holder and the signature returns as a string pointer; the input
	    // buffer is freed right after the call.
	    IntPtr pByteData0_binaryData = newCkByteData();
	    IntPtr pMem0_binaryData = ckFromBytes(binaryData,pByteData0_binaryData);

	    IntPtr resultIntPtr = CkRsaU_signBytesENCW(m_pObj,pByteData0_binaryData,hashAlgorithm);
		if (pMem0_binaryData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_binaryData); }
		disposeCkByteData(pByteData0_binaryData);

		return ckFromUni(resultIntPtr);
	}

	// method: SignHash
	// arg[0]: strconst hashBytes
	// arg[1]: strconst hashAlg
	// arg[2]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] SignHash(byte[] hashBytes, string hashAlg)
	{
	    // Same sequence as SignBytes, except that the input is an already computed hash instead of
	    // the data to be hashed.
	    IntPtr pBytes2_outBytes = newCkByteData();
	    IntPtr pBytes0_hashBytes = newCkByteData();
	    IntPtr pMem0_hashBytes = ckFromBytes(hashBytes,pBytes0_hashBytes);
	    byte[] returnObj = null;

		CkRsaU_SignHashW(m_pObj,pBytes0_hashBytes,hashAlg,pBytes2_outBytes);
		if (pMem0_hashBytes != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_hashBytes); }
		disposeCkByteData(pBytes0_hashBytes);
		returnObj = ckToBytes(pBytes2_outBytes);
		disposeCkByteData(pBytes2_outBytes);

	    return returnObj;
	}

	// method: SignHashENC
	// arg[0]: strconst encodedHash
	// arg[1]: strconst hashAlg
	// c-return: strptr
	public string SignHashENC(string encodedHash, string hashAlg)
	{
	    // The encoded hash and the algorithm name are both passed as strings; the result is
	    // converted from a native string pointer.
	    IntPtr resultIntPtr = CkRsaU_signHashENCW(m_pObj,encodedHash,hashAlg);
		return ckFromUni(resultIntPtr);
	}

	// method: SignString
	// arg[0]: strconst strToBeHashed
	// arg[1]: strconst hashAlgorithm
	// arg[2]: out bytearray outBytes  (new compound marshaller)
	// c-return: BOOL
	public byte[] SignString(string strToBeHashed, string hashAlgorithm)
	{
	    // The string input needs no holder; only the output holder is created, read and disposed.
	    IntPtr pBytes2_outBytes = newCkByteData();
	    byte[] returnObj = null;

		CkRsaU_SignStringW(m_pObj,strToBeHashed,hashAlgorithm,pBytes2_outBytes);
		returnObj = ckToBytes(pBytes2_outBytes);
		disposeCkByteData(pBytes2_outBytes);

	    return returnObj;
	}

	// method: SignStringENC
	// arg[0]: strconst strToBeHashed
	// arg[1]: strconst hashAlgorithm
	// c-return: strptr
	public string SignStringENC(string strToBeHashed, string hashAlgorithm)
	{
	    // Both arguments and the result are strings, so there is no buffer management.
	    IntPtr resultIntPtr = CkRsaU_signStringENCW(m_pObj,strToBeHashed,hashAlgorithm);
		return ckFromUni(resultIntPtr);
	}

	// method: SnkToXml
	// arg[0]: strconst filename
	// c-return: strptr
	public string SnkToXml(string filename)
	{
	    // The file name is passed as a string, and the converted native string is returned.
	    IntPtr resultIntPtr = CkRsaU_snkToXmlW(m_pObj,filename);
		return ckFromUni(resultIntPtr);
	}

	// method: UnlockComponent
	// arg[0]: strconst unlockCode
	// c-return: BOOL
	public bool UnlockComponent(string unlockCode)
	{
		// Passes the code string and maps a nonzero native status to true.
		if (CkRsaU_UnlockComponentW(m_pObj,unlockCode) == 0)
		    return false;
		else 
		    return true;
	}

	// method: VerifyBd
	// arg[0]: in binData
	// arg[1]: strconst hashAlgorithm
	// arg[2]: in binData
	// c-return: BOOL
	public bool VerifyBd(Chilkat.BinData bdData, string hashAlgorithm, Chilkat.BinData bdSig)
	{
		// Both BinData handles are inputs here; a null one is sent as IntPtr.Zero, and the status
		// maps to bool.
		if (CkRsaU_VerifyBdW(m_pObj,(bdData == null) ? System.IntPtr.Zero : bdData.getImpl(),hashAlgorithm,(bdSig == null) ? System.IntPtr.Zero : bdSig.getImpl()) == 0)
		    return false;
		else 
		    return true;
	}

	// method: VerifyBytes
	// arg[0]: strconst originalData
	// arg[1]: strconst hashAlgorithm
	// arg[2]: strconst signatureBytes
	// c-return: BOOL
	public bool VerifyBytes(byte[] originalData, string hashAlgorithm, byte[] signatureBytes)
	{
	    // Two input holders are built, one for the data and one for the signature; each has its
	    // own unmanaged buffer that must be freed separately.
	    IntPtr pByteData0_originalData = newCkByteData();
	    IntPtr pMem0_originalData = ckFromBytes(originalData,pByteData0_originalData);

	    IntPtr pByteData2_signatureBytes = newCkByteData();
	    IntPtr pMem2_signatureBytes = ckFromBytes(signatureBytes,pByteData2_signatureBytes);

	    // The status is kept in retVal because both inputs must be released before the method can
	    // return.
	    int retVal = CkRsaU_VerifyBytesW(m_pObj,pByteData0_originalData,hashAlgorithm,pByteData2_signatureBytes);
		// Each buffer is freed only if ckFromBytes returned a nonzero pointer, and each holder is
		// then disposed. This cleanup runs the same way whether verification succeeded or failed.
		if (pMem0_originalData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_originalData); }
		disposeCkByteData(pByteData0_originalData);
		if (pMem2_signatureBytes != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem2_signatureBytes); }
		disposeCkByteData(pByteData2_signatureBytes);

	    // Any nonzero status counts as verified: a native result of 1 returns true and 0 returns
	    // false.
	    if (retVal == 0)
		    return false;
		else 
		    return true;
	}

	// method: VerifyBytesENC
	// arg[0]: strconst originalData
	// arg[1]: strconst hashAlgorithm
	// arg[2]: strconst encodedSig
	// c-return: BOOL
	public bool VerifyBytesENC(byte[] originalData, string hashAlgorithm, string encodedSig)
	{
	    // Only the data needs a holder, since the signature arrives as encoded text passed
	    // directly as a string.
	    IntPtr pByteData0_originalData = newCkByteData();
	    IntPtr pMem0_originalData = ckFromBytes(originalData,pByteData0_originalData);

	    // The status is saved before cleanup and mapped to bool afterwards.
	    int retVal = CkRsaU_VerifyBytesENCW(m_pObj,pByteData0_originalData,hashAlgorithm,encodedSig);
		if (pMem0_originalData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_originalData); }
		disposeCkByteData(pByteData0_originalData);

	    if (retVal == 0)
		    return false;
		else 
		    return true;
	}

	// method: VerifyHash
	// arg[0]: strconst hashBytes
	// arg[1]: strconst hashAlg
	// arg[2]: strconst sigBytes
	// c-return: BOOL
	public bool VerifyHash(byte[] hashBytes, string hashAlg, byte[] sigBytes)
	{
	    // Same two-holder pattern as VerifyBytes, applied to a precomputed hash and its signature
	    // bytes.
	    IntPtr pByteData0_hashBytes = newCkByteData();
	    IntPtr pMem0_hashBytes = ckFromBytes(hashBytes,pByteData0_hashBytes);

	    IntPtr pByteData2_sigBytes = newCkByteData();
	    IntPtr pMem2_sigBytes = ckFromBytes(sigBytes,pByteData2_sigBytes);

	    // Both buffers and holders are released after this call, before retVal is turned into a
	    // bool.
	    int retVal = CkRsaU_VerifyHashW(m_pObj,pByteData0_hashBytes,hashAlg,pByteData2_sigBytes);
		if (pMem0_hashBytes != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem0_hashBytes); }
		disposeCkByteData(pByteData0_hashBytes);
		if (pMem2_sigBytes != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem2_sigBytes); }
		disposeCkByteData(pByteData2_sigBytes);

	    if (retVal == 0)
		    return false;
		else 
		    return true;
	}

	// method: VerifyHashENC
	// arg[0]: strconst encodedHash
	// arg[1]: strconst hashAlg
	// arg[2]: strconst encodedSig
	// c-return: BOOL
	public bool VerifyHashENC(string encodedHash, string hashAlg, string encodedSig)
	{
		// All three inputs are strings, so the status maps straight to bool with no cleanup.
		if (CkRsaU_VerifyHashENCW(m_pObj,encodedHash,hashAlg,encodedSig) == 0)
		    return false;
		else 
		    return true;
	}

	// method: VerifyPrivateKey
	// arg[0]: strconst xml
	// c-return: BOOL
	public bool VerifyPrivateKey(string xml)
	{
		// The XML text is passed through, and a nonzero status gives true.
		if (CkRsaU_VerifyPrivateKeyW(m_pObj,xml) == 0)
		    return false;
		else 
		    return true;
	}

	// method: VerifyString
	// arg[0]: strconst originalString
	// arg[1]: strconst hashAlgorithm
	// arg[2]: strconst binarySig
	// c-return: BOOL
	public bool VerifyString(string originalString, string hashAlgorithm, byte[] binarySig)
	{
	    // Only the signature needs a holder; the original string goes to native code directly as
	    // UTF-16.
	    IntPtr pByteData2_binarySig = newCkByteData();
	    IntPtr pMem2_binarySig = ckFromBytes(binarySig,pByteData2_binarySig);

	    // The status is saved, the single holder and its buffer are released, and then the value
	    // is mapped to bool.
	    int retVal = CkRsaU_VerifyStringW(m_pObj,originalString,hashAlgorithm,pByteData2_binarySig);
		if (pMem2_binarySig != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(pMem2_binarySig); }
		disposeCkByteData(pByteData2_binarySig);

	    if (retVal == 0)
		    return false;
		else 
		    return true;
	}

	// method: VerifyStringENC
	// arg[0]: strconst originalString
	// arg[1]: strconst hashAlgorithm
	// arg[2]: strconst encodedSig
	// c-return: BOOL
	public bool VerifyStringENC(string originalString, string hashAlgorithm, string encodedSig)
	{
		// All arguments are strings; any nonzero native status returns true.
		if (CkRsaU_VerifyStringENCW(m_pObj,originalString,hashAlgorithm,encodedSig) == 0)
		    return false;
		else 
		    return true;
	}

}

}

#pragma warning restore 1591
