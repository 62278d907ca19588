/*
 * Exposes a native task object to managed code by holding an opaque handle and forwarding every
 * property and method to a matching entry point in a native library. The handle is created or
 * adopted in a constructor, passed as the first argument of each call, and released once by
 * disposeUnmanaged, which the finalizer also calls. Native integers become booleans by testing for
 * nonzero, and managed booleans go out as 1 or 0. String results come back as pointers and pass
 * through the inherited ckFromUni. Byte results go through a temporary native buffer that is
 * created, read and freed within a single call.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
  /// <summary>
  /// Shares its simple name with System.Threading.Tasks.Task, so code that imports both namespaces
  /// must qualify whichever one it means.
  /// </summary>
  public class Task : CkObject {

    /// <summary>
    /// Native handle used by every call below; it becomes IntPtr.Zero once disposeUnmanaged has
    /// run, and later calls then pass that zero handle through.
    /// </summary>
    private IntPtr m_pObj;

    /// <summary>
    /// Every import binds one native export by name from the same library and takes the handle as
    /// its first argument; CharSet.Unicode together with LPWStr sends managed strings as UTF-16.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_CreateW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_CreateW();


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_DisposeW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_debugLogFilePathW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getFinishedW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getFinishedW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getHeartbeatMsW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getHeartbeatMsW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_putHeartbeatMsW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putHeartbeatMsW(IntPtr pObj, int newVal);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getInertW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getInertW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getKeepProgressLogW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getKeepProgressLogW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_putKeepProgressLogW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putKeepProgressLogW(IntPtr pObj, int newVal);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_lastErrorHtmlW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_lastErrorTextW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_lastErrorXmlW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getLastMethodSuccessW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putLastMethodSuccessW(IntPtr pObj, int newVal);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getLiveW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getLiveW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getPercentDoneW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getPercentDoneW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getProgressLogSizeW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getProgressLogSizeW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_resultErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_resultErrorTextW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_resultTypeW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_resultTypeW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_statusW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_statusW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getStatusIntW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getStatusIntW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getTaskIdW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getTaskIdW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getTaskSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getTaskSuccessW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_userDataW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_userDataW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_putUserDataW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putUserDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getVerboseLoggingW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putVerboseLoggingW(IntPtr pObj, int newVal);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_versionW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_versionW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_CancelW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_CancelW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_ClearProgressLogW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_ClearProgressLogW(IntPtr pObj);


		/// <summary>
		/// The byte-result exports fill a byte-data object that the caller allocates and passes as
		/// pRetVal, rather than returning the bytes directly.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_CopyResultBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_CopyResultBytesW(IntPtr pObj, IntPtr pRetVal);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_GetResultBoolW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_GetResultBoolW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_GetResultBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_GetResultBytesW(IntPtr pObj, IntPtr pRetVal);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_GetResultIntW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_GetResultIntW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_getResultStringW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_getResultStringW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_progressInfoNameW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_progressInfoNameW(IntPtr pObj, int index);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_progressInfoValueW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_progressInfoValueW(IntPtr pObj, int index);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_RemoveProgressInfoW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_RemoveProgressInfoW(IntPtr pObj, int index);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_RunW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_RunW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_RunSynchronouslyW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_RunSynchronouslyW(IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_SleepMsW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_SleepMsW(IntPtr pObj, int numMs);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskU_WaitW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_WaitW(IntPtr pObj, int maxWaitMs);


    /// <summary>
    /// Set by both constructors and cleared before the native dispose call, so the handle is
    /// released at most once even if disposal is reached again.
    /// </summary>
    private bool m_needDisposal;

    public Task()
      {
      m_pObj = CkTaskU_CreateW();
      m_needDisposal = true;
      }

    /// <summary>
    /// Adopts an existing handle and marks it for disposal, so this object takes ownership; the
    /// same handle must not be released anywhere else as well.
    /// </summary>
    public Task(IntPtr p)
      {
      m_pObj = p;
      m_needDisposal = true;
      }

    /// <summary>
    /// Copies the handle, zeroes the field and only then calls the native dispose, so nothing
    /// reading m_pObj afterward sees a handle that has already been freed.
    /// </summary>
    protected override void disposeUnmanaged()
      {
      if (m_needDisposal) {
	m_needDisposal = false;
	IntPtr tmp = m_pObj;
	m_pObj = IntPtr.Zero;
	CkTaskU_DisposeW(tmp);
      }
      }

    /// <summary>
    /// Finalizer safety net; thanks to the flag, it does nothing if disposeUnmanaged has already
    /// run.
    /// </summary>
    ~Task()
      {
      disposeUnmanaged();
      }

    /// <summary>
    /// Hands out the raw handle without transferring ownership; it is only valid until this object
    /// is disposed, after which it reads as IntPtr.Zero.
    /// </summary>
    public IntPtr getImpl() {
        return m_pObj; }




	public String DebugLogFilePath
		{
		get {
			return ckFromUni(CkTaskU_debugLogFilePathW(m_pObj));
			}
		set {
			CkTaskU_putDebugLogFilePathW(m_pObj, value);
			}
		}

	public bool Finished
		{
		get {
			return (0 != CkTaskU_getFinishedW(m_pObj));
			}
		}

	public int HeartbeatMs
		{
		get {
			return CkTaskU_getHeartbeatMsW(m_pObj);
			}
		set {
			CkTaskU_putHeartbeatMsW(m_pObj, value);
			}
		}

	public bool Inert
		{
		get {
			return (0 != CkTaskU_getInertW(m_pObj));
			}
		}

	public bool KeepProgressLog
		{
		get {
			return (0 != CkTaskU_getKeepProgressLogW(m_pObj));
			}
		set {
			// Maps the managed bool to 1 or 0 because the native setter takes an int flag; the
			// getter treats any nonzero value as true.
			CkTaskU_putKeepProgressLogW(m_pObj, (value == true) ? 1 : 0);
			}
		}

	public String LastErrorHtml
		{
		get {
			return ckFromUni(CkTaskU_lastErrorHtmlW(m_pObj));
			}
		}

	public String LastErrorText
		{
		get {
			return ckFromUni(CkTaskU_lastErrorTextW(m_pObj));
			}
		}

	public String LastErrorXml
		{
		get {
			return ckFromUni(CkTaskU_lastErrorXmlW(m_pObj));
			}
		}

	public bool LastMethodSuccess
		{
		get {
			return (0 != CkTaskU_getLastMethodSuccessW(m_pObj));
			}
		set {
			CkTaskU_putLastMethodSuccessW(m_pObj, (value == true) ? 1 : 0);
			}
		}

	public bool Live
		{
		get {
			return (0 != CkTaskU_getLiveW(m_pObj));
			}
		}

	/// <summary>
	/// The property name differs from the export it reads, which is the native percent-done getter.
	/// </summary>
	public int CurrentPercentDone
		{
		get {
			return CkTaskU_getPercentDoneW(m_pObj);
			}
		}

	public int ProgressLogSize
		{
		get {
			return CkTaskU_getProgressLogSizeW(m_pObj);
			}
		}

	public String ResultErrorText
		{
		get {
			return ckFromUni(CkTaskU_resultErrorTextW(m_pObj));
			}
		}

	public String ResultType
		{
		get {
			return ckFromUni(CkTaskU_resultTypeW(m_pObj));
			}
		}

	public String Status
		{
		get {
			return ckFromUni(CkTaskU_statusW(m_pObj));
			}
		}

	public int StatusInt
		{
		get {
			return CkTaskU_getStatusIntW(m_pObj);
			}
		}

	public int TaskId
		{
		get {
			return CkTaskU_getTaskIdW(m_pObj);
			}
		}

	public bool TaskSuccess
		{
		get {
			return (0 != CkTaskU_getTaskSuccessW(m_pObj));
			}
		}

	public String UserData
		{
		get {
			return ckFromUni(CkTaskU_userDataW(m_pObj));
			}
		set {
			CkTaskU_putUserDataW(m_pObj, value);
			}
		}

	public bool VerboseLogging
		{
		get {
			return (0 != CkTaskU_getVerboseLoggingW(m_pObj));
			}
		set {
			CkTaskU_putVerboseLoggingW(m_pObj, (value == true) ? 1 : 0);
			}
		}

	public String Version
		{
		get {
			return ckFromUni(CkTaskU_versionW(m_pObj));
			}
		}

	/// <summary>
	/// Returns whatever the native cancel call reports, with any nonzero value read as true.
	/// </summary>
	public bool Cancel()
		{
		int retval = CkTaskU_CancelW(m_pObj);
		return (retval != 0);
		}

	public void ClearProgressLog()
		{
		CkTaskU_ClearProgressLogW(m_pObj);
		}

	/// <summary>
	/// Allocates a native byte buffer, lets the export fill it, copies it into a managed array and
	/// frees the buffer. The export's return value is ignored, so an array is returned whether or
	/// not the copy succeeded.
	/// </summary>
	public byte[] CopyResultBytes()
		{
		IntPtr bByteData = newCkByteData();
		CkTaskU_CopyResultBytesW(m_pObj, bByteData);
		byte[] byteArray = ckToBytes(bByteData);
		// Frees the temporary buffer after its contents have been copied; dropping this call would
		// leak one native buffer per call.
		disposeCkByteData(bByteData);
		return byteArray;
		}

	public bool GetResultBool()
		{
		int retval = CkTaskU_GetResultBoolW(m_pObj);
		return (retval != 0);
		}

	/// <summary>
	/// Uses the same allocate, fill, copy and free sequence as CopyResultBytes, but calls the get
	/// export instead of the copy export. Its status is also discarded.
	/// </summary>
	public byte[] GetResultBytes()
		{
		IntPtr bByteData = newCkByteData();
		CkTaskU_GetResultBytesW(m_pObj, bByteData);
		byte[] byteArray = ckToBytes(bByteData);
		disposeCkByteData(bByteData);
		return byteArray;
		}

	/// <summary>
	/// Returns the native int unchanged, with no conversion or check on the result type.
	/// </summary>
	public int GetResultInt()
		{
		int retval = CkTaskU_GetResultIntW(m_pObj);
		return retval;
		}

	public String GetResultString()
		{
		IntPtr ptr = CkTaskU_getResultStringW(m_pObj);
		return ckFromUni(ptr);
		}

	/// <summary>
	/// Reads the name at a given position in the native progress-info list; ProgressInfoValue reads
	/// the value at the same index, so the two are meant to be called with matching indexes.
	/// </summary>
	public String ProgressInfoName(int index)
		{
		IntPtr ptr = CkTaskU_progressInfoNameW(m_pObj, index);
		return ckFromUni(ptr);
		}

	public String ProgressInfoValue(int index)
		{
		IntPtr ptr = CkTaskU_progressInfoValueW(m_pObj, index);
		return ckFromUni(ptr);
		}

	/// <summary>
	/// Removes the entry at the given index from the native progress-info list; range handling is
	/// left to the native side.
	/// </summary>
	public void RemoveProgressInfo(int index)
		{
		CkTaskU_RemoveProgressInfoW(m_pObj, index);
		}

	/// <summary>
	/// Run and RunSynchronously call different exports, and each returns a nonzero native status as
	/// true.
	/// </summary>
	public bool Run()
		{
		int retval = CkTaskU_RunW(m_pObj);
		return (retval != 0);
		}

	public bool RunSynchronously()
		{
		int retval = CkTaskU_RunSynchronouslyW(m_pObj);
		return (retval != 0);
		}

	/// <summary>
	/// Passes the path as a UTF-16 string and reports the export's success as a bool.
	/// </summary>
	public bool SaveLastError(String path)
		{
		int retval = CkTaskU_SaveLastErrorW(m_pObj, path);
		return (retval != 0);
		}

	/// <summary>
	/// Forwards the delay in milliseconds to the native sleep export, which is given this object's
	/// handle.
	/// </summary>
	public void SleepMs(int numMs)
		{
		CkTaskU_SleepMsW(m_pObj, numMs);
		}

	/// <summary>
	/// Passes maxWaitMs through unchanged; any nonzero return from the native wait reads as true.
	/// </summary>
	public bool Wait(int maxWaitMs)
		{
		int retval = CkTaskU_WaitW(m_pObj, maxWaitMs);
		return (retval != 0);
				}

  }
}
