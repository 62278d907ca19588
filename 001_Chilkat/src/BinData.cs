namespace Chilkat
{
using System;
using System.Runtime.InteropServices;
// CkBinData
/// <summary>
/// Wrapper class for the Chilkat CkBinData class.
/// </summary>
public class BinData : CkObject
    {
    private IntPtr m_pObj;
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_CreateW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBinDataU_CreateW();
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_DisposeW", CharSet = CharSet.Unicode)]
    static extern void CkBinDataU_DisposeW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
    static extern void CkBinDataU_putLastMethodSuccessW(IntPtr pObj, int val);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_getNumBytesW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_getNumBytesW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendBdW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendBdW(IntPtr pObj, IntPtr binData);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendBinaryW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendBinaryW(IntPtr pObj, IntPtr data);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendBomW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendBomW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string charset);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendByteW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendByteW(IntPtr pObj, int byteValue);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendEncodedW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendEncodedW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string encData, [MarshalAs( UnmanagedType.LPWStr)] string encoding);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendEncodedSbW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendEncodedSbW(IntPtr pObj, IntPtr sb, [MarshalAs( UnmanagedType.LPWStr)] string encoding);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendInt2W", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendInt2W(IntPtr pObj, int value, int littleEndian);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendInt4W", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendInt4W(IntPtr pObj, int value, int littleEndian);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendPaddedW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendPaddedW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string str, [MarshalAs( UnmanagedType.LPWStr)] string charset, int padWithSpace, int fieldLen);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendSbW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendSbW(IntPtr pObj, IntPtr sb, [MarshalAs( UnmanagedType.LPWStr)] string charset);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_AppendStringW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_AppendStringW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string str, [MarshalAs( UnmanagedType.LPWStr)] string charset);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_ClearW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_ClearW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_ContentsEqualW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_ContentsEqualW(IntPtr pObj, IntPtr binData);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_GetBinaryW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_GetBinaryW(IntPtr pObj, IntPtr retval);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_GetBinaryChunkW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_GetBinaryChunkW(IntPtr pObj, int offset, int numBytes, IntPtr retval);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_getEncodedW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBinDataU_getEncodedW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string encoding);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_getEncodedChunkW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBinDataU_getEncodedChunkW(IntPtr pObj, int offset, int numBytes, [MarshalAs( UnmanagedType.LPWStr)] string encoding);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_GetEncodedSbW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_GetEncodedSbW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string encoding, IntPtr sb);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_getStringW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBinDataU_getStringW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string charset);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_LoadBinaryW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_LoadBinaryW(IntPtr pObj, IntPtr data);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_LoadEncodedW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_LoadEncodedW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string encData, [MarshalAs( UnmanagedType.LPWStr)] string encoding);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_LoadFileW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_LoadFileW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string path);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_RemoveChunkW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_RemoveChunkW(IntPtr pObj, int offset, int numBytes);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_SecureClearW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_SecureClearW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBinDataU_WriteFileW", CharSet = CharSet.Unicode)]
    static extern int CkBinDataU_WriteFileW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string path);
    private bool m_needDisposal = false;
    /// <summary>
    /// Constructor for the BinData class.
    /// </summary>
    public BinData()
        {
        // Creating the native object makes this wrapper its owner, so disposeUnmanaged must
        // release it exactly once, whether it is called directly or from the finalizer.
        m_pObj = CkBinDataU_CreateW();
        m_needDisposal = true;
        }

    /// <summary>
    /// Internal Use Only.
    /// </summary>
    public BinData(IntPtr p)
        {
        // A handle passed in here is owned from now on. The finalizer will dispose it, so the
        // caller must not dispose it again or hand the same handle to a second wrapper.
        m_pObj = p;
        m_needDisposal = true;
        }



    /// <summary>
    /// Called to dispose unmanaged resources.
    /// </summary>
    protected override void disposeUnmanaged()
        {
        // The flag makes disposal idempotent. Repeat calls, or the finalizer running after an
        // explicit dispose, become no-ops instead of freeing the native object twice.
        if (m_needDisposal)
            {
            m_needDisposal = false;
            // The field is cleared before the native dispose runs, so m_pObj never holds a handle
            // that has already been freed. Calls made afterwards pass IntPtr.Zero instead of a
            // dangling pointer.
            IntPtr tmp = m_pObj;
            m_pObj = IntPtr.Zero;
            CkBinDataU_DisposeW(tmp);
            }
        }

    /// <summary>
    /// Destructor.
    /// </summary>
    ~BinData()
        {
        // The finalizer only runs native cleanup. It touches no other managed objects, which may
        // already have been finalized.
        disposeUnmanaged();
        }

    /// <summary>
    /// Internal Use Only.
    /// Returns the native handle of the wrapped C++ object.
    /// </summary>
    public IntPtr getImpl()
        {
        // The raw handle stays valid only while this wrapper is alive and not disposed. Callers
        // must keep the wrapper reachable for as long as they use the handle.
        return m_pObj;
        }
        
    /// <summary>
    /// Indicates if the last method called succeeded or not.
    /// </summary>
    public bool LastMethodSuccess {
        // The native layer reports booleans as int, and any nonzero value counts as true.
        get { return CkBinDataU_getLastMethodSuccessW(m_pObj) == 0 ? false : true; }
        set { CkBinDataU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }
        
    /// <summary>
    /// The number of bytes in the object.
    /// </summary>
    public int NumBytes {
        get { return CkBinDataU_getNumBytesW(m_pObj); }
        }
        
    /// <summary>
    /// Appends the bytes of binData to the object.
    /// </summary>
    public bool AppendBd(BinData binData)
        {
        // A null argument is passed as IntPtr.Zero rather than throwing, so the native side
        // decides the result, which the caller sees as the returned bool.
        int retVal = CkBinDataU_AppendBdW(m_pObj, (binData == null) ? System.IntPtr.Zero : binData.getImpl());
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends bytes to the end of the object.
    /// </summary>
    public bool AppendBinary(byte[] data)
        {
        // A native byte container is created to carry the managed array across the boundary. It
        // must be disposed on every path after the call.
        IntPtr byteData_data = newCkByteData();
        // ckFromBytes may allocate unmanaged memory for the copied bytes. When it returns a
        // nonzero handle, that memory belongs to this method and is freed below.
        IntPtr byteData_handle = ckFromBytes(data, byteData_data);
        int retVal = CkBinDataU_AppendBinaryW(m_pObj, byteData_data);
        // The unmanaged copy is freed only after the native call has returned, because the
        // container may still point at it until then.
        if (byteData_handle != IntPtr.Zero)
            {
            Marshal.FreeHGlobal(byteData_handle);
            }
        // The container is disposed last, after the memory it referenced has been released.
        disposeCkByteData(byteData_data);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends the Unicode byte-order-mark (BOM) to the end of the object using the specified character-encoding (only UTF-* encodings are allowed).
    /// </summary>
    public bool AppendBom(string charset)
        {
        int retVal = CkBinDataU_AppendBomW(m_pObj, charset);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends a single byte.
    /// </summary>
    public bool AppendByte(int byteValue)
        {
        int retVal = CkBinDataU_AppendByteW(m_pObj, byteValue);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends encoded data (using base64, quoted-printable, qp, hex, etc.). The encoding can be "none", "base64", "quoted-printable" (or "qp" for short), "uu", "binhex", "binhex10", "hex", or "url".
    /// </summary>
    public bool AppendEncoded(string encData, string encoding)
        {
        int retVal = CkBinDataU_AppendEncodedW(m_pObj, encData, encoding);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends encoded data (using base64, quoted-printable, qp, hex, etc.). The encoding can be "none", "base64", "quoted-printable" (or "qp" for short), "uu", "binhex", "binhex10", "hex", or "url". The encoded data comes from a StringBuilder object.
    /// </summary>
    public bool AppendEncodedSb(StringBuilder sb, string encoding)
        {
        int retVal = CkBinDataU_AppendEncodedSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl(), encoding);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends an integer as 2-bytes. 
    /// </summary>
    public bool AppendInt2(int value, bool littleEndian)
        {
        // The bool is sent as 1 or 0 because the native signature takes an int flag.
        int retVal = CkBinDataU_AppendInt2W(m_pObj, value, littleEndian ? 1 : 0);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends an integer as 4-bytes. 
    /// </summary>
    public bool AppendInt4(int value, bool littleEndian)
        {
        int retVal = CkBinDataU_AppendInt4W(m_pObj, value, littleEndian ? 1 : 0);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends a string to the end of the object using the specified character-encoding. If the encoded string is longer than fieldLen bytes, only the first fieldLen bytes of the encoded string will be appended. If it is shorter than fieldLen bytes, then space characters (or zero-valued bytes) will be appended to make the final added field length fieldLen bytes.
    /// </summary>
    public bool AppendPadded(string str, string charset, bool padWithSpace, int fieldLen)
        {
        // Worked example: "AB" in a single-byte charset with fieldLen 5 appends 5 bytes, "AB"
        // followed by three pad bytes. A longer string is cut to fieldLen bytes.
        int retVal = CkBinDataU_AppendPaddedW(m_pObj, str, charset, padWithSpace ? 1 : 0, fieldLen);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends a string in a StringBuilder object to the end of the object using the specified character-encoding.
    /// </summary>
    public bool AppendSb(StringBuilder sb, string charset)
        {
        int retVal = CkBinDataU_AppendSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl(), charset);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Appends a string to the end of the object using the specified character-encoding.
    /// </summary>
    public bool AppendString(string str, string charset)
        {
        int retVal = CkBinDataU_AppendStringW(m_pObj, str, charset);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Clears the object to an empty object.
    /// </summary>
    public bool Clear()
        {
        int retVal = CkBinDataU_ClearW(m_pObj);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Returns true if the contents of this object equal the contents of binData.
    /// </summary>
    public bool ContentsEqual(BinData binData)
        {
        int retVal = CkBinDataU_ContentsEqualW(m_pObj, (binData == null) ? System.IntPtr.Zero : binData.getImpl());
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Returns the content as a byte array.
    /// </summary>
    public byte[] GetBinary()
        {
        IntPtr byteData_data = newCkByteData();
        // The native return value is ignored here. On failure the container may be left empty, so
        // the result can be an empty array, and LastMethodSuccess is the way to tell failure
        // apart.
        CkBinDataU_GetBinaryW(m_pObj, byteData_data);
        byte[] outBytes1 = ckToBytes(byteData_data);
        // ckToBytes has already copied the bytes into a managed array, so disposing the native
        // container afterwards does not affect the returned result.
        disposeCkByteData(byteData_data);
        return outBytes1;
        }

    /// <summary>
    /// Returns a chunk of the object.
    /// </summary>
    public byte[] GetBinaryChunk(int offset, int numBytes)
        {
        IntPtr byteData_data = newCkByteData();
        // The return status is ignored. An offset or length outside the data shows up only through
        // what ckToBytes returns and through LastMethodSuccess.
        CkBinDataU_GetBinaryChunkW(m_pObj, offset, numBytes, byteData_data);
        byte[] outBytes1 = ckToBytes(byteData_data);
        disposeCkByteData(byteData_data);
        return outBytes1;
        }

    /// <summary>
    /// Returns the object as an encoded string. The encoding can be "base64", "hex", "quoted-printable", "url", "html_encode", "base32", "urlsafe_base64", "modbase64", or "crypt_base64".
    /// </summary>
    public string GetEncoded(string encoding)
        {
        // The native call returns a wide-string pointer. ckFromUni converts it into a managed
        // string, so the wrapper holds no native memory after returning.
        System.IntPtr ptr = CkBinDataU_getEncodedW(m_pObj, encoding);
        return ckFromUni(ptr);
        }

    /// <summary>
    /// Returns a chunk as encoded data. The encoding can be "base64", "hex", "quoted-printable", "url", "html_encode", "base32", "urlsafe_base64", "modbase64", or "crypt_base64".
    /// </summary>
    public string GetEncodedChunk(int offset, int numBytes, string encoding)
        {
        System.IntPtr ptr = CkBinDataU_getEncodedChunkW(m_pObj, offset, numBytes, encoding);
        return ckFromUni(ptr);
        }

    /// <summary>
    /// Provides the encoded string in a StringBuilder.
    /// </summary>
    public bool GetEncodedSb(string encoding, StringBuilder sb)
        {
        int retVal = CkBinDataU_GetEncodedSbW(m_pObj, encoding, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Converts the data to a string using the specified character-encoding.
    /// </summary>
    public string GetString(string charset)
        {
        System.IntPtr ptr = CkBinDataU_getStringW(m_pObj, charset);
        return ckFromUni(ptr);
        }

    /// <summary>
    /// Loads from a byte array.
    /// </summary>
    public bool LoadBinary(byte[] data)
        {
        IntPtr byteData_data = newCkByteData();
        // The same ownership rules as in AppendBinary apply: free the unmanaged copy after the
        // call, then dispose the container.
        IntPtr byteData_handle = ckFromBytes(data, byteData_data);
        int retVal = CkBinDataU_LoadBinaryW(m_pObj, byteData_data);
        if (byteData_handle != IntPtr.Zero)
            {
            Marshal.FreeHGlobal(byteData_handle);
            }
        disposeCkByteData(byteData_data);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Loads from an encoded string. The encoding can be "base64", "hex", "quoted-printable", "url", "html_encode", "base32", "urlsafe_base64", "modbase64", or "crypt_base64".
    /// </summary>
    public bool LoadEncoded(string encData, string encoding)
        {
        int retVal = CkBinDataU_LoadEncodedW(m_pObj, encData, encoding);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Loads the binary object from the file specified by path.
    /// </summary>
    public bool LoadFile(string path)
        {
        int retVal = CkBinDataU_LoadFileW(m_pObj, path);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Removes numBytes bytes, starting at byte position offset (0 to n, where 0 indicates the first byte).
    /// </summary>
    public bool RemoveChunk(int offset, int numBytes)
        {
        int retVal = CkBinDataU_RemoveChunkW(m_pObj, offset, numBytes);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// First resets with zero-bytes, and then clears the object to an empty object.
    /// </summary>
    public bool SecureClear()
        {
        int retVal = CkBinDataU_SecureClearW(m_pObj);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Writes the object to a file.
    /// </summary>
    public bool WriteFile(string path)
        {
        int retVal = CkBinDataU_WriteFileW(m_pObj, path);
        return (retVal == 0) ? false : true;
        }

    }
}
