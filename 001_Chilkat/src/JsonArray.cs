namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	/// <summary>
	/// JSON array wrapper class for C# .NET
	/// </summary>
	public class JsonArray : CkObject {

		/// <summary>
		/// Every import names the same native library and marshals strings as Unicode, matching the
		/// W-suffixed entry points.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_CreateW();
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkJsonArrayU_DisposeW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_debugLogFilePathW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkJsonArrayU_putDebugLogFilePathW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_getEmitCompactW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkJsonArrayU_putEmitCompactW(IntPtr objHandle, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_getEmitCrlfW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkJsonArrayU_putEmitCrlfW(IntPtr objHandle, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_lastErrorTextW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_lastErrorXmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkJsonArrayU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_getSizeW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkJsonArrayU_putVerboseLoggingW(IntPtr objHandle, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_versionW(IntPtr objHandle);

		private IntPtr m_pObj;
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public JsonArray()
		{
			// Creates a fresh native array that this wrapper owns and must release.
			m_pObj = CkJsonArrayU_CreateW();
            m_needDisposal = true;
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		public JsonArray(IntPtr pObj)
		{
			// Takes ownership of the given handle. This instance will pass it to the native
			// dispose call, so the caller must not release it too. ArrayAt uses this for
			// sub-arrays.
			m_pObj = pObj;
            m_needDisposal = true;
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		protected override void disposeUnmanaged()
        {
			// Only a wrapper that owns its handle releases it. Both constructors set this flag, so
			// every instance owns its handle.
			if (m_needDisposal)
            {
                // Clear the flag first, so a second call (for example, the finalizer running after
                // an explicit dispose) skips the native dispose and the handle is released at most
                // once.
                m_needDisposal = false;
                // Copy the handle out and zero the field before the native dispose call, so the
                // wrapper never holds a handle that has already been released.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                JsonArray.CkJsonArrayU_DisposeW(tmp);
            }

		}

		~JsonArray()
		{
			// The finalizer releases the native handle if the wrapper was never disposed. The
			// ownership flag stops a second release.
			disposeUnmanaged();
		}

        /// <summary>
        /// Set to true by both constructors and cleared by the first disposeUnmanaged call.
        /// </summary>
        bool m_needDisposal = false;
        // For internal use only.
        public IntPtr getImpl()
        {
            // Exposes the raw native handle so other wrappers can pass this array to native calls.
            // The handle becomes zero once this wrapper is disposed.
            return m_pObj;
        }
		/// <summary>
		/// The path of the debug log file used by this object.
		/// </summary>
		public string DebugLogFilePath {
			get {
				// The native string is converted to a managed string by ckFromUni.
				return ckFromUni(JsonArray.CkJsonArrayU_debugLogFilePathW(m_pObj));
			}
			set {
				// The managed string is marshalled as Unicode, as set by CharSet.Unicode on the
				// import.
				JsonArray.CkJsonArrayU_putDebugLogFilePathW(m_pObj, value);
			}
		}

		/// <summary>
		/// Controls the way the JSON array is emitted by the Emit method.
		/// If True, then the JSON is emitted in compact form, without extra whitespace.
		/// </summary>
		public bool EmitCompact {
			get {
				// The native side returns an int flag. Any nonzero value reads as true.
				return JsonArray.CkJsonArrayU_getEmitCompactW(m_pObj) == 0 ? false : true;
			}
			set {
				// Booleans cross the native boundary as 1 or 0.
				JsonArray.CkJsonArrayU_putEmitCompactW(m_pObj, value ? 1 : 0);
			}
		}


		public bool EmitCrlf {
			get {
				// Any nonzero native value reads as true. This property has no summary, but it is
				// sent to native code the same way as EmitCompact.
				return JsonArray.CkJsonArrayU_getEmitCrlfW(m_pObj) == 0 ? false : true;
			}
			set {
				JsonArray.CkJsonArrayU_putEmitCrlfW(m_pObj, value ? 1 : 0);
			}
		}
		/// <summary>
		/// HTML formatted representation of the information accessed by the most recently called method.
		/// </summary>
		public string LastErrorHtml {
			get {
				return ckFromUni(JsonArray.CkJsonArrayU_lastErrorHtmlW(m_pObj));
			}
		}

		/// <summary>
		/// Text representation of the information accessed by the most recently called method.
		/// </summary>
		public string LastErrorText {
			get {
				return ckFromUni(JsonArray.CkJsonArrayU_lastErrorTextW(m_pObj));
			}
		}

		/// <summary>
		/// XML formatted representation of the information accessed by the most recently called method.
		/// </summary>
		public string LastErrorXml {
			get {
				return ckFromUni(JsonArray.CkJsonArrayU_lastErrorXmlW(m_pObj));
			}
		}

		/// <summary>
		/// The resultant success/failure status of the most recently called method.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				// Reflects the outcome of the most recent call on this object. Check it after
				// calls whose return value cannot signal failure, such as IntAt or TypeAt.
				return JsonArray.CkJsonArrayU_getLastMethodSuccessW(m_pObj) == 0 ? false : true;
			}
			set {
				// Writable, so a caller can reset it before a call and read it afterwards.
				JsonArray.CkJsonArrayU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// The number of items in the JSON array.
		/// </summary>
		public int Size {
			get {
				// The item count comes straight from the native array. Valid indexes run from 0 to
				// Size - 1, so an array of 3 items has indexes 0, 1 and 2.
				return JsonArray.CkJsonArrayU_getSizeW(m_pObj);
			}
		}

		/// <summary>
		/// If set to True, then extra information is recorded in the LastErrorHtml,
		/// LastErrorText, and LastErrorXml properties.
		/// </summary>
		public bool VerboseLogging {
			get {
				// Any nonzero native value reads as true.
				return JsonArray.CkJsonArrayU_getVerboseLoggingW(m_pObj) == 0 ? false : true;
			}
			set {
				JsonArray.CkJsonArrayU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
			}
		}
		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get {
				return ckFromUni(JsonArray.CkJsonArrayU_versionW(m_pObj));
			}
		}


		/// <summary>
		/// These imports back the public methods below. Int results use nonzero for true.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddArrayAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddBoolAtW(IntPtr objHandle, int index, int value);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddIntAtW(IntPtr objHandle, int index, int value);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddNullAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddNumberAtW(IntPtr objHandle, int index, string numericStr);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddObjectAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddObjectCopyAtW(IntPtr objHandle, int index, IntPtr jsonObj);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddStringAtW(IntPtr objHandle, int index, string value);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_AppendArrayItemsW(IntPtr objHandle, IntPtr jarr);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_ArrayAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_BoolAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkJsonArrayU_ClearW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_DateAtW(IntPtr objHandle, int index, IntPtr dateTime);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_DeleteAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_DtAtW(IntPtr objHandle, int index, int bLocal, IntPtr dt);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_emitW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_EmitSbW(IntPtr objHandle, IntPtr sb);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_FindObjectW(IntPtr objHandle, string name, string value, int caseSensitive);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_FindStringW(IntPtr objHandle, string value, int caseSensitive);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_IntAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_IsNullAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_LoadW(IntPtr objHandle, string jsonArray);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_LoadSbW(IntPtr objHandle, IntPtr sb);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_ObjectAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_SaveLastErrorW(IntPtr objHandle, string path);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetBoolAtW(IntPtr objHandle, int index, int value);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetIntAtW(IntPtr objHandle, int index, int value);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetNullAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetNumberAtW(IntPtr objHandle, int index, string value);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetStringAtW(IntPtr objHandle, int index, string value);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_stringAtW(IntPtr objHandle, int index);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_SwapW(IntPtr objHandle, int index1, int index2);
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkJsonArrayU_TypeAtW(IntPtr objHandle, int index);

		/// <summary>
		/// Adds an array to this array at the given integer index.
		/// Returns false on failure, otherwise returns true.
		/// </summary>
		public bool AddArrayAt(int index)
		{
			int retval = JsonArray.CkJsonArrayU_AddArrayAtW(m_pObj, index);
			// The native result is an int. Zero means failure, and every other value means
			// success.
			return (retval != 0);
		}

		/// <summary>
		/// Adds a boolean value to this array at the given integer index.
		/// </summary>
		public bool AddBoolAt(int index, bool value)
		{
			int retval = JsonArray.CkJsonArrayU_AddBoolAtW(m_pObj, index, value ? 1 : 0);
			return (retval != 0);
		}

		/// <summary>
		/// Adds an integer to this array at the given integer index.
		/// Returns false on failure, otherwise returns true.
		/// </summary>
		public bool AddIntAt(int index, int value)
		{
			int retval = JsonArray.CkJsonArrayU_AddIntAtW(m_pObj, index, value);
			return (retval != 0);
		}

		/// <summary>
		/// Adds a null to this array at the given integer index.
		/// Returns false on failure, otherwise returns true.
		/// </summary>
		public bool AddNullAt(int index)
		{
			int retval = JsonArray.CkJsonArrayU_AddNullAtW(m_pObj, index);
			return (retval != 0);
		}

		/// <summary>
		/// Adds a number to this array at the given integer index.
		/// Returns false on failure, otherwise returns true.
		/// </summary>
		public bool AddNumberAt(int index, string numericStr)
		{
			// The number is passed as text, so values outside the int range can still be added. An
			// example is "12345678901.5".
			int retval = JsonArray.CkJsonArrayU_AddNumberAtW(m_pObj, index, numericStr);
			return (retval != 0);
		}

		/// <summary>
		/// Adds an object to this array at the given integer index.
		/// Returns false on failure, otherwise returns true.
		/// </summary>
		public bool AddObjectAt(int index)
		{
			int retval = JsonArray.CkJsonArrayU_AddObjectAtW(m_pObj, index);
			return (retval != 0);
		}

		/// <summary>
		/// Adds a copy of the JSON object to this array at the given zero-based integer index.
		/// Returns false on failure, otherwise returns true.
		/// </summary>
		public bool AddObjectCopyAt(int index, JsonObject jsonObj)
		{
			// A null JsonObject is passed as a zero handle, so the native side decides the result
			// and no NullReferenceException is raised here.
			int retval = JsonArray.CkJsonArrayU_AddObjectCopyAtW(m_pObj, index, jsonObj == null ? System.IntPtr.Zero : jsonObj.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Adds a string to this array at the given zero-based integer index.
		/// Returns false on failure, otherwise returns true.
		/// </summary>
		public bool AddStringAt(int index, string value)
		{
			int retval = JsonArray.CkJsonArrayU_AddStringAtW(m_pObj, index, value);
			return (retval != 0);
		}

		/// <summary>
		/// Adds all the items from jarr to the end of this JSON array.
		/// </summary>
		public bool AppendArrayItems(JsonArray jarr)
		{
			// A null jarr is passed as a zero handle instead of throwing.
			int retval = JsonArray.CkJsonArrayU_AppendArrayItemsW(m_pObj, jarr == null ? System.IntPtr.Zero : jarr.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Returns the sub-array at a zero-based index, or null if none is available.
		/// </summary>
		public JsonArray ArrayAt(int index)
		{
			// A zero handle means no sub-array is available at this index. It is reported to the
			// caller as null rather than wrapped.
			IntPtr objHandle = JsonArray.CkJsonArrayU_ArrayAtW(m_pObj, index);
			if (objHandle == IntPtr.Zero) {
				return null;
			}
			// The new wrapper owns the returned handle and releases it when it is disposed or
			// finalized.
			return new JsonArray(objHandle);
		}

		/// <summary>
		/// Returns the boolean value found at the specified index.
		/// </summary>
		public bool BoolAt(int index)
		{
			int retval = JsonArray.CkJsonArrayU_BoolAtW(m_pObj, index);
			return (retval != 0);
		}

		/// <summary>
		/// Removes all items from a JSON array.
		/// </summary>
		public void Clear()
		{
			JsonArray.CkJsonArrayU_ClearW(m_pObj);
		}

		/// <summary>
		/// Loads the CkDateTime object with the date/time at the specified index.
		/// </summary>
		public bool DateAt(int index, CkDateTime dateTime)
		{
			// A null dateTime is passed as a zero handle. The method then reports its result
			// through the return value.
			int retval = JsonArray.CkJsonArrayU_DateAtW(m_pObj, index, dateTime == null ? System.IntPtr.Zero : dateTime.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Deletes an item from this JSON array at the given index.
		/// </summary>
		public bool DeleteAt(int index)
		{
			int retval = JsonArray.CkJsonArrayU_DeleteAtW(m_pObj, index);
			return (retval != 0);
		}

		/// <summary>
		/// Loads the DtObj object (local time or UTC) with the date/time at the specified index.
		/// </summary>
		public bool DtAt(int index, bool bLocal, DtObj dt)
		{
			// bLocal is sent as 1 for local time and 0 for UTC. A null dt is passed as a zero
			// handle.
			int retval = JsonArray.CkJsonArrayU_DtAtW(m_pObj, index, bLocal ? 1 : 0, dt == null ? System.IntPtr.Zero : dt.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Returns the current state of the JSON array.
		/// </summary>
		public string Emit()
		{
			IntPtr objHandle = JsonArray.CkJsonArrayU_emitW(m_pObj);
			return ckFromUni(objHandle);
		}

		/// <summary>
		/// Appends the current state of the JSON array to sb.
		/// </summary>
		public bool EmitSb(StringBuilder sb)
		{
			// A null StringBuilder is passed as a zero handle, so the result is reported through
			// the return value.
			int retval = JsonArray.CkJsonArrayU_EmitSbW(m_pObj, sb == null ? System.IntPtr.Zero : sb.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Returns the index of the first object containing a member "name" with the given value, or -1 if not found.
		/// </summary>
		public int FindObject(string name, string value, bool caseSensitive)
		{
			// The index is returned unchanged. It is -1 when no object has a matching member, so
			// test for -1 before using it as an index.
			int retval = JsonArray.CkJsonArrayU_FindObjectW(m_pObj, name, value, caseSensitive ? 1 : 0);
			return retval;
		}

		/// <summary>
		/// Returns the index of the first occurrence of a string equal to value, or -1 if the string is not found.
		/// </summary>
		public int FindString(string value, bool caseSensitive)
		{
			// The index is returned unchanged. It is -1 when no matching string exists.
			int retval = JsonArray.CkJsonArrayU_FindStringW(m_pObj, value, caseSensitive ? 1 : 0);
			return retval;
		}

		/// <summary>
		/// Returns the integer value found at the specified index.
		/// </summary>
		public int IntAt(int index)
		{
			// The integer is returned as it comes from native code, with no separate success flag.
			// Check LastMethodSuccess to tell a stored 0 from a failed read.
			int retval = JsonArray.CkJsonArrayU_IntAtW(m_pObj, index);
			return retval;
		}

		/// <summary>
		/// Returns true if the item at the specified index is a null value.
		/// </summary>
		public bool IsNullAt(int index)
		{
			int retval = JsonArray.CkJsonArrayU_IsNullAtW(m_pObj, index);
			return (retval != 0);
		}

		/// <summary>
		/// Loads a JSON array from a string.
		/// Returns false if the string does not contain a valid JSON array.
		/// </summary>
		public bool Load(string jsonArray)
		{
			// A false result means the text was not a valid JSON array.
			int retval = JsonArray.CkJsonArrayU_LoadW(m_pObj, jsonArray);
			return (retval != 0);
		}

		/// <summary>
		/// Loads a JSON array from a StringBuilder.
		/// Returns false if the string does not contain a valid JSON array.
		/// </summary>
		public bool LoadSb(StringBuilder sb)
		{
			// A null StringBuilder is passed as a zero handle instead of throwing.
			int retval = JsonArray.CkJsonArrayU_LoadSbW(m_pObj, sb == null ? System.IntPtr.Zero : sb.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Returns the object found at the specified index, or null if none is available.
		/// </summary>
		public JsonObject ObjectAt(int index)
		{
			// A zero handle means no object is available at this index, and the method returns
			// null. Any other handle is wrapped in a new JsonObject.
			IntPtr objHandle = JsonArray.CkJsonArrayU_ObjectAtW(m_pObj, index);
			if (objHandle == IntPtr.Zero) {
				return null;
			}
			return new JsonObject(objHandle);
		}

		/// <summary>
		/// Saves the LastErrorText property contents to a file.
		/// Returns false if the contents could not be saved for any reason, otherwise returns true.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retval = JsonArray.CkJsonArrayU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}

		/// <summary>
		/// Changes the boolean value at the specified index.
		/// </summary>
		public bool SetBoolAt(int index, bool value)
		{
			int retval = JsonArray.CkJsonArrayU_SetBoolAtW(m_pObj, index, value ? 1 : 0);
			return (retval != 0);
		}

		/// <summary>
		/// Changes the integer value at the specified index.
		/// </summary>
		public bool SetIntAt(int index, int value)
		{
			int retval = JsonArray.CkJsonArrayU_SetIntAtW(m_pObj, index, value);
			return (retval != 0);
		}

		/// <summary>
		/// Changes the item at the given index to null.
		/// </summary>
		public bool SetNullAt(int index)
		{
			int retval = JsonArray.CkJsonArrayU_SetNullAtW(m_pObj, index);
			return (retval != 0);
		}

		/// <summary>
		/// Sets a JSON array element to a number.
		/// </summary>
		public bool SetNumberAt(int index, string value)
		{
			// The value is numeric text, so it is not limited to the int range.
			int retval = JsonArray.CkJsonArrayU_SetNumberAtW(m_pObj, index, value);
			return (retval != 0);
		}

		/// <summary>
		/// Sets a JSON array element to a string.
		/// </summary>
		public bool SetStringAt(int index, string value)
		{
			int retval = JsonArray.CkJsonArrayU_SetStringAtW(m_pObj, index, value);
			return (retval != 0);
		}

		/// <summary>
		/// Returns the string of the item at the specified index.
		/// Use the TypeAt method to determine what type of item is contained at the given index.
		/// </summary>
		public string StringAt(int index)
		{
			// The native string pointer is converted to a managed string by ckFromUni.
			IntPtr objHandle = JsonArray.CkJsonArrayU_stringAtW(m_pObj, index);
			return ckFromUni(objHandle);
		}

		/// <summary>
		/// Swaps the JSON values at the given indices.
		/// </summary>
		public bool Swap(int index1, int index2)
		{
			// Both indexes are zero-based. The result is false when the native swap fails.
			int retval = JsonArray.CkJsonArrayU_SwapW(m_pObj, index1, index2);
			return (retval != 0);
		}

		/// <summary>
		/// Returns a code indicating the type found at the given index.
		/// </summary>
		public int TypeAt(int index)
		{
			// The type code is returned as a raw int from native code.
			int retval = JsonArray.CkJsonArrayU_TypeAtW(m_pObj, index);
			return retval;
		}
	}
}
