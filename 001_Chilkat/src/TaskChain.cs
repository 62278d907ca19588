/*
 * Wraps a native task-chain object in a managed class: each property and method passes the stored
 * handle to an imported entry point of the chilkatMono-9_5_0 library and converts the result.
 * Integer results become bools by testing against zero, string results go through ckFromUni, and
 * returned object handles become new Task wrappers or null. The handle is set once by a
 * constructor and released by disposeUnmanaged, which the finalizer also calls. A flag is cleared
 * before the native release, so only the first call does anything. After release the field holds a
 * zero handle, and later calls still forward that zero.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	
	public class TaskChain : CkObject
	{
		/// <summary>
		/// Native handle passed as the first argument to every imported call; a constructor sets it
		/// and disposal resets it to IntPtr.Zero.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Each import binds the exported function named in EntryPoint. CharSet.Unicode makes
		/// string parameters marshal as UTF-16. String getters are declared to return IntPtr, so
		/// the managed string is built by ckFromUni and not by the marshaler.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_CreateW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_CreateW();
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_DisposeW", CharSet=CharSet.Unicode)]
		private static extern void CkTaskChainU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern void CkTaskChainU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_getFinishedW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_getFinishedW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_getHeartbeatMsW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_getHeartbeatMsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_putHeartbeatMsW", CharSet=CharSet.Unicode)]
		private static extern void CkTaskChainU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_getInertW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_getInertW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_lastErrorTextW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern void CkTaskChainU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_getLiveW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_getLiveW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_getNumTasksW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_getNumTasksW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_statusW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_statusW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_getStatusIntW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_getStatusIntW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_getStopOnFailedTaskW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_getStopOnFailedTaskW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_putStopOnFailedTaskW", CharSet=CharSet.Unicode)]
		private static extern void CkTaskChainU_putStopOnFailedTaskW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern void CkTaskChainU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_versionW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_versionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_AppendW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_AppendW(IntPtr pObj, IntPtr task);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_CancelW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_CancelW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_GetTaskW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_GetTaskW(IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_RunW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_RunW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_RunSynchronouslyW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_RunSynchronouslyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_SleepMsW", CharSet=CharSet.Unicode)]
		private static extern void CkTaskChainU_SleepMsW(IntPtr pObj, int numMs);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTaskChainU_WaitW", CharSet=CharSet.Unicode)]
		private static extern int CkTaskChainU_WaitW(IntPtr pObj, int maxWaitMs);

		/// <summary>
		/// True while this wrapper still has a native object to release; both constructors set it
		/// and disposeUnmanaged clears it.
		/// </summary>
		private bool m_needDisposal = false;

		// ----------------------------------------------------
		// Constructors/Destructors
		// ----------------------------------------------------
		public TaskChain()
		{
			// Creates a fresh native object that this wrapper owns and will release.
			m_pObj = CkTaskChainU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and marks it for release by this wrapper, so the caller must
		/// not release the same handle elsewhere. The handle is not checked, so a zero value is
		/// accepted as is.
		/// </summary>
		public TaskChain(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the field zeroed before the native dispose runs. A second
			// call, whether explicit or from the finalizer, finds the flag false and skips the
			// release.
			if (m_needDisposal == true) {
				m_needDisposal = false;
				IntPtr pTmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkTaskChainU_DisposeW(pTmp);
			}
		}

		/// <summary>
		/// Fallback for a wrapper that was never disposed explicitly; the flag keeps it from
		/// releasing the handle twice.
		/// </summary>
		~TaskChain()
		{
			disposeUnmanaged();
		}
		// ----------------------------------------------------

		// ----------------------------------------------------
		// Properties
		// ----------------------------------------------------
		public IntPtr getImpl()
		{
			// Exposes the raw handle so other wrappers can pass this object to native calls; it is
			// zero after disposal.
			return m_pObj;
		}

		public String DebugLogFilePath {
			get { return ckFromUni(CkTaskChainU_debugLogFilePathW(m_pObj)); }
			set { CkTaskChainU_putDebugLogFilePathW(m_pObj, value); }
		}

		public bool Finished {
			// Any nonzero native int reads as true, so 1, 2 or -1 all give true.
			get { return (CkTaskChainU_getFinishedW(m_pObj) != 0); }
		}

		public int HeartbeatMs {
			get { return CkTaskChainU_getHeartbeatMsW(m_pObj); }
			set { CkTaskChainU_putHeartbeatMsW(m_pObj, value); }
		}

		public bool Inert {
			get { return (CkTaskChainU_getInertW(m_pObj) != 0); }
		}

		public String LastErrorHtml {
			get { return ckFromUni(CkTaskChainU_lastErrorHtmlW(m_pObj)); }
		}

		public String LastErrorText {
			get { return ckFromUni(CkTaskChainU_lastErrorTextW(m_pObj)); }
		}

		public String LastErrorXml {
			get { return ckFromUni(CkTaskChainU_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			get { return (CkTaskChainU_getLastMethodSuccessW(m_pObj) != 0); }
			// The setter always writes exactly 1 or 0, never another nonzero value.
			set { CkTaskChainU_putLastMethodSuccessW(m_pObj, (value == true) ? 1 : 0); }
		}

		public bool Live {
			get { return (CkTaskChainU_getLiveW(m_pObj) != 0); }
		}

		public int NumTasks {
			get { return CkTaskChainU_getNumTasksW(m_pObj); }
		}

		public String Status {
			get { return ckFromUni(CkTaskChainU_statusW(m_pObj)); }
		}

		public int StatusInt {
			get { return CkTaskChainU_getStatusIntW(m_pObj); }
		}

		public bool StopOnFailedTask {
			get { return (CkTaskChainU_getStopOnFailedTaskW(m_pObj) != 0); }
			set { CkTaskChainU_putStopOnFailedTaskW(m_pObj, (value == true) ? 1 : 0); }
		}

		public bool VerboseLogging {
			get { return (CkTaskChainU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkTaskChainU_putVerboseLoggingW(m_pObj, (value == true) ? 1 : 0); }
		}

		public String Version {
			get { return ckFromUni(CkTaskChainU_versionW(m_pObj)); }
		}
		// ----------------------------------------------------

		// ----------------------------------------------------
		// Public Methods
		// ----------------------------------------------------
		public bool Append(Task task)
		{
			// A null task is sent as a zero handle instead of throwing here. The native return
			// code maps to false only when it is 0.
			int retval = CkTaskChainU_AppendW(m_pObj, task == null ? IntPtr.Zero : task.getImpl());

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public bool Cancel()
		{
			int retval = CkTaskChainU_CancelW(m_pObj);

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public Task GetTask(int index)
		{
			// Each call wraps the returned handle in a new Task object, so two calls with the same
			// index give two distinct wrappers. A zero handle yields null.
			IntPtr retobj = CkTaskChainU_GetTaskW(m_pObj, index);
			if (retobj == IntPtr.Zero) {
			  return null;
			}
			else {
			  return new Task(retobj);
			}
		}
		public bool Run()
		{
			// The wrapper adds no waiting of its own; the native int is converted the same way as
			// in RunSynchronously.
			int retval = CkTaskChainU_RunW(m_pObj);

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public bool RunSynchronously()
		{
			int retval = CkTaskChainU_RunSynchronouslyW(m_pObj);

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public bool SaveLastError(String path)
		{
			// The path is sent as a UTF-16 string; a null path reaches native code as a null
			// pointer.
			int retval = CkTaskChainU_SaveLastErrorW(m_pObj, path);

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public void SleepMs(int numMs)
		{
			// The millisecond count is forwarded unchanged, with no range check, so a negative
			// value reaches native code as is.
			CkTaskChainU_SleepMsW(m_pObj, numMs);
		}
		public bool Wait(int maxWaitMs)
		{
			// maxWaitMs is passed through unchanged; the result is true only when the native call
			// returns nonzero.
			int retval = CkTaskChainU_WaitW(m_pObj, maxWaitMs);

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		// ----------------------------------------------------
	}

}
