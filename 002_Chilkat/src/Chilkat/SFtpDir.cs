namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Top-level wrapper class for the Chilkat API. 
	/// </summary>
	public class SFtpDir : Chilkat.CkObject {
		private bool m_needDisposal;
		private IntPtr m_pObj;

		/// <summary>
		/// Creates an instance of the SFtpDir class. 
		/// </summary>
		public SFtpDir() 
			{
			m_pObj = CkSFtpDirU_CreateW();
			m_needDisposal = true;
			}

		/// <summary>
		/// This wrapper takes ownership of the handle and will release it on disposal, so the
		/// caller must not release the same handle again or wrap it twice.
		/// </summary>
		public SFtpDir(IntPtr p) 
			{
			m_pObj = p;
			m_needDisposal = true;
			}

		/// <summary>
		/// Releases the native object, once.
		/// </summary>
		protected override void disposeUnmanaged()
			{
			// The flag makes a second call a no-op, so an explicit dispose followed by the
			// finalizer releases the native object only once.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The field is cleared before the native release, so the property getters that run
				// after disposal pass a zero handle rather than one that has already been freed.
				IntPtr tempVar = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSFtpDirU_DisposeW(tempVar);
				}
			}

		/// <summary>
		/// The finalizer only releases the native object, in case the caller never disposed the
		/// wrapper; it touches no other managed objects.
		/// </summary>
		~SFtpDir()
			{
			disposeUnmanaged();
			}

        /// <summary>
        /// Returns the native object handle.
        /// </summary>
		public IntPtr getImpl() {
			return m_pObj;
		}

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpDirU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		void CkSFtpDirU_DisposeW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpDirU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		void CkSFtpDirU_putLastMethodSuccessW(IntPtr objHandle, int bVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpDirU_getNumFilesAndDirsW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpDirU_originalPathW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpDirU_getFilenameW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpDirU_GetFileObjectW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpDirU_LoadTaskResultW(IntPtr objHandle, IntPtr task);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		void CkSFtpDirU_SortW(IntPtr objHandle, string field, int ascending);

		// -----------------------------------
		// BEGIN PUBLIC INTERFACE


		/// <summary>
		/// The LastMethodSuccess property is both an input and an output property that is used in methods that return an
		/// in-process object that the caller is responsible for deleting.
		/// </summary>
		public bool LastMethodSuccess {
			// The native side reports the flag as an int, and any nonzero value reads as true.
			get { return CkSFtpDirU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkSFtpDirU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}





		/// <summary>
		/// The number of file and directory items that was returned by the ReadDir method. This is the count of all
		/// items, both files and directories.
		/// </summary>
		public int NumFilesAndDirs {
			get { return CkSFtpDirU_getNumFilesAndDirsW(m_pObj); }
		}



		/// <summary>
		/// Applies to SFTP only. The original path that was passed to the ReadDir method.
		/// </summary>
		public String OriginalPath {
			get {
				IntPtr p = CkSFtpDirU_originalPathW(m_pObj);
				return ckFromUni(p);
			}
		}





		/// <summary>
		/// Returns the filename of the directory entry at the given index, which should
		/// be in the range 0..NumFilesAndDirs-1. The Filename does not include the full path.
		/// If the index is out of range, a null string is returned and LastMethodSuccess is set to false.
		/// </summary>
		public String GetFilename(int index) {
			// The native string is converted by ckFromUni, so the return follows whatever that
			// helper yields for an out-of-range index.
			IntPtr ptr = CkSFtpDirU_getFilenameW(m_pObj,index);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Returns the file metadata object at the given index. All of the file metadata items can be obtained from
		/// the returned object. Valid indices are 0 through NumFilesAndDirs - 1.
		/// </summary>
		public SFtpFile GetFileObject(int index) {
			IntPtr ptr = CkSFtpDirU_GetFileObjectW(m_pObj,index);
			// A zero handle means no entry exists at that index, so null is returned instead of a
			// wrapper around nothing.
			if (ptr == IntPtr.Zero) {
				return null;
			}
			// Each call makes a new owning wrapper, so two calls for the same index give two
			// objects, and each of them must be disposed.
			return new SFtpFile(ptr);
		}


		/// <summary>
		/// Loads the result of a background/asynchronous task to directory listing.
		/// </summary>
		public bool LoadTaskResult(Chilkat.Task task) {
			// A null task is passed to the native side as a zero handle rather than throwing here;
			// the native result decides whether the load succeeded.
			if (CkSFtpDirU_LoadTaskResultW(m_pObj,(task == null) ? System.IntPtr.Zero : task.getImpl()) != 0) {
				return true;
			}
			else {
				return false;
			}
		}


		/// <summary>
		/// Sorts the file and directory listing according to the passed-in field. The field is one of the following
		/// strings:
		/// 
		/// name - Sorts the files and directories by filename.
		/// size - Sorts by file size.
		/// access_time - Sorts by last-access date/time.
		/// mod_time - Sorts by last-modified date/time.
		/// group - Sorts by owner's group name or ID
		/// owner - Sorts by owner.
		/// 
		/// </summary>
		public void Sort(String field, bool ascending) {
			// The field string is passed straight through with no checks here, so an unrecognized
			// field is left for the native side to handle.
			CkSFtpDirU_SortW(m_pObj,field,ascending ? 1 : 0);
		}
	}
}
