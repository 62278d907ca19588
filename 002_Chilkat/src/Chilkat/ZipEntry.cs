namespace Chilkat {

using System;
using System.Text;
using System.Runtime.InteropServices;

/**
 * @brief Represents a single entry in a zip archive.
*/
public class ZipEntry  : CkObject
{
    /// <summary>
    /// Cleared once the native object has been released, so a later Dispose or the finalizer does
    /// not release the same handle a second time.
    /// </summary>
    private bool m_needDisposal;
    /// <summary>
    /// Becomes IntPtr.Zero after disposal; every member after that passes zero to the native
    /// library instead of a live handle.
    /// </summary>
    private System.IntPtr m_pObj;
    private AbortCheck m_abortCheckCb;
    private PercentDone m_percentDoneCb;
    private ProgressInfo m_progressInfoCb;
    private TaskIdCompleted m_taskIdCompletedCb;
    private TextData m_textDataCb;

    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipEntryU_Create2W(int bCallbackOwned);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkZipEntryU_setupReturnedObjCb(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkZipEntryU_DisposeW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_commentW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putCommentW(IntPtr objHandle, string newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern uint CkZipEntryU_getCompressedLengthW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern Int64 CkZipEntryU_getCompressedLength64W(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getCompressionLevelW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putCompressionLevelW(IntPtr objHandle, int newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getCompressionMethodW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putCompressionMethodW(IntPtr objHandle, int newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getCrcW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_debugLogFilePathW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putDebugLogFilePathW(IntPtr objHandle, string newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getEncryptionKeyLenW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getEntryIDW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getEntryTypeW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_fileDateTimeStrW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putFileDateTimeStrW(IntPtr objHandle, string newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_fileNameW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putFileNameW(IntPtr objHandle, string newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_fileNameHexW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getHeartbeatMsW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putHeartbeatMsW(IntPtr objHandle, int newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getIsAesEncryptedW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getIsDirectoryW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_lastErrorHtmlW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_lastErrorTextW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_lastErrorXmlW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getLastMethodSuccessW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getTextFlagW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putTextFlagW(IntPtr objHandle, int newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern uint CkZipEntryU_getUncompressedLengthW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern Int64 CkZipEntryU_getUncompressedLength64W(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_getVerboseLoggingW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_versionW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_AppendDataW(IntPtr objHandle, IntPtr inData);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_AppendDataAsyncW(IntPtr objHandle, IntPtr inData);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_AppendStringW(IntPtr objHandle, string strContent, string charset);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_AppendStringAsyncW(IntPtr objHandle, string strContent, string charset);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_CopyW(IntPtr objHandle, IntPtr pRetVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_copyToBase64W(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_copyToHexW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_ExtractW(IntPtr objHandle, string dirPath);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_ExtractAsyncW(IntPtr objHandle, string dirPath);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_ExtractIntoW(IntPtr objHandle, string dirPath);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_ExtractIntoAsyncW(IntPtr objHandle, string dirPath);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_GetDtW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_InflateW(IntPtr objHandle, IntPtr pRetVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_InflateAsyncW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_LoadTaskCallerW(IntPtr objHandle, IntPtr task);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_NextEntryW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_NextMatchingEntryW(IntPtr objHandle, string matchStr);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_ReplaceDataW(IntPtr objHandle, IntPtr inData);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_ReplaceStringW(IntPtr objHandle, string strContent, string charset);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_SaveLastErrorW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_SetDtW(IntPtr objHandle, IntPtr dt);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_UnzipToBdW(IntPtr objHandle, IntPtr binData);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_UnzipToBdAsyncW(IntPtr objHandle, IntPtr binData);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_UnzipToSbW(IntPtr objHandle, int lineEndingBehavior, string srcCharset, IntPtr sb);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_UnzipToSbAsyncW(IntPtr objHandle, int lineEndingBehavior, string srcCharset, IntPtr sb);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipEntryU_UnzipToStreamW(IntPtr objHandle, IntPtr toStream);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_UnzipToStreamAsyncW(IntPtr objHandle, IntPtr toStream);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_unzipToStringW(IntPtr objHandle, int lineEndingBehavior, string srcCharset);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipEntryU_UnzipToStringAsyncW(IntPtr objHandle, int lineEndingBehavior, string srcCharset);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_setFnAbortCheckW(IntPtr objHandle, AbortCheck delegateFn);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_setFnPercentDoneW(IntPtr objHandle, PercentDone delegateFn);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_setFnProgressInfoW(IntPtr objHandle, ProgressInfo delegateFn);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_setFnTaskIdCompletedW(IntPtr objHandle, TaskIdCompleted delegateFn);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipEntryU_setFnTextDataW(IntPtr objHandle, TextData delegateFn);



    /**
     * Creates a new unmanaged object and connects this C# object to it.
     * 
     */
    public ZipEntry()
    {
        // The argument is the native bCallbackOwned flag. The object is created here, so this
        // wrapper owns it and must release it.
        m_pObj = CkZipEntryU_Create2W(1);
        m_needDisposal = true;
    }

    /**
     * Connects a C# object to an existing unmanaged object.  Internal Use.
     * 
     */
    public ZipEntry(System.IntPtr p)
    {
        // Takes ownership of a handle returned by another native call. Each wrapper made this way
        // releases its handle on disposal, so one handle must not be wrapped twice.
        m_pObj = p;
        m_needDisposal = true;
        // Registers the returned object with the native callback setup, as the constructor path
        // does through Create2W.
        CkZipEntryU_setupReturnedObjCb(m_pObj);
    }

    /**
     * Internal Use.
     * 
     */
    protected override void disposeUnmanaged()
    {
        // Guards against a second release. Dispose and the finalizer can both reach this method.
        if (m_needDisposal)
        {
            // The flag and field are reset before the native call, so the wrapper already reads as
            // released if that call throws.
            m_needDisposal = false;
            // The handle is copied out first, because the field is zeroed before it is passed on.
            System.IntPtr tmpObj = m_pObj;
            m_pObj = System.IntPtr.Zero;
            CkZipEntryU_DisposeW(tmpObj);
        }
    }

    /**
     * Finalizer used when this object is not disposed.  Internal Use.
     * 
     */  
    ~ZipEntry()
    {
        // Runs only when the object was not disposed explicitly. The flag check in
        // disposeUnmanaged keeps this from releasing a handle twice.
        disposeUnmanaged();
    }

    /**
     * Internal Use.
     * 
     */
    public System.IntPtr getImpl()
    {
        // This is the raw native handle, and the wrapper still owns it. Callers must not release
        // it, and it is zero once the wrapper is disposed.
        return m_pObj;
    }


    /**
     * Internal Use.
     * 
     */
    public void setAbortCheckCb(AbortCheck callbackObj)
    {
        // This wrapper keeps the delegate in a field so that it stays alive while native code may
        // call it.
        m_abortCheckCb = callbackObj;
        CkZipEntryU_setFnAbortCheckW(m_pObj, callbackObj);
    }

    /// <summary>
    /// Setting abort to true asks the running native operation to stop. The value is marshalled as
    /// a 4-byte Win32 BOOL.
    /// </summary>
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

    /**
     * Internal Use.
     * 
     */
    public void setPercentDoneCb(PercentDone callbackObj)
    {
        m_percentDoneCb = callbackObj;
        CkZipEntryU_setFnPercentDoneW(m_pObj, callbackObj);
    }

    /// <summary>
    /// pctDone is a 32-bit int. Setting abort to true asks the operation to stop.
    /// </summary>
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    /**
     * Internal Use.
     * 
     */
    public void setProgressInfoCb(ProgressInfo callbackObj)
    {
        m_progressInfoCb = callbackObj;
        CkZipEntryU_setFnProgressInfoW(m_pObj, callbackObj);
    }

    /// <summary>
    /// Both strings arrive as UTF-16 pointers and are copied into managed strings for the call.
    /// </summary>
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

    /**
     * Internal Use.
     * 
     */
    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
    {
        m_taskIdCompletedCb = callbackObj;
        CkZipEntryU_setFnTaskIdCompletedW(m_pObj, callbackObj);
    }

    public delegate void TaskIdCompleted(int taskId);

    /**
     * Internal Use.
     * 
     */
    public void setTextDataCb(TextData callbackObj)
    {
        m_textDataCb = callbackObj;
        CkZipEntryU_setFnTextDataW(m_pObj, callbackObj);
    }

    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);



	/**	
	 * The archive entry comment.
	 * 
	 */
	public string Comment {
		get { return ckFromUni(CkZipEntryU_commentW(m_pObj)); }
		set { CkZipEntryU_putCommentW(m_pObj, value); }
	}

	/**	
	 * The compressed length of the entry in the zip.
	 * 
	 */
	public uint CompressedLength {
		// This is unsigned 32-bit, so it cannot represent more than 4294967295 bytes. Larger
		// entries need CompressedLength64.
		get { return CkZipEntryU_getCompressedLengthW(m_pObj); }
	}

	/**	
	 * Same as CompressedLength, but returns a 64-bit integer.
	 * 
	 */
	public long CompressedLength64 {
		get { return CkZipEntryU_getCompressedLength64W(m_pObj); }
	}

	/**	
	 * Compression level for the entry.
	 * 
	 */
	public int CompressionLevel {
		get { return CkZipEntryU_getCompressionLevelW(m_pObj); }
		set { CkZipEntryU_putCompressionLevelW(m_pObj, value); }
	}

	/**	
	 * Compression method for the entry.
	 * 
	 */
	public int CompressionMethod {
		get { return CkZipEntryU_getCompressionMethodW(m_pObj); }
		set { CkZipEntryU_putCompressionMethodW(m_pObj, value); }
	}

	/**	
	 * The Crc (CRC-32) value for the uncompressed data.
	 * 
	 */
	public int Crc {
		// The CRC-32 is exposed as a signed int, so values at or above 0x80000000 read as
		// negative. For example, 0xFFFFFFFF reads as -1. Compare as uint or mask when checking
		// against other CRC sources.
		get { return CkZipEntryU_getCrcW(m_pObj); }
	}

	/**	
	 * If non-empty, specifies the path to a file where verbose logging (if enabled) is written
	 * into. If empty, the verbose logging is appended to the LastErrorText property.
	 * 
	 */
	public string DebugLogFilePath {
		get { return ckFromUni(CkZipEntryU_debugLogFilePathW(m_pObj)); }
		set { CkZipEntryU_putDebugLogFilePathW(m_pObj, value); }
	}

	/**	
	 * Indicates the AES key length (128, 192, or 256) if the entry is AES encrypted. Otherwise
	 * returns 0.
	 * 
	 */
	public int EncryptionKeyLen {
		// Expected values are 128, 192, 256, or 0 for an entry that is not AES encrypted.
		get { return CkZipEntryU_getEncryptionKeyLenW(m_pObj); }
	}

	/**	
	 * A unique ID identifying the entry within the zip.
	 * 
	 */
	public int EntryID {
		get { return CkZipEntryU_getEntryIDW(m_pObj); }
	}

	/**	
	 * The type of the entry.
	 * 
	 */
	public int EntryType {
		get { return CkZipEntryU_getEntryTypeW(m_pObj); }
	}

	/**	
	 * Date/time string of the entry. This is the timestamp of the file in the local time zone.
	 * 
	 */
	public string FileDateTimeStr {
		get { return ckFromUni(CkZipEntryU_fileDateTimeStrW(m_pObj)); }
		set { CkZipEntryU_putFileDateTimeStrW(m_pObj, value); }
	}

	/**	
	 * The name of the file inside the archive. Use the FileNameHex property to get a hexidecimal
	 * representation of the filename instead.
	 * 
	 */
	public string FileName {
		get { return ckFromUni(CkZipEntryU_fileNameW(m_pObj)); }
		set { CkZipEntryU_putFileNameW(m_pObj, value); }
	}

	/**	
	 * The hexidecimal value of the entry's filename.
	 * 
	 */
	public string FileNameHex {
		get { return ckFromUni(CkZipEntryU_fileNameHexW(m_pObj)); }
	}

	/**	
	 * Controls how frequently heartbeat events occur. This is the minimum number of milliseconds
	 * between heartbeat events. To disable heartbeat events, set this property to 0.
	 * 
	 */
	public int HeartbeatMs {
		get { return CkZipEntryU_getHeartbeatMsW(m_pObj); }
		set { CkZipEntryU_putHeartbeatMsW(m_pObj, value); }
	}

	/**	
	 * Returns true if this entry is AES encrypted. Otherwise returns false.
	 * 
	 */
	public bool IsAesEncrypted {
		get {
            // Any nonzero native result counts as true, not only 1.
            int retval = CkZipEntryU_getIsAesEncryptedW(m_pObj);
            if (retval == 0) { return false; }
            else { return true; }
		}
	}

	/**	
	 * Returns true if the entry represents a directory.
	 * 
	 */
	public bool IsDirectory {
		get {
            int retval = CkZipEntryU_getIsDirectoryW(m_pObj);
            if (retval == 0) { return false; }
            else { return true; }
		}
	}

	/**	
	 * Provides information about the last method called if it failed. Applies to both synchronous
	 * and asynchronous method calls. For asynchronous methods, this property replicates the information
	 * contained in the async task's LastError* properties.
	 * 
	 */
	public string LastErrorHtml {
		get { return ckFromUni(CkZipEntryU_lastErrorHtmlW(m_pObj)); }
	}

	/**	
	 * Provides information about the last method called if it failed. Applies to both synchronous
	 * and asynchronous method calls. For asynchronous methods, this property replicates the information
	 * contained in the async task's LastError* properties.
	 * 
	 */
	public string LastErrorText {
		get { return ckFromUni(CkZipEntryU_lastErrorTextW(m_pObj)); }
	}

	/**	
	 * Provides information about the last method called if it failed. Applies to both synchronous
	 * and asynchronous method calls. For asynchronous methods, this property replicates the information
	 * contained in the async task's LastError* properties.
	 * 
	 */
	public string LastErrorXml {
		get { return ckFromUni(CkZipEntryU_lastErrorXmlW(m_pObj)); }
	}

	/**	
	 * Indicates whether the last method call succeeded.
	 * 
	 */
	public bool LastMethodSuccess {
		get {
            // Any nonzero native result counts as true.
            int retval = CkZipEntryU_getLastMethodSuccessW(m_pObj);
            if (retval == 0) { return false; }
            else { return true; }
		}
        // Native code takes an int flag, so true is sent as 1 and false as 0.
        set { CkZipEntryU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
	}

	/**	
	 * The value of the entry's text flag.
	 * 
	 */
	public bool TextFlag {
		get {
            // Any nonzero native result counts as true.
            int retval = CkZipEntryU_getTextFlagW(m_pObj);
            if (retval == 0) { return false; }
            else { return true; }
		}
        set { CkZipEntryU_putTextFlagW(m_pObj, value ? 1 : 0); }
	}

	/**	
	 * The uncompressed length of the entry in the zip.
	 * 
	 */
	public uint UncompressedLength {
		// This is unsigned 32-bit, capped at 4294967295 bytes. Use UncompressedLength64 for larger
		// entries.
		get { return CkZipEntryU_getUncompressedLengthW(m_pObj); }
	}

	/**	
	 * Same as UncompressedLength, but returns a 64-bit integer.
	 * 
	 */
	public long UncompressedLength64 {
		get { return CkZipEntryU_getUncompressedLength64W(m_pObj); }
	}

	/**	
	 * Enables/disables verbose logging to the LastErrorText property. This provides detailed information
	 * that can aid in debug.
	 * 
	 */
	public bool VerboseLogging {
		get {
            // Any nonzero native result counts as true.
            int retval = CkZipEntryU_getVerboseLoggingW(m_pObj);
            if (retval == 0) { return false; }
            else { return true; }
		}
        set { CkZipEntryU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
	}

	/**	
	 * Version information.
	 * 
	 */
	public string Version {
		get { return ckFromUni(CkZipEntryU_versionW(m_pObj)); }
	}

	/**	
	 * Appends the input data to the uncompressed contents of the zip entry.
	 * 
	 */
	public bool AppendData(byte[] inData)
	{
	    // A temporary native byte-data object carries the input into the call. It is released
	    // below whether or not the append succeeded.
	    IntPtr byteData0 = newCkByteData();
        // This may allocate unmanaged memory holding a copy of inData. The returned pointer is the
        // only record of that allocation.
        IntPtr inData0_bytes = ckFromBytes(inData,byteData0);

        // Both temporaries must stay alive until this call returns, because native code reads the
        // bytes through them.
        int retval = CkZipEntryU_AppendDataW(m_pObj,byteData0);

	    // A zero pointer means nothing was allocated, so nothing is freed.
	    if (inData0_bytes != IntPtr.Zero) {
	        Marshal.FreeHGlobal(inData0_bytes);
	    }
	    // Released after the native call and after the raw buffer, so no native object is left
	    // once the method returns.
	    disposeCkByteData(byteData0);

        // Any nonzero native result is success.
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Creates an asynchronous task to call the AppendData method with the arguments
	 * provided. 
	 * Returns null if the task could not be created.
	 * 
	 */
	public Task AppendDataAsync(byte[] inData)
	{
	    // Same temporary setup as AppendData.
	    IntPtr byteData0 = newCkByteData();
        IntPtr inData0_bytes = ckFromBytes(inData,byteData0);

        // The temporaries are released right after this returns, not when the task finishes.
        IntPtr retval = CkZipEntryU_AppendDataAsyncW(m_pObj,byteData0);

	    if (inData0_bytes != IntPtr.Zero) {
	        Marshal.FreeHGlobal(inData0_bytes);
	    }
	    disposeCkByteData(byteData0);

	    // A zero handle means no task was created, and null is returned rather than a wrapper
	    // around zero.
	    if (retval == IntPtr.Zero) { return null; }
        // The Task wrapper takes the returned native handle.
        return new Task(retval);
	}

	/**	
	 * Appends the string, encoded in the given charset, to the uncompressed contents of the zip entry.
	 * 
	 */
	public bool AppendString(string strContent, string charset)
	{
        // Strings are marshalled as UTF-16 pointers. charset names the encoding for the bytes
        // appended to the entry.
        int retval = CkZipEntryU_AppendStringW(m_pObj,strContent,charset);
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Creates an asynchronous task to call the AppendString method with the arguments
	 * provided. 
	 * Returns null if the task could not be created.
	 * 
	 */
	public Task AppendStringAsync(string strContent, string charset)
	{
        IntPtr retval = CkZipEntryU_AppendStringAsyncW(m_pObj,strContent,charset);
	    if (retval == IntPtr.Zero) { return null; }
        return new Task(retval);
	}

	/**	
	 * Copies the uncompressed contents to a byte array.
	 * 
	 */
	public byte[] Copy()
	{
	    // A fresh byte-data object receives the contents and is released before returning.
	    IntPtr binObj = newCkByteData();
	    // The native success code is ignored. The result is whatever the byte-data object holds
	    // after the call, so check LastMethodSuccess to tell failure from empty content.
	    CkZipEntryU_CopyW(m_pObj,binObj);
        byte[] bResult = ckToBytes(binObj);
        disposeCkByteData(binObj);
	    return bResult;
	}

	/**	
	 * Copies the uncompressed data and returns it in base64 encoded string format.
	 * 
	 */
	public string CopyToBase64()
	{
        IntPtr retval = CkZipEntryU_copyToBase64W(m_pObj);
        return ckFromUni(retval);
	}

	/**	
	 * Copies the uncompressed data and returns it in hex string format. Each byte is represented
	 * as two hex characters (i.e. 0 - 255 is "00" .. "FF").
	 * 
	 */
	public string CopyToHex()
	{
        // Each byte becomes two hex characters, so the result is twice the uncompressed length.
        // For example, bytes 0x0A 0xFF give "0AFF".
        IntPtr retval = CkZipEntryU_copyToHexW(m_pObj);
        return ckFromUni(retval);
	}

	/**	
	 * Uncompresses and extracts/saves the contents of the entry to the specified directory path.
	 * 
	 */
	public bool Extract(string dirPath)
	{
        int retval = CkZipEntryU_ExtractW(m_pObj,dirPath);
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Creates an asynchronous task to call the Extract method with the arguments
	 * provided. 
	 * Returns null if the task could not be created.
	 * 
	 */
	public Task ExtractAsync(string dirPath)
	{
        IntPtr retval = CkZipEntryU_ExtractAsyncW(m_pObj,dirPath);
	    if (retval == IntPtr.Zero) { return null; }
        return new Task(retval);
	}

	/**	
	 * Uncompresses and extracts/saves the contents of the entry into the specified directory path.
	 * 
	 */
	public bool ExtractInto(string dirPath)
	{
        int retval = CkZipEntryU_ExtractIntoW(m_pObj,dirPath);
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Creates an asynchronous task to call the ExtractInto method with the arguments
	 * provided. 
	 * Returns null if the task could not be created.
	 * 
	 */
	public Task ExtractIntoAsync(string dirPath)
	{
        IntPtr retval = CkZipEntryU_ExtractIntoAsyncW(m_pObj,dirPath);
	    if (retval == IntPtr.Zero) { return null; }
        return new Task(retval);
	}

	/**	
	 * Returns the Date/time of the entry (in the local timezone).
	 * 
	 */
	public CkDateTime GetDt()
	{
        // A zero handle becomes null. Otherwise the returned CkDateTime wraps the new native
        // handle.
        IntPtr retval = CkZipEntryU_GetDtW(m_pObj);
        if (retval == IntPtr.Zero) { return null; }
        return new CkDateTime(retval);
	}

	/**	
	 * Decompresses the contents of the zip entry and returns the inflated (uncompressed) data.
	 * 
	 */
	public byte[] Inflate()
	{
	    IntPtr binObj = newCkByteData();
	    // As in Copy, the native success code is ignored. Use LastMethodSuccess to tell a failed
	    // inflate from empty data.
	    CkZipEntryU_InflateW(m_pObj,binObj);
        byte[] bResult = ckToBytes(binObj);
        // Released only after ckToBytes has copied the data into the managed array.
        disposeCkByteData(binObj);
        return bResult;
	}

	/**	
	 * Creates an asynchronous task to call the Inflate method with the arguments
	 * provided. 
	 * Returns null if the task could not be created.
	 * 
	 */
	public Task InflateAsync()
	{
        IntPtr retval = CkZipEntryU_InflateAsyncW(m_pObj);
	    if (retval == IntPtr.Zero) { return null; }
        return new Task(retval);
	}

	/**	
	 * Sets the calling context for the given asynchronous task.
	 * 
	 */
	public bool LoadTaskCaller(Task task)
	{
        // A null task is passed as a zero handle. The method does not reject it on the managed
        // side.
        int retval = CkZipEntryU_LoadTaskCallerW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl());
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Returns the next entry in the archive. Returns null if there are no more entries. 
	 * 
	 */
	public ZipEntry NextEntry()
	{
        // Each non-null result is a new wrapper that owns its own native handle, so walking many
        // entries creates many objects that each need disposal.
        IntPtr retval = CkZipEntryU_NextEntryW(m_pObj);
        if (retval == IntPtr.Zero) { return null; }
        return new ZipEntry(retval);
	}

	/**	
	 * Returns the next entry in the archive whose filename matches matchStr.
	 * Returns null if there is none.
	 * 
	 */
	public ZipEntry NextMatchingEntry(string matchStr)
	{
        // Same ownership as NextEntry. A zero handle, meaning no match, becomes null.
        IntPtr retval = CkZipEntryU_NextMatchingEntryW(m_pObj,matchStr);
        if (retval == IntPtr.Zero) { return null; }
        return new ZipEntry(retval);
	}

	/**	
	 * ReplaceData replaces the uncompressed contents of the zip entry with the input data.
	 * 
	 */
	public bool ReplaceData(byte[] inData)
	{
	    // Same temporary lifetime as AppendData: both temporaries are released after the call, on
	    // success and on failure.
	    IntPtr byteData0 = newCkByteData();
        IntPtr inData0_bytes = ckFromBytes(inData,byteData0);

        // The native call reads the bytes through byteData0 while the temporaries are still alive.
        int retval = CkZipEntryU_ReplaceDataW(m_pObj,byteData0);

	    if (inData0_bytes != IntPtr.Zero) {
	        Marshal.FreeHGlobal(inData0_bytes);
	    }
	    disposeCkByteData(byteData0);

        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * ReplaceString replaces the uncompressed contents of the zip entry with the input data.
	 * 
	 */
	public bool ReplaceString(string strContent, string charset)
	{
        // This replaces the contents rather than appending. charset gives the encoding for the
        // stored bytes.
        int retval = CkZipEntryU_ReplaceStringW(m_pObj,strContent,charset);
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Saves the last-error information to a file.
	 * 
	 */
	public bool SaveLastError(string path)
	{
        int retval = CkZipEntryU_SaveLastErrorW(m_pObj,path);
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Sets the date/time of the entry. For zip entries, the time is in the local timezone. 
	 * 
	 */
	public void SetDt(CkDateTime dt)
	{
	    // A null dt is sent as a zero handle. This method gives no result, so check
	    // LastMethodSuccess to detect failure.
	    CkZipEntryU_SetDtW(m_pObj,dt == null ? System.IntPtr.Zero : dt.getImpl());
	    return;
	}

	/**	
	 * Uncompresses the entry to a Bd.
	 * 
	 */
	public bool UnzipToBd(BinData binData)
	{
        // A null binData is sent as a zero handle, and the native result decides the outcome.
        int retval = CkZipEntryU_UnzipToBdW(m_pObj,binData == null ? System.IntPtr.Zero : binData.getImpl());
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Creates an asynchronous task to call the UnzipToBd method with the arguments
	 * provided. 
	 * Returns null if the task could not be created.
	 * 
	 */
	public Task UnzipToBdAsync(BinData binData)
	{
        // The caller's BinData is used by the task after this returns, so it must stay alive and
        // undisposed until the task completes.
        IntPtr retval = CkZipEntryU_UnzipToBdAsyncW(m_pObj,binData == null ? System.IntPtr.Zero : binData.getImpl());
	    if (retval == IntPtr.Zero) { return null; }
        return new Task(retval);
	}

	/**	
	 * Uncompresses the entry into a StringBuilder. 
	 * The lineEndingBehavior argument specifies the line-ending replacement behavior.
	 * The srcCharset specifies the source character encoding. 
	 * 
	 */
	public bool UnzipToSb(int lineEndingBehavior, string srcCharset, StringBuilder sb)
	{
        // A null sb is sent as a zero handle. lineEndingBehavior and srcCharset are passed through
        // unchecked.
        int retval = CkZipEntryU_UnzipToSbW(m_pObj,lineEndingBehavior,srcCharset,sb == null ? System.IntPtr.Zero : sb.getImpl());
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Creates an asynchronous task to call the UnzipToSb method with the arguments
	 * provided. 
	 * Returns null if the task could not be created.
	 * 
	 */
	public Task UnzipToSbAsync(int lineEndingBehavior, string srcCharset, StringBuilder sb)
	{
        // As with the other async calls, the StringBuilder must stay alive until the task
        // completes.
        IntPtr retval = CkZipEntryU_UnzipToSbAsyncW(m_pObj,lineEndingBehavior,srcCharset,sb == null ? System.IntPtr.Zero : sb.getImpl());
	    if (retval == IntPtr.Zero) { return null; }
        return new Task(retval);
	}

	/**	
	 * Uncompresses the entry to a stream.
	 * 
	 */
	public bool UnzipToStream(Stream toStream)
	{
        // A null stream is sent as a zero handle.
        int retval = CkZipEntryU_UnzipToStreamW(m_pObj,toStream == null ? System.IntPtr.Zero : toStream.getImpl());
        if (retval != 0) { return true; }
        else { return false; }
	}

	/**	
	 * Creates an asynchronous task to call the UnzipToStream method with the arguments
	 * provided. 
	 * Returns null if the task could not be created.
	 * 
	 */
	public Task UnzipToStreamAsync(Stream toStream)
	{
        // The stream must stay alive until the task completes.
        IntPtr retval = CkZipEntryU_UnzipToStreamAsyncW(m_pObj,toStream == null ? System.IntPtr.Zero : toStream.getImpl());
	    if (retval == IntPtr.Zero) { return null; }
        return new Task(retval);
	}

	/**	
	 * Uncompresses the entry to a string.
	 * The lineEndingBehavior argument specifies the line-ending replacement behavior.
	 * The srcCharset specifies the source character encoding.
	 * 
	 */
	public string UnzipToString(int lineEndingBehavior, string srcCharset)
	{
        // This has no separate success flag. The returned pointer is converted by ckFromUni, and
        // LastMethodSuccess reports failure.
        IntPtr retval = CkZipEntryU_unzipToStringW(m_pObj,lineEndingBehavior,srcCharset);

        return ckFromUni(retval);
	}

	/**	
	 * Creates an asynchronous task to call the UnzipToString method with the arguments
	 * provided. 
	 * Returns null if the task could not be created.
	 * 
	 */
	public Task UnzipToStringAsync(int lineEndingBehavior, string srcCharset)
	{
        // The string result of the task is not returned here. It is read from the task after
        // completion.
        IntPtr retval = CkZipEntryU_UnzipToStringAsyncW(m_pObj,lineEndingBehavior,srcCharset);
	    if (retval == IntPtr.Zero) { return null; }
        return new Task(retval);
	}
}

}
