/*
 * Wraps one native bzip2 compression object behind a managed class, forwarding every property and
 * method through P/Invoke to a handle kept in m_pObj. Each operation comes as a blocking call
 * returning bool or bytes, plus an Async twin that returns a Task wrapper built from a native
 * handle, or null. Byte arrays cross the boundary through temporary native byte-data buffers that
 * each method creates and disposes around the call. Progress and abort callbacks are passed to the
 * native side and also stored in fields. Disposal releases the handle once, whether it runs
 * through disposeUnmanaged directly or through the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
public class Bz2 : CkObject
{
    /// <summary>
    /// Native handle that every P/Invoke call receives as its first argument; it becomes
    /// IntPtr.Zero once disposeUnmanaged has run, and any call made after that passes a zero
    /// handle.
    /// </summary>
    private IntPtr m_pObj;
/// <summary>
/// Every import uses CharSet.Unicode, so string parameters are marshaled as UTF-16; native booleans
/// travel as int, and the wrappers below map zero to false and anything else to true.
/// </summary>
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_Create2W(int bCallbackOwned);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_setupReturnedObjCb(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_DisposeW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_getAbortCurrentW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_putAbortCurrentW(IntPtr pObj, int newVal);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_debugLogFilePathW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_putDebugLogFilePathW(IntPtr pObj, string newVal);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_getHeartbeatMsW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_putHeartbeatMsW(IntPtr pObj, int newVal);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_lastErrorHtmlW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_lastErrorTextW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_lastErrorXmlW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_getLastMethodSuccessW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_putLastMethodSuccessW(IntPtr pObj, int newVal);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_getVerboseLoggingW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_putVerboseLoggingW(IntPtr pObj, int newVal);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_versionW(IntPtr pObj);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_CompressFileW(IntPtr pObj, string inFilename, string toPath);
/// <summary>
/// Async entry points return a native task handle instead of a status, and the wrappers treat a
/// zero handle as the only sign that no task was created.
/// </summary>
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_CompressFileAsyncW(IntPtr pObj, string inFilename, string toPath);
/// <summary>
/// The pRetVal argument is a byte-data buffer handle created by the caller, which the native call
/// fills with the output bytes.
/// </summary>
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_CompressFileToMemW(IntPtr pObj, string inFilename, IntPtr pRetVal);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_CompressFileToMemAsyncW(IntPtr pObj, string inFilename);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_CompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_CompressMemoryAsyncW(IntPtr pObj, IntPtr inData);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_CompressMemToFileW(IntPtr pObj, IntPtr inData, string toPath);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_CompressMemToFileAsyncW(IntPtr pObj, IntPtr inData, string toPath);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_LoadTaskCallerW(IntPtr pObj, IntPtr task);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_SaveLastErrorW(IntPtr pObj, string path);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_UncompressFileW(IntPtr pObj, string inFilename, string toPath);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_UncompressFileAsyncW(IntPtr pObj, string inFilename, string toPath);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_UncompressFileToMemW(IntPtr pObj, string inFilename, IntPtr pRetVal);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_UncompressFileToMemAsyncW(IntPtr pObj, string inFilename);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_UncompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_UncompressMemoryAsyncW(IntPtr pObj, IntPtr inData);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_UncompressMemToFileW(IntPtr pObj, IntPtr inData, string toPath);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern IntPtr CkBz2U_UncompressMemToFileAsyncW(IntPtr pObj, IntPtr inData, string toPath);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern int CkBz2U_UnlockComponentW(IntPtr pObj, string regCode);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
private static extern void CkBz2U_setFnTextDataW(IntPtr pObj, TextData delegateFn);
    /// <summary>
    /// Set by both constructors and cleared at the start of disposal, so the native dispose call
    /// runs at most once per instance.
    /// </summary>
    private bool m_needDisposal = false;
    /// <summary>
    /// Each callback is kept in a field as well as handed to native code, which keeps the managed
    /// delegate reachable for the garbage collector while the native side still holds the function
    /// pointer made from it.
    /// </summary>
    private AbortCheck m_abortCheckCb;
    private PercentDone m_percentDoneCb;
    private ProgressInfo m_progressInfoCb;
    private TaskIdCompleted m_taskIdCompletedCb;
    private TextData m_textDataCb;

    public Bz2()
    {
	// Creates a fresh native object and takes ownership of it; the meaning of the argument 1 is
	// not visible here.
	m_pObj = CkBz2U_Create2W(1);
	m_needDisposal = true;

    }

    public Bz2(IntPtr p)
    {
	// Adopts a handle produced elsewhere and takes ownership of it, so this wrapper disposes it
	// like one it created itself.
	m_pObj = p;
	m_needDisposal = true;
	// Runs native setup on the adopted handle before any property or method is used.
	CkBz2U_setupReturnedObjCb(m_pObj);

    }

    protected override void disposeUnmanaged()
    {
	// Clearing the flag first makes any later call, such as the finalizer after an explicit
	// dispose, skip the native release.
	if (m_needDisposal) {
	    m_needDisposal = false;
	    // The handle is copied and the field zeroed before the native release, so the field never
	    // holds a pointer to an object that has already been freed.
	    IntPtr localObj = m_pObj;
	    m_pObj = IntPtr.Zero;
	    CkBz2U_DisposeW(localObj);

	}
	return;

    }

    ~Bz2()
    {
	// The finalizer shares the same guarded path, so a finalizer that runs after an explicit
	// dispose does nothing.
	disposeUnmanaged();

    }

    public IntPtr getImpl()
    {
	// Returns the raw handle for other wrappers to pass to native code; it is IntPtr.Zero after
	// disposal.
	return m_pObj;

    }

    // Delegates
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
	
    /// <summary>
    /// Called by native code during long operations; setting abort to true in the out parameter
    /// requests that the operation stop. Bool is marshaled as a four-byte Win32 BOOL.
    /// </summary>
    public void setAbortCheckCb(AbortCheck callbackObj)
    {
         // Replacing the stored delegate drops the managed reference to the previous one in the
         // same step as the native registration is replaced.
         m_abortCheckCb = callbackObj;
         CkBz2U_setFnAbortCheckW(m_pObj,callbackObj);

    }
	
    /// <summary>
    /// Receives a percentage as a four-byte int together with the same out abort flag as
    /// AbortCheck.
    /// </summary>
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
	
    public void setPercentDoneCb(PercentDone callbackObj)
    {
         m_percentDoneCb = callbackObj;
         CkBz2U_setFnPercentDoneW(m_pObj,callbackObj);

    }
	
    /// <summary>
    /// Name and value arrive as UTF-16 strings marshaled from native wide-character pointers.
    /// </summary>
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
	
    public void setProgressInfoCb(ProgressInfo callbackObj)
    {
         m_progressInfoCb = callbackObj;
         CkBz2U_setFnProgressInfoW(m_pObj,callbackObj);

    }
	
    public delegate void TaskIdCompleted(int taskId);
	
    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
    {
         m_taskIdCompletedCb = callbackObj;
         CkBz2U_setFnTaskIdCompletedW(m_pObj,callbackObj);

    }
	
    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
	
    public void setTextDataCb(TextData callbackObj)
    {
         m_textDataCb = callbackObj;
         CkBz2U_setFnTextDataW(m_pObj,callbackObj);

    }
	
    // Properties
    public bool AbortCurrent {
	// Writing true here is a second way to request an abort, separate from the callbacks.
	get { return CkBz2U_getAbortCurrentW(m_pObj) != 0; }
	set { CkBz2U_putAbortCurrentW(m_pObj,value ? 1 : 0); }
    }
    public String DebugLogFilePath {
	// The native getter returns a pointer to UTF-16 text, which ckFromUni turns into a managed
	// string.
	get { return ckFromUni(CkBz2U_debugLogFilePathW(m_pObj)); }
	set { CkBz2U_putDebugLogFilePathW(m_pObj,value); }
    }
    public int HeartbeatMs {
	get { return CkBz2U_getHeartbeatMsW(m_pObj); }
	set { CkBz2U_putHeartbeatMsW(m_pObj,value); }
    }
    /// <summary>
    /// LastErrorHtml, LastErrorText and LastErrorXml have no setters; each one reads the same
    /// native error state in a different format.
    /// </summary>
    public String LastErrorHtml {
	get { return ckFromUni(CkBz2U_lastErrorHtmlW(m_pObj)); }
    }
    public String LastErrorText {
	get { return ckFromUni(CkBz2U_lastErrorTextW(m_pObj)); }
    }
    public String LastErrorXml {
	get { return ckFromUni(CkBz2U_lastErrorXmlW(m_pObj)); }
    }
    public bool LastMethodSuccess {
	// Unlike the other status text, this flag can also be written from managed code.
	get { return CkBz2U_getLastMethodSuccessW(m_pObj) != 0; }
	set { CkBz2U_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
    }
    public bool VerboseLogging {
	get { return CkBz2U_getVerboseLoggingW(m_pObj) != 0; }
	set { CkBz2U_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
    }
    public String Version {
	get { return ckFromUni(CkBz2U_versionW(m_pObj)); }
    }

    // Methods
    public bool CompressFile(string inFilename, string toPath)
    {
        // Paths go to native code unchanged, so relative paths resolve however the native library
        // resolves them.
        int retval = CkBz2U_CompressFileW(m_pObj, inFilename, toPath);
        // Any nonzero native result means success.
        return (retval != 0) ? true : false;
    }

    public Task CompressFileAsync(string inFilename, string toPath)
    {
        IntPtr retObj = CkBz2U_CompressFileAsyncW(m_pObj, inFilename, toPath);
        // A zero handle means the task could not be created; callers must check for null before
        // using the result.
        if (retObj == IntPtr.Zero) { return null; }
        return new Task(retObj);
    }

    public byte[] CompressFileToMem(string inFilename)
    {
        // The output buffer exists only for the length of this call and is freed before the method
        // returns.
        IntPtr outBytes = newCkByteData();
        // The int status of the native call is not kept; only the buffer contents reach the
        // caller.
        CkBz2U_CompressFileToMemW(m_pObj, inFilename, outBytes);
        // The bytes are copied into a managed array before the buffer is disposed, because the
        // native buffer is gone after the next line.
        byte[] weOwnTheseBytes = ckToBytes(outBytes);
        disposeCkByteData(outBytes);
        return weOwnTheseBytes;
    }

    public Task CompressFileToMemAsync(string inFilename)
    {
        IntPtr retObj = CkBz2U_CompressFileToMemAsyncW(m_pObj, inFilename);
        if (retObj == IntPtr.Zero) { return null; }
        return new Task(retObj);
    }

    public byte[] CompressMemory(byte[] inData)
    {
        IntPtr outBytes = newCkByteData();
        // Input bytes go through a second byte-data buffer; ckFromBytes returns a separately
        // allocated pointer or IntPtr.Zero.
        IntPtr cIn = newCkByteData();
        IntPtr cIn_ptrVal = ckFromBytes(inData, cIn);

        CkBz2U_CompressMemoryW(m_pObj, cIn, outBytes);
        // That pointer is freed only after the native call has returned, because the call reads
        // from it; it is released with FreeHGlobal, so it was allocated from the HGlobal heap.
        if (cIn_ptrVal != IntPtr.Zero) { Marshal.FreeHGlobal(cIn_ptrVal); }

        // The input buffer is disposed before the output is read, so no more than the output
        // buffer is still alive while the bytes are copied.
        disposeCkByteData(cIn);

        byte[] weOwnTheseBytes = ckToBytes(outBytes);
        disposeCkByteData(outBytes);
        return weOwnTheseBytes;
    }

    public Task CompressMemoryAsync(byte[] inData)
    {
        IntPtr cIn = newCkByteData();
        IntPtr cIn_ptrVal = ckFromBytes(inData, cIn);

        IntPtr retObj = CkBz2U_CompressMemoryAsyncW(m_pObj, cIn);
        // Here the input memory is freed as soon as the call that starts the task returns, not
        // when the task finishes.
        if (cIn_ptrVal != IntPtr.Zero) { Marshal.FreeHGlobal(cIn_ptrVal); }

        disposeCkByteData(cIn);

        // The null check comes after the cleanup, so the input buffers are released on the failure
        // path too.
        if (retObj == IntPtr.Zero) { return null; }
        return new Task(retObj);
    }

    public bool CompressMemToFile(byte[] inData, string toPath)
    {
        IntPtr cIn = newCkByteData();
        IntPtr cIn_ptrVal = ckFromBytes(inData, cIn);

        // Same order as the memory-to-memory path: the native call first, then the pointer from
        // ckFromBytes is freed, then the buffer handle is disposed.
        int retval = CkBz2U_CompressMemToFileW(m_pObj, cIn, toPath);
        if (cIn_ptrVal != IntPtr.Zero) { Marshal.FreeHGlobal(cIn_ptrVal); }

        disposeCkByteData(cIn);

        return (retval != 0) ? true : false;
    }

    public Task CompressMemToFileAsync(byte[] inData, string toPath)
    {
        IntPtr cIn = newCkByteData();
        IntPtr cIn_ptrVal = ckFromBytes(inData, cIn);

        IntPtr retObj = CkBz2U_CompressMemToFileAsyncW(m_pObj, cIn, toPath);
        if (cIn_ptrVal != IntPtr.Zero) { Marshal.FreeHGlobal(cIn_ptrVal); }

        disposeCkByteData(cIn);

        if (retObj == IntPtr.Zero) { return null; }
        return new Task(retObj);
    }

    public bool LoadTaskCaller(Task task)
    {
        // A null task becomes IntPtr.Zero rather than throwing; what the native side then does
        // with a zero task handle is up to the native call.
        int retval = CkBz2U_LoadTaskCallerW(m_pObj, task != null ? task.getImpl() : IntPtr.Zero);
        return (retval != 0) ? true : false;
    }

    public bool SaveLastError(string path)
    {
        // The last error is written to the given path, and the bool result reflects only the
        // native status.
        int retval = CkBz2U_SaveLastErrorW(m_pObj, path);
        return (retval != 0) ? true : false;
    }

    public bool UncompressFile(string inFilename, string toPath)
    {
        // Mirrors CompressFile, with native code reading compressed input and writing decompressed
        // output.
        int retval = CkBz2U_UncompressFileW(m_pObj, inFilename, toPath);
        return (retval != 0) ? true : false;
    }

    public Task UncompressFileAsync(string inFilename, string toPath)
    {
        IntPtr retObj = CkBz2U_UncompressFileAsyncW(m_pObj, inFilename, toPath);
        if (retObj == IntPtr.Zero) { return null; }
        return new Task(retObj);
    }

    public byte[] UncompressFileToMem(string inFilename)
    {
        IntPtr outBytes = newCkByteData();
        // As in CompressFileToMem, the native status is not kept and the result comes only from
        // the buffer contents.
        CkBz2U_UncompressFileToMemW(m_pObj, inFilename, outBytes);
        byte[] weOwnTheseBytes = ckToBytes(outBytes);
        disposeCkByteData(outBytes);
        return weOwnTheseBytes;
    }

    public Task UncompressFileToMemAsync(string inFilename)
    {
        IntPtr retObj = CkBz2U_UncompressFileToMemAsyncW(m_pObj, inFilename);
        if (retObj == IntPtr.Zero) { return null; }
        return new Task(retObj);
    }

    public byte[] UncompressMemory(byte[] inData)
    {
        IntPtr outBytes = newCkByteData();
        IntPtr cIn = newCkByteData();
        IntPtr cIn_ptrVal = ckFromBytes(inData, cIn);

        // Decompressed output lands in outBytes, which stays alive until after its bytes have been
        // copied out.
        CkBz2U_UncompressMemoryW(m_pObj, cIn, outBytes);
        if (cIn_ptrVal != IntPtr.Zero) { Marshal.FreeHGlobal(cIn_ptrVal); }

        disposeCkByteData(cIn);

        byte[] weOwnTheseBytes = ckToBytes(outBytes);
        disposeCkByteData(outBytes);
        return weOwnTheseBytes;
    }

    public Task UncompressMemoryAsync(byte[] inData)
    {
        IntPtr cIn = newCkByteData();
        IntPtr cIn_ptrVal = ckFromBytes(inData, cIn);

        // Input cleanup follows the same order as CompressMemoryAsync: start the task, then free
        // the pointer, then dispose the buffer.
        IntPtr retObj = CkBz2U_UncompressMemoryAsyncW(m_pObj, cIn);
        if (cIn_ptrVal != IntPtr.Zero) { Marshal.FreeHGlobal(cIn_ptrVal); }

        disposeCkByteData(cIn);

        if (retObj == IntPtr.Zero) { return null; }
        return new Task(retObj);
    }

    public bool UncompressMemToFile(byte[] inData, string toPath)
    {
        IntPtr cIn = newCkByteData();
        IntPtr cIn_ptrVal = ckFromBytes(inData, cIn);

        // The native status is captured before cleanup and returned only after both input
        // allocations are released.
        int retval = CkBz2U_UncompressMemToFileW(m_pObj, cIn, toPath);
        if (cIn_ptrVal != IntPtr.Zero) { Marshal.FreeHGlobal(cIn_ptrVal); }

        disposeCkByteData(cIn);

        return (retval != 0) ? true : false;
    }

    public Task UncompressMemToFileAsync(byte[] inData, string toPath)
    {
        IntPtr cIn = newCkByteData();
        IntPtr cIn_ptrVal = ckFromBytes(inData, cIn);

        IntPtr retObj = CkBz2U_UncompressMemToFileAsyncW(m_pObj, cIn, toPath);
        if (cIn_ptrVal != IntPtr.Zero) { Marshal.FreeHGlobal(cIn_ptrVal); }

        disposeCkByteData(cIn);

        // As in the other Async wrappers, null is returned only after the input memory has already
        // been released.
        if (retObj == IntPtr.Zero) { return null; }
        return new Task(retObj);
    }

    public bool UnlockComponent(string regCode)
    {
        // The registration code is passed through as a UTF-16 string, and nonzero native results
        // map to true.
        int retval = CkBz2U_UnlockComponentW(m_pObj, regCode);
        return (retval != 0) ? true : false;
    }
}
}
