using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {

	/// <summary>
	/// CSV (Comma Separated Values) Class
	/// </summary>
	public class Csv : CkObject
	{

		private IntPtr m_pObj;

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_CreateW();
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_DisposeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_getAutoTrimW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_putAutoTrimW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_getCrlfW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_putCrlfW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_debugLogFilePathW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_delimiterW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_putDelimiterW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_getEnableQuotesW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_putEnableQuotesW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_getEscapeBackslashW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_putEscapeBackslashW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_getHasColumnNamesW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_putHasColumnNamesW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_lastErrorHtmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_lastErrorTextW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_lastErrorXmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_getNumColumnsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_getNumRowsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_getVerboseLoggingW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsvU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_versionW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_DeleteColumnW(IntPtr pObj, int index);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_DeleteColumnByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string columnName);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_DeleteRowW(IntPtr pObj, int index);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_getCellW(IntPtr pObj, int row, int col);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_getCellByNameW(IntPtr pObj, int rowIndex, [MarshalAs(UnmanagedType.LPWStr)]string columnName);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_getColumnNameW(IntPtr pObj, int index);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_GetIndexW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string columnName);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_GetNumColsW(IntPtr pObj, int row);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_LoadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_LoadFile2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string filename, [MarshalAs(UnmanagedType.LPWStr)]string charset);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_LoadFromStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string csvData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_RowMatchesW(IntPtr pObj, int rowIndex, [MarshalAs(UnmanagedType.LPWStr)]string matchPattern, int caseSensitive);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_SaveFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_SaveFile2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string filename, [MarshalAs(UnmanagedType.LPWStr)]string charset);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsvU_saveToStringW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_SetCellW(IntPtr pObj, int row, int col, [MarshalAs(UnmanagedType.LPWStr)]string content);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_SetCellByNameW(IntPtr pObj, int rowIndex, [MarshalAs(UnmanagedType.LPWStr)]string columnName, [MarshalAs(UnmanagedType.LPWStr)]string contentStr);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_SetColumnNameW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string columnName);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsvU_SortByColumnW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string columnName, int ascending, int caseSensitive);

        private bool m_needDisposal = false;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public Csv()
		{
			m_pObj = CkCsvU_CreateW();
			m_needDisposal = true;
		}

		public Csv(IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the unmanaged object held by this Csv object.
		/// </summary>
		protected override void disposeUnmanaged() {
			if ( m_needDisposal ) {
				m_needDisposal = false;
				IntPtr globalRef__ = m_pObj;
				m_pObj = IntPtr.Zero;
				CkCsvU_DisposeW(globalRef__);
			}
		}

		// Destructor
		~Csv()
		{
			disposeUnmanaged();
		}

#pragma warning restore 1591

		/// <exclude/>
		public IntPtr getImpl(){
			return m_pObj;
		}
#if !WINCE

		/// <summary>
		/// If True, begin and end space will be trimmed from field values. If False, begin and end space is preserved.
		/// </summary>
		public bool AutoTrim {
			get { return CkCsvU_getAutoTrimW(m_pObj) != 0; }
			set { CkCsvU_putAutoTrimW(m_pObj, value ? 1 : 0); }
		}
#endif

#if !WINCE

		/// <summary>
		/// If True, CRLF (a carriage return followed by a line feed) is used to separate lines written to the .csv file. If False, 
		/// just a line feed is used.
		/// </summary>
		public bool Crlf {
			get { return CkCsvU_getCrlfW(m_pObj) != 0; }
			set { CkCsvU_putCrlfW(m_pObj, value ? 1 : 0); }
		}
#endif

		/// <summary>
		/// When VerboseLogging is turned on, additional debug information is saved to this filepath in XML format.
		/// </summary>
		public String DebugLogFilePath {
			get { return ckFromUni(CkCsvU_debugLogFilePathW(m_pObj)); }
			set { CkCsvU_putDebugLogFilePathW(m_pObj, value); }
		}
#if !WINCE

		/// <summary>
		/// Character that separates fields in the CSV file. The default value is "," (a comma).
		/// </summary>
		public String Delimiter {
			get { return ckFromUni(CkCsvU_delimiterW(m_pObj)); }
			set { CkCsvU_putDelimiterW(m_pObj, value); }
		}
#endif

#if !WINCE

		/// <summary>
		/// If True, fields may be enclosed in double-quotes, so that the delimiter can appear within a field.
		/// </summary>
		public bool EnableQuotes {
			get { return CkCsvU_getEnableQuotesW(m_pObj) != 0; }
			set { CkCsvU_putEnableQuotesW(m_pObj, value ? 1 : 0); }
		}
#endif

#if !WINCE

		/// <summary>
		/// If True, backslash characters are treated as escape characters. If
		/// False, backslashes are just interpreted as normal characters without any special meaning.
		/// </summary>
		public bool EscapeBackslash {
			get { return CkCsvU_getEscapeBackslashW(m_pObj) != 0; }
			set { CkCsvU_putEscapeBackslashW(m_pObj, value ? 1 : 0); }
		}
#endif

#if !WINCE

		/// <summary>
		/// Indicates whether or not the CSV file contains column names.
		/// </summary>
		public bool HasColumnNames {
			get { return CkCsvU_getHasColumnNamesW(m_pObj) != 0; }
			set { CkCsvU_putHasColumnNamesW(m_pObj, value ? 1 : 0); }
		}
#endif

		/// <summary>
		/// The log of the last method call, in HTML format.
		/// </summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkCsvU_lastErrorHtmlW(m_pObj)); }
		}
		/// <summary>
		/// The log of the last method call, in plain text.
		/// </summary>
		public String LastErrorText {
			get { return ckFromUni(CkCsvU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// The log of the last method call, in XML format.
		/// </summary>
		public String LastErrorXml {
			get { return ckFromUni(CkCsvU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides the ability for an application to test if its previous method call succeeded or not.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkCsvU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkCsvU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}
#if !WINCE

		/// <summary>
		/// Returns the number of columns loaded into this object.
		/// </summary>
		public int NumColumns {
			get { return CkCsvU_getNumColumnsW(m_pObj); }
		}
#endif

		/// <summary>
		/// Returns the number of rows (or lines) loaded into this object.
		/// </summary>
		public int NumRows {
			get { return CkCsvU_getNumRowsW(m_pObj); }
		}

#if !WINCE

		/// <summary>
		/// If True, verbose diagnostics are logged to the file indicated by the DebugLogFilePath property.
		/// </summary>
		public bool VerboseLogging {
			get { return CkCsvU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkCsvU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}
#endif

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public String Version {
			get { return ckFromUni(CkCsvU_versionW(m_pObj)); }
		}
#if !WINCE

		/// <summary>
		/// Deletes the column in this object at the specified zero-based index. The first column is at index 0, and so on.
		/// </summary>
		public bool DeleteColumn(int index)
		{
			
			int retVal = CkCsvU_DeleteColumnW(m_pObj, index);
			return (retVal != 0);
		}
#endif
#if !WINCE

		/// <summary>
		/// Deletes the column in this object having the indicated column name.
		/// </summary>
		public bool DeleteColumnByName(String columnName)
		{
			
			int retVal = CkCsvU_DeleteColumnByNameW(m_pObj, columnName);
			return (retVal != 0);
		}
#endif

		/// <summary>
		/// Deletes a row in this object at the specified zero-based index. The first row is at index 0, and so on.
		/// </summary>
		public bool DeleteRow(int index)
		{
			
			int retVal = CkCsvU_DeleteRowW(m_pObj, index);
			return (retVal != 0);
		}

		/// <summary>
		/// Returns the content of the cell at the indicated row/column coordinates.
		/// </summary>
		public String GetCell(int row, int col)
		{
			
			IntPtr retVal = CkCsvU_getCellW(m_pObj, row, col);
			return ckFromUni(retVal);
		}
#if !WINCE

		/// <summary>
		/// Returns the content of the cell at the indicated row/column coordinates, with the column indicated by name.
		/// </summary>
		public String GetCellByName(int rowIndex, String columnName)
		{
			
			IntPtr retVal = CkCsvU_getCellByNameW(m_pObj, rowIndex, columnName);
			return ckFromUni(retVal);
		}
#endif
#if !WINCE

		/// <summary>
		/// Returns the column name at the given zero-based index.
		/// </summary>
		public String GetColumnName(int index)
		{
			
			IntPtr retVal = CkCsvU_getColumnNameW(m_pObj, index);
			return ckFromUni(retVal);
		}
#endif

		/// <summary>
		/// Returns the column index (starting at 0) of the column having the indicated name.
		/// </summary>
		public int GetIndex(String columnName)
		{
			
			int retVal = CkCsvU_GetIndexW(m_pObj, columnName);
			return retVal;
		}
#if !WINCE

		/// <summary>
		/// Returns the number of columns in the row at the given zero-based index.
		/// </summary>
		public int GetNumCols(int row)
		{
			
			int retVal = CkCsvU_GetNumColsW(m_pObj, row);
			return retVal;
		}
#endif

		/// <summary>
		/// Loads the CSV in this object from a file.
		/// </summary>
		public bool LoadFile(String path)
		{
			
			int retVal = CkCsvU_LoadFileW(m_pObj, path);
			return (retVal != 0);
		}
#if !WINCE

		/// <summary>
		/// Loads the CSV in this object from a file.
		/// </summary>
		public bool LoadFile2(String filename, String charset)
		{
			
			int retVal = CkCsvU_LoadFile2W(m_pObj, filename, charset);
			return (retVal != 0);
		}
#endif

		/// <summary>
		/// Loads the CSV in this object from a string.
		/// </summary>
		public bool LoadFromString(String csvData)
		{
			
			int retVal = CkCsvU_LoadFromStringW(m_pObj, csvData);
			return (retVal != 0);
		}
#if !WINCE

		/// <summary>
		/// Returns True if the csv row at the indicated zero-based index matches the given matchPattern.
		/// </summary>
		public bool RowMatches(int rowIndex, String matchPattern, bool caseSensitive)
		{
			
			int retVal = CkCsvU_RowMatchesW(m_pObj, rowIndex, matchPattern, (caseSensitive ? 1 : 0));
			return (retVal != 0);
		}
#endif

		/// <summary>
		/// Save CSV data to a file. The CSV data currently accumulated in this component object is saved.
		/// </summary>
		public bool SaveFile(String path)
		{
			
			int retVal = CkCsvU_SaveFileW(m_pObj, path);
			return (retVal != 0);
		}
#if !WINCE

		/// <summary>
		/// Save CSV data to a file. The CSV data currently accumulated in this component object is saved.
		/// </summary>
		public bool SaveFile2(String filename, String charset)
		{
			
			int retVal = CkCsvU_SaveFile2W(m_pObj, filename, charset);
			return (retVal != 0);
		}
#endif
#if !WINCE

		/// <summary>
		/// Save the last-error information to a file.
		/// </summary>
		public bool SaveLastError(String path)
		{
			
			int retVal = CkCsvU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}
#endif

		/// <summary>
		/// Return CSV data as a string.
		/// </summary>
		public String SaveToString()
		{
			
			IntPtr retVal = CkCsvU_saveToStringW(m_pObj);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Sets the cell content at a given row and column location. Rows and columns are zero-based. Thus, the upper-left cell is at row index 0, column index 0.
		/// </summary>
		public bool SetCell(int row, int col, String content)
		{
			
			int retVal = CkCsvU_SetCellW(m_pObj, row, col, content);
			return (retVal != 0);
		}
#if !WINCE

		/// <summary>
		/// Sets the cell content at a given row, with the column indicated by name. Rows are zero-based.
		/// </summary>
		public bool SetCellByName(int rowIndex, String columnName, String contentStr)
		{
			
			int retVal = CkCsvU_SetCellByNameW(m_pObj, rowIndex, columnName, contentStr);
			return (retVal != 0);
		}
#endif
#if !WINCE

		/// <summary>
		/// Sets the name of the column at the given zero-based index.
		/// </summary>
		public bool SetColumnName(int index, String columnName)
		{
			
			int retVal = CkCsvU_SetColumnNameW(m_pObj, index, columnName);
			return (retVal != 0);
		}
#endif
#if !WINCE

		/// <summary>
		/// Sorts by column, either ascending or descending, and optionally case insensitive or sensitive.
		/// </summary>
		public bool SortByColumn(String columnName, bool ascending, bool caseSensitive)
		{
			
			int retVal = CkCsvU_SortByColumnW(m_pObj, columnName, (ascending ? 1 : 0), (caseSensitive ? 1 : 0));
			return (retVal != 0);
		}
#endif

	}
}
