/*
 * Exposes a native CRC object to .NET through P/Invoke. Each property and method forwards to an
 * exported function, passing the handle `m_pObj`, and converts the result: nonzero ints become
 * bools, and native string pointers become strings through `ckFromUni`. Byte arrays are copied
 * into a temporary native byte container that is released right after the call. Callback delegates
 * are kept in fields while native code holds them. The handle is freed once, through
 * `disposeUnmanaged`, which both the base class override and the finalizer reach.
 */
using System;
using System.Runtime.InteropServices;



#pragma warning disable 1591

namespace Chilkat {

/// <summary>
/// Owns one native handle for its lifetime, and `m_needDisposal` ensures that handle is released no
/// more than once.
/// </summary>
public class ZipCrc : CkObject
{
    /// <summary>
    /// Reset to `IntPtr.Zero` after disposal, so any later call passes a zero handle to the native
    /// side.
    /// </summary>
    private IntPtr m_pObj;

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipCrcU_Create2W(int bCallbackOwned);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_setupReturnedObjCb(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_DisposeW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipCrcU_debugLogFilePathW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_putDebugLogFilePathW(IntPtr pObj, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipCrcU_lastErrorHtmlW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipCrcU_lastErrorTextW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipCrcU_lastErrorXmlW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkZipCrcU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_putLastMethodSuccessW(IntPtr pObj, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkZipCrcU_getVerboseLoggingW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_putVerboseLoggingW(IntPtr pObj, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipCrcU_versionW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_BeginStreamW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern uint CkZipCrcU_CalculateCrcW(IntPtr pObj, IntPtr data);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern uint CkZipCrcU_CrcBdW(IntPtr pObj, IntPtr bd);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern uint CkZipCrcU_CrcSbW(IntPtr pObj, IntPtr sb, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern uint CkZipCrcU_CrcStringW(IntPtr pObj, string str, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern uint CkZipCrcU_EndStreamW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern uint CkZipCrcU_FileCrcW(IntPtr pObj, string path);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipCrcU_FileCrcAsyncW(IntPtr pObj, string path);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkZipCrcU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_MoreDataW(IntPtr pObj, IntPtr data);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkZipCrcU_SaveLastErrorW(IntPtr pObj, string path);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipCrcU_toHexW(IntPtr pObj, int crc);

    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkZipCrcU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

	/// <summary>
	/// Both constructors set this to true, and `disposeUnmanaged` clears it before freeing, so a
	/// second dispose call does nothing.
	/// </summary>
	bool m_needDisposal = false;
	/// <summary>
	/// One field per callback kind; calling a setter again replaces the stored reference with the
	/// new delegate.
	/// </summary>
	private AbortCheck m_abortCheckCb;
	private PercentDone m_percentDoneCb;
	private ProgressInfo m_progressInfoCb;
	private TaskIdCompleted m_taskIdCompletedCb;
	private TextData m_textDataCb;

	public ZipCrc()
        {
        // Creates a fresh native object, which this wrapper then owns and frees on disposal.
        m_pObj = CkZipCrcU_Create2W(1);
		m_needDisposal = true;
        }

        /// <summary>
        /// Adopts a handle obtained elsewhere, so this wrapper frees it on disposal;
        /// `setupReturnedObjCb` is then run on that handle.
        /// </summary>
        public ZipCrc(IntPtr p)
        {
        m_pObj = p;
		m_needDisposal = true;
		CkZipCrcU_setupReturnedObjCb(m_pObj);
        }

    /// <summary>
    /// `MarshalAs(UnmanagedType.Bool)` marshals the out flag as a 4-byte Win32 BOOL, matching the
    /// other flag-based delegates.
    /// </summary>
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]String name, [MarshalAs(UnmanagedType.LPWStr)]String value);

    public delegate void TaskIdCompleted([MarshalAs(UnmanagedType.I4)] int taskId);

    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]String data);




    //--------------------------------------------------------------
    // Dispose methods...
    //--------------------------------------------------------------
    protected override void disposeUnmanaged()
	{

		// Prevents a double free when disposal runs both explicitly and from the finalizer.
		if (m_needDisposal == true) {

			m_needDisposal = false;
			// The handle is copied and the field zeroed before the native release, so the object
			// never keeps a pointer to freed memory.
			IntPtr p = m_pObj;
            m_pObj = System.IntPtr.Zero;
			CkZipCrcU_DisposeW(p);

		}

	}

	/// <summary>
	/// Runs only if the native object was not already released, and frees it from the finalizer
	/// thread.
	/// </summary>
	~ZipCrc()
	{
		disposeUnmanaged();
	}

	/// <summary>
	/// Other wrappers pass objects to native code this way (see `LoadTaskCaller` with
	/// `task.getImpl()`); after disposal it returns `IntPtr.Zero`.
	/// </summary>
	public IntPtr getImpl() {
		return m_pObj;
	}



    //--------------------------------------------------------------
    // Callback methods...
    //--------------------------------------------------------------

    public void setAbortCheckCb(AbortCheck callbackObj)
        {
        // The delegate is kept in a field so that the garbage collector cannot collect it while
        // native code still holds the pointer.
        m_abortCheckCb = callbackObj;
        CkZipCrcU_setFnAbortCheckW(m_pObj, callbackObj);
        }


    public void setPercentDoneCb(PercentDone callbackObj)
        {
        m_percentDoneCb = callbackObj;
        CkZipCrcU_setFnPercentDoneW(m_pObj, callbackObj);
        }


    public void setProgressInfoCb(ProgressInfo callbackObj)
        {
        m_progressInfoCb = callbackObj;
        CkZipCrcU_setFnProgressInfoW(m_pObj, callbackObj);
        }


    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
        m_taskIdCompletedCb = callbackObj;
        CkZipCrcU_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }


    public void setTextDataCb(TextData callbackObj)
        {
        m_textDataCb = callbackObj;
        CkZipCrcU_setFnTextDataW(m_pObj, callbackObj);
        }







	//--------------------------------------------------------------
	// Properties...
	//--------------------------------------------------------------
	public string DebugLogFilePath {
		// The native call returns a wide-string pointer, which `ckFromUni` turns into the managed
		// result.
		get { return ckFromUni(CkZipCrcU_debugLogFilePathW(m_pObj)); }
		set { CkZipCrcU_putDebugLogFilePathW(m_pObj,value); }
	}


	public string LastErrorHtml {
		get { return ckFromUni(CkZipCrcU_lastErrorHtmlW(m_pObj)); }
	}


	public string LastErrorText {
		get { return ckFromUni(CkZipCrcU_lastErrorTextW(m_pObj)); }
	}


	public string LastErrorXml {
		get { return ckFromUni(CkZipCrcU_lastErrorXmlW(m_pObj)); }
	}


	public bool LastMethodSuccess {
		// Any nonzero native value reads as true, and the setter sends 1 or 0.
		get { return CkZipCrcU_getLastMethodSuccessW(m_pObj) != 0; }
		set { CkZipCrcU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
	}


	public bool VerboseLogging {
		get { return CkZipCrcU_getVerboseLoggingW(m_pObj) != 0; }
		set { CkZipCrcU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
	}


	public string Version {
		get { return ckFromUni(CkZipCrcU_versionW(m_pObj)); }
	}


	// ----------------------
	// Methods
	// ----------------------
	public void BeginStream()
	{
		CkZipCrcU_BeginStreamW(m_pObj);
		
	}

	/// <summary>
	/// `dataNative` is a native container filled from `data`; `ckFromBytes` may also return an
	/// unmanaged buffer.
	/// </summary>
	public uint CalculateCrc(byte[] data)
	{
		IntPtr dataNative = newCkByteData();
		IntPtr dataStr = ckFromBytes(data,dataNative);
		// Both buffers are released only after the native call returns, because the native side
		// reads them during the call.
		uint retVal = CkZipCrcU_CalculateCrcW(m_pObj, dataNative);
		// The buffer is freed only when `ckFromBytes` returned a nonzero pointer; the container is
		// always disposed.
		if (dataStr != System.IntPtr.Zero) Marshal.FreeHGlobal(dataStr);
		disposeCkByteData(dataNative);
		return retVal;
	}

	public uint CrcBd(BinData bd)
	{
		// A null `BinData` is not rejected here; it reaches the native function as a zero pointer.
		uint retVal = CkZipCrcU_CrcBdW(m_pObj, (bd == null) ? System.IntPtr.Zero : bd.getImpl());
		return retVal;
	}

	public uint CrcSb(StringBuilder sb, string charset)
	{
		// As with `CrcBd`, a null builder becomes a zero pointer, and the charset string is passed
		// through unchanged.
		uint retVal = CkZipCrcU_CrcSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl(), charset);
		return retVal;
	}

	public uint CrcString(string str, string charset)
	{
		// The string and charset name are marshalled as UTF-16 because of `CharSet.Unicode`.
		uint retVal = CkZipCrcU_CrcStringW(m_pObj, str, charset);
		return retVal;
	}

	public uint EndStream()
	{
		uint retVal = CkZipCrcU_EndStreamW(m_pObj);
		return retVal;
	}

	/// <summary>
	/// Synchronous: the calling thread blocks until the native function returns the value.
	/// </summary>
	public uint FileCrc(string path)
	{
		uint retVal = CkZipCrcU_FileCrcW(m_pObj, path);
		return retVal;
	}

	public Chilkat.Task FileCrcAsync(string path)
	{
		// A zero handle from the native call yields null instead of a `Task`, so callers must
		// check for null before using the task.
		IntPtr retObj = CkZipCrcU_FileCrcAsyncW(m_pObj, path);
		return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
	}

	public bool LoadTaskCaller(Task task)
	{
		// Null maps to a zero pointer, and the native int result becomes true when nonzero.
		int retVal = CkZipCrcU_LoadTaskCallerW(m_pObj, (task == null) ? System.IntPtr.Zero : task.getImpl());
		return (retVal != 0);
	}

	public void MoreData(byte[] data)
	{
		// Uses the same copy, call and release sequence as `CalculateCrc`, but returns nothing to
		// the caller.
		IntPtr dataNative = newCkByteData();
		IntPtr dataStr = ckFromBytes(data,dataNative);
		CkZipCrcU_MoreDataW(m_pObj, dataNative);
		if (dataStr != System.IntPtr.Zero) Marshal.FreeHGlobal(dataStr);
		disposeCkByteData(dataNative);
		
	}

	public bool SaveLastError(string path)
	{
		// Nonzero from the native call means the save reported success.
		int retVal = CkZipCrcU_SaveLastErrorW(m_pObj, path);
		return (retVal != 0);
	}

	public string ToHex(int crc)
	{
		// The returned native string pointer is converted through `ckFromUni`, as with the string
		// properties.
		IntPtr retStr = CkZipCrcU_toHexW(m_pObj, crc);
		return ckFromUni(retStr);
	}
}
}

#pragma warning restore 1591
