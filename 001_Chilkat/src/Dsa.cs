/*
 * Wraps a native DSA object in a managed class. Each member forwards to one flat function exported
 * by the library at ChilkatConst.DllPath, and the native handle in m_pObj is always the first
 * argument. Strings cross as UTF-16 pointers. Byte arrays travel through temporary native
 * byte-data containers that helpers inherited from CkObject create and release. Integer status
 * codes become bool, with zero meaning false. Keys, hash, signature and error text live in the
 * native object, so parameterless calls such as SignHash and Verify act on whatever earlier calls
 * stored there, and disposeUnmanaged releases the handle once.
 */
namespace Chilkat {

using System;
using System.Runtime.InteropServices;

 
// CLASS: Dsa
public class Dsa : CkObject
{
	/// <summary>
	/// Native handle that every extern call receives. A constructor sets it, and disposeUnmanaged
	/// resets it to IntPtr.Zero, after which members pass a zero handle to the native functions.
	/// </summary>
	IntPtr m_pObj;

	/// <summary>
	/// Each declaration binds one exported function. String parameters are marshalled as LPWStr,
	/// functions returning IntPtr other than the create call hand back a string pointer for
	/// ckFromUni, and int results are status flags or values.
	/// </summary>
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_CreateW();
	[DllImport(ChilkatConst.DllPath)]
	static extern void CkDsaU_DisposeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_debugLogFilePathW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern void CkDsaU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_getGroupSizeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern void CkDsaU_putGroupSizeW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern void CkDsaU_getHashW(IntPtr pObj, IntPtr pRetVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern void CkDsaU_putHashW(IntPtr pObj, IntPtr pNewVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_hexGW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_hexPW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_hexQW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_hexXW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_hexYW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_lastErrorHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_lastErrorTextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_lastErrorXmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern void CkDsaU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern void CkDsaU_getSignatureW(IntPtr pObj, IntPtr pRetVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern void CkDsaU_putSignatureW(IntPtr pObj, IntPtr pNewVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_getVerboseLoggingW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern void CkDsaU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_versionW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_FromDerW(IntPtr pObj, IntPtr derData);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_FromDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_FromEncryptedPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string pemData);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_FromPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pemData);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_FromPublicDerW(IntPtr pObj, IntPtr derData);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_FromPublicDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_FromPublicPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pemData);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_FromXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xmlKey);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_GenKeyW(IntPtr pObj, int numBits);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_GenKeyFromParamsDerW(IntPtr pObj, IntPtr derBytes);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_GenKeyFromParamsDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_GenKeyFromParamsPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pem);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_GenKeyFromParamsPemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_getEncodedHashW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_getEncodedSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_loadTextW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_SaveTextW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string strToSave, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_SetEncodedHashW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string encodedHash);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_SetEncodedSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string encodedSig);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_SetEncodedSignatureRSW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string encodedR, [MarshalAs(UnmanagedType.LPWStr)] string encodedS);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_SetKeyExplicitW(IntPtr pObj, int groupSizeInBytes, [MarshalAs(UnmanagedType.LPWStr)] string pHex, [MarshalAs(UnmanagedType.LPWStr)] string qHex, [MarshalAs(UnmanagedType.LPWStr)] string gHex, [MarshalAs(UnmanagedType.LPWStr)] string xHex);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_SetPubKeyExplicitW(IntPtr pObj, int groupSizeInBytes, [MarshalAs(UnmanagedType.LPWStr)] string pHex, [MarshalAs(UnmanagedType.LPWStr)] string qHex, [MarshalAs(UnmanagedType.LPWStr)] string gHex, [MarshalAs(UnmanagedType.LPWStr)] string yHex);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_SignHashW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_ToDerW(IntPtr pObj, IntPtr pRetVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_ToDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_toEncryptedPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_toPemW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_ToPublicDerW(IntPtr pObj, IntPtr pRetVal);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_ToPublicDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_toPublicPemW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern IntPtr CkDsaU_toXmlW(IntPtr pObj, int bPublicOnly);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_VerifyW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath)]
	static extern int CkDsaU_VerifyKeyW(IntPtr pObj);

	/// <summary>
	/// Guards disposeUnmanaged so that the native dispose runs at most once per wrapper. It stays
	/// false until a constructor has stored a handle.
	/// </summary>
	bool m_needDisposal = false;

	// Constructor
	public Dsa()
	{
	    
	    // Creates a fresh native object that this wrapper owns and will dispose.
	    m_pObj = CkDsaU_CreateW();
	    m_needDisposal = true;
	}

	// Internal constructor
    public Dsa(IntPtr p)
    {
        // Adopts an existing handle and marks it for disposal, so ownership passes to this
        // wrapper. If two wrappers are built over the same handle, each one disposes it.
        m_pObj = p;
        m_needDisposal = true;
    }
    
    protected override void disposeUnmanaged()
    {
        // The flag is cleared and the field zeroed before the native dispose call. A second call,
        // for example from the finalizer after an explicit dispose, then finds the flag false and
        // does nothing.
        if (m_needDisposal) {
            m_needDisposal = false;
            IntPtr p = m_pObj;
            m_pObj = IntPtr.Zero;
            // Uses the local copy because m_pObj has already been set to zero.
            CkDsaU_DisposeW(p);
        }
    }

    // Destructor
    ~Dsa()
    {
        // Finalizer path for wrappers that were never disposed explicitly. The flag check in
        // disposeUnmanaged keeps it from releasing the handle a second time.
        disposeUnmanaged();
    }


	// Passthru for the internal constructor
	public IntPtr getImpl()
	{
		// Hands out the raw handle without giving up ownership. Once this wrapper is disposed, the
		// value returned here is IntPtr.Zero.
		return m_pObj;
	}

	
	// METHOD: DebugLogFilePath
	public String DebugLogFilePath {
	
		// ckFromUni turns the UTF-16 pointer returned by the native call into a managed string.
		// The setter passes value through LPWStr marshalling.
		get { return ckFromUni(CkDsaU_debugLogFilePathW(m_pObj)); }
		
		set { CkDsaU_putDebugLogFilePathW(m_pObj,value); }
	}

	// METHOD: GroupSize
	public int GroupSize {
	
		// The value is forwarded in both directions with no range check on the managed side.
		get { return CkDsaU_getGroupSizeW(m_pObj); }
		
		set { CkDsaU_putGroupSizeW(m_pObj,value); }
	}

	// METHOD: Hash
	public byte[] Hash {
	
		// Allocates an empty native container, lets the native call fill it, then reads it into a
		// managed array. ckToBytes must run before disposeCkByteData, because the container is
		// gone afterwards.
		get {
		    IntPtr outBytes = newCkByteData();
		    CkDsaU_getHashW(m_pObj,outBytes);
		    byte[] weOwnThisByteArray = ckToBytes(outBytes);
		    disposeCkByteData(outBytes);
		    return weOwnThisByteArray;
		    
		}
		
		// ckFromBytes loads value into a native container and may also return a separate buffer
		// handle. When that handle is non-zero it is freed with Marshal.FreeHGlobal, but only
		// after the native call has returned, so the data stays valid during the call. The
		// container is disposed last.
		set { 
		    IntPtr inBytes = newCkByteData();
		    IntPtr bytesHandle = ckFromBytes(value,inBytes);
		    CkDsaU_putHashW(m_pObj,inBytes);
		    if (bytesHandle != IntPtr.Zero) {
                Marshal.FreeHGlobal(bytesHandle);
            }
		    disposeCkByteData(inBytes);
		}
	}

	// METHOD: HexG
	public String HexG {
	
		// HexG to HexY have getters only. To change these key values, use the load, generate or
		// SetKeyExplicit and SetPubKeyExplicit methods rather than property assignment.
		get { return ckFromUni(CkDsaU_hexGW(m_pObj)); }
		
	}

	// METHOD: HexP
	public String HexP {
	
		get { return ckFromUni(CkDsaU_hexPW(m_pObj)); }
		
	}

	// METHOD: HexQ
	public String HexQ {
	
		get { return ckFromUni(CkDsaU_hexQW(m_pObj)); }
		
	}

	// METHOD: HexX
	public String HexX {
	
		get { return ckFromUni(CkDsaU_hexXW(m_pObj)); }
		
	}

	// METHOD: HexY
	public String HexY {
	
		get { return ckFromUni(CkDsaU_hexYW(m_pObj)); }
		
	}

	// METHOD: LastErrorHtml
	public String LastErrorHtml {
	
		get { return ckFromUni(CkDsaU_lastErrorHtmlW(m_pObj)); }
		
	}

	// METHOD: LastErrorText
	public String LastErrorText {
	
		get { return ckFromUni(CkDsaU_lastErrorTextW(m_pObj)); }
		
	}

	// METHOD: LastErrorXml
	public String LastErrorXml {
	
		get { return ckFromUni(CkDsaU_lastErrorXmlW(m_pObj)); }
		
	}

	// METHOD: LastMethodSuccess
	public bool LastMethodSuccess {
	
		// Maps the native int to bool: 0 gives false, and any other value, such as 1 or -1, gives
		// true.
		get { return (CkDsaU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
		
		// true is sent as 1 and false as 0.
		set { CkDsaU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
	}

	// METHOD: Signature
	public byte[] Signature {
	
		// Same fill, read and dispose sequence as the Hash getter, applied to the stored signature
		// bytes.
		get {
		    IntPtr outBytes = newCkByteData();
		    CkDsaU_getSignatureW(m_pObj,outBytes);
		    byte[] weOwnThisByteArray = ckToBytes(outBytes);
		    disposeCkByteData(outBytes);
		    return weOwnThisByteArray;
		    
		}
		
		// Mirrors the Hash setter. The optional buffer is freed after the call, and the container
		// is disposed after that.
		set { 
		    IntPtr inBytes = newCkByteData();
		    IntPtr bytesHandle = ckFromBytes(value,inBytes);
		    CkDsaU_putSignatureW(m_pObj,inBytes);
		    if (bytesHandle != IntPtr.Zero) {
                Marshal.FreeHGlobal(bytesHandle);
            }
		    disposeCkByteData(inBytes);
		}
	}

	// METHOD: VerboseLogging
	public bool VerboseLogging {
	
		// Same zero or non-zero mapping as LastMethodSuccess, with the same 1 or 0 encoding on
		// set.
		get { return (CkDsaU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
		
		set { CkDsaU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
	}

	// METHOD: Version
	public String Version {
	
		get { return ckFromUni(CkDsaU_versionW(m_pObj)); }
		
	}

	// METHOD: FromDer
	public  bool FromDer(byte[] derData)
	{
	    // Copies derData into a native container for the call. Both the buffer handle and the
	    // container are released before the status is converted, whether the load succeeded or
	    // not.
	    IntPtr inDerData = newCkByteData();
	    IntPtr derDataHandle = ckFromBytes(derData,inDerData);
	    int retVal = CkDsaU_FromDerW(m_pObj,inDerData);
	    if (derDataHandle != IntPtr.Zero) {
            Marshal.FreeHGlobal(derDataHandle);
        }
	    disposeCkByteData(inDerData);
        bool bRetVal;
        // Zero from the native call becomes false and any non-zero value becomes true. Every
        // bool-returning method below uses this same mapping.
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: FromDerFile
	public  bool FromDerFile(String path)
	{
	    
	    // The path is handed to the native call as a UTF-16 string. No file or existence check
	    // happens on the managed side.
	    int retVal = CkDsaU_FromDerFileW(m_pObj,path);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: FromEncryptedPem
	public  bool FromEncryptedPem(String password, String pemData)
	{
	    
	    // Both strings pass straight through. The managed side neither validates nor keeps the
	    // password or the PEM text.
	    int retVal = CkDsaU_FromEncryptedPemW(m_pObj,password,pemData);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: FromPem
	public  bool FromPem(String pemData)
	{
	    
	    // The PEM text is forwarded unchanged, and success is reported only through the returned
	    // bool.
	    int retVal = CkDsaU_FromPemW(m_pObj,pemData);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: FromPublicDer
	public  bool FromPublicDer(byte[] derData)
	{
	    // Same marshalling steps as FromDer, but calls the public-key entry point instead.
	    IntPtr inDerData = newCkByteData();
	    IntPtr derDataHandle = ckFromBytes(derData,inDerData);
	    int retVal = CkDsaU_FromPublicDerW(m_pObj,inDerData);
	    if (derDataHandle != IntPtr.Zero) {
            Marshal.FreeHGlobal(derDataHandle);
        }
	    disposeCkByteData(inDerData);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: FromPublicDerFile
	public  bool FromPublicDerFile(String path)
	{
	    
	    // Same as FromDerFile but calls the public-key entry point.
	    int retVal = CkDsaU_FromPublicDerFileW(m_pObj,path);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: FromPublicPem
	public  bool FromPublicPem(String pemData)
	{
	    
	    // Same as FromPem but calls the public-key entry point.
	    int retVal = CkDsaU_FromPublicPemW(m_pObj,pemData);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: FromXml
	public  bool FromXml(String xmlKey)
	{
	    
	    // The XML text is forwarded unchanged, and the native object takes whatever key it
	    // describes.
	    int retVal = CkDsaU_FromXmlW(m_pObj,xmlKey);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: GenKey
	public  bool GenKey(int numBits)
	{
	    
	    // numBits is forwarded with no range check here, so a rejected size shows up only as a
	    // false result.
	    int retVal = CkDsaU_GenKeyW(m_pObj,numBits);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: GenKeyFromParamsDer
	public  bool GenKeyFromParamsDer(byte[] derBytes)
	{
	    // Same buffer lifecycle as FromDer: build the container, call, free the optional HGlobal
	    // handle, then dispose the container.
	    IntPtr inDerBytes = newCkByteData();
	    IntPtr derBytesHandle = ckFromBytes(derBytes,inDerBytes);
	    int retVal = CkDsaU_GenKeyFromParamsDerW(m_pObj,inDerBytes);
	    if (derBytesHandle != IntPtr.Zero) {
            Marshal.FreeHGlobal(derBytesHandle);
        }
	    disposeCkByteData(inDerBytes);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: GenKeyFromParamsDerFile
	public  bool GenKeyFromParamsDerFile(String path)
	{
	    
	    // Takes a file path, whereas GenKeyFromParamsDer takes the bytes themselves. Both report
	    // through the same zero or non-zero status.
	    int retVal = CkDsaU_GenKeyFromParamsDerFileW(m_pObj,path);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: GenKeyFromParamsPem
	public  bool GenKeyFromParamsPem(String pem)
	{
	    
	    // The argument is the PEM text itself, not a path. The file-based form is
	    // GenKeyFromParamsPemFile.
	    int retVal = CkDsaU_GenKeyFromParamsPemW(m_pObj,pem);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: GenKeyFromParamsPemFile
	public  bool GenKeyFromParamsPemFile(String path)
	{
	    
	    int retVal = CkDsaU_GenKeyFromParamsPemFileW(m_pObj,path);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: GetEncodedHash
	public  String GetEncodedHash(String encoding)
	{
	    
	    // The encoding name is forwarded as a string and the native result pointer is turned into
	    // a managed string. The managed side adds no status flag of its own.
	    IntPtr retStr = CkDsaU_getEncodedHashW(m_pObj,encoding);
    	return ckFromUni(retStr);
	}
	

	// METHOD: GetEncodedSignature
	public  String GetEncodedSignature(String encoding)
	{
	    
	    // Works like GetEncodedHash but calls the signature entry point.
	    IntPtr retStr = CkDsaU_getEncodedSignatureW(m_pObj,encoding);
    	return ckFromUni(retStr);
	}
	

	// METHOD: LoadText
	public  String LoadText(String path)
	{
	    
	    // Returns a string rather than a bool, so the managed code gives no separate success flag
	    // for this call.
	    IntPtr retStr = CkDsaU_loadTextW(m_pObj,path);
    	return ckFromUni(retStr);
	}
	

	// METHOD: SaveLastError
	public  bool SaveLastError(String path)
	{
	    
	    // Passes only a path; the content written comes from state inside the native object.
	    int retVal = CkDsaU_SaveLastErrorW(m_pObj,path);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: SaveText
	public  bool SaveText(String strToSave, String path)
	{
	    
	    // Both strings go through LPWStr marshalling in the order text, then path.
	    int retVal = CkDsaU_SaveTextW(m_pObj,strToSave,path);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: SetEncodedHash
	public  bool SetEncodedHash(String encoding, String encodedHash)
	{
	    
	    // Both the encoding name and the encoded text are forwarded unchanged, and no decoding
	    // happens in managed code.
	    int retVal = CkDsaU_SetEncodedHashW(m_pObj,encoding,encodedHash);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: SetEncodedSignature
	public  bool SetEncodedSignature(String encoding, String encodedSig)
	{
	    
	    // Same pattern as SetEncodedHash, using the signature entry point.
	    int retVal = CkDsaU_SetEncodedSignatureW(m_pObj,encoding,encodedSig);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: SetEncodedSignatureRS
	public  bool SetEncodedSignatureRS(String encoding, String encodedR, String encodedS)
	{
	    
	    // Passes r and s as two separate strings that share one encoding name.
	    int retVal = CkDsaU_SetEncodedSignatureRSW(m_pObj,encoding,encodedR,encodedS);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: SetKeyExplicit
	public  bool SetKeyExplicit(int groupSizeInBytes, String pHex, String qHex, String gHex, String xHex)
	{
	    
	    // Forwards the group size and the hex strings in the fixed order p, q, g, x. All are
	    // strings, so a swapped argument compiles and passes the wrong value silently.
	    int retVal = CkDsaU_SetKeyExplicitW(m_pObj,groupSizeInBytes,pHex,qHex,gHex,xHex);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: SetPubKeyExplicit
	public  bool SetPubKeyExplicit(int groupSizeInBytes, String pHex, String qHex, String gHex, String yHex)
	{
	    
	    // Same argument order as SetKeyExplicit, with y in the last position instead of x.
	    int retVal = CkDsaU_SetPubKeyExplicitW(m_pObj,groupSizeInBytes,pHex,qHex,gHex,yHex);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: SignHash
	public  bool SignHash()
	{
	    
	    // Takes no arguments and returns only a bool. Its inputs must already be stored in the
	    // native object by earlier calls, and any output has to be read back through other
	    // members.
	    int retVal = CkDsaU_SignHashW(m_pObj);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: ToDer
	public  byte[] ToDer()
	{
	    // Returns bytes rather than a status. The int returned by the native call is discarded,
	    // and the array is whatever ckToBytes reads from the container before it is disposed.
	    IntPtr outBytes = newCkByteData();

	    CkDsaU_ToDerW(m_pObj,outBytes);
	    byte[] weOwnThisByteArray = ckToBytes(outBytes);
	    disposeCkByteData(outBytes);
	    return weOwnThisByteArray;
	}
	

	// METHOD: ToDerFile
	public  bool ToDerFile(String path)
	{
	    
	    // Only the path is passed; the key written comes from the native object's current state.
	    int retVal = CkDsaU_ToDerFileW(m_pObj,path);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: ToEncryptedPem
	public  String ToEncryptedPem(String password)
	{
	    
	    // The password is forwarded unchanged, and the native result pointer is converted by
	    // ckFromUni.
	    IntPtr retStr = CkDsaU_toEncryptedPemW(m_pObj,password);
    	return ckFromUni(retStr);
	}
	

	// METHOD: ToPem
	public  String ToPem()
	{
	    
	    // Takes only the handle, so the output depends entirely on the key currently loaded in the
	    // native object.
	    IntPtr retStr = CkDsaU_toPemW(m_pObj);
    	return ckFromUni(retStr);
	}
	

	// METHOD: ToPublicDer
	public  byte[] ToPublicDer()
	{
	    // Same pattern as ToDer: the native status is discarded, and the bytes are read before the
	    // container is disposed.
	    IntPtr outBytes = newCkByteData();

	    CkDsaU_ToPublicDerW(m_pObj,outBytes);
	    byte[] weOwnThisByteArray = ckToBytes(outBytes);
	    disposeCkByteData(outBytes);
	    return weOwnThisByteArray;
	}
	

	// METHOD: ToPublicDerFile
	public  bool ToPublicDerFile(String path)
	{
	    
	    // Same as ToDerFile but calls the public-key entry point.
	    int retVal = CkDsaU_ToPublicDerFileW(m_pObj,path);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: ToPublicPem
	public  String ToPublicPem()
	{
	    
	    // Same as ToPem but calls the public-key entry point.
	    IntPtr retStr = CkDsaU_toPublicPemW(m_pObj);
    	return ckFromUni(retStr);
	}
	

	// METHOD: ToXml
	public  String ToXml(bool bPublicOnly)
	{
	    // The extern takes an int flag, so true is sent as 1 and false as 0.
	    int inBPublicOnly;
	    inBPublicOnly = bPublicOnly ? 1 : 0;

	    IntPtr retStr = CkDsaU_toXmlW(m_pObj,inBPublicOnly);
    	return ckFromUni(retStr);
	}
	

	// METHOD: UnlockComponent
	public  bool UnlockComponent(String unlockCode)
	{
	    
	    // The code string is forwarded unchanged, and the native status is mapped to bool as
	    // elsewhere.
	    int retVal = CkDsaU_UnlockComponentW(m_pObj,unlockCode);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: Verify
	public  bool Verify()
	{
	    
	    // Takes no arguments, so it checks state already stored in the native object by earlier
	    // calls. The bool result is the only value it returns.
	    int retVal = CkDsaU_VerifyW(m_pObj);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	

	// METHOD: VerifyKey
	public  bool VerifyKey()
	{
	    
	    // Also parameterless: it acts on the key currently held by the native object and reports
	    // only through the bool result.
	    int retVal = CkDsaU_VerifyKeyW(m_pObj);
        bool bRetVal;
        bRetVal = (retVal == 0) ? false : true;
        return bRetVal;
	}
	



}
	
}
