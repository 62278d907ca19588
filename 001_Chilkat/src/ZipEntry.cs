using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// CLASS: ZipEntry
	/// </summary>
	public class ZipEntry : CkObject
	{
		
		/// <summary>
		/// ABORTCHECKWIN32 function address for Chilkat callbacks in both Windows and Linux
		/// This function address is passed into setAbortCheckCb
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		

		/// <summary>
		/// PERCENTDONEWIN32 function address for Chilkat callbacks in both Windows and Linux
		/// This function address is passed into setPercentDoneCb
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, 				[MarshalAs(UnmanagedType.Bool)] out bool abort);
		

		/// <summary>
		/// PROGRESSINFOWIN32 function address for Chilkat callbacks in both Windows and Linux
		/// This function address is passed into setProgressInfoCb
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, 			[MarshalAs(UnmanagedType.LPWStr)] string value);
		

		/// <summary>
		/// TASKCOMPLETEDWIN32 function address for Chilkat callbacks in both Windows and Linux
		/// This function address is passed into setTaskIdCompletedCb
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
		

		/// <summary>
		/// TEXTDATAWIN32 function address for Chilkat callbacks in both Windows and Linux
		/// This function address is passed into setTextDataCb
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_Create2W", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_Create2W(int bCallbackOwned);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_setupReturnedObjCb", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_setupReturnedObjCb(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_DisposeW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_DisposeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_commentW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_commentW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putCommentW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putCommentW(IntPtr pObj, string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getCompressedLengthW", CharSet=CharSet.Unicode)]
		static extern uint CkZipEntryU_getCompressedLengthW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getCompressedLength64W", CharSet=CharSet.Unicode)]
		static extern long CkZipEntryU_getCompressedLength64W(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getCompressionLevelW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getCompressionLevelW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putCompressionLevelW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putCompressionLevelW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getCompressionMethodW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getCompressionMethodW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putCompressionMethodW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putCompressionMethodW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getCrcW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getCrcW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_debugLogFilePathW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getEncryptionKeyLenW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getEncryptionKeyLenW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getEntryIDW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getEntryIDW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getEntryTypeW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getEntryTypeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_fileDateTimeStrW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_fileDateTimeStrW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putFileDateTimeStrW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putFileDateTimeStrW(IntPtr pObj, string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_fileNameW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_fileNameW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putFileNameW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putFileNameW(IntPtr pObj, string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_fileNameHexW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_fileNameHexW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getHeartbeatMsW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getHeartbeatMsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putHeartbeatMsW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getIsAesEncryptedW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getIsAesEncryptedW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getIsDirectoryW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getIsDirectoryW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_lastErrorHtmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_lastErrorTextW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_lastErrorTextW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_lastErrorXmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getTextFlagW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getTextFlagW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putTextFlagW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putTextFlagW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getUncompressedLengthW", CharSet=CharSet.Unicode)]
		static extern uint CkZipEntryU_getUncompressedLengthW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getUncompressedLength64W", CharSet=CharSet.Unicode)]
		static extern long CkZipEntryU_getUncompressedLength64W(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_getVerboseLoggingW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_versionW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_versionW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_AppendDataW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_AppendDataW(IntPtr pObj, IntPtr inData);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_AppendDataAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_AppendDataAsyncW(IntPtr pObj, IntPtr inData);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_AppendStringW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_AppendStringW(IntPtr pObj, string strContent, string charset);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_AppendStringAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_AppendStringAsyncW(IntPtr pObj, string strContent, string charset);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_CopyW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_CopyW(IntPtr pObj, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_copyToBase64W", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_copyToBase64W(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_copyToHexW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_copyToHexW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_ExtractW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_ExtractW(IntPtr pObj, string dirPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_ExtractAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_ExtractAsyncW(IntPtr pObj, string dirPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_ExtractIntoW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_ExtractIntoW(IntPtr pObj, string dirPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_ExtractIntoAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_ExtractIntoAsyncW(IntPtr pObj, string dirPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_GetDtW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_GetDtW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_InflateW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_InflateW(IntPtr pObj, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_InflateAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_InflateAsyncW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_LoadTaskCallerW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_NextEntryW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_NextEntryW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_NextMatchingEntryW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_NextMatchingEntryW(IntPtr pObj, string matchStr);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_ReplaceDataW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_ReplaceDataW(IntPtr pObj, IntPtr inData);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_ReplaceStringW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_ReplaceStringW(IntPtr pObj, string strContent, string charset);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_SetDtW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_SetDtW(IntPtr pObj, IntPtr dt);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_UnzipToBdW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_UnzipToBdW(IntPtr pObj, IntPtr binData);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_UnzipToBdAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_UnzipToBdAsyncW(IntPtr pObj, IntPtr binData);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_UnzipToSbW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_UnzipToSbW(IntPtr pObj, int lineEndingBehavior, string srcCharset, IntPtr sb);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_UnzipToSbAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_UnzipToSbAsyncW(IntPtr pObj, int lineEndingBehavior, string srcCharset, IntPtr sb);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_UnzipToStreamW", CharSet=CharSet.Unicode)]
		static extern int CkZipEntryU_UnzipToStreamW(IntPtr pObj, IntPtr toStream);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_UnzipToStreamAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_UnzipToStreamAsyncW(IntPtr pObj, IntPtr toStream);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_unzipToStringW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_unzipToStringW(IntPtr pObj, int lineEndingBehavior, string srcCharset);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_UnzipToStringAsyncW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkZipEntryU_UnzipToStringAsyncW(IntPtr pObj, int lineEndingBehavior, string srcCharset);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_setFnAbortCheckW(IntPtr pObj, ZipEntry.AbortCheck delegateFn);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_setFnPercentDoneW(IntPtr pObj, ZipEntry.PercentDone delegateFn);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_setFnProgressInfoW(IntPtr pObj, ZipEntry.ProgressInfo delegateFn);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_setFnTaskIdCompletedW(IntPtr pObj, ZipEntry.TaskIdCompleted delegateFn);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkZipEntryU_setFnTextDataW", CharSet=CharSet.Unicode)]
		static extern void CkZipEntryU_setFnTextDataW(IntPtr pObj, ZipEntry.TextData delegateFn);
		

		private IntPtr m_pObj;
		/// <summary>
		/// Set true by both constructors, so every instance owns and must release its native
		/// object.
		/// </summary>
		private bool m_needDisposal = false;	// true if our object is disposable -- i.e. if it exists only within the context of this object.
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		
		/// <summary>
		/// Creates a new instance of the ZipEntry class.
		/// </summary>
		public ZipEntry()
		{
		    // The argument 1 is passed as bCallbackOwned when the native object is created; its
		    // handle is then released by disposeUnmanaged.
		    m_pObj = CkZipEntryU_Create2W(1);
		    m_needDisposal = true;
		}

		/// <remarks>
		/// Internal use only.
		/// </remarks>
		public ZipEntry(IntPtr p)
		    {
		    m_pObj = p;
		    // Objects handed back by the native side are owned by this wrapper as well, so
		    // disposal releases them exactly as for instances built by the parameterless
		    // constructor.
		    m_needDisposal = true;
		    // Registers the returned native object for callbacks before any member is used, so
		    // progress and abort events reach this instance.
		    CkZipEntryU_setupReturnedObjCb(m_pObj);
		    }

		/// <summary>
		/// Called from CkObject.Dispose.
		/// </summary>
		protected override void disposeUnmanaged()
		{
		    // Only handles this instance owns are released; with m_needDisposal false the native
		    // object is left alone.
		    if (m_needDisposal)
		        {
		        // The flag is cleared before the native call, so a second pass through here
		        // (Dispose followed by the finalizer) does nothing and the handle is never
		        // released twice.
		        m_needDisposal = false;
		        IntPtr tmp = m_pObj;
		        // m_pObj is zeroed before the native dispose runs, so no member keeps using a
		        // released handle through this field.
		        m_pObj = IntPtr.Zero;
		        CkZipEntryU_DisposeW(tmp);
		        }
		}

		/// <summary>
		///  Releases the native object when this instance is finalized.
		/// </summary>
		~ZipEntry()
		{
		    // The finalizer is the fallback when Dispose was never called; the m_needDisposal
		    // guard makes the two paths safe to combine.
		    this.disposeUnmanaged();
		}
		
		/// <summary>
		/// Gets the pointer to the Chilkat-internal C/C++ implementation class instance.
		/// </summary>
		/// <remarks>
		///  Intended for internal use only.
		/// </remarks>
		public IntPtr getImpl()
				{
		    // The raw handle is shared, not copied; it is invalid once this instance has been
		    // disposed, and callers must not release it themselves.
		    return m_pObj;
		}
		

		/// <summary>
		/// Sets the Chilkat callback object reference for the AbortCheck callback.
		/// Chilkat objects call sink.AbortCheckWin32() method.
		/// <para>
		/// </para>
		/// <para>
		/// The callback object class must expose the instance method:
		/// 
		/// 	public void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// </para>
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
		    // Replaces any earlier AbortCheck callback; the native side calls the delegate with an
		    // out flag, and setting it true requests an abort.
		    m_abortCheckCb = callbackObj;
		    CkZipEntryU_setFnAbortCheckW(m_pObj,callbackObj);
		}
		

		/// <summary>
		/// Sets the Chilkat callback object reference for the PercentDone callback.
		/// Chilkat objects call sink.PercentDoneWin32() method.
		/// <para>
		/// </para>
		/// <para>
		/// The callback object class must expose the instance method:
		/// 
		/// 	public void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, 				[MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// </para>
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
		    // The callback gets the percent done as an int plus an out flag that can abort the
		    // operation.
		    m_percentDoneCb = callbackObj;
		    CkZipEntryU_setFnPercentDoneW(m_pObj,callbackObj);
		}
		

		/// <summary>
		/// Sets the Chilkat callback object reference for the ProgressInfo callback.
		/// Chilkat objects call sink.ProgressInfoWin32() method.
		/// <para>
		/// </para>
		/// <para>
		/// The callback object class must expose the instance method:
		/// 
		/// 	public void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, 			[MarshalAs(UnmanagedType.LPWStr)] string value);
		/// </para>
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
		    // The callback receives name/value pairs as wide-character strings during the
		    // operation.
		    m_progressInfoCb = callbackObj;
		    CkZipEntryU_setFnProgressInfoW(m_pObj,callbackObj);
		}
		

		/// <summary>
		/// Sets the Chilkat callback object reference for the TaskIdCompleted callback.
		/// Chilkat objects call sink.TaskIdCompletedWin32() method.
		/// <para>
		/// </para>
		/// <para>
		/// The callback object class must expose the instance method:
		/// 
		/// 	public void TaskIdCompleted(int taskId);
		/// </para>
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
		    // The callback receives the id of each background task that completes.
		    m_taskIdCompletedCb = callbackObj;
		    CkZipEntryU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}
		

		/// <summary>
		/// Sets the Chilkat callback object reference for the TextData callback.
		/// Chilkat objects call sink.TextDataWin32() method.
		/// <para>
		/// </para>
		/// <para>
		/// The callback object class must expose the instance method:
		/// 
		/// 	public void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		/// </para>
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
		    // The callback receives text as a wide-character string.
		    m_textDataCb = callbackObj;
		    CkZipEntryU_setFnTextDataW(m_pObj,callbackObj);
		}
		
		/// <summary>
		/// An optional comment for the ZIP entry (also known as the ZIP extra field). See the note below
		/// about this property when accessing an entry obtained from a .ZIP archive.
		/// </summary>
		public string Comment {
			// The native string is converted to a managed string at once.
			get { return ckFromUni(CkZipEntryU_commentW(m_pObj)); }
			// The value is passed as a UTF-16 string because of CharSet.Unicode.
			set { CkZipEntryU_putCommentW(m_pObj,value); }
		}
		

		/// <summary>
		/// The length in bytes of the ZIP entry's compressed data.
		/// </summary>
		public uint CompressedLength {
			// This 32-bit length cannot hold sizes of 4 GB or more; CompressedLength64 gives the
			// full value.
			get { return CkZipEntryU_getCompressedLengthW(m_pObj); }
		}
		

		/// <summary>
		/// The 64-bit length in bytes of the ZIP entry's compressed data.
		/// </summary>
		public long CompressedLength64 {
			// Use this for entries whose compressed size may not fit in 32 bits.
			get { return CkZipEntryU_getCompressedLength64W(m_pObj); }
		}
		

		/// <summary>
		/// The compression level that will be used when adding this entry to a ZIP archive. The allowable range
		/// is 0 to 9, where 0 is no compression, and 9 is the highest (and slowest) compression. This property
		/// may also be set in bulk on the Chilkat.Zip object.
		/// </summary>
		public int CompressionLevel {
			get { return CkZipEntryU_getCompressionLevelW(m_pObj); }
			// No range check is done here; values outside 0 to 9 go to the native side unchanged.
			set { CkZipEntryU_putCompressionLevelW(m_pObj,value); }
		}
		

		/// <summary>
		/// The compression method that will be used when adding this entry to a ZIP archive. Allowable values
		/// are:
		/// 
		/// <ul>
		/// 	<li>8: Deflate (This is the only compression method supported by PKWARE's ZIP specification.)</li>
		/// 	<li>12: BZip2</li>
		/// </ul>
		/// <para>
		/// Only Deflate (8) or BZip2 (12) are supported for write operations. Reading a file compressed
		/// with the PPMd or Lzma method will fail.
		/// </para>
		/// <para>
		/// If the compression method is Deflate (method 8), the CompressionLevel can be 0 to 9. If the
		/// compression level is 0, the data is not actually compressed but only stored with method 8 (Deflate). If the
		/// compression level is 1 to 9 inclusive, the data is actually compressed using Deflate.
		/// </para>
		/// <para>
		/// If the compression method is BZip2 (method 12), the CompressionLevel can be 1 to 9, which turns on BZip2
		/// compression if the level is 1 to 9. If the CompressionLevel is 0, the
		/// data is not actually compressed but only stored with method 12 (BZip2).
		/// </para>
		/// <para>
		/// This property may also be set in bulk on the Chilkat.Zip object.
		/// </para>
		/// </summary>
		public int CompressionMethod {
			get { return CkZipEntryU_getCompressionMethodW(m_pObj); }
			// Passed through unchecked; only 8 and 12 are documented as writable methods.
			set { CkZipEntryU_putCompressionMethodW(m_pObj,value); }
		}
		

		/// <summary>
		/// The 32-bit CRC (cyclic redundancy code) of the entry's uncompressed data.
		/// </summary>
		public int Crc {
			// The CRC is returned as a signed int, so values with the top bit set read as
			// negative; mask with 0xFFFFFFFF as a long to get the unsigned value.
			get { return CkZipEntryU_getCrcW(m_pObj); }
		}
		

		/// <summary>
		/// The path to a debug log file that should be written in certain circumstances when problems are encountered.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkZipEntryU_debugLogFilePathW(m_pObj)); }
			set { CkZipEntryU_putDebugLogFilePathW(m_pObj,value); }
		}
		

		/// <summary>
		/// The AES encryption key length in bits of the ZIP entry that was read from an existing ZIP archive.
		/// This will be 128, 192, or 256 if the ZIP entry is AES encrypted. If the ZIP entry is not AES encrypted,
		/// the value will be 0.
		/// </summary>
		public int EncryptionKeyLen {
			get { return CkZipEntryU_getEncryptionKeyLenW(m_pObj); }
		}
		

		/// <summary>
		/// The Chilkat ID of the ZipEntry.
		/// </summary>
		public int EntryID {
			get { return CkZipEntryU_getEntryIDW(m_pObj); }
		}
		

		/// <summary>
		/// The entry type. Either 0 for a file entry, or 1 for a directory entry.
		/// </summary>
		public int EntryType {
			get { return CkZipEntryU_getEntryTypeW(m_pObj); }
		}
		

		/// <summary>
		/// The file's
		/// date/time in "H:M:S.mmm Y-M-D" format.
		/// </summary>
		public string FileDateTimeStr {
			// Read and written as text in the "H:M:S.mmm Y-M-D" form described above.
			get { return ckFromUni(CkZipEntryU_fileDateTimeStrW(m_pObj)); }
			set { CkZipEntryU_putFileDateTimeStrW(m_pObj,value); }
		}
		

		/// <summary>
		/// The filename within the ZIP that corresponds to this ZipEntry object.
		/// The directory separator within the ZIP is always a forward slash.
		/// </summary>
		public string FileName {
			get { return ckFromUni(CkZipEntryU_fileNameW(m_pObj)); }
			// Separators inside the ZIP are forward slashes, so names set here should use "/".
			set { CkZipEntryU_putFileNameW(m_pObj,value); }
		}
		

		/// <summary>
		/// The full path and filename of the ZipEntry represented in hexidecimal.
		/// This is needed if the ZIP contains filenames created in another char encoding (such as DBCS).
		/// </summary>
		public string FileNameHex {
			// Hex form of the stored name, for names whose encoding cannot be read as text.
			get { return ckFromUni(CkZipEntryU_fileNameHexW(m_pObj)); }
		}
		

		/// <summary>
		/// Sets the heartbeat interval in milliseconds. A heartbeat event is an event where the abort check, percent done, or
		/// progress info callback is called where the event did not occur because
		/// of progress reading or writing the file. For example, if you are unzipping a .ZIP and reading
		/// and uncompressing a very large file, it takes time to do this. The abort check, percent done, and
		/// progress info will tend to be called every 256K bytes read. If you are getting close to the end of
		/// the job, things are normal. However, if you are reading a large file at a slow data rate, the callbacks
		/// might be called too infrequently. Setting the heartbeat will cause the callbacks to be called
		/// even if no task progress has taken place. The default heartbeat interval is 5 seconds when
		/// this property value is 0. This property was introduced in Chilkat v9.5.0.75.
		/// </summary>
		public int HeartbeatMs {
			get { return CkZipEntryU_getHeartbeatMsW(m_pObj); }
			// 0 leaves the native default interval in effect; the value is in milliseconds.
			set { CkZipEntryU_putHeartbeatMsW(m_pObj,value); }
		}
		

		/// <summary>
		/// Set to TRUE if the ZIP entry is AES encrypted. (in other words, uses the
		/// WinZip AES encryption method).
		/// </summary>
		public bool IsAesEncrypted {
			// The native int result is mapped to bool: any nonzero value is true.
			get { return (CkZipEntryU_getIsAesEncryptedW(m_pObj) != 0); }
		}
		

		/// <summary>
		/// TRUE if when uncompressed, this ZipEntry is a file directory entry, which is a entry that consists of
		/// a directory path but no content, or FALSE if this entry is not a directory entry.
		/// </summary>
		public bool IsDirectory {
			// Nonzero from the native side means a directory entry.
			get { return (CkZipEntryU_getIsDirectoryW(m_pObj) != 0); }
		}
		

		/// <summary>
		/// The HTML representation of the LastError* properties. Useful for putting into
		/// an HTML document for display.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkZipEntryU_lastErrorHtmlW(m_pObj)); }
		}
		

		/// <summary>
		/// The plain-text representation of the LastError* properties. This is a convenient
		/// method of obtaining all information about the last failed method call in a single
		/// string.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkZipEntryU_lastErrorTextW(m_pObj)); }
		}
		

		/// <summary>
		/// The XML representation of the LastError* properties. Useful for logging all of the information about
		/// the last error that occurred.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkZipEntryU_lastErrorXmlW(m_pObj)); }
		}
		

		/// <summary>
		/// Provides a means for a program to determine if the previous method call succeeded or
		/// failed. Alternatively, the program may check the return value of each method directly.
		/// (Some examples of methods that return a success/failure back are HTTP.PutFile, MailMan.CheckMail,
		/// Socket.Connect, etc.)
		/// <para>
		/// This property is available to all methods that do not explicitly return a success/failure indication.
		/// (Some examples of methods that do not return a success/failure indication are Atom.AddEntry,
		/// Cert.GetIssuerCert, CharsetJ.ConvertToUtf8, etc.)... To help determine why a failure occurred in
		/// methods that don't return a success/failure indication, check the
		/// LastErrorHtml, LastErrorText, or LastErrorXml properties.
		/// </para>
		/// <para>
		/// If the program uses separate threads to call methods
		/// from a single instance of any Chilkat class, then the LastMethodSuccess property should not be used
		/// because its value may be indeterminate. This class provides a thread-safe mechanism for
		/// capturing method success/failure: Simply pass a LogBase object reference to the last argument in
		/// any method that supports a LogBase object. LogBase.LastMethodSuccess provides the same
		/// information and is safe to check immediately after a method call has returned in a multi-threaded
		/// environment.
		/// </para>
		/// </summary>
		public bool LastMethodSuccess {
			// Nonzero maps to true; the value reflects the most recent call on this instance only.
			get { return (CkZipEntryU_getLastMethodSuccessW(m_pObj) != 0); }
			// true is sent as 1 and false as 0, the same encoding used by the other boolean
			// setters.
			set { CkZipEntryU_putLastMethodSuccessW(m_pObj,value?1:0); }
		}
		

		/// <summary>
		/// If true, then options that are normally used for text files should be used to compress
		/// this entry. In C/C++: The SetFileOptions indicates the UNIX file has an option such as binary or text mode.
		/// On some UNIX systems, the "text mode" indicates whether carriage returns or line feeds
		/// are automatically generated at the end of each line. Default is False.
		/// </summary>
		public bool TextFlag {
			get { return (CkZipEntryU_getTextFlagW(m_pObj) != 0); }
			// Booleans cross to the native side as 1 or 0.
			set { CkZipEntryU_putTextFlagW(m_pObj,value?1:0); }
		}
		

		/// <summary>
		/// The length in bytes of the ZIP entry's uncompressed data.
		/// </summary>
		public uint UncompressedLength {
			// 32-bit view of the size; entries of 4 GB or more need UncompressedLength64.
			get { return CkZipEntryU_getUncompressedLengthW(m_pObj); }
		}
		

		/// <summary>
		/// The 64-bit length in bytes of the ZIP entry's uncompressed data.
		/// </summary>
		public long UncompressedLength64 {
			// The full size, e.g. a 5 GB entry reads as 5368709120 here.
			get { return CkZipEntryU_getUncompressedLength64W(m_pObj); }
		}
		

		/// <summary>
		/// If set to True, additional information about ZIP operations is recorded in the LogData property, which
		/// is useful for debugging purposes.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkZipEntryU_getVerboseLoggingW(m_pObj) != 0); }
			// Encoded as 1 or 0 like the other flags.
			set { CkZipEntryU_putVerboseLoggingW(m_pObj,value?1:0); }
		}
		

		/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public string Version {
			get { return ckFromUni(CkZipEntryU_versionW(m_pObj)); }
		}
		

		/// <summary>
		/// Appends binary data to the content of this ZIP entry. 
		/// </summary>
		public bool AppendData(byte[] inData)
		{
		    IntPtr inDataBd = newCkByteData();
		    // ckFromBytes may allocate unmanaged memory for the byte array; a zero result means
		    // nothing was allocated and nothing must be freed.
		    IntPtr inDataMem = ckFromBytes(inData,inDataBd);
		    int retVal = CkZipEntryU_AppendDataW(m_pObj,inDataBd);
		    // The unmanaged buffer is freed only after the native call returns, because the
		    // byte-data object points into it during the call.
		    if (inDataMem != IntPtr.Zero)
		        Marshal.FreeHGlobal(inDataMem);
		    // The byte-data wrapper is released on every path, whether or not the append
		    // succeeded.
		    disposeCkByteData(inDataBd);
		    return (retVal != 0);
		}
		

		/// <summary>
		/// Creates an asynchronous task to call the AppendData method with the following arguments:
		/// <para>
		/// Appends binary data to the content of this ZIP entry. 
		/// </para>
		/// </summary>
		public Task AppendDataAsync(byte[] inData)
		{
		    IntPtr inDataBd = newCkByteData();
		    IntPtr inDataMem = ckFromBytes(inData,inDataBd);
		    // The input buffer is freed right after the task is created, so the native task must
		    // already hold its own copy of the data by the time it runs.
		    IntPtr retObj = CkZipEntryU_AppendDataAsyncW(m_pObj,inDataBd);
		    if (inDataMem != IntPtr.Zero)
		        Marshal.FreeHGlobal(inDataMem);
		    disposeCkByteData(inDataBd);
		    // A zero handle means no task could be created; null is returned instead of a Task
		    // wrapping an invalid handle.
		    if (retObj == IntPtr.Zero)
		        return null;

		    return new Task(retObj);
		}
		
		/// <summary>
		/// Appends a string to the content of thie ZIP entry. The 
		/// character encoding of the ZIP entry is set by the charset. 
		/// </summary>
		public bool AppendString(string strContent, string charset)
		{
		    // The charset names the encoding the text is stored in within the entry; the result is
		    // nonzero on success.
		    int retVal = CkZipEntryU_AppendStringW(m_pObj,strContent,charset);
		    return (retVal != 0);
		}
		

		/// <summary>
		/// Creates an asynchronous task to call the AppendString method with the following arguments:
		/// <para>
		/// Appends a string to the content of thie ZIP entry. The 
		/// character encoding of the ZIP entry is set by the charset. 
		/// </para>
		/// </summary>
		public Task AppendStringAsync(string strContent, string charset)
		{
		    // The strings are marshalled at the call, so the task does not depend on the managed
		    // strings afterwards.
		    IntPtr retObj = CkZipEntryU_AppendStringAsyncW(m_pObj,strContent,charset);
		    if (retObj == IntPtr.Zero)
		        return null;

		    return new Task(retObj);
		}
		
		/// <summary>
		/// Returns a copy of the ZIP entry's uncompressed contents.
		/// </summary>
		public byte[] Copy()
		{
		    IntPtr pRetVal = newCkByteData();
		    // The success result is ignored; on failure the returned array is whatever the
		    // byte-data object holds, and LastMethodSuccess reports the outcome.
		    CkZipEntryU_CopyW(m_pObj,pRetVal);
		    // The bytes are copied into managed memory before the native byte-data object is
		    // disposed on the next line, so this order must stay.
		    byte[] returnData = ckToBytes(pRetVal);
		    disposeCkByteData(pRetVal);
		    return returnData;
		}
		
		/// <summary>
		/// Same as Copy, but returns the entry contents as a Base64 encoded string.
		/// </summary>
		public string CopyToBase64()
		{
		    // The native result is converted to a managed string right away, before any other call
		    // on this object can change it.
		    IntPtr returnVal = CkZipEntryU_copyToBase64W(m_pObj);
		    return ckFromUni(returnVal);
		}
		

		/// <summary>
		/// Returns the entry contents as a hexidecimal string.
		/// </summary>
		public string CopyToHex()
		{
		    // Converted at once, like CopyToBase64.
		    IntPtr returnVal = CkZipEntryU_copyToHexW(m_pObj);
		    return ckFromUni(returnVal);
		}
		
		/// <summary>
		/// Extracts the ZipEntry to a directory given by dirPath. Returns true for success,
		/// false for failure.
		/// </summary>
		public bool Extract(string dirPath)
		{
		    // The entry's stored directory path is recreated under dirPath.
		    int retVal = CkZipEntryU_ExtractW(m_pObj,dirPath);
		    return (retVal != 0);
		}
		

		/// <summary>
		/// Creates an asynchronous task to call the Extract method with the following arguments:
		/// <para>
		/// Extracts the ZipEntry to a directory given by dirPath. Returns true for success,
		/// false for failure.
		/// </para>
		/// </summary>
		public Task ExtractAsync(string dirPath)
		{
		    // Returns null when the task could not be created.
		    IntPtr retObj = CkZipEntryU_ExtractAsyncW(m_pObj,dirPath);
		    if (retObj == IntPtr.Zero)
		        return null;

		    return new Task(retObj);
		}
		

		/// <summary>
		/// Extracts a ZIP entry into a directory without using (without recreating) the ZIP entry's directory structure.
		/// For example, if a ZIP entry has a path "c/home/fil.txt", then calling ExtractInto on this ZIP
		/// entry with a dirPath equal to "tmp" would result in the uncompressed file
		/// being written to the path "tmp/fil.txt"
		/// </summary>
		public bool ExtractInto(string dirPath)
		{
		    // Only the file name part of the entry path is kept, e.g. "c/home/fil.txt" into "tmp"
		    // gives "tmp/fil.txt".
		    int retVal = CkZipEntryU_ExtractIntoW(m_pObj,dirPath);
		    return (retVal != 0);
		}
		

		/// <summary>
		/// Creates an asynchronous task to call the ExtractInto method with the following arguments:
		/// <para>
		/// Extracts a ZIP entry into a directory without using (without recreating) the ZIP entry's directory structure.
		/// For example, if a ZIP entry has a path "c/home/fil.txt", then calling ExtractInto on this ZIP
		/// entry with a dirPath equal to "tmp" would result in the uncompressed file
		/// being written to the path "tmp/fil.txt"
		/// </para>
		/// </summary>
		public Task ExtractIntoAsync(string dirPath)
		{
		    // Returns null when the task could not be created.
		    IntPtr retObj = CkZipEntryU_ExtractIntoAsyncW(m_pObj,dirPath);
		    if (retObj == IntPtr.Zero)
		        return null;

		    return new Task(retObj);
		}
		
		/// <summary>
		/// Returns the entry "last modified" DateTime. Only the date
		/// and time from the .ZIP entry are used.
		/// The Y-M-D H:M:S portion of the date/time is computed from what is stored in the 
		/// .ZIP entry directory, whereas the DayOfWeek and DateTime.DayOfYear are
		/// computed based on the Y-M-D.
		/// </summary>
		public CkDateTime GetDt()
		{
		    IntPtr retObj = CkZipEntryU_GetDtW(m_pObj);
		    // A zero handle means the date could not be produced, and null is returned rather than
		    // an empty date object.
		    if (retObj == IntPtr.Zero)
		        return null;

		    // The returned CkDateTime wraps a new native object and is owned by the caller.
		    CkDateTime obj = new CkDateTime(retObj);
		    return obj;
		}
		

		/// <summary>
		/// Inflates the ZipEntry and returns the uncompressed content. (Same as Copy)
		/// </summary>
		public byte[] Inflate()
		{
		    IntPtr pRetVal = newCkByteData();
		    // As in Copy, the success result is discarded and the caller checks LastMethodSuccess.
		    CkZipEntryU_InflateW(m_pObj,pRetVal);
		    // Managed copy taken first; disposing pRetVal before this would lose the data.
		    byte[] returnData = ckToBytes(pRetVal);
		    disposeCkByteData(pRetVal);
		    return returnData;
		}
		
		/// <summary>
		/// Creates an asynchronous task to call the Inflate method with the following arguments:
		/// <para>
		/// Inflates the ZipEntry and returns the uncompressed content. (Same as Copy)
		/// </para>
		/// </summary>
		public Task InflateAsync()
		{
		    // The Task owns the returned handle; null means creation failed.
		    IntPtr retObj = CkZipEntryU_InflateAsyncW(m_pObj);
		    if (retObj == IntPtr.Zero)
		        return null;

		    return new Task(retObj);
		}
		

		/// <summary>
		/// Loads a task returned by one of the *Async methods. Tasks can be saved to binary files, and can be loaded from a file (or memory) at some future time. 
		/// This method will load a task that was previously created by any Chilkat object, not necessarily the same Chilkat object as the caller. 
		/// This method will automatically detect the type of task being loaded, and will require that this object has the appropriate pre-requisites for running such a task.
		/// </summary>
		public bool LoadTaskCaller(Task task)
		{
		    // A null task is passed as a zero handle; the native side reports the failure through
		    // the return value.
		    int retVal = CkZipEntryU_LoadTaskCallerW(m_pObj,task != null ? task.getImpl() : IntPtr.Zero);
		    return (retVal != 0);
		}
		
		/// <summary>
		/// After a .ZIP file has been read/opened with OpenZip, the 
		/// subsequent calls to the EntryHeader method return 
		/// successive ZipEntry objects. When
		/// there are no more ZipEntry
		/// objects, the returned value will be null.
		/// <para>
		/// <link Chilkat.EntryHeader>Entry-Header Example</link>
		/// </para>
		/// </summary>
		public ZipEntry NextEntry()
		{
		    // A zero handle marks the end of the entries and becomes null for the caller.
		    IntPtr retObj = CkZipEntryU_NextEntryW(m_pObj);
		    if (retObj == IntPtr.Zero)
		        return null;

		    // Each returned entry becomes a new owning wrapper, so each must be disposed on its
		    // own and does not share lifetime with this instance.
		    ZipEntry obj = new ZipEntry(retObj);
		    return obj;
		}
		

		/// <summary>
		/// Returns the next entry in a ZIP having an entry filename that matches matchStr, where the "*" wildcard (matches 0 to many
		/// of any characters) and the "?" wildcard (matches exactly 1 of any character) are supported. Returns null if no more matching
		/// entries are found. The entries within the ZIP are
		/// numbered from 1 to N, 1 being the first entry, N the last.
		/// </summary>
		public ZipEntry NextMatchingEntry(string matchStr)
		{
		    // Returns null when no later entry's name matches; "*" matches any run of characters
		    // and "?" matches exactly one.
		    IntPtr retObj = CkZipEntryU_NextMatchingEntryW(m_pObj,matchStr);
		    if (retObj == IntPtr.Zero)
		        return null;

		    // As with NextEntry, the caller owns the returned wrapper.
		    ZipEntry obj = new ZipEntry(retObj);
		    return obj;
		}
		
		/// <summary>
		/// Replaces the entry content with the contents of binary data given by inData.
		/// </summary>
		public bool ReplaceData(byte[] inData)
		{
		    IntPtr inDataBd = newCkByteData();
		    // Same buffer lifetime as AppendData: the unmanaged copy must outlive the native call
		    // and is freed right after it.
		    IntPtr inDataMem = ckFromBytes(inData,inDataBd);
		    int retVal = CkZipEntryU_ReplaceDataW(m_pObj,inDataBd);
		    // Freed only when ckFromBytes actually allocated memory.
		    if (inDataMem != IntPtr.Zero)
		        Marshal.FreeHGlobal(inDataMem);
		    // Released on every path so the byte-data wrapper never leaks.
		    disposeCkByteData(inDataBd);
		    return (retVal != 0);
		}
		
		/// <summary>
		/// Replaces the entry content with the contents of the string given by
		/// content. The character encoding of the ZIP entry is set by the charset.
		/// </summary>
		public bool ReplaceString(string strContent, string charset)
		{
		    // The whole content is replaced, not appended, using the given charset.
		    int retVal = CkZipEntryU_ReplaceStringW(m_pObj,strContent,charset);
		    return (retVal != 0);
		}
		

		/// <summary>
		/// Saves the last-error information to a file in either XML, HTML, or plain text format.
		/// </summary>
		public bool SaveLastError(string path)
		{
		    // The result tells whether the file could be written.
		    int retVal = CkZipEntryU_SaveLastErrorW(m_pObj,path);
		    return (retVal != 0);
		}
		
		/// <summary>
		/// Sets the entry "last modified" date/time.
		/// </summary>
		public void SetDt(CkDateTime dt)
		{
		    // A null date is passed as a zero handle; since this method returns nothing,
		    // LastMethodSuccess is the way to learn the result.
		    CkZipEntryU_SetDtW(m_pObj,dt != null ? dt.getImpl() : IntPtr.Zero);
		}
		

		/// <summary>
		/// Unzips the ZipEntry and places the uncompressed data into binData.
		/// </summary>
		public bool UnzipToBd(BinData binData)
		{
		    // A null BinData becomes a zero handle, so a missing target is reported as a false
		    // return, not an exception here.
		    int retVal = CkZipEntryU_UnzipToBdW(m_pObj,binData != null ? binData.getImpl() : IntPtr.Zero);
		    return (retVal != 0);
		}
		

		/// <summary>
		/// Creates an asynchronous task to call the UnzipToBd method with the following arguments:
		/// <para>
		/// Unzips the ZipEntry and places the uncompressed data into binData.
		/// </para>
		/// </summary>
		public Task UnzipToBdAsync(BinData binData)
		{
		    // The BinData must stay alive until the task finishes, since only its native handle is
		    // captured.
		    IntPtr retObj = CkZipEntryU_UnzipToBdAsyncW(m_pObj,binData != null ? binData.getImpl() : IntPtr.Zero);
		    if (retObj == IntPtr.Zero)
		        return null;

		    return new Task(retObj);
		}
		

		/// <summary>
		/// Unzips the ZipEntry and places the uncompressed data into sb.
		/// </summary>
		public bool UnzipToSb(int lineEndingBehavior, string srcCharset, StringBuilder sb)
		{
		    // A null StringBuilder becomes a zero handle and makes the call fail rather than
		    // throw.
		    int retVal = CkZipEntryU_UnzipToSbW(m_pObj,lineEndingBehavior,srcCharset,sb != null ? sb.getImpl() : IntPtr.Zero);
		    return (retVal != 0);
		}
		

		/// <summary>
		/// Creates an asynchronous task to call the UnzipToSb method with the following arguments:
		/// <para>
		/// Unzips the ZipEntry and places the uncompressed data into sb.
		/// </para>
		/// </summary>
		public Task UnzipToSbAsync(int lineEndingBehavior, string srcCharset, StringBuilder sb)
		{
		    // The StringBuilder is written when the task runs, so it must remain alive and
		    // undisposed until then.
		    IntPtr retObj = CkZipEntryU_UnzipToSbAsyncW(m_pObj,lineEndingBehavior,srcCharset,sb != null ? sb.getImpl() : IntPtr.Zero);
		    if (retObj == IntPtr.Zero)
		        return null;

		    return new Task(retObj);
		}
		

		/// <summary>
		/// Expands (uncompresses) the contents of the ZIP entry and writes it to a stream.
		/// </summary>
		public bool UnzipToStream(Stream toStream)
		{
		    // A null stream is passed as a zero handle and the native side reports the failure.
		    int retVal = CkZipEntryU_UnzipToStreamW(m_pObj,toStream != null ? toStream.getImpl() : IntPtr.Zero);
		    return (retVal != 0);
		}
		

		/// <summary>
		/// Creates an asynchronous task to call the UnzipToStream method with the following arguments:
		/// <para>
		/// Expands (uncompresses) the contents of the ZIP entry and writes it to a stream.
		/// </para>
		/// </summary>
		public Task UnzipToStreamAsync(Stream toStream)
		{
		    // Only the stream's native handle is captured, so the stream must outlive the task.
		    IntPtr retObj = CkZipEntryU_UnzipToStreamAsyncW(m_pObj,toStream != null ? toStream.getImpl() : IntPtr.Zero);
		    if (retObj == IntPtr.Zero)
		        return null;

		    return new Task(retObj);
		}
		

		/// <summary>
		/// Unzips the ZipEntry and returns the uncompressed data.
		/// </summary>
		public string UnzipToString(int lineEndingBehavior, string srcCharset)
		{
		    // The string is converted from the native wide-character result; on failure the value
		    // comes from ckFromUni and LastMethodSuccess tells whether the unzip worked.
		    IntPtr returnVal = CkZipEntryU_unzipToStringW(m_pObj,lineEndingBehavior,srcCharset);
		    return ckFromUni(returnVal);
		}
		

		/// <summary>
		/// Creates an asynchronous task to call the UnzipToString method with the following arguments:
		/// <para>
		/// Unzips the ZipEntry and returns the uncompressed data.
		/// </para>
		/// </summary>
		public Task UnzipToStringAsync(int lineEndingBehavior, string srcCharset)
		{
		    // The same zero-handle-to-null rule as the other async methods applies.
		    IntPtr retObj = CkZipEntryU_UnzipToStringAsyncW(m_pObj,lineEndingBehavior,srcCharset);
		    if (retObj == IntPtr.Zero)
		        return null;

		    return new Task(retObj);
		}
		

	}
}
