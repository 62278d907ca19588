/*
 * Wraps one native date-time object, held as a pointer in m_pObj, in a managed class that forwards
 * every property and method to a matching import from the chilkatMono-9_5_0 library. Native
 * integer results become bools by treating zero as false and any other value as true, and managed
 * bools go out as 1 or 0. Native string pointers become managed strings through the inherited
 * ckFromUni, which turns a zero pointer into null. Cleanup runs through disposeUnmanaged, reached
 * from the inherited Dispose or from the finalizer. The m_needDisposal flag limits the native
 * dispose call to one run, and after it m_pObj is zero, so any later member call passes a zero
 * pointer to native code.
 */
using System;
using System.Runtime.InteropServices;
namespace Chilkat {

public class CkDateTime : CkObject, IDisposable
	{

	public CkDateTime()
	    {
		// Creates a fresh native object that this wrapper owns from now on.
		m_pObj = CkDateTimeU_CreateW();
		// Marks the pointer as owned, so disposeUnmanaged will release it exactly once.
		m_needDisposal = true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_CreateW(
		);

	// Used internally.
	public CkDateTime(nint p)
	    {
		// Adopts a pointer made elsewhere and also marks it as owned, so this wrapper will dispose
		// it. If two wrappers are built over the same pointer, each of them disposes it.
		m_pObj = p;
		m_needDisposal = true;
	    }

	/// <summary>
	/// Called by the inherited Dispose and by the finalizer. Only the first call does any work.
	/// </summary>
	protected override void disposeUnmanaged()
	    {
		if (m_needDisposal)
		    {
		    // The flag is cleared before the native call, so a second Dispose finds it false and
		    // returns at once instead of disposing the same pointer again.
		    m_needDisposal = false;
		    // Delete the unmanaged object..
		    nint objToDelete = m_pObj;
		    // The field is zeroed before the pointer is released, so no member of this instance
		    // keeps the old address. The local copy keeps the value the dispose call needs.
		    m_pObj = System.IntPtr.Zero;
		    CkDateTimeU_DisposeW(objToDelete);
		    }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkDateTimeU_DisposeW(
		nint pObj);

	// In case the caller of this class should forget to call Dispose,
	// this finalizer is also defined..
	~CkDateTime()
	    {
	    // Runs only when Dispose was never called, because the inherited Dispose calls
	    // GC.SuppressFinalize after cleanup.
	    disposeUnmanaged();
	    }

	// May be used internally by Chilkat..
	public nint getImpl()
	    {
	    // The unmanaged pointer must be passed to the C++ dll
	    return m_pObj;
	    }


	// Define private/protected members..
	bool m_needDisposal;
	/// <summary>
	/// This handle is the first argument to every native import in this class. It becomes zero once
	/// disposeUnmanaged has run.
	/// </summary>
	nint m_pObj;

	// Member Data and Wrapper Methods.
	public string DebugLogFilePath {
		get { 
		    // A zero pointer from the native side comes back as null rather than an empty string.
		    return ckFromUni(CkDateTimeU_debugLogFilePathW(m_pObj));
		    }
		set {
		    // The string is marshalled as a UTF-16 pointer because of the LPWStr attribute on the
		    // import.
		    CkDateTimeU_putDebugLogFilePathW(m_pObj,value);
		    }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_debugLogFilePathW(
		nint pObj);
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkDateTimeU_putDebugLogFilePathW(
		nint pObj,
		[MarshalAs(UnmanagedType.LPWStr)] string newVal);


	/// <summary>
	/// Passes the native integer through unchanged, unlike LastMethodSuccess and VerboseLogging,
	/// which turn theirs into bools.
	/// </summary>
	public int IsDst {
		get { return CkDateTimeU_getIsDstW(m_pObj); }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_getIsDstW(
		nint pObj);


	public string LastErrorHtml {
		get {
		    return ckFromUni(CkDateTimeU_lastErrorHtmlW(m_pObj));
		    }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_lastErrorHtmlW(
		nint pObj);


	public string LastErrorText {
		get {
		    return ckFromUni(CkDateTimeU_lastErrorTextW(m_pObj));
		    }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_lastErrorTextW(
		nint pObj);


	public string LastErrorXml {
		get {
		    return ckFromUni(CkDateTimeU_lastErrorXmlW(m_pObj));
		    }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_lastErrorXmlW(
		nint pObj);


	public bool LastMethodSuccess {
		get { 
		    // Any nonzero value counts as true. For example, a native 2 reads back as true, not as
		    // an error.
		    if ( CkDateTimeU_getLastMethodSuccessW(m_pObj) == 0) {
			return false;
		    }
		    return true;
		    }
		set {
		    // true goes out as 1 and false as 0. This is the same mapping the methods below use
		    // for their bLocal flags.
		    CkDateTimeU_putLastMethodSuccessW(m_pObj,(value == true) ? 1 : 0);
		    }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_getLastMethodSuccessW(
		nint pObj);
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkDateTimeU_putLastMethodSuccessW(
		nint pObj,
		int newVal);


	/// <summary>
	/// The raw integer from the native side is returned without conversion. Its unit is not fixed
	/// by this wrapper.
	/// </summary>
	public int UtcOffset {
		get { return CkDateTimeU_getUtcOffsetW(m_pObj); }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_getUtcOffsetW(
		nint pObj);


	public bool VerboseLogging {
		get { 
		    if ( CkDateTimeU_getVerboseLoggingW(m_pObj) == 0) {
			return false;
		    }
		    return true;
		    }
		set {
		    // Uses the same 1 or 0 encoding as LastMethodSuccess.
		    CkDateTimeU_putVerboseLoggingW(m_pObj,(value == true) ? 1 : 0);
		    }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_getVerboseLoggingW(
		nint pObj);
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkDateTimeU_putVerboseLoggingW(
		nint pObj,
		int newVal);


	public string Version {
		get {
		    // Like the other string getters, this reads a UTF-16 pointer and returns null when it
		    // is zero.
		    return ckFromUni(CkDateTimeU_versionW(m_pObj));
		    }
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_versionW(
		nint pObj);


	// Methods
	public bool AddDays(int numDays)
	    {
	    int methodResult;
	    // The native integer becomes a bool with zero meaning false. The same pattern is repeated
	    // in every bool-returning method below.
	    methodResult = CkDateTimeU_AddDaysW(m_pObj, numDays);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_AddDaysW(
		nint pObj,
		int numDays);


	public bool AddSeconds(int numSeconds)
	    {
	    int methodResult;
	    // numSeconds is a 32-bit int, so a single call can move the value by at most int.MaxValue
	    // seconds.
	    methodResult = CkDateTimeU_AddSecondsW(m_pObj, numSeconds);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_AddSecondsW(
		nint pObj,
		int numSeconds);


	public void DeSerialize(string serializedDateTime)
	    {


	    // The native function returns nothing, so this method gives the caller no outcome of its
	    // own.
	    CkDateTimeU_DeSerializeW(m_pObj, serializedDateTime);
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkDateTimeU_DeSerializeW(
		nint pObj,
		[MarshalAs(UnmanagedType.LPWStr)] string serializedDateTime);


	public int DiffSeconds(CkDateTime dateTimeArg)
	    {
	    nint objArg;
	    int methodResult;
	    // A null argument is sent as a zero pointer rather than rejected. Otherwise the other
	    // object's own native handle is passed.
	    objArg = (dateTimeArg == null) ? System.IntPtr.Zero : dateTimeArg.getImpl();

	    // The native int is returned as is, with no bool conversion, so its sign and size come
	    // entirely from the native side.
	    methodResult = CkDateTimeU_DiffSecondsW(m_pObj, objArg);
	    return methodResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_DiffSecondsW(
		nint pObj,
		nint dateTimeArg);


	public bool ExpiresWithin(int n, string units)
	    {
	    int methodResult;
	    // units crosses as a UTF-16 string alongside the count n.
	    methodResult = CkDateTimeU_ExpiresWithinW(m_pObj, n, units);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_ExpiresWithinW(
		nint pObj,
		int n,
		[MarshalAs(UnmanagedType.LPWStr)] string units);


	public long GetAsDateTimeTicks(bool bLocal)
	    {
	    // Converts the flag to the 1 or 0 the import expects. For example,
	    // GetAsDateTimeTicks(true) sends 1.
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }
	    long methodResult;


	    // The 64-bit native result is returned unchanged.
	    methodResult = CkDateTimeU_GetAsDateTimeTicksW(m_pObj, bLocal_i);
	    return methodResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern long CkDateTimeU_GetAsDateTimeTicksW(
		nint pObj,
		int bLocal);


	public string GetAsIso8601(string formatStr, bool bLocal)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }


	    nint strWithCharset;
	    // formatStr is passed through as UTF-16, and the native side builds the text from it and
	    // the bLocal flag.
	    strWithCharset = CkDateTimeU_getAsIso8601W(m_pObj, formatStr, bLocal_i);
	    string strResult;
	    // Becomes null when the native side returns a zero pointer.
	    strResult = ckFromUni(strWithCharset);
	    return strResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_getAsIso8601W(
		nint pObj,
		[MarshalAs(UnmanagedType.LPWStr)] string formatStr,
		int bLocal);


	public double GetAsOleDate(bool bLocal)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }


	    double methodResult;
	    // The double comes back from native code without any managed adjustment.
	    methodResult = CkDateTimeU_GetAsOleDateW(m_pObj, bLocal_i);
	    return methodResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern double CkDateTimeU_GetAsOleDateW(
		nint pObj,
		int bLocal);


	public string GetAsRfc822(bool bLocal)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }


	    nint strWithCharset;
	    // Same flow as GetAsIso8601, but without a format argument.
	    strWithCharset = CkDateTimeU_getAsRfc822W(m_pObj, bLocal_i);
	    string strResult;
	    strResult = ckFromUni(strWithCharset);
	    return strResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_getAsRfc822W(
		nint pObj,
		int bLocal);


	public string GetAsTimestamp(bool bLocal)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }


	    nint strWithCharset;
	    // The native string pointer is turned into a managed string, or null if it is zero.
	    strWithCharset = CkDateTimeU_getAsTimestampW(m_pObj, bLocal_i);
	    string strResult;
	    strResult = ckFromUni(strWithCharset);
	    return strResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_getAsTimestampW(
		nint pObj,
		int bLocal);


	public uint GetAsUnixTime(bool bLocal)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }


	    uint methodResult;
	    // Returns an unsigned 32-bit count. GetAsUnixTime64 gives the same kind of value as a
	    // signed 64-bit long.
	    methodResult = CkDateTimeU_GetAsUnixTimeW(m_pObj, bLocal_i);
	    return methodResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern uint CkDateTimeU_GetAsUnixTimeW(
		nint pObj,
		int bLocal);


	public long GetAsUnixTime64(bool bLocal)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }


	    long methodResult;
	    // The 64-bit counterpart of GetAsUnixTime, with the result passed through as a long.
	    methodResult = CkDateTimeU_GetAsUnixTime64W(m_pObj, bLocal_i);
	    return methodResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern long CkDateTimeU_GetAsUnixTime64W(
		nint pObj,
		int bLocal);


	public string GetAsUnixTimeStr(bool bLocal)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }


	    nint strWithCharset;
	    // Returns the value as text instead of a number, and null for a zero pointer.
	    strWithCharset = CkDateTimeU_getAsUnixTimeStrW(m_pObj, bLocal_i);
	    string strResult;
	    strResult = ckFromUni(strWithCharset);
	    return strResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_getAsUnixTimeStrW(
		nint pObj,
		int bLocal);


	// Returns the setting in dt as a DtObj (datetime object) reference, allowing for inspection of individual parts of the datetime.
	// It is the caller's responsibility to dispose the returned reference. < see cref="Chilkat.DtObj"/>
	public DtObj GetDtObj(bool bLocal)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }


	    nint pValue;
	    // Asks native code for a separate object built from this one's value.
	    pValue = CkDateTimeU_GetDtObjW(m_pObj, bLocal_i);
	    // A zero pointer is reported as null instead of an empty DtObj, so callers must check for
	    // null before use.
	    if (pValue == System.IntPtr.Zero) {
		return null;
	    }
	    // The new DtObj wraps the returned pointer. Per the comment above, the caller must dispose
	    // it.
	    return new DtObj(pValue);
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_GetDtObjW(
		nint pObj,
		int bLocal);


	public bool LoadTaskResult(Task task)
	    {
	    nint objTask;
	    int methodResult;
	    // A null task is passed to native code as a zero pointer.
	    objTask = (task == null) ? System.IntPtr.Zero : task.getImpl();

	    // Success is the native nonzero result, turned into a bool as elsewhere.
	    methodResult = CkDateTimeU_LoadTaskResultW(m_pObj, objTask);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_LoadTaskResultW(
		nint pObj,
		nint task);


	public bool OlderThan(int n, string units)
	    {
	    int methodResult;
	    // Shares its n and units argument shape with ExpiresWithin.
	    methodResult = CkDateTimeU_OlderThanW(m_pObj, n, units);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_OlderThanW(
		nint pObj,
		int n,
		[MarshalAs(UnmanagedType.LPWStr)] string units);


	public bool SaveLastError(string path)
	    {
	    int methodResult;
	    // The path is sent as UTF-16, and the bool reports the native nonzero result.
	    methodResult = CkDateTimeU_SaveLastErrorW(m_pObj, path);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SaveLastErrorW(
		nint pObj,
		[MarshalAs(UnmanagedType.LPWStr)] string path);


	public string Serialize()
	    {
	    nint strWithCharset;
	    // The text produced here is the kind of input DeSerialize takes, which returns nothing to
	    // confirm it.
	    strWithCharset = CkDateTimeU_serializeW(m_pObj);
	    string strResult;
	    strResult = ckFromUni(strWithCharset);
	    return strResult;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern nint CkDateTimeU_serializeW(
		nint pObj);


	public bool SetFromCurrentSystemTime()
	    {
	    int methodResult;
	    // Takes no input: the native side reads the clock and reports success as a nonzero int.
	    methodResult = CkDateTimeU_SetFromCurrentSystemTimeW(m_pObj);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SetFromCurrentSystemTimeW(
		nint pObj);


	public bool SetFromDateTimeTicks(bool bLocal, long ticks)
	    {
	    int bLocal_i = 0;
	    // The flag goes out as 1 or 0 next to the 64-bit tick count.
	    if (bLocal) { bLocal_i = 1; }
	    int methodResult;


	    methodResult = CkDateTimeU_SetFromDateTimeTicksW(m_pObj, bLocal_i, ticks);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SetFromDateTimeTicksW(
		nint pObj,
		int bLocal,
		long ticks);


	// This method allows the program to directly access as set all parts of a datetime object by setting them all in a DtObj object and then set from that.
	public bool SetFromDtObj(DtObj dt)
	    {
	    nint objDt;
	    int methodResult;
	    // A null dt is forwarded as a zero pointer, and success comes from the native result
	    // alone.
	    objDt = (dt == null) ? System.IntPtr.Zero : dt.getImpl();

	    methodResult = CkDateTimeU_SetFromDtObjW(m_pObj, objDt);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SetFromDtObjW(
		nint pObj,
		nint dt);


	public bool SetFromNtpTime(int ntpSeconds)
	    {
	    int methodResult;
	    // ntpSeconds is a signed 32-bit int, passed through without any range check.
	    methodResult = CkDateTimeU_SetFromNtpTimeW(m_pObj, ntpSeconds);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SetFromNtpTimeW(
		nint pObj,
		int ntpSeconds);


	public bool SetFromOleDate(bool bLocal, double dt)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }
	    int methodResult;


	    // The double dt is passed unchanged together with the 1 or 0 flag.
	    methodResult = CkDateTimeU_SetFromOleDateW(m_pObj, bLocal_i, dt);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SetFromOleDateW(
		nint pObj,
		int bLocal,
		double dt);


	public bool SetFromRfc822(string rfc822Str)
	    {
	    int methodResult;
	    // Whether the text parses is decided natively, and a zero result comes back as false.
	    methodResult = CkDateTimeU_SetFromRfc822W(m_pObj, rfc822Str);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SetFromRfc822W(
		nint pObj,
		[MarshalAs(UnmanagedType.LPWStr)] string rfc822Str);


	public bool SetFromTimestamp(string timestamp)
	    {
	    int methodResult;
	    // As with SetFromRfc822, the timestamp text is passed as UTF-16 and the nonzero result
	    // means success.
	    methodResult = CkDateTimeU_SetFromTimestampW(m_pObj, timestamp);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SetFromTimestampW(
		nint pObj,
		[MarshalAs(UnmanagedType.LPWStr)] string timestamp);


	public bool SetFromUnixTime(bool bLocal, uint t)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }
	    int methodResult;


	    // t is unsigned 32-bit here. SetFromUnixTime64 takes a signed long for the wider range.
	    methodResult = CkDateTimeU_SetFromUnixTimeW(m_pObj, bLocal_i, t);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SetFromUnixTimeW(
		nint pObj,
		int bLocal,
		uint t);


	public bool SetFromUnixTime64(bool bLocal, long t)
	    {
	    int bLocal_i = 0;
	    if (bLocal) { bLocal_i = 1; }
	    int methodResult;


	    // Mirrors SetFromUnixTime, but with a 64-bit signed seconds value.
	    methodResult = CkDateTimeU_SetFromUnixTime64W(m_pObj, bLocal_i, t);
	    if (methodResult == 0) {
		return false;
	    }
	    return true;
	    }
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkDateTimeU_SetFromUnixTime64W(
		nint pObj,
		int bLocal,
		long t);

    }
}
