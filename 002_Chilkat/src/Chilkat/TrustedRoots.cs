/*
 * Wraps one native trusted-roots object behind an opaque pointer and forwards every property and
 * method to a matching export of the native library through P/Invoke. A constructor creates or
 * adopts the pointer, the members pass it as the first argument to each export, and
 * disposeUnmanaged releases it once. Native ints are turned into bools and native object pointers
 * into wrapper objects, with IntPtr.Zero mapped to null in both directions. Callback delegates are
 * kept in fields for as long as the native side may call them.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	public class TrustedRoots : CkObject {
		/// <summary>
		/// True while this wrapper still owns m_pObj. disposeUnmanaged clears it first, so the
		/// native dispose runs at most once even if both the finalizer and an explicit dispose
		/// reach it.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Handle to the native object, passed as the first argument to every export below. It
		/// becomes IntPtr.Zero after disposal, and later calls pass that zero handle on to the
		/// library.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// The delegate fields hold the same delegates handed to the native setters. This keeps
		/// each delegate reachable while the native side may still call it through its marshaled
		/// function pointer.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		public TrustedRoots() {
			// Creates a new native object, passing 1 for bCallbackOwned, and takes ownership of
			// it.
			m_pObj = CkTrustedRootsU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts a pointer that native code has already created. The wrapper also takes ownership
		/// of it, so it is disposed when this wrapper is.
		/// </summary>
		public TrustedRoots(IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
			// Only this constructor makes this setup call; the default constructor passes the flag
			// to Create2W instead.
			CkTrustedRootsU_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// The handle is copied and the field zeroed before the native dispose is called. After
		/// that, the wrapper no longer refers to the freed object.
		/// </summary>
		protected override void disposeUnmanaged() {
				if ( m_needDisposal ) {
				m_needDisposal = false;
				IntPtr oldObj = m_pObj;
				m_pObj = IntPtr.Zero;
				CkTrustedRootsU_DisposeW(oldObj);
			}
		}

		/// <summary>
		/// A safety net for callers who never dispose explicitly. Because of the m_needDisposal
		/// guard, an earlier disposal makes this a no-op.
		/// </summary>
		~TrustedRoots() {
			disposeUnmanaged();
		}

		// Get the CK implementation object pointer (i.e. as an integer)
		public IntPtr getImpl() {
			// Other wrappers use this raw handle when an object of this type is passed to their
			// native calls, in the same way AddCert reads cert.getImpl().
			return m_pObj;
		}

		// AbortCheck delegates can be assigned to the following.
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		
		// Assign the following object prior to calling a long-running method.
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// The field is set before the native registration, so the delegate is already rooted
			// when native code first receives it. Setting a new delegate replaces the old field,
			// which lets the previous delegate be collected.
			m_abortCheckCb = callbackObj;
			CkTrustedRootsU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		// PercentDone delegates can be assigned to the following.
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		
		// Assign the following object prior to calling a long-running method.
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			// The same pattern applies to the other setters: store the delegate, then register it.
			// The out bool abort parameter is marshaled as a 4-byte Win32 BOOL.
			m_percentDoneCb = callbackObj;
			CkTrustedRootsU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		// ProgressInfo delegates can be assigned to the following.
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		
		// Assign the following object prior to calling a long-running method.
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkTrustedRootsU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		// TaskIdCompleted delegates can be assigned to the following.
		public delegate void TaskIdCompleted(int taskId);
		
		// Assign the following object prior to calling a long-running method.
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkTrustedRootsU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		// TextData delegates can be assigned to the following.
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		
		// Assign the following object prior to calling a long-running method.
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkTrustedRootsU_setFnTextDataW(m_pObj, callbackObj);
		}

		public string DebugLogFilePath {
			// The native getter returns a pointer to a wide string, not a managed string, so the
			// inherited ckFromUni converts it. The setter marshals the value as a null-terminated
			// UTF-16 string.
			get { return ckFromUni(CkTrustedRootsU_debugLogFilePathW(m_pObj)); }
			set { CkTrustedRootsU_putDebugLogFilePathW(m_pObj, value); }
		}

		public string LastErrorHtml {
			// Read-only. The same pointer-to-string conversion applies to LastErrorText,
			// LastErrorXml and Version.
			get { return ckFromUni(CkTrustedRootsU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkTrustedRootsU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkTrustedRootsU_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			// The native layer uses int flags: any nonzero value reads as true, and the setter
			// writes exactly 1 or 0. RejectSelfSignedCerts, TrustSystemCaRoots and VerboseLogging
			// follow the same mapping.
			get { return CkTrustedRootsU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkTrustedRootsU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public int NumCerts {
			// Passed through unchanged from the native count. It is the natural bound for the
			// index given to GetCert.
			get { return CkTrustedRootsU_getNumCertsW(m_pObj); }
		}

		public bool RejectSelfSignedCerts {
			get { return CkTrustedRootsU_getRejectSelfSignedCertsW(m_pObj) != 0; }
			set { CkTrustedRootsU_putRejectSelfSignedCertsW(m_pObj, value ? 1 : 0); }
		}

		public bool TrustSystemCaRoots {
			get { return CkTrustedRootsU_getTrustSystemCaRootsW(m_pObj) != 0; }
			set { CkTrustedRootsU_putTrustSystemCaRootsW(m_pObj, value ? 1 : 0); }
		}

		public bool VerboseLogging {
			get { return CkTrustedRootsU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkTrustedRootsU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		public string Version {
			get { return ckFromUni(CkTrustedRootsU_versionW(m_pObj)); }
		}

		public bool Activate() {
			// The native int result is reduced to a bool in the same way as the flag properties.
			// Deactivate, LoadCaCertsPem, LoadTaskCaller and SaveLastError do the same.
			return CkTrustedRootsU_ActivateW(m_pObj) != 0;
		}

		public bool AddCert(Cert cert) {
			// A null cert is not rejected here; it is sent to the native call as IntPtr.Zero, and
			// the native return value decides the result.
			IntPtr certImpl = (cert == null) ? IntPtr.Zero : cert.getImpl();
			return CkTrustedRootsU_AddCertW(m_pObj, certImpl) != 0;
		}

		public bool AddJavaKeyStore(JavaKeyStore keystore) {
			IntPtr keystoreImpl = (keystore == null) ? IntPtr.Zero : keystore.getImpl();
			return CkTrustedRootsU_AddJavaKeyStoreW(m_pObj, keystoreImpl) != 0;
		}

		/// <summary>
		/// Unlike AddJavaKeyStore, this returns a Task that wraps a native task handle rather than
		/// a success flag. A zero handle becomes null, so callers must check for null before using
		/// the Task.
		/// </summary>
		public Task AddJavaKeyStoreAsync(JavaKeyStore keystore) {
			IntPtr keystoreImpl = (keystore == null) ? IntPtr.Zero : keystore.getImpl();
			IntPtr taskObj = CkTrustedRootsU_AddJavaKeyStoreAsyncW(m_pObj, keystoreImpl);
			if (taskObj == IntPtr.Zero) return null;
			return new Task(taskObj);
		}

		public bool Deactivate() {
			return CkTrustedRootsU_DeactivateW(m_pObj) != 0;
		}

		public Cert GetCert(int index) {
			// A zero pointer from native code, for example when no certificate matches the index,
			// becomes null. Any other pointer is wrapped in a new Cert.
			IntPtr certObj = CkTrustedRootsU_GetCertW(m_pObj, index);
			if (certObj == IntPtr.Zero) return null;
			return new Cert(certObj);
		}

		public bool LoadCaCertsPem(string path) {
			return CkTrustedRootsU_LoadCaCertsPemW(m_pObj, path) != 0;
		}

		public Task LoadCaCertsPemAsync(string path) {
			// Same null-on-zero rule as AddJavaKeyStoreAsync. The path is marshaled as UTF-16.
			IntPtr taskObj = CkTrustedRootsU_LoadCaCertsPemAsyncW(m_pObj, path);
			if (taskObj == IntPtr.Zero) return null;
			return new Task(taskObj);
		}

		public bool LoadTaskCaller(Task task) {
			// Takes a Task from one of the Async methods and loads the task's caller state back
			// into this object; a null Task is passed as IntPtr.Zero.
			IntPtr taskImpl = (task == null) ? IntPtr.Zero : task.getImpl();
			return CkTrustedRootsU_LoadTaskCallerW(m_pObj, taskImpl) != 0;
		}

		public bool SaveLastError(string path) {
			// Writes the last-error information to the given path. The native int result becomes
			// the returned bool.
			return CkTrustedRootsU_SaveLastErrorW(m_pObj, path) != 0;
		}


		/// <summary>
		/// Every import targets the same native library with CharSet.Unicode. String parameters
		/// carry an explicit LPWStr marshaling, so they cross the boundary as UTF-16.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_Create2W", CharSet=CharSet.Unicode)]
		static extern IntPtr CkTrustedRootsU_Create2W(int bCallbackOwned);

		/// <summary>
		/// Takes the raw handle only and returns nothing; used just by the adopting constructor.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_setupReturnedObjCb", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_setupReturnedObjCb(IntPtr pObj);

		/// <summary>
		/// Called only from disposeUnmanaged, with the handle that was saved before the field was
		/// zeroed.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_DisposeW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_DisposeW(IntPtr objHandle);

		/// <summary>
		/// Getters that return strings are declared as IntPtr so the caller can do its own
		/// conversion. Letting the marshaler convert the return value would also make it try to
		/// free the native buffer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkTrustedRootsU_debugLogFilePathW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newValue);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkTrustedRootsU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_lastErrorTextW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkTrustedRootsU_lastErrorTextW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkTrustedRootsU_lastErrorXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_putLastMethodSuccessW(IntPtr pObj, int newValue);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getNumCertsW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_getNumCertsW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getRejectSelfSignedCertsW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_getRejectSelfSignedCertsW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putRejectSelfSignedCertsW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_putRejectSelfSignedCertsW(IntPtr pObj, int newValue);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getTrustSystemCaRootsW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_getTrustSystemCaRootsW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putTrustSystemCaRootsW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_putTrustSystemCaRootsW(IntPtr pObj, int newValue);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_getVerboseLoggingW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_putVerboseLoggingW(IntPtr pObj, int newValue);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_versionW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkTrustedRootsU_versionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_ActivateW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_ActivateW(IntPtr pObj);

		/// <summary>
		/// Object arguments are raw IntPtr handles taken from the other wrappers' getImpl, with
		/// zero standing for null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_AddCertW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_AddCertW(IntPtr pObj, IntPtr cert);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_AddJavaKeyStoreW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_AddJavaKeyStoreW(IntPtr pObj, IntPtr keystore);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_AddJavaKeyStoreAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkTrustedRootsU_AddJavaKeyStoreAsyncW(IntPtr pObj, IntPtr keystore);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_DeactivateW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_DeactivateW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_GetCertW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkTrustedRootsU_GetCertW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_LoadCaCertsPemW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_LoadCaCertsPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_LoadCaCertsPemAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkTrustedRootsU_LoadCaCertsPemAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_LoadTaskCallerW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_LoadTaskCallerW(IntPtr pObj, IntPtr task);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		static extern int CkTrustedRootsU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		/// <summary>
		/// Delegates passed here are marshaled to native function pointers. They stay valid only
		/// while the managed delegate is alive, which is why each setter also keeps it in a field.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkTrustedRootsU_setFnTextDataW", CharSet=CharSet.Unicode)]
		static extern void CkTrustedRootsU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

	}
}
