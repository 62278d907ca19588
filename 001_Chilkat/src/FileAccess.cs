/*
 * Wraps a native file-access object behind a managed class, where each public member forwards to a
 * P/Invoke entry point and passes the native handle m_pObj as the first argument. Integer status
 * codes from the native side become bool by comparing with zero, and string results arrive as raw
 * pointers that ckFromUni converts. Byte arrays cross the boundary through a temporary byte-data
 * object from newCkByteData, which is disposed once the call finishes. The handle is created by
 * the parameterless constructor or adopted from a caller's pointer, and it is released at most
 * once through disposeUnmanaged, which the finalizer also calls. Several calls such as FileRead,
 * FileWrite, FileSeek, Truncate and EndOfFile take no path, so their result depends on state held
 * by the native object behind this same handle.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds one native object handle and inherits the marshalling helpers (ckFromUni,
    /// newCkByteData, ckToBytes, ckFromBytes, disposeCkByteData) and the disposeUnmanaged hook from
    /// CkObject.
    /// </summary>
    public class FileAccess : CkObject {
        /// <summary>
        /// Native handle passed as the first argument to every native call. disposeUnmanaged sets
        /// it to IntPtr.Zero, so any call made after disposal passes a zero handle.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// Returns the handle of a newly created native object. Only the parameterless constructor
        /// calls it.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_CreateW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_CreateW();

        /// <summary>
        /// Releases the native object. disposeUnmanaged is the only caller, and its flag check
        /// limits it to one call per handle.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_DisposeW", CharSet=CharSet.Unicode)]
        static extern void CkFileAccessU_DisposeW(IntPtr pObj);

        /// <summary>
        /// Every import uses CharSet.Unicode, so C# string arguments are marshalled as UTF-16 to
        /// these W entry points. Imports that return IntPtr for text give back a raw pointer, which
        /// the wrapping member converts with ckFromUni.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_currentDirW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_currentDirW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_debugLogFilePathW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
        static extern void CkFileAccessU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        /// <summary>
        /// Boolean values cross the boundary as int. The managed side reads any nonzero value as
        /// true and writes true as 1 and false as 0.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getEndOfFileW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_getEndOfFileW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getFileOpenErrorW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_getFileOpenErrorW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_fileOpenErrorMsgW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_fileOpenErrorMsgW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_lastErrorTextW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_lastErrorTextW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_lastErrorXmlW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_lastErrorXmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
        static extern void CkFileAccessU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getLockFileOnOpenW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_getLockFileOnOpenW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_putLockFileOnOpenW", CharSet=CharSet.Unicode)]
        static extern void CkFileAccessU_putLockFileOnOpenW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
        static extern void CkFileAccessU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_versionW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_versionW(IntPtr pObj);
        /// <summary>
        /// Append and other action imports return an int status, which the public methods turn into
        /// a bool.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_AppendAnsiW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_AppendAnsiW(IntPtr pObj, string text);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_AppendBdW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_AppendBdW(IntPtr pObj, IntPtr bd);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_AppendSbW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_AppendSbW(IntPtr pObj, IntPtr sb, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_AppendTextW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_AppendTextW(IntPtr pObj, string str, string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_AppendUnicodeBOMW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_AppendUnicodeBOMW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_AppendUtf8BOMW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_AppendUtf8BOMW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_DirAutoCreateW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_DirAutoCreateW(IntPtr pObj, string filePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_DirCreateW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_DirCreateW(IntPtr pObj, string dirPath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_DirDeleteW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_DirDeleteW(IntPtr pObj, string dirPath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_DirEnsureExistsW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_DirEnsureExistsW(IntPtr pObj, string dirPath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileCloseW", CharSet=CharSet.Unicode)]
        static extern void CkFileAccessU_FileCloseW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileContentsEqualW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileContentsEqualW(IntPtr pObj, string filePath1, string filePath2);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileCopyW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileCopyW(IntPtr pObj, string existingFilepath, string newFilepath, int failIfExists);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileDeleteW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileDeleteW(IntPtr pObj, string filePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileExistsW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileExistsW(IntPtr pObj, string filePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileExists3W", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileExists3W(IntPtr pObj, string path);
        /// <summary>
        /// The four open flags are uint values that go through unchanged; nothing on the managed
        /// side checks or combines them.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileOpenW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileOpenW(IntPtr pObj, string filePath, uint accessMode, uint shareMode, uint createDisposition, uint attributes);
        /// <summary>
        /// pRetVal is a byte-data object created by the caller and filled in by the native side.
        /// The int status that comes back is ignored by FileRead.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileReadW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileReadW(IntPtr pObj, int maxNumBytes, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileReadBdW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileReadBdW(IntPtr pObj, int maxNumBytes, IntPtr binData);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileRenameW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileRenameW(IntPtr pObj, string existingFilepath, string newFilepath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileSeekW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileSeekW(IntPtr pObj, int offset, int origin);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileSizeW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileSizeW(IntPtr pObj, string filePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_fileSizeStrW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_fileSizeStrW(IntPtr pObj, string filePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileTypeW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileTypeW(IntPtr pObj, string path);
        /// <summary>
        /// data is a byte-data object that FileWrite prepares with ckFromBytes before making this
        /// call.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileWriteW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileWriteW(IntPtr pObj, IntPtr data);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_FileWriteBdW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_FileWriteBdW(IntPtr pObj, IntPtr binData, int offset, int numBytes);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_genBlockIdW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_genBlockIdW(IntPtr pObj, int index, int length, string encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getDirectoryNameW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_getDirectoryNameW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getExtensionW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_getExtensionW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getFileNameW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_getFileNameW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getFileNameWithoutExtensionW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_getFileNameWithoutExtensionW(IntPtr pObj, string path);
        /// <summary>
        /// Returns a pointer to a native date-time object. GetFileTime treats IntPtr.Zero as "no
        /// result".
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_GetFileTimeW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_GetFileTimeW(IntPtr pObj, string path, int which);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_GetLastModifiedW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_GetLastModifiedW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_GetNumBlocksW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_GetNumBlocksW(IntPtr pObj, int blockSize);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_getTempFilenameW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_getTempFilenameW(IntPtr pObj, string dirPath, string prefix);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_OpenForAppendW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_OpenForAppendW(IntPtr pObj, string filePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_OpenForReadW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_OpenForReadW(IntPtr pObj, string filePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_OpenForReadWriteW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_OpenForReadWriteW(IntPtr pObj, string filePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_OpenForWriteW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_OpenForWriteW(IntPtr pObj, string filePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_readBinaryToEncodedW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_readBinaryToEncodedW(IntPtr pObj, string filePath, string encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_ReadBlockW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_ReadBlockW(IntPtr pObj, int blockIndex, int blockSize, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_ReadBlockBdW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_ReadBlockBdW(IntPtr pObj, int blockIndex, int blockSize, IntPtr bd);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_ReadEntireFileW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_ReadEntireFileW(IntPtr pObj, string filePath, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_readEntireTextFileW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_readEntireTextFileW(IntPtr pObj, string filePath, string charset);
        /// <summary>
        /// startAtBeginning crosses as an int flag, and sb is the handle of a managed StringBuilder
        /// wrapper, or zero.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_ReadNextFragmentW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_ReadNextFragmentW(IntPtr pObj, int startAtBeginning, string beginMarker, string endMarker, string charset, IntPtr sb);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_ReassembleFileW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_ReassembleFileW(IntPtr pObj, string partsDirPath, string partPrefix, string partExtension, string reassembledFilename);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_ReplaceStringsW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_ReplaceStringsW(IntPtr pObj, string filePath, string charset, string existingString, string replacementString);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_SaveLastErrorW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_SetCurrentDirW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_SetCurrentDirW(IntPtr pObj, string dirPath);
        /// <summary>
        /// Each of the three time arguments is a separate object handle and may be zero on its own.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_SetFileTimesW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_SetFileTimesW(IntPtr pObj, string filePath, IntPtr createTime, IntPtr lastAccessTime, IntPtr lastModTime);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_SetLastModifiedW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_SetLastModifiedW(IntPtr pObj, string filePath, IntPtr lastModified);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_SplitFileW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_SplitFileW(IntPtr pObj, string fileToSplit, string partPrefix, string partExtension, int partSize, string destDir);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_SymlinkCreateW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_SymlinkCreateW(IntPtr pObj, string targetPath, string linkPath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_symlinkTargetW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkFileAccessU_symlinkTargetW(IntPtr pObj, string linkPath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_TreeDeleteW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_TreeDeleteW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_TruncateW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_TruncateW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_WriteEntireFileW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_WriteEntireFileW(IntPtr pObj, string filePath, IntPtr fileData);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkFileAccessU_WriteEntireTextFileW", CharSet=CharSet.Unicode)]
        static extern int CkFileAccessU_WriteEntireTextFileW(IntPtr pObj, string filePath, string textData, string charset, int includedPreamble);
        


        /// <summary>
        /// Tracks whether this wrapper still owns a live native object. Both constructors set it to
        /// true, and disposeUnmanaged clears it before it releases the handle.
        /// </summary>
        private bool m_needDisposal = false;
		/// <summary>
		/// Creates a fresh native object and takes ownership of it, so disposal or finalization
		/// will release it.
		/// </summary>
		public FileAccess() {
			m_pObj = CkFileAccessU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native pointer and also takes ownership of it: DisposeW will be
		/// called on p when this wrapper is disposed or finalized. The pointer is not checked for
		/// IntPtr.Zero.
		/// </summary>
		public FileAccess(IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Clears the flag, copies the handle into tempVal and zeroes m_pObj, all before calling
		/// DisposeW. Example trace: an explicit dispose runs the body once, then the finalizer
		/// calls this again, finds m_needDisposal false and does nothing, so DisposeW runs exactly
		/// once.
		/// </summary>
		protected override void disposeUnmanaged() {
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tempVal = m_pObj;
				m_pObj = IntPtr.Zero;
				CkFileAccessU_DisposeW(tempVal);
			}
		}
        
		/// <summary>
		/// Ensures the native object is released even if no explicit disposal happens, because it
		/// routes through the same guarded disposeUnmanaged.
		/// </summary>
		~FileAccess() {
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this object into native calls, in the
		/// same way this class calls bd.getImpl(). After disposal it returns IntPtr.Zero.
		/// </summary>
		public IntPtr getImpl() {
			return m_pObj;
		}

        /// <summary>
        /// Read-only here: only a getter import exists for the current directory string.
        /// </summary>
        public string CurrentDir {
            get { return ckFromUni(CkFileAccessU_currentDirW(m_pObj)); }
        }

        /// <summary>
        /// The setter passes the managed string straight to the native put entry point, marshalled
        /// as UTF-16, and the getter converts the returned pointer with ckFromUni.
        /// </summary>
        public string DebugLogFilePath {
            get { return ckFromUni(CkFileAccessU_debugLogFilePathW(m_pObj)); }
            set { CkFileAccessU_putDebugLogFilePathW(m_pObj, value); }
        }

        /// <summary>
        /// Any nonzero native value maps to true. It takes no path, so it reports state kept inside
        /// the native object.
        /// </summary>
        public bool EndOfFile {
            get { return CkFileAccessU_getEndOfFileW(m_pObj) != 0; }
        }

        /// <summary>
        /// Returns the native integer code unchanged, and no mapping of codes happens here.
        /// FileOpenErrorMsg gives the matching text.
        /// </summary>
        public int FileOpenError {
            get { return CkFileAccessU_getFileOpenErrorW(m_pObj); }
        }

        public string FileOpenErrorMsg {
            get { return ckFromUni(CkFileAccessU_fileOpenErrorMsgW(m_pObj)); }
        }

        /// <summary>
        /// LastErrorHtml, LastErrorText and LastErrorXml each read a separate native getter and
        /// convert the pointer with ckFromUni.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkFileAccessU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText {
            get { return ckFromUni(CkFileAccessU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml {
            get { return ckFromUni(CkFileAccessU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// Writable as well as readable: the setter sends 1 for true and 0 for false, so a caller
        /// can reset it before a call.
        /// </summary>
        public bool LastMethodSuccess {
            get { return CkFileAccessU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkFileAccessU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Same int-to-bool mapping as LastMethodSuccess, in both directions.
        /// </summary>
        public bool VerboseLogging {
            get { return CkFileAccessU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkFileAccessU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        public string Version {
            get { return ckFromUni(CkFileAccessU_versionW(m_pObj)); }
        }

        /// <summary>
        /// The pattern (retVal != 0) ? true : false, used by every bool-returning method, is the
        /// same as retVal != 0. Any nonzero status counts as success; for example, 1 or 2 gives
        /// true and 0 gives false.
        /// </summary>
        public bool AppendAnsi(string text) {
            int retVal = CkFileAccessU_AppendAnsiW(m_pObj, text);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// A null BinData is sent as IntPtr.Zero instead of throwing. Every method that takes a
        /// wrapper object follows the same null-to-zero rule.
        /// </summary>
        public bool AppendBd(Chilkat.BinData bd) {
            int retVal = CkFileAccessU_AppendBdW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl());
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// The StringBuilder handle and the charset name go through unchanged. A null sb becomes
        /// IntPtr.Zero.
        /// </summary>
        public bool AppendSb(Chilkat.StringBuilder sb, string charset) {
            int retVal = CkFileAccessU_AppendSbW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl(), charset);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// The text and charset strings go through unchanged, and the charset is not validated on
        /// the managed side.
        /// </summary>
        public bool AppendText(string str, string charset) {
            int retVal = CkFileAccessU_AppendTextW(m_pObj, str, charset);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Takes no data or path, so, like the other append calls, it works on state held by the
        /// native object.
        /// </summary>
        public bool AppendUnicodeBOM() {
            int retVal = CkFileAccessU_AppendUnicodeBOMW(m_pObj);
            return (retVal != 0) ? true : false;
        }

        public bool AppendUtf8BOM() {
            int retVal = CkFileAccessU_AppendUtf8BOMW(m_pObj);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Takes a file path rather than a directory path, unlike DirCreate and DirEnsureExists.
        /// </summary>
        public bool DirAutoCreate(string filePath) {
            int retVal = CkFileAccessU_DirAutoCreateW(m_pObj, filePath);
            return (retVal != 0) ? true : false;
        }

        public bool DirCreate(string dirPath) {
            int retVal = CkFileAccessU_DirCreateW(m_pObj, dirPath);
            return (retVal != 0) ? true : false;
        }

        public bool DirDelete(string dirPath) {
            int retVal = CkFileAccessU_DirDeleteW(m_pObj, dirPath);
            return (retVal != 0) ? true : false;
        }

        public bool DirEnsureExists(string dirPath) {
            int retVal = CkFileAccessU_DirEnsureExistsW(m_pObj, dirPath);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Returns nothing, so the caller gets no status from closing.
        /// </summary>
        public void FileClose() {
            CkFileAccessU_FileCloseW(m_pObj);
        }

        /// <summary>
        /// Both paths go straight to the native call, and a nonzero result maps to true.
        /// </summary>
        public bool FileContentsEqual(string filePath1, string filePath2) {
            int retVal = CkFileAccessU_FileContentsEqualW(m_pObj, filePath1, filePath2);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// failIfExists crosses as 1 or 0.
        /// </summary>
        public bool FileCopy(string existingFilepath, string newFilepath, bool failIfExists) {
            int retVal = CkFileAccessU_FileCopyW(m_pObj, existingFilepath, newFilepath, failIfExists ? 1 : 0);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Deletes by path. It works on a path argument, not on state held by the native object.
        /// </summary>
        public bool FileDelete(string filePath) {
            int retVal = CkFileAccessU_FileDeleteW(m_pObj, filePath);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Returns a bool, unlike FileExists3, which returns the raw native integer.
        /// </summary>
        public bool FileExists(string filePath) {
            int retVal = CkFileAccessU_FileExistsW(m_pObj, filePath);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Returns the native int unchanged, and its values are not interpreted here.
        /// </summary>
        public int FileExists3(string path) {
            int retVal = CkFileAccessU_FileExists3W(m_pObj, path);
            return retVal;
        }

        /// <summary>
        /// Passes all four uint flags through unchanged, and only the int status is converted to
        /// bool.
        /// </summary>
        public bool FileOpen(string filePath, uint accessMode, uint shareMode, uint createDisposition, uint attributes) {
            int retVal = CkFileAccessU_FileOpenW(m_pObj, filePath, accessMode, shareMode, createDisposition, attributes);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// A temporary byte-data object receives the read, ckToBytes copies it into a managed
        /// array, and only then is the object disposed. Disposing earlier would lose the data. The
        /// native status is discarded, so the returned array is the only result seen by the caller.
        /// </summary>
        public byte[] FileRead(int maxNumBytes) {
            IntPtr ckBytes = newCkByteData();
            CkFileAccessU_FileReadW(m_pObj, maxNumBytes, ckBytes);
            byte[] returnBytes = ckToBytes(ckBytes);
            disposeCkByteData(ckBytes);
            return returnBytes;
        }

        /// <summary>
        /// Fills the caller's BinData rather than returning bytes. A null binData is sent as
        /// IntPtr.Zero.
        /// </summary>
        public bool FileReadBd(int maxNumBytes, Chilkat.BinData binData) {
            int retVal = CkFileAccessU_FileReadBdW(m_pObj, maxNumBytes, (binData == null) ? IntPtr.Zero : binData.getImpl());
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Both paths go through unchanged, and a nonzero native status maps to true.
        /// </summary>
        public bool FileRename(string existingFilepath, string newFilepath) {
            int retVal = CkFileAccessU_FileRenameW(m_pObj, existingFilepath, newFilepath);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// offset and origin are plain ints passed unchanged, so origin codes are not checked here.
        /// </summary>
        public bool FileSeek(int offset, int origin) {
            int retVal = CkFileAccessU_FileSeekW(m_pObj, offset, origin);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Returns the size as the native int, unchanged.
        /// </summary>
        public int FileSize(string filePath) {
            int retVal = CkFileAccessU_FileSizeW(m_pObj, filePath);
            return retVal;
        }

        /// <summary>
        /// Returns the size as text converted by ckFromUni, instead of an int.
        /// </summary>
        public string FileSizeStr(string filePath) {
            IntPtr ptr = CkFileAccessU_fileSizeStrW(m_pObj, filePath);
            string str = ckFromUni(ptr);
            return str;
        }

        /// <summary>
        /// Returns the native type code unchanged, without interpreting it.
        /// </summary>
        public int FileType(string path) {
            int retVal = CkFileAccessU_FileTypeW(m_pObj, path);
            return retVal;
        }

        /// <summary>
        /// Order matters: ckFromBytes loads data into the byte-data object and returns a buffer
        /// pointer, the native write runs, and only then is that buffer released with
        /// Marshal.FreeHGlobal and the byte-data object disposed. A zero buffer pointer skips the
        /// FreeHGlobal call.
        /// </summary>
        public bool FileWrite(byte[] data) {
            IntPtr ckBytes = newCkByteData();
            IntPtr bufData = ckFromBytes(data,ckBytes);
            int retVal = CkFileAccessU_FileWriteW(m_pObj, ckBytes);
            if (bufData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(bufData); }
            disposeCkByteData(ckBytes);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// offset and numBytes select a range of the BinData and pass through unchanged. A null
        /// binData becomes IntPtr.Zero.
        /// </summary>
        public bool FileWriteBd(Chilkat.BinData binData, int offset, int numBytes) {
            int retVal = CkFileAccessU_FileWriteBdW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl(), offset, numBytes);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// All three arguments pass through unchanged, and the pointer returned is converted by
        /// ckFromUni.
        /// </summary>
        public string GenBlockId(int index, int length, string encoding) {
            IntPtr ptr = CkFileAccessU_genBlockIdW(m_pObj, index, length, encoding);
            string str = ckFromUni(ptr);
            return str;
        }
        /// <summary>
        /// GetDirectoryName and the three path helpers after it each send the path string and
        /// convert the returned pointer with ckFromUni. No path handling happens in managed code.
        /// </summary>
        public string GetDirectoryName(string path) {
            IntPtr ptr = CkFileAccessU_getDirectoryNameW(m_pObj, path);
            string str = ckFromUni(ptr);
            return str;
        }
        public string GetExtension(string path) {
            IntPtr ptr = CkFileAccessU_getExtensionW(m_pObj, path);
            string str = ckFromUni(ptr);
            return str;
        }
        public string GetFileName(string path) {
            IntPtr ptr = CkFileAccessU_getFileNameW(m_pObj, path);
            string str = ckFromUni(ptr);
            return str;
        }
        public string GetFileNameWithoutExtension(string path) {
            IntPtr ptr = CkFileAccessU_getFileNameWithoutExtensionW(m_pObj, path);
            string str = ckFromUni(ptr);
            return str;
        }

        /// <summary>
        /// A zero pointer returns null. Otherwise a new CkDateTime wraps the returned pointer.
        /// which is passed as an int and not checked here.
        /// </summary>
        public Chilkat.CkDateTime GetFileTime(string path, int which) {
            IntPtr retObj = CkFileAccessU_GetFileTimeW(m_pObj, path, which);
            Chilkat.CkDateTime retVal = null;
            if (retObj == IntPtr.Zero) { return null; }
            retVal = new Chilkat.CkDateTime(retObj);
            return retVal;
        }

        /// <summary>
        /// Same null-or-wrap handling as GetFileTime, with no selector argument.
        /// </summary>
        public Chilkat.CkDateTime GetLastModified(string path) {
            IntPtr retObj = CkFileAccessU_GetLastModifiedW(m_pObj, path);
            Chilkat.CkDateTime retVal = null;
            if (retObj == IntPtr.Zero) { return null; }
            retVal = new Chilkat.CkDateTime(retObj);
            return retVal;
        }

        /// <summary>
        /// Returns the native block count unchanged for the given blockSize.
        /// </summary>
        public int GetNumBlocks(int blockSize) {
            int retVal = CkFileAccessU_GetNumBlocksW(m_pObj, blockSize);
            return retVal;
        }

        /// <summary>
        /// Both arguments pass through unchanged, and the result string comes from ckFromUni.
        /// </summary>
        public string GetTempFilename(string dirPath, string prefix) {
            IntPtr ptr = CkFileAccessU_getTempFilenameW(m_pObj, dirPath, prefix);
            string str = ckFromUni(ptr);
            return str;
        }

        /// <summary>
        /// Each OpenFor method sends only a path and maps the native status to bool. The mode
        /// differs only by which entry point is called.
        /// </summary>
        public bool OpenForAppend(string filePath) {
            int retVal = CkFileAccessU_OpenForAppendW(m_pObj, filePath);
            return (retVal != 0) ? true : false;
        }

        public bool OpenForRead(string filePath) {
            int retVal = CkFileAccessU_OpenForReadW(m_pObj, filePath);
            return (retVal != 0) ? true : false;
        }

        public bool OpenForReadWrite(string filePath) {
            int retVal = CkFileAccessU_OpenForReadWriteW(m_pObj, filePath);
            return (retVal != 0) ? true : false;
        }

        public bool OpenForWrite(string filePath) {
            int retVal = CkFileAccessU_OpenForWriteW(m_pObj, filePath);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// The encoding name goes through as a string, and the encoded result comes back through
        /// ckFromUni.
        /// </summary>
        public string ReadBinaryToEncoded(string filePath, string encoding) {
            IntPtr ptr = CkFileAccessU_readBinaryToEncodedW(m_pObj, filePath, encoding);
            string str = ckFromUni(ptr);
            return str;
        }

        /// <summary>
        /// Uses the same byte-data sequence as FileRead: create, fill, copy with ckToBytes, then
        /// dispose. The native status is discarded here too.
        /// </summary>
        public byte[] ReadBlock(int blockIndex, int blockSize) {
            IntPtr ckBytes = newCkByteData();
            CkFileAccessU_ReadBlockW(m_pObj, blockIndex, blockSize, ckBytes);
            byte[] returnBytes = ckToBytes(ckBytes);
            disposeCkByteData(ckBytes);
            return returnBytes;
        }

        /// <summary>
        /// Fills the caller's BinData, maps a null bd to IntPtr.Zero, and returns the status as a
        /// bool.
        /// </summary>
        public bool ReadBlockBd(int blockIndex, int blockSize, Chilkat.BinData bd) {
            int retVal = CkFileAccessU_ReadBlockBdW(m_pObj, blockIndex, blockSize, (bd == null) ? IntPtr.Zero : bd.getImpl());
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Uses the same create, fill, copy, dispose sequence as FileRead. Only the bytes are
        /// returned, and the native status is ignored.
        /// </summary>
        public byte[] ReadEntireFile(string filePath) {
            IntPtr ckBytes = newCkByteData();
            CkFileAccessU_ReadEntireFileW(m_pObj, filePath, ckBytes);
            byte[] returnBytes = ckToBytes(ckBytes);
            disposeCkByteData(ckBytes);
            return returnBytes;
        }

        /// <summary>
        /// The charset is passed as given, and the decoded text comes back through ckFromUni.
        /// </summary>
        public string ReadEntireTextFile(string filePath, string charset) {
            IntPtr ptr = CkFileAccessU_readEntireTextFileW(m_pObj, filePath, charset);
            string str = ckFromUni(ptr);
            return str;
        }

        /// <summary>
        /// Returns the native int as is, not as a bool, so the caller must interpret its value.
        /// startAtBeginning is sent as 1 or 0.
        /// </summary>
        public int ReadNextFragment(bool startAtBeginning, string beginMarker, string endMarker, string charset, Chilkat.StringBuilder sb) {
            int retVal = CkFileAccessU_ReadNextFragmentW(m_pObj, startAtBeginning ? 1 : 0, beginMarker, endMarker, charset, (sb == null) ? IntPtr.Zero : sb.getImpl());
            return retVal;
        }

        /// <summary>
        /// All four strings go through unchanged, and a nonzero native status maps to true.
        /// </summary>
        public bool ReassembleFile(string partsDirPath, string partPrefix, string partExtension, string reassembledFilename) {
            int retVal = CkFileAccessU_ReassembleFileW(m_pObj, partsDirPath, partPrefix, partExtension, reassembledFilename);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Returns the native int unchanged, rather than a bool.
        /// </summary>
        public int ReplaceStrings(string filePath, string charset, string existingString, string replacementString) {
            int retVal = CkFileAccessU_ReplaceStringsW(m_pObj, filePath, charset, existingString, replacementString);
            return retVal;
        }

        /// <summary>
        /// The target path goes through unchanged, and the native status maps to bool.
        /// </summary>
        public bool SaveLastError(string path) {
            int retVal = CkFileAccessU_SaveLastErrorW(m_pObj, path);
            return (retVal != 0) ? true : false;
        }

        public bool SetCurrentDir(string dirPath) {
            int retVal = CkFileAccessU_SetCurrentDirW(m_pObj, dirPath);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Each of the three CkDateTime arguments is mapped to IntPtr.Zero independently when null.
        /// </summary>
        public bool SetFileTimes(string filePath, Chilkat.CkDateTime createTime, Chilkat.CkDateTime lastAccessTime, Chilkat.CkDateTime lastModTime) {
            int retVal = CkFileAccessU_SetFileTimesW(m_pObj, filePath, (createTime == null) ? IntPtr.Zero : createTime.getImpl(), (lastAccessTime == null) ? IntPtr.Zero : lastAccessTime.getImpl(), (lastModTime == null) ? IntPtr.Zero : lastModTime.getImpl());
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// A null lastModified is sent as IntPtr.Zero, and the status maps to bool.
        /// </summary>
        public bool SetLastModified(string filePath, Chilkat.CkDateTime lastModified) {
            int retVal = CkFileAccessU_SetLastModifiedW(m_pObj, filePath, (lastModified == null) ? IntPtr.Zero : lastModified.getImpl());
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// partSize is a plain int passed unchanged, together with the prefix, extension and
        /// destination strings.
        /// </summary>
        public bool SplitFile(string fileToSplit, string partPrefix, string partExtension, int partSize, string destDir) {
            int retVal = CkFileAccessU_SplitFileW(m_pObj, fileToSplit, partPrefix, partExtension, partSize, destDir);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// targetPath and linkPath go through unchanged, and a nonzero status maps to true.
        /// </summary>
        public bool SymlinkCreate(string targetPath, string linkPath) {
            int retVal = CkFileAccessU_SymlinkCreateW(m_pObj, targetPath, linkPath);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// The link path goes through unchanged, and the result string comes from ckFromUni.
        /// </summary>
        public string SymlinkTarget(string linkPath) {
            IntPtr ptr = CkFileAccessU_symlinkTargetW(m_pObj, linkPath);
            string str = ckFromUni(ptr);
            return str;
        }

        /// <summary>
        /// Sends only the path, and a nonzero native status maps to true.
        /// </summary>
        public bool TreeDelete(string path) {
            int retVal = CkFileAccessU_TreeDeleteW(m_pObj, path);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Takes no path, so it works on state held by the native object, as FileWrite and FileSeek
        /// do.
        /// </summary>
        public bool Truncate() {
            int retVal = CkFileAccessU_TruncateW(m_pObj);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// Same order as FileWrite: ckFromBytes, native call, FreeHGlobal on a nonzero buffer, then
        /// dispose the byte-data object. The only difference is the extra filePath argument.
        /// </summary>
        public bool WriteEntireFile(string filePath, byte[] fileData) {
            IntPtr ckBytes = newCkByteData();
            IntPtr bufData = ckFromBytes(fileData,ckBytes);
            int retVal = CkFileAccessU_WriteEntireFileW(m_pObj, filePath, ckBytes);
            if (bufData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(bufData); }
            disposeCkByteData(ckBytes);
            return (retVal != 0) ? true : false;
        }

        /// <summary>
        /// includedPreamble crosses as 1 or 0, and the text and charset pass through as strings.
        /// </summary>
        public bool WriteEntireTextFile(string filePath, string textData, string charset, bool includedPreamble) {
            int retVal = CkFileAccessU_WriteEntireTextFileW(m_pObj, filePath, textData, charset, includedPreamble ? 1 : 0);
            return (retVal != 0) ? true : false;
        }
    }
}
