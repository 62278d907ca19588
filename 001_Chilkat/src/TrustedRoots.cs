/*
 * Wraps a native collection of trusted root certificates using the handle-forwarding pattern of
 * TaskChain: each member passes m_pObj to an imported entry point and converts ints to bools,
 * strings through ckFromUni, and object handles to Cert or Task wrappers. Certificates arrive
 * through AddCert, AddJavaKeyStore or LoadCaCertsPem. The Async variants return a Task, or null,
 * instead of a success flag. Five delegate types let native code report progress, ask whether to
 * abort, pass text and signal task completion. Each callback setter stores its delegate in a field
 * and registers it with the native object. Disposal uses the same flag-guarded release as
 * TaskChain.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	
	public class TrustedRoots : CkObject
	{
		/// <summary>
		/// Native handle passed as the first argument to every imported call; it is zero after
		/// disposal.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Creation takes an int argument; the default constructor is the only caller and passes 1.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_Create2W", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_Create2W(int bCallbackOwned);
		/// <summary>
		/// Called only by the handle-adopting constructor, on the handle it receives.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_setupReturnedObjCb", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setupReturnedObjCb(
			IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_DisposeW", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_lastErrorTextW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getNumCertsW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_getNumCertsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getRejectSelfSignedCertsW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_getRejectSelfSignedCertsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putRejectSelfSignedCertsW", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_putRejectSelfSignedCertsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getTrustSystemCaRootsW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_getTrustSystemCaRootsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putTrustSystemCaRootsW", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_putTrustSystemCaRootsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_versionW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_versionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_ActivateW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_ActivateW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_AddCertW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_AddCertW(IntPtr pObj, IntPtr cert);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_AddJavaKeyStoreW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_AddJavaKeyStoreW(IntPtr pObj, IntPtr keystore);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_AddJavaKeyStoreAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_AddJavaKeyStoreAsyncW(IntPtr pObj, IntPtr keystore);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_DeactivateW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_DeactivateW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_GetCertW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_GetCertW(IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_LoadCaCertsPemW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_LoadCaCertsPemW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_LoadCaCertsPemAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_LoadCaCertsPemAsyncW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_LoadTaskCallerW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		private static extern int CkTrustedRootsU_SaveLastErrorW(IntPtr pObj, string path);

		/// <summary>
		/// These imports have no EntryPoint, so the C# method name itself is the exported symbol
		/// that is looked up. Each delegate argument is marshaled to a native function pointer,
		/// which stays valid only while the delegate is reachable from managed code.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnAbortCheckW(
			IntPtr pObj,
			AbortCheck delegateFn);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnPercentDoneW(
			IntPtr pObj,
			PercentDone delegateFn);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnProgressInfoW(
			IntPtr pObj,
			ProgressInfo delegateFn);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnTaskIdCompletedW(
			IntPtr pObj,
			TaskIdCompleted delegateFn);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnTextDataW(
			IntPtr pObj,
			TextData delegateFn);

		/// <summary>
		/// True while this wrapper still owns a native object to release.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// The five callback fields only hold references to delegates that native code may call.
		/// Each is written by its setter and never read in managed code.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		// ----------------------------------------------------
		// Constructors/Destructors
		// ----------------------------------------------------
		public TrustedRoots()
		{
			// Creates a new native object that this wrapper owns and releases on disposal.
			m_pObj = CkTrustedRootsU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts a handle returned by another native call and marks it for release by this
		/// wrapper.
		/// </summary>
		public TrustedRoots(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;

				// Applied only to adopted handles; the default constructor never makes this call.
				CkTrustedRootsU_setupReturnedObjCb(m_pObj);

		}

		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the field zeroed before the native dispose, so repeat calls
			// do nothing. The callback fields are left set, so their delegates stay reachable
			// until the wrapper itself is collected.
			if (m_needDisposal == true) {
				m_needDisposal = false;
				IntPtr pTmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkTrustedRootsU_DisposeW(pTmp);
			}
		}

		/// <summary>
		/// Releases the native object if it was not disposed explicitly; the flag prevents a second
		/// release.
		/// </summary>
		~TrustedRoots()
		{
			disposeUnmanaged();
		}
		// ----------------------------------------------------

		// ----------------------------------------------------
		// Properties
		// ----------------------------------------------------
		public IntPtr getImpl()
		{
			// Raw handle for passing this object to other native calls; zero after disposal.
			return m_pObj;
		}

			/// <summary>
			/// The delegate is passed to native code, and the wrapper keeps it in a field so that it
			/// stays alive while native code may invoke it.
			/// </summary>
			public void setAbortCheckCb(AbortCheck callbackObj)
			{
				m_abortCheckCb = callbackObj;
				CkTrustedRootsU_setFnAbortCheckW(m_pObj, callbackObj);
			}
			/// <summary>
			/// This delegate gets the percentage and can ask to abort through its out parameter.
			/// </summary>
			public void setPercentDoneCb(PercentDone callbackObj)
			{
				m_percentDoneCb = callbackObj;
				CkTrustedRootsU_setFnPercentDoneW(m_pObj, callbackObj);
			}
			/// <summary>
			/// Uses the same pattern as the two setters above. Passing null stores null and
			/// registers a null function pointer. A delegate that is replaced is no longer
			/// referenced by this object.
			/// </summary>
			public void setProgressInfoCb(ProgressInfo callbackObj)
			{
				m_progressInfoCb = callbackObj;
				CkTrustedRootsU_setFnProgressInfoW(m_pObj, callbackObj);
			}
			/// <summary>
			/// Stores the delegate so it stays reachable, then registers it; the delegate receives
			/// the completed task's id as an int.
			/// </summary>
			public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
			{
				m_taskIdCompletedCb = callbackObj;
				CkTrustedRootsU_setFnTaskIdCompletedW(m_pObj, callbackObj);
			}
			/// <summary>
			/// Stores the delegate so it stays reachable, then registers it; each call replaces the
			/// previous delegate.
			/// </summary>
			public void setTextDataCb(TextData callbackObj)
			{
				m_textDataCb = callbackObj;
				CkTrustedRootsU_setFnTextDataW(m_pObj, callbackObj);
			}

		public String DebugLogFilePath {
			get { return ckFromUni(CkTrustedRootsU_debugLogFilePathW(m_pObj)); }
			set { CkTrustedRootsU_putDebugLogFilePathW(m_pObj, value); }
		}

		public String LastErrorHtml {
			get { return ckFromUni(CkTrustedRootsU_lastErrorHtmlW(m_pObj)); }
		}

		public String LastErrorText {
			get { return ckFromUni(CkTrustedRootsU_lastErrorTextW(m_pObj)); }
		}

		public String LastErrorXml {
			get { return ckFromUni(CkTrustedRootsU_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			get { return (CkTrustedRootsU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkTrustedRootsU_putLastMethodSuccessW(m_pObj, (value == true) ? 1 : 0); }
		}

		public int NumCerts {
			// Queried from native code on every access; the wrapper caches nothing, so the value
			// after any Add or Load call is read fresh.
			get { return CkTrustedRootsU_getNumCertsW(m_pObj); }
		}

		public bool RejectSelfSignedCerts {
			// Nonzero reads as true; the setter writes exactly 1 or 0.
			get { return (CkTrustedRootsU_getRejectSelfSignedCertsW(m_pObj) != 0); }
			set { CkTrustedRootsU_putRejectSelfSignedCertsW(m_pObj, (value == true) ? 1 : 0); }
		}

		public bool TrustSystemCaRoots {
			// Same 1/0 conversion as the other boolean properties.
			get { return (CkTrustedRootsU_getTrustSystemCaRootsW(m_pObj) != 0); }
			set { CkTrustedRootsU_putTrustSystemCaRootsW(m_pObj, (value == true) ? 1 : 0); }
		}

		public bool VerboseLogging {
			get { return (CkTrustedRootsU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkTrustedRootsU_putVerboseLoggingW(m_pObj, (value == true) ? 1 : 0); }
		}

		public String Version {
			get { return ckFromUni(CkTrustedRootsU_versionW(m_pObj)); }
		}
		// ----------------------------------------------------

		// ----------------------------------------------------
		// Public Methods
		// ----------------------------------------------------
		public bool Activate()
		{
			// Takes no arguments; success is any nonzero native return value.
			int retval = CkTrustedRootsU_ActivateW(m_pObj);

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public bool AddCert(Cert cert)
		{
			// A null cert is sent as a zero handle instead of throwing; the result is false only
			// when the native call returns 0.
			int retval = CkTrustedRootsU_AddCertW(m_pObj, cert == null ? IntPtr.Zero : cert.getImpl());

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public bool AddJavaKeyStore(JavaKeyStore keystore)
		{
			// Converts a null keystore to a zero handle the same way AddCert does.
			int retval = CkTrustedRootsU_AddJavaKeyStoreW(m_pObj, keystore == null ? IntPtr.Zero : keystore.getImpl());

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public Task AddJavaKeyStoreAsync(JavaKeyStore keystore)
		{
			// Wraps a nonzero returned handle in a new Task, and returns null when native code
			// gives back zero.
			IntPtr retobj = CkTrustedRootsU_AddJavaKeyStoreAsyncW(m_pObj, keystore == null ? IntPtr.Zero : keystore.getImpl());
			if (retobj == IntPtr.Zero) {
			  return null;
			}
			else {
			  return new Task(retobj);
			}
		}
		public bool Deactivate()
		{
			// Mirrors Activate: no arguments, and a nonzero return value means true.
			int retval = CkTrustedRootsU_DeactivateW(m_pObj);

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public Cert GetCert(int index)
		{
			// Each call builds a new Cert wrapper around the returned handle; a zero handle
			// becomes null.
			IntPtr retobj = CkTrustedRootsU_GetCertW(m_pObj, index);
			if (retobj == IntPtr.Zero) {
			  return null;
			}
			else {
			  return new Cert(retobj);
			}
		}
		public bool LoadCaCertsPem(String path)
		{
			// The path goes to native code as a UTF-16 string; a null path is marshaled as a null
			// pointer.
			int retval = CkTrustedRootsU_LoadCaCertsPemW(m_pObj, path);

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public Task LoadCaCertsPemAsync(String path)
		{
			// Returns null instead of a Task when the native call yields a zero handle.
			IntPtr retobj = CkTrustedRootsU_LoadCaCertsPemAsyncW(m_pObj, path);
			if (retobj == IntPtr.Zero) {
			  return null;
			}
			else {
			  return new Task(retobj);
			}
		}
		public bool LoadTaskCaller(Task task)
		{
			// Passes the task's raw handle, or zero for a null task, and maps a nonzero return
			// value to true.
			int retval = CkTrustedRootsU_LoadTaskCallerW(m_pObj, task == null ? IntPtr.Zero : task.getImpl());

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		public bool SaveLastError(String path)
		{
			int retval = CkTrustedRootsU_SaveLastErrorW(m_pObj, path);

			if (retval == 0) {
				return false;
			}
			else {
				return true;
			}
		}
		// ----------------------------------------------------

		// ----------------------------------------------------
		// Callbacks
		// ----------------------------------------------------
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// pctDone arrives as a 32-bit int. abort is an out parameter marshaled as a 4-byte Win32
		/// BOOL, so every implementation must assign it before returning, as with AbortCheck.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone,[MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Both arguments arrive as null-terminated UTF-16 pointers and are converted to managed
		/// strings for the call.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name,[MarshalAs(UnmanagedType.LPWStr)] string value);
		/// <summary>
		/// taskId has no marshaling attribute and is passed as a plain 32-bit int.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
		/// <summary>
		/// data arrives as a null-terminated UTF-16 pointer converted to a managed string.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		// ----------------------------------------------------
	}

}
