/*
 * Wraps a native directory-tree object behind a managed class, where every property and method
 * forwards to a P/Invoke entry point and passes the handle held in m_pObj. The constructors obtain
 * or adopt that handle. disposeUnmanaged, which overrides CkObject's hook and is also called by
 * the finalizer, releases it once. String results come back as native pointers and are converted
 * through ckFromUni from CkObject. Native int results are mapped to bool, with zero meaning false
 * and any other value meaning true.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	public class DirTree : CkObject
	{
		/// <summary>
		/// Set whenever a handle is stored. It is cleared before the native dispose call, so a
		/// second disposeUnmanaged run, such as the finalizer after an explicit dispose, skips the
		/// release.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native handle passed as the first argument to every extern call; it is reset to
		/// IntPtr.Zero once disposed.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Every extern here binds to the same native library with Unicode marshaling, so C#
		/// strings cross as UTF-16. The functions typed IntPtr return string pointers that the
		/// getters hand to ckFromUni.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_CreateW();

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkDirTreeU_DisposeW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_baseDirW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkDirTreeU_putBaseDirW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_debugLogFilePathW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkDirTreeU_putDebugLogFilePathW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkDirTreeU_getDoneIteratingW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkDirTreeU_getFileSize32W(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern long CkDirTreeU_getFileSize64W(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_fullPathW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_fullUncPathW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkDirTreeU_getIsDirectoryW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_lastErrorTextW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_lastErrorXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkDirTreeU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkDirTreeU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkDirTreeU_getRecurseW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkDirTreeU_putRecurseW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_relativePathW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkDirTreeU_getVerboseLoggingW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkDirTreeU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkDirTreeU_versionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkDirTreeU_AdvancePositionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkDirTreeU_BeginIterateW(IntPtr pObj);

		/// <summary>
		/// The path is marshaled explicitly as a wide LPWStr string. The native int result is
		/// turned into a bool by SaveLastError.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkDirTreeU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		public DirTree()
		{
			m_pObj = CkDirTreeU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it: this wrapper will dispose it, so it
		/// must not also be released by other code.
		/// </summary>
		public DirTree(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// The flag and field are cleared before the native call, so the local copy p is the
			// only route to the handle during release.
			if (m_needDisposal)
			{
				m_needDisposal = false;
				IntPtr p = m_pObj;
				m_pObj = IntPtr.Zero;
				CkDirTreeU_DisposeW(p);
			}
		}

		/// <summary>
		/// Fallback release for wrappers that were never disposed explicitly; the m_needDisposal
		/// check stops a double free.
		/// </summary>
		~DirTree()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw handle without transferring ownership; it is valid only until this
		/// wrapper disposes it.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		public string BaseDir
		{
			get {
				return ckFromUni(CkDirTreeU_baseDirW(m_pObj));
				}

			set {
				CkDirTreeU_putBaseDirW(m_pObj, value);
				}
		}

		public string DebugLogFilePath
		{
			get {
				return ckFromUni(CkDirTreeU_debugLogFilePathW(m_pObj));
				}

			set {
				CkDirTreeU_putDebugLogFilePathW(m_pObj, value);
				}
		}

		public bool DoneIterating
		{
			get {
				// Zero maps to false and any other value to true, so a native 1 or -1 both give
				// true.
				if (CkDirTreeU_getDoneIteratingW(m_pObj) == 0)
					return false;

				return true;
				}
		}

		public int FileSize32
		{
			get {
				// The native int is passed through unchanged; FileSize64 is the long-typed
				// counterpart.
				return CkDirTreeU_getFileSize32W(m_pObj);
				}
		}

		public long FileSize64
		{
			get {
				return CkDirTreeU_getFileSize64W(m_pObj);
				}
		}

		public string FullPath
		{
			get {
				return ckFromUni(CkDirTreeU_fullPathW(m_pObj));
				}
		}

		public string FullUncPath
		{
			get {
				return ckFromUni(CkDirTreeU_fullUncPathW(m_pObj));
				}
		}

		public bool IsDirectory
		{
			get {
				if (CkDirTreeU_getIsDirectoryW(m_pObj) == 0)
					return false;

				return true;
				}
		}

		public string LastErrorHtml
		{
			get {
				return ckFromUni(CkDirTreeU_lastErrorHtmlW(m_pObj));
				}
		}

		public string LastErrorText
		{
			get {
				return ckFromUni(CkDirTreeU_lastErrorTextW(m_pObj));
				}
		}

		public string LastErrorXml
		{
			get {
				return ckFromUni(CkDirTreeU_lastErrorXmlW(m_pObj));
				}
		}

		public bool LastMethodSuccess
		{
			get {
				if (CkDirTreeU_getLastMethodSuccessW(m_pObj) == 0)
					return false;

				return true;
				}

			set {
				// A bool is encoded as 1 or 0 for the native int parameter; Recurse and
				// VerboseLogging use the same encoding.
				CkDirTreeU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
				}
		}

		public bool Recurse
		{
			get {
				if (CkDirTreeU_getRecurseW(m_pObj) == 0)
					return false;

				return true;
				}

			set {
				CkDirTreeU_putRecurseW(m_pObj, value ? 1 : 0);
				}
		}

		public string RelativePath
		{
			get {
				return ckFromUni(CkDirTreeU_relativePathW(m_pObj));
				}
		}

		public bool VerboseLogging
		{
			get {
				if (CkDirTreeU_getVerboseLoggingW(m_pObj) == 0)
					return false;

				return true;
				}

			set {
				CkDirTreeU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
				}
		}

		public string Version
		{
			get {
				return ckFromUni(CkDirTreeU_versionW(m_pObj));
				}
		}

		public bool AdvancePosition()
		{
			// Nonzero from native means true. For example, a return of 0 gives false.
			if (CkDirTreeU_AdvancePositionW(m_pObj) != 0) { return true; }
			return false;
		}
		public bool BeginIterate()
		{
			if (CkDirTreeU_BeginIterateW(m_pObj) != 0) { return true; }
			return false;
		}
		public bool SaveLastError(string path)
		{
			// path is handed to native code as given; the call returns true only when the native
			// result is nonzero.
			if (CkDirTreeU_SaveLastErrorW(m_pObj, path) != 0) { return true; }
			return false;
		}
	}
}
