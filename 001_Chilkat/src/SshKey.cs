/*
 * Wraps a native SSH key object behind a handle and exposes its properties and methods as managed
 * members. Each member passes m_pObj to a matching P/Invoke entry point in the library at
 * ChilkatConst.DllPath. Int results become bool (nonzero is true), and returned string pointers
 * become managed strings through ckFromUni. The handle is released by the disposeUnmanaged
 * override, which the finalizer also runs; after release m_pObj is IntPtr.Zero.
 */
namespace Chilkat {
  using System;
  using System.Runtime.InteropServices;

  public class SshKey : CkObject {
	/// <summary>
	/// Native handle owned by this wrapper. Every extern call takes it as its first argument, so
	/// all state such as key material, password and error text lives on the native side.
	/// </summary>
	private IntPtr m_pObj;
    /// <summary>
    /// CharSet.Unicode marshals managed string arguments as UTF-16 for these W-suffixed entry
    /// points. String results are declared as raw IntPtr, so the marshaller leaves them alone and
    /// each wrapper member converts them with ckFromUni.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_CreateW();

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkSshKeyU_DisposeW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_commentW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkSshKeyU_putCommentW(IntPtr pObj, string newVal);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_debugLogFilePathW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkSshKeyU_putDebugLogFilePathW(IntPtr pObj, string newVal);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_getIsDsaKeyW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_getIsPrivateKeyW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_getIsRsaKeyW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_lastErrorHtmlW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_lastErrorTextW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_lastErrorXmlW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_getLastMethodSuccessW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkSshKeyU_putLastMethodSuccessW(IntPtr pObj, int newVal);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_passwordW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkSshKeyU_putPasswordW(IntPtr pObj, string newVal);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_getVerboseLoggingW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkSshKeyU_putVerboseLoggingW(IntPtr pObj, int newVal);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_versionW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_FromOpenSshPrivateKeyW(IntPtr pObj, string keyStr);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_FromOpenSshPublicKeyW(IntPtr pObj, string keyStr);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_FromPuttyPrivateKeyW(IntPtr pObj, string keyStr);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_FromRfc4716PublicKeyW(IntPtr pObj, string keyStr);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_FromXmlW(IntPtr pObj, string xmlKey);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_GenerateDsaKeyW(IntPtr pObj, int numBits);

    /// <summary>
    /// Both numbers pass straight through with no range check here, so invalid sizes or exponents
    /// are left for the native call to reject through its int result.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_GenerateRsaKeyW(IntPtr pObj, int numBits, int exponent);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_genFingerprintW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_loadTextW(IntPtr pObj, string filename);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_SaveLastErrorW(IntPtr pObj, string path);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkSshKeyU_SaveTextW(IntPtr pObj, string strToSave, string filename);

    /// <summary>
    /// The encryption choice crosses the boundary as an int flag. ToOpenSshPrivateKey and
    /// ToPuttyPrivateKey send 1 for true and 0 for false.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_toOpenSshPrivateKeyW(IntPtr pObj, int bEncrypt);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_toOpenSshPublicKeyW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_toPuttyPrivateKeyW(IntPtr pObj, int bEncrypt);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_toRfc4716PublicKeyW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkSshKeyU_toXmlW(IntPtr pObj);

	/// <summary>
	/// Ownership flag that makes release happen at most once. Both constructors set it to true.
	/// </summary>
	private bool m_needDisposal = false;
	/// <summary>
	/// Creates a new native object and takes ownership of it, so disposal will free it.
	/// </summary>
	public SshKey()
	{
		m_pObj = CkSshKeyU_CreateW();
	    m_needDisposal = true;
	}

	/// <summary>
	/// Adopts an existing handle and also marks it owned. This wrapper will free p on disposal, so
	/// nothing else should free the same handle.
	/// </summary>
	public SshKey(IntPtr p)
	{
		m_pObj = p;
	    m_needDisposal = true;
	}

	/// <summary>
	/// Clears the flag and zeroes m_pObj before calling the native dispose. A later second call,
	/// such as the finalizer after an earlier disposal, then sees false and does nothing.
	/// </summary>
	protected override void disposeUnmanaged()
	{
	    if (m_needDisposal) {
	        m_needDisposal = false;
	        IntPtr tmp = m_pObj;
	        m_pObj = IntPtr.Zero;
	        CkSshKeyU_DisposeW(tmp);
	    }
	}

	/// <summary>
	/// Runs the same release path, so a handle still owned at collection time is freed here.
	/// </summary>
	~SshKey()
	{
		disposeUnmanaged();
	}

	/// <summary>
	/// Hands out the raw handle without giving up ownership. The value is IntPtr.Zero once
	/// disposeUnmanaged has run, and it stops being valid when this wrapper releases it.
	/// </summary>
	public IntPtr getImpl()
	{
	    return m_pObj;
	}

	/// <summary>
	/// String properties share one pattern: the getter converts the native result pointer with
	/// ckFromUni, and the setter hands the managed string to the native put function.
	/// </summary>
	public string Comment {
	    get {
	        IntPtr behindptr = CkSshKeyU_commentW(m_pObj);
	        return ckFromUni(behindptr);
	    }
	    set {
	        CkSshKeyU_putCommentW(m_pObj, value);
	    }
	}

	public string DebugLogFilePath {
	    get {
	        IntPtr behindptr = CkSshKeyU_debugLogFilePathW(m_pObj);
	        return ckFromUni(behindptr);
	    }
	    set {
	        CkSshKeyU_putDebugLogFilePathW(m_pObj, value);
	    }
	}

	public bool IsDsaKey {
	    // The native flag is an int. A result of 0 maps to false, and any other value, such as 1
	    // or -1, maps to true.
	    get { return (CkSshKeyU_getIsDsaKeyW(m_pObj) == 0) ? false : true; }
	}

	public bool IsPrivateKey {
	    get { return (CkSshKeyU_getIsPrivateKeyW(m_pObj) == 0) ? false : true; }
	}

	public bool IsRsaKey {
	    get { return (CkSshKeyU_getIsRsaKeyW(m_pObj) == 0) ? false : true; }
	}

	public string LastErrorHtml {
	    get {
	        IntPtr behindptr = CkSshKeyU_lastErrorHtmlW(m_pObj);
	        return ckFromUni(behindptr);
	    }
	}

	public string LastErrorText {
	    get {
	        IntPtr behindptr = CkSshKeyU_lastErrorTextW(m_pObj);
	        return ckFromUni(behindptr);
	    }
	}

	public string LastErrorXml {
	    get {
	        IntPtr behindptr = CkSshKeyU_lastErrorXmlW(m_pObj);
	        return ckFromUni(behindptr);
	    }
	}

	/// <summary>
	/// Writable as well as readable. The setter writes 1 for true and 0 for false into the native
	/// object.
	/// </summary>
	public bool LastMethodSuccess {
	    get { return (CkSshKeyU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
	    set { CkSshKeyU_putLastMethodSuccessW(m_pObj, (value == true) ? 1 : 0); }
	}

	/// <summary>
	/// The value is stored on the native object, like Comment, and is read back through the same
	/// pointer conversion.
	/// </summary>
	public string Password {
	    get {
	        IntPtr behindptr = CkSshKeyU_passwordW(m_pObj);
	        return ckFromUni(behindptr);
	    }
	    set {
	        CkSshKeyU_putPasswordW(m_pObj, value);
	    }
	}

	/// <summary>
	/// Converted both ways with the same 0 and 1 mapping as LastMethodSuccess.
	/// </summary>
	public bool VerboseLogging {
	    get { return (CkSshKeyU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
	    set { CkSshKeyU_putVerboseLoggingW(m_pObj, (value == true) ? 1 : 0); }
	}

	public string Version {
	    get {
	        IntPtr behindptr = CkSshKeyU_versionW(m_pObj);
	        return ckFromUni(behindptr);
	    }
	}

	/// <summary>
	/// The From methods and GenerateDsaKey and GenerateRsaKey follow one pattern: the argument goes
	/// unchanged to the native call, and any nonzero result is reported as true. A result of 0
	/// gives false.
	/// </summary>
	public bool FromOpenSshPrivateKey(string keyStr)
	{
	    int retval = CkSshKeyU_FromOpenSshPrivateKeyW(m_pObj, keyStr);
        return (retval != 0);
	}

	public bool FromOpenSshPublicKey(string keyStr)
	{
	    int retval = CkSshKeyU_FromOpenSshPublicKeyW(m_pObj, keyStr);
        return (retval != 0);
	}

	public bool FromPuttyPrivateKey(string keyStr)
	{
	    int retval = CkSshKeyU_FromPuttyPrivateKeyW(m_pObj, keyStr);
        return (retval != 0);
	}

	public bool FromRfc4716PublicKey(string keyStr)
	{
	    int retval = CkSshKeyU_FromRfc4716PublicKeyW(m_pObj, keyStr);
        return (retval != 0);
	}

	public bool FromXml(string xmlKey)
	{
	    int retval = CkSshKeyU_FromXmlW(m_pObj, xmlKey);
        return (retval != 0);
	}

	public bool GenerateDsaKey(int numBits)
	{
	    int retval = CkSshKeyU_GenerateDsaKeyW(m_pObj, numBits);
        return (retval != 0);
	}

	/// <summary>
	/// numBits and exponent pass through unchanged. For example, a native result of 1 yields true,
	/// and 0 yields false.
	/// </summary>
	public bool GenerateRsaKey(int numBits, int exponent)
	{
	    int retval = CkSshKeyU_GenerateRsaKeyW(m_pObj, numBits, exponent);
        return (retval != 0);
	}

	/// <summary>
	/// The string result is converted from the returned pointer the same way as the property
	/// getters.
	/// </summary>
	public string GenFingerprint()
	{
	    IntPtr retval = CkSshKeyU_genFingerprintW(m_pObj);
        return ckFromUni(retval);
	}

	/// <summary>
	/// filename is passed through unchanged, and the native result pointer is converted with
	/// ckFromUni.
	/// </summary>
	public string LoadText(string filename)
	{
	    IntPtr retval = CkSshKeyU_loadTextW(m_pObj, filename);
        return ckFromUni(retval);
	}

	/// <summary>
	/// Returns true only when the native call returns nonzero, matching the other bool wrappers.
	/// </summary>
	public bool SaveLastError(string path)
	{
	    int retval = CkSshKeyU_SaveLastErrorW(m_pObj, path);
        return (retval != 0);
	}

	/// <summary>
	/// The argument order is the content first and the file name second, the same order the extern
	/// declares.
	/// </summary>
	public bool SaveText(string strToSave, string filename)
	{
	    int retval = CkSshKeyU_SaveTextW(m_pObj, strToSave, filename);
        return (retval != 0);
	}

	/// <summary>
	/// The bool is mapped to 1 or 0 before the call, and the resulting pointer is converted with
	/// ckFromUni.
	/// </summary>
	public string ToOpenSshPrivateKey(bool bEncrypt)
	{
	    IntPtr retval = CkSshKeyU_toOpenSshPrivateKeyW(m_pObj, (bEncrypt == true) ? 1 : 0);
        return ckFromUni(retval);
	}

	public string ToOpenSshPublicKey()
	{
	    IntPtr retval = CkSshKeyU_toOpenSshPublicKeyW(m_pObj);
        return ckFromUni(retval);
	}

	/// <summary>
	/// Uses the same flag mapping and pointer conversion as ToOpenSshPrivateKey, against a
	/// different native entry point.
	/// </summary>
	public string ToPuttyPrivateKey(bool bEncrypt)
	{
	    IntPtr retval = CkSshKeyU_toPuttyPrivateKeyW(m_pObj, (bEncrypt == true) ? 1 : 0);
        return ckFromUni(retval);
	}

	/// <summary>
	/// Takes no arguments beyond the handle and converts the returned pointer like the other To
	/// methods.
	/// </summary>
	public string ToRfc4716PublicKey()
	{
	    IntPtr retval = CkSshKeyU_toRfc4716PublicKeyW(m_pObj);
        return ckFromUni(retval);
	}

	/// <summary>
	/// The result is converted from the returned pointer with ckFromUni.
	/// </summary>
	public string ToXml()
	{
	    IntPtr retval = CkSshKeyU_toXmlW(m_pObj);
        return ckFromUni(retval);
	}

  }
}
