/*
 * Wraps a native directory-tree object in a managed class. Each property and method passes the
 * stored native handle to a function imported from the library at ChilkatConst.DllPath. Strings go
 * in as UTF-16, and string results come back as pointers that ckFromUni turns into managed
 * strings. Native int results become bool by treating zero as false and any other value as true. A
 * constructor creates or adopts the handle, and disposeUnmanaged releases it; the finalizer also
 * calls disposeUnmanaged.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	public class DirTree : CkObject {
		/// <summary>
		/// Native handle passed as the first argument of every imported call; it is set to
		/// IntPtr.Zero once released.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Every import uses CharSet.Unicode so the wide ("W") entry points get UTF-16 strings.
		/// Imports that return text return an IntPtr rather than a string, so the property getters
		/// must convert the result through ckFromUni.
		/// </summary>
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_CreateW();
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkDirTreeU_DisposeW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_baseDirW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkDirTreeU_putBaseDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_debugLogFilePathW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkDirTreeU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkDirTreeU_getDoneIteratingW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkDirTreeU_getFileSize32W(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern long CkDirTreeU_getFileSize64W(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_fullPathW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_fullUncPathW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkDirTreeU_getIsDirectoryW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_lastErrorHtmlW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_lastErrorTextW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_lastErrorXmlW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkDirTreeU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkDirTreeU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkDirTreeU_getRecurseW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkDirTreeU_putRecurseW(IntPtr pObj, int newVal);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_relativePathW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkDirTreeU_getVerboseLoggingW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkDirTreeU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_versionW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkDirTreeU_AdvancePositionW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkDirTreeU_BeginIterateW(IntPtr pObj);
		[DllImport (ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkDirTreeU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		/// <summary>
		/// True while this wrapper owns a live native object. It stays false until a constructor
		/// sets it, and disposeUnmanaged clears it so the native dispose runs at most once.
		/// </summary>
		private bool m_needDisposal = false;

		public DirTree()
			{
			// The handle from the native create call is stored without a check, and the wrapper
			// owns it from here on.
			m_pObj = CkDirTreeU_CreateW();
			m_needDisposal = true;

			}

		/// <summary>
		/// Adopts a handle made elsewhere and takes ownership of it. Because m_needDisposal becomes
		/// true, this wrapper will dispose the handle later, so no other code should release it
		/// too.
		/// </summary>
		public DirTree(IntPtr p)
			{
			m_pObj = p;
			m_needDisposal = true;

			}

		/// <summary>
		/// Clears the flag and zeroes the field before calling the native dispose. A repeat call,
		/// such as the finalizer after an explicit dispose, then finds the flag false and does
		/// nothing.
		/// </summary>
		protected override void disposeUnmanaged()
			{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr objectToDispose = m_pObj;
				m_pObj = IntPtr.Zero;
				CkDirTreeU_DisposeW(objectToDispose);
				}
			}

		/// <summary>
		/// Runs only for wrappers never disposed explicitly; the flag check in disposeUnmanaged
		/// keeps it from releasing a handle twice.
		/// </summary>
		~DirTree()
			{
			disposeUnmanaged();
			}

		/// <summary>
		/// Returns the raw handle without giving up ownership. It reads as IntPtr.Zero after
		/// disposal, and the handle must not be used after this wrapper has released it.
		/// </summary>
		public IntPtr getImpl()
			{
			return m_pObj;

			}

		public string BaseDir {
			get { return ckFromUni(CkDirTreeU_baseDirW(m_pObj)); }
			set { CkDirTreeU_putBaseDirW(m_pObj,value); }
			}

		public string DebugLogFilePath {
			get { return ckFromUni(CkDirTreeU_debugLogFilePathW(m_pObj)); }
			set { CkDirTreeU_putDebugLogFilePathW(m_pObj,value); }
			}

		/// <summary>
		/// The native int becomes a bool: zero is false and any other value, such as 2, is true.
		/// Every bool getter below uses the same rule.
		/// </summary>
		public bool DoneIterating {
			get { return CkDirTreeU_getDoneIteratingW(m_pObj) == 0 ? false : true; }
			}


		public Int32 FileSize32 {
			get { return CkDirTreeU_getFileSize32W(m_pObj); }
			}


		public long FileSize64 {
			get { return CkDirTreeU_getFileSize64W(m_pObj); }
			}


		public string FullPath {
			get { return ckFromUni(CkDirTreeU_fullPathW(m_pObj)); }
			}

		public string FullUncPath {
			get { return ckFromUni(CkDirTreeU_fullUncPathW(m_pObj)); }
			}

		public bool IsDirectory {
			get { return CkDirTreeU_getIsDirectoryW(m_pObj) == 0 ? false : true; }
			}

		public string LastErrorHtml {
			get { return ckFromUni(CkDirTreeU_lastErrorHtmlW(m_pObj)); }
			}

		public string LastErrorText {
			get { return ckFromUni(CkDirTreeU_lastErrorTextW(m_pObj)); }
			}

		public string LastErrorXml {
			get { return ckFromUni(CkDirTreeU_lastErrorXmlW(m_pObj)); }
			}

		public bool LastMethodSuccess {
			get { return CkDirTreeU_getLastMethodSuccessW(m_pObj) == 0 ? false : true; }
			// Setters send exactly 1 for true and 0 for false, as Recurse and VerboseLogging do
			// below.
			set { CkDirTreeU_putLastMethodSuccessW(m_pObj, value == true ? 1 : 0); }
			}


		public bool Recurse {
			get { return CkDirTreeU_getRecurseW(m_pObj) == 0 ? false : true; }
			set { CkDirTreeU_putRecurseW(m_pObj, value == true ? 1 : 0); }
			}

		public string RelativePath {
			get { return ckFromUni(CkDirTreeU_relativePathW(m_pObj)); }
			}

		public bool VerboseLogging {
			get { return CkDirTreeU_getVerboseLoggingW(m_pObj) == 0 ? false : true; }
			set { CkDirTreeU_putVerboseLoggingW(m_pObj, value == true ? 1 : 0); }
			}

		public string Version {
			get { return ckFromUni(CkDirTreeU_versionW(m_pObj)); }
			}


		/// <summary>
		/// The native return value becomes a bool by the same zero/nonzero rule; BeginIterate and
		/// SaveLastError below do the same.
		/// </summary>
		public bool AdvancePosition()
			{
			int retVal = CkDirTreeU_AdvancePositionW(m_pObj);
			return (retVal == 0) ? false : true;
			}


		public bool BeginIterate()
			{
			int retVal = CkDirTreeU_BeginIterateW(m_pObj);
			return (retVal == 0) ? false : true;
			}


		/// <summary>
		/// path is marshaled as a UTF-16 LPWStr for the native call, and only the call's int result
		/// becomes the returned bool.
		/// </summary>
		public bool SaveLastError(string path)
			{
			int retVal = CkDirTreeU_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;
			}

		}
	}

#pragma warning restore 1591
