/*
 * Wraps a list of strings kept in native memory behind a managed class. Every property, and every
 * method except the constructors and getImpl, passes the handle in m_pObj to a matching export of
 * the native library named by ChilkatConst.DllPath. Booleans cross the boundary as ints, where any
 * nonzero value means true. Managed strings go out as UTF-16, and text results come back as raw
 * pointers that ckFromUni turns into managed strings. A constructor creates or adopts the handle,
 * and disposeUnmanaged releases it at most once; the finalizer also calls disposeUnmanaged.
 * Methods that take another wrapper pass that wrapper's handle, or IntPtr.Zero for null.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Managed owner of exactly one native list handle; CkObject declares the disposeUnmanaged hook
	/// that this class overrides to release that handle.
	/// </summary>
	public class StringArray : CkObject
	{
		/// <summary>
		/// Native handle passed as the first argument of every native call. It is set to
		/// IntPtr.Zero once the native object is released, so getImpl returns zero from then on.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// True while this wrapper owns a native object that has not yet been released.
		/// disposeUnmanaged clears it, which is what limits the release to a single call.
		/// </summary>
		private bool m_needDisposal = false;

		/// <summary>
		/// Creates a fresh native list and takes ownership of it, so releasing it is this wrapper's
		/// job.
		/// </summary>
		public StringArray()
		{
			m_pObj = CkStringArrayU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle and also marks it as owned, so disposing or finalizing
		/// this wrapper releases it. The same handle must not also be released through another
		/// owner, or it would be released twice.
		/// </summary>
		public StringArray(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native list at most once, however many times it is called, whether
		/// explicitly or from the finalizer.
		/// </summary>
		override protected void disposeUnmanaged()
		{
			if (m_needDisposal) {
				// The flag and the field are cleared before the native call. A second call, for
				// example from the finalizer after an explicit dispose, then sees false and does
				// nothing instead of releasing the same handle again.
				m_needDisposal = false;
				IntPtr p = m_pObj;
				m_pObj = IntPtr.Zero;
				// Uses the saved copy, because m_pObj is already zero at this point.
				CkStringArrayU_DisposeW(p);
			}
		}

		/// <summary>
		/// Fallback release when the wrapper was never disposed explicitly. If it was disposed,
		/// m_needDisposal is already false and this call does nothing.
		/// </summary>
		~StringArray()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this list into native calls; Subtract
		/// and Union below do this. A cached copy of the value must not be used after this wrapper
		/// has been disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

        /// <summary>
        /// Native entry points. CharSet.Unicode makes each string argument marshal as a UTF-16 wide
        /// string. Each bool is declared as an int, so the public members convert in both
        /// directions.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_CreateW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_CreateW();

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_DisposeW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_DisposeW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_getCountW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_getCountW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_getCrlfW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_getCrlfW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_putCrlfW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_putCrlfW(IntPtr pObj, int newVal);

        /// <summary>
        /// Text-returning exports are declared as IntPtr rather than string, so the marshaller
        /// neither converts nor frees the returned buffer itself. The managed members pass the
        /// pointer to ckFromUni instead.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_debugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_putDebugLogFilePathW(IntPtr pObj, string newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_lastErrorHtmlW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_lastErrorTextW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_lastErrorTextW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_lastErrorXmlW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_lastErrorXmlW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_getLastMethodSuccessW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_putLastMethodSuccessW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_getLengthW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_getLengthW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_getTrimW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_getTrimW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_putTrimW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_putTrimW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_getUniqueW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_getUniqueW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_putUniqueW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_putUniqueW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_getVerboseLoggingW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_putVerboseLoggingW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_versionW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_versionW(IntPtr pObj);

        /// <summary>
        /// Operations that report an outcome return an int status, and the public wrapper maps
        /// nonzero to true.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_AppendW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_AppendW(IntPtr pObj, string str);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_AppendSerializedW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_AppendSerializedW(IntPtr pObj, string encodedStr);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_ClearW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_ClearW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_ContainsW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_ContainsW(IntPtr pObj, string str);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_FindW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_FindW(IntPtr pObj, string findStr, int startIndex);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_FindFirstMatchW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_FindFirstMatchW(IntPtr pObj, string matchPattern, int startIndex);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_getStringW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_getStringW(IntPtr pObj, int index);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_GetStringLenW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_GetStringLenW(IntPtr pObj, int index);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_InsertAtW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_InsertAtW(IntPtr pObj, int index, string str);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_lastStringW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_lastStringW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_LoadFromFileW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_LoadFromFileW(IntPtr pObj, string path);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_LoadFromFile2W", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_LoadFromFile2W(IntPtr pObj, string path, string charset);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_LoadFromTextW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_LoadFromTextW(IntPtr pObj, string str);

        /// <summary>
        /// Receives the raw handle of a Task wrapper, obtained through that wrapper's getImpl.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_LoadTaskResultW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_LoadTaskResultW(IntPtr pObj, IntPtr task);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_popW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_popW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_PrependW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_PrependW(IntPtr pObj, string str);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_RemoveW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_RemoveW(IntPtr pObj, string str);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_RemoveAtW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_RemoveAtW(IntPtr pObj, int index);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_ReplaceAtW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_ReplaceAtW(IntPtr pObj, int index, string str);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_SaveLastErrorW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_SaveLastErrorW(IntPtr pObj, string path);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_SaveNthToFileW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_SaveNthToFileW(IntPtr pObj, int index, string saveToPath);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_SaveToFileW", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_SaveToFileW(IntPtr pObj, string path);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_SaveToFile2W", CharSet=CharSet.Unicode)]
        private static extern int CkStringArrayU_SaveToFile2W(IntPtr pObj, string saveToPath, string charset);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_saveToTextW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_saveToTextW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_serializeW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringArrayU_serializeW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_SortW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_SortW(IntPtr pObj, int ascending);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_SplitAndAppendW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_SplitAndAppendW(IntPtr pObj, string str, string boundary);

        /// <summary>
        /// Subtract and Union take the other list's raw handle rather than a managed object, so
        /// both lists are reached only through native handles.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_SubtractW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_SubtractW(IntPtr pObj, IntPtr stringArrayObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkStringArrayU_UnionW", CharSet=CharSet.Unicode)]
        private static extern void CkStringArrayU_UnionW(IntPtr pObj, IntPtr stringArrayObj);


        /* property Count */
        public int Count
        {
            // Read from native state on every access. Nothing is cached in the wrapper, so the
            // value reflects changes made by any earlier call on this handle.
            get { return CkStringArrayU_getCountW(m_pObj); }
        }

        /* property Crlf */
        public bool Crlf
        {
            // The native flag is an int, and any nonzero value reads as true; 1 and 2 both give
            // true, and only 0 gives false.
            get { return CkStringArrayU_getCrlfW(m_pObj) != 0; }
            // Writes 1 for true and 0 for false, the same mapping used by every bool setter below.
            set { CkStringArrayU_putCrlfW(m_pObj, value == true ? 1 : 0); }
        }

        /* property DebugLogFilePath */
        public string DebugLogFilePath
        {
            // The getter converts the returned pointer with ckFromUni. The setter hands the
            // managed string to the Unicode marshaller unchanged.
            get { return ckFromUni(CkStringArrayU_debugLogFilePathW(m_pObj)); }
            set { CkStringArrayU_putDebugLogFilePathW(m_pObj, value); }
        }

        /* property LastErrorHtml */
        public string LastErrorHtml
        {
            get { return ckFromUni(CkStringArrayU_lastErrorHtmlW(m_pObj)); }
        }

        /* property LastErrorText */
        public string LastErrorText
        {
            get { return ckFromUni(CkStringArrayU_lastErrorTextW(m_pObj)); }
        }

        /* property LastErrorXml */
        public string LastErrorXml
        {
            get { return ckFromUni(CkStringArrayU_lastErrorXmlW(m_pObj)); }
        }

        /* property LastMethodSuccess */
        public bool LastMethodSuccess
        {
            get { return CkStringArrayU_getLastMethodSuccessW(m_pObj) != 0; }
            // Writes the stored status flag directly, using the same 1/0 mapping as the other
            // setters.
            set { CkStringArrayU_putLastMethodSuccessW(m_pObj, value == true ? 1 : 0); }
        }

        /* property Length */
        public int Length
        {
            get { return CkStringArrayU_getLengthW(m_pObj); }
        }

        /* property Trim */
        public bool Trim
        {
            get { return CkStringArrayU_getTrimW(m_pObj) != 0; }
            // The Trim and Unique flags are kept in native state, so they affect only later native
            // calls made on this same handle.
            set { CkStringArrayU_putTrimW(m_pObj, value == true ? 1 : 0); }
        }

        /* property Unique */
        public bool Unique
        {
            get { return CkStringArrayU_getUniqueW(m_pObj) != 0; }
            set { CkStringArrayU_putUniqueW(m_pObj, value == true ? 1 : 0); }
        }

        /* property VerboseLogging */
        public bool VerboseLogging
        {
            get { return CkStringArrayU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkStringArrayU_putVerboseLoggingW(m_pObj, value == true ? 1 : 0); }
        }

        /* property Version */
        public string Version
        {
            get { return ckFromUni(CkStringArrayU_versionW(m_pObj)); }
        }


        /* method Append */
        public bool Append(string str)
        {
        // A native status of 0 becomes false and any other value becomes true. For example, 1
        // returns true and 0 returns false.
        int retVal = CkStringArrayU_AppendW(m_pObj, str);
        return retVal != 0;
        }


        /* method AppendSerialized */
        public bool AppendSerialized(string encodedStr)
        {
        // Same status mapping as Append. The encoded text goes to native code exactly as given.
        int retVal = CkStringArrayU_AppendSerializedW(m_pObj, encodedStr);
        return retVal != 0;
        }


        /* method Clear */
        public void Clear()
        {
            // Returns nothing, so the caller gets no status from this call.
            CkStringArrayU_ClearW(m_pObj);
        }


        /* method Contains */
        public bool Contains(string str)
        {
        int retVal = CkStringArrayU_ContainsW(m_pObj, str);
        return retVal != 0;
        }


        /* method Find */
        public int Find(string findStr, int startIndex)
        {
        // Returns the native result unchanged, including whatever value the native side uses when
        // nothing is found. startIndex is forwarded without any range check on the managed side.
        int retVal = CkStringArrayU_FindW(m_pObj, findStr, startIndex);
        return retVal;
        }


        /* method FindFirstMatch */
        public int FindFirstMatch(string matchPattern, int startIndex)
        {
        // Like Find, the pattern and start index are forwarded as given, and the native index is
        // returned without translation.
        int retVal = CkStringArrayU_FindFirstMatchW(m_pObj, matchPattern, startIndex);
        return retVal;
        }


        /* method GetString */
        public string GetString(int index)
        {
            // The index is forwarded unchecked. The native pointer for that position is converted
            // by ckFromUni into the returned string.
            IntPtr retValIntPtr = CkStringArrayU_getStringW(m_pObj, index);
            return ckFromUni(retValIntPtr);
        }


        /* method GetStringLen */
        public int GetStringLen(int index)
        {
        // Returns the native int directly, with no bool mapping and no index validation on the
        // managed side.
        int retVal = CkStringArrayU_GetStringLenW(m_pObj, index);
        return retVal;
        }


        /* method InsertAt */
        public void InsertAt(int index, string str)
        {
            // Index and text are forwarded unchecked. Because the call is void, the caller gets no
            // status from it.
            CkStringArrayU_InsertAtW(m_pObj, index, str);
        }


        /* method LastString */
        public string LastString()
        {
            IntPtr retValIntPtr = CkStringArrayU_lastStringW(m_pObj);
            return ckFromUni(retValIntPtr);
        }


        /* method LoadFromFile */
        public bool LoadFromFile(string path)
        {
        int retVal = CkStringArrayU_LoadFromFileW(m_pObj, path);
        return retVal != 0;
        }


        /* method LoadFromFile2 */
        public bool LoadFromFile2(string path, string charset)
        {
        int retVal = CkStringArrayU_LoadFromFile2W(m_pObj, path, charset);
        return retVal != 0;
        }


        /* method LoadFromText */
        public void LoadFromText(string str)
        {
            // Void native call, so nothing here reports a failure to the caller, unlike
            // LoadFromFile and LoadFromFile2.
            CkStringArrayU_LoadFromTextW(m_pObj, str);
        }


        /* method LoadTaskResult */
        public bool LoadTaskResult(Task task)
        {
        // A null Task is sent as IntPtr.Zero instead of throwing here. Otherwise the task's own
        // current handle is passed.
        IntPtr task_I = IntPtr.Zero;
        if (task != null) { task_I = task.getImpl(); }

        int retVal = CkStringArrayU_LoadTaskResultW(m_pObj, task_I);
        return retVal != 0;
        }


        /* method Pop */
        public string Pop()
        {
            // The text comes back as a pointer and is converted with ckFromUni in the same way as
            // GetString and LastString.
            IntPtr retValIntPtr = CkStringArrayU_popW(m_pObj);
            return ckFromUni(retValIntPtr);
        }


        /* method Prepend */
        public void Prepend(string str)
        {
            CkStringArrayU_PrependW(m_pObj, str);
        }


        /* method Remove */
        public void Remove(string str)
        {
            // Void call: whether anything matched is not reported back to the caller.
            CkStringArrayU_RemoveW(m_pObj, str);
        }


        /* method RemoveAt */
        public bool RemoveAt(int index)
        {
        // Unlike Remove, this returns a status, with nonzero mapped to true.
        int retVal = CkStringArrayU_RemoveAtW(m_pObj, index);
        return retVal != 0;
        }


        /* method ReplaceAt */
        public void ReplaceAt(int index, string str)
        {
            // Index and text are forwarded unchecked, and there is no return status.
            CkStringArrayU_ReplaceAtW(m_pObj, index, str);
        }


        /* method SaveLastError */
        public bool SaveLastError(string path)
        {
        int retVal = CkStringArrayU_SaveLastErrorW(m_pObj, path);
        return retVal != 0;
        }


        /* method SaveNthToFile */
        public bool SaveNthToFile(int index, string saveToPath)
        {
        // Index and path are forwarded as given, and the native status is mapped to a bool.
        int retVal = CkStringArrayU_SaveNthToFileW(m_pObj, index, saveToPath);
        return retVal != 0;
        }


        /* method SaveToFile */
        public bool SaveToFile(string path)
        {
        int retVal = CkStringArrayU_SaveToFileW(m_pObj, path);
        return retVal != 0;
        }


        /* method SaveToFile2 */
        public bool SaveToFile2(string saveToPath, string charset)
        {
        // Same as SaveToFile, with the charset name passed through as a second string.
        int retVal = CkStringArrayU_SaveToFile2W(m_pObj, saveToPath, charset);
        return retVal != 0;
        }


        /* method SaveToText */
        public string SaveToText()
        {
            IntPtr retValIntPtr = CkStringArrayU_saveToTextW(m_pObj);
            return ckFromUni(retValIntPtr);
        }


        /* method Serialize */
        public string Serialize()
        {
            IntPtr retValIntPtr = CkStringArrayU_serializeW(m_pObj);
            // Converted from the returned pointer with ckFromUni, like SaveToText.
            return ckFromUni(retValIntPtr);
        }


        /* method Sort */
        public void Sort(bool ascending)
        {
            // The bool becomes 1 for ascending and 0 for descending.
            CkStringArrayU_SortW(m_pObj, ascending == true ? 1 : 0);
        }


        /* method SplitAndAppend */
        public void SplitAndAppend(string str, string boundary)
        {
            // Both the text and the boundary go to native code unchanged, and the call returns no
            // status.
            CkStringArrayU_SplitAndAppendW(m_pObj, str, boundary);
        }


        /* method Subtract */
        public void Subtract(StringArray stringArrayObj)
        {
        // A null argument becomes IntPtr.Zero, so no NullReferenceException is raised in managed
        // code. A non-null argument passes its current handle, which is zero if that wrapper has
        // already been disposed.
        IntPtr stringArrayObj_I = IntPtr.Zero;
        if (stringArrayObj != null) { stringArrayObj_I = stringArrayObj.getImpl(); }

            CkStringArrayU_SubtractW(m_pObj, stringArrayObj_I);
        }


        /* method Union */
        public void Union(StringArray stringArrayObj)
        {
        // Same null handling as Subtract; the other list is identified to native code only by its
        // handle.
        IntPtr stringArrayObj_I = IntPtr.Zero;
        if (stringArrayObj != null) { stringArrayObj_I = stringArrayObj.getImpl(); }

            CkStringArrayU_UnionW(m_pObj, stringArrayObj_I);
        }

	}
}
