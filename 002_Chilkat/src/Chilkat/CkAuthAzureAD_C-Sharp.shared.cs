/*
 * Wraps a native object the same way as AuthAws but adds callbacks: five delegate types describe
 * functions native code can call back, and each setter method stores a delegate in a field and
 * registers it with the native object. Properties and methods forward to extern functions with the
 * stored handle, mapping ints to bool as zero versus nonzero. ObtainAccessToken passes another
 * wrapper's raw handle taken from getImpl, and ObtainAccessTokenAsync wraps a returned handle as a
 * Task or returns null for a zero handle. Disposal releases the native handle once, by explicit
 * call or finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	// CLASS: CkAuthAzureAD
	public class AuthAzureAD : CkObject {
		/// <summary>
		/// Set by both constructors and cleared on first disposal, so the native dispose function
		/// runs at most once.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native handle used as objHandle in every extern call; IntPtr.Zero after disposal.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// The five delegate fields below keep each registered callback referenced from this
		/// wrapper, so the garbage collector cannot reclaim a delegate whose function pointer
		/// native code may still call. They are not cleared on disposal.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		// -- Interface to the C callback functions ----------
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// pctDone is marshaled as a 32-bit int and abort as a 4-byte Win32 BOOL that the callback
		/// writes back to native code through the out parameter.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Both strings arrive as UTF-16 pointers and are converted to managed strings for the
		/// callback.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, 
			[MarshalAs(UnmanagedType.LPWStr)] string value);

		public delegate void TaskIdCompleted(int taskId);

		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		//  ---------- The C API functions: ----------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_Create2W(int bCallbackOwned);

		/// <summary>
		/// Called only from the IntPtr constructor, for handles that did not come from Create2W.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setupReturnedObjCb(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_DisposeW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_accessTokenW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putAccessTokenW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_clientIdW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putClientIdW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_clientSecretW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putClientSecretW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_debugLogFilePathW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putDebugLogFilePathW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_lastErrorHtmlW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_lastErrorTextW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_lastErrorXmlW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAzureADU_getLastMethodSuccessW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putLastMethodSuccessW(System.IntPtr objHandle, int newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAzureADU_getNumSecondsRemainingW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_resourceW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putResourceW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_tenantIdW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putTenantIdW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAzureADU_getValidW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAzureADU_getVerboseLoggingW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putVerboseLoggingW(System.IntPtr objHandle, int newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_versionW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAzureADU_LoadTaskCallerW(System.IntPtr objHandle, System.IntPtr task);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAzureADU_ObtainAccessTokenW(System.IntPtr objHandle, System.IntPtr connection);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAzureADU_ObtainAccessTokenAsyncW(System.IntPtr objHandle, System.IntPtr connection);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAzureADU_SaveLastErrorW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
			

		// -- Callback functions of the C wrapper --
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnAbortCheckW(System.IntPtr objHandle, 
				[MarshalAs(UnmanagedType.FunctionPtr)] AbortCheck fnAbortCheckCallback);

		/// <summary>
		/// Each setter hands a managed delegate to native code as a function pointer and keeps it
		/// in a field for as long as native code may invoke it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnPercentDoneW(System.IntPtr objHandle, 
				[MarshalAs(UnmanagedType.FunctionPtr)] PercentDone fnPercentDoneCallback);

		/// <summary>
		/// FunctionPtr marshaling turns the delegate into a native function pointer; a null
		/// delegate is sent as a null pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnProgressInfoW(System.IntPtr objHandle, 
				[MarshalAs(UnmanagedType.FunctionPtr)] ProgressInfo fnProgressInfoCallback);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnTaskIdCompletedW(System.IntPtr objHandle, 
				[MarshalAs(UnmanagedType.FunctionPtr)] TaskIdCompleted fnTaskIdCompletedCallback);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnTextDataW(System.IntPtr objHandle, 
				[MarshalAs(UnmanagedType.FunctionPtr)] TextData fnTextDataCallback);

		// Constructor
		public AuthAzureAD()
		{
			// Passes 1 as bCallbackOwned; unlike the IntPtr constructor, no setupReturnedObjCb
			// call is made for a handle created here.
			m_pObj = CkAuthAzureADU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and sets m_needDisposal, so disposing this wrapper frees that
		/// handle; the supplier must not free it again.
		/// </summary>
		public AuthAzureAD(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
			// Runs after the handle is stored, so the adopted native object is prepared before any
			// property or callback setter is used on it.
			CkAuthAzureADU_setupReturnedObjCb(m_pObj);
		}

		// Dispose Method
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied and the field zeroed before the native dispose, so a later
				// call on this wrapper passes IntPtr.Zero instead of a freed handle.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkAuthAzureADU_DisposeW(tmp);
			}
		}

		// Destructor
		~AuthAzureAD()
		{
			// No-op when disposeUnmanaged already ran, because the flag is then false.
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw handle for other wrappers to pass into native calls; this wrapper keeps
		/// ownership, and the value is IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		// Callback subclass event dispatcher.
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// Replaces any previously registered abort check on the native object.
			m_abortCheckCb = callbackObj;
			// Passing null stores null and registers a null function pointer.
			CkAuthAzureADU_setFnAbortCheckW(m_pObj, callbackObj);
		}


		// Callback subclass event dispatcher.
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			// The field is assigned before registration so the delegate stays referenced after
			// this call returns; the other setters below follow the same order.
			m_percentDoneCb = callbackObj;
			CkAuthAzureADU_setFnPercentDoneW(m_pObj, callbackObj);
		}


		// Callback subclass event dispatcher.
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkAuthAzureADU_setFnProgressInfoW(m_pObj, callbackObj);
		}


		// Callback subclass event dispatcher.
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkAuthAzureADU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}


		// Callback subclass event dispatcher.
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkAuthAzureADU_setFnTextDataW(m_pObj, callbackObj);
		}


		// ----------------------------------
		public string AccessToken {
			// The getter converts the native pointer with ckFromUni and the setter marshals value
			// as UTF-16, as every string property here does.
			get { return ckFromUni(CkAuthAzureADU_accessTokenW(m_pObj)); }
			set { CkAuthAzureADU_putAccessTokenW(m_pObj,value); }
		}

		// ----------------------------------
		public string ClientId {
			get { return ckFromUni(CkAuthAzureADU_clientIdW(m_pObj)); }
			set { CkAuthAzureADU_putClientIdW(m_pObj,value); }
		}

		// ----------------------------------
		public string ClientSecret {
			get { return ckFromUni(CkAuthAzureADU_clientSecretW(m_pObj)); }
			set { CkAuthAzureADU_putClientSecretW(m_pObj,value); }
		}

		// ----------------------------------
		public string DebugLogFilePath {
			get { return ckFromUni(CkAuthAzureADU_debugLogFilePathW(m_pObj)); }
			set { CkAuthAzureADU_putDebugLogFilePathW(m_pObj,value); }
		}

		// ----------------------------------
		public string LastErrorHtml {
			get { return ckFromUni(CkAuthAzureADU_lastErrorHtmlW(m_pObj)); }
		}

		// ----------------------------------
		public string LastErrorText {
			get { return ckFromUni(CkAuthAzureADU_lastErrorTextW(m_pObj)); }
		}

		// ----------------------------------
		public string LastErrorXml {
			get { return ckFromUni(CkAuthAzureADU_lastErrorXmlW(m_pObj)); }
		}

		// ----------------------------------
		public bool LastMethodSuccess {
			// Zero reads as false and any other value as true; the setter always writes 1 or 0.
			get { if (0 ==CkAuthAzureADU_getLastMethodSuccessW(m_pObj)) { return false; } else { return true; } }
			set { CkAuthAzureADU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		// ----------------------------------
		public int NumSecondsRemaining {
			// Read-only int taken straight from native code, with no conversion or clamping in
			// this wrapper.
			get { return CkAuthAzureADU_getNumSecondsRemainingW(m_pObj); }
		}

		// ----------------------------------
		public string Resource {
			get { return ckFromUni(CkAuthAzureADU_resourceW(m_pObj)); }
			set { CkAuthAzureADU_putResourceW(m_pObj,value); }
		}

		// ----------------------------------
		public string TenantId {
			get { return ckFromUni(CkAuthAzureADU_tenantIdW(m_pObj)); }
			set { CkAuthAzureADU_putTenantIdW(m_pObj,value); }
		}

		// ----------------------------------
		public bool Valid {
			// Read-only; nonzero from native code reads as true.
			get { if (0 ==CkAuthAzureADU_getValidW(m_pObj)) { return false; } else { return true; } }
		}

		// ----------------------------------
		public bool VerboseLogging {
			get { if (0 ==CkAuthAzureADU_getVerboseLoggingW(m_pObj)) { return false; } else { return true; } }
			set { CkAuthAzureADU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		// ----------------------------------
		public string Version {
			get { return ckFromUni(CkAuthAzureADU_versionW(m_pObj)); }
		}



		// ---------- Methods ----------
		// ----------------------------------
		public bool LoadTaskCaller(Task task)
		{
			
			// A null task is sent as IntPtr.Zero rather than dereferenced, so the null case is
			// left to native code and shows up only in the returned int.
			if (0 != CkAuthAzureADU_LoadTaskCallerW(m_pObj,(task == null) ? System.IntPtr.Zero : task.getImpl())) {
				return true;
			}
			else {
				return false;
			}
		}

		// ----------------------------------
		public bool ObtainAccessToken(Socket connection)
		{
			
			// Only the connection's raw handle crosses the boundary, so the Socket wrapper must
			// not be disposed before this call returns; a null connection is sent as IntPtr.Zero,
			// and a nonzero result gives true.
			if (0 != CkAuthAzureADU_ObtainAccessTokenW(m_pObj,(connection == null) ? System.IntPtr.Zero : connection.getImpl())) {
				return true;
			}
			else {
				return false;
			}
		}

		// ----------------------------------
		public Task ObtainAccessTokenAsync(Socket connection)
		{
			// A null connection becomes IntPtr.Zero, as in the synchronous call.
			IntPtr retObj = CkAuthAzureADU_ObtainAccessTokenAsyncW(m_pObj,(connection == null) ? System.IntPtr.Zero : connection.getImpl());

			// A zero handle from native code yields null instead of a Task, so callers must check
			// the result before using it.
			if (IntPtr.Zero == retObj) {
				return null;
			}

			// A nonzero handle is wrapped through the Task constructor that takes an IntPtr.
			return new Task(retObj);
		}

		// ----------------------------------
		public bool SaveLastError(string path)
		{
			
			// The path is marshaled as UTF-16; 0 from native code gives false and any other value
			// gives true.
			if (0 != CkAuthAzureADU_SaveLastErrorW(m_pObj,path)) {
				return true;
			}
			else {
				return false;
			}
		}

	}

}
