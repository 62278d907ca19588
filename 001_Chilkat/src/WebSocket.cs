/*
 * Exposes a native WebSocket object as a managed class, where each property and method forwards to
 * a P/Invoke entry point in the library named by ChilkatConst.DllPath and passes the native handle
 * m_pObj first. Native int results become bools by testing for nonzero, native string pointers
 * become managed strings through the inherited ckFromUni, and wrapper arguments shrink to their
 * getImpl handles, with IntPtr.Zero for null. Each Async variant wraps the returned native task
 * handle in a Task, or returns null when that handle is zero. Callback delegates are held in
 * fields while native code may invoke them, and the handle is released at most once by
 * disposeUnmanaged.
 */
namespace Chilkat {
using System;
using System.Text;
using System.Runtime.InteropServices;

public class WebSocket : CkObject
{
    /// <summary>
    /// Native handle that every call passes first; disposeUnmanaged sets it to IntPtr.Zero, so any
    /// call made after disposal passes a zero handle.
    /// </summary>
    private IntPtr m_pObj;
    /// <summary>
    /// Every import uses CharSet.Unicode, and string parameters are marked LPWStr, so managed
    /// strings cross as pointers to UTF-16 text, and a null string crosses as a null pointer.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_Create2W(int bCallbackOwned);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_setupReturnedObjCb(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_DisposeW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getCloseAutoRespondW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_putCloseAutoRespondW(IntPtr pObj, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_closeReasonW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getCloseReceivedW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getCloseStatusCodeW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_debugLogFilePathW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getFinalFrameW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getFrameDataLenW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_frameOpcodeW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getFrameOpcodeIntW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getIdleTimeoutMsW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getIsConnectedW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_lastErrorHtmlW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_lastErrorTextW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_lastErrorXmlW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_putLastMethodSuccessW(IntPtr pObj, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getNeedSendPongW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getPingAutoRespondW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_putPingAutoRespondW(IntPtr pObj, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getPongAutoConsumeW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_putPongAutoConsumeW(IntPtr pObj, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getPongConsumedW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getReadFrameFailReasonW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_uncommonOptionsW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_getVerboseLoggingW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_putVerboseLoggingW(IntPtr pObj, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_versionW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_AddClientHeadersW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_CloseConnectionW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_getFrameDataW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_GetFrameDataBdW(IntPtr pObj, IntPtr binData);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_GetFrameDataSbW(IntPtr pObj, IntPtr sb);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_PollDataAvailableW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_ReadFrameW(IntPtr pObj);
    /// <summary>
    /// Async imports return a native task handle, where zero means no task was created; the managed
    /// methods map zero to null.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_ReadFrameAsyncW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_SaveLastErrorW(IntPtr pObj,  [MarshalAs(UnmanagedType.LPWStr)]  string path);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_SendCloseW(IntPtr pObj, int includeStatus, int statusCode,  [MarshalAs(UnmanagedType.LPWStr)]  string reason);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_SendCloseAsyncW(IntPtr pObj, int includeStatus, int statusCode,  [MarshalAs(UnmanagedType.LPWStr)]  string reason);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_SendFrameW(IntPtr pObj,  [MarshalAs(UnmanagedType.LPWStr)]  string stringToSend, int finalFrame);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_SendFrameAsyncW(IntPtr pObj,  [MarshalAs(UnmanagedType.LPWStr)]  string stringToSend, int finalFrame);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_SendFrameBdW(IntPtr pObj, IntPtr bdToSend, int finalFrame);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_SendFrameBdAsyncW(IntPtr pObj, IntPtr bdToSend, int finalFrame);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_SendFrameSbW(IntPtr pObj, IntPtr sbToSend, int finalFrame);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_SendFrameSbAsyncW(IntPtr pObj, IntPtr sbToSend, int finalFrame);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_SendPingW(IntPtr pObj,  [MarshalAs(UnmanagedType.LPWStr)]  string pingData);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_SendPingAsyncW(IntPtr pObj,  [MarshalAs(UnmanagedType.LPWStr)]  string pingData);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_SendPongW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkWebSocketU_SendPongAsyncW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_UseConnectionW(IntPtr pObj, IntPtr connection);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkWebSocketU_ValidateServerHandshakeW(IntPtr pObj);
    /// <summary>
    /// The delegate is marshalled to a native function pointer that stays valid only while the
    /// delegate object is reachable, which is why each setter also stores it in a field.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkWebSocketU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

    /// <summary>
    /// Ownership flag: both constructors set it, and disposeUnmanaged clears it before freeing, so
    /// the native object is disposed at most once.
    /// </summary>
    private bool m_needDisposal = false;
    /// <summary>
    /// One field per callback kind; replacing a callback overwrites its field, so only the latest
    /// delegate of each kind is kept alive here.
    /// </summary>
    private AbortCheck m_abortCheckCb;
    private PercentDone m_percentDoneCb;
    private ProgressInfo m_progressInfoCb;
    private TaskIdCompleted m_taskIdCompletedCb;
    private TextData m_textDataCb;
    public WebSocket()
    {
        // Creates a fresh native object, passing 1 for bCallbackOwned, and this wrapper owns it.
        m_pObj = CkWebSocketU_Create2W(1);
        m_needDisposal = true;
    }

    /// <summary>
    /// Adopts an existing native handle instead of creating one; setting m_needDisposal means this
    /// wrapper will also dispose that handle.
    /// </summary>
    public WebSocket(IntPtr p)
    {
        m_pObj = p;
	m_needDisposal = true;
        // Called on the adopted handle after it is stored, so it runs only on objects entering
        // through this constructor.
        CkWebSocketU_setupReturnedObjCb(m_pObj);
    }

    /// <summary>
    /// Override of the base class hook and also the finalizer's only step.
    /// </summary>
    protected override void disposeUnmanaged()
    {
        if (m_needDisposal)
        {
            // The flag is cleared and the field zeroed before the native dispose, so a second
            // call, for example the finalizer after an earlier disposal, finds the flag false and
            // does nothing, and m_pObj never holds a freed handle.
            m_needDisposal = false;
            IntPtr tmp = m_pObj;
            m_pObj = IntPtr.Zero;
            CkWebSocketU_DisposeW(tmp);
        }
    }

    ~WebSocket()
    {
        // Releases the native object when the wrapper is collected without being disposed first.
        disposeUnmanaged();
    }
    /// <summary>
    /// Returns the raw handle without transferring ownership; the handle stays owned by this
    /// wrapper and reads as IntPtr.Zero after disposal.
    /// </summary>
    public IntPtr getImpl()
    {
        return m_pObj;
    }

    /// <summary>
    /// StdCall must match the calling convention the native side uses to invoke the pointer; the
    /// out bool is marshalled as a 4-byte Bool.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
    /// <summary>
    /// The delegate is passed straight to native code and kept in a field here so that it stays
    /// alive for as long as callbacks can fire.
    /// </summary>
    public void setAbortCheckCb(AbortCheck callbackObj)
    {
        m_abortCheckCb = callbackObj;
        CkWebSocketU_setFnAbortCheckW(m_pObj, callbackObj);
    }

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
    public void setPercentDoneCb(PercentDone callbackObj)
    {
        // Stored for the same lifetime reason as the abort-check delegate before being handed to
        // native code.
        m_percentDoneCb = callbackObj;
        CkWebSocketU_setFnPercentDoneW(m_pObj, callbackObj);
    }

    /// <summary>
    /// Both strings arrive as UTF-16 pointers that the marshaller converts into managed strings for
    /// each invocation.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
    public void setProgressInfoCb(ProgressInfo callbackObj)
    {
        m_progressInfoCb = callbackObj;
        CkWebSocketU_setFnProgressInfoW(m_pObj, callbackObj);
    }

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void TaskIdCompleted([MarshalAs(UnmanagedType.I4)] int taskId);
    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
    {
        m_taskIdCompletedCb = callbackObj;
        CkWebSocketU_setFnTaskIdCompletedW(m_pObj, callbackObj);
    }

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
    /// <summary>
    /// The field assignment comes before the native registration, so the delegate is already rooted
    /// when native code receives its pointer.
    /// </summary>
    public void setTextDataCb(TextData callbackObj)
    {
        m_textDataCb = callbackObj;
        CkWebSocketU_setFnTextDataW(m_pObj, callbackObj);
    }
    /// <summary>
    /// Native state is read and written on every access, with nothing cached; the setter sends true
    /// as 1 and false as 0.
    /// </summary>
    public bool CloseAutoRespond {
        get { return CkWebSocketU_getCloseAutoRespondW(m_pObj) != 0; }
        set { CkWebSocketU_putCloseAutoRespondW(m_pObj, value ? 1 : 0); }
    }

    /// <summary>
    /// The string is rebuilt from the native pointer on each read.
    /// </summary>
    public string CloseReason {
        get { 
        	IntPtr p = CkWebSocketU_closeReasonW(m_pObj);
        	return ckFromUni(p);
        }
    }

    /// <summary>
    /// Read-only here; any nonzero native value reads as true.
    /// </summary>
    public bool CloseReceived {
        get { return CkWebSocketU_getCloseReceivedW(m_pObj) != 0; }
    }

    /// <summary>
    /// Raw int from native with no mapping or range check in this wrapper.
    /// </summary>
    public int CloseStatusCode {
        get { return CkWebSocketU_getCloseStatusCodeW(m_pObj); }
    }
    public string DebugLogFilePath {
        get { 
        	IntPtr p = CkWebSocketU_debugLogFilePathW(m_pObj);
        	return ckFromUni(p);
        }
        // The value goes straight to native code as LPWStr; null arrives there as a null pointer.
        set { CkWebSocketU_putDebugLogFilePathW(m_pObj, value); }
    }

    /// <summary>
    /// Read-only here; like every bool getter, it reports nonzero as true.
    /// </summary>
    public bool FinalFrame {
        get { return CkWebSocketU_getFinalFrameW(m_pObj) != 0; }
    }

    /// <summary>
    /// Returned as a plain int, unchecked by the wrapper.
    /// </summary>
    public int FrameDataLen {
        get { return CkWebSocketU_getFrameDataLenW(m_pObj); }
    }

    /// <summary>
    /// The opcode is exposed twice, as a string here and as a raw int in FrameOpcodeInt, each
    /// fetched by its own native call.
    /// </summary>
    public string FrameOpcode {
        get { 
        	IntPtr p = CkWebSocketU_frameOpcodeW(m_pObj);
        	return ckFromUni(p);
        }
    }

    public int FrameOpcodeInt {
        get { return CkWebSocketU_getFrameOpcodeIntW(m_pObj); }
    }

    /// <summary>
    /// Passed through unchanged, with no range check; setting 5000 sends 5000 to
    /// CkWebSocketU_putIdleTimeoutMsW.
    /// </summary>
    public int IdleTimeoutMs {
        get { return CkWebSocketU_getIdleTimeoutMsW(m_pObj); }
        set { CkWebSocketU_putIdleTimeoutMsW(m_pObj, value); }
    }

    /// <summary>
    /// Queried from native on each read, so it can change between two reads with no managed call in
    /// between.
    /// </summary>
    public bool IsConnected {
        get { return CkWebSocketU_getIsConnectedW(m_pObj) != 0; }
    }
    public string LastErrorHtml {
        get { 
        	IntPtr p = CkWebSocketU_lastErrorHtmlW(m_pObj);
        	return ckFromUni(p);
        }
    }

    /// <summary>
    /// Each of the three LastError properties makes its own native call and copies a fresh string.
    /// </summary>
    public string LastErrorText {
        get { 
        	IntPtr p = CkWebSocketU_lastErrorTextW(m_pObj);
        	return ckFromUni(p);
        }
    }

    public string LastErrorXml {
        get { 
        	IntPtr p = CkWebSocketU_lastErrorXmlW(m_pObj);
        	return ckFromUni(p);
        }
    }

    /// <summary>
    /// Writable as well as readable, so callers can reset it themselves; the setter sends 1 or 0.
    /// </summary>
    public bool LastMethodSuccess {
        get { return CkWebSocketU_getLastMethodSuccessW(m_pObj) != 0; }
        set { CkWebSocketU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
    }

    /// <summary>
    /// Read-only flag whose counterpart action is SendPong or SendPongAsync.
    /// </summary>
    public bool NeedSendPong {
        get { return CkWebSocketU_getNeedSendPongW(m_pObj) != 0; }
    }

    /// <summary>
    /// Same 1/0 conversion as the other bool setters.
    /// </summary>
    public bool PingAutoRespond {
        get { return CkWebSocketU_getPingAutoRespondW(m_pObj) != 0; }
        set { CkWebSocketU_putPingAutoRespondW(m_pObj, value ? 1 : 0); }
    }

    public bool PongAutoConsume {
        get { return CkWebSocketU_getPongAutoConsumeW(m_pObj) != 0; }
        set { CkWebSocketU_putPongAutoConsumeW(m_pObj, value ? 1 : 0); }
    }

    /// <summary>
    /// Read-only; nonzero reads as true.
    /// </summary>
    public bool PongConsumed {
        get { return CkWebSocketU_getPongConsumedW(m_pObj) != 0; }
    }

    /// <summary>
    /// Raw int code from native with no mapping in this wrapper, usually read after ReadFrame
    /// returns false.
    /// </summary>
    public int ReadFrameFailReason {
        get { return CkWebSocketU_getReadFrameFailReasonW(m_pObj); }
    }
    /// <summary>
    /// Read-only in this wrapper; no setter import exists for it.
    /// </summary>
    public string UncommonOptions {
        get { 
        	IntPtr p = CkWebSocketU_uncommonOptionsW(m_pObj);
        	return ckFromUni(p);
        }
    }

    public bool VerboseLogging {
        get { return CkWebSocketU_getVerboseLoggingW(m_pObj) != 0; }
        set { CkWebSocketU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
    }
    public string Version {
        get { 
        	IntPtr p = CkWebSocketU_versionW(m_pObj);
        	return ckFromUni(p);
        }
    }

	// method
    public bool AddClientHeaders()
    {
        // Each bool method below converts the native int to true only when it is nonzero, so every
        // failure collapses to false.
        int retVal = CkWebSocketU_AddClientHeadersW(m_pObj);
        return retVal != 0;
    }

    public bool CloseConnection()
    {
        int retVal = CkWebSocketU_CloseConnectionW(m_pObj);
        return retVal != 0;
    }

    public string GetFrameData()
    {
        // Unlike the bool methods, this returns text copied from the native pointer by ckFromUni.
        IntPtr retVal = CkWebSocketU_getFrameDataW(m_pObj);
        return ckFromUni(retVal);
    }

    public bool GetFrameDataBd(BinData binData)
    {
        // A null BinData is sent as IntPtr.Zero and not rejected here; the result is only the
        // success flag.
        int retVal = CkWebSocketU_GetFrameDataBdW(m_pObj, binData != null ? binData.getImpl() : System.IntPtr.Zero);
        return retVal != 0;
    }

    /// <summary>
    /// StringBuilder here resolves to the type in this namespace rather than
    /// System.Text.StringBuilder, because namespace members are found before types brought in by
    /// the using directives, and the getImpl call depends on that.
    /// </summary>
    public bool GetFrameDataSb(StringBuilder sb)
    {
        int retVal = CkWebSocketU_GetFrameDataSbW(m_pObj, sb != null ? sb.getImpl() : System.IntPtr.Zero);
        return retVal != 0;
    }

    public bool LoadTaskCaller(Task task)
    {
        // Task likewise refers to this namespace's type; null is sent as IntPtr.Zero.
        int retVal = CkWebSocketU_LoadTaskCallerW(m_pObj, task != null ? task.getImpl() : System.IntPtr.Zero);
        return retVal != 0;
    }

    public bool PollDataAvailable()
    {
        // Takes no arguments, and the result is only the native nonzero test.
        int retVal = CkWebSocketU_PollDataAvailableW(m_pObj);
        return retVal != 0;
    }

    public bool ReadFrame()
    {
        // A false result is detailed by ReadFrameFailReason and the LastError properties.
        int retVal = CkWebSocketU_ReadFrameW(m_pObj);
        return retVal != 0;
    }

    /// <summary>
    /// Creates an asynchronous task to call the ReadFrame method with
    /// the arguments provided.
    /// </summary>
    public Task ReadFrameAsync()
    {
        // A zero handle yields null instead of a Task wrapping nothing, so callers must check for
        // null before using the result.
        IntPtr impl = CkWebSocketU_ReadFrameAsyncW(m_pObj);
        return impl == IntPtr.Zero ? null : new Task(impl);
    }

    public bool SaveLastError(string path)
    {
        // The path goes to native code as LPWStr, and no file handling happens on the managed
        // side.
        int retVal = CkWebSocketU_SaveLastErrorW(m_pObj, path);
        return retVal != 0;
    }

    public bool SendClose(bool includeStatus, int statusCode, string reason)
    {
        // Example: SendClose(true, 1000, "done") calls CkWebSocketU_SendCloseW(m_pObj, 1, 1000,
        // "done"); with includeStatus false, statusCode and reason are still passed unchanged.
        int retVal = CkWebSocketU_SendCloseW(m_pObj, includeStatus ? 1 : 0, statusCode, reason);
        return retVal != 0;
    }

    /// <summary>
    /// Creates an asynchronous task to call the SendClose method with
    /// the arguments provided.
    /// </summary>
    public Task SendCloseAsync(bool includeStatus, int statusCode, string reason)
    {
        // Same argument conversion as SendClose, but it returns a task handle that is wrapped or
        // turned into null.
        IntPtr impl = CkWebSocketU_SendCloseAsyncW(m_pObj, includeStatus ? 1 : 0, statusCode, reason);
        return impl == IntPtr.Zero ? null : new Task(impl);
    }

    public bool SendFrame(string stringToSend, bool finalFrame)
    {
        // Passing finalFrame false sends a fragment that later frames continue, and the bool
        // crosses as 1 or 0.
        int retVal = CkWebSocketU_SendFrameW(m_pObj, stringToSend, finalFrame ? 1 : 0);
        return retVal != 0;
    }

    /// <summary>
    /// Creates an asynchronous task to call the SendFrame method with
    /// the arguments provided.
    /// </summary>
    public Task SendFrameAsync(string stringToSend, bool finalFrame)
    {
        IntPtr impl = CkWebSocketU_SendFrameAsyncW(m_pObj, stringToSend, finalFrame ? 1 : 0);
        return impl == IntPtr.Zero ? null : new Task(impl);
    }

    public bool SendFrameBd(BinData bdToSend, bool finalFrame)
    {
        // Binary counterpart of SendFrame: the BinData handle, or IntPtr.Zero for null, is sent
        // instead of a string.
        int retVal = CkWebSocketU_SendFrameBdW(m_pObj, bdToSend != null ? bdToSend.getImpl() : System.IntPtr.Zero, finalFrame ? 1 : 0);
        return retVal != 0;
    }

    /// <summary>
    /// Creates an asynchronous task to call the SendFrameBd method with
    /// the arguments provided.
    /// </summary>
    public Task SendFrameBdAsync(BinData bdToSend, bool finalFrame)
    {
        IntPtr impl = CkWebSocketU_SendFrameBdAsyncW(m_pObj, bdToSend != null ? bdToSend.getImpl() : System.IntPtr.Zero, finalFrame ? 1 : 0);
        return impl == IntPtr.Zero ? null : new Task(impl);
    }

    public bool SendFrameSb(StringBuilder sbToSend, bool finalFrame)
    {
        // Same pattern with a StringBuilder handle from this namespace.
        int retVal = CkWebSocketU_SendFrameSbW(m_pObj, sbToSend != null ? sbToSend.getImpl() : System.IntPtr.Zero, finalFrame ? 1 : 0);
        return retVal != 0;
    }

    /// <summary>
    /// Creates an asynchronous task to call the SendFrameSb method with
    /// the arguments provided.
    /// </summary>
    public Task SendFrameSbAsync(StringBuilder sbToSend, bool finalFrame)
    {
        IntPtr impl = CkWebSocketU_SendFrameSbAsyncW(m_pObj, sbToSend != null ? sbToSend.getImpl() : System.IntPtr.Zero, finalFrame ? 1 : 0);
        return impl == IntPtr.Zero ? null : new Task(impl);
    }

    public bool SendPing(string pingData)
    {
        // The ping text crosses as LPWStr; a null string is sent as a null pointer.
        int retVal = CkWebSocketU_SendPingW(m_pObj, pingData);
        return retVal != 0;
    }

    /// <summary>
    /// Creates an asynchronous task to call the SendPing method with
    /// the arguments provided.
    /// </summary>
    public Task SendPingAsync(string pingData)
    {
        IntPtr impl = CkWebSocketU_SendPingAsyncW(m_pObj, pingData);
        return impl == IntPtr.Zero ? null : new Task(impl);
    }

    public bool SendPong()
    {
        // No payload argument is given, so whatever the pong carries is decided on the native
        // side.
        int retVal = CkWebSocketU_SendPongW(m_pObj);
        return retVal != 0;
    }

    /// <summary>
    /// Creates an asynchronous task to call the SendPong method with
    /// the arguments provided.
    /// </summary>
    public Task SendPongAsync()
    {
        IntPtr impl = CkWebSocketU_SendPongAsyncW(m_pObj);
        return impl == IntPtr.Zero ? null : new Task(impl);
    }

    /// <summary>
    /// Passes the Rest object's handle, so this socket works over a connection owned by another
    /// wrapper, and that wrapper must stay undisposed while it is in use.
    /// </summary>
    public bool UseConnection(Rest connection)
    {
        int retVal = CkWebSocketU_UseConnectionW(m_pObj, connection != null ? connection.getImpl() : System.IntPtr.Zero);
        return retVal != 0;
    }

    public bool ValidateServerHandshake()
    {
        // Like the other bool methods, it only reports success or failure; details come from the
        // LastError properties.
        int retVal = CkWebSocketU_ValidateServerHandshakeW(m_pObj);
        return retVal != 0;
    }
}
}
