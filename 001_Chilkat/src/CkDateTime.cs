/*
 * Wraps one native date/time object in a managed class. The constructor either gets a handle from
 * CkDateTimeU_CreateW or adopts one passed in. Each property, and each method from AddDays onward,
 * passes that handle in m_pObj to a matching CkDateTimeU_*W entry point in the library at
 * ChilkatConst.DllPath. Native int results become bool by testing for nonzero, bool arguments go
 * across as 1 or 0, and returned string pointers are read through the inherited ckFromUni.
 * Disposal through CkObject.Dispose or through the finalizer releases the native object once and
 * zeroes m_pObj, so any call made after that passes a zero handle.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Ownership rule: an instance owns the native object behind m_pObj and destroys it on
	/// disposal, and this includes a handle adopted through the IntPtr constructor.
	/// </summary>
	public class CkDateTime : CkObject
	{
		/// <summary>
		/// Native handle for the wrapped object; it holds IntPtr.Zero once disposeUnmanaged has
		/// run.
		/// </summary>
		private IntPtr m_pObj;
		
		/// <summary>
		/// Every import here uses CharSet.Unicode, so string arguments are marshalled as UTF-16,
		/// which matches ckFromUni reading returned pointers with Marshal.PtrToStringUni.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_CreateW();

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDateTimeU_DisposeW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_debugLogFilePathW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDateTimeU_putDebugLogFilePathW(IntPtr pObj, string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_getIsDstW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_lastErrorHtmlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_lastErrorTextW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_lastErrorXmlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDateTimeU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_getUtcOffsetW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_getVerboseLoggingW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDateTimeU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_versionW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_AddDaysW(IntPtr pObj, int numDays);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_AddSecondsW(IntPtr pObj, int numSeconds);

		/// <summary>
		/// Declared void, so DeSerialize has no return value through which to report a failed
		/// parse.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkDateTimeU_DeSerializeW(IntPtr pObj, string serializedDateTime);

		/// <summary>
		/// Takes the other object's raw handle rather than its wrapper, which is why DiffSeconds
		/// calls getImpl on its argument.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_DiffSecondsW(IntPtr pObj, IntPtr dateTimeArg);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_ExpiresWithinW(IntPtr pObj, int n, string units);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern long CkDateTimeU_GetAsDateTimeTicksW(IntPtr pObj, int bLocal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_getAsIso8601W(IntPtr pObj, string formatStr, int bLocal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern double CkDateTimeU_GetAsOleDateW(IntPtr pObj, int bLocal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_getAsRfc822W(IntPtr pObj, int bLocal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_getAsTimestampW(IntPtr pObj, int bLocal);

		/// <summary>
		/// The 32-bit variant uses uint while GetAsUnixTime64 uses long, so the two can't share a
		/// return type.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern uint CkDateTimeU_GetAsUnixTimeW(IntPtr pObj, int bLocal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern long CkDateTimeU_GetAsUnixTime64W(IntPtr pObj, int bLocal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_getAsUnixTimeStrW(IntPtr pObj, int bLocal);

		/// <summary>
		/// Returns a handle that GetDtObj either wraps in a new DtObj or, when it is zero, turns
		/// into null.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_GetDtObjW(IntPtr pObj, int bLocal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_LoadTaskResultW(IntPtr pObj, IntPtr task);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_OlderThanW(IntPtr pObj, int n, string units);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SaveLastErrorW(IntPtr pObj, string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDateTimeU_serializeW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SetFromCurrentSystemTimeW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SetFromDateTimeTicksW(IntPtr pObj, int bLocal, long ticks);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SetFromDtObjW(IntPtr pObj, IntPtr dt);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SetFromNtpTimeW(IntPtr pObj, int ntpSeconds);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SetFromOleDateW(IntPtr pObj, int bLocal, double dt);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SetFromRfc822W(IntPtr pObj, string rfc822Str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SetFromTimestampW(IntPtr pObj, string timestamp);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SetFromUnixTimeW(IntPtr pObj, int bLocal, uint t);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkDateTimeU_SetFromUnixTime64W(IntPtr pObj, int bLocal, long t);


		// The mark is changed to false when the instance is deliberately disposed.


		private bool m_needDisposal = false;

		/// <summary>
		/// Creates a fresh native object and marks it as owned, so Dispose or the finalizer will
		/// release it.
		/// </summary>
		public CkDateTime() {
			m_pObj = CkDateTimeU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and sets m_needDisposal, so this wrapper will release it;
		/// wrapping the same handle in two instances would make both call CkDateTimeU_DisposeW on
		/// it.
		/// </summary>
		public CkDateTime(IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Reached from both Dispose and the finalizer; the flag lets the native dispose run at
		/// most once, even when both paths fire.
		/// </summary>
		protected override void disposeUnmanaged() {

			// Protect against calling Dispose more than once.
			if (m_needDisposal) {
				m_needDisposal = false;

				// Save the pointer reference and set the pointer object's variable to zero.  
				// This way we can ensure a recursive call doesn't occur.
				IntPtr objTemp = m_pObj;
				m_pObj = IntPtr.Zero;

				// Note: Be sure to dispose the underlying object because this C# wrapper class 
				// is the "owner" of the underlying object.
				CkDateTimeU_DisposeW(objTemp);
			}
		}


		// Finalizer is called only if the programmer forgot to call Dispose.
		~CkDateTime() {
			// Do not re-create Dispose clean-up code here.
			// Simply call the Dispose method, and
			// set a bool indicating Dispose has already been called.
			disposeUnmanaged();
		}

		/// <summary>
		/// Hands out the raw handle so other wrappers can pass this object to native calls, as
		/// DiffSeconds does; after disposal it returns IntPtr.Zero.
		/// </summary>
		public IntPtr getImpl() {
			return m_pObj;
		}


		// ##### Properties


		public string DebugLogFilePath
		{
			get {
				IntPtr pUcharStr = CkDateTimeU_debugLogFilePathW(m_pObj);
				// A zero pointer from the native side comes back as null, not as an empty string;
				// the same holds for every string getter below.
				return ckFromUni(pUcharStr);
			}
			// The string is marshalled as UTF-16 on each set; the wrapper stores no copy of the
			// path itself.
			set { CkDateTimeU_putDebugLogFilePathW(m_pObj,value); }
		}

		public int IsDst
		{
			// Passed through as the raw native int, unlike LastMethodSuccess and VerboseLogging,
			// which convert to bool.
			get { return CkDateTimeU_getIsDstW(m_pObj); }
		}

		public string LastErrorHtml
		{
			get {
				IntPtr pUcharStr = CkDateTimeU_lastErrorHtmlW(m_pObj);
				return ckFromUni(pUcharStr);
			}
		}

		public string LastErrorText
		{
			get {
				IntPtr pUcharStr = CkDateTimeU_lastErrorTextW(m_pObj);
				return ckFromUni(pUcharStr);
			}
		}

		public string LastErrorXml
		{
			get {
				IntPtr pUcharStr = CkDateTimeU_lastErrorXmlW(m_pObj);
				return ckFromUni(pUcharStr);
			}
		}

		public bool LastMethodSuccess
		{
			// Any nonzero native value reads as true; for example 0 gives false and 2 gives true,
			// while the setter only ever writes 1 or 0.
			get { return CkDateTimeU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkDateTimeU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		public int UtcOffset
		{
			// The native int is returned unchanged, with no conversion in the wrapper.
			get { return CkDateTimeU_getUtcOffsetW(m_pObj); }
		}

		public bool VerboseLogging
		{
			get { return CkDateTimeU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkDateTimeU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		public string Version
		{
			get {
				IntPtr pUcharStr = CkDateTimeU_versionW(m_pObj);
				return ckFromUni(pUcharStr);
			}
		}

		// ##### Methods



		public bool AddDays(int numDays)
		{
		    // The native int result becomes the bool return: 0 maps to false and any other value
		    // to true. The other bool-returning methods below follow the same rule.
		    int retval = CkDateTimeU_AddDaysW(m_pObj, numDays);		    
			return (retval != 0);
		}

		public bool AddSeconds(int numSeconds)
		{
		    int retval = CkDateTimeU_AddSecondsW(m_pObj, numSeconds);		    
			return (retval != 0);
		}

		public void DeSerialize(string serializedDateTime)
		{
		    // No result comes back from the native call, so this method can't signal success or
		    // failure to its caller.
		    CkDateTimeU_DeSerializeW(m_pObj, serializedDateTime);		    
		}

		public int DiffSeconds(CkDateTime dateTimeArg)
		{
		    // A null dateTimeArg is sent as a zero handle instead of raising an exception, and the
		    // native int is returned unchanged.
		    int retval = CkDateTimeU_DiffSecondsW(m_pObj, (dateTimeArg == null) ? (IntPtr)0 : dateTimeArg.getImpl());		    
			return retval;
		}

		public bool ExpiresWithin(int n, string units)
		{
		    int retval = CkDateTimeU_ExpiresWithinW(m_pObj, n, units);		    
			return (retval != 0);
		}

		public long GetAsDateTimeTicks(bool bLocal)
		{
		    // bLocal goes across as 1 for true and 0 for false, the same mapping used by every
		    // method here that takes bLocal.
		    long retval = CkDateTimeU_GetAsDateTimeTicksW(m_pObj, (bLocal) ? 1 : 0);		    
			return retval;
		}

		public string GetAsIso8601(string formatStr, bool bLocal)
		{
		    IntPtr retval = CkDateTimeU_getAsIso8601W(m_pObj, formatStr, (bLocal) ? 1 : 0);		    
			// The pointer from the native call is read as UTF-16; a zero pointer yields null.
			return ckFromUni(retval);
		}

		public double GetAsOleDate(bool bLocal)
		{
		    double retval = CkDateTimeU_GetAsOleDateW(m_pObj, (bLocal) ? 1 : 0);		    
			return retval;
		}

		public string GetAsRfc822(bool bLocal)
		{
		    IntPtr retval = CkDateTimeU_getAsRfc822W(m_pObj, (bLocal) ? 1 : 0);		    
			return ckFromUni(retval);
		}

		public string GetAsTimestamp(bool bLocal)
		{
		    IntPtr retval = CkDateTimeU_getAsTimestampW(m_pObj, (bLocal) ? 1 : 0);		    
			return ckFromUni(retval);
		}

		public uint GetAsUnixTime(bool bLocal)
		{
		    // Returned as uint, matching the import's declared return type.
		    uint retval = CkDateTimeU_GetAsUnixTimeW(m_pObj, (bLocal) ? 1 : 0);		    
			return retval;
		}

		public long GetAsUnixTime64(bool bLocal)
		{
		    long retval = CkDateTimeU_GetAsUnixTime64W(m_pObj, (bLocal) ? 1 : 0);		    
			return retval;
		}

		public string GetAsUnixTimeStr(bool bLocal)
		{
		    IntPtr retval = CkDateTimeU_getAsUnixTimeStrW(m_pObj, (bLocal) ? 1 : 0);		    
			return ckFromUni(retval);
		}

		public DtObj GetDtObj(bool bLocal)
		{
		    IntPtr retval = CkDateTimeU_GetDtObjW(m_pObj, (bLocal) ? 1 : 0);		    
			// A zero handle means no object was produced, so the caller gets null rather than a
			// wrapper around IntPtr.Zero.
			if (retval == IntPtr.Zero)
			    return null;
			return new DtObj(retval);
		}

		public bool LoadTaskResult(Task task)
		{
		    // A null task is passed as a zero handle, so the native side receives IntPtr.Zero
		    // rather than the wrapper throwing.
		    int retval = CkDateTimeU_LoadTaskResultW(m_pObj, (task == null) ? (IntPtr)0 : task.getImpl());		    
			return (retval != 0);
		}

		public bool OlderThan(int n, string units)
		{
		    int retval = CkDateTimeU_OlderThanW(m_pObj, n, units);		    
			return (retval != 0);
		}

		public bool SaveLastError(string path)
		{
		    int retval = CkDateTimeU_SaveLastErrorW(m_pObj, path);		    
			return (retval != 0);
		}

		public string Serialize()
		{
		    IntPtr retval = CkDateTimeU_serializeW(m_pObj);		    
			// Serialize has no input and returns null when the native side hands back a zero
			// pointer.
			return ckFromUni(retval);
		}

		public bool SetFromCurrentSystemTime()
		{
		    int retval = CkDateTimeU_SetFromCurrentSystemTimeW(m_pObj);		    
			return (retval != 0);
		}

		public bool SetFromDateTimeTicks(bool bLocal, long ticks)
		{
		    int retval = CkDateTimeU_SetFromDateTimeTicksW(m_pObj, (bLocal) ? 1 : 0, ticks);		    
			return (retval != 0);
		}

		public bool SetFromDtObj(DtObj dt)
		{
		    // A null dt is passed as a zero handle, following the same rule as DiffSeconds and
		    // LoadTaskResult.
		    int retval = CkDateTimeU_SetFromDtObjW(m_pObj, (dt == null) ? (IntPtr)0 : dt.getImpl());		    
			return (retval != 0);
		}

		public bool SetFromNtpTime(int ntpSeconds)
		{
		    int retval = CkDateTimeU_SetFromNtpTimeW(m_pObj, ntpSeconds);		    
			return (retval != 0);
		}

		public bool SetFromOleDate(bool bLocal, double dt)
		{
		    int retval = CkDateTimeU_SetFromOleDateW(m_pObj, (bLocal) ? 1 : 0, dt);		    
			return (retval != 0);
		}

		public bool SetFromRfc822(string rfc822Str)
		{
		    int retval = CkDateTimeU_SetFromRfc822W(m_pObj, rfc822Str);		    
			return (retval != 0);
		}

		public bool SetFromTimestamp(string timestamp)
		{
		    int retval = CkDateTimeU_SetFromTimestampW(m_pObj, timestamp);		    
			return (retval != 0);
		}

		public bool SetFromUnixTime(bool bLocal, uint t)
		{
		    // Here t is a uint, while SetFromUnixTime64 takes a long for the same kind of value.
		    int retval = CkDateTimeU_SetFromUnixTimeW(m_pObj, (bLocal) ? 1 : 0, t);		    
			return (retval != 0);
		}

		public bool SetFromUnixTime64(bool bLocal, long t)
		{
		    int retval = CkDateTimeU_SetFromUnixTime64W(m_pObj, (bLocal) ? 1 : 0, t);		    
			return (retval != 0);
		}
	}
}
