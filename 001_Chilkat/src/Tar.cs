using System;
using System.Runtime.InteropServices;


namespace Chilkat {
	public class Tar : CkObject {

		private IntPtr m_pObj;

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_Create2W(int bCallbackOwned);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_setupReturnedObjCb(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_DisposeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getCaptureXmlListingW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putCaptureXmlListingW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_charsetW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_debugLogFilePathW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getDirModeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putDirModeW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_dirPrefixW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putDirPrefixW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getFileModeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putFileModeW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getGroupIdW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putGroupIdW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_groupNameW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putGroupNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getHeartbeatMsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_lastErrorHtmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_lastErrorTextW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_lastErrorXmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getMatchCaseSensitiveW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putMatchCaseSensitiveW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_mustMatchW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putMustMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_mustNotMatchW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putMustNotMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getNoAbsolutePathsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putNoAbsolutePathsW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getNumDirRootsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getPercentDoneScaleW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putPercentDoneScaleW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getScriptFileModeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putScriptFileModeW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getSuppressOutputW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putSuppressOutputW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getUntarCaseSensitiveW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putUntarCaseSensitiveW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getUntarDebugLogW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putUntarDebugLogW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getUntarDiscardPathsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putUntarDiscardPathsW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_untarFromDirW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putUntarFromDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_untarMatchPatternW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putUntarMatchPatternW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getUntarMaxCountW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putUntarMaxCountW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getUserIdW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putUserIdW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_userNameW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putUserNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_getVerboseLoggingW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_versionW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_writeFormatW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putWriteFormatW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_xmlListingW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_putXmlListingW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_AddDirRootW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_AddDirRoot2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string rootPrefix, [MarshalAs(UnmanagedType.LPWStr)] string rootPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_AddFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_AddFile2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePath, [MarshalAs(UnmanagedType.LPWStr)] string pathWithinTar);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_CreateDebW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string controlPath, [MarshalAs(UnmanagedType.LPWStr)] string dataPath, [MarshalAs(UnmanagedType.LPWStr)] string debPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_getDirRootW(IntPtr pObj, int index);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_listXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_ListXmlAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_UntarW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_UntarAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_UntarBz2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_UntarBz2AsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_UntarFirstMatchingToBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath, [MarshalAs(UnmanagedType.LPWStr)] string matchPattern, IntPtr bd);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_UntarFirstMatchingToMemoryW(IntPtr pObj, IntPtr tarFileBytes, [MarshalAs(UnmanagedType.LPWStr)] string matchPattern, IntPtr outBytes);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_UntarFromMemoryW(IntPtr pObj, IntPtr tarFileBytes);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_UntarFromMemoryAsyncW(IntPtr pObj, IntPtr tarFileBytes);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_UntarGzW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_UntarGzAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_UntarZW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_UntarZAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_VerifyTarW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_VerifyTarAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_WriteTarW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_WriteTarAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tarPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_WriteTarBz2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string bz2Path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_WriteTarBz2AsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string bz2Path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkTarU_WriteTarGzW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string gzPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTarU_WriteTarGzAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string gzPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_setFnAbortCheckW(IntPtr pObj, AbortCheck __fnPtr);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_setFnNextTarFileW(IntPtr pObj, NextTarFile __fnPtr);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_setFnPercentDoneW(IntPtr pObj, PercentDone __fnPtr);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_setFnProgressInfoW(IntPtr pObj, ProgressInfo __fnPtr);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted __fnPtr);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkTarU_setFnTextDataW(IntPtr pObj, TextData __fnPtr);
		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private NextTarFile m_nextTarFileCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		// constructor
		public Tar()
		{
			// The argument 1 is passed as bCallbackOwned. Every instance built here owns its
			// native object and must release it in disposeUnmanaged.
			m_pObj = CkTarU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps a native object pointer produced elsewhere, for example by another native call.
		/// The wrapper takes ownership: m_needDisposal is set, so disposing this wrapper frees the
		/// pointer. The same pointer must not be wrapped twice.
		/// </summary>
		public Tar(IntPtr ptr)
		{
			m_pObj = ptr;
			m_needDisposal = true;
			// Prepares the adopted object for callbacks. This runs only on this path, not when the
			// object is created with CkTarU_Create2W.
			CkTarU_setupReturnedObjCb(m_pObj);
		}

		// This helper method, which is called by the protected Dispose(bool disposing), is the 
		// place where the Chilkat library dll is used to dispose of the C++ object.
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				// Reset the flag first so a second call does nothing. This matters when Dispose
				// runs and the finalizer later calls this method again, which would otherwise free
				// the same native object twice.
				m_needDisposal = false;
				IntPtr tmp_pObj = m_pObj;
				// Clear the handle before the native dispose call, so any later use of this
				// wrapper passes IntPtr.Zero rather than a pointer to a freed object.
				m_pObj = IntPtr.Zero;
				CkTarU_DisposeW(tmp_pObj);
			}
		}

		// destructor
		~Tar()
		{
			// The finalizer reaches the same guarded release as Dispose, so the native object is
			// freed once whichever runs first.
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw handle, which is IntPtr.Zero after disposal. The caller must not keep it
		/// beyond the wrapper's lifetime.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// The callee sets abort to true to ask the running operation to stop. Bool marshalling
		/// maps it to a 4-byte native value.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		// Set by the containing application for callbacks to abort.
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// The delegate is handed directly to native code as a function pointer.
			m_abortCheckCb = callbackObj;
			CkTarU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// fileSize is marshalled as a 64-bit integer, so entries over 2 GB report their full size.
		/// Setting skip to true passes over that entry.
		/// </summary>
		public delegate void NextTarFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] bool isDirectory, [MarshalAs(UnmanagedType.Bool)] out bool skip);
		// Set by the containing application.
		public void setNextTarFileCb(NextTarFile callbackObj)
		{
			m_nextTarFileCb = callbackObj;
			CkTarU_setFnNextTarFileW(m_pObj, callbackObj);
		}

		/// <summary>
		/// pctDone is reported against PercentDoneScale. With a scale of 100, halfway through is
		/// reported as 50. Setting abort to true requests cancellation.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		// Set by the containing application for callbacks.
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkTarU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		// Set by the containing application for progress event callbacks.
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkTarU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		public delegate void TaskIdCompleted(int taskId);
		// This callback is deprecated.
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkTarU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		// This callback has been deprecated in favor of NextTarFile.
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkTarU_setFnTextDataW(m_pObj, callbackObj);
		}

		// ----------------------
		// Properties
		// ----------------------
		// Boolean property.
		//     
		//     If true, then an XML listing of the Tar archive contents is captured and available in 
		//     the XmlListing property.
		public bool CaptureXmlListing {
			// Native booleans arrive as ints: any non-zero value reads as true, and setters send 1
			// or 0.
			get { return CkTarU_getCaptureXmlListingW(m_pObj) != 0; }
			set { CkTarU_putCaptureXmlListingW(m_pObj, value ? 1 : 0); }
		}

		// The charset that should be used when reading (i.e. untarring) ANSI Tar archives. When writing (i.e. creating) Tar archives, the WriteFormat property determines if the file entries should be written using ANSI or Unicode.
		public string Charset {
			// ckFromUni converts the native UTF-16 string pointer into a managed string.
			get { return ckFromUni(CkTarU_charsetW(m_pObj)); }
			// Strings are marshalled as UTF-16 (LPWStr) because the imports use CharSet.Unicode.
			set { CkTarU_putCharsetW(m_pObj, value); }
		}

		// If DebugLogFilePath is non-empty, debug information generated within this object will be appended to the file specified by this property.
		public string DebugLogFilePath {
			get { return ckFromUni(CkTarU_debugLogFilePathW(m_pObj)); }
			set { CkTarU_putDebugLogFilePathW(m_pObj, value); }
		}

		// When creating a tar file, DirMode specifies the permissions to be assigned to the tarred directories.
		public int DirMode {
			get { return CkTarU_getDirModeW(m_pObj); }
			// Mode bits are unix permissions passed as a plain int. Octal 755 must be given as its
			// decimal value, 493.
			set { CkTarU_putDirModeW(m_pObj, value); }
		}

		// When untarring, DirPrefix contains an optional directory path prepended to the relative path of each extracted file.
		public string DirPrefix {
			get { return ckFromUni(CkTarU_dirPrefixW(m_pObj)); }
			set { CkTarU_putDirPrefixW(m_pObj, value); }
		}

		// Indicates the file mode bits (unix-permissions) to be written to the .tar when writing the files.
		public int FileMode {
			get { return CkTarU_getFileModeW(m_pObj); }
			set { CkTarU_putFileModeW(m_pObj, value); }
		}

		// An integer containing the user's group ID.
		public int GroupId {
			get { return CkTarU_getGroupIdW(m_pObj); }
			set { CkTarU_putGroupIdW(m_pObj, value); }
		}

		// A string containing the user's group name.
		public string GroupName {
			get { return ckFromUni(CkTarU_groupNameW(m_pObj)); }
			set { CkTarU_putGroupNameW(m_pObj, value); }
		}

		// Controls the heartbeat callback frequency. If set to 0, then heartbeat callbacks are disabled.
		// 
		// If non-zero, this value indicates the number of milliseconds between heartbeat callbacks.
		public int HeartbeatMs {
			get { return CkTarU_getHeartbeatMsW(m_pObj); }
			// A value of 0 turns heartbeats off. A value of 250, for example, asks for a callback
			// roughly every quarter second.
			set { CkTarU_putHeartbeatMsW(m_pObj, value); }
		}

		// The HTML representation of the last error.
		public string LastErrorHtml {
			get { return ckFromUni(CkTarU_lastErrorHtmlW(m_pObj)); }
		}

		// The plain-text representation of the last error.
		public string LastErrorText {
			get { return ckFromUni(CkTarU_lastErrorTextW(m_pObj)); }
		}

		// The XML representation of the last error.
		public string LastErrorXml {
			get { return ckFromUni(CkTarU_lastErrorXmlW(m_pObj)); }
		}

		// Boolean property indicating the success of the last method called.
		public bool LastMethodSuccess {
			get { return CkTarU_getLastMethodSuccessW(m_pObj) != 0; }
			// Writable so callers can reset the value before a call and then inspect it
			// afterwards.
			set { CkTarU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		// Setting MatchCaseSensitive to true causes the matching of file paths to MustMatch and MustNotMatch to be case sensitive.
		public bool MatchCaseSensitive {
			get { return CkTarU_getMatchCaseSensitiveW(m_pObj) != 0; }
			set { CkTarU_putMatchCaseSensitiveW(m_pObj, value ? 1 : 0); }
		}

		// Used to select a subset of files or directories to save when writing a tar file.
		public string MustMatch {
			get { return ckFromUni(CkTarU_mustMatchW(m_pObj)); }
			set { CkTarU_putMustMatchW(m_pObj, value); }
		}

		// Contains one or more match patterns used to indicate files or directories that are not to be included in the tar file.
		public string MustNotMatch {
			get { return ckFromUni(CkTarU_mustNotMatchW(m_pObj)); }
			set { CkTarU_putMustNotMatchW(m_pObj, value); }
		}

		// If true, any attempts to untar files or directories with absolute paths will fail.
		public bool NoAbsolutePaths {
			get { return CkTarU_getNoAbsolutePathsW(m_pObj) != 0; }
			set { CkTarU_putNoAbsolutePathsW(m_pObj, value ? 1 : 0); }
		}

		// The number of root directories that have been added so far via calls to AddDirRoot and AddDirRoot2.
		public int NumDirRoots {
			// Read-only. The value grows with each successful AddDirRoot or AddDirRoot2 call, and
			// valid indexes for GetDirRoot run from 0 to NumDirRoots - 1.
			get { return CkTarU_getNumDirRootsW(m_pObj); }
		}

		// Changes the resolution of the PercentDone callback. Do not set this property to zero.
		public int PercentDoneScale {
			get { return CkTarU_getPercentDoneScaleW(m_pObj); }
			// Zero must not be used here, because progress is computed relative to this scale.
			set { CkTarU_putPercentDoneScaleW(m_pObj, value); }
		}

		// Indicates the file mode bits for script files.
		public int ScriptFileMode {
			get { return CkTarU_getScriptFileModeW(m_pObj); }
			set { CkTarU_putScriptFileModeW(m_pObj, value); }
		}

		// Suppresses the writes to standard output (console).
		public bool SuppressOutput {
			get { return CkTarU_getSuppressOutputW(m_pObj) != 0; }
			set { CkTarU_putSuppressOutputW(m_pObj, value ? 1 : 0); }
		}

		// Selects whether filenames inside the tar file are treated case sensitively when untarring.
		public bool UntarCaseSensitive {
			get { return CkTarU_getUntarCaseSensitiveW(m_pObj) != 0; }
			set { CkTarU_putUntarCaseSensitiveW(m_pObj, value ? 1 : 0); }
		}

		// Enables debug logging while untarring.
		public bool UntarDebugLog {
			get { return CkTarU_getUntarDebugLogW(m_pObj) != 0; }
			set { CkTarU_putUntarDebugLogW(m_pObj, value ? 1 : 0); }
		}

		// When untarring, if UntarDiscardPaths is set to true, then only the file name portion of the path is retained and the directory path, if any, is discarded.
		public bool UntarDiscardPaths {
			get { return CkTarU_getUntarDiscardPathsW(m_pObj) != 0; }
			set { CkTarU_putUntarDiscardPathsW(m_pObj, value ? 1 : 0); }
		}

		// The directory path from which files are untarred.
		public string UntarFromDir {
			get { return ckFromUni(CkTarU_untarFromDirW(m_pObj)); }
			set { CkTarU_putUntarFromDirW(m_pObj, value); }
		}

		// A match pattern selecting which files are untarred.
		public string UntarMatchPattern {
			get { return ckFromUni(CkTarU_untarMatchPatternW(m_pObj)); }
			set { CkTarU_putUntarMatchPatternW(m_pObj, value); }
		}

		// Limits the number of files untarred.
		public int UntarMaxCount {
			get { return CkTarU_getUntarMaxCountW(m_pObj); }
			// Caps how many entries an untar extracts.
			set { CkTarU_putUntarMaxCountW(m_pObj, value); }
		}

		// An integer containing the user ID.
		public int UserId {
			get { return CkTarU_getUserIdW(m_pObj); }
			set { CkTarU_putUserIdW(m_pObj, value); }
		}

		// A string containing the user name.
		public string UserName {
			get { return ckFromUni(CkTarU_userNameW(m_pObj)); }
			set { CkTarU_putUserNameW(m_pObj, value); }
		}

		// Enables verbose logging.
		public bool VerboseLogging {
			get { return CkTarU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkTarU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		// The version of the library.
		public string Version {
			get { return ckFromUni(CkTarU_versionW(m_pObj)); }
		}

		// This property determines how the file entries in a Tar file will be encoded.
		public string WriteFormat {
			get { return ckFromUni(CkTarU_writeFormatW(m_pObj)); }
			set { CkTarU_putWriteFormatW(m_pObj, value); }
		}

		// If CaptureXmlListing is true, then the listing of Tar archive contents is captured in XML and assigned to this property.
		public string XmlListing {
			get { return ckFromUni(CkTarU_xmlListingW(m_pObj)); }
			// Filled when CaptureXmlListing is true; it can also be assigned directly.
			set { CkTarU_putXmlListingW(m_pObj, value); }
		}


		// ----------------------
		// Methods
		// ----------------------
		public bool AddDirRoot(string dirPath)
		{
			// Returns true only when the native side reports non-zero. Directories added here are
			// written by the WriteTar family of methods.
			int retval = CkTarU_AddDirRootW(m_pObj, dirPath);
			return (retval != 0);
		}

		public bool AddDirRoot2(string rootPrefix, string rootPath)
		{
			// rootPrefix is placed before the paths of the entries under rootPath inside the
			// archive.
			int retval = CkTarU_AddDirRoot2W(m_pObj, rootPrefix, rootPath);
			return (retval != 0);
		}

		// Adds a single file to the tar.
		public bool AddFile(string path)
		{
			int retval = CkTarU_AddFileW(m_pObj, path);
			return (retval != 0);
		}

		public bool AddFile2(string filePath, string pathWithinTar)
		{
			// pathWithinTar replaces the entry name that filePath would otherwise be given.
			int retval = CkTarU_AddFile2W(m_pObj, filePath, pathWithinTar);
			return (retval != 0);
		}

		// Creates a Debian DEB file at the location debPath from controlPath and dataPath.
		public bool CreateDeb(string controlPath, string dataPath, string debPath)
		{
			// All three paths are handed to the native side unchanged.
			int retval = CkTarU_CreateDebW(m_pObj, controlPath, dataPath, debPath);
			return (retval != 0);
		}

		// Returns the directory root path at the given index. The first DirRoot's index is 0.
		public string GetDirRoot(int index)
		{
			// Index is zero-based and should be below NumDirRoots.
			IntPtr ptr = CkTarU_getDirRootW(m_pObj, index);
			return ckFromUni(ptr);
		}

		// Obtain a listing of the contents of a Tar. Returned in XML.
		public string ListXml(string tarPath)
		{
			// Returns the listing as a string; an empty or null result should be checked against
			// LastMethodSuccess.
			IntPtr ptr = CkTarU_listXmlW(m_pObj, tarPath);
			return ckFromUni(ptr);
		}

		// Begins an asynchronous version of the ListXml method.
		// 
		// Obtain a listing of the contents of a Tar. Returned in XML.
		public Chilkat.Task ListXmlAsync(string tarPath)
		{
			IntPtr ptr = CkTarU_ListXmlAsyncW(m_pObj, tarPath);
			// A zero pointer from the native side means no task was created, so null is returned
			// instead of a wrapper around an invalid handle.
			if (ptr == IntPtr.Zero) {
				return null;
			}
			// The new Task adopts the native task pointer and becomes responsible for releasing
			// it.
			return new Chilkat.Task(ptr);
		}

		// Loads a task object into the current object.
		public bool LoadTaskCaller(Chilkat.Task task)
		{
			// A null task is passed to the native side as IntPtr.Zero rather than throwing here.
			int retval = CkTarU_LoadTaskCallerW(m_pObj, task != null ? task.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}

		// Saves the last error reported by this object to XML.
		public bool SaveLastError(string path)
		{
			// Writes the error details to path, which is returned as a bool.
			int retval = CkTarU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}

		// Unlocks the Tar component.
		public bool UnlockComponent(string unlockCode)
		{
			// Must succeed before the archive operations will run.
			int retval = CkTarU_UnlockComponentW(m_pObj, unlockCode);
			return (retval != 0);
		}

		// Untars all, or a portion of the tar file, to the current directory.
		public int Untar(string tarPath)
		{
			// Unlike most methods here, the native int is returned as-is rather than converted to
			// bool, so callers must read its value rather than test only for non-zero.
			int retval = CkTarU_UntarW(m_pObj, tarPath);
			return retval;
		}

		// Begins an asynchronous version of the Untar method.
		// 
		// Untars all, or a portion of the tar file, to the current directory.
		public Chilkat.Task UntarAsync(string tarPath)
		{
			IntPtr ptr = CkTarU_UntarAsyncW(m_pObj, tarPath);
			if (ptr == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(ptr);
		}

		// Decompresses a filename.tar.bz2 file producing filename.tar, which is then untarred to the current directory.
		public bool UntarBz2(string tarPath)
		{
			// bz2 input is decompressed to a .tar first and then extracted, following the same
			// untar settings.
			int retval = CkTarU_UntarBz2W(m_pObj, tarPath);
			return (retval != 0);
		}

		// Begins an asynchronous version of the UntarBz2 method.
		// 
		// Decompresses a filename.tar.bz2 file producing filename.tar, which is then untarred to the current directory.
		public Chilkat.Task UntarBz2Async(string tarPath)
		{
			IntPtr ptr = CkTarU_UntarBz2AsyncW(m_pObj, tarPath);
			if (ptr == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(ptr);
		}

		// Reads a tar and copies the first file whose file path matches matchPattern into bd.
		public bool UntarFirstMatchingToBd(string tarPath, string matchPattern, Chilkat.BinData bd)
		{
			// A null bd is passed as IntPtr.Zero. The BinData receives the extracted content when
			// the call succeeds.
			int retval = CkTarU_UntarFirstMatchingToBdW(m_pObj, tarPath, matchPattern, bd != null ? bd.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}

		// Untars the first file matching matchPattern and returns its data.
		public byte[] UntarFirstMatchingToMemory(byte[] tarFileBytes, string matchPattern)
		{
			// Two native byte containers are created: one for the result and one to carry the
			// input. Both are released below on every path that returns normally.
			IntPtr outBytes = newCkByteData();
			IntPtr tarFileData = newCkByteData();
			// The returned buffer holds the native copy of tarFileBytes. It must stay alive until
			// the native call below returns, which is why it is freed only afterwards.
			IntPtr tarFileBuf = ckFromBytes(tarFileBytes, tarFileData);
			// The native return code is not checked. The returned array always comes from
			// outBytes, so on failure it holds whatever that container still contains.
			CkTarU_UntarFirstMatchingToMemoryW(m_pObj, tarFileData, matchPattern, outBytes);
			// ckFromBytes can yield IntPtr.Zero, so only a non-zero buffer is freed.
			if (tarFileBuf != IntPtr.Zero) {
				Marshal.FreeHGlobal(tarFileBuf);
			}
			disposeCkByteData(tarFileData);
			// Copy the result into a managed array before the container is disposed. Reversing
			// these two lines would read freed memory.
			byte[] outBytesArr = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return outBytesArr;
		}

		// Untars from an in-memory tar image contained in tarFileBytes.
		public int UntarFromMemory(byte[] tarFileBytes)
		{
			// Same marshalling pattern as UntarFirstMatchingToMemory, but the native int result is
			// passed through unchanged.
			IntPtr tarFileData = newCkByteData();
			IntPtr tarFileBuf = ckFromBytes(tarFileBytes, tarFileData);
			int retval = CkTarU_UntarFromMemoryW(m_pObj, tarFileData);
			// Free the unmanaged input copy only after the native call has returned.
			if (tarFileBuf != IntPtr.Zero) {
				Marshal.FreeHGlobal(tarFileBuf);
			}
			disposeCkByteData(tarFileData);
			return retval;
		}

		// Begins an asynchronous version of the UntarFromMemory method.
		// 
		// Untars from an in-memory tar image contained in tarFileBytes.
		public Chilkat.Task UntarFromMemoryAsync(byte[] tarFileBytes)
		{
			IntPtr tarFileData = newCkByteData();
			IntPtr tarFileBuf = ckFromBytes(tarFileBytes, tarFileData);
			// The input buffer and container are released right after this call returns, before
			// the task pointer is even checked. Whatever the task reads later is what the native
			// side has taken from them during the call.
			IntPtr ptr = CkTarU_UntarFromMemoryAsyncW(m_pObj, tarFileData);
			if (tarFileBuf != IntPtr.Zero) {
				Marshal.FreeHGlobal(tarFileBuf);
			}
			disposeCkByteData(tarFileData);
			// IntPtr.Zero means no task was created. Callers get null rather than a Task wrapping
			// a null handle.
			if (ptr == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(ptr);
		}

		// Decompresses a filename.tar.gz file producing filename.tar, which is then untarred to the current directory.
		public bool UntarGz(string tarPath)
		{
			// The gzip counterpart of UntarBz2.
			int retval = CkTarU_UntarGzW(m_pObj, tarPath);
			return (retval != 0);
		}

		// Begins an asynchronous version of the UntarGz method.
		// 
		// Decompresses a filename.tar.gz file producing filename.tar, which is then untarred to the current directory.
		public Chilkat.Task UntarGzAsync(string tarPath)
		{
			IntPtr ptr = CkTarU_UntarGzAsyncW(m_pObj, tarPath);
			if (ptr == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(ptr);
		}

		// Decompresses a filename.tar.Z file producing filename.tar, which is then untarred to the current directory.
		public bool UntarZ(string tarPath)
		{
			// Handles .tar.Z input with the same two-step flow.
			int retval = CkTarU_UntarZW(m_pObj, tarPath);
			return (retval != 0);
		}

		// Begins an asynchronous version of the UntarZ method.
		// 
		// Decompresses a filename.tar.Z file producing filename.tar, which is then untarred to the current directory.
		public Chilkat.Task UntarZAsync(string tarPath)
		{
			IntPtr ptr = CkTarU_UntarZAsyncW(m_pObj, tarPath);
			if (ptr == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(ptr);
		}

		// Verifies that the TAR file is readable.
		public bool VerifyTar(string tarPath)
		{
			// Only reads the archive; nothing is extracted.
			int retval = CkTarU_VerifyTarW(m_pObj, tarPath);
			return (retval != 0);
		}

		// Begins an asynchronous version of the VerifyTar method.
		// 
		// Verifies that the TAR file is readable.
		public Chilkat.Task VerifyTarAsync(string tarPath)
		{
			IntPtr ptr = CkTarU_VerifyTarAsyncW(m_pObj, tarPath);
			if (ptr == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(ptr);
		}

		// Writes a new tarPath file.
		public bool WriteTar(string tarPath)
		{
			// Writes every root and file added so far, filtered by MustMatch and MustNotMatch.
			int retval = CkTarU_WriteTarW(m_pObj, tarPath);
			return (retval != 0);
		}

		// Begins an asynchronous version of the WriteTar method.
		// 
		// Writes a new tarPath file.
		public Chilkat.Task WriteTarAsync(string tarPath)
		{
			IntPtr ptr = CkTarU_WriteTarAsyncW(m_pObj, tarPath);
			if (ptr == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(ptr);
		}

		// Writes the current tar archive and compresses it using Bzip2. Produces a .tar.bz2 file.
		public bool WriteTarBz2(string bz2Path)
		{
			// Produces the same entries as WriteTar, compressed with Bzip2.
			int retval = CkTarU_WriteTarBz2W(m_pObj, bz2Path);
			return (retval != 0);
		}

		// Begins an asynchronous version of the WriteTarBz2 method.
		// 
		// Writes the current tar archive and compresses it using Bzip2. Produces a .tar.bz2 file.
		public Chilkat.Task WriteTarBz2Async(string bz2Path)
		{
			IntPtr ptr = CkTarU_WriteTarBz2AsyncW(m_pObj, bz2Path);
			if (ptr == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(ptr);
		}

		// Writes the current tar archive and compresses it using Gzip. Produces a .tar.gz file.
		public bool WriteTarGz(string gzPath)
		{
			// Produces the same entries as WriteTar, compressed with Gzip.
			int retval = CkTarU_WriteTarGzW(m_pObj, gzPath);
			return (retval != 0);
		}

		// Begins an asynchronous version of the WriteTarGz method.
		// 
		// Writes the current tar archive and compresses it using Gzip. Produces a .tar.gz file.
		public Chilkat.Task WriteTarGzAsync(string gzPath)
		{
			IntPtr ptr = CkTarU_WriteTarGzAsyncW(m_pObj, gzPath);
			if (ptr == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(ptr);
		}
	}
}
