using System;
using System.Runtime.InteropServices;
namespace Chilkat {

//! This class provides a simple API for logging debug information.
public class Log : CkObject
    {
	/// <summary>
	/// Handle to the native log object. It is set to zero after disposal, and every member after
	/// that still passes the zero handle to native code.
	/// </summary>
	private IntPtr m_pObj;

	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern IntPtr CkLogU_CreateW();
    [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    private static extern void CkLogU_DisposeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern IntPtr CkLogU_debugLogFilePathW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_putDebugLogFilePathW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern IntPtr CkLogU_lastErrorHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern IntPtr CkLogU_lastErrorTextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern IntPtr CkLogU_lastErrorXmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern int CkLogU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern int CkLogU_getVerboseLoggingW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern IntPtr CkLogU_versionW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_ClearW(IntPtr pObj, string initialTag);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_EnterContextW(IntPtr pObj, string tag);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LeaveContextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogDataW(IntPtr pObj, string tag, string message);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogDataBase64W(IntPtr pObj, string tag, IntPtr data);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogDataHexW(IntPtr pObj, string tag, IntPtr data);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogDataMaxW(IntPtr pObj, string tag, string message, int maxNumChars);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogDateTimeW(IntPtr pObj, string tag, int gmt);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogErrorW(IntPtr pObj, string message);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogInfoW(IntPtr pObj, string message);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogIntW(IntPtr pObj, string tag, int value);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogInt64W(IntPtr pObj, string tag, Int64 value);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern void CkLogU_LogTimestampW(IntPtr pObj, string tag);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
	private static extern int CkLogU_SaveLastErrorW(IntPtr pObj, string path);

    private bool m_needDisposal = false;
	public Log() {
	    m_pObj = CkLogU_CreateW();
	    m_needDisposal = true; 
	    }


	/// <summary>
	/// Wraps an existing native handle and takes ownership of it: the handle is released when this
	/// wrapper is disposed or finalized, so the caller must not release it separately.
	/// </summary>
	public Log(IntPtr p) {
	    m_pObj = p;
	    m_needDisposal = true; 
		}

    protected override void disposeUnmanaged()
	    {
	    // Dispose and the finalizer can both reach this method; the flag makes sure the native
	    // object is released at most once.
	    if (m_needDisposal) {
            m_needDisposal = false; // only allow once.
		    // Copy the handle and clear the field before the native dispose call, so that nothing
		    // reading m_pObj afterwards gets a pointer to memory that has already been released.
		    IntPtr tmp = m_pObj;
            m_pObj = System.IntPtr.Zero;
            CkLogU_DisposeW(tmp);
            } 
	    }
    
    // Finalizer
    ~Log() {
        // Do not re-create Dispose clean-up code here.
        disposeUnmanaged();
    }

    /// <summary>
    /// Returns the raw handle without transferring ownership. The handle becomes invalid once this
    /// object is disposed.
    /// </summary>
    public IntPtr getImpl()
        {
        return m_pObj;
        }

    // Property DebugLogFilePath
    public string DebugLogFilePath
        {
        get {
            // Each read goes back to the native object, so the value reflects the current native
            // state rather than a cached copy.
            return ckFromUni(CkLogU_debugLogFilePathW(m_pObj));
            }
        set {
            CkLogU_putDebugLogFilePathW(m_pObj,value);
            }
        }

    // Property LastErrorHtml
    public string LastErrorHtml
        {
        get {
            // Each read of the HTML, text and XML error properties asks native code for a new
            // string; it is not cached here.
            return ckFromUni(CkLogU_lastErrorHtmlW(m_pObj));
            }
        }

    // Property LastErrorText
    public string LastErrorText
        {
        get {
            return ckFromUni(CkLogU_lastErrorTextW(m_pObj));
            }
        }

    // Property LastErrorXml
    public string LastErrorXml
        {
        get {
            return ckFromUni(CkLogU_lastErrorXmlW(m_pObj));
            }
        }

    // Property LastMethodSuccess
    public bool LastMethodSuccess
        {
        get {
            // The native side reports booleans as ints: any non-zero value means true, and only 0
            // means false.
            return (CkLogU_getLastMethodSuccessW(m_pObj) == 0) ? false : true;
            }
        set {
            // Sent to native code as 1 or 0.
            CkLogU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
            }
        }

    // Property VerboseLogging
    public bool VerboseLogging
        {
        get {
            return (CkLogU_getVerboseLoggingW(m_pObj) == 0) ? false : true;
            }
        set {
            CkLogU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
            }
        }

    // Property Version
    public string Version
        {
        get {
            return ckFromUni(CkLogU_versionW(m_pObj));
            }
        }



	//  ----------------------
	// METHOD: Clear

	/// <summary>
	/// Clears the log, closes any open contexts, and begins a new log context with an initial tag that is provided.
	/// </summary>
	/// <param name="initialTag">The initial tag/context for the logging system.</param>
	public void Clear(string initialTag)
	    {
		// Closes every open context before starting the new one, so any context depth from earlier
		// EnterContext calls is discarded.
		CkLogU_ClearW(m_pObj,initialTag);
	    }



	//  ----------------------
	// METHOD: EnterContext

	/// <summary>
	/// Begins a new logging context.
	/// </summary>
	/// <param name="tag">The context for the logging system.</param>
	public void EnterContext(string tag)
	    {
		// Each call should be paired with a later LeaveContext so the context nesting stays
		// balanced.
		CkLogU_EnterContextW(m_pObj,tag);
	    }



	//  ----------------------
	// METHOD: LeaveContext

	/// <summary>
	/// Ends the current logging context.
	/// </summary>
	public void LeaveContext()
	    {
		CkLogU_LeaveContextW(m_pObj);
	    }



	//  ----------------------
	// METHOD: LogData

	/// <summary>
	/// Appends tag and text data to the log.
	/// </summary>
	/// <param name="tag">Any tag text.</param>
	/// <param name="message">Any text</param>
	public void LogData(string tag, string message)
	    {
		CkLogU_LogDataW(m_pObj,tag,message);
	    }



	//  ----------------------
	// METHOD: LogDataBase64

	/// <summary>
	/// Appends a tag and binary data to the log, the binary data is appended using base-64 encoding.
	/// </summary>
	/// <param name="tag">Any tag text.</param>
	/// <param name="data">Any binary data</param>
	public void LogDataBase64(string tag, byte[] data)
	    {
		// Each call creates its own byte-data object and releases it before returning, so nothing
		// is left behind for the next call. If the native call throws, this cleanup is skipped.
		IntPtr ckObj1 = newCkByteData();
		IntPtr byte_array_data = ckFromBytes(data, ckObj1);

		// The native call gets the byte-data object, not the raw buffer pointer; the buffer stays
		// alive until the call returns.
		CkLogU_LogDataBase64W(m_pObj,tag,ckObj1);
		// The buffer is freed before the byte-data object that refers to it is disposed, and only
		// when one was actually allocated, so a zero pointer is never passed to FreeHGlobal.
		if (byte_array_data != IntPtr.Zero) Marshal.FreeHGlobal(byte_array_data);
		disposeCkByteData(ckObj1);
     	}



	//  ----------------------
	// METHOD: LogDataHex

	/// <summary>
	/// Appends a tag and binary data to the log, the binary data is appended using hexadecimal encoding.
	/// </summary>
	/// <param name="tag">Any tag text.</param>
	/// <param name="data">Any binary data</param>
	public void LogDataHex(string tag, byte[] data)
	    {
		IntPtr ckObj1 = newCkByteData();
		IntPtr byte_array_data = ckFromBytes(data, ckObj1);

		// Same build, call and release order as LogDataBase64; only the encoding used by the
		// native call is different.
		CkLogU_LogDataHexW(m_pObj,tag,ckObj1);
		if (byte_array_data != IntPtr.Zero) Marshal.FreeHGlobal(byte_array_data);
		disposeCkByteData(ckObj1);
     	}



	//  ----------------------
	// METHOD: LogDataMax

	/// <summary>
	/// Appends tag and text data to the log.
	/// </summary>
	/// <param name="tag">Any tag text.</param>
	/// <param name="message">Any text</param>
	/// <param name="maxNumChars">The maximum number of characters of &quot;message&quot; to log.</param>
	public void LogDataMax(string tag, string message, int maxNumChars)
	    {
		// maxNumChars is passed through unchanged; no range check is done here.
		CkLogU_LogDataMaxW(m_pObj,tag,message,maxNumChars);
	    }



	//  ----------------------
	// METHOD: LogDateTime

	/// <summary>
	/// Appends a tag and the current date/time to the log.
	/// </summary>
	/// <param name="tag">Any tag</param>
	/// <param name="gmt">Set to true to use the current GMT date/time. Set to false to use the local date/time.</param>
	public void LogDateTime(string tag, bool gmt)
	    {
		// true becomes 1 for GMT and false becomes 0 for local time.
		CkLogU_LogDateTimeW(m_pObj,tag,gmt ? 1 : 0);
	    }



	//  ----------------------
	// METHOD: LogError

	/// <summary>
	/// Appends an error message to the log.
	/// </summary>
	/// <param name="message">Any string</param>
	public void LogError(string message)
	    {
		CkLogU_LogErrorW(m_pObj,message);
	    }



	//  ----------------------
	// METHOD: LogInfo

	/// <summary>
	/// Appends an informational message to the log.
	/// </summary>
	/// <param name="message">Any string</param>
	public void LogInfo(string message)
	    {
		CkLogU_LogInfoW(m_pObj,message);
	    }



	//  ----------------------
	// METHOD: LogInt

	/// <summary>
	/// Appends tag and integer pairs to a log.
	/// </summary>
	/// <param name="tag">Any string data.</param>
	/// <param name="value">Any integer value.</param>
	public void LogInt(string tag, int value)
	    {
		CkLogU_LogIntW(m_pObj,tag,value);
	    }



	//  ----------------------
	// METHOD: LogInt64

	/// <summary>
	/// Appends tag and 64-bit integer pairs to a log.
	/// </summary>
	/// <param name="tag">Any string data.</param>
	/// <param name="value">Any integer value.</param>
	public void LogInt64(string tag, Int64 value)
	    {
		CkLogU_LogInt64W(m_pObj,tag,value);
	    }



	//  ----------------------
	// METHOD: LogTimestamp

	/// <summary>
	/// Appends a tag and the current timestamp to the log.
	/// </summary>
	/// <param name="tag">Any tag</param>
	public void LogTimestamp(string tag)
	    {
		CkLogU_LogTimestampW(m_pObj,tag);
	    }



	//  ----------------------
	// METHOD: SaveLastError

	/// <summary>
	/// Saves information about the last error to the indicated file.
	/// </summary>
	/// <param name="path">The path to the file to be saved.</param>
	/// <returns>Returns true for success, false for failure.</returns>
	public bool SaveLastError(string path)
	    {
		int method_success = CkLogU_SaveLastErrorW(m_pObj,path);
		// Any non-zero native result counts as success; only 0 is reported as failure.
		return (method_success != 0);
	    }

    }
	
}
