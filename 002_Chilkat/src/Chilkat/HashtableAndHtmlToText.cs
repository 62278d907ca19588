/*
 * Wraps two native objects, a keyed hashtable and an HTML-to-text converter, as managed classes
 * that each hold one native handle in m_pObj. Each constructor either creates a new native object
 * or adopts a handle passed in, and the public members call P/Invoke entry points in one native
 * library with that handle as the first argument. Integer results become bool by comparing with
 * zero, and string results are converted by the inherited ckFromUni helper. Release goes through
 * disposeUnmanaged, which the finalizer calls and which a flag limits to one native dispose per
 * wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
    /// <summary>
    /// Managed wrapper whose methods each forward to a single native call, so the table's contents
    /// live only on the native side and are reached through m_pObj.
    /// </summary>
    public class Hashtable : CkObject
    {
        /// <summary>
        /// True while this wrapper still owns a live native object; disposeUnmanaged clears it
        /// before releasing, so any later call skips the release.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Native handle sent with every extern call; disposeUnmanaged sets it to IntPtr.Zero.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// CharSet.Unicode marshals string arguments as UTF-16, matching the wide-character entry
        /// points whose names end in W.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_CreateW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHashtableU_CreateW();
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkHashtableU_DisposeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkHashtableU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_AddFromXmlSbW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_AddFromXmlSbW(IntPtr pObj, IntPtr sbXml);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_AddIntW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_AddIntW(IntPtr pObj, string key, int value);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_AddQueryParamsW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_AddQueryParamsW(IntPtr pObj, string queryParams);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_AddStrW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_AddStrW(IntPtr pObj, string key, string value);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_ClearW", CharSet = CharSet.Unicode)]
        private static extern void CkHashtableU_ClearW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_ClearWithNewCapacityW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_ClearWithNewCapacityW(IntPtr pObj, int capacity);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_ContainsW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_ContainsW(IntPtr pObj, string key);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_ContainsIntKeyW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_ContainsIntKeyW(IntPtr pObj, int key);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_GetKeysW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_GetKeysW(IntPtr pObj, IntPtr strTable);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_LookupIntW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_LookupIntW(IntPtr pObj, string key);
        /// <summary>
        /// Declared to return IntPtr rather than string, so the default marshaler never takes the
        /// returned text; LookupStr converts it with ckFromUni instead.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_lookupStrW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHashtableU_lookupStrW(IntPtr pObj, string key);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_RemoveW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_RemoveW(IntPtr pObj, string key);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHashtableU_ToXmlSbW", CharSet = CharSet.Unicode)]
        private static extern int CkHashtableU_ToXmlSbW(IntPtr pObj, IntPtr sbXml);

        public Hashtable()
        {
            m_pObj = CkHashtableU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing native handle and sets the disposal flag, so this wrapper takes
        /// ownership and will release the handle itself; the same handle must not be released
        /// through another owner.
        /// </summary>
        public Hashtable(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Order matters: the flag is cleared and the field zeroed before the native release, so a
        /// second call, for example from the finalizer after an earlier dispose, finds the flag
        /// false and releases nothing twice.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                m_needDisposal = false;
                // The handle is copied to a local so m_pObj can be zeroed before the native object
                // is freed.
                IntPtr handle = m_pObj;
                m_pObj = IntPtr.Zero;
                CkHashtableU_DisposeW(handle);
            }
        }

        /// <summary>
        /// The finalizer funnels into the same guarded path, so the native object is released even
        /// if no one disposes the wrapper explicitly.
        /// </summary>
        ~Hashtable()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Lets other wrappers pass this object's native handle into their own extern calls, the
        /// way AddFromXmlSb passes sbXml.getImpl(); ownership stays with this wrapper.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// The native side stores the flag as an int: the setter writes 1 for true and 0 for false,
        /// and the getter treats any nonzero value as true.
        /// </summary>
        public bool LastMethodSuccess
        {
            get { return CkHashtableU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkHashtableU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        public bool AddFromXmlSb(StringBuilder sbXml)
        {
            // A null sbXml is sent as IntPtr.Zero instead of calling getImpl on null, so no
            // NullReferenceException is thrown here and the native call decides the outcome.
            return CkHashtableU_AddFromXmlSbW(m_pObj, sbXml == null ? IntPtr.Zero : sbXml.getImpl()) != 0;
        }

        public bool AddInt(string key, int value)
        {
            // The native int result maps to bool by != 0, so a return of 1, or any other nonzero
            // value, gives true and only 0 gives false.
            return CkHashtableU_AddIntW(m_pObj, key, value) != 0;
        }

        public bool AddQueryParams(string queryParams)
        {
            return CkHashtableU_AddQueryParamsW(m_pObj, queryParams) != 0;
        }

        public bool AddStr(string key, string value)
        {
            return CkHashtableU_AddStrW(m_pObj, key, value) != 0;
        }

        public void Clear()
        {
            CkHashtableU_ClearW(m_pObj);
        }

        public bool ClearWithNewCapacity(int capacity)
        {
            return CkHashtableU_ClearWithNewCapacityW(m_pObj, capacity) != 0;
        }

        public bool Contains(string key)
        {
            return CkHashtableU_ContainsW(m_pObj, key) != 0;
        }

        public bool ContainsIntKey(int key)
        {
            return CkHashtableU_ContainsIntKeyW(m_pObj, key) != 0;
        }

        /// <summary>
        /// The keys are written into the caller's strTable through its native handle; a null table
        /// becomes IntPtr.Zero, as in AddFromXmlSb.
        /// </summary>
        public bool GetKeys(StringTable strTable)
        {
            return CkHashtableU_GetKeysW(m_pObj, strTable == null ? IntPtr.Zero : strTable.getImpl()) != 0;
        }

        public int LookupInt(string key)
        {
            // The native int is returned unchanged with no success conversion, so a zero result
            // alone does not show whether the key exists; Contains or LastMethodSuccess can tell
            // these apart.
            return CkHashtableU_LookupIntW(m_pObj, key);
        }

        public string LookupStr(string key)
        {
            // The raw native pointer is read first and then converted by the inherited ckFromUni
            // helper into a managed string.
            IntPtr result = CkHashtableU_lookupStrW(m_pObj, key);
            return ckFromUni(result);
        }

        public bool Remove(string key)
        {
            return CkHashtableU_RemoveW(m_pObj, key) != 0;
        }

        public bool ToXmlSb(StringBuilder sbXml)
        {
            return CkHashtableU_ToXmlSbW(m_pObj, sbXml == null ? IntPtr.Zero : sbXml.getImpl()) != 0;
        }
    }

    /// <summary>
    /// Same ownership pattern as Hashtable: one native converter per wrapper, settings held
    /// natively as properties and read or written on each access.
    /// </summary>
    public class HtmlToText : CkObject
    {
        /// <summary>
        /// Owning flag with the same role as in Hashtable; cleared before the native dispose.
        /// </summary>
        private bool m_needDisposal;
        private IntPtr m_pObj;

        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_CreateW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHtmlToTextU_CreateW();
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkHtmlToTextU_DisposeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHtmlToTextU_debugLogFilePathW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkHtmlToTextU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_getDecodeHtmlEntitiesW", CharSet = CharSet.Unicode)]
        private static extern int CkHtmlToTextU_getDecodeHtmlEntitiesW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_putDecodeHtmlEntitiesW", CharSet = CharSet.Unicode)]
        private static extern void CkHtmlToTextU_putDecodeHtmlEntitiesW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHtmlToTextU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHtmlToTextU_lastErrorTextW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHtmlToTextU_lastErrorXmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkHtmlToTextU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkHtmlToTextU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_getRightMarginW", CharSet = CharSet.Unicode)]
        private static extern int CkHtmlToTextU_getRightMarginW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_putRightMarginW", CharSet = CharSet.Unicode)]
        private static extern void CkHtmlToTextU_putRightMarginW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_getSuppressLinksW", CharSet = CharSet.Unicode)]
        private static extern int CkHtmlToTextU_getSuppressLinksW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_putSuppressLinksW", CharSet = CharSet.Unicode)]
        private static extern void CkHtmlToTextU_putSuppressLinksW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkHtmlToTextU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkHtmlToTextU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHtmlToTextU_versionW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_IsUnlockedW", CharSet = CharSet.Unicode)]
        private static extern int CkHtmlToTextU_IsUnlockedW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_readFileToStringW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHtmlToTextU_readFileToStringW(IntPtr pObj, string filename, string srcCharset);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkHtmlToTextU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_toTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHtmlToTextU_toTextW(IntPtr pObj, string html);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_UnlockComponentW", CharSet = CharSet.Unicode)]
        private static extern int CkHtmlToTextU_UnlockComponentW(IntPtr pObj, string code);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkHtmlToTextU_WriteStringToFileW", CharSet = CharSet.Unicode)]
        private static extern int CkHtmlToTextU_WriteStringToFileW(IntPtr pObj, string stringToWrite, string filename, string charset);

        public HtmlToText()
        {
            m_pObj = CkHtmlToTextU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopting constructor; the wrapper becomes responsible for releasing p.
        /// </summary>
        public HtmlToText(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Same guarded release as Hashtable: flag cleared and handle zeroed before the native
        /// dispose so repeated calls do nothing.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                m_needDisposal = false;
                IntPtr handle = m_pObj;
                m_pObj = IntPtr.Zero;
                CkHtmlToTextU_DisposeW(handle);
            }
        }

        ~HtmlToText()
        {
            disposeUnmanaged();
        }

        public IntPtr getImpl()
        {
            return m_pObj;
        }

        public string DebugLogFilePath
        {
            // Getter converts the returned native pointer with ckFromUni; setter passes the
            // managed string straight through as UTF-16.
            get { return ckFromUni(CkHtmlToTextU_debugLogFilePathW(m_pObj)); }
            set { CkHtmlToTextU_putDebugLogFilePathW(m_pObj, value); }
        }

        public bool DecodeHtmlEntities
        {
            get { return CkHtmlToTextU_getDecodeHtmlEntitiesW(m_pObj) != 0; }
            set { CkHtmlToTextU_putDecodeHtmlEntitiesW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// The three LastError properties are read-only views of the same native error state in
        /// different formats; none has a setter.
        /// </summary>
        public string LastErrorHtml
        {
            get { return ckFromUni(CkHtmlToTextU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText
        {
            get { return ckFromUni(CkHtmlToTextU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml
        {
            get { return ckFromUni(CkHtmlToTextU_lastErrorXmlW(m_pObj)); }
        }

        public bool LastMethodSuccess
        {
            // Nonzero from native means true; the setter writes exactly 1 or 0.
            get { return CkHtmlToTextU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkHtmlToTextU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        public int RightMargin
        {
            // The margin passes through as a plain int in both directions; no range check is made
            // on the managed side, so any limit is up to the native code.
            get { return CkHtmlToTextU_getRightMarginW(m_pObj); }
            set { CkHtmlToTextU_putRightMarginW(m_pObj, value); }
        }

        public bool SuppressLinks
        {
            get { return CkHtmlToTextU_getSuppressLinksW(m_pObj) != 0; }
            set { CkHtmlToTextU_putSuppressLinksW(m_pObj, value ? 1 : 0); }
        }

        public bool VerboseLogging
        {
            get { return CkHtmlToTextU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkHtmlToTextU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only; each access calls into native code and converts the pointer again rather than
        /// caching the string.
        /// </summary>
        public string Version
        {
            get { return ckFromUni(CkHtmlToTextU_versionW(m_pObj)); }
        }

        public bool IsUnlocked()
        {
            // Nonzero native result means unlocked; UnlockComponent returns its own success in the
            // same way.
            return CkHtmlToTextU_IsUnlockedW(m_pObj) != 0;
        }

        /// <summary>
        /// Both filename and srcCharset go to the native reader as UTF-16, and the returned pointer
        /// is converted through ckFromUni like the other string results.
        /// </summary>
        public string ReadFileToString(string filename, string srcCharset)
        {
            IntPtr result = CkHtmlToTextU_readFileToStringW(m_pObj, filename, srcCharset);
            return ckFromUni(result);
        }

        public bool SaveLastError(string path)
        {
            return CkHtmlToTextU_SaveLastErrorW(m_pObj, path) != 0;
        }

        public string ToText(string html)
        {
            // The whole HTML string is marshalled in one call; the converter's current settings,
            // such as RightMargin, SuppressLinks and DecodeHtmlEntities, are held on the native
            // object at that moment.
            IntPtr result = CkHtmlToTextU_toTextW(m_pObj, html);
            return ckFromUni(result);
        }

        public bool UnlockComponent(string code)
        {
            return CkHtmlToTextU_UnlockComponentW(m_pObj, code) != 0;
        }

        /// <summary>
        /// The three string arguments go to native code in order, text first, then target file,
        /// then charset; swapping them still compiles because all three are strings.
        /// </summary>
        public bool WriteStringToFile(string stringToWrite, string filename, string charset)
        {
            return CkHtmlToTextU_WriteStringToFileW(m_pObj, stringToWrite, filename, charset) != 0;
        }
    }
}
