/*
 * Wraps a native CSV object, reached through an opaque handle, so managed code can load, edit,
 * sort and save tabular text. The default constructor asks the native library to create the
 * object. After that, every property and method passes m_pObj and its arguments to a matching
 * exported function declared with DllImport. Flags cross the boundary as ints: 1 or 0 goes in, and
 * any nonzero value read back counts as true. Strings go in as UTF-16 and come back as native
 * pointers, which the inherited ckFromUni helper turns into managed strings. The handle lives
 * until disposeUnmanaged releases it, either through the base class or through the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
    public class Csv : CkObject
    {
        /// <summary>
        /// True while this wrapper still owns a native object that must be released;
        /// disposeUnmanaged clears it so that the release happens at most once.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Opaque handle to the native object; every extern call receives it as its first argument,
        /// and it is set to IntPtr.Zero once released.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// All imports bind by explicit EntryPoint in the same native library and marshal string
        /// parameters as UTF-16 because of CharSet.Unicode; imports that return IntPtr hand back
        /// native string pointers, not managed strings.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_CreateW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_CreateW();
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_DisposeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getAutoTrimW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getAutoTrimW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_putAutoTrimW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putAutoTrimW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getCrlfW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getCrlfW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_putCrlfW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putCrlfW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_debugLogFilePathW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_delimiterW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_delimiterW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_putDelimiterW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putDelimiterW(IntPtr pObj, string newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getEnableQuotesW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getEnableQuotesW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_putEnableQuotesW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putEnableQuotesW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getEscapeBackslashW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getEscapeBackslashW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_putEscapeBackslashW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putEscapeBackslashW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getHasColumnNamesW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getHasColumnNamesW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_putHasColumnNamesW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putHasColumnNamesW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_lastErrorTextW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_lastErrorXmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getNumColumnsW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getNumColumnsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getNumRowsW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getNumRowsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_versionW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_DeleteColumnW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_DeleteColumnW(IntPtr pObj, int index);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_DeleteColumnByNameW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_DeleteColumnByNameW(IntPtr pObj, string columnName);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_DeleteRowW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_DeleteRowW(IntPtr pObj, int index);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getCellW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_getCellW(IntPtr pObj, int row, int col);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getCellByNameW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_getCellByNameW(IntPtr pObj, int rowIndex, string columnName);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_getColumnNameW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_getColumnNameW(IntPtr pObj, int index);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_GetIndexW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_GetIndexW(IntPtr pObj, string columnName);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_GetNumColsW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_GetNumColsW(IntPtr pObj, int row);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_LoadFileW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_LoadFileW(IntPtr pObj, string path);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_LoadFile2W", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_LoadFile2W(IntPtr pObj, string filename, string charset);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_LoadFromStringW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_LoadFromStringW(IntPtr pObj, string csvData);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_RowMatchesW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_RowMatchesW(IntPtr pObj, int rowIndex, string matchPattern, int caseSensitive);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_SaveFileW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SaveFileW(IntPtr pObj, string path);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_SaveFile2W", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SaveFile2W(IntPtr pObj, string filename, string charset);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_saveToStringW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_saveToStringW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_SetCellW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SetCellW(IntPtr pObj, int row, int col, string content);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_SetCellByNameW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SetCellByNameW(IntPtr pObj, int rowIndex, string columnName, string contentStr);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_SetColumnNameW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SetColumnNameW(IntPtr pObj, int index, string columnName);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkCsvU_SortByColumnW", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SortByColumnW(IntPtr pObj, string columnName, int ascending, int caseSensitive);

        /// <summary>
        /// Creates a fresh native object and takes ownership of it, so the base-class disposal or
        /// the finalizer will release it.
        /// </summary>
        public Csv()
        {
            m_pObj = CkCsvU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing handle and marks it owned, so this wrapper will release it on
        /// disposal; the caller must not also release the same handle, or it would be freed twice.
        /// </summary>
        public Csv(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Releases the native object at most once: the flag is cleared and the field zeroed before
        /// the native dispose call, so a second call, such as the finalizer running after an
        /// explicit dispose, skips the if, and the freed handle is never passed again by this
        /// wrapper's members.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                m_needDisposal = false;
                IntPtr handle = m_pObj;
                m_pObj = IntPtr.Zero;
                CkCsvU_DisposeW(handle);
            }
        }

        /// <summary>
        /// Backstop for instances that were never disposed explicitly; it relies on the
        /// m_needDisposal check so that an already released handle is not disposed a second time.
        /// </summary>
        ~Csv()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw handle without transferring ownership; this instance still releases it,
        /// and after disposal the value returned is IntPtr.Zero.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// Boolean settings all follow one pattern: the getter treats any nonzero int from the
        /// native side as true, and the setter sends exactly 1 or 0.
        /// </summary>
        public bool AutoTrim
        {
            get { return CkCsvU_getAutoTrimW(m_pObj) != 0; }
            set { CkCsvU_putAutoTrimW(m_pObj, value ? 1 : 0); }
        }

        public bool Crlf
        {
            get { return CkCsvU_getCrlfW(m_pObj) != 0; }
            set { CkCsvU_putCrlfW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// String properties read a native pointer that ckFromUni converts to a managed string,
        /// while the setter passes the managed string straight through, marshaled as UTF-16.
        /// </summary>
        public string DebugLogFilePath
        {
            get { return ckFromUni(CkCsvU_debugLogFilePathW(m_pObj)); }
            set { CkCsvU_putDebugLogFilePathW(m_pObj, value); }
        }

        public string Delimiter
        {
            get { return ckFromUni(CkCsvU_delimiterW(m_pObj)); }
            set { CkCsvU_putDelimiterW(m_pObj, value); }
        }

        public bool EnableQuotes
        {
            get { return CkCsvU_getEnableQuotesW(m_pObj) != 0; }
            set { CkCsvU_putEnableQuotesW(m_pObj, value ? 1 : 0); }
        }

        public bool EscapeBackslash
        {
            get { return CkCsvU_getEscapeBackslashW(m_pObj) != 0; }
            set { CkCsvU_putEscapeBackslashW(m_pObj, value ? 1 : 0); }
        }

        public bool HasColumnNames
        {
            get { return CkCsvU_getHasColumnNamesW(m_pObj) != 0; }
            set { CkCsvU_putHasColumnNamesW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// The three LastError views are read-only and are fetched from the native object on each
        /// access; nothing on the managed side stores or clears them.
        /// </summary>
        public string LastErrorHtml
        {
            get { return ckFromUni(CkCsvU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText
        {
            get { return ckFromUni(CkCsvU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml
        {
            get { return ckFromUni(CkCsvU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// Unlike the other status values here, this one has a setter, which writes 1 or 0 into the
        /// native object; the value is held natively, not in this wrapper.
        /// </summary>
        public bool LastMethodSuccess
        {
            get { return CkCsvU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkCsvU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// NumColumns and NumRows are read from the native object on every access, and the wrapper
        /// caches neither count.
        /// </summary>
        public int NumColumns
        {
            get { return CkCsvU_getNumColumnsW(m_pObj); }
        }

        public int NumRows
        {
            get { return CkCsvU_getNumRowsW(m_pObj); }
        }

        public bool VerboseLogging
        {
            get { return CkCsvU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkCsvU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        public string Version
        {
            get { return ckFromUni(CkCsvU_versionW(m_pObj)); }
        }

        /// <summary>
        /// Mutating and I/O methods convert the native int result to bool, with nonzero meaning
        /// success; the wrapper throws no exception on failure, so callers must check the returned
        /// value.
        /// </summary>
        public bool DeleteColumn(int index)
        {
            return CkCsvU_DeleteColumnW(m_pObj, index) != 0;
        }

        public bool DeleteColumnByName(string columnName)
        {
            return CkCsvU_DeleteColumnByNameW(m_pObj, columnName) != 0;
        }

        public bool DeleteRow(int index)
        {
            return CkCsvU_DeleteRowW(m_pObj, index) != 0;
        }

        /// <summary>
        /// Cell getters return ckFromUni of the native pointer; row and col are passed through
        /// without any managed range check, so out-of-range handling is left entirely to the native
        /// side.
        /// </summary>
        public string GetCell(int row, int col)
        {
            return ckFromUni(CkCsvU_getCellW(m_pObj, row, col));
        }

        public string GetCellByName(int rowIndex, string columnName)
        {
            return ckFromUni(CkCsvU_getCellByNameW(m_pObj, rowIndex, columnName));
        }

        public string GetColumnName(int index)
        {
            return ckFromUni(CkCsvU_getColumnNameW(m_pObj, index));
        }

        /// <summary>
        /// Returns the native int unchanged rather than a bool, so the caller must interpret the
        /// value, including any not-found result, exactly as the native side produces it.
        /// </summary>
        public int GetIndex(string columnName)
        {
            return CkCsvU_GetIndexW(m_pObj, columnName);
        }

        /// <summary>
        /// Takes a row argument, so unlike NumColumns it reports the count for one specific row.
        /// </summary>
        public int GetNumCols(int row)
        {
            return CkCsvU_GetNumColsW(m_pObj, row);
        }

        /// <summary>
        /// LoadFile passes only a path; LoadFile2 also forwards a charset name as a string, leaving
        /// its interpretation to the native library.
        /// </summary>
        public bool LoadFile(string path)
        {
            return CkCsvU_LoadFileW(m_pObj, path) != 0;
        }

        public bool LoadFile2(string filename, string charset)
        {
            return CkCsvU_LoadFile2W(m_pObj, filename, charset) != 0;
        }

        /// <summary>
        /// Parses csvData held in memory instead of reading a file, and returns the native status
        /// as a bool.
        /// </summary>
        public bool LoadFromString(string csvData)
        {
            return CkCsvU_LoadFromStringW(m_pObj, csvData) != 0;
        }

        /// <summary>
        /// caseSensitive is sent as 1 or 0, and matchPattern is passed through unaltered.
        /// </summary>
        public bool RowMatches(int rowIndex, string matchPattern, bool caseSensitive)
        {
            return CkCsvU_RowMatchesW(m_pObj, rowIndex, matchPattern, caseSensitive ? 1 : 0) != 0;
        }

        /// <summary>
        /// The save methods mirror the load methods: SaveFile2 forwards a charset string alongside
        /// the file name.
        /// </summary>
        public bool SaveFile(string path)
        {
            return CkCsvU_SaveFileW(m_pObj, path) != 0;
        }

        public bool SaveFile2(string filename, string charset)
        {
            return CkCsvU_SaveFile2W(m_pObj, filename, charset) != 0;
        }

        /// <summary>
        /// Forwards the path to the native side, which writes the recorded error information there;
        /// the native status comes back as a bool.
        /// </summary>
        public bool SaveLastError(string path)
        {
            return CkCsvU_SaveLastErrorW(m_pObj, path) != 0;
        }

        /// <summary>
        /// Returns the serialized data as a managed string via ckFromUni; unlike SaveFile, it
        /// returns no bool status.
        /// </summary>
        public string SaveToString()
        {
            return ckFromUni(CkCsvU_saveToStringW(m_pObj));
        }

        /// <summary>
        /// SetCell addresses a cell by index and SetCellByName by column name; both return the
        /// native status as a bool.
        /// </summary>
        public bool SetCell(int row, int col, string content)
        {
            return CkCsvU_SetCellW(m_pObj, row, col, content) != 0;
        }

        public bool SetCellByName(int rowIndex, string columnName, string contentStr)
        {
            return CkCsvU_SetCellByNameW(m_pObj, rowIndex, columnName, contentStr) != 0;
        }

        /// <summary>
        /// The column index is passed through with no managed range check.
        /// </summary>
        public bool SetColumnName(int index, string columnName)
        {
            return CkCsvU_SetColumnNameW(m_pObj, index, columnName) != 0;
        }

        /// <summary>
        /// Both flags become 1 or 0; for example, ascending=true with caseSensitive=false sends
        /// (columnName, 1, 0).
        /// </summary>
        public bool SortByColumn(string columnName, bool ascending, bool caseSensitive)
        {
            return CkCsvU_SortByColumnW(m_pObj, columnName, ascending ? 1 : 0, caseSensitive ? 1 : 0) != 0;
        }
    }
}
