using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// CLASS: JsonArray
	/// </summary>
	public class JsonArray : CkObject  {
		
		// ----------------------------------------------------
		// Boilerplate MONO / .NET code for 
		// ChilkatMonoPINVOKE.cs
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_CreateW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_CreateW();
		
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_DisposeW", CharSet=CharSet.Unicode)]
		static extern void CkJsonArrayU_DisposeW(IntPtr handle);

		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_debugLogFilePathW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern void CkJsonArrayU_putDebugLogFilePathW(IntPtr objHandle, string strVal);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_getEmitCompactW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_getEmitCompactW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_putEmitCompactW", CharSet=CharSet.Unicode)]
		static extern void CkJsonArrayU_putEmitCompactW(IntPtr objHandle, int boolVal);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_getEmitCrlfW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_getEmitCrlfW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_putEmitCrlfW", CharSet=CharSet.Unicode)]
		static extern void CkJsonArrayU_putEmitCrlfW(IntPtr objHandle, int boolVal);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_lastErrorTextW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_lastErrorTextW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_lastErrorXmlW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern void CkJsonArrayU_putLastMethodSuccessW(IntPtr objHandle, int boolVal);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_getSizeW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_getSizeW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern void CkJsonArrayU_putVerboseLoggingW(IntPtr objHandle, int boolVal);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_versionW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_versionW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_AddArrayAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_AddArrayAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_AddBoolAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_AddBoolAtW(IntPtr objHandle, int index, int value);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_AddIntAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_AddIntAtW(IntPtr objHandle, int index, int value);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_AddNullAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_AddNullAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_AddNumberAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_AddNumberAtW(IntPtr objHandle, int index, string numericStr);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_AddObjectAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_AddObjectAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_AddObjectCopyAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_AddObjectCopyAtW(IntPtr objHandle, int index, IntPtr jsonObj);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_AddStringAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_AddStringAtW(IntPtr objHandle, int index, string value);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_AppendArrayItemsW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_AppendArrayItemsW(IntPtr objHandle, IntPtr jarr);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_ArrayAtW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_ArrayAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_BoolAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_BoolAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_ClearW", CharSet=CharSet.Unicode)]
		static extern void CkJsonArrayU_ClearW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_DateAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_DateAtW(IntPtr objHandle, int index, IntPtr dateTime);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_DeleteAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_DeleteAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_DtAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_DtAtW(IntPtr objHandle, int index, int bLocal, IntPtr dt);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_emitW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_emitW(IntPtr objHandle);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_EmitSbW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_EmitSbW(IntPtr objHandle, IntPtr sb);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_FindObjectW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_FindObjectW(IntPtr objHandle, string name, string value, int caseSensitive);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_FindStringW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_FindStringW(IntPtr objHandle, string value, int caseSensitive);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_IntAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_IntAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_IsNullAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_IsNullAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_LoadW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_LoadW(IntPtr objHandle, string jsonArray);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_LoadSbW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_LoadSbW(IntPtr objHandle, IntPtr sb);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_ObjectAtW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_ObjectAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_SaveLastErrorW(IntPtr objHandle, string path);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_SetBoolAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_SetBoolAtW(IntPtr objHandle, int index, int value);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_SetIntAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_SetIntAtW(IntPtr objHandle, int index, int value);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_SetNullAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_SetNullAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_SetNumberAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_SetNumberAtW(IntPtr objHandle, int index, string value);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_SetStringAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_SetStringAtW(IntPtr objHandle, int index, string value);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_stringAtW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJsonArrayU_stringAtW(IntPtr objHandle, int index);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_SwapW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_SwapW(IntPtr objHandle, int index1, int index2);
		[DllImport(chilkatDLL, EntryPoint="CkJsonArrayU_TypeAtW", CharSet=CharSet.Unicode)]
		static extern int CkJsonArrayU_TypeAtW(IntPtr objHandle, int index);

		/// <summary>
		/// Every entry point above binds to this library name, so changing it moves all of the
		/// imports at once.
		/// </summary>
		private const string chilkatDLL = "chilkatMono-9_5_0";

		private bool m_needDisposal;
		private IntPtr m_pObj;

		/// <summary>
		/// Default constructor
		/// </summary>
		public JsonArray()
		{
			// Instances made with this constructor create their own native object and are
			// responsible for releasing it.
			m_pObj = CkJsonArrayU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		public JsonArray(System.IntPtr handle)
		{
			m_pObj = handle;
			// A handle passed in here becomes owned by this wrapper, which frees it on dispose or
			// finalization, so the caller must not free it separately or wrap it a second time.
			m_needDisposal = true;
		}

		/// <summary>
		/// Dispose the unmanaged resources owned by this object.
		/// </summary>
		protected override void disposeUnmanaged() {
			// The flag is cleared first, so a second call, such as the finalizer running after an
			// explicit dispose, skips the release and the handle is freed at most once.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied and the field cleared before the native release, so the
				// wrapper never keeps a pointer to freed memory, and any later call passes a zero
				// handle rather than a dangling one.
				System.IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkJsonArrayU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// allows garbage collector to call Chilkat object's destructor
		/// </summary>
        ~JsonArray()
		{
			// The finalizer reaches the same guarded release, so a wrapper that is never disposed
			// still frees its native handle, and one already disposed does nothing more.
			disposeUnmanaged();
		}

		/// <summary>
		/// Internal access to handle
		/// </summary>
		public IntPtr getImpl() {
			// The handle is exposed without transferring ownership, so it stays valid only until
			// this wrapper is disposed, and it reads as zero after that.
			return m_pObj;
		}

		/// <summary>
		/// NON-INTERROP
		/// Sets the fully-qualified path of the LOG file created if the VerboseLogging property was set.
		/// </summary>
		public string DebugLogFilePath {
			get {return ckFromUni(CkJsonArrayU_debugLogFilePathW(m_pObj));}
            set { CkJsonArrayU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// When true, the output of EmitSb, Emit, SaveLastError, etc., will not contain CR, LF, nor SPACE characters.
		/// </summary>
		public bool EmitCompact {
			// Native flags are ints, where nonzero means true, and setters send 1 or 0.
			get {return (0 != CkJsonArrayU_getEmitCompactW(m_pObj));}
			set { CkJsonArrayU_putEmitCompactW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// When true, the output of EmitSb, Emit, SaveLastError, etc. will use CRLF for line endings.
		/// </summary>
		public bool EmitCrlf {
			get {return (0 != CkJsonArrayU_getEmitCrlfW(m_pObj));}
			set { CkJsonArrayU_putEmitCrlfW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// READ-ONLY
		/// </summary>
		public string LastErrorHtml {
			get {return ckFromUni(CkJsonArrayU_lastErrorHtmlW(m_pObj));}
		}

		/// <summary>
		/// READ-ONLY
		/// </summary>
		public string LastErrorText {
			get {return ckFromUni(CkJsonArrayU_lastErrorTextW(m_pObj));}
		}

		/// <summary>
		/// READ-ONLY
		/// </summary>
		public string LastErrorXml {
			get {return ckFromUni(CkJsonArrayU_lastErrorXmlW(m_pObj));}
		}

		/// <summary>
		/// NON-INTERROP
		/// Indicates the success or failure of the most recent called method.
		/// </summary>
		public bool LastMethodSuccess {
			get {return (0 != CkJsonArrayU_getLastMethodSuccessW(m_pObj));}
			// This setter lets callers reset the flag themselves before checking it after a call.
			set { CkJsonArrayU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// READ-ONLY
		/// The number of items in this JSON array.
		/// </summary>
		public int Size {
			get {return CkJsonArrayU_getSizeW(m_pObj);}
		}

		/// <summary>
		/// Causes a detailed log of internal activities to be saved to a file whose path is drawn from the DebugLogFilePath property.
		/// </summary>
		public bool VerboseLogging {
			get {return (0 != CkJsonArrayU_getVerboseLoggingW(m_pObj));}
			set { CkJsonArrayU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// READ-ONLY
		/// </summary>
		public string Version {
			get {return ckFromUni(CkJsonArrayU_versionW(m_pObj));}
		}

		/// <summary>
		/// Appends a new array at the specified index. If index = -1, the new item is appended to the end of the array.

		/// </summary>
		public bool AddArrayAt(int index)
		{
			int retval = CkJsonArrayU_AddArrayAtW(m_pObj, index);
			// The native layer reports success as any nonzero int, and this converts it to true.
			// The same convention applies to every bool result below.
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Appends a boolean value at the specified index. If index = -1, the new item is appended to the end of the array.

		/// </summary>
		public bool AddBoolAt(int index, bool value)
		{
			int retval = CkJsonArrayU_AddBoolAtW(m_pObj, index, value ? 1 : 0);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Appends a integer value at the specified index. If index = -1, the new item is appended to the end of the array.

		/// </summary>
		public bool AddIntAt(int index, int value)
		{
			int retval = CkJsonArrayU_AddIntAtW(m_pObj, index, value);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Appends a null value at the specified index. If index = -1, the new item is appended to the end of the array.

		/// </summary>
		public bool AddNullAt(int index)
		{
			int retval = CkJsonArrayU_AddNullAtW(m_pObj, index);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Appends a numeric value at the specified index. If index = -1, the new item is appended to the end of the array.

		/// </summary>
		public bool AddNumberAt(int index, string numericStr)
		{
			// The number is passed as text, so its formatting is left to the native side rather
			// than to .NET.
			int retval = CkJsonArrayU_AddNumberAtW(m_pObj, index, numericStr);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Appends a new object at the specified index. If index = -1, the new item is appended to the end of the array.

		/// </summary>
		public bool AddObjectAt(int index)
		{
			int retval = CkJsonArrayU_AddObjectAtW(m_pObj, index);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Appends a copy of the object at the specified index. If index = -1, the new item is appended to the end of the array.
		/// </summary>
		public bool AddObjectCopyAt(int index, Chilkat.JsonObject jsonObj)
		{
			// A null argument is passed to the native call as a zero handle instead of raising a
			// managed exception, and the success result reports the outcome.
			int retval = CkJsonArrayU_AddObjectCopyAtW(m_pObj, index, jsonObj == null ? System.IntPtr.Zero : jsonObj.getImpl());
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Appends a string value at the specified index. If index = -1, the new item is appended to the end of the array.

		/// </summary>
		public bool AddStringAt(int index, string value)
		{
			int retval = CkJsonArrayU_AddStringAtW(m_pObj, index, value);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Appends a copy of all the items from another JSON array.
		/// </summary>
		public bool AppendArrayItems(Chilkat.JsonArray jarr)
		{
			// A null source array is passed as a zero handle, so the failure comes back through
			// the return value.
			int retval = CkJsonArrayU_AppendArrayItemsW(m_pObj, jarr == null ? System.IntPtr.Zero : jarr.getImpl());
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Returns the array at the specified index, or returns null if no array exists at the index.
		/// </summary>
		public Chilkat.JsonArray ArrayAt(int index)
		{
			IntPtr objHandle = CkJsonArrayU_ArrayAtW(m_pObj, index);
			// A zero handle means no array exists at that index, and it is reported as null
			// instead of being wrapped.
			if (objHandle == IntPtr.Zero) { return null; }
			// Each call yields a new wrapper that owns the returned handle, so every JsonArray
			// obtained this way has to be disposed on its own.
			Chilkat.JsonArray obj = new Chilkat.JsonArray(objHandle);
			return obj;
		}

		/// <summary>
		/// Returns the boolean value at the specified index, or returns false if no boolean exists at the index.
		/// </summary>
		public bool BoolAt(int index)
		{
			// A return of false is ambiguous, because it is also the value given when no boolean
			// exists at the index.
			int retval = CkJsonArrayU_BoolAtW(m_pObj, index);
			return (retval != 0);
		}

		/// <summary>
		/// Removes all items from the array.

		/// </summary>
		public void Clear()
		{
			CkJsonArrayU_ClearW(m_pObj);
		}

		/// <summary>
		/// Gets the item at the specified index and interprets it as a date/time. The returned boolean value indicates whether or not the return value was set to a particular date/time.

		/// </summary>
		public bool DateAt(int index, Chilkat.CkDateTime dateTime)
		{
			// A null dateTime is passed as a zero handle, and the native result then decides the
			// return value.
			int retval = CkJsonArrayU_DateAtW(m_pObj, index, dateTime == null ? System.IntPtr.Zero : dateTime.getImpl());
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Removes the item at the specified index. The subsequent items are moved up one position.

		/// </summary>
		public bool DeleteAt(int index)
		{
			int retval = CkJsonArrayU_DeleteAtW(m_pObj, index);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Gets the item at the specified index and interprets it as a date/time. The returned boolean value indicates whether or not the return value was set to a particular date/time. If bLocal is true, then the date/time will be converted to the local time zone.

		/// </summary>
		public bool DtAt(int index, bool bLocal, Chilkat.DtObj dt)
		{
			// A null dt is passed as a zero handle, and bLocal is sent as 1 or 0.
			int retval = CkJsonArrayU_DtAtW(m_pObj, index, bLocal ? 1 : 0, dt == null ? System.IntPtr.Zero : dt.getImpl());
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Obtains the JSON array as a string.

		/// </summary>
		public string Emit()
		{
			IntPtr ptr1 = CkJsonArrayU_emitW(m_pObj);
			return ckFromUni(ptr1);
		}

		/// <summary>
		/// Emits the JSON to a StringBuilder.
		/// </summary>
		public bool EmitSb(Chilkat.StringBuilder sb)
		{
			// A null builder becomes a zero handle, and the outcome is read from the return value.
			int retval = CkJsonArrayU_EmitSbW(m_pObj, sb == null ? System.IntPtr.Zero : sb.getImpl());
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Searches for an object containing the specified name and value, and returns the index of the object within the array.
		/// The search begins at index 0.
		/// 
		/// Returns -1 if not found.
		/// </summary>
		public int FindObject(string name, string value, bool caseSensitive)
		{
			// A result of -1 means no match, so check for it before using the value as an index.
			return CkJsonArrayU_FindObjectW(m_pObj, name, value, caseSensitive ? 1 : 0);
		}

		/// <summary>
		/// Searches for a string containing the specified value, and returns the index of the array element within the JSON array.
		/// The search begins at index 0.
		/// 
		/// Returns -1 if not found.
		/// </summary>
		public int FindString(string value, bool caseSensitive)
		{
			// A result of -1 means no match, so check for it before using the value as an index.
			return CkJsonArrayU_FindStringW(m_pObj, value, caseSensitive ? 1 : 0);
		}

		/// <summary>
		/// Returns the int value at the specified index, or returns 0 if no int exists at the index.
		/// </summary>
		public int IntAt(int index)
		{
			// A return of 0 is ambiguous, because it is also the value given when no int exists at
			// the index. Use TypeAt to tell the two cases apart.
			return CkJsonArrayU_IntAtW(m_pObj, index);
		}

		/// <summary>
		/// Returns true if the item at the specified index is a null.
		/// Returns false otherwise.
		/// </summary>
		public bool IsNullAt(int index)
		{
			int retval = CkJsonArrayU_IsNullAtW(m_pObj, index);
			return (retval != 0);
		}

		/// <summary>
		/// Loads the JsonArray from a JSON string.

		/// </summary>
		public bool Load(string jsonArray)
		{
			int retval = CkJsonArrayU_LoadW(m_pObj, jsonArray);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Loads the JsonArray from a JSON string contained in a StringBuilder.
		/// </summary>
		public bool LoadSb(Chilkat.StringBuilder sb)
		{
			// A null builder becomes a zero handle, and the outcome is read from the return value.
			int retval = CkJsonArrayU_LoadSbW(m_pObj, sb == null ? System.IntPtr.Zero : sb.getImpl());
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Returns the object at the specified index, or returns null if no object exists at the index.
		/// </summary>
		public Chilkat.JsonObject ObjectAt(int index)
		{
			IntPtr objHandle = CkJsonArrayU_ObjectAtW(m_pObj, index);
			// A zero handle means no object exists at that index, and it is reported as null.
			if (objHandle == IntPtr.Zero) { return null; }
			// As with ArrayAt, the returned JsonObject owns its handle, and each call produces a
			// separate wrapper to dispose.
			Chilkat.JsonObject obj = new Chilkat.JsonObject(objHandle);
			return obj;
		}

		/// <summary>
		/// Saves the last-set LastErrorXXX property to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retval = CkJsonArrayU_SaveLastErrorW(m_pObj, path);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Sets the boolean value at the specified index.

		/// </summary>
		public bool SetBoolAt(int index, bool value)
		{
			int retval = CkJsonArrayU_SetBoolAtW(m_pObj, index, value ? 1 : 0);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Sets the integer value at the specified index.

		/// </summary>
		public bool SetIntAt(int index, int value)
		{
			int retval = CkJsonArrayU_SetIntAtW(m_pObj, index, value);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Sets the item at the specified index to a null.

		/// </summary>
		public bool SetNullAt(int index)
		{
			int retval = CkJsonArrayU_SetNullAtW(m_pObj, index);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Sets a numeric value at the specified index.

		/// </summary>
		public bool SetNumberAt(int index, string value)
		{
			// The number is passed as text, as in AddNumberAt.
			int retval = CkJsonArrayU_SetNumberAtW(m_pObj, index, value);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Sets the string at the specified index.

		/// </summary>
		public bool SetStringAt(int index, string value)
		{
			int retval = CkJsonArrayU_SetStringAtW(m_pObj, index, value);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Returns the string at the specified index, or returns an empty string if no string exists at the index.
		/// </summary>
		public string StringAt(int index)
		{
			// An empty string can mean either a stored empty value or no string at the index.
			// TypeAt distinguishes the two.
			IntPtr ptr1 = CkJsonArrayU_stringAtW(m_pObj, index);
			return ckFromUni(ptr1);
		}

		/// <summary>
		/// Swaps the items at 2 specific indices.
		/// </summary>
		public bool Swap(int index1, int index2)
		{
			int retval = CkJsonArrayU_SwapW(m_pObj, index1, index2);
			if (retval != 0) { return true; }
			    else { return false; }
		}

		/// <summary>
		/// Returns the item type at the specified index. (0=undefined, 1=null, 2=bool, 3=int, 4=number, 5=string, 6=array, and 7=object)
		/// </summary>
		public int TypeAt(int index)
		{
			// The result is a raw code from 0 to 7, as listed in the summary, and it is not mapped
			// to an enum here.
			return CkJsonArrayU_TypeAtW(m_pObj, index);
		}
	}
}
