namespace Chilkat {
using System;
using System.Runtime.InteropServices;

/**
    <summary>
    ASN Decoder/Encoder (v1)
    </summary>
*/
public class Asn : CkObject
{
    /// <summary>
    /// Set only while this wrapper still owns the native object. It is cleared before the native
    /// dispose call so a second dispose, whether explicit or from the finalizer, never frees the
    /// same handle twice.
    /// </summary>
    private bool m_needDisposal;
    /// <summary>
    /// Handle to the native ASN.1 node. Every member passes it to the native library, and it
    /// becomes IntPtr.Zero once disposeUnmanaged has run.
    /// </summary>
    private IntPtr m_pObj;

    /// <summary>
    /// Each import binds a wide-character entry point of the native library with CharSet.Unicode,
    /// so string arguments are passed as UTF-16. String results come back as IntPtr and are
    /// converted by ckFromUni.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_CreateW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_CreateW();
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_DisposeW", CharSet=CharSet.Unicode)]
    static extern void CkAsnU_DisposeW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_getBoolValueW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_getBoolValueW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_putBoolValueW", CharSet=CharSet.Unicode)]
    static extern void CkAsnU_putBoolValueW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_getConstructedW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_getConstructedW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_contentStrW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_contentStrW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_putContentStrW", CharSet=CharSet.Unicode)]
    static extern void CkAsnU_putContentStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_debugLogFilePathW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_debugLogFilePathW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
    static extern void CkAsnU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_getIntValueW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_getIntValueW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_putIntValueW", CharSet=CharSet.Unicode)]
    static extern void CkAsnU_putIntValueW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_lastErrorHtmlW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_lastErrorTextW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_lastErrorTextW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_lastErrorXmlW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_lastErrorXmlW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
    static extern void CkAsnU_putLastMethodSuccessW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_getNumSubItemsW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_getNumSubItemsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_tagW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_tagW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_getTagValueW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_getTagValueW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_getVerboseLoggingW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
    static extern void CkAsnU_putVerboseLoggingW(IntPtr pObj, int newVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_versionW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_versionW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendBigIntW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendBigIntW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendBitsW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendBitsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendBoolW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendBoolW(IntPtr pObj, int value);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendContextConstructedW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendContextConstructedW(IntPtr pObj, int tag);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendContextPrimitiveW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendContextPrimitiveW(IntPtr pObj, int tag, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendIntW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendIntW(IntPtr pObj, int value);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendNullW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendNullW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendOctetsW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendOctetsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendOidW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendOidW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oid);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendSequenceW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendSequenceW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendSequence2W", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendSequence2W(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendSequenceRW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_AppendSequenceRW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendSetW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendSetW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendSet2W", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendSet2W(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendSetRW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_AppendSetRW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendStringW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string strType, [MarshalAs(UnmanagedType.LPWStr)] string value);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_AppendTimeW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_AppendTimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string timeFormat, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_asnToXmlW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_asnToXmlW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_DeleteSubItemW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_DeleteSubItemW(IntPtr pObj, int index);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_GetBinaryDerW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_GetBinaryDerW(IntPtr pObj, IntPtr pRetVal);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_getEncodedContentW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_getEncodedContentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_getEncodedDerW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_getEncodedDerW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_GetLastSubItemW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_GetLastSubItemW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_GetSubItemW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkAsnU_GetSubItemW(IntPtr pObj, int index);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_LoadAsnXmlW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_LoadAsnXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xmlStr);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_LoadBdW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_LoadBdW(IntPtr pObj, IntPtr bd);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_LoadBinaryW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_LoadBinaryW(IntPtr pObj, IntPtr derBytes);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_LoadBinaryFileW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_LoadBinaryFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_LoadEncodedW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_LoadEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string asnContent, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_SaveLastErrorW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_SetEncodedContentW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_SetEncodedContentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_WriteBdW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_WriteBdW(IntPtr pObj, IntPtr bd);
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkAsnU_WriteBinaryDerW", CharSet=CharSet.Unicode)]
    static extern int CkAsnU_WriteBinaryDerW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		
    // Constructor
	public Asn()
	    {
	    // Creates a fresh, empty native node. This wrapper owns it and frees it on dispose.
	    m_pObj = CkAsnU_CreateW();
	    m_needDisposal = true;
	    }

    /// <summary>
    /// Wraps a handle returned by the native library, as the child accessors below do. Ownership is
    /// taken, so the handle is disposed together with this wrapper and must not be wrapped twice.
    /// </summary>
    public Asn(IntPtr impl) 
	    { 
	    m_pObj = impl; 
	    // Marked as owned, like the default constructor. Every child wrapper produced by
	    // GetSubItem, GetLastSubItem, AppendSequenceR or AppendSetR therefore releases its own
	    // handle.
	    m_needDisposal = true;
	    }

    // Dispose Method
    protected override void disposeUnmanaged()
	    {
	    // Runs at most once per instance. The flag is checked and cleared before any native call.
	    if (m_needDisposal) {
		    m_needDisposal = false;
		    // The field is copied and zeroed first, so code reading m_pObj after this point sees
		    // IntPtr.Zero and never a freed pointer.
		    IntPtr tmp = m_pObj;
		    m_pObj = IntPtr.Zero;
		    CkAsnU_DisposeW(tmp);
		    }
	    }

    // Finalizer
	
    ~Asn() 
	    {
	    // Acts as a safety net when Dispose was never called. The guard in disposeUnmanaged keeps
	    // this from freeing an already released handle.
	    disposeUnmanaged();
	    }

    /// <summary>
    /// Exposes the raw native handle so other wrappers can pass this node to native calls. It
    /// returns IntPtr.Zero after disposal, and the caller does not gain ownership.
    /// </summary>
    public IntPtr getImpl()
	    {
	    return m_pObj;
	    }
	
    /**
        <summary>
        Uses BOOLEAN tag
        </summary>
    */
    public bool BoolValue {
	    get {
		    // The native layer reports booleans as int. Any nonzero value means true.
		    int retval = CkAsnU_getBoolValueW(m_pObj);
		    if (retval == 0) {
			    return false;
			    }
		    else {
			    return true;
			    }
		    }
	    set {
		    // Booleans are sent to the native layer as 1 or 0.
		    CkAsnU_putBoolValueW(m_pObj,value ? 1 : 0);
		    }
    }


    /**
        <summary>
        Indicates if the tag is constructed or primitive.
        </summary>
    */
    public bool Constructed {
	    get {
		    // Read-only here. Whether the node is constructed is decided by the native library
		    // when the node is created or loaded.
		    int retval = CkAsnU_getConstructedW(m_pObj);
		    if (retval == 0) {
			    return false;
			    }
		    else {
			    return true;
			    }
		    }
    }


    /**
        <summary>
        Uses IA5 STRING, NumericString, PrintableString, TeletexString, and
            Videotex tags
        </summary>
    */
    public String ContentStr {
	    get {
		    // The native call returns a pointer to wide-character text, and ckFromUni turns it
		    // into a managed string.
		    IntPtr ptr = CkAsnU_contentStrW(m_pObj);
		    return ckFromUni(ptr);
	    }
	    set {
		    CkAsnU_putContentStrW(m_pObj,value);
		    }
    }


    /**
        <summary>
        If set to a non-empty string, causes various methods to log debug
            information to this text file.
        </summary>
    */
    public String DebugLogFilePath {
	    get {
		    IntPtr ptr = CkAsnU_debugLogFilePathW(m_pObj);
		    return ckFromUni(ptr);
	    }
	    set {
		    // A non-empty path enables logging to that file, per the summary.
		    CkAsnU_putDebugLogFilePathW(m_pObj,value);
		    }
    }


    /**
        <summary>
        Uses INTEGER tag
        </summary>
    */
    public int IntValue {
	    // This is a 32-bit int in both directions. INTEGER values outside that range go through
	    // AppendBigInt or GetEncodedContent with an encoding instead.
	    get { return CkAsnU_getIntValueW(m_pObj); }
	    set { CkAsnU_putIntValueW(m_pObj, value); }
    }


    /**
        <summary>
        Provides verbose information about the last method call if the method
            call failed.
            This should be called anytime a method call reports failure (or
            taking exception) to get detailed information.
        </summary>
    */
    public String LastErrorHtml {
	    get {
		    IntPtr ptr = CkAsnU_lastErrorHtmlW(m_pObj);
		    return ckFromUni(ptr);
	    }
    }


    /**
        <summary>
        Provides verbose information about the last method call if the method
            call failed.
            This should be called anytime a method call reports failure (or
            taking exception) to get detailed information.
        </summary>
    */
    public String LastErrorText {
	    get {
		    IntPtr ptr = CkAsnU_lastErrorTextW(m_pObj);
		    return ckFromUni(ptr);
	    }
    }


    /**
        <summary>
        Provides verbose information about the last method call if the method
            call failed.
            This should be called anytime a method call reports failure (or
            taking exception) to get detailed information.
        </summary>
    */
    public String LastErrorXml {
	    get {
		    IntPtr ptr = CkAsnU_lastErrorXmlW(m_pObj);
		    return ckFromUni(ptr);
	    }
    }


    /**
        <summary>
        The success/failure status of the last called method
        </summary>
    */
    public bool LastMethodSuccess {
	    get {
		    // The native layer updates this after method calls. Check it, or the bool result,
		    // before trusting a returned string, because string methods give no failure value of
		    // their own.
		    int retval = CkAsnU_getLastMethodSuccessW(m_pObj);
		    if (retval == 0) {
			    return false;
			    }
		    else {
			    return true;
			    }
		    }
	    set { 
		    // Writable, so a caller can reset the status before a call.
		    CkAsnU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
		    }
    }


    /**
        <summary>
        If this Asn tag is a SEQUENCE or SET, then this property indicates the
            number of sub-items.
        </summary>
    */
    public int NumSubItems {
	    // Meaningful for SEQUENCE or SET nodes, per the summary. Valid child indexes are 0 through
	    // NumSubItems-1.
	    get { return CkAsnU_getNumSubItemsW(m_pObj); }
    }


    /**
        <summary>
        Returns the tag name.
        </summary>
    */
    public String Tag {
	    get {
		    IntPtr ptr = CkAsnU_tagW(m_pObj);
		    return ckFromUni(ptr);
	    }
    }


    /**
        <summary>
        Returns the tag value.
        </summary>
    */
    public int TagValue {
	    get { return CkAsnU_getTagValueW(m_pObj); }
    }


    /**
        <summary>
        When true, causes a verbose log of all methods to be captured.
        </summary>
    */
    public bool VerboseLogging {
	    get {
		    int retval = CkAsnU_getVerboseLoggingW(m_pObj);
		    if (retval == 0) {
			    return false;
			    }
		    else {
			    return true;
			    }
		    }
	    set { 
		    CkAsnU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
		    }
    }


    /**
        <summary>
        Version of the component/library.
        </summary>
    */
    public String Version {
	    get {
		    IntPtr ptr = CkAsnU_versionW(m_pObj);
		    return ckFromUni(ptr);
	    }
    }


    // Method AppendBigInt
    /**
        <summary>
        Appends an Asn node containing a big integer. Returns true for success,
            false for failure.
        </summary>
        <param name="encodedBytes">
        The integer value encoded according to the encoding argument.
        </param>
        <param name="encoding">
        The encoding of the value. This can be hex, hex_be, hex_le, base64url,
            base64, etc.
        </param>
    */
    public bool AppendBigInt(String encodedBytes, String encoding)
	    {
	    // The encoding argument names how encodedBytes is written, for example hex or base64. The
	    // native call returns nonzero on success.
	    int retval = CkAsnU_AppendBigIntW(m_pObj, encodedBytes, encoding);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendBits
    /**
        <summary>
        Appends an ASN.1 BITS tag to a SEQUENCE or SET Asn node. Returns true
            for success, false for failure.
        </summary>
        <param name="encodedBytes">
        The bits string in the format specified by encoding.
        </param>
        <param name="encoding">
        The encoding of encodedBytes. This can be base64, base64url, modbase64,
            modbase64url, hex, or binary.
        </param>
    */
    public bool AppendBits(String encodedBytes, String encoding)
	    {
	    int retval = CkAsnU_AppendBitsW(m_pObj, encodedBytes, encoding);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendBool
    /**
        <summary>
        Appends an ASN.1 BOOLEAN tag to a SEQUENCE or SET Asn node. Returns
            true for success, false for failure.
        </summary>
        <param name="value">
        The boolean value.
        </param>
    */
    public bool AppendBool(bool value)
	    {
	    // Booleans are passed to the native layer as 1 or 0.
	    int retval = CkAsnU_AppendBoolW(m_pObj,value ? 1 : 0);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendContextConstructed
    /**
        <summary>
        Appends a context-specific constructed tag. Returns true for success,
            false for failure.
        </summary>
        <param name="tag">
        The tag number from 0 through 30 inclusive.
        </param>
    */
    public bool AppendContextConstructed(int tag)
	    {
	    // The summary limits tag to 0 through 30 inclusive. The value is passed through without a
	    // managed-side check.
	    int retval = CkAsnU_AppendContextConstructedW(m_pObj,tag);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendContextPrimitive
    /**
        <summary>
        Appends a context-specific primitive tag. Returns true for success,
            false for failure.
        </summary>
        <param name="tag">
        The tag number from 0 through 30 inclusive.
        </param>
        <param name="encodedBytes">
        The bytes, encoded according to encoding.
        </param>
        <param name="encoding">
        The encoding of the value. This can be hex, hex_be, hex_le, base64url,
            base64, etc.
        </param>
    */
    public bool AppendContextPrimitive(int tag, String encodedBytes, String encoding)
	    {
	    // The tag range 0 through 30 is not checked here either. Failure is reported only through
	    // the returned bool.
	    int retval = CkAsnU_AppendContextPrimitiveW(m_pObj, tag, encodedBytes, encoding);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendInt
    /**
        <summary>
        Appends an ASN.1 INTEGER tag to a SEQUENCE or SET Asn node. Returns
            true for success, false for failure.
        </summary>
        <param name="value">
        The integer value.
        </param>
    */
    public bool AppendInt(int value)
	    {
	    // Limited to a 32-bit int. Larger values need AppendBigInt.
	    int retval = CkAsnU_AppendIntW(m_pObj,value);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendNull
    /**
        <summary>
        Appends an ASN.1 NULL tag to a SEQUENCE or SET Asn node. Returns true
            for success, false for failure.
        </summary>
    */
    public bool AppendNull()
	    {
	    int retval = CkAsnU_AppendNullW(m_pObj);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendOctets
    /**
        <summary>
        Appends an ASN.1 OCTETS tag to a SEQUENCE or SET Asn node. Returns true
            for success, false for failure.
        </summary>
        <param name="encodedBytes">
        The bytes (encoded in the format specified by encoding) to include in
            the octets.
        </param>
        <param name="encoding">
        The encoding of encodedBytes. This can be hex, base64, base64url, etc.
        </param>
    */
    public bool AppendOctets(String encodedBytes, String encoding)
	    {
	    int retval = CkAsnU_AppendOctetsW(m_pObj, encodedBytes, encoding);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendOid
    /**
        <summary>
        Appends an ASN.1 OID tag to a SEQUENCE or SET Asn node. Returns true
            for success, false for failure.
        </summary>
        <param name="oid">
        The oid string.
        </param>
    */
    public bool AppendOid(String oid)
	    {
	    int retval = CkAsnU_AppendOidW(m_pObj,oid);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendSequence
    /**
        <summary>
        Appends an ASN.1 SEQUENCE tag to the callee.
            Returns true for success, false for failure.
            Subsequent append methods will append members of the SEQUENCE.
        </summary>
    */
    public bool AppendSequence()
	    {
	    // Per the summary, later append calls on this same object add members inside the new
	    // SEQUENCE.
	    int retval = CkAsnU_AppendSequenceW(m_pObj);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendSequence2
    /**
        <summary>
        Appends an ASN.1 SEQUENCE tag to a SEQUENCE or SET Asn node. Subsequent
            appends add children to the SEQUENCE. Returns true for success,
            false for failure.
        </summary>
    */
    public bool AppendSequence2()
	    {
	    int retval = CkAsnU_AppendSequence2W(m_pObj);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendSequenceR
    /**
        <summary>
        Appends an ASN.1 SEQUENCE tag to a SEQUENCE or SET Asn node. Subsequent
            appends add children to the SEQUENCE. Returns a new Asn node for
            success, otherwise null
        </summary>
    */
    public Asn AppendSequenceR()
	    {
	    // Returns a handle to the new child, or zero on failure. A zero handle maps to null rather
	    // than to a wrapper around a zero pointer.
	    IntPtr retval = CkAsnU_AppendSequenceRW(m_pObj);
	    if (retval == IntPtr.Zero) { return null; }
	    else { return new Asn(retval); }
	    }

    // Method AppendSet
    /**
        <summary>
        Appends an ASN.1 SET tag to the callee. Returns true for success, false
            for failure.
            Subsequent append methods will append members of the SET.
        </summary>
    */
    public bool AppendSet()
	    {
	    // Per the summary, later appends on this object add members inside the new SET.
	    int retval = CkAsnU_AppendSetW(m_pObj);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendSet2
    /**
        <summary>
        Appends an ASN.1 SET tag to a SEQUENCE or SET Asn node. Subsequent
            appends add children to the SET. Returns true for success, false
            for failure.
        </summary>
    */
    public bool AppendSet2()
	    {
	    int retval = CkAsnU_AppendSet2W(m_pObj);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendSetR
    /**
        <summary>
        Appends an ASN.1 SET tag to a SEQUENCE or SET Asn node. Subsequent
            appends add children to the SET. Returns the new Asn node for
            success, otherwise null.
        </summary>
    */
    public Asn AppendSetR()
	    {
	    // A zero handle maps to null, and a nonzero one is owned by the new wrapper.
	    IntPtr retval = CkAsnU_AppendSetRW(m_pObj);
	    if (retval == IntPtr.Zero) { return null; }
	    else { return new Asn(retval); }
	    }

    // Method AppendString
    /**
        <summary>
        Appends an ASN.1 string tag to a SEQUENCE or SET Asn node. Returns true
            for success, false for failure.
        </summary>
        <param name="strType">
        Must be: IA5_STRING, NumericString, PrintableString, TeletexString,
            UTF8String, or VideotexString.
        </param>
        <param name="value">
        The string value.
        </param>
    */
    public bool AppendString(String strType, String value)
	    {
	    // strType must be one of the names listed in the summary. Any other value is reported as
	    // failure by the native call.
	    int retval = CkAsnU_AppendStringW(m_pObj,strType,value);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AppendTime
    /**
        <summary>
        Appends an ASN.1 time tag to a SEQUENCE or SET Asn node. Returns true
            for success, false for failure.
        </summary>
        <param name="timeFormat">
        The time format. Must be either: GeneralizedTime or the String "UTC
            TIME".
        </param>
        <param name="dateTimeStr">
        The time string in one of the common RFC-822 formats, or ISO.
        </param>
    */
    public bool AppendTime(String timeFormat, String dateTimeStr)
	    {
	    // timeFormat must be GeneralizedTime or the literal "UTC TIME" with its space, per the
	    // summary.
	    int retval = CkAsnU_AppendTimeW(m_pObj, timeFormat, dateTimeStr);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method AsnToXml
    /**
        <summary>
        Returns the ASN.1 object tree represented by this object as XML.
        </summary>
    */
    public String AsnToXml()
	    {
	    // The native library returns no separate failure value for this call. Check
	    // LastMethodSuccess to tell an empty result from an error.
	    IntPtr retval = CkAsnU_asnToXmlW(m_pObj);
	    return ckFromUni(retval);
	    }

    // Method DeleteSubItem
    /**
        <summary>
        Deletes a child by index from this Asn node. If the Asn node is
            primitive, no children are deleted and false is returned.
            Returns true for success, false for failure.
        </summary>
        <param name="index">
        The index of the child to be deleted, from 0 to NumSubItems-1. Returns
            false if index is out of range.
        </param>
    */
    public bool DeleteSubItem(int index)
	    {
	    // Per the summary, an index outside 0 through NumSubItems-1, or a primitive node, yields
	    // false.
	    int retval = CkAsnU_DeleteSubItemW(m_pObj,index);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method GetBinaryDer
    /**
        <summary>
        Returns the DER encoding as a byte array.
        </summary>
    */
    public byte[] GetBinaryDer()
	    {
	    // A temporary native byte buffer receives the DER. It is copied into a managed array
	    // before being released, so the returned array stays valid afterwards.
	    IntPtr bdResult = newCkByteData();
	    // Only the buffer contents are used from here on, and on failure the buffer may be empty.
	    // LastMethodSuccess holds the native status.
	    CkAsnU_GetBinaryDerW(m_pObj, bdResult);
	    byte[] result = ckToBytes(bdResult);
	    // Released only after ckToBytes has copied the data.
	    disposeCkByteData(bdResult);
	    return result;
	    }

    // Method GetEncodedContent
    /**
        <summary>
        Returns the BIT STRING, INTEGER, OCTETS, or OID content in the
            specified encdoing. If this Asn tag is not a BIT STRING, INTEGER,
            OCTETS, or OID, then an empty string is returned. Note: Use the
            GetSubItem method to get the BIT STRING, INTEGER, OCTETS, OR OID
            child of a SEQUENCE.
        </summary>
        <param name="encoding">
        The encoding to use for returning the content as a string. This can be
            hex, base64, etc.
        </param>
    */
    public String GetEncodedContent(String encoding)
	    {
	    // Per the summary, a node that is not a BIT STRING, INTEGER, OCTETS or OID returns an
	    // empty string rather than failing.
	    IntPtr retval = CkAsnU_getEncodedContentW(m_pObj, encoding);
	    return ckFromUni(retval);
	    }

    // Method GetEncodedDer
    /**
        <summary>
        Returns the DER encoding in the specified encoding, such as base64,
            binary (raw bytes), etc.
        </summary>
        <param name="encoding">
        Can be any encoding such as hex, base64, binary, etc.
        </param>
    */
    public String GetEncodedDer(String encoding)
	    {
	    IntPtr retval = CkAsnU_getEncodedDerW(m_pObj, encoding);
	    return ckFromUni(retval);
	    }

    // Method GetLastSubItem
    /**
        <summary>
        Returns the last child. If the Asn node is primitive or has no
            children, null is returned.
        </summary>
    */
    public Asn GetLastSubItem()
	    {
	    // Zero means a primitive node or no children, so null is returned. Otherwise the new
	    // wrapper owns the child handle.
	    IntPtr retval = CkAsnU_GetLastSubItemW(m_pObj);
	    if (retval == IntPtr.Zero) { return null; }
	    else { return new Asn(retval); }
	    }

    // Method GetSubItem
    /**
        <summary>
        Returns a child by index. If the Asn node is primitive or the index is
            out of range, null is returned.
        </summary>
        <param name="index">
        The index of the child to be returned, from 0 to NumSubItems-1. Returns
            null if index is out of range.
        </param>
    */
    public Asn GetSubItem(int index)
	    {
	    // Zero means a primitive node or an out-of-range index, so null is returned.
	    IntPtr retval = CkAsnU_GetSubItemW(m_pObj,index);
	    if (retval == IntPtr.Zero) { return null; }
	    else { return new Asn(retval); }
	    }

    // Method LoadAsnXml
    /**
        <summary>
        Loads the ASN.1 object tree from XML format that was previously
            generated by the AsnToXml method.
            Returns true upon success, false otherwise.
        </summary>
        <param name="xmlStr">
        The XML content.
        </param>
    */
    public bool LoadAsnXml(String xmlStr)
	    {
	    int retval = CkAsnU_LoadAsnXmlW(m_pObj,xmlStr);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method LoadBd
    /**
        <summary>
        Loads the DER encoding from a BinData. Returns true for success,
            false for failure.
        </summary>
        <param name="bd">
        The BinData containing the DER encoded ASN bytes.
        </param>
    */
    public bool LoadBd(Chilkat.BinData bd)
	    {
	    // A null BinData is passed to the native call as IntPtr.Zero, and the native call decides
	    // the outcome.
	    int retval = CkAsnU_LoadBdW(m_pObj,(bd == null) ? IntPtr.Zero : bd.getImpl());
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method LoadBinary
    /**
        <summary>
        Loads the DER encoding from a byte array. Returns true for success,
            false for failure.
        </summary>
        <param name="derBytes">
        The DER encoded bytes to be loaded.
        </param>
    */
    public bool LoadBinary(byte[] derBytes)
	    {
	    // Steps run in a fixed order: allocate a native byte holder, copy the managed bytes into
	    // unmanaged memory, call the loader, then free both.
	    IntPtr bd_derBytes = newCkByteData();
	    // ckFromBytes may allocate unmanaged memory with AllocHGlobal and return it, or
	    // IntPtr.Zero when there is nothing to free.
	    IntPtr ptr_derBytes = ckFromBytes(derBytes, bd_derBytes);
	    int retval = CkAsnU_LoadBinaryW(m_pObj,bd_derBytes);
	    // Freed only after the native load has returned, because the byte holder refers to this
	    // memory during the call.
	    if (ptr_derBytes != IntPtr.Zero) { Marshal.FreeHGlobal(ptr_derBytes); }
	    // The holder is disposed after the native call and after the memory it pointed at has been
	    // freed.
	    disposeCkByteData(bd_derBytes);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method LoadBinaryFile
    /**
        <summary>
        Loads the DER encoding from a file. Returns true for success, false for
            failure.
        </summary>
        <param name="path">
        The path to the DER encoded file.
        </param>
    */
    public bool LoadBinaryFile(String path)
	    {
	    int retval = CkAsnU_LoadBinaryFileW(m_pObj,path);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method LoadEncoded
    /**
        <summary>
        Loads a primitive ASN Node given an encoded content string. Returns
            true for success, false for failure.
        </summary>
        <param name="asnContent">
        The encoded bytes.
        </param>
        <param name="encoding">
        The encoding of the bytes.
        </param>
    */
    public bool LoadEncoded(String asnContent, String encoding)
	    {
	    // Per the summary, this loads a primitive node only.
	    int retval = CkAsnU_LoadEncodedW(m_pObj, asnContent, encoding);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method SaveLastError
    /**
        <summary>
        Saves the last-error information to a file in XML format. Returns true
            for success, false for failure.
        </summary>
        <param name="path">
        The path of the XML file to be written.
        </param>
    */
    public bool SaveLastError(String path)
	    {
	    int retval = CkAsnU_SaveLastErrorW(m_pObj,path);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method SetEncodedContent
    /**
        <summary>
        Sets the BIT STRING, INTEGER, OCTETS, or OID content (on a primitive),
            or the members of a SEQUENCE or SET.
        </summary>
        <param name="encodedBytes">
        The bytes to set, encoded according to the encoding argument. For a
            BIT STRING the encodedBytes might contain 7 bits in a base64
            encoding, for example. For an INTEGER or OCTET STRING, the
            encodedBytes would be hex bytes, for example. For an OID, the
            encodedBytes would be the oid string. For a SEQUENCE or SET, the
            encodedBytes would contain the members of the SEQUENCE or SET in
            the encoding specified. For example, with base64, the encodedBytes
            would contain the concatenation of the base64 strings for each
            member (in the proper order).
        </param>
        <param name="encoding">
        The encoding. Can be any encoding, such as hex, base64, binary, etc.
        </param>
    */
    public bool SetEncodedContent(String encodedBytes, String encoding)
	    {
	    // For SEQUENCE or SET nodes, encodedBytes holds the members concatenated in order, per the
	    // parameter notes.
	    int retval = CkAsnU_SetEncodedContentW(m_pObj, encodedBytes, encoding);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method WriteBd
    /**
        <summary>
        Encodes this object / ASN.1 node to DER and writes to a BinData.
            Returns true for success, false for failure.
        </summary>
        <param name="bd">
        The BinData where the DER encoded ASN bytes will be written.
        </param>
    */
    public bool WriteBd(Chilkat.BinData bd)
	    {
	    // A null BinData is passed as IntPtr.Zero, and failure comes back as false.
	    int retval = CkAsnU_WriteBdW(m_pObj,(bd == null) ? IntPtr.Zero : bd.getImpl());
	    if (retval != 0) { return true; }
	    else { return false; }
	    }

    // Method WriteBinaryDer
    /**
        <summary>
        Encodes this object / ASN.1 node to DER and writes the DER encoded
            bytes to a file.
            Returns true for success, false for failure.
        </summary>
        <param name="path">
        The path of the output file where the DER encoded bytes are to be
            written.
        </param>
    */
    public bool WriteBinaryDer(String path)
	    {
	    int retval = CkAsnU_WriteBinaryDerW(m_pObj,path);
	    if (retval != 0) { return true; }
	    else { return false; }
	    }
}
}
